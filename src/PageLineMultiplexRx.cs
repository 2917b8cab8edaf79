/*
 * Shows receive-side statistics for a multiplex section: two alarm rows and two error rows, each
 * with a current LED, a history LED and a seconds box, with the error rows also showing a count
 * and a rate. Page_Load requests an instrument interface at the page path plus "MsStatistic",
 * subscribes to its change notification and fills the controls once. Each later notification
 * refills them through updateStatisticRx and setStatisticRx. LoadStrings sets the translated
 * captions and picks SONET-specific keys when the page path is not SDH. Dispose detaches the
 * handler and releases the interface.
 */
using System;
using System.ComponentModel;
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
	/// <summary>
	/// Summary description for PageLineMultiplexRx.
	/// </summary>
	public partial class PageLineMultiplexRx : PageBase8100
	{
		// Statistic Alarms/Errors Analysis -----------------
        protected SuiGroupBox8100 m_gbErrorAnalysis;
        protected SuiLabel8100    m_lblErrorAnalysisRate;
        protected SuiLabel8100    m_lblErrorAnalysisCount;
        protected SuiLabel8100    m_lblErrorAnalysisSeconds;
        protected SuiLabel8100    m_lblErrorAnalysisC;
        protected SuiLabel8100    m_lblErrorAnalysisH;

        protected SuiGroupBox8100 m_gbAlarmAnalysis;
        protected SuiLabel8100    m_lblAlarmAnalysisC;
        protected SuiLabel8100    m_lblAlarmAnalysisH;
        protected SuiLabel8100    m_lblAlarmAnalysisSeconds;
        private SuiLabel8100      m_lblB2;
        private SuiTextBox8100    m_tbB2Seconds;
        /// <summary>
        /// In both group boxes, the history LEDs sit at x=12 under the "H" heading and the current
        /// LEDs sit at x=32 under the "C" heading.
        /// </summary>
        private SuiLed8100        m_ledHistoryB2;
        private SuiLed8100        m_ledCurrentB2;
        private SuiTextBox8100    m_tbB2Rate;
        private SuiTextBox8100    m_tbB2Count;
        private SuiLed8100        m_ledHistoryRdiL;
        private SuiLed8100        m_ledCurrentRdiL;
        private SuiLabel8100      m_lblAlarmAnalysisAisL;
        private SuiTextBox8100    m_tbAisLSeconds;
        private SuiLed8100        m_ledHistoryAisL;
        private SuiLed8100        m_ledCurrentAisL;
        private SuiLabel8100      m_lblAlarmAnalysisRdiL;
        private SuiTextBox8100    m_tbRdiLSeconds;
        private SuiLabel8100      m_lblReiL;
        private SuiTextBox8100    m_tbReiLSeconds;
        private SuiLed8100        m_ledHistoryReiL;
        private SuiLed8100        m_ledCurrentReiL;
        private SuiTextBox8100    m_tbReiLRate;
        private SuiTextBox8100    m_tbReiLCount;

		/// <summary>
		/// Stays null until Page_Load runs, so Dispose checks it before detaching and releasing.
		/// </summary>
		private InstrumentInterface m_msStatisticRx = null;

		private System.ComponentModel.Container components = null;

		#region Construction
		/// <summary>
		/// Takes no folder or page position and calls the base constructor implicitly, so PageInfo
		/// and the instrument path are set only by the other constructor.
		/// </summary>
		public PageLineMultiplexRx()
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		public PageLineMultiplexRx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Form Designer.
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose(); 
				}
				// The handler is removed before Release so that no further change notification is
				// routed to this page through the returned interface.
				if (m_msStatisticRx != null)
				{
					m_msStatisticRx.NotifyObjectChanged -= new System.EventHandler(m_msStatisticRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_msStatisticRx);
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
            this.m_gbErrorAnalysis = new SuiGroupBox8100();
            this.m_lblReiL = new SuiLabel8100();
            this.m_tbReiLSeconds = new SuiTextBox8100();
            this.m_ledHistoryReiL = new SuiLed8100();
            this.m_ledCurrentReiL = new SuiLed8100();
            this.m_tbReiLRate = new SuiTextBox8100();
            this.m_tbReiLCount = new SuiTextBox8100();
            this.m_lblB2 = new SuiLabel8100();
            this.m_tbB2Seconds = new SuiTextBox8100();
            this.m_ledHistoryB2 = new SuiLed8100();
            this.m_ledCurrentB2 = new SuiLed8100();
            this.m_tbB2Rate = new SuiTextBox8100();
            this.m_tbB2Count = new SuiTextBox8100();
            this.m_lblErrorAnalysisRate = new SuiLabel8100();
            this.m_lblErrorAnalysisCount = new SuiLabel8100();
            this.m_lblErrorAnalysisSeconds = new SuiLabel8100();
            this.m_lblErrorAnalysisC = new SuiLabel8100();
            this.m_lblErrorAnalysisH = new SuiLabel8100();
            this.m_gbAlarmAnalysis = new SuiGroupBox8100();
            this.m_ledHistoryRdiL = new SuiLed8100();
            this.m_ledCurrentRdiL = new SuiLed8100();
            this.m_lblAlarmAnalysisAisL = new SuiLabel8100();
            this.m_tbAisLSeconds = new SuiTextBox8100();
            this.m_ledHistoryAisL = new SuiLed8100();
            this.m_ledCurrentAisL = new SuiLed8100();
            this.m_lblAlarmAnalysisRdiL = new SuiLabel8100();
            this.m_tbRdiLSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisC = new SuiLabel8100();
            this.m_lblAlarmAnalysisH = new SuiLabel8100();
            this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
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
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblReiL);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiLSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryReiL);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentReiL);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiLRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiLCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblB2);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbB2Seconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryB2);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentB2);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbB2Rate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbB2Count);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
            this.m_gbErrorAnalysis.Location = new System.Drawing.Point(4, 24);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Size = new System.Drawing.Size(404, 88);
            this.m_gbErrorAnalysis.TabIndex = 7;
            this.m_gbErrorAnalysis.TabStop = false;
            this.m_gbErrorAnalysis.Text = "Error Analysis";
            // 
            // m_lblReiL
            // 
            this.m_lblReiL.Location = new System.Drawing.Point(52, 60);
            this.m_lblReiL.Name = "m_lblReiL";
            this.m_lblReiL.Size = new System.Drawing.Size(96, 16);
            this.m_lblReiL.TabIndex = 60;
            this.m_lblReiL.Text = "REI-L";
            // 
            // m_tbReiLSeconds
            // 
            this.m_tbReiLSeconds.Location = new System.Drawing.Point(148, 56);
            this.m_tbReiLSeconds.Name = "m_tbReiLSeconds";
            this.m_tbReiLSeconds.ReadOnly = true;
            this.m_tbReiLSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiLSeconds.TabIndex = 61;
            this.m_tbReiLSeconds.TabStop = false;
            this.m_tbReiLSeconds.Text = "";
            // 
            // m_ledHistoryReiL
            // 
            this.m_ledHistoryReiL.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryReiL.LedBorder = BorderStyle.Fixed3D;
            this.m_ledHistoryReiL.LedShape = XLedShape.Rectangular;
            this.m_ledHistoryReiL.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryReiL.Name = "m_ledHistoryReiL";
            this.m_ledHistoryReiL.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledHistoryReiL.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryReiL.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryReiL.TabIndex = 62;
            // 
            // m_ledCurrentReiL
            // 
            this.m_ledCurrentReiL.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentReiL.LedBorder = BorderStyle.Fixed3D;
            this.m_ledCurrentReiL.LedShape = XLedShape.Rectangular;
            this.m_ledCurrentReiL.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentReiL.Name = "m_ledCurrentReiL";
            this.m_ledCurrentReiL.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledCurrentReiL.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentReiL.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentReiL.TabIndex = 63;
            // 
            // m_tbReiLRate
            // 
            this.m_tbReiLRate.Location = new System.Drawing.Point(316, 56);
            this.m_tbReiLRate.Name = "m_tbReiLRate";
            this.m_tbReiLRate.ReadOnly = true;
            this.m_tbReiLRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiLRate.TabIndex = 59;
            this.m_tbReiLRate.TabStop = false;
            this.m_tbReiLRate.Text = "";
            // 
            // m_tbReiLCount
            // 
            this.m_tbReiLCount.Location = new System.Drawing.Point(232, 56);
            this.m_tbReiLCount.Name = "m_tbReiLCount";
            this.m_tbReiLCount.ReadOnly = true;
            this.m_tbReiLCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiLCount.TabIndex = 58;
            this.m_tbReiLCount.TabStop = false;
            this.m_tbReiLCount.Text = "";
            // 
            // m_lblB2
            // 
            this.m_lblB2.Location = new System.Drawing.Point(52, 36);
            this.m_lblB2.Name = "m_lblB2";
            this.m_lblB2.Size = new System.Drawing.Size(96, 16);
            this.m_lblB2.TabIndex = 54;
            this.m_lblB2.Text = "B2";
            // 
            // m_tbB2Seconds
            // 
            this.m_tbB2Seconds.Location = new System.Drawing.Point(148, 32);
            this.m_tbB2Seconds.Name = "m_tbB2Seconds";
            this.m_tbB2Seconds.ReadOnly = true;
            this.m_tbB2Seconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbB2Seconds.TabIndex = 55;
            this.m_tbB2Seconds.TabStop = false;
            this.m_tbB2Seconds.Text = "";
            // 
            // m_ledHistoryB2
            // 
            this.m_ledHistoryB2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryB2.LedBorder = BorderStyle.Fixed3D;
            this.m_ledHistoryB2.LedShape = XLedShape.Rectangular;
            this.m_ledHistoryB2.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryB2.Name = "m_ledHistoryB2";
            this.m_ledHistoryB2.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledHistoryB2.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryB2.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryB2.TabIndex = 56;
            // 
            // m_ledCurrentB2
            // 
            this.m_ledCurrentB2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentB2.LedBorder = BorderStyle.Fixed3D;
            this.m_ledCurrentB2.LedShape = XLedShape.Rectangular;
            this.m_ledCurrentB2.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentB2.Name = "m_ledCurrentB2";
            this.m_ledCurrentB2.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledCurrentB2.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentB2.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentB2.TabIndex = 57;
            // 
            // m_tbB2Rate
            // 
            this.m_tbB2Rate.Location = new System.Drawing.Point(316, 32);
            this.m_tbB2Rate.Name = "m_tbB2Rate";
            this.m_tbB2Rate.ReadOnly = true;
            this.m_tbB2Rate.Size = new System.Drawing.Size(80, 21);
            this.m_tbB2Rate.TabIndex = 53;
            this.m_tbB2Rate.TabStop = false;
            this.m_tbB2Rate.Text = "";
            // 
            // m_tbB2Count
            // 
            this.m_tbB2Count.Location = new System.Drawing.Point(232, 32);
            this.m_tbB2Count.Name = "m_tbB2Count";
            this.m_tbB2Count.ReadOnly = true;
            this.m_tbB2Count.Size = new System.Drawing.Size(80, 21);
            this.m_tbB2Count.TabIndex = 52;
            this.m_tbB2Count.TabStop = false;
            this.m_tbB2Count.Text = "";
            // 
            // m_lblErrorAnalysisRate
            // 
            this.m_lblErrorAnalysisRate.Location = new System.Drawing.Point(316, 16);
            this.m_lblErrorAnalysisRate.Name = "m_lblErrorAnalysisRate";
            this.m_lblErrorAnalysisRate.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorAnalysisRate.TabIndex = 26;
            this.m_lblErrorAnalysisRate.Text = "Rate";
            // 
            // m_lblErrorAnalysisCount
            // 
            this.m_lblErrorAnalysisCount.Location = new System.Drawing.Point(232, 16);
            this.m_lblErrorAnalysisCount.Name = "m_lblErrorAnalysisCount";
            this.m_lblErrorAnalysisCount.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorAnalysisCount.TabIndex = 24;
            this.m_lblErrorAnalysisCount.Text = "Count";
            // 
            // m_lblErrorAnalysisSeconds
            // 
            this.m_lblErrorAnalysisSeconds.Location = new System.Drawing.Point(148, 16);
            this.m_lblErrorAnalysisSeconds.Name = "m_lblErrorAnalysisSeconds";
            this.m_lblErrorAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblErrorAnalysisSeconds.TabIndex = 22;
            this.m_lblErrorAnalysisSeconds.Text = "Seconds";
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
            // m_gbAlarmAnalysis
            // 
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRdiL);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRdiL);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisAisL);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbAisLSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryAisL);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentAisL);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRdiL);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRdiLSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(412, 24);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(212, 88);
            this.m_gbAlarmAnalysis.TabIndex = 25;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_ledHistoryRdiL
            // 
            this.m_ledHistoryRdiL.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryRdiL.LedBorder = BorderStyle.Fixed3D;
            this.m_ledHistoryRdiL.LedShape = XLedShape.Rectangular;
            this.m_ledHistoryRdiL.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryRdiL.Name = "m_ledHistoryRdiL";
            this.m_ledHistoryRdiL.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledHistoryRdiL.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRdiL.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRdiL.TabIndex = 54;
            // 
            // m_ledCurrentRdiL
            // 
            this.m_ledCurrentRdiL.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentRdiL.LedBorder = BorderStyle.Fixed3D;
            this.m_ledCurrentRdiL.LedShape = XLedShape.Rectangular;
            this.m_ledCurrentRdiL.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentRdiL.Name = "m_ledCurrentRdiL";
            this.m_ledCurrentRdiL.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledCurrentRdiL.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentRdiL.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentRdiL.TabIndex = 55;
            // 
            // m_lblAlarmAnalysisAisL
            // 
            this.m_lblAlarmAnalysisAisL.Location = new System.Drawing.Point(52, 36);
            this.m_lblAlarmAnalysisAisL.Name = "m_lblAlarmAnalysisAisL";
            this.m_lblAlarmAnalysisAisL.Size = new System.Drawing.Size(68, 16);
            this.m_lblAlarmAnalysisAisL.TabIndex = 48;
            this.m_lblAlarmAnalysisAisL.Text = "AIS-L";
            // 
            // m_tbAisLSeconds
            // 
            this.m_tbAisLSeconds.Location = new System.Drawing.Point(124, 32);
            this.m_tbAisLSeconds.Name = "m_tbAisLSeconds";
            this.m_tbAisLSeconds.ReadOnly = true;
            this.m_tbAisLSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbAisLSeconds.TabIndex = 49;
            this.m_tbAisLSeconds.TabStop = false;
            this.m_tbAisLSeconds.Text = "";
            // 
            // m_ledHistoryAisL
            // 
            this.m_ledHistoryAisL.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryAisL.LedBorder = BorderStyle.Fixed3D;
            this.m_ledHistoryAisL.LedShape = XLedShape.Rectangular;
            this.m_ledHistoryAisL.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryAisL.Name = "m_ledHistoryAisL";
            this.m_ledHistoryAisL.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledHistoryAisL.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryAisL.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryAisL.TabIndex = 50;
            // 
            // m_ledCurrentAisL
            // 
            this.m_ledCurrentAisL.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentAisL.LedBorder = BorderStyle.Fixed3D;
            this.m_ledCurrentAisL.LedShape = XLedShape.Rectangular;
            this.m_ledCurrentAisL.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentAisL.Name = "m_ledCurrentAisL";
            this.m_ledCurrentAisL.OffColor = System.Drawing.Color.FromArgb((System.Byte)(64), (System.Byte)(64), (System.Byte)(64));
            this.m_ledCurrentAisL.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentAisL.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentAisL.TabIndex = 51;
            // 
            // m_lblAlarmAnalysisRdiL
            // 
            this.m_lblAlarmAnalysisRdiL.Location = new System.Drawing.Point(52, 60);
            this.m_lblAlarmAnalysisRdiL.Name = "m_lblAlarmAnalysisRdiL";
            this.m_lblAlarmAnalysisRdiL.Size = new System.Drawing.Size(68, 16);
            this.m_lblAlarmAnalysisRdiL.TabIndex = 52;
            this.m_lblAlarmAnalysisRdiL.Text = "RDI-L";
            // 
            // m_tbRdiLSeconds
            // 
            this.m_tbRdiLSeconds.Location = new System.Drawing.Point(124, 56);
            this.m_tbRdiLSeconds.Name = "m_tbRdiLSeconds";
            this.m_tbRdiLSeconds.ReadOnly = true;
            this.m_tbRdiLSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbRdiLSeconds.TabIndex = 53;
            this.m_tbRdiLSeconds.TabStop = false;
            this.m_tbRdiLSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisC
            // 
            this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 16);
            this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
            this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisC.TabIndex = 31;
            this.m_lblAlarmAnalysisC.Text = "C";
            // 
            // m_lblAlarmAnalysisH
            // 
            this.m_lblAlarmAnalysisH.Location = new System.Drawing.Point(12, 16);
            this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
            this.m_lblAlarmAnalysisH.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisH.TabIndex = 30;
            this.m_lblAlarmAnalysisH.Tag = "";
            this.m_lblAlarmAnalysisH.Text = "H";
            // 
            // m_lblAlarmAnalysisSeconds
            // 
            this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(124, 16);
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblAlarmAnalysisSeconds.TabIndex = 22;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // PageLineMultiplexRx
            // 
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbErrorAnalysis);
            this.Name = "PageLineMultiplexRx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		#region Event Processing
		/// <summary>
		/// Works through the alarms first (AIS, RDI) and then the errors (B2, REI), writing each
		/// value into its controls. After each item it passes that item's member state and controls
		/// to setControlsStates. The member names "AlarmAis", "AlarmRdi", "ErrorB2" and "ErrorRei"
		/// must match what statsRx reports.
		/// </summary>
		private void setStatisticRx(IMultiplexSectionStatisticRx statsRx)
		{
			IAlarm alarm;
			IError error;

			//
			// ALARM ANALYSIS
			//
			alarm = statsRx.GetAlarm(EMultiplexSectionAlarmType.MsAlarmTypeAis);
			// Alarmed seconds use the default ToString, so they display as plain integers with no
			// localized grouping.
			m_tbAisLSeconds.Text = alarm.AlarmedSeconds.ToString();
			m_ledCurrentAisL.LedState = alarm.CurrentState;
			m_ledHistoryAisL.LedState = alarm.HistoryState;

			EObjectState objectState = statsRx.GetMemberState("AlarmAis");
            setControlsStates(objectState, 
				m_tbAisLSeconds,
				m_ledCurrentAisL, m_ledHistoryAisL, m_lblAlarmAnalysisAisL);

			alarm = statsRx.GetAlarm(EMultiplexSectionAlarmType.MsAlarmTypeRdi);
			m_tbRdiLSeconds.Text = alarm.AlarmedSeconds.ToString();
			m_ledCurrentRdiL.LedState = alarm.CurrentState;
			m_ledHistoryRdiL.LedState = alarm.HistoryState;

			objectState = statsRx.GetMemberState("AlarmRdi");
            setControlsStates(objectState, 
				m_tbRdiLSeconds,
				m_ledCurrentRdiL, m_ledHistoryRdiL, m_lblAlarmAnalysisRdiL);

			//
			// ERROR ANALYSIS
			//
            error		   = statsRx.GetError(EMultiplexSectionErrorType.MsErrorTypeB2);
            // A new CountFormatInfo built from the protocol translator formats the count on every
            // update. The rate instead uses the shared exponential format string.
            m_tbB2Count.Text    = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", error.Count);
			m_tbB2Rate.Text    = error.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbB2Seconds.Text = error.ErroredSeconds.ToString();
			m_ledCurrentB2.LedState  = error.CurrentState;
			m_ledHistoryB2.LedState  = error.HistoryState;

            objectState = statsRx.GetMemberState("ErrorB2");
            setControlsStates(objectState, 
				m_tbB2Count, m_tbB2Rate, m_tbB2Seconds, 
				m_ledCurrentB2, m_ledHistoryB2, m_lblB2);

            error = statsRx.GetError(EMultiplexSectionErrorType.MsErrorTypeRei);
            m_tbReiLCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", error.Count);
            m_tbReiLRate.Text = error.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbReiLSeconds.Text = error.ErroredSeconds.ToString();
			m_ledCurrentReiL.LedState = error.CurrentState;
			m_ledHistoryReiL.LedState = error.HistoryState;

			objectState = statsRx.GetMemberState("ErrorRei");
            setControlsStates(objectState, 
				m_tbReiLCount, m_tbReiLRate, m_tbReiLSeconds, 
				m_ledCurrentReiL, m_ledHistoryReiL, m_lblReiL);

		}

		/// <summary>
		/// Page_Load and the change notification both go through this single entry point, so both
		/// paths refresh the page the same way.
		/// </summary>
		private void updateStatisticRx(IMultiplexSectionStatisticRx statsRx)
		{
			setStatisticRx(statsRx);
		}

		private void m_msStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Notifications can still arrive after the page is disposed, so this check skips
				// writing to dead controls. The catch below swallows a null reference, for example
				// an absent InterfaceInstance, and leaves the controls unchanged.
				if (!IsDisposed)
					updateStatisticRx((IMultiplexSectionStatisticRx)m_msStatisticRx.InterfaceInstance);
			}
			catch (NullReferenceException) {}
		}

		#endregion Event Processing


		#region Public Methods

		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load(sender, e);

			// The statistic object's path is the page path with "MsStatistic" appended. The cast
			// fails with InvalidCastException if the running application is not an
			// Application8100.
			m_msStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, (PageInfo.PagePath + "MsStatistic"));
			// The handler is subscribed before the first manual update, so changes that happen
			// after the subscription are picked up.
			m_msStatisticRx.NotifyObjectChanged += new EventHandler(m_msStatisticRx_NotifyObjectChanged);

			// This performs the initial fill, so the controls show data before any change
			// notification arrives.
			updateStatisticRx((IMultiplexSectionStatisticRx)m_msStatisticRx.InterfaceInstance);
		}

        public override void LoadStrings()
		{
			// Define which translator to make use of
            Translator protocolTranslator = SuiBase.Instance.ProtocolTranslator;
            // The protocol translator supplies the generic headings, and the SONET/SDH translator
            // supplies the signal names for each row.
            Translator sonetSdhTranslator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

            m_gbErrorAnalysis.Text = protocolTranslator.GetString("Protocol.Statistics.ErrorAnalysis");
            m_lblErrorAnalysisRate.Text = protocolTranslator.GetString("Protocol.Common.Rate");
            m_lblErrorAnalysisCount.Text = protocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblErrorAnalysisSeconds.Text = protocolTranslator.GetString("Protocol.Statistics.Seconds");
            // The "C" and "H" keys are the same in both group boxes, so changing one translation
            // changes both columns.
            m_lblErrorAnalysisC.Text = protocolTranslator.GetString("Protocol.Statistics.C");
            m_lblErrorAnalysisH.Text = protocolTranslator.GetString("Protocol.Statistics.H");

            m_gbAlarmAnalysis.Text = protocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
            m_lblAlarmAnalysisC.Text = protocolTranslator.GetString("Protocol.Statistics.C");
            m_lblAlarmAnalysisH.Text = protocolTranslator.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisSeconds.Text = protocolTranslator.GetString("Protocol.Statistics.Seconds");

            // Ste path for SDH or SONET alarms/errors
            StringBuilder alarmPath = new StringBuilder("SonetSdh.Alarms.MultiplexSection.");
            StringBuilder errorPath = new StringBuilder("SonetSdh.Errors.MultiplexSection.");

            // An SDH page looks up "SonetSdh.Alarms.MultiplexSection.MultSectionAlarmTypeAis". Any
            // other page looks up
            // "SonetSdh.Alarms.MultiplexSection.Sonet.MultSectionAlarmTypeAis", and the error keys
            // follow the same pattern.
            if (!DataPathBuilder.IsSdh(PageInfo.PagePath))
            {
                alarmPath.Append("Sonet.");
                errorPath.Append("Sonet.");
            }

            // Statistic
            m_lblAlarmAnalysisAisL.Text = sonetSdhTranslator.GetString(alarmPath.ToString() + "MultSectionAlarmTypeAis");
            m_lblAlarmAnalysisRdiL.Text = sonetSdhTranslator.GetString(alarmPath.ToString() + "MultSectionAlarmTypeRdi");
            m_lblReiL.Text = sonetSdhTranslator.GetString(errorPath.ToString() + "MultSectionErrorTypeRei");
            m_lblB2.Text = sonetSdhTranslator.GetString(errorPath.ToString() + "MultSectionErrorTypeB2");
		}

		#endregion Public Methods
	}
}
