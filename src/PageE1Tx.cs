/*
 * Provides the E1 transmit settings page, which adds a spare-bits group to the framing, alarm and
 * error-injection controls inherited from PageDsnPdhTx. On page load it requests two instrument
 * objects by path, one for configuration and one for injection, and subscribes to their change
 * notifications. Each update first fills the combo boxes with the choices the instrument reports
 * and then selects the current values. User edits are written straight to the instrument object.
 * When the instrument rejects a write with a COMException, the matching object is reloaded so the
 * controls return to the instrument's state. Dispose unsubscribes from both objects and releases
 * them.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Protocol.Services.Script;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Kernos.UI.Controls.Win;

using Ralsanex.Protocol.Services.Persistency;

namespace Ralsanex.Protocol.SonetSdh.Sui8100

{
	/// <summary>
	/// Each spare bit is shown as an "S" label with a small subscript label beside it and a combo
	/// box below. The TS16 bit is the exception: it has one wide label and a combo.
	/// </summary>
	public class PageE1Tx : PageDsnPdhTx, IMultiLanguage
	{
		/// <summary>
		/// Holds all spare-bit controls, placed at the right of the page at (440, 24).
		/// </summary>
		private SuiGroupBox8100				m_gbSpareBits;
		private SuiLabel8100				m_lblSi0;
		private SuiLabel8100				m_lbli0;
		private SuiComboBox8100				m_cbSi0;
		private SuiComboBox8100				m_cbSi1;
		private SuiLabel8100				m_lbli1;
		private SuiLabel8100				m_lblSi1;
		private SuiComboBox8100				m_cbSa5;
		private SuiLabel8100				m_lbla5;
		private SuiLabel8100				m_lblSa5;
		private SuiComboBox8100				m_cbSa4;
		private SuiLabel8100				m_lbla4;
		private SuiLabel8100				m_lblSa4;
		private SuiComboBox8100				m_cbSa7;
		private SuiLabel8100				m_lbla7;
		private SuiLabel8100				m_lblSa7;
		private SuiComboBox8100				m_cbSa6;
		private SuiLabel8100				m_lbla6;
		private SuiLabel8100				m_lblSa6;
		private SuiComboBox8100				m_cbSa8;
		private SuiLabel8100				m_lbla8;
		private SuiLabel8100				m_lblSa8;
		private SuiLabel8100				m_lblTs16FrameBit;
		private SuiComboBox8100				m_cbTs16Frame0Bit;
		

		/// <summary>
		/// Requested in Page_Load from PageInfo.PagePath + "Configuration". It stays null until
		/// then, which is why Dispose checks it before unsubscribing or releasing.
		/// </summary>
		private InstrumentInterface			m_e1ConfigurationTx	= null;
		/// <summary>
		/// Requested in Page_Load from PageInfo.PagePath + "Injection". Every injection handler,
		/// including the spare-bit and validation handlers, casts its InterfaceInstance to
		/// IE1Injection.
		/// </summary>
		private InstrumentInterface			m_e1Injection		= null;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls. No instrument object is requested here, so no handler that
		/// reaches the instrument may run before Page_Load.
		/// </summary>
		public PageE1Tx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The subscriptions and instrument objects are handled only on explicit disposal, not
			// when disposal comes from the finalizer.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				// Unsubscribing with a new delegate works because delegates compare equal by
				// target and method. After this step, notifications no longer reach the handlers
				// of this page.
				if(m_e1ConfigurationTx != null)
					m_e1ConfigurationTx.NotifyObjectChanged -= new EventHandler(m_e1ConfigurationTx_NotifyObjectChanged);
				if(m_e1Injection != null)
					m_e1Injection.NotifyObjectChanged -= new EventHandler(m_e1Injection_NotifyObjectChanged);

				// Release comes after unsubscribing. The null checks cover a page that is disposed
				// before Page_Load ever ran.
				if(m_e1ConfigurationTx != null)
					InstrumentInterface.Release(m_e1ConfigurationTx);
				if(m_e1Injection != null)
					InstrumentInterface.Release(m_e1Injection);
			}
			// Runs on both paths so that the base page and its controls are disposed as well.
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbSpareBits = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_lbla4 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSa4 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbTs16Frame0Bit = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblTs16FrameBit = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSa8 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lbla8 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSa8 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSa7 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lbla7 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSa7 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSa6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lbla6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSa6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSa5 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lbla5 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSa5 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSa4 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_cbSi1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lbli1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSi1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSi0 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lbli0 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSi0 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbAlarmGeneration.SuspendLayout();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbErrorInjection.SuspendLayout();
			this.m_gbSpareBits.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gbAlarmGeneration
			// 
			this.m_gbAlarmGeneration.Name = "m_gbAlarmGeneration";
			// 
			// m_cbAlarmType
			// 
			this.m_cbAlarmType.Name = "m_cbAlarmType";
			// 
			// m_lblAlarmType
			// 
			this.m_lblAlarmType.Name = "m_lblAlarmType";
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			// 
			// m_cbFraming
			// 
			this.m_cbFraming.Name = "m_cbFraming";
			// 
			// m_lblFraming
			// 
			this.m_lblFraming.Name = "m_lblFraming";
			// 
			// m_gbErrorInjection
			// 
			this.m_gbErrorInjection.Name = "m_gbErrorInjection";
			// 
			// m_tbAutoErrorInjectionRate
			// 
			this.m_tbAutoErrorInjectionRate.Name = "m_tbAutoErrorInjectionRate";
			this.m_tbAutoErrorInjectionRate.TabIndex = 3;
			// 
			// m_chkContinuous
			// 
			this.m_chkContinuous.Name = "m_chkContinuous";
			this.m_chkContinuous.TabIndex = 4;
			// 
			// m_lblAutoErrorInjectionRate
			// 
			this.m_lblAutoErrorInjectionRate.Name = "m_lblAutoErrorInjectionRate";
			this.m_lblAutoErrorInjectionRate.TabIndex = 2;
			// 
			// m_cbAutoErrorInjectionType
			// 
			this.m_cbAutoErrorInjectionType.Name = "m_cbAutoErrorInjectionType";
			this.m_cbAutoErrorInjectionType.TabIndex = 1;
			// 
			// m_lblAutoErrorInjectionType
			// 
			this.m_lblAutoErrorInjectionType.Name = "m_lblAutoErrorInjectionType";
			this.m_lblAutoErrorInjectionType.TabIndex = 0;
			// 
			// m_tbManualErrorInjectionAmount
			// 
			this.m_tbManualErrorInjectionAmount.Name = "m_tbManualErrorInjectionAmount";
			this.m_tbManualErrorInjectionAmount.TabIndex = 10;
			// 
			// m_lblManualErrorInjectionAmount
			// 
			this.m_lblManualErrorInjectionAmount.Name = "m_lblManualErrorInjectionAmount";
			this.m_lblManualErrorInjectionAmount.TabIndex = 9;
			// 
			// m_cbManualErrorInjectionType
			// 
			this.m_cbManualErrorInjectionType.Name = "m_cbManualErrorInjectionType";
			this.m_cbManualErrorInjectionType.TabIndex = 8;
			// 
			// m_lblManualErrorInjectionType
			// 
			this.m_lblManualErrorInjectionType.Name = "m_lblManualErrorInjectionType";
			this.m_lblManualErrorInjectionType.TabIndex = 7;
			// 
			// m_btnAlarmGenerationOnOff
			// 
			this.m_btnAlarmGenerationOnOff.Name = "m_btnAlarmGenerationOnOff";
			// 
			// m_btnAutoErrorInjectionOnOff
			// 
			this.m_btnAutoErrorInjectionOnOff.Name = "m_btnAutoErrorInjectionOnOff";
			this.m_btnAutoErrorInjectionOnOff.TabIndex = 5;
			// 
			// m_btnSend
			// 
			this.m_btnSend.Name = "m_btnSend";
			this.m_btnSend.TabIndex = 11;
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_gbSpareBits
			// 
			this.m_gbSpareBits.Controls.Add(this.m_lblSa4);
			this.m_gbSpareBits.Controls.Add(this.m_cbTs16Frame0Bit);
			this.m_gbSpareBits.Controls.Add(this.m_lblTs16FrameBit);
			this.m_gbSpareBits.Controls.Add(this.m_cbSa8);
			this.m_gbSpareBits.Controls.Add(this.m_lblSa8);
			this.m_gbSpareBits.Controls.Add(this.m_cbSa7);
			this.m_gbSpareBits.Controls.Add(this.m_lblSa7);
			this.m_gbSpareBits.Controls.Add(this.m_cbSa6);
			this.m_gbSpareBits.Controls.Add(this.m_lblSa6);
			this.m_gbSpareBits.Controls.Add(this.m_cbSa5);
			this.m_gbSpareBits.Controls.Add(this.m_lblSa5);
			this.m_gbSpareBits.Controls.Add(this.m_cbSa4);
			this.m_gbSpareBits.Controls.Add(this.m_cbSi1);
			this.m_gbSpareBits.Controls.Add(this.m_lbli1);
			this.m_gbSpareBits.Controls.Add(this.m_lblSi1);
			this.m_gbSpareBits.Controls.Add(this.m_cbSi0);
			this.m_gbSpareBits.Controls.Add(this.m_lbli0);
			this.m_gbSpareBits.Controls.Add(this.m_lblSi0);
			this.m_gbSpareBits.Controls.Add(this.m_lbla4);
			this.m_gbSpareBits.Controls.Add(this.m_lbla8);
			this.m_gbSpareBits.Controls.Add(this.m_lbla7);
			this.m_gbSpareBits.Controls.Add(this.m_lbla6);
			this.m_gbSpareBits.Controls.Add(this.m_lbla5);
			this.m_gbSpareBits.Location = new System.Drawing.Point(440, 24);
			this.m_gbSpareBits.Name = "m_gbSpareBits";
			this.m_gbSpareBits.Size = new System.Drawing.Size(336, 108);
			this.m_gbSpareBits.TabIndex = 4;
			this.m_gbSpareBits.TabStop = false;
			this.m_gbSpareBits.Text = "Spare Bits";
			// 
			// m_lbla4
			// 
			this.m_lbla4.BackColor = System.Drawing.Color.Transparent;
			this.m_lbla4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbla4.Location = new System.Drawing.Point(82, 20);
			this.m_lbla4.Name = "m_lbla4";
			this.m_lbla4.Size = new System.Drawing.Size(16, 10);
			this.m_lbla4.TabIndex = 7;
			this.m_lbla4.Text = "a4";
			// 
			// m_lblSa4
			// 
			this.m_lblSa4.Location = new System.Drawing.Point(76, 16);
			this.m_lblSa4.Name = "m_lblSa4";
			this.m_lblSa4.Size = new System.Drawing.Size(8, 16);
			this.m_lblSa4.TabIndex = 6;
			this.m_lblSa4.Text = "S";
			// 
			// m_cbTs16Frame0Bit
			// 
			this.m_cbTs16Frame0Bit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbTs16Frame0Bit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbTs16Frame0Bit.IntegralHeight = false;
			this.m_cbTs16Frame0Bit.ListItemHeight = 28;
			this.m_cbTs16Frame0Bit.Location = new System.Drawing.Point(204, 76);
			this.m_cbTs16Frame0Bit.Name = "m_cbTs16Frame0Bit";
			this.m_cbTs16Frame0Bit.SelectedIndexNoEvent = -1;
			this.m_cbTs16Frame0Bit.SettingElement = null;
			this.m_cbTs16Frame0Bit.Size = new System.Drawing.Size(60, 22);
			this.m_cbTs16Frame0Bit.TabIndex = 7;
			this.m_cbTs16Frame0Bit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbTs16Frame0Bit.SelectionChangeCommitted += new System.EventHandler(this.m_cbTs16Frame0Bit_SelectionChangeCommitted);
			// 
			// m_lblTs16FrameBit
			// 
			this.m_lblTs16FrameBit.Location = new System.Drawing.Point(204, 60);
			this.m_lblTs16FrameBit.Name = "m_lblTs16FrameBit";
			this.m_lblTs16FrameBit.Size = new System.Drawing.Size(128, 16);
			this.m_lblTs16FrameBit.TabIndex = 21;
			this.m_lblTs16FrameBit.Text = "TS16 Frame 0 Bit 5, 7, 8";
			// 
			// m_cbSa8
			// 
			this.m_cbSa8.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSa8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSa8.IntegralHeight = false;
			this.m_cbSa8.ListItemHeight = 28;
			this.m_cbSa8.Location = new System.Drawing.Point(204, 32);
			this.m_cbSa8.Name = "m_cbSa8";
			this.m_cbSa8.SelectedIndexNoEvent = -1;
			this.m_cbSa8.SettingElement = null;
			this.m_cbSa8.Size = new System.Drawing.Size(60, 22);
			this.m_cbSa8.TabIndex = 3;
			this.m_cbSa8.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSa8.SelectionChangeCommitted += new System.EventHandler(this.m_cbSa8_SelectionChangeCommitted);
			// 
			// m_lbla8
			// 
			this.m_lbla8.BackColor = System.Drawing.Color.Transparent;
			this.m_lbla8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbla8.Location = new System.Drawing.Point(210, 20);
			this.m_lbla8.Name = "m_lbla8";
			this.m_lbla8.Size = new System.Drawing.Size(16, 10);
			this.m_lbla8.TabIndex = 19;
			this.m_lbla8.Text = "a8";
			// 
			// m_lblSa8
			// 
			this.m_lblSa8.Location = new System.Drawing.Point(204, 16);
			this.m_lblSa8.Name = "m_lblSa8";
			this.m_lblSa8.Size = new System.Drawing.Size(8, 16);
			this.m_lblSa8.TabIndex = 18;
			this.m_lblSa8.Text = "S";
			// 
			// m_cbSa7
			// 
			this.m_cbSa7.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSa7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSa7.IntegralHeight = false;
			this.m_cbSa7.ListItemHeight = 28;
			this.m_cbSa7.Location = new System.Drawing.Point(140, 76);
			this.m_cbSa7.Name = "m_cbSa7";
			this.m_cbSa7.SelectedIndexNoEvent = -1;
			this.m_cbSa7.SettingElement = null;
			this.m_cbSa7.Size = new System.Drawing.Size(60, 22);
			this.m_cbSa7.TabIndex = 6;
			this.m_cbSa7.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSa7.SelectionChangeCommitted += new System.EventHandler(this.m_cbSa7_SelectionChangeCommitted);
			// 
			// m_lbla7
			// 
			this.m_lbla7.BackColor = System.Drawing.Color.Transparent;
			this.m_lbla7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbla7.Location = new System.Drawing.Point(146, 64);
			this.m_lbla7.Name = "m_lbla7";
			this.m_lbla7.Size = new System.Drawing.Size(16, 10);
			this.m_lbla7.TabIndex = 16;
			this.m_lbla7.Text = "a7";
			// 
			// m_lblSa7
			// 
			this.m_lblSa7.Location = new System.Drawing.Point(140, 60);
			this.m_lblSa7.Name = "m_lblSa7";
			this.m_lblSa7.Size = new System.Drawing.Size(8, 16);
			this.m_lblSa7.TabIndex = 15;
			this.m_lblSa7.Text = "S";
			// 
			// m_cbSa6
			// 
			this.m_cbSa6.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSa6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSa6.IntegralHeight = false;
			this.m_cbSa6.ListItemHeight = 28;
			this.m_cbSa6.Location = new System.Drawing.Point(140, 32);
			this.m_cbSa6.Name = "m_cbSa6";
			this.m_cbSa6.SelectedIndexNoEvent = -1;
			this.m_cbSa6.SettingElement = null;
			this.m_cbSa6.Size = new System.Drawing.Size(60, 22);
			this.m_cbSa6.TabIndex = 2;
			this.m_cbSa6.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSa6.SelectionChangeCommitted += new System.EventHandler(this.m_cbSa6_SelectionChangeCommitted);
			// 
			// m_lbla6
			// 
			this.m_lbla6.BackColor = System.Drawing.Color.Transparent;
			this.m_lbla6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbla6.Location = new System.Drawing.Point(150, 20);
			this.m_lbla6.Name = "m_lbla6";
			this.m_lbla6.Size = new System.Drawing.Size(16, 10);
			this.m_lbla6.TabIndex = 13;
			this.m_lbla6.Text = "a6";
			// 
			// m_lblSa6
			// 
			this.m_lblSa6.Location = new System.Drawing.Point(144, 16);
			this.m_lblSa6.Name = "m_lblSa6";
			this.m_lblSa6.Size = new System.Drawing.Size(8, 16);
			this.m_lblSa6.TabIndex = 12;
			this.m_lblSa6.Text = "S";
			// 
			// m_cbSa5
			// 
			this.m_cbSa5.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSa5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSa5.IntegralHeight = false;
			this.m_cbSa5.ListItemHeight = 28;
			this.m_cbSa5.Location = new System.Drawing.Point(76, 76);
			this.m_cbSa5.Name = "m_cbSa5";
			this.m_cbSa5.SelectedIndexNoEvent = -1;
			this.m_cbSa5.SettingElement = null;
			this.m_cbSa5.Size = new System.Drawing.Size(60, 22);
			this.m_cbSa5.TabIndex = 5;
			this.m_cbSa5.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSa5.SelectionChangeCommitted += new System.EventHandler(this.m_cbSa5_SelectionChangeCommitted);
			// 
			// m_lbla5
			// 
			this.m_lbla5.BackColor = System.Drawing.Color.Transparent;
			this.m_lbla5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbla5.Location = new System.Drawing.Point(82, 64);
			this.m_lbla5.Name = "m_lbla5";
			this.m_lbla5.Size = new System.Drawing.Size(16, 10);
			this.m_lbla5.TabIndex = 10;
			this.m_lbla5.Text = "a5";
			// 
			// m_lblSa5
			// 
			this.m_lblSa5.Location = new System.Drawing.Point(76, 60);
			this.m_lblSa5.Name = "m_lblSa5";
			this.m_lblSa5.Size = new System.Drawing.Size(8, 16);
			this.m_lblSa5.TabIndex = 9;
			this.m_lblSa5.Text = "S";
			// 
			// m_cbSa4
			// 
			this.m_cbSa4.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSa4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSa4.IntegralHeight = false;
			this.m_cbSa4.ListItemHeight = 28;
			this.m_cbSa4.Location = new System.Drawing.Point(76, 32);
			this.m_cbSa4.Name = "m_cbSa4";
			this.m_cbSa4.SelectedIndexNoEvent = -1;
			this.m_cbSa4.SettingElement = null;
			this.m_cbSa4.Size = new System.Drawing.Size(60, 22);
			this.m_cbSa4.TabIndex = 1;
			this.m_cbSa4.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSa4.SelectionChangeCommitted += new System.EventHandler(this.m_cbSa4_SelectionChangeCommitted);
			// 
			// m_cbSi1
			// 
			this.m_cbSi1.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSi1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSi1.IntegralHeight = false;
			this.m_cbSi1.ListItemHeight = 28;
			this.m_cbSi1.Location = new System.Drawing.Point(12, 76);
			this.m_cbSi1.Name = "m_cbSi1";
			this.m_cbSi1.SelectedIndexNoEvent = -1;
			this.m_cbSi1.SettingElement = null;
			this.m_cbSi1.Size = new System.Drawing.Size(60, 22);
			this.m_cbSi1.TabIndex = 4;
			this.m_cbSi1.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSi1.SelectionChangeCommitted += new System.EventHandler(this.m_cbSi1_SelectionChangeCommitted);
			// 
			// m_lbli1
			// 
			this.m_lbli1.BackColor = System.Drawing.Color.Transparent;
			this.m_lbli1.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbli1.Location = new System.Drawing.Point(19, 64);
			this.m_lbli1.Name = "m_lbli1";
			this.m_lbli1.Size = new System.Drawing.Size(16, 10);
			this.m_lbli1.TabIndex = 4;
			this.m_lbli1.Text = "i1";
			// 
			// m_lblSi1
			// 
			this.m_lblSi1.Location = new System.Drawing.Point(12, 60);
			this.m_lblSi1.Name = "m_lblSi1";
			this.m_lblSi1.Size = new System.Drawing.Size(12, 16);
			this.m_lblSi1.TabIndex = 3;
			this.m_lblSi1.Text = "S";
			// 
			// m_cbSi0
			// 
			this.m_cbSi0.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.m_cbSi0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSi0.IntegralHeight = false;
			this.m_cbSi0.ListItemHeight = 28;
			this.m_cbSi0.Location = new System.Drawing.Point(12, 32);
			this.m_cbSi0.Name = "m_cbSi0";
			this.m_cbSi0.SelectedIndexNoEvent = -1;
			this.m_cbSi0.SettingElement = null;
			this.m_cbSi0.Size = new System.Drawing.Size(60, 22);
			this.m_cbSi0.TabIndex = 0;
			this.m_cbSi0.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSi0.SelectionChangeCommitted += new System.EventHandler(this.m_cbSi0_SelectionChangeCommitted);
			// 
			// m_lbli0
			// 
			this.m_lbli0.BackColor = System.Drawing.Color.Transparent;
			this.m_lbli0.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lbli0.Location = new System.Drawing.Point(19, 20);
			this.m_lbli0.Name = "m_lbli0";
			this.m_lbli0.Size = new System.Drawing.Size(16, 10);
			this.m_lbli0.TabIndex = 1;
			this.m_lbli0.Text = "i0";
			// 
			// m_lblSi0
			// 
			this.m_lblSi0.Location = new System.Drawing.Point(12, 16);
			this.m_lblSi0.Name = "m_lblSi0";
			this.m_lblSi0.Size = new System.Drawing.Size(12, 16);
			this.m_lblSi0.TabIndex = 0;
			this.m_lblSi0.Text = "S";
			// 
			// PageE1Tx
			// 
			this.Controls.Add(this.m_gbSpareBits);
			this.Name = "PageE1Tx";
			this.Controls.SetChildIndex(this.m_gbSpareBits, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmGeneration, 0);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbErrorInjection, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbAlarmGeneration.ResumeLayout(false);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbErrorInjection.ResumeLayout(false);
			this.m_gbSpareBits.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only fills the framing list and does not select anything. setConfigurationTx must run
		/// afterwards to pick the current value.
		/// </summary>
		private void loadConfigurationTx(IE1ConfigurationTx e1ConfigTx)
		{
			IFramingList framingList   = e1ConfigTx.GetAvailableFramings();

			// Items come from the instrument's list, typed as EE1Framing and translated through
			// the application's SonetSdh translator with the "SonetSdh.Framing.E1" key.
			m_cbFraming.FillFromList(framingList,   typeof(EE1Framing),   ((Application8100) Application8100.Instance).SonetSdhTranslator,   "SonetSdh.Framing.E1");
		}

		private void loadInjection(IE1Injection e1Injection)
		{
			IAlarmTypeList alarmTypeList								= e1Injection.GetAvailableAlarmTypes();

			m_cbAlarmType.FillFromList(alarmTypeList,						typeof(EE1AlarmType),				((Application8100) Application8100.Instance).SonetSdhTranslator,	"SonetSdh.Alarms.E1");
			
			// The error types are queried once for each generation mode, so the manual combo and
			// the auto combo each show only the list returned for their own mode.
			IErrorTypeList manualErrorTypeList							= e1Injection.GetAvailableErrorTypes(EErrorGenerationMode.EErrorGenerationMode_Manual);
			IErrorTypeList automaticErrorTypeList						= e1Injection.GetAvailableErrorTypes(EErrorGenerationMode.EErrorGenerationMode_Auto);

			m_cbManualErrorInjectionType.FillFromList(manualErrorTypeList,	typeof(EE1ErrorType),				((Application8100) Application8100.Instance).SonetSdhTranslator,	"SonetSdh.Errors.E1");
			m_cbAutoErrorInjectionType.FillFromList(automaticErrorTypeList,	typeof(EE1ErrorType),				((Application8100) Application8100.Instance).SonetSdhTranslator,	"SonetSdh.Errors.E1");
		}

		/// <summary>
		/// Assumes loadConfigurationTx has already filled the framing list, so that the current
		/// framing exists as an item to select.
		/// </summary>
		private void setConfigurationTx(IE1ConfigurationTx e1ConfigTx)
		{
			m_cbFraming.SelectedEnumValue								= e1ConfigTx.Framing;

			setConfigurationCommonControlsStates(e1ConfigTx);
		}

		/// <summary>
		/// Steps run in this order: virtual keyboards, then current values, then common control
		/// states, then the enabled state of each spare bit, and finally the spare-bit combo
		/// contents.
		/// </summary>
		private void setInjection(IE1Injection e1Injection)
		{
			setVirtualKeyboards(e1Injection);

			m_cbAlarmType.SelectedEnumValue								= e1Injection.AlarmType;
			// The LED shows the instrument's status rather than a local toggle. The on/off click
			// handlers also read this same status before flipping it.
			m_btnAlarmGenerationOnOff.LedValue							= e1Injection.AlarmGenerationStatus;

			m_cbManualErrorInjectionType.SelectedEnumValue				= e1Injection.GetErrorType(EErrorGenerationMode.EErrorGenerationMode_Manual);
			m_cbAutoErrorInjectionType.SelectedEnumValue				= e1Injection.GetErrorType(EErrorGenerationMode.EErrorGenerationMode_Auto);
			m_tbManualErrorInjectionAmount.Text							= e1Injection.AmountOfManualErrors.ToString();
			// The rate is formatted with StringManipulations.ExponentialFormatTx.
			// autoErrorRateValidateProc parses the text back with double.Parse.
			m_tbAutoErrorInjectionRate.Text								= e1Injection.AutomatedErrorRate.ToString(StringManipulations.ExponentialFormatTx);
			m_chkContinuous.Checked										= e1Injection.AutomatedErrorContinuousModeStatus;
			m_btnAutoErrorInjectionOnOff.LedValue						= e1Injection.AutomatedErrorGenerationStatus;

			setInjectionCommonControlsStates(e1Injection);

			// Each spare bit's state is looked up by member name, so these strings must match the
			// injection object's member names. The TS16 call further down passes no subscript
			// label, because that bit has none.
			EObjectState state																= e1Injection.GetMemberState("SpareBitsSa4");
			setControlsStates(state, m_lblSa4, m_lbla4, m_cbSa4);

			state																			= e1Injection.GetMemberState("SpareBitsSa5");
			setControlsStates(state, m_lblSa5, m_lbla5, m_cbSa5);

			state																			= e1Injection.GetMemberState("SpareBitsSa6");
			setControlsStates(state, m_lblSa6, m_lbla6, m_cbSa6);

			state																			= e1Injection.GetMemberState("SpareBitsSa7");
			setControlsStates(state, m_lblSa7, m_lbla7, m_cbSa7);

			state																			= e1Injection.GetMemberState("SpareBitsSa8");
			setControlsStates(state, m_lblSa8, m_lbla8, m_cbSa8);

			state																			= e1Injection.GetMemberState("SpareBitsSi0");
			setControlsStates(state, m_lblSi0, m_lbli0, m_cbSi0);

			state																			= e1Injection.GetMemberState("SpareBitsSi1");
			setControlsStates(state, m_lblSi1, m_lbli1, m_cbSi1);

			state																			= e1Injection.GetMemberState("SpareBitsTs16");
			setControlsStates(state, m_lblTs16FrameBit, m_cbTs16Frame0Bit);

			// Each combo receives both the bit's current value and its mask from the injection
			// object. The spare-bit handlers later write the selected item's Value back as an int.
			fillSpareBitsComboBox(m_cbSa4, e1Injection.SpareBitSa4, e1Injection.SpareBitSa4Mask);
			fillSpareBitsComboBox(m_cbSa5, e1Injection.SpareBitSa5, e1Injection.SpareBitSa5Mask);
			fillSpareBitsComboBox(m_cbSa6, e1Injection.SpareBitSa6, e1Injection.SpareBitSa6Mask);
			fillSpareBitsComboBox(m_cbSa7, e1Injection.SpareBitSa7, e1Injection.SpareBitSa7Mask);
			fillSpareBitsComboBox(m_cbSa8, e1Injection.SpareBitSa8, e1Injection.SpareBitSa8Mask);
			fillSpareBitsComboBox(m_cbSi0, e1Injection.SpareBitSi0, e1Injection.SpareBitSi0Mask);
			fillSpareBitsComboBox(m_cbSi1, e1Injection.SpareBitSi1, e1Injection.SpareBitSi1Mask);
			fillSpareBitsComboBox(m_cbTs16Frame0Bit, e1Injection.SpareBitTs16, e1Injection.SpareBitTs16Mask);
		}

		/// <summary>
		/// Lists are loaded before values are set, so each selection finds its item. This path is
		/// used by Page_Load, by change notifications, and after a rejected framing write.
		/// </summary>
		private void updateConfigurationTx(IE1ConfigurationTx e1ConfigTx)
		{
			loadConfigurationTx(e1ConfigTx);
			setConfigurationTx(e1ConfigTx);
		}

		/// <summary>
		/// Reloads every injection list and value, including all eight spare-bit combos. It
		/// therefore also reverts every injection control after any rejected write, not only the
		/// one that failed.
		/// </summary>
		private void updateInjection(IE1Injection e1Injection)
		{
			loadInjection(e1Injection);
			setInjection(e1Injection);
		}

		#region Control Events and UI stuffs

		/// <summary>
		/// The base page loads first. Both objects must be requested and subscribed before the
		/// update calls below, because those calls read InterfaceInstance from the fields.
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load(sender, e);

			m_e1ConfigurationTx												= InstrumentInterface.Request(((Application8100) Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_e1Injection													= InstrumentInterface.Request(((Application8100) Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "Injection");

			m_e1ConfigurationTx.NotifyObjectChanged							+= new EventHandler(m_e1ConfigurationTx_NotifyObjectChanged);
			m_e1Injection.NotifyObjectChanged								+= new EventHandler(m_e1Injection_NotifyObjectChanged);

			updateConfigurationTx((IE1ConfigurationTx) m_e1ConfigurationTx.InterfaceInstance);
			updateInjection((IE1Injection) m_e1Injection.InterfaceInstance);
		}

		/// <summary>
		/// Writes the selected framing to the instrument. Only COMException is handled: it reloads
		/// the configuration so the combo shows the framing the instrument still holds. Other
		/// exceptions propagate.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1ConfigurationTx e1ConfigTx												= (IE1ConfigurationTx) m_e1ConfigurationTx.InterfaceInstance;

			try
			{
				e1ConfigTx.Framing														= (EE1Framing) m_cbFraming.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateConfigurationTx(e1ConfigTx);
			}
		}

		/// <summary>
		/// Writes the chosen alarm type. A rejected value triggers a full injection reload, which
		/// reselects the instrument's alarm type.
		/// </summary>
		protected override void m_cbAlarmType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.AlarmType													= (EE1AlarmType) m_cbAlarmType.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		/// <summary>
		/// Sets the error type for manual mode only. The auto-mode type is left unchanged.
		/// </summary>
		protected override void m_cbManualErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SetErrorType(EErrorGenerationMode.EErrorGenerationMode_Manual, (EE1ErrorType) m_cbManualErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		/// <summary>
		/// Sets the error type for auto mode only. The manual-mode type is left unchanged.
		/// </summary>
		protected override void m_cbAutoErrorInjectionType_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SetErrorType(EErrorGenerationMode.EErrorGenerationMode_Auto, (EE1ErrorType) m_cbAutoErrorInjectionType.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		/// <summary>
		/// The toggle inverts the status read from the instrument, not the button's LED. So a stale
		/// LED cannot make it write the wrong value.
		/// </summary>
		protected override void m_btnAlarmGenerationOnOff_Click(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.AlarmGenerationStatus										= !e1Injection.AlarmGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		/// <summary>
		/// Asks the instrument to send manual errors. On a COMException the page reloads injection
		/// state instead of reporting the failure.
		/// </summary>
		protected override void m_btnSend_Click(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SendManualError();
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		/// <summary>
		/// Writes the checkbox state as it stands after the click. If the write is rejected, the
		/// reload resets Checked to the instrument's value.
		/// </summary>
		protected override void m_chkContinuous_Click(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.AutomatedErrorContinuousModeStatus							= m_chkContinuous.Checked;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		protected override void m_btnAutoErrorInjectionOnOff_Click(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.AutomatedErrorGenerationStatus								= !e1Injection.AutomatedErrorGenerationStatus;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		#endregion

		#region Helper Methods - Control Selection Changed Committed

		/// <summary>
		/// Every spare-bit handler follows this pattern: the selected ComboBoxItem's Value is cast
		/// to int and written to the matching SpareBit property. Only a COMException is caught, and
		/// it reloads injection state.
		/// </summary>
		private void m_cbSa4_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSa4													= (int) ((ComboBoxItem) m_cbSa4.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		private void m_cbSa5_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSa5													= (int) ((ComboBoxItem) m_cbSa5.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		private void m_cbSa6_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSa6													= (int) ((ComboBoxItem) m_cbSa6.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		private void m_cbSa7_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSa7													= (int) ((ComboBoxItem) m_cbSa7.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		private void m_cbSa8_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSa8													= (int) ((ComboBoxItem) m_cbSa8.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		private void m_cbSi0_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSi0													= (int) ((ComboBoxItem) m_cbSi0.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		private void m_cbSi1_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitSi1													= (int) ((ComboBoxItem) m_cbSi1.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		/// <summary>
		/// The TS16 combo writes a single SpareBitTs16 value, which covers the three bits named in
		/// its label.
		/// </summary>
		private void m_cbTs16Frame0Bit_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE1Injection e1Injection													= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.SpareBitTs16												= (int) ((ComboBoxItem) m_cbTs16Frame0Bit.SelectedItem).Value;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateInjection(e1Injection);
			}
		}

		#endregion
		
		#region Event Handlers

		/// <summary>
		/// May run after the page is disposed, so IsDisposed is checked first. A
		/// NullReferenceException raised while updating is swallowed rather than allowed to reach
		/// the notifier.
		/// </summary>
		private void m_e1ConfigurationTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateConfigurationTx((IE1ConfigurationTx) m_e1ConfigurationTx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException /*ignore*/) {}
		}

		/// <summary>
		/// Handles injection notifications the same way: it skips disposed pages, swallows a
		/// NullReferenceException, and otherwise reloads every injection list and value.
		/// </summary>
		private void m_e1Injection_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateInjection((IE1Injection) m_e1Injection.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException /*ignore*/) {}
		}
		
		/// <summary>
		/// Parses the entered amount as an int and writes it to the instrument. Non-numeric text
		/// such as "abc" gives a FormatException, "99999999999" gives an OverflowException, and a
		/// value the instrument refuses gives a COMException. Each of these marks the entry invalid
		/// with the same message.
		/// </summary>
		protected override void manualErrorAmountValidateProc(object sender, ValidationArgs v)
		{
			IE1Injection e1Injection														= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.AmountOfManualErrors											= int.Parse(v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid																	= false;
				v.ErrorMessage																= "Invalid value, please try again.";
			}
			catch (System.FormatException)
			{
				v.IsValid																	= false;
				v.ErrorMessage																= "Invalid value, please try again.";
			}
			catch (System.OverflowException)
			{
				v.IsValid																	= false;
				v.ErrorMessage																= "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Parses the entered rate as a double, so exponential text such as "1E-05" becomes
		/// 0.00001. FormatException and COMException mark the entry invalid; no other exception is
		/// caught here.
		/// </summary>
		protected override void autoErrorRateValidateProc(object sender, ValidationArgs v)
		{
			IE1Injection e1Injection														= (IE1Injection) m_e1Injection.InterfaceInstance;

			try
			{
				e1Injection.AutomatedErrorRate												= double.Parse(v.EnteredValue.ToString());
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid																	= false;
				v.ErrorMessage																= "Invalid value, please try again.";
			}
			catch (System.FormatException)
			{
				v.IsValid																	= false;
				v.ErrorMessage																= "Invalid value, please try again.";
			}
		}
		#endregion Event Handlers
		#region IMultiLanguage Members

		/// <summary>
		/// Base strings load first, then the strings of the spare-bits group. All seven "S" labels
		/// share one translated string, and each subscript label gets its own key.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();

			Ralsanex.Kernos.Globalization.Translator translator = ((Ralsanex.Protocol.SonetSdh.Sui8100.Application8100) Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator;

			m_gbSpareBits.Text											= translator.GetString("SonetSdh.SpareBits");

			string spareBitS											= translator.GetString("SonetSdh.SpareBits.S");
			m_lblSa4.Text												= spareBitS;
			m_lblSa5.Text												= spareBitS;
			m_lblSa6.Text												= spareBitS;
			m_lblSa7.Text												= spareBitS;
			m_lblSa8.Text												= spareBitS;
			m_lblSi0.Text												= spareBitS;
			m_lblSi1.Text												= spareBitS;

			m_lbli0.Text												= translator.GetString("SonetSdh.SpareBits.E1.i0");
			m_lbli1.Text												= translator.GetString("SonetSdh.SpareBits.E1.i1");
			m_lbla4.Text												= translator.GetString("SonetSdh.SpareBits.E1.a4");
			m_lbla5.Text												= translator.GetString("SonetSdh.SpareBits.E1.a5");
			m_lbla6.Text												= translator.GetString("SonetSdh.SpareBits.E1.a6");
			m_lbla7.Text												= translator.GetString("SonetSdh.SpareBits.E1.a7");
			m_lbla8.Text												= translator.GetString("SonetSdh.SpareBits.E1.a8");
			// The TS16 label gets a single string of its own key and has no separate "S" label.
			m_lblTs16FrameBit.Text										= translator.GetString("SonetSdh.SpareBits.E1.Ts16Frame0Bit578");
		}

		#endregion
	}
}
