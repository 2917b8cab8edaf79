/*
 * Transmit-side page that drives one instrument interface, requested at PageInfo.PagePath +
 * "Injection". It covers alarm generation, manual and automated error injection, and the J1 trace
 * message. Page_Load subscribes to the interface's change notification and calls updateInjection.
 * updateInjection refills the four combos, then copies every value and member state into the
 * controls. Buttons, checkboxes and combos write directly to the interface, and any COMException
 * triggers updateInjection so the display matches the instrument again. The three input text boxes
 * instead hand typed values to validation callbacks. These callbacks write to the instrument and
 * mark the entry invalid when parsing or the write fails. Dispose detaches the notification
 * handler and releases the interface.
 */
#region Using directives
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Ralsanex.Protocol.Services.Presentation;
#endregion

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Holds one instrument interface, m_tu3LopInjection, for the page's lifetime, from Page_Load
	/// to Dispose. Every handler reads its InterfaceInstance afresh.
	/// </summary>
	public class PageTu3LowOrderPathTx : Ralsanex.Protocol.SonetSdh.Sui8100.PageBase8100
	{
		/// <summary>
		/// Only builds controls, like the other constructor. No instrument interface exists until
		/// Page_Load.
		/// </summary>
		public PageTu3LowOrderPathTx() : base()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Passes the folder and position to PageBase8100, then builds the controls.
		/// </summary>
		public PageTu3LowOrderPathTx(TopFolder topFolderInstance,uint PagePosIndex): 
			base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// The handler is removed before Release, and both happen only if Page_Load ran. This keeps
		/// a never-loaded page from touching the instrument.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (m_tu3LopInjection != null)
				{
					m_tu3LopInjection.NotifyObjectChanged -= new EventHandler(m_tu3LopInjection_NotifyObjectChanged);

					InstrumentInterface.Release(m_tu3LopInjection);
				}

				if (components != null)
				{
					components.Dispose();
				}
			}
			
			base.Dispose(disposing);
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
			this.m_gbErrorInjection = new SuiGroupBox8100();
			this.m_sepAuto = new XSeparator();
			this.m_sepManual = new XSeparator();
			this.m_lblManualErrorInjectionType = new SuiLabel8100();
			this.m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
			this.m_btnSend = new SuiButton8100();
			this.m_lblManualErrorInjectionAmount = new SuiLabel8100();
			this.m_cbManualErrorInjectionType = new SuiComboBox8100();
			this.m_btnAutoErrorInjectionOnOff = new SuiLedButton8100();
			this.m_cbAutoErrorInjectionType = new SuiComboBox8100();
			this.m_lblAutoErrorInjectionType = new SuiLabel8100();
			this.m_tbAutoErrorInjectionRate = new SuiInputTextBox8100();
			this.m_chkContinuous = new SuiCheckBox8100();
			this.m_lblAutoErrorInjectionRate = new SuiLabel8100();
			this.m_gbJ1Trace = new SuiGroupBox8100();
			this.m_chkTraceEnable = new SuiCheckBox8100();
			this.m_tbMessageEntry = new SuiInputTextBox8100();
			this.m_lblMessageEntry = new SuiLabel8100();
			this.m_cbFormatSelection = new SuiComboBox8100();
			this.m_lblFormatSelection = new SuiLabel8100();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbErrorInjection.SuspendLayout();
			this.m_gbJ1Trace.SuspendLayout();
			this.SuspendLayout();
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
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
			this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
			this.m_gbAlarmGeneration.Location = new System.Drawing.Point(4, 24);
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.Size = new System.Drawing.Size(420, 64);
			this.m_gbAlarmGeneration.TabIndex = 4;
			this.m_gbAlarmGeneration.TabStop = false;
			this.m_gbAlarmGeneration.Text = "Alarm Generation";
			// 
			// m_btnAlarmGenerationOnOff
			// 
			this.m_btnAlarmGenerationOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAlarmGenerationOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAlarmGenerationOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAlarmGenerationOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAlarmGenerationOnOff.LedPosition = System.Drawing.ContentAlignment.TopCenter;
			this.m_btnAlarmGenerationOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(320, 28);
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAlarmGenerationOnOff.TabIndex = 1;
			this.m_btnAlarmGenerationOnOff.Text = "On/Off";
			this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAlarmGenerationOnOff.Click += new EventHandler(this.m_btnAlarmGenerationOnOff_Click);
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
			this.m_cbAlarmType.Size = new System.Drawing.Size(136, 21);
			this.m_cbAlarmType.TabIndex = 0;
			this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAlarmType.SelectionChangeCommitted += new EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			this.m_lblAlarmType.Size = new System.Drawing.Size(128, 16);
			this.m_lblAlarmType.TabIndex = 18;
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
			this.m_gbErrorInjection.TabIndex = 8;
			this.m_gbErrorInjection.TabStop = false;
			this.m_gbErrorInjection.Text = "Error Injection";
			// 
			// m_sepAuto
			// 
			this.m_sepAuto.Location = new System.Drawing.Point(12, 76);
			this.m_sepAuto.Name = "m_sepAuto";
			this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepAuto.Size = new System.Drawing.Size(400, 16);
			this.m_sepAuto.TabIndex = 30;
			this.m_sepAuto.Text = "Automated";
			// 
			// m_sepManual
			// 
			this.m_sepManual.Location = new System.Drawing.Point(12, 16);
			this.m_sepManual.Name = "m_sepManual";
			this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepManual.Size = new System.Drawing.Size(400, 16);
			this.m_sepManual.TabIndex = 7;
			this.m_sepManual.Text = "Manual";
			// 
			// m_lblManualErrorInjectionType
			// 
			this.m_lblManualErrorInjectionType.Location = new System.Drawing.Point(16, 32);
			this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
			this.m_lblManualErrorInjectionType.Size = new System.Drawing.Size(100, 16);
			this.m_lblManualErrorInjectionType.TabIndex = 16;
			this.m_lblManualErrorInjectionType.Tag = "";
			this.m_lblManualErrorInjectionType.Text = "Type";
			// 
			// m_tbManualErrorInjectionAmount
			// 
			this.m_tbManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 48);
			this.m_tbManualErrorInjectionAmount.MaskString = "";
			this.m_tbManualErrorInjectionAmount.MaxLength = 32000;
			this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
			this.m_tbManualErrorInjectionAmount.Size = new System.Drawing.Size(56, 21);
			this.m_tbManualErrorInjectionAmount.TabIndex = 19;
			this.m_tbManualErrorInjectionAmount.Text = "";
			// 
			// m_btnSend
			// 
			this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Location = new System.Drawing.Point(320, 44);
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.Size = new System.Drawing.Size(88, 28);
			this.m_btnSend.TabIndex = 2;
			this.m_btnSend.Text = "Send";
			this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Click += new EventHandler(this.m_btnSend_Click);
			// 
			// m_lblManualErrorInjectionAmount
			// 
			this.m_lblManualErrorInjectionAmount.Location = new System.Drawing.Point(124, 32);
			this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
			this.m_lblManualErrorInjectionAmount.Size = new System.Drawing.Size(52, 16);
			this.m_lblManualErrorInjectionAmount.TabIndex = 18;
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
			this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(104, 21);
			this.m_cbManualErrorInjectionType.TabIndex = 0;
			this.m_cbManualErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
			this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.TopCenter;
			this.m_btnAutoErrorInjectionOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(320, 104);
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 2;
			this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
			this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.Click += new EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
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
			this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(104, 21);
			this.m_cbAutoErrorInjectionType.TabIndex = 0;
			this.m_cbAutoErrorInjectionType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAutoErrorInjectionType.SelectionChangeCommitted += new EventHandler(this.m_cbAutoErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_lblAutoErrorInjectionType
			// 
			this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(16, 92);
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(100, 16);
			this.m_lblAutoErrorInjectionType.TabIndex = 21;
			this.m_lblAutoErrorInjectionType.Tag = "";
			this.m_lblAutoErrorInjectionType.Text = "Type";
			// 
			// m_tbAutoErrorInjectionRate
			// 
			this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 108);
			this.m_tbAutoErrorInjectionRate.MaskString = "";
			this.m_tbAutoErrorInjectionRate.MaxLength = 32000;
			this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
			this.m_tbAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 21);
			this.m_tbAutoErrorInjectionRate.TabIndex = 24;
			this.m_tbAutoErrorInjectionRate.Text = "";
			// 
			// m_chkContinuous
			// 
			this.m_chkContinuous.Location = new System.Drawing.Point(188, 108);
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.Size = new System.Drawing.Size(120, 24);
			this.m_chkContinuous.TabIndex = 2;
			this.m_chkContinuous.Text = "Continuous";
			this.m_chkContinuous.Click += new EventHandler(this.m_chkContinuous_Click);
			// 
			// m_lblAutoErrorInjectionRate
			// 
			this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 92);
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
			this.m_lblAutoErrorInjectionRate.TabIndex = 23;
			this.m_lblAutoErrorInjectionRate.Text = "Rate";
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
			this.m_gbJ1Trace.TabIndex = 9;
			this.m_gbJ1Trace.TabStop = false;
			this.m_gbJ1Trace.Text = "J1 Trace";
			// 
			// m_chkTraceEnable
			// 
			this.m_chkTraceEnable.Location = new System.Drawing.Point(12, 128);
			this.m_chkTraceEnable.Name = "m_chkTraceEnable";
			this.m_chkTraceEnable.Size = new System.Drawing.Size(152, 28);
			this.m_chkTraceEnable.TabIndex = 23;
			this.m_chkTraceEnable.Text = "Enable Trace";
			this.m_chkTraceEnable.Click += new EventHandler(this.m_chkTraceEnable_Click);
			// 
			// m_tbMessageEntry
			// 
			this.m_tbMessageEntry.Location = new System.Drawing.Point(12, 76);
			this.m_tbMessageEntry.MaskString = "";
			this.m_tbMessageEntry.MaxLength = 32000;
			this.m_tbMessageEntry.Multiline = true;
			this.m_tbMessageEntry.Name = "m_tbMessageEntry";
			this.m_tbMessageEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.m_tbMessageEntry.Size = new System.Drawing.Size(188, 48);
			this.m_tbMessageEntry.TabIndex = 22;
			this.m_tbMessageEntry.Text = "";
			// 
			// m_lblMessageEntry
			// 
			this.m_lblMessageEntry.Location = new System.Drawing.Point(12, 60);
			this.m_lblMessageEntry.Name = "m_lblMessageEntry";
			this.m_lblMessageEntry.Size = new System.Drawing.Size(128, 16);
			this.m_lblMessageEntry.TabIndex = 21;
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
			this.m_cbFormatSelection.Size = new System.Drawing.Size(136, 21);
			this.m_cbFormatSelection.TabIndex = 19;
			this.m_cbFormatSelection.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbFormatSelection.SelectionChangeCommitted += new EventHandler(this.m_cbFormatSelection_SelectionChangeCommitted);
			// 
			// m_lblFormatSelection
			// 
			this.m_lblFormatSelection.Location = new System.Drawing.Point(12, 16);
			this.m_lblFormatSelection.Name = "m_lblFormatSelection";
			this.m_lblFormatSelection.Size = new System.Drawing.Size(128, 16);
			this.m_lblFormatSelection.TabIndex = 20;
			this.m_lblFormatSelection.Text = "Format";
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
		
		/// <summary>
		/// Refills the alarm, manual error, automated error and trace format combos from the
		/// instrument's current lists. The manual and automated lists come from separate mode
		/// queries, so each can offer different error types. Both are translated under the same
		/// "SonetSdh.Errors.Tu3" prefix.
		/// </summary>
		private void loadInjection(ITu3Injection injection)
		{		
			// Load error type lists:
			IAlarmTypeList alarmList = injection.GetAvailableAlarmTypes();
			// Alarm names are translated under "SonetSdh.Alarms.Tu3" from EPathAlarmType values.
			m_cbAlarmType.FillFromList(alarmList, typeof(EPathAlarmType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Alarms.Tu3");
			
			IErrorTypeList manualList = injection.GetAvailableErrorTypes(EErrorGenerationMode.errorGenerationModeManual);
			m_cbManualErrorInjectionType.FillFromList(manualList, typeof(EPathErrorType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Errors.Tu3");
			
			IErrorTypeList autoList = injection.GetAvailableErrorTypes(EErrorGenerationMode.errorGenerationModeAutomated);
			m_cbAutoErrorInjectionType.FillFromList(autoList, typeof(EPathErrorType), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Errors.Tu3");
			
			// Load format list:
			ITraceFormatList formatList = injection.GetAvailableTraceFormats();
			m_cbFormatSelection.FillFromList(formatList, typeof(ETraceFormat), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");
		}
		
		/// <summary>
		/// setVirtualKeyboards runs first, so the input limits reflect the current trace format and
		/// member ranges before the text boxes are filled.
		/// </summary>
		private void setInjection(ITu3Injection injection)
		{
			// Set input validation:
			setVirtualKeyboards(injection);
			
			// Set alarm type:
			m_cbAlarmType.SelectedEnumValue = injection.AlarmType;
			// The alarm type state enables or hides the combo and its label together.
			EObjectState alarmTypeState = injection.GetMemberState("AlarmType");
			setControlsStates(alarmTypeState,
				m_cbAlarmType, m_lblAlarmType);
			
			// Set generation status:
			m_btnAlarmGenerationOnOff.LedValue = injection.AlarmGenerationStatus;
			// The on/off buttons have no label, so their state is set directly instead of through
			// setControlsStates.
			m_btnAlarmGenerationOnOff.ObjectState = injection.GetMemberState("AlarmGenerationStatus");
			
			// Set error types:
			m_cbManualErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.errorGenerationModeManual);
			// The manual and automated error types are separate members, each with its own state
			// ("ManualErrorType", "AutomatedErrorType").
			EObjectState mErrTypeState = injection.GetMemberState("ManualErrorType");
			setControlsStates(mErrTypeState,
				m_cbManualErrorInjectionType, m_lblManualErrorInjectionType);
			
			m_cbAutoErrorInjectionType.SelectedEnumValue = injection.GetErrorType(EErrorGenerationMode.errorGenerationModeAutomated);
			EObjectState aErrTypeState = injection.GetMemberState("AutomatedErrorType");
			setControlsStates(aErrTypeState,
				m_cbAutoErrorInjectionType, m_lblAutoErrorInjectionType);
			
			// Set error information:
			m_tbManualErrorInjectionAmount.Text = injection.AmountOfManualErrors.ToString();
			// The amount field and its label follow the "AmountOfManualErrors" state.
			EObjectState mErrAmtState = injection.GetMemberState("AmountOfManualErrors");
			setControlsStates(mErrAmtState,
				m_tbManualErrorInjectionAmount, m_lblManualErrorInjectionAmount);
			
			// The rate is cast to double and shown in ExponentialFormatTx. This is the same format
			// setVirtualKeyboards uses for its min and max, so the value and limits read alike.
			m_tbAutoErrorInjectionRate.Text = ((double)injection.AutomatedErrorRate).ToString(StringManipulations.ExponentialFormatTx);
			EObjectState aErrRateState = injection.GetMemberState("AutomatedErrorRate");
			setControlsStates(aErrRateState,
				m_tbAutoErrorInjectionRate, m_lblAutoErrorInjectionRate);
			
			m_chkContinuous.Checked = injection.AutomatedErrorContinuousModeStatus;
			// The continuous-mode checkbox takes its state straight from the instrument member,
			// like the LED buttons.
			m_chkContinuous.ObjectState = injection.GetMemberState("AutomatedErrorContinuousModeStatus");

			// Set error sending status:
			m_btnAutoErrorInjectionOnOff.LedValue = injection.AutomatedErrorGenerationStatus;
			m_btnAutoErrorInjectionOnOff.ObjectState = injection.GetMemberState("AutomatedErrorGenerationStatus");
			
			// The Send button's availability follows the "SendManualError" member state.
			m_btnSend.ObjectState = injection.GetMemberState("SendManualError");
			
			// Set the trace message:
			m_tbMessageEntry.Text = injection.GetTrace(injection.TraceFormat);
			// The trace member depends on the format: trace16Bytes selects "Trace16", and any
			// other format selects "Trace64". The message shown is the trace stored for the
			// current format.
			string traceChars = "";
			if(injection.TraceFormat == ETraceFormat.trace16Bytes)
				traceChars = "Trace16";
			else
				traceChars = "Trace64";
			EObjectState msgState = injection.GetMemberState(traceChars);
			setControlsStates(msgState,
				m_tbMessageEntry, m_lblMessageEntry);
			
			// Set the trace format:
			m_cbFormatSelection.SelectedEnumValue = injection.TraceFormat;
			// The format combo and label follow the "TraceFormat" state independently of the
			// message state chosen above.
			EObjectState fmtState = injection.GetMemberState("TraceFormat");
			setControlsStates(fmtState,
				m_cbFormatSelection, m_lblFormatSelection);
			
			// Set the trace status:
			m_chkTraceEnable.Checked = injection.TraceStatus;
			// Trace enable is last and is also set directly, with no label.
			m_chkTraceEnable.ObjectState = injection.GetMemberState("TraceStatus");
			
		}
		
		/// <summary>
		/// Sets up each input text box's dialog: mask, translated prompt and title, keyboard type,
		/// validation callback and limits. Limits are read from the instrument on every refresh, so
		/// range changes reach the dialogs.
		/// </summary>
		protected virtual void setVirtualKeyboards(ITu3Injection injection)
		{
			// Enter the amount of manual errors to send:
			m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.NumericNoDecimal;
			m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);
			// The amount limits are passed as the instrument returns them. The rate limits below
			// are converted to exponential strings.
			m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");
			
			// Enter the automated error rate:
			m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.Scientific;
			m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback(autoErrorRateValidateProc);
			m_tbAutoErrorInjectionRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorInjectionRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			
			// Enter the specified trace message:
			m_tbMessageEntry.MaskString = "";
			m_tbMessageEntry.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterTraceMessage");
			m_tbMessageEntry.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.TraceMessage");
			m_tbMessageEntry.ValidationMethod = new ValidateFromExternalSourceCallback(messageValidateProc);
			// This uses the same format-to-member choice as setInjection. After a switch to
			// trace16Bytes, the character limits come from "Trace16".
			string traceChars = "";
			if(injection.TraceFormat == ETraceFormat.trace16Bytes)
				traceChars = "Trace16";
			else
				traceChars = "Trace64";
			m_tbMessageEntry.MinCharCount = (int)injection.GetMemberMinValue(traceChars);
			m_tbMessageEntry.MaxCharCount = (int)injection.GetMemberMaxValue(traceChars);
		}
		
		/// <summary>
		/// Lists are loaded before values, so each SelectedEnumValue can find its item in the
		/// refreshed combo.
		/// </summary>
		private void updateInjection(ITu3Injection injection)
		{
			loadInjection(injection);
			setInjection(injection);
		}
		
		/// <summary>
		/// The base load runs first because PageInfo.PagePath builds the interface path. The
		/// handler is attached before the first refresh.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender,e);
			
			m_tu3LopInjection = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, this.PageInfo.PagePath + "Injection");
			m_tu3LopInjection.NotifyObjectChanged += new EventHandler(m_tu3LopInjection_NotifyObjectChanged);

			updateInjection((ITu3Injection)m_tu3LopInjection.InterfaceInstance);
		}
		
		/// <summary>
		/// Writes the negation of the instrument's current status, not the button's own state. A
		/// repeated click always flips whatever the instrument holds.
		/// </summary>
		private void m_btnAlarmGenerationOnOff_Click(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.AlarmGenerationStatus = !injection.AlarmGenerationStatus;
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Sends one manual error command. If it is rejected, the page reloads, which also
		/// reapplies the Send button's member state.
		/// </summary>
		private void m_btnSend_Click(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.SendManualError();
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Toggles automated generation using the same read-then-negate approach as the alarm
		/// button.
		/// </summary>
		private void m_btnAutoErrorInjectionOnOff_Click(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.AutomatedErrorGenerationStatus = !injection.AutomatedErrorGenerationStatus;
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Writes the checkbox's new state. A rejected write reloads so the checkbox reverts.
		/// </summary>
		private void m_chkContinuous_Click(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.AutomatedErrorContinuousModeStatus = m_chkContinuous.Checked;
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Enables or disables the trace from the checkbox, reverting through updateInjection on
		/// failure.
		/// </summary>
		private void m_chkTraceEnable_Click(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.TraceStatus = m_chkTraceEnable.Checked;
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Writes the selected alarm type, reverting the combo through a full reload if the
		/// instrument rejects it.
		/// </summary>
		private void m_cbAlarmType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.AlarmType = (EPathAlarmType)m_cbAlarmType.SelectedEnumValue;
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Error types are set per mode, so this changes only the manual type.
		/// </summary>
		protected void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.SetErrorType(EErrorGenerationMode.errorGenerationModeManual, (EPathErrorType)m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Same as the manual handler, but for the automated mode.
		/// </summary>
		protected void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.SetErrorType(EErrorGenerationMode.errorGenerationModeAutomated, (EPathErrorType)m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}

		/// <summary>
		/// A format change also changes which trace member, Trace16 or Trace64, sets the message
		/// text and limits. The next updateInjection picks that up.
		/// </summary>
		protected void m_cbFormatSelection_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.TraceFormat = (ETraceFormat)m_cbFormatSelection.SelectedEnumValue;
			}
			catch(COMException)
			{
				updateInjection(injection);
			}
		}
		
		/// <summary>
		/// Ignores notifications after disposal. A NullReferenceException during the refresh is
		/// caught and the notification is skipped.
		/// </summary>
		private void m_tu3LopInjection_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if(!IsDisposed)
					updateInjection((ITu3Injection)m_tu3LopInjection.InterfaceInstance);
			}
			catch(NullReferenceException)
			{}
		}

		/// <summary>
		/// Called by the amount box with the typed value. The value is written to the instrument at
		/// once, and on success the arguments are left as received. Non-numeric text, a number
		/// beyond int range such as "99999999999", or an instrument rejection all mark the entry
		/// invalid with the same message.
		/// </summary>
		protected void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
			}
			catch(COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(OverflowException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		
		/// <summary>
		/// Parses the typed rate as a double and writes it straight to the instrument. Parse
		/// failures and instrument rejections share one error message.
		/// </summary>
		protected void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.AutomatedErrorRate = double.Parse(v.EnteredValue.ToString());
			}
			catch(COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		
		/// <summary>
		/// Stores the message under the current trace format. A rejected message marks the entry
		/// invalid.
		/// </summary>
		protected void messageValidateProc(object sender, ValidationArgs v)
		{
			ITu3Injection injection = (ITu3Injection)m_tu3LopInjection.InterfaceInstance;
			
			try
			{
				injection.SetTrace(injection.TraceFormat, v.EnteredValue.ToString());
			}
			catch(COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		
		/// <summary>
		/// Generic captions come from ProtocolTranslator. The J1 trace captions come from the
		/// SonetSdhTranslator of Application8100.
		/// </summary>
		public override void LoadStrings()
		{
			m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			m_btnAlarmGenerationOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_lblAlarmType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");

			m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
			m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
			m_lblManualErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
			m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
			m_btnAutoErrorInjectionOnOff.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_lblAutoErrorInjectionType.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");
			m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			
			m_gbJ1Trace.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.J1Trace");
			m_chkTraceEnable.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.EnableTrace");
			m_lblMessageEntry.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Message");
			m_lblFormatSelection.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Trace.Format");
		}

		private SuiGroupBox8100 m_gbAlarmGeneration;
		private SuiComboBox8100 m_cbAlarmType;
		private SuiLabel8100 m_lblAlarmType;
		private SuiGroupBox8100 m_gbErrorInjection;
		private SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
		private SuiCheckBox8100 m_chkContinuous;
		private SuiLabel8100 m_lblAutoErrorInjectionRate;
		private SuiComboBox8100 m_cbAutoErrorInjectionType;
		private SuiLabel8100 m_lblAutoErrorInjectionType;
		private SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
		private SuiLabel8100 m_lblManualErrorInjectionAmount;
		private SuiComboBox8100 m_cbManualErrorInjectionType;
		private SuiLabel8100 m_lblManualErrorInjectionType;
		private SuiLedButton8100 m_btnAlarmGenerationOnOff;
		private SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
		private SuiButton8100 m_btnSend;
		private SuiComboBox8100 m_cbFormatSelection;
		private SuiLabel8100 m_lblFormatSelection;
		private SuiLabel8100 m_lblMessageEntry;
		private SuiInputTextBox8100 m_tbMessageEntry;
		private SuiCheckBox8100 m_chkTraceEnable;
		private SuiGroupBox8100 m_gbJ1Trace;
		private XSeparator m_sepManual;
		private XSeparator m_sepAuto;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set in Page_Load. Every handler casts its InterfaceInstance to ITu3Injection before use.
		/// </summary>
		private InstrumentInterface m_tu3LopInjection;
	}
}
