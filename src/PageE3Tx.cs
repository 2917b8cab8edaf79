/*
 * Shows and edits the transmit-side E3 settings of an instrument: framing, alarm generation,
 * manual and automatic error injection, and the G.751 bit 12 spare bit. Page_Load requests two
 * instrument objects by page path, one for configuration and one for injection, subscribes to
 * their change notifications, then fills the controls from them. The selection and click handlers
 * write the chosen value straight to the instrument; if that write throws a COMException, the
 * handler reloads the affected object's lists and values so the controls show the instrument's
 * real state again. Change notifications rebuild the view the same way, and Dispose detaches the
 * handlers before releasing both objects.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Kernos.Globalization;

using Ralsanex.Protocol.Services.Presentation.UI;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public partial class PageE3Tx : PageDsnPdhTx
	{
		private SuiGroupBox8100 m_gbSpareBits;

		private SuiLabel8100 m_lblG751Bit12;
		private SuiComboBox8100 m_cbG751Bit12;

		/// <summary>
		/// Handle to the configuration object, requested in Page_Load under PageInfo.PagePath +
		/// "Configuration". Its InterfaceInstance is cast to IE3ConfigurationTx wherever it is
		/// read.
		/// </summary>
		private InstrumentInterface m_e3ConfigurationTx = null;
		/// <summary>
		/// Handle to the injection object, requested under PageInfo.PagePath + "Injection" and cast
		/// to IE3Injection on use. Every injection handler and validation routine goes through it.
		/// </summary>
		private InstrumentInterface m_e3Injection = null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds only the designer controls. Instrument objects are requested later, in Page_Load.
		/// </summary>
		public PageE3Tx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// The handlers are removed before Release, so the released objects no longer hold
				// delegates that call back into this page. The null checks cover a page that was
				// disposed without ever being loaded.
				if (m_e3ConfigurationTx != null)
					m_e3ConfigurationTx.NotifyObjectChanged -= new EventHandler(m_e3ConfigurationTx_NotifyObjectChanged);
				if (m_e3Injection != null)
					m_e3Injection.NotifyObjectChanged -= new EventHandler(m_e3Injection_NotifyObjectChanged);

				if (m_e3ConfigurationTx != null)
					InstrumentInterface.Release(m_e3ConfigurationTx);
				if (m_e3Injection != null)
					InstrumentInterface.Release(m_e3Injection);
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbSpareBits = new SuiGroupBox8100();
			this.m_cbG751Bit12 = new SuiComboBox8100();
			this.m_lblG751Bit12 = new SuiLabel8100();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbErrorInjection.SuspendLayout();
			this.m_gbSpareBits.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gbAlarmGeneration
			// 
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.TabIndex = 2;
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.Name = "m_cbAlarmType";
			this.m_cbAlarmType.TabIndex = 1;
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			this.m_lblAlarmType.TabIndex = 0;
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.TabIndex = 1;
			// 
			// m_cbFraming
			// 
			this.m_cbFraming.Name = "m_cbFraming";
			this.m_cbFraming.TabIndex = 1;
			// 
			// m_lblFraming
			// 
			this.m_lblFraming.Name = "m_lblFraming";
			this.m_lblFraming.TabIndex = 0;
			// 
			// m_gbErrorInjection
			// 
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			this.m_gbErrorInjection.TabIndex = 3;
			this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
			this.m_tbAutoErrorInjectionRate.TabIndex = 3;
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.TabIndex = 4;
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.TabIndex = 2;
			this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
			this.m_cbAutoErrorInjectionType.TabIndex = 1;
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.TabIndex = 0;
			this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
			this.m_tbManualErrorInjectionAmount.TabIndex = 10;
			this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
			this.m_lblManualErrorInjectionAmount.TabIndex = 9;
			this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
			this.m_cbManualErrorInjectionType.TabIndex = 8;
			this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
			this.m_lblManualErrorInjectionType.TabIndex = 7;
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.TabIndex = 2;
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 5;
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.TabIndex = 11;
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 256;
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_gbSpareBits
			// 
			this.m_gbSpareBits.Controls.Add(this.m_cbG751Bit12);
			this.m_gbSpareBits.Controls.Add(this.m_lblG751Bit12);
			this.m_gbSpareBits.Location = new System.Drawing.Point(440, 24);
			this.m_gbSpareBits.Name = "m_gbSpareBits";
			this.m_gbSpareBits.Size = new System.Drawing.Size(96, 64);
			this.m_gbSpareBits.TabIndex = 4;
			this.m_gbSpareBits.TabStop = false;
			this.m_gbSpareBits.Text = "Spare Bits";
			// 
			// m_cbG751Bit12
			// 
			this.m_cbG751Bit12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbG751Bit12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbG751Bit12.IntegralHeight = false;
			this.m_cbG751Bit12.ListItemHeight = 28;
			this.m_cbG751Bit12.Location = new System.Drawing.Point(12, 32);
			this.m_cbG751Bit12.Name = "m_cbG751Bit12";
			this.m_cbG751Bit12.SelectedIndexNoEvent = -1;
			this.m_cbG751Bit12.SettingElement = null;
			this.m_cbG751Bit12.Size = new System.Drawing.Size(48, 22);
			this.m_cbG751Bit12.TabIndex = 1;
			this.m_cbG751Bit12.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbG751Bit12.SelectionChangeCommitted += new System.EventHandler(this.m_cbG751Bit12_SelectionChangeCommitted);
			// 
			// m_lblG751Bit12
			// 
			this.m_lblG751Bit12.Location = new System.Drawing.Point(12, 16);
			this.m_lblG751Bit12.Name = "m_lblG751Bit12";
			this.m_lblG751Bit12.Size = new System.Drawing.Size(80, 16);
			this.m_lblG751Bit12.TabIndex = 0;
			this.m_lblG751Bit12.Text = "G.751 Bit 12";
			// 
			// PageE3Tx
			// 
			this.Controls.Add(this.m_gbSpareBits);
			this.Name = "PageE3Tx";
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbSpareBits, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.m_gbSpareBits.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Replaces the framing list with the framings the instrument currently offers, translated
		/// through SonetSdhTranslator. It does not pick a value; setConfigurationTx does that.
		/// </summary>
		private void loadConfigurationTx(IE3ConfigurationTx e3ConfigTx)
		{
			IFramingList framingList = e3ConfigTx.GetAvailableFramings();

			m_cbFraming.FillFromList(framingList, typeof(EE3Framing), ((Application8100)Instance).SonetSdhTranslator, "SonetSdh.Framing.E3");
		}

		/// <summary>
		/// Fills the alarm list and both error-type lists from the instrument. Error types are
		/// queried separately for manual and automatic mode, so each combo lists only the types the
		/// instrument reports for that mode.
		/// </summary>
		private void loadInjection(IE3Injection e3Injection)
		{
			IAlarmTypeList alarmList = e3Injection.GetAvailableAlarmTypes();
			m_cbAlarmType.FillFromList(alarmList, typeof(EE3AlarmType), ((Application8100)Instance).SonetSdhTranslator, "SonetSdh.Alarms.E3");

			IErrorTypeList manualErrorList = e3Injection.GetAvailableErrorTypes(EErrorGenerationMode.eEGMmanual);
			m_cbManualErrorInjectionType.FillFromList(manualErrorList, typeof(EE3ErrorType), ((Application8100)Instance).SonetSdhTranslator, "SonetSdh.Errors.E3");

			IErrorTypeList autoErrorList = e3Injection.GetAvailableErrorTypes(EErrorGenerationMode.eEGMautomatic);
			m_cbAutoErrorInjectionType.FillFromList(autoErrorList, typeof(EE3ErrorType), ((Application8100)Instance).SonetSdhTranslator, "SonetSdh.Errors.E3");
		}

		/// <summary>
		/// Selects the instrument's current framing, then lets the base page enable or disable the
		/// shared configuration controls from the same object.
		/// </summary>
		private void setConfigurationTx(IE3ConfigurationTx e3ConfigTx)
		{
			m_cbFraming.SelectedEnumValue = e3ConfigTx.Framing;

			setConfigurationCommonControlsStates(e3ConfigTx);
		}

		/// <summary>
		/// Copies every injection value from the instrument into the controls. The LEDs and the
		/// checkbox show the instrument's status, not a local copy.
		/// </summary>
		private void setInjection(IE3Injection e3Injection)
		{
			setVirtualKeyboards(e3Injection);

			m_cbAlarmType.SelectedEnumValue = e3Injection.AlarmType;
			m_btnAlarmGenerationOnOff.LedValue = e3Injection.AlarmGenerationStatus;

			m_cbManualErrorInjectionType.SelectedEnumValue = e3Injection.GetErrorType(EErrorGenerationMode.eEGMmanual);
			m_cbAutoErrorInjectionType.SelectedEnumValue = e3Injection.GetErrorType(EErrorGenerationMode.eEGMautomatic);

			m_tbManualErrorInjectionAmount.Text = e3Injection.AmountOfManualErrors.ToString();
			// The rate is shown in the exponential format defined by
			// StringManipulations.ExponentialFormatTx.
			m_tbAutoErrorInjectionRate.Text = e3Injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);

			m_chkContinuous.Checked = e3Injection.AutomatedErrorContinuousModeStatus;
			m_btnAutoErrorInjectionOnOff.LedValue = e3Injection.AutomatedErrorGenerationStatus;

			setInjectionCommonControlsStates(e3Injection);

			// The spare-bit label and combo follow the instrument's own state for the
			// "SpareBitG751" member. The combo is then refilled from the current value and its
			// mask.
			EObjectState spareBitG751State = e3Injection.GetMemberState("SpareBitG751");
			setControlsStates(spareBitG751State, new ISuiControl8100[] { m_lblG751Bit12, m_cbG751Bit12 });
			fillSpareBitsComboBox(m_cbG751Bit12, e3Injection.SpareBitG751, e3Injection.SpareBitG751Mask);
		}

		/// <summary>
		/// Lists are refilled before values are selected, so the selected framing refers to the
		/// items now in the combo.
		/// </summary>
		private void updateConfigurationTx(IE3ConfigurationTx e3ConfigTx)
		{
			loadConfigurationTx(e3ConfigTx);
			setConfigurationTx(e3ConfigTx);
		}

		/// <summary>
		/// Same order as updateConfigurationTx: available types first, current selections second.
		/// </summary>
		private void updateInjection(IE3Injection e3Injection)
		{
			loadInjection(e3Injection);
			setInjection(e3Injection);
		}

		/// <summary>
		/// Instrument objects are requested only here, not in the constructor, so the fields stay
		/// null until the page is loaded; Dispose skips any that are still null.
		/// </summary>
		protected override void Page_Load(Object sender, EventArgs e)
		{
			// Base loading runs first; the instrument objects are requested only afterwards.
			base.Page_Load(sender, e);

			// requests for instrument objects			
			m_e3ConfigurationTx = InstrumentInterface.Request(((Application8100)Instance).InstrumentInstance,
			                                                  PageInfo.PagePath + "Configuration");
			m_e3Injection = InstrumentInterface.Request(((Application8100)Instance).InstrumentInstance,
			                                            PageInfo.PagePath + "Injection");

			// event handlers
			m_e3ConfigurationTx.NotifyObjectChanged += new EventHandler(m_e3ConfigurationTx_NotifyObjectChanged);
			m_e3Injection.NotifyObjectChanged += new EventHandler(m_e3Injection_NotifyObjectChanged);

			// preparing the view
			updateConfigurationTx((IE3ConfigurationTx) m_e3ConfigurationTx.InterfaceInstance);
			updateInjection((IE3Injection) m_e3Injection.InterfaceInstance);
		}

		/// <summary>
		/// Writes the new framing. If the instrument rejects it, the whole configuration view is
		/// reloaded and the combo returns to the instrument's framing.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			IE3ConfigurationTx e3config = (IE3ConfigurationTx) m_e3ConfigurationTx.InterfaceInstance;
			try
			{
				e3config.Framing = (EE3Framing) m_cbFraming.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateConfigurationTx(e3config);
			}
		}

		protected override void m_cbAlarmType_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				e3Injection.AlarmType = (EE3AlarmType) m_cbAlarmType.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				e3Injection.SetErrorType(EErrorGenerationMode.eEGMmanual, (EE3ErrorType) m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				e3Injection.SetErrorType(EErrorGenerationMode.eEGMautomatic, (EE3ErrorType) m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		protected override void m_btnAlarmGenerationOnOff_Click(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				// Toggles from the instrument's current status rather than the LED. A stale LED
				// therefore cannot make the button send the same state twice.
				e3Injection.AlarmGenerationStatus = !e3Injection.AlarmGenerationStatus;
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		protected override void m_btnSend_Click(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				// Sends a burst of manual errors using the amount already stored on the instrument
				// by manualErrorAmountValidateProc.
				e3Injection.SendManualError();
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		protected override void m_chkContinuous_Click(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				// Reads Checked after the click has changed it, so the instrument receives the
				// box's new state.
				e3Injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}
		
		protected override void m_btnAutoErrorInjectionOnOff_Click(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				e3Injection.AutomatedErrorGenerationStatus = !e3Injection.AutomatedErrorGenerationStatus;
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		/// <summary>
		/// Wired in InitializeComponent because the spare-bit combo exists only on this page; the
		/// other handlers override the base page. The selected item's Value holds the bit value to
		/// write.
		/// </summary>
		private void m_cbG751Bit12_SelectionChangeCommitted(Object sender, EventArgs e)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				e3Injection.SpareBitG751 = (Int32) ((ComboBoxItem) m_cbG751Bit12.SelectedItem).Value;
			}
			catch (COMException)
			{
				updateInjection(e3Injection);
			}
		}

		private void m_e3ConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Skips the update once the page is disposed. The catch swallows a
				// NullReferenceException from a notification that arrives while the page is being
				// torn down.
				if (!IsDisposed)
				{
					updateConfigurationTx((IE3ConfigurationTx) m_e3ConfigurationTx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{
				// this exception may appear if the user remains on the
				// virtual keyboard and moves to another page (for example
				// from a history page to the configuration page)
			}
		}

		private void m_e3Injection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Same guard as the configuration notice.
				if (!IsDisposed)
				{
					updateInjection((IE3Injection) m_e3Injection.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{
			}
		}

		protected override void manualErrorAmountValidateProc(Object sender, ValidationArgs v)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				// The instrument decides whether the amount is acceptable; its COMException, like
				// an unparsable entry, turns into a validation error shown on the keyboard.
				e3Injection.AmountOfManualErrors = Int32.Parse(v.EnteredValue.ToString());
			}
			catch (COMException)
			{
				// COMException, FormatException and OverflowException all produce the same
				// message. For example, "abc" fails parsing and "99999999999" overflows Int32.
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Parses the entered text with Double.Parse under the current culture and writes the
		/// result to the instrument. A COMException or unparsable text marks the entry invalid with
		/// the same message used for the amount.
		/// </summary>
		protected override void autoErrorRateValidateProc(Object sender, ValidationArgs v)
		{
			IE3Injection e3Injection = (IE3Injection) m_e3Injection.InterfaceInstance;
			try
			{
				e3Injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
			}
			catch (COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Runs the base translations, then replaces the designer's English "Spare Bits" and "G.751
		/// Bit 12" texts with translated strings.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();

			Translator sonetSdhTranslat = ((Application8100)Instance).SonetSdhTranslator;

			m_gbSpareBits.Text = sonetSdhTranslat.GetString("SonetSdh.SpareBits");
			m_lblG751Bit12.Text = sonetSdhTranslat.GetString("SonetSdh.SpareBits.E3.G751Bit12");
		}
	}
}
