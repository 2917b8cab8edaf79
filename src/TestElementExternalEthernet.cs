/*
 * Connects an external Ethernet node of the test tree to the instrument's external Ethernet
 * receive configuration, exposing its signal interface and signal rate as two enumerated XML
 * attributes. Attach requests the configuration object from the node's second data path plus
 * "Configuration" and subscribes to its change event. It then builds both attributes from the
 * instrument's lists of available values and loads their current values. SetAttribute writes to
 * the instrument only, while the change handler reads both members back, each with its own member
 * state, and notifies the owner document. Detach unsubscribes and releases the object.
 */
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.TestElements.LocalStructures;
using Ralsanex.Protocol.SonetSdh.Sui8100.TestTreeDocument;
using System;
using System.Runtime.InteropServices;
using System.Xml;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Derives from TestSonetSDHElement directly, and its base constructor is not given the node
    /// configuration, so the constructor stores it; Attach reads it to find the data path.
    /// </summary>
    public class TestElementExternalEthernet : TestSonetSDHElement
    {
        /// <summary>
        /// Typed view of the instrument configuration object; all interface and rate reads and
        /// writes use it.
        /// </summary>
        private IExternalEthernetConfigurationRx m_interfaceExternalEthernetConfigurationRx = null;
        /// <summary>
        /// Wrapper from InstrumentInterface.Request that raises NotifyObjectChanged; Detach
        /// releases it and sets it to null.
        /// </summary>
        private InstrumentInterface m_externalEthernetConfigurationRx = null;
        /// <summary>
        /// Its choices come from GetAvailableSignalInterfaces, with eExternalEthernet_802_3 as
        /// default and text keys under "SonetSdh.Gfp.Channel.Interface".
        /// </summary>
        private TestSonetSDHListAttribute m_signalInterfaceTestAttribute = null;
        /// <summary>
        /// Its choices come from GetAvailableSignalRates, with e1000Mbps as default and text keys
        /// under "SonetSdh.Gfp.Channel.Rate".
        /// </summary>
        private TestSonetSDHListAttribute m_signalRateTestAttribute = null;

        /// <summary>
        /// Index 0 is Interface and index 1 is SignalRate; SetAttribute recognises no other index.
        /// </summary>
        private enum TestElementExternalEthernetAttribute
        {
            Interface = 0,
            SignalRate,
        }

        /// <summary>
            /// Initializes a new instance of the <see cref="TestElementExternalEthernet"/> class.
        /// </summary>
        /// <param name="prefix">The prefix.</param>
        /// <param name="localname">The localname.</param>
        /// <param name="nsURI">The ns URI.</param>
        /// <param name="doc">The doc.</param>
        /// <param name="curTestTreeNodeConfiguration">The cur test tree node configuration.</param>
        protected internal TestElementExternalEthernet(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc)
        {
            try
            {
                // A translator failure is logged and construction still completes, with only the
                // configuration stored.
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.ExternalEthernet.HelpString");
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.ExternalEthernet.HelpStringWhenElementHasNoChild");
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
        /// Both cases write the incoming value to the instrument; the attribute is refreshed
        /// when the instrument reports the change.
        /// </summary>
        public override void SetAttribute(int index, Enum value)
        {
            try
            {
                // Any index other than 0 or 1 matches no case and is silently ignored.
                switch (index)
                {
                    case (int)TestElementExternalEthernetAttribute.Interface:
                        setInterface(value, true);
                        break;
                    case (int)TestElementExternalEthernetAttribute.SignalRate:
                        setRate(value, true);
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
        /// In write mode it only sets SignalInterface on the instrument; in refresh mode it ignores
        /// value and reloads state, current value and text from the instrument.
        /// </summary>
        private void setInterface(Enum value, bool setInTheInstrument)
        {
            try
            {
                if (!setInTheInstrument)
                {
                    // The state is read for the SignalInterface member alone, so it can differ
                    // from the rate attribute's state.
                    m_signalInterfaceTestAttribute.ObjectState = m_interfaceExternalEthernetConfigurationRx.GetMemberState("SignalInterface");
                    m_signalInterfaceTestAttribute.CurrentEnumValue = (int)m_interfaceExternalEthernetConfigurationRx.SignalInterface;
                    // Text is built from CurrentEnumValue set just above.
                    m_signalInterfaceTestAttribute.InnerText = Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue(typeof(EExternalEthernetSignalInterface), m_signalInterfaceTestAttribute.CurrentEnumValue, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Gfp.Channel.Interface");
                }
                else
                {
                    // The incoming Enum is cast to EExternalEthernetSignalInterface; a cast
                    // failure is caught and logged.
                    m_interfaceExternalEthernetConfigurationRx.SignalInterface = (EExternalEthernetSignalInterface)value;
                }
            }
            catch (COMException e)
            {
                m_TestOwnerDocument.LogError(e);
            }
            catch (Exception e)
            {
                m_TestOwnerDocument.LogError(e);
            }
        }

        /// <summary>
        /// Same two modes as setInterface, applied to SignalRate: write mode only sets the
        /// instrument member, and refresh mode reloads the rate attribute.
        /// </summary>
        private void setRate(Enum value, bool setInTheInstrument)
        {
            try
            {
                if (!setInTheInstrument)
                {
                    // The state is read for the SignalRate member alone.
                    m_signalRateTestAttribute.ObjectState = m_interfaceExternalEthernetConfigurationRx.GetMemberState("SignalRate");
                    m_signalRateTestAttribute.CurrentEnumValue = (int)m_interfaceExternalEthernetConfigurationRx.SignalRate;
                    // Text is built from CurrentEnumValue set just above.
                    m_signalRateTestAttribute.InnerText = Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue(typeof(EExternalEthernetSignalRate), m_signalRateTestAttribute.CurrentEnumValue, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Gfp.Channel.Rate");

                }
                else
                {
                    // The incoming Enum is cast to EExternalEthernetSignalRate before it is
                    // written; a cast failure is caught and logged.
                    m_interfaceExternalEthernetConfigurationRx.SignalRate = (EExternalEthernetSignalRate)value;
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
        /// Runs when the instrument reports a configuration change. Both calls use refresh mode,
        /// where the value argument is not read, so each attribute is reloaded from its own member
        /// whatever is passed.
        /// </summary>
        private void m_externalEthernetConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                setRate(m_interfaceExternalEthernetConfigurationRx.SignalInterface, false);
                setInterface(m_interfaceExternalEthernetConfigurationRx.SignalRate, false);
                // Sent once, after both attributes are refreshed, so the document sees both new
                // values together.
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
                // Second entry (index 1) of the node's data path list; that path plus
                // "Configuration" names the instrument object.
                ITestTreeNodeDataPath externalEthernetTestTreeNodeDataPath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)((ITestTreeNodeInformation)CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[1];
                string dataPath = externalEthernetTestTreeNodeDataPath.DataPath;

                m_externalEthernetConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, dataPath + "Configuration");
                // Subscribed before the attributes exist; Detach later removes it with an equal
                // delegate.
                m_externalEthernetConfigurationRx.NotifyObjectChanged += new EventHandler(m_externalEthernetConfigurationRx_NotifyObjectChanged);
                m_interfaceExternalEthernetConfigurationRx = (IExternalEthernetConfigurationRx)m_externalEthernetConfigurationRx.InterfaceInstance;
                IExternalEthernetSignalInterfaceList externalEthernetSignalInterfaceList = m_interfaceExternalEthernetConfigurationRx.GetAvailableSignalInterfaces();
                // The attribute's choices are the interfaces the instrument reports as available.
                m_signalInterfaceTestAttribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", "Interface", "", EExternalEthernetSignalInterface.eExternalEthernet_802_3, externalEthernetSignalInterfaceList, "SonetSdh.Gfp.Channel.Interface", ((Application8100)SuiBase.Instance).SonetSdhTranslator);
                m_signalInterfaceTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ENUMERATION;
                SetAttributeNode(m_signalInterfaceTestAttribute);

                // The rate attribute is built the same way, from the rates the instrument reports
                // as available.
                IExternalEthernetSignalRateList _externalEthernetSignalRateList = m_interfaceExternalEthernetConfigurationRx.GetAvailableSignalRates();
                m_signalRateTestAttribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", "Rate", "", EExternalEthernetSignalRate.e1000Mbps, _externalEthernetSignalRateList, "SonetSdh.Gfp.Channel.Rate", ((Application8100)SuiBase.Instance).SonetSdhTranslator);
                m_signalRateTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ENUMERATION;
                SetAttributeNode(m_signalRateTestAttribute);

                // Refresh mode loads each attribute from the instrument; the two reads are
                // independent, so their order does not change the result.
                setRate(EExternalEthernetSignalRate.e1000Mbps, false);
                setInterface(EExternalEthernetSignalInterface.eExternalEthernet_802_3, false);

                // Skipped if any step above throws, because the catch blocks only log.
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
                // Only the instrument wrapper needs releasing here; the null check covers a failed
                // Attach or a repeated Detach.
                if (m_externalEthernetConfigurationRx != null)
                {
                    m_externalEthernetConfigurationRx.NotifyObjectChanged -= new EventHandler(m_externalEthernetConfigurationRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_externalEthernetConfigurationRx);
                    m_externalEthernetConfigurationRx = null;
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
            // Runs outside the try, so the base detaches even when the release threw.
            base.Detach();
        }
    }
}
