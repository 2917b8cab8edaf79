/*
 * Presents the instrument's optical transmit connector as a test tree element with two attributes:
 * a writable laser on/off flag and a read-only detected wavelength. Attach resolves the element's
 * data path, requests the connector's Configuration and Statistic interfaces, subscribes to their
 * change events and fills both attributes from current instrument values. Detach unsubscribes from
 * and releases both interfaces. Change events copy instrument values into the attributes and
 * notify the owning document, while SetAttribute sends user edits of the laser flag to the
 * instrument. Every method logs COM and other exceptions to the owning document instead of
 * rethrowing them.
 */
using System;
using System.Text;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.Presentation;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.UI.Controls.Win;
using System.Runtime.InteropServices;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using System.Xml;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Class used to represent an ETestTreeNodeType.Optical test element.
    /// </summary>
    public class TestElementOptical : TestSonetSDHElement
    {
        // *** Member Variables ***
        private InstrumentInterface m_notifyObjectOpticalConnectorConfigurationTx = null;
        /// <summary>
        /// Boolean attribute for the laser flag; its text holds the instrument's LaserStatus as
        /// produced by Boolean.ToString, so "True" or "False".
        /// </summary>
        private TestSonetSDHAttribute m_laserStatus = null;
        /// <summary>
        /// Read-only attribute holding the translated name of the detected wavelength; it stays
        /// null until Attach creates it, and setLaserWaveLenght checks for that before writing.
        /// </summary>
        private TestSonetSDHStringAttribute m_laserWavelengthTestAttribute = null;
        /// <summary>
        /// Handle to the connector's Statistic interface, which supplies the detected wavelength;
        /// Attach sets it and Detach releases and clears it.
        /// </summary>
        private InstrumentInterface m_opticalConnectorStatisticsTx = null;
        
        // *** Constructors and destructors ***
        protected internal TestElementOptical(String prefix, String localname, string nsURI, XmlDocument doc,
                                        ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc)
        {
            try
            {
                // Attach later reads the data path list from this configuration, so it must be set
                // before Attach runs.
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
                // Both help texts come from the SonetSdh translator of the running Application8100
                // instance; a failed lookup is logged rather than aborting construction.
                m_HelpString = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpString");
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpStringWhenElementHasNoChild");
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
        private void setLaserStatus(String value, Boolean setInTheInstrument)
        {
            try
            {
                // If Attach has not run yet, the handle is null, and the resulting exception is
                // caught and logged below.
                IOpticalConnectorConfigurationTx optcon = (IOpticalConnectorConfigurationTx)m_notifyObjectOpticalConnectorConfigurationTx.InterfaceInstance;
                // In read mode the value argument is ignored, and the attribute's state and text
                // are copied from the instrument. In write mode only the instrument is changed;
                // the attribute text is left for the configuration change handler to refresh.
                if (!setInTheInstrument)
                {
                    m_laserStatus.ObjectState = optcon.GetMemberState("LaserStatus");
                    this.m_laserStatus.InnerText = optcon.LaserStatus.ToString();
                }
                else
                {
                    // Boolean.Parse accepts "True" or "False" in any letter case; any other text
                    // throws a FormatException, which is logged and leaves the laser unchanged.
                    optcon.LaserStatus = (Boolean.Parse(value));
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
        /// The index is not consulted: the laser flag is the only writable attribute here, so every
        /// string edit is written to the instrument's LaserStatus.
        /// </summary>
        public override void SetAttribute(Int32 index, String value)
        {
            try
            {
                setLaserStatus(value, true);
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
        private void m_notifyObjectOpticalConnectorConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                IOpticalConnectorConfigurationTx optcon = (IOpticalConnectorConfigurationTx)m_notifyObjectOpticalConnectorConfigurationTx.InterfaceInstance;
                // The string built here is ignored because the call is in read mode;
                // setLaserStatus fetches the status from the instrument again itself.
                setLaserStatus(optcon.LaserStatus.ToString(), false);
                // Sent on every configuration event, whether or not the laser flag changed; the
                // wavelength path compares values before notifying.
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

        public override void Attach()
        {
            try
            {
                // Starts from an empty attribute list, so the wavelength and laser attributes
                // created below are the element's only attributes.
                Attributes.RemoveAll();
                // The connector's path is the third entry (index 2) of the node's data path list;
                // the two interface paths are formed by appending "Configuration" and "Statistic"
                // to it.
                ITestTreeNodeDataPath dataPath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)CurTestTreeNodeConfiguration.NodeInformation.DatapathList)[2];
                String basePath = dataPath.DataPath;
                m_notifyObjectOpticalConnectorConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, basePath + "Configuration");
                this.m_notifyObjectOpticalConnectorConfigurationTx.NotifyObjectChanged += new EventHandler(this.m_notifyObjectOpticalConnectorConfigurationTx_NotifyObjectChanged);
                this.m_opticalConnectorStatisticsTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, basePath + "Statistic");
                this.m_opticalConnectorStatisticsTx.NotifyObjectChanged += new EventHandler(this.m_opticalConnectorStatisticsTx_NotifyObjectChanged);

                ((IOpticalConnectorConfigurationTx)m_notifyObjectOpticalConnectorConfigurationTx.InterfaceInstance).GetAvailableLaserWavelengths();


                // Uses a numeric keyboard with a decimal point and an exponent mask format, but
                // the attribute is marked READ_ONLY below, so users cannot edit it.
                m_laserWavelengthTestAttribute = new TestSonetSDHStringAttribute("", "LaserWaveLength", "", this.OwnerTestDocument, KeyboardType.ufmNumPoint);
                this.m_laserWavelengthTestAttribute.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Configuration.Wavelength");
                this.m_laserWavelengthTestAttribute.TestStringAttribute.MaskFormat = "0.00E-00";
                ((XMaskTextbox)m_laserWavelengthTestAttribute.TestStringAttribute).MaskString = "";
                m_laserWavelengthTestAttribute.TestStringAttribute.MaxCharCount = 256;
                this.m_laserWavelengthTestAttribute.TestStringAttribute.MaxValue = null;
                this.m_laserWavelengthTestAttribute.TestStringAttribute.MinCharCount = 0;
                this.m_laserWavelengthTestAttribute.TestStringAttribute.MinValue = null;
                this.m_laserWavelengthTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.READ_ONLY;
                this.SetAttributeNode(this.m_laserWavelengthTestAttribute);
                // LaserOn is added after LaserWaveLength, so the element's attributes appear in
                // that order.
                this.m_laserStatus = new TestSonetSDHAttribute("", "LaserOn", "", base.OwnerTestDocument);
                this.m_laserStatus.UITestAttributeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Configuration.LaserOn");
                this.m_laserStatus.AttributeType = TestAttribute.ATTRIBUT_TYPE.BOOLEAN_ATTR;
                this.SetAttributeNode(this.m_laserStatus);
                // Both attributes must exist before these calls fill them from the instrument.
                // Passing false to setLaserWaveLenght forces the first fill and its
                // AttributeChanged even when nothing differs yet.
                setLaserStatus(false.ToString(), false);
                setLaserWaveLenght(false);

                // Reached only if every step above succeeded; an exception skips base.Attach,
                // whereas Detach always calls base.Detach.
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
                // The null checks let Detach run before Attach, or run twice, without touching a
                // released interface.
                if (m_notifyObjectOpticalConnectorConfigurationTx != null)
                {
                    // A new delegate for the same target and method compares equal, so this
                    // removes the handler that Attach added.
                    m_notifyObjectOpticalConnectorConfigurationTx.NotifyObjectChanged -= new EventHandler(m_notifyObjectOpticalConnectorConfigurationTx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_notifyObjectOpticalConnectorConfigurationTx);
                    m_notifyObjectOpticalConnectorConfigurationTx = null;
                }
                if (m_opticalConnectorStatisticsTx != null)
                {
                    m_opticalConnectorStatisticsTx.NotifyObjectChanged -= new EventHandler(m_opticalConnectorStatisticsTx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_opticalConnectorStatisticsTx);
                    m_opticalConnectorStatisticsTx = null;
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

            // Placed outside the try, so the base element is detached even when releasing an
            // interface fails.
            base.Detach();
        }

        private void m_opticalConnectorStatisticsTx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // Passing true makes setLaserWaveLenght update and notify only when the wavelength
                // text or state actually differs.
                setLaserWaveLenght(true);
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

        private void setLaserWaveLenght(bool lookForChanged)
        {
            try
            {
                IOpticalConnectorStatisticTx optcon = (IOpticalConnectorStatisticTx)m_opticalConnectorStatisticsTx.InterfaceInstance;
                EObjectState attrNewState = optcon.GetMemberState("LaserWavelength");
                // Turns the detected ELaserWavelength value into display text through the SonetSdh
                // translator and the Wavelength key.
                string attributeValue = StringManipulations.GetStringFromEnumValue(typeof(ELaserWavelength), (long)optcon.LaserWavelengthDetected, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Configuration.Wavelength");
                if (m_laserWavelengthTestAttribute != null)
                {
                    // Updates when forced (lookForChanged false) or when the text or state
                    // differs. Example: an event with the same text and the same state changes
                    // nothing and sends no AttributeChanged; a new state with the same text
                    // updates both and notifies.
                    if ((!lookForChanged || !attributeValue.Equals(m_laserWavelengthTestAttribute.InnerText) || !attrNewState.Equals(m_laserWavelengthTestAttribute.ObjectState)))
                    {
                        m_laserWavelengthTestAttribute.InnerText = attributeValue;
                        m_laserWavelengthTestAttribute.ObjectState = attrNewState;
                        base.OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.Attribute);
                    }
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
    }
}
