/*
 * Shows and edits the GFP transmit settings of the instrument: UPI and EXI selection, alarm
 * generation, and manual and automated error injection. Page_Load requests two instrument objects
 * under the page path, one for configuration and one for injection, and subscribes to their
 * NotifyObjectChanged events. Each refresh runs load then set: the load step fills the combo lists
 * from what the instrument offers, and the set step selects current values and applies member
 * states to the controls. Control handlers write the user's change straight to the instrument and
 * refresh the page from it when the write raises a COMException. Dispose unsubscribes from both
 * objects and releases them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Most controls are protected so derived pages can reach them, while the configuration group,
	/// its UPI and EXI combos, the separators and both instrument objects stay private.
	/// </summary>
	public class PageGfpFrameTx : PageBase8100
	{
		protected SuiGroupBox8100 m_gbAlarmGeneration;
		private SuiGroupBox8100 m_gbConfiguration;
		protected SuiGroupBox8100 m_gbErrorInjection;
		private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepAuto;
		private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepManual;
		protected SuiButton8100 m_btnSend;
		protected SuiCheckBox8100 m_chkContinuous;
		protected SuiComboBox8100 m_cbAlarmType;
		protected SuiComboBox8100 m_cbAutoErrorInjectionType;
		private SuiComboBox8100 m_cbExi;
		protected SuiComboBox8100 m_cbManualErrorInjectionType;
		private SuiComboBox8100 m_cbUpi;
		protected SuiLabel8100 m_lblAlarmType;
		protected SuiLabel8100 m_lblAutoErrorInjectionType;
		protected SuiLabel8100 m_lblAutoErrorInjectionRate;
		protected SuiLabel8100 m_lblExi;
		protected SuiLabel8100 m_lblUpi;
		protected SuiLabel8100 m_lblManualErrorInjectionAmount;
		protected SuiLabel8100 m_lblManualErrorInjectionType;
		protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
		protected SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
		protected SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
		protected SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
        /// <summary>
        /// Instrument object for the configuration members (CdfUpi, ExtensionMode). It is null
        /// until Page_Load, which is why Dispose checks it before unsubscribing.
        /// </summary>
        private InstrumentInterface m_gfpConfigurationTx;
        /// <summary>
        /// Instrument object for the alarm and error injection members. Every control handler and
        /// both validation procs cast its InterfaceInstance to IGfpInjection.
        /// </summary>
        private InstrumentInterface m_gfpInjection;
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Builds only the child controls; the base page gets no folder or position.
		/// </summary>
		public PageGfpFrameTx()
		{
			InitializeComponent();
		}


		/// <summary>
		/// Passes the folder and page position to PageBase8100, then builds the child controls.
		/// </summary>
		public PageGfpFrameTx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex) 
		{
			InitializeComponent();
		}


		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

                // The handlers are removed before Release, so the released objects hold no
                // delegates to this page.
                if (m_gfpConfigurationTx != null)
                    m_gfpConfigurationTx.NotifyObjectChanged -= new EventHandler(m_gfpConfigurationTx_NotifyObjectChanged);
                if (m_gfpInjection != null)
                    m_gfpInjection.NotifyObjectChanged -= new EventHandler(m_gfpInjection_NotifyObjectChanged);

                InstrumentInterface.Release(m_gfpConfigurationTx);
                InstrumentInterface.Release(m_gfpInjection);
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
            this.m_gbAlarmGeneration = new SuiGroupBox8100();
            this.m_btnAlarmGenerationOnOff = new SuiLedButton8100();
            this.m_cbAlarmType = new SuiComboBox8100();
            this.m_lblAlarmType = new SuiLabel8100();
            this.m_gbConfiguration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_lblExi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbExi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblUpi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbUpi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_gbErrorInjection = new SuiGroupBox8100();
            this.m_sepAuto = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_sepManual = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_btnSend = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiButton8100();
            this.m_lblManualErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbManualErrorInjectionAmount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_lblManualErrorInjectionAmount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbManualErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblAutoErrorInjectionRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbAutoErrorInjectionRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_chkContinuous = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_lblAutoErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbAutoErrorInjectionType = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_btnAutoErrorInjectionOnOff = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLedButton8100();
            this.m_gbAlarmGeneration.SuspendLayout();
            this.m_gbConfiguration.SuspendLayout();
            this.m_gbErrorInjection.SuspendLayout();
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
            this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
            this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
            this.m_gbAlarmGeneration.Location = new System.Drawing.Point(192, 20);
            this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
            this.m_gbAlarmGeneration.Size = new System.Drawing.Size(396, 68);
            this.m_gbAlarmGeneration.TabIndex = 2;
            this.m_gbAlarmGeneration.TabStop = false;
            this.m_gbAlarmGeneration.Text = "Alarm Generation";
            // 
            // m_btnAlarmGenerationOnOff
            // 
            this.m_btnAlarmGenerationOnOff.Enabled = false;
            this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Rectangle;
            this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(300, 28);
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
            this.m_cbAlarmType.Enabled = false;
            this.m_cbAlarmType.IntegralHeight = false;
            this.m_cbAlarmType.ItemHeight = 15;
            this.m_cbAlarmType.ListItemHeight = 28;
            this.m_cbAlarmType.Location = new System.Drawing.Point(12, 32);
            this.m_cbAlarmType.Name = "m_cbAlarmType";
            this.m_cbAlarmType.SelectedIndexNoEvent = -1;
            this.m_cbAlarmType.SettingElement = null;
            this.m_cbAlarmType.Size = new System.Drawing.Size(132, 21);
            this.m_cbAlarmType.TabIndex = 1;
            this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
            // 
            // m_lblAlarmType
            // 
            this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmType.Name = "m_lblAlarmType";
            this.m_lblAlarmType.Size = new System.Drawing.Size(112, 16);
            this.m_lblAlarmType.TabIndex = 0;
            this.m_lblAlarmType.Text = "Type";
            // 
            // m_gbConfiguration
            // 
            this.m_gbConfiguration.Controls.Add(this.m_lblExi);
            this.m_gbConfiguration.Controls.Add(this.m_cbExi);
            this.m_gbConfiguration.Controls.Add(this.m_lblUpi);
            this.m_gbConfiguration.Controls.Add(this.m_cbUpi);
            this.m_gbConfiguration.Location = new System.Drawing.Point(4, 20);
            this.m_gbConfiguration.Name = "m_gbConfiguration";
            this.m_gbConfiguration.Size = new System.Drawing.Size(184, 108);
            this.m_gbConfiguration.TabIndex = 1;
            this.m_gbConfiguration.TabStop = false;
            this.m_gbConfiguration.Text = "Configuration";
            // 
            // m_lblExi
            // 
            this.m_lblExi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblExi.Location = new System.Drawing.Point(12, 60);
            this.m_lblExi.Name = "m_lblExi";
            this.m_lblExi.Size = new System.Drawing.Size(116, 16);
            this.m_lblExi.TabIndex = 2;
            this.m_lblExi.Text = "EXI";
            // 
            // m_cbExi
            // 
            this.m_cbExi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbExi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbExi.Enabled = false;
            this.m_cbExi.IntegralHeight = false;
            this.m_cbExi.ListItemHeight = 28;
            this.m_cbExi.Location = new System.Drawing.Point(12, 76);
            this.m_cbExi.Name = "m_cbExi";
            this.m_cbExi.SelectedIndexNoEvent = -1;
            this.m_cbExi.SettingElement = null;
            this.m_cbExi.Size = new System.Drawing.Size(164, 22);
            this.m_cbExi.TabIndex = 3;
            this.m_cbExi.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbExi.SelectionChangeCommitted += new System.EventHandler(this.m_cbExi_SelectionChangeCommitted);
            // 
            // m_lblUpi
            // 
            this.m_lblUpi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblUpi.Location = new System.Drawing.Point(12, 16);
            this.m_lblUpi.Name = "m_lblUpi";
            this.m_lblUpi.Size = new System.Drawing.Size(116, 16);
            this.m_lblUpi.TabIndex = 0;
            this.m_lblUpi.Text = "UPI";
            // 
            // m_cbUpi
            // 
            this.m_cbUpi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbUpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbUpi.Enabled = false;
            this.m_cbUpi.IntegralHeight = false;
            this.m_cbUpi.ListItemHeight = 28;
            this.m_cbUpi.Location = new System.Drawing.Point(12, 32);
            this.m_cbUpi.Name = "m_cbUpi";
            this.m_cbUpi.SelectedIndexNoEvent = -1;
            this.m_cbUpi.SettingElement = null;
            this.m_cbUpi.Size = new System.Drawing.Size(164, 22);
            this.m_cbUpi.TabIndex = 1;
            this.m_cbUpi.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbUpi.SelectionChangeCommitted += new System.EventHandler(this.m_cbUpi_SelectionChangeCommitted);
            // 
            // m_gbErrorInjection
            // 
            this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
            this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
            this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
            this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionRate);
            this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
            this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
            this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorInjectionOnOff);
            this.m_gbErrorInjection.Location = new System.Drawing.Point(192, 92);
            this.m_gbErrorInjection.Name = "m_gbErrorInjection";
            this.m_gbErrorInjection.Size = new System.Drawing.Size(396, 140);
            this.m_gbErrorInjection.TabIndex = 3;
            this.m_gbErrorInjection.TabStop = false;
            this.m_gbErrorInjection.Text = "Error Injection";
            // 
            // m_sepAuto
            // 
            this.m_sepAuto.Location = new System.Drawing.Point(12, 76);
            this.m_sepAuto.Name = "m_sepAuto";
            this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepAuto.Size = new System.Drawing.Size(376, 16);
            this.m_sepAuto.TabIndex = 6;
            this.m_sepAuto.Text = "Auto";
            // 
            // m_sepManual
            // 
            this.m_sepManual.Location = new System.Drawing.Point(12, 16);
            this.m_sepManual.Name = "m_sepManual";
            this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepManual.Size = new System.Drawing.Size(376, 16);
            this.m_sepManual.TabIndex = 0;
            this.m_sepManual.Text = "Manual";
            // 
            // m_btnSend
            // 
            this.m_btnSend.Enabled = false;
            this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnSend.Location = new System.Drawing.Point(300, 40);
            this.m_btnSend.Name = "m_btnSend";
            this.m_btnSend.Size = new System.Drawing.Size(88, 28);
            this.m_btnSend.TabIndex = 5;
            this.m_btnSend.Text = "Send";
            this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnSend.Click += new System.EventHandler(this.m_btnSend_Click);
            // 
            // m_lblManualErrorInjectionType
            // 
            this.m_lblManualErrorInjectionType.Location = new System.Drawing.Point(12, 32);
            this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
            this.m_lblManualErrorInjectionType.Size = new System.Drawing.Size(100, 16);
            this.m_lblManualErrorInjectionType.TabIndex = 1;
            this.m_lblManualErrorInjectionType.Tag = "";
            this.m_lblManualErrorInjectionType.Text = "Type";
            // 
            // m_tbManualErrorInjectionAmount
            // 
            this.m_tbManualErrorInjectionAmount.EditLabel = "";
            this.m_tbManualErrorInjectionAmount.Enabled = false;
            this.m_tbManualErrorInjectionAmount.KeyboardType = ((Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType)(0));
            this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(148, 48);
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
            // m_lblManualErrorInjectionAmount
            // 
            this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(148, 32);
            this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
            this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(52, 16);
            this.m_lblManualErrorInjectionAmount.TabIndex = 3;
            this.m_lblManualErrorInjectionAmount.Text = "Amount";
            // 
            // m_cbManualErrorInjectionType
            // 
            this.m_cbManualErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbManualErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbManualErrorInjectionType.Enabled = false;
            this.m_cbManualErrorInjectionType.IntegralHeight = false;
            this.m_cbManualErrorInjectionType.ItemHeight = 15;
            this.m_cbManualErrorInjectionType.ListItemHeight = 28;
            this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(12, 48);
            this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
            this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbManualErrorInjectionType.SettingElement = null;
            this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(132, 21);
            this.m_cbManualErrorInjectionType.TabIndex = 2;
            this.m_cbManualErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
            // 
            // m_lblAutoErrorInjectionRate
            // 
            this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(148, 92);
            this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
            this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
            this.m_lblAutoErrorInjectionRate.TabIndex = 9;
            this.m_lblAutoErrorInjectionRate.Text = "Rate";
            // 
            // m_tbAutoErrorInjectionRate
            // 
            this.m_tbAutoErrorInjectionRate.EditLabel = "";
            this.m_tbAutoErrorInjectionRate.Enabled = false;
            this.m_tbAutoErrorInjectionRate.KeyboardType = ((Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType)(0));
            this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(148, 108);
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
            this.m_chkContinuous.Location = new System.Drawing.Point(212, 106);
            this.m_chkContinuous.Name = "m_chkContinuous";
            this.m_chkContinuous.SettingElement = null;
            this.m_chkContinuous.Size = new System.Drawing.Size(84, 28);
            this.m_chkContinuous.TabIndex = 11;
            this.m_chkContinuous.Text = "Continuous";
            this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
            // 
            // m_lblAutoErrorInjectionType
            // 
            this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(12, 92);
            this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
            this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(100, 16);
            this.m_lblAutoErrorInjectionType.TabIndex = 7;
            this.m_lblAutoErrorInjectionType.Tag = "";
            this.m_lblAutoErrorInjectionType.Text = "Type";
            // 
            // m_cbAutoErrorInjectionType
            // 
            this.m_cbAutoErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbAutoErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbAutoErrorInjectionType.Enabled = false;
            this.m_cbAutoErrorInjectionType.IntegralHeight = false;
            this.m_cbAutoErrorInjectionType.ItemHeight = 15;
            this.m_cbAutoErrorInjectionType.ListItemHeight = 28;
            this.m_cbAutoErrorInjectionType.Location = new System.Drawing.Point(12, 108);
            this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
            this.m_cbAutoErrorInjectionType.SelectedIndexNoEvent = -1;
            this.m_cbAutoErrorInjectionType.SettingElement = null;
            this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(132, 21);
            this.m_cbAutoErrorInjectionType.TabIndex = 8;
            this.m_cbAutoErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbAutoErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAutoErrorInjectionType_SelectionChangeCommitted);
            // 
            // m_btnAutoErrorInjectionOnOff
            // 
            this.m_btnAutoErrorInjectionOnOff.Enabled = false;
            this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
            this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
            this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
            this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
            this.m_btnAutoErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Rectangle;
            this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
            this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(300, 100);
            this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
            this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
            this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
            this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
            this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
            this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
            // 
            // PageGfpFrameTx
            // 
            this.Controls.Add(this.m_gbAlarmGeneration);
            this.Controls.Add(this.m_gbErrorInjection);
            this.Controls.Add(this.m_gbConfiguration);
            this.Name = "PageGfpFrameTx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
            this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
            this.m_gbAlarmGeneration.ResumeLayout(false);
            this.m_gbConfiguration.ResumeLayout(false);
            this.m_gbErrorInjection.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

		#region Message handlers
		/// <summary>
		/// The base load runs first because the request path is built from base.PageInfo.PagePath.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// The object is looked up by the page path with "Configuration" appended, and the next
			// line uses "Injection" the same way, so both are tied to this page's position in the
			// instrument tree.
			m_gfpConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Configuration");
			m_gfpInjection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Injection");

			// Subscribing comes before the first update, so a change raised after this point also
			// refreshes the page.
			m_gfpConfigurationTx.NotifyObjectChanged += new System.EventHandler(m_gfpConfigurationTx_NotifyObjectChanged);
			m_gfpInjection.NotifyObjectChanged += new System.EventHandler(m_gfpInjection_NotifyObjectChanged);

			// The first fill of all lists and values happens here. Until it runs, the controls
			// keep the disabled state the designer gave them.
			updateConfiguration((IGfpConfigurationTx)m_gfpConfigurationTx.InterfaceInstance);
			updateInjection((IGfpInjection)m_gfpInjection.InterfaceInstance);
		}
		#endregion
		#region Private member methods

		/// <summary>
		/// Fills the UPI and EXI lists from what the instrument offers. The UPI list is filled or
		/// cleared by the state of "CdfUpi", and the EXI list by the state of "ExtensionMode", as
		/// setConfiguration pairs each combo with its own member.
		/// </summary>
		private void loadConfiguration(IGfpConfigurationTx configuration)
		{
			EObjectState objectState;

			// Only DISABLED empties the list; any other state refills it from the instrument.
			objectState = configuration.GetMemberState("CdfUpi");

			if (objectState == EObjectState.DISABLED)
				m_cbUpi.Items.Clear();
			else
			{
				IGfpCdfUpiList CdfUpiList = configuration.GetAvailableCdfUpis();
				m_cbUpi.FillFromList(CdfUpiList, 
									typeof(EGfpCdfUpi), 
									((Application8100)SuiBase.Instance).SonetSdhTranslator,
									"SonetSdh.Global.CdfUpi");
			}

			objectState = configuration.GetMemberState("ExtensionMode");

			if (objectState == EObjectState.DISABLED)
				m_cbExi.Items.Clear();
			else
			{
				IGfpExiList ExtensionModeTxList = configuration.GetAvailableExtensionModes();
				m_cbExi.FillFromList(ExtensionModeTxList, 
									typeof(EGfpExi), 
									((Application8100)SuiBase.Instance).SonetSdhTranslator,
									"SonetSdh.Global.Exi");
			}
		}


		/// <summary>
		/// The two error combos share the EGfpErrorTypeTx enum and string prefix but receive
		/// separate lists, one per generation mode. The alarm list is refilled on every update,
		/// whatever the member state.
		/// </summary>
		private void loadInjection(IGfpInjection injection)
		{
			IAlarmTypeList AlarmTypesList = injection.GetAvailableAlarmTypes();
			m_cbAlarmType.FillFromList(AlarmTypesList, 
										typeof(EGfpAlarmTypeTx), 
										((Application8100)SuiBase.Instance).SonetSdhTranslator,
										"SonetSdh.Alarms.Gfp.Frames");

			IErrorTypeList ErrorTypesManualList = injection.GetAvailableErrorTypes(EErrorGenerationMode.MANUAL);
			m_cbManualErrorInjectionType.FillFromList(	ErrorTypesManualList,
														typeof(EGfpErrorTypeTx), 
														((Application8100)SuiBase.Instance).SonetSdhTranslator,
														"SonetSdh.Errors.Gfp.Frames");

			IErrorTypeList ErrorTypesAutoList = injection.GetAvailableErrorTypes(EErrorGenerationMode.AUTOMATED);
			m_cbAutoErrorInjectionType.FillFromList(	ErrorTypesAutoList,
														typeof(EGfpErrorTypeTx), 
														((Application8100)SuiBase.Instance).SonetSdhTranslator,
														"SonetSdh.Errors.Gfp.Frames");

		}


		/// <summary>
		/// A DISABLED member keeps its old selection, but setControlsStates still receives that
		/// state together with the combo and its label.
		/// </summary>
		private void setConfiguration(IGfpConfigurationTx configuration)
		{
			EObjectState objectState;

			objectState = configuration.GetMemberState("ExtensionMode");
			if (objectState != EObjectState.DISABLED)
				m_cbExi.SelectedEnumValue = configuration.ExtensionMode;
			setControlsStates(objectState, new ISuiControl8100[] {m_cbExi, m_lblExi});

			objectState = configuration.GetMemberState("CdfUpi");
			if (objectState != EObjectState.DISABLED)
				m_cbUpi.SelectedEnumValue = configuration.CdfUpi;
			setControlsStates(objectState, new ISuiControl8100[] {m_cbUpi, m_lblUpi});
		}


		/// <summary>
		/// Unlike setConfiguration, each value here is written before its state is read, whatever
		/// that state is. The amount text is the plain integer string, while the rate text uses the
		/// exponential transmit format.
		/// </summary>
		private void setInjection(IGfpInjection injection)
		{
			// Limits and validators are set again on every injection refresh, so a new min or max
			// from the instrument reaches the input dialogs.
			setVirtualKeyboards(injection);

			m_cbAlarmType.SelectedEnumValue = injection.AlarmType;
			EObjectState objectState = injection.GetMemberState("AlarmType");
			setControlsStates(objectState, new ISuiControl8100[] {m_cbAlarmType, m_lblAlarmType});

			// The LED mirrors the instrument flag, and the button's state comes from its own
			// member. A click never sets the LED directly; it changes only when this method runs
			// again.
			m_btnAlarmGenerationOnOff.LedValue = injection.AlarmGenerationStatus;
			m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("AlarmGenerationStatus");

			m_cbManualErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.MANUAL);
			objectState = injection.GetMemberState("ManualErrorType");
			setControlsStates(objectState, new ISuiControl8100[] {m_cbManualErrorInjectionType, m_lblManualErrorInjectionType});

			m_cbAutoErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.AUTOMATED);
			objectState = injection.GetMemberState("AutomatedErrorType");
			setControlsStates(objectState, new ISuiControl8100[] {m_cbAutoErrorInjectionType, m_lblAutoErrorInjectionType});

			m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();
			objectState = injection.GetMemberState("AmountOfManualErrors");
			setControlsStates(objectState, new ISuiControl8100[] {m_tbManualErrorInjectionAmount, m_lblManualErrorInjectionAmount});

			m_tbAutoErrorInjectionRate.Text = injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
			objectState = injection.GetMemberState("AutomatedErrorRate");
			setControlsStates(objectState, new ISuiControl8100[] {m_tbAutoErrorInjectionRate, m_lblAutoErrorInjectionRate});

			m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;
			m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

			m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;
			m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");

			// Send has no value of its own; only its enabled state follows the "SendManualError"
			// member.
			m_btnSend.ObjectState = injection.GetMemberState("SendManualError");
		}


		/// <summary>
		/// Being protected virtual, a derived page can replace the dialog setup. The amount box
		/// accepts only digits and gets its min and max as returned. The rate box accepts formatted
		/// numbers and gets its limits cast to double and printed in ExponentialFormatTx, the same
		/// format the rate text uses.
		/// </summary>
		protected virtual void setVirtualKeyboards(IGfpInjection injection)
		{
			m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.ALLOW_NUMBERS | KeyboardType.ALLOW_NUMBERS_ONLY;
			m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);
			m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");

			m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.ALLOW_NUMBERS | KeyboardType.ALLOW_FORMATTED_NUMBERS;
			m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback(autoErrorRateValidateProc);
			m_tbAutoErrorInjectionRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorInjectionRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
		}


		/// <summary>
		/// Lists are filled before selection, so setConfiguration picks its value from the current
		/// list.
		/// </summary>
		private void updateConfiguration(IGfpConfigurationTx configuration)
		{
			loadConfiguration(configuration);
			setConfiguration(configuration);
		}

		
		/// <summary>
		/// Same order as updateConfiguration: refill the three lists, then select and set states.
		/// </summary>
		private void updateInjection(IGfpInjection injection)
		{
			loadInjection(injection);
			setInjection(injection);
		}
		#endregion
		#region Instrument interface event handlers

		/// <summary>
		/// Raised by the configuration object. A notification that arrives after disposal is
		/// skipped, and a NullReferenceException during the refresh is caught and dropped, so the
		/// page is left as it was.
		/// </summary>
		private void m_gfpConfigurationTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.IsDisposed == false)
					updateConfiguration((IGfpConfigurationTx)m_gfpConfigurationTx.InterfaceInstance);
			}
			catch (System.NullReferenceException)
			{
			} 
		}


		private void m_gfpInjection_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (this.IsDisposed == false)
					updateInjection((IGfpInjection)m_gfpInjection.InterfaceInstance);
			}
			catch (System.NullReferenceException)
			{
			} 
		}

		#endregion
		#region Control event handlers

		/// <summary>
		/// Reads the current flag and writes its negation: true becomes false. When the write
		/// fails, the whole injection view is reloaded so the controls match the instrument again.
		/// </summary>
		private void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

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
		/// The amount sent is the one already stored on the instrument by
		/// manualErrorAmountValidateProc, not the text in the box at click time.
		/// </summary>
		private void m_btnSend_Click(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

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
		/// Same toggle pattern as the alarm button, applied to AutomatedErrorGenerationStatus.
		/// </summary>
		private void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

			try
			{
				injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
			}
			catch (COMException)
			{
				updateInjection(injection);
			}
		}


		/// <summary>
		/// Writes the checkbox's Checked value as it stands when Click runs, instead of negating
		/// the instrument value as the On/Off buttons do.
		/// </summary>
		private void m_chkContinuous_Click(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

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
		/// SelectionChangeCommitted fires for a user choice, so setting SelectedEnumValue from
		/// setInjection does not loop back into a write. The selected value is cast to
		/// EGfpAlarmTypeTx.
		/// </summary>
		private void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

			try
			{
				injection.AlarmType = (EGfpAlarmTypeTx)m_cbAlarmType.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateInjection(injection);
			}
		}


		/// <summary>
		/// The chosen value goes to the MANUAL mode only. A rejected value is replaced by reloading
		/// the injection view.
		/// </summary>
		protected void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

			try
			{
				injection.SetErrorType(EErrorGenerationMode.MANUAL, 
										(EGfpErrorTypeTx)m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch (COMException)
			{
				updateInjection(injection);
			}
		}


		/// <summary>
		/// Mirrors the manual handler with EErrorGenerationMode.AUTOMATED and the automated combo.
		/// </summary>
		protected void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

			try
			{
				injection.SetErrorType(EErrorGenerationMode.AUTOMATED, 
										(EGfpErrorTypeTx)m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch (COMException)
			{
				updateInjection(injection);
			}
		}


		/// <summary>
		/// Writes to the configuration object, so a failure reloads only the configuration group
		/// and leaves the injection controls untouched.
		/// </summary>
		private void m_cbUpi_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IGfpConfigurationTx configuration = (IGfpConfigurationTx)m_gfpConfigurationTx.InterfaceInstance;

			try
			{
				configuration.CdfUpi = (EGfpCdfUpi)m_cbUpi.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateConfiguration(configuration);
			}
		}


		/// <summary>
		/// Same pattern as the UPI handler, for ExtensionMode.
		/// </summary>
		private void m_cbExi_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IGfpConfigurationTx configuration = (IGfpConfigurationTx)m_gfpConfigurationTx.InterfaceInstance;

			try
			{
				configuration.ExtensionMode = (EGfpExi)m_cbExi.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateConfiguration(configuration);
			}
		}
		#endregion
		#region Virtual keyboards validation procs

		/// <summary>
		/// Writing to the instrument is the validation: a COMException marks the entry invalid and
		/// keeps the dialog open. A non-numeric, empty or too large entry (FormatException or
		/// OverflowException from Int32.Parse) is marked invalid the same way.
		/// </summary>
		protected void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

			try
			{
				// "12" parses to 12 and is written. "3000000000" exceeds Int32.MaxValue and raises
				// OverflowException before anything is written.
				injection.AmountOfManualErrors = Int32.Parse(v.EnteredValue.ToString());
			}
			catch (COMException)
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
		/// Same approach as the amount proc. "1.00E-03" parses to 0.001 and is written to
		/// AutomatedErrorRate; a non-numeric or empty entry raises FormatException and is marked
		/// invalid.
		/// </summary>
		protected void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			IGfpInjection injection = (IGfpInjection)m_gfpInjection.InterfaceInstance;

			try
			{
				injection.AutomatedErrorRate = Double.Parse(v.EnteredValue.ToString());
			}
			catch (COMException)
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
		#region String management


		/// <summary>
		/// Replaces the designer texts with translated strings. The EXI and UPI labels come from
		/// SonetSdhTranslator and the rest from ProtocolTranslator. The "Protocol.Common.Type" key
		/// serves all three Type labels, and "Protocol.Presentation.OnOff" serves both LED buttons.
		/// </summary>
		public override void LoadStrings()
		{
			m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			m_gbConfiguration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
			m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
			m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");

			m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
			m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_btnAutoErrorInjectionOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");

			m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");

			m_lblAlarmType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_lblAutoErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			m_lblExi.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
			m_lblUpi.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
			m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
			m_lblManualErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

		}
		#endregion
	}
}
