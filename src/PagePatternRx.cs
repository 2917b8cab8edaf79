/*
 * Shows and edits the receive-side pattern configuration and displays pattern statistics for one
 * instrument page. Page_Load requests two instrument interfaces, one at PageInfo.PagePath +
 * "Configuration" and one at PageInfo.PagePath + "Statistic", subscribes to their change
 * notifications, and copies their current values into the controls. User edits are written
 * straight to the configuration object. A COMException on any write triggers a full reload, so the
 * controls go back to what the instrument reports. Change notifications re-run the same refresh
 * paths. Dispose detaches the handlers and releases both interfaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Extends PagePatternBase with a Live Traffic checkbox inside the inherited m_gbConfig box and
	/// two analysis group boxes to its right. InitializeComponent also moves several inherited
	/// controls (value, pattern number, binary checkbox) within m_gbConfig.
	/// </summary>
	public class PagePatternRx : PagePatternBase
	{
        /// <summary>
        /// Mirrors the configuration's ReceiveLiveStatus. It is the only control this class adds to
        /// the inherited m_gbConfig group.
        /// </summary>
        private SuiCheckBox8100 m_chkRxLive;

        /// <summary>
        /// LSS alarm display: a seconds count, a current-state LED under the "C" label and a
        /// history-state LED under the "H" label. All are read-only, fed by setStatisticsRx.
        /// </summary>
        private SuiGroupBox8100 m_gbAlarmAnalysis;
        private SuiTextBox8100 m_tbLssSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisSeconds;
        private SuiLabel8100 m_lblLss;
        private SuiLed8100 m_ledCurrentLss;
        private SuiLed8100 m_ledHistoryLss;
        private SuiLabel8100 m_lblAlarmAnalysisC;
        private SuiLabel8100 m_lblAlarmAnalysisH;

        /// <summary>
        /// Bit error display, laid out like the alarm box plus count and rate columns. All values
        /// come from the statistics interface's bit error entry.
        /// </summary>
        private SuiGroupBox8100 m_gbErrorAnalysis;
        private SuiTextBox8100 m_tbBitErrorRate;
        private SuiLabel8100 m_lblBitErrorRate;
        private SuiTextBox8100 m_tbBitErrorCount;
        private SuiLabel8100 m_lblBitErrorCount;
        private SuiTextBox8100 m_tbBitErrorSeconds;
        private SuiLabel8100 m_lblBitErrorSeconds;
        private SuiLabel8100 m_lblBitError;
        private SuiLed8100 m_ledCurrentBitError;
        private SuiLed8100 m_ledHistoryBitError;
        private SuiLabel8100 m_lblErrorAnalysisC;
        private SuiLabel8100 m_lblErrorAnalysisH;

        /// <summary>
        /// Both handles are null until Page_Load runs. Dispose tests for null, so disposing a page
        /// that was never loaded does not touch the instrument.
        /// </summary>
        private InstrumentInterface m_patternConfigurationRx;
        private InstrumentInterface m_patternStatisticRx;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only. Nothing is read from the instrument until Page_Load.
		/// </summary>
		public PagePatternRx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
            InitializeComponent();
		}

		/// <summary>
		/// Each change handler is removed before its interface is released. Removing with a fresh
		/// delegate works because delegate equality compares target and method.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
					components.Dispose();

                if (m_patternConfigurationRx != null)
                    m_patternConfigurationRx.NotifyObjectChanged -= new EventHandler(m_patternConfigurationRx_NotifyObjectChanged);
                if (m_patternStatisticRx != null)
                    m_patternStatisticRx.NotifyObjectChanged -= new EventHandler(m_patternStatisticRx_NotifyObjectChanged);

				if (m_patternConfigurationRx != null)
					InstrumentInterface.Release(m_patternConfigurationRx);
				if (m_patternStatisticRx != null)
					InstrumentInterface.Release(m_patternStatisticRx);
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
            this.m_chkRxLive = new SuiCheckBox8100();
            this.m_gbAlarmAnalysis = new SuiGroupBox8100();
            this.m_tbLssSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
            this.m_lblLss = new SuiLabel8100();
            this.m_ledCurrentLss = new SuiLed8100();
            this.m_ledHistoryLss = new SuiLed8100();
            this.m_lblAlarmAnalysisC = new SuiLabel8100();
            this.m_lblAlarmAnalysisH = new SuiLabel8100();
            this.m_gbErrorAnalysis = new SuiGroupBox8100();
            this.m_tbBitErrorRate = new SuiTextBox8100();
            this.m_lblBitErrorRate = new SuiLabel8100();
            this.m_tbBitErrorCount = new SuiTextBox8100();
            this.m_lblBitErrorCount = new SuiLabel8100();
            this.m_tbBitErrorSeconds = new SuiTextBox8100();
            this.m_lblBitErrorSeconds = new SuiLabel8100();
            this.m_lblBitError = new SuiLabel8100();
            this.m_ledCurrentBitError = new SuiLed8100();
            this.m_ledHistoryBitError = new SuiLed8100();
            this.m_lblErrorAnalysisC = new SuiLabel8100();
            this.m_lblErrorAnalysisH = new SuiLabel8100();
            this.m_gbConfig.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_tbValue
            // 
            this.m_tbValue.Location = new System.Drawing.Point(16, 168);
            this.m_tbValue.Name = "m_tbValue";
            // 
            // m_lblValue
            // 
            this.m_lblValue.Location = new System.Drawing.Point(16, 152);
            this.m_lblValue.Name = "m_lblValue";
            // 
            // m_chkPatternNbBinary
            // 
            this.m_chkPatternNbBinary.Location = new System.Drawing.Point(232, 164);
            this.m_chkPatternNbBinary.Name = "m_chkPatternNbBinary";
            // 
            // m_cbPatternNb
            // 
            this.m_cbPatternNb.Location = new System.Drawing.Point(16, 128);
            this.m_cbPatternNb.Name = "m_cbPatternNb";
            // 
            // m_lblPatternNb
            // 
            this.m_lblPatternNb.Location = new System.Drawing.Point(16, 112);
            this.m_lblPatternNb.Name = "m_lblPatternNb";
            // 
            // m_cbTestPattern
            // 
            this.m_cbTestPattern.Name = "m_cbTestPattern";
            // 
            // m_lblTestPattern
            // 
            this.m_lblTestPattern.Name = "m_lblTestPattern";
            // 
            // m_chkInvert
            // 
            this.m_chkInvert.Name = "m_chkInvert";
            // 
            // m_sepUserPattern
            // 
            this.m_sepUserPattern.Location = new System.Drawing.Point(12, 96);
            this.m_sepUserPattern.Name = "m_sepUserPattern";
            // 
            // m_gbConfig
            // 
            this.m_gbConfig.Name = "m_gbConfig";
            this.m_gbConfig.Controls.Add(this.m_chkRxLive);
            this.m_gbConfig.Size = new System.Drawing.Size(316, 200);
            this.m_gbConfig.Controls.SetChildIndex(this.m_chkRxLive, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_tbValue, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_lblPatternNb, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_cbPatternNb, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_chkPatternNbBinary, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_lblValue, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_lblTestPattern, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_cbTestPattern, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_chkInvert, 0);
            this.m_gbConfig.Controls.SetChildIndex(this.m_sepUserPattern, 0);
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_chkRxLive
            // 
            this.m_chkRxLive.Location = new System.Drawing.Point(152, 60);
            this.m_chkRxLive.Name = "m_chkRxLive";
            this.m_chkRxLive.SettingElement = null;
            this.m_chkRxLive.Size = new System.Drawing.Size(116, 28);
            this.m_chkRxLive.TabIndex = 2;
            this.m_chkRxLive.Text = "Live Traffic";
            this.m_chkRxLive.Click += new System.EventHandler(this.m_chkRxLive_Click);
            // 
            // m_gbAlarmAnalysis
            // 
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLssSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblLss);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLss);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLss);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(328, 20);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(396, 60);
            this.m_gbAlarmAnalysis.TabIndex = 2;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_tbLssSeconds
            // 
            this.m_tbLssSeconds.Location = new System.Drawing.Point(136, 28);
            this.m_tbLssSeconds.Name = "m_tbLssSeconds";
            this.m_tbLssSeconds.ReadOnly = true;
            this.m_tbLssSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbLssSeconds.TabIndex = 6;
            this.m_tbLssSeconds.TabStop = false;
            this.m_tbLssSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisSeconds
            // 
            this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(136, 12);
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblAlarmAnalysisSeconds.TabIndex = 2;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // m_lblLss
            // 
            this.m_lblLss.Location = new System.Drawing.Point(52, 32);
            this.m_lblLss.Name = "m_lblLss";
            this.m_lblLss.Size = new System.Drawing.Size(76, 16);
            this.m_lblLss.TabIndex = 5;
            this.m_lblLss.Text = "LSS";
            // 
            // m_ledCurrentLss
            // 
            this.m_ledCurrentLss.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLss.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLss.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.ROUNDRECT;
            this.m_ledCurrentLss.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmOff;
            this.m_ledCurrentLss.Location = new System.Drawing.Point(32, 32);
            this.m_ledCurrentLss.Name = "m_ledCurrentLss";
            this.m_ledCurrentLss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentLss.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLss.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLss.TabIndex = 4;
            // 
            // m_ledHistoryLss
            // 
            this.m_ledHistoryLss.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLss.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLss.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.ROUNDRECT;
            this.m_ledHistoryLss.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmOff;
            this.m_ledHistoryLss.Location = new System.Drawing.Point(12, 32);
            this.m_ledHistoryLss.Name = "m_ledHistoryLss";
            this.m_ledHistoryLss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryLss.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLss.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLss.TabIndex = 3;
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
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbBitErrorRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitErrorRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbBitErrorCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitErrorCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbBitErrorSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitErrorSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblBitError);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentBitError);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryBitError);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
            this.m_gbErrorAnalysis.Location = new System.Drawing.Point(328, 84);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Size = new System.Drawing.Size(396, 60);
            this.m_gbErrorAnalysis.TabIndex = 3;
            this.m_gbErrorAnalysis.TabStop = false;
            this.m_gbErrorAnalysis.Text = "Error Analysis";
            // 
            // m_tbBitErrorRate
            // 
            this.m_tbBitErrorRate.Location = new System.Drawing.Point(304, 28);
            this.m_tbBitErrorRate.Name = "m_tbBitErrorRate";
            this.m_tbBitErrorRate.ReadOnly = true;
            this.m_tbBitErrorRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbBitErrorRate.TabIndex = 10;
            this.m_tbBitErrorRate.TabStop = false;
            this.m_tbBitErrorRate.Text = "";
            // 
            // m_lblBitErrorRate
            // 
            this.m_lblBitErrorRate.Location = new System.Drawing.Point(304, 12);
            this.m_lblBitErrorRate.Name = "m_lblBitErrorRate";
            this.m_lblBitErrorRate.Size = new System.Drawing.Size(80, 16);
            this.m_lblBitErrorRate.TabIndex = 4;
            this.m_lblBitErrorRate.Text = "Rate";
            // 
            // m_tbBitErrorCount
            // 
            this.m_tbBitErrorCount.Location = new System.Drawing.Point(220, 28);
            this.m_tbBitErrorCount.Name = "m_tbBitErrorCount";
            this.m_tbBitErrorCount.ReadOnly = true;
            this.m_tbBitErrorCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbBitErrorCount.TabIndex = 9;
            this.m_tbBitErrorCount.TabStop = false;
            this.m_tbBitErrorCount.Text = "";
            // 
            // m_lblBitErrorCount
            // 
            this.m_lblBitErrorCount.Location = new System.Drawing.Point(220, 12);
            this.m_lblBitErrorCount.Name = "m_lblBitErrorCount";
            this.m_lblBitErrorCount.Size = new System.Drawing.Size(80, 16);
            this.m_lblBitErrorCount.TabIndex = 3;
            this.m_lblBitErrorCount.Text = "Count";
            // 
            // m_tbBitErrorSeconds
            // 
            this.m_tbBitErrorSeconds.Location = new System.Drawing.Point(136, 28);
            this.m_tbBitErrorSeconds.Name = "m_tbBitErrorSeconds";
            this.m_tbBitErrorSeconds.ReadOnly = true;
            this.m_tbBitErrorSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbBitErrorSeconds.TabIndex = 8;
            this.m_tbBitErrorSeconds.TabStop = false;
            this.m_tbBitErrorSeconds.Text = "";
            // 
            // m_lblBitErrorSeconds
            // 
            this.m_lblBitErrorSeconds.Location = new System.Drawing.Point(136, 12);
            this.m_lblBitErrorSeconds.Name = "m_lblBitErrorSeconds";
            this.m_lblBitErrorSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblBitErrorSeconds.TabIndex = 2;
            this.m_lblBitErrorSeconds.Text = "Seconds";
            // 
            // m_lblBitError
            // 
            this.m_lblBitError.Location = new System.Drawing.Point(52, 32);
            this.m_lblBitError.Name = "m_lblBitError";
            this.m_lblBitError.Size = new System.Drawing.Size(76, 16);
            this.m_lblBitError.TabIndex = 7;
            this.m_lblBitError.Text = "Bit Error";
            // 
            // m_ledCurrentBitError
            // 
            this.m_ledCurrentBitError.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentBitError.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentBitError.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.ROUNDRECT;
            this.m_ledCurrentBitError.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmOff;
            this.m_ledCurrentBitError.Location = new System.Drawing.Point(32, 32);
            this.m_ledCurrentBitError.Name = "m_ledCurrentBitError";
            this.m_ledCurrentBitError.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentBitError.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentBitError.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentBitError.TabIndex = 6;
            // 
            // m_ledHistoryBitError
            // 
            this.m_ledHistoryBitError.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryBitError.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryBitError.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.ROUNDRECT;
            this.m_ledHistoryBitError.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eAlarmOff;
            this.m_ledHistoryBitError.Location = new System.Drawing.Point(12, 32);
            this.m_ledHistoryBitError.Name = "m_ledHistoryBitError";
            this.m_ledHistoryBitError.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryBitError.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryBitError.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryBitError.TabIndex = 5;
            // 
            // m_lblErrorAnalysisC
            // 
            this.m_lblErrorAnalysisC.Location = new System.Drawing.Point(32, 16);
            this.m_lblErrorAnalysisC.Name = "m_lblErrorAnalysisC";
            this.m_lblErrorAnalysisC.Size = new System.Drawing.Size(16, 16);
            this.m_lblErrorAnalysisC.TabIndex = 1;
            this.m_lblErrorAnalysisC.Text = "C";
            // 
            // m_lblErrorAnalysisH
            // 
            this.m_lblErrorAnalysisH.Location = new System.Drawing.Point(12, 16);
            this.m_lblErrorAnalysisH.Name = "m_lblErrorAnalysisH";
            this.m_lblErrorAnalysisH.Size = new System.Drawing.Size(16, 16);
            this.m_lblErrorAnalysisH.TabIndex = 0;
            this.m_lblErrorAnalysisH.Tag = "";
            this.m_lblErrorAnalysisH.Text = "H";
            // 
            // PagePatternRx
            // 
            this.Name = "PagePatternRx";
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbErrorAnalysis);
            this.Controls.SetChildIndex(this.m_gbConfig, 0);
            this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbConfig.ResumeLayout(false);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion



        /// <summary>
        /// Refills the test pattern combo from the patterns the instrument currently offers. Item
        /// text is translated under the "Protocol.Pattern" key prefix using the EPattern names.
        /// This runs on every configuration refresh, so the list follows the instrument.
        /// </summary>
        private void loadConfigurationRx(IPatternConfigurationRx configRx)
        {
            IPatternList patternList = configRx.GetAvailablePatterns();
            m_cbTestPattern.FillFromList(patternList, typeof(EPattern), SuiBase.Instance.ProtocolTranslator, "Protocol.Pattern");
        }

        /// <summary>
        /// Pushes values before member states. The pattern number combo is selected by the index's
        /// decimal string, so index 3 selects the item whose text is "3".
        /// </summary>
        private void setConfigurationRx(IPatternConfigurationRx configRx)
        {
            m_cbTestPattern.SelectedEnumValue = configRx.Pattern;
            m_cbPatternNb.SelectedItem = configRx.CurrentUserPatternIndex.ToString();
            m_chkRxLive.Checked = configRx.ReceiveLiveStatus;
            m_chkInvert.Checked = configRx.InvertedPatternStatus;
            updateInvertCheckboxText();

            // One member state governs both the pattern label and its combo, so they are enabled
            // or hidden together.
            EObjectState stateT = configRx.GetMemberState("Pattern");
            setControlsStates(stateT, m_lblTestPattern, m_cbTestPattern);
            
            m_chkInvert.ObjectState = configRx.GetMemberState("InvertedPatternStatus");

            // The user pattern index state also drives the value label and text box, tying the
            // user pattern value controls to the index.
            EObjectState stateN = configRx.GetMemberState("CurrentUserPatternIndex");
            setControlsStates(stateN, m_lblPatternNb, m_cbPatternNb, m_lblValue, m_tbValue);

            m_chkRxLive.ObjectState = configRx.GetMemberState("ReceiveLiveStatus");
        }


        /// <summary>
        /// Copies the LSS alarm and the bit error values into the read-only controls, then applies
        /// member states. The count goes through CountFormatInfo with the protocol translator. The
        /// rate uses ExponentialFormatRx.
        /// </summary>
        private void setStatisticsRx(IPatternStatisticRx statsRx)
        {
            IAlarm alarmLss = statsRx.GetAlarm(EPatternAlarmType.eAlarmTypeLss);
            m_tbLssSeconds.Text = alarmLss.AlarmedSeconds.ToString();
            m_ledCurrentLss.LedState = alarmLss.CurrentState;
            m_ledHistoryLss.LedState = alarmLss.HistoryState;

            IError errorBER = statsRx.GetError(EPatternErrorType.eErrorTypeBitError);
            m_tbBitErrorCount.Text= String.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", errorBER.Count);
            m_tbBitErrorRate.Text = errorBER.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbBitErrorSeconds.Text = errorBER.ErroredSeconds.ToString();
            m_ledCurrentBitError.LedState = errorBER.CurrentState;
            m_ledHistoryBitError.LedState = errorBER.HistoryState;
 
            // The "AlarmLss" and "ErrorBitError" member states each govern their whole row of
            // controls, label included.
            EObjectState stateLss = statsRx.GetMemberState("AlarmLss");
            setControlsStates(stateLss, m_tbLssSeconds, m_ledCurrentLss, m_ledHistoryLss, m_lblLss);

            EObjectState stateBER = statsRx.GetMemberState("ErrorBitError");
            setControlsStates(stateBER, m_lblBitError, m_tbBitErrorCount, m_tbBitErrorRate, m_tbBitErrorSeconds, m_ledCurrentBitError, m_ledHistoryBitError);
        }

        /// <summary>
        /// The list is loaded before selections are set, so SelectedEnumValue and SelectedItem can
        /// find their items in the refreshed combo. UpdateCommonConfiguration from the base class
        /// runs last.
        /// </summary>
        private void updateConfigurationRx(IPatternConfigurationRx configRx)
        {
            loadConfigurationRx(configRx);
            setConfigurationRx(configRx);
            UpdateCommonConfiguration();
        }

        private void updateStatisticsRx(IPatternStatisticRx statsRx)
        {
            setStatisticsRx(statsRx);
        }

        /// <summary>
        /// Drops notifications that arrive after disposal. A NullReferenceException during the
        /// refresh is caught and ignored, so that notification is silently skipped.
        /// </summary>
        private void m_patternConfigurationRx_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if(!IsDisposed)
                    updateConfigurationRx((IPatternConfigurationRx)m_patternConfigurationRx.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Same pattern as the configuration handler, but it refreshes only the statistics
        /// controls.
        /// </summary>
        private void m_patternStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if(!IsDisposed)
                    updateStatisticsRx((IPatternStatisticRx)m_patternStatisticRx.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
            }
        }

		/// <summary>
		/// The base load runs first because PageInfo.PagePath is used next to build both interface
		/// paths. Handlers are attached before the first read, so a change after subscription still
		/// causes a refresh.
		/// </summary>
		protected override void Page_Load(Object sender, System.EventArgs e)
		{
            base.Page_Load(sender, e);

            m_patternConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
            m_patternStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");

            m_patternConfigurationRx.NotifyObjectChanged += new EventHandler(m_patternConfigurationRx_NotifyObjectChanged);
            m_patternStatisticRx.NotifyObjectChanged += new EventHandler(m_patternStatisticRx_NotifyObjectChanged);

            updateConfigurationRx((IPatternConfigurationRx)m_patternConfigurationRx.InterfaceInstance);
            updateStatisticsRx((IPatternStatisticRx)m_patternStatisticRx.InterfaceInstance);
			
            // The binary display choice is a per-page setting named "PatternRx_UserPatternBinary",
            // kept in the inherited m_patternBinarySetting field. Setting Checked here may raise
            // CheckedChanged, which writes the same value back.
            m_patternBinarySetting = (SettingElementBool)this.GetSettingsElement("PatternRx_UserPatternBinary");
            m_chkPatternNbBinary.Checked = (bool)m_patternBinarySetting.Value;
        }

        /// <summary>
        /// Writes the chosen pattern to the instrument and refreshes the invert checkbox text. If
        /// the instrument rejects it, the full reload restores the previous selection.
        /// </summary>
        protected override void m_cbTestPattern_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IPatternConfigurationRx configRx = (IPatternConfigurationRx)m_patternConfigurationRx.InterfaceInstance;
            try
            {
                configRx.Pattern = (EPattern)(m_cbTestPattern.SelectedEnumValue);
                updateInvertCheckboxText();
            }
            catch (COMException)
            {
                updateConfigurationRx(configRx);
            }
        }

        /// <summary>
        /// Parses the selected item's text as the new user pattern index. It relies on the items
        /// being decimal strings, as setConfigurationRx assumes.
        /// </summary>
        protected override void m_cbPatternNb_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            IPatternConfigurationRx configRx = (IPatternConfigurationRx)m_patternConfigurationRx.InterfaceInstance;
            try
            {
                configRx.CurrentUserPatternIndex = int.Parse(m_cbPatternNb.SelectedItem.ToString());
            }
            catch (COMException)
            {
                updateConfigurationRx(configRx);
            }
        }

        /// <summary>
        /// Sends the checkbox's new state. A rejected write reloads the configuration so the box
        /// reverts.
        /// </summary>
        protected override void m_chkInvert_Click(object sender, System.EventArgs e)
        {
            IPatternConfigurationRx configRx = (IPatternConfigurationRx)m_patternConfigurationRx.InterfaceInstance;
            try
            {
                configRx.InvertedPatternStatus = m_chkInvert.Checked;
            }
            catch (COMException)
            {
                updateConfigurationRx(configRx);
            }
        }

        /// <summary>
        /// Writes ReceiveLiveStatus from the checkbox. Failure is handled with the same reload as
        /// the other configuration writes.
        /// </summary>
        private void m_chkRxLive_Click(object sender, System.EventArgs e)
        {
            IPatternConfigurationRx configRx = (IPatternConfigurationRx)m_patternConfigurationRx.InterfaceInstance;
            try
            {
                configRx.ReceiveLiveStatus = m_chkRxLive.Checked;
            }
            catch (COMException)
            {
                updateConfigurationRx(configRx);
            }
        }

        /// <summary>
        /// The base class handles the display change first, then the choice is stored in the page
        /// setting read during Page_Load.
        /// </summary>
        protected override void m_chkPatternNbBinary_CheckedChanged(object sender, System.EventArgs e)
        {
            base.m_chkPatternNbBinary_CheckedChanged(sender, e);
            m_patternBinarySetting.Value = m_chkPatternNbBinary.Checked;
        }

        /// <summary>
        /// Replaces the English designer texts with translated strings after the base strings load.
        /// Both C and H labels in the two boxes share the same translation keys.
        /// </summary>
        public override void LoadStrings()
        {
            base.LoadStrings();
            m_gbAlarmAnalysis.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
            m_lblAlarmAnalysisC.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
            m_lblAlarmAnalysisH.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisSeconds.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
            m_lblLss.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Alarm.PatternAlarmTypeLss");
            m_chkRxLive.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Configuration.LiveTraffic");

            m_gbErrorAnalysis.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.ErrorAnalysis");
            m_lblErrorAnalysisC.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
            m_lblErrorAnalysisH.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
            m_lblBitErrorSeconds.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
            m_lblBitErrorCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblBitErrorRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
            m_lblBitError.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Pattern.Error.PatternErrorTypeBitError");
        }
	}
}
