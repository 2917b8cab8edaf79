/*
 * Shows and edits the receive-side settings and counters of one instrument object whose location
 * is given by this page's path, using two instrument interfaces requested with the suffixes
 * "Configuration" and "Statistic". Page_Load requests both interfaces, subscribes to their change
 * notifications and fills the controls once. After that, each notification refreshes the matching
 * part of the page. Committing a UPI or EXI combo selection writes it back to the instrument, and
 * the page re-reads the configuration if that write fails. Dispose unsubscribes and releases both
 * interfaces, so the interface fields hold live objects only between Page_Load and Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Derives from PageBase8100, which supplies m_bttnPanelConfig, m_SepTitle, PageInfo, Page_Load
	/// and setControlsStates used below.
	/// </summary>
	public class PageGfpFrameRx : PageBase8100
	{
		#region Private Control declaration
        protected SuiGroupBox8100 m_gbAlarmAnalysis;
        private SuiGroupBox8100 m_gbConfiguration;
        private SuiGroupBox8100 m_gbErrorAnalysis;
        private SuiComboBox8100 m_cbExi;
        private SuiComboBox8100 m_cbUpi;
        protected SuiLabel8100 m_lblAlarmAnalysisC;
        protected SuiLabel8100 m_lblAlarmAnalysisH;
        protected SuiLabel8100 m_lblAlarmAnalysisSeconds;
        private SuiLabel8100 m_lblChecCorr;
        private SuiLabel8100 m_lblChecUncorr;
        protected SuiLabel8100 m_lblDelta;
        private SuiLabel8100 m_lblErrorAnalysisC;
        private SuiLabel8100 m_lblErrorAnalysisH;
        private SuiLabel8100 m_lblErrorCount;
        private SuiLabel8100 m_lblErrorRate;
        private SuiLabel8100 m_lblErrorSeconds;
        protected SuiLabel8100 m_lblExi;
        protected SuiLabel8100 m_lblLfd;
        protected SuiLabel8100 m_lblUpi;
        private SuiLed8100 m_ledCurrentChecCorr;
        private SuiLed8100 m_ledCurrentChecUncorr;
        protected SuiLed8100 m_ledCurrentLfd;
        private SuiLed8100 m_ledHistoryChecCorr;
        private SuiLed8100 m_ledHistoryChecUncorr;
        protected SuiLed8100 m_ledHistoryLfd;
        private SuiTextBox8100 m_tbChecCorrCount;
        private SuiTextBox8100 m_tbChecCorrRate;
        private SuiTextBox8100 m_tbChecCorrSeconds;
        private SuiTextBox8100 m_tbChecUncorrCount;
        private SuiTextBox8100 m_tbChecUncorrRate;
        private SuiTextBox8100 m_tbChecUncorrSeconds;
        protected SuiTextBox8100 m_tbDelta;
        protected SuiTextBox8100 m_tbLfdSeconds;
		/// <summary>
		/// Configuration interface, null until Page_Load requests it; the event handlers and combo
		/// handlers cast its InterfaceInstance to IGfpConfigurationRx, and Dispose releases it.
		/// </summary>
		private InstrumentInterface m_gfpConfigurationRx;
		/// <summary>
		/// Statistic interface, requested in Page_Load and released in Dispose; its
		/// InterfaceInstance is cast to IGfpStatisticRx on every refresh.
		/// </summary>
		private InstrumentInterface m_gfpStatisticRx;
		#endregion
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; no instrument interface is bound until Page_Load runs.
		/// </summary>
		public PageGfpFrameRx()
		{
			InitializeComponent();
		}

		
		/// <summary>
		/// Passes the owning folder and the page's position to the base page, then builds the same
		/// controls as the parameterless constructor.
		/// </summary>
		public PageGfpFrameRx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}



		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Managed cleanup runs only on explicit disposal; interfaces are checked for null
			// because they exist only if Page_Load ran.
			if (disposing)
			{
                if (components != null)
                {
                    components.Dispose();
                }
                if (m_gfpConfigurationRx != null)
                {
                    // The handler is detached before Release so the released interface no longer
                    // holds a callback into this page.
                    m_gfpConfigurationRx.NotifyObjectChanged -= m_gfpConfigurationRx_NotifyObjectChanged;
                    InstrumentInterface.Release(m_gfpConfigurationRx);
                }
                if (m_gfpStatisticRx != null)
                {
                    m_gfpStatisticRx.NotifyObjectChanged -= m_gfpStatisticRx_NotifyObjectChanged;
                    InstrumentInterface.Release(m_gfpStatisticRx);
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
            this.m_gbAlarmAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_tbLfdSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblLfd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentLfd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryLfd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbConfiguration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_tbDelta = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblDelta = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblExi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbExi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblUpi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbUpi = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_gbErrorAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_tbChecCorrRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbChecCorrCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbChecCorrSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblChecCorr = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentChecCorr = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryChecCorr = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbChecUncorrRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbChecUncorrCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbChecUncorrSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblChecUncorr = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentChecUncorr = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryChecUncorr = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblErrorRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbConfiguration.SuspendLayout();
            this.m_gbErrorAnalysis.SuspendLayout();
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
            // m_gbAlarmAnalysis
            // 
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLfdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblLfd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLfd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLfd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(192, 20);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(196, 64);
            this.m_gbAlarmAnalysis.TabIndex = 2;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_tbLfdSeconds
            // 
            this.m_tbLfdSeconds.Location = new System.Drawing.Point(108, 32);
            this.m_tbLfdSeconds.Name = "m_tbLfdSeconds";
            this.m_tbLfdSeconds.ReadOnly = true;
            this.m_tbLfdSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbLfdSeconds.TabIndex = 6;
            this.m_tbLfdSeconds.TabStop = false;
            this.m_tbLfdSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisSeconds
            // 
            this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(108, 16);
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblAlarmAnalysisSeconds.TabIndex = 2;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // m_lblLfd
            // 
            this.m_lblLfd.Location = new System.Drawing.Point(52, 36);
            this.m_lblLfd.Name = "m_lblLfd";
            this.m_lblLfd.Size = new System.Drawing.Size(52, 16);
            this.m_lblLfd.TabIndex = 5;
            this.m_lblLfd.Text = "LFD";
            // 
            // m_ledCurrentLfd
            // 
            this.m_ledCurrentLfd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLfd.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ledCurrentLfd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentLfd.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNotAvailable;
            this.m_ledCurrentLfd.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentLfd.Name = "m_ledCurrentLfd";
            this.m_ledCurrentLfd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentLfd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLfd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLfd.TabIndex = 4;
            // 
            // m_ledHistoryLfd
            // 
            this.m_ledHistoryLfd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLfd.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ledHistoryLfd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryLfd.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNotAvailable;
            this.m_ledHistoryLfd.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryLfd.Name = "m_ledHistoryLfd";
            this.m_ledHistoryLfd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryLfd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLfd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLfd.TabIndex = 3;
            // 
            // m_lblAlarmAnalysisC
            // 
            this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 16);
            this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
            this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisC.TabIndex = 1;
            this.m_lblAlarmAnalysisC.Text = "C";
            // 
            // m_lblAlarmAnalysisH
            // 
            this.m_lblAlarmAnalysisH.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
            this.m_lblAlarmAnalysisH.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisH.TabIndex = 0;
            this.m_lblAlarmAnalysisH.Tag = "";
            this.m_lblAlarmAnalysisH.Text = "H";
            // 
            // m_gbConfiguration
            // 
            this.m_gbConfiguration.Controls.Add(this.m_tbDelta);
            this.m_gbConfiguration.Controls.Add(this.m_lblDelta);
            this.m_gbConfiguration.Controls.Add(this.m_lblExi);
            this.m_gbConfiguration.Controls.Add(this.m_cbExi);
            this.m_gbConfiguration.Controls.Add(this.m_lblUpi);
            this.m_gbConfiguration.Controls.Add(this.m_cbUpi);
            this.m_gbConfiguration.Location = new System.Drawing.Point(4, 20);
            this.m_gbConfiguration.Name = "m_gbConfiguration";
            this.m_gbConfiguration.Size = new System.Drawing.Size(184, 152);
            this.m_gbConfiguration.TabIndex = 1;
            this.m_gbConfiguration.TabStop = false;
            this.m_gbConfiguration.Text = "Configuration";
            // 
            // m_tbDelta
            // 
            this.m_tbDelta.Location = new System.Drawing.Point(12, 120);
            this.m_tbDelta.Name = "m_tbDelta";
            this.m_tbDelta.ReadOnly = true;
            this.m_tbDelta.Size = new System.Drawing.Size(56, 21);
            this.m_tbDelta.TabIndex = 5;
            this.m_tbDelta.TabStop = false;
            this.m_tbDelta.Text = "1";
            // 
            // m_lblDelta
            // 
            this.m_lblDelta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lblDelta.Location = new System.Drawing.Point(12, 104);
            this.m_lblDelta.Name = "m_lblDelta";
            this.m_lblDelta.Size = new System.Drawing.Size(56, 16);
            this.m_lblDelta.TabIndex = 4;
            this.m_lblDelta.Text = "Delta";
            // 
            // m_lblExi
            // 
            this.m_lblExi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lblExi.Location = new System.Drawing.Point(12, 60);
            this.m_lblExi.Name = "m_lblExi";
            this.m_lblExi.Size = new System.Drawing.Size(116, 16);
            this.m_lblExi.TabIndex = 2;
            this.m_lblExi.Text = "EXI";
            // 
            // m_cbExi
            // 
            this.m_cbExi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbExi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbExi.Enabled = false;
            this.m_cbExi.IntegralHeight = false;
            this.m_cbExi.ListItemHeight = 28;
            this.m_cbExi.Location = new System.Drawing.Point(12, 76);
            this.m_cbExi.Name = "m_cbExi";
            this.m_cbExi.SelectedIndexNoEvent = -1;
            this.m_cbExi.SettingElement = null;
            this.m_cbExi.Size = new System.Drawing.Size(164, 22);
            this.m_cbExi.TabIndex = 3;
            this.m_cbExi.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbExi.SelectionChangeCommitted += new System.EventHandler(this.m_cbExi_SelectionChangeCommitted);
            // 
            // m_lblUpi
            // 
            this.m_lblUpi.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lblUpi.Location = new System.Drawing.Point(12, 16);
            this.m_lblUpi.Name = "m_lblUpi";
            this.m_lblUpi.Size = new System.Drawing.Size(116, 16);
            this.m_lblUpi.TabIndex = 0;
            this.m_lblUpi.Text = "UPI";
            // 
            // m_cbUpi
            // 
            this.m_cbUpi.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.m_cbUpi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbUpi.Enabled = false;
            this.m_cbUpi.IntegralHeight = false;
            this.m_cbUpi.ListItemHeight = 28;
            this.m_cbUpi.Location = new System.Drawing.Point(12, 32);
            this.m_cbUpi.Name = "m_cbUpi";
            this.m_cbUpi.SelectedIndexNoEvent = -1;
            this.m_cbUpi.SettingElement = null;
            this.m_cbUpi.Size = new System.Drawing.Size(164, 22);
            this.m_cbUpi.TabIndex = 1;
            this.m_cbUpi.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbUpi.SelectionChangeCommitted += new System.EventHandler(this.m_cbUpi_SelectionChangeCommitted);
            // 
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbChecCorrRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbChecCorrCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbChecCorrSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblChecCorr);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentChecCorr);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryChecCorr);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbChecUncorrRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbChecUncorrCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbChecUncorrSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblChecUncorr);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentChecUncorr);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryChecUncorr);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
            this.m_gbErrorAnalysis.Location = new System.Drawing.Point(192, 88);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Size = new System.Drawing.Size(420, 84);
            this.m_gbErrorAnalysis.TabIndex = 3;
            this.m_gbErrorAnalysis.TabStop = false;
            this.m_gbErrorAnalysis.Text = "Error Analysis";
            // 
            // m_tbChecCorrRate
            // 
            this.m_tbChecCorrRate.Location = new System.Drawing.Point(332, 28);
            this.m_tbChecCorrRate.Name = "m_tbChecCorrRate";
            this.m_tbChecCorrRate.ReadOnly = true;
            this.m_tbChecCorrRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbChecCorrRate.TabIndex = 2;
            this.m_tbChecCorrRate.TabStop = false;
            this.m_tbChecCorrRate.Text = "";
            // 
            // m_tbChecCorrCount
            // 
            this.m_tbChecCorrCount.Location = new System.Drawing.Point(248, 28);
            this.m_tbChecCorrCount.Name = "m_tbChecCorrCount";
            this.m_tbChecCorrCount.ReadOnly = true;
            this.m_tbChecCorrCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbChecCorrCount.TabIndex = 1;
            this.m_tbChecCorrCount.TabStop = false;
            this.m_tbChecCorrCount.Text = "";
            // 
            // m_tbChecCorrSeconds
            // 
            this.m_tbChecCorrSeconds.Location = new System.Drawing.Point(164, 28);
            this.m_tbChecCorrSeconds.Name = "m_tbChecCorrSeconds";
            this.m_tbChecCorrSeconds.ReadOnly = true;
            this.m_tbChecCorrSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbChecCorrSeconds.TabIndex = 0;
            this.m_tbChecCorrSeconds.TabStop = false;
            this.m_tbChecCorrSeconds.Text = "";
            // 
            // m_lblChecCorr
            // 
            this.m_lblChecCorr.Location = new System.Drawing.Point(52, 32);
            this.m_lblChecCorr.Name = "m_lblChecCorr";
            this.m_lblChecCorr.Size = new System.Drawing.Size(108, 16);
            this.m_lblChecCorr.TabIndex = 60;
            this.m_lblChecCorr.Text = "cHEC Correctable";
            // 
            // m_ledCurrentChecCorr
            // 
            this.m_ledCurrentChecCorr.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentChecCorr.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ledCurrentChecCorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentChecCorr.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNotAvailable;
            this.m_ledCurrentChecCorr.Location = new System.Drawing.Point(32, 32);
            this.m_ledCurrentChecCorr.Name = "m_ledCurrentChecCorr";
            this.m_ledCurrentChecCorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentChecCorr.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentChecCorr.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentChecCorr.TabIndex = 59;
            // 
            // m_ledHistoryChecCorr
            // 
            this.m_ledHistoryChecCorr.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryChecCorr.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ledHistoryChecCorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryChecCorr.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNotAvailable;
            this.m_ledHistoryChecCorr.Location = new System.Drawing.Point(12, 32);
            this.m_ledHistoryChecCorr.Name = "m_ledHistoryChecCorr";
            this.m_ledHistoryChecCorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryChecCorr.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryChecCorr.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryChecCorr.TabIndex = 58;
            // 
            // m_tbChecUncorrRate
            // 
            this.m_tbChecUncorrRate.Location = new System.Drawing.Point(332, 52);
            this.m_tbChecUncorrRate.Name = "m_tbChecUncorrRate";
            this.m_tbChecUncorrRate.ReadOnly = true;
            this.m_tbChecUncorrRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbChecUncorrRate.TabIndex = 5;
            this.m_tbChecUncorrRate.TabStop = false;
            this.m_tbChecUncorrRate.Text = "";
            // 
            // m_tbChecUncorrCount
            // 
            this.m_tbChecUncorrCount.Location = new System.Drawing.Point(248, 52);
            this.m_tbChecUncorrCount.Name = "m_tbChecUncorrCount";
            this.m_tbChecUncorrCount.ReadOnly = true;
            this.m_tbChecUncorrCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbChecUncorrCount.TabIndex = 4;
            this.m_tbChecUncorrCount.TabStop = false;
            this.m_tbChecUncorrCount.Text = "";
            // 
            // m_tbChecUncorrSeconds
            // 
            this.m_tbChecUncorrSeconds.Location = new System.Drawing.Point(164, 52);
            this.m_tbChecUncorrSeconds.Name = "m_tbChecUncorrSeconds";
            this.m_tbChecUncorrSeconds.ReadOnly = true;
            this.m_tbChecUncorrSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbChecUncorrSeconds.TabIndex = 3;
            this.m_tbChecUncorrSeconds.TabStop = false;
            this.m_tbChecUncorrSeconds.Text = "";
            // 
            // m_lblChecUncorr
            // 
            this.m_lblChecUncorr.Location = new System.Drawing.Point(52, 56);
            this.m_lblChecUncorr.Name = "m_lblChecUncorr";
            this.m_lblChecUncorr.Size = new System.Drawing.Size(108, 16);
            this.m_lblChecUncorr.TabIndex = 54;
            this.m_lblChecUncorr.Text = "cHEC Uncorrectable";
            // 
            // m_ledCurrentChecUncorr
            // 
            this.m_ledCurrentChecUncorr.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentChecUncorr.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ledCurrentChecUncorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentChecUncorr.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNotAvailable;
            this.m_ledCurrentChecUncorr.Location = new System.Drawing.Point(32, 56);
            this.m_ledCurrentChecUncorr.Name = "m_ledCurrentChecUncorr";
            this.m_ledCurrentChecUncorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentChecUncorr.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentChecUncorr.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentChecUncorr.TabIndex = 53;
            // 
            // m_ledHistoryChecUncorr
            // 
            this.m_ledHistoryChecUncorr.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryChecUncorr.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_ledHistoryChecUncorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryChecUncorr.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNotAvailable;
            this.m_ledHistoryChecUncorr.Location = new System.Drawing.Point(12, 56);
            this.m_ledHistoryChecUncorr.Name = "m_ledHistoryChecUncorr";
            this.m_ledHistoryChecUncorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryChecUncorr.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryChecUncorr.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryChecUncorr.TabIndex = 52;
            // 
            // m_lblErrorRate
            // 
            this.m_lblErrorRate.Location = new System.Drawing.Point(332, 12);
            this.m_lblErrorRate.Name = "m_lblErrorRate";
            this.m_lblErrorRate.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorRate.TabIndex = 26;
            this.m_lblErrorRate.Text = "Rate";
            // 
            // m_lblErrorCount
            // 
            this.m_lblErrorCount.Location = new System.Drawing.Point(248, 12);
            this.m_lblErrorCount.Name = "m_lblErrorCount";
            this.m_lblErrorCount.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorCount.TabIndex = 24;
            this.m_lblErrorCount.Text = "Count";
            // 
            // m_lblErrorSeconds
            // 
            this.m_lblErrorSeconds.Location = new System.Drawing.Point(164, 12);
            this.m_lblErrorSeconds.Name = "m_lblErrorSeconds";
            this.m_lblErrorSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorSeconds.TabIndex = 22;
            this.m_lblErrorSeconds.Text = "Seconds";
            // 
            // m_lblErrorAnalysisC
            // 
            this.m_lblErrorAnalysisC.Location = new System.Drawing.Point(32, 16);
            this.m_lblErrorAnalysisC.Name = "m_lblErrorAnalysisC";
            this.m_lblErrorAnalysisC.Size = new System.Drawing.Size(16, 16);
            this.m_lblErrorAnalysisC.TabIndex = 18;
            this.m_lblErrorAnalysisC.Text = "C";
            // 
            // m_lblErrorAnalysisH
            // 
            this.m_lblErrorAnalysisH.Location = new System.Drawing.Point(12, 16);
            this.m_lblErrorAnalysisH.Name = "m_lblErrorAnalysisH";
            this.m_lblErrorAnalysisH.Size = new System.Drawing.Size(16, 16);
            this.m_lblErrorAnalysisH.TabIndex = 16;
            this.m_lblErrorAnalysisH.Tag = "";
            this.m_lblErrorAnalysisH.Text = "H";
            // 
            // PageGfpFrameRx
            // 
            this.Controls.Add(this.m_gbErrorAnalysis);
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbConfiguration);
            this.Name = "PageGfpFrameRx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.m_gbConfiguration.ResumeLayout(false);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Overrides
		/// <summary>
		/// The base load runs first because PageInfo.PagePath, used to build both interface paths,
		/// comes from the base page.
		/// </summary>
		protected override void  Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);


			//keep my interfaces
			m_gfpConfigurationRx = InstrumentInterface.Request(((Application8100)Design.Sui.SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_gfpStatisticRx = InstrumentInterface.Request(((Application8100)Design.Sui.SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");

			//react on instrument changed
            m_gfpConfigurationRx.NotifyObjectChanged += m_gfpConfigurationRx_NotifyObjectChanged;
            // Both handlers are attached before the initial fill below, which reads the current
            // values directly instead of waiting for a first notification.
            m_gfpStatisticRx.NotifyObjectChanged += m_gfpStatisticRx_NotifyObjectChanged;


			//initialize the data
            updateConfiguration((IGfpConfigurationRx)m_gfpConfigurationRx.InterfaceInstance);
            updateStatistic((IGfpStatisticRx)m_gfpStatisticRx.InterfaceInstance);
		}
		#endregion

		#region Private methods

        /// <summary>
        /// Refills both combos from the lists the instrument currently offers, translating each
        /// enum value through the SONET/SDH translator under the given key prefix. Because it runs
        /// on every configuration change, the item lists always reflect the instrument's latest set
        /// of choices.
        /// </summary>
        private void loadConfiguration(IGfpConfigurationRx configuration)
        {
            IGfpCdfUpiList upiList = configuration.GetAvailableCdfUpis();
            m_cbUpi.FillFromList(upiList, typeof(EGfpCdfUpi), ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Global.CdfUpi");

            IGfpExiList exiList = configuration.GetAvailableExtensionModes();
            m_cbExi.FillFromList(exiList, typeof(EGfpExi), ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Global.Exi");
        }

        /// <summary>
        /// Selects the instrument's current EXI and UPI values and applies each member's object
        /// state to its combo and label. The member names passed to GetMemberState must match the
        /// instrument's member names exactly.
        /// </summary>
        private void setConfiguration(IGfpConfigurationRx configuration)
        {
            m_cbExi.SelectedEnumValue = configuration.ExtensionMode;
            EObjectState ExiState = configuration.GetMemberState("ExtensionMode");
            setControlsStates(ExiState, m_cbExi, m_lblExi);

            m_cbUpi.SelectedEnumValue = configuration.CdfUpi;
            EObjectState UpiState = configuration.GetMemberState("CdfUpi");
            setControlsStates(UpiState, m_cbUpi, m_lblUpi);
        }

        /// <summary>
        /// Copies one alarm (LFD) and two errors (cHEC correctable and uncorrectable) into their
        /// rows. For each row it writes the seconds, count and rate text and both LED states, then
        /// applies that member's object state to every control in the row, label included.
        /// </summary>
        private void setStatistic(IGfpStatisticRx statistic)
        {
            IAlarm AlarmLfd = statistic.GetAlarm(EGfpAlarmTypeRx.eLFD);
            m_tbLfdSeconds.Text = AlarmLfd.AlarmedSeconds.ToString();
            m_ledCurrentLfd.LedState = AlarmLfd.CurrentState;
            m_ledHistoryLfd.LedState = AlarmLfd.HistoryState;
            EObjectState AlarmLfdState = statistic.GetMemberState("AlarmLfd");
            setControlsStates(AlarmLfdState, m_tbLfdSeconds, m_ledCurrentLfd, m_ledHistoryLfd, m_lblLfd);

            IError CHecCorrectable = statistic.GetError(EGfpErrorTypeRx.eErrorCHecCorrectable);
            // The count goes through CountFormatInfo built on the protocol translator, so its text
            // follows that translator rather than the default number format; the rate uses the
            // shared exponential receive format.
            m_tbChecCorrCount.Text = String.Format(new CountFormatInfo(Design.Sui.SuiBase.Instance.ProtocolTranslator), "{0}", CHecCorrectable.Count); ;
            m_tbChecCorrRate.Text = CHecCorrectable.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbChecCorrSeconds.Text = CHecCorrectable.ErroredSeconds.ToString();
            m_ledCurrentChecCorr.LedState = CHecCorrectable.CurrentState;
            m_ledHistoryChecCorr.LedState = CHecCorrectable.HistoryState;
            EObjectState ErrorCHecCorrectableState = statistic.GetMemberState("ErrorCHecCorrectable");
            setControlsStates(ErrorCHecCorrectableState, m_tbChecCorrCount, m_tbChecCorrRate, m_tbChecCorrSeconds,
                m_ledCurrentChecCorr, m_ledHistoryChecCorr, m_lblChecCorr);

            IError CHecUncorrectable = statistic.GetError(EGfpErrorTypeRx.eErrorCHecUncorrectable);
            m_tbChecUncorrCount.Text = String.Format(new CountFormatInfo(Design.Sui.SuiBase.Instance.ProtocolTranslator), "{0}", CHecUncorrectable.Count); ;
            m_tbChecUncorrRate.Text = CHecUncorrectable.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbChecUncorrSeconds.Text = CHecUncorrectable.ErroredSeconds.ToString();
            m_ledCurrentChecUncorr.LedState = CHecUncorrectable.CurrentState;
            m_ledHistoryChecUncorr.LedState = CHecUncorrectable.HistoryState;
            EObjectState ErrorCHecUncorrectableState = statistic.GetMemberState("ErrorCHecUncorrectable");
            setControlsStates(ErrorCHecUncorrectableState, m_tbChecUncorrCount, m_tbChecUncorrRate, m_tbChecUncorrSeconds,
                m_ledCurrentChecUncorr, m_ledHistoryChecUncorr, m_lblChecUncorr);

        }

        /// <summary>
        /// Loading before setting matters: the selection is made against the freshly filled item
        /// list, so a value the instrument just added is already present when it is selected.
        /// </summary>
        private void updateConfiguration(IGfpConfigurationRx configuration)
        {
            loadConfiguration(configuration);
            setConfiguration(configuration);
        }

        /// <summary>
        /// The statistic has no list to reload, so a refresh is only the copy into the controls.
        /// </summary>
        private void updateStatistic(IGfpStatisticRx statistic)
        {
            setStatistic(statistic);
        }
		#endregion

		#region Events
		/// <summary>
		/// Notifications may arrive after the page is gone, so IsDisposed stops any control update
		/// on a disposed page.
		/// </summary>
		private void m_gfpConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
        {
			try
			{
				if (!IsDisposed)
				{
					updateConfiguration((IGfpConfigurationRx)m_gfpConfigurationRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{ // raised if event is comming later, when instrument is already disposed
			  // however, this must be catch because dispose cannot remove event when called from 8100 side.
			}
        }

        /// <summary>
        /// Same guard as the configuration handler, but refreshes only the statistic rows.
        /// </summary>
        private void m_gfpStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
        {
			try
			{
				if (!IsDisposed)
				{
				    updateStatistic((IGfpStatisticRx)m_gfpStatisticRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{ // raised if event is comming later, when instrument is already disposed
			  // however, this must be catch because dispose cannot remove event when called from 8100 side.
			}
        }

        /// <summary>
        /// Fires only when the user commits a choice, not for selections set in code. The chosen
        /// enum value is written straight to the instrument.
        /// </summary>
        private void m_cbUpi_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IGfpConfigurationRx configuration = (IGfpConfigurationRx)m_gfpConfigurationRx.InterfaceInstance;

            try
            {
                configuration.CdfUpi = (EGfpCdfUpi)m_cbUpi.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // When the instrument rejects the value with a COMException, the combo is rebuilt
                // and reselected from the instrument, so it shows the value actually in effect
                // rather than the rejected one.
                updateConfiguration(configuration);
            }
        }

        /// <summary>
        /// Same write-back pattern as the UPI combo, applied to the extension mode.
        /// </summary>
        private void m_cbExi_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IGfpConfigurationRx configuration = (IGfpConfigurationRx)m_gfpConfigurationRx.InterfaceInstance;

            try
            {
                configuration.ExtensionMode = (EGfpExi)m_cbExi.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateConfiguration(configuration);
            }
        }
		#endregion

		/// <summary>
		/// Replaces the designer's fixed captions with translated text. Shared captions such as the
		/// group titles, C, H, Seconds, Count and Rate use the general protocol translator.
		/// GFP-specific names use the SONET/SDH translator. Both C/H header pairs read the same
		/// keys, so they always match.
		/// </summary>
		public override void LoadStrings()
		{
			m_gbAlarmAnalysis.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
			m_gbConfiguration.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
			m_gbErrorAnalysis.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.ErrorAnalysis");
			m_lblAlarmAnalysisC.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
			m_lblAlarmAnalysisH.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
			m_lblAlarmAnalysisSeconds.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
			m_lblChecCorr.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.ChecCorr");
			m_lblChecUncorr.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.ChecUncorr");
			m_lblDelta.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.Delta");
			m_lblErrorAnalysisC.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
			m_lblErrorAnalysisH.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
			m_lblErrorCount.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
			m_lblErrorRate.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			m_lblErrorSeconds.Text = Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
			m_lblExi.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
			m_lblLfd.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Lfd");
			m_lblUpi.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
		}

	}
}
