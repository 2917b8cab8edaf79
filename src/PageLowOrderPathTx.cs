/*
 * Shows and edits an instrument's low order path transmit settings: alarm generation, manual and
 * automated error injection, and the J2 trace message. Page_Load requests an instrument interface
 * for the page path plus "Injection", subscribes to its change notification and calls
 * updateInjection. updateInjection first fills the combo boxes with the values the instrument
 * offers (loadInjection), then copies current values and member states into the controls
 * (setInjection). Each control event writes one value back to the interface, and on a COMException
 * the page re-reads the instrument so the controls match what it holds. Text boxes reach the
 * instrument through validation callbacks, and Dispose unsubscribes and releases the interface.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// This class provides the page for the low order path Tx settings (alarms, errors, J2 trace)
	/// </summary>
	public class PageLowOrderPathTx : PageBase8100
	{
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
		protected SuiLabel8100 m_lblMessageEntry;
		private SuiInputTextBox8100 m_tbMessageEntry;
		private SuiCheckBox8100 m_chkTraceEnable;
		private SuiGroupBox8100 m_gbJ2Trace;
		private XSeparator m_sepManual;
		private XSeparator m_sepAuto;
		/// <summary>
		/// Set by InstrumentInterface.Request in Page_Load and null before that; every event
		/// handler and validator casts its InterfaceInstance to ILopInjection, so none of them work
		/// before the page has loaded.
		/// </summary>
		private InstrumentInterface m_lopInjection;

		/// <summary>
		/// Designer container; it stays null unless components are added to it, so Dispose checks
		/// it before disposing.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor/Destructor

		/// <summary>
		/// Only builds the controls; the link to the instrument is made later in Page_Load, not
		/// here.
		/// </summary>
		public PageLowOrderPathTx()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Hands the folder and the page position index to the base page, which provides
		/// PageInfo.PagePath used by loadInjection and Page_Load.
		/// </summary>
		public PageLowOrderPathTx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Releases the instrument link along with the designer components when the page is
		/// disposed explicitly.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				// The field is still null if Page_Load never ran, so there is nothing to
				// unsubscribe or release in that case.
				if (m_lopInjection != null)
				{
					// Removing the handler before Release means the released interface no longer
					// calls m_lopInjection_NotifyObjectChanged on this page.
					m_lopInjection.NotifyObjectChanged -= new EventHandler(m_lopInjection_NotifyObjectChanged);
					InstrumentInterface.Release(m_lopInjection);
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Designer generated code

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
			this.m_gbErrorInjection = new SuiGroupBox8100();
			this.m_sepAuto = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_sepManual = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_lblManualErrorInjectionAmount = new SuiLabel8100();
			this.m_cbManualErrorInjectionType = new SuiComboBox8100();
			this.m_lblManualErrorInjectionType = new SuiLabel8100();
			this.m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
			this.m_btnSend = new SuiButton8100();
			this.m_chkContinuous = new SuiCheckBox8100();
			this.m_btnAutoErrorInjectionOnOff = new SuiLedButton8100();
			this.m_lblAutoErrorInjectionRate = new SuiLabel8100();
			this.m_cbAutoErrorInjectionType = new SuiComboBox8100();
			this.m_lblAutoErrorInjectionType = new SuiLabel8100();
			this.m_tbAutoErrorInjectionRate = new SuiInputTextBox8100();
			this.m_gbJ2Trace = new SuiGroupBox8100();
			this.m_chkTraceEnable = new SuiCheckBox8100();
			this.m_tbMessageEntry = new SuiInputTextBox8100();
			this.m_lblMessageEntry = new SuiLabel8100();
			this.m_cbFormatSelection = new SuiComboBox8100();
			this.m_lblFormatSelection = new SuiLabel8100();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbErrorInjection.SuspendLayout();
			this.m_gbJ2Trace.SuspendLayout();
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
			this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(324, 28);
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAlarmGenerationOnOff.TabIndex = 2;
			this.m_btnAlarmGenerationOnOff.Text = "On/Off";
			this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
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
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_cbManualErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorInjectionAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
			this.m_gbErrorInjection.Controls.Add(this.m_chkContinuous);
			this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorInjectionOnOff);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionRate);
			this.m_gbErrorInjection.Controls.Add(this.m_cbAutoErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorInjectionType);
			this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorInjectionRate);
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
			this.m_cbManualErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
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
			this.m_tbManualErrorInjectionAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Default;
			this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 48);
			this.m_tbManualErrorInjectionAmount.MaskFormat = "0.00E-00";
			this.m_tbManualErrorInjectionAmount.MaskString = "";
			this.m_tbManualErrorInjectionAmount.MaxCharCount = 256;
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
			this.m_btnSend.Location = new System.Drawing.Point(324, 44);
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.Size = new System.Drawing.Size(88, 28);
			this.m_btnSend.TabIndex = 5;
			this.m_btnSend.Text = "Send";
			this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Click += new System.EventHandler(this.m_btnSend_Click);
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
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
			this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
			this.m_btnAutoErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(324, 104);
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
			this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
			this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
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
			this.m_cbAutoErrorInjectionType.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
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
			this.m_tbAutoErrorInjectionRate.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Default;
			this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 108);
			this.m_tbAutoErrorInjectionRate.MaskFormat = "0.00E-00";
			this.m_tbAutoErrorInjectionRate.MaskString = "";
			this.m_tbAutoErrorInjectionRate.MaxCharCount = 256;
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
			// m_gbJ2Trace
			// 
			this.m_gbJ2Trace.Controls.Add(this.m_chkTraceEnable);
			this.m_gbJ2Trace.Controls.Add(this.m_tbMessageEntry);
			this.m_gbJ2Trace.Controls.Add(this.m_lblMessageEntry);
			this.m_gbJ2Trace.Controls.Add(this.m_cbFormatSelection);
			this.m_gbJ2Trace.Controls.Add(this.m_lblFormatSelection);
			this.m_gbJ2Trace.Location = new System.Drawing.Point(428, 24);
			this.m_gbJ2Trace.Name = "m_gbJ2Trace";
			this.m_gbJ2Trace.Size = new System.Drawing.Size(208, 160);
			this.m_gbJ2Trace.TabIndex = 3;
			this.m_gbJ2Trace.TabStop = false;
			this.m_gbJ2Trace.Text = "J2 Trace";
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
			this.m_tbMessageEntry.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Default;
			this.m_tbMessageEntry.Location = new System.Drawing.Point(12, 76);
			this.m_tbMessageEntry.MaskFormat = "0.00E-00";
			this.m_tbMessageEntry.MaskString = "";
			this.m_tbMessageEntry.MaxCharCount = 256;
			this.m_tbMessageEntry.MaxValue = null;
			this.m_tbMessageEntry.MinCharCount = 0;
			this.m_tbMessageEntry.MinValue = null;
			this.m_tbMessageEntry.Multiline = true;
			this.m_tbMessageEntry.Name = "m_tbMessageEntry";
			this.m_tbMessageEntry.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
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
			this.m_cbFormatSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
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
			// m_lblFormatSelection
			// 
			this.m_lblFormatSelection.Location = new System.Drawing.Point(12, 16);
			this.m_lblFormatSelection.Name = "m_lblFormatSelection";
			this.m_lblFormatSelection.Size = new System.Drawing.Size(128, 16);
			this.m_lblFormatSelection.TabIndex = 0;
			this.m_lblFormatSelection.Text = "Format";
			// 
			// PageLowOrderPathTx
			// 
			this.Controls.Add(this.m_gbJ2Trace);
			this.Controls.Add(this.m_gbErrorInjection);
			this.Controls.Add(this.m_gbAlarmGeneration);
			this.Name = "PageLowOrderPathTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.Controls.SetChildIndex(this.m_gbJ2Trace, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.m_gbJ2Trace.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Implementation

		/// <summary>
		/// Fills each combo box from a list the instrument reports, maps the entries onto an enum
		/// type and translates them with a resource key prefix, so the choices shown depend on what
		/// the instrument currently allows.
		/// </summary>
		private void loadInjection(ILopInjection injection)
		{
			// Connect up the comboboxes to the list of available values for enumerated types
			System.Text.StringBuilder strbuilderAlarmTypeResourceKey = new System.Text.StringBuilder("SonetSdh.Alarms.Lop");
			System.Text.StringBuilder strbuilderErrorInjectionTypeResourceKey = new System.Text.StringBuilder("SonetSdh.Errors.Lop");

			// For a path that is not SDH, ".Sonet" is appended, so "SonetSdh.Alarms.Lop" becomes
			// "SonetSdh.Alarms.Lop.Sonet" and the entries are translated with the SONET wording.
			if (!DataPathBuilder.IsSdh(PageInfo.PagePath))
			{
				strbuilderAlarmTypeResourceKey.Append(".Sonet");
				strbuilderErrorInjectionTypeResourceKey.Append(".Sonet");
			}

			IAlarmTypeList alarms = injection.GetAvailableAlarmTypes();
			m_cbAlarmType.FillFromList(alarms, typeof(ELopAlarmType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, strbuilderAlarmTypeResourceKey.ToString());

			// Manual and automated modes are queried separately, so the two error type combo boxes
			// can offer different lists.
			IErrorTypeList manualErrors = injection.GetAvailableErrorTypes(EErrorGenerationMode.Manual);
			m_cbManualErrorInjectionType.FillFromList(manualErrors, typeof(ELopErrorType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, strbuilderErrorInjectionTypeResourceKey.ToString());

			IErrorTypeList autoErrors = injection.GetAvailableErrorTypes(EErrorGenerationMode.Automated);
			m_cbAutoErrorInjectionType.FillFromList(autoErrors, typeof(ELopErrorType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, strbuilderErrorInjectionTypeResourceKey.ToString());

			ITraceFormatList traceFormats = injection.GetAvailableTraceFormats();
			// Trace formats use one fixed resource key, with no SONET variant.
			m_cbFormatSelection.FillFromList(traceFormats, typeof(ETraceFormat), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");
		}

		/// <summary>
		/// Pushes every current value from the instrument into its control, and pairs it with
		/// GetMemberState for the same member name; setControlsStates receives the control and its
		/// label together so both follow that state.
		/// </summary>
		private void setInjection(ILopInjection injection)
		{
			// Runs first so that masks, limits and validators match the current trace format
			// before any text is shown.
			setVirtualKeyboards(injection);

			// get values and their states from the instrument and update the gui
			m_cbAlarmType.SelectedEnumValue = injection.AlarmType;
			EObjectState _gui_state_cbAlarmType = injection.GetMemberState("AlarmType");
			setControlsStates(_gui_state_cbAlarmType, m_cbAlarmType, m_lblAlarmType);

			m_btnAlarmGenerationOnOff.LedValue = injection.AlarmGenerationStatus;
			m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("AlarmGenerationStatus");

			m_cbManualErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.Manual);
			EObjectState _gui_state_cbManualErrorInjectionType = injection.GetMemberState("ManualErrorType");
			setControlsStates(_gui_state_cbManualErrorInjectionType, m_cbManualErrorInjectionType, m_lblManualErrorInjectionType);

			m_cbAutoErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.Automated);
			EObjectState _gui_state_cbAutoErrorInjectionType = injection.GetMemberState("AutomatedErrorType");
			setControlsStates(_gui_state_cbAutoErrorInjectionType, m_cbAutoErrorInjectionType, m_lblAutoErrorInjectionType);

			m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();
			EObjectState _gui_state_tbManualErrorInjectionAmount = injection.GetMemberState("AmountOfManualErrors");
			setControlsStates(_gui_state_tbManualErrorInjectionAmount, m_tbManualErrorInjectionAmount, m_lblManualErrorInjectionAmount);

			// The rate is formatted with ExponentialFormatTx, the same format setVirtualKeyboards
			// uses for the rate's minimum and maximum strings.
			m_tbAutoErrorInjectionRate.Text = ((double)injection.AutomatedErrorRate).ToString(StringManipulations.ExponentialFormatTx);
			EObjectState _gui_state_tbAutoErrorInjectionRate = injection.GetMemberState("AutomatedErrorRate");
			setControlsStates(_gui_state_tbAutoErrorInjectionRate, m_tbAutoErrorInjectionRate, m_lblAutoErrorInjectionRate);

			m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;
			m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

			m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;
			m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");

			m_btnSend.ObjectState = injection.GetMemberState("SendManualError");

			// The message is read for the current format, and the member whose state applies is
			// chosen from it: Tx16 selects "Trace16", and any other format selects "Trace64".
			// setVirtualKeyboards makes the same choice, so the two must stay in step.
			m_tbMessageEntry.Text = injection.GetTrace(injection.TraceFormat);
			string traceMemberSelect;
			if (injection.TraceFormat == ETraceFormat.Tx16)
			{
				traceMemberSelect = "Trace16";
			}
			else
			{
				traceMemberSelect = "Trace64";
			}
			EObjectState _gui_state_tbMessageEntry = injection.GetMemberState(traceMemberSelect);
			setControlsStates(_gui_state_tbMessageEntry, m_tbMessageEntry, m_lblMessageEntry);

			m_cbFormatSelection.SelectedEnumValue = injection.TraceFormat;
			EObjectState _gui_state_cbFormatSelection = injection.GetMemberState("TraceFormat");
			setControlsStates(_gui_state_cbFormatSelection, m_cbFormatSelection, m_lblFormatSelection);

			m_chkTraceEnable.Checked = injection.TraceStatus;
			m_chkTraceEnable.ObjectState = injection.GetMemberState("TraceStatus");
		}

		// In order to be able to reuse the code, this function needs to be virtual.
		protected virtual void setVirtualKeyboards(ILopInjection injection)
		{
			m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.IntegerKeyboard;
			// The validator is where the amount is actually written to the instrument, so a
			// rejected write keeps the dialog from accepting the entry.
			m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);
			m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");

			m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.ExponentialKeyboard;
			m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback(autoErrorRateValidateProc);
			// The limits are cast to double and turned into exponential strings, unlike the manual
			// amount, whose limits are assigned as returned.
			m_tbAutoErrorInjectionRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorInjectionRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			
			m_tbMessageEntry.MaskString = String.Empty;
			m_tbMessageEntry.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterTraceMessage");
			m_tbMessageEntry.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.TraceMessage");
			m_tbMessageEntry.ValidationMethod = new ValidateFromExternalSourceCallback(messageValidateProc);
			string traceMemberSelect;
			if (injection.TraceFormat == ETraceFormat.Tx16)
			{
				traceMemberSelect = "Trace16";
			}
			else
			{
				traceMemberSelect = "Trace64";
			}
			// The character limits come from Trace16 or Trace64 according to the current format,
			// so the allowed message length changes with the format only when this method runs
			// again.
			m_tbMessageEntry.MinCharCount = (int)injection.GetMemberMinValue(traceMemberSelect);
			m_tbMessageEntry.MaxCharCount = (int)injection.GetMemberMaxValue(traceMemberSelect);
		}

		/// <summary>
		/// Filling the lists before selecting means the combo boxes already hold the values
		/// setInjection assigns to SelectedEnumValue.
		/// </summary>
		private void updateInjection(ILopInjection injection)
		{
			loadInjection(injection);
			setInjection(injection);
		}

		
		/// <summary>
		/// Refreshes the whole page whenever the instrument reports a change, including any change
		/// it made in response to this page's own writes.
		/// </summary>
		private void m_lopInjection_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Skips the refresh once the page is disposed; a NullReferenceException raised
				// during unloading is swallowed.
				if (!this.IsDisposed)
				{
					updateInjection((ILopInjection)m_lopInjection.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
				// do nothing, this method is called when we get unloaded just before being deleted
			}
		}
		#endregion

		#region Overrides

		/// <summary>
		/// The base load runs first, then the interface is requested, and the handler is attached
		/// before the first updateInjection call.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// Grab an instance of the injection and set up the GUI accordingly.
			m_lopInjection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Injection");
			m_lopInjection.NotifyObjectChanged += new EventHandler(m_lopInjection_NotifyObjectChanged);
			updateInjection((ILopInjection)m_lopInjection.InterfaceInstance);
		}
		#endregion

		#region Events

		/// <summary>
		/// The new value is the inverse of the status read back from the instrument, not of the
		/// LED, so the toggle follows the instrument even if the LED is out of date.
		/// </summary>
		private void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.AlarmGenerationStatus = !interfaceInstance.AlarmGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// If the instrument rejects the write, a full refresh makes the LED and the other
				// controls show the instrument's actual values again.
				updateInjection(interfaceInstance);
			}
		}
		
		/// <summary>
		/// Asks the instrument to send the manual errors using the type and amount it already
		/// holds; those values were written earlier by the combo box and the amount validator.
		/// </summary>
		private void m_btnSend_Click(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.SendManualError();
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}
		
		/// <summary>
		/// Toggles automated injection the same way as alarm generation, from the status read back
		/// from the instrument.
		/// </summary>
		private void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.AutomatedErrorGenerationStatus = !interfaceInstance.AutomatedErrorGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}

		/// <summary>
		/// Writes the checkbox's state after the click; if the write fails, the refresh puts the
		/// check mark back to the instrument's value.
		/// </summary>
		private void m_chkContinuous_Click(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}
	
		/// <summary>
		/// On failure only setInjection runs here, so the combo box lists are not reloaded, unlike
		/// the other handlers.
		/// </summary>
		private void m_chkTraceEnable_Click(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.TraceStatus = m_chkTraceEnable.Checked;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				setInjection(interfaceInstance);
			}
		}
		
		/// <summary>
		/// Casts the selected entry to ELopAlarmType; this relies on loadInjection having filled
		/// the list with that enum type.
		/// </summary>
		private void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.AlarmType = (ELopAlarmType)m_cbAlarmType.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}
		
		/// <summary>
		/// Writes the manual error type; the automated type is set separately through the same
		/// SetErrorType call with the other mode.
		/// </summary>
		protected void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.SetErrorType(EErrorGenerationMode.Manual, (ELopErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}

		protected void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.SetErrorType(EErrorGenerationMode.Automated, (ELopErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}

		/// <summary>
		/// Changing the format changes which trace member applies; the message text and its length
		/// limits follow when setInjection and setVirtualKeyboards run again.
		/// </summary>
		protected void m_cbFormatSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;

			try
			{
				interfaceInstance.TraceFormat = (ETraceFormat)m_cbFormatSelection.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(interfaceInstance);
			}
		}

		/// <summary>
		/// Used as the input dialog's validator, so the value is written to the instrument here; a
		/// COMException marks the entry invalid and the dialog stays open. int.Parse throws
		/// FormatException or OverflowException on non-integer or out-of-range text, and those
		/// mark the entry invalid the same way.
		/// </summary>
		protected void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;
			try
			{
				// "100" parses and is written; "1e3" throws FormatException because int.Parse with
				// default settings accepts no exponent, and "3000000000" throws OverflowException
				// because it exceeds int range.
				interfaceInstance.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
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
		/// Same pattern as the manual amount: the instrument is the final judge of the rate, and
		/// a COMException or an unparsable rate becomes a validation failure.
		/// </summary>
		protected void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;
			try
			{
				// An entry such as "1.00E-03" parses to 0.001 before it is written;
				// FormatException and a COMException from the instrument are the failures turned
				// into an invalid entry.
				interfaceInstance.AutomatedErrorRate = double.Parse(v.EnteredValue.ToString());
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

		/// <summary>
		/// Writes the message for whichever format the instrument currently holds; only a
		/// COMException marks the entry invalid, and length is limited by the character counts set
		/// in setVirtualKeyboards.
		/// </summary>
		protected void messageValidateProc(object sender, ValidationArgs v)
		{
			ILopInjection interfaceInstance = (ILopInjection)m_lopInjection.InterfaceInstance;
			try
			{
				interfaceInstance.SetTrace(interfaceInstance.TraceFormat, v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Replaces the designer's fixed texts with translated ones: general injection and common
		/// labels come from ProtocolTranslator.
		/// </summary>
		public override void LoadStrings()
		{
			// Load the strings for each pages
			m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_lblAlarmType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

			m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
			m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
			m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
			m_lblManualErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
			m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");
			m_btnAutoErrorInjectionOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			m_lblAutoErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

			// The J2 trace texts come from the SONET/SDH translator instead, the same one used to
			// fill the combo boxes.
			m_gbJ2Trace.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.J2Trace");
			m_chkTraceEnable.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.EnableTrace");
			m_lblMessageEntry.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Message");
			m_lblFormatSelection.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Format");
		}
		#endregion
	}
}
