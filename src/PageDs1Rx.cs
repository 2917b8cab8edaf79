/*
 * Shows the receive-side settings and live statistics of a DS1 signal from an instrument, and lets
 * the user change the framing. Page_Load requests a configuration interface and a statistics
 * interface under the page's path, subscribes to their change events and fills the page once.
 * Later events refresh either the framing list or the alarm and error rows. Each row shows
 * seconds, current and history LEDs, plus count and rate for errors, and is enabled as a whole
 * from its member state. Dispose detaches both handlers and then releases both interfaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// The base page supplies the configuration, alarm and error group boxes, the framing combo and
	/// the column labels that InitializeComponent only renames and reorders here.
	/// </summary>
	public class PageDs1Rx: PageDsnPdhRx
	{
		#region Test Section

		#region Controls

		/// <summary>
		/// Each alarm row has a current LED, a history LED, a label and a read-only seconds box;
		/// the error rows below add count and rate boxes.
		/// </summary>
		private SuiLed8100					m_ledCurrentOof;
		private SuiLed8100					m_ledHistoryOof;
		private SuiTextBox8100				m_tbOofSeconds;
		private SuiLed8100					m_ledCurrentRai;
		private SuiLed8100					m_ledHistoryRai;
		private SuiTextBox8100				m_tbRaiSeconds;
        private SuiLabel8100                m_lblAlarmAnalysisOof;
        private SuiLabel8100                m_lblAlarmAnalysisRai;
		private SuiLed8100					m_ledCurrentAis;
		private SuiLed8100					m_ledHistoryAis;
        private SuiLabel8100                m_lblAlarmAnalysisAis;
        private SuiTextBox8100              m_tbFramingBitRate;
        private SuiTextBox8100              m_tbFramingBitCount;
        private SuiTextBox8100              m_tbCrc6Rate;
        private SuiTextBox8100              m_tbCrc6Count;
        private SuiLed8100                  m_ledHistoryCrc6;
        private SuiLed8100                  m_ledCurrentCrc6;
        private SuiLabel8100                m_lblFramingBit;
        private SuiTextBox8100              m_tbFramingBitSeconds;
        private SuiLed8100                  m_ledHistoryFramingBit;
        private SuiLed8100                  m_ledCurrentFramingBit;
        private SuiLabel8100                m_lblCrc6;
        private SuiTextBox8100              m_tbCrc6Seconds;
        private SuiTextBox8100              m_tbAisSeconds;

		#endregion

		#endregion

		#region Designer Generated

		/// <summary>
		/// Both interfaces stay null until Page_Load requests them, which is why Dispose tests each
		/// one before using it.
		/// </summary>
		private InstrumentInterface m_ds1ConfigurationRx;
		private InstrumentInterface m_ds1StatisticRx;


		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls; the page is bound to the instrument later, in Page_Load.
		/// </summary>
		public PageDs1Rx(TopFolder topFolderInstance, uint PagePosIndex) : base (topFolderInstance, PagePosIndex)
		{
            InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // Handlers are removed before each interface is released, so the release itself is not
            // followed by a refresh through this page.
            if( disposing )
            {
			    if (components != null) 
			    {
				    components.Dispose();
			    }

			    if (m_ds1ConfigurationRx != null)
				    m_ds1ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_ds1ConfigurationRx_NotifyObjectChanged);
			    if (m_ds1StatisticRx != null)
				    m_ds1StatisticRx.NotifyObjectChanged -= new EventHandler(m_ds1StatisticRx_NotifyObjectChanged);
			    if (m_ds1ConfigurationRx != null)
				    InstrumentInterface.Release(m_ds1ConfigurationRx);
			    if (m_ds1StatisticRx != null)
				    InstrumentInterface.Release(m_ds1StatisticRx);
            }
			// Runs on both paths, including finalization, where disposing is false and the
			// instrument objects are left alone.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_ledCurrentOof = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryOof = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbFramingBitRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbFramingBitCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbOofSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisOof = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentRai = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryRai = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbCrc6Rate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbCrc6Count = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbRaiSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisRai = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentAis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryAis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisAis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledHistoryCrc6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentCrc6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblFramingBit = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbFramingBitSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_ledHistoryFramingBit = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentFramingBit = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblCrc6 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbCrc6Seconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbAisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_gbConfiguration.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbConfiguration
            // 
            this.m_gbConfiguration.Name = "m_gbConfiguration";
            this.m_gbConfiguration.TabIndex = 0;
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
            this.m_lblErrorAnalysisC.TabIndex = 1;
            // 
            // m_lblErrorAnalysisH
            // 
            this.m_lblErrorAnalysisH.Name = "m_lblErrorAnalysisH";
            this.m_lblErrorAnalysisH.TabIndex = 0;
            // 
            // m_gbAlarmAnalysis
            // 
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbAisSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRai);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRai);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisOof);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbOofSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisAis);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryOof);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentOof);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentAis);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryAis);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRai);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRaiSeconds);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(212, 112);
            this.m_gbAlarmAnalysis.TabIndex = 2;
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbRaiSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisRai, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryAis, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentAis, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentOof, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryOof, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisAis, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbOofSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisOof, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledCurrentRai, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_ledHistoryRai, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_tbAisSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisSeconds, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisH, 0);
            this.m_gbAlarmAnalysis.Controls.SetChildIndex(this.m_lblAlarmAnalysisC, 0);
            // 
            // m_lblAlarmAnalysisC
            // 
            this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
            this.m_lblAlarmAnalysisC.TabIndex = 1;
            // 
            // m_lblAlarmAnalysisH
            // 
            this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
            this.m_lblAlarmAnalysisH.TabIndex = 0;
            // 
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryCrc6);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentCrc6);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblFramingBit);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbFramingBitSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryFramingBit);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentFramingBit);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblCrc6);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbCrc6Seconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbCrc6Rate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbCrc6Count);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbFramingBitRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbFramingBitCount);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Size = new System.Drawing.Size(404, 88);
            this.m_gbErrorAnalysis.TabIndex = 1;
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisH, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisC, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisSeconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisCount, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblErrorAnalysisRate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFramingBitCount, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFramingBitRate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbCrc6Count, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbCrc6Rate, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbCrc6Seconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblCrc6, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledCurrentFramingBit, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledHistoryFramingBit, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_tbFramingBitSeconds, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_lblFramingBit, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledCurrentCrc6, 0);
            this.m_gbErrorAnalysis.Controls.SetChildIndex(this.m_ledHistoryCrc6, 0);
            // 
            // m_lblAlarmAnalysisSeconds
            // 
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.TabIndex = 2;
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
            // m_ledCurrentOof
            // 
            this.m_ledCurrentOof.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentOof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentOof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledCurrentOof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledCurrentOof.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentOof.Name = "m_ledCurrentOof";
            this.m_ledCurrentOof.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledCurrentOof.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentOof.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentOof.TabIndex = 4;
            // 
            // m_ledHistoryOof
            // 
            this.m_ledHistoryOof.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryOof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryOof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledHistoryOof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledHistoryOof.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryOof.Name = "m_ledHistoryOof";
            this.m_ledHistoryOof.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledHistoryOof.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryOof.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryOof.TabIndex = 3;
            // 
            // m_tbFramingBitRate
            // 
            this.m_tbFramingBitRate.Location = new System.Drawing.Point(316, 32);
            this.m_tbFramingBitRate.Name = "m_tbFramingBitRate";
            this.m_tbFramingBitRate.ReadOnly = true;
            this.m_tbFramingBitRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbFramingBitRate.TabIndex = 7;
            this.m_tbFramingBitRate.TabStop = false;
            this.m_tbFramingBitRate.Text = "";
            // 
            // m_tbFramingBitCount
            // 
            this.m_tbFramingBitCount.Location = new System.Drawing.Point(232, 32);
            this.m_tbFramingBitCount.Name = "m_tbFramingBitCount";
            this.m_tbFramingBitCount.ReadOnly = true;
            this.m_tbFramingBitCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbFramingBitCount.TabIndex = 6;
            this.m_tbFramingBitCount.TabStop = false;
            this.m_tbFramingBitCount.Text = "";
            // 
            // m_tbOofSeconds
            // 
            this.m_tbOofSeconds.Location = new System.Drawing.Point(124, 32);
            this.m_tbOofSeconds.Name = "m_tbOofSeconds";
            this.m_tbOofSeconds.ReadOnly = true;
            this.m_tbOofSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbOofSeconds.TabIndex = 6;
            this.m_tbOofSeconds.TabStop = false;
            this.m_tbOofSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisOof
            // 
            this.m_lblAlarmAnalysisOof.Location = new System.Drawing.Point(52, 36);
            this.m_lblAlarmAnalysisOof.Name = "m_lblAlarmAnalysisOof";
            this.m_lblAlarmAnalysisOof.Size = new System.Drawing.Size(68, 16);
            this.m_lblAlarmAnalysisOof.TabIndex = 5;
            this.m_lblAlarmAnalysisOof.Text = "OOF";
            // 
            // m_ledCurrentRai
            // 
            this.m_ledCurrentRai.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledCurrentRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledCurrentRai.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentRai.Name = "m_ledCurrentRai";
            this.m_ledCurrentRai.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledCurrentRai.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentRai.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentRai.TabIndex = 8;
            // 
            // m_ledHistoryRai
            // 
            this.m_ledHistoryRai.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledHistoryRai.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledHistoryRai.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryRai.Name = "m_ledHistoryRai";
            this.m_ledHistoryRai.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledHistoryRai.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRai.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRai.TabIndex = 7;
            // 
            // m_tbCrc6Rate
            // 
            this.m_tbCrc6Rate.Location = new System.Drawing.Point(316, 56);
            this.m_tbCrc6Rate.Name = "m_tbCrc6Rate";
            this.m_tbCrc6Rate.ReadOnly = true;
            this.m_tbCrc6Rate.Size = new System.Drawing.Size(80, 21);
            this.m_tbCrc6Rate.TabIndex = 13;
            this.m_tbCrc6Rate.TabStop = false;
            this.m_tbCrc6Rate.Text = "";
            // 
            // m_tbCrc6Count
            // 
            this.m_tbCrc6Count.Location = new System.Drawing.Point(232, 56);
            this.m_tbCrc6Count.Name = "m_tbCrc6Count";
            this.m_tbCrc6Count.ReadOnly = true;
            this.m_tbCrc6Count.Size = new System.Drawing.Size(80, 21);
            this.m_tbCrc6Count.TabIndex = 12;
            this.m_tbCrc6Count.TabStop = false;
            this.m_tbCrc6Count.Text = "";
            // 
            // m_tbRaiSeconds
            // 
            this.m_tbRaiSeconds.Location = new System.Drawing.Point(124, 56);
            this.m_tbRaiSeconds.Name = "m_tbRaiSeconds";
            this.m_tbRaiSeconds.ReadOnly = true;
            this.m_tbRaiSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbRaiSeconds.TabIndex = 10;
            this.m_tbRaiSeconds.TabStop = false;
            this.m_tbRaiSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisRai
            // 
            this.m_lblAlarmAnalysisRai.Location = new System.Drawing.Point(52, 60);
            this.m_lblAlarmAnalysisRai.Name = "m_lblAlarmAnalysisRai";
            this.m_lblAlarmAnalysisRai.Size = new System.Drawing.Size(68, 16);
            this.m_lblAlarmAnalysisRai.TabIndex = 9;
            this.m_lblAlarmAnalysisRai.Text = "RAI";
            // 
            // m_ledCurrentAis
            // 
            this.m_ledCurrentAis.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledCurrentAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledCurrentAis.Location = new System.Drawing.Point(32, 84);
            this.m_ledCurrentAis.Name = "m_ledCurrentAis";
            this.m_ledCurrentAis.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledCurrentAis.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentAis.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentAis.TabIndex = 12;
            // 
            // m_ledHistoryAis
            // 
            this.m_ledHistoryAis.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledHistoryAis.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledHistoryAis.Location = new System.Drawing.Point(12, 84);
            this.m_ledHistoryAis.Name = "m_ledHistoryAis";
            this.m_ledHistoryAis.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledHistoryAis.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryAis.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryAis.TabIndex = 11;
            // 
            // m_lblAlarmAnalysisAis
            // 
            this.m_lblAlarmAnalysisAis.Location = new System.Drawing.Point(52, 84);
            this.m_lblAlarmAnalysisAis.Name = "m_lblAlarmAnalysisAis";
            this.m_lblAlarmAnalysisAis.Size = new System.Drawing.Size(68, 16);
            this.m_lblAlarmAnalysisAis.TabIndex = 13;
            this.m_lblAlarmAnalysisAis.Text = "AIS";
            // 
            // m_ledHistoryCrc6
            // 
            this.m_ledHistoryCrc6.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryCrc6.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryCrc6.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledHistoryCrc6.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledHistoryCrc6.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryCrc6.Name = "m_ledHistoryCrc6";
            this.m_ledHistoryCrc6.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledHistoryCrc6.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryCrc6.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryCrc6.TabIndex = 8;
            // 
            // m_ledCurrentCrc6
            // 
            this.m_ledCurrentCrc6.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentCrc6.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentCrc6.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledCurrentCrc6.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledCurrentCrc6.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentCrc6.Name = "m_ledCurrentCrc6";
            this.m_ledCurrentCrc6.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledCurrentCrc6.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentCrc6.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentCrc6.TabIndex = 9;
            // 
            // m_lblFramingBit
            // 
            this.m_lblFramingBit.Location = new System.Drawing.Point(52, 36);
            this.m_lblFramingBit.Name = "m_lblFramingBit";
            this.m_lblFramingBit.Size = new System.Drawing.Size(96, 16);
            this.m_lblFramingBit.TabIndex = 4;
            this.m_lblFramingBit.Text = "Framing Bit";
            // 
            // m_tbFramingBitSeconds
            // 
            this.m_tbFramingBitSeconds.Location = new System.Drawing.Point(148, 32);
            this.m_tbFramingBitSeconds.Name = "m_tbFramingBitSeconds";
            this.m_tbFramingBitSeconds.ReadOnly = true;
            this.m_tbFramingBitSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbFramingBitSeconds.TabIndex = 5;
            this.m_tbFramingBitSeconds.TabStop = false;
            this.m_tbFramingBitSeconds.Text = "";
            // 
            // m_ledHistoryFramingBit
            // 
            this.m_ledHistoryFramingBit.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryFramingBit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryFramingBit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledHistoryFramingBit.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledHistoryFramingBit.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryFramingBit.Name = "m_ledHistoryFramingBit";
            this.m_ledHistoryFramingBit.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledHistoryFramingBit.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryFramingBit.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryFramingBit.TabIndex = 2;
            // 
            // m_ledCurrentFramingBit
            // 
            this.m_ledCurrentFramingBit.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentFramingBit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentFramingBit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.LedShapeCircle;
            this.m_ledCurrentFramingBit.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmStateInactive;
            this.m_ledCurrentFramingBit.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentFramingBit.Name = "m_ledCurrentFramingBit";
            this.m_ledCurrentFramingBit.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.m_ledCurrentFramingBit.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentFramingBit.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentFramingBit.TabIndex = 3;
            // 
            // m_lblCrc6
            // 
            this.m_lblCrc6.Location = new System.Drawing.Point(52, 60);
            this.m_lblCrc6.Name = "m_lblCrc6";
            this.m_lblCrc6.Size = new System.Drawing.Size(96, 16);
            this.m_lblCrc6.TabIndex = 10;
            this.m_lblCrc6.Text = "CRC-6";
            // 
            // m_tbCrc6Seconds
            // 
            this.m_tbCrc6Seconds.Location = new System.Drawing.Point(148, 56);
            this.m_tbCrc6Seconds.Name = "m_tbCrc6Seconds";
            this.m_tbCrc6Seconds.ReadOnly = true;
            this.m_tbCrc6Seconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbCrc6Seconds.TabIndex = 11;
            this.m_tbCrc6Seconds.TabStop = false;
            this.m_tbCrc6Seconds.Text = "";
            // 
            // m_tbAisSeconds
            // 
            this.m_tbAisSeconds.Location = new System.Drawing.Point(124, 80);
            this.m_tbAisSeconds.Name = "m_tbAisSeconds";
            this.m_tbAisSeconds.ReadOnly = true;
            this.m_tbAisSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbAisSeconds.TabIndex = 14;
            this.m_tbAisSeconds.TabStop = false;
            this.m_tbAisSeconds.Text = "";
            // 
            // PageDs1Rx
            // 
            this.Name = "PageDs1Rx";
            this.m_gbConfiguration.ResumeLayout(false);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#endregion

		#region User Defined

		/// <summary>
		/// Lists only the framings the instrument reports as available, and shows each EDs1Framing
		/// value by its translated key under "SonetSdh.Framing.Ds1".
		/// </summary>
		private void loadConfigurationRx(IDs1ConfigurationRx configRx)
		{
			IFramingList framingList = configRx.GetAvailableFramings();
			m_cbFraming.FillFromList(framingList, typeof(EDs1Framing), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.Ds1");
		}

		/// <summary>
		/// updateConfigurationRx calls this after loadConfigurationRx, so the combo already holds
		/// the offered framings when the current one is selected.
		/// </summary>
		private void setConfigurationRx(IDs1ConfigurationRx configRx)
		{
			m_cbFraming.SelectedEnumValue = configRx.Framing;
			setConfigurationCommonControlsStates(configRx);
		}

		/// <summary>
		/// Copies each alarm's seconds and LED states, then each error's count, rate, seconds and
		/// LED states. It then enables or disables every row as a whole, using the state of the
		/// member named by string.
		/// </summary>
		private void setStatisticRx(IDs1StatisticRx statisticRx)
		{
            IAlarm alarm = null;
			
			alarm = statisticRx.GetAlarm(EDs1AlarmType.Ds1AlarmTypeAis);
			m_tbAisSeconds.Text = alarm.AlarmedSeconds.ToString();
			m_ledCurrentAis.LedState = alarm.CurrentState;
			m_ledHistoryAis.LedState = alarm.HistoryState;

			alarm = statisticRx.GetAlarm(EDs1AlarmType.Ds1AlarmTypeOof);
			m_tbOofSeconds.Text = alarm.AlarmedSeconds.ToString();
			m_ledCurrentOof.LedState = alarm.CurrentState;
			m_ledHistoryOof.LedState = alarm.HistoryState;

			alarm = statisticRx.GetAlarm(EDs1AlarmType.Ds1AlarmTypeRai);
			m_tbRaiSeconds.Text = alarm.AlarmedSeconds.ToString();
			m_ledCurrentRai.LedState = alarm.CurrentState;
			m_ledHistoryRai.LedState = alarm.HistoryState;

            IError error = null;

			// Crc6
			error = statisticRx.GetError(EDs1ErrorType.Ds1ErrorTypeCrc6);
            // The count goes through CountFormatInfo built on the protocol translator instead of a
            // plain ToString, unlike the seconds boxes.
            m_tbCrc6Count.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", error.Count);
			m_tbCrc6Rate.Text = error.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbCrc6Seconds.Text = error.ErroredSeconds.ToString();
			m_ledCurrentCrc6.LedState = error.CurrentState;
			m_ledHistoryCrc6.LedState = error.HistoryState;

			// Framing Bit
            error = statisticRx.GetError(EDs1ErrorType.Ds1ErrorTypeFBit);
            m_tbFramingBitCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", error.Count);
			m_tbFramingBitRate.Text = error.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbFramingBitSeconds.Text = error.ErroredSeconds.ToString();
			m_ledCurrentFramingBit.LedState = error.CurrentState;
			m_ledHistoryFramingBit.LedState = error.HistoryState;

            // State
			setControlsStates(
				statisticRx.GetMemberState("AlarmAis"),
				new ISuiControl8100[] { m_lblAlarmAnalysisAis, m_ledCurrentAis, m_ledHistoryAis, m_tbAisSeconds});
			// The member names passed here are plain strings, so each one must match the
			// statistics object's member name or that row gets the wrong state.
			setControlsStates(
				statisticRx.GetMemberState("AlarmRai"),
				new ISuiControl8100[] { m_lblAlarmAnalysisRai, m_ledCurrentRai, m_ledHistoryRai, m_tbRaiSeconds});
			setControlsStates(
				statisticRx.GetMemberState("AlarmOof"),
                new ISuiControl8100[] { m_lblAlarmAnalysisOof, m_ledCurrentOof, m_ledHistoryOof, m_tbOofSeconds});

			// Error rows also include their count and rate boxes, so all six controls change state
			// together.
			setControlsStates(
				statisticRx.GetMemberState("ErrorFBit"),
				new ISuiControl8100[] { m_lblFramingBit, m_ledCurrentFramingBit, m_ledHistoryFramingBit,
										  m_tbFramingBitCount, m_tbFramingBitRate, m_tbFramingBitSeconds});
			setControlsStates(
				statisticRx.GetMemberState("ErrorCrc6"),
				new ISuiControl8100[] { m_lblCrc6, m_ledCurrentCrc6, m_ledHistoryCrc6,
										  m_tbCrc6Count, m_tbCrc6Rate, m_tbCrc6Seconds});
		}

		/// <summary>
		/// Used on first load, on every configuration change event and after a rejected write, so
		/// the list and the selection both come from the instrument.
		/// </summary>
		private void updateConfigurationRx(IDs1ConfigurationRx configRx)
		{
			loadConfigurationRx(configRx);
			setConfigurationRx(configRx);
		}

		private void updateStatisticsRx(IDs1StatisticRx statisticRx)
		{
			setStatisticRx(statisticRx);
		}

		/// <summary>
		/// The base load runs first. Handlers are attached before the first fill, so a change that
		/// arrives during the fill is still delivered.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			m_ds1ConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_ds1StatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");

			m_ds1ConfigurationRx.NotifyObjectChanged += new EventHandler(m_ds1ConfigurationRx_NotifyObjectChanged);
			m_ds1StatisticRx.NotifyObjectChanged += new EventHandler(m_ds1StatisticRx_NotifyObjectChanged);

			updateConfigurationRx((IDs1ConfigurationRx)m_ds1ConfigurationRx.InterfaceInstance);
            updateStatisticsRx((IDs1StatisticRx)m_ds1StatisticRx.InterfaceInstance);
		}

		/// <summary>
		/// Writes the chosen framing to the instrument. If the write throws a COMException, the
		/// combo is reloaded so it shows the framing still in effect. Other exceptions are not
		/// caught here.
		/// </summary>
		protected override void m_cbFraming_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IDs1ConfigurationRx configRx = (IDs1ConfigurationRx)m_ds1ConfigurationRx.InterfaceInstance;
			try
			{
				configRx.Framing = (EDs1Framing)m_cbFraming.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateConfigurationRx(configRx);
			}
		}

		private void m_ds1ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Events can still arrive after the page is disposed. The check skips them, and a
				// NullReferenceException during the refresh ends the handler without an update.
				if (!this.IsDisposed)
				{
					updateConfigurationRx((IDs1ConfigurationRx)m_ds1ConfigurationRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException) {}
		}

		private void m_ds1StatisticRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
				{
					updateStatisticsRx((IDs1StatisticRx)m_ds1StatisticRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException) {}
		}

		/// <summary>
		/// Replaces the designer's fixed row texts, such as "OOF" or "CRC-6", with strings from the
		/// SONET/SDH translator. It runs after the base strings are loaded.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();

			Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

			m_lblFramingBit.Text = translator.GetString("SonetSdh.Errors.Ds1.Ds1ErrorTypeFBit");
			m_lblCrc6.Text = translator.GetString("SonetSdh.Errors.Ds1.Ds1ErrorTypeCrc6");
			m_lblAlarmAnalysisOof.Text = translator.GetString("SonetSdh.Alarms.Ds1.Ds1AlarmTypeOof");
			m_lblAlarmAnalysisRai.Text = translator.GetString("SonetSdh.Alarms.Ds1.Ds1AlarmTypeRai");			
			m_lblAlarmAnalysisAis.Text = translator.GetString("SonetSdh.Alarms.Ds1.Ds1AlarmTypeAis");
		}

		#endregion
	}
}
