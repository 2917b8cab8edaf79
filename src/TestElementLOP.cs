/*
 * Models DS3, E1 and E2 nodes of a SONET/SDH test tree as XML elements that mirror a receive-side
 * configuration object on the instrument. Each class's Attach takes the node's second data path,
 * requests "<path>Configuration" and subscribes to its change event. It then adds an expert-level
 * Framing list attribute and, when the interface connector name contains the class's own tag, an
 * electric attribute helper. SetAttribute writes framing to the instrument at index 0 and passes
 * higher indexes to that helper, while the change handler reads framing back into the attribute
 * and notifies the owner document. Detach undoes Attach, and SetAvailableIndex declares which
 * child node types each element can hold and how they are laid out.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// DS3 element: of the three classes it has the richest child layout, with DS2, VT2/TU3 and
	/// generic children and localized column headers.
	/// </summary>
	public class TestElementDS3 : TestElementLOP
	{
		/// <summary>
		/// Handle requested in Attach and released in Detach; it is null before Attach and after
		/// Detach, which is what Detach's null check relies on.
		/// </summary>
		private InstrumentInterface				m_Ds3ConfigurationRx        = null;
		/// <summary>
		/// Holds the translated name of the current framing; it is created in Attach, so
		/// setFraming's read path needs Attach to have reached that point.
		/// </summary>
		private	TestSonetSDHListAttribute		m_framingTestAttribute		= null;
		/// <summary>
		/// Typed view of the same configuration object, taken from its InterfaceInstance; every
		/// framing read and write goes through it.
		/// </summary>
		private IDs3ConfigurationRx				m_interfaceDs3ConfigurationRx                       = null;
		/// <summary>
		/// Created only when the interface connector contains "Ds3"; while it is null, attribute
		/// indexes above 0 are ignored.
		/// </summary>
		private TestSonetSdhElementElectricAttribute            m_testElementElectricAttribute      = null;

		protected internal TestElementDS3(string prefix, string localname, string nsURI, System.Xml.XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Any exception here is logged and the element is still constructed, only without its
			// help texts.
			try
			{
				// Attach later reads NodeInformation from this property to find the data path.
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;

				m_HelpString					= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.TestElement.Ds3.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.TestElement.Ds3.HelpStringWhenElementHasNoChild");
			}
			catch(System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
		}

		#region --[ ATTRIBUTE ]--

		/// <summary>
		/// Indexes of attributes owned directly by this element; Framing takes 0, so the electric
		/// helper's attributes begin at element index 1.
		/// </summary>
		private enum TestElementDS3Attribute
		{
			Framing= 0,
			Max
		}

		#endregion

		public override void SetAttribute(int index, Enum value)
		{
			try
			{
				// Index 0 is framing; every other index belongs to the electric helper.
				switch (index)
				{
					case (int)TestElementDS3Attribute.Framing:
						// Writes only to the instrument; the attribute text is not changed here
						// and is refreshed only when setFraming runs its read path.
						setFraming(value, true);
						break;

					default:
						if (m_testElementElectricAttribute != null)
						{
							// Shifts past the framing slot: element index 1 becomes helper index
							// 0, index 3 becomes helper index 2.
							m_testElementElectricAttribute.SetAttribute(index -1, value);
						}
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


		// ------

		private void setFraming(Enum value, bool setInTheInstrument)
		{
			try
			{
				// The read path ignores value: it takes the framing currently set on the
				// instrument, translates it under "SonetSdh.Framing.Ds3" and copies the object
				// state, so callers pass a placeholder enum.
				if(!setInTheInstrument)
				{
					m_interfaceDs3ConfigurationRx.GetAvailableFramings();

					m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EDs3Framing), (int)m_interfaceDs3ConfigurationRx.Framing, ((Application8100)SuiBase.Instance).SonetSdhTranslator, @"SonetSdh.Framing.Ds3");
					m_framingTestAttribute.ObjectState = m_interfaceDs3ConfigurationRx.GetObjectState();
				}
				else
				{
					// The write path never touches the attribute; any exception from the cast or
					// the instrument is logged and the write is dropped.
					m_interfaceDs3ConfigurationRx.Framing = (EDs3Framing) value;
				}
			}
			catch (COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		// --

		private void m_Ds3ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Runs on every change of the configuration object; the enum is a placeholder
				// because the read path takes the framing from the instrument.
				setFraming(EDs3Framing.DS3_FRM_C_BIT, false);

				// Reports the change with a scope limited to this element.
				OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.ATTRIBUTECHANGEDSCOPESELFONLY);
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

		// ------

		public override void Attach()
		{
			try
			{
				// Uses the second entry of the node's data path list; any exception in this block
				// skips every later step, including base.Attach, and is only logged.
				ITestTreeNodeDataPath nodeDataPath = (ITestTreeNodeDataPath) (((ITestTreeNodeInformation) CurTestTreeNodeConfiguration.NodeInformation).DatapathList[1]);
				string dataPath = nodeDataPath.DataPath;

				// "Configuration" is appended with no separator, so dataPath must already end with
				// whatever separator the instrument path expects.
				m_Ds3ConfigurationRx = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, dataPath + @"Configuration");
				m_Ds3ConfigurationRx.NotifyObjectChanged += new EventHandler(m_Ds3ConfigurationRx_NotifyObjectChanged);

				// Both fields refer to one instrument object: the first for requesting, events and
				// release, the second for framing calls.
				m_interfaceDs3ConfigurationRx = (IDs3ConfigurationRx)m_Ds3ConfigurationRx.InterfaceInstance;

				IFramingList frmL = m_interfaceDs3ConfigurationRx.GetAvailableFramings();

				// Default DS3_FRM_C_BIT and the choices from frmL; the translation prefix matches
				// the one setFraming uses, so list entries and the displayed text use the same
				// strings.
				m_framingTestAttribute = (TestSonetSDHListAttribute)(((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", @"Framing", "", EDs3Framing.DS3_FRM_C_BIT, (System.Collections.IEnumerable)frmL, @"SonetSdh.Framing.Ds3", ((Application8100)SuiBase.Instance).SonetSdhTranslator));
				m_framingTestAttribute.AttributeType	= TestAttribute.ATTRIBUT_TYPE.EXPERT_LEVEL;
				// The attribute must be on the element before the read below, which writes its
				// text and state.
				SetAttributeNode(m_framingTestAttribute);
				// Replaces the default with the framing actually configured on the instrument.
				setFraming(EDs3Framing.DS3_FRM_C_BIT, false);

				string iface = DataPathBuilder.GetInterfaceConnector(dataPath);
				// Case-sensitive substring test: any connector name containing "Ds3" anywhere gets
				// the electric helper.
				if (iface.IndexOf("Ds3") != -1)
				{
					m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
					m_testElementElectricAttribute.Attach();
				}

				// Base attachment runs last, after this element's own attributes and helper exist.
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

		// ------

		public override void Detach()
		{
			try
			{
				// The null checks let Detach run after a failed Attach, or a second time, without
				// touching objects that were never requested or are already released.
				if (m_Ds3ConfigurationRx != null)
				{
					// A newly built delegate still removes the one added in Attach, because
					// delegates compare equal by target and method.
					m_Ds3ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_Ds3ConfigurationRx_NotifyObjectChanged);
					// Unsubscribing comes before release so no change notification reaches a
					// handler whose object is gone.
					InstrumentInterface.Release(m_Ds3ConfigurationRx);
					// Cleared so a later Detach skips this block.
					m_Ds3ConfigurationRx				= null;
				}

				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.Detach();
					m_testElementElectricAttribute		= null;
				}
			}
			catch (COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}

			// Outside the try, so the base class detaches even when releasing the instrument
			// object or the helper throws.
			base.Detach();
		}

		// --

		public override void SetAvailableIndex()
		{
			try
			{
				// Each child node type gets its own index object in m_availableChildIndex, keyed
				// by that type.
				ETestTreeNodeType eLowerLayeringTestType = ETestTreeNodeType.TREE_NODE_TYPE_DS2;
				ETestTreeNodeType eLowOrderTestType      = ETestTreeNodeType.TREE_NODE_TYPE_VT2_TU3;
				ETestTreeNodeType eGenericTestType       = ETestTreeNodeType.TREE_NODE_TYPE_GENERIC_2M_1_to_1_1;


				// DS2 and VT2/TU3 both take 7 as the first argument, matching the seven column
				// headers added below; they differ only in the second argument, 4 against 3.
				m_availableChildIndex[eLowerLayeringTestType]       = new TestElementIndexKLM(7, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
				m_availableChildIndex[eLowOrderTestType]            = new TestElementIndexKLM(7, 3, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
				// Generic children get a single one-by-one slot.
				m_availableChildIndex[eGenericTestType]             = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

				((TestSonetSDHElementIndex)m_availableChildIndex[eLowerLayeringTestType]).SetInformation(7, 4, -1, -1, -1, eLowerLayeringTestType, TestTreeNodeType);
				((TestSonetSDHElementIndex)m_availableChildIndex[eLowOrderTestType]).SetInformation(7, 3, -1, -1, -1, eLowOrderTestType, TestTreeNodeType);
				((TestSonetSDHElementIndex)m_availableChildIndex[eGenericTestType]).SetInformation(1, -1, -1, -1, -1, eGenericTestType, TestTreeNodeType);

				string ds2HeaderString;
				// The header base text comes from a different translator key in SDH mode than in
				// SONET mode; " [{0}]" is filled with the column number below.
				if (((Application8100)SuiBase.Instance).SDHApplication)
				{
					ds2HeaderString       = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.SDT.Layer.International.SONETNode.ESdtLayerDs2.Sdh") + @" [{0}]";
				}
				else
				{
					ds2HeaderString       = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.SDT.Layer.International.SONETNode.ESdtLayerDs2") + @" [{0}]";
				}

				// Seven passes add the same header to both grids; on pass 3 each grid gets "<DS2
				// text> [3]".
				for(int columnIndex=1; columnIndex<=7; columnIndex++)
				{
					((TestSonetSDHElementIndex)m_availableChildIndex[eLowerLayeringTestType]).ColumnHeaderStringList.Add(String.Format(ds2HeaderString, columnIndex));
					((TestSonetSDHElementIndex)m_availableChildIndex[eLowOrderTestType]).ColumnHeaderStringList.Add(String.Format(ds2HeaderString, columnIndex));
				}
			}
			catch(System.Runtime.InteropServices.COMException exception)
			{
				// A failure stops the layout partway and is only logged.
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
		}
	}

	/// <summary>
	/// E1 element: same pattern as DS3 with E1 types and "SonetSdh.Framing.E1" strings, but only a
	/// single generic child numbered left to right.
	/// </summary>
	public class TestElementE1 : TestElementLOP
	{
		private InstrumentInterface				m_E1ConfigurationRx        = null;
		private	TestSonetSDHListAttribute		m_framingTestAttribute		= null;
		private IE1ConfigurationRx				m_interfaceE1ConfigurationRx                       = null;
		/// <summary>
		/// Created only when the interface connector contains "E1".
		/// </summary>
		private TestSonetSdhElementElectricAttribute            m_testElementElectricAttribute      = null;

		protected internal TestElementE1(string prefix, string localname, string nsURI, System.Xml.XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			try
			{
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;

				// Help texts are looked up under E1 keys; failures are logged as in DS3.
				m_HelpString					= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.TestElement.E1.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.TestElement.E1.HelpStringWhenElementHasNoChild");
			}
			catch(System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
		}

		#region --[ ATTRIBUTE ]--

		private enum TestElementE1Attribute
		{
			Framing= 0,
			Max
		}

		#endregion

		public override void SetAttribute(int index, Enum value)
		{
			try
			{
				switch (index)
				{
					// Index 0 is framing; other indexes go to the electric helper shifted down by
					// one, as in DS3.
					case (int)TestElementE1Attribute.Framing:
						setFraming(value, true);
						break;

					default:
						if (m_testElementElectricAttribute != null)
						{
							m_testElementElectricAttribute.SetAttribute(index -1, value);
						}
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


		// ------

		private void setFraming(Enum value, bool setInTheInstrument)
		{
			try
			{
				// Read path: value is ignored and the text and state come from the instrument's
				// current E1 framing.
				if(!setInTheInstrument)
				{
					m_interfaceE1ConfigurationRx.GetAvailableFramings();

					m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EE1Framing), (int)m_interfaceE1ConfigurationRx.Framing, ((Application8100)SuiBase.Instance).SonetSdhTranslator, @"SonetSdh.Framing.E1");
					m_framingTestAttribute.ObjectState = m_interfaceE1ConfigurationRx.GetObjectState();
				}
				else
				{
					// Write path only; the attribute text changes when the read path runs.
					m_interfaceE1ConfigurationRx.Framing = (EE1Framing) value;
				}
			}
			catch (COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		// --

		private void m_E1ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// PCM30CRC4 is a placeholder here, since the read path ignores it.
				setFraming(EE1Framing.E1_FRM_PCM30CRC4, false);

				OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.ATTRIBUTECHANGEDSCOPESELFONLY);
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

		// ------

		public override void Attach()
		{
			try
			{
				// Same path handling as DS3: second data path entry, and any exception skips the
				// rest, including base.Attach.
				ITestTreeNodeDataPath nodeDataPath = (ITestTreeNodeDataPath) (((ITestTreeNodeInformation) CurTestTreeNodeConfiguration.NodeInformation).DatapathList[1]);
				string dataPath = nodeDataPath.DataPath;

				m_E1ConfigurationRx = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, dataPath + @"Configuration");
				m_E1ConfigurationRx.NotifyObjectChanged += new EventHandler(m_E1ConfigurationRx_NotifyObjectChanged);

				m_interfaceE1ConfigurationRx = (IE1ConfigurationRx)m_E1ConfigurationRx.InterfaceInstance;

				IFramingList frmL = m_interfaceE1ConfigurationRx.GetAvailableFramings();

				m_framingTestAttribute = (TestSonetSDHListAttribute)(((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", @"Framing", "", EE1Framing.E1_FRM_PCM30CRC4, (System.Collections.IEnumerable)frmL, @"SonetSdh.Framing.E1", ((Application8100)SuiBase.Instance).SonetSdhTranslator));
				// Shows the first available framing before the node is added; the read at 376 then
				// replaces it, so this text remains only if that read fails, because setFraming
				// catches and logs its own errors.
				m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EE1Framing), (int)frmL[0], ((Application8100)SuiBase.Instance).SonetSdhTranslator, @"SonetSdh.Framing.E1");
				m_framingTestAttribute.AttributeType	= TestAttribute.ATTRIBUT_TYPE.EXPERT_LEVEL;
				SetAttributeNode(m_framingTestAttribute);
				setFraming(EE1Framing.E1_FRM_PCM30CRC4, false);

				string iface = DataPathBuilder.GetInterfaceConnector(dataPath);
				// Substring match: any connector name containing "E1" gets the helper, not only an
				// exact name.
				if (iface.IndexOf("E1") != -1)
				{
					m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
					m_testElementElectricAttribute.Attach();
				}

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

		// ------

		public override void Detach()
		{
			try
			{
				// Same teardown order as DS3: unsubscribe, release, then clear the field.
				if (m_E1ConfigurationRx != null)
				{
					m_E1ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_E1ConfigurationRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_E1ConfigurationRx);
					m_E1ConfigurationRx				= null;
				}

				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.Detach();
					m_testElementElectricAttribute		= null;
				}
			}
			catch (COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}

			// Runs even when the teardown above throws.
			base.Detach();
		}

		// --

		public override void SetAvailableIndex()
		{
			// Unlike DS3 there is no try block here, so exceptions reach the caller.
			ETestTreeNodeType eGenericTestType             = ETestTreeNodeType.TREE_NODE_TYPE_GENERIC_2M_1_to_1_1;

			// Numbered left to right, whereas DS3 numbers its generic child top to bottom.
			m_availableChildIndex[eGenericTestType]             = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

			((TestSonetSDHElementIndex)m_availableChildIndex[eGenericTestType]).SetInformation(1, -1, -1, -1, -1, eGenericTestType, TestTreeNodeType);
		}
	}

	/// <summary>
	/// E2 element: like E1, with "E2" keys, plus a VT2/TU3 child described by a
	/// TestLowOrderElementIndex.
	/// </summary>
	public class TestElementE2 : TestElementLOP
	{
		private InstrumentInterface				m_E2ConfigurationRx        = null;
		private	TestSonetSDHListAttribute		m_framingTestAttribute		= null;
		private IE2ConfigurationRx				m_interfaceE2ConfigurationRx                       = null;
		/// <summary>
		/// Created only when the interface connector contains "E2".
		/// </summary>
		private TestSonetSdhElementElectricAttribute            m_testElementElectricAttribute      = null;

		protected internal TestElementE2(string prefix, string localname, string nsURI, System.Xml.XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			try
			{
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;

				m_HelpString					= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.TestElement.E2.HelpString");
				m_HelpStringWhenElementHasNoChild		= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString(@"SonetSdh.TestElement.E2.HelpStringWhenElementHasNoChild");
			}
			catch(System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
		}

		#region --[ ATTRIBUTE ]--

		private enum TestElementE2Attribute
		{
			Framing= 0,
			Max
		}

		#endregion

		public override void SetAttribute(int index, Enum value)
		{
			try
			{
				switch (index)
				{
					case (int)TestElementE2Attribute.Framing:
						// Index 0 sets E2 framing on the instrument; higher indexes go to the
						// helper shifted down by one.
						setFraming(value, true);
						break;

					default:
						if (m_testElementElectricAttribute != null)
						{
							m_testElementElectricAttribute.SetAttribute(index -1, value);
						}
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


		// ------

		private void setFraming(Enum value, bool setInTheInstrument)
		{
			try
			{
				if(!setInTheInstrument)
				{
					// Read path: value is ignored and the text and state come from the
					// instrument's current E2 framing.
					m_interfaceE2ConfigurationRx.GetAvailableFramings();

					m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EE2Framing), (int)m_interfaceE2ConfigurationRx.Framing, ((Application8100)SuiBase.Instance).SonetSdhTranslator, @"SonetSdh.Framing.E2");
					m_framingTestAttribute.ObjectState = m_interfaceE2ConfigurationRx.GetObjectState();
				}
				else
				{
					m_interfaceE2ConfigurationRx.Framing = (EE2Framing) value;
				}
			}
			catch (COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		// --

		private void m_E2ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// EE2_FRM is a placeholder on the read path.
				setFraming(EE2Framing.EE2_FRM, false);

				OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.ATTRIBUTECHANGEDSCOPESELFONLY);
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

		// ------

		public override void Attach()
		{
			try
			{
				ITestTreeNodeDataPath nodeDataPath = (ITestTreeNodeDataPath) (((ITestTreeNodeInformation) CurTestTreeNodeConfiguration.NodeInformation).DatapathList[1]);
				string dataPath = nodeDataPath.DataPath;

				m_E2ConfigurationRx = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, dataPath + @"Configuration");
				m_E2ConfigurationRx.NotifyObjectChanged += new EventHandler(m_E2ConfigurationRx_NotifyObjectChanged);

				m_interfaceE2ConfigurationRx = (IE2ConfigurationRx)m_E2ConfigurationRx.InterfaceInstance;

				IFramingList frmL = m_interfaceE2ConfigurationRx.GetAvailableFramings();

				m_framingTestAttribute = (TestSonetSDHListAttribute)(((TestSonetSDHDocument)OwnerTestDocument).CreateAttribute("", @"Framing", "", EE2Framing.EE2_FRM, (System.Collections.IEnumerable)frmL, @"SonetSdh.Framing.E2", ((Application8100)SuiBase.Instance).SonetSdhTranslator));
				// First available framing is shown until the read at 573 replaces it with the
				// instrument's framing.
				m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EE2Framing), (int)frmL[0], ((Application8100)SuiBase.Instance).SonetSdhTranslator, @"SonetSdh.Framing.E2");
				m_framingTestAttribute.AttributeType	= TestAttribute.ATTRIBUT_TYPE.EXPERT_LEVEL;
				SetAttributeNode(m_framingTestAttribute);
				setFraming(EE2Framing.EE2_FRM, false);

				string iface = DataPathBuilder.GetInterfaceConnector(dataPath);
				// Substring match on "E2" decides whether the electric helper exists.
				if (iface.IndexOf("E2") != -1)
				{
					m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
					m_testElementElectricAttribute.Attach();
				}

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

		// ------

		public override void Detach()
		{
			try
			{
				if (m_E2ConfigurationRx != null)
				{
					m_E2ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_E2ConfigurationRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_E2ConfigurationRx);
					m_E2ConfigurationRx				= null;
				}

				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.Detach();
					m_testElementElectricAttribute		= null;
				}
			}
			catch (COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}

			// Base detach is outside the try, as in the other classes.
			base.Detach();
		}

		// --

		public override void SetAvailableIndex()
		{
			// No try block here, so exceptions reach the caller.
			ETestTreeNodeType eGenericTestType             = ETestTreeNodeType.TREE_NODE_TYPE_GENERIC_2M_1_to_1_1;
			ETestTreeNodeType eLowerLayeringTestType       = ETestTreeNodeType.TREE_NODE_TYPE_VT2_TU3;

			m_availableChildIndex[eGenericTestType]             = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);
			// Built with 2 and 2 yet given 1 by SetInformation below; the later cast needs
			// TestLowOrderElementIndex to derive from TestSonetSDHElementIndex.
			m_availableChildIndex[eLowerLayeringTestType]       = new TestLowOrderElementIndex(2, 2, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

			((TestSonetSDHElementIndex)m_availableChildIndex[eLowerLayeringTestType]).SetInformation(1, -1, -1, -1, -1, eLowerLayeringTestType, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[eGenericTestType]).SetInformation(1, -1, -1, -1, -1, eGenericTestType, TestTreeNodeType);
		}
	}
}
