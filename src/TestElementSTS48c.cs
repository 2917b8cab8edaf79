/*
 * Defines test-tree element classes that each load a pair of localized help strings from the
 * SonetSdh translator. Through SetAvailableIndex, they fill the inherited m_availableChildIndex
 * table with one TestSonetSDHElementIndex for each child node type they allow. The STS and TU
 * classes differ only in their translator keys, their child types and their numbering direction,
 * and TestElementTUG3 sets only its help strings. TestElementTestCase also binds to an instrument
 * test configuration: Attach requests it, subscribes to its change event, builds the TestName,
 * ClockMode and TestMode attributes and pulls in their current values. Edits go back to the
 * instrument through the validation callback and the SetAttribute overloads, instrument changes
 * come in through the notification handler, and a static mutex keeps that handler and Detach from
 * running at the same time.
 */
using System;
using System.Xml;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Summary description for TestElementSTS48c.
    /// </summary>
    public class TestElementSTS48c : TestElementHOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementSTS48c(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // The lookups sit inside try, so a failed cast of SuiBase.Instance to Application8100
            // or a failed translator call is logged instead of thrown out of the constructor. If
            // the second lookup fails, the first help string stays assigned.
            try
            {
                // The configuration is stored once the base constructor has returned; neither
                // help-string lookup below reads it.
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                // ------------------------------------------------------------
                // Help strings
                // ------------------------------------------------------------
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts48c.HelpString");
                // This text is used when the element has no child; both keys share the Sts48c
                // prefix, so each STS variant needs its own pair of translator entries.
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts48c.HelpStringWhenElementHasNoChild");
            }
            catch (Exception e)
            {
                // Every exception type, COMException included, ends here: it is logged and
                // swallowed, so construction completes and the caller still receives an element.
                OwnerTestDocument.LogError(e);
            }
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {

            // Each of the three local node types becomes a key in m_availableChildIndex. Each is
            // given an index built from 1, 1, top-to-bottom numbering and row 1, then
            // SetInformation with 1, four -1 values, the child type itself and this element's own
            // TestTreeNodeType.
            ETestTreeNodeType toHOPOH = ETestTreeNodeType.eOverheadOH1;
            ETestTreeNodeType toLOP = ETestTreeNodeType.eMappingLOP1;
            // The SetInformation calls below cast each entry back to TestSonetSDHElementIndex, so
            // anything else stored under these keys would make the cast throw.
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;
            // ------------------------------------------------------------
            // m_toHOI, m_toHOO
            // ------------------------------------------------------------
            m_availableChildIndex[toHOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOM
            // ------------------------------------------------------------
            m_availableChildIndex[toLOP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // Set default information
            // ------------------------------------------------------------
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toHOPOH]).SetInformation(1, -1, -1, -1, -1, toHOPOH, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOP]).SetInformation(1, -1, -1, -1, -1, toLOP, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementSTS6c.
    /// </summary>
    public class TestElementSTS6c : TestElementHOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementSTS6c(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // This is the same guarded lookup as in TestElementSTS48c, using the Sts6c keys; any
            // exception, including an invalid cast of SuiBase.Instance, is logged and not
            // rethrown.
            try
            {
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                // ------------------------------------------------------------
                // Help strings
                // ------------------------------------------------------------
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts6c.HelpString");
                // This is the help text shown when the element has no child, read from the Sts6c
                // key.
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts6c.HelpStringWhenElementHasNoChild");
            }
            catch (Exception e)
            {
                // Logged and swallowed, so the object is still returned to the caller with
                // whatever help strings were set before the failure.
                OwnerTestDocument.LogError(e);
            }
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {

            // The same three child types are registered with the same arguments as in
            // TestElementSTS48c, so TestElementSTS6c, TestElementSTS9c and TestElementSTS48c offer
            // identical child slots and differ only in their help strings.
            ETestTreeNodeType toHOPOH = ETestTreeNodeType.eOverheadOH1;
            ETestTreeNodeType toLOP = ETestTreeNodeType.eMappingLOP1;
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;
            // ------------------------------------------------------------
            // m_toHOI, m_toHOO
            // ------------------------------------------------------------
            m_availableChildIndex[toHOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOM
            // ------------------------------------------------------------
            m_availableChildIndex[toLOP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // Set default information
            // ------------------------------------------------------------
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toHOPOH]).SetInformation(1, -1, -1, -1, -1, toHOPOH, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOP]).SetInformation(1, -1, -1, -1, -1, toLOP, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementSTS9c.
    /// </summary>
    public class TestElementSTS9c : TestElementHOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementSTS9c(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // This mirrors the other STS constructors, with the Sts9c translator keys; failures
            // are logged rather than propagated.
            try
            {
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                // ------------------------------------------------------------
                // Help strings
                // ------------------------------------------------------------
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts9c.HelpString");
                // This is the no-child help text for this element, from the Sts9c key.
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts9c.HelpStringWhenElementHasNoChild");
            }
            catch (Exception e)
            {
                // A failure while reading either help string leaves the element constructed, with
                // the error recorded through the owner document.
                OwnerTestDocument.LogError(e);
            }
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {

            // This registers eOverheadOH1, eMappingLOP1 and ePayloadPP1, each with top-to-bottom
            // numbering, row 1 and the shared SetInformation defaults, exactly as in the other two
            // STS classes.
            ETestTreeNodeType toHOPOH = ETestTreeNodeType.eOverheadOH1;
            ETestTreeNodeType toLOP = ETestTreeNodeType.eMappingLOP1;
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;
            // ------------------------------------------------------------
            // m_toHOI, m_toHOO
            // ------------------------------------------------------------
            m_availableChildIndex[toHOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOM
            // ------------------------------------------------------------
            m_availableChildIndex[toLOP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // Set default information
            // ------------------------------------------------------------
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toHOPOH]).SetInformation(1, -1, -1, -1, -1, toHOPOH, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOP]).SetInformation(1, -1, -1, -1, -1, toLOP, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementTestCase.
    /// </summary>
    public class TestElementTestCase : TestSonetSDHElement
    {
        // defnines the exact names of the attributes and their order
        private enum TestElementTestCaseAttribute
        {
            /// <summary>
            /// These numeric values are the index argument of the SetAttribute overloads. Only
            /// ClockMode and TestMode are matched in the enum overload, and the string overload
            /// ignores the index.
            /// </summary>
            TestName = 0,
            ClockMode = 1,
            TestMode = 2
        }

        // ====================================================================
        // Fields
        // ====================================================================
        private TestSonetSDHAttribute m_ClockMode = null;
        /// <summary>
        /// Bound to the instrument's TestMode and declared with the list type, unlike m_ClockMode,
        /// which has to be cast to that type wherever its enum value is set.
        /// </summary>
        private TestSonetSDHListAttribute m_TestMode = null;
        /// <summary>
        /// Holds the free-text test name; edits to it go through testNameValidateProc before
        /// reaching the configuration.
        /// </summary>
        private TestSonetSDHStringAttribute m_TestName = null;
        /// <summary>
        /// Static, so one mutex is shared by every TestElementTestCase. A System.Threading.Mutex
        /// belongs to the thread that acquired it and can be re-acquired by that same thread, so
        /// each WaitOne needs its own ReleaseMutex.
        /// </summary>
        private static System.Threading.Mutex s_mutex = new System.Threading.Mutex();
        /// <summary>
        /// The wrapper returned by InstrumentInterfaceTestConfiguration.Request; it carries the
        /// NotifyObjectChanged event and is what Detach unsubscribes from and releases.
        /// </summary>
        private InstrumentInterfaceTestConfiguration m_notifyTestConfiguration = null;
        /// <summary>
        /// The typed configuration taken from the wrapper's InterfaceInstance; it is null before
        /// Attach and again after Detach.
        /// </summary>
        private TestConfiguration m_testConfiguration = null;

        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementTestCase(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc)
        {
            // Unlike in the STS classes, the child table is built inside this try as well, so a
            // failure in SetAvailableIndex is logged in the same way as a failed help-string
            // lookup.
            try
            {
                // TestSonetSDHElement's constructor is called without the configuration, so this
                // assignment is where this element receives it.
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;

                // ------------------------------------------------------------
                // Help strings
                // ------------------------------------------------------------
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Test.HelpString");
                // This is the no-child help text for the test case, from the Test key prefix.
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Test.HelpStringWhenElementHasNoChild");

                // Child slots are registered during construction, so the table is filled as soon
                // as the object exists, before any Attach.
                SetAvailableIndex();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                // The COMException handler and the general one below log the same way and neither
                // rethrows, so the element is returned even if setup stopped part way.
                OwnerTestDocument.LogError(e);
            }
            catch (Exception e)
            {
                OwnerTestDocument.LogError(e);
            }
        }

        /// <summary>
        /// Validation callback wired to TestName in Attach. The entered value is cast to string and
        /// written straight to the instrument configuration, and IsValid is set to true only after
        /// that write returns. If the cast or the write throws, or m_testConfiguration is null
        /// because Attach has not run or Detach has cleared it, the error is logged and IsValid
        /// keeps its value from entry.
        /// </summary>
        protected void testNameValidateProc(object sender, ValidationArgs v)
        {
            try
            {
                m_testConfiguration.TestName = (string)v.EnteredValue;
                v.IsValid = true;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                m_TestOwnerDocument.LogError(e);
            }
            catch (Exception e)
            {
                m_TestOwnerDocument.LogError(e);
            }
        }

        /// <summary>
        /// Writes the string to the configuration's TestName for any index, since TestName is the
        /// only string attribute Attach creates. With m_testConfiguration null, the resulting
        /// exception is logged and the value is dropped.
        /// </summary>
        public override void SetAttribute(int index, string value)
        {
            try
            {
                m_testConfiguration.TestName = value;
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                m_TestOwnerDocument.LogError(e);
            }
            catch (Exception e)
            {
                m_TestOwnerDocument.LogError(e);
            }
        }

        /// <summary>
        /// Routes an enum value by attribute position. Index 1 is cast to EClockMode and index 2 to
        /// ETestMode, and each is written to the configuration; index 0 and any other index fall
        /// through the switch and change nothing. For example, SetAttribute(2, ETestMode.eBert)
        /// sets TestMode to eBert, while SetAttribute(0, ETestMode.eBert) does nothing.
        /// </summary>
        public override void SetAttribute(int index, System.Enum value)
        {
            try
            {
                // defines the exact names of the attributes and their order
                switch (index)
                {
                    case (int)TestElementTestCaseAttribute.ClockMode:
                        // The attribute text is not touched here; m_testConfiguration_NotifyUpdate
                        // is what copies the configuration back into m_ClockMode and m_TestMode.
                        m_testConfiguration.ClockMode = (EClockMode)value;
                        break;

                    case (int)TestElementTestCaseAttribute.TestMode:
                        // A value that cannot be unboxed as ETestMode makes this cast throw, and
                        // the general handler below logs it.
                        m_testConfiguration.TestMode = (ETestMode)value;
                        break;
                }
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                m_TestOwnerDocument.LogError(e);
            }
            catch (Exception e)
            {
                m_TestOwnerDocument.LogError(e);
            }
        }


        // ====================================================================
        // m_testConfiguration_NotifyUpdate
        // ====================================================================
        private void m_testConfiguration_NotifyUpdate(object sender, EventArgs e)
        {
            // Copies the configuration into all three attributes, then tells the owner document
            // once that attributes changed. It runs both as the NotifyObjectChanged handler and
            // directly from Attach with null arguments, which it never reads. Holding s_mutex
            // keeps it from running while Detach, on another thread, is unsubscribing and clearing
            // m_testConfiguration.
            try
            {
                // Wait until other mutex is freed
                s_mutex.WaitOne();

                ((TestSonetSDHListAttribute)m_ClockMode).CurrentEnumValue = (int)m_testConfiguration.ClockMode;
                // The text comes from the same translator and key prefix that Attach passed to
                // CreateAttribute for this attribute, looked up from the configuration's numeric
                // ClockMode.
                m_ClockMode.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EClockMode), (long)m_testConfiguration.ClockMode, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.ClockMode");
                // Each attribute's state comes from GetMemberState under its own member name:
                // ClockMode here, with TestMode and TestName below.
                m_ClockMode.ObjectState = m_testConfiguration.GetMemberState("ClockMode");

                m_TestMode.CurrentEnumValue = (int)m_testConfiguration.TestMode;
                // TestMode text uses ProtocolTranslator with the Protocol.TestMode prefix, not the
                // SonetSdh translator used for ClockMode, matching the arguments Attach gave
                // CreateAttribute for m_TestMode.
                m_TestMode.InnerText = StringManipulations.GetStringFromEnumValue(typeof(ETestMode), (long)m_testConfiguration.TestMode, SuiBase.Instance.ProtocolTranslator, "Protocol.TestMode");
                m_TestMode.ObjectState = m_testConfiguration.GetMemberState("TestMode");

                m_TestName.ObjectState = m_testConfiguration.GetMemberState("TestName");
                // TestName has no enum value, so only its state and raw text are copied.
                m_TestName.InnerText = m_testConfiguration.TestName;
                // Raised once, with scope atsBoth, after all three attributes have been updated,
                // not once per attribute.
                OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.atsBoth);

                // Release our mutex to unblock others
                s_mutex.ReleaseMutex();
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                // The mutex is released in each catch because the release at the end of the try is
                // skipped when a statement after WaitOne throws.
                m_TestOwnerDocument.LogError(ex);
                s_mutex.ReleaseMutex();
            }
            catch (Exception ex)
            {
                // The same release applies to non-COM exceptions, such as a null m_ClockMode if
                // the handler runs before Attach has created the attributes.
                m_TestOwnerDocument.LogError(ex);
                s_mutex.ReleaseMutex();
            }
        }


        // ====================================================================
        // Attach
        // ====================================================================
        public override void Attach()
        {
            // Binds the element to the instrument and rebuilds its attributes in a fixed order.
            // First the interface is requested and subscribed to and the typed configuration is
            // taken from it. Then old attributes are removed and the three new ones are created
            // and added, their values are pulled by a direct handler call, and only then does
            // base.Attach run. An exception at any step is logged, and the remaining steps,
            // base.Attach included, are skipped.
            try
            {
                // The object path is Test1WithSlash followed by Configuration; the wrapper is kept
                // so that Detach can unsubscribe from it and release it.
                m_notifyTestConfiguration = InstrumentInterfaceTestConfiguration.Request(m_Instrument, ObjectPaths.Test1WithSlash + "Configuration");
                m_notifyTestConfiguration.NotifyObjectChanged += new EventHandler(m_testConfiguration_NotifyUpdate);
                // Both SetAttribute overloads, the validation callback and the handler work
                // through this typed view, and until this line runs they see null.
                m_testConfiguration = (TestConfiguration)m_notifyTestConfiguration.InterfaceInstance;

                // Every attribute already on the element, not just the three created below, is
                // removed before they are rebuilt.
                Attributes.RemoveAll();

                // Created through the owning TestSonetSDHDocument with an alphanumeric keyboard,
                // so the name is typed as free text.
                m_TestName = (TestSonetSDHStringAttribute)((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", "TestName", "", KeyboardType.Alphanumeric);
                m_TestName.AttributeType = TestAttribute.ATTRIBUT_TYPE.atMasterDetail;
                m_TestName.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestName");
                m_TestName.TestStringAttribute.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterTestName");
                m_TestName.TestStringAttribute.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.TestName");
                // An entered name is accepted only after testNameValidateProc has written it to
                // m_testConfiguration.
                m_TestName.TestStringAttribute.ValidationMethod = new ValidateFromExternalSourceCallback(testNameValidateProc);
                SetAttributeNode(m_TestName);

                // The choices offered are the clock modes the configuration reports as available;
                // eLineClock is only the starting value, replaced by the instrument's current mode
                // when the handler runs at the end of Attach.
                IClockModeList clockModes = m_testConfiguration.GetAvailableClockModes();
                m_ClockMode = (TestSonetSDHListAttribute)((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", "ClockMode", "", EClockMode.eLineClock,
                    (System.Collections.IEnumerable)clockModes, "SonetSdh.ClockSync.ClockMode", ((Application8100)SuiBase.Instance).SonetSdhTranslator);
                m_ClockMode.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.ClockSync.ClockMode");

                SetAttributeNode(m_ClockMode);

                // The same pattern applies for test modes: the list comes from the configuration,
                // and eBert below is replaced by the instrument's current TestMode on the handler
                // call.
                ITestModeList testModes = m_testConfiguration.GetAvailableTestModes();
                m_TestMode = (TestSonetSDHListAttribute)((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", "TestMode", "", ETestMode.eBert,
                    (System.Collections.IEnumerable)testModes, "Protocol.TestMode", SuiBase.Instance.ProtocolTranslator);
                // The label is read from the SonetSdh translator, even though the list entries are
                // translated with ProtocolTranslator.
                m_TestMode.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestMode");

                SetAttributeNode(m_TestMode);
                // Called with a null sender and null arguments to load the instrument's current
                // values into the new attributes; it takes s_mutex just as a real notification
                // does.
                m_testConfiguration_NotifyUpdate(null, null);
                // base.Attach runs last, after the attributes exist and hold the instrument's
                // values.
                base.Attach();
            }
            catch (System.Runtime.InteropServices.COMException e)
            {
                m_TestOwnerDocument.LogError(e);
            }
            catch (Exception e)
            {
                m_TestOwnerDocument.LogError(e);
            }
        }

        /// <summary>
        /// Unhooks the element from the instrument. While holding s_mutex it unsubscribes the
        /// handler, releases the wrapper and clears both references, then calls base.Detach after
        /// the mutex is released. If either reference is already null nothing is released, so
        /// calling Detach twice releases the wrapper only once.
        /// </summary>
        public override void Detach()
        {
            // Wait until other mutex is freed
            s_mutex.WaitOne();

            try
            {
                if (m_testConfiguration != null && m_notifyTestConfiguration != null)
                {
                    // A new delegate for the same method on the same instance compares equal to
                    // the one added in Attach, so this removes that subscription.
                    m_notifyTestConfiguration.NotifyObjectChanged -= new EventHandler(m_testConfiguration_NotifyUpdate);
                    InstrumentInterface.Release(m_notifyTestConfiguration);
                    m_notifyTestConfiguration = null;
                    // With both fields null, later SetAttribute calls and validation log a
                    // NullReferenceException instead of writing.
                    m_testConfiguration = null;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                OwnerTestDocument.LogError(ex);
            }
            catch (Exception ex)
            {
                OwnerTestDocument.LogError(ex);
            }
            finally
            {
                // Release our mutex to unblock others
                s_mutex.ReleaseMutex();
            }
            // Runs outside the mutex, after finally has released it, and runs even when the
            // unsubscribe or the release threw.
            base.Detach();
        }


        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {

            // Registers the test case's three child types, eSTSId1, eTransportOverheadTOH1 and
            // eHigherOrderPath1, each with the same 1, 1, top-to-bottom, row 1 index and the same
            // SetInformation defaults as the STS elements.
            ETestTreeNodeType toSTSIdentifier = ETestTreeNodeType.eSTSId1;
            ETestTreeNodeType toTransportOverhead = ETestTreeNodeType.eTransportOverheadTOH1;
            ETestTreeNodeType toSTSPath = ETestTreeNodeType.eHigherOrderPath1;

            // ------------------------------------------------------------
            // toSTSIdentifier
            // ------------------------------------------------------------
            m_availableChildIndex[toSTSIdentifier] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // toTransportOverhead
            // ------------------------------------------------------------
            m_availableChildIndex[toTransportOverhead] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toHOP
            // ------------------------------------------------------------
            m_availableChildIndex[toSTSPath] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // Set default information
            // ------------------------------------------------------------
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toSTSIdentifier]).SetInformation(1, -1, -1, -1, -1, toSTSIdentifier, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toTransportOverhead]).SetInformation(1, -1, -1, -1, -1, toTransportOverhead, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toSTSPath]).SetInformation(1, -1, -1, -1, -1, toSTSPath, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementTU11.
    /// </summary>
    public class TestElementTU11 : TestElementLOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementTU11(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // There is no try block here, unlike in the STS classes: a failed cast of
            // SuiBase.Instance or a failed translator lookup is thrown out of the constructor to
            // whoever creates the element.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // ------------------------------------------------------------
            // Help strings
            // ------------------------------------------------------------
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu11.HelpString");
            // This is the no-child help text from the Tu11 key; if the lookup above threw, this
            // line is never reached.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu11.HelpStringWhenElementHasNoChild");
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {

            // Two child types, eOverheadLOO1 and ePayloadPP1, are each registered with
            // top-to-bottom numbering and then given the shared SetInformation defaults.
            ETestTreeNodeType toLOOPOH = ETestTreeNodeType.eOverheadLOO1;
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;

            // ------------------------------------------------------------
            // m_toLOO
            // ------------------------------------------------------------
            m_availableChildIndex[toLOOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);


            // ------------------------------------------------------------
            // Set default information
            // ------------------------------------------------------------
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOOPOH]).SetInformation(1, -1, -1, -1, -1, toLOOPOH, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementTU12.
    /// </summary>
    public class TestElementTU12 : TestElementLOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementTU12(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // As in TestElementTU11, an exception from the lookups below is not caught here and
            // propagates to the caller.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // ------------------------------------------------------------
            // Help strings
            // ------------------------------------------------------------
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu12.HelpString");
            // This is the no-child help text, read from the Tu12 key.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu12.HelpStringWhenElementHasNoChild");
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {

            // This element registers three child types; the local named toLOPOH holds eMappingTU1,
            // and eOverheadLOO1 is declared further down, just before its entry.
            ETestTreeNodeType toLOPOH = ETestTreeNodeType.eMappingTU1;
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;

            m_availableChildIndex[toLOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOOOH
            // ------------------------------------------------------------
            ETestTreeNodeType toLOOPOH = ETestTreeNodeType.eOverheadLOO1;
            // The SetInformation calls below cast all three entries, so each must have been stored
            // by this point.
            m_availableChildIndex[toLOOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1 /* default rowNumber*/);

            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOPOH]).SetInformation(1, -1, -1, -1, -1, toLOPOH, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOOPOH]).SetInformation(1, -1, -1, -1, -1, toLOOPOH, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementTU2.
    /// </summary>
    public class TestElementTU2 : TestElementLOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementTU2(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // The configuration and help strings are set without a try block, so any exception
            // reaches the code constructing the element.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // ------------------------------------------------------------
            // Help strings
            // ------------------------------------------------------------
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu2.HelpString");
            // This is the no-child help text from the Tu2 key.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu2.HelpStringWhenElementHasNoChild");
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {
            // Unlike the STS, TU11 and TU12 elements, all three entries here use left-to-right
            // numbering; the local toLOPOH holds eOverheadOH1 and toLOOPOH holds eOverheadLOP1.
            ETestTreeNodeType toLOPOH = ETestTreeNodeType.eOverheadOH1;
            ETestTreeNodeType toLOOPOH = ETestTreeNodeType.eOverheadLOP1;
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOO
            // ------------------------------------------------------------
            m_availableChildIndex[toLOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOOOH
            // ------------------------------------------------------------
            m_availableChildIndex[toLOOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1 /* default rowNumber*/);

            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOPOH]).SetInformation(1, -1, -1, -1, -1, toLOPOH, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOOPOH]).SetInformation(1, -1, -1, -1, -1, toLOOPOH, TestTreeNodeType);
        }
    }

    /// <summary>
    /// Summary description for TestElementTU3.
    /// </summary>
    public class TestElementTU3 : TestElementLOPMapping
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementTU3(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc,
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // As in the other TU classes, exceptions from the help-string lookups are not caught
            // here.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // ------------------------------------------------------------
            // Help strings
            // ------------------------------------------------------------
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu3.HelpString");
            // This is the no-child help text from the Tu3 key.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tu3.HelpStringWhenElementHasNoChild");
        }

        // ====================================================================
        // SetAvailableIndex
        // ====================================================================
        public override void SetAvailableIndex()
        {
            // This uses the same child types and left-to-right numbering as TestElementTU2; only
            // the help-string keys differ between the two classes.
            ETestTreeNodeType toLOPOH = ETestTreeNodeType.eOverheadOH1;
            ETestTreeNodeType toLOOPOH = ETestTreeNodeType.eOverheadLOP1;
            ETestTreeNodeType toPP = ETestTreeNodeType.ePayloadPP1;

            // ------------------------------------------------------------
            // m_toPP
            // ------------------------------------------------------------
            m_availableChildIndex[toPP] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOO
            // ------------------------------------------------------------
            m_availableChildIndex[toLOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1 /* default rowNumber*/);

            // ------------------------------------------------------------
            // m_toLOOOH
            // ------------------------------------------------------------
            m_availableChildIndex[toLOOPOH] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1 /* default rowNumber*/);

            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toPP]).SetInformation(1, -1, -1, -1, -1, toPP, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOPOH]).SetInformation(1, -1, -1, -1, -1, toLOPOH, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[(object)toLOOPOH]).SetInformation(1, -1, -1, -1, -1, toLOOPOH, TestTreeNodeType);
        }
    }


    /// <summary>
    /// Summary description for TestElementTUG3.
    /// </summary>
    public class TestElementTUG3 : TestElementLOP
    {
        // ====================================================================
        // Constructor
        // ====================================================================
        protected internal TestElementTUG3(
            string prefix,
            string localname,
            string nsURI,
            XmlDocument doc, 
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // Only the configuration and help strings are set here; this class does not override
            // SetAvailableIndex, so its child table is whatever TestElementLOP provides.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // ------------------------------------------------------------
            // Help strings
            // ------------------------------------------------------------
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tug3.HelpString");
            // This is the no-child help text from the Tug3 key; like the TU classes, no exception
            // here is caught.
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Tug3.HelpStringWhenElementHasNoChild");
        }
    }
}
