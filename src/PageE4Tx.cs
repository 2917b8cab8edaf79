/*
 * Binds two E4 instrument objects, one for transmit configuration and one for alarm and error
 * injection, to the controls of this page, including a G.751 spare-bits group added on top of the
 * base layout. Page_Load requests both objects, subscribes to their change notifications, then
 * fills each combo box and sets the control values. Every user action writes straight to the
 * matching object. When the instrument throws a COMException, or raises a change notification, the
 * page reloads from the instrument so the controls match its real state. Dispose detaches the
 * handlers and releases both objects, so Page_Load must run before any handler does.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    using Ralsanex.Kernos.UI.VirtualKeyboard;
    using Ralsanex.Protocol.Design.Sui;
    using Ralsanex.Protocol.Services.Presentation;
    using Ralsanex.Protocol.Services.Presentation.UI;
    using Ralsanex.Protocol.SonetSdh.Instrument8100;
    using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    /// <summary>
    /// Description résumée de PageE4Tx.
    /// </summary>
    public partial class PageE4Tx : PageDsnPdhTx
    {
        /// <summary>
        /// Group box holding the G.751 bit 14, 15, 16 label and combo, the only controls this page
        /// adds to those of PageDsnPdhTx.
        /// </summary>
        private SuiGroupBox8100 m_gbSpareBits;
        private SuiLabel8100 m_lblG751Bit141516;
        private SuiComboBox8100 m_cbG751Bit141516;

        /// <summary>
        /// Handles stay null until Page_Load requests them; the event handlers dereference them
        /// without a check, so they depend on Page_Load having run.
        /// </summary>
        private InstrumentInterface m_e4ConfigurationTx = null;
        private InstrumentInterface m_e4Injection = null;

        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls; the instrument objects are not acquired until Page_Load.
        /// </summary>
        public PageE4Tx(
            TopFolder topFolderInstance,
            uint PagePosIndex
        )
            : base(
                topFolderInstance,
                PagePosIndex
            )
        {
            //
            // Requis pour la prise en charge du Concepteur Windows Forms
            //
            InitializeComponent();
        }

        /// <summary>
        /// Nettoyage des ressources utilisées.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The handlers are detached before the handles are released, so notifications no
                // longer reach this page through objects it has let go. The null checks cover a
                // page disposed before Page_Load ran.
                if (m_e4ConfigurationTx != null)
                    m_e4ConfigurationTx.NotifyObjectChanged -= new EventHandler(m_e4ConfigurationTx_NotifyObjectChanged);
                if (m_e4Injection != null)
                    m_e4Injection.NotifyObjectChanged -= new EventHandler(m_e4Injection_NotifyObjectChanged);

                if (m_e4ConfigurationTx != null)
                    InstrumentInterface.Release(m_e4ConfigurationTx);
                if (m_e4Injection != null)
                    InstrumentInterface.Release(m_e4Injection);
            }

            // The base class is disposed last, after this page has dropped its own instrument
            // objects.
            base.Dispose(disposing);
        }

        #region Code généré par le Concepteur Windows Form

        /// <summary>
        /// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
        /// le contenu de cette méthode avec l'éditeur de code.
        /// </summary>
        private void InitializeComponent()
        {
			this.m_gbSpareBits = new SuiGroupBox8100();
			this.m_cbG751Bit141516 = new SuiComboBox8100();
			this.m_lblG751Bit141516 = new SuiLabel8100();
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
			this.m_gbSpareBits.Controls.Add(this.m_cbG751Bit141516);
			this.m_gbSpareBits.Controls.Add(this.m_lblG751Bit141516);
			this.m_gbSpareBits.Location = new System.Drawing.Point(440, 24);
			this.m_gbSpareBits.Name = "m_gbSpareBits";
			this.m_gbSpareBits.Size = new System.Drawing.Size(136, 64);
			this.m_gbSpareBits.TabIndex = 4;
			this.m_gbSpareBits.TabStop = false;
			this.m_gbSpareBits.Text = "Spare Bits";
			// 
			// m_cbG751Bit141516
			// 
			this.m_cbG751Bit141516.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbG751Bit141516.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbG751Bit141516.IntegralHeight = false;
			this.m_cbG751Bit141516.ListItemHeight = 28;
			this.m_cbG751Bit141516.Location = new System.Drawing.Point(12, 32);
			this.m_cbG751Bit141516.Name = "m_cbG751Bit141516";
			this.m_cbG751Bit141516.SelectedIndexNoEvent = -1;
			this.m_cbG751Bit141516.SettingElement = null;
			this.m_cbG751Bit141516.Size = new System.Drawing.Size(56, 22);
			this.m_cbG751Bit141516.TabIndex = 1;
			this.m_cbG751Bit141516.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbG751Bit141516.SelectionChangeCommitted += new System.EventHandler(this.m_cbG751Bit141516_SelectionChangeCommitted);
			// 
			// m_lblG751Bit141516
			// 
			this.m_lblG751Bit141516.Location = new System.Drawing.Point(12, 16);
			this.m_lblG751Bit141516.Name = "m_lblG751Bit141516";
			this.m_lblG751Bit141516.Size = new System.Drawing.Size(108, 16);
			this.m_lblG751Bit141516.TabIndex = 0;
			this.m_lblG751Bit141516.Text = "G.751 Bit 14, 15, 16";
			// 
			// PageE4Tx
			// 
			this.Controls.Add(this.m_gbSpareBits);
			this.Name = "PageE4Tx";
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

        #region Load methods

        /// <summary>
        /// Fills the framing combo with only the framings the instrument reports as available. Each
        /// entry is mapped to an EE4Framing value, with text translated under the
        /// "SonetSdh.Framing.E4" key prefix. updateConfigurationTx calls this before
        /// setConfigurationTx, so the items exist when a value is selected.
        /// </summary>
        private void loadConfigurationTx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IE4ConfigurationTx e4ConfigTx)
        {
            IFramingList framingListInstance = e4ConfigTx.GetAvailableFramings();

            m_cbFraming.FillFromList(
                framingListInstance,
                typeof(EE4Framing),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Framing.E4");
        }

        /// <summary>
        /// Fills the alarm combo and both error-type combos. The manual and automated lists are
        /// requested per mode, so each combo holds only what the instrument reports for that mode.
        /// Both lists share EE4ErrorType and the same translation prefix.
        /// </summary>
        private void loadInjection(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IE4Injection e4Injection)
        {
            IAlarmTypeList alarmTypeListInstance = e4Injection.GetAvailableAlarmTypes();

            m_cbAlarmType.FillFromList(
                alarmTypeListInstance,
                typeof(EE4AlarmType),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Alarms.E4");

            IErrorTypeList manualInjectionErrorTypes = e4Injection.GetAvailableErrorTypes(EErrorGenerationMode.EManual);
            m_cbManualErrorInjectionType.FillFromList(
                manualInjectionErrorTypes,
                typeof(EE4ErrorType),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Errors.E4");

            IErrorTypeList autoInjectionErrorTypes = e4Injection.GetAvailableErrorTypes(EErrorGenerationMode.EAutomated);
            m_cbAutoErrorInjectionType.FillFromList(
                autoInjectionErrorTypes,
                typeof(EE4ErrorType),
                ((Application8100)SuiBase.Instance).SonetSdhTranslator,
                "SonetSdh.Errors.E4");
        }

        #endregion

        #region Configuration subpage methods

        /// <summary>
        /// Shows the instrument's current framing, then lets the base class set the enabled or
        /// visible state of the shared configuration controls.
        /// </summary>
        private void setConfigurationTx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IE4ConfigurationTx e4ConfigTx)
        {
            m_cbFraming.SelectedEnumValue = e4ConfigTx.Framing;

            setConfigurationCommonControlsStates(e4ConfigTx);
        }


        #endregion

        #region Error Injection subpage methods

        /// <summary>
        /// Copies every injection value from the instrument into the controls. The combos must
        /// already be filled by loadInjection.
        /// </summary>
        private void setInjection(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IE4Injection e4Injection)
        {
            setVirtualKeyboards(e4Injection);

            m_cbAlarmType.SelectedEnumValue = e4Injection.AlarmType;
            m_btnAlarmGenerationOnOff.LedValue = e4Injection.AlarmGenerationStatus;

            m_cbManualErrorInjectionType.SelectedEnumValue = e4Injection.GetErrorType(EErrorGenerationMode.EManual);
            m_cbAutoErrorInjectionType.SelectedEnumValue = e4Injection.GetErrorType(EErrorGenerationMode.EAutomated);
            m_tbManualErrorInjectionAmount.Text = e4Injection.AmountOfManualErrors.ToString();
            // The rate is shown in the exponential format that StringManipulations defines for
            // transmit values, the same text that autoErrorRateValidateProc later parses back.
            m_tbAutoErrorInjectionRate.Text = e4Injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
            m_chkContinuous.Checked = e4Injection.AutomatedErrorContinuousModeStatus;
            m_btnAutoErrorInjectionOnOff.LedValue = e4Injection.AutomatedErrorGenerationStatus;

            setInjectionCommonControlsStates(e4Injection);

            // The state is looked up by the member name as a string, so this text must match the
            // instrument's member name for the spare-bit controls to be enabled or disabled
            // correctly.
            EObjectState objectState = e4Injection.GetMemberState("SpareBitG751");
            setControlsStates(
                objectState,
                new ISuiControl8100[] { m_lblG751Bit141516, m_cbG751Bit141516 }
            );
            // Builds the spare-bit choices from the current value and its mask; the selection
            // handler reads each item's Value back as an int.
            fillSpareBitsComboBox(
                m_cbG751Bit141516,
                e4Injection.SpareBitG751,
                e4Injection.SpareBitG751Mask
                );
        }

        #endregion

        #region updateConfiguration and updateInjection

        /// <summary>
        /// Used for the first display, after a rejected write and on instrument notifications.
        /// Every call refills the combo, then reselects the value.
        /// </summary>
        private void updateConfigurationTx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IE4ConfigurationTx e4ConfigTx)
        {
            // Load all combo boxes
            loadConfigurationTx(e4ConfigTx);

            // Then, set their values
            setConfigurationTx(e4ConfigTx);
        }

        /// <summary>
        /// Same load-then-set order as updateConfigurationTx, applied to the injection controls.
        /// </summary>
        private void updateInjection(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IE4Injection e4Injection)
        {
            // Load all combo boxes
            loadInjection(e4Injection);

            // Then, set their values
            setInjection(e4Injection);
        }

        #endregion

        #region Global events

        /// <summary>
        /// The base runs first, then both objects are requested by this page's path plus a suffix.
        /// The handlers are subscribed before the first update so that no later change is missed.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);

            m_e4ConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
            m_e4Injection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Injection");

            m_e4ConfigurationTx.NotifyObjectChanged += new EventHandler(m_e4ConfigurationTx_NotifyObjectChanged);
            m_e4Injection.NotifyObjectChanged += new EventHandler(m_e4Injection_NotifyObjectChanged);

            // The casts assume the requested objects expose the E4 interfaces; any other type
            // throws InvalidCastException here.
            updateConfigurationTx((IE4ConfigurationTx)m_e4ConfigurationTx.InterfaceInstance);
            updateInjection((IE4Injection)m_e4Injection.InterfaceInstance);
        }

        #endregion

        #region Configuration subpage controls' event handling

        /// <summary>
        /// Writes the chosen framing. On a COMException the whole configuration is reloaded, which
        /// puts the combo back on the value the instrument actually holds.
        /// </summary>
        protected override void m_cbFraming_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IE4ConfigurationTx configurationTx = (IE4ConfigurationTx)m_e4ConfigurationTx.InterfaceInstance;
            try
            {
                configurationTx.Framing = (EE4Framing)m_cbFraming.SelectedEnumValue;
            }
            catch (COMException)
            {
                updateConfigurationTx(configurationTx);
            }
        }

        #endregion

        #region Error Injection subpage controls' event handling

        /// <summary>
        /// Same write-or-reload pattern as the framing handler, applied to the alarm type.
        /// </summary>
        protected override void m_cbAlarmType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.AlarmType = (EE4AlarmType)m_cbAlarmType.SelectedEnumValue;
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// The error type is set for manual mode only; the automated selection is written
        /// separately by its own handler.
        /// </summary>
        protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.SetErrorType(EErrorGenerationMode.EManual, (EE4ErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.SetErrorType(EErrorGenerationMode.EAutomated, (EE4ErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Toggles from the instrument's current status rather than the LED, so with a status of
        /// true the write sends false.
        /// </summary>
        protected override void m_btnAlarmGenerationOnOff_Click(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.AlarmGenerationStatus = !injection.AlarmGenerationStatus;
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Sends a manual error burst, using the amount the instrument holds, which is stored by
        /// manualErrorAmountValidateProc.
        /// </summary>
        protected override void m_btnSend_Click(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.SendManualError();
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// The checkbox has already changed state when Click fires, so its new Checked value is
        /// written as it stands.
        /// </summary>
        protected override void m_chkContinuous_Click(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// Toggles automated generation from the instrument's own status, as the alarm button does.
        /// </summary>
        protected override void m_btnAutoErrorInjectionOnOff_Click(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        // G.751 Bit 14, 15, 16 
        private void m_cbG751Bit141516_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;
            try
            {
                // The selected item's Value is the one placed there by fillSpareBitsComboBox,
                // unboxed to int before it is written.
                injection.SpareBitG751 = (int)((ComboBoxItem)m_cbG751Bit141516.SelectedItem).Value;
            }
            catch (COMException)
            {
                updateInjection(injection);
            }
        }

        #endregion

        #region Instrument-related events

        /// <summary>
        /// Reloads the configuration controls on an instrument change, skipping the reload once the
        /// page is disposed. A NullReferenceException raised while reloading is discarded, so the
        /// notification does not pass it on to its sender.
        /// </summary>
        private void m_e4ConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    updateConfigurationTx((IE4ConfigurationTx)m_e4ConfigurationTx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Runs when the instrument reports a change to the injection object; the injection
        /// controls are reloaded with the same guards as the configuration handler.
        /// </summary>
        private void m_e4Injection_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    updateInjection((IE4Injection)m_e4Injection.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        #endregion

        #region UI events

        /// <summary>
        /// Event raised when the manual error entered changed
        /// </summary>
        protected override void manualErrorAmountValidateProc(object sender, ValidationArgs v)
        {
            // The entered text is parsed as an int and written to the instrument. Any of three
            // failures marks the entry invalid with the same message: a COMException (value
            // refused), a FormatException (not a number) or an OverflowException (outside the int
            // range, e.g. "3000000000"). On success v.IsValid is left unchanged.
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;

            try
            {
                injection.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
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
            catch (OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// Event raised when the automated mode error rate entered changed
        /// </summary>
        protected override void autoErrorRateValidateProc(object sender, ValidationArgs v)
        {
            // Parsed with double.Parse under the current culture, so "1E-03" becomes 0.001. A
            // refusal by the instrument or unparsable text marks the entry invalid.
            IE4Injection injection = (IE4Injection)m_e4Injection.InterfaceInstance;

            try
            {
                injection.AutomatedErrorRate = double.Parse(v.EnteredValue.ToString());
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

        #endregion

        /// <summary>
        /// Replaces the designer's English texts for the spare-bits group and label with translated
        /// strings, after the base has loaded its own.
        /// </summary>
        public override void LoadStrings()
        {
            base.LoadStrings();

            Ralsanex.Kernos.Globalization.Translator sonetSdhTranslator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

            // Page SPARE BITS
            m_gbSpareBits.Text = sonetSdhTranslator.GetString("SonetSdh.SpareBits");
            m_lblG751Bit141516.Text = sonetSdhTranslator.GetString("SonetSdh.SpareBits.E4.G751Bit141516");
        }
    }
}
