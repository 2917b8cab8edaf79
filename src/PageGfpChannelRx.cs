/*
 * Displays the receive-side GFP channel configuration, alarm seconds and error statistics of one
 * instrument, and lets the user change the CID and two FCS check boxes. Page_Load requests three
 * InstrumentInterface handles by path, subscribes to each handle's NotifyObjectChanged event and
 * paints all three groups once. Each notification then repaints only its own group through a
 * matching update/set pair. User edits are written straight to the configuration object, and a
 * COMException from that write either marks the dialog entry invalid or repaints the configuration
 * from the instrument. Dispose detaches the handlers and then releases the handles.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Kernos.UI.VirtualKeyboard;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageGfpChannelRx.
	/// </summary>
	public class PageGfpChannelRx : PageBase8100
	{
		/// <summary>
		/// The alarm-analysis group and all its children are protected, so derived pages can reach
		/// them. The configuration and error-analysis controls are private.
		/// </summary>
		protected SuiGroupBox8100	m_gbAlarmAnalysis;
		private SuiGroupBox8100		m_gbConfiguration;
		private SuiGroupBox8100		m_gbErrorAnalysis;
		private SuiCheckBox8100		m_chkCdfFcs;
		private SuiCheckBox8100		m_chkCmfFcs;
		protected SuiLabel8100		m_lblAlarmAnalysisC;
		protected SuiLabel8100		m_lblAlarmAnalysisH;
		protected SuiLabel8100		m_lblAlarmAnalysisSeconds;
		private SuiLabel8100		m_lblBitErrorCount;
		private SuiLabel8100		m_lblBitErrorSeconds;
		private SuiLabel8100		m_lblBitErrorRate;
		private SuiLabel8100		m_lblCid;
		private SuiLabel8100		m_lblEhecCorr;
		private SuiLabel8100		m_lblEhecUncorr;
		private SuiLabel8100		m_lblErrorAnalysisC;
		private SuiLabel8100		m_lblErrorAnalysisH;
		protected SuiLabel8100		m_lblLocs;
		protected SuiLabel8100		m_lblOtherCmf;
		private SuiLabel8100		m_lblPfcs;
		private SuiLabel8100		m_lblThecCorr;
		private SuiLabel8100		m_lblThecUncorr;
		/// <summary>
		/// LEDs come in Current/History pairs. The set methods copy an error's or alarm's
		/// CurrentState and HistoryState into them.
		/// </summary>
		private SuiLed8100			m_ledCurrentEhecCorr;
		private SuiLed8100			m_ledCurrentEhecUncorr;
		protected SuiLed8100		m_ledCurrentLocs;
		private SuiLed8100			m_ledCurrentPfcs;
		private SuiLed8100			m_ledCurrentThecCorr;
		private SuiLed8100			m_ledCurrentThecUncorr;
		private SuiLed8100			m_ledHistoryEhecCorr;
		private SuiLed8100			m_ledHistoryEhecUncorr;
		protected SuiLed8100		m_ledHistoryLocs;
		private SuiLed8100			m_ledHistoryPfcs;
		private SuiLed8100			m_ledHistoryThecCorr;
		private SuiLed8100			m_ledHistoryThecUncorr;
		/// <summary>
		/// This is the only input control. The designer marks it read-only, and the CID value is
		/// committed by the validation callback that setVirtualKeyboardsConfiguration attaches.
		/// </summary>
		private SuiInputTextBox8100	m_tbCid;
		/// <summary>
		/// Error rows use Seconds, Count and Rate boxes, which the set methods fill from
		/// ErroredSeconds, Count and Rate.
		/// </summary>
		private SuiTextBox8100		m_tbEhecCorrCount;
		private SuiTextBox8100		m_tbEhecCorrRate;
		private SuiTextBox8100		m_tbEhecCorrSeconds;
		private SuiTextBox8100		m_tbEhecUncorrCount;
		private SuiTextBox8100		m_tbEhecUncorrRate;
		private SuiTextBox8100		m_tbEhecUncorrSeconds;
		protected SuiTextBox8100	m_tbLocsSeconds;
		protected SuiTextBox8100	m_tbOtherCmfSeconds;
		private SuiTextBox8100		m_tbPfcsCount;
		private SuiTextBox8100		m_tbPfcsRate;
		private SuiTextBox8100		m_tbPfcsSeconds;
		private SuiTextBox8100		m_tbThecCorrCount;
		private SuiTextBox8100		m_tbThecCorrRate;
		private SuiTextBox8100		m_tbThecCorrSeconds;
		private SuiTextBox8100		m_tbThecUncorrCount;
		private SuiTextBox8100		m_tbThecUncorrRate;
		private SuiTextBox8100		m_tbThecUncorrSeconds;
		/// <summary>
		/// Handle to the channel configuration object. It is null until Page_Load requests it, and
		/// Dispose releases it.
		/// </summary>
		private InstrumentInterface	m_GfpChannelConfigurationRx;
		/// <summary>
		/// Handle to the channel statistic object, which supplies the alarm rows and the two
		/// correctable error rows.
		/// </summary>
		private InstrumentInterface	m_GfpChannelStatisticRx;
		/// <summary>
		/// Handle to the statistic object that supplies the uncorrectable and pFCS rows. Its path
		/// is built differently from the other two handles.
		/// </summary>
		private InstrumentInterface	m_gfpStatisticRx;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only and passes nothing to the base page.
		/// </summary>
		public PageGfpChannelRx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// The folder and position go to the base page, but no instrument object is requested until
		/// Page_Load.
		/// </summary>
		public PageGfpChannelRx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// When disposing is false, none of the handles are touched and only the base cleanup
			// runs.
			if (disposing)
			{
				// Clean up any components being used.
				if (components != null)
				{
					components.Dispose();
				}

				// Handlers are detached before Release so that a notification arriving during or
				// after release cannot call into a page that is being torn down. These fields are
				// only set in Page_Load, so a page that never loaded skips them here.
				if (m_GfpChannelConfigurationRx != null)
					m_GfpChannelConfigurationRx.NotifyObjectChanged -= new System.EventHandler(this.m_GfpChannelConfigurationRx_NotifyObjectChanged);
				if (m_GfpChannelStatisticRx != null)
					m_GfpChannelStatisticRx.NotifyObjectChanged -= new System.EventHandler(this.m_GfpChannelStatisticRx_NotifyObjectChanged);
				if (m_gfpStatisticRx != null)
					m_gfpStatisticRx.NotifyObjectChanged -= new System.EventHandler(this.m_gfpStatisticRx_NotifyObjectChanged);

				if (m_GfpChannelConfigurationRx != null)
					InstrumentInterface.Release(m_GfpChannelConfigurationRx);
				if (m_GfpChannelStatisticRx != null)
					InstrumentInterface.Release(m_GfpChannelStatisticRx);
				if (m_gfpStatisticRx != null)
					InstrumentInterface.Release(m_gfpStatisticRx);
			}
			// Base cleanup runs only after this page has released its instrument handles.
			base.Dispose(disposing);
		}
		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbAlarmAnalysis = new SuiGroupBox8100();
			this.m_tbOtherCmfSeconds = new SuiTextBox8100();
			this.m_lblOtherCmf = new SuiLabel8100();
			this.m_tbLocsSeconds = new SuiTextBox8100();
			this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
			this.m_lblLocs = new SuiLabel8100();
			this.m_ledCurrentLocs = new SuiLed8100();
			this.m_ledHistoryLocs = new SuiLed8100();
			this.m_lblAlarmAnalysisC = new SuiLabel8100();
			this.m_lblAlarmAnalysisH = new SuiLabel8100();
			this.m_gbConfiguration = new SuiGroupBox8100();
			this.m_chkCdfFcs = new SuiCheckBox8100();
			this.m_chkCmfFcs = new SuiCheckBox8100();
			this.m_lblCid = new SuiLabel8100();
			this.m_tbCid = new SuiInputTextBox8100();
			this.m_gbErrorAnalysis = new SuiGroupBox8100();
			this.m_tbThecCorrRate = new SuiTextBox8100();
			this.m_tbThecCorrCount = new SuiTextBox8100();
			this.m_tbThecCorrSeconds = new SuiTextBox8100();
			this.m_lblThecCorr = new SuiLabel8100();
			this.m_ledCurrentThecCorr = new SuiLed8100();
			this.m_ledHistoryThecCorr = new SuiLed8100();
			this.m_tbEhecUncorrRate = new SuiTextBox8100();
			this.m_tbEhecUncorrCount = new SuiTextBox8100();
			this.m_tbEhecUncorrSeconds = new SuiTextBox8100();
			this.m_lblEhecUncorr = new SuiLabel8100();
			this.m_ledCurrentEhecUncorr = new SuiLed8100();
			this.m_ledHistoryEhecUncorr = new SuiLed8100();
			this.m_tbPfcsRate = new SuiTextBox8100();
			this.m_tbPfcsCount = new SuiTextBox8100();
			this.m_tbPfcsSeconds = new SuiTextBox8100();
			this.m_lblPfcs = new SuiLabel8100();
			this.m_ledCurrentPfcs = new SuiLed8100();
			this.m_ledHistoryPfcs = new SuiLed8100();
			this.m_tbThecUncorrRate = new SuiTextBox8100();
			this.m_tbThecUncorrCount = new SuiTextBox8100();
			this.m_tbThecUncorrSeconds = new SuiTextBox8100();
			this.m_lblThecUncorr = new SuiLabel8100();
			this.m_ledCurrentThecUncorr = new SuiLed8100();
			this.m_ledHistoryThecUncorr = new SuiLed8100();
			this.m_tbEhecCorrRate = new SuiTextBox8100();
			this.m_lblBitErrorRate = new SuiLabel8100();
			this.m_tbEhecCorrCount = new SuiTextBox8100();
			this.m_lblBitErrorCount = new SuiLabel8100();
			this.m_tbEhecCorrSeconds = new SuiTextBox8100();
			this.m_lblBitErrorSeconds = new SuiLabel8100();
			this.m_lblEhecCorr = new SuiLabel8100();
			this.m_ledCurrentEhecCorr = new SuiLed8100();
			this.m_ledHistoryEhecCorr = new SuiLed8100();
			this.m_lblErrorAnalysisC = new SuiLabel8100();
			this.m_lblErrorAnalysisH = new SuiLabel8100();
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
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbOtherCmfSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblOtherCmf);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLocsSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblLocs);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLocs);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLocs);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
			this.m_gbAlarmAnalysis.Controls.Add(m_lblAlarmAnalysisH);
			this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(128, 24);
			this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
			this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(224, 88);
			this.m_gbAlarmAnalysis.TabIndex = 2;
			this.m_gbAlarmAnalysis.TabStop = false;
			this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
			// 
			// m_tbOtherCmfSeconds
			// 
			this.m_tbOtherCmfSeconds.Location = new System.Drawing.Point(136, 56);
			this.m_tbOtherCmfSeconds.Name = "m_tbOtherCmfSeconds";
			this.m_tbOtherCmfSeconds.ReadOnly = true;
			this.m_tbOtherCmfSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbOtherCmfSeconds.TabIndex = 1;
			this.m_tbOtherCmfSeconds.TabStop = false;
			this.m_tbOtherCmfSeconds.Text = "";
			// 
			// m_lblOtherCmf
			// 
			this.m_lblOtherCmf.Location = new System.Drawing.Point(52, 60);
			this.m_lblOtherCmf.Name = "m_lblOtherCmf";
			this.m_lblOtherCmf.Size = new System.Drawing.Size(84, 16);
			this.m_lblOtherCmf.TabIndex = 30;
			this.m_lblOtherCmf.Text = "Other CMF";
			// 
			// m_tbLocsSeconds
			// 
			this.m_tbLocsSeconds.Location = new System.Drawing.Point(136, 32);
			this.m_tbLocsSeconds.Name = "m_tbLocsSeconds";
			this.m_tbLocsSeconds.ReadOnly = true;
			this.m_tbLocsSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbLocsSeconds.TabIndex = 0;
			this.m_tbLocsSeconds.TabStop = false;
			this.m_tbLocsSeconds.Text = "";
			// 
			// m_lblAlarmAnalysisSeconds
			// 
			this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(136, 16);
			this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
			this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblAlarmAnalysisSeconds.TabIndex = 22;
			this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
			// 
			// m_lblLocs
			// 
			this.m_lblLocs.Location = new System.Drawing.Point(52, 36);
			this.m_lblLocs.Name = "m_lblLocs";
			this.m_lblLocs.Size = new System.Drawing.Size(84, 16);
			this.m_lblLocs.TabIndex = 21;
			this.m_lblLocs.Text = "LOCS";
			// 
			// m_ledCurrentLocs
			// 
			this.m_ledCurrentLocs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLocs.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLocs.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentLocs.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledCurrentLocs.Location = new System.Drawing.Point(32, 36);
			this.m_ledCurrentLocs.Name = "m_ledCurrentLocs";
			this.m_ledCurrentLocs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentLocs.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLocs.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLocs.TabIndex = 20;
			// 
			// m_ledHistoryLocs
			// 
			this.m_ledHistoryLocs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryLocs.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryLocs.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryLocs.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledHistoryLocs.Location = new System.Drawing.Point(12, 36);
			this.m_ledHistoryLocs.Name = "m_ledHistoryLocs";
			this.m_ledHistoryLocs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryLocs.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryLocs.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryLocs.TabIndex = 19;
			// 
			// m_lblAlarmAnalysisC
			// 
			this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 16);
			this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
			this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
			this.m_lblAlarmAnalysisC.TabIndex = 18;
			this.m_lblAlarmAnalysisC.Text = "C";
			// 
			// m_lblAlarmAnalysisH
			// 
			this.m_lblAlarmAnalysisH.Location = new System.Drawing.Point(12, 16);
			this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
			this.m_lblAlarmAnalysisH.Size = new System.Drawing.Size(16, 16);
			this.m_lblAlarmAnalysisH.TabIndex = 16;
			this.m_lblAlarmAnalysisH.Tag = "";
			this.m_lblAlarmAnalysisH.Text = "H";
			// 
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Controls.Add(this.m_chkCdfFcs);
			this.m_gbConfiguration.Controls.Add(this.m_chkCmfFcs);
			this.m_gbConfiguration.Controls.Add(this.m_lblCid);
			this.m_gbConfiguration.Controls.Add(this.m_tbCid);
			this.m_gbConfiguration.Location = new System.Drawing.Point(4, 24);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(120, 172);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "Configuration";
			// 
			// m_chkCdfFcs
			// 
			this.m_chkCdfFcs.Location = new System.Drawing.Point(12, 72);
			this.m_chkCdfFcs.Name = "m_chkCdfFcs";
			this.m_chkCdfFcs.SettingElement = null;
			this.m_chkCdfFcs.Size = new System.Drawing.Size(100, 52);
			this.m_chkCdfFcs.TabIndex = 1;
			this.m_chkCdfFcs.Text = "Client Data Frames FCS";
			this.m_chkCdfFcs.Click += new System.EventHandler(this.m_chkCdfFcs_Click);
			// 
			// m_chkCmfFcs
			// 
			this.m_chkCmfFcs.Location = new System.Drawing.Point(12, 20);
			this.m_chkCmfFcs.Name = "m_chkCmfFcs";
			this.m_chkCmfFcs.SettingElement = null;
			this.m_chkCmfFcs.Size = new System.Drawing.Size(100, 52);
			this.m_chkCmfFcs.TabIndex = 0;
			this.m_chkCmfFcs.Text = "Client Management Frames FCS";
			this.m_chkCmfFcs.Click += new System.EventHandler(this.m_chkCmfFcs_Click);
			// 
			// m_lblCid
			// 
			this.m_lblCid.Location = new System.Drawing.Point(12, 124);
			this.m_lblCid.Name = "m_lblCid";
			this.m_lblCid.Size = new System.Drawing.Size(100, 16);
			this.m_lblCid.TabIndex = 2;
			this.m_lblCid.Text = "CID";
			// 
			// m_tbCid
			// 
			this.m_tbCid.EditLabel = "";
			this.m_tbCid.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.NumPad;
			this.m_tbCid.Location = new System.Drawing.Point(12, 140);
			this.m_tbCid.MaskFormat = "0.00E-00";
			this.m_tbCid.MaskString = "";
			this.m_tbCid.MaxCharCount = 256;
			this.m_tbCid.MaxLength = 32000;
			this.m_tbCid.MaxValue = null;
			this.m_tbCid.MinCharCount = 0;
			this.m_tbCid.MinValue = null;
			this.m_tbCid.Name = "m_tbCid";
			this.m_tbCid.ReadOnly = true;
			this.m_tbCid.SettingElement = null;
			this.m_tbCid.TabIndex = 3;
			this.m_tbCid.TabStop = false;
			this.m_tbCid.Text = "";
			this.m_tbCid.ValidationMethod = null;
			// 
			// m_gbErrorAnalysis
			// 
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbThecCorrRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbThecCorrCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbThecCorrSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblThecCorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentThecCorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryThecCorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbEhecUncorrRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbEhecUncorrCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbEhecUncorrSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblEhecUncorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentEhecUncorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryEhecUncorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbPfcsRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbPfcsCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbPfcsSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblPfcs);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentPfcs);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryPfcs);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbThecUncorrRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbThecUncorrCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbThecUncorrSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblThecUncorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentThecUncorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryThecUncorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbEhecCorrRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitErrorRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbEhecCorrCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitErrorCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbEhecCorrSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitErrorSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblEhecCorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentEhecCorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryEhecCorr);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
			this.m_gbErrorAnalysis.Location = new System.Drawing.Point(356, 24);
			this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
			this.m_gbErrorAnalysis.Size = new System.Drawing.Size(420, 156);
			this.m_gbErrorAnalysis.TabIndex = 3;
			this.m_gbErrorAnalysis.TabStop = false;
			this.m_gbErrorAnalysis.Text = "Error Analysis";
			// 
			// m_tbThecCorrRate
			// 
			this.m_tbThecCorrRate.Location = new System.Drawing.Point(332, 76);
			this.m_tbThecCorrRate.MaxLength = 32000;
			this.m_tbThecCorrRate.Name = "m_tbThecCorrRate";
			this.m_tbThecCorrRate.ReadOnly = true;
			this.m_tbThecCorrRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbThecCorrRate.TabIndex = 8;
			this.m_tbThecCorrRate.TabStop = false;
			this.m_tbThecCorrRate.Text = "";
			// 
			// m_tbThecCorrCount
			// 
			this.m_tbThecCorrCount.Location = new System.Drawing.Point(248, 76);
			this.m_tbThecCorrCount.Name = "m_tbThecCorrCount";
			this.m_tbThecCorrCount.ReadOnly = true;
			this.m_tbThecCorrCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbThecCorrCount.TabIndex = 7;
			this.m_tbThecCorrCount.TabStop = false;
			this.m_tbThecCorrCount.Text = "";
			// 
			// m_tbThecCorrSeconds
			// 
			this.m_tbThecCorrSeconds.Location = new System.Drawing.Point(164, 76);
			this.m_tbThecCorrSeconds.Name = "m_tbThecCorrSeconds";
			this.m_tbThecCorrSeconds.ReadOnly = true;
			this.m_tbThecCorrSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbThecCorrSeconds.TabIndex = 6;
			this.m_tbThecCorrSeconds.TabStop = false;
			this.m_tbThecCorrSeconds.Text = "";
			// 
			// m_lblThecCorr
			// 
			this.m_lblThecCorr.Location = new System.Drawing.Point(52, 80);
			this.m_lblThecCorr.Name = "m_lblThecCorr";
			this.m_lblThecCorr.Size = new System.Drawing.Size(108, 16);
			this.m_lblThecCorr.TabIndex = 48;
			this.m_lblThecCorr.Text = "tHEC Correctable";
			// 
			// m_ledCurrentThecCorr
			// 
			this.m_ledCurrentThecCorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentThecCorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentThecCorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentThecCorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledCurrentThecCorr.Location = new System.Drawing.Point(32, 80);
			this.m_ledCurrentThecCorr.Name = "m_ledCurrentThecCorr";
			this.m_ledCurrentThecCorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentThecCorr.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentThecCorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentThecCorr.TabIndex = 47;
			// 
			// m_ledHistoryThecCorr
			// 
			this.m_ledHistoryThecCorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryThecCorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryThecCorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryThecCorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledHistoryThecCorr.Location = new System.Drawing.Point(12, 80);
			this.m_ledHistoryThecCorr.Name = "m_ledHistoryThecCorr";
			this.m_ledHistoryThecCorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryThecCorr.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryThecCorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryThecCorr.TabIndex = 46;
			// 
			// m_tbEhecUncorrRate
			// 
			this.m_tbEhecUncorrRate.Location = new System.Drawing.Point(332, 52);
			this.m_tbEhecUncorrRate.Name = "m_tbEhecUncorrRate";
			this.m_tbEhecUncorrRate.ReadOnly = true;
			this.m_tbEhecUncorrRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbEhecUncorrRate.TabIndex = 5;
			this.m_tbEhecUncorrRate.TabStop = false;
			this.m_tbEhecUncorrRate.Text = "";
			// 
			// m_tbEhecUncorrCount
			// 
			this.m_tbEhecUncorrCount.Location = new System.Drawing.Point(248, 52);
			this.m_tbEhecUncorrCount.Name = "m_tbEhecUncorrCount";
			this.m_tbEhecUncorrCount.ReadOnly = true;
			this.m_tbEhecUncorrCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbEhecUncorrCount.TabIndex = 4;
			this.m_tbEhecUncorrCount.TabStop = false;
			this.m_tbEhecUncorrCount.Text = "";
			// 
			// m_tbEhecUncorrSeconds
			// 
			this.m_tbEhecUncorrSeconds.Location = new System.Drawing.Point(164, 52);
			this.m_tbEhecUncorrSeconds.Name = "m_tbEhecUncorrSeconds";
			this.m_tbEhecUncorrSeconds.ReadOnly = true;
			this.m_tbEhecUncorrSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbEhecUncorrSeconds.TabIndex = 3;
			this.m_tbEhecUncorrSeconds.TabStop = false;
			this.m_tbEhecUncorrSeconds.Text = "";
			// 
			// m_lblEhecUncorr
			// 
			this.m_lblEhecUncorr.Location = new System.Drawing.Point(52, 56);
			this.m_lblEhecUncorr.Name = "m_lblEhecUncorr";
			this.m_lblEhecUncorr.Size = new System.Drawing.Size(108, 16);
			this.m_lblEhecUncorr.TabIndex = 42;
			this.m_lblEhecUncorr.Text = "eHEC Uncorrectable";
			// 
			// m_ledCurrentEhecUncorr
			// 
			this.m_ledCurrentEhecUncorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentEhecUncorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentEhecUncorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentEhecUncorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledCurrentEhecUncorr.Location = new System.Drawing.Point(32, 56);
			this.m_ledCurrentEhecUncorr.Name = "m_ledCurrentEhecUncorr";
			this.m_ledCurrentEhecUncorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentEhecUncorr.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentEhecUncorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentEhecUncorr.TabIndex = 41;
			// 
			// m_ledHistoryEhecUncorr
			// 
			this.m_ledHistoryEhecUncorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryEhecUncorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryEhecUncorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryEhecUncorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledHistoryEhecUncorr.Location = new System.Drawing.Point(12, 56);
			this.m_ledHistoryEhecUncorr.Name = "m_ledHistoryEhecUncorr";
			this.m_ledHistoryEhecUncorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryEhecUncorr.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryEhecUncorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryEhecUncorr.TabIndex = 40;
			// 
			// m_tbPfcsRate
			// 
			this.m_tbPfcsRate.Location = new System.Drawing.Point(332, 124);
			this.m_tbPfcsRate.Name = "m_tbPfcsRate";
			this.m_tbPfcsRate.ReadOnly = true;
			this.m_tbPfcsRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbPfcsRate.TabIndex = 14;
			this.m_tbPfcsRate.TabStop = false;
			this.m_tbPfcsRate.Text = "";
			// 
			// m_tbPfcsCount
			// 
			this.m_tbPfcsCount.Location = new System.Drawing.Point(248, 124);
			this.m_tbPfcsCount.Name = "m_tbPfcsCount";
			this.m_tbPfcsCount.ReadOnly = true;
			this.m_tbPfcsCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbPfcsCount.TabIndex = 13;
			this.m_tbPfcsCount.TabStop = false;
			this.m_tbPfcsCount.Text = "";
			// 
			// m_tbPfcsSeconds
			// 
			this.m_tbPfcsSeconds.Location = new System.Drawing.Point(164, 124);
			this.m_tbPfcsSeconds.Name = "m_tbPfcsSeconds";
			this.m_tbPfcsSeconds.ReadOnly = true;
			this.m_tbPfcsSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbPfcsSeconds.TabIndex = 12;
			this.m_tbPfcsSeconds.TabStop = false;
			this.m_tbPfcsSeconds.Text = "";
			// 
			// m_lblPfcs
			// 
			this.m_lblPfcs.Location = new System.Drawing.Point(52, 128);
			this.m_lblPfcs.Name = "m_lblPfcs";
			this.m_lblPfcs.Size = new System.Drawing.Size(52, 16);
			this.m_lblPfcs.TabIndex = 36;
			this.m_lblPfcs.Text = "pFCS";
			// 
			// m_ledCurrentPfcs
			// 
			this.m_ledCurrentPfcs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentPfcs.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentPfcs.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentPfcs.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledCurrentPfcs.Location = new System.Drawing.Point(32, 128);
			this.m_ledCurrentPfcs.Name = "m_ledCurrentPfcs";
			this.m_ledCurrentPfcs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentPfcs.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentPfcs.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentPfcs.TabIndex = 35;
			// 
			// m_ledHistoryPfcs
			// 
			this.m_ledHistoryPfcs.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryPfcs.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryPfcs.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryPfcs.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledHistoryPfcs.Location = new System.Drawing.Point(12, 128);
			this.m_ledHistoryPfcs.Name = "m_ledHistoryPfcs";
			this.m_ledHistoryPfcs.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryPfcs.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryPfcs.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryPfcs.TabIndex = 34;
			// 
			// m_tbThecUncorrRate
			// 
			this.m_tbThecUncorrRate.Location = new System.Drawing.Point(332, 100);
			this.m_tbThecUncorrRate.MaxLength = 32000;
			this.m_tbThecUncorrRate.Name = "m_tbThecUncorrRate";
			this.m_tbThecUncorrRate.ReadOnly = true;
			this.m_tbThecUncorrRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbThecUncorrRate.TabIndex = 11;
			this.m_tbThecUncorrRate.TabStop = false;
			this.m_tbThecUncorrRate.Text = "";
			// 
			// m_tbThecUncorrCount
			// 
			this.m_tbThecUncorrCount.Location = new System.Drawing.Point(248, 100);
			this.m_tbThecUncorrCount.MaxLength = 32000;
			this.m_tbThecUncorrCount.Name = "m_tbThecUncorrCount";
			this.m_tbThecUncorrCount.ReadOnly = true;
			this.m_tbThecUncorrCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbThecUncorrCount.TabIndex = 10;
			this.m_tbThecUncorrCount.TabStop = false;
			this.m_tbThecUncorrCount.Text = "";
			// 
			// m_tbThecUncorrSeconds
			// 
			this.m_tbThecUncorrSeconds.Location = new System.Drawing.Point(164, 100);
			this.m_tbThecUncorrSeconds.Name = "m_tbThecUncorrSeconds";
			this.m_tbThecUncorrSeconds.ReadOnly = true;
			this.m_tbThecUncorrSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbThecUncorrSeconds.TabIndex = 9;
			this.m_tbThecUncorrSeconds.TabStop = false;
			this.m_tbThecUncorrSeconds.Text = "";
			// 
			// m_lblThecUncorr
			// 
			this.m_lblThecUncorr.Location = new System.Drawing.Point(52, 104);
			this.m_lblThecUncorr.Name = "m_lblThecUncorr";
			this.m_lblThecUncorr.Size = new System.Drawing.Size(108, 16);
			this.m_lblThecUncorr.TabIndex = 30;
			this.m_lblThecUncorr.Text = "tHEC Uncorrectable";
			// 
			// m_ledCurrentThecUncorr
			// 
			this.m_ledCurrentThecUncorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentThecUncorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentThecUncorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentThecUncorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledCurrentThecUncorr.Location = new System.Drawing.Point(32, 104);
			this.m_ledCurrentThecUncorr.Name = "m_ledCurrentThecUncorr";
			this.m_ledCurrentThecUncorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentThecUncorr.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentThecUncorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentThecUncorr.TabIndex = 29;
			// 
			// m_ledHistoryThecUncorr
			// 
			this.m_ledHistoryThecUncorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryThecUncorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryThecUncorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryThecUncorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledHistoryThecUncorr.Location = new System.Drawing.Point(12, 104);
			this.m_ledHistoryThecUncorr.Name = "m_ledHistoryThecUncorr";
			this.m_ledHistoryThecUncorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryThecUncorr.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryThecUncorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryThecUncorr.TabIndex = 28;
			// 
			// m_tbEhecCorrRate
			// 
			this.m_tbEhecCorrRate.Location = new System.Drawing.Point(332, 28);
			this.m_tbEhecCorrRate.Name = "m_tbEhecCorrRate";
			this.m_tbEhecCorrRate.ReadOnly = true;
			this.m_tbEhecCorrRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbEhecCorrRate.TabIndex = 2;
			this.m_tbEhecCorrRate.TabStop = false;
			this.m_tbEhecCorrRate.Text = "";
			// 
			// m_lblBitErrorRate
			// 
			this.m_lblBitErrorRate.Location = new System.Drawing.Point(332, 12);
			this.m_lblBitErrorRate.Name = "m_lblBitErrorRate";
			this.m_lblBitErrorRate.Size = new System.Drawing.Size(80, 16);
			this.m_lblBitErrorRate.TabIndex = 26;
			this.m_lblBitErrorRate.Text = "Rate";
			// 
			// m_tbEhecCorrCount
			// 
			this.m_tbEhecCorrCount.Location = new System.Drawing.Point(248, 28);
			this.m_tbEhecCorrCount.Name = "m_tbEhecCorrCount";
			this.m_tbEhecCorrCount.ReadOnly = true;
			this.m_tbEhecCorrCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbEhecCorrCount.TabIndex = 1;
			this.m_tbEhecCorrCount.TabStop = false;
			this.m_tbEhecCorrCount.Text = "";
			// 
			// m_lblBitErrorCount
			// 
			this.m_lblBitErrorCount.Location = new System.Drawing.Point(248, 12);
			this.m_lblBitErrorCount.Name = "m_lblBitErrorCount";
			this.m_lblBitErrorCount.Size = new System.Drawing.Size(80, 16);
			this.m_lblBitErrorCount.TabIndex = 24;
			this.m_lblBitErrorCount.Text = "Count";
			// 
			// m_tbEhecCorrSeconds
			// 
			this.m_tbEhecCorrSeconds.Location = new System.Drawing.Point(164, 28);
			this.m_tbEhecCorrSeconds.Name = "m_tbEhecCorrSeconds";
			this.m_tbEhecCorrSeconds.ReadOnly = true;
			this.m_tbEhecCorrSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbEhecCorrSeconds.TabIndex = 0;
			this.m_tbEhecCorrSeconds.TabStop = false;
			this.m_tbEhecCorrSeconds.Text = "";
			// 
			// m_lblBitErrorSeconds
			// 
			this.m_lblBitErrorSeconds.Location = new System.Drawing.Point(164, 12);
			this.m_lblBitErrorSeconds.Name = "m_lblBitErrorSeconds";
			this.m_lblBitErrorSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblBitErrorSeconds.TabIndex = 22;
			this.m_lblBitErrorSeconds.Text = "Seconds";
			// 
			// m_lblEhecCorr
			// 
			this.m_lblEhecCorr.Location = new System.Drawing.Point(52, 32);
			this.m_lblEhecCorr.Name = "m_lblEhecCorr";
			this.m_lblEhecCorr.Size = new System.Drawing.Size(108, 16);
			this.m_lblEhecCorr.TabIndex = 21;
			this.m_lblEhecCorr.Text = "eHEC Correctable";
			// 
			// m_ledCurrentEhecCorr
			// 
			this.m_ledCurrentEhecCorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentEhecCorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentEhecCorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentEhecCorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledCurrentEhecCorr.Location = new System.Drawing.Point(32, 32);
			this.m_ledCurrentEhecCorr.Name = "m_ledCurrentEhecCorr";
			this.m_ledCurrentEhecCorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentEhecCorr.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentEhecCorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentEhecCorr.TabIndex = 20;
			// 
			// m_ledHistoryEhecCorr
			// 
			this.m_ledHistoryEhecCorr.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryEhecCorr.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryEhecCorr.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryEhecCorr.LedState = EAlarmState.eStableNoAlarm;
			this.m_ledHistoryEhecCorr.Location = new System.Drawing.Point(12, 32);
			this.m_ledHistoryEhecCorr.Name = "m_ledHistoryEhecCorr";
			this.m_ledHistoryEhecCorr.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryEhecCorr.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryEhecCorr.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryEhecCorr.TabIndex = 19;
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
			// PageGfpChannelRx
			// 
			this.Controls.Add(this.m_gbErrorAnalysis);
			this.Controls.Add(this.m_gbAlarmAnalysis);
			this.Controls.Add(this.m_gbConfiguration);
			this.Name = "PageGfpChannelRx";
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

		/// <summary>
		/// InitializeObjects - called after pagetypes initialization - 
		/// creation of objects
		/// 
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			// The base load runs first, and the three request paths below are built from
			// base.PageInfo.PagePath.
			base.Page_Load (sender, e);
			// share the panel instance interface with the page 
			m_GfpChannelConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath.TrimEnd(new char[] {'/'}) + "/GfpChannel/Configuration");
			// The trailing slashes are trimmed before the suffix is added, so a PagePath of
			// "X/Rx/" gives "X/Rx/GfpChannel/Statistic" here and "X/Rx/GfpChannel/Configuration"
			// above.
			m_GfpChannelStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath.TrimEnd(new char[] {'/'}) + "/GfpChannel/Statistic");
			// PagePath is used without trimming, so "X/Rx/" gives "X/Rx/Statistic", and any
			// PagePath without a trailing slash gets "Statistic" joined directly to its last
			// segment.
			m_gfpStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Statistic");

			// Subscriptions are made only after all three handles exist, so a notification that
			// arrives during load finds every field set.
			m_GfpChannelConfigurationRx.NotifyObjectChanged += new System.EventHandler(this.m_GfpChannelConfigurationRx_NotifyObjectChanged);
			m_GfpChannelStatisticRx.NotifyObjectChanged += new System.EventHandler(this.m_GfpChannelStatisticRx_NotifyObjectChanged);
			m_gfpStatisticRx.NotifyObjectChanged += new System.EventHandler(this.m_gfpStatisticRx_NotifyObjectChanged);

			// The initial paint casts each InterfaceInstance to its typed interface, so a handle
			// that exposes another type throws InvalidCastException out of Page_Load.
			updateConfiguration ((IGfpChannelConfigurationRx)m_GfpChannelConfigurationRx.InterfaceInstance);
			updateStatistic ((IGfpChannelStatisticRx)m_GfpChannelStatisticRx.InterfaceInstance);
			updateGlobalStatistic ((IGfpStatisticRx)m_gfpStatisticRx.InterfaceInstance);
		}


		#region Setters

		/// <summary>
		/// Configures the CID dialog before filling the box, so the min and max limits always come
		/// from the configuration currently being shown.
		/// </summary>
		private void		setConfiguration			(IGfpChannelConfigurationRx configuration)
		{
			setVirtualKeyboardsConfiguration (configuration);

			// The mask is assigned before Text, so the CID text is applied under the three-digit
			// mask.
			m_tbCid.MaskString = StringManipulations.ThreeDigitsMask;
			((System.Windows.Forms.Control)m_tbCid).Text = configuration.Cid.ToString();

			// Applies the instrument's state for the member named "Cid" to both the box and its
			// label. The string has to match the member name the configuration object uses.
			setControlsStates (configuration.GetMemberState("Cid"), m_tbCid, m_lblCid);

			((System.Windows.Forms.CheckBox)m_chkCdfFcs).Checked = configuration.ClientDataPfiGenerationStatus;
			// The check boxes take their state through ObjectState directly rather than through
			// setControlsStates, so their labels are part of the control itself.
			m_chkCdfFcs.ObjectState = configuration.GetMemberState("ClientDataPfiGenerationStatus");

			((System.Windows.Forms.CheckBox)m_chkCmfFcs).Checked = configuration.ClientMgtPfiGenerationStatus;
			m_chkCmfFcs.ObjectState = configuration.GetMemberState("ClientMgtPfiGenerationStatus");

		}

		/// <summary>
		/// Fills the alarm group and the two correctable error rows. The uncorrectable and pFCS
		/// rows in the same grid come from setGlobalStatistic, so the grid is refreshed by two
		/// independent notifications.
		/// </summary>
		private void		setStatistic				(IGfpChannelStatisticRx statistic)
		{
			// Other CMF shows only alarmed seconds and has no LEDs. Its enabled state is read from
			// the member "AlarmReservedCmf".
			IAlarm otherCmf = statistic.GetAlarm (EGfpChannelAlarmTypeRx.eChRxCmfOtherCmfAlarm);
			((System.Windows.Forms.Control)m_tbOtherCmfSeconds).Text = otherCmf.AlarmedSeconds.ToString();
			setControlsStates (statistic.GetMemberState("AlarmReservedCmf"), m_tbOtherCmfSeconds, m_lblOtherCmf);

			// The LOCS row is filled from the loss-of-sync alarm type, and its state comes from
			// the member "AlarmLocs".
			IAlarm locs = statistic.GetAlarm (EGfpChannelAlarmTypeRx.eChRxLOSyncAlarm);
			((System.Windows.Forms.Control)m_tbLocsSeconds).Text = locs.AlarmedSeconds.ToString();
			m_ledCurrentLocs.LedState = locs.CurrentState;
			m_ledHistoryLocs.LedState = locs.HistoryState;
			setControlsStates (statistic.GetMemberState("AlarmLocs"), m_tbLocsSeconds, m_ledCurrentLocs, m_ledHistoryLocs, m_lblLocs);

			// Each error row uses three formats: Count goes through CountFormatInfo built on the
			// protocol translator, Rate uses the ExponentialFormatRx pattern, and ErroredSeconds
			// uses plain ToString.
			IError ehecCorr = statistic.GetError (EGfpChannelErrorTypeRx.eChRxErrorEHecCorrectable);
			((System.Windows.Forms.Control)m_tbEhecCorrCount).Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", ehecCorr.Count);
			((System.Windows.Forms.Control)m_tbEhecCorrRate).Text = ehecCorr.Rate.ToString(StringManipulations.ExponentialFormatRx);
			((System.Windows.Forms.Control)m_tbEhecCorrSeconds).Text = ehecCorr.ErroredSeconds.ToString();
			m_ledCurrentEhecCorr.LedState = ehecCorr.CurrentState;
			m_ledHistoryEhecCorr.LedState = ehecCorr.HistoryState;
			// The member-state name passed here must match the error row being filled, because it
			// enables or disables all six controls of that row together.
			setControlsStates (statistic.GetMemberState("ErrorEHecCorrectable"), m_tbEhecCorrCount, m_tbEhecCorrRate, m_tbEhecCorrSeconds, m_ledCurrentEhecCorr, m_ledHistoryEhecCorr, m_lblEhecCorr);
			
			IError thecCorr = statistic.GetError (EGfpChannelErrorTypeRx.eChRxErrorTHecCorrectable);
			((System.Windows.Forms.Control)m_tbThecCorrCount).Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", thecCorr.Count);
			((System.Windows.Forms.Control)m_tbThecCorrRate).Text = thecCorr.Rate.ToString(StringManipulations.ExponentialFormatRx);
			((System.Windows.Forms.Control)m_tbThecCorrSeconds).Text = thecCorr.ErroredSeconds.ToString();
			m_ledCurrentThecCorr.LedState = thecCorr.CurrentState;
			m_ledHistoryThecCorr.LedState = thecCorr.HistoryState;
			setControlsStates (statistic.GetMemberState("ErrorTHecCorrectable"), m_tbThecCorrCount, m_tbThecCorrRate, m_tbThecCorrSeconds, m_ledCurrentThecCorr, m_ledHistoryThecCorr, m_lblThecCorr);
		}

		/// <summary>
		/// Fills the three error rows that belong to the GFP statistic object rather than to the
		/// channel statistic object.
		/// </summary>
		private void		setGlobalStatistic			(IGfpStatisticRx statistic)
		{
			IError ehecUncorr = statistic.GetError (EGfpErrorTypeRx.eGfpRxErrorEHecUncorrectable);
			((System.Windows.Forms.Control)m_tbEhecUncorrCount).Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", ehecUncorr.Count);
			((System.Windows.Forms.Control)m_tbEhecUncorrRate).Text = ehecUncorr.Rate.ToString(StringManipulations.ExponentialFormatRx);
			((System.Windows.Forms.Control)m_tbEhecUncorrSeconds).Text = ehecUncorr.ErroredSeconds.ToString();
			m_ledCurrentEhecUncorr.LedState = ehecUncorr.CurrentState;
			m_ledHistoryEhecUncorr.LedState = ehecUncorr.HistoryState;
			setControlsStates (statistic.GetMemberState("ErrorEHecUncorrectable"), m_tbEhecUncorrCount, m_tbEhecUncorrRate, m_tbEhecUncorrSeconds, m_ledCurrentEhecUncorr, m_ledHistoryEhecUncorr, m_lblEhecUncorr);
			
			IError thecUncorr = statistic.GetError (EGfpErrorTypeRx.eGfpRxErrorTHecUncorrectable);
			((System.Windows.Forms.Control)m_tbThecUncorrCount).Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", thecUncorr.Count);
			((System.Windows.Forms.Control)m_tbThecUncorrRate).Text = thecUncorr.Rate.ToString(StringManipulations.ExponentialFormatRx);
			((System.Windows.Forms.Control)m_tbThecUncorrSeconds).Text = thecUncorr.ErroredSeconds.ToString();
			m_ledCurrentThecUncorr.LedState = thecUncorr.CurrentState;
			m_ledHistoryThecUncorr.LedState = thecUncorr.HistoryState;
			setControlsStates (statistic.GetMemberState("ErrorTHecUncorrectable"), m_tbThecUncorrCount, m_tbThecUncorrRate, m_tbThecUncorrSeconds, m_ledCurrentThecUncorr, m_ledHistoryThecUncorr, m_lblThecUncorr);
			
			// The pFCS row uses the same count, rate and seconds formatting as the HEC rows above
			// it.
			IError pfcs = statistic.GetError (EGfpErrorTypeRx.eGfpRxErrorPFcs);
			((System.Windows.Forms.Control)m_tbPfcsCount).Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", pfcs.Count);
			((System.Windows.Forms.Control)m_tbPfcsRate).Text = pfcs.Rate.ToString(StringManipulations.ExponentialFormatRx);
			((System.Windows.Forms.Control)m_tbPfcsSeconds).Text = pfcs.ErroredSeconds.ToString();
			m_ledCurrentPfcs.LedState = pfcs.CurrentState;
			m_ledHistoryPfcs.LedState = pfcs.HistoryState;
			setControlsStates (statistic.GetMemberState("ErrorPFcs"), m_tbPfcsCount, m_tbPfcsRate, m_tbPfcsSeconds, m_ledCurrentPfcs, m_ledHistoryPfcs, m_lblPfcs);
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Runs on every configuration refresh, so the dialog limits follow the instrument whenever
		/// it reports a change. It is virtual and protected so that a derived page can replace this
		/// dialog setup.
		/// </summary>
		protected virtual void		setVirtualKeyboardsConfiguration					(IGfpChannelConfigurationRx configuration)
		{
			m_tbCid.EditLabel			=  ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterCid");
			m_tbCid.InputDialogTitle	=  ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString ("SonetSdh.InputDialog.Title.Cid");
			// Replaces the NumPad keyboard type set in the designer.
			m_tbCid.KeyboardType		=  KeyboardType.DecExp099;
			// A new delegate is assigned on every refresh and replaces the previous one rather
			// than being added to it.
			m_tbCid.ValidationMethod	=  new ValidateFromExternalSourceCallback(cidValidateProc);
			// The minimum and maximum are read from the configuration object by member name, so
			// the dialog range is whatever the instrument reports for "Cid".
			m_tbCid.MinValue	= configuration.GetMemberMinValue ("Cid");
			m_tbCid.MaxValue	= configuration.GetMemberMaxValue ("Cid");
		}

		/// <summary>
		/// The update methods are the single entry points used both by Page_Load and by the
		/// notification handlers.
		/// </summary>
		private void		updateConfiguration			(IGfpChannelConfigurationRx configuration)
		{
			setConfiguration (configuration);
		}

		private void		updateStatistic				(IGfpChannelStatisticRx statsitic)
		{
			setStatistic (statsitic);
		}

		private void		updateGlobalStatistic		(IGfpStatisticRx statsitic)
		{
			setGlobalStatistic (statsitic);
		}

		#endregion

		#region Notifications
		/// <summary>
		/// Notifications can arrive after the page is disposed, so IsDisposed is checked before any
		/// control is touched.
		/// </summary>
		private void m_GfpChannelConfigurationRx_NotifyObjectChanged (object sender, System.EventArgs e)
		{
			// A NullReferenceException anywhere in the refresh is caught and ignored, which leaves
			// the previously shown values on screen.
			try
			{
				if (IsDisposed == false)
					updateConfiguration ((IGfpChannelConfigurationRx)m_GfpChannelConfigurationRx.InterfaceInstance);
			}
			catch (NullReferenceException)
			{
			}
		}
		/// <summary>
		/// Repaints only the channel alarm rows and the channel correctable error rows.
		/// </summary>
		private void m_GfpChannelStatisticRx_NotifyObjectChanged (object sender, System.EventArgs e)
		{
			try
			{
				if (IsDisposed == false)
					updateStatistic ((IGfpChannelStatisticRx)m_GfpChannelStatisticRx.InterfaceInstance);
			}
			catch (NullReferenceException)
			{
			}
		}
		/// <summary>
		/// Repaints only the GFP uncorrectable and pFCS error rows.
		/// </summary>
		private void m_gfpStatisticRx_NotifyObjectChanged (object sender, System.EventArgs e)
		{
			try
			{
				if (IsDisposed == false)
					updateGlobalStatistic ((IGfpStatisticRx)m_gfpStatisticRx.InterfaceInstance);
			}
			catch (NullReferenceException)
			{
			}
		}
		#endregion

		#region Virtual Keyboard Handle
		/// <summary>
		/// Called by the CID input dialog with the typed value. When neither catch runs, v keeps
		/// whatever validity the caller gave it.
		/// </summary>
		protected void	cidValidateProc			(object sender, ValidationArgs v)
		{
			// The configuration is fetched outside the try, so only FormatException and
			// COMException become an invalid-entry result, and any other exception leaves this
			// method.
			IGfpChannelConfigurationRx configuration = (IGfpChannelConfigurationRx) m_GfpChannelConfigurationRx.InterfaceInstance;

			try
			{
				// Setting Cid on the instrument object is the validation: a COMException from the
				// setter marks the entry invalid and keeps the dialog open. A non-numeric entry
				// makes int.Parse throw FormatException, which is flagged the same way.
				configuration.Cid	= int.Parse(v.EnteredValue.ToString());
			}
			catch(FormatException)
			{
				// Both failure kinds set the same flag and the same literal message.
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}
		#endregion
		#region User Events
				/// <summary>
				/// Reads the box's Checked state after the click and writes it to the instrument.
				/// </summary>
				private void m_chkCdfFcs_Click(object sender, System.EventArgs e)
		{
			IGfpChannelConfigurationRx configuration = (IGfpChannelConfigurationRx)m_GfpChannelConfigurationRx.InterfaceInstance;
			
			try
			{
				configuration.ClientDataPfiGenerationStatus = ((System.Windows.Forms.CheckBox)(m_chkCdfFcs)).Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// After a rejected write, repainting from the instrument sets the box back to the
				// value the instrument still holds. Any non-COM exception is not caught here.
				updateConfiguration (configuration);
			}
		}

		/// <summary>
		/// Handles the management-frames box the same way as the data-frames handler above, but
		/// writes ClientMgtPfiGenerationStatus.
		/// </summary>
		private void m_chkCmfFcs_Click(object sender, System.EventArgs e)
		{
			IGfpChannelConfigurationRx configuration = (IGfpChannelConfigurationRx)m_GfpChannelConfigurationRx.InterfaceInstance;
			
			try
			{
				configuration.ClientMgtPfiGenerationStatus = ((System.Windows.Forms.CheckBox)(m_chkCmfFcs)).Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// Repaints the whole configuration group, not just this check box.
				updateConfiguration (configuration);
			}
		}

		#endregion
		#region Localization

		/// <summary>
		/// Replaces the designer's fixed texts with translated strings. Shared labels (C, H,
		/// Seconds, Count, Rate and the group titles) come from ProtocolTranslator, and
		/// GFP-specific texts come from SonetSdhTranslator. Both groups' C and H labels use the
		/// same keys.
		/// </summary>
		public override void LoadStrings()
		{
			// group boxes
			((System.Windows.Forms.Control)m_gbAlarmAnalysis).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
			((System.Windows.Forms.Control)m_gbConfiguration).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Configuration");
			((System.Windows.Forms.Control)m_gbErrorAnalysis).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.ErrorAnalysis");
			// checkbox
			((System.Windows.Forms.Control)m_chkCdfFcs).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Channel.CdfFcs");
			((System.Windows.Forms.Control)m_chkCmfFcs).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Channel.CmfFcs");
			// labels
			((System.Windows.Forms.Control)m_lblAlarmAnalysisC).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
			((System.Windows.Forms.Control)m_lblAlarmAnalysisH).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
			((System.Windows.Forms.Control)m_lblAlarmAnalysisSeconds).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
			((System.Windows.Forms.Control)m_lblBitErrorCount).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
			((System.Windows.Forms.Control)m_lblBitErrorSeconds).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
			((System.Windows.Forms.Control)m_lblBitErrorRate).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			((System.Windows.Forms.Control)m_lblCid).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Cid");
			((System.Windows.Forms.Control)m_lblEhecCorr).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.EhecCorr");
			((System.Windows.Forms.Control)m_lblEhecUncorr).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.EhecUncorr");
			((System.Windows.Forms.Control)m_lblErrorAnalysisC).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
			((System.Windows.Forms.Control)m_lblErrorAnalysisH).Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
			((System.Windows.Forms.Control)m_lblLocs).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Alarms.Gfp.Channel.LOCS");
			((System.Windows.Forms.Control)m_lblOtherCmf).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Alarms.Gfp.Channel.OtherCMF");
			((System.Windows.Forms.Control)m_lblPfcs).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.Pfcs");
			((System.Windows.Forms.Control)m_lblThecCorr).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.ThecCorr");
			((System.Windows.Forms.Control)m_lblThecUncorr).Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Errors.Gfp.Channel.ThecUncorr");
		}
		#endregion Localization
	}
}
