/*
 * Shows and edits the transmit side of a GFP channel on an instrument, through two objects. The
 * configuration object holds the CID and the two FCS generation flags. The injection object holds
 * management-frame alarm generation and manual and automated error injection. Page_Load requests
 * both objects, subscribes to their change notifications and copies their values into the
 * controls. User actions go the other way: click and selection handlers write straight to an
 * object, text boxes write through virtual-keyboard validation callbacks, and a COMException from
 * a write makes the handler re-read the object so the controls match the instrument again.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using Ralsanex.Kernos.UI.Controls.Win;
	using Ralsanex.Kernos.UI.VirtualKeyboard;
	using Ralsanex.Protocol.Design.Sui;
	using Ralsanex.Protocol.Services.Presentation;
	using Ralsanex.Protocol.SonetSdh.Instrument8100;
	using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

	/// <summary>
	/// A page derived from PageBase8100, from which it inherits m_bttnPanelConfig, m_SepTitle,
	/// PageInfo and the Page_Load hook it overrides.
	/// </summary>
	public class PageGfpChannelTx : PageBase8100
	{
		#region "Members"

		#region "Controls"

		/// <summary>
		/// Holds the alarm type combo, the period box, the user-defined CMF box and the alarm
		/// on/off button; designer layout places it beside the configuration group.
		/// </summary>
		protected SuiGroupBox8100 m_gbAlarmGeneration;
		SuiGroupBox8100 m_gbConfiguration;
		protected SuiGroupBox8100 m_gbErrorInjection;
		XSeparator m_sepAuto;
		XSeparator m_sepManual;

		/// <summary>
		/// Its LED shows ManualErrorGenerationStatus, and each click writes the negation of that
		/// status.
		/// </summary>
		protected SuiLedButton8100 m_btnSend;
		protected SuiCheckBox8100 m_chkCdfFcs;
		protected SuiCheckBox8100 m_chkCmfFcs;
		protected SuiCheckBox8100 m_chkContinuous;
		protected SuiComboBox8100 m_cbAutoErrorInjectionType;
		protected SuiComboBox8100 m_cbAlarmType;
		protected SuiComboBox8100 m_cbGfpFieldManual;
		protected SuiComboBox8100 m_cbGfpFieldAuto;
		protected SuiComboBox8100 m_cbManualErrorInjectionType;
		protected SuiLabel8100 m_lblAutoErrorInjectionRate;
		protected SuiLabel8100 m_lblAutoErrorInjectionType;
		protected SuiLabel8100 m_lblAlarmType;
		SuiLabel8100 m_lblCid;
		SuiLabel8100 m_lblInsertionPeriod;
		protected SuiLabel8100 m_lblManualErrorInjectionAmount;
		protected SuiLabel8100 m_lblManualErrorInjectionType;
		protected SuiLabel8100 m_lblUserDefinedUpi;
		protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
		protected SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
		/// <summary>
		/// Shows the automated error rate in StringManipulations.ExponentialFormatTx, the same
		/// format used for its min and max limits.
		/// </summary>
		protected SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
		SuiInputTextBox8100 m_tbCid;
		protected SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
		SuiInputTextBox8100 m_tbPeriod;
		SuiInputTextBox8100 m_tbUserDefinedUpi;
		#endregion

		#region "Instrument interface"

		/// <summary>
		/// Null until Page_Load requests it, which is why Dispose checks it before unsubscribing or
		/// releasing.
		/// </summary>
		InstrumentInterface m_GfpChannelConfigurationTx;
		/// <summary>
		/// Also null until Page_Load; it backs every alarm and error-injection control and every
		/// callback but the CID one.
		/// </summary>
		InstrumentInterface m_GfpChannelInjection;
		#endregion

		// Required designer variable.
		private Container components = null;
		#endregion

		#region "Construction"

		/// <summary>
		/// Builds only the controls; no instrument object exists until Page_Load runs.
		/// </summary>
		public PageGfpChannelTx()
		{

			InitializeComponent();
		}
		
		/// <summary>
		/// Passes the top folder and the page position to the base page, then builds the controls.
		/// </summary>
		public PageGfpChannelTx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{

			InitializeComponent();
		}

		/// <summary>
		/// When disposing, the handlers are removed from both instrument objects before the objects
		/// are released. The null checks cover a page whose Page_Load never ran.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			
				// de-register notification eventsinks
				if(m_GfpChannelConfigurationTx != null)
					m_GfpChannelConfigurationTx.NotifyObjectChanged -= new EventHandler(m_GfpChannelConfigurationTx_NotifyObjectChanged);
				if(m_GfpChannelInjection != null)
					m_GfpChannelInjection.NotifyObjectChanged -= new EventHandler(m_GfpChannelInjection_NotifyObjectChanged);

				// release Instrument OLE Objects
				if(m_GfpChannelConfigurationTx != null)
					InstrumentInterface.Release(m_GfpChannelConfigurationTx);
				if(m_GfpChannelInjection != null)
					InstrumentInterface.Release(m_GfpChannelInjection);
			}

			// Runs on both paths, so the base page is cleaned up even when disposing is false.
			base.Dispose( disposing );
		}	// Clean up any resources being used.
		#endregion

		#region "Designer generated code"
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbAlarmGeneration = new SuiGroupBox8100();
			this.m_lblInsertionPeriod = new SuiLabel8100();
			this.m_tbPeriod = new SuiInputTextBox8100();
			this.m_btnAlarmGenerationOnOff = new SuiLedButton8100();
			this.m_lblAlarmType = new SuiLabel8100();
			this.m_tbUserDefinedUpi = new SuiInputTextBox8100();
			this.m_lblUserDefinedUpi = new SuiLabel8100();
			this.m_cbAlarmType = new SuiComboBox8100();
			this.m_gbConfiguration = new SuiGroupBox8100();
			this.m_chkCdfFcs = new SuiCheckBox8100();
			this.m_chkCmfFcs = new SuiCheckBox8100();
			this.m_lblCid = new SuiLabel8100();
			this.m_tbCid = new SuiInputTextBox8100();
			this.m_gbErrorInjection = new SuiGroupBox8100();
			this.m_cbAutoErrorInjectionType = new SuiComboBox8100();
			this.m_cbManualErrorInjectionType = new SuiComboBox8100();
			this.m_sepAuto = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_sepManual = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_btnSend = new SuiLedButton8100();
			this.m_lblManualErrorInjectionType = new SuiLabel8100();
			this.m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
			this.m_lblManualErrorInjectionAmount = new SuiLabel8100();
			this.m_lblAutoErrorInjectionRate = new SuiLabel8100();
			this.m_tbAutoErrorInjectionRate = new SuiInputTextBox8100();
			this.m_chkContinuous = new SuiCheckBox8100();
			this.m_lblAutoErrorInjectionType = new SuiLabel8100();
			this.m_btnAutoErrorInjectionOnOff = new SuiLedButton8100();
			this.m_cbGfpFieldAuto = new SuiComboBox8100();
			this.m_cbGfpFieldManual = new SuiComboBox8100();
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
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblInsertionPeriod);
			this.m_gbAlarmGeneration.Controls.Add(this.m_tbPeriod);
			this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmGenerationOnOff);
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
			this.m_gbAlarmGeneration.Controls.Add(this.m_tbUserDefinedUpi);
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblUserDefinedUpi);
			this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
			this.m_gbAlarmGeneration.Location = new System.Drawing.Point(168, 20);
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.Size = new System.Drawing.Size(420, 76);
			this.m_gbAlarmGeneration.TabIndex = 2;
			this.m_gbAlarmGeneration.TabStop = false;
			this.m_gbAlarmGeneration.Text = "Alarm Generation";
			// 
			// m_lblInsertionPeriod
			// 
			this.m_lblInsertionPeriod.Location = new System.Drawing.Point(188, 28);
			this.m_lblInsertionPeriod.Name = "m_lblInsertionPeriod";
			this.m_lblInsertionPeriod.Size = new System.Drawing.Size(64, 16);
			this.m_lblInsertionPeriod.TabIndex = 2;
			this.m_lblInsertionPeriod.Text = "Period (ms)";
			// 
			// m_tbPeriod
			// 
			this.m_tbPeriod.EditLabel = "";
			this.m_tbPeriod.InputDialogTitle = "";
			this.m_tbPeriod.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numerical;
			this.m_tbPeriod.Location = new System.Drawing.Point(188, 44);
			this.m_tbPeriod.MaskFormat = "0.00E-00";
			this.m_tbPeriod.MaskString = "";
			this.m_tbPeriod.MaxCharCount = 256;
			this.m_tbPeriod.MaxLength = 32000;
			this.m_tbPeriod.MaxValue = null;
			this.m_tbPeriod.MinCharCount = 0;
			this.m_tbPeriod.MinValue = null;
			this.m_tbPeriod.Name = "m_tbPeriod";
			this.m_tbPeriod.SettingElement = null;
			this.m_tbPeriod.Size = new System.Drawing.Size(64, 21);
			this.m_tbPeriod.TabIndex = 3;
			this.m_tbPeriod.Text = "";
			this.m_tbPeriod.ValidationMethod = null;
			// 
			// m_btnAlarmGenerationOnOff
			// 
			this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.BottomRight;
			this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(324, 40);
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAlarmGenerationOnOff.TabIndex = 6;
			this.m_btnAlarmGenerationOnOff.Text = "On/Off";
			this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Location = new System.Drawing.Point(12, 28);
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			this.m_lblAlarmType.Size = new System.Drawing.Size(112, 16);
			this.m_lblAlarmType.TabIndex = 0;
			this.m_lblAlarmType.Text = "Type";
			// 
			// m_tbUserDefinedUpi
			// 
			this.m_tbUserDefinedUpi.EditLabel = "";
			this.m_tbUserDefinedUpi.Enabled = false;
			this.m_tbUserDefinedUpi.InputDialogTitle = "";
			this.m_tbUserDefinedUpi.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numerical;
			this.m_tbUserDefinedUpi.Location = new System.Drawing.Point(256, 44);
			this.m_tbUserDefinedUpi.MaskFormat = "0.00E-00";
			this.m_tbUserDefinedUpi.MaskString = "";
			this.m_tbUserDefinedUpi.MaxCharCount = 256;
			this.m_tbUserDefinedUpi.MaxLength = 32000;
			this.m_tbUserDefinedUpi.MaxValue = null;
			this.m_tbUserDefinedUpi.MinCharCount = 0;
			this.m_tbUserDefinedUpi.MinValue = null;
			this.m_tbUserDefinedUpi.Name = "m_tbUserDefinedUpi";
			this.m_tbUserDefinedUpi.SettingElement = null;
			this.m_tbUserDefinedUpi.Size = new System.Drawing.Size(56, 21);
			this.m_tbUserDefinedUpi.TabIndex = 5;
			this.m_tbUserDefinedUpi.Text = "";
			this.m_tbUserDefinedUpi.ValidationMethod = null;
			// 
			// m_lblUserDefinedUpi
			// 
			this.m_lblUserDefinedUpi.Location = new System.Drawing.Point(256, 16);
			this.m_lblUserDefinedUpi.Name = "m_lblUserDefinedUpi";
			this.m_lblUserDefinedUpi.Size = new System.Drawing.Size(68, 28);
			this.m_lblUserDefinedUpi.TabIndex = 4;
			this.m_lblUserDefinedUpi.Text = "User-defined CMF";
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbAlarmType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbAlarmType.IntegralHeight = false;
			this.m_cbAlarmType.ItemHeight = 15;
			this.m_cbAlarmType.ListItemHeight = 28;
			this.m_cbAlarmType.Location = new System.Drawing.Point(12, 44);
			this.m_cbAlarmType.Name = "m_cbAlarmType";
			this.m_cbAlarmType.SelectedIndexNoEvent = -1;
			this.m_cbAlarmType.SettingElement = null;
			this.m_cbAlarmType.Size = new System.Drawing.Size(172, 21);
			this.m_cbAlarmType.TabIndex = 1;
			this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Controls.Add(this.m_chkCdfFcs);
			this.m_gbConfiguration.Controls.Add(this.m_chkCmfFcs);
			this.m_gbConfiguration.Controls.Add(this.m_lblCid);
			this.m_gbConfiguration.Controls.Add(this.m_tbCid);
			this.m_gbConfiguration.Location = new System.Drawing.Point(4, 20);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(160, 148);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "Configuration";
			// 
			// m_chkCdfFcs
			// 
			this.m_chkCdfFcs.Location = new System.Drawing.Point(12, 60);
			this.m_chkCdfFcs.Name = "m_chkCdfFcs";
			this.m_chkCdfFcs.SettingElement = null;
			this.m_chkCdfFcs.Size = new System.Drawing.Size(144, 40);
			this.m_chkCdfFcs.TabIndex = 1;
			this.m_chkCdfFcs.Text = "Client Data Frames FCS";
			this.m_chkCdfFcs.Click += new System.EventHandler(this.m_chkCdfFcs_Click);
			// 
			// m_chkCmfFcs
			// 
			this.m_chkCmfFcs.Location = new System.Drawing.Point(12, 20);
			this.m_chkCmfFcs.Name = "m_chkCmfFcs";
			this.m_chkCmfFcs.SettingElement = null;
			this.m_chkCmfFcs.Size = new System.Drawing.Size(144, 40);
			this.m_chkCmfFcs.TabIndex = 0;
			this.m_chkCmfFcs.Text = "Client Management Frames FCS";
			this.m_chkCmfFcs.Click += new System.EventHandler(this.m_chkCmfFcs_Click);
			// 
			// m_lblCid
			// 
			this.m_lblCid.Location = new System.Drawing.Point(12, 100);
			this.m_lblCid.Name = "m_lblCid";
			this.m_lblCid.Size = new System.Drawing.Size(100, 16);
			this.m_lblCid.TabIndex = 2;
			this.m_lblCid.Text = "CID";
			// 
			// m_tbCid
			// 
			this.m_tbCid.EditLabel = "";
			this.m_tbCid.InputDialogTitle = "";
			this.m_tbCid.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numerical;
			this.m_tbCid.Location = new System.Drawing.Point(12, 116);
			this.m_tbCid.MaskFormat = "0.00E-00";
			this.m_tbCid.MaskString = "";
			this.m_tbCid.MaxCharCount = 256;
			this.m_tbCid.MaxLength = 32000;
			this.m_tbCid.MaxValue = null;
			this.m_tbCid.MinCharCount = 0;
			this.m_tbCid.MinValue = null;
			this.m_tbCid.Name = "m_tbCid";
			this.m_tbCid.SettingElement = null;
			this.m_tbCid.TabIndex = 3;
			this.m_tbCid.Text = "";
			this.m_tbCid.ValidationMethod = null;
			// 
			// m_gbErrorInjection
			// 
			this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
			this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
			this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
			this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionRate);
			this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorInjectionOnOff);
			this.m_gbErrorInjection.Location = new System.Drawing.Point(168, 100);
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			this.m_gbErrorInjection.Size = new System.Drawing.Size(420, 136);
			this.m_gbErrorInjection.TabIndex = 3;
			this.m_gbErrorInjection.TabStop = false;
			this.m_gbErrorInjection.Text = "Error Injection";
			// 
			// m_cbAutoErrorInjectionType
			// 
			this.m_cbAutoErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbAutoErrorInjectionType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbAutoErrorInjectionType.IntegralHeight = false;
			this.m_cbAutoErrorInjectionType.ItemHeight = 15;
			this.m_cbAutoErrorInjectionType.ListItemHeight = 28;
			this.m_cbAutoErrorInjectionType.Location = new System.Drawing.Point(12, 108);
			this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
			this.m_cbAutoErrorInjectionType.SelectedIndexNoEvent = -1;
			this.m_cbAutoErrorInjectionType.SettingElement = null;
			this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(148, 21);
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
			this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(12, 48);
			this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
			this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
			this.m_cbManualErrorInjectionType.SettingElement = null;
			this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(148, 21);
			this.m_cbManualErrorInjectionType.TabIndex = 2;
			this.m_cbManualErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_sepAuto
			// 
			this.m_sepAuto.Location = new System.Drawing.Point(8, 76);
			this.m_sepAuto.Name = "m_sepAuto";
			this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepAuto.Size = new System.Drawing.Size(404, 16);
			this.m_sepAuto.TabIndex = 6;
			this.m_sepAuto.Text = "Automated";
			// 
			// m_sepManual
			// 
			this.m_sepManual.Location = new System.Drawing.Point(8, 16);
			this.m_sepManual.Name = "m_sepManual";
			this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepManual.Size = new System.Drawing.Size(404, 16);
			this.m_sepManual.TabIndex = 0;
			this.m_sepManual.Text = "Manual";
			// 
			// m_btnSend
			// 
			this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnSend.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnSend.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnSend.LedPosition = System.Drawing.ContentAlignment.BottomRight;
			this.m_btnSend.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnSend.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnSend.Location = new System.Drawing.Point(324, 40);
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
			this.m_lblManualErrorInjectionType.Tag = "";
			this.m_lblManualErrorInjectionType.TabIndex = 1;
			this.m_lblManualErrorInjectionType.Text = "Type";
			// 
			// m_tbManualErrorInjectionAmount
			// 
			this.m_tbManualErrorInjectionAmount.EditLabel = "";
			this.m_tbManualErrorInjectionAmount.InputDialogTitle = "";
			this.m_tbManualErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numerical;
			this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(164, 48);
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
			this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(164, 32);
			this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
			this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(52, 16);
			this.m_lblManualErrorInjectionAmount.TabIndex = 3;
			this.m_lblManualErrorInjectionAmount.Text = "Amount";
			// 
			// m_lblAutoErrorInjectionRate
			// 
			this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(164, 92);
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
			this.m_lblAutoErrorInjectionRate.TabIndex = 9;
			this.m_lblAutoErrorInjectionRate.Text = "Rate";
			// 
			// m_tbAutoErrorInjectionRate
			// 
			this.m_tbAutoErrorInjectionRate.EditLabel = "";
			this.m_tbAutoErrorInjectionRate.InputDialogTitle = "";
			this.m_tbAutoErrorInjectionRate.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numerical;
			this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(164, 108);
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
			this.m_chkContinuous.Location = new System.Drawing.Point(228, 106);
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.SettingElement = null;
			this.m_chkContinuous.Size = new System.Drawing.Size(92, 28);
			this.m_chkContinuous.TabIndex = 11;
			this.m_chkContinuous.Text = "Continuous";
			this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
			// 
			// m_lblAutoErrorInjectionType
			// 
			this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(12, 92);
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(100, 16);
			this.m_lblAutoErrorInjectionType.Tag = "";
			this.m_lblAutoErrorInjectionType.TabIndex = 7;
			this.m_lblAutoErrorInjectionType.Text = "Type";
			// 
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
			this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.BottomRight;
			this.m_btnAutoErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(324, 100);
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
			this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
			this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
			// 
			// m_cbGfpFieldAuto
			// 
			this.m_cbGfpFieldAuto.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbGfpFieldAuto.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbGfpFieldAuto.IntegralHeight = false;
			this.m_cbGfpFieldAuto.ItemHeight = 15;
			this.m_cbGfpFieldAuto.ListItemHeight = 28;
			this.m_cbGfpFieldAuto.Location = new System.Drawing.Point(12, 108);
			this.m_cbGfpFieldAuto.Name = "m_cbGfpFieldAuto";
			this.m_cbGfpFieldAuto.SelectedIndexNoEvent = -1;
			this.m_cbGfpFieldAuto.SettingElement = null;
			this.m_cbGfpFieldAuto.Size = new System.Drawing.Size(104, 21);
			this.m_cbGfpFieldAuto.TabIndex = 32;
			this.m_cbGfpFieldAuto.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// m_cbGfpFieldManual
			// 
			this.m_cbGfpFieldManual.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbGfpFieldManual.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbGfpFieldManual.IntegralHeight = false;
			this.m_cbGfpFieldManual.ItemHeight = 15;
			this.m_cbGfpFieldManual.ListItemHeight = 28;
			this.m_cbGfpFieldManual.Location = new System.Drawing.Point(12, 48);
			this.m_cbGfpFieldManual.Name = "m_cbGfpFieldManual";
			this.m_cbGfpFieldManual.SelectedIndexNoEvent = -1;
			this.m_cbGfpFieldManual.SettingElement = null;
			this.m_cbGfpFieldManual.Size = new System.Drawing.Size(104, 21);
			this.m_cbGfpFieldManual.TabIndex = 30;
			this.m_cbGfpFieldManual.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			// 
			// PageGfpChannelTx
			// 
			this.Controls.Add(this.m_gbAlarmGeneration);
			this.Controls.Add(this.m_gbErrorInjection);
			this.Controls.Add(this.m_gbConfiguration);
			this.Name = "PageGfpChannelTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region "Overloaded methods"

		/// <summary>
		/// The base load runs first, so PageInfo is available for the request paths below.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// Request instrument interface
			m_GfpChannelConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"Configuration");
			// Each request path is PageInfo.PagePath with a suffix appended and no separator
			// added, for example PagePath + "Injection". SuiBase.Instance must be an
			// Application8100, or the cast throws.
			m_GfpChannelInjection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"Injection");
			// Subscriptions are made before the first fill, so changes made after this point reach
			// updateConfiguration or updateInjection.
			m_GfpChannelConfigurationTx.NotifyObjectChanged += new EventHandler(m_GfpChannelConfigurationTx_NotifyObjectChanged);
			m_GfpChannelInjection.NotifyObjectChanged += new EventHandler(m_GfpChannelInjection_NotifyObjectChanged);

			// Set controls values
			updateConfiguration((IGfpChannelConfigurationTx)m_GfpChannelConfigurationTx.InterfaceInstance);
			// Goes through updateInjection rather than setInjection, so the combo lists exist
			// before their selections are set.
			updateInjection((IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance);
		}

		#endregion

		#region "Methods"
		/// <summary>
		/// Fills the three combos from the lists the instrument reports as available. Each list is
		/// turned into translated text through its enum type and a translator key prefix. Because
		/// updateInjection calls this on every injection change, the lists are rebuilt each time
		/// and not only once.
		/// </summary>
		void loadInjection(IGfpChannelInjection injection)
		{
			// Get list of available alarm types
			IGfpChannelCmfUpiList cmfUpiList = injection.GetAvailableChannelCmfUpis();
			m_cbAlarmType.FillFromList(cmfUpiList, typeof(EGfpChannelCmfUpi), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Gfp.Channel.CmfUpi");

			// Get list of available manual error injection types
			IErrorTypeList errorTypeManualList = injection.GetAvailableErrorTypes(EErrorGenerationMode.eErrorGenerationModeManual);
			// The manual and automated lists come from the same call, told apart only by the
			// generation mode.
			m_cbManualErrorInjectionType.FillFromList(errorTypeManualList, typeof(EGfpChannelErrorTypeTx), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Errors.Channel");

			// Get list of available automated error injection types
			IErrorTypeList errorTypeAutomaticList = injection.GetAvailableErrorTypes(EErrorGenerationMode.eErrorGenerationModeAutomated);
			m_cbAutoErrorInjectionType.FillFromList(errorTypeAutomaticList, typeof(EGfpChannelErrorTypeTx), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Errors.Channel");
		}

		/// <summary>
		/// Virtual-keyboard settings are applied first, so limits and labels are in place before
		/// values are shown. Each value is paired with its member state, which setControlsStates
		/// applies to both the input and its label.
		/// </summary>
		void setConfiguration(IGfpChannelConfigurationTx configuration)
		{
			setVirtualKeyboardsConfiguration(configuration);

			// The mask is set before the text, so the CID is shown under the three-digit mask.
			m_tbCid.MaskString = StringManipulations.ThreeDigitsMask;
			m_tbCid.Text = configuration.Cid.ToString();
			setControlsStates(configuration.GetMemberState("Cid"), m_tbCid, m_lblCid);

			// The checkboxes have no separate label, so their member state goes straight into
			// ObjectState.
			m_chkCdfFcs.Checked = configuration.ClientDataPfiGenerationStatus;
			m_chkCdfFcs.ObjectState = configuration.GetMemberState("ClientDataPfiGenerationStatus");

			m_chkCmfFcs.Checked = configuration.ClientMgtPfiGenerationStatus;
			m_chkCmfFcs.ObjectState = configuration.GetMemberState("ClientMgtPfiGenerationStatus");
		}

		/// <summary>
		/// Copies every injection member into its control and applies that member's state. The
		/// state keys are passed as the literal strings shown, which do not always match the
		/// property name: the ManagementFrameUpiValue property is paired with the key
		/// "ClientManagementFrameUpiValue".
		/// </summary>
		void setInjection(IGfpChannelInjection injection)
		{
			setVirtualKeyboardsInjection(injection);

			// The selected value must already be in the list filled by loadInjection, which
			// updateInjection runs just before this method.
			m_cbAlarmType.SelectedEnumValue = injection.ManagementFrameUpiValue;
			setControlsStates(injection.GetMemberState("ClientManagementFrameUpiValue"), m_cbAlarmType, m_lblAlarmType);

			m_btnAlarmGenerationOnOff.LedValue = injection.ManagementFrameStatus;
			m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("ClientManagementFrameStatus");
			
			m_tbPeriod.Text = injection.ManagementFrameInterval.ToString();
			setControlsStates(injection.GetMemberState("ClientManagementFrameInterval"), m_tbPeriod, m_lblInsertionPeriod);

			// The state of the user-defined CMF box is applied before its value. The value is
			// stored in decimal and shown as binary digits sized to Binary4x2Length.
			setControlsStates(injection.GetMemberState("ClientManagementFrameUserDefinedUpiValue"), m_tbUserDefinedUpi, m_lblUserDefinedUpi);
			m_tbUserDefinedUpi.MaskString = StringManipulations.Binary4x2;
			m_tbUserDefinedUpi.Convert(injection.ManagementFrameUserDefinedUpiValue, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			
			// The manual and automated selections both come from GetErrorType and differ only in
			// the mode argument.
			m_cbManualErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.eErrorGenerationModeManual);
			setControlsStates(injection.GetMemberState("ManualErrorType"), m_cbManualErrorInjectionType, m_lblManualErrorInjectionType);

			m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();
			setControlsStates(injection.GetMemberState("AmountOfManualErrors"), m_tbManualErrorInjectionAmount, m_lblManualErrorInjectionAmount);

			m_btnSend.LedValue = injection.ManualErrorGenerationStatus;
			m_btnSend.ObjectState = injection.GetMemberState("ManualErrorGenerationStatus");

			m_cbAutoErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.eErrorGenerationModeAutomated);
			setControlsStates(injection.GetMemberState("AutomatedErrorType"), m_cbAutoErrorInjectionType, m_lblAutoErrorInjectionType);

			// Formatted the same way as the limits set in setVirtualKeyboardsInjection, so the
			// text and the limits share one notation.
			m_tbAutoErrorInjectionRate.Text = injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
			setControlsStates(injection.GetMemberState("AutomatedErrorRate"), m_tbAutoErrorInjectionRate, m_lblAutoErrorInjectionRate);

			m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;
			m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

			m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;
			m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");
		}

		/// <summary>
		/// Sets up the input dialog for each injection text box: its mask, translated edit label
		/// and title, keyboard type, validation callback, and min and max from the instrument. It
		/// is protected virtual, so a derived page can override these settings, and setInjection
		/// calls it on every refresh.
		/// </summary>
		protected virtual void setVirtualKeyboardsInjection(IGfpChannelInjection injection)
		{
			// Set virtual keyboard's properties
			m_tbUserDefinedUpi.MaskString = StringManipulations.Binary4x2;
			m_tbUserDefinedUpi.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.EditLabel.EnterUserDefinedUpi");
			m_tbUserDefinedUpi.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.Title.UserDefinedUpi");
			m_tbUserDefinedUpi.KeyboardType = KeyboardType.Binary;
			m_tbUserDefinedUpi.ValidationMethod = new ValidateFromExternalSourceCallback (userDefinedUpiValidateProc);
			// The instrument limits are decimal, so they are converted to binary strings to match
			// what the binary keyboard enters.
			m_tbUserDefinedUpi.MinValue = SuiConversion.ConvertBase(injection.GetMemberMinValue("ClientManagementFrameUserDefinedUpiValue").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);
			m_tbUserDefinedUpi.MaxValue = SuiConversion.ConvertBase(injection.GetMemberMaxValue("ClientManagementFrameUserDefinedUpiValue").ToString(), SuiConversion.BaseDecimal, SuiConversion.BaseBinary);

			m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.DecExp099;
			// This callback, and not the text box, writes the amount to the instrument.
			m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback (manualErrorAmountValidateProc);
			m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");

			m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.DecExp12;
			m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback (autoErrorRateValidateProc);
			// The limits are cast to double and formatted in exponential notation, matching the
			// text shown for the rate.
			m_tbAutoErrorInjectionRate.MinValue = ((double) injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorInjectionRate.MaxValue = ((double) injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);

			m_tbPeriod.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.EditLabel.EnterPeriod");
			m_tbPeriod.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.Title.Period");
			m_tbPeriod.KeyboardType = KeyboardType.DecExp099;
			// The period uses a four-digit mask and takes its limits from the
			// ClientManagementFrameInterval member.
			m_tbPeriod.MaskString = StringManipulations.FourDigitsMask;
			m_tbPeriod.ValidationMethod = new ValidateFromExternalSourceCallback (periodeValidateProc);
			m_tbPeriod.MinValue = injection.GetMemberMinValue("ClientManagementFrameInterval");
			m_tbPeriod.MaxValue = injection.GetMemberMaxValue("ClientManagementFrameInterval");
		}

		/// <summary>
		/// The CID box gets its label, title, keyboard type, validation callback, and limits read
		/// from the configuration object's Cid member. It is virtual so a derived page can replace
		/// it.
		/// </summary>
		protected virtual void setVirtualKeyboardsConfiguration(IGfpChannelConfigurationTx configuration)
		{
			m_tbCid.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.EditLabel.EnterCid");
			m_tbCid.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.Title.Cid");
			m_tbCid.KeyboardType = KeyboardType.DecExp099;
			m_tbCid.ValidationMethod = new ValidateFromExternalSourceCallback (cidValidateProc);
			m_tbCid.MinValue = configuration.GetMemberMinValue("Cid");
			m_tbCid.MaxValue = configuration.GetMemberMaxValue("Cid");
		}

		/// <summary>
		/// The order matters: the lists are loaded first, then setInjection picks the selections
		/// from them.
		/// </summary>
		void updateInjection(IGfpChannelInjection injection)
		{
			// Fill the combo boxes.
			loadInjection(injection);
                        
			// Update the Instrument state.
			setInjection(injection);
		}

		/// <summary>
		/// Configuration has no combo lists, so refreshing it only means setConfiguration.
		/// </summary>
		void updateConfiguration(IGfpChannelConfigurationTx configuration)
		{
			// Update controls
			setConfiguration(configuration);
		}
		#endregion

		#region "Notification eventsink(s)"

		/// <summary>
		/// Called when the configuration object reports a change. It skips the refresh once the
		/// page is disposed, and it ignores a NullReferenceException raised during the refresh, so
		/// the notification never throws out of the handler.
		/// </summary>
		private void m_GfpChannelConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if(!IsDisposed)
				{
					updateConfiguration((IGfpChannelConfigurationTx)m_GfpChannelConfigurationTx.InterfaceInstance);
				}
			}
			catch(NullReferenceException) {}
		}
		
		/// <summary>
		/// The injection counterpart, with the same disposal check; it reloads the lists and every
		/// injection control.
		/// </summary>
		private void m_GfpChannelInjection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if(!IsDisposed)
				{
					updateInjection((IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance);
				}
			}
			catch(NullReferenceException) {}
		}
		#endregion

		#region "Virtual keyboard validation procedures"

		/// <summary>
		/// The validation is done by the write itself. The entered text is parsed and assigned to
		/// the instrument, and if the assignment or the parse throws, v is marked invalid with a
		/// message. For example, "abc" gives a FormatException and "99999999999" exceeds Int32 and
		/// gives an OverflowException. On success v is left as it is.
		/// </summary>
		protected void cidValidateProc (object sender,ValidationArgs v)
		{
			IGfpChannelConfigurationTx configuration = (IGfpChannelConfigurationTx)m_GfpChannelConfigurationTx.InterfaceInstance;

			try
			{
				configuration.Cid = System.Int32.Parse(v.EnteredValue.ToString());
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// The binary text is converted to decimal before parsing, so an entry of "101" is written
		/// as 5. Only a COMException from the instrument is turned into an invalid result; any
		/// other exception passes to the caller.
		/// </summary>
		protected void userDefinedUpiValidateProc (object sender,ValidationArgs v)
		
		{
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.ManagementFrameUserDefinedUpiValue = System.Int32.Parse(SuiConversion.ConvertBase(v.EnteredValue.ToString(), SuiConversion.BaseBinary, SuiConversion.BaseDecimal));
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// The same pattern for the manual error amount: the text is parsed as Int32 and written,
		/// and instrument, format and overflow failures each mark the entry invalid.
		/// </summary>
		protected void manualErrorAmountValidateProc (object sender,ValidationArgs v)
		{
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.AmountOfManualErrors = System.Int32.Parse(v.EnteredValue.ToString());
				
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Parsed as a double, so an exponential entry such as "1.00E-05" is written as 0.00001.
		/// Instrument and format failures mark the entry invalid.
		/// </summary>
		protected void autoErrorRateValidateProc (object sender,ValidationArgs v)
		{
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.AutomatedErrorRate = System.Double.Parse(v.EnteredValue.ToString());
				
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Writes the management frame interval, which the period box shows in milliseconds, with
		/// the same three failure cases as the CID callback.
		/// </summary>
		protected void periodeValidateProc (object sender,ValidationArgs v)
		{
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.ManagementFrameInterval = System.Int32.Parse(v.EnteredValue.ToString());
				
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		#endregion


		#region "OnClick event handlers"

		/// <summary>
		/// Writes the box's new Checked value. If the instrument rejects it, the whole
		/// configuration is re-read, which puts the box back to the instrument's value.
		/// </summary>
		private void m_chkCdfFcs_Click(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelConfigurationTx configuration = (IGfpChannelConfigurationTx)m_GfpChannelConfigurationTx.InterfaceInstance;
			
			try
			{
				configuration.ClientDataPfiGenerationStatus = m_chkCdfFcs.Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateConfiguration(configuration);
			}
		}

		/// <summary>
		/// The management-frame FCS counterpart, with the same re-read on rejection.
		/// </summary>
		private void m_chkCmfFcs_Click(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelConfigurationTx configuration = (IGfpChannelConfigurationTx)m_GfpChannelConfigurationTx.InterfaceInstance;
			
			try
			{
				configuration.ClientMgtPfiGenerationStatus = m_chkCmfFcs.Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateConfiguration(configuration);
			}
		}

		/// <summary>
		/// The new status is the negation of the instrument's current status and is not taken from
		/// the LED. The LED itself is only set in setInjection.
		/// </summary>
		private void m_btnAlarmGenerationOnOff_Click(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;
			try
			{
				injection.ManagementFrameStatus = !injection.ManagementFrameStatus;
				
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjection(injection);
			}
		}

		/// <summary>
		/// Toggles manual error generation the same way; a rejected write reloads all injection
		/// controls.
		/// </summary>
		private void m_btnSend_Click(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.ManualErrorGenerationStatus = !injection.ManualErrorGenerationStatus;
				
			}
			catch(System.Runtime.InteropServices.COMException )
			{
				updateInjection(injection);
			}
		}

		/// <summary>
		/// Toggles automated error generation, with the same rollback through updateInjection.
		/// </summary>
		private void m_btnAutoErrorInjectionOnOff_Click(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;
			
			try
			{
				injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
				
			}
			catch(System.Runtime.InteropServices.COMException )
			{
				updateInjection(injection);
			}
		}

		/// <summary>
		/// Writes the Continuous box's Checked value. A rejected write restores the box through
		/// updateInjection.
		/// </summary>
		private void m_chkContinuous_Click(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;
			
			try
			{
				injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
				
			}
			catch(System.Runtime.InteropServices.COMException )
			{
				updateInjection(injection);
			}
		}
		#endregion
		#region "OnSelect event handlers"

		/// <summary>
		/// SelectionChangeCommitted fires on a user choice and not on the value set in
		/// setInjection. A rejected write reloads the lists and selections, which undoes the user's
		/// pick.
		/// </summary>
		private void m_cbAlarmType_SelectionChangeCommitted(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.ManagementFrameUpiValue = (EGfpChannelCmfUpi) m_cbAlarmType.SelectedEnumValue;	
			}
			catch(System.Runtime.InteropServices.COMException )
			{
				updateInjection(injection);
			}
		}

		/// <summary>
		/// Sets the manual error type through SetErrorType with the manual mode; a rejection
		/// restores the combo.
		/// </summary>
		protected void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.SetErrorType(EErrorGenerationMode.eErrorGenerationModeManual, (EGfpChannelErrorTypeTx) m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch(System.Runtime.InteropServices.COMException )
			{
				updateInjection(injection);
			}
		}

		/// <summary>
		/// The automated counterpart, using the automated mode.
		/// </summary>
		protected void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender,EventArgs e)
		{
			// modify the state of Instrument
			IGfpChannelInjection injection = (IGfpChannelInjection)m_GfpChannelInjection.InterfaceInstance;

			try
			{
				injection.SetErrorType(EErrorGenerationMode.eErrorGenerationModeAutomated, (EGfpChannelErrorTypeTx) m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch(System.Runtime.InteropServices.COMException )
			{
				updateInjection(injection);
			}
		}
		#endregion
 
		#region "Multilingual Management"

		/// <summary>
		/// Replaces the designer text with translated strings. General terms come from
		/// ProtocolTranslator and GFP-specific ones from SonetSdhTranslator, which needs the cast
		/// to Application8100.
		/// </summary>
		public override void LoadStrings()
		{
			m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			m_gbConfiguration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
			m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
			m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
			// The Send button gets the same on/off string as the two on/off buttons, replacing its
			// designer text.
			m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_chkCdfFcs.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.Gfp.Channel.CdfFcs");
			m_chkCmfFcs.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.Gfp.Channel.CmfFcs");
			m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");
			m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			m_lblAutoErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_lblAlarmType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_lblCid.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.Gfp.Cid");
			m_lblInsertionPeriod.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.Gfp.Channel.Period");
			m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
			m_lblManualErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_lblUserDefinedUpi.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.Gfp.Channel.UserDefinedUpi");
			m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_btnAutoErrorInjectionOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
		}
		#endregion

	}
}
