/*
 * Drives an E2 transmit setup screen against two instrument objects, one for configuration and one
 * for injection, requested by this page's path when the page loads. Each group of controls is
 * refreshed in two steps: its list items are filled from what the instrument reports as available,
 * then the current values are selected. Control handlers write the user's choice straight into the
 * instrument object; if the instrument rejects the write with a COMException, the whole group is
 * reloaded so the screen falls back to the instrument's actual state. Change notifications from
 * the instrument reload the same groups, and Dispose unsubscribes from them before releasing both
 * objects.
 */
using System;
using System.Windows.Forms;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    using EObjectState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState;

	public partial class PageE2Tx : PageDsnPdhTx
	{
		#region Constructor and Destructor
		/// <summary>
		/// The instrument objects are not requested here but in Page_Load, so both interface fields
		/// stay null until the page is loaded.
		/// </summary>
		public PageE2Tx(TopFolder topFolderInstance, uint PagePosIndex) : base (topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Handlers are removed before Release so the page stops receiving notifications for
		/// objects it no longer holds; the null checks cover a page disposed before Page_Load ran.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) components.Dispose();
				if (m_e2ConfigurationTx != null) m_e2ConfigurationTx.NotifyObjectChanged -= m_e2ConfigurationTx_NotifyObjectChanged;
				if (m_e2Injection != null) m_e2Injection.NotifyObjectChanged -= m_e2Injection_NotifyObjectChanged;
				if (m_e2ConfigurationTx != null) InstrumentInterface.Release(m_e2ConfigurationTx);
				if (m_e2Injection != null) InstrumentInterface.Release(m_e2Injection);
			}
			base.Dispose(disposing);
		}
		#endregion
		#region Component Designer generated code
		/// <summary>
		/// Only the spare-bits group, its label and its combo box are created here; the other
		/// controls belong to the base page and are only given names and tab indexes. The spare-bit
		/// combo gets its handler here, while the other controls' handlers are overrides of
		/// base-class methods.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_gbSpareBits = new SuiGroupBox8100();
            this.m_lblG742Bit12 = new SuiLabel8100();
            this.m_cbG742Bit12 = new SuiComboBox8100();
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
            // 
            // m_tbAutoErrorInjectionRate
            // 
            this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
            this.m_tbAutoErrorInjectionRate.TabIndex = 3;
            // 
            // m_chkContinuous
            // 
            this.m_chkContinuous.Name = "m_chkContinuous";
            this.m_chkContinuous.TabIndex = 4;
            // 
            // m_lblAutoErrorInjectionRate
            // 
            this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
            this.m_lblAutoErrorInjectionRate.TabIndex = 2;
            // 
            // m_cbAutoErrorInjectionType
            // 
            this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
            this.m_cbAutoErrorInjectionType.TabIndex = 1;
            // 
            // m_lblAutoErrorInjectionType
            // 
            this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
            this.m_lblAutoErrorInjectionType.TabIndex = 0;
            // 
            // m_tbManualErrorInjectionAmount
            // 
            this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
            this.m_tbManualErrorInjectionAmount.TabIndex = 10;
            // 
            // m_lblManualErrorInjectionAmount
            // 
            this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
            this.m_lblManualErrorInjectionAmount.TabIndex = 9;
            // 
            // m_cbManualErrorInjectionType
            // 
            this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
            this.m_cbManualErrorInjectionType.TabIndex = 8;
            // 
            // m_lblManualErrorInjectionType
            // 
            this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
            this.m_lblManualErrorInjectionType.TabIndex = 7;
            // 
            // m_btnAlarmGenerationOnOff
            // 
            this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
            this.m_btnAlarmGenerationOnOff.TabIndex = 2;
            // 
            // m_btnAutoErrorInjectionOnOff
            // 
            this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
            this.m_btnAutoErrorInjectionOnOff.TabIndex = 5;
            // 
            // m_btnSend
            // 
            this.m_btnSend.Name = "m_btnSend";
            this.m_btnSend.TabIndex = 11;
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            this.m_bttnPanelConfig.TabIndex = 256;
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_gbSpareBits
            // 
            this.m_gbSpareBits.Controls.Add(this.m_lblG742Bit12);
            this.m_gbSpareBits.Controls.Add(this.m_cbG742Bit12);
            this.m_gbSpareBits.Location = new System.Drawing.Point(440, 24);
            this.m_gbSpareBits.Name = "m_gbSpareBits";
            this.m_gbSpareBits.Size = new System.Drawing.Size(92, 64);
            this.m_gbSpareBits.TabIndex = 4;
            this.m_gbSpareBits.TabStop = false;
            this.m_gbSpareBits.Text = "Spare Bits";
            // 
            // m_lblG742Bit12
            // 
            this.m_lblG742Bit12.Location = new System.Drawing.Point(12, 16);
            this.m_lblG742Bit12.Name = "m_lblG742Bit12";
            this.m_lblG742Bit12.Size = new System.Drawing.Size(72, 16);
            this.m_lblG742Bit12.TabIndex = 0;
            this.m_lblG742Bit12.Text = "G.742 Bit 12";
            // 
            // m_cbG742Bit12
            // 
            this.m_cbG742Bit12.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbG742Bit12.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbG742Bit12.IntegralHeight = false;
            this.m_cbG742Bit12.ListItemHeight = 28;
            this.m_cbG742Bit12.Location = new System.Drawing.Point(12, 32);
            this.m_cbG742Bit12.Name = "m_cbG742Bit12";
            this.m_cbG742Bit12.SelectedIndexNoEvent = -1;
            this.m_cbG742Bit12.SettingElement = null;
            this.m_cbG742Bit12.Size = new System.Drawing.Size(64, 22);
            this.m_cbG742Bit12.TabIndex = 1;
            this.m_cbG742Bit12.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbG742Bit12.SelectionChangeCommitted += new System.EventHandler(this.m_cbG742Bit12_SelectionChangeCommitted);
            // 
            // PageE2Tx
            // 
            this.Controls.Add(this.m_gbSpareBits);
            this.Name = "PageE2Tx";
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
        #region Private methods
        /// <summary>
        /// Fills only the framing list, translated under the E2 framing key prefix; the current
        /// framing is selected afterwards by setConfigurationTx.
        /// </summary>
        private void loadConfigurationTx(IE2ConfigurationTx e2ConfigTx)
        {
            IFramingList availableFramings = e2ConfigTx.GetAvailableFramings();
            m_cbFraming.FillFromList(availableFramings,
                typeof(EE2Framing),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Framing.E2");
        }

        /// <summary>
        /// The manual and automatic error-type lists are requested separately by generation mode,
        /// so the two combo boxes can offer different entries even though both use the same enum
        /// and translation prefix.
        /// </summary>
        private void loadInjection(IE2Injection e2Injection)
        {
            IAlarmTypeList configurableAlarmTypes = e2Injection.GetAvailableAlarmTypes();
            m_cbAlarmType.FillFromList(configurableAlarmTypes,
                typeof(EE2AlarmType),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Alarms.E2");

            IErrorTypeList configurableErrorTypesManual = 
                e2Injection.GetAvailableErrorTypes(EErrorGenerationMode.GEM_Manual);
            m_cbManualErrorInjectionType.FillFromList(configurableErrorTypesManual,
                typeof(EE2ErrorType),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Errors.E2");

            IErrorTypeList configurableErrorTypesAuto = 
                e2Injection.GetAvailableErrorTypes(EErrorGenerationMode.GEM_Automatic);
            m_cbAutoErrorInjectionType.FillFromList(configurableErrorTypesAuto,
                typeof(EE2ErrorType),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Errors.E2");
        }

        /// <summary>
        /// Assumes the framing list is already filled, because the selection is made by enum value
        /// among the existing items.
        /// </summary>
        private void setConfigurationTx(IE2ConfigurationTx e2ConfigTx)
        {
            m_cbFraming.SelectedEnumValue = e2ConfigTx.Framing;
            setConfigurationCommonControlsStates(e2ConfigTx);
        }

        /// <summary>
        /// Copies every current injection value onto the controls; the automated rate is shown in
        /// the exponential format from StringManipulations rather than the default double format.
        /// </summary>
        private void setInjection(IE2Injection e2Injection)
        {
            setVirtualKeyboards(e2Injection);
            m_cbAlarmType.SelectedEnumValue = e2Injection.AlarmType;
            m_btnAlarmGenerationOnOff.LedValue = e2Injection.AlarmGenerationStatus;
            m_cbManualErrorInjectionType.SelectedEnumValue = e2Injection.GetErrorType(EErrorGenerationMode.GEM_Manual);
            m_cbAutoErrorInjectionType.SelectedEnumValue = e2Injection.GetErrorType(EErrorGenerationMode.GEM_Automatic);
            m_tbManualErrorInjectionAmount.Text = e2Injection.AmountOfManualErrors.ToString();
            m_tbAutoErrorInjectionRate.Text = e2Injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
            m_chkContinuous.Checked = e2Injection.AutomatedErrorContinuousModeStatus;
            m_btnAutoErrorInjectionOnOff.LedValue = e2Injection.AutomatedErrorGenerationStatus;
            setInjectionCommonControlsStates(e2Injection);

            // The spare-bit label and combo are enabled or shown according to the member state the
            // instrument reports for "SpareBitG742". The combo is then filled from the current
            // value together with its mask.
            EObjectState g742Bit12State = e2Injection.GetMemberState("SpareBitG742");
            setControlsStates(g742Bit12State, m_lblG742Bit12, m_cbG742Bit12);
            fillSpareBitsComboBox(m_cbG742Bit12,e2Injection.SpareBitG742, e2Injection.SpareBitG742Mask);
        }

        /// <summary>
        /// Load before set: the selection in setConfigurationTx needs the refreshed items to be
        /// present. Page_Load, rejected writes and change notifications all go through this method.
        /// </summary>
        private void updateConfigurationTx(IE2ConfigurationTx e2ConfigTx)
        {
            loadConfigurationTx(e2ConfigTx);
            setConfigurationTx(e2ConfigTx);
        }

        /// <summary>
        /// Same load-then-set order as updateConfigurationTx, used for the initial load, after a
        /// rejected injection write and on injection notifications.
        /// </summary>
        private void updateInjection(IE2Injection e2Injection)
        {
            loadInjection(e2Injection);
            setInjection(e2Injection);
        }
		#endregion
		#region Window event handlers
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load(sender, e);

			// The two objects are addressed by the page path plus a suffix, so the same page class
			// works for whichever instrument path the page was created for.
			m_e2ConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_e2Injection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Injection");

			// The following object is modified by the interaction with the current screen. So, subscribe to the
			// instrument interface notifications to update the screen when the object is modified from external sources.
			m_e2ConfigurationTx.NotifyObjectChanged += m_e2ConfigurationTx_NotifyObjectChanged;
			m_e2Injection.NotifyObjectChanged += m_e2Injection_NotifyObjectChanged;
			// Initialize the window
            updateConfigurationTx((IE2ConfigurationTx)m_e2ConfigurationTx.InterfaceInstance);
            // The screen is filled only after subscribing, so a change made by the instrument
            // during setup still triggers a refresh.
            updateInjection((IE2Injection)m_e2Injection.InterfaceInstance);
		}
		#endregion
		#region Controls notification handlers
		/// <summary>
		/// A framing the instrument refuses raises a COMException; the reload puts the combo back
		/// on the framing the instrument really has.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE2ConfigurationTx e2ConfigTx = (IE2ConfigurationTx)m_e2ConfigurationTx.InterfaceInstance;
			try
			{
				e2ConfigTx.Framing = (EE2Framing)m_cbFraming.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateConfigurationTx(e2ConfigTx);
			}
		}
		/// <summary>
		/// On rejection the full injection reload also restores the alarm combo to the instrument's
		/// value.
		/// </summary>
		protected override void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.AlarmType = (EE2AlarmType)m_cbAlarmType.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.SetErrorType(EErrorGenerationMode.GEM_Manual,
					(EE2ErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.SetErrorType(EErrorGenerationMode.GEM_Automatic,
					(EE2ErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		/// <summary>
		/// The new state is the negation of the status read from the instrument, not from the
		/// button, so the LED follows the instrument after the next refresh.
		/// </summary>
		protected override void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.AlarmGenerationStatus = !e2Injection.AlarmGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		/// <summary>
		/// A refused send only refreshes the injection controls; nothing else is retried.
		/// </summary>
		protected override void m_btnSend_Click(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.SendManualError();
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		/// <summary>
		/// For a checkbox, Checked already holds the new state when Click runs, so that state is
		/// written as is.
		/// </summary>
		protected override void m_chkContinuous_Click(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		protected override void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.AutomatedErrorGenerationStatus = !e2Injection.AutomatedErrorGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		/// <summary>
		/// The selected item's Value is cast to int and written as the spare-bit value; a rejected
		/// value reloads the injection group, which also refills this combo from value and mask.
		/// </summary>
		private void m_cbG742Bit12_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.SpareBitG742 = (int)((ComboBoxItem)m_cbG742Bit12.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e2Injection);
			}
		}
		#endregion
		#region Notified Object handlers
		/// <summary>
		/// A notification can arrive after the page is disposed, so IsDisposed is checked first. A
		/// NullReferenceException during the refresh is swallowed and leaves the screen unchanged.
		/// </summary>
		private void m_e2ConfigurationTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateConfigurationTx((IE2ConfigurationTx)m_e2ConfigurationTx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}
		/// <summary>
		/// Same rule as the configuration handler: a change to the injection object reloads every
		/// injection control, unless the page is already disposed.
		/// </summary>
		private void m_e2Injection_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateInjection((IE2Injection)m_e2Injection.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}
		#endregion
		#region Virtual keyboards validations procedures
		/// <summary>
		/// The entered text is parsed as an int and written to the instrument. "abc" fails with
		/// FormatException, a number beyond Int32 fails with OverflowException, and a value the
		/// instrument refuses fails with COMException; each case marks the entry invalid with the
		/// same message so the keyboard asks again.
		/// </summary>
		protected override void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (System.OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		/// <summary>
		/// The entered text is parsed as a double and written as the automated error rate. Only a
		/// parse FormatException or an instrument COMException is turned into an invalid entry
		/// here.
		/// </summary>
		protected override void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			IE2Injection e2Injection = (IE2Injection)m_e2Injection.InterfaceInstance;
			try
			{
				e2Injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch (System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		#endregion
		/// <summary>
		/// The base strings are loaded first; the spare-bits caption and label text then come from
		/// the SonetSdh translator.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();
			Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;
			m_gbSpareBits.Text = translator.GetString("SonetSdh.SpareBits");
			m_lblG742Bit12.Text = translator.GetString("SonetSdh.SpareBits.E2.G742Bit12");
		}
        #region XGUI-generated SUI controls

        /// <summary>
        /// Spare Bits
        /// </summary>
        private SuiGroupBox8100 m_gbSpareBits;

        private SuiLabel8100 m_lblG742Bit12;

        /// <summary>
        /// Both fields hold the instrument objects requested in Page_Load. The handlers read
        /// InterfaceInstance from them on every call instead of keeping a cached interface.
        /// </summary>
        private InstrumentInterface m_e2ConfigurationTx = null;
        private InstrumentInterface m_e2Injection = null;

        /// <summary>
        /// G.742 Bit 12
        /// </summary>
        private SuiComboBox8100 m_cbG742Bit12;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        #endregion

	}
}
