/*
 * Shows and edits the receive side of an E1 port through two instrument interfaces: a
 * configuration object (framing) and a statistics object (alarms, errors, spare bits). Page_Load
 * requests both interfaces by appending "Configuration" and "Statistic" to the page path,
 * subscribes to their change events, and fills the controls once. Each later change event
 * refreshes only its own group of controls. A framing picked by the user is written back to the
 * instrument, and the page re-reads the instrument if that write throws. Dispose unsubscribes both
 * handlers before releasing the two interfaces.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.Globalization;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageE1Rx
	/// </summary>
	public class PageE1Rx : PageDsnPdhRx
	{
		/// <summary>
		/// Handle to the receive configuration object; it stays null until Page_Load requests it,
		/// and Dispose releases it.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_e1ConfigurationRx;
		/// <summary>
		/// Handle to the receive statistics object; it follows the same lifecycle as the
		/// configuration handle and drives every read-only indicator on the page.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_e1StatisticRx;

		/// <summary>
		/// Each alarm row has a history LED, a current LED, a label and a seconds box, in that
		/// order from left to right. The error rows add count and rate boxes after the seconds box.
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
		private SuiTextBox8100 m_tbTs16AisSeconds;
		private SuiLabel8100 m_lblAlarmAnalysisTs16Ais;
		private SuiLed8100 m_ledHistoryTs16Ais;
		private SuiLed8100 m_ledCurrentTs16Ais;
		private SuiLed8100 m_ledHistoryRaiMframe;
		private SuiLed8100 m_ledCurrentRaiMframe;
		private SuiLabel8100 m_lblAlarmAnalysisRaiMframe;
		private SuiTextBox8100 m_tbRaiMframeSeconds;
		private SuiLed8100 m_ledHistoryLosMframe;
		private SuiLed8100 m_ledCurrentLosMframe;
		private SuiTextBox8100 m_tbLosMframeSeconds;
		private SuiLed8100 m_ledHistoryLosCrcMframe;
		private SuiLed8100 m_ledCurrentLosCrcMframe;
		private SuiTextBox8100 m_tbLosCrcMframeSeconds;
		private SuiTextBox8100 m_tbFasRate;
		private SuiTextBox8100 m_tbFasCount;
        private SuiLabel8100 m_lblFas;
		private SuiTextBox8100 m_tbFasSeconds;
		private SuiLed8100 m_ledHistoryFas;
		private SuiLed8100 m_ledCurrentFas;
		private SuiTextBox8100 m_tbCrc4Rate;
		private SuiTextBox8100 m_tbCrc4Count;
		private SuiLed8100 m_ledHistoryCrc4;
		private SuiLed8100 m_ledCurrentCrc4;
		private SuiLabel8100 m_lblCrc4;
		private SuiTextBox8100 m_tbCrc4Seconds;
		private SuiTextBox8100 m_tbEbitRate;
		private SuiTextBox8100 m_tbEbitCount;
        private SuiLabel8100 m_lblEbit;
		private SuiLed8100 m_ledCurrentEbit;
		private SuiLed8100 m_ledHistoryEbit;
		private SuiTextBox8100 m_tbEbitSeconds;
		/// <summary>
		/// Groups the Sa4–Sa8, Si0, Si1 and TS16 frame 0 boxes; this page adds the group itself
		/// rather than taking it from the base page.
		/// </summary>
		private SuiGroupBox8100 m_gbSpareBits;
		private SuiLabel8100 m_lblTs16FrameBit;
		private SuiLabel8100 m_lbla8;
		private SuiLabel8100 m_lblSa8;
		private SuiLabel8100 m_lbla7;
		private SuiLabel8100 m_lblSa7;
		private SuiLabel8100 m_lbla6;
		private SuiLabel8100 m_lblSa6;
		private SuiLabel8100 m_lbla5;
		private SuiLabel8100 m_lblSa5;
		private SuiLabel8100 m_lbla4;
		private SuiLabel8100 m_lblSa4;
		private SuiLabel8100 m_lbli1;
		private SuiLabel8100 m_lblSi1;
		private SuiLabel8100 m_lbli0;
		private SuiLabel8100 m_lblSi0;
		private SuiTextBox8100 m_tbSi0;
		private SuiTextBox8100 m_tbSi1;
		private SuiTextBox8100 m_tbSa4;
		private SuiTextBox8100 m_tbSa5;
		private SuiTextBox8100 m_tbSa6;
		private SuiTextBox8100 m_tbSa7;
		private SuiTextBox8100 m_tbSa8;
		private SuiTextBox8100 m_tbTs16Frame0Bit;
        private SuiLabel8100 m_lblAlarmAnalysisLomf;
        private SuiLabel8100 m_lblAlarmAnalysisCrcLomf;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only the controls are built here; the instrument interfaces are not requested until
		/// Page_Load, so the handles are still null after construction.
		/// </summary>
		public PageE1Rx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// The managed cleanup below runs only on an explicit Dispose and not from the
			// finalizer path.
			if ( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
				
				// Delete event Handlers
				if (m_e1ConfigurationRx != null)
					m_e1ConfigurationRx.NotifyObjectChanged -= new System.EventHandler(m_e1ConfigurationRx_NotifyObjectChanged);
				// Each handler is removed only when its handle was obtained, so disposing a page
				// that never loaded does not dereference null. Unsubscribing before the release
				// stops callbacks into this page.
				if (m_e1StatisticRx != null)
					m_e1StatisticRx.NotifyObjectChanged		-= new System.EventHandler(m_e1StatisticRx_NotifyObjectChanged);

				// 8100 Interface Release
				InstrumentInterface.Release(m_e1ConfigurationRx);
				// The release calls are not null-guarded like the unsubscribes above.
				InstrumentInterface.Release(m_e1StatisticRx);
			}
			// Base cleanup runs whether or not disposing is true.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            m_ledCurrentLof = new SuiLed8100();
            m_ledHistoryLof = new SuiLed8100();
            m_tbFasRate = new SuiTextBox8100();
            m_tbFasCount = new SuiTextBox8100();
            m_lblAlarmAnalysisLof = new SuiLabel8100();
            m_ledCurrentRai = new SuiLed8100();
            m_ledHistoryRai = new SuiLed8100();
            m_tbCrc4Rate = new SuiTextBox8100();
            m_tbCrc4Count = new SuiTextBox8100();
            m_tbRaiSeconds = new SuiTextBox8100();
            m_lblAlarmAnalysisRai = new SuiLabel8100();
            m_ledCurrentAis = new SuiLed8100();
            m_ledHistoryAis = new SuiLed8100();
            m_tbEbitRate = new SuiTextBox8100();
            m_tbEbitCount = new SuiTextBox8100();
            m_tbAisSeconds = new SuiTextBox8100();
            m_lblAlarmAnalysisAis = new SuiLabel8100();
            m_ledHistoryCrc4 = new SuiLed8100();
            m_ledCurrentCrc4 = new SuiLed8100();
            m_lblFas = new SuiLabel8100();
            m_tbFasSeconds = new SuiTextBox8100();
            m_lblEbit = new SuiLabel8100();
            m_ledHistoryFas = new SuiLed8100();
            m_ledCurrentFas = new SuiLed8100();
            m_ledCurrentEbit = new SuiLed8100();
            m_ledHistoryEbit = new SuiLed8100();
            m_lblCrc4 = new SuiLabel8100();
            m_tbCrc4Seconds = new SuiTextBox8100();
            m_tbEbitSeconds = new SuiTextBox8100();
            m_tbLofSeconds = new SuiTextBox8100();
            m_tbTs16AisSeconds = new SuiTextBox8100();
            m_lblAlarmAnalysisTs16Ais = new SuiLabel8100();
            m_ledHistoryTs16Ais = new SuiLed8100();
            m_ledCurrentTs16Ais = new SuiLed8100();
            m_ledHistoryRaiMframe = new SuiLed8100();
            m_ledCurrentRaiMframe = new SuiLed8100();
            m_lblAlarmAnalysisRaiMframe = new SuiLabel8100();
            m_tbRaiMframeSeconds = new SuiTextBox8100();
            m_ledHistoryLosMframe = new SuiLed8100();
            m_ledCurrentLosMframe = new SuiLed8100();
            m_lblAlarmAnalysisLomf = new SuiLabel8100();
            m_tbLosMframeSeconds = new SuiTextBox8100();
            m_ledHistoryLosCrcMframe = new SuiLed8100();
            m_ledCurrentLosCrcMframe = new SuiLed8100();
            m_lblAlarmAnalysisCrcLomf = new SuiLabel8100();
            m_tbLosCrcMframeSeconds = new SuiTextBox8100();
            m_gbSpareBits = new SuiGroupBox8100();
            m_tbTs16Frame0Bit = new SuiTextBox8100();
            m_tbSa8 = new SuiTextBox8100();
            m_tbSa7 = new SuiTextBox8100();
            m_tbSa6 = new SuiTextBox8100();
            m_tbSa5 = new SuiTextBox8100();
            m_tbSa4 = new SuiTextBox8100();
            m_tbSi1 = new SuiTextBox8100();
            m_tbSi0 = new SuiTextBox8100();
            m_lblTs16FrameBit = new SuiLabel8100();
            m_lbla8 = new SuiLabel8100();
            m_lblSa8 = new SuiLabel8100();
            m_lbla7 = new SuiLabel8100();
            m_lblSa7 = new SuiLabel8100();
            m_lbla6 = new SuiLabel8100();
            m_lblSa6 = new SuiLabel8100();
            m_lbla5 = new SuiLabel8100();
            m_lblSa5 = new SuiLabel8100();
            m_lbla4 = new SuiLabel8100();
            m_lblSa4 = new SuiLabel8100();
            m_lbli1 = new SuiLabel8100();
            m_lblSi1 = new SuiLabel8100();
            m_lbli0 = new SuiLabel8100();
            m_lblSi0 = new SuiLabel8100();
            this.m_gbConfiguration.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.m_gbSpareBits.SuspendLayout();
            this.SuspendLayout();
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
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLosCrcMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLosCrcMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisCrcLomf);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLosCrcMframeSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLosMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLosMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLomf);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLosMframeSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRaiMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRaiMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRaiMframe);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRaiMframeSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentTs16Ais);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbTs16AisSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisTs16Ais);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryTs16Ais);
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
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(212, 212);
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
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryTs16Ais, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisTs16Ais, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbTs16AisSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentTs16Ais, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbRaiMframeSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisRaiMframe, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentRaiMframe, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryRaiMframe, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbLosMframeSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisLomf, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentLosMframe, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryLosMframe, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbLosCrcMframeSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisCrcLomf, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentLosCrcMframe, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryLosCrcMframe, 0);
            this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
            this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            // 
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryCrc4);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentCrc4);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblFas);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbFasSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblEbit);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryFas);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentFas);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentEbit);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryEbit);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblCrc4);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbCrc4Seconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbEbitSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbEbitRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbEbitCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbCrc4Rate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbCrc4Count);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbFasRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbFasCount);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisH, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisC, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisSeconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisCount, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisRate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFasCount, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFasRate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbCrc4Count, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbCrc4Rate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbEbitCount, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbEbitRate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbEbitSeconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbCrc4Seconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblCrc4, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledHistoryEbit, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledCurrentEbit, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledCurrentFas, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledHistoryFas, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblEbit, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFasSeconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblFas, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledCurrentCrc4, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledHistoryCrc4, 0);
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_ledCurrentLof
            // 
            this.m_ledCurrentLof.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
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
            this.m_ledHistoryLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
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
            this.m_ledCurrentRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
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
            this.m_ledHistoryRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryRai.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryRai.Name = "m_ledHistoryRai";
            this.m_ledHistoryRai.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryRai.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRai.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRai.TabIndex = 40;
            // 
            // m_tbCrc4Rate
            // 
            this.m_tbCrc4Rate.Location = new System.Drawing.Point(316, 56);
            this.m_tbCrc4Rate.Name = "m_tbCrc4Rate";
            this.m_tbCrc4Rate.ReadOnly = true;
            this.m_tbCrc4Rate.Size = new System.Drawing.Size(80, 21);
            this.m_tbCrc4Rate.TabIndex = 5;
            this.m_tbCrc4Rate.TabStop = false;
            this.m_tbCrc4Rate.Text = "";
            // 
            // m_tbCrc4Count
            // 
            this.m_tbCrc4Count.Location = new System.Drawing.Point(232, 56);
            this.m_tbCrc4Count.Name = "m_tbCrc4Count";
            this.m_tbCrc4Count.ReadOnly = true;
            this.m_tbCrc4Count.Size = new System.Drawing.Size(80, 21);
            this.m_tbCrc4Count.TabIndex = 4;
            this.m_tbCrc4Count.TabStop = false;
            this.m_tbCrc4Count.Text = "";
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
            this.m_ledCurrentAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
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
            this.m_ledHistoryAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryAis.Location = new System.Drawing.Point(12, 84);
            this.m_ledHistoryAis.Name = "m_ledHistoryAis";
            this.m_ledHistoryAis.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryAis.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryAis.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryAis.TabIndex = 46;
            // 
            // m_tbEbitRate
            // 
            this.m_tbEbitRate.Location = new System.Drawing.Point(316, 80);
            this.m_tbEbitRate.Name = "m_tbEbitRate";
            this.m_tbEbitRate.ReadOnly = true;
            this.m_tbEbitRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbEbitRate.TabIndex = 8;
            this.m_tbEbitRate.TabStop = false;
            this.m_tbEbitRate.Text = "";
            // 
            // m_tbEbitCount
            // 
            this.m_tbEbitCount.Location = new System.Drawing.Point(232, 80);
            this.m_tbEbitCount.Name = "m_tbEbitCount";
            this.m_tbEbitCount.ReadOnly = true;
            this.m_tbEbitCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbEbitCount.TabIndex = 7;
            this.m_tbEbitCount.TabStop = false;
            this.m_tbEbitCount.Text = "";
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
            // m_ledHistoryCrc4
            // 
            this.m_ledHistoryCrc4.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryCrc4.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryCrc4.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryCrc4.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryCrc4.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryCrc4.Name = "m_ledHistoryCrc4";
            this.m_ledHistoryCrc4.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryCrc4.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryCrc4.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryCrc4.TabIndex = 54;
            // 
            // m_ledCurrentCrc4
            // 
            this.m_ledCurrentCrc4.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentCrc4.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentCrc4.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentCrc4.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentCrc4.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentCrc4.Name = "m_ledCurrentCrc4";
            this.m_ledCurrentCrc4.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentCrc4.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentCrc4.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentCrc4.TabIndex = 55;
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
            // m_lblEbit
            // 
            this.m_lblEbit.Location = new System.Drawing.Point(52, 84);
            this.m_lblEbit.Name = "m_lblEbit";
            this.m_lblEbit.Size = new System.Drawing.Size(96, 16);
            this.m_lblEbit.TabIndex = 56;
            this.m_lblEbit.Text = "E-bit";
            // 
            // m_ledHistoryFas
            // 
            this.m_ledHistoryFas.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryFas.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryFas.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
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
            this.m_ledCurrentFas.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentFas.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentFas.Name = "m_ledCurrentFas";
            this.m_ledCurrentFas.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentFas.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentFas.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentFas.TabIndex = 51;
            // 
            // m_ledCurrentEbit
            // 
            this.m_ledCurrentEbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentEbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentEbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentEbit.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentEbit.Location = new System.Drawing.Point(32, 84);
            this.m_ledCurrentEbit.Name = "m_ledCurrentEbit";
            this.m_ledCurrentEbit.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentEbit.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentEbit.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentEbit.TabIndex = 59;
            // 
            // m_ledHistoryEbit
            // 
            this.m_ledHistoryEbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryEbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryEbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryEbit.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryEbit.Location = new System.Drawing.Point(12, 84);
            this.m_ledHistoryEbit.Name = "m_ledHistoryEbit";
            this.m_ledHistoryEbit.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryEbit.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryEbit.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryEbit.TabIndex = 58;
            // 
            // m_lblCrc4
            // 
            this.m_lblCrc4.Location = new System.Drawing.Point(52, 60);
            this.m_lblCrc4.Name = "m_lblCrc4";
            this.m_lblCrc4.Size = new System.Drawing.Size(96, 16);
            this.m_lblCrc4.TabIndex = 52;
            this.m_lblCrc4.Text = "CRC-4";
            // 
            // m_tbCrc4Seconds
            // 
            this.m_tbCrc4Seconds.Location = new System.Drawing.Point(148, 56);
            this.m_tbCrc4Seconds.Name = "m_tbCrc4Seconds";
            this.m_tbCrc4Seconds.ReadOnly = true;
            this.m_tbCrc4Seconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbCrc4Seconds.TabIndex = 3;
            this.m_tbCrc4Seconds.TabStop = false;
            this.m_tbCrc4Seconds.Text = "";
            // 
            // m_tbEbitSeconds
            // 
            this.m_tbEbitSeconds.Location = new System.Drawing.Point(148, 80);
            this.m_tbEbitSeconds.Name = "m_tbEbitSeconds";
            this.m_tbEbitSeconds.ReadOnly = true;
            this.m_tbEbitSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbEbitSeconds.TabIndex = 6;
            this.m_tbEbitSeconds.TabStop = false;
            this.m_tbEbitSeconds.Text = "";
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
            // m_tbTs16AisSeconds
            // 
            this.m_tbTs16AisSeconds.Location = new System.Drawing.Point(124, 104);
            this.m_tbTs16AisSeconds.Name = "m_tbTs16AisSeconds";
            this.m_tbTs16AisSeconds.ReadOnly = true;
            this.m_tbTs16AisSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbTs16AisSeconds.TabIndex = 3;
            this.m_tbTs16AisSeconds.TabStop = false;
            this.m_tbTs16AisSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisTs16Ais
            // 
            this.m_lblAlarmAnalysisTs16Ais.Location = new System.Drawing.Point(52, 108);
            this.m_lblAlarmAnalysisTs16Ais.Name = "m_lblAlarmAnalysisTs16Ais";
            this.m_lblAlarmAnalysisTs16Ais.Size = new System.Drawing.Size(72, 16);
            this.m_lblAlarmAnalysisTs16Ais.TabIndex = 49;
            this.m_lblAlarmAnalysisTs16Ais.Text = "TS16 AIS";
            // 
            // m_ledHistoryTs16Ais
            // 
            this.m_ledHistoryTs16Ais.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryTs16Ais.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryTs16Ais.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryTs16Ais.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryTs16Ais.Location = new System.Drawing.Point(12, 108);
            this.m_ledHistoryTs16Ais.Name = "m_ledHistoryTs16Ais";
            this.m_ledHistoryTs16Ais.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryTs16Ais.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryTs16Ais.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryTs16Ais.TabIndex = 50;
            // 
            // m_ledCurrentTs16Ais
            // 
            this.m_ledCurrentTs16Ais.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentTs16Ais.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentTs16Ais.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentTs16Ais.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentTs16Ais.Location = new System.Drawing.Point(32, 108);
            this.m_ledCurrentTs16Ais.Name = "m_ledCurrentTs16Ais";
            this.m_ledCurrentTs16Ais.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentTs16Ais.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentTs16Ais.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentTs16Ais.TabIndex = 53;
            // 
            // m_ledHistoryRaiMframe
            // 
            this.m_ledHistoryRaiMframe.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryRaiMframe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryRaiMframe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryRaiMframe.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryRaiMframe.Location = new System.Drawing.Point(12, 132);
            this.m_ledHistoryRaiMframe.Name = "m_ledHistoryRaiMframe";
            this.m_ledHistoryRaiMframe.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryRaiMframe.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRaiMframe.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRaiMframe.TabIndex = 56;
            // 
            // m_ledCurrentRaiMframe
            // 
            this.m_ledCurrentRaiMframe.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentRaiMframe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentRaiMframe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentRaiMframe.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentRaiMframe.Location = new System.Drawing.Point(32, 132);
            this.m_ledCurrentRaiMframe.Name = "m_ledCurrentRaiMframe";
            this.m_ledCurrentRaiMframe.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentRaiMframe.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentRaiMframe.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentRaiMframe.TabIndex = 57;
            // 
            // m_lblAlarmAnalysisRaiMframe
            // 
            this.m_lblAlarmAnalysisRaiMframe.Location = new System.Drawing.Point(52, 132);
            this.m_lblAlarmAnalysisRaiMframe.Name = "m_lblAlarmAnalysisRaiMframe";
            this.m_lblAlarmAnalysisRaiMframe.Size = new System.Drawing.Size(72, 16);
            this.m_lblAlarmAnalysisRaiMframe.TabIndex = 54;
            this.m_lblAlarmAnalysisRaiMframe.Text = "RAI M-Frame";
            // 
            // m_tbRaiMframeSeconds
            // 
            this.m_tbRaiMframeSeconds.Location = new System.Drawing.Point(124, 128);
            this.m_tbRaiMframeSeconds.Name = "m_tbRaiMframeSeconds";
            this.m_tbRaiMframeSeconds.ReadOnly = true;
            this.m_tbRaiMframeSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbRaiMframeSeconds.TabIndex = 4;
            this.m_tbRaiMframeSeconds.TabStop = false;
            this.m_tbRaiMframeSeconds.Text = "";
            // 
            // m_ledHistoryLosMframe
            // 
            this.m_ledHistoryLosMframe.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLosMframe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLosMframe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryLosMframe.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryLosMframe.Location = new System.Drawing.Point(12, 156);
            this.m_ledHistoryLosMframe.Name = "m_ledHistoryLosMframe";
            this.m_ledHistoryLosMframe.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryLosMframe.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLosMframe.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLosMframe.TabIndex = 60;
            // 
            // m_ledCurrentLosMframe
            // 
            this.m_ledCurrentLosMframe.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLosMframe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLosMframe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentLosMframe.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentLosMframe.Location = new System.Drawing.Point(32, 156);
            this.m_ledCurrentLosMframe.Name = "m_ledCurrentLosMframe";
            this.m_ledCurrentLosMframe.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentLosMframe.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLosMframe.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLosMframe.TabIndex = 61;
            // 
            // m_lblAlarmAnalysisLomf
            // 
            this.m_lblAlarmAnalysisLomf.Location = new System.Drawing.Point(52, 156);
            this.m_lblAlarmAnalysisLomf.Name = "m_lblAlarmAnalysisLomf";
            this.m_lblAlarmAnalysisLomf.Size = new System.Drawing.Size(72, 16);
            this.m_lblAlarmAnalysisLomf.TabIndex = 58;
            this.m_lblAlarmAnalysisLomf.Text = "LOMF";
            // 
            // m_tbLosMframeSeconds
            // 
            this.m_tbLosMframeSeconds.Location = new System.Drawing.Point(124, 152);
            this.m_tbLosMframeSeconds.Name = "m_tbLosMframeSeconds";
            this.m_tbLosMframeSeconds.ReadOnly = true;
            this.m_tbLosMframeSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbLosMframeSeconds.TabIndex = 5;
            this.m_tbLosMframeSeconds.TabStop = false;
            this.m_tbLosMframeSeconds.Text = "";
            // 
            // m_ledHistoryLosCrcMframe
            // 
            this.m_ledHistoryLosCrcMframe.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLosCrcMframe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLosCrcMframe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryLosCrcMframe.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledHistoryLosCrcMframe.Location = new System.Drawing.Point(12, 180);
            this.m_ledHistoryLosCrcMframe.Name = "m_ledHistoryLosCrcMframe";
            this.m_ledHistoryLosCrcMframe.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryLosCrcMframe.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLosCrcMframe.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLosCrcMframe.TabIndex = 64;
            // 
            // m_ledCurrentLosCrcMframe
            // 
            this.m_ledCurrentLosCrcMframe.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLosCrcMframe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLosCrcMframe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentLosCrcMframe.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eALARM_STATE_OK;
            this.m_ledCurrentLosCrcMframe.Location = new System.Drawing.Point(32, 180);
            this.m_ledCurrentLosCrcMframe.Name = "m_ledCurrentLosCrcMframe";
            this.m_ledCurrentLosCrcMframe.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentLosCrcMframe.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLosCrcMframe.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLosCrcMframe.TabIndex = 65;
            // 
            // m_lblAlarmAnalysisCrcLomf
            // 
            this.m_lblAlarmAnalysisCrcLomf.Location = new System.Drawing.Point(52, 180);
            this.m_lblAlarmAnalysisCrcLomf.Name = "m_lblAlarmAnalysisCrcLomf";
            this.m_lblAlarmAnalysisCrcLomf.Size = new System.Drawing.Size(72, 16);
            this.m_lblAlarmAnalysisCrcLomf.TabIndex = 62;
            this.m_lblAlarmAnalysisCrcLomf.Text = "CRC LOMF";
            // 
            // m_tbLosCrcMframeSeconds
            // 
            this.m_tbLosCrcMframeSeconds.Location = new System.Drawing.Point(124, 176);
            this.m_tbLosCrcMframeSeconds.Name = "m_tbLosCrcMframeSeconds";
            this.m_tbLosCrcMframeSeconds.ReadOnly = true;
            this.m_tbLosCrcMframeSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbLosCrcMframeSeconds.TabIndex = 6;
            this.m_tbLosCrcMframeSeconds.TabStop = false;
            this.m_tbLosCrcMframeSeconds.Text = "";
            // 
            // m_gbSpareBits
            // 
            this.m_gbSpareBits.Controls.Add(this.m_lbla8);
            this.m_gbSpareBits.Controls.Add(this.m_lbla7);
            this.m_gbSpareBits.Controls.Add(this.m_lbla6);
            this.m_gbSpareBits.Controls.Add(this.m_lbla5);
            this.m_gbSpareBits.Controls.Add(this.m_tbTs16Frame0Bit);
            this.m_gbSpareBits.Controls.Add(this.m_tbSa8);
            this.m_gbSpareBits.Controls.Add(this.m_tbSa7);
            this.m_gbSpareBits.Controls.Add(this.m_tbSa6);
            this.m_gbSpareBits.Controls.Add(this.m_tbSa5);
            this.m_gbSpareBits.Controls.Add(this.m_tbSa4);
            this.m_gbSpareBits.Controls.Add(this.m_tbSi1);
            this.m_gbSpareBits.Controls.Add(this.m_tbSi0);
            this.m_gbSpareBits.Controls.Add(this.m_lblTs16FrameBit);
            this.m_gbSpareBits.Controls.Add(this.m_lblSa8);
            this.m_gbSpareBits.Controls.Add(this.m_lblSa7);
            this.m_gbSpareBits.Controls.Add(this.m_lblSa6);
            this.m_gbSpareBits.Controls.Add(this.m_lblSa5);
            this.m_gbSpareBits.Controls.Add(this.m_lbli1);
            this.m_gbSpareBits.Controls.Add(this.m_lblSi1);
            this.m_gbSpareBits.Controls.Add(this.m_lbli0);
            this.m_gbSpareBits.Controls.Add(this.m_lblSi0);
            this.m_gbSpareBits.Controls.Add(this.m_lbla4);
            this.m_gbSpareBits.Controls.Add(this.m_lblSa4);
            this.m_gbSpareBits.Location = new System.Drawing.Point(160, 140);
            this.m_gbSpareBits.Name = "m_gbSpareBits";
            this.m_gbSpareBits.Size = new System.Drawing.Size(316, 108);
            this.m_gbSpareBits.TabIndex = 3;
            this.m_gbSpareBits.TabStop = false;
            this.m_gbSpareBits.Text = "Spare Bits";
            // 
            // m_tbTs16Frame0Bit
            // 
            this.m_tbTs16Frame0Bit.Location = new System.Drawing.Point(180, 76);
            this.m_tbTs16Frame0Bit.Name = "m_tbTs16Frame0Bit";
            this.m_tbTs16Frame0Bit.ReadOnly = true;
            this.m_tbTs16Frame0Bit.Size = new System.Drawing.Size(48, 21);
            this.m_tbTs16Frame0Bit.TabIndex = 7;
            this.m_tbTs16Frame0Bit.TabStop = false;
            this.m_tbTs16Frame0Bit.Text = "";
            // 
            // m_tbSa8
            // 
            this.m_tbSa8.Location = new System.Drawing.Point(180, 32);
            this.m_tbSa8.Name = "m_tbSa8";
            this.m_tbSa8.ReadOnly = true;
            this.m_tbSa8.Size = new System.Drawing.Size(48, 21);
            this.m_tbSa8.TabIndex = 3;
            this.m_tbSa8.TabStop = false;
            this.m_tbSa8.Text = "";
            // 
            // m_tbSa7
            // 
            this.m_tbSa7.Location = new System.Drawing.Point(124, 76);
            this.m_tbSa7.Name = "m_tbSa7";
            this.m_tbSa7.ReadOnly = true;
            this.m_tbSa7.Size = new System.Drawing.Size(48, 21);
            this.m_tbSa7.TabIndex = 6;
            this.m_tbSa7.TabStop = false;
            this.m_tbSa7.Text = "";
            // 
            // m_tbSa6
            // 
            this.m_tbSa6.Location = new System.Drawing.Point(124, 32);
            this.m_tbSa6.Name = "m_tbSa6";
            this.m_tbSa6.ReadOnly = true;
            this.m_tbSa6.Size = new System.Drawing.Size(48, 21);
            this.m_tbSa6.TabIndex = 2;
            this.m_tbSa6.TabStop = false;
            this.m_tbSa6.Text = "";
            // 
            // m_tbSa5
            // 
            this.m_tbSa5.Location = new System.Drawing.Point(68, 76);
            this.m_tbSa5.Name = "m_tbSa5";
            this.m_tbSa5.ReadOnly = true;
            this.m_tbSa5.Size = new System.Drawing.Size(48, 21);
            this.m_tbSa5.TabIndex = 5;
            this.m_tbSa5.TabStop = false;
            this.m_tbSa5.Text = "";
            // 
            // m_tbSa4
            // 
            this.m_tbSa4.Location = new System.Drawing.Point(68, 32);
            this.m_tbSa4.Name = "m_tbSa4";
            this.m_tbSa4.ReadOnly = true;
            this.m_tbSa4.Size = new System.Drawing.Size(48, 21);
            this.m_tbSa4.TabIndex = 1;
            this.m_tbSa4.TabStop = false;
            this.m_tbSa4.Text = "";
            // 
            // m_tbSi1
            // 
            this.m_tbSi1.Location = new System.Drawing.Point(12, 76);
            this.m_tbSi1.Name = "m_tbSi1";
            this.m_tbSi1.ReadOnly = true;
            this.m_tbSi1.Size = new System.Drawing.Size(48, 21);
            this.m_tbSi1.TabIndex = 4;
            this.m_tbSi1.TabStop = false;
            this.m_tbSi1.Text = "";
            // 
            // m_tbSi0
            // 
            this.m_tbSi0.Location = new System.Drawing.Point(12, 32);
            this.m_tbSi0.Name = "m_tbSi0";
            this.m_tbSi0.ReadOnly = true;
            this.m_tbSi0.Size = new System.Drawing.Size(48, 21);
            this.m_tbSi0.TabIndex = 0;
            this.m_tbSi0.TabStop = false;
            this.m_tbSi0.Text = "";
            // 
            // m_lblTs16FrameBit
            // 
            this.m_lblTs16FrameBit.Location = new System.Drawing.Point(180, 60);
            this.m_lblTs16FrameBit.Name = "m_lblTs16FrameBit";
            this.m_lblTs16FrameBit.Size = new System.Drawing.Size(132, 16);
            this.m_lblTs16FrameBit.TabIndex = 21;
            this.m_lblTs16FrameBit.Text = "TS16 Frame 0 Bit 5, 7, 8";
            // 
            // m_lbla8
            // 
            this.m_lbla8.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lbla8.Location = new System.Drawing.Point(187, 20);
            this.m_lbla8.Name = "m_lbla8";
            this.m_lbla8.Size = new System.Drawing.Size(16, 10);
            this.m_lbla8.TabIndex = 19;
            this.m_lbla8.Text = "a8";
            // 
            // m_lblSa8
            // 
            this.m_lblSa8.Location = new System.Drawing.Point(180, 16);
            this.m_lblSa8.Name = "m_lblSa8";
            this.m_lblSa8.Size = new System.Drawing.Size(12, 16);
            this.m_lblSa8.TabIndex = 18;
            this.m_lblSa8.Text = "S";
            // 
            // m_lbla7
            // 
            this.m_lbla7.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lbla7.Location = new System.Drawing.Point(131, 64);
            this.m_lbla7.Name = "m_lbla7";
            this.m_lbla7.Size = new System.Drawing.Size(16, 10);
            this.m_lbla7.TabIndex = 16;
            this.m_lbla7.Text = "a7";
            // 
            // m_lblSa7
            // 
            this.m_lblSa7.Location = new System.Drawing.Point(124, 60);
            this.m_lblSa7.Name = "m_lblSa7";
            this.m_lblSa7.Size = new System.Drawing.Size(12, 16);
            this.m_lblSa7.TabIndex = 15;
            this.m_lblSa7.Text = "S";
            // 
            // m_lbla6
            // 
            this.m_lbla6.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lbla6.Location = new System.Drawing.Point(131, 20);
            this.m_lbla6.Name = "m_lbla6";
            this.m_lbla6.Size = new System.Drawing.Size(16, 10);
            this.m_lbla6.TabIndex = 13;
            this.m_lbla6.Text = "a6";
            // 
            // m_lblSa6
            // 
            this.m_lblSa6.Location = new System.Drawing.Point(124, 16);
            this.m_lblSa6.Name = "m_lblSa6";
            this.m_lblSa6.Size = new System.Drawing.Size(12, 16);
            this.m_lblSa6.TabIndex = 12;
            this.m_lblSa6.Text = "S";
            // 
            // m_lbla5
            // 
            this.m_lbla5.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lbla5.Location = new System.Drawing.Point(75, 64);
            this.m_lbla5.Name = "m_lbla5";
            this.m_lbla5.Size = new System.Drawing.Size(16, 10);
            this.m_lbla5.TabIndex = 10;
            this.m_lbla5.Text = "a5";
            // 
            // m_lblSa5
            // 
            this.m_lblSa5.Location = new System.Drawing.Point(68, 60);
            this.m_lblSa5.Name = "m_lblSa5";
            this.m_lblSa5.Size = new System.Drawing.Size(12, 16);
            this.m_lblSa5.TabIndex = 9;
            this.m_lblSa5.Text = "S";
            // 
            // m_lbla4
            // 
            this.m_lbla4.Font = new System.Drawing.Font("Tahoma", 7F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lbla4.Location = new System.Drawing.Point(75, 20);
            this.m_lbla4.Name = "m_lbla4";
            this.m_lbla4.Size = new System.Drawing.Size(16, 10);
            this.m_lbla4.TabIndex = 7;
            this.m_lbla4.Text = "a4";
            // 
            // m_lblSa4
            // 
            this.m_lblSa4.Location = new System.Drawing.Point(68, 16);
            this.m_lblSa4.Name = "m_lblSa4";
            this.m_lblSa4.Size = new System.Drawing.Size(12, 16);
            this.m_lblSa4.TabIndex = 6;
            this.m_lblSa4.Text = "S";
            // 
            // m_lbli1
            // 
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
            // m_lbli0
            // 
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
            // PageE1Rx
            // 
            this.Controls.Add(this.m_gbSpareBits);
            this.Name = "PageE1Rx";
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

		#region Private Methods

		/// <summary>
		/// Rebuilds the framing combo from the framings the instrument reports as available. Item
		/// text is translated with the SonetSdh translator under the "SonetSdh.Framing.E1" key
		/// prefix, and values are typed as EE1Framing.
		/// </summary>
		private void loadConfigurationRx (IE1ConfigurationRx configRx)
		{
			// Set Framing List de la instrumento
			IFramingList e1framingList = configRx.GetAvailableFramings ();
			// The list is refilled on every configuration refresh, so it follows the instrument if
			// the available framings change.
			m_cbFraming.FillFromList (e1framingList,
			                          typeof (EE1Framing),
			                          ((Application8100) SuiBase.Instance).SonetSdhTranslator,
			                          "SonetSdh.Framing.E1");
		}

		/// <summary>
		/// Shows the instrument's current framing. The list must already hold that value, which is
		/// why updateConfigurationRx calls loadConfigurationRx first.
		/// </summary>
		private void setConfigurationRx (IE1ConfigurationRx configRx)
		{
			// Set Objects Configuration
			m_cbFraming.SelectedEnumValue			= configRx.Framing;

    	// The shared enabled/disabled handling for the configuration controls lives in the base
    	// page and reads the same configuration object.
    	setConfigurationCommonControlsStates(configRx);
		}

		/// <summary>
		/// Copies one statistics snapshot into the controls in three passes. Alarms get alarmed
		/// seconds plus current and history LED states. Errors get count, rate, errored seconds and
		/// LED states. Spare bits get a value with its mask. Last, every control group is enabled
		/// or disabled from the statistics object's member state, looked up by a string name such
		/// as "AlarmAis" or "ErrorFas". A name that does not match the statistics object's member
		/// name breaks that group's state handling.
		/// </summary>
		private void setStatisticRx (IE1StatisticRx statisticRx)
		{
			// Set Alarms Values

      // AIS
			IAlarm alarmAis = statisticRx.GetAlarm (EE1AlarmType.eE1_ALARM_TYPE_AIS);
			// Alarmed seconds use default ToString with no culture or translation, unlike the
			// error counts below.
			m_tbAisSeconds.Text = alarmAis.AlarmedSeconds.ToString ();
			// The current and history LEDs receive the instrument's alarm states directly; the
			// designer sets both to the OK state until the first refresh.
			m_ledCurrentAis.LedState = alarmAis.CurrentState;
			m_ledHistoryAis.LedState = alarmAis.HistoryState;
      // LOF
			IAlarm alarmLof = statisticRx.GetAlarm (EE1AlarmType.eE1_ALARM_TYPE_LOF);
			m_tbLofSeconds.Text = alarmLof.AlarmedSeconds.ToString ();
			m_ledCurrentLof.LedState = alarmLof.CurrentState;
			m_ledHistoryLof.LedState = alarmLof.HistoryState;
      // CRC LOMF
      IAlarm alarmLosCrcMframe = statisticRx.GetAlarm(EE1AlarmType.eE1_ALARM_TYPE_LOS_CRC_MFRAME);
      // The CRC multiframe alarm fills the row labelled "CRC LOMF"; the field names say
      // LosCrcMframe while the label says LOMF.
      m_tbLosCrcMframeSeconds.Text = alarmLosCrcMframe.AlarmedSeconds.ToString();
      m_ledCurrentLosCrcMframe.LedState = alarmLosCrcMframe.CurrentState;
      m_ledHistoryLosCrcMframe.LedState = alarmLosCrcMframe.HistoryState;
      // LOMF
      IAlarm alarmLosMframe = statisticRx.GetAlarm(EE1AlarmType.eE1_ALARM_TYPE_LOS_MFRAME);
      m_tbLosMframeSeconds.Text = alarmLosMframe.AlarmedSeconds.ToString();
      m_ledCurrentLosMframe.LedState = alarmLosMframe.CurrentState;
      m_ledHistoryLosMframe.LedState = alarmLosMframe.HistoryState;
      // RAI
      IAlarm alarmRai = statisticRx.GetAlarm(EE1AlarmType.eE1_ALARM_TYPE_RAI);
      m_tbRaiSeconds.Text = alarmRai.AlarmedSeconds.ToString();
      m_ledCurrentRai.LedState = alarmRai.CurrentState;
      m_ledHistoryRai.LedState = alarmRai.HistoryState;
      // RAI Mframe
      IAlarm alarmRaiMframe = statisticRx.GetAlarm(EE1AlarmType.eE1_ALARM_TYPE_RAI_MFRAME);
      m_tbRaiMframeSeconds.Text = alarmRaiMframe.AlarmedSeconds.ToString();
      m_ledCurrentRaiMframe.LedState = alarmRaiMframe.CurrentState;
      m_ledHistoryRaiMframe.LedState = alarmRaiMframe.HistoryState;
      // TS16 Ais
      IAlarm alarmTs16Ais = statisticRx.GetAlarm(EE1AlarmType.eE1_ALARM_TYPE_TS16_AIS);
      m_tbTs16AisSeconds.Text = alarmTs16Ais.AlarmedSeconds.ToString();
      m_ledCurrentTs16Ais.LedState = alarmTs16Ais.CurrentState;
      m_ledHistoryTs16Ais.LedState = alarmTs16Ais.HistoryState;
			
			// Set Errors Values

			// CRC
			IError errorCrc = statisticRx.GetError (EE1ErrorType.eE1_ERROR_TYPE_CRC4);
			// Count is formatted through a CountFormatInfo built on the protocol translator. The
			// "{0}" format passes the value to that provider, so count presentation is controlled
			// there and not here.
			m_tbCrc4Count.Text = String.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator),
			                                    "{0}",
			                                    errorCrc.Count);

			// Rate uses the shared exponential receive format from StringManipulations, so all
			// three error rates read alike.
			m_tbCrc4Rate.Text			= errorCrc.Rate.ToString (StringManipulations.ExponentialFormatRx);
			// Errored seconds, like alarmed seconds, are shown with default ToString.
			m_tbCrc4Seconds.Text		= errorCrc.ErroredSeconds.ToString ();
			m_ledCurrentCrc4.LedState	= errorCrc.CurrentState;
			m_ledHistoryCrc4.LedState	= errorCrc.HistoryState;

			// E-Bit
			IError errorEbit = statisticRx.GetError (EE1ErrorType.eE1_ERROR_TYPE_EBIT);
			// E-bit uses the same three-box-plus-two-LED layout and formatting as CRC-4.
			m_tbEbitCount.Text = String.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator),
			                                    "{0}",
			                                    errorEbit.Count);

			m_tbEbitRate.Text			= errorEbit.Rate.ToString (StringManipulations.ExponentialFormatRx);
			m_tbEbitSeconds.Text		= errorEbit.ErroredSeconds.ToString ();
			m_ledCurrentEbit.LedState	= errorEbit.CurrentState;
			m_ledHistoryEbit.LedState	= errorEbit.HistoryState;

			// Fas
			IError errorFas = statisticRx.GetError (EE1ErrorType.eE1_ERROR_TYPE_FAS);
			// FAS is filled last, although its row is at the top of the error group (y = 32).
			m_tbFasCount.Text = String.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator),
			                                   "{0}",
			                                   errorFas.Count);

			m_tbFasRate.Text			= errorFas.Rate.ToString (StringManipulations.ExponentialFormatRx);
			m_tbFasSeconds.Text			= errorFas.ErroredSeconds.ToString ();
			m_ledCurrentFas.LedState	= errorFas.CurrentState;
			m_ledHistoryFas.LedState	= errorFas.HistoryState;

			// Spare Bits
			fillSpareBitsTextBox(m_tbSa4, statisticRx.SpareBitSa4, statisticRx.SpareBitSa4Mask);
			// Each spare bit is passed with its own mask from the statistics object; the helper
			// receives both and writes the target text box.
			fillSpareBitsTextBox(m_tbSa5, statisticRx.SpareBitSa5, statisticRx.SpareBitSa5Mask);
			fillSpareBitsTextBox(m_tbSa6, statisticRx.SpareBitSa6, statisticRx.SpareBitSa6Mask);
			fillSpareBitsTextBox(m_tbSa7, statisticRx.SpareBitSa7, statisticRx.SpareBitSa7Mask);
			fillSpareBitsTextBox(m_tbSa8, statisticRx.SpareBitSa8, statisticRx.SpareBitSa8Mask);
			
			// Si0 and Si1 go through the same helper as the Sa bits.
			fillSpareBitsTextBox(m_tbSi0, statisticRx.SpareBitSi0, statisticRx.SpareBitSi0Mask);
			fillSpareBitsTextBox(m_tbSi1, statisticRx.SpareBitSi1, statisticRx.SpareBitSi1Mask);

			// The TS16 box takes one value and mask together; its label names bits 5, 7 and 8 of
			// frame 0.
			fillSpareBitsTextBox(m_tbTs16Frame0Bit, statisticRx.SpareBitTs16, statisticRx.SpareBitTs16Mask);
			
			//
			// Set Objects State
			//

			// Set Enabled state of the Alarm Controls for Analisis Group
            // AIS
            setControlsStates(statisticRx.GetMemberState("AlarmAis"),
                              m_lblAlarmAnalysisAis, m_ledCurrentAis, m_ledHistoryAis, m_tbAisSeconds);
            // LOF
            setControlsStates(statisticRx.GetMemberState("AlarmLof"),
                              m_lblAlarmAnalysisLof, m_ledCurrentLof, m_ledHistoryLof,m_tbLofSeconds);
            // LOF_CRC_MFRAME
            setControlsStates(statisticRx.GetMemberState("AlarmLosCrcMframe"),
                              m_lblAlarmAnalysisCrcLomf, m_ledCurrentLosCrcMframe, m_ledHistoryLosCrcMframe, m_tbLosCrcMframeSeconds);
            // LOF_MFRAME
            setControlsStates(statisticRx.GetMemberState("AlarmLosMframe"),
                              m_lblAlarmAnalysisLomf, m_ledCurrentLosMframe, m_ledHistoryLosMframe, m_tbLosMframeSeconds);
            // RAI
            setControlsStates(statisticRx.GetMemberState("AlarmRai"),
                              m_lblAlarmAnalysisRai, m_ledCurrentRai, m_ledHistoryRai, m_tbRaiSeconds);
            // RAI_MFRAME
            setControlsStates(statisticRx.GetMemberState("AlarmRaiMframe"),
                              m_lblAlarmAnalysisRaiMframe, m_ledCurrentRaiMframe, m_ledHistoryRaiMframe, m_tbRaiMframeSeconds);
            // TS16_AIS
            setControlsStates(statisticRx.GetMemberState("AlarmTs16Ais"),
                              m_lblAlarmAnalysisTs16Ais, m_ledCurrentTs16Ais, m_ledHistoryTs16Ais, m_tbTs16AisSeconds);
            
            // Set Enabled state of the Alarm Controls for Error Group
            // E-BIT
            setControlsStates(statisticRx.GetMemberState("ErrorEBit"),
                              m_lblEbit, m_ledCurrentEbit, m_ledHistoryEbit, m_tbEbitCount, m_tbEbitRate, m_tbEbitSeconds);
            // CRC4
			setControlsStates(statisticRx.GetMemberState("ErrorCrc4"),
                              m_lblCrc4, m_ledCurrentCrc4, m_ledHistoryCrc4,m_tbCrc4Count, m_tbCrc4Rate, m_tbCrc4Seconds);
            // FAS
			setControlsStates(statisticRx.GetMemberState("ErrorFas"),
                              m_lblFas, m_ledCurrentFas, m_ledHistoryFas, m_tbFasCount, m_tbFasRate, m_tbFasSeconds);
            // Set Enabled state of the SpareBits Controls Group
            // Sa4 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSa4"),
                              m_lblSa4, m_lbla4, m_tbSa4);
            // Sa5 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSa5"),
                              m_lblSa5, m_lbla5, m_tbSa5);
            // Sa6 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSa6"),
                              m_lblSa6, m_lbla6, m_tbSa6);
            // Sa7 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSa7"),
                              m_lblSa7, m_lbla7, m_tbSa7);
            // Sa8 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSa8"),
                              m_lblSa8, m_lbla8, m_tbSa8);
            // Si0 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSi0"),
                              m_lblSi0, m_lbli0, m_tbSi0);
            // Si1 
            setControlsStates(statisticRx.GetMemberState("SpareBitsSi1"),
                              m_lblSi1, m_lbli1, m_tbSi1);
            // TS16 
            setControlsStates(statisticRx.GetMemberState("SpareBitsTs16"),
                              m_lblTs16FrameBit, m_tbTs16Frame0Bit);

		}

		/// <summary>
		/// Full configuration refresh; the call order matters because selecting an enum value needs
		/// the list filled first.
		/// </summary>
		private void updateConfigurationRx (IE1ConfigurationRx configRx)
		{
			// Refills the framing choices.
			loadConfigurationRx (configRx);
			// Then selects the current framing and updates the shared control states.
			setConfigurationRx (configRx);
		}

		/// <summary>
		/// Thin wrapper so the load path and the change-event path share one entry point for
		/// statistics.
		/// </summary>
		private void updateStatisticsRx (IE1StatisticRx statisticRx)
		{
			setStatisticRx (statisticRx);
		}

		#endregion
		
		/// <summary>
		/// Runs the base load first, then binds the page to the instrument. Subscribing comes
		/// before the first fill, so a change raised during or after the initial read still
		/// triggers a refresh.
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			// Base page setup runs before any interface is requested.
			base.Page_Load (sender, e);

			// Request the Instrument Interface
			m_e1ConfigurationRx	= InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance,
			                                        PageInfo.PagePath + "Configuration");

			// The statistics path is the page path plus "Statistic", alongside the "Configuration"
			// path requested just above.
			m_e1StatisticRx		= InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance,
			                                        PageInfo.PagePath + "Statistic");
			
			// Register for changes in the configurations and statistics
			m_e1ConfigurationRx.NotifyObjectChanged	+= new System.EventHandler (m_e1ConfigurationRx_NotifyObjectChanged);
			// The handlers are removed again in Dispose; they guard against a disposed page
			// themselves.
			m_e1StatisticRx.NotifyObjectChanged		+= new System.EventHandler (m_e1StatisticRx_NotifyObjectChanged);

			// Update Controls para el estado del instrumento
			updateConfigurationRx ((IE1ConfigurationRx) m_e1ConfigurationRx.InterfaceInstance);
			// InterfaceInstance is cast straight to the E1 receive interfaces, so a path that
			// yields another interface type throws InvalidCastException here.
			updateStatisticsRx    ((IE1StatisticRx)		m_e1StatisticRx.InterfaceInstance);
		}

		/// <summary>
		/// Pushes the user's framing choice to the instrument. A successful write does not refresh
		/// the page here.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted (object sender,
		                                                              EventArgs e)
		{
			// The live configuration object is fetched from the handle on every change, so the
			// cached field must already be set by Page_Load.
			IE1ConfigurationRx configRx		= (IE1ConfigurationRx) m_e1ConfigurationRx.InterfaceInstance;

			try
			{
                // A framing rejected by the instrument surfaces as a COMException from this
                // setter.
                configRx.Framing = (EE1Framing)m_cbFraming.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// On rejection the whole configuration view is re-read, so the combo returns to
				// what the instrument holds. Other exception types are not caught.
				updateConfigurationRx (configRx);
			}
		}

		// Notified by the Rx configuration object whenever something changes
		private void m_e1ConfigurationRx_NotifyObjectChanged (object sender, System.EventArgs e)
		{
			// The IsDisposed check keeps a late notification from touching controls of a closed
			// page. A NullReferenceException during the refresh is swallowed, and the controls
			// keep their previous values.
			try
			{
				if (!this.IsDisposed)
				{
					// The configuration handler re-reads both the framing list and the selection.
					updateConfigurationRx ((IE1ConfigurationRx) m_e1ConfigurationRx.InterfaceInstance);
				}
			}
			catch(System.NullReferenceException) {}
		}

		// Notified by the Rx statistics object whenever something changes
		private void m_e1StatisticRx_NotifyObjectChanged (object sender, System.EventArgs e)
		{
			// Same guard as the configuration handler, but for the statistics object: a disposed
			// page is skipped, and a NullReferenceException leaves the indicators unchanged.
			try
			{
				if (!this.IsDisposed)
				{
					// Each statistics notification repaints every alarm, error and spare-bit
					// control and recomputes all enabled states.
					updateStatisticsRx ((IE1StatisticRx) m_e1StatisticRx.InterfaceInstance);
				}
			}
			catch(System.NullReferenceException) {}
		}

		/// <summary>
		/// Loads the Page strings. Make sure that the Translator.Selected language is set accordingly
		/// before calling this method
		/// </summary>
		public override void LoadStrings ()
		{
			// Base strings load first; this method then overwrites the designer's fixed English
			// label texts with translated ones.
			base.LoadStrings ();

			// E1 labels come from the SonetSdh translator, while counts in setStatisticRx use the
			// protocol translator.
			Translator translator = ((Application8100) SuiBase.Instance).SonetSdhTranslator;

			// Error
        	m_lblFas.Text				= translator.GetString ("SonetSdh.Errors.E1.E1ErrorTypeFas");
			// Error labels use keys under "SonetSdh.Errors.E1".
			m_lblCrc4.Text				= translator.GetString ("SonetSdh.Errors.E1.E1ErrorTypeCrc4");
			m_lblEbit.Text				= translator.GetString ("SonetSdh.Errors.E1.E1ErrorTypeEBit");
			// Alarm
			m_lblAlarmAnalysisLof.Text	= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeLof");
			// Alarm labels use keys under "SonetSdh.Alarms.E1", one key per alarm row.
			m_lblAlarmAnalysisRai.Text	= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeRai");
			m_lblAlarmAnalysisAis.Text	= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeAis");
			m_lblAlarmAnalysisTs16Ais.Text		= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeTs16Ais");
			m_lblAlarmAnalysisRaiMframe.Text	= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeRaiMframe");
			m_lblAlarmAnalysisLomf.Text			= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeLosMframe");
			m_lblAlarmAnalysisCrcLomf.Text		= translator.GetString ("SonetSdh.Alarms.E1.E1AlarmTypeLosCrcMframe");
			// Spare Bits Labels
			m_gbSpareBits.Text					= translator.GetString ("SonetSdh.SpareBits");
			// One translated string feeds the seven large prefix labels; the small labels beside
			// them carry the per-bit suffix.
			string labelContent	= translator.GetString ("SonetSdh.SpareBits.S");
			m_lblSa4.Text						= labelContent;
			m_lblSa5.Text						= labelContent;
			m_lblSa6.Text						= labelContent;
			m_lblSa7.Text						= labelContent;
			m_lblSa8.Text						= labelContent;
			m_lblSi0.Text						= labelContent;
			// The TS16 label is not given this prefix; it receives its own full text below.
			m_lblSi1.Text						= labelContent;
			// Spare Bits
			m_lbli0.Text						= translator.GetString ("SonetSdh.SpareBits.E1.i0");
			m_lbli1.Text						= translator.GetString ("SonetSdh.SpareBits.E1.i1");
			m_lbla4.Text						= translator.GetString ("SonetSdh.SpareBits.E1.a4");
			m_lbla5.Text						= translator.GetString ("SonetSdh.SpareBits.E1.a5");
			m_lbla6.Text						= translator.GetString ("SonetSdh.SpareBits.E1.a6");
			m_lbla7.Text						= translator.GetString ("SonetSdh.SpareBits.E1.a7");
			m_lbla8.Text						= translator.GetString ("SonetSdh.SpareBits.E1.a8");
			// This key covers the whole TS16 frame 0 label text in a single string.
			m_lblTs16FrameBit.Text				= translator.GetString ("SonetSdh.SpareBits.E1.Ts16Frame0Bit578");
		}
	}
}
