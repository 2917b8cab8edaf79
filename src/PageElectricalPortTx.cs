/*
 * Displays and edits the transmit settings of an instrument electrical port: line coding and LBO,
 * alarm generation, manual and automated error injection, and output presence. Page_Load requests
 * three instrument interfaces under this page's path (Configuration, Injection and Statistic) and
 * subscribes to their change notifications. It reads the page's node type, then fills every
 * control. Each refresh first loads the lists of available values, then applies each member's
 * state and copies current values into the controls. User edits are written back only when the
 * member is read-write, and a COM failure re-reads the whole group so the controls show the
 * instrument's values again. Dispose unsubscribes from and releases the three interfaces.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Sui8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageElectricalPortTx : PageBase8100
	{
		private SuiGroupBox8100 m_gbConfiguration;
		private SuiLabel8100 m_lblLbo;
		private SuiComboBox8100 m_cbLbo;
		private SuiComboBox8100 m_cbLineCoding;
		private SuiLabel8100 m_lblLineCoding;
		private SuiGroupBox8100 m_gbAlarmGeneration;
		private SuiComboBox8100 m_cbAlarmType;
		private SuiLabel8100 m_lblAlarmType;
		private SuiLabel8100 m_lblOutputPresence;
		private SuiLedButton8100 m_btnAlarmOnOff;
		private SuiPresenceLed8100 m_ledOutputPresence;
		private SuiGroupBox8100 m_gbSignalAnalysis;
		private SuiGroupBox8100 m_gbErrorInjection;
		private XSeparator m_sepAuto;
		private XSeparator m_sepManual;
		private SuiLabel8100 m_lblManualErrorType;
		private SuiInputTextBox8100 m_tbManualErrorAmount;
		private SuiLabel8100 m_lblManualErrorAmount;
		private SuiComboBox8100 m_cbManualError;
		private SuiButton8100 m_btnSend;
		private SuiLabel8100 m_lblAutoErrorRate;
		private SuiInputTextBox8100 m_tbAutoErrorRate;
		private SuiCheckBox8100 m_chkAutoContinuous;
		private SuiLabel8100 m_lblAutoErrorType;
		private SuiComboBox8100 m_cbAutoError;
		private SuiLedButton8100 m_btnAutoErrorOnOff;

		#region    Elctrical Port COM interfaces
		/// <summary>
		/// Interface handles requested in Page_Load and used by every handler; they stay null until
		/// the page loads, and Dispose releases only the ones that are non-null.
		/// </summary>
		Instrument8100.InstrumentInterface m_elecConnConfigurationTx = null;
		Instrument8100.InstrumentInterface m_elecConnInjection = null;
		Instrument8100.InstrumentInterface m_elecConnStatistic = null;
		#endregion

		/// <summary>
		/// Node type of the first active child of this page's test tree node, set in Page_Load
		/// before updateInjection runs; loadInjection reads it to choose the translation prefix for
		/// error types.
		/// </summary>
		private Instrument8100.Interop.ETestTreeNodeType m_nodeType;

		/// <summary>
		/// Builds the controls only; no instrument interface is requested until Page_Load runs.
		/// </summary>
		public PageElectricalPortTx() 
		{
			InitializeComponent();
		}		
		/// <summary>
		/// Hands the owning folder and page position to the base page, then builds the same
		/// controls as the parameterless constructor.
		/// </summary>
		public PageElectricalPortTx( TopFolder topFolderInstance, uint PagePosIndex ) : base( topFolderInstance, PagePosIndex ) 
		{
			InitializeComponent();
		}

		/// <summary>
		/// For each interface, the notification handler is removed before the handle is released,
		/// so the page no longer reacts to changes on a released object. Then the base class
		/// disposes the controls.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				#region   Elctrical Port COM interfaces
				if( this.m_elecConnConfigurationTx != null )
				{
					// Removing with a newly created delegate works because delegates compare equal
					// when they share the target and method.
					this.m_elecConnConfigurationTx.NotifyObjectChanged -= new System.EventHandler( this.m_elecConnConfigurationTx_NotifyObjectChanged );
					Instrument8100.InstrumentInterface.Release( m_elecConnConfigurationTx );
				}
				if( this.m_elecConnInjection != null )
				{
					this.m_elecConnInjection.NotifyObjectChanged -= new System.EventHandler( this.m_elecConnInjection_NotifyObjectChanged );
					Instrument8100.InstrumentInterface.Release( m_elecConnInjection );
				}

				if( this.m_elecConnStatistic != null )
				{
					this.m_elecConnStatistic.NotifyObjectChanged -= new System.EventHandler( this.m_elecConnStatistic_NotifyObjectChanged );
					Instrument8100.InstrumentInterface.Release( m_elecConnStatistic );
				}
				#endregion

			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Creates the controls and nests them in four group boxes: Configuration, Alarm
		/// Generation, Signal Analysis and Error Injection. It also wires the selection, click and
		/// load handlers. m_bttnPanelConfig and m_SepTitle are inherited from the base page. Each
		/// SetChildIndex call moves a control to index 0, so the last call, for m_gbErrorInjection,
		/// leaves that box at the front of the z-order.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbConfiguration = new SuiGroupBox8100();
			this.m_lblLbo = new SuiLabel8100();
			this.m_cbLbo = new SuiComboBox8100();
			this.m_cbLineCoding = new SuiComboBox8100();
			this.m_lblLineCoding = new SuiLabel8100();
			this.m_gbAlarmGeneration = new SuiGroupBox8100();
			this.m_btnAlarmOnOff = new SuiLedButton8100();
			this.m_cbAlarmType = new SuiComboBox8100();
			this.m_lblAlarmType = new SuiLabel8100();
			this.m_ledOutputPresence = new SuiPresenceLed8100();
			this.m_lblOutputPresence = new SuiLabel8100();
			this.m_gbSignalAnalysis = new SuiGroupBox8100();
			this.m_gbErrorInjection = new SuiGroupBox8100();
			this.m_sepAuto = new XSeparator();
			this.m_sepManual = new XSeparator();
			this.m_btnSend = new SuiButton8100();
			this.m_lblManualErrorType = new SuiLabel8100();
			this.m_tbManualErrorAmount = new SuiInputTextBox8100();
			this.m_lblManualErrorAmount = new SuiLabel8100();
			this.m_cbManualError = new SuiComboBox8100();
			this.m_lblAutoErrorRate = new SuiLabel8100();
			this.m_tbAutoErrorRate = new SuiInputTextBox8100();
			this.m_chkAutoContinuous = new SuiCheckBox8100();
			this.m_lblAutoErrorType = new SuiLabel8100();
			this.m_cbAutoError = new SuiComboBox8100();
			this.m_btnAutoErrorOnOff = new SuiLedButton8100();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbSignalAnalysis.SuspendLayout();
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
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Controls.Add(this.m_lblLbo);
			this.m_gbConfiguration.Controls.Add(this.m_cbLbo);
			this.m_gbConfiguration.Controls.Add(this.m_cbLineCoding);
			this.m_gbConfiguration.Controls.Add(this.m_lblLineCoding);
			this.m_gbConfiguration.Location = new System.Drawing.Point(4, 20);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(184, 104);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "Configuration";
			// 
			// m_lblLbo
			// 
			this.m_lblLbo.Location = new System.Drawing.Point(12, 56);
			this.m_lblLbo.Name = "m_lblLbo";
			this.m_lblLbo.Size = new System.Drawing.Size(144, 16);
			this.m_lblLbo.TabIndex = 2;
			this.m_lblLbo.Text = "LBO";
			// 
			// m_cbLbo
			// 
			this.m_cbLbo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbLbo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbLbo.IntegralHeight = false;
			this.m_cbLbo.ListItemHeight = 28;
			this.m_cbLbo.Location = new System.Drawing.Point(12, 72);
			this.m_cbLbo.Name = "m_cbLbo";
			this.m_cbLbo.SelectedIndexNoEvent = -1;
			this.m_cbLbo.SettingElement = null;
			this.m_cbLbo.Size = new System.Drawing.Size(164, 22);
			this.m_cbLbo.TabIndex = 3;
			this.m_cbLbo.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbLbo.SelectionChangeCommitted += new System.EventHandler(this.m_cbLbo_SelectionChangeCommitted);
			// 
			// m_cbLineCoding
			// 
			this.m_cbLineCoding.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbLineCoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbLineCoding.IntegralHeight = false;
			this.m_cbLineCoding.ItemHeight = 15;
			this.m_cbLineCoding.ListItemHeight = 28;
			this.m_cbLineCoding.Location = new System.Drawing.Point(12, 32);
			this.m_cbLineCoding.Name = "m_cbLineCoding";
			this.m_cbLineCoding.SelectedIndexNoEvent = -1;
			this.m_cbLineCoding.SettingElement = null;
			this.m_cbLineCoding.Size = new System.Drawing.Size(164, 21);
			this.m_cbLineCoding.TabIndex = 1;
			this.m_cbLineCoding.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbLineCoding.SelectionChangeCommitted += new System.EventHandler(this.m_cbLineCoding_SelectionChangeCommitted);
			// 
			// m_lblLineCoding
			// 
			this.m_lblLineCoding.Location = new System.Drawing.Point(12, 16);
			this.m_lblLineCoding.Name = "m_lblLineCoding";
			this.m_lblLineCoding.Size = new System.Drawing.Size(140, 16);
			this.m_lblLineCoding.TabIndex = 0;
			this.m_lblLineCoding.Text = "Line Coding";
			// 
			// m_gbAlarmGeneration
			// 
			this.m_gbAlarmGeneration.Controls.Add(this.m_btnAlarmOnOff);
			this.m_gbAlarmGeneration.Controls.Add(this.m_cbAlarmType);
			this.m_gbAlarmGeneration.Controls.Add(this.m_lblAlarmType);
			this.m_gbAlarmGeneration.Location = new System.Drawing.Point(192, 20);
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.Size = new System.Drawing.Size(240, 60);
			this.m_gbAlarmGeneration.TabIndex = 3;
			this.m_gbAlarmGeneration.TabStop = false;
			this.m_gbAlarmGeneration.Text = "Alarm Generation";
			// 
			// m_btnAlarmOnOff
			// 
			this.m_btnAlarmOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAlarmOnOff.LedAutoOnOff = true;
			this.m_btnAlarmOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAlarmOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAlarmOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAlarmOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
			this.m_btnAlarmOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.dot;
			this.m_btnAlarmOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmOnOff.Location = new System.Drawing.Point(144, 24);
			this.m_btnAlarmOnOff.Name = "m_btnAlarmOnOff";
			this.m_btnAlarmOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAlarmOnOff.TabIndex = 2;
			this.m_btnAlarmOnOff.Text = "On/Off";
			this.m_btnAlarmOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAlarmOnOff.Click += new System.EventHandler(this.m_btnAlarmOnOff_Click);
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
			this.m_cbAlarmType.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAlarmType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAlarmType_SelectionChangeCommitted);
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Location = new System.Drawing.Point(12, 16);
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			this.m_lblAlarmType.Size = new System.Drawing.Size(108, 16);
			this.m_lblAlarmType.TabIndex = 0;
			this.m_lblAlarmType.Text = "Alarm Type";
			// 
			// m_ledOutputPresence
			// 
			this.m_ledOutputPresence.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledOutputPresence.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledOutputPresence.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.dot;
			this.m_ledOutputPresence.Location = new System.Drawing.Point(12, 26);
			this.m_ledOutputPresence.Name = "m_ledOutputPresence";
			this.m_ledOutputPresence.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_ledOutputPresence.OnColor = System.Drawing.Color.Lime;
			this.m_ledOutputPresence.Size = new System.Drawing.Size(16, 16);
			this.m_ledOutputPresence.TabIndex = 0;
			// 
			// m_lblOutputPresence
			// 
			this.m_lblOutputPresence.Location = new System.Drawing.Point(32, 20);
			this.m_lblOutputPresence.Name = "m_lblOutputPresence";
			this.m_lblOutputPresence.Size = new System.Drawing.Size(108, 28);
			this.m_lblOutputPresence.TabIndex = 1;
			this.m_lblOutputPresence.Text = "Output Presence";
			this.m_lblOutputPresence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_gbSignalAnalysis
			// 
			this.m_gbSignalAnalysis.Controls.Add(this.m_ledOutputPresence);
			this.m_gbSignalAnalysis.Controls.Add(this.m_lblOutputPresence);
			this.m_gbSignalAnalysis.Location = new System.Drawing.Point(4, 128);
			this.m_gbSignalAnalysis.Name = "m_gbSignalAnalysis";
			this.m_gbSignalAnalysis.Size = new System.Drawing.Size(184, 52);
			this.m_gbSignalAnalysis.TabIndex = 2;
			this.m_gbSignalAnalysis.TabStop = false;
			this.m_gbSignalAnalysis.Text = "Signal Analysis";
			// 
			// m_gbErrorInjection
			// 
			this.m_gbErrorInjection.Controls.Add(this.m_sepAuto);
			this.m_gbErrorInjection.Controls.Add(this.m_sepManual);
			this.m_gbErrorInjection.Controls.Add(this.m_btnSend);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorType);
			this.m_gbErrorInjection.Controls.Add(this.m_tbManualErrorAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_lblManualErrorAmount);
			this.m_gbErrorInjection.Controls.Add(this.m_cbManualError);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorRate);
			this.m_gbErrorInjection.Controls.Add(this.m_tbAutoErrorRate);
			this.m_gbErrorInjection.Controls.Add(this.m_chkAutoContinuous);
			this.m_gbErrorInjection.Controls.Add(this.m_lblAutoErrorType);
			this.m_gbErrorInjection.Controls.Add(this.m_cbAutoError);
			this.m_gbErrorInjection.Controls.Add(this.m_btnAutoErrorOnOff);
			this.m_gbErrorInjection.Location = new System.Drawing.Point(192, 84);
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			this.m_gbErrorInjection.Size = new System.Drawing.Size(404, 144);
			this.m_gbErrorInjection.TabIndex = 4;
			this.m_gbErrorInjection.TabStop = false;
			this.m_gbErrorInjection.Text = "Error Injection";
			// 
			// m_sepAuto
			// 
			this.m_sepAuto.Location = new System.Drawing.Point(12, 80);
			this.m_sepAuto.Name = "m_sepAuto";
			this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepAuto.Size = new System.Drawing.Size(384, 16);
			this.m_sepAuto.TabIndex = 6;
			this.m_sepAuto.Text = "Auto";
			// 
			// m_sepManual
			// 
			this.m_sepManual.Location = new System.Drawing.Point(12, 16);
			this.m_sepManual.Name = "m_sepManual";
			this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepManual.Size = new System.Drawing.Size(384, 16);
			this.m_sepManual.TabIndex = 0;
			this.m_sepManual.Text = "Manual";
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
			// m_lblManualErrorType
			// 
			this.m_lblManualErrorType.Location = new System.Drawing.Point(16, 32);
			this.m_lblManualErrorType.Name = "m_lblManualErrorType";
			this.m_lblManualErrorType.Size = new System.Drawing.Size(100, 16);
			this.m_lblManualErrorType.TabIndex = 1;
			this.m_lblManualErrorType.Tag = "";
			this.m_lblManualErrorType.Text = "Type";
			// 
			// m_tbManualErrorAmount
			// 
			this.m_tbManualErrorAmount.EditLabel = "";
			this.m_tbManualErrorAmount.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.NumberSimple;
			this.m_tbManualErrorAmount.Location = new System.Drawing.Point(124, 48);
			this.m_tbManualErrorAmount.MaskFormat = "0.00E-00";
			this.m_tbManualErrorAmount.MaskString = "";
			this.m_tbManualErrorAmount.MaxCharCount = 256;
			this.m_tbManualErrorAmount.MaxValue = null;
			this.m_tbManualErrorAmount.MinCharCount = 0;
			this.m_tbManualErrorAmount.MinValue = null;
			this.m_tbManualErrorAmount.Name = "m_tbManualErrorAmount";
			this.m_tbManualErrorAmount.SettingElement = null;
			this.m_tbManualErrorAmount.Size = new System.Drawing.Size(56, 21);
			this.m_tbManualErrorAmount.TabIndex = 4;
			this.m_tbManualErrorAmount.Text = "";
			this.m_tbManualErrorAmount.ValidationMethod = null;
			// 
			// m_lblManualErrorAmount
			// 
			this.m_lblManualErrorAmount.Location = new System.Drawing.Point(124, 32);
			this.m_lblManualErrorAmount.Name = "m_lblManualErrorAmount";
			this.m_lblManualErrorAmount.Size = new System.Drawing.Size(52, 16);
			this.m_lblManualErrorAmount.TabIndex = 3;
			this.m_lblManualErrorAmount.Text = "Amount";
			// 
			// m_cbManualError
			// 
			this.m_cbManualError.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbManualError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbManualError.IntegralHeight = false;
			this.m_cbManualError.ItemHeight = 15;
			this.m_cbManualError.ListItemHeight = 28;
			this.m_cbManualError.Location = new System.Drawing.Point(16, 48);
			this.m_cbManualError.Name = "m_cbManualError";
			this.m_cbManualError.SelectedIndexNoEvent = -1;
			this.m_cbManualError.SettingElement = null;
			this.m_cbManualError.Size = new System.Drawing.Size(104, 21);
			this.m_cbManualError.TabIndex = 2;
			this.m_cbManualError.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbManualError.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualError_SelectionChangeCommitted);
			// 
			// m_lblAutoErrorRate
			// 
			this.m_lblAutoErrorRate.Location = new System.Drawing.Point(124, 96);
			this.m_lblAutoErrorRate.Name = "m_lblAutoErrorRate";
			this.m_lblAutoErrorRate.Size = new System.Drawing.Size(56, 16);
			this.m_lblAutoErrorRate.TabIndex = 9;
			this.m_lblAutoErrorRate.Text = "Rate";
			// 
			// m_tbAutoErrorRate
			// 
			this.m_tbAutoErrorRate.EditLabel = "";
			this.m_tbAutoErrorRate.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.NumberSimple;
			this.m_tbAutoErrorRate.Location = new System.Drawing.Point(124, 112);
			this.m_tbAutoErrorRate.MaskFormat = "0.00E-00";
			this.m_tbAutoErrorRate.MaskString = "";
			this.m_tbAutoErrorRate.MaxCharCount = 256;
			this.m_tbAutoErrorRate.MaxValue = null;
			this.m_tbAutoErrorRate.MinCharCount = 0;
			this.m_tbAutoErrorRate.MinValue = null;
			this.m_tbAutoErrorRate.Name = "m_tbAutoErrorRate";
			this.m_tbAutoErrorRate.SettingElement = null;
			this.m_tbAutoErrorRate.Size = new System.Drawing.Size(56, 21);
			this.m_tbAutoErrorRate.TabIndex = 10;
			this.m_tbAutoErrorRate.Text = "1.0E-88";
			this.m_tbAutoErrorRate.ValidationMethod = null;
			// 
			// m_chkAutoContinuous
			// 
			this.m_chkAutoContinuous.Location = new System.Drawing.Point(192, 112);
			this.m_chkAutoContinuous.Name = "m_chkAutoContinuous";
			this.m_chkAutoContinuous.SettingElement = null;
			this.m_chkAutoContinuous.Size = new System.Drawing.Size(100, 24);
			this.m_chkAutoContinuous.TabIndex = 11;
			this.m_chkAutoContinuous.Text = "Continuous";
			this.m_chkAutoContinuous.Click += new System.EventHandler(this.m_chkAutoContinuous_Click);
			// 
			// m_lblAutoErrorType
			// 
			this.m_lblAutoErrorType.Location = new System.Drawing.Point(16, 96);
			this.m_lblAutoErrorType.Name = "m_lblAutoErrorType";
			this.m_lblAutoErrorType.Size = new System.Drawing.Size(100, 16);
			this.m_lblAutoErrorType.TabIndex = 7;
			this.m_lblAutoErrorType.Tag = "";
			this.m_lblAutoErrorType.Text = "Type";
			// 
			// m_cbAutoError
			// 
			this.m_cbAutoError.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbAutoError.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbAutoError.IntegralHeight = false;
			this.m_cbAutoError.ItemHeight = 15;
			this.m_cbAutoError.ListItemHeight = 28;
			this.m_cbAutoError.Location = new System.Drawing.Point(16, 112);
			this.m_cbAutoError.Name = "m_cbAutoError";
			this.m_cbAutoError.SelectedIndexNoEvent = -1;
			this.m_cbAutoError.SettingElement = null;
			this.m_cbAutoError.Size = new System.Drawing.Size(104, 21);
			this.m_cbAutoError.TabIndex = 8;
			this.m_cbAutoError.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbAutoError.SelectionChangeCommitted += new System.EventHandler(this.m_cbAutoError_SelectionChangeCommitted);
			// 
			// m_btnAutoErrorOnOff
			// 
			this.m_btnAutoErrorOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAutoErrorOnOff.LedAutoOnOff = true;
			this.m_btnAutoErrorOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAutoErrorOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAutoErrorOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAutoErrorOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
			this.m_btnAutoErrorOnOff.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.dot;
			this.m_btnAutoErrorOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAutoErrorOnOff.Location = new System.Drawing.Point(304, 104);
			this.m_btnAutoErrorOnOff.Name = "m_btnAutoErrorOnOff";
			this.m_btnAutoErrorOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAutoErrorOnOff.TabIndex = 12;
			this.m_btnAutoErrorOnOff.Text = "On/Off";
			this.m_btnAutoErrorOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAutoErrorOnOff.Click += new System.EventHandler(this.m_btnAutoErrorOnOff_Click);
			// 
			// PageElectricalPortTx
			// 
			this.Controls.Add(this.m_gbErrorInjection);
			this.Controls.Add(this.m_gbSignalAnalysis);
			this.Controls.Add(this.m_gbAlarmGeneration);
			this.Controls.Add(this.m_gbConfiguration);
			this.Name = "PageElectricalPortTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Load += new System.EventHandler(this.Page_Load);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbSignalAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbSignalAnalysis.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// The base load runs first so that PageInfo and the base page setup are available before
		/// PageInfo.PagePath is used to build the interface paths below.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);
			#region   Elctrical Port COM interfaces
			// The running application singleton supplies the instrument object that every request
			// on this page is made against.
			Application8100 app = (Application8100)Application8100.Instance;
			Instrument8100.Instrument _instrument =  app.InstrumentInstance;

			// Path example: if PagePath is "X/", the request is for "X/Configuration". The
			// notification handler is attached right after the request so later changes to the
			// object refresh the controls.
			this.m_elecConnConfigurationTx  = Instrument8100.InstrumentInterface.Request( _instrument, base.PageInfo.PagePath + "Configuration" );
			this.m_elecConnConfigurationTx.NotifyObjectChanged +=new EventHandler(m_elecConnConfigurationTx_NotifyObjectChanged);
			Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx;
			// Cast to the typed interface so it can be used for the initial fill at the end of
			// this method.
			configTx = (Instrument8100.Interop.IElectricalConnectorConfigurationTx) m_elecConnConfigurationTx.InterfaceInstance;

			this.m_elecConnInjection        = Instrument8100.InstrumentInterface.Request( _instrument, base.PageInfo.PagePath + "Injection" );
			this.m_elecConnInjection.NotifyObjectChanged += new EventHandler(m_elecConnInjection_NotifyObjectChanged);
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;

			this.m_elecConnStatistic        = Instrument8100.InstrumentInterface.Request( _instrument, base.PageInfo.PagePath + "Statistic" );
			this.m_elecConnStatistic.NotifyObjectChanged += new EventHandler(m_elecConnStatistic_NotifyObjectChanged);
			Instrument8100.Interop.IElectricalConnectorStatisticTx statTx;
			statTx = (Instrument8100.Interop.IElectricalConnectorStatisticTx) m_elecConnStatistic.InterfaceInstance;
			#endregion

			// Masks, input dialogs and validation callbacks are set up before any value is written
			// into the text boxes.
			setVirtualKeyboards(ref injection);
			Instrument8100.InstrumentInterface testConfigInterface;
			Instrument8100.Interop.ITestTreeNodeConfigurationList childrenList;
			// Requests the test-level configuration object only to look up this page's tree node;
			// it is released in the finally block below.
			testConfigInterface = Instrument8100.InstrumentInterface.Request( 
				((Application8100)(SuiBase.Instance)).InstrumentInstance, Instrument8100.ObjectPaths.Test1WithSlash + "Configuration", false );

			// Looks up this page's node in the test tree by the same path that was used for the
			// port interfaces.
			Instrument8100.Interop.ITestTreeNodeConfiguration nodeThisPage = ((Instrument8100.Interop.ITestConfiguration) testConfigInterface.InterfaceInstance).GetTestTreeNode( base.PageInfo.PagePath );
			Instrument8100.Interop.ITestTreeNodeConfiguration node;
			childrenList = nodeThisPage.ActiveChildren;

			// The finally block releases testConfigInterface whether the node lookup succeeds or
			// throws.
			try
			{
				// Only the first active child is examined; its node type decides which error-type
				// labels loadInjection uses.
				if( childrenList[0] != null )
				{
					node = (Instrument8100.Interop.ITestTreeNodeConfiguration)childrenList[0];
					if ( node != null ) 
					{
						m_nodeType = node.NodeInformation.NodeType;
					}
					else
					{
						// Aborts loading with an ApplicationException when the child cannot give a
						// node; the release in finally still runs.
						throw new System.ApplicationException( "Failure: The Electrical Port page cannot determine the node type of this test." );
					}
				}
			}
			finally
			{
				Instrument8100.InstrumentInterface.Release( testConfigInterface );
			}

			// These run only after m_nodeType has been set, because updateInjection chooses its
			// translation prefix from it.
			updateConfiguration(ref configTx);
			updateInjection(ref injection);
			updateStatistic(ref statTx);
		}

		/// <summary>
		/// Replaces the designer captions with translated strings. Protocol-wide keys come from the
		/// protocol translator, and line coding and LBO labels come from the SONET/SDH translator.
		/// </summary>
		public override void LoadStrings()
		{
			Kernos.Globalization.Translator protocolTranslator = Application8100.Instance.ProtocolTranslator;
			Kernos.Globalization.Translator sonetSdhTranslator = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator;

			m_gbConfiguration.Text = protocolTranslator.GetString( "Protocol.Common.Configuration" );
			m_lblLineCoding.Text = sonetSdhTranslator.GetString( "SonetSdh.ClockSync.LineCoding" );
			m_lblLbo.Text        = sonetSdhTranslator.GetString( "SonetSdh.ClockSync.Lbo" );

			m_gbSignalAnalysis.Text = protocolTranslator.GetString( "Protocol.Statistics.SignalAnalysis" );
			m_lblOutputPresence.Text = protocolTranslator.GetString( "Protocol.Statistics.SignalAnalysis.OutputPresence" );

			m_gbAlarmGeneration.Text = protocolTranslator.GetString( "Protocol.Injection.AlarmGeneration" );
			m_btnSend.Text           = protocolTranslator.GetString( "Protocol.Presentation.Send" );
			// A single translated "Type" string is shared by the alarm, automated error and manual
			// error labels.
			string type              = protocolTranslator.GetString( "Protocol.Common.Type" );
			m_lblAlarmType.Text      = type; 
			m_lblAutoErrorType.Text  = type; 
			m_lblManualErrorType.Text= type; 

			m_gbErrorInjection.Text  = protocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			m_sepManual.Text         = protocolTranslator.GetString("Protocol.Injection.Manual");
			m_sepAuto.Text           = protocolTranslator.GetString("Protocol.Injection.Automated");
			m_lblManualErrorAmount.Text = protocolTranslator.GetString("Protocol.Common.Amount");
			m_lblAutoErrorRate.Text  = protocolTranslator.GetString("Protocol.Common.Rate");
			m_chkAutoContinuous.Text = protocolTranslator.GetString("Protocol.Injection.Continuous");

			// The same translated on/off caption is used for both LED buttons.
			string onOff             = protocolTranslator.GetString( "Protocol.Presentation.OnOff" );
			m_btnAlarmOnOff.Text     = onOff;
			m_btnAutoErrorOnOff.Text = onOff;
		}

		/// <summary>
		/// Re-reads the configuration whenever the instrument reports a change. Nothing is done
		/// after the page is disposed or when the handle or its interface instance is null.
		/// </summary>
		private void m_elecConnConfigurationTx_NotifyObjectChanged( object sender, System.EventArgs e )
		{
			if( this.IsDisposed == false )
			{
				if( ( this.m_elecConnConfigurationTx != null ) && ( this.m_elecConnConfigurationTx.InterfaceInstance != null ) )
				{
					Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx;
					configTx = (Instrument8100.Interop.IElectricalConnectorConfigurationTx) m_elecConnConfigurationTx.InterfaceInstance;
					updateConfiguration(ref configTx);
				}
			}
		}
		/// <summary>
		/// Same guard pattern as the configuration handler, refreshing the injection lists, states
		/// and values.
		/// </summary>
		private void m_elecConnInjection_NotifyObjectChanged( object sender, System.EventArgs e )
		{
			if( this.IsDisposed == false )
			{
				if( ( this.m_elecConnInjection != null ) && ( this.m_elecConnInjection.InterfaceInstance != null ) )
				{
					Instrument8100.Interop.IElectricalConnectorInjection injection;
					injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
					updateInjection(ref injection);
				}
			}
		}
		/// <summary>
		/// Same guard pattern, refreshing only the output-presence LED.
		/// </summary>
		private void m_elecConnStatistic_NotifyObjectChanged( object sender, System.EventArgs e )
		{
			if( this.IsDisposed == false )
			{
				if( ( this.m_elecConnStatistic != null ) && ( this.m_elecConnStatistic.InterfaceInstance != null ) )
				{
					Instrument8100.Interop.IElectricalConnectorStatisticTx statTx;
					statTx = (Instrument8100.Interop.IElectricalConnectorStatisticTx) m_elecConnStatistic.InterfaceInstance;
					updateStatistic(ref statTx);
				}
			}
		}

		/// <summary>
		/// The lists are refilled before setConfiguration, so the selection made afterward refers
		/// to the current set of available values.
		/// </summary>
		private void updateConfiguration(ref Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx)
		{
			loadConfiguration(ref configTx);
			setConfiguration(ref configTx);
		}
		private void updateInjection(ref Instrument8100.Interop.IElectricalConnectorInjection injection)
		{
			loadInjection(ref injection);
			setInjection(ref injection);
		}
		/// <summary>
		/// Statistics have no lists of available values, so only the state-and-value step runs.
		/// </summary>
		private void updateStatistic(ref Instrument8100.Interop.IElectricalConnectorStatisticTx statTx)
		{
			setStatistic(ref statTx);
		}

		private void loadConfiguration(ref Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx)
		{
			// Each combo box is filled from the instrument's available values, interpreted as
			// members of the given enum type and captioned through the translator under the given
			// key prefix.
			m_cbLbo.FillFromList(configTx.GetAvailableLbos(), typeof(Instrument8100.Interop.ELbo), ((Application8100)(SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.ClockSync.Lbo.Tx");
			m_cbLineCoding.FillFromList(configTx.GetAvailableLineCodings(), typeof(Instrument8100.Interop.ELineCoding), ((Application8100)(SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.ElectricalPort.LineCoding");
		}
		private void loadInjection(ref Instrument8100.Interop.IElectricalConnectorInjection injection)
		{
			// Alarm types are listed from the values the injection object reports as available.
			m_cbAlarmType.FillFromList(injection.GetAvailableAlarmTypes(), typeof(Instrument8100.Interop.EElectricalConnAlarmTypeRx), ((Application8100)(SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.Alarms.ElectricalPort");
			string prefix = "SonetSdh.Errors.ElectricalPort";
			// For NodeTypeOtu1 and NodeTypeOduNk the prefix becomes
			// "SonetSdh.Errors.ElectricalPort.Dsn"; every other node type keeps
			// "SonetSdh.Errors.ElectricalPort".
			switch( m_nodeType )
			{
				case Instrument8100.Interop.ETestTreeNodeType.NodeTypeOtu1:
				case Instrument8100.Interop.ETestTreeNodeType.NodeTypeOduNk:
					prefix += ".Dsn";
					break;
			}
			// Manual and automated combos use the same enum and prefix, but each gets the list the
			// instrument reports for its own generation mode.
			m_cbManualError.FillFromList(injection.GetAvailableErrorTypes(Instrument8100.Interop.EErrorGenerationMode.gmManual   ), typeof(Instrument8100.Interop.EElectricalConnErrorType), ((Application8100)(SuiBase.Instance)).SonetSdhTranslator, prefix);
			m_cbAutoError.FillFromList(injection.GetAvailableErrorTypes(Instrument8100.Interop.EErrorGenerationMode.gmAutomated), typeof(Instrument8100.Interop.EElectricalConnErrorType), ((Application8100)(SuiBase.Instance)).SonetSdhTranslator, prefix);
		}	

		/// <summary>
		/// For each member, setControlsStates from the base page applies the member state to the
		/// control and its label. The value is copied only when the state is osReadOnly or
		/// osReadWrite; any other state leaves the control's current value untouched.
		/// </summary>
		private void setConfiguration(ref Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx)
		{
			Instrument8100.Interop.EObjectState stateLbo;
			stateLbo = configTx.GetMemberState("Lbo");
			setControlsStates(stateLbo, m_cbLbo, m_lblLbo);
			if ( stateLbo.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateLbo.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_cbLbo.SelectedEnumValue = configTx.Lbo; }

			Instrument8100.Interop.EObjectState stateLineCoding;
			stateLineCoding = configTx.GetMemberState("LineCoding");
			setControlsStates(stateLineCoding, m_cbLineCoding, m_lblLineCoding);
			if ( stateLineCoding.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateLineCoding.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_cbLineCoding.SelectedEnumValue = configTx.LineCoding; }
		}

		/// <summary>
		/// Applies the same state-then-value rule to each injection member. It then updates the
		/// entry limits of the two numeric text boxes.
		/// </summary>
		private void setInjection(ref Instrument8100.Interop.IElectricalConnectorInjection injection)
		{
			Instrument8100.Interop.EObjectState stateAlarmType;
			stateAlarmType = injection.GetMemberState("AlarmType");
			setControlsStates(stateAlarmType, m_cbAlarmType, m_lblAlarmType);
			if ( stateAlarmType.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateAlarmType.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_cbAlarmType.SelectedEnumValue = injection.AlarmType; }

			Instrument8100.Interop.EObjectState stateManualErr;
			stateManualErr = injection.GetMemberState("ManualErrorType");
			setControlsStates(stateManualErr, m_cbManualError, m_lblManualErrorType);
			if ( stateManualErr.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateManualErr.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_cbManualError.SelectedEnumValue = injection.GetErrorType(Instrument8100.Interop.EErrorGenerationMode.gmManual); }

			Instrument8100.Interop.EObjectState stateAutoErr;
			stateAutoErr = injection.GetMemberState("AutomatedErrorType");
			setControlsStates(stateAutoErr, m_cbAutoError, m_lblAutoErrorType);
			if ( stateAutoErr.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateAutoErr.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_cbAutoError.SelectedEnumValue = injection.GetErrorType(Instrument8100.Interop.EErrorGenerationMode.gmAutomated); }

			Instrument8100.Interop.EObjectState stateManualAmt;
			stateManualAmt = injection.GetMemberState("AmountOfManualErrors");
			// The amount is shown as plain ToString text, while the rate below uses the shared
			// exponential format.
			setControlsStates(stateManualAmt, m_tbManualErrorAmount, m_lblManualErrorAmount);
			if ( stateManualAmt.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateManualAmt.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_tbManualErrorAmount.Text = injection.AmountOfManualErrors.ToString(); }

			Instrument8100.Interop.EObjectState stateAutoRate;
			stateAutoRate = injection.GetMemberState("AutomatedErrorRate");
			setControlsStates(stateAutoRate, m_tbAutoErrorRate, m_lblAutoErrorRate);
			if ( stateAutoRate.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateAutoRate.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_tbAutoErrorRate.Text  = injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx); }

			Instrument8100.Interop.EObjectState stateAutoCont;
			stateAutoCont = injection.GetMemberState("AutomatedErrorContinuousModeStatus");
			// The checkbox and the LED buttons have no label, so the overload without a label is
			// used.
			setControlsStates(stateAutoCont, m_chkAutoContinuous);
			if ( stateAutoCont.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateAutoCont.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_chkAutoContinuous.Checked = injection.AutomatedErrorContinuousModeStatus; }

			Instrument8100.Interop.EObjectState stateAlarm;
			stateAlarm = injection.GetMemberState("AlarmGenerationStatus");
			setControlsStates(stateAlarm, m_btnAlarmOnOff);
			if ( stateAlarm.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateAlarm.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_btnAlarmOnOff.LedValue = injection.AlarmGenerationStatus; }

			Instrument8100.Interop.EObjectState stateSend;
			stateSend = injection.GetMemberState("SendManualError");
			// SendManualError is an action with no value to display, so only its state is applied
			// to the Send button.
			setControlsStates(stateSend, m_btnSend);

			Instrument8100.Interop.EObjectState stateAutoStatus;
			stateAutoStatus = injection.GetMemberState("AutomatedErrorGenerationStatus");
			setControlsStates(stateAutoStatus, m_btnAutoErrorOnOff);
			if ( stateAutoStatus.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateAutoStatus.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_btnAutoErrorOnOff.LedValue = injection.AutomatedErrorGenerationStatus; }

			// The limits are refreshed on every update. Amount limits are stored as returned,
			// while rate limits are converted to double and formatted with the same exponential
			// format as the rate text.
			m_tbManualErrorAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");
			m_tbAutoErrorRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
		}

		/// <summary>
		/// Shows output presence on the LED when the OutputStatus member is readable, after
		/// applying its state to the LED and label.
		/// </summary>
		private void setStatistic(ref Instrument8100.Interop.IElectricalConnectorStatisticTx statTx)
		{
			Instrument8100.Interop.EObjectState stateOStatus;
			stateOStatus = statTx.GetMemberState("OutputStatus");
			setControlsStates(stateOStatus, m_ledOutputPresence, m_lblOutputPresence);
			if ( stateOStatus.Equals( Instrument8100.Interop.EObjectState.osReadOnly ) || stateOStatus.Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
			{ m_ledOutputPresence.Value = statTx.OutputStatus; }
		}

		/// <summary>
		/// Writes the selected coding only when the member is osReadWrite. If the instrument
		/// rejects the write with a COMException, updateConfiguration re-reads lists and values so
		/// the combo returns to the instrument's current setting.
		/// </summary>
		private void m_cbLineCoding_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx;
			configTx = (Instrument8100.Interop.IElectricalConnectorConfigurationTx) m_elecConnConfigurationTx.InterfaceInstance;
			try
			{
				if ( configTx.GetMemberState("LineCoding").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ configTx.LineCoding = (Instrument8100.Interop.ELineCoding)m_cbLineCoding.SelectedEnumValue; }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateConfiguration(ref configTx);	}
		}
		/// <summary>
		/// Same write-or-restore rule as line coding, for the LBO member.
		/// </summary>
		private void m_cbLbo_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorConfigurationTx configTx;
			configTx = (Instrument8100.Interop.IElectricalConnectorConfigurationTx) m_elecConnConfigurationTx.InterfaceInstance;
			try
			{
				if ( configTx.GetMemberState("Lbo").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ configTx.Lbo = (Instrument8100.Interop.ELbo)m_cbLbo.SelectedEnumValue; }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateConfiguration(ref configTx);	}
		}
		/// <summary>
		/// Writes the chosen alarm type under the read-write check; on a COMException the whole
		/// injection group is re-read.
		/// </summary>
		private void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AlarmType").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.AlarmType = (Instrument8100.Interop.EElectricalConnAlarmTypeRx)m_cbAlarmType.SelectedEnumValue; }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}
		/// <summary>
		/// The button's LedValue, cast to bool, is sent as the requested alarm-generation status. A
		/// rejected write re-reads the injection group, which restores the LED from the instrument.
		/// </summary>
		private void m_btnAlarmOnOff_Click(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AlarmGenerationStatus").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.AlarmGenerationStatus = (bool) m_btnAlarmOnOff.LedValue; }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}
		/// <summary>
		/// The manual error type is set through SetErrorType with the manual mode, not through a
		/// property.
		/// </summary>
		private void m_cbManualError_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("ManualErrorType").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.SetErrorType(Instrument8100.Interop.EErrorGenerationMode.gmManual, (Instrument8100.Interop.EElectricalConnErrorType)m_cbManualError.SelectedEnumValue); }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}
		/// <summary>
		/// Triggers one manual injection on the instrument; the amount sent is the value accepted
		/// earlier by manualErrorAmountValidateProc.
		/// </summary>
		private void m_btnSend_Click(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("SendManualError").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.SendManualError(); }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}
		/// <summary>
		/// Sets the automated error type through SetErrorType with the automated mode, using the
		/// same write-or-restore pattern.
		/// </summary>
		private void m_cbAutoError_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AutomatedErrorType").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.SetErrorType(Instrument8100.Interop.EErrorGenerationMode.gmAutomated, (Instrument8100.Interop.EElectricalConnErrorType)m_cbAutoError.SelectedEnumValue); }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}
		/// <summary>
		/// Writes the checkbox state as the continuous-mode status for automated errors.
		/// </summary>
		private void m_chkAutoContinuous_Click(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AutomatedErrorContinuousModeStatus").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.AutomatedErrorContinuousModeStatus = m_chkAutoContinuous.Checked; }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}
		/// <summary>
		/// Starts or stops automated error generation from the button's LedValue; a COMException
		/// re-reads the injection group.
		/// </summary>
		private void m_btnAutoErrorOnOff_Click(object sender, System.EventArgs e)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AutomatedErrorGenerationStatus").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{ injection.AutomatedErrorGenerationStatus = (bool) m_btnAutoErrorOnOff.LedValue; }
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ updateInjection(ref injection);	}
		}

		/// <summary>
		/// Protected virtual, so a derived page can set up different masks, dialogs or validators.
		/// The validation callbacks are what write the entered values to the instrument.
		/// </summary>
		protected virtual void setVirtualKeyboards(ref Instrument8100.Interop.IElectricalConnectorInjection injection)
		{
			// Manual error amount
			m_tbManualErrorAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorAmount.EditLabel = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorAmount.InputDialogTitle = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorAmount.KeyboardType = KeyboardType.InputDialog1EBnGB;
			m_tbManualErrorAmount.ValidationMethod = new ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);

			// Automated rate
			m_tbAutoErrorRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorRate.EditLabel = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorRate.InputDialogTitle = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorRate.KeyboardType = KeyboardType.InputDialog1Ea2;
			m_tbAutoErrorRate.ValidationMethod = new ValidateFromExternalSourceCallback(autoErrorRateValidateProc);

		}
		/// <summary>
		/// Validation and writing are the same step: the parsed amount is assigned to the
		/// instrument while the entry is validated. A value that fails int parsing, overflows int,
		/// or is rejected through a COMException sets IsValid to false and gives a retry message.
		/// When the member is not read-write, nothing is written and v is left unchanged.
		/// </summary>
		private void manualErrorAmountValidateProc( object sender, ValidationArgs v)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AmountOfManualErrors").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{
					injection.AmountOfManualErrors = int.Parse(v.EnteredValue.ToString());
				}
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ 
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch ( System.FormatException )
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch ( System.OverflowException )
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		/// <summary>
		/// Parses the entry as a double and writes it as the automated rate while validating. COM
		/// rejections and format errors mark the entry invalid with the same message used for the
		/// manual amount.
		/// </summary>
		private void autoErrorRateValidateProc( object sender, ValidationArgs v)
		{
			Instrument8100.Interop.IElectricalConnectorInjection injection;
			injection = (Instrument8100.Interop.IElectricalConnectorInjection) m_elecConnInjection.InterfaceInstance;
			try
			{
				if ( injection.GetMemberState("AutomatedErrorRate").Equals( Instrument8100.Interop.EObjectState.osReadWrite ) )
				{
					injection.AutomatedErrorRate = double.Parse(v.EnteredValue.ToString());
				}
			}
			catch ( System.Runtime.InteropServices.COMException )
			{ 
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch ( System.FormatException )
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
	}
}
