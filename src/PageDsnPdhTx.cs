/*
 * Builds a transmit page with three groups of controls: framing configuration, alarm generation,
 * and manual or automated error injection. The event handlers and validation callbacks are empty
 * or rejecting virtual hooks, so derived pages supply the behaviour. The protected helpers take an
 * injection or base object and copy its per-member limits and states onto the controls by member
 * name. Call setVirtualKeyboards before the input boxes are edited, because InitializeComponent
 * leaves their validation method and limits null. LoadStrings replaces the designer's fixed
 * English captions with translated ones.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Layout-only page. Each event handler is wired in InitializeComponent to an overridable
	/// method, so a subclass changes behaviour without touching the layout.
	/// </summary>
	public class PageDsnPdhTx : PageBase8100
	{
		#region UI Members

		protected SuiGroupBox8100 m_gbAlarmGeneration;
		protected SuiComboBox8100 m_cbAlarmType;
		protected SuiLabel8100 m_lblAlarmType;
		protected SuiGroupBox8100 m_gbConfiguration;
		protected SuiComboBox8100 m_cbFraming;
		protected SuiLabel8100 m_lblFraming;
		protected SuiGroupBox8100 m_gbErrorInjection;
		/// <summary>
		/// Rate box for automated injection. setVirtualKeyboards sets its minimum, maximum and
		/// validator, and the designer gives it a preset text.
		/// </summary>
		protected SuiInputTextBox8100 m_tbAutoErrorInjectionRate;
		protected SuiCheckBox8100 m_chkContinuous;
		protected SuiLabel8100 m_lblAutoErrorInjectionRate;
		protected SuiComboBox8100 m_cbAutoErrorInjectionType;
		protected SuiLabel8100 m_lblAutoErrorInjectionType;
		/// <summary>
		/// Amount box for manual injection. It starts empty, with no limits until
		/// setVirtualKeyboards runs.
		/// </summary>
		protected SuiInputTextBox8100 m_tbManualErrorInjectionAmount;
		protected SuiLabel8100 m_lblManualErrorInjectionAmount;
		protected SuiComboBox8100 m_cbManualErrorInjectionType;
		protected SuiLabel8100 m_lblManualErrorInjectionType;
		/// <summary>
		/// Unlike the automated On/Off button, this button does not set LedAutoOnOff, so its LED
		/// follows only whatever code drives it.
		/// </summary>
		protected SuiLedButton8100 m_btnAlarmGenerationOnOff;
		protected SuiLedButton8100 m_btnAutoErrorInjectionOnOff;
		protected SuiButton8100 m_btnSend;
		private XSeparator m_sepManual;
		private XSeparator m_sepAuto;

		#endregion

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Construction / Destruction
	
		/// <summary>
		/// Parameterless constructor used by the Windows Forms designer; the page is not attached
		/// to any top folder.
		/// </summary>
		public PageDsnPdhTx() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Passes the folder and the page position to PageBase8100, then builds the same controls
		/// as the parameterless constructor.
		/// </summary>
		public PageDsnPdhTx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

		}

		/// <summary>
		/// Disposes the designer container only on an explicit dispose, then always lets the base
		/// class release its own resources.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
	
		#endregion

		#region Additional UI
		
		/// <summary>
		/// Layout of each group is suspended while children are added, and resumed once at the end.
		/// m_bttnPanelConfig and m_SepTitle are not declared here, so they come from the base page.
		/// Each SetChildIndex(…, 0) call moves a control to the front, so the last one called,
		/// m_bttnPanelConfig, ends up frontmost.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbAlarmGeneration = new SuiGroupBox8100();
			this.m_btnAlarmGenerationOnOff = new SuiLedButton8100();
			this.m_cbAlarmType = new SuiComboBox8100();
			this.m_lblAlarmType = new SuiLabel8100();
			this.m_gbConfiguration = new SuiGroupBox8100();
			this.m_cbFraming = new SuiComboBox8100();
			this.m_lblFraming = new SuiLabel8100();
			this.m_gbErrorInjection = new SuiGroupBox8100();
			this.m_sepAuto = new XSeparator();
			this.m_sepManual = new XSeparator();
			this.m_btnSend = new SuiButton8100();
			this.m_lblManualErrorInjectionType = new SuiLabel8100();
			this.m_tbManualErrorInjectionAmount = new SuiInputTextBox8100();
			this.m_lblManualErrorInjectionAmount = new SuiLabel8100();
			this.m_cbManualErrorInjectionType = new SuiComboBox8100();
			this.m_lblAutoErrorInjectionRate = new SuiLabel8100();
			this.m_tbAutoErrorInjectionRate = new SuiInputTextBox8100();
			this.m_chkContinuous = new SuiCheckBox8100();
			this.m_lblAutoErrorInjectionType = new SuiLabel8100();
			this.m_cbAutoErrorInjectionType = new SuiComboBox8100();
			this.m_btnAutoErrorInjectionOnOff = new SuiLedButton8100();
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
			this.m_gbAlarmGeneration.Location = new System.Drawing.Point(172, 24);
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			this.m_gbAlarmGeneration.Size = new System.Drawing.Size(264, 64);
			this.m_gbAlarmGeneration.TabIndex = 2;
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
			this.m_btnAlarmGenerationOnOff.LedShape = XLedShape.Round;
			this.m_btnAlarmGenerationOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAlarmGenerationOnOff.Location = new System.Drawing.Point(168, 28);
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			this.m_btnAlarmGenerationOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAlarmGenerationOnOff.TabIndex = 2;
			this.m_btnAlarmGenerationOnOff.Text = "On/Off";
			this.m_btnAlarmGenerationOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAlarmGenerationOnOff.Click += new System.EventHandler(this.m_btnAlarmGenerationOnOff_Click);
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.DrawMode = DrawMode.OwnerDrawVariable;
			this.m_cbAlarmType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_cbAlarmType.IntegralHeight = false;
			this.m_cbAlarmType.ItemHeight = 15;
			this.m_cbAlarmType.ListItemHeight = 28;
			this.m_cbAlarmType.Location = new System.Drawing.Point(12, 32);
			this.m_cbAlarmType.Name = "m_cbAlarmType";
			this.m_cbAlarmType.SelectedIndexNoEvent = -1;
			this.m_cbAlarmType.SettingElement = null;
			this.m_cbAlarmType.Size = new System.Drawing.Size(136, 21);
			this.m_cbAlarmType.TabIndex = 1;
			this.m_cbAlarmType.TextTrimMode = StringTrimming.EllipsisCharacter;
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
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Controls.Add(this.m_cbFraming);
			this.m_gbConfiguration.Controls.Add(this.m_lblFraming);
			this.m_gbConfiguration.Location = new System.Drawing.Point(4, 24);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(164, 64);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "Configuration";
			// 
			// m_cbFraming
			// 
			this.m_cbFraming.DrawMode = DrawMode.OwnerDrawVariable;
			this.m_cbFraming.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_cbFraming.IntegralHeight = false;
			this.m_cbFraming.ItemHeight = 15;
			this.m_cbFraming.ListItemHeight = 28;
			this.m_cbFraming.Location = new System.Drawing.Point(12, 32);
			this.m_cbFraming.Name = "m_cbFraming";
			this.m_cbFraming.SelectedIndexNoEvent = -1;
			this.m_cbFraming.SettingElement = null;
			this.m_cbFraming.Size = new System.Drawing.Size(144, 21);
			this.m_cbFraming.TabIndex = 1;
			this.m_cbFraming.TextTrimMode = StringTrimming.EllipsisCharacter;
			this.m_cbFraming.SelectionChangeCommitted += new System.EventHandler(this.m_cbFraming_SelectionChangeCommitted);
			// 
			// m_lblFraming
			// 
			this.m_lblFraming.Location = new System.Drawing.Point(12, 16);
			this.m_lblFraming.Name = "m_lblFraming";
			this.m_lblFraming.Size = new System.Drawing.Size(144, 16);
			this.m_lblFraming.TabIndex = 0;
			this.m_lblFraming.Text = "Framing";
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
			this.m_gbErrorInjection.Location = new System.Drawing.Point(4, 92);
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			this.m_gbErrorInjection.Size = new System.Drawing.Size(432, 144);
			this.m_gbErrorInjection.TabIndex = 3;
			this.m_gbErrorInjection.TabStop = false;
			this.m_gbErrorInjection.Text = "Error Injection";
			// 
			// m_sepAuto
			// 
			this.m_sepAuto.Location = new System.Drawing.Point(12, 80);
			this.m_sepAuto.Name = "m_sepAuto";
			this.m_sepAuto.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepAuto.Size = new System.Drawing.Size(412, 16);
			this.m_sepAuto.TabIndex = 6;
			this.m_sepAuto.Text = "Auto";
			// 
			// m_sepManual
			// 
			this.m_sepManual.Location = new System.Drawing.Point(12, 16);
			this.m_sepManual.Name = "m_sepManual";
			this.m_sepManual.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepManual.Size = new System.Drawing.Size(412, 16);
			this.m_sepManual.TabIndex = 0;
			this.m_sepManual.Text = "Manual";
			// 
			// m_btnSend
			// 
			this.m_btnSend.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Location = new System.Drawing.Point(336, 40);
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.Size = new System.Drawing.Size(88, 28);
			this.m_btnSend.TabIndex = 5;
			this.m_btnSend.Text = "Send";
			this.m_btnSend.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnSend.Click += new System.EventHandler(this.m_btnSend_Click);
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
			this.m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.Live;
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
			this.m_tbManualErrorInjectionAmount.TextChanged += new System.EventHandler(this.m_tbManualErrorInjectionAmount_TextChanged);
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
			this.m_cbManualErrorInjectionType.DrawMode = DrawMode.OwnerDrawVariable;
			this.m_cbManualErrorInjectionType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_cbManualErrorInjectionType.IntegralHeight = false;
			this.m_cbManualErrorInjectionType.ItemHeight = 15;
			this.m_cbManualErrorInjectionType.ListItemHeight = 28;
			this.m_cbManualErrorInjectionType.Location = new System.Drawing.Point(16, 48);
			this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
			this.m_cbManualErrorInjectionType.SelectedIndexNoEvent = -1;
			this.m_cbManualErrorInjectionType.SettingElement = null;
			this.m_cbManualErrorInjectionType.Size = new System.Drawing.Size(104, 21);
			this.m_cbManualErrorInjectionType.TabIndex = 2;
			this.m_cbManualErrorInjectionType.TextTrimMode = StringTrimming.EllipsisCharacter;
			this.m_cbManualErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbManualErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_lblAutoErrorInjectionRate
			// 
			this.m_lblAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 96);
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.Size = new System.Drawing.Size(56, 16);
			this.m_lblAutoErrorInjectionRate.TabIndex = 9;
			this.m_lblAutoErrorInjectionRate.Text = "Rate";
			// 
			// m_tbAutoErrorInjectionRate
			// 
			this.m_tbAutoErrorInjectionRate.EditLabel = "";
			this.m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.Live;
			this.m_tbAutoErrorInjectionRate.Location = new System.Drawing.Point(124, 112);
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
			this.m_tbAutoErrorInjectionRate.Text = "1.0E-88";
			this.m_tbAutoErrorInjectionRate.ValidationMethod = null;
			this.m_tbAutoErrorInjectionRate.TextChanged += new System.EventHandler(this.m_tbAutoErrorInjectionRate_TextChanged);
			// 
			// m_chkContinuous
			// 
			this.m_chkContinuous.Location = new System.Drawing.Point(192, 112);
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.SettingElement = null;
			this.m_chkContinuous.Size = new System.Drawing.Size(120, 24);
			this.m_chkContinuous.TabIndex = 11;
			this.m_chkContinuous.Text = "Continuous";
			this.m_chkContinuous.Click += new System.EventHandler(this.m_chkContinuous_Click);
			// 
			// m_lblAutoErrorInjectionType
			// 
			this.m_lblAutoErrorInjectionType.Location = new System.Drawing.Point(16, 96);
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.Size = new System.Drawing.Size(100, 16);
			this.m_lblAutoErrorInjectionType.TabIndex = 7;
			this.m_lblAutoErrorInjectionType.Tag = "";
			this.m_lblAutoErrorInjectionType.Text = "Type";
			// 
			// m_cbAutoErrorInjectionType
			// 
			this.m_cbAutoErrorInjectionType.DrawMode = DrawMode.OwnerDrawVariable;
			this.m_cbAutoErrorInjectionType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.m_cbAutoErrorInjectionType.IntegralHeight = false;
			this.m_cbAutoErrorInjectionType.ItemHeight = 15;
			this.m_cbAutoErrorInjectionType.ListItemHeight = 28;
			this.m_cbAutoErrorInjectionType.Location = new System.Drawing.Point(16, 112);
			this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
			this.m_cbAutoErrorInjectionType.SelectedIndexNoEvent = -1;
			this.m_cbAutoErrorInjectionType.SettingElement = null;
			this.m_cbAutoErrorInjectionType.Size = new System.Drawing.Size(104, 21);
			this.m_cbAutoErrorInjectionType.TabIndex = 8;
			this.m_cbAutoErrorInjectionType.TextTrimMode = StringTrimming.EllipsisCharacter;
			this.m_cbAutoErrorInjectionType.SelectionChangeCommitted += new System.EventHandler(this.m_cbAutoErrorInjectionType_SelectionChangeCommitted);
			// 
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.LedAutoOnOff = true;
			this.m_btnAutoErrorInjectionOnOff.LedMargins = new System.Drawing.Printing.Margins(5, 5, 5, 5);
			this.m_btnAutoErrorInjectionOnOff.LedOffColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(64)), ((System.Byte)(0)));
			this.m_btnAutoErrorInjectionOnOff.LedOnColor = System.Drawing.Color.Lime;
			this.m_btnAutoErrorInjectionOnOff.LedPosition = System.Drawing.ContentAlignment.MiddleRight;
			this.m_btnAutoErrorInjectionOnOff.LedShape = XLedShape.Round;
			this.m_btnAutoErrorInjectionOnOff.LedSize = new System.Drawing.Size(16, 16);
			this.m_btnAutoErrorInjectionOnOff.Location = new System.Drawing.Point(336, 104);
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.Size = new System.Drawing.Size(88, 28);
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 12;
			this.m_btnAutoErrorInjectionOnOff.Text = "On/Off";
			this.m_btnAutoErrorInjectionOnOff.TextMargins = new System.Drawing.Printing.Margins(0, 10, 0, 0);
			this.m_btnAutoErrorInjectionOnOff.Click += new System.EventHandler(this.m_btnAutoErrorInjectionOnOff_Click);
			// 
			// PageDsnPdhTx
			// 
			this.Controls.Add(this.m_gbErrorInjection);
			this.Controls.Add(this.m_gbConfiguration);
			this.Controls.Add(this.m_gbAlarmGeneration);
			this.Name = "PageDsnPdhTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		#region Common Events

		/// <summary>
		/// change event for m_cbFraming
		/// </summary>
		protected virtual void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// change event for m_cbAlarmType
		/// </summary>
		protected virtual void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// change event for m_cbManualErrorInjectionType
		/// </summary>
		protected virtual void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// change event for m_cbAutoErrorInjectionType
		/// </summary>
		protected virtual void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// click event for m_btnAlarmGenerationOnOff
		/// </summary>
		protected virtual void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// click event for m_btnSend
		/// </summary>
		protected virtual void m_btnSend_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// text changed event for m_tbManualErrorInjectionAmount
		/// </summary>
		protected virtual void m_tbManualErrorInjectionAmount_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// text changed event for m_tbAutoErrorInjectionRate
		/// </summary>
		protected virtual void m_tbAutoErrorInjectionRate_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// click event for m_btnAutoErrorInjectionOnOff
		/// </summary>
		protected virtual void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Empty hook for the Continuous check box. A subclass overrides it to act on the click.
		/// </summary>
		protected virtual void m_chkContinuous_Click(object sender, System.EventArgs e)
		{
		}

		#endregion

		#region Utility functions

		/// <summary>
		/// The manual amount limits are stored exactly as the injection object returns them. The
		/// rate limits are converted to double and formatted with ExponentialFormatTx, so the box
		/// holds them as exponential strings.
		/// </summary>
		protected virtual void setVirtualKeyboards(IBaseInjection injection)
		{
			m_tbManualErrorInjectionAmount.MaskString = StringManipulations.InjectionAmountMask;
			m_tbManualErrorInjectionAmount.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterErrorsToSend");
			m_tbManualErrorInjectionAmount.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ManualErrorInjection");
			m_tbManualErrorInjectionAmount.KeyboardType = KeyboardType.NumericDecimal;
			m_tbManualErrorInjectionAmount.ValidationMethod = new ValidateFromExternalSourceCallback(manualErrorAmountValidateProc);
			m_tbManualErrorInjectionAmount.MinValue = injection.GetMemberMinValue("AmountOfManualErrors");
			m_tbManualErrorInjectionAmount.MaxValue = injection.GetMemberMaxValue("AmountOfManualErrors");

			m_tbAutoErrorInjectionRate.MaskString = StringManipulations.InjectionRateMask;
			m_tbAutoErrorInjectionRate.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterRate");
			m_tbAutoErrorInjectionRate.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.AutomatedErrorInjection");
			m_tbAutoErrorInjectionRate.KeyboardType = KeyboardType.NumericRate;
			m_tbAutoErrorInjectionRate.ValidationMethod = new ValidateFromExternalSourceCallback(autoErrorRateValidateProc);
			m_tbAutoErrorInjectionRate.MinValue = ((double)injection.GetMemberMinValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
			m_tbAutoErrorInjectionRate.MaxValue = ((double)injection.GetMemberMaxValue("AutomatedErrorRate")).ToString(StringManipulations.ExponentialFormatTx);
		}

		/// <summary>
		/// Default validator, wired to the amount box. It rejects every entry with a fixed message
		/// until a derived page overrides it.
		/// </summary>
		protected virtual void manualErrorAmountValidateProc(object sender, ValidationArgs v)		
		{
			v.IsValid = false;
			v.ErrorMessage = "The validation procedure for this member has not been defined.";
		}
		
		/// <summary>
		/// Default validator for the rate box. Like the amount validator, it marks every input
		/// invalid until it is overridden.
		/// </summary>
		protected virtual void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			v.IsValid = false;
			v.ErrorMessage = "The validation procedure for this member has not been defined.";
		}

		/// <summary>
		/// The label and the combo box receive the same "Framing" state, so they enable or disable
		/// together.
		/// </summary>
		protected void setConfigurationCommonControlsStates(IBaseObject baseObject)
		{
			m_lblFraming.ObjectState = baseObject.GetMemberState("Framing");			
			m_cbFraming.ObjectState = baseObject.GetMemberState("Framing");			
		}

		/// <summary>
		/// setControlsStates applies one member state to a label and its input, or to a single
		/// button. The Continuous check box is the one control here whose state is set directly.
		/// </summary>
		protected void setInjectionCommonControlsStates(IBaseObject baseObject)
		{
			EObjectState alarmTypeState = baseObject.GetMemberState("AlarmType");
			setControlsStates(alarmTypeState, m_lblAlarmType, m_cbAlarmType);

			EObjectState manualErrorTypeState = baseObject.GetMemberState("ManualErrorType");
			setControlsStates(manualErrorTypeState, m_lblManualErrorInjectionType, m_cbManualErrorInjectionType);

			EObjectState automatedErrorTypeState = baseObject.GetMemberState("AutomatedErrorType");
			setControlsStates(automatedErrorTypeState, m_lblAutoErrorInjectionType, m_cbAutoErrorInjectionType);

			EObjectState alarmGenerationStatusState = baseObject.GetMemberState("AlarmGenerationStatus");
			setControlsStates(alarmGenerationStatusState, m_btnAlarmGenerationOnOff);

			EObjectState sendManualErrorState = baseObject.GetMemberState("SendManualError");
			setControlsStates(sendManualErrorState, m_btnSend);

			EObjectState automatedErrorGenerationStatusState = baseObject.GetMemberState("AutomatedErrorGenerationStatus");
			setControlsStates(automatedErrorGenerationStatusState, m_btnAutoErrorInjectionOnOff);

			EObjectState amountOfManualErrorsState = baseObject.GetMemberState("AmountOfManualErrors");
			setControlsStates(amountOfManualErrorsState, m_lblManualErrorInjectionAmount, m_tbManualErrorInjectionAmount);

			EObjectState automatedErrorRateState = baseObject.GetMemberState("AutomatedErrorRate");
			setControlsStates(automatedErrorRateState, m_lblAutoErrorInjectionRate, m_tbAutoErrorInjectionRate);

			m_chkContinuous.ObjectState = baseObject.GetMemberState("AutomatedErrorContinuousModeStatus");
		}

		/// <summary>
		/// Fills a combo box with every integer from 0 to maxValue, shown as bit strings. For
		/// example, with maxValue 7 the width is (int)log2(7)+1 = 2+1 = 3 bits, and the loop adds
		/// eight items for values 0 through 7.
		/// </summary>
		protected void fillSpareBitsComboBox(
			SuiComboBox8100 combobox, int selectedValue, int maxValue)
		{
			// A combo box in the Dynamic or Disabled state keeps its items and only loses its
			// selection.
			if (EObjectState.Dynamic != combobox.ObjectState &
				EObjectState.Disabled != combobox.ObjectState)
			{
				combobox.BeginUpdate();
				try
				{
					combobox.Items.Clear();
					// Sorting orders the items by their display text, so an item's index need not
					// equal its value; the selection is found by searching the values further
					// down.
					combobox.Sorted = true;
					int numberOfBits = 
						(int)Math.Log((double)(maxValue), (double)(SuiConversion.BaseBinary)) + 1;
					int curValue = 0;
					while (curValue <= maxValue)
					{
						string nextStringVal = 
							SuiConversion.ConvertBase(
							curValue, SuiConversion.BaseDecimal, 
							SuiConversion.BaseBinary, numberOfBits);
						// Each item pairs the bit string, passed through InvertString, with its
						// integer value. The value, not the text, is what later matches
						// selectedValue.
						combobox.Items.Add(
							new ComboBoxItem(
							StringManipulations.InvertString(nextStringVal), curValue));
						curValue++;
					}
					// The selection is restored only when nothing is selected. After Items.Clear a
					// ComboBox normally reports -1.
					if (0 > combobox.SelectedIndex)
					{
						if (0 == combobox.Items.Count)
						{
							combobox.SelectedIndex = -1;
						}
						else
						{
							bool foundItem = false;
							int index = 0;
							// Linear search that stops at the first item whose value equals
							// selectedValue. If no item matches, the box stays unselected.
							while (index < combobox.Items.Count && !foundItem)
							{
								if (((ComboBoxItem)combobox.Items[index]).Value.Equals(selectedValue))
								{
									combobox.SelectedIndex = index;
									foundItem = true;
								}
								index++;
							}
						}
					}
				}
				finally
				{
					combobox.EndUpdate();
				}
			}
			else
			{
				combobox.SelectedIndex = -1;
			}
		}

		#endregion
		
		#region Translation functions

		/// <summary>
		/// The Framing label uses the SONET/SDH translator and so needs the application instance to
		/// be an Application8100; the cast throws otherwise. One translated "Type" string is shared
		/// by three labels, and one "On/Off" string by both LED buttons.
		/// </summary>
		public override void LoadStrings()
		{
			m_gbConfiguration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
			m_lblFraming.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Common.Framing");

			m_gbAlarmGeneration.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
			string Type = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Type");
			m_lblAlarmType.Text = Type;
			m_lblAutoErrorInjectionType.Text = Type;
			m_lblManualErrorInjectionType.Text = Type;

			m_gbErrorInjection.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.ErrorInjection");
			m_sepManual.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Manual");
			m_sepAuto.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Automated");
			m_lblManualErrorInjectionAmount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Amount");
			m_lblAutoErrorInjectionRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			m_chkContinuous.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Injection.Continuous");

			string OnOff = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.OnOff");
			m_btnAlarmGenerationOnOff.Text = OnOff;
			m_btnAutoErrorInjectionOnOff.Text = OnOff;
			m_btnSend.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Send");
		}

		#endregion
	}
}
