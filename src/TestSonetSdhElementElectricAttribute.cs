/*
 * Links one test element's electrical-port settings to the instrument. Attach finds the transmit,
 * first receive and second receive connector configuration interfaces from the parent's datapaths
 * and subscribes to their change events. It then builds list attributes for transmit LBO, transmit
 * line coding and receive termination modes, plus two separator attributes, and adds them to the
 * parent in a fixed order recorded in m_attributeIndex. Change events copy fresh instrument values
 * into the attributes and notify the owning document. SetAttribute works the other way, using the
 * recorded order to send a UI edit to the matching instrument property, and Detach unsubscribes
 * and releases the interfaces.
 */
using System;
using System.Collections;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class TestSonetSdhElementElectricAttribute
    {
        #region Enumerations
        /// <summary>
        /// Kinds of attribute this class can put on the parent. Attach appends these values to
        /// m_attributeIndex and SetAttribute switches on them, so their numbers only matter inside
        /// this class.
        /// </summary>
        private enum TEST_ELEMENT_ELECTRIC 
        {
            LBO_TX, 
            LINE_CODING_TX,	 
            LINE_CODING_RX,	 
            SEPARATOR_TX, 
            SEPARATOR_RX, 
            TERMINATION_MODE_RX1,
            TERMINATION_MODE_RX2
        };
        #endregion
        
		#region Constantes privées
		/// <summary>
		/// Substrings searched for in each datapath to tell which connector it names: transmit id
		/// 1, receive id 1 and receive id 2. Attach tests them in this order and takes the first
		/// match.
		/// </summary>
		private const string DirectionTX1 = "[@id='1'][@dir='Tx']";
		private const string DirectionRX1 = "[@id='1'][@dir='Rx']";
		private const string DirectionRX2 = "[@id='2'][@dir='Rx']";
		#endregion
		
		#region Variables privées
		//attributs de la classe
		private TestSonetSDHStringAttribute m_separatorTXAttribute = null;
		private TestSonetSDHStringAttribute m_separatorRXAttribute = null;
		private TestSonetSDHListAttribute m_lboTxAttribute = null;
		private TestSonetSDHListAttribute m_lineCodingTxAttribute = null;
		/// <summary>
		/// Termination mode attributes for the first and second receive connectors. The second
		/// stays null when that connector is missing or reports itself not available.
		/// </summary>
		private TestSonetSDHListAttribute m_TerminationModeRxAttribute = null;
		private TestSonetSDHListAttribute m_TerminationModeRx2Attribute = null;
        //Les interfaces que nous utiliserons
        private InstrumentInterface  m_elecConnConfigurationTx = null; 
        /// <summary>
        /// Interfaces requested in Attach and released in Detach; each is non-null only between the
        /// two. The instrument-side setters dereference them directly, so a write on a null field
        /// throws and is logged by that setter's catch.
        /// </summary>
        private InstrumentInterface  m_elecConnConfigurationRx = null;
        private InstrumentInterface  m_elecConnConfigurationRx2 = null;
        //le TestElement concernée
        private TestSonetSDHElement m_parent = null;	
        //les indexs courants
        private ArrayList m_attributeIndex = new ArrayList();
		#endregion
		
		#region Constructeurs et destructeurs
		/// <summary>
		/// Only stores the owning element; nothing is read from the instrument until Attach runs.
		/// </summary>
		public TestSonetSdhElementElectricAttribute(TestSonetSDHElement parent)
        {
            m_parent = parent;
        }
		#endregion
		
		#region Méthodes publiques 
		//remplissage des attributs avec les valeurs de l'appareil
		public void Attach()
		{
			try
			{
                // The position-to-kind list is rebuilt from empty on each Attach, so a repeated
                // Attach cannot leave old entries for SetAttribute to misroute.
                m_attributeIndex.Clear();

				IElectricalConnectorConfigurationTx electricalConnectorConfigurationTx = null;
				IElectricalConnectorConfigurationRx electricalConnectorConfigurationRx = null;
				IElectricalConnectorConfigurationRx electricalConnectorConfigurationRx2 = null;

				// Datapaths come from the node information of the parent of the element's current
				// configuration node.
				ITestTreeNodeDataPathList dataPathList = ((ITestTreeNodeInformation)((ITestTreeNodeConfiguration)m_parent.CurTestTreeNodeConfiguration.Parent).NodeInformation).DatapathList;

				Instrument instru8100 = ((Application8100)SuiBase.Instance).InstrumentInstance;

				// The loop runs from 1 to Count inclusive, so the datapath list is indexed as
				// 1-based here.
				for (int i = 1; i <= dataPathList.Count; i++)
				{
					ITestTreeNodeDataPath datapath = (ITestTreeNodeDataPath)((ITestTreeNodeInformation)((ITestTreeNodeConfiguration)m_parent.CurTestTreeNodeConfiguration.Parent).NodeInformation).DatapathList[i];
					string strDatapath = datapath.DataPath;

					// Because the checks are chained with else-if, a datapath containing the
					// transmit pattern is never tested against the receive patterns.
					if (strDatapath.IndexOf(DirectionTX1) != -1)
					{
						// The interface path is the datapath with Configuration appended. A null
						// result means that direction gets no subscription and no list attributes.
						m_elecConnConfigurationTx = InstrumentInterface.Request(instru8100, strDatapath + "Configuration");
						if (m_elecConnConfigurationTx != null)
						{
							m_elecConnConfigurationTx.NotifyObjectChanged += new EventHandler(m_elecConnConfigurationTx_NotifyObjectChanged);
							electricalConnectorConfigurationTx = (IElectricalConnectorConfigurationTx)m_elecConnConfigurationTx.InterfaceInstance;
						}
					}
					else if (strDatapath.IndexOf(DirectionRX1) != -1)
					{
						m_elecConnConfigurationRx = InstrumentInterface.Request(instru8100, strDatapath + "Configuration");
						if (m_elecConnConfigurationRx != null)
						{
							m_elecConnConfigurationRx.NotifyObjectChanged += new EventHandler(m_elecConnConfigurationRx_NotifyObjectChanged);
							electricalConnectorConfigurationRx = (IElectricalConnectorConfigurationRx)m_elecConnConfigurationRx.InterfaceInstance;
						}
					}
					else if (strDatapath.IndexOf(DirectionRX2) != -1)
					{
						m_elecConnConfigurationRx2 = InstrumentInterface.Request(instru8100, strDatapath + "Configuration");
						if (m_elecConnConfigurationRx2 != null)
						{
							IElectricalConnectorConfigurationRx tempElectricalConnectorRx2 = (IElectricalConnectorConfigurationRx)m_elecConnConfigurationRx2.InterfaceInstance;
							EObjectState objectState = tempElectricalConnectorRx2.GetObjectState();
                            
                            // The second receive connector's state is checked before subscribing.
                            // When it reports not available, nothing is subscribed and no RX2
                            // attribute or RX1 name suffix is produced.
                            if (objectState != EObjectState.OBJECT_STATE_NOT_AVAILABLE)
							{
								m_elecConnConfigurationRx2.NotifyObjectChanged += new EventHandler(m_elecConnConfigurationRx2_NotifyObjectChanged);
								electricalConnectorConfigurationRx2 = (IElectricalConnectorConfigurationRx)m_elecConnConfigurationRx2.InterfaceInstance;
							}
							else
							{
								// The object is not available: behave as if there was no 'RX2'
								InstrumentInterface.Release(m_elecConnConfigurationRx2);
								m_elecConnConfigurationRx2 = null;
							}
						}
					}
				}

                // The translator supplies both the attribute display names and the text shown for
                // enum values.
                Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

				if (electricalConnectorConfigurationTx != null)
				{
					ILboList lboList = electricalConnectorConfigurationTx.GetAvailableLbos();
                    // The text set just below comes from the first available LBO. Once the
                    // attribute is added to the parent, setLboTxInTheAttribute replaces it with
                    // the instrument's current LBO.
                    m_lboTxAttribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)m_parent.OwnerTestDocument).CreateAttribute("", translator.GetString("SonetSdh.ClockSync.Lbo"), "", ELbo.LBO_0_133_FT, lboList, "SonetSdh.ElectricalPort.Lbo", translator);
                    // Assumes the available LBO list has at least one entry; an empty list throws
                    // here and the outer catch logs the error and drops the remaining setup.
                    m_lboTxAttribute.InnerText= StringManipulations.GetStringFromEnumValue(typeof(ELbo), lboList[0], translator, "SonetSdh.ElectricalPort.Lbo");
                    m_lboTxAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_PERSISTED;

                    ILineCodingList lineCodingList = electricalConnectorConfigurationTx.GetAvailableLineCodings();
                    m_lineCodingTxAttribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)m_parent.OwnerTestDocument).CreateAttribute("", translator.GetString("SonetSdh.ClockSync.LineCoding"), "", ELineCoding.LINE_CODING_E3_G751, lineCodingList, "SonetSdh.ElectricalPort.LineCoding", translator);
                    // As with the LBO list, the first entry is read as placeholder text, and
                    // setLineCodingTxInTheAttribute later replaces it with the current coding.
                    m_lineCodingTxAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(ELineCoding), lineCodingList[0], translator, "SonetSdh.ElectricalPort.LineCoding");
                    m_lineCodingTxAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_PERSISTED;
				}
				
				if (electricalConnectorConfigurationRx != null)
				{
					string strTerminationModeRxName = translator.GetString("SonetSdh.ClockSync.TerminationMode");
					// When both receive connectors exist, the first one's name gets an RX1 suffix
					// so the two termination modes can be told apart. With a single receive
					// connector the plain name is kept.
					if (electricalConnectorConfigurationRx2 != null)
					{
						strTerminationModeRxName += " RX1";
					}
					m_TerminationModeRxAttribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)m_parent.OwnerTestDocument).CreateAttribute("", strTerminationModeRxName , "", ETerminationMode.TERM_MODE_AC, electricalConnectorConfigurationRx.GetAvailableTerminationModes(), "SonetSdh.ElectricalPort.TerminationMode", translator);
					m_TerminationModeRxAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_PERSISTED;
				}
				
				if (electricalConnectorConfigurationRx2 != null)
				{
					m_TerminationModeRx2Attribute = (TestSonetSDHListAttribute)((TestSonetSDHDocument)m_parent.OwnerTestDocument).CreateAttribute("", translator.GetString("SonetSdh.ClockSync.TerminationMode") + " RX2" , "", ETerminationMode.TERM_MODE_AC, electricalConnectorConfigurationRx2.GetAvailableTerminationModes(), "SonetSdh.ElectricalPort.TerminationMode", translator);
						m_TerminationModeRx2Attribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_PERSISTED;
				}

                // Both separators are created and added whichever connectors were found, so the TX
                // and RX headings appear even with no attributes under them.
                m_separatorTXAttribute = new TestSonetSDHStringAttribute("",
                                                        "TX",
                                                        "",
                                                        m_parent.OwnerTestDocument,
                                                        KeyboardType.SimpleKeyboard);
                m_separatorTXAttribute.UITestAttributeName = "TX";
                m_separatorTXAttribute.AttributeType =TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_SEPARATOR;

                m_separatorRXAttribute = new TestSonetSDHStringAttribute("",
                                                        "RX",
                                                        "",
                                                        m_parent.OwnerTestDocument,
                                                        KeyboardType.SimpleKeyboard);
                m_separatorRXAttribute.UITestAttributeName = "RX";
                m_separatorRXAttribute.AttributeType =TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_SEPARATOR;

                // Attributes are added to the parent in this order, and each kind is appended to
                // m_attributeIndex at the same moment, so entry n names the nth attribute added
                // here. With every connector present the order is LINE_CODING_TX, SEPARATOR_TX,
                // LBO_TX, SEPARATOR_RX, TERMINATION_MODE_RX1, TERMINATION_MODE_RX2. With no
                // transmit connector it shrinks to SEPARATOR_TX, SEPARATOR_RX,
                // TERMINATION_MODE_RX1.
                if (m_lineCodingTxAttribute != null)
                {
                    m_parent.SetAttributeNode(m_lineCodingTxAttribute);
                    m_attributeIndex.Add(TEST_ELEMENT_ELECTRIC.LINE_CODING_TX);
                    m_lineCodingTxAttribute.ObjectState = electricalConnectorConfigurationTx.GetMemberState("LineCoding");
                    // Overwrites the placeholder text with the instrument's current value and
                    // reads the member state again.
                    setLineCodingTxInTheAttribute();
                }

                m_parent.SetAttributeNode(m_separatorTXAttribute);
                m_attributeIndex.Add(TEST_ELEMENT_ELECTRIC.SEPARATOR_TX);

                if (m_lboTxAttribute != null)
                {
                    m_parent.SetAttributeNode(m_lboTxAttribute);
                    m_attributeIndex.Add(TEST_ELEMENT_ELECTRIC.LBO_TX);
                    m_lboTxAttribute.ObjectState = electricalConnectorConfigurationTx.GetMemberState("Lbo");
                    setLboTxInTheAttribute();
                }

                m_parent.SetAttributeNode(m_separatorRXAttribute);
                m_attributeIndex.Add(TEST_ELEMENT_ELECTRIC.SEPARATOR_RX);

                if (m_TerminationModeRxAttribute != null)
                {
                    m_parent.SetAttributeNode(m_TerminationModeRxAttribute);
                    m_attributeIndex.Add(TEST_ELEMENT_ELECTRIC.TERMINATION_MODE_RX1);
                    m_TerminationModeRxAttribute.ObjectState = electricalConnectorConfigurationRx.GetMemberState("TerminationMode");
                    setTerminationModeInTheAttribute();
                }

                if (m_TerminationModeRx2Attribute != null)
                {
                    m_parent.SetAttributeNode(m_TerminationModeRx2Attribute);
                    m_attributeIndex.Add(TEST_ELEMENT_ELECTRIC.TERMINATION_MODE_RX2);
                    m_TerminationModeRx2Attribute.ObjectState = electricalConnectorConfigurationRx.GetMemberState("TerminationMode");
                    setTerminationModeRx2InTheAttribute();
                }
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				// Any failure stops Attach at that step. Attributes already added and events
				// already subscribed stay in place, and later ones are not created.
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

		// deconnexion des interfaces
        public void Detach()
        {
            try
            {
                // Each interface is unsubscribed before release and its field is then nulled, so a
                // second Detach does nothing. Removing a newly built delegate works because
                // delegates over the same target and method compare equal.
                if (m_elecConnConfigurationTx != null)
                {
                    m_elecConnConfigurationTx.NotifyObjectChanged -= new EventHandler(m_elecConnConfigurationTx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_elecConnConfigurationTx);
                    m_elecConnConfigurationTx = null;
                }
                if (m_elecConnConfigurationRx != null)
                {
                    m_elecConnConfigurationRx.NotifyObjectChanged -= new EventHandler(m_elecConnConfigurationRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_elecConnConfigurationRx);
                    m_elecConnConfigurationRx = null;
                }
                if (m_elecConnConfigurationRx2 != null)
                {
                    m_elecConnConfigurationRx2.NotifyObjectChanged -= new EventHandler(m_elecConnConfigurationRx2_NotifyObjectChanged);
                    InstrumentInterface.Release(m_elecConnConfigurationRx2);
                    m_elecConnConfigurationRx2 = null;
                }
            }
            catch (System.Runtime.InteropServices.COMException ex)
            {
                m_parent.OwnerTestDocument.LogError(ex);
            }
            catch (Exception e)
            {
                m_parent.OwnerTestDocument.LogError(e);
            }
        }
		
		#region SUI_TRANSMISSION
		/// <summary>
		/// Runs when the transmit configuration changes on the instrument. Both transmit attributes
		/// are refreshed first, and since each refresh catches its own exceptions, the document is
		/// still told afterwards that the parent's SUI attributes changed.
		/// </summary>
		private void m_elecConnConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			setLboTxInTheAttribute();
			setLineCodingTxInTheAttribute();
			m_parent.OwnerTestDocument.AttributeChanged(m_parent, AttributeChangedScope.SuiAttribute);
		}
		#endregion
		
		#region SUI_RECEPTION
		/// <summary>
		/// Same pattern for the first receive connector: refresh its termination mode, then notify
		/// the document.
		/// </summary>
		private void m_elecConnConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			setTerminationModeInTheAttribute();
			m_parent.OwnerTestDocument.AttributeChanged(m_parent, AttributeChangedScope.SuiAttribute);
		}
		#endregion
		
		#region SUI_RECEPTION2
		/// <summary>
		/// Same pattern for the second receive connector, which is subscribed only when it was
		/// available during Attach.
		/// </summary>
		private void m_elecConnConfigurationRx2_NotifyObjectChanged(object sender, EventArgs e)
		{
			setTerminationModeRx2InTheAttribute();
			m_parent.OwnerTestDocument.AttributeChanged(m_parent, AttributeChangedScope.SuiAttribute);
		}
		#endregion
		
		#region SESSION
		//mise a jour de l'appareil
		//TRANSMISSION
		private void setLboTxInTheInstrument(Enum value)
		{
			// Casts the generic Enum to ELbo and writes it to the transmit interface; any failure
			// is logged, not rethrown.
			try
			{
				IElectricalConnectorConfigurationTx elecConnectorTx = (IElectricalConnectorConfigurationTx)m_elecConnConfigurationTx.InterfaceInstance;
				elecConnectorTx.Lbo = (ELbo)value;
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

		//RECEPTION
		private void setLineCodingRxInTheInstrument(Enum value)
		{
			// Writes line coding through the first receive interface, with failures logged and not
			// rethrown.
			try
			{
				IElectricalConnectorConfigurationRx elecConnectorRx = (IElectricalConnectorConfigurationRx) m_elecConnConfigurationRx.InterfaceInstance;
				elecConnectorRx.LineCoding = (ELineCoding)value;
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

		//TRANSMISSION
		private void setLineCodingTxInTheInstrument(Enum value)
		{
			// Writes line coding through the transmit interface; failures are logged.
			try
			{
				IElectricalConnectorConfigurationTx elecConnectorTx = (IElectricalConnectorConfigurationTx)m_elecConnConfigurationTx.InterfaceInstance;
				elecConnectorTx.LineCoding = (ELineCoding)value;
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

		//RECEPTION
		private void setTerminationModeInTheInstrument(Enum value)
		{
			// Writes the termination mode through the first receive interface; failures are
			// logged.
			try
			{
				IElectricalConnectorConfigurationRx elecConnectorRx = (IElectricalConnectorConfigurationRx) m_elecConnConfigurationRx.InterfaceInstance;
				elecConnectorRx.TerminationMode = (ETerminationMode)value;
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

		//RECEPTION2
		private void setTerminationModeRx2InTheInstrument(Enum value)
		{
			// Writes the termination mode through the second receive interface; failures are
			// logged.
			try
			{
				IElectricalConnectorConfigurationRx elecConnectorRx2 = (IElectricalConnectorConfigurationRx) m_elecConnConfigurationRx2.InterfaceInstance;
				elecConnectorRx2.TerminationMode = (ETerminationMode)value;
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}	
	
		//TRANSMISSION
		private void setLboTxInTheAttribute()
		{
			// Copies the instrument's current LBO onto the attribute as its enum value, translated
			// display text and member state. It does nothing until Attach has created the
			// attribute, and exceptions are logged.
			try
			{
                if (m_lboTxAttribute != null)
                {
                    IElectricalConnectorConfigurationTx elecConnectorTx = (IElectricalConnectorConfigurationTx)m_elecConnConfigurationTx.InterfaceInstance;
                    elecConnectorTx.GetAvailableLbos();
                    m_lboTxAttribute.CurrentEnumValue = (int)elecConnectorTx.Lbo;
                    m_lboTxAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(ELbo),(int)elecConnectorTx.Lbo,((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ElectricalPort.Lbo");
                    m_lboTxAttribute.ObjectState = elecConnectorTx.GetMemberState("Lbo");
                }
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

        //RECEPTION
		private void setTerminationModeInTheAttribute()
		{
			// Same refresh for the first receive termination mode: enum value, translated text and
			// member state, read from the instrument.
			try
			{
                if (m_TerminationModeRxAttribute != null)
                {
                    IElectricalConnectorConfigurationRx elecConnectorRx = (IElectricalConnectorConfigurationRx)m_elecConnConfigurationRx.InterfaceInstance;
                    elecConnectorRx.GetAvailableTerminationModes();
                    m_TerminationModeRxAttribute.CurrentEnumValue = (int)elecConnectorRx.TerminationMode;
                    m_TerminationModeRxAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(ETerminationMode), (int)elecConnectorRx.TerminationMode, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ElectricalPort.TerminationMode");
                    m_TerminationModeRxAttribute.ObjectState = elecConnectorRx.GetMemberState("TerminationMode");
                }
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}

        //RECEPTION2
		private void setTerminationModeRx2InTheAttribute()
		{
			// Same refresh for the second receive termination mode, read through that connector's
			// own interface.
			try
			{
                if (m_TerminationModeRx2Attribute != null)
                {
                    IElectricalConnectorConfigurationRx elecConnectorRx2 = (IElectricalConnectorConfigurationRx)m_elecConnConfigurationRx2.InterfaceInstance;
                    elecConnectorRx2.GetAvailableTerminationModes();
                    m_TerminationModeRx2Attribute.CurrentEnumValue = (int)elecConnectorRx2.TerminationMode;
                    m_TerminationModeRx2Attribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(ETerminationMode), (int)elecConnectorRx2.TerminationMode, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ElectricalPort.TerminationMode");
                    m_TerminationModeRx2Attribute.ObjectState = elecConnectorRx2.GetMemberState("TerminationMode");
                }
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}	
	
		//TRANSMISSION
		private void setLineCodingTxInTheAttribute()
		{
			// Same refresh for the transmit line coding: current value, translated text and member
			// state.
			try
			{
                if (m_lineCodingTxAttribute != null)
                {
                    IElectricalConnectorConfigurationTx elecConnectorTx = (IElectricalConnectorConfigurationTx)m_elecConnConfigurationTx.InterfaceInstance;
                    elecConnectorTx.GetAvailableLineCodings();
                    m_lineCodingTxAttribute.CurrentEnumValue = (int)elecConnectorTx.LineCoding;
                    m_lineCodingTxAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(ELineCoding), (int)elecConnectorTx.LineCoding, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ElectricalPort.LineCoding");
                    m_lineCodingTxAttribute.ObjectState = elecConnectorTx.GetMemberState("LineCoding");
                }
			}
			catch (System.Runtime.InteropServices.COMException ex)
			{
				m_parent.OwnerTestDocument.LogError(ex);
			}
			catch (Exception e)
			{
				m_parent.OwnerTestDocument.LogError(e);
			}
		}
		
		//mise a jour de l'attribut, de l'object déclarant l'attribut, en fonction du suivi des events
		//la mise a jour de la valeur de l'attribut
		public void SetAttribute(int index, Enum value)
		{
            //convertions des index
			int attrIndex = (int)m_attributeIndex[index];

            //identification de l'attribut couramment utiliser
			switch (attrIndex)
			{
                // index is a position in the order Attach added attributes and is first mapped to
                // a kind through m_attributeIndex. An index outside that list throws
                // ArgumentOutOfRangeException, which is not caught here. For example, with every
                // connector present, index 2 maps to LBO_TX and calls setLboTxInTheInstrument,
                // while index 1 maps to SEPARATOR_TX, which has no case, so nothing happens.
                case (int)TEST_ELEMENT_ELECTRIC.LBO_TX: //sui_lbo_tx 
                    setLboTxInTheInstrument(value);
                    break;
                case (int)TEST_ELEMENT_ELECTRIC.LINE_CODING_TX: //sui_line_coding_tx 
                    setLineCodingTxInTheInstrument(value);
                    break;
                case (int)TEST_ELEMENT_ELECTRIC.LINE_CODING_RX: //sui_line_coding_rx 
                    setLineCodingRxInTheInstrument(value);
                    break;
                case (int)TEST_ELEMENT_ELECTRIC.TERMINATION_MODE_RX1: //sui_termination_mode_rx1
                    setTerminationModeInTheInstrument(value);
                    break;
                // Recorded only when the second receive connector was available during Attach.
                case (int)TEST_ELEMENT_ELECTRIC.TERMINATION_MODE_RX2: //sui_termination_mode_rx2 
                    setTerminationModeRx2InTheInstrument(value);
                    break;
			}
		}
		#endregion
		#endregion
    }
}
