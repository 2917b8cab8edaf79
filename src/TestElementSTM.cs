/*
 * Defines five SONET/SDH test-tree element types: STM1, STM16, STM1e and STM4 derive from
 * TestElementHOP, and STS1 derives from TestElementHOPMapping. Each constructor takes a prefix,
 * local name, namespace URI, XmlDocument and tree-node configuration, stores that configuration,
 * and loads two localized help strings through the application's SonetSdh translator; all but STS1
 * also set the VCAT group to zero. Each SetAvailableIndex override fills the inherited
 * m_availableChildIndex table with one index object per allowed child node type, then configures
 * every entry through SetInformation, passing this element's own node type as the parent. The
 * STM1, STM16 and STM4 variants then hand the finished table to SonetLineIndex.AddVcatPlaces.
 * STM1e also owns an electric attribute object that exists only between Attach and Detach, and
 * SetAttribute calls are forwarded to it.
 */
using System;
using System.Text;
using System.Xml;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// This class defines the ScriptBase elements
    /// </summary>
    public class TestElementSTM1 : TestElementHOP
    {
        /// <summary>
        /// Internal constructor 
        /// This constructor is called within Custom Element Factory when creating
        /// a new Script Element. Please do not call it directly.
        /// </summary>
        /// <param name="prefix">namespace prefix</param>
        /// <param name="localname">local name of datasheet element </param>
        /// <param name="nsURI">namespace prefix unique ID </param>
        /// <param name="doc">document data model for datasheet literal/meta data</param>
        protected internal TestElementSTM1(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // The same configuration already went to the base constructor; assigning it again here
            // means the property holds this argument once construction ends, whatever the base did
            // with it.
            this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // Specific for Script STM1: Default Virtual Concatenation Group is zero.
            this.VCATGroup = 0;
            // Specific initialization for STM1 test element:
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Stm1.HelpString");
            // Both help strings come from casting the global SuiBase.Instance to Application8100,
            // so that cast throws InvalidCastException if the running instance is some other type;
            // unlike STM1e, this constructor does not catch it.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Stm1.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// Set the list of available indexes for each kind of sub-element
        /// </summary>
        public override void SetAvailableIndex()
        {
            // One local is reused as the key for each entry, so every assignment below overwrites
            // or creates the table slot for the node type set just before it.
            ETestTreeNodeType subTestTreeNodeType;
            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM4;
            // STM4 children and AIG alarms under an STM1 get identical ABCD indexes (3, 1, left to
            // right, 1, granularity A), and the later SetInformation calls also give both the same
            // values (3, 3).
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AigAlarm;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4AIS;
            // AU4 AIS and AU4 LOP share one shape: a 1 by 1 ABCD index whose fourth argument is 3
            // and whose granularity is B, unlike the two entries above.
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4LOP;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4;
            // AU4 and STM16 children use the plain TestSonetSDHElementIndex rather than the ABCD
            // variant, both with the arguments (1, 1, left to right, 1).
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

            // This is the last entry created; every key read back by the SetInformation calls
            // after it has been assigned above, so a new child type must be added here before it
            // can be configured there.
            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM16;
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);


            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM4]).SetInformation(3, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AigAlarm]).SetInformation(3, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AigAlarm, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4AIS]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4AIS, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4LOP]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4LOP, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM16]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM16, this.TestTreeNodeType);
            // Runs after every entry has been configured, so AddVcatPlaces receives the complete
            // table, including the SetInformation settings, rather than a partial one.
            SonetLineIndex.AddVcatPlaces(m_availableChildIndex);
        }
    }

    /// <summary>
    /// This class defines the Script Element
    /// </summary>
    public class TestElementSTM16 : TestElementHOP
    {
        /// <summary>
        /// Internal constructor 
        /// This constructor is called within Custom Element Factory when creating
        /// a new Script Element. Please do not call it directly.
        /// </summary>
        /// <param name="prefix">namespace prefix</param>
        /// <param name="localname">local name of datasheet element </param>
        /// <param name="nsURI">namespace prefix unique ID </param>
        /// <param name="doc">document data model for datasheet literal/meta data</param>
        protected internal TestElementSTM16(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // Stored again after the base constructor for the same reason as in STM1, so the
            // property reflects the argument passed to this constructor.
            this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // Specific for Script STM16: Default Virtual Concatenation Group is zero.
            this.VCATGroup = 0;
            // Specific initialization for STM16 test element:
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Stm16.HelpString");
            // The translator keys differ from the STM1 ones only in the Stm16 segment; as in STM1,
            // a failed cast of SuiBase.Instance here is not caught.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Stm16.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// Set the list of available indexes for each kind of sub-element
        /// </summary>
        public override void SetAvailableIndex()
        {
            // STM16 allows more child types than STM1 (AU4 TUG, AU4 pointer, STM1, VC4 and VC4 TIM
            // are added; AU4 is not), each keyed by node type in the shared table.
            ETestTreeNodeType subTestTreeNodeType;
            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM4;
            // STM4 and AIG alarm entries use a 12 by 4 ABCD index with granularity CBA; the
            // following SetInformation calls give both of them (4, 4).
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.CBA);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AigAlarm;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.CBA);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4AIS;
            // Across the 12 by 4 entries the fourth argument grows 1, 1, 3, 3, 6, 9, 12, 24 while
            // granularity moves between CBA, CB and C, so each child type gets its own
            // combination.
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.CB);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4LOP;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.CB);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4TUG;
            // AU4 TUG differs from AU4 AIS and AU4 LOP only in the fourth argument (6 instead of
            // 3), but it is later configured with (4, 3) instead of (4, 4).
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 6, TestElementIndexABCD.GRANULARITY.CB);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4POINTER;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 9, TestElementIndexABCD.GRANULARITY.CB);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM1;
            // The STM1 child is the only 12 by 4 entry with granularity C alone; its
            // SetInformation call later passes -1 as the second argument.
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 12, TestElementIndexABCD.GRANULARITY.C);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_VC4;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(12, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 24, TestElementIndexABCD.GRANULARITY.CB);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_VC4TIM;
            // VC4 TIM breaks the 12 by 4 pattern: it is 1 by 1 with a fourth argument of 48 and
            // granularity C, and it is later configured with (1, -1).
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 48, TestElementIndexABCD.GRANULARITY.C);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM16;
            // Last entry created; it must stay before the SetInformation block because each call
            // there reads its entry back from the table and casts it.
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);


            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM4]).SetInformation(4, 4, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AigAlarm]).SetInformation(4, 4, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AigAlarm, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4AIS]).SetInformation(4, 4, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4AIS, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4LOP]).SetInformation(4, 4, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4LOP, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4TUG]).SetInformation(4, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4TUG, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4POINTER]).SetInformation(4, 2, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4POINTER, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM1]).SetInformation(4, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM1, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VC4]).SetInformation(3, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_VC4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VC4TIM]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_VC4TIM, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM16]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM16, this.TestTreeNodeType);
            // As in STM1, this call comes only after every entry has been created and configured.
            SonetLineIndex.AddVcatPlaces(m_availableChildIndex);
        }
    }

    /// <summary>
    /// This class defines the Script Element
    /// </summary>
    public class TestElementSTM1e : TestElementHOP
    {
        /// <summary>
        /// Internal constructor 
        /// This constructor is called within Custom Element Factory when creating
        /// a new Script Element. Please do not call it directly.
        /// </summary>
        /// <param name="prefix">namespace prefix</param>
        /// <param name="localname">local name of datasheet element </param>
        /// <param name="nsURI">namespace prefix unique ID </param>
        /// <param name="doc">document data model for datasheet literal/meta data</param>
        protected internal TestElementSTM1e(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // Unlike the other constructors, the setup here is wrapped so that a COM or any other
            // exception is logged to the owner document and the constructor still returns an
            // object.
            try
            {
                // Specific for Script STM1e: Default Virtual Concatenation Group is zero.
                this.VCATGroup = 0;
                // The VCAT group is set before the configuration here, so if the help-string
                // lookups below throw, both assignments have already taken effect.
                this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                
                // Specific initialization for Optical test element:
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpString");
                // STM1e reads the Optical help keys, not keys with an Stm1e segment; a failure in
                // either lookup leaves the string fields unassigned by this constructor.
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpStringWhenElementHasNoChild");
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // The COM and general handlers both only log through OwnerTestDocument, so the
                // error is recorded and construction continues with whatever state was set before
                // the throw.
                this.OwnerTestDocument.LogError(ex);
            }
            catch (System.Exception ex)
            {
                this.OwnerTestDocument.LogError(ex);
            }
        }

        /// <summary>
        /// Set the list of available indexes for each kind of sub-element
        /// </summary>
        public override void SetAvailableIndex()
        {
            // The table built here matches STM1 entry for entry, with the same constructors and
            // SetInformation values, but this override ends without calling
            // SonetLineIndex.AddVcatPlaces.
            ETestTreeNodeType subTestTreeNodeType;
            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM4;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AigAlarm;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4AIS;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4LOP;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4;
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM16;
            // Last entry created; the SetInformation calls that follow read back each of the six
            // keys assigned above.
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);


            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM4]).SetInformation(3, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AigAlarm]).SetInformation(3, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AigAlarm, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4AIS]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4AIS, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4LOP]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4LOP, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM16]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM16, this.TestTreeNodeType);
        }

        /// <summary>
        /// This attribute object exists only between Attach and Detach; while it is null,
        /// SetAttribute does nothing and Detach skips it.
        /// </summary>
        private TestSonetSdhElementElectricAttribute m_testElementElectricAttribute = null;

        /// <summary>
        /// Attach the test script element 
        /// </summary>
        public override void Attach()
        {
            // Any failure while creating or attaching the attribute, or in the base Attach, is
            // caught and logged rather than passed to the caller.
            try
            {
                // A new attribute object is created on every Attach and bound to this element; a
                // second Attach without a Detach replaces the field without detaching the earlier
                // object.
                m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
                // The attribute is attached before the element itself; if this call throws,
                // base.Attach is skipped but the field still holds the new object, so a later
                // Detach will try to detach it.
                m_testElementElectricAttribute.Attach();
                // Runs only when the attribute attached without throwing, so the base element is
                // never attached without its attribute object.
                base.Attach();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // This method logs through the m_TestOwnerDocument field, while the constructor,
                // Detach and SetAttribute log through the OwnerTestDocument property.
                m_TestOwnerDocument.LogError(ex);
            }
            catch (System.Exception ex)
            {
                m_TestOwnerDocument.LogError(ex);
            }
        }

        /// <summary>
        /// Detach the test script element 
        /// </summary>
        public override void Detach()
        {
            // Only the attribute teardown is wrapped; base.Detach sits after the try block, so its
            // exceptions reach the caller.
            try
            {
                // The null check makes Detach harmless when Attach never ran or Detach was already
                // called.
                if (m_testElementElectricAttribute != null)
                {
                    m_testElementElectricAttribute.Detach();
                    // Clearing the field makes later SetAttribute calls no-ops; if the attribute's
                    // own Detach throws, this line is skipped and the field keeps its old value.
                    m_testElementElectricAttribute = null;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                this.OwnerTestDocument.LogError(ex);
            }
            catch (System.Exception ex)
            {
                this.OwnerTestDocument.LogError(ex);
            }

            // Called even when detaching the attribute failed and was logged, so the base element
            // is always detached, in the reverse of the order used by Attach.
            base.Detach();
        }

        /// <summary>
        /// Updates the value of a test attribute. The attribute is identified by an zero-based index.
        /// </summary>
        /// <param name="index">Index that identifies the attribute to be updated.</param>
        /// <param name="value">Value to be assigned to the attribute.</param>
        public override void SetAttribute(int index, Enum value)
        {
            // Every attribute update on an STM1e goes only to the electric attribute object;
            // base.SetAttribute is never called here.
            try
            {
                // Before Attach or after Detach the field is null, so the update is silently
                // dropped, with no exception and no log entry.
                if (m_testElementElectricAttribute != null)
                {
                    // The index and value are passed on unchanged; how the index is mapped is up
                    // to the attribute object, and any exception it raises is logged below instead
                    // of reaching the caller.
                    m_testElementElectricAttribute.SetAttribute(index, value);
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                this.OwnerTestDocument.LogError(ex);
            }
            catch (System.Exception ex)
            {
                this.OwnerTestDocument.LogError(ex);
            }
        }
    }


    /// <summary>
    /// This class defines the ScriptBase elements
    /// </summary>
    public class TestElementSTM4 : TestElementHOP
    {
        /// <summary>
        /// Internal constructor 
        /// This constructor is called within Custom Element Factory when creating
        /// a new Script Element. Please do not call it directly.
        /// </summary>
        /// <param name="prefix">namespace prefix</param>
        /// <param name="localname">local name of datasheet element </param>
        /// <param name="nsURI">namespace prefix unique ID </param>
        /// <param name="doc">document data model for datasheet literal/meta data</param>
        protected internal TestElementSTM4(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // Assigned again after the base constructor, as in the other STM types, so the
            // property holds this argument.
            this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // Specific for Script STM4: Default Virtual Concatenation Group is zero.
            this.VCATGroup = 0;
            // Specific initialization for STM4 test element:
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Stm4.HelpString");
            // As in STM1, the cast of SuiBase.Instance to Application8100 that both help lookups
            // rely on is not guarded here.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Stm4.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// Set the list of available indexes for each kind of sub-element
        /// </summary>
        public override void SetAvailableIndex()
        {
            // STM4 allows the same child types as STM16 minus VC4 and VC4 TIM, but with 3 by 4
            // ABCD indexes instead of 12 by 4.
            ETestTreeNodeType subTestTreeNodeType;
            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM4;
            // STM4 and AIG alarm children use granularity BA, between STM1's A and STM16's CBA;
            // SetInformation later gives both (4, 3).
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.BA);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AigAlarm;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.BA);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4AIS;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4LOP;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4TUG;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 6, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_AU4POINTER;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(3, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 9, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM1;
            // Inside an STM4 the STM1 child gets a 1 by 1 index with granularity B, while under
            // STM16 it gets a 12 by 4 index with granularity C.
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.B);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STM16;
            // Last entry created; every SetInformation call after it depends on the entries above,
            // and each passes -1 as its second argument except the STM4 and AIG alarm entries.
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);


            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM4]).SetInformation(4, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM4, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AigAlarm]).SetInformation(4, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AigAlarm, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4AIS]).SetInformation(4, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4AIS, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4LOP]).SetInformation(4, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4LOP, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4TUG]).SetInformation(3, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4TUG, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4POINTER]).SetInformation(2, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_AU4POINTER, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM1]).SetInformation(4, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM1, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM16]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STM16, this.TestTreeNodeType);
            // Called last, as in STM1 and STM16, so the VCAT step sees the fully configured table.
            SonetLineIndex.AddVcatPlaces(m_availableChildIndex);
        }
    }



    /// <summary>
    /// This class defines the ScriptBase elements
    /// </summary>
    public class TestElementSTS1 : TestElementHOPMapping
    {
        /// <summary>
        /// Internal constructor 
        /// This constructor is called within Custom Element Factory when creating
        /// a new Script Element. Please do not call it directly.
        /// </summary>
        /// <param name="prefix">namespace prefix</param>
        /// <param name="localname">local name of datasheet element </param>
        /// <param name="nsURI">namespace prefix unique ID </param>
        /// <param name="doc">document data model for datasheet literal/meta data</param>
        protected internal TestElementSTS1(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // STS1 stores its configuration but, unlike the STM types, does not set a VCAT group
            // in this constructor.
            this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1.HelpString");
            // The help strings use the Sts1 keys; as elsewhere, this depends on SuiBase.Instance
            // being an Application8100.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// Set the list of available indexes for each kind of sub-element
        /// </summary>
        public override void SetAvailableIndex()
        {
            // STS1 children are numbered top to bottom rather than left to right, and the three VT
            // types use the KLM index type instead of ABCD.
            ETestTreeNodeType subTestTreeNodeType;
            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_VT1_5Rx;
            // VT1.5 uses a 7 by 4 KLM index, VT2 a 7 by 3 one and VT3 a 7 by 1 one; the later
            // SetInformation calls repeat the same two numbers for each.
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexKLM(7, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_VT2_6Rx;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexKLM(7, 3, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_VT3Rx;
            m_availableChildIndex[subTestTreeNodeType] = new TestElementIndexKLM(7, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STS1;
            // The four STS entries all use a 1 by 1 plain index, and each is later configured with
            // (1, -1).
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STS3;
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STS9;
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            subTestTreeNodeType = ETestTreeNodeType.ETestTreeNodeType_STS12;
            m_availableChildIndex[subTestTreeNodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            // The translated VTG label has " [{0}]" appended to make a format string; if the
            // translation itself contains a brace, the String.Format call below throws
            // FormatException.
            string columnHeaderString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeVtg") + " [{0}]";
            string constructString;
            // The loop runs for index 1 through 7, matching the 7 used as the first argument of
            // all three VT index constructors.
            for (int index = 1; index <= 7; index++)
            {
                // For index 3 this gives the translated label followed by " [3]"; the same text is
                // added to all three VT index objects created in this call, so each gets seven
                // headers.
                constructString = String.Format(columnHeaderString, index);
                ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VT1_5Rx]).ColumnHeaderStringList.Add(constructString);
                ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VT2_6Rx]).ColumnHeaderStringList.Add(constructString);
                ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VT3Rx]).ColumnHeaderStringList.Add(constructString);
            }


            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VT1_5Rx]).SetInformation(7, 4, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_VT1_5Rx, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VT2_6Rx]).SetInformation(7, 3, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_VT2_6Rx, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_VT3Rx]).SetInformation(7, 1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_VT3Rx, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STS1]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STS1, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STS3]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STS3, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STS9]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STS9, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STS12]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.ETestTreeNodeType_STS12, this.TestTreeNodeType);
        }
    }
}
