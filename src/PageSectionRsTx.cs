/*
 * Shows and edits a regenerator-section injection object on the instrument. Page_Load requests it
 * under the page path, subscribes to its change notification and runs updateInjection. That call
 * refills the drop-down lists from what the instrument offers, then copies values, member states
 * and input limits onto the controls. Each click or committed selection writes one member back
 * and, on a COMException, calls setInjection to show the instrument's values again. Typed amounts,
 * rates and trace messages reach the instrument through validation callbacks instead. All of these
 * share only the m_rsInjection handle, which Dispose unsubscribes and releases.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
    using Ralsanex.Kernos.UI.Controls.Win;
    using Ralsanex.Kernos.UI.VirtualKeyboard;
    using Ralsanex.Protocol.Design.Sui;
    using Ralsanex.Protocol.Services.Presentation;
    using Ralsanex.Protocol.SonetSdh.Instrument8100;
    using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Transmit page for the regenerator section: alarm generation, manual and automated error
    /// injection, and the J0 trace, all backed by the instrument object that Page_Load requests.
    /// </summary>
    public class PageSectionRsTx : PageBase8100
    {
        #region Designer Controls & Variables

        /// <summary>
        /// The controls below are created, placed and wired to their handlers in
        /// InitializeComponent. LoadStrings later replaces their designer texts, and
        /// setVirtualKeyboards replaces their input settings.
        /// </summary>
        protected SuiGroupBox8100 m_gbAlarmGeneration;
        protected SuiComboBox8100 m_cbAlarmType;
        protected SuiLabel8100 m_lblAlarmType;
        protected SuiGroupBox8100 m_gbErrorInjection;
        protected SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
        protected SuiLabel8100 m_lblManualErrorInjectionAmount;
        protected SuiComboBox8100 m_cbManualErrorInjectionType;
        protected SuiLabel8100 m_lblManualErrorInjectionType;
        protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
        protected SuiButton8100 m_btnSend;
        protected SuiGroupBox8100 m_gbJ0Trace;
        protected SuiComboBox8100 m_cbFormatSelection;
        protected SuiLabel8100 m_lblFormatSelection;
        protected SuiLabel8100 m_lblMessageEntry;
        protected SuiInputTextBox8100 m_tbMessageEntry;
        protected SuiCheckBox8100 m_chkTraceEnable;
        protected XSeparator m_sepManual;
        protected XSeparator m_sepAuto;
        protected SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
        protected SuiCheckBox8100 m_chkContinuous;
        protected SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
        protected SuiLabel8100 m_lblAutoErrorInjectionRate;
        protected SuiComboBox8100 m_cbAutoErrorInjectionType;
        protected SuiLabel8100 m_lblAutoErrorInjectionType;
        /// <summary>
        /// Handle to the instrument object, assigned in Page_Load. Every handler and validation
        /// callback dereferences it directly, so they depend on Page_Load having assigned it.
        /// </summary>
        private InstrumentInterface m_rsInjection;
        private Container components = null;

        /// <summary>
        /// Both constructors only build the controls. Neither touches the instrument, which is
        /// bound later in Page_Load.
        /// </summary>
        public PageSectionRsTx()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Designer-time construction uses the parameterless constructor. This one binds the page
        /// to its folder and position.
        /// </summary>
        public PageSectionRsTx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Releases designer components and the instrument handle obtained in Page_Load.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed resources, including the instrument handle, are released only on the
            // disposing path. With disposing false the call goes straight to base.Dispose.
            if (disposing)
            {
                if (this.components != null)
                {
                    this.components.Dispose();
                }
                // Detach the handler before releasing the interface so the instrument no longer
                // calls back into a page that is being torn down. Request in Page_Load and Release
                // here must stay paired.
                if (this.m_rsInjection != null)
                {
                    this.m_rsInjection.NotifyObjectChanged -= new EventHandler(this.m_rsInjection_NotifyObjectChanged);
                    InstrumentInterface.Release(m_rsInjection);
                }
            }

            // The base class is disposed last, after the handler is detached and the handle
            // released.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the control tree: it creates the controls, sets their designer defaults and wires
        /// each Click or SelectionChangeCommitted handler below. Layout is suspended on the three
        /// group boxes and the page while properties are set, and resumed at the end.
        /// m_bttnPanelConfig and m_SepTitle are not created here, only named and reordered, so they
        /// must already exist from the base class. Each SetChildIndex call moves its control to
        /// index 0, so the last one called, m_bttnPanelConfig, ends frontmost. Behind it come
        /// m_SepTitle and then the three group boxes in reverse call order.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbAlarmGeneration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_btnAlarmGenerationOnOff = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLedButton8100();
            this.m_cbAlarmType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblAlarmType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbErrorInjection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_sepAuto = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_sepManual = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_lblManualErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbManualErrorInjectionAmount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_btnSend = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiButton8100();
            this.m_lblManualErrorInjectionAmount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbManualErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblAutoErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbAutoErrorInjectionRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_lblAutoErrorInjectionRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_btnAutoErrorInjectionOnOff = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLedButton8100();
            this.m_cbAutoErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_chkContinuous = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_gbJ0Trace = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_chkTraceEnable = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_tbMessageEntry = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_lblMessageEntry = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbFormatSelection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblFormatSelection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbAlarmGeneration.SuspendLayout();
            this.m_gbErrorInjection.SuspendLayout();
            this.m_gbJ0Trace.SuspendLayout();
            this.SuspendLayout();
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            this.m_bttnPanelConfig.TabIndex = 256;
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // m_gbAlarmGeneration
            // 
            this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmGenerationOnOff);
            this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
            this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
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
            this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAlarmGenerationOnOff.LedShape = Kernos.UI.Controls.Win.XLedShape.Ellipse;
            this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(320, 28);
            this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
            this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnAlarmGenerationOnOff.TabIndex = 2;
            this.m_btnAlarmGenerationOnOff.Text = "On/Off";
            this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAlarmGenerationOnOff.Click += new EventHandler(this.m_btnAlarmGenerationOnOff_Click);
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
            this.m_cbAlarmType.SelectionChangeCommitted += new EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
            //
            // m_lblAlarmType
            // 
            this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmType.Name = "m_lblAlarmType";
            this.m_lblAlarmType.Size = new System.Drawing.Size(128, 16);
            this.m_lblAlarmType.TabIndex = 0;
            this.m_lblAlarmType.Text = "Type";
            //
            // m_gbErrorInjection
            // 
            this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
            this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorInjectionOnOff);
            this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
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
            this.m_tbManualErrorInjectionAmount.MaxCharCount = 0x100;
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
            this.m_btnSend.Click += new EventHandler(this.m_btnSend_Click);
            //
            // m_lblManualErrorInjectionAmount
            // 
            this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 32);
            this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
            this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(52, 16);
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
            this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(16, 48);
            this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
            this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbManualErrorInjectionType.SettingElement = null;
            this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(104, 21);
            this.m_cbManualErrorInjectionType.TabIndex = 2;
            this.m_cbManualErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
            //
            // m_lblAutoErrorInjectionType
            // 
            this.m_lblAutoErrorInjectionType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.m_tbAutoErrorInjectionRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbAutoErrorInjectionRate.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.AlphaNumeric;
            this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 108);
            this.m_tbAutoErrorInjectionRate.MaskFormat = "0.00E-00";
            this.m_tbAutoErrorInjectionRate.MaskString = "";
            this.m_tbAutoErrorInjectionRate.MaxCharCount = 0x100;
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
            // m_lblAutoErrorInjectionRate
            // 
            this.m_lblAutoErrorInjectionRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 92);
            this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
            this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
            this.m_lblAutoErrorInjectionRate.TabIndex = 9;
            this.m_lblAutoErrorInjectionRate.Text = "Rate";
            //
            // m_btnAutoErrorInjectionOnOff
            // 
            this.m_btnAutoErrorInjectionOnOff.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
            this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAutoErrorInjectionOnOff.LedShape = Kernos.UI.Controls.Win.XLedShape.Ellipse;
            this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(320, 104);
            this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
            this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
            this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
            this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
            //
            // m_cbAutoErrorInjectionType
            // 
            this.m_cbAutoErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbAutoErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbAutoErrorInjectionType.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            // m_chkContinuous
            // 
            this.m_chkContinuous.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_chkContinuous.Location = new System.Drawing.Point(188, 108);
            this.m_chkContinuous.Name = "m_chkContinuous";
            this.m_chkContinuous.SettingElement = null;
            this.m_chkContinuous.Size = new System.Drawing.Size(120, 24);
            this.m_chkContinuous.TabIndex = 11;
            this.m_chkContinuous.Text = "Continuous";
            this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
            //
            // m_gbJ0Trace
            // 
            this.m_gbJ0Trace.Controls.Add(this.m_chkTraceEnable);
            this.m_gbJ0Trace.Controls.Add(this.m_tbMessageEntry);
            this.m_gbJ0Trace.Controls.Add(this.m_lblMessageEntry);
            this.m_gbJ0Trace.Controls.Add(this.m_cbFormatSelection);
            this.m_gbJ0Trace.Controls.Add(this.m_lblFormatSelection);
            this.m_gbJ0Trace.Location = new System.Drawing.Point(428, 24);
            this.m_gbJ0Trace.Name = "m_gbJ0Trace";
            this.m_gbJ0Trace.Size = new System.Drawing.Size(208, 160);
            this.m_gbJ0Trace.TabIndex = 3;
            this.m_gbJ0Trace.TabStop = false;
            this.m_gbJ0Trace.Text = "J0 Trace";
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
            this.m_tbMessageEntry.MaxCharCount = 0x100;
            this.m_tbMessageEntry.MaxLength = 0x7d00;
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
            this.m_cbFormatSelection.SelectionChangeCommitted += new EventHandler(this.m_cbFormatSelection_SelectionChangeCommitted);
            //
            // m_lblFormatSelection
            // 
            this.m_lblFormatSelection.Location = new System.Drawing.Point(12, 16);
            this.m_lblFormatSelection.Name = "m_lblFormatSelection";
            this.m_lblFormatSelection.Size = new System.Drawing.Size(128, 16);
            this.m_lblFormatSelection.TabIndex = 0;
            this.m_lblFormatSelection.Text = "Format";
            //
            // PageSectionRsTx
            //  
            this.Controls.Add(this.m_gbJ0Trace);
            this.Controls.Add(this.m_gbErrorInjection);
            this.Controls.Add(this.m_gbAlarmGeneration);
            this.Name = "PageSectionRsTx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
            this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
            this.Controls.SetChildIndex(this.m_gbJ0Trace, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbAlarmGeneration.ResumeLayout(false);
            this.m_gbErrorInjection.ResumeLayout(false);
            this.m_gbJ0Trace.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region User Code Funxtions

        /// <summary>
        /// load drop down menu items from injection object members
        /// </summary>
        /// <param name="injection">our injection class</param>
        private void loadInjection(IRegeneratorSectionInjection injection)
        {
            // Alarm names are looked up under this translation prefix. Pages that are not SDH add
            // ".Sonet", so the same alarm enum can show SONET names. Error and trace lists use one
            // prefix for both.
            StringBuilder sb = new StringBuilder("SonetSdh.Alarms.RegeneratorSection");
            if (!DataPathBuilder.IsSdh(this.PageInfo.PagePath)) sb.Append(".Sonet");

            // The instrument decides which alarm types are offered. FillFromList receives that
            // list together with the enum type its values belong to, the translator and the key
            // prefix built above.
            IAlarmTypeList alarms = injection.GetAvailableAlarmTypes();
            // Application8100.Instance is cast to Application8100 at each use here and below. The
            // page therefore only works when the running application is an Application8100, and
            // the cast throws otherwise.
            m_cbAlarmType.FillFromList(alarms, typeof(ERegeneratorSectionAlarmType), ((Application8100)Application8100.Instance).SonetSdhTranslator, sb.ToString());

            // The manual and automated lists come from the same call with a different mode. Each
            // combo therefore holds only the error types the instrument offers for that mode,
            // while both share the enum and the translation prefix.
            IErrorTypeList manualErrorTypes = injection.GetAvailableErrorTypes(EErrorGenerationMode.Manual);
            m_cbManualErrorInjectionType.FillFromList(manualErrorTypes, typeof(ERegeneratorSectionErrorType), ((Application8100)Application8100.Instance).SonetSdhTranslator, "SonetSdh.Errors.RegeneratorSection");

            IErrorTypeList automatedErrorTypes = injection.GetAvailableErrorTypes(EErrorGenerationMode.Automated);
            m_cbAutoErrorInjectionType.FillFromList(automatedErrorTypes, typeof(ERegeneratorSectionErrorType), ((Application8100)Application8100.Instance).SonetSdhTranslator, "SonetSdh.Errors.RegeneratorSection");

            // The format list is filled with ETraceFormat values, which is the type the format
            // handler casts SelectedEnumValue back to.
            ITraceFormatList trace = injection.GetAvailableTraceFormats();
            m_cbFormatSelection.FillFromList(trace, typeof(ETraceFormat), ((Application8100)Application8100.Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");
        }
        /// <summary>
        /// Load Injection object properties into GUI objects
        /// </summary>
        /// <param name="injection">our injection class</param>
        private void setInjection(IRegeneratorSectionInjection injection)
        {
            // Keyboard limits are set before the values. The trace length limits depend on the
            // trace format currently selected on the instrument.
            setVirtualKeyboards(injection);

            //ALARM GENERATION SELECTION
            m_cbAlarmType.SelectedEnumValue = injection.AlarmType;
            // Member states are looked up by name string, so each name here must match the
            // instrument object's member name, and the compiler cannot check them.
            // setControlsStates applies one state to both the input control and its label.
            EObjectState alarmType = injection.GetMemberState("AlarmType");
            setControlsStates(alarmType, m_cbAlarmType, m_lblAlarmType);
            m_btnAlarmGenerationOnOff.LedValue = injection.AlarmGenerationStatus;
            m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("AlarmGenerationStatus");

            //MANUAL ERROR INJECTION
            m_cbManualErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.Manual);
            // The state is looked up as "ManualErrorType", while the value comes from GetErrorType
            // with the Manual mode. The automated pair below follows the same split.
            EObjectState manErrType = injection.GetMemberState("ManualErrorType");
            setControlsStates(manErrType, m_cbManualErrorInjectionType, m_lblManualErrorInjectionType);

            //AUTO ERROR INJECTION
            m_cbAutoErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.Automated);
            EObjectState autoErrType = injection.GetMemberState("AutomatedErrorType");
            setControlsStates(autoErrType, m_cbAutoErrorInjectionType, m_lblAutoErrorInjectionType);

            // InitializeComponent sets LedAutoOnOff on this button but not on the alarm button.
            // Either way, LedValue is overwritten from the instrument on every refresh.
            m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;
            m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");

            // The checkbox mirrors the instrument's continuous-mode flag. Its Click handler sends
            // Checked as is, so this is the value a user click flips from.
            m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;
            m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

            // The rate uses the same exponential format as its min and max limits in
            // setVirtualKeyboards, so entered text and limits match.
            m_tbAutoErrorInjectionRate.Text = injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
            EObjectState autoErrRate = injection.GetMemberState("AutomatedErrorRate");
            setControlsStates(autoErrRate, m_tbAutoErrorInjectionRate, m_lblAutoErrorInjectionRate);

            // The amount is shown as plain integer text, unlike the exponential rate above.
            // manualErrorAmountValidateProc parses it back with int.Parse.
            m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();
            EObjectState manErrAmount = injection.GetMemberState("AmountOfManualErrors");
            setControlsStates(manErrAmount, m_tbManualErrorInjectionAmount, m_lblManualErrorInjectionAmount);
            // SendManualError is an action, so only its state is applied to the Send button; there
            // is no value to show.
            m_btnSend.ObjectState = injection.GetMemberState("SendManualError");

            //J0 TRACE
            m_cbFormatSelection.SelectedEnumValue = injection.TraceFormat;
            EObjectState tFormat = injection.GetMemberState("TraceFormat");
            setControlsStates(tFormat, m_cbFormatSelection, m_lblFormatSelection);
            // The message box shows the trace stored for the active format only. Switching formats
            // shows the other stored message.
            m_tbMessageEntry.Text = injection.GetTrace(injection.TraceFormat);

            // The member state for the message comes from the member that matches the format. Any
            // format other than Trace16 is treated as Trace64, here and in setVirtualKeyboards.
            string tb = "";
            if (injection.TraceFormat == ETraceFormat.Trace16)
                tb = "Trace16";
            else
                tb = "Trace64";
            EObjectState tMessage = injection.GetMemberState(tb);
            setControlsStates(tMessage, m_tbMessageEntry, m_lblMessageEntry);

            m_chkTraceEnable.Checked = injection.TraceStatus;
            m_chkTraceEnable.ObjectState = injection.GetMemberState("TraceStatus");
        }
        /// <summary>
        /// GUI aand object info updated
        /// </summary>
        /// <param name="injection">our injection class</param>
        private void updateInjection(IRegeneratorSectionInjection injection)
        {
            // Lists are refilled before values are set. The available alarm, error and trace types
            // can change with the instrument state, and SelectedEnumValue must find its value in
            // the current list.
            loadInjection(injection);
            setInjection(injection);
        }

        /*** Injection Event Driven Methods ***/

        /// <summary>
        /// calls updateInjection() method when Injection has been changed
        /// </summary>
        private void m_rsInjection_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            // A notification racing teardown can find the interface instance gone. The
            // NullReferenceException that follows is ignored so the notification thread is not
            // brought down.
            try
            {
                // Change notifications can still arrive while the page is closing. Disposed pages
                // skip the refresh.
                if (!this.IsDisposed)
                    updateInjection((IRegeneratorSectionInjection)m_rsInjection.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
            }
        }

        protected override void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);
            // The instrument object path is the page path with "RsInjection" appended, so each
            // page instance binds to its own section. The handle is released in Dispose.
            m_rsInjection = InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, this.PageInfo.PagePath + "RsInjection");
            // Subscribe before the first refresh. Otherwise a change made by the instrument
            // between the refresh and the subscription would never reach the screen.
            m_rsInjection.NotifyObjectChanged += new EventHandler(this.m_rsInjection_NotifyObjectChanged);
            // The first fill of lists and values. After this, the screen is refreshed only through
            // NotifyObjectChanged.
            this.updateInjection((IRegeneratorSectionInjection)m_rsInjection.InterfaceInstance);
        }
        private void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
        {
            // The cast sits outside the try, while both the read of the current status and the
            // assignment sit inside it. A COMException from either one therefore restores the
            // screen. On success nothing here touches the LED; the change notification updates it.
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // Toggles from the instrument's current value, not from the LED. A stale LED
                // therefore cannot send the wrong state. If the instrument refuses, the whole page
                // is reloaded from the instrument.
                injection.AlarmGenerationStatus = !injection.AlarmGenerationStatus;
            }
            catch (COMException)
            {
                // Rolls the controls back to what the instrument actually holds after a refused
                // change. Every handler below does the same.
                setInjection(injection);
            }
        }
        private void m_btnSend_Click(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // The call takes no arguments, and the amount box is not read here. Its value
                // reaches the instrument only when the entry passes manualErrorAmountValidateProc.
                injection.SendManualError();
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }
        private void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // This uses the same read-negate-write as the alarm button, so the instrument's
                // current AutomatedErrorGenerationStatus decides the new value, not the LED. The
                // rate and continuous flag already held by the instrument are not sent again.
                injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }
        private void m_chkContinuous_Click(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // The checkbox has already flipped by the time Click fires, so its new state is
                // sent as is. On refusal, setInjection flips it back.
                injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }
        private void m_chkTraceEnable_Click(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // Unlike the on/off buttons, both checkboxes send the control's own state rather
                // than negating the instrument's value. The write therefore sets what the user now
                // sees, even if the box was out of date.
                injection.TraceStatus = m_chkTraceEnable.Checked;
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }
        /// <summary>
        /// SelectedEnumValue is cast to ETraceFormat, the enum type loadInjection filled this list
        /// with.
        /// </summary>
        private void m_cbFormatSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // Changing the format changes which trace member is active. The change
                // notification that follows reloads the message and its length limits.
                injection.TraceFormat = (ETraceFormat)m_cbFormatSelection.SelectedEnumValue;
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }
        private void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // The cast expects an ERegeneratorSectionAlarmType value, which matches the enum
                // type loadInjection passed when filling this combo.
                injection.AlarmType = (ERegeneratorSectionAlarmType)m_cbAlarmType.SelectedEnumValue;
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }

        private void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // Manual and automated types are set through one SetErrorType call with a mode
                // argument, matching the GetErrorType calls in setInjection.
                injection.SetErrorType(EErrorGenerationMode.Manual, (ERegeneratorSectionErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }
        private void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // This is the same call as the manual combo with the Automated mode, so changing
                // one type does not send the other.
                injection.SetErrorType(EErrorGenerationMode.Automated, (ERegeneratorSectionErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
            }
            catch (COMException)
            {
                setInjection(injection);
            }
        }

        /// <summary>
        /// linnk the instrument and guui virtual keyboards
        /// </summary>
        private void setVirtualKeyboards(IRegeneratorSectionInjection injection)
        {
            //MANUAL ERROR INJECTION
            m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
            // Edit labels and dialog titles are translated each time the limits are refreshed, not
            // in LoadStrings.
            m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
            m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
            // Replaces the alphanumeric keyboard set in the designer. The amount takes digits
            // only.
            m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.Numeric;
            // Limits come from the instrument rather than fixed constants, so they follow whatever
            // the instrument allows.
            m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
            // The amount limits are assigned as the instrument returns them, untyped. The rate
            // limits below are converted to formatted strings first.
            m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");
            // Entries are checked by the instrument itself through the callback, in addition to
            // the min and max set above.
            m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback(this.manualErrorAmountValidateProc);

            //AUTO ERROR INJECTION
            m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
            m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
            m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
            // Replaces the designer's alphanumeric keyboard with the exponential one, matching the
            // mask and the exponential display text.
            m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.Exponential;
            // The instrument returns the limits untyped. They are cast to double and formatted
            // like the displayed rate.
            m_tbAutoErrorInjectionRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
            m_tbAutoErrorInjectionRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
            // Each text box gets its own validation callback, and these callbacks are the only
            // place the entered text is written to the instrument.
            m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback(this.autoErrorRateValidateProc);

            //TRACE ENTER
            m_tbMessageEntry.EditLabel = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterTraceMessage");
            m_tbMessageEntry.InputDialogTitle = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.TraceMessage");
            m_tbMessageEntry.KeyboardType = KeyboardType.AlphaNumeric;
            string tracer;
            if (injection.TraceFormat == ETraceFormat.Trace16)
                tracer = "Trace16";
            else
                tracer = "Trace64";
            // Minimum and maximum message length come from the trace member for the active format.
            m_tbMessageEntry.MinCharCount = (int)injection.GetMemberMinValue(tracer);
            // The (int) casts unbox, so they need the instrument to return these limits boxed as
            // int. They replace the designer's 0 and 256 (0x100).
            m_tbMessageEntry.MaxCharCount = (int)injection.GetMemberMaxValue(tracer);
            m_tbMessageEntry.ValidationMethod = new ValidateFromExternalSourceCallback(this.messageEntryValidateProc);
        }
        /// <summary>
        /// Validation doubles as the commit. The message is written to the instrument here, and
        /// only a COMException from the instrument marks the entry invalid.
        /// </summary>
        private void messageEntryValidateProc(object sender, ValidationArgs v)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // The format is read from the instrument again at validation time rather than
                // taken from the combo. The message is therefore stored under whatever format the
                // instrument holds at that moment.
                injection.SetTrace(injection.TraceFormat, v.EnteredValue.ToString());
            }
            catch (COMException)
            {
                v.IsValid = false;
                // The error text is a fixed English string, unlike the translated labels and
                // dialog texts, and all three callbacks use the same one.
                v.ErrorMessage = "Invalid entry. Please try again";
            }
        }
        private void manualErrorAmountValidateProc(object sender, ValidationArgs v)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // The entered amount is written to the instrument during validation. A value the
                // instrument rejects with a COMException is reported as invalid.
                injection.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
            }
            catch (COMException)
            {
                // An instrument refusal, text that is not a number and a number too large for int
                // all produce the same message, so the user cannot tell them apart.
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
            catch (FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
            catch (OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
        }
        private void autoErrorRateValidateProc(object sender, ValidationArgs v)
        {
            IRegeneratorSectionInjection injection = (IRegeneratorSectionInjection)this.m_rsInjection.InterfaceInstance;
            try
            {
                // The entered rate is written to the instrument during validation, as with the
                // manual amount.
                injection.AutomatedErrorRate = double.Parse(v.EnteredValue.ToString());
            }
            catch (COMException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
            catch (FormatException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
            catch (OverflowException)
            {
                v.IsValid = false;
                v.ErrorMessage = "Invalid entry. Please try again";
            }
        }

        #endregion

        #region User Translation Functions

        /// <summary>
        /// Generic labels come from the protocol translator, while J0 trace labels come from the
        /// SONET/SDH translator. These texts replace the designer defaults.
        /// </summary>
        public override void LoadStrings()
        {
            // The Type key serves all three type labels, and the OnOff key serves both LED
            // buttons.
            m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
            m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
            m_lblAlarmType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

            m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
            m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
            m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
            m_lblManualErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

            m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
            m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
            m_lblAutoErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

            m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
            m_btnAutoErrorInjectionOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
            m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");

            m_gbJ0Trace.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.J0Trace");
            m_chkTraceEnable.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.EnableTrace");
            m_lblMessageEntry.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Message");
            m_lblFormatSelection.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Format");
        }

        #endregion
    }
}
