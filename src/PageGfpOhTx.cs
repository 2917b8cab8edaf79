/*
 * Edits six GFP overhead fields (CID, EXI, PFI, PTI, Spare, UPI) for two frame kinds, data and
 * management, each held by its own instrument interface object. Page_Load requests both objects,
 * subscribes to their change events, points m_gfpOhInjection at the data object and fills the
 * page. The frame-type combo box later switches that pointer. setInjection shows each field as
 * binary text, and setVirtualKeyboards sets up bounds and validators that write each accepted
 * entry into the selected object. Change events refresh the boxes only for the selected frame
 * kind, and Dispose unsubscribes from and releases both objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100 {
    /// <summary>
    /// A page hosted by a top folder; the input boxes and their behaviour are set up at load rather
    /// than in the designer code.
    /// </summary>
    public class PageGfpOhTx : PageBase8100 {
        private SuiGroupBox8100 m_gbFrameType;
        private SuiGroupBox8100 m_gbOverwrite;
        private SuiButton8100 m_btnDefault;
        private XSeparator m_sepExtensionHeader;
        private XSeparator m_sepTypeHeader;
        private SuiComboBox8100 m_cbFrameType;
        private SuiLabel8100 m_lblCid;
        private SuiLabel8100 m_lblPfi;
        private SuiLabel8100 m_lblExi;
        private SuiLabel8100 m_lblPti;
        private SuiLabel8100 m_lblSpare;
        private SuiLabel8100 m_lblUpi;
        /// <summary>
        /// Each input box pairs with the label of the same suffix and with one validation callback
        /// below.
        /// </summary>
        private SuiInputTextBox8100 m_tbCid;
        private SuiInputTextBox8100 m_tbExi;
        private SuiInputTextBox8100 m_tbPfi;
        private SuiInputTextBox8100 m_tbPti;
        private SuiInputTextBox8100 m_tbSpare;
        private SuiInputTextBox8100 m_tbUpi;
        /// <summary>
        /// Always refers to m_gfpOhInjectionData or m_gfpOhInjectionMgt and is set at 369, 488 and
        /// 490. The validators and the Default button act on it, and Dispose does not release it
        /// separately.
        /// </summary>
        private InstrumentInterface m_gfpOhInjection;
        private InstrumentInterface m_gfpOhInjectionData;
        private InstrumentInterface m_gfpOhInjectionMgt;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        public PageGfpOhTx() {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Passes the owning folder and page position to PageBase8100, then builds the controls.
        /// </summary>
        public PageGfpOhTx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex) {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Each handler is detached before its object is released. The null checks cover a page
        /// disposed before Page_Load requested the objects.
        /// </summary>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                if (components != null) {
                    components.Dispose();
                }
                if (m_gfpOhInjectionData != null) {
                    m_gfpOhInjectionData.NotifyObjectChanged -= new EventHandler(m_gfpOhInjectionData_NotifyObjectChanged);
                    InstrumentInterface.Release(m_gfpOhInjectionData);
                }
                if (m_gfpOhInjectionMgt != null) {
                    m_gfpOhInjectionMgt.NotifyObjectChanged -= new EventHandler(m_gfpOhInjectionMgt_NotifyObjectChanged);
                    InstrumentInterface.Release(m_gfpOhInjectionMgt);
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the two group boxes with fixed pixel positions. LoadStrings later replaces the
        /// captions set here, and setInjection and setVirtualKeyboards replace each text box's
        /// keyboard type, edit label, mask string, bounds and validator. Calling SetChildIndex with
        /// 0 brings a control to the front, so the last call, for m_gbOverwrite, leaves that box
        /// front-most.
        /// </summary>
        private void InitializeComponent() {
            this.m_gbFrameType = new SuiGroupBox8100();
            this.m_cbFrameType = new SuiComboBox8100();
            this.m_gbOverwrite = new SuiGroupBox8100();
            this.m_sepTypeHeader = new XSeparator();
            this.m_sepExtensionHeader = new XSeparator();
            this.m_tbUpi = new SuiInputTextBox8100();
            this.m_tbExi = new SuiInputTextBox8100();
            this.m_tbPfi = new SuiInputTextBox8100();
            this.m_tbPti = new SuiInputTextBox8100();
            this.m_lblUpi = new SuiLabel8100();
            this.m_lblExi = new SuiLabel8100();
            this.m_lblPfi = new SuiLabel8100();
            this.m_lblPti = new SuiLabel8100();
            this.m_tbCid = new SuiInputTextBox8100();
            this.m_tbSpare = new SuiInputTextBox8100();
            this.m_lblCid = new SuiLabel8100();
            this.m_lblSpare = new SuiLabel8100();
            this.m_btnDefault = new SuiButton8100();
            this.m_gbFrameType.SuspendLayout();
            this.m_gbOverwrite.SuspendLayout();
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
            // m_gbFrameType
            // 
            this.m_gbFrameType.Controls.Add(this.m_cbFrameType);
            this.m_gbFrameType.Location = new System.Drawing.Point(4, 20);
            this.m_gbFrameType.Name = "m_gbFrameType";
            this.m_gbFrameType.Size = new System.Drawing.Size(184, 52);
            this.m_gbFrameType.TabIndex = 1;
            this.m_gbFrameType.TabStop = false;
            this.m_gbFrameType.Text = "Frame Type";
            // 
            // m_cbFrameType
            // 
            this.m_cbFrameType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbFrameType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFrameType.IntegralHeight = false;
            this.m_cbFrameType.Items.AddRange(new object[] {
            "Client data frame",
            "Client management frame"});
            this.m_cbFrameType.ListItemHeight = 28;
            this.m_cbFrameType.Location = new System.Drawing.Point(12, 20);
            this.m_cbFrameType.Name = "m_cbFrameType";
            this.m_cbFrameType.SelectedIndexNoEvent = -1;
            this.m_cbFrameType.SettingElement = null;
            this.m_cbFrameType.Size = new System.Drawing.Size(164, 22);
            this.m_cbFrameType.TabIndex = 0;
            this.m_cbFrameType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbFrameType.SelectionChangeCommitted += new System.EventHandler(this.m_cbFrameType_SelectionChangeCommitted);
            // 
            // m_gbOverwrite
            // 
            this.m_gbOverwrite.Controls.Add(this.m_sepTypeHeader);
            this.m_gbOverwrite.Controls.Add(this.m_sepExtensionHeader);
            this.m_gbOverwrite.Controls.Add(this.m_tbUpi);
            this.m_gbOverwrite.Controls.Add(this.m_tbExi);
            this.m_gbOverwrite.Controls.Add(this.m_tbPfi);
            this.m_gbOverwrite.Controls.Add(this.m_tbPti);
            this.m_gbOverwrite.Controls.Add(this.m_lblUpi);
            this.m_gbOverwrite.Controls.Add(this.m_lblExi);
            this.m_gbOverwrite.Controls.Add(this.m_lblPfi);
            this.m_gbOverwrite.Controls.Add(this.m_lblPti);
            this.m_gbOverwrite.Controls.Add(this.m_tbCid);
            this.m_gbOverwrite.Controls.Add(this.m_tbSpare);
            this.m_gbOverwrite.Controls.Add(this.m_lblCid);
            this.m_gbOverwrite.Controls.Add(this.m_lblSpare);
            this.m_gbOverwrite.Controls.Add(this.m_btnDefault);
            this.m_gbOverwrite.Location = new System.Drawing.Point(4, 76);
            this.m_gbOverwrite.Name = "m_gbOverwrite";
            this.m_gbOverwrite.Size = new System.Drawing.Size(244, 168);
            this.m_gbOverwrite.TabIndex = 2;
            this.m_gbOverwrite.TabStop = false;
            this.m_gbOverwrite.Text = "Overwrite";
            // 
            // m_sepTypeHeader
            // 
            this.m_sepTypeHeader.Location = new System.Drawing.Point(12, 16);
            this.m_sepTypeHeader.Name = "m_sepTypeHeader";
            this.m_sepTypeHeader.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark; 
            this.m_sepTypeHeader.Size = new System.Drawing.Size(224, 16);
            this.m_sepTypeHeader.TabIndex = 0;
            this.m_sepTypeHeader.Text = "Type Header";
            // 
            // m_sepExtensionHeader
            // 
            this.m_sepExtensionHeader.Location = new System.Drawing.Point(12, 72);
            this.m_sepExtensionHeader.Name = "m_sepExtensionHeader";
            this.m_sepExtensionHeader.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepExtensionHeader.Size = new System.Drawing.Size(224, 16);
            this.m_sepExtensionHeader.TabIndex = 9;
            this.m_sepExtensionHeader.Text = "Extension Header";
            // 
            // m_tbUpi
            // 
            this.m_tbUpi.EditLabel = "";
            this.m_tbUpi.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Integer;
            this.m_tbUpi.Location = new System.Drawing.Point(180, 48);
            this.m_tbUpi.MaskFormat = "0.00E-00";
            this.m_tbUpi.MaskString = "";
            this.m_tbUpi.MaxCharCount = 256;
            this.m_tbUpi.MaxLength = 32000;
            this.m_tbUpi.MaxValue = null;
            this.m_tbUpi.MinCharCount = 0;
            this.m_tbUpi.MinValue = null;
            this.m_tbUpi.Name = "m_tbUpi";
            this.m_tbUpi.SettingElement = null;
            this.m_tbUpi.Size = new System.Drawing.Size(56, 21);
            this.m_tbUpi.TabIndex = 8;
            this.m_tbUpi.Text = "";
            this.m_tbUpi.ValidationMethod = null;
            // 
            // m_tbExi
            // 
            this.m_tbExi.EditLabel = "";
            this.m_tbExi.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Integer;
            this.m_tbExi.Location = new System.Drawing.Point(124, 48);
            this.m_tbExi.MaskFormat = "0.00E-00";
            this.m_tbExi.MaskString = "";
            this.m_tbExi.MaxCharCount = 256;
            this.m_tbExi.MaxLength = 32000;
            this.m_tbExi.MaxValue = null;
            this.m_tbExi.MinCharCount = 0;
            this.m_tbExi.MinValue = null;
            this.m_tbExi.Name = "m_tbExi";
            this.m_tbExi.SettingElement = null;
            this.m_tbExi.Size = new System.Drawing.Size(48, 21);
            this.m_tbExi.TabIndex = 6;
            this.m_tbExi.Text = "";
            this.m_tbExi.ValidationMethod = null;
            // 
            // m_tbPfi
            // 
            this.m_tbPfi.EditLabel = "";
            this.m_tbPfi.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Integer;
            this.m_tbPfi.Location = new System.Drawing.Point(68, 48);
            this.m_tbPfi.MaskFormat = "0.00E-00";
            this.m_tbPfi.MaskString = "";
            this.m_tbPfi.MaxCharCount = 256;
            this.m_tbPfi.MaxLength = 32000;
            this.m_tbPfi.MaxValue = null;
            this.m_tbPfi.MinCharCount = 0;
            this.m_tbPfi.MinValue = null;
            this.m_tbPfi.Name = "m_tbPfi";
            this.m_tbPfi.SettingElement = null;
            this.m_tbPfi.Size = new System.Drawing.Size(48, 21);
            this.m_tbPfi.TabIndex = 4;
            this.m_tbPfi.Text = "";
            this.m_tbPfi.ValidationMethod = null;
            // 
            // m_tbPti
            // 
            this.m_tbPti.EditLabel = "";
            this.m_tbPti.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Integer;
            this.m_tbPti.Location = new System.Drawing.Point(12, 48);
            this.m_tbPti.MaskFormat = "0.00E-00";
            this.m_tbPti.MaskString = "";
            this.m_tbPti.MaxCharCount = 256;
            this.m_tbPti.MaxLength = 32000;
            this.m_tbPti.MaxValue = null;
            this.m_tbPti.MinCharCount = 0;
            this.m_tbPti.MinValue = null;
            this.m_tbPti.Name = "m_tbPti";
            this.m_tbPti.SettingElement = null;
            this.m_tbPti.Size = new System.Drawing.Size(48, 21);
            this.m_tbPti.TabIndex = 2;
            this.m_tbPti.Text = "";
            this.m_tbPti.ValidationMethod = null;
            // 
            // m_lblUpi
            // 
            this.m_lblUpi.Location = new System.Drawing.Point(180, 32);
            this.m_lblUpi.Name = "m_lblUpi";
            this.m_lblUpi.Size = new System.Drawing.Size(56, 16);
            this.m_lblUpi.TabIndex = 7;
            this.m_lblUpi.Text = "UPI";
            // 
            // m_lblExi
            // 
            this.m_lblExi.Location = new System.Drawing.Point(124, 32);
            this.m_lblExi.Name = "m_lblExi";
            this.m_lblExi.Size = new System.Drawing.Size(48, 16);
            this.m_lblExi.TabIndex = 5;
            this.m_lblExi.Text = "EXI";
            // 
            // m_lblPfi
            // 
            this.m_lblPfi.Location = new System.Drawing.Point(68, 32);
            this.m_lblPfi.Name = "m_lblPfi";
            this.m_lblPfi.Size = new System.Drawing.Size(48, 16);
            this.m_lblPfi.TabIndex = 3;
            this.m_lblPfi.Text = "PFI";
            // 
            // m_lblPti
            // 
            this.m_lblPti.Location = new System.Drawing.Point(12, 32);
            this.m_lblPti.Name = "m_lblPti";
            this.m_lblPti.Size = new System.Drawing.Size(48, 16);
            this.m_lblPti.TabIndex = 1;
            this.m_lblPti.Text = "PTI";
            // 
            // m_tbCid
            // 
            this.m_tbCid.EditLabel = "";
            this.m_tbCid.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Integer;
            this.m_tbCid.Location = new System.Drawing.Point(12, 104);
            this.m_tbCid.MaskFormat = "";
            this.m_tbCid.MaskString = "";
            this.m_tbCid.MaxCharCount = 256;
            this.m_tbCid.MaxLength = 32000;
            this.m_tbCid.MaxValue = null;
            this.m_tbCid.MinCharCount = 0;
            this.m_tbCid.MinValue = null;
            this.m_tbCid.Name = "m_tbCid";
            this.m_tbCid.SettingElement = null;
            this.m_tbCid.Size = new System.Drawing.Size(56, 21);
            this.m_tbCid.TabIndex = 11;
            this.m_tbCid.Text = "";
            this.m_tbCid.ValidationMethod = null;
            // 
            // m_tbSpare
            // 
            this.m_tbSpare.EditLabel = "";
            this.m_tbSpare.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Integer;
            this.m_tbSpare.Location = new System.Drawing.Point(76, 104);
            this.m_tbSpare.MaskFormat = "0.00E-00";
            this.m_tbSpare.MaskString = "";
            this.m_tbSpare.MaxCharCount = 256;
            this.m_tbSpare.MaxLength = 32000;
            this.m_tbSpare.MaxValue = null;
            this.m_tbSpare.MinCharCount = 0;
            this.m_tbSpare.MinValue = null;
            this.m_tbSpare.Name = "m_tbSpare";
            this.m_tbSpare.SettingElement = null;
            this.m_tbSpare.Size = new System.Drawing.Size(56, 21);
            this.m_tbSpare.TabIndex = 13;
            this.m_tbSpare.Text = "";
            this.m_tbSpare.ValidationMethod = null;
            // 
            // m_lblCid
            // 
            this.m_lblCid.Location = new System.Drawing.Point(12, 88);
            this.m_lblCid.Name = "m_lblCid";
            this.m_lblCid.Size = new System.Drawing.Size(56, 16);
            this.m_lblCid.TabIndex = 10;
            this.m_lblCid.Text = "CID";
            // 
            // m_lblSpare
            // 
            this.m_lblSpare.Location = new System.Drawing.Point(76, 88);
            this.m_lblSpare.Name = "m_lblSpare";
            this.m_lblSpare.Size = new System.Drawing.Size(56, 16);
            this.m_lblSpare.TabIndex = 12;
            this.m_lblSpare.Text = "Spare";
            // 
            // m_btnDefault
            // 
            this.m_btnDefault.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnDefault.Location = new System.Drawing.Point(148, 132);
            this.m_btnDefault.Name = "m_btnDefault";
            this.m_btnDefault.Size = new System.Drawing.Size(88, 28);
            this.m_btnDefault.TabIndex = 14;
            this.m_btnDefault.Text = "Default";
            this.m_btnDefault.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnDefault.Click += new System.EventHandler(this.m_m_btnDefault_Click);
            // 
            // PageGfpOhTx
            // 
            this.Controls.Add(this.m_gbOverwrite);
            this.Controls.Add(this.m_gbFrameType);
            this.Name = "PageGfpOhTx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbFrameType, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbOverwrite, 0);
            this.m_gbFrameType.ResumeLayout(false);
            this.m_gbOverwrite.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The order matters. Both objects must exist and m_gfpOhInjection must be set before
        /// updateInjection reads it and before any validator or the Default button can run.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e) {
            base.Page_Load(sender, e);
            // The two requests share this page's path and differ only in the frame attribute,
            // 'data' or 'mgt'.
            m_gfpOhInjectionData = InstrumentInterface.Request(((Application8100)Instance).InstrumentInstance, PageInfo.PagePath + "OhInjection[@frame='data']");
            m_gfpOhInjectionMgt = InstrumentInterface.Request(((Application8100)Instance).InstrumentInstance, PageInfo.PagePath + "OhInjection[@frame='mgt']");
            m_gfpOhInjectionData.NotifyObjectChanged += new EventHandler(m_gfpOhInjectionData_NotifyObjectChanged);
            m_gfpOhInjectionMgt.NotifyObjectChanged += new EventHandler(m_gfpOhInjectionMgt_NotifyObjectChanged);
            // Starts on the data frame, which matches the edt index that loadCombobox selects
            // afterwards.
            m_gfpOhInjection = m_gfpOhInjectionData;

            updateInjection((IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance);
            // Setting SelectedIndex in code does not raise SelectionChangeCommitted. This call
            // therefore neither switches m_gfpOhInjection nor refills the boxes; it only makes the
            // combo box show the frame already loaded.
            loadCombobox();
        }

        private void loadCombobox() {
            m_cbFrameType.SelectedIndex = (int)EGfpOhFrameType.edt;
        }

        /// <summary>
        /// Shows every field in binary. The instrument's decimal value is converted to a fixed
        /// digit count: for example, a PTI of 5 becomes the digits 101, padded to Binary3Length.
        /// Each box gets the mask string of the same width. Bounds and validators are set first
        /// from the same object.
        /// </summary>
        private void setInjection(IGfpChannelOhInjection injection) {
            setVirtualKeyboards(injection);

            m_tbCid.MaskString = StringManipulations.Binary8;
            m_tbCid.Convert(injection.Cid, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary8Length);
            // Member states are looked up by name (OhCid, OhExi and so on). Each state is passed
            // to setControlsStates together with the box and its label.
            setControlsStates(injection.GetMemberState("OhCid"), m_tbCid, m_lblCid);

            m_tbExi.MaskString = StringManipulations.Binary4;
            m_tbExi.Convert(injection.Exi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4Length);
            setControlsStates(injection.GetMemberState("OhExi"), m_tbExi, m_lblExi);

            m_tbPfi.MaskString = StringManipulations.Binary1;
            m_tbPfi.Convert(injection.Pfi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary1Length);
            setControlsStates(injection.GetMemberState("OhPfi"), m_tbPfi, m_lblPfi);

            m_tbPti.MaskString = StringManipulations.Binary3;
            m_tbPti.Convert(injection.Pti, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary3Length);
            setControlsStates(injection.GetMemberState("OhPti"), m_tbPti, m_lblPti);

            m_tbSpare.MaskString = StringManipulations.Binary8;
            // Spare and UPI assign ConvertBase's result to Text, while the first four fields use
            // the box's own Convert. Both paths take a decimal value and produce binary of the
            // given length.
            m_tbSpare.Text = SuiConversion.ConvertBase(injection.Spare, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary8Length);
            setControlsStates(injection.GetMemberState("OhSpare"), m_tbSpare, m_lblSpare);

            m_tbUpi.MaskString = StringManipulations.Binary8;
            m_tbUpi.Text = SuiConversion.ConvertBase(injection.Upi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary8Length);
            setControlsStates(injection.GetMemberState("OhUpi"), m_tbUpi, m_lblUpi);

            // The whole object's state, not a member state, is passed for the Default button and
            // the frame-type combo box.
            setControlsStates(injection.GetObjectState(), m_btnDefault, m_cbFrameType);
        }

        /// <summary>
        /// Protected and virtual, so a derived page can configure the input dialogs differently.
        /// Each box gets a translated dialog label and title, a binary keyboard and its own
        /// validator. Its bounds are read from the instrument in decimal and turned into binary
        /// text, so a maximum of 7 becomes 111, in the same base as the box's text.
        /// </summary>
        protected virtual void setVirtualKeyboards(IGfpChannelOhInjection injection) {
            m_tbCid.EditLabel = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterCid");
            m_tbCid.InputDialogTitle = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Cid");
            m_tbCid.KeyboardType = KeyboardType.IntegerBinary;
            m_tbCid.ValidationMethod = new ValidateFromExternalSourceCallback(cidValidateProc);
            m_tbCid.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("OhCid").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
            m_tbCid.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("OhCid").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

            m_tbExi.EditLabel = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterExi");
            m_tbExi.InputDialogTitle = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Exi");
            m_tbExi.KeyboardType = KeyboardType.IntegerBinary;
            m_tbExi.ValidationMethod = new ValidateFromExternalSourceCallback(exiValidateProc);
            m_tbExi.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("OhExi").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
            m_tbExi.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("OhExi").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

            m_tbPfi.EditLabel = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterPfi");
            m_tbPfi.InputDialogTitle = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Pfi");
            m_tbPfi.KeyboardType = KeyboardType.IntegerBinary;
            m_tbPfi.ValidationMethod = new ValidateFromExternalSourceCallback(pfiValidateProc);
            m_tbPfi.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("OhPfi").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
            m_tbPfi.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("OhPfi").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

            m_tbPti.EditLabel = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterPti");
            m_tbPti.InputDialogTitle = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Pti");
            m_tbPti.KeyboardType = KeyboardType.IntegerBinary;
            m_tbPti.ValidationMethod = new ValidateFromExternalSourceCallback(ptiValidateProc);
            m_tbPti.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("OhPti").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
            m_tbPti.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("OhPti").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

            m_tbSpare.EditLabel = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterSpare");
            m_tbSpare.InputDialogTitle = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Spare");
            m_tbSpare.KeyboardType = KeyboardType.IntegerBinary;
            m_tbSpare.ValidationMethod = new ValidateFromExternalSourceCallback(spareValidateProc);
            m_tbSpare.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("OhSpare").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
            m_tbSpare.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("OhSpare").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

            m_tbUpi.EditLabel = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterUpi");
            m_tbUpi.InputDialogTitle = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.Upi");
            m_tbUpi.KeyboardType = KeyboardType.IntegerBinary;
            m_tbUpi.ValidationMethod = new ValidateFromExternalSourceCallback(upiValidateProc);
            m_tbUpi.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("OhUpi").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
            m_tbUpi.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("OhUpi").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
        }

        /// <summary>
        /// Shared refresh point for loading, change events, frame switching and the Default error
        /// path. It only forwards to setInjection.
        /// </summary>
        private void updateInjection(IGfpChannelOhInjection injection) {
            setInjection(injection);
        }

        /// <summary>
        /// Refreshes from the data object only while the combo box shows the data frame, so a
        /// data-object change never overwrites management values on screen. The IsDisposed check
        /// skips events that arrive after disposal.
        /// </summary>
        private void m_gfpOhInjectionData_NotifyObjectChanged(object sender, EventArgs e) {
            try {
                if (!IsDisposed && m_cbFrameType.SelectedIndex == (int)EGfpOhFrameType.edt) {
                    updateInjection((IGfpChannelOhInjection)m_gfpOhInjectionData.InterfaceInstance);
                }
            } catch (System.NullReferenceException) {
                //Page was disposed while a call was pending on Instrument
            }  
        }

        /// <summary>
        /// Mirror of the data handler: it refreshes from the management object for any selection
        /// other than edt.
        /// </summary>
        private void m_gfpOhInjectionMgt_NotifyObjectChanged(object sender, EventArgs e) {
            try {
                if (!IsDisposed && m_cbFrameType.SelectedIndex != (int)EGfpOhFrameType.edt) {
                    updateInjection((IGfpChannelOhInjection)m_gfpOhInjectionMgt.InterfaceInstance);
                }
            } catch (System.NullReferenceException) {
                //Page was disposed while a call was pending on Instrument
            }  
        }

        /// <summary>
        /// Asks the selected object to restore its configured overhead. Only a COMException refills
        /// the boxes here, from the same object; on success this method changes nothing on screen.
        /// </summary>
        private void m_m_btnDefault_Click(object sender, EventArgs e) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.RestoreToConfiguredOh();
            } catch (System.Runtime.InteropServices.COMException) {
                updateInjection(injection);
            }
        }

        /// <summary>
        /// A user selection swaps m_gfpOhInjection, so later validator writes and Default act on
        /// the chosen frame. Index edt selects the data object and any other index the management
        /// object. Then all boxes are refilled from the chosen object.
        /// </summary>
        private void m_cbFrameType_SelectionChangeCommitted(object sender, EventArgs e) {
            if (m_cbFrameType.SelectedIndex == (int)EGfpOhFrameType.edt) {
                m_gfpOhInjection = m_gfpOhInjectionData;
            } else {
                m_gfpOhInjection = m_gfpOhInjectionMgt;
            }
            updateInjection((IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance);
        }

        /// <summary>
        /// Validation is a write. The entered binary text, such as 00000101, is converted to
        /// decimal 5 and assigned to the selected object's Cid. Only a COMException from that
        /// assignment marks the entry invalid, with a fixed message.
        /// </summary>
        protected void cidValidateProc(object sender, ValidationArgs v) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.Cid = int.Parse(SuiConversion.ConvertBase(v.EnteredValue.ToString(), SuiConversion.BaseBinary, SuiConversion.BaseDecimal));
            } catch (System.Runtime.InteropServices.COMException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// Same write-through pattern as cidValidateProc, applied to the EXI field of the selected
        /// object.
        /// </summary>
        protected void exiValidateProc(object sender, ValidationArgs v) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.Exi = int.Parse(SuiConversion.ConvertBase(v.EnteredValue.ToString(), SuiConversion.BaseBinary, SuiConversion.BaseDecimal));
            } catch (System.Runtime.InteropServices.COMException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// The PFI text is parsed as decimal without base conversion; for a single binary digit, 0
        /// or 1, this gives the same number. Format and overflow errors are caught as well and give
        /// the same message as an instrument rejection.
        /// </summary>
        protected void pfiValidateProc(object sender, ValidationArgs v) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.Pfi = int.Parse(v.EnteredValue.ToString());
            } catch (System.Runtime.InteropServices.COMException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            } catch (System.FormatException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            } catch (System.OverflowException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// Same write-through pattern as cidValidateProc: binary text is converted to decimal and
        /// assigned to Pti.
        /// </summary>
        protected void ptiValidateProc(object sender, ValidationArgs v) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.Pti = int.Parse(SuiConversion.ConvertBase(v.EnteredValue.ToString(), SuiConversion.BaseBinary, SuiConversion.BaseDecimal));
            } catch (System.Runtime.InteropServices.COMException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// Same write-through pattern, assigning the converted value to the selected object's Spare
        /// field.
        /// </summary>
        protected void spareValidateProc(object sender, ValidationArgs v) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.Spare = int.Parse(SuiConversion.ConvertBase(v.EnteredValue.ToString(), SuiConversion.BaseBinary, SuiConversion.BaseDecimal));
            } catch (System.Runtime.InteropServices.COMException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// Same write-through pattern, assigning the converted value to the selected object's Upi
        /// field.
        /// </summary>
        protected void upiValidateProc(object sender, ValidationArgs v) {
            IGfpChannelOhInjection injection = (IGfpChannelOhInjection)m_gfpOhInjection.InterfaceInstance;
            try {
                injection.Upi = int.Parse(SuiConversion.ConvertBase(v.EnteredValue.ToString(), SuiConversion.BaseBinary, SuiConversion.BaseDecimal));
            } catch (System.Runtime.InteropServices.COMException) {
                v.IsValid = false;
                v.ErrorMessage = "Invalid value, please try again.";
            }
        }

        /// <summary>
        /// Replaces every caption set in InitializeComponent, but not the combo box items. The
        /// Default button text comes from the protocol-wide translator and the rest from
        /// SonetSdhTranslator.
        /// </summary>
        public override void LoadStrings() {
            m_gbFrameType.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.FrameTypeSelection");
            m_gbOverwrite.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Overwrite");
            m_btnDefault.Text = Instance.ProtocolTranslator.GetString("Protocol.Common.Default");

            m_sepExtensionHeader.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.ExtensionHeader");
            m_sepTypeHeader.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.TypeHeader");
            m_lblCid.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Cid");
            m_lblPfi.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pfi");
            m_lblExi.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
            m_lblPti.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pti");
            m_lblSpare.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Spare");
            m_lblUpi.Text = ((Application8100)Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
        }
    }
}
