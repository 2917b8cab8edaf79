/*
 * Builds the transmit-side pattern page: test pattern choice, inversion and user pattern number,
 * plus alarm generation and manual and automated error injection. Page_Load requests two
 * instrument interface objects, one for configuration and one for injection, and subscribes to
 * their change notifications. Each notification, and each failed write, goes through
 * updateConfiguration or updateInjection, which refill the combo lists and then copy values and
 * member states back into the controls. Control handlers write the user's choice straight to the
 * instrument. Dispose detaches the handlers and then releases both objects.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// SONET-SDH TX pages
    /// </summary>
    public class PagePatternTx :
        PagePatternBase
    {
        #region Designer

        // Required designer variable.
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="PagePatternTx"/> class.
        /// </summary>
        /// <param name="topFolderInstance">The top folder instance.</param>
        /// <param name="PagePosIndex">Index of the page pos.</param>
        public PagePatternTx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            // The base constructor runs first, so the inherited controls that InitializeComponent
            // renames and re-layers (m_gbConfig, m_tbValue and the rest) must already exist by
            // then.
            InitializeComponent();
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing"><c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // Managed cleanup runs only on an explicit Dispose, not on a finalizer pass.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Handlers are detached before the objects are released, so no further
                // notification can reach this page through a released object. The null checks
                // cover a page disposed before Page_Load assigned the fields.
                if (m_patternConfigurationTx != null)
                    m_patternConfigurationTx.NotifyObjectChanged -= new EventHandler(m_patternConfigurationTx_NotifyObjectChanged);
                if (m_patternInjection != null)
                    m_patternInjection.NotifyObjectChanged -= new EventHandler(m_patternInjection_NotifyObjectChanged);

                // Each object obtained from InstrumentInterface.Request in Page_Load is handed
                // back here, once per object.
                if (m_patternConfigurationTx != null)
                    Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Release(m_patternConfigurationTx);
                if (m_patternInjection != null)
                    Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Release(m_patternInjection);
            }
            // The base class disposes the inherited controls and its own resources after this
            // page's cleanup.
            base.Dispose(disposing);
        }

        #endregion //Designer

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_gbAlarmGeneration = new SuiGroupBox8100();
            m_btnAlarmGenerationOnOff = new SuiLedButton8100();
            m_cbAlarmType = new SuiComboBox8100();
            m_lblAlarmType = new SuiLabel8100();
            m_tbAutoErrorInjectionAmount = new SuiInputTextBox8100();
            m_chkContinuous = new SuiCheckBox8100();
            m_btnErrorInjectionOnOff = new SuiLedButton8100();
            m_lblAutoErrorInjectionRate = new SuiLabel8100();
            m_cbAutoErrorInjectionType = new SuiComboBox8100();
            m_lblAutoErrorInjectionType = new SuiLabel8100();
            m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
            m_btnSend = new SuiButton8100();
            m_lblManualErrorInjectionAmount = new SuiLabel8100();
            m_cbManualErrorInjectionType = new SuiComboBox8100();
            m_lblManualErrorInjectionType = new SuiLabel8100();
            m_gbErrorInjection = new SuiGroupBox8100();
            m_sepAuto = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            m_sepManual = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            m_gbConfig.SuspendLayout();
            this.m_gbAlarmGeneration.SuspendLayout();
            this.m_gbErrorInjection.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbValue
            // 
            this.m_tbValue.Name = "m_tbValue";
            //
            // m_lblValue
            //
            this.m_lblValue.Name = "m_lblValue";
            // 
            // m_chkPatternNbBinary
            // 
            this.m_chkPatternNbBinary.Name = "m_chkPatternNbBinary";
            // 
            // m_cbPatternNb
            // 
            this.m_cbPatternNb.Name = "m_cbPatternNb";
            // 
            // m_lblPatternNb
            // 
            this.m_lblPatternNb.Name = "m_lblPatternNb";
            // 
            // m_cbTestPattern
            // 
            this.m_cbTestPattern.Name = "m_cbTestPattern";
            // 
            // m_lblTestPattern
            // 
            this.m_lblTestPattern.Name = "m_lblTestPattern";
            // 
            // m_chkInvert
            // 
            this.m_chkInvert.Name = "m_chkInvert";
            // 
            // m_sepUserPattern
            // 
            this.m_sepUserPattern.Name = "m_sepUserPattern";
            // 
            // m_gbConfig
            // 
            this.m_gbConfig.Name = "m_gbConfig";
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_gbAlarmGeneration
            // 
            this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmGenerationOnOff);
            this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
            this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
            this.m_gbAlarmGeneration.Location = new System.Drawing.Point(328, 20);
            this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
            this.m_gbAlarmGeneration.Size = new System.Drawing.Size(400, 64);
            this.m_gbAlarmGeneration.TabIndex = 2;
            this.m_gbAlarmGeneration.TabStop = false;
            this.m_gbAlarmGeneration.Text = "Alarm Generation";
            // 
            // m_btnAlarmGenerationOnOff
            // 
            this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAlarmGenerationOnOff.LedAutoOnOff = true;
            this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(304, 24);
            this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
            this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnAlarmGenerationOnOff.TabIndex = 2;
            this.m_btnAlarmGenerationOnOff.Text = "On/Off";
            this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
            // 
            // m_cbAlarmType
            // 
            this.m_cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbAlarmType.IntegralHeight = false;
            this.m_cbAlarmType.ItemHeight = 15;
            this.m_cbAlarmType.ListItemHeight = 28;
            this.m_cbAlarmType.Location = new System.Drawing.Point(12, 32);
            this.m_cbAlarmType.Name = "m_cbAlarmType";
            this.m_cbAlarmType.SelectedIndexNoEvent = -1;
            this.m_cbAlarmType.SettingElement = null;
            this.m_cbAlarmType.Size = new System.Drawing.Size(112, 21);
            this.m_cbAlarmType.TabIndex = 1;
            this.m_cbAlarmType.TextTrimMode = StringTrimming.EllipsisCharacter;
            this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
            // 
            // m_lblAlarmType
            // 
            this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmType.Name = "m_lblAlarmType";
            this.m_lblAlarmType.Size = new System.Drawing.Size(64, 16);
            this.m_lblAlarmType.TabIndex = 0;
            this.m_lblAlarmType.Text = "Type";
            // 
            // m_tbAutoErrorInjectionAmount
            // 
            this.m_tbAutoErrorInjectionAmount.EditLabel = "";
            this.m_tbAutoErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Default;
            this.m_tbAutoErrorInjectionAmount.Location = new System.Drawing.Point(132, 108);
            this.m_tbAutoErrorInjectionAmount.MaskFormat = "0.00E-00";
            this.m_tbAutoErrorInjectionAmount.MaskString = "D0[9](.)D0[9](E-)D0[9]";
            this.m_tbAutoErrorInjectionAmount.MaxCharCount = 256;
            this.m_tbAutoErrorInjectionAmount.MaxLength = 6;
            this.m_tbAutoErrorInjectionAmount.MaxValue = null;
            this.m_tbAutoErrorInjectionAmount.MinCharCount = 0;
            this.m_tbAutoErrorInjectionAmount.MinValue = null;
            this.m_tbAutoErrorInjectionAmount.Name = "m_tbAutoErrorInjectionAmount";
            this.m_tbAutoErrorInjectionAmount.SettingElement = null;
            this.m_tbAutoErrorInjectionAmount.Size = new System.Drawing.Size(56, 21);
            this.m_tbAutoErrorInjectionAmount.TabIndex = 10;
            this.m_tbAutoErrorInjectionAmount.Text = "0.0E-0";
            this.m_tbAutoErrorInjectionAmount.ValidationMethod = null;
            // 
            // m_chkContinuous
            // 
            this.m_chkContinuous.Location = new System.Drawing.Point(196, 104);
            this.m_chkContinuous.Name = "m_chkContinuous";
            this.m_chkContinuous.SettingElement = null;
            this.m_chkContinuous.Size = new System.Drawing.Size(104, 28);
            this.m_chkContinuous.TabIndex = 11;
            this.m_chkContinuous.Text = "Continuous";
            this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
            // 
            // m_btnErrorInjectionOnOff
            // 
            this.m_btnErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnErrorInjectionOnOff.LedAutoOnOff = true;
            this.m_btnErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.m_btnErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_btnErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnErrorInjectionOnOff.Location = new System.Drawing.Point(304, 100);
            this.m_btnErrorInjectionOnOff.Name = "m_btnErrorInjectionOnOff";
            this.m_btnErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnErrorInjectionOnOff.TabIndex = 12;
            this.m_btnErrorInjectionOnOff.Text = "On/Off";
            this.m_btnErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnErrorInjectionOnOff_Click);
            // 
            // m_lblAutoErrorInjectionRate
            // 
            this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(132, 92);
            this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
            this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
            this.m_lblAutoErrorInjectionRate.TabIndex = 9;
            this.m_lblAutoErrorInjectionRate.Text = "Rate";
            // 
            // m_cbAutoErrorInjectionType
            // 
            this.m_cbAutoErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbAutoErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbAutoErrorInjectionType.IntegralHeight = false;
            this.m_cbAutoErrorInjectionType.ItemHeight = 15;
            this.m_cbAutoErrorInjectionType.ListItemHeight = 28;
            this.m_cbAutoErrorInjectionType.Location = new System.Drawing.Point(20, 108);
            this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
            this.m_cbAutoErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbAutoErrorInjectionType.SettingElement = null;
            this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(104, 21);
            this.m_cbAutoErrorInjectionType.TabIndex = 8;
            this.m_cbAutoErrorInjectionType.TextTrimMode = StringTrimming.EllipsisCharacter;
            this.m_cbAutoErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAutoErrorInjectionType_SelectionChangeCommitted);
            // 
            // m_lblAutoErrorInjectionType
            // 
            this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(20, 92);
            this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
            this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(72, 16);
            this.m_lblAutoErrorInjectionType.TabIndex = 7;
            this.m_lblAutoErrorInjectionType.Tag = "";
            this.m_lblAutoErrorInjectionType.Text = "Type";
            // 
            // m_tbManualErrorInjectionAmount
            // 
            this.m_tbManualErrorInjectionAmount.EditLabel = "";
            this.m_tbManualErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Default;
            this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(132, 48);
            this.m_tbManualErrorInjectionAmount.MaskFormat = "0.00E-00";
            this.m_tbManualErrorInjectionAmount.MaskString = "D0[###]";
            this.m_tbManualErrorInjectionAmount.MaxCharCount = 256;
            this.m_tbManualErrorInjectionAmount.MaxLength = 3;
            this.m_tbManualErrorInjectionAmount.MaxValue = null;
            this.m_tbManualErrorInjectionAmount.MinCharCount = 0;
            this.m_tbManualErrorInjectionAmount.MinValue = null;
            this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
            this.m_tbManualErrorInjectionAmount.SettingElement = null;
            this.m_tbManualErrorInjectionAmount.Size = new System.Drawing.Size(56, 21);
            this.m_tbManualErrorInjectionAmount.TabIndex = 4;
            this.m_tbManualErrorInjectionAmount.Text = "0";
            this.m_tbManualErrorInjectionAmount.ValidationMethod = null;
            // 
            // m_btnSend
            // 
            this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnSend.Location = new System.Drawing.Point(304, 40);
            this.m_btnSend.Name = "m_btnSend";
            this.m_btnSend.Size = new System.Drawing.Size(88, 28);
            this.m_btnSend.TabIndex = 5;
            this.m_btnSend.Text = "Send";
            this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnSend.Click += new System.EventHandler(this.m_btnSend_Click);
            // 
            // m_lblManualErrorInjectionAmount
            // 
            this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(132, 32);
            this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
            this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(56, 16);
            this.m_lblManualErrorInjectionAmount.TabIndex = 3;
            this.m_lblManualErrorInjectionAmount.Text = "Amount";
            // 
            // m_cbManualErrorInjectionType
            // 
            this.m_cbManualErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbManualErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbManualErrorInjectionType.IntegralHeight = false;
            this.m_cbManualErrorInjectionType.ItemHeight = 15;
            this.m_cbManualErrorInjectionType.ListItemHeight = 28;
            this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(20, 48);
            this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
            this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbManualErrorInjectionType.SettingElement = null;
            this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(104, 21);
            this.m_cbManualErrorInjectionType.TabIndex = 2;
            this.m_cbManualErrorInjectionType.TextTrimMode = StringTrimming.EllipsisCharacter;
            this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
            // 
            // m_lblManualErrorInjectionType
            // 
            this.m_lblManualErrorInjectionType.Location = new System.Drawing.Point(20, 32);
            this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
            this.m_lblManualErrorInjectionType.Size = new System.Drawing.Size(72, 16);
            this.m_lblManualErrorInjectionType.TabIndex = 1;
            this.m_lblManualErrorInjectionType.Tag = "";
            this.m_lblManualErrorInjectionType.Text = "Type";
            // 
            // m_gbErrorInjection
            // 
            this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
            this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
            this.m_gbErrorInjection.Controls.Add(this.m_btnErrorInjectionOnOff);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
            this.m_gbErrorInjection.Location = new System.Drawing.Point(328, 88);
            this.m_gbErrorInjection.Name = "m_gbErrorInjection";
            this.m_gbErrorInjection.Size = new System.Drawing.Size(400, 136);
            this.m_gbErrorInjection.TabIndex = 3;
            this.m_gbErrorInjection.TabStop = false;
            this.m_gbErrorInjection.Text = "Error Injection";
            // 
            // m_sepAuto
            // 
            this.m_sepAuto.Location = new System.Drawing.Point(16, 76);
            this.m_sepAuto.Name = "m_sepAuto";
            this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepAuto.Size = new System.Drawing.Size(376, 16);
            this.m_sepAuto.TabIndex = 6;
            this.m_sepAuto.Text = "Auto";
            // 
            // m_sepManual
            // 
            this.m_sepManual.Location = new System.Drawing.Point(16, 16);
            this.m_sepManual.Name = "m_sepManual";
            this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepManual.Size = new System.Drawing.Size(376, 16);
            this.m_sepManual.TabIndex = 0;
            this.m_sepManual.Text = "Manual";
            // 
            // PagePatternTx
            // 
            this.Controls.Add(this.m_gbErrorInjection);
            this.Controls.Add(this.m_gbAlarmGeneration);
            this.Name = "PagePatternTx";
            this.Controls.SetChildIndex(this.m_gbConfig,0);
            this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
            this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
            this.Controls.SetChildIndex(this.m_SepTitle,0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            m_gbConfig.ResumeLayout(false);
            this.m_gbAlarmGeneration.ResumeLayout(false);
            this.m_gbErrorInjection.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Form Elements

        /// <summary>
        /// Group boxes added to this page next to the inherited configuration group;
        /// InitializeComponent places them at the front of the child order.
        /// </summary>
        private SuiGroupBox8100 m_gbErrorInjection;
        private SuiGroupBox8100 m_gbAlarmGeneration;
        
        /// <summary>
        /// Alarm type choice; SelectionChangeCommitted writes it to the injection object.
        /// </summary>
        private SuiComboBox8100 m_cbAlarmType;
        private SuiLabel8100 m_lblAlarmType;
        /// <summary>
        /// Automated error rate input; its text is the exponential string form of
        /// AutomatedErrorRate, and setVirtualKeyboards replaces its designer mask and limits.
        /// </summary>
        private SuiInputTextBox8100 m_tbAutoErrorInjectionAmount;
        /// <summary>
        /// Continuous mode flag for automated errors, written on Click.
        /// </summary>
        private SuiCheckBox8100 m_chkContinuous;
        private SuiComboBox8100 m_cbAutoErrorInjectionType;
        private SuiLabel8100 m_lblAutoErrorInjectionType;
        private SuiLabel8100 m_lblManualErrorInjectionAmount;
        private SuiComboBox8100 m_cbManualErrorInjectionType;
        private SuiLabel8100 m_lblManualErrorInjectionType;
        /// <summary>
        /// Manual error count input; validation writes the entered value straight to
        /// AmountOfManualErrors.
        /// </summary>
        private SuiInputTextBox8100 m_tbManualErrorInjectionAmount;

        /// <summary>
        /// Flips the instrument's current alarm generation status on Click, rather than using the
        /// LED's own value.
        /// </summary>
        private SuiLedButton8100 m_btnAlarmGenerationOnOff;
        /// <summary>
        /// Writes its own LedValue to AutomatedErrorGenerationStatus on Click.
        /// </summary>
        private SuiLedButton8100 m_btnErrorInjectionOnOff;
        /// <summary>
        /// Triggers one SendManualError call per click.
        /// </summary>
        private SuiButton8100 m_btnSend;

        private SuiLabel8100 m_lblAutoErrorInjectionRate;
        private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepManual;
        private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepAuto;    
		
        #endregion

        #region Private attributes Members

        /// <summary>
        /// Instrument object at the page path plus "Configuration". It is null until Page_Load,
        /// then held until Dispose releases it.
        /// </summary>
        private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_patternConfigurationTx;
        /// <summary>
        /// Instrument object at the page path plus "Injection", with the same lifetime as the
        /// configuration object.
        /// </summary>
        private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_patternInjection;
        #endregion

        #region Private Methods

        #region Communication Methods
        /// <summary>
        /// Refills the test pattern combo with the patterns the instrument reports as available.
        /// Each entry is mapped to EPattern and translated under the "Protocol.Pattern" key prefix.
        /// This runs before setConfigurationTx so the selection is made in the refilled list.
        /// </summary>
        private void loadConfigurationTx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx patternConfigurationTx)
        {

            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternList patterns = patternConfigurationTx.GetAvailablePatterns();

			m_cbTestPattern.FillFromList(patterns, typeof(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPattern), SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern");
        }

        /// <summary>
        /// Refills the three injection combos from the instrument: alarm types, then the manual and
        /// the automated error types. The two error lists share the EPatternErrorType enum, but
        /// each is queried for its own generation mode, so they can differ.
        /// </summary>
        private void loadInjection(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IAlarmTypeList alarmTypes = patternInjection.GetAvailableAlarmTypes();

			m_cbAlarmType.FillFromList(alarmTypes, typeof(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPatternAlarmType), SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern.Alarm");

            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IErrorTypeList errorTypes = patternInjection.GetAvailableErrorTypes(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EErrorGenerationMode.emManual);

			m_cbManualErrorInjectionType.FillFromList(errorTypes, typeof(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPatternErrorType), SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern.Error");

            // The same variable is reused for the automated list, after the manual combo has been
            // filled from the first list.
            errorTypes = patternInjection.GetAvailableErrorTypes(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EErrorGenerationMode.emAutomated); 


			m_cbAutoErrorInjectionType.FillFromList(errorTypes, typeof(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPatternErrorType), SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern.Error");
        }
        #endregion

        #region Values Methods
        /// <summary>
        /// Copies configuration values into the controls, then applies each member's state to the
        /// controls that edit it.
        /// </summary>
        private void setConfigurationTx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx patternConfigurationTx)
        {
            m_cbTestPattern.SelectedEnumValue = patternConfigurationTx.Pattern;

            m_chkInvert.Checked = patternConfigurationTx.InvertedPatternStatus;

            // The user pattern combo holds string items, so the index is selected by its decimal
            // text; for example index 3 selects the item "3".
            // m_cbPatternNb_SelectionChangeCommitted parses the same text back.
            m_cbPatternNb.SelectedItem = string.Format("{0}", patternConfigurationTx.CurrentUserPatternIndex);

            // Runs after both the pattern and the inversion flag have been set, since both were
            // just refreshed.
            updateInvertCheckboxText();

            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState patternState;
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState nbPatternState;

            // Member states are looked up by name, so each string must match a member name the
            // instrument object accepts.
            patternState = patternConfigurationTx.GetMemberState("Pattern");
            setControlsStates(patternState, m_lblTestPattern, m_cbTestPattern);

            m_chkInvert.ObjectState = patternConfigurationTx.GetMemberState("InvertedPatternStatus");

            nbPatternState = patternConfigurationTx.GetMemberState("CurrentUserPatternIndex");
            // The user pattern index state governs four controls: the pattern number label and
            // combo, and the value label and text box.
            setControlsStates(nbPatternState, m_lblPatternNb, m_cbPatternNb, m_lblValue, m_tbValue);

        }

        /// <summary>
        /// Copies injection values into the controls and then applies member states. Member states
        /// decide whether each control can be used.
        /// </summary>
        private void setInjection(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection)
        {
            // Input masks, limits and validation callbacks are reapplied on every injection
            // update, so instrument-side range changes reach the input dialogs.
            setVirtualKeyboards(patternInjection);


            m_cbAlarmType.SelectedEnumValue = patternInjection.AlarmType;
            // The LED shows the instrument's alarm status. The alarm button handler then reads the
            // status again from the instrument instead of from this LED.
            m_btnAlarmGenerationOnOff.LedValue = patternInjection.AlarmGenerationStatus;
            m_tbManualErrorInjectionAmount.Text = string.Format("{0}", patternInjection.AmountOfManualErrors);
            m_cbManualErrorInjectionType.SelectedEnumValue = patternInjection.GetErrorType(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EErrorGenerationMode.emManual);
            m_cbAutoErrorInjectionType.SelectedEnumValue = patternInjection.GetErrorType(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EErrorGenerationMode.emAutomated);
            // The rate is shown in exponential form using the same format as the rate limits in
            // setVirtualKeyboards, so text, minimum and maximum share one notation.
            m_tbAutoErrorInjectionAmount.Text = patternInjection.AutomatedErrorRate.ToString(Ralsanex.Protocol.Services.Presentation.StringManipulations.ExponentialFormatTx);
            m_chkContinuous.Checked = patternInjection.AutomatedErrorContinuousModeStatus;
            m_btnErrorInjectionOnOff.LedValue = patternInjection.AutomatedErrorGenerationStatus;

            // One state variable is reused for each member in turn.
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState s;

            s = patternInjection.GetMemberState("AlarmType");
            setControlsStates(s, m_lblAlarmType, m_cbAlarmType);

            s = patternInjection.GetMemberState("ManualErrorType");
            setControlsStates(s, m_lblManualErrorInjectionType, m_cbManualErrorInjectionType);
            s = patternInjection.GetMemberState("AutomatedErrorType");
            setControlsStates(s, m_lblAutoErrorInjectionType,  m_cbAutoErrorInjectionType);

            s = patternInjection.GetMemberState("AlarmGenerationStatus");
            // Alarm generation has no label, so only the button takes the state.
            setControlsStates(s, m_btnAlarmGenerationOnOff);

            s = patternInjection.GetMemberState("AmountOfManualErrors");
            setControlsStates(s, m_lblManualErrorInjectionAmount, m_tbManualErrorInjectionAmount);

            s = patternInjection.GetMemberState("AutomatedErrorRate");
            setControlsStates(s, m_lblAutoErrorInjectionRate,m_tbAutoErrorInjectionAmount);

            // These three controls expose ObjectState directly instead of going through
            // setControlsStates with a label.
            m_chkContinuous.ObjectState = patternInjection.GetMemberState("AutomatedErrorContinuousModeStatus");
            // The Send button's state comes from the "SendManualError" member, which matches the
            // method name called on click.
            m_btnSend.ObjectState =patternInjection.GetMemberState("SendManualError");
            m_btnErrorInjectionOnOff.ObjectState =patternInjection.GetMemberState("AutomatedErrorGenerationStatus");

        }
        #endregion

        #region Update Members
        /// <summary>
        /// Updates the configuration.
        /// </summary>
        /// <param name="configTx">The config TX.</param>
        private void updateConfiguration(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx configTx)
        {
            // Loading lists first and values second keeps each selection inside the current list.
            loadConfigurationTx(configTx);
            setConfigurationTx(configTx);

            // The base class's shared configuration refresh runs after this page's own controls
            // hold the new values.
            UpdateCommonConfiguration();
        }

        /// <summary>
        /// Updates the injection.
        /// </summary>
        /// <param name="injection">The injection.</param>
        private void updateInjection(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection injection)
        {
            // Same order as updateConfiguration: lists first, then values and states.
            loadInjection(injection);
            setInjection(injection);

        }

        #endregion

        #region NoticeObjectCallbacks
        /// <summary>
        /// Runs on every change the configuration object reports, and rebuilds the configuration
        /// controls from the instrument.
        /// </summary>
        private void m_patternConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try{
            // A notification arriving after the page has been disposed is ignored.
            if(!IsDisposed)
                updateConfiguration((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx)m_patternConfigurationTx.InterfaceInstance);
            }
            catch(System.NullReferenceException)
            {
                //already freed
            }
        }

        /// <summary>
        /// Same pattern as the configuration callback, for the injection object.
        /// </summary>
        private void m_patternInjection_NotifyObjectChanged(object sender, EventArgs e)
        {
            try{
            if(!IsDisposed)
                updateInjection((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance);
            }
            catch(System.NullReferenceException)
            {
                //already freed..
            }
        }
        #endregion 

        #region Virtual keyboard

        /// <summary>
        /// Sets the virtual keyboards.
        /// </summary>
        /// <param name="injection">The injection.</param>

        private void setVirtualKeyboards(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection injection)
        {
            // Manual amount: numeric pad, translated label and title, and the instrument's minimum
            // and maximum for AmountOfManualErrors, passed on as returned.
            m_tbManualErrorInjectionAmount.MaskString = Ralsanex.Protocol.Services.Presentation.StringManipulations.InjectionAmountMask;
            m_tbManualErrorInjectionAmount.EditLabel = ((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
            m_tbManualErrorInjectionAmount.InputDialogTitle = ((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
            m_tbManualErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.NumberPad;
            m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
            m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");
            // The callback runs when the user confirms an entry in the input dialog; it commits
            // the value to the instrument and reports rejection.
            m_tbManualErrorInjectionAmount.ValidationMethod = new Ralsanex.Kernos.UI.VirtualKeyboard.ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);

            // Automated rate: shortcut keyboard, rate mask, and limits read as doubles and
            // formatted in exponential text.
            m_tbAutoErrorInjectionAmount.MaskString = Ralsanex.Protocol.Services.Presentation.StringManipulations.InjectionRateMask;
            m_tbAutoErrorInjectionAmount.EditLabel = ((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
            m_tbAutoErrorInjectionAmount.InputDialogTitle = ((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
            m_tbAutoErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.ShortcutAlt;
            // The casts assume GetMemberMinValue and GetMemberMaxValue return boxed doubles for
            // "AutomatedErrorRate".
            m_tbAutoErrorInjectionAmount.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(Ralsanex.Protocol.Services.Presentation.StringManipulations.ExponentialFormatTx);
            m_tbAutoErrorInjectionAmount.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(Ralsanex.Protocol.Services.Presentation.StringManipulations.ExponentialFormatTx);
            m_tbAutoErrorInjectionAmount.ValidationMethod = new Ralsanex.Kernos.UI.VirtualKeyboard.ValidateFromExternalSourceCallback(autoErrorRateValidateProc);
        }

        /// <summary>
        /// Validates the value of the manual error amount.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="v">The v.</param>
        private void manualErrorAmountValidateProc(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v)
        {
            // The value is checked by writing it to the instrument. A successful parse and write
            // leaves v untouched, so the entry is accepted and already applied.
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;
            try
            {
                // For example "12" becomes 12 and is written. "abc" throws FormatException, and a
                // value the instrument refuses throws COMException; both mark the entry invalid
                // with the same message.
                patternInjection.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
 

        }
        /// <summary>
        /// Validates the value of the automatic error rate.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="v">The v.</param>
        private void autoErrorRateValidateProc(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v)
        {
            // Same commit-as-validation scheme as the manual amount, for the automated rate.
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;
            try
            {
                // For example "1.0E-05" parses to 0.00001 under a culture whose decimal separator
                // is "."; the instrument's refusal surfaces as COMException.
                patternInjection.AutomatedErrorRate = double.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
            catch (System.FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
        }

        #endregion       
        #endregion

        #region Controls Callbacks
        #region Load and Unload methods

        /// <summary>
        /// Loads the page: acquires both instrument objects, wires their notifications, fills every
        /// control once, and restores the user pattern display mode.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
        {
            // The base load runs first, so inherited state such as PageInfo is ready before it is
            // used here.
            base.Page_Load(sender, e);
            
            // The object path is the page path with the suffix appended directly, so PagePath must
            // already end in whatever separator the instrument expects.
            m_patternConfigurationTx = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance, this.PageInfo.PagePath + "Configuration");
            m_patternInjection = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance, this.PageInfo.PagePath + "Injection");

            // Subscriptions are made before the first update, so a change arriving during the
            // initial fill still triggers a refresh.
            m_patternConfigurationTx.NotifyObjectChanged += new EventHandler(m_patternConfigurationTx_NotifyObjectChanged);
            m_patternInjection.NotifyObjectChanged += new EventHandler(m_patternInjection_NotifyObjectChanged);

            // The controls are filled immediately instead of waiting for the first notification.
            updateConfiguration((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx)m_patternConfigurationTx.InterfaceInstance);
            updateInjection((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance);

	    	// The binary display choice for the user pattern number is persisted as a settings
	    	// element and restored into the checkbox here; the override below writes changes back.
	    	m_patternBinarySetting = (Ralsanex.Protocol.Design.Sui.SettingElementBool)GetSettingsElement("PatternTx_UserPatternBinary");
            m_chkPatternNbBinary.Checked = (bool)m_patternBinarySetting.Value;
        }

        #endregion

        #region Events Handles
        #region Configuration
        /// <summary>
        /// Writes the chosen pattern to the instrument. If the instrument refuses it with a
        /// COMException, the whole configuration is reloaded so the combo shows the instrument's
        /// actual pattern again.
        /// </summary>
        protected override void m_cbTestPattern_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx patternConfigurationTx = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx)m_patternConfigurationTx.InterfaceInstance;
            try
            {
                patternConfigurationTx.Pattern = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPattern)m_cbTestPattern.SelectedEnumValue;
                // Runs only after a successful write.
                updateInvertCheckboxText();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateConfiguration(patternConfigurationTx);
            }
        }

        /// <summary>
        /// Writes the checkbox state as the inversion flag; a refused write restores all
        /// configuration controls from the instrument.
        /// </summary>
        protected override void m_chkInvert_Click(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx patternConfigurationTx = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx)m_patternConfigurationTx.InterfaceInstance;

                try
                {

                    patternConfigurationTx.InvertedPatternStatus = m_chkInvert.Checked;
                }
                catch (System.Runtime.InteropServices.COMException)
                {
                    updateConfiguration(patternConfigurationTx);
                }
        }

        /// <summary>
        /// Parses the selected item text back to the index; for example "3" is written as 3. A
        /// refused write reloads the configuration.
        /// </summary>
        protected override void m_cbPatternNb_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx patternConfigurationTx = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternConfigurationTx)m_patternConfigurationTx.InterfaceInstance;
            try
            {
                patternConfigurationTx.CurrentUserPatternIndex = int.Parse(m_cbPatternNb.SelectedItem.ToString());
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateConfiguration(patternConfigurationTx);
            }
        }

        #endregion 

        #region Injection

            #region Alarm Generation
        /// <summary>
        /// Writes the alarm type; a refused write refreshes all injection controls from the
        /// instrument.
        /// </summary>
        protected override void m_cbAlarmType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;

              try
              {
                patternInjection.AlarmType = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPatternAlarmType)m_cbAlarmType.SelectedEnumValue;
              }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

        /// <summary>
        /// Toggles alarm generation from the instrument's own status; for example a current true is
        /// written as false. The LED follows through the next injection update.
        /// </summary>
        protected override void m_btnAlarmGenerationOnOff_Click(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;
            try
            {
                patternInjection.AlarmGenerationStatus = !patternInjection.AlarmGenerationStatus;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

            #endregion 

            #region Manual Generation
        /// <summary>
        /// Sets the error type for manual mode only; the automated mode keeps its own type.
        /// </summary>
        protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;

            try
            {
                patternInjection.SetErrorType(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EErrorGenerationMode.emManual, (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPatternErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

        /// <summary>
        /// Sets the error type for automated mode only, through the same SetErrorType call with
        /// emAutomated.
        /// </summary>
        protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;
            try
            {
                patternInjection.SetErrorType(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EErrorGenerationMode.emAutomated, (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EPatternErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

        /// <summary>
        /// Writes the continuous mode flag from the checkbox; a refused write restores the checkbox
        /// and the rest of the injection controls.
        /// </summary>
        protected override void m_chkContinuous_Click(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;

            try
            {

                patternInjection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

        /// <summary>
        /// Asks the instrument to send manual errors. The amount is not passed here, since it was
        /// committed when the amount entry was validated.
        /// </summary>
        protected override void m_btnSend_Click(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;
            try
            {

                patternInjection.SendManualError();
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

        /// <summary>
        /// Writes the LED state directly. A COMException leads to updateInjection, which resets the
        /// LED from AutomatedErrorGenerationStatus.
        /// </summary>
        protected override void m_btnErrorInjectionOnOff_Click(object sender, EventArgs e)
        {
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection patternInjection = (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IPatternInjection)m_patternInjection.InterfaceInstance;
            try
            {

                patternInjection.AutomatedErrorGenerationStatus = m_btnErrorInjectionOnOff.LedValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateInjection(patternInjection);
            }
        }

            #endregion 
        #endregion


        #endregion
        #endregion

        #region Overrides

            /// <summary>
            /// Extends the base handler so the user pattern display choice is also saved.
            /// </summary>
            protected override void m_chkPatternNbBinary_CheckedChanged(object sender, EventArgs e)
            {
                //The updates from the instrument must be done prior to the Sui update
                base.m_chkPatternNbBinary_CheckedChanged(sender, e);

                // The choice is stored in the settings element that Page_Load read, so it is
                // restored the next time the page loads.
                m_patternBinarySetting.Value = m_chkPatternNbBinary.Checked;
            }
        #endregion

        /// <summary>
        /// This function assigns a string to all the menu customized by the user to allow translation  
        /// </summary>
        public override void LoadStrings()
        {
            // The base strings are loaded first, then this page's added controls get their
            // translated texts. The three Type labels share the "Protocol.Common.Type" key and
            // both On/Off buttons share one key.
            base.LoadStrings();
            m_gbAlarmGeneration.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
            m_lblAlarmType.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
            m_btnAlarmGenerationOnOff.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
            m_gbErrorInjection.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
            m_sepManual.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
            m_lblManualErrorInjectionType.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
            m_lblManualErrorInjectionAmount.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
            m_btnSend.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
            m_sepAuto.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
            m_lblAutoErrorInjectionType.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
            m_lblAutoErrorInjectionRate.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
            m_chkContinuous.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");
            m_btnErrorInjectionOnOff.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
        }

    }
}
