/*
 * Presents the instrument's receive-side pattern configuration as a test tree element with three
 * attributes: the test pattern list, an invert flag and a receive-live-traffic flag. Attach
 * requests the Configuration interface at the element's data path, subscribes to its change event,
 * builds the attributes and fills them from the instrument. Detach unsubscribes from and releases
 * that interface. Edits arrive through two SetAttribute overloads, an enum for the pattern and a
 * string for the flags, while change events read every value back and notify the owning document
 * once. All helpers share the cached m_patternConfigurationRx, which the two flag setters refresh.
 */
using System;
using System.Text;
using Ralsanex.Protocol.Design.Sui;
using System.Xml;
using System.Windows.Forms;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using System.Runtime.InteropServices;

using Ralsanex.Kernos.UI.Presentation;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.UI.Controls;
using Ralsanex.Kernos.UI.Controls.XInterfaces;
using Ralsanex.Kernos.Globalization;
using System.Xml.XPath;
using Ralsanex.Kernos.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Class used to represent a pattern test element.
    /// </summary>
    public class TestElementPattern : TestSonetSDHElement
    {
        // *** Enumerations ***

        // TestElementPatternAttribute order
        private enum TestElementPatternAttribute
        {
            /// <summary>
            /// Declaration order gives Pattern 0, Invert 1 and ReceiveLive 2, the same order in
            /// which Attach adds the attributes. SetAttribute(Int32, String) compares its index
            /// against these values.
            /// </summary>
            Pattern,
            Invert,
            ReceiveLive
        }

        // member variables
        private PatternConfigurationRx m_patternConfigurationRx = null;
        /// <summary>
        /// Handle to the receive pattern Configuration interface; Attach sets it, Detach releases
        /// and clears it, and the flag setters re-read m_patternConfigurationRx from it.
        /// </summary>
        private InstrumentInterface m_notifyObjectPatternRx = null;
        /// <summary>
        /// Declared with the base attribute type but created as a TestSonetSDHListAttribute;
        /// setPatternRx relies on that when it casts with as.
        /// </summary>
        private TestSonetSDHAttribute m_patternConfigRxTestAttribute = null;
        /// <summary>
        /// Boolean invert flag whose display name depends on the pattern and invert state; see
        /// updateInvertCheckboxText.
        /// </summary>
        private TestSonetSDHAttribute m_InvertRxTestAttribute = null;
        private TestSonetSDHListAttribute  m_UserPatternValue = null;
        /// <summary>
        /// Boolean flag mirroring the instrument's ReceiveLiveStatus.
        /// </summary>
        private TestSonetSDHAttribute m_ReceiveLiveTrafficRxAttribute = null;

        // *** Constructors and destructors ***
        protected internal
            TestElementPattern(String prefix, String localname, string nsURI, XmlDocument doc,
                ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc)
        {
            m_UserPatternValue = m_UserPatternValue;
            try
            {
                // Attach later takes its data path from this configuration.
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;

              }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }

        }

        //*** Private methods ***
        private void setPatternRx(Enum patternValue, Boolean setInTheInstrument)
        {
            // Unlike the two flag setters, this method uses the cached interface without
            // re-reading it from m_notifyObjectPatternRx, so it depends on Attach or a flag setter
            // having set it.
            try
            {
                // Read mode ignores patternValue and copies the state, the numeric enum value and
                // the translated text from the instrument into the list attribute.
                if (!setInTheInstrument)
                {
                    this.m_patternConfigRxTestAttribute.ObjectState = m_patternConfigurationRx.GetMemberState("Pattern");
                    (this.m_patternConfigRxTestAttribute as TestSonetSDHListAttribute).CurrentEnumValue = (Int32)this.m_patternConfigurationRx.Pattern;
                    (this.m_patternConfigRxTestAttribute as TestSonetSDHListAttribute).InnerText = StringManipulations.GetStringFromEnumValue(typeof(EPattern), (long)this.m_patternConfigurationRx.Pattern, SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern");
                }
                else
                {
                    // Unboxes the enum as EPattern; an enum of any other type throws
                    // InvalidCastException, which is logged and leaves the instrument unchanged.
                    m_patternConfigurationRx.Pattern = (EPattern)patternValue;
                }
            }
            catch (COMException ce)
            {
                m_TestOwnerDocument.LogError(ce);
            }
            catch (Exception ex)
            {
                m_TestOwnerDocument.LogError(ex);
            }
        }


        /// <summary>
        /// The index is not consulted: the pattern is the only enum-valued attribute, so every enum
        /// edit is written to the instrument's pattern.
        /// </summary>
        public override void SetAttribute(Int32 index, System.Enum attributeValue)
        {
            try
            {
                setPatternRx(attributeValue, true);
            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
        }

        public override void SetAttribute(Int32 index, String attributeValue)
        {
            try
            {
                // Only the Invert and ReceiveLive indexes act; any other index, Pattern included,
                // falls through the switch and does nothing.
                switch (index)
                {
                    case (Int32)TestElementPatternAttribute.Invert:
                        setInvertRx(attributeValue, true);
                        break;
                    case (Int32)TestElementPatternAttribute.ReceiveLive:
                        setReceiveLiveTrafficRx(attributeValue, true);
                        break;
                }

            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
        }


        // *** Eventhandlers ***
        private void m_notifyObjectPatternRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // Invert is refreshed first, which also re-reads m_patternConfigurationRx before
                // setPatternRx uses it. Its label check reads the pattern straight from the
                // instrument, so it does not depend on the pattern attribute updated next.
                setInvertRx(((PatternConfigurationRx)m_notifyObjectPatternRx.InterfaceInstance).InvertedPatternStatus.ToString(), false);

                setPatternRx(((PatternConfigurationRx)m_notifyObjectPatternRx.InterfaceInstance).Pattern, false);

                setReceiveLiveTrafficRx(((PatternConfigurationRx)m_notifyObjectPatternRx.InterfaceInstance).ReceiveLiveStatus.ToString(), false);


                // A single notification covers all three attributes and is sent on every event,
                // whether or not any value changed.
                base.OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.Attribute);

            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
        }

        private void setReceiveLiveTrafficRx(String receiveLiveTrafficRxState, Boolean setInTheInstrument)
        {
            try
            {
                // Refreshes the shared cached interface on each call; if Attach has not run, the
                // null handle throws and the error is logged.
                m_patternConfigurationRx = ((PatternConfigurationRx)m_notifyObjectPatternRx.InterfaceInstance);

                if (!setInTheInstrument)
                {
                    m_ReceiveLiveTrafficRxAttribute.ObjectState = m_patternConfigurationRx.GetMemberState("ReceiveLiveStatus");
                    this.m_ReceiveLiveTrafficRxAttribute.InnerText = this.m_patternConfigurationRx.ReceiveLiveStatus.ToString();
                }
                else
                {
                    // Boolean.Parse needs "True" or "False" in any letter case; any other text
                    // throws FormatException, which is logged and leaves the instrument unchanged.
                    m_patternConfigurationRx.ReceiveLiveStatus = Boolean.Parse(receiveLiveTrafficRxState);
                }
            }
            catch (COMException ce)
            {
                m_TestOwnerDocument.LogError(ce);
            }
            catch (Exception ex)
            {
                m_TestOwnerDocument.LogError(ex);
            }
        }

        private void setInvertRx(String invertState, Boolean setInTheInstrument)
        {
            try
            {
                m_patternConfigurationRx = ((PatternConfigurationRx)m_notifyObjectPatternRx.InterfaceInstance);

                if (!setInTheInstrument)
                {
                    m_InvertRxTestAttribute.ObjectState = m_patternConfigurationRx.GetMemberState("InvertedPatternStatus");
                    this.m_InvertRxTestAttribute.InnerText = this.m_patternConfigurationRx.InvertedPatternStatus.ToString();
                    // Runs only in read mode, so a write leaves the label as it is until the state
                    // is read back.
                    updateInvertCheckboxText();
                }
                else
                {
                    m_patternConfigurationRx.InvertedPatternStatus = Boolean.Parse(invertState);
                }
            }
            catch (COMException ce)
            {
                m_TestOwnerDocument.LogError(ce);
            }
            catch (Exception ex)
            {
                m_TestOwnerDocument.LogError(ex);
            }
        }

        /// <summary>
        /// Chooses the invert attribute's display name from the instrument's current pattern and
        /// invert state, not from the attribute texts.
        /// </summary>
        private void updateInvertCheckboxText()
        {
            EPattern pattern = m_patternConfigurationRx.Pattern;
            
            // Example: inverted with PATTERN_ALL_1 gives the Invert text followed by the NonITU
            // suffix text. Inverted with a pattern outside the nine listed, or not inverted at
            // all, gives the plain Invert text.
            if (m_patternConfigurationRx.InvertedPatternStatus)
            {
                if (pattern == EPattern.PATTERN_FILL ||
                    pattern == EPattern.PATTERN_ALL_1 ||
                    pattern == EPattern.PATTERN_ALL_0 ||
                    pattern == EPattern.PATTERN_SD1_SD2 ||
                    pattern == EPattern.PATTERN_CLOCK ||
                    pattern == EPattern.PATTERN_INVERTED_SDH_SIGNAL ||
                    pattern == EPattern.PATTERN_STDG_707_FOR_POINTERS ||
                    pattern == EPattern.PATTERN_BERT_SPAN ||
                    pattern == EPattern.PATTERN_RAMP
                    )
                {
                    m_InvertRxTestAttribute.UITestAttributeName = 
                        SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert") +
                        SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.NonITUSuffix");
                }
                else
                {
                    m_InvertRxTestAttribute.UITestAttributeName = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert");
                }
            }
            else
            {
                m_InvertRxTestAttribute.UITestAttributeName = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert");
            }
        }
        /// <summary>
        /// Events fired from the instrument to update the values
        /// </summary>
        public override void Attach()
        {
            try
            {
                Attributes.RemoveAll();
                // The pattern configuration sits under the second data path entry (index 1), with
                // "Configuration" appended.
                ITestTreeNodeDataPath dataPath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)CurTestTreeNodeConfiguration.NodeInformation.DatapathList)[1];
                String basePath = dataPath.DataPath;
                m_notifyObjectPatternRx = InstrumentInterface.Request(m_Instrument, basePath + "Configuration");
                this.m_notifyObjectPatternRx.NotifyObjectChanged += new EventHandler(this.m_notifyObjectPatternRx_NotifyObjectChanged);
                m_patternConfigurationRx = (PatternConfigurationRx)m_notifyObjectPatternRx.InterfaceInstance;

                // The instrument's list of selectable patterns supplies the list attribute's
                // choices.
                IPatternList availablePatterns = m_patternConfigurationRx.GetAvailablePatterns();
                // The document factory builds the list attribute with PATTERN_USER_PROGRAMMABLE as
                // the default, the available patterns and the "Protocol.Pattern" key.
                m_patternConfigRxTestAttribute = (TestSonetSDHListAttribute)(this.OwnerTestDocument as TestSonetSDHDocument).CreateAttribute("", "TestPattern", "", EPattern.PATTERN_USER_PROGRAMMABLE , availablePatterns, "Protocol.Pattern", SuiBase.Instance.ProtocolTranslator);
                // Provisional text taken from the first available pattern; the setPatternRx call
                // below overwrites it with the instrument's actual pattern.
                m_patternConfigRxTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EPattern), (long)availablePatterns[0], SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern");
                m_patternConfigRxTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.LIST_ATTR;
                m_patternConfigRxTestAttribute.UITestAttributeName = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.TestPattern");
                this.SetAttributeNode(m_patternConfigRxTestAttribute as TestSonetSDHListAttribute);
                m_InvertRxTestAttribute = new TestSonetSDHAttribute("", "Invert", "", this.OwnerTestDocument);
                m_InvertRxTestAttribute.InnerText = m_patternConfigurationRx.InvertedPatternStatus.ToString();
                m_InvertRxTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.BOOLEAN_ATTR;
                m_InvertRxTestAttribute.UITestAttributeName = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.Invert");
                this.SetAttributeNode(m_InvertRxTestAttribute);

                m_ReceiveLiveTrafficRxAttribute = new TestSonetSDHAttribute("", "ReceiveLiveTrafficRx", "", this.OwnerTestDocument);
                m_ReceiveLiveTrafficRxAttribute.InnerText = m_patternConfigurationRx.ReceiveLiveStatus.ToString();
                m_ReceiveLiveTrafficRxAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.BOOLEAN_ATTR;
                m_ReceiveLiveTrafficRxAttribute.UITestAttributeName = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.LiveTraffic");
                this.SetAttributeNode(m_ReceiveLiveTrafficRxAttribute);
                // These read-mode calls ignore their value arguments and fill all three attributes
                // from the instrument. setInvertRx also sets the invert label, which requires
                // m_InvertRxTestAttribute to exist already.
                setPatternRx(EPattern.PATTERN_USER_PROGRAMMABLE, false);
                setInvertRx(false.ToString(), false);
                setReceiveLiveTrafficRx(m_patternConfigurationRx.ReceiveLiveStatus.ToString(), false);

                // Skipped if any step above threw, because it sits inside the try.
                base.Attach();
            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
        }

        public override void Detach()
        {
            try
            {
                // The null check lets Detach run before Attach, or run twice, without error;
                // m_patternConfigurationRx keeps its last value.
                if (m_notifyObjectPatternRx != null)
                {
                    m_notifyObjectPatternRx.NotifyObjectChanged -= new EventHandler(m_notifyObjectPatternRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_notifyObjectPatternRx);
                    m_notifyObjectPatternRx = null;
                }
            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }

            // Always runs, even when unsubscribing or releasing fails.
            base.Detach();
        }

    }
}
