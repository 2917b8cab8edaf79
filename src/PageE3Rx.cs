/*
 * Shows and edits the receive settings and live statistics of an E3 interface on an instrument
 * page built on the shared receive page. Page_Load requests a configuration object and a statistic
 * object by page path and subscribes to their change notifications. It then fills the controls
 * once from each object. After that, each notification redraws its half of the page. A framing
 * choice made by the user is written back to the instrument, and Dispose detaches both handlers
 * before releasing the objects.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageE3Rx : PageDsnPdhRx
	{
		/// <summary>
		/// Each of the alarms RAI, AIS and LOF has a label, a current LED, a history LED and a
		/// read-only seconds box. setStatisticRx fills them and setControlsStates enables them as a
		/// group.
		/// </summary>
		private SuiLed8100 m_ledCurrentRai;
		private SuiLed8100 m_ledHistoryRai;
		private SuiTextBox8100 m_tbRaiSeconds;
		private SuiLabel8100 m_lblAlarmAnalysisRai;
		private SuiLed8100 m_ledCurrentAis;
		private SuiLed8100 m_ledHistoryAis;
		private SuiTextBox8100 m_tbAisSeconds;
		private SuiLabel8100 m_lblAlarmAnalysisAis;
		private SuiLabel8100 m_lblAlarmAnalysisLof;
		private SuiLed8100 m_ledCurrentLof;
		private SuiLed8100 m_ledHistoryLof;
		private SuiTextBox8100 m_tbLofSeconds;
		/// <summary>
		/// FAS adds a count box and a rate box to the same LED and seconds layout as the alarms.
		/// </summary>
		private SuiTextBox8100 m_tbFasRate;
		private SuiTextBox8100 m_tbFasCount;
		private SuiLabel8100 m_lblFas;
		private SuiTextBox8100 m_tbFasSeconds;
		private SuiLed8100 m_ledHistoryFas;
		private SuiLed8100 m_ledCurrentFas;
		private SuiGroupBox8100 m_gbSpareBits;
		private SuiLabel8100 m_lblG751Bit12;
		private SuiTextBox8100 m_tbG751Bit12;

		/// <summary>
		/// These stay null until Page_Load requests them with PageInfo.PagePath plus
		/// "Configuration" or "Statistic".
		/// </summary>
		private InstrumentInterface m_e3ConfigurationRx;
		private InstrumentInterface m_e3StatisticRx;

		private System.ComponentModel.Container components = null;

		public PageE3Rx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Both instrument fields are set only in Page_Load, so each is checked for null before
		/// it is unsubscribed and released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				if (m_e3ConfigurationRx != null)
				{
					// The handler is detached before Release so the instrument object keeps no
					// delegate pointing back at this page.
					m_e3ConfigurationRx.NotifyObjectChanged -= new System.EventHandler(m_e3ConfigurationRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_e3ConfigurationRx);
				}
				if (m_e3StatisticRx != null)
				{
					m_e3StatisticRx.NotifyObjectChanged -= new System.EventHandler(m_e3StatisticRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_e3StatisticRx);
				}
			}

			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ledCurrentLof = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryLof = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbFasRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbFasCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisLof = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledCurrentRai = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryRai = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbRaiSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisRai = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledCurrentAis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryAis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbAisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisAis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblFas = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbFasSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_ledHistoryFas = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledCurrentFas = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbLofSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_gbSpareBits = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_lblG751Bit12 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbG751Bit12 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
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
			this.m_ledCurrentLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledHistoryLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledCurrentRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledHistoryRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledCurrentAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledHistoryAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledHistoryFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_ledCurrentFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmStateOff;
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
			this.m_gbSpareBits.Controls.Add(this.m_lblG751Bit12);
			this.m_gbSpareBits.Controls.Add(this.m_tbG751Bit12);
			this.m_gbSpareBits.Location = new System.Drawing.Point(160, 92);
			this.m_gbSpareBits.Name = "m_gbSpareBits";
			this.m_gbSpareBits.Size = new System.Drawing.Size(96, 64);
			this.m_gbSpareBits.TabIndex = 3;
			this.m_gbSpareBits.TabStop = false;
			this.m_gbSpareBits.Text = "Spare Bits";
			// 
			// m_lblG751Bit12
			// 
			this.m_lblG751Bit12.Location = new System.Drawing.Point(12, 16);
			this.m_lblG751Bit12.Name = "m_lblG751Bit12";
			this.m_lblG751Bit12.Size = new System.Drawing.Size(80, 16);
			this.m_lblG751Bit12.TabIndex = 18;
			this.m_lblG751Bit12.Text = "G.751 Bit 12";
			// 
			// m_tbG751Bit12
			// 
			this.m_tbG751Bit12.Location = new System.Drawing.Point(12, 32);
			this.m_tbG751Bit12.Name = "m_tbG751Bit12";
			this.m_tbG751Bit12.ReadOnly = true;
			this.m_tbG751Bit12.Size = new System.Drawing.Size(48, 21);
			this.m_tbG751Bit12.TabIndex = 0;
			this.m_tbG751Bit12.TabStop = false;
			this.m_tbG751Bit12.Text = "";
			// 
			// PageE3Rx
			// 
			this.Controls.Add(this.m_gbSpareBits);
			this.Name = "PageE3Rx";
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
		#endregion

		#region Update Functionalities

		/// <summary>
		/// Lists only the framings the instrument reports as available, cast as EE3Framing values.
		/// Their display texts come from the translator under the "SonetSdh.Framing.E3" key prefix.
		/// </summary>
		private void loadConfigurationRx(IE3ConfigurationRx configRx)
		{
			IFramingList framingList = configRx.GetAvailableFramings();
			m_cbFraming.FillFromList((IEnumerable)framingList, typeof(EE3Framing), ((Application8100)(SuiBase.Instance)).SonetSdhTranslator, "SonetSdh.Framing.E3");
		}

		/// <summary>
		/// The list must already be filled, because SelectedEnumValue picks among the loaded items.
		/// </summary>
		private void setConfigurationRx(IE3ConfigurationRx configRx)
		{
			m_cbFraming.SelectedEnumValue = configRx.Framing;
			setConfigurationCommonControlsStates(configRx);
		}

		/// <summary>
		/// Each alarm supplies alarmed seconds plus current and history states. The FAS error
		/// supplies count, rate and errored seconds.
		/// </summary>
		private void setStatisticRx(IE3StatisticRx statisticRx)
		{
			// AIS
			IAlarm alarmAis = statisticRx.GetAlarm(EE3AlarmType.eE3AlarmTypeAis);
			m_tbAisSeconds.Text = alarmAis.AlarmedSeconds.ToString();

			m_ledCurrentAis.LedState = alarmAis.CurrentState;
			m_ledHistoryAis.LedState = alarmAis.HistoryState;

			// LOF
			IAlarm alarmLof = statisticRx.GetAlarm(EE3AlarmType.eE3AlarmTypeLof);
			m_tbLofSeconds.Text = alarmLof.AlarmedSeconds.ToString();

			m_ledCurrentLof.LedState = alarmLof.CurrentState;
			m_ledHistoryLof.LedState = alarmLof.HistoryState;

			// RAI
			IAlarm alarmRai = statisticRx.GetAlarm(EE3AlarmType.eE3AlarmTypeRai);
			m_tbRaiSeconds.Text = alarmRai.AlarmedSeconds.ToString();

			m_ledCurrentRai.LedState = alarmRai.CurrentState;
			m_ledHistoryRai.LedState = alarmRai.HistoryState;

			// FAS
			IError errorFas = statisticRx.GetError(EE3ErrorType.eE3ErrorTypeFas);
			// The count goes through CountFormatInfo with the protocol translator, while the rate
			// uses the shared exponential format.
			m_tbFasCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", errorFas.Count);
			m_tbFasRate.Text = errorFas.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbFasSeconds.Text = errorFas.ErroredSeconds.ToString();

			m_ledCurrentFas.LedState = errorFas.CurrentState;
			m_ledHistoryFas.LedState = errorFas.HistoryState;

			// Spare Bits (G.751 Bit 12)
			fillSpareBitsTextBox(m_tbG751Bit12, statisticRx.SpareBitG751, statisticRx.SpareBitG751Mask);

			// AVAILABILITIES
			setControlsStates(statisticRx.GetMemberState("AlarmAis"), m_lblAlarmAnalysisAis, m_ledCurrentAis, m_ledHistoryAis, m_tbAisSeconds);
			// Each member name string must match a statistic member, because its state decides
			// whether the listed controls are usable.
			setControlsStates(statisticRx.GetMemberState("AlarmRai"), m_lblAlarmAnalysisRai, m_ledCurrentRai, m_ledHistoryRai, m_tbRaiSeconds);
			setControlsStates(statisticRx.GetMemberState("AlarmLof"), m_lblAlarmAnalysisLof, m_ledCurrentLof, m_ledHistoryLof, m_tbLofSeconds);
			setControlsStates(statisticRx.GetMemberState("ErrorFas"), m_lblFas, m_ledCurrentFas, m_ledHistoryFas, m_tbFasCount, m_tbFasRate, m_tbFasSeconds);
			setControlsStates(statisticRx.GetMemberState("SpareBitG751"), m_lblG751Bit12, m_tbG751Bit12);
		}

		/// <summary>
		/// Reloads the list before selecting, so a framing that has just become available can be
		/// shown.
		/// </summary>
		private void updateConfigurationRx(IE3ConfigurationRx configRx)
		{
			loadConfigurationRx(configRx);
			setConfigurationRx(configRx);
		}

		private void updateStatisticsRx(IE3StatisticRx statisticRx)
		{
			setStatisticRx(statisticRx);
		}

		#endregion

		/// <summary>
		/// The base load runs first, because the framing combo and the group boxes it sets up are
		/// filled below.
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load(sender, e);

			// Get pointers on C++ objects
			m_e3ConfigurationRx = InstrumentInterface.Request(((Application8100)(SuiBase.Instance)).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_e3StatisticRx = InstrumentInterface.Request(((Application8100)(SuiBase.Instance)).InstrumentInstance, PageInfo.PagePath + "Statistic");

			// Subscribing happens before the first fill, so a change that arrives during loading
			// still triggers a redraw.
			m_e3ConfigurationRx.NotifyObjectChanged += new System.EventHandler(this.m_e3ConfigurationRx_NotifyObjectChanged);
			m_e3StatisticRx.NotifyObjectChanged += new System.EventHandler(this.m_e3StatisticRx_NotifyObjectChanged);

			// Update
			updateConfigurationRx((IE3ConfigurationRx)m_e3ConfigurationRx.InterfaceInstance);
			updateStatisticsRx((IE3StatisticRx)m_e3StatisticRx.InterfaceInstance);
		}

		/// <summary>
		/// Writes the chosen framing straight to the instrument. If it throws a COMException, the
		/// list and selection are reloaded so the combo shows the framing the instrument actually
		/// kept.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IE3ConfigurationRx configRx = (IE3ConfigurationRx)m_e3ConfigurationRx.InterfaceInstance;

			try
			{
				configRx.Framing = (EE3Framing)m_cbFraming.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateConfigurationRx(configRx);
			}
		}

		/// <summary>
		/// A notification that arrives after disposal is ignored. A NullReferenceException raised
		/// while updating is swallowed so that it does not reach the notifier.
		/// </summary>
		private void m_e3ConfigurationRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateConfigurationRx((IE3ConfigurationRx)m_e3ConfigurationRx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Follows the same guard as the configuration handler, but redraws only the statistics.
		/// </summary>
		private void m_e3StatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateStatisticsRx((IE3StatisticRx)m_e3StatisticRx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Replaces the fixed designer texts with translated ones after the base strings are
		/// loaded.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();

			Translator sonetSdhTranslator = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator;

			//---------------------------------------------------------------------------------
			// Error Analysis GroupBox
			m_lblFas.Text = sonetSdhTranslator.GetString("SonetSdh.Errors.E3.E3ErrorTypeFas");

			//---------------------------------------------------------------------------------
			// Alarm Analysis GroupBox
			m_lblAlarmAnalysisLof.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.E3.E3AlarmTypeLof");
			m_lblAlarmAnalysisRai.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.E3.E3AlarmTypeRai");
			m_lblAlarmAnalysisAis.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.E3.E3AlarmTypeAis");

			//---------------------------------------------------------------------------------
			// Spare Bits GroupBox
			m_gbSpareBits.Text = sonetSdhTranslator.GetString("SonetSdh.SpareBits");
			m_lblG751Bit12.Text = sonetSdhTranslator.GetString("SonetSdh.SpareBits.E3.G751Bit12");
		}
	}
}
