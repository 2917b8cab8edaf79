/*
 * Presents GFP settings of the instrument as three attributes of a test tree element: a UPI list,
 * an extension-mode list and a CID integer. Attach requests two instrument interfaces from the
 * node's data paths, creates the attributes, subscribes to both interfaces' change notifications
 * and copies the current instrument values in. The setCid, setUpi and setExi helpers each work in
 * two directions. With setInTheInstrument false they read from the instrument into the attribute,
 * and with true they write to the instrument. SetAttribute pushes edits out, the notification
 * handlers pull changes back and ask the owner document to refresh, and Detach unsubscribes and
 * releases both interfaces.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// The setters and notification handlers depend on Attach having filled the interface and
	/// attribute fields; if they are called before it, the resulting exception is caught and
	/// logged.
	/// </summary>
	public class TestElementGFP : TestSonetSDHElement
	{
		#region Attributes
		// UPI
		private TestSonetSDHListAttribute m_UPITestAttribute = null;
		// Extension Mode
		private TestSonetSDHListAttribute m_EXITestAttribute = null;
		// Cid
		private TestSonetSDHStringAttribute	m_CIDTestAttribute = null;
		#endregion

		#region Members
		/// <summary>
		/// Same object as the instance behind m_GfpChannelConfigurationRx, cast once in Attach and
		/// used there only to read the CID's minimum and maximum.
		/// </summary>
		private IGfpChannelConfigurationRx m_gfpInterfaceSignalConfigurationRx = null;

		/// <summary>
		/// Handle for the node's third data path plus "Configuration"; it holds the CID and raises
		/// the notification handled by m_gfpFAdapterConfigurationRx_NotifyObjectChanged.
		/// </summary>
		private InstrumentInterface	m_GfpChannelConfigurationRx = null;
		/// <summary>
		/// Handle for the second data path plus "Configuration"; it holds the UPI and extension
		/// mode. Both handles come from InstrumentInterface.Request and are given back with Release
		/// in Detach.
		/// </summary>
		private InstrumentInterface m_gfpConfigurationRx = null;
		#endregion

		#region Constructors and Destructors
		protected internal TestElementGFP (string prefix, string localname, string nsURI, System.Xml.XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
				base( prefix, localname, nsURI, doc )
		{
			try
			{
				// Attach reads its data path list from this configuration, so it has to be stored
				// before Attach runs.
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
				m_HelpString = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Gfp.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Gfp.HelpStringWhenElementHasNoChild");
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)	
			{
				OwnerTestDocument.LogError(exception);
			}		
		}
		#endregion

		#region Methods
		/// <summary>
		/// Copies the CID between the instrument and m_CIDTestAttribute; the flag picks the
		/// direction.
		/// </summary>
		private void setCid(IGfpChannelConfigurationRx GfpChannelConfigurationRx, bool setInTheInstrument)
		{
			try
			{
				if (!setInTheInstrument)
				{
					// The instrument's state for this member is copied along with its value.
					m_CIDTestAttribute.ObjectState = GfpChannelConfigurationRx.GetMemberState("Cid");
					m_CIDTestAttribute.InnerText = GfpChannelConfigurationRx.Cid.ToString();
				}
				else // if (setInTheInstrument)
				{ 
					// Parses the attribute text, so "12" writes 12, while "" or "abc" throws
					// FormatException, which is logged below and leaves the instrument unchanged.
					GfpChannelConfigurationRx.Cid	= Int32.Parse(m_CIDTestAttribute.InnerText);

				}
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch (Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		/// <summary>
		/// In the read direction the value argument is ignored and CdfUpi is read from the
		/// instrument. In the write direction value must be a boxed EGfpCdfUpi, or the cast throws
		/// and the error is logged.
		/// </summary>
		private void setUpi(IGfpConfigurationRx gfpConfigurationRx, System.Enum value, bool setInTheInstrument)
		{
			try
			{
				if (!setInTheInstrument)
				{
					// The shown value is captured before it is overwritten so that a change can be
					// detected; when it differs from the instrument's, the owner document
					// refreshes its available children.
					long old                    = m_UPITestAttribute.CurrentEnumValue;
					long current                = (long) gfpConfigurationRx.CdfUpi;

					m_UPITestAttribute.ObjectState = gfpConfigurationRx.GetMemberState("CdfUpi");
					if ( old != current )
					{
						// So as to update the menu items ( radio buttons round to the left of the Menu Item
						OwnerTestDocument.FireRefreshAvailableChild();
					}

					m_UPITestAttribute.ObjectState = gfpConfigurationRx.GetMemberState("CdfUpi");
					// Stores the numeric enum value for the list selection, then the display text
					// translated under the SonetSdh.Global.CdfUpi key prefix.
					m_UPITestAttribute.CurrentEnumValue = (long) gfpConfigurationRx.CdfUpi;
					m_UPITestAttribute.InnerText = StringManipulations.GetStringFromEnumValue( typeof(EGfpCdfUpi), (long) gfpConfigurationRx.CdfUpi, ((Application8100) SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Global.CdfUpi");
				}
				else 
				{
					gfpConfigurationRx.CdfUpi = (EGfpCdfUpi) value;
				}
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch (Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		/// <summary>
		/// Same two-direction pattern as setUpi, applied to ExtensionMode but without the change
		/// check, so this member never triggers a child refresh.
		/// </summary>
		private void setExi(IGfpConfigurationRx gfpConfigurationRx, System.Enum value, bool setInTheInstrument)
		{
			try
			{
				if (!setInTheInstrument)
				{
					m_EXITestAttribute.ObjectState	= gfpConfigurationRx.GetMemberState("ExtensionMode");
					m_EXITestAttribute.CurrentEnumValue = (long) gfpConfigurationRx.ExtensionMode;
					m_EXITestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EGfpExi), (long) gfpConfigurationRx.ExtensionMode, ((Application8100) SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Global.Exi");
				}
				else 
				{
					gfpConfigurationRx.ExtensionMode = (EGfpExi) value;
				}
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch (Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}
		#endregion

		#region SetAttributes
		/// <summary>
		/// The only string attribute of this element is the CID, so the index is ignored; the
		/// value handed is what gets written.
		/// </summary>
		public override void SetAttribute(int index, string value)
		{
			try
			{
				// The text goes into the attribute first because setCid takes the value to send
				// from the attribute. A non-numeric value therefore stays displayed while the
				// instrument keeps its old CID.
				m_CIDTestAttribute.InnerText = value;
				setCid((IGfpChannelConfigurationRx) m_GfpChannelConfigurationRx.InterfaceInstance, true);
			}
			catch(COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		public override void SetAttribute(int index, System.Enum value)
		{
			try
			{
				// Index 0 is the UPI list and 1 the extension-mode list; any other index does
				// nothing.
				switch (index)
				{
					case 0: // Upi
						setUpi(((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance), value, true);
						break;
					case 1: // ExtensionMode
						setExi(((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance), value, true);
						break;
				}
			}
			catch(COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		private void m_gfpFAdapterConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Subscribed to the CID's interface in Attach: re-reads the CID into its
				// attribute, then asks the document to redraw only the selected element.
				setCid((IGfpChannelConfigurationRx) m_GfpChannelConfigurationRx.InterfaceInstance, false);
				OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.AcOnlySelectedElement);
			}
			catch(COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}
		#region m_gfpConfigurationRx Notification
		private void m_gfpConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// The value arguments are ignored in the read direction. Both members are re-read
				// because the plain EventArgs does not say which one changed.
				setUpi(((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance), ((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance).CdfUpi, false);
				setExi(((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance), ((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance).ExtensionMode, false);
				OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.AcOnlySelectedElement);
			}
			catch(COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}
		#endregion
		#endregion

		/// <summary>
		/// The entered value is checked by writing it to the instrument, which rejects it with a
		/// COMException. A value that is not a number is marked invalid as well.
		/// </summary>
		protected void cidValidateProc(object sender, ValidationArgs v)
		{
			try
			{
				// Some validations take place directly in the Instrument Interface layer.
				// This applies especially for wide ranges where the validation *process* could last too long.
				IGfpChannelConfigurationRx GfpChannelConfigurationRx = null;
				GfpChannelConfigurationRx = (IGfpChannelConfigurationRx) m_GfpChannelConfigurationRx.InterfaceInstance;
				// On success the entered value is already stored in the instrument.
				GfpChannelConfigurationRx.Cid = Int32.Parse(v.EnteredValue.ToString());
			}
			// We don't display any dialog. This is not necessary. Just Invalidate the value.
			catch(COMException)
			{
				// Only COMException and FormatException mark the entry invalid; the caller then
				// sees IsValid false and this message.
				v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		#region Overridden Methods
		public override void Attach()
		{
			try
			{
				// Clears attributes from any earlier Attach so that repeating it does not add UPI,
				// EXI or CID twice.
				this.Attributes.RemoveAll();

				string datapath;

				// The third data path entry gives the CID's interface; "Configuration" is appended
				// with no separator.
				datapath = ((ITestTreeNodeDataPath) ((ITestTreeNodeDataPathList) ((ITestTreeNodeInformation) CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[2]).DataPath;
				datapath += "Configuration";

				// Each Request here must be matched by a Release in Detach.
				m_GfpChannelConfigurationRx = InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance,datapath);
				m_GfpChannelConfigurationRx.NotifyObjectChanged += new EventHandler(m_gfpFAdapterConfigurationRx_NotifyObjectChanged);
				m_gfpInterfaceSignalConfigurationRx = (IGfpChannelConfigurationRx)m_GfpChannelConfigurationRx.InterfaceInstance;

				datapath = ((ITestTreeNodeDataPath) ((ITestTreeNodeDataPathList) ((ITestTreeNodeInformation) CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[1]).DataPath;

				// The second data path entry, also suffixed with "Configuration", gives the
				// interface for UPI and extension mode.
				m_gfpConfigurationRx = InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance, datapath + "Configuration");
				m_gfpConfigurationRx.NotifyObjectChanged += new EventHandler(m_gfpConfigurationRx_NotifyObjectChanged);
				
				// Upi
				IGfpCdfUpiList availableUpis = ((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance).GetAvailableCdfUpis();
				// The list is built from the UPIs the instrument reports as available, with
				// disable as the initial value and item text from the SonetSdh.Global.CdfUpi
				// translations.
				m_UPITestAttribute = (TestSonetSDHListAttribute) ((TestSonetSDHDocument) OwnerTestDocument).CreateAttribute	(	"",
					"UPI",
					"",
					EGfpCdfUpi.eCudfUpiDisable,
					availableUpis,
					"SonetSdh.Global.CdfUpi",
					((Application8100) SuiBase.Instance).SonetSdhTranslator
					);
                m_UPITestAttribute.UITestAttributeName	= ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString( "SonetSdh.Gfp.Upi" );
				// Left empty here; setUpi fills the real text at the end of this method.
				m_UPITestAttribute.InnerText = "";
				m_UPITestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.TYPE_LIST;

				this.SetAttributeNode(m_UPITestAttribute);

				// Extension Mode
				IGfpExiList availableExtensionModes = ((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance).GetAvailableExtensionModes();
				// Built like the UPI list, from the instrument's available extension modes, with
				// normal as the initial value.
				m_EXITestAttribute = (TestSonetSDHListAttribute) ((TestSonetSDHDocument) OwnerTestDocument).CreateAttribute	(	"",
					"EXI",
					"",
					EGfpExi.eCeiExiNormal,
					availableExtensionModes,
					"SonetSdh.Global.Exi",
					((Application8100) SuiBase.Instance).SonetSdhTranslator
					);
                m_EXITestAttribute.UITestAttributeName    = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString( "SonetSdh.Gfp.Exi" );
				m_EXITestAttribute.InnerText = "";
				m_EXITestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.TYPE_LIST;

				this.SetAttributeNode(m_EXITestAttribute);

				// Cid
				m_CIDTestAttribute = (TestSonetSDHStringAttribute) ((TestSonetSDHDocument) OwnerTestDocument).CreateAttribute("", "CID", "", Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.KBTYPE_INTEGER);
                m_CIDTestAttribute.UITestAttributeName    = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString( "SonetSdh.Gfp.Cid" );
				m_CIDTestAttribute.InnerText = "";
				m_CIDTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.TYPE_VIRTUALKEYBOARD_INTEGER;
                // The three-digit mask and MaxLength 3 limit entry to at most 999; the
                // instrument's own bounds set just below are applied as well.
                m_CIDTestAttribute.TestStringAttribute.MaskString = StringManipulations.ThreeDigitsMask;
                m_CIDTestAttribute.TestStringAttribute.KeyboardType = KeyboardType.KBTYPE_INTEGER;
                m_CIDTestAttribute.TestStringAttribute.MaxLength = 3;
                // Editing goes through cidValidateProc, which checks the value by writing it to
                // the instrument.
                m_CIDTestAttribute.TestStringAttribute.ValidationMethod = new ValidateFromExternalSourceCallback(cidValidateProc);

                // The bounds are read from the instrument member rather than fixed here.
                m_CIDTestAttribute.TestStringAttribute.MinValue = m_gfpInterfaceSignalConfigurationRx.GetMemberMinValue("Cid"); 
                m_CIDTestAttribute.TestStringAttribute.MaxValue = m_gfpInterfaceSignalConfigurationRx.GetMemberMaxValue("Cid"); 
                m_CIDTestAttribute.TestStringAttribute.EditLabel = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterCid");
                m_CIDTestAttribute.TestStringAttribute.InputDialogTitle = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Cid");

				this.SetAttributeNode(m_CIDTestAttribute);

				// The initial read runs only after all three attributes exist, since the setters
				// dereference them.
				setCid((IGfpChannelConfigurationRx) m_GfpChannelConfigurationRx.InterfaceInstance, false);

				setUpi(((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance), ((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance).CdfUpi, false);
				setExi(((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance), ((IGfpConfigurationRx) m_gfpConfigurationRx.InterfaceInstance).ExtensionMode, false);
			}
			catch(COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			// Outside the try block, so the base attach runs even when something above failed and
			// was logged.
			base.Attach();
		}

		/// <summary>
		/// Unsubscribes before releasing so that no notification arrives through a released handle;
		/// each field is nulled so that a second Detach skips it.
		/// </summary>
		public override void Detach()
		{
			try
			{
				if (m_GfpChannelConfigurationRx != null)
				{
					// Removing with a new delegate works because delegates compare equal by target
					// and method.
					m_GfpChannelConfigurationRx.NotifyObjectChanged -= new EventHandler(m_gfpFAdapterConfigurationRx_NotifyObjectChanged);

					InstrumentInterface.Release(m_GfpChannelConfigurationRx);
					m_GfpChannelConfigurationRx = null;
				}
				if (m_gfpConfigurationRx != null)
				{
					m_gfpConfigurationRx.NotifyObjectChanged -= new EventHandler(m_gfpConfigurationRx_NotifyObjectChanged);

					InstrumentInterface.Release(m_gfpConfigurationRx);
					m_gfpConfigurationRx = null;
				}
			}
			catch(COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			// Runs even if releasing failed.
			base.Detach();
		}
		#endregion
	}
}
