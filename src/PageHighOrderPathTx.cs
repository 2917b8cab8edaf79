/*
 * A Windows Forms page that reads and writes the injection settings of one instrument object:
 * alarm generation, manual and automated error injection, and a trace message with a selectable
 * format. Page_Load requests an InstrumentInterface for the page path plus "Injection", subscribes
 * to its change notification and calls updateInjection, which first fills the combo lists and then
 * selects current values, ranges and control states. Each control handler writes one value
 * straight to the IHopInjection and, when the instrument throws a COMException, reloads the whole
 * page so the controls show the instrument's actual values again. Text entries are written through
 * virtual keyboard validation callbacks, and Dispose unsubscribes and releases the interface.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui.Enum;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Summary description for PageHighOrderPathTx.
    /// </summary>
    public class PageHighOrderPathTx : PageBase8100
    {

        #region GUI Elements
        #region Label
        protected SuiGroupBox8100 m_gbAlarmGeneration;
        protected SuiComboBox8100 m_cbAlarmType;
        protected SuiLabel8100 m_lblAlarmType;

        protected SuiGroupBox8100 m_gbErrorInjection;
        protected SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
        protected SuiCheckBox8100 m_chkContinuous;
        protected SuiLabel8100 m_lblAutoErrorInjectionRate;
        protected SuiComboBox8100 m_cbAutoErrorInjectionType;
        protected SuiLabel8100 m_lblAutoErrorInjectionType;
        protected SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
        protected SuiLabel8100 m_lblManualErrorInjectionAmount;
        protected SuiComboBox8100 m_cbManualErrorInjectionType;
        protected SuiLabel8100 m_lblManualErrorInjectionType;

        protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
        protected SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
        protected SuiButton8100 m_btnSend;
        protected SuiComboBox8100 m_cbFormatSelection;
        protected SuiLabel8100 m_lblFormatSelection;
        private SuiInputTextBox8100 m_tbMessageEntry;
        private SuiCheckBox8100 m_chkTraceEnable;
        protected SuiLabel8100 m_lblMessageEntry;
        #endregion
        #region Group F/B
        private SuiGroupBox8100 m_gbJ1Trace;
        #endregion
        #region Display Panel
        #endregion
        #region Misc.
        private XSeparator m_sepManual;
        private XSeparator m_sepAuto;
        #endregion
        #region Unaffiliated
        #endregion
        #endregion

        /// <summary>
        /// Instrument handle for this page's injection object, null until Page_Load runs; every
        /// handler casts its InterfaceInstance to IHopInjection, and Dispose releases it only when
        /// it was obtained.
        /// </summary>
        Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_hopInjection;

        #region Construction & Destruction
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer constructor; it does not pass a top folder or page position to the base class.
        /// </summary>
        public PageHighOrderPathTx()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        /// <summary>
        /// Runtime constructor; only the controls are built here, and the instrument connection is
        /// made later in Page_Load.
        /// </summary>
        public PageHighOrderPathTx(TopFolder topFolderInstance, UInt32 PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();
        }
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources are released only on an explicit Dispose call, not on the
            // finalizer path.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_hopInjection != null)
                {
                    // Unsubscribing before the release keeps a late notification from calling
                    // updateInjection on this page; removing a newly built delegate works because
                    // delegates compare equal by target and method.
                    m_hopInjection.NotifyObjectChanged -= new EventHandler(m_hopInjection_NotifyObjectChanged);
                    // Pairs with InstrumentInterface.Request in Page_Load.
                    InstrumentInterface.Release(m_hopInjection);
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region GUI Generated Code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbAlarmGeneration = new SuiGroupBox8100();
            this.m_btnAlarmGenerationOnOff = new SuiLedButton8100();
            this.m_lblAlarmType = new SuiLabel8100();
            this.m_cbAlarmType = new SuiComboBox8100();
            this.m_gbErrorInjection = new SuiGroupBox8100();
            this.m_sepAuto = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_sepManual = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_lblManualErrorInjectionType = new SuiLabel8100();
            this.m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
            this.m_btnSend = new SuiButton8100();
            this.m_lblManualErrorInjectionAmount = new SuiLabel8100();
            this.m_btnAutoErrorInjectionOnOff = new SuiLedButton8100();
            this.m_lblAutoErrorInjectionType = new SuiLabel8100();
            this.m_tbAutoErrorInjectionRate = new SuiInputTextBox8100();
            this.m_chkContinuous = new SuiCheckBox8100();
            this.m_lblAutoErrorInjectionRate = new SuiLabel8100();
            this.m_cbAutoErrorInjectionType = new SuiComboBox8100();
            this.m_cbManualErrorInjectionType = new SuiComboBox8100();
            this.m_gbJ1Trace = new SuiGroupBox8100();
            this.m_chkTraceEnable = new SuiCheckBox8100();
            this.m_tbMessageEntry = new SuiInputTextBox8100();
            this.m_lblMessageEntry = new SuiLabel8100();
            this.m_lblFormatSelection = new SuiLabel8100();
            this.m_cbFormatSelection = new SuiComboBox8100();
            this.m_gbAlarmGeneration.SuspendLayout();
            this.m_gbErrorInjection.SuspendLayout();
            this.m_gbJ1Trace.SuspendLayout();
            this.SuspendLayout();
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
            // m_gbAlarmGeneration
            // 
            this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmGenerationOnOff);
            this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
            this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
            this.m_gbAlarmGeneration.Location = new System.Drawing.Point(4, 24);
            this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
            this.m_gbAlarmGeneration.Size = new System.Drawing.Size(420, 64);
            this.m_gbAlarmGeneration.TabIndex = 1;
            this.m_gbAlarmGeneration.TabStop = false;
            this.m_gbAlarmGeneration.Text = "Alarm Generation";
            // 
            // m_btnAlarmGenerationOnOff
            // 
            this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(320, 28);
            this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
            this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnAlarmGenerationOnOff.TabIndex = 2;
            this.m_btnAlarmGenerationOnOff.Text = "On/Off";
            this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
            // 
            // m_lblAlarmType
            // 
            this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmType.Name = "m_lblAlarmType";
            this.m_lblAlarmType.Size = new System.Drawing.Size(128, 16);
            this.m_lblAlarmType.TabIndex = 0;
            this.m_lblAlarmType.Text = "Type";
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
            this.m_cbAlarmType.Size = new System.Drawing.Size(136, 21);
            this.m_cbAlarmType.TabIndex = 1;
            this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
            // 
            // m_gbErrorInjection
            // 
            this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
            this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorInjectionOnOff);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
            this.m_gbErrorInjection.Location = new System.Drawing.Point(4, 96);
            this.m_gbErrorInjection.Name = "m_gbErrorInjection";
            this.m_gbErrorInjection.Size = new System.Drawing.Size(420, 140);
            this.m_gbErrorInjection.TabIndex = 2;
            this.m_gbErrorInjection.TabStop = false;
            this.m_gbErrorInjection.Text = "Error Injection";
            // 
            // m_sepAuto
            // 
            this.m_sepAuto.Location = new System.Drawing.Point(12, 76);
            this.m_sepAuto.Name = "m_sepAuto";
            this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepAuto.Size = new System.Drawing.Size(400, 16);
            this.m_sepAuto.TabIndex = 6;
            this.m_sepAuto.Text = "Automated";
            // 
            // m_sepManual
            // 
            this.m_sepManual.Location = new System.Drawing.Point(12, 16);
            this.m_sepManual.Name = "m_sepManual";
            this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepManual.Size = new System.Drawing.Size(400, 16);
            this.m_sepManual.TabIndex = 0;
            this.m_sepManual.Text = "Manual";
            // 
            // m_lblManualErrorInjectionType
            // 
            this.m_lblManualErrorInjectionType.Location = new System.Drawing.Point(16, 32);
            this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
            this.m_lblManualErrorInjectionType.Size = new System.Drawing.Size(100, 16);
            this.m_lblManualErrorInjectionType.TabIndex = 1;
            this.m_lblManualErrorInjectionType.Tag = "";
            this.m_lblManualErrorInjectionType.Text = "Type";
            // 
            // m_tbManualErrorInjectionAmount
            // 
            this.m_tbManualErrorInjectionAmount.EditLabel = "";
            this.m_tbManualErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.AlphaNumeric;
            this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 48);
            this.m_tbManualErrorInjectionAmount.MaskFormat = "0.00E-00";
            this.m_tbManualErrorInjectionAmount.MaskString = "";
            this.m_tbManualErrorInjectionAmount.MaxCharCount = 256;
            this.m_tbManualErrorInjectionAmount.MaxLength = 32000;
            this.m_tbManualErrorInjectionAmount.MaxValue = null;
            this.m_tbManualErrorInjectionAmount.MinCharCount = 0;
            this.m_tbManualErrorInjectionAmount.MinValue = null;
            this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
            this.m_tbManualErrorInjectionAmount.SettingElement = null;
            this.m_tbManualErrorInjectionAmount.Size = new System.Drawing.Size(56, 21);
            this.m_tbManualErrorInjectionAmount.TabIndex = 4;
            this.m_tbManualErrorInjectionAmount.Text = "";
            this.m_tbManualErrorInjectionAmount.ValidationMethod = null;
            // 
            // m_btnSend
            // 
            this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnSend.Location = new System.Drawing.Point(320, 44);
            this.m_btnSend.Name = "m_btnSend";
            this.m_btnSend.Size = new System.Drawing.Size(88, 28);
            this.m_btnSend.TabIndex = 5;
            this.m_btnSend.Text = "Send";
            this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnSend.Click += new System.EventHandler(this.m_btnSend_Click);
            // 
            // m_lblManualErrorInjectionAmount
            // 
            this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 32);
            this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
            this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(52, 16);
            this.m_lblManualErrorInjectionAmount.TabIndex = 3;
            this.m_lblManualErrorInjectionAmount.Text = "Amount";
            // 
            // m_btnAutoErrorInjectionOnOff
            // 
            this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
            this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
            this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAutoErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(320, 104);
            this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
            this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
            this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
            this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
            // 
            // m_lblAutoErrorInjectionType
            // 
            this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(16, 92);
            this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
            this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(100, 16);
            this.m_lblAutoErrorInjectionType.TabIndex = 7;
            this.m_lblAutoErrorInjectionType.Tag = "";
            this.m_lblAutoErrorInjectionType.Text = "Type";
            // 
            // m_tbAutoErrorInjectionRate
            // 
            this.m_tbAutoErrorInjectionRate.EditLabel = "";
            this.m_tbAutoErrorInjectionRate.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.AlphaNumeric;
            this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 108);
            this.m_tbAutoErrorInjectionRate.MaskFormat = "0.00E-00";
            this.m_tbAutoErrorInjectionRate.MaskString = "";
            this.m_tbAutoErrorInjectionRate.MaxCharCount = 256;
            this.m_tbAutoErrorInjectionRate.MaxLength = 32000;
            this.m_tbAutoErrorInjectionRate.MaxValue = null;
            this.m_tbAutoErrorInjectionRate.MinCharCount = 0;
            this.m_tbAutoErrorInjectionRate.MinValue = null;
            this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
            this.m_tbAutoErrorInjectionRate.SettingElement = null;
            this.m_tbAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 21);
            this.m_tbAutoErrorInjectionRate.TabIndex = 10;
            this.m_tbAutoErrorInjectionRate.Text = "";
            this.m_tbAutoErrorInjectionRate.ValidationMethod = null;
            // 
            // m_chkContinuous
            // 
            this.m_chkContinuous.Location = new System.Drawing.Point(188, 108);
            this.m_chkContinuous.Name = "m_chkContinuous";
            this.m_chkContinuous.SettingElement = null;
            this.m_chkContinuous.Size = new System.Drawing.Size(120, 24);
            this.m_chkContinuous.TabIndex = 11;
            this.m_chkContinuous.Text = "Continuous";
            this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
            // 
            // m_lblAutoErrorInjectionRate
            // 
            this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 92);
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
            this.m_cbAutoErrorInjectionType.Location = new System.Drawing.Point(16, 108);
            this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
            this.m_cbAutoErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbAutoErrorInjectionType.SettingElement = null;
            this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(104, 21);
            this.m_cbAutoErrorInjectionType.TabIndex = 8;
            this.m_cbAutoErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbAutoErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAutoErrorInjectionType_SelectionChangeCommitted);
            // 
            // m_cbManualErrorInjectionType
            // 
            this.m_cbManualErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbManualErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbManualErrorInjectionType.IntegralHeight = false;
            this.m_cbManualErrorInjectionType.ItemHeight = 15;
            this.m_cbManualErrorInjectionType.ListItemHeight = 28;
            this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(16, 48);
            this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
            this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbManualErrorInjectionType.SettingElement = null;
            this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(104, 21);
            this.m_cbManualErrorInjectionType.TabIndex = 2;
            this.m_cbManualErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
            // 
            // m_gbJ1Trace
            // 
            this.m_gbJ1Trace.Controls.Add(this.m_chkTraceEnable);
            this.m_gbJ1Trace.Controls.Add(this.m_tbMessageEntry);
            this.m_gbJ1Trace.Controls.Add(this.m_lblMessageEntry);
            this.m_gbJ1Trace.Controls.Add(this.m_lblFormatSelection);
            this.m_gbJ1Trace.Controls.Add(this.m_cbFormatSelection);
            this.m_gbJ1Trace.Location = new System.Drawing.Point(428, 24);
            this.m_gbJ1Trace.Name = "m_gbJ1Trace";
            this.m_gbJ1Trace.Size = new System.Drawing.Size(208, 160);
            this.m_gbJ1Trace.TabIndex = 3;
            this.m_gbJ1Trace.TabStop = false;
            this.m_gbJ1Trace.Text = "J1 Trace";
            // 
            // m_chkTraceEnable
            // 
            this.m_chkTraceEnable.Location = new System.Drawing.Point(12, 128);
            this.m_chkTraceEnable.Name = "m_chkTraceEnable";
            this.m_chkTraceEnable.SettingElement = null;
            this.m_chkTraceEnable.Size = new System.Drawing.Size(152, 28);
            this.m_chkTraceEnable.TabIndex = 4;
            this.m_chkTraceEnable.Text = "Enable Trace";
            this.m_chkTraceEnable.Click += new System.EventHandler(this.m_chkTraceEnable_Click);
            // 
            // m_tbMessageEntry
            // 
            this.m_tbMessageEntry.EditLabel = "";
            this.m_tbMessageEntry.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.AlphaNumeric;
            this.m_tbMessageEntry.Location = new System.Drawing.Point(12, 76);
            this.m_tbMessageEntry.MaskFormat = "0.00E-00";
            this.m_tbMessageEntry.MaskString = "";
            this.m_tbMessageEntry.MaxCharCount = 256;
            this.m_tbMessageEntry.MaxLength = 32000;
            this.m_tbMessageEntry.MaxValue = null;
            this.m_tbMessageEntry.MinCharCount = 0;
            this.m_tbMessageEntry.MinValue = null;
            this.m_tbMessageEntry.Multiline = true;
            this.m_tbMessageEntry.Name = "m_tbMessageEntry";
            this.m_tbMessageEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbMessageEntry.SettingElement = null;
            this.m_tbMessageEntry.Size = new System.Drawing.Size(188, 48);
            this.m_tbMessageEntry.TabIndex = 3;
            this.m_tbMessageEntry.Text = "";
            this.m_tbMessageEntry.ValidationMethod = null;
            // 
            // m_lblMessageEntry
            // 
            this.m_lblMessageEntry.Location = new System.Drawing.Point(12, 60);
            this.m_lblMessageEntry.Name = "m_lblMessageEntry";
            this.m_lblMessageEntry.Size = new System.Drawing.Size(128, 16);
            this.m_lblMessageEntry.TabIndex = 2;
            this.m_lblMessageEntry.Text = "Message";
            // 
            // m_lblFormatSelection
            // 
            this.m_lblFormatSelection.Location = new System.Drawing.Point(12, 16);
            this.m_lblFormatSelection.Name = "m_lblFormatSelection";
            this.m_lblFormatSelection.Size = new System.Drawing.Size(128, 16);
            this.m_lblFormatSelection.TabIndex = 0;
            this.m_lblFormatSelection.Text = "Format";
            // 
            // m_cbFormatSelection
            // 
            this.m_cbFormatSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbFormatSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFormatSelection.IntegralHeight = false;
            this.m_cbFormatSelection.ItemHeight = 15;
            this.m_cbFormatSelection.ListItemHeight = 28;
            this.m_cbFormatSelection.Location = new System.Drawing.Point(12, 32);
            this.m_cbFormatSelection.Name = "m_cbFormatSelection";
            this.m_cbFormatSelection.SelectedIndexNoEvent = -1;
            this.m_cbFormatSelection.SettingElement = null;
            this.m_cbFormatSelection.Size = new System.Drawing.Size(136, 21);
            this.m_cbFormatSelection.TabIndex = 1;
            this.m_cbFormatSelection.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbFormatSelection.SelectionChangeCommitted += new System.EventHandler(this.m_cbFormatSelection_SelectionChangeCommitted);
            // 
            // PageHighOrderPathTx
            // 
            this.Controls.Add(this.m_gbJ1Trace);
            this.Controls.Add(this.m_gbErrorInjection);
            this.Controls.Add(this.m_gbAlarmGeneration);
            this.Name = "PageHighOrderPathTx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
            this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
            this.Controls.SetChildIndex(this.m_gbJ1Trace, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbAlarmGeneration.ResumeLayout(false);
            this.m_gbErrorInjection.ResumeLayout(false);
            this.m_gbJ1Trace.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Update Display
        /// <summary>
        /// Fills the four combo boxes with the entries the instrument reports as available, passing
        /// each list, its enum type, the SonetSdh translator and a translation key base to
        /// FillFromList.
        /// </summary>
        private void loadInjection(IHopInjection injection)
        {
            StringBuilder errorKeyBase = new StringBuilder("SonetSdh.Errors.Hop");
            StringBuilder alarmKeyBase = new StringBuilder("SonetSdh.Alarms.Hop");
            // The key base depends on the page path: an SDH path keeps "SonetSdh.Errors.Hop",
            // while any other path becomes "SonetSdh.Errors.Hop.Sonet" (and likewise for alarms).
            if (!DataPathBuilder.IsSdh(PageInfo.PagePath))
            {
                errorKeyBase.Append(".Sonet");
                alarmKeyBase.Append(".Sonet");
            }

            // LOAD ALARM TYPE COMBO
            IAlarmTypeList alarmList = injection.GetAvailableAlarmTypes();
            // Instance is cast to Application8100 to reach SonetSdhTranslator; the cast throws
            // InvalidCastException if Instance is another type.
            m_cbAlarmType.FillFromList
                (alarmList, typeof(EPathAlarmType),
                 ((Application8100)(Instance)).SonetSdhTranslator, alarmKeyBase.ToString());

            // LOAD MANUAL ERROR INJECTION TYPE COMBO
            IErrorTypeList errorListManual =
                injection.GetAvailableErrorTypes(EErrorGenerationMode.eManual);
            // Manual and automatic error lists are requested separately, so the two type combos
            // can offer different items while sharing one enum type and key base.
            m_cbManualErrorInjectionType.FillFromList
                (errorListManual, typeof(EPathErrorType), 
                ((Application8100)Instance).SonetSdhTranslator, errorKeyBase.ToString());

            // LOAD AUTOMATED ERROR INJECTION TYPE COMBO
            IErrorTypeList errorListAuto =
                injection.GetAvailableErrorTypes(EErrorGenerationMode.eAutomatic);
            m_cbAutoErrorInjectionType.FillFromList
                (errorListAuto, typeof(EPathErrorType), 
                ((Application8100)Instance).SonetSdhTranslator, errorKeyBase.ToString());

            // LOAD TRACE FORMAT COMBO
            ITraceFormatList traceFormats = injection.GetAvailableTraceFormats();
            // Trace formats use a fixed key that does not change between SDH and SONET.
            m_cbFormatSelection.FillFromList
                (traceFormats, typeof(ETraceFormat),
                ((Application8100)Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");
        }
        /// <summary>
        /// Shows the instrument's current values and applies each member's EObjectState;
        /// updateInjection runs it after loadInjection, so the combos already hold the items the
        /// values are selected from.
        /// </summary>
        private void setInjection(IHopInjection injection)
        {
            // Keyboard ranges are set first because they come from the instrument's current state;
            // the trace length limits, for example, depend on the current trace format.
            setVirtualKeyboards(injection);

            // SET ALARM GENERATION CONTROLS
            m_cbAlarmType.SelectedEnumValue = injection.AlarmType;
            // Member states are looked up by name, so each string must match the instrument's
            // member name exactly.
            EObjectState state = injection.GetMemberState("AlarmType");
            // setControlsStates receives the input control together with its label, so both
            // reflect the member's state.
            setControlsStates(state, 
                              m_cbAlarmType,
                              m_lblAlarmType);

            // LED buttons and check boxes have no label and take the member state directly through
            // ObjectState.
            m_btnAlarmGenerationOnOff.LedValue = injection.AlarmGenerationStatus;
            m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("AlarmGenerationStatus");

            // SET INSERT ERROR CONTROLS
            m_cbManualErrorInjectionType.SelectedEnumValue =
                injection.GetErrorType(EErrorGenerationMode.eManual);
            state = injection.GetMemberState("ManualErrorType");
            setControlsStates(state,
                              m_cbManualErrorInjectionType,
                              m_lblManualErrorInjectionType);

            m_cbAutoErrorInjectionType.SelectedEnumValue =
                injection.GetErrorType(EErrorGenerationMode.eAutomatic);
            state = injection.GetMemberState("AutomatedErrorType");
            setControlsStates(state,
                              m_cbAutoErrorInjectionType,
                              m_lblAutoErrorInjectionType);

            // The amount is shown as a plain integer string, the same form
            // manualErrorAmountValidateProc parses back with Int32.Parse.
            m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();
            state = injection.GetMemberState("AmountOfManualErrors");
            setControlsStates(state,
                              m_tbManualErrorInjectionAmount,
                              m_lblManualErrorInjectionAmount);


            // The rate uses ExponentialFormatTx, the same format setVirtualKeyboards uses for the
            // rate's minimum and maximum.
            m_tbAutoErrorInjectionRate.Text =
                injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
            state = injection.GetMemberState("AutomatedErrorRate");
            setControlsStates(state,
                              m_tbAutoErrorInjectionRate,
                              m_lblAutoErrorInjectionRate);

            m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;
            m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

            m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;
            m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");

            // The Send button carries no value, only the state of the SendManualError member.
            m_btnSend.ObjectState = injection.GetMemberState("SendManualError");

            // SET TRACE CONTROLS
            m_tbMessageEntry.Text = injection.GetTrace(injection.TraceFormat);
            String memberString;
            // e16Byte maps to "Trace16"; every other format maps to "Trace64". setVirtualKeyboards
            // chooses the member the same way, and the two must stay in step.
            if (injection.TraceFormat == ETraceFormat.e16Byte)
                memberString = "Trace16";
            else
                memberString =  "Trace64";
            state = injection.GetMemberState(memberString);
            setControlsStates(state,
                              m_tbMessageEntry,
                              m_lblMessageEntry);

            m_cbFormatSelection.SelectedEnumValue = injection.TraceFormat;
            state = injection.GetMemberState("TraceFormat");
            setControlsStates(state,
                              m_cbFormatSelection,
                              m_lblFormatSelection);

            m_chkTraceEnable.Checked = injection.TraceStatus;
            m_chkTraceEnable.ObjectState = injection.GetMemberState("TraceStatus");
        }
        /// <summary>
        /// Configures the on-screen input for the amount, rate and trace boxes: mask, translated
        /// label and title, keyboard type, validation callback and limits taken from the
        /// instrument. Derived pages may override it.
        /// </summary>
        protected virtual void setVirtualKeyboards(IHopInjection injection) 
        {
            // MANUAL ERROR AMOUNT
            m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
            m_tbManualErrorInjectionAmount.EditLabel =
                ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
            m_tbManualErrorInjectionAmount.InputDialogTitle =
                ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
            m_tbManualErrorInjectionAmount.KeyboardType =
                Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.DecimalNumeric;
            m_tbManualErrorInjectionAmount.ValidationMethod =
                new Ralsanex.Kernos.UI.VirtualKeyboard.ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);
            // Amount limits are passed through as the objects the instrument returns, while rate
            // limits are converted to formatted strings.
            m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
            m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");

            // AUTOMATED ERROR RATE
            m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;

            m_tbAutoErrorInjectionRate.EditLabel =
                ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");

            m_tbAutoErrorInjectionRate.InputDialogTitle =
                ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");

            m_tbAutoErrorInjectionRate.KeyboardType =
                Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.ScientificNumeric;

            m_tbAutoErrorInjectionRate.ValidationMethod =
                new Ralsanex.Kernos.UI.VirtualKeyboard.ValidateFromExternalSourceCallback(autoErrorRateValidateProc);

            // The unboxing cast needs the returned object to be a boxed Double; any other boxed
            // type throws InvalidCastException.
            m_tbAutoErrorInjectionRate.MinValue =
                ((Double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);

            m_tbAutoErrorInjectionRate.MaxValue =
                ((Double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);


            // TRACE
            m_tbMessageEntry.MaskString = "";
            m_tbMessageEntry.EditLabel =
                ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterTraceMessage");

            m_tbMessageEntry.InputDialogTitle =
                ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.TraceMessage");

            m_tbMessageEntry.ValidationMethod =
                new Ralsanex.Kernos.UI.VirtualKeyboard.ValidateFromExternalSourceCallback(messageValidateProc);

            String memberString;
            if (injection.TraceFormat == ETraceFormat.e16Byte)
                memberString = "Trace16";
            else
                memberString = "Trace64";
            // Character limits follow the current format, so a 16-byte format takes Trace16's
            // limits; the cast needs a boxed Int32.
            m_tbMessageEntry.MinCharCount = (Int32)injection.GetMemberMinValue(memberString);
            m_tbMessageEntry.MaxCharCount = (Int32)injection.GetMemberMaxValue(memberString);

        }
        /// <summary>
        /// Full refresh of lists and values, used on page load, after every rejected write and on
        /// each change notification.
        /// </summary>
        private void updateInjection(IHopInjection injection)
        {
            loadInjection(injection);
            setInjection(injection);
        }
        #endregion

        #region SUI DataManager Event Handlers

        /// <summary>
        /// The base Page_Load runs first so PageInfo.PagePath is available for building the request
        /// path.
        /// </summary>
        protected override void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);
            m_hopInjection = InstrumentInterface.Request
                (((Application8100)Instance).InstrumentInstance, PageInfo.PagePath + "Injection");
            // The subscription is made before the first refresh, so later changes on the
            // instrument also reach updateInjection.
            m_hopInjection.NotifyObjectChanged += new EventHandler(m_hopInjection_NotifyObjectChanged);
            updateInjection((IHopInjection)m_hopInjection.InterfaceInstance);
        }
        #endregion

        #region Events
        #region Alarm Generation
        /// <summary>
        /// Writes the inverse of the status read from the instrument; the LED is not set here and
        /// changes only when the page is refreshed.
        /// </summary>
        private void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.AlarmGenerationStatus = !injection.AlarmGenerationStatus;
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                // A rejected write reloads the whole page so every control shows the instrument's
                // real state; exceptions other than COMException propagate.
                updateInjection(injection);
            }
        }
        #endregion
        #region Error Injection
        /// <summary>
        /// SendManualError takes no arguments, so it relies on the type and amount already written
        /// to the instrument through the combo box and the amount validation callback.
        /// </summary>
        private void m_btnSend_Click(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.SendManualError();
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        private void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        /// <summary>
        /// Writes the check box's current Checked value rather than toggling the instrument value
        /// as the LED buttons do.
        /// </summary>
        private void m_chkContinuous_Click(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
            }
            catch(System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        #endregion
        #region Trace
        /// <summary>
        /// Same pattern as the Continuous box: the Checked value is written to TraceStatus, and a
        /// COMException triggers a full reload.
        /// </summary>
        private void m_chkTraceEnable_Click(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.TraceStatus = m_chkTraceEnable.Checked;
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        #endregion
        #region Combo Boxes
        /// <summary>
        /// The selected enum value is cast to EPathAlarmType and written; a rejected value reloads
        /// the page so the combo returns to the instrument's setting.
        /// </summary>
        private void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.AlarmType = (EPathAlarmType)m_cbAlarmType.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        protected void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                // The generation mode argument decides which of the two error types is written;
                // the automatic handler below differs only in this argument and its combo box.
                injection.SetErrorType
                    (EErrorGenerationMode.eManual,
                     (EPathErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        protected void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.SetErrorType
                    (EErrorGenerationMode.eAutomatic,
                     (EPathErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        /// <summary>
        /// A new format also changes which trace member applies, so the message text and its
        /// character limits are updated only when the page is next refreshed.
        /// </summary>
        protected void m_cbFormatSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.TraceFormat = (ETraceFormat)m_cbFormatSelection.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                updateInjection(injection);
            }
        }
        #endregion
        #region Async Notification
        /// <summary>
        /// Called when the instrument object reports a change; it rebuilds the whole page from the
        /// instrument.
        /// </summary>
        void m_hopInjection_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // The IsDisposed check keeps a notification that arrives after disposal from
                // touching controls that are already gone.
                if (!IsDisposed)
                    updateInjection((IHopInjection)m_hopInjection.InterfaceInstance);
            }
            catch (System.NullReferenceException)
            {
                // instrument interface has become disconnected underneath us
            }
        }
        #endregion Async Notification
        #region Input Validation
        /// <summary>
        /// Called by the virtual keyboard when an amount is entered. The assignment itself is the
        /// check: the instrument refuses values it cannot accept with a COMException, and that
        /// becomes a validation error. An entry that does not parse (FormatException, or
        /// OverflowException for the amount) is marked invalid the same way.
        /// </summary>
        protected void manualErrorAmountValidateProc(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v)
        {
            // The interface is read when the callback runs, not captured when the keyboard opened.
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                // For example "100" writes 100, "1.5" raises FormatException, and "3000000000"
                // exceeds Int32 and raises OverflowException.
                injection.AmountOfManualErrors = Int32.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                // Every failure sets the same fixed English message, not a translated string.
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
        /// Validates the automated rate by writing it; Double.Parse accepts exponent notation, so
        /// "1.00E-05" writes 0.00001, and an unparsable entry becomes a FormatException.
        /// </summary>
        protected void autoErrorRateValidateProc(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException exc)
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
        /// <summary>
        /// Validates a trace message by writing it for the format current at the time of entry;
        /// only a COMException from the instrument marks it invalid.
        /// </summary>
        protected void messageValidateProc(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v)
        {
            IHopInjection injection = (IHopInjection)m_hopInjection.InterfaceInstance;
            try
            {
                // An empty entry is written as an empty string, since the check lies with the
                // instrument and the box's character limits.
                injection.SetTrace(injection.TraceFormat, v.EnteredValue.ToString());
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }
        #endregion Input Validation
        #endregion Events
        #region String Loading
        /// <summary>
        /// Replaces the designer's English text with translated strings; general labels come from
        /// ProtocolTranslator and the trace group from the SonetSdh translator.
        /// </summary>
        public override void LoadStrings()
        {
            m_gbAlarmGeneration.Text = Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
            m_btnAlarmGenerationOnOff.Text = Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
            m_lblAlarmType.Text = Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
            m_gbErrorInjection.Text = Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
            m_sepAuto.Text = Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
            m_sepManual.Text = Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
            m_lblManualErrorInjectionType.Text = Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
            m_btnSend.Text = Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
            m_lblManualErrorInjectionAmount.Text = Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
            m_btnAutoErrorInjectionOnOff.Text = Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
            m_lblAutoErrorInjectionType.Text = Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
            m_chkContinuous.Text = Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");
            m_lblAutoErrorInjectionRate.Text = Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
            // The trace labels use the Application8100 translator, so this cast has the same
            // requirement as in loadInjection.
            m_gbJ1Trace.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.J1Trace");
            m_chkTraceEnable.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.EnableTrace");
            m_lblMessageEntry.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Message");
            m_lblFormatSelection.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Format");
        }
        #endregion String Loading
    }
}
