/*
 * Receive-side page for an E2 signal. On load it requests a configuration interface and a
 * statistic interface from the instrument, using the page path. It subscribes to their change
 * notifications and fills the framing combo box, the alarm LEDs and seconds counts, the FAS error
 * figures and a spare-bit box from them. Instrument notifications re-run the update methods. A
 * framing chosen by the user is written back, and a rejected write reloads the configuration.
 * Dispose unsubscribes and releases both interfaces.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageE2Rx : PageDsnPdhRx
	{
		#region Control Fields

		private SuiLed8100	m_ledCurrentRai;
		private SuiLed8100	m_ledHistoryRai;
		private SuiTextBox8100	m_tbRaiSeconds;
		private SuiLabel8100	m_lblAlarmAnalysisRai;

		private SuiLed8100	m_ledCurrentAis;
		private SuiLed8100	m_ledHistoryAis;
		private SuiTextBox8100	m_tbAisSeconds;
		private SuiLabel8100	m_lblAlarmAnalysisAis;

		private SuiLabel8100	m_lblAlarmAnalysisLof;
		private SuiLed8100	m_ledCurrentLof;
		private SuiLed8100	m_ledHistoryLof;
		private SuiTextBox8100	m_tbLofSeconds;

		private SuiTextBox8100	m_tbFasRate;
		private SuiTextBox8100	m_tbFasCount;
		private SuiLabel8100	m_lblFas;
		private SuiTextBox8100	m_tbFasSeconds;
		private SuiLed8100	m_ledHistoryFas;
		private SuiLed8100	m_ledCurrentFas;


		private SuiGroupBox8100	m_gbSpareBits;
		private SuiLabel8100	m_lblG742Bit12;
		private SuiTextBox8100	m_tbG742Bit12;

		#endregion

		/// <summary>
		/// Both handles are null until Page_Load requests them. The framing handler dereferences
		/// the configuration handle without a check, so it relies on Page_Load having run first.
		/// </summary>
		private InstrumentInterface m_e2ConfigurationRx;
		private InstrumentInterface m_e2StatisticRx;

		private System.ComponentModel.Container components = null;

		public PageE2Rx(TopFolder topFolderInstance, uint PagePosIndex) :
			base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Each handler is detached before its interface is released. The null checks let a page
		/// that was never loaded be disposed without touching the instrument.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (m_e2ConfigurationRx != null)
				{
					m_e2ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_e2ConfigurationRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_e2ConfigurationRx);
				}
				if (m_e2StatisticRx != null)
				{
					m_e2StatisticRx.NotifyObjectChanged -= new EventHandler(m_e2StatisticRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_e2StatisticRx);
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.m_ledCurrentLof = new SuiLed8100();
			this.m_ledHistoryLof = new SuiLed8100();
			this.m_tbFasRate = new SuiTextBox8100();
			this.m_tbFasCount = new SuiTextBox8100();
			this.m_lblAlarmAnalysisLof = new SuiLabel8100();
			this.m_ledCurrentRai = new SuiLed8100();
			this.m_ledHistoryRai = new SuiLed8100();
			this.m_tbRaiSeconds = new SuiTextBox8100();
			this.m_lblAlarmAnalysisRai = new SuiLabel8100();
			this.m_ledCurrentAis = new SuiLed8100();
			this.m_ledHistoryAis = new SuiLed8100();
			this.m_tbAisSeconds = new SuiTextBox8100();
			this.m_lblAlarmAnalysisAis = new SuiLabel8100();
			this.m_lblFas = new SuiLabel8100();
			this.m_tbFasSeconds = new SuiTextBox8100();
			this.m_ledHistoryFas = new SuiLed8100();
			this.m_ledCurrentFas = new SuiLed8100();
			this.m_tbLofSeconds = new SuiTextBox8100();
			this.m_gbSpareBits = new SuiGroupBox8100();
			this.m_tbG742Bit12 = new SuiTextBox8100();
			this.m_lblG742Bit12 = new SuiLabel8100();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbAlarmAnalysis.SuspendLayout();
			this.m_gbErrorAnalysis.SuspendLayout();
			this.m_gbSpareBits.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.TabIndex = 1;
			// 
			// m_cbFraming
			// 
			this.m_cbFraming.Name = "m_cbFraming";
			this.m_cbFraming.TabIndex = 1;
			// 
			// m_lblFraming
			// 
			this.m_lblFraming.Name = "m_lblFraming";
			this.m_lblFraming.TabIndex = 0;
			// 
			// m_lblErrorAnalysisRate
			// 
			this.m_lblErrorAnalysisRate.Name = "m_lblErrorAnalysisRate";
			// 
			// m_lblErrorAnalysisCount
			// 
			this.m_lblErrorAnalysisCount.Name = "m_lblErrorAnalysisCount";
			// 
			// m_lblErrorAnalysisSeconds
			// 
			this.m_lblErrorAnalysisSeconds.Name = "m_lblErrorAnalysisSeconds";
			// 
			// m_lblErrorAnalysisC
			// 
			this.m_lblErrorAnalysisC.Name = "m_lblErrorAnalysisC";
			// 
			// m_lblErrorAnalysisH
			// 
			this.m_lblErrorAnalysisH.Name = "m_lblErrorAnalysisH";
			// 
			// m_gbAlarmAnalysis
			// 
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLofSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRai);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRai);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLof);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisAis);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLof);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLof);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentAis);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryAis);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRai);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRaiSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbAisSeconds);
			this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
			this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(212, 112);
			this.m_gbAlarmAnalysis.TabIndex = 4;
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbAisSeconds, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbRaiSeconds, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisRai, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryAis, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentAis, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentLof, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryLof, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisAis, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisLof, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentRai, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryRai, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbLofSeconds, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisSeconds, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisH, 0);
			this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisC, 0);
			// 
			// m_lblAlarmAnalysisC
			// 
			this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
			// 
			// m_lblAlarmAnalysisH
			// 
			this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
			// 
			// m_gbErrorAnalysis
			// 
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblFas);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbFasSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryFas);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentFas);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbFasRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbFasCount);
			this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
			this.m_gbErrorAnalysis.Size = new System.Drawing.Size(404, 64);
			this.m_gbErrorAnalysis.TabIndex = 2;
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisH, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisC, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisSeconds, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisCount, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisRate, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFasCount, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFasRate, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledCurrentFas, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledHistoryFas, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFasSeconds, 0);
			this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblFas, 0);
			// 
			// m_lblAlarmAnalysisSeconds
			// 
			this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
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
			// m_ledCurrentLof
			// 
			this.m_ledCurrentLof.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledCurrentLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledCurrentLof.Location = new System.Drawing.Point(32, 36);
			this.m_ledCurrentLof.Name = "m_ledCurrentLof";
			this.m_ledCurrentLof.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentLof.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLof.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLof.TabIndex = 35;
			// 
			// m_ledHistoryLof
			// 
			this.m_ledHistoryLof.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryLof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledHistoryLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledHistoryLof.Location = new System.Drawing.Point(12, 36);
			this.m_ledHistoryLof.Name = "m_ledHistoryLof";
			this.m_ledHistoryLof.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryLof.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryLof.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryLof.TabIndex = 34;
			// 
			// m_tbFasRate
			// 
			this.m_tbFasRate.Location = new System.Drawing.Point(316, 32);
			this.m_tbFasRate.Name = "m_tbFasRate";
			this.m_tbFasRate.ReadOnly = true;
			this.m_tbFasRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbFasRate.TabIndex = 2;
			this.m_tbFasRate.TabStop = false;
			this.m_tbFasRate.Text = "";
			// 
			// m_tbFasCount
			// 
			this.m_tbFasCount.Location = new System.Drawing.Point(232, 32);
			this.m_tbFasCount.Name = "m_tbFasCount";
			this.m_tbFasCount.ReadOnly = true;
			this.m_tbFasCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbFasCount.TabIndex = 1;
			this.m_tbFasCount.TabStop = false;
			this.m_tbFasCount.Text = "";
			// 
			// m_lblAlarmAnalysisLof
			// 
			this.m_lblAlarmAnalysisLof.Location = new System.Drawing.Point(52, 36);
			this.m_lblAlarmAnalysisLof.Name = "m_lblAlarmAnalysisLof";
			this.m_lblAlarmAnalysisLof.Size = new System.Drawing.Size(72, 16);
			this.m_lblAlarmAnalysisLof.TabIndex = 30;
			this.m_lblAlarmAnalysisLof.Text = "LOF";
			// 
			// m_ledCurrentRai
			// 
			this.m_ledCurrentRai.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledCurrentRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledCurrentRai.Location = new System.Drawing.Point(32, 60);
			this.m_ledCurrentRai.Name = "m_ledCurrentRai";
			this.m_ledCurrentRai.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentRai.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentRai.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentRai.TabIndex = 41;
			// 
			// m_ledHistoryRai
			// 
			this.m_ledHistoryRai.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledHistoryRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledHistoryRai.Location = new System.Drawing.Point(12, 60);
			this.m_ledHistoryRai.Name = "m_ledHistoryRai";
			this.m_ledHistoryRai.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryRai.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryRai.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryRai.TabIndex = 40;
			// 
			// m_tbRaiSeconds
			// 
			this.m_tbRaiSeconds.Location = new System.Drawing.Point(124, 56);
			this.m_tbRaiSeconds.Name = "m_tbRaiSeconds";
			this.m_tbRaiSeconds.ReadOnly = true;
			this.m_tbRaiSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbRaiSeconds.TabIndex = 1;
			this.m_tbRaiSeconds.TabStop = false;
			this.m_tbRaiSeconds.Text = "";
			// 
			// m_lblAlarmAnalysisRai
			// 
			this.m_lblAlarmAnalysisRai.Location = new System.Drawing.Point(52, 60);
			this.m_lblAlarmAnalysisRai.Name = "m_lblAlarmAnalysisRai";
			this.m_lblAlarmAnalysisRai.Size = new System.Drawing.Size(72, 16);
			this.m_lblAlarmAnalysisRai.TabIndex = 36;
			this.m_lblAlarmAnalysisRai.Text = "RAI";
			// 
			// m_ledCurrentAis
			// 
			this.m_ledCurrentAis.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledCurrentAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledCurrentAis.Location = new System.Drawing.Point(32, 84);
			this.m_ledCurrentAis.Name = "m_ledCurrentAis";
			this.m_ledCurrentAis.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentAis.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentAis.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentAis.TabIndex = 47;
			// 
			// m_ledHistoryAis
			// 
			this.m_ledHistoryAis.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledHistoryAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledHistoryAis.Location = new System.Drawing.Point(12, 84);
			this.m_ledHistoryAis.Name = "m_ledHistoryAis";
			this.m_ledHistoryAis.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryAis.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryAis.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryAis.TabIndex = 46;
			// 
			// m_tbAisSeconds
			// 
			this.m_tbAisSeconds.Location = new System.Drawing.Point(124, 80);
			this.m_tbAisSeconds.Name = "m_tbAisSeconds";
			this.m_tbAisSeconds.ReadOnly = true;
			this.m_tbAisSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbAisSeconds.TabIndex = 2;
			this.m_tbAisSeconds.TabStop = false;
			this.m_tbAisSeconds.Text = "";
			// 
			// m_lblAlarmAnalysisAis
			// 
			this.m_lblAlarmAnalysisAis.Location = new System.Drawing.Point(52, 84);
			this.m_lblAlarmAnalysisAis.Name = "m_lblAlarmAnalysisAis";
			this.m_lblAlarmAnalysisAis.Size = new System.Drawing.Size(72, 16);
			this.m_lblAlarmAnalysisAis.TabIndex = 42;
			this.m_lblAlarmAnalysisAis.Text = "AIS";
			// 
			// m_lblFas
			// 
			this.m_lblFas.Location = new System.Drawing.Point(52, 36);
			this.m_lblFas.Name = "m_lblFas";
			this.m_lblFas.Size = new System.Drawing.Size(96, 16);
			this.m_lblFas.TabIndex = 48;
			this.m_lblFas.Text = "FAS";
			// 
			// m_tbFasSeconds
			// 
			this.m_tbFasSeconds.Location = new System.Drawing.Point(148, 32);
			this.m_tbFasSeconds.Name = "m_tbFasSeconds";
			this.m_tbFasSeconds.ReadOnly = true;
			this.m_tbFasSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbFasSeconds.TabIndex = 0;
			this.m_tbFasSeconds.TabStop = false;
			this.m_tbFasSeconds.Text = "";
			// 
			// m_ledHistoryFas
			// 
			this.m_ledHistoryFas.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryFas.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryFas.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledHistoryFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledHistoryFas.Location = new System.Drawing.Point(12, 36);
			this.m_ledHistoryFas.Name = "m_ledHistoryFas";
			this.m_ledHistoryFas.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryFas.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryFas.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryFas.TabIndex = 50;
			// 
			// m_ledCurrentFas
			// 
			this.m_ledCurrentFas.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentFas.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentFas.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledCurrentFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmNotRaised;
			this.m_ledCurrentFas.Location = new System.Drawing.Point(32, 36);
			this.m_ledCurrentFas.Name = "m_ledCurrentFas";
			this.m_ledCurrentFas.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentFas.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentFas.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentFas.TabIndex = 51;
			// 
			// m_tbLofSeconds
			// 
			this.m_tbLofSeconds.Location = new System.Drawing.Point(124, 32);
			this.m_tbLofSeconds.Name = "m_tbLofSeconds";
			this.m_tbLofSeconds.ReadOnly = true;
			this.m_tbLofSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbLofSeconds.TabIndex = 0;
			this.m_tbLofSeconds.TabStop = false;
			this.m_tbLofSeconds.Text = "";
			// 
			// m_gbSpareBits
			// 
			this.m_gbSpareBits.Controls.Add(this.m_tbG742Bit12);
			this.m_gbSpareBits.Controls.Add(this.m_lblG742Bit12);
			this.m_gbSpareBits.Location = new System.Drawing.Point(160, 92);
			this.m_gbSpareBits.Name = "m_gbSpareBits";
			this.m_gbSpareBits.Size = new System.Drawing.Size(84, 60);
			this.m_gbSpareBits.TabIndex = 3;
			this.m_gbSpareBits.TabStop = false;
			this.m_gbSpareBits.Text = "Spare Bits";
			// 
			// m_tbG742Bit12
			// 
			this.m_tbG742Bit12.Location = new System.Drawing.Point(12, 32);
			this.m_tbG742Bit12.Name = "m_tbG742Bit12";
			this.m_tbG742Bit12.ReadOnly = true;
			this.m_tbG742Bit12.Size = new System.Drawing.Size(64, 21);
			this.m_tbG742Bit12.TabIndex = 0;
			this.m_tbG742Bit12.TabStop = false;
			this.m_tbG742Bit12.Text = "";
			// 
			// m_lblG742Bit12
			// 
			this.m_lblG742Bit12.Location = new System.Drawing.Point(12, 16);
			this.m_lblG742Bit12.Name = "m_lblG742Bit12";
			this.m_lblG742Bit12.Size = new System.Drawing.Size(68, 16);
			this.m_lblG742Bit12.TabIndex = 18;
			this.m_lblG742Bit12.Text = "G.742 Bit 12";
			// 
			// PageE2Rx
			// 
			this.Controls.Add(this.m_gbSpareBits);
			this.Name = "PageE2Rx";
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbSpareBits, 0);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbAlarmAnalysis.ResumeLayout(false);
			this.m_gbErrorAnalysis.ResumeLayout(false);
			this.m_gbSpareBits.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Lists only the framings the instrument reports as available. Each entry is mapped to an
		/// EE2Framing value and shown with text from the SonetSdh translator under the E2 framing
		/// key prefix.
		/// </summary>
		private void loadConfigurationRx(IE2ConfigurationRx configRx)
		{
			IFramingList framings = configRx.GetAvailableFramings();
			m_cbFraming.FillFromList(framings, typeof(EE2Framing), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.E2");
		}

		/// <summary>
		/// The selected value must already be in the list that loadConfigurationRx built, which is
		/// why updateConfigurationRx loads first and selects second.
		/// </summary>
		private void setConfigurationRx(IE2ConfigurationRx configRx)
		{
			m_cbFraming.SelectedEnumValue = configRx.Framing;

			setConfigurationCommonControlsStates(configRx);
		}

		/// <summary>
		/// Copies every alarm and error figure into the controls, then applies each member's state
		/// to its group of controls. The state names passed to GetMemberState are plain strings and
		/// must match the statistic object's member names exactly.
		/// </summary>
		private void setStatisticRx(IE2StatisticRx statisticRx)
		{
			IAlarm aisAlarm = statisticRx.GetAlarm(EE2AlarmType.eE2AlarmTypeAis);
			m_tbAisSeconds.Text = aisAlarm.AlarmedSeconds.ToString();
			m_ledCurrentAis.LedState = aisAlarm.CurrentState;
			m_ledHistoryAis.LedState = aisAlarm.HistoryState;

			IAlarm lofAlarm = statisticRx.GetAlarm(EE2AlarmType.eE2AlarmTypeLof);
			m_tbLofSeconds.Text = lofAlarm.AlarmedSeconds.ToString();
			m_ledCurrentLof.LedState = lofAlarm.CurrentState;
			m_ledHistoryLof.LedState = lofAlarm.HistoryState;

			IAlarm raiAlarm = statisticRx.GetAlarm(EE2AlarmType.eE2AlarmTypeRai);
			m_tbRaiSeconds.Text = raiAlarm.AlarmedSeconds.ToString();
			m_ledCurrentRai.LedState = raiAlarm.CurrentState;
			m_ledHistoryRai.LedState = raiAlarm.HistoryState;

			IError fasError = statisticRx.GetError(EE2ErrorType.eE2ErrorTypeFas);
			// The count goes through CountFormatInfo with the protocol translator. The rate uses
			// the shared exponential receive format, and the seconds values use their default
			// ToString.
			m_tbFasCount.Text = String.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
				"{0}", fasError.Count);
			m_tbFasRate.Text = fasError.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbFasSeconds.Text = fasError.ErroredSeconds.ToString();
			m_ledCurrentFas.LedState = fasError.CurrentState;
			m_ledHistoryFas.LedState = fasError.HistoryState;

			// The base helper receives both the G.742 spare-bit value and its mask and builds the
			// text box content from the two.
			fillSpareBitsTextBox(m_tbG742Bit12, statisticRx.SpareBitG742, statisticRx.SpareBitG742Mask);

			EObjectState aisAlarmState = statisticRx.GetMemberState("AlarmAis");
			setControlsStates(aisAlarmState, m_lblAlarmAnalysisAis, m_ledCurrentAis,
				m_ledHistoryAis, m_tbAisSeconds);

			EObjectState raiAlarmState = statisticRx.GetMemberState("AlarmRai");
			setControlsStates(raiAlarmState, m_lblAlarmAnalysisRai, m_ledCurrentRai,
				m_ledHistoryRai, m_tbRaiSeconds);

			EObjectState lofAlarmState = statisticRx.GetMemberState("AlarmLof");
			setControlsStates(lofAlarmState, m_lblAlarmAnalysisLof, m_ledCurrentLof,
				m_ledHistoryLof, m_tbLofSeconds);

			// The FAS state covers all three FAS text boxes as well as the label and both LEDs.
			EObjectState fasErrorState = statisticRx.GetMemberState("ErrorFas");
			setControlsStates(fasErrorState, m_lblFas, m_ledCurrentFas,
				m_ledHistoryFas, m_tbFasCount, m_tbFasRate, m_tbFasSeconds);

			EObjectState spareBitG742State = statisticRx.GetMemberState("SpareBitG742");
			setControlsStates(spareBitG742State, m_lblG742Bit12, m_tbG742Bit12);
		}

		private void updateConfigurationRx(IE2ConfigurationRx configRx)
		{
			loadConfigurationRx(configRx);
			setConfigurationRx(configRx);
		}

		private void updateStatisticsRx(IE2StatisticRx statisticRx)
		{
			setStatisticRx(statisticRx);
		}

		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);

			// The interface paths are the page path plus a fixed suffix. Handlers are attached
			// before the first update, so a change raised after subscription triggers a further
			// refresh.
			m_e2ConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_e2StatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
			m_e2ConfigurationRx.NotifyObjectChanged += new EventHandler(m_e2ConfigurationRx_NotifyObjectChanged);
			m_e2StatisticRx.NotifyObjectChanged += new EventHandler(m_e2StatisticRx_NotifyObjectChanged);
			updateConfigurationRx((IE2ConfigurationRx)m_e2ConfigurationRx.InterfaceInstance);
			updateStatisticsRx((IE2StatisticRx)m_e2StatisticRx.InterfaceInstance);
		}

		protected override void m_cbFraming_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// A COMException from the instrument on this write is caught. The configuration is
			// then re-read, so the combo box goes back to the framing the instrument actually
			// holds.
			IE2ConfigurationRx configRx = (IE2ConfigurationRx)m_e2ConfigurationRx.InterfaceInstance;
			try
			{
				configRx.Framing = (EE2Framing)m_cbFraming.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateConfigurationRx(configRx);
			}
		}

		private void m_e2ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Notifications that arrive after the page is disposed are ignored. A
				// NullReferenceException raised during the update is caught and discarded.
				if (!IsDisposed)
				{
					updateConfigurationRx((IE2ConfigurationRx)m_e2ConfigurationRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Mirrors the configuration handler: only a live page refreshes, and a
		/// NullReferenceException is swallowed.
		/// </summary>
		private void m_e2StatisticRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateStatisticsRx((IE2StatisticRx)m_e2StatisticRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Replaces the fixed texts set in InitializeComponent with translated strings from the
		/// SonetSdh translator, after the base class has loaded its own strings.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();

			Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

			m_lblFas.Text = translator.GetString("SonetSdh.Errors.E2.E2ErrorTypeFas");
			m_lblAlarmAnalysisLof.Text = translator.GetString("SonetSdh.Alarms.E2.E2AlarmTypeLof");
			m_lblAlarmAnalysisRai.Text = translator.GetString("SonetSdh.Alarms.E2.E2AlarmTypeRai");
			m_lblAlarmAnalysisAis.Text = translator.GetString("SonetSdh.Alarms.E2.E2AlarmTypeAis");
			m_gbSpareBits.Text = translator.GetString("SonetSdh.SpareBits");
			m_lblG742Bit12.Text = translator.GetString("SonetSdh.SpareBits.E2.G742Bit12");
		}
	}
}
