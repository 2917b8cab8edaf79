/*
 * Receive-side page for an E4 signal that shows the framing setting, AIS, LOF and RAI alarms, FAS
 * error figures and the G.751 spare bits, all read from the instrument. Page_Load requests a
 * configuration object and a statistic object by appending "Configuration" and "Statistic" to the
 * page path. It subscribes to both objects' change notifications and fills the controls once.
 * After that, each notification redraws only its own half of the page. Choosing a framing writes
 * it back to the instrument, and Dispose detaches both handlers before releasing both objects.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Ralsanex.Kernos.UI.Controls.Win;
    using Ralsanex.Protocol.Design.Sui;
    using Ralsanex.Protocol.Services.Presentation;
    using Ralsanex.Protocol.SonetSdh.Instrument8100;
    using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

    public class PageE4Rx : PageDsnPdhRx
    {
        /// <summary>
        /// Each alarm row has a history LED at x=12, a current-state LED at x=32, a label and a
        /// read-only seconds box, and the FAS row in the error group follows the same layout.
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
        private SuiTextBox8100 m_tbFasRate;
        private SuiTextBox8100 m_tbFasCount;
        private SuiLabel8100 m_lblFas;
        private SuiTextBox8100 m_tbFasSeconds;
        private SuiLed8100 m_ledHistoryFas;
        private SuiLed8100 m_ledCurrentFas;
        private SuiGroupBox8100 m_gbSpareBits;
        private SuiLabel8100 m_lblG751Bit141516;
        private SuiTextBox8100 m_tbG751Bit141516;

        /// <summary>
        /// Configuration object for this page, null until Page_Load runs and released in Dispose.
        /// </summary>
        private InstrumentInterface m_e4ConfigurationRx;

        /// <summary>
        /// Statistic object holding the alarm, error and spare-bit values, with the same lifetime
        /// as the configuration object.
        /// </summary>
        private InstrumentInterface m_e4StatisticRx;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Only builds the controls; no instrument object is requested until Page_Load.
        /// </summary>
        public PageE4Rx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Unsubscribe before releasing the interfaces, so a late notification cannot reach
                // this page after its instrument objects are gone. If Page_Load never ran, both
                // fields are still null here and are skipped.
                if (m_e4ConfigurationRx != null)
                    m_e4ConfigurationRx.NotifyObjectChanged -= new System.EventHandler(this.m_e4ConfigurationRx_NotifyObjectChanged);
                if (m_e4StatisticRx != null)
                    m_e4StatisticRx.NotifyObjectChanged -= new System.EventHandler(this.m_e4StatisticRx_NotifyObjectChanged);
                if (m_e4ConfigurationRx != null)
                    InstrumentInterface.Release(m_e4ConfigurationRx);
                if (m_e4StatisticRx != null)
                    InstrumentInterface.Release(m_e4StatisticRx);
            }
            base.Dispose(disposing);
        }

        #region Designer generated code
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
      this.m_lblG751Bit141516 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
      this.m_tbG751Bit141516 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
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
      this.m_ledCurrentLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledCurrentLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledCurrentLof.Location = new System.Drawing.Point(32, 36);
      this.m_ledCurrentLof.Name = "m_ledCurrentLof";
      this.m_ledCurrentLof.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
      this.m_ledCurrentLof.OnColor = System.Drawing.Color.Red;
      this.m_ledCurrentLof.Size = new System.Drawing.Size(14, 14);
      this.m_ledCurrentLof.TabIndex = 35;
      // 
      // m_ledHistoryLof
      // 
      this.m_ledHistoryLof.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.m_ledHistoryLof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
      this.m_ledHistoryLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledHistoryLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledHistoryLof.Location = new System.Drawing.Point(12, 36);
      this.m_ledHistoryLof.Name = "m_ledHistoryLof";
      this.m_ledHistoryLof.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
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
      this.m_ledCurrentRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledCurrentRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledCurrentRai.Location = new System.Drawing.Point(32, 60);
      this.m_ledCurrentRai.Name = "m_ledCurrentRai";
      this.m_ledCurrentRai.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
      this.m_ledCurrentRai.OnColor = System.Drawing.Color.Red;
      this.m_ledCurrentRai.Size = new System.Drawing.Size(14, 14);
      this.m_ledCurrentRai.TabIndex = 41;
      // 
      // m_ledHistoryRai
      // 
      this.m_ledHistoryRai.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.m_ledHistoryRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
      this.m_ledHistoryRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledHistoryRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledHistoryRai.Location = new System.Drawing.Point(12, 60);
      this.m_ledHistoryRai.Name = "m_ledHistoryRai";
      this.m_ledHistoryRai.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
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
      this.m_ledCurrentAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledCurrentAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledCurrentAis.Location = new System.Drawing.Point(32, 84);
      this.m_ledCurrentAis.Name = "m_ledCurrentAis";
      this.m_ledCurrentAis.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
      this.m_ledCurrentAis.OnColor = System.Drawing.Color.Red;
      this.m_ledCurrentAis.Size = new System.Drawing.Size(14, 14);
      this.m_ledCurrentAis.TabIndex = 47;
      // 
      // m_ledHistoryAis
      // 
      this.m_ledHistoryAis.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.m_ledHistoryAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
      this.m_ledHistoryAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledHistoryAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledHistoryAis.Location = new System.Drawing.Point(12, 84);
      this.m_ledHistoryAis.Name = "m_ledHistoryAis";
      this.m_ledHistoryAis.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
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
      this.m_ledHistoryFas.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledHistoryFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledHistoryFas.Location = new System.Drawing.Point(12, 36);
      this.m_ledHistoryFas.Name = "m_ledHistoryFas";
      this.m_ledHistoryFas.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
      this.m_ledHistoryFas.OnColor = System.Drawing.Color.Red;
      this.m_ledHistoryFas.Size = new System.Drawing.Size(14, 14);
      this.m_ledHistoryFas.TabIndex = 50;
      // 
      // m_ledCurrentFas
      // 
      this.m_ledCurrentFas.BorderColor = System.Drawing.SystemColors.ControlDark;
      this.m_ledCurrentFas.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
      this.m_ledCurrentFas.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.enuXLedCircleToSquare;
      this.m_ledCurrentFas.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAsOff;
      this.m_ledCurrentFas.Location = new System.Drawing.Point(32, 36);
      this.m_ledCurrentFas.Name = "m_ledCurrentFas";
      this.m_ledCurrentFas.OffColor = System.Drawing.Color.FromArgb(((Byte)(64)), ((Byte)(64)), ((Byte)(64)));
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
      this.m_gbSpareBits.Controls.Add(this.m_lblG751Bit141516);
      this.m_gbSpareBits.Controls.Add(this.m_tbG751Bit141516);
      this.m_gbSpareBits.Location = new System.Drawing.Point(160, 92);
      this.m_gbSpareBits.Name = "m_gbSpareBits";
      this.m_gbSpareBits.Size = new System.Drawing.Size(136, 64);
      this.m_gbSpareBits.TabIndex = 3;
      this.m_gbSpareBits.TabStop = false;
      this.m_gbSpareBits.Text = "Spare Bits";
      // 
      // m_lblG751Bit141516
      // 
      this.m_lblG751Bit141516.Location = new System.Drawing.Point(12, 16);
      this.m_lblG751Bit141516.Name = "m_lblG751Bit141516";
      this.m_lblG751Bit141516.Size = new System.Drawing.Size(120, 16);
      this.m_lblG751Bit141516.TabIndex = 18;
      this.m_lblG751Bit141516.Text = "G.751 Bit 14, 15, 16";
      // 
      // m_tbG751Bit141516
      // 
      this.m_tbG751Bit141516.Location = new System.Drawing.Point(12, 32);
      this.m_tbG751Bit141516.Name = "m_tbG751Bit141516";
      this.m_tbG751Bit141516.ReadOnly = true;
      this.m_tbG751Bit141516.Size = new System.Drawing.Size(48, 21);
      this.m_tbG751Bit141516.TabIndex = 0;
      this.m_tbG751Bit141516.TabStop = false;
      this.m_tbG751Bit141516.Text = "";
      // 
      // PageE4Rx
      // 
      this.Controls.Add(this.m_gbSpareBits);
      this.Name = "PageE4Rx";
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

        /// <summary>
        /// Refills the framing combo with the framings the instrument reports as available, with
        /// display text from the SonetSdh translator and the "SonetSdh.Framing.E4" string.
        /// </summary>
        private void loadConfigurationRx(IE4ConfigurationRx configRx)
        {
            this.m_cbFraming.FillFromList(configRx.GetAvailableFramings(), typeof(EE4Framing), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.E4");
        }

        /// <summary>
        /// Selects the instrument's current framing, then lets the base page set the state of the
        /// shared configuration controls from the same object.
        /// </summary>
        private void setConfigurationRx(IE4ConfigurationRx configRx)
        {
            this.m_cbFraming.SelectedEnumValue = configRx.Framing;
            setConfigurationCommonControlsStates(configRx);
        }

        /// <summary>
        /// Copies every value from the statistic object into its control, then applies each
        /// member's state to the whole row of controls that shows it.
        /// </summary>
        private void setStatisticRx(IE4StatisticRx statisticRx)
        {
            IAlarm ais = statisticRx.GetAlarm(EE4AlarmType.eE4AlarmAis);
            this.m_tbAisSeconds.Text = ais.AlarmedSeconds.ToString();
            this.m_ledCurrentAis.LedState = ais.CurrentState;
            this.m_ledHistoryAis.LedState = ais.HistoryState;

            // Each alarm gives three values: alarmed seconds as plain text, a current LED state
            // and a history LED state.
            IAlarm lof = statisticRx.GetAlarm(EE4AlarmType.eE4AlarmLof);
            this.m_tbLofSeconds.Text = lof.AlarmedSeconds.ToString();
            this.m_ledCurrentLof.LedState = lof.CurrentState;
            this.m_ledHistoryLof.LedState = lof.HistoryState;

            IAlarm rai = statisticRx.GetAlarm(EE4AlarmType.eE4AlarmRai);
            this.m_tbRaiSeconds.Text = rai.AlarmedSeconds.ToString();
            this.m_ledCurrentRai.LedState = rai.CurrentState;
            this.m_ledHistoryRai.LedState = rai.HistoryState;

            IError fasError = statisticRx.GetError(EE4ErrorType.eE4ErrorFas);
            // The count goes through CountFormatInfo with the protocol translator, while the rate
            // is widened to double and shown in the exponential receive format.
            this.m_tbFasCount.Text = String.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", fasError.Count);
            this.m_tbFasRate.Text = ((double)(fasError.Rate)).ToString(StringManipulations.ExponentialFormatRx);
            this.m_tbFasSeconds.Text = fasError.ErroredSeconds.ToString();
            this.m_ledCurrentFas.LedState = fasError.CurrentState;
            this.m_ledHistoryFas.LedState = fasError.HistoryState;

            // The spare-bit value is passed with its mask so the base helper can tell which bits
            // are valid.
            fillSpareBitsTextBox(this.m_tbG751Bit141516, statisticRx.SpareBitG751, statisticRx.SpareBitG751Mask);

            // The member names passed here are looked up on the instrument object, so renaming a
            // member there means changing these strings; each call covers one row's label, LEDs
            // and text boxes.
            setControlsStates(statisticRx.GetMemberState("AlarmAis"), this.m_lblAlarmAnalysisAis, this.m_ledCurrentAis, this.m_ledHistoryAis, this.m_tbAisSeconds);
            setControlsStates(statisticRx.GetMemberState("AlarmRai"), this.m_lblAlarmAnalysisRai, this.m_ledCurrentRai, this.m_ledHistoryRai, this.m_tbRaiSeconds);
            setControlsStates(statisticRx.GetMemberState("AlarmLof"), this.m_lblAlarmAnalysisLof, this.m_ledCurrentLof, this.m_ledHistoryLof, this.m_tbLofSeconds);
            setControlsStates(statisticRx.GetMemberState("ErrorFas"), this.m_lblFas, this.m_ledCurrentFas, this.m_ledHistoryFas, this.m_tbFasCount, this.m_tbFasRate, this.m_tbFasSeconds);
            setControlsStates(statisticRx.GetMemberState("SpareBitG751"), this.m_lblG751Bit141516, this.m_tbG751Bit141516);
        }

        /// <summary>
        /// Load must come before set, so that the selected framing is found in a freshly filled
        /// list even if the available framings changed.
        /// </summary>
        private void updateConfigurationRx(IE4ConfigurationRx configRx)
        {
            loadConfigurationRx(configRx);
            setConfigurationRx(configRx);
        }

        /// <summary>
        /// Only forwards to setStatisticRx.
        /// </summary>
        private void updateStatisticsRx(IE4StatisticRx statisticRx)
        {
            setStatisticRx(statisticRx);
        }

        protected override void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);

            // Both objects share this page's path and differ only in the appended name.
            m_e4ConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Configuration");

            // get the statistics
            m_e4StatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Statistic");

            // register for notification
            m_e4ConfigurationRx.NotifyObjectChanged += new EventHandler(m_e4ConfigurationRx_NotifyObjectChanged);
            // Handlers are attached before the first read, so the initial fill and every later
            // change go through the same update methods.
            m_e4StatisticRx.NotifyObjectChanged += new EventHandler(this.m_e4StatisticRx_NotifyObjectChanged);

            // Initial fill, which runs after base.Page_Load has supplied PageInfo.
            updateConfigurationRx((IE4ConfigurationRx)m_e4ConfigurationRx.InterfaceInstance);
            updateStatisticsRx((IE4StatisticRx)m_e4StatisticRx.InterfaceInstance);
        }

        /// <summary>
        /// Writes the chosen framing to the instrument; if the write fails with a COMException, the
        /// combo and shared controls are reloaded from the instrument so they show the framing it
        /// actually kept.
        /// </summary>
        protected override void m_cbFraming_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IE4ConfigurationRx typedConfigurationRx = (IE4ConfigurationRx)m_e4ConfigurationRx.InterfaceInstance;
            try
            {
                typedConfigurationRx.Framing = (EE4Framing)m_cbFraming.SelectedEnumValue;
            }
            catch (COMException)
            {
                updateConfigurationRx(typedConfigurationRx);
            }
        }

        /// <summary>
        /// Redraws the configuration part only while the page is not disposed; a
        /// NullReferenceException raised during the update is swallowed, so the notification then
        /// has no effect.
        /// </summary>
        private void m_e4ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if(!IsDisposed)
                    updateConfigurationRx((IE4ConfigurationRx)m_e4ConfigurationRx.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
                // didn't find a proper check for disposed
            }
        }

        /// <summary>
        /// Same guard as the configuration handler, but it redraws the statistics.
        /// </summary>
        private void m_e4StatisticRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if(!IsDisposed)
                    updateStatisticsRx((IE4StatisticRx)m_e4StatisticRx.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
                // didn't find a proper check for disposed
            }
        }

        /// <summary>
        /// Runs after the base strings are loaded and replaces the designer's fixed texts, such as
        /// "LOF" and "Spare Bits", with text from the SonetSdh translator.
        /// </summary>
        public override void LoadStrings()
        {
            base.LoadStrings();
            Ralsanex.Kernos.Globalization.Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

			this.m_lblFas.Text = translator.GetString("SonetSdh.Errors.E4.E4ErrorTypeFas");
			this.m_lblAlarmAnalysisLof.Text = translator.GetString("SonetSdh.Alarms.E4.E4AlarmTypeLof");
			this.m_lblAlarmAnalysisRai.Text = translator.GetString("SonetSdh.Alarms.E4.E4AlarmTypeRai");
			this.m_lblAlarmAnalysisAis.Text = translator.GetString("SonetSdh.Alarms.E4.E4AlarmTypeAis");
			this.m_gbSpareBits.Text = translator.GetString("SonetSdh.SpareBits");
			this.m_lblG751Bit141516.Text = translator.GetString("SonetSdh.SpareBits.E4.G751Bit141516");
		}

    }
}
