/*
 * Binds an E4 node of the SONET/SDH test tree to the instrument's E4 receive configuration object.
 * It exposes that object's framing as an enumerated XML attribute and, when the interface
 * connector is E4, adds a set of electrical attributes. Attach requests the configuration object
 * from the node's second data path plus "Configuration", subscribes to its change event, builds
 * the Framing attribute and loads it from the instrument. SetAttribute writes framing straight to
 * the instrument, and the change handler reads it back and notifies the owner document. Detach
 * unsubscribes and releases the object.
 */
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.TestElements;
using Ralsanex.Protocol.SonetSdh.Sui8100.TestTreeDocument;
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Low-order element whose only own attribute is Framing; every other attribute index is passed
    /// on to the optional electrical attribute set.
    /// </summary>
    public class TestElementE4 : TestElementLOP
    {
        /// <summary>
        /// Wrapper returned by InstrumentInterface.Request; it raises NotifyObjectChanged and must
        /// go back through InstrumentInterface.Release in Detach.
        /// </summary>
        private InstrumentInterface m_E4ConfigurationRx = null;
        private TestSonetSDHListAttribute m_framingTestAttribute = null;
        /// <summary>
        /// Typed view of the same instrument object, taken from its InterfaceInstance; all framing
        /// reads and writes use it.
        /// </summary>
        private IE4ConfigurationRx m_interfaceE4ConfigurationRx = null;
        /// <summary>
        /// Built in Attach only when the connector contains "E4"; while null, indices other than
        /// Framing are ignored.
        /// </summary>
        private TestSonetSdhElementElectricAttribute m_testElementElectricAttribute = null;

        private enum TestElementE4Attribute
        {
            Framing = 0,
            Max
        }

        /// <summary>
            /// Initializes a new instance of the <see cref="TestElementE4"/> class.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <param name="localname">The localname.</param>
        /// <param name="nsURI">The ns URI.</param>
        /// <param name="doc">The doc.</param>
        /// <param name="curTestTreeNodeConfiguration">The cur test tree node configuration.</param>
        protected internal TestElementE4(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            // If the translator lookup fails, the error is logged and construction still completes
            // without these help strings being set.
            try
            {
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.E4.HelpString");
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.E4.HelpStringWhenElementHasNoChild");
            }
            catch (COMException exception)
            {
                OwnerTestDocument.LogError(exception);
            }
            catch (Exception exception)
            {
                OwnerTestDocument.LogError(exception);
            }
        }
        public override void SetAttribute(int index, Enum value)
        {
            try
            {
                // Index 0 is Framing; higher indices lose one before reaching the electrical set,
                // so index 2 here becomes its index 1.
                switch (index)
                {
                    case (int)TestElementE4Attribute.Framing:
                        setFraming(value, true);
                        break;
                    default:
                        if (m_testElementElectricAttribute != null)
                            m_testElementElectricAttribute.SetAttribute(index - 1, value);
                        break;
                }
            }
            catch (COMException exception)
            {
                OwnerTestDocument.LogError(exception);
            }
            catch (Exception exception)
            {
                OwnerTestDocument.LogError(exception);
            }
        }

        /// <summary>
        /// In write mode (setInTheInstrument true) it only pushes the cast value to the instrument;
        /// in refresh mode it ignores value and reloads the attribute from the instrument.
        /// </summary>
        private void setFraming(Enum value, bool setInTheInstrument)
        {
            try
            {
                IFramingList framingList;
                if (!setInTheInstrument)
                {
                    framingList = m_interfaceE4ConfigurationRx.GetAvailableFramings();
                    // The instrument's current framing, as an int, is translated to display text
                    // under the "SonetSdh.Framing.E4" keys.
                    m_framingTestAttribute.InnerText = Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue(typeof(EE4Framing), (int)m_interfaceE4ConfigurationRx.Framing, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.E4");
                    // The state comes from the whole configuration object rather than from the
                    // Framing member.
                    m_framingTestAttribute.ObjectState = m_interfaceE4ConfigurationRx.GetObjectState();
                }
                else
                {
                    m_interfaceE4ConfigurationRx.Framing = (EE4Framing)value;
                }
            }
            catch (COMException exception)
            {
                m_TestOwnerDocument.LogError(exception);
            }
            catch (Exception exception)
            {
                m_TestOwnerDocument.LogError(exception);
            }
        }

        /// <summary>
        /// Fires when the instrument reports a configuration change; the framing argument is not
        /// read in refresh mode, and the document is then notified that a test attribute changed.
        /// </summary>
        private void m_E4ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                setFraming(EE4Framing.e4Framing_Llc, false);
                OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.TestAttribute);
            }
            catch (COMException exception)
            {
                OwnerTestDocument.LogError(exception);
            }
            catch (Exception exception)
            {
                OwnerTestDocument.LogError(exception);
            }
        }

        public override void Attach()
        {
            try
            {
                // Uses the second entry (index 1) of the node's data path list; that path plus
                // "Configuration" selects the instrument object.
                ITestTreeNodeDataPath E4TestTreeNodeDataPath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)((ITestTreeNodeInformation)CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[1];
                string dataPath = E4TestTreeNodeDataPath.DataPath;
                m_E4ConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, dataPath + "Configuration");
                // Detach removes the handler with a new delegate for the same target and method,
                // which compares equal, so removal works.
                m_E4ConfigurationRx.NotifyObjectChanged += new EventHandler(m_E4ConfigurationRx_NotifyObjectChanged);
                m_interfaceE4ConfigurationRx = (IE4ConfigurationRx)m_E4ConfigurationRx.InterfaceInstance;
                IFramingList framingList = m_interfaceE4ConfigurationRx.GetAvailableFramings();
                // The attribute offers the instrument's available framings as choices, defaults to
                // e4Framing_Llc, and translates its entries under "SonetSdh.Framing.E4".
                m_framingTestAttribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", "Framing", "", EE4Framing.e4Framing_Llc, framingList, "SonetSdh.Framing.E4", ((Application8100)SuiBase.Instance).SonetSdhTranslator);
                // Starts with the first available framing's text, which the refresh call below
                // overwrites with the instrument's real value.
                m_framingTestAttribute.InnerText = Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue(typeof(EE4Framing), framingList[0], ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.E4");
                m_framingTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ENUMERATION;
                SetAttributeNode(m_framingTestAttribute);

                // Refresh mode: loads the current framing and object state into the new attribute.
                setFraming(EE4Framing.e4Framing_Llc, false);

                // Electrical attributes are attached only when the connector part of the data path
                // contains "E4", matched case-sensitively.
                string connector = DataPathBuilder.GetInterfaceConnector(dataPath);
                if (connector.IndexOf("E4") != -1)
                {
                    m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
                    m_testElementElectricAttribute.Attach();
                }

                // Reached only if every step above succeeded; an exception is logged and the base
                // attach is skipped.
                base.Attach();
            }
            catch (COMException exception)
            {
                m_TestOwnerDocument.LogError(exception);
            }
            catch (Exception exception)
            {
                m_TestOwnerDocument.LogError(exception);
            }
        }
        public override void Detach()
        {
            try
            {
                // The null check makes Detach harmless after a failed Attach or when it is called
                // twice.
                if (m_E4ConfigurationRx != null)
                {
                    m_E4ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_E4ConfigurationRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_E4ConfigurationRx);
                    m_E4ConfigurationRx = null;
                }
                if (m_testElementElectricAttribute != null)
                {
                    m_testElementElectricAttribute.Detach();
                    m_testElementElectricAttribute = null;
                }
            }
            catch (COMException exception)
            {
                OwnerTestDocument.LogError(exception);
            }
            catch (Exception exception)
            {
                OwnerTestDocument.LogError(exception);
            }
            // Outside the try, so the base detaches even if releasing the instrument object
            // failed.
            base.Detach();
        }
        /// <summary>
        /// Registers the two child node types this element accepts, each with its own index object,
        /// then records information for each from its child type and this node's type.
        /// </summary>
        public override void SetAvailableIndex()
        {
            ETestTreeNodeType pathType = ETestTreeNodeType.ttnVC4_16C;
            m_availableChildIndex[pathType] = new TestLowOrderElementIndex(2, 2, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

            ETestTreeNodeType pathTypeG707 = ETestTreeNodeType.aAUG1;
            m_availableChildIndex[pathTypeG707] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

            ((TestSonetSDHElementIndex)m_availableChildIndex[pathType]).SetInformation(1, -1, -1, -1, -1, pathType, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[pathTypeG707]).SetInformation(1, -1, -1, -1, -1, pathTypeG707, TestTreeNodeType);
        }
    }
}
