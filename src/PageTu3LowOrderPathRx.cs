/*
 * Shows receive-side path statistics and lets the user edit the expected J1 trace settings. The
 * alarm rows (AIS-P through ERDI-PPD) each show current and history LEDs plus alarmed seconds, and
 * the B3 and REI-P error rows add a count and a rate. Page_Load requests two instrument objects,
 * one by the page path plus "Statistic" and one by the page path plus "Injection", subscribes to
 * their change notifications and fills every control once. Each notification re-reads the whole
 * object and rewrites all its controls. User edits to the expected trace, its format and TIM-P
 * monitoring are written straight to the injection object, and a COMException on a write makes the
 * page reload the injection state. Dispose detaches the handlers and releases both handles.
 */
#define LOGGING
#define TRACE

using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Script.Recorder;

using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// TU-3 Low Order Path Rx page class
    /// </summary>
    public class PageTu3LowOrderPathRx : PageBase8100
    {
        #region Member variables
        /// <summary>
        /// Designer component container; it is disposed together with this page in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Group box holding the B3 and REI-P rows, with columns H, C, Seconds, Count and Rate.
        /// </summary>
        private SuiGroupBox8100 m_gbErrorAnalysis;
        private SuiLabel8100 m_lblErrorAnalysisRate;
        private SuiLabel8100 m_lblErrorAnalysisCount;
        private SuiLabel8100 m_lblErrorAnalysisSeconds;
        private SuiLabel8100 m_lblErrorAnalysisC;
        private SuiLabel8100 m_lblErrorAnalysisH;
        /// <summary>
        /// Group box whose alarm rows are laid out in two columns, each with its own H, C and
        /// Seconds headers.
        /// </summary>
        private SuiGroupBox8100 m_gbAlarmAnalysis;
        private SuiLabel8100 m_lblAlarmAnalysisC;
        private SuiLabel8100 m_lblAlarmAnalysisH;
        private SuiLabel8100 m_lblAlarmAnalysisSeconds;
        /// <summary>
        /// Expected-trace input box; setVirtualKeyboards configures its input dialog, length limits
        /// and validation callback.
        /// </summary>
        private SuiInputTextBox8100 m_tbExpectedMessageEntry;
        private SuiLabel8100 m_lblExpectedMessageEntry;
        /// <summary>
        /// Trace format picker; loadInjectionRx fills it, and setInjectionRx selects the
        /// instrument's current format in it.
        /// </summary>
        private SuiComboBox8100 m_cbExpectedFormatSelection;
        private SuiLabel8100 m_lblExpectedFormatSelection;
        private SuiTextBox8100 m_tbReceivedMessage;
        private SuiLabel8100 m_lblReceivedMessage;
        private SuiLabel8100 m_lblB3;
        private SuiTextBox8100 m_tbB3Seconds;
        private SuiLed8100 m_ledHistoryB3;
        private SuiLed8100 m_ledCurrentB3;
        private SuiTextBox8100 m_tbB3Rate;
        private SuiTextBox8100 m_tbB3Count;
        private SuiLed8100 m_ledHistoryLopP;
        private SuiLed8100 m_ledCurrentLopP;
        private SuiLabel8100 m_lblAlarmAnalysisAisP;
        private SuiTextBox8100 m_tbAisPSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisLom;
        private SuiLed8100 m_ledHistoryAisP;
        private SuiLed8100 m_ledCurrentAisP;
        private SuiLed8100 m_ledCurrentLom;
        private SuiLed8100 m_ledHistoryLom;
        private SuiLabel8100 m_lblAlarmAnalysisLopP;
        private SuiTextBox8100 m_tbLopPSeconds;
        private SuiTextBox8100 m_tbLomSeconds;
        private SuiGroupBox8100 m_gbJ1Trace;
        private SuiLabel8100 m_lblReiP;
        private SuiTextBox8100 m_tbReiPSeconds;
        private SuiLed8100 m_ledHistoryReiP;
        private SuiLed8100 m_ledCurrentReiP;
        private SuiTextBox8100 m_tbReiPRate;
        private SuiTextBox8100 m_tbReiPCount;
        private SuiLed8100 m_ledHistoryRdiP;
        private SuiLed8100 m_ledCurrentRdiP;
        private SuiLabel8100 m_lblAlarmAnalysisRdiP;
        private SuiTextBox8100 m_tbRdiPSeconds;
        private SuiLed8100 m_ledHistoryPdiP;
        private SuiLed8100 m_ledCurrentPdiP;
        private SuiLabel8100 m_lblAlarmAnalysisPdiP;
        private SuiTextBox8100 m_tbPdiPSeconds;
        private SuiLed8100 m_ledHistoryPlmP;
        private SuiLed8100 m_ledCurrentPlmP;
        private SuiLabel8100 m_lblAlarmAnalysisTimP;
        private SuiTextBox8100 m_tbTimPSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisUneqP;
        private SuiLed8100 m_ledHistoryTimP;
        private SuiLed8100 m_ledCurrentTimP;
        private SuiLed8100 m_ledCurrentUneqP;
        private SuiLed8100 m_ledHistoryUneqP;
        private SuiLabel8100 m_lblAlarmAnalysisPlmP;
        private SuiTextBox8100 m_tbPlmPSeconds;
        private SuiTextBox8100 m_tbUneqPSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisErdiPsd;
        private SuiLed8100 m_ledCurrentErdiPsd;
        private SuiLed8100 m_ledHistoryErdiPsd;
        private SuiTextBox8100 m_tbErdiPsdSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisErdiPcd;
        private SuiLed8100 m_ledCurrentErdiPcd;
        private SuiLed8100 m_ledHistoryErdiPcd;
        private SuiTextBox8100 m_tbErdiPcdSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisErdiPpd;
        private SuiLed8100 m_ledCurrentErdiPpd;
        private SuiLed8100 m_ledHistoryErdiPpd;
        private SuiTextBox8100 m_tbErdiPpdSeconds;
        /// <summary>
        /// TIM-P monitoring checkbox; its Click handler writes the checked value to the injection
        /// object.
        /// </summary>
        private SuiCheckBox8100 m_chkTimpEnable;
        
        /// <summary>
        /// Handle to the statistic object; it stays null until Page_Load runs, which is why Dispose
        /// checks it before using it.
        /// </summary>
        private InstrumentInterface m_tu3LopStatisticRx;
        /// <summary>
        /// Headers of the right-hand alarm column (PDI-P and the three ERDI rows) repeat the H, C
        /// and Seconds labels of the left column.
        /// </summary>
        private SuiLabel8100 m_lblAlarmAnalysisC2;
        private SuiLabel8100 m_lblAlarmAnalysisH2;
        private SuiLabel8100 m_lblAlarmAnalysisSeconds2;
        /// <summary>
        /// Handle to the injection object; the validation callback and both control handlers read
        /// it without a null check, so they rely on Page_Load having run.
        /// </summary>
        private InstrumentInterface m_tu3LopInjectionRx;
        #endregion

        #region Constructors
        /// <summary>
        /// Parameterless constructor; it only builds the controls.
        /// </summary>
        public PageTu3LowOrderPathRx()
        {            
            InitializeComponent();
        }

        /// <summary>
        /// Passes the folder and position index to the base page, then builds the controls; the
        /// instrument objects are not requested until Page_Load.
        /// </summary>
        public PageTu3LowOrderPathRx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
    {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Overrides
        /// <summary>
        /// On explicit disposal, frees the designer components, detaches both change handlers and
        /// then releases both instrument handles. Every step after the components is guarded
        /// because both handles are still null if Page_Load never ran.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (this.m_tu3LopStatisticRx != null)
                    this.m_tu3LopStatisticRx.NotifyObjectChanged -= new System.EventHandler(m_tu3LopStatisticRx_NotifyObjectChanged);
                if (this.m_tu3LopInjectionRx != null)
                    this.m_tu3LopInjectionRx.NotifyObjectChanged -= new System.EventHandler(m_tu3LopInjectionRx_NotifyObjectChanged);
                // Release comes after unsubscribing, so the page stops listening before it gives
                // up the handle.
                if (m_tu3LopStatisticRx != null)
                    InstrumentInterface.Release(m_tu3LopStatisticRx);
                if (m_tu3LopInjectionRx != null)
                    InstrumentInterface.Release(m_tu3LopInjectionRx);
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Controls
        /// <summary>
        /// Designer layout: the error group at the top left, the J1 trace group below it and the
        /// alarm group on the right. Every LED starts as NotAvailable and every statistic box
        /// starts empty and read-only. The captions set here are replaced by LoadStrings.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbErrorAnalysis = new SuiGroupBox8100();
            this.m_lblReiP = new SuiLabel8100();
            this.m_tbReiPSeconds = new SuiTextBox8100();
            this.m_ledHistoryReiP = new SuiLed8100();
            this.m_ledCurrentReiP = new SuiLed8100();
            this.m_tbReiPRate = new SuiTextBox8100();
            this.m_tbReiPCount = new SuiTextBox8100();
            this.m_lblB3 = new SuiLabel8100();
            this.m_tbB3Seconds = new SuiTextBox8100();
            this.m_ledHistoryB3 = new SuiLed8100();
            this.m_ledCurrentB3 = new SuiLed8100();
            this.m_tbB3Rate = new SuiTextBox8100();
            this.m_tbB3Count = new SuiTextBox8100();
            this.m_lblErrorAnalysisRate = new SuiLabel8100();
            this.m_lblErrorAnalysisCount = new SuiLabel8100();
            this.m_lblErrorAnalysisSeconds = new SuiLabel8100();
            this.m_lblErrorAnalysisC = new SuiLabel8100();
            this.m_lblErrorAnalysisH = new SuiLabel8100();
            this.m_gbAlarmAnalysis = new SuiGroupBox8100();
            this.m_lblAlarmAnalysisErdiPpd = new SuiLabel8100();
            this.m_ledCurrentErdiPpd = new SuiLed8100();
            this.m_ledHistoryErdiPpd = new SuiLed8100();
            this.m_tbErdiPpdSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisErdiPcd = new SuiLabel8100();
            this.m_ledCurrentErdiPcd = new SuiLed8100();
            this.m_ledHistoryErdiPcd = new SuiLed8100();
            this.m_tbErdiPcdSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisErdiPsd = new SuiLabel8100();
            this.m_ledCurrentErdiPsd = new SuiLed8100();
            this.m_ledHistoryErdiPsd = new SuiLed8100();
            this.m_tbErdiPsdSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisC2 = new SuiLabel8100();
            this.m_lblAlarmAnalysisH2 = new SuiLabel8100();
            this.m_lblAlarmAnalysisSeconds2 = new SuiLabel8100();
            this.m_ledHistoryPdiP = new SuiLed8100();
            this.m_ledCurrentPdiP = new SuiLed8100();
            this.m_lblAlarmAnalysisPdiP = new SuiLabel8100();
            this.m_tbPdiPSeconds = new SuiTextBox8100();
            this.m_ledHistoryPlmP = new SuiLed8100();
            this.m_ledCurrentPlmP = new SuiLed8100();
            this.m_lblAlarmAnalysisTimP = new SuiLabel8100();
            this.m_tbTimPSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisUneqP = new SuiLabel8100();
            this.m_ledHistoryTimP = new SuiLed8100();
            this.m_ledCurrentTimP = new SuiLed8100();
            this.m_ledCurrentUneqP = new SuiLed8100();
            this.m_ledHistoryUneqP = new SuiLed8100();
            this.m_lblAlarmAnalysisPlmP = new SuiLabel8100();
            this.m_tbPlmPSeconds = new SuiTextBox8100();
            this.m_tbUneqPSeconds = new SuiTextBox8100();
            this.m_ledHistoryRdiP = new SuiLed8100();
            this.m_ledCurrentRdiP = new SuiLed8100();
            this.m_lblAlarmAnalysisRdiP = new SuiLabel8100();
            this.m_tbRdiPSeconds = new SuiTextBox8100();
            this.m_ledHistoryLopP = new SuiLed8100();
            this.m_ledCurrentLopP = new SuiLed8100();
            this.m_lblAlarmAnalysisAisP = new SuiLabel8100();
            this.m_tbAisPSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisLom = new SuiLabel8100();
            this.m_ledHistoryAisP = new SuiLed8100();
            this.m_ledCurrentAisP = new SuiLed8100();
            this.m_ledCurrentLom = new SuiLed8100();
            this.m_ledHistoryLom = new SuiLed8100();
            this.m_lblAlarmAnalysisLopP = new SuiLabel8100();
            this.m_tbLopPSeconds = new SuiTextBox8100();
            this.m_tbLomSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisC = new SuiLabel8100();
            this.m_lblAlarmAnalysisH = new SuiLabel8100();
            this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
            this.m_gbJ1Trace = new SuiGroupBox8100();
            this.m_tbReceivedMessage = new SuiTextBox8100();
            this.m_lblReceivedMessage = new SuiLabel8100();
            this.m_chkTimpEnable = new SuiCheckBox8100();
            this.m_tbExpectedMessageEntry = new SuiInputTextBox8100();
            this.m_lblExpectedMessageEntry = new SuiLabel8100();
            this.m_cbExpectedFormatSelection = new SuiComboBox8100();
            this.m_lblExpectedFormatSelection = new SuiLabel8100();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbJ1Trace.SuspendLayout();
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
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblReiP);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiPSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryReiP);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentReiP);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiPRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiPCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblB3);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbB3Seconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryB3);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentB3);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbB3Rate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbB3Count);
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
            // m_lblReiP
            // 
            this.m_lblReiP.Location = new System.Drawing.Point(52, 60);
            this.m_lblReiP.Name = "m_lblReiP";
            this.m_lblReiP.Size = new System.Drawing.Size(96, 16);
            this.m_lblReiP.TabIndex = 60;
            this.m_lblReiP.Text = "REI-P";
            // 
            // m_tbReiPSeconds
            // 
            this.m_tbReiPSeconds.Location = new System.Drawing.Point(148, 56);
            this.m_tbReiPSeconds.Name = "m_tbReiPSeconds";
            this.m_tbReiPSeconds.ReadOnly = true;
            this.m_tbReiPSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiPSeconds.TabIndex = 61;
            this.m_tbReiPSeconds.TabStop = false;
            this.m_tbReiPSeconds.Text = "";
            // 
            // m_ledHistoryReiP
            // 
            this.m_ledHistoryReiP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryReiP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryReiP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryReiP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryReiP.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryReiP.Name = "m_ledHistoryReiP";
            this.m_ledHistoryReiP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryReiP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryReiP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryReiP.TabIndex = 62;
            // 
            // m_ledCurrentReiP
            // 
            this.m_ledCurrentReiP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentReiP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentReiP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentReiP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentReiP.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentReiP.Name = "m_ledCurrentReiP";
            this.m_ledCurrentReiP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentReiP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentReiP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentReiP.TabIndex = 63;
            // 
            // m_tbReiPRate
            // 
            this.m_tbReiPRate.Location = new System.Drawing.Point(316, 56);
            this.m_tbReiPRate.Name = "m_tbReiPRate";
            this.m_tbReiPRate.ReadOnly = true;
            this.m_tbReiPRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiPRate.TabIndex = 59;
            this.m_tbReiPRate.TabStop = false;
            this.m_tbReiPRate.Text = "";
            // 
            // m_tbReiPCount
            // 
            this.m_tbReiPCount.Location = new System.Drawing.Point(232, 56);
            this.m_tbReiPCount.Name = "m_tbReiPCount";
            this.m_tbReiPCount.ReadOnly = true;
            this.m_tbReiPCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiPCount.TabIndex = 58;
            this.m_tbReiPCount.TabStop = false;
            this.m_tbReiPCount.Text = "";
            // 
            // m_lblB3
            // 
            this.m_lblB3.Location = new System.Drawing.Point(52, 36);
            this.m_lblB3.Name = "m_lblB3";
            this.m_lblB3.Size = new System.Drawing.Size(96, 16);
            this.m_lblB3.TabIndex = 54;
            this.m_lblB3.Text = "B3";
            // 
            // m_tbB3Seconds
            // 
            this.m_tbB3Seconds.Location = new System.Drawing.Point(148, 32);
            this.m_tbB3Seconds.Name = "m_tbB3Seconds";
            this.m_tbB3Seconds.ReadOnly = true;
            this.m_tbB3Seconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbB3Seconds.TabIndex = 55;
            this.m_tbB3Seconds.TabStop = false;
            this.m_tbB3Seconds.Text = "";
            // 
            // m_ledHistoryB3
            // 
            this.m_ledHistoryB3.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryB3.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryB3.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryB3.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryB3.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryB3.Name = "m_ledHistoryB3";
            this.m_ledHistoryB3.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryB3.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryB3.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryB3.TabIndex = 56;
            // 
            // m_ledCurrentB3
            // 
            this.m_ledCurrentB3.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentB3.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentB3.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentB3.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentB3.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentB3.Name = "m_ledCurrentB3";
            this.m_ledCurrentB3.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentB3.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentB3.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentB3.TabIndex = 57;
            // 
            // m_tbB3Rate
            // 
            this.m_tbB3Rate.Location = new System.Drawing.Point(316, 32);
            this.m_tbB3Rate.Name = "m_tbB3Rate";
            this.m_tbB3Rate.ReadOnly = true;
            this.m_tbB3Rate.Size = new System.Drawing.Size(80, 21);
            this.m_tbB3Rate.TabIndex = 53;
            this.m_tbB3Rate.TabStop = false;
            this.m_tbB3Rate.Text = "";
            // 
            // m_tbB3Count
            // 
            this.m_tbB3Count.Location = new System.Drawing.Point(232, 32);
            this.m_tbB3Count.Name = "m_tbB3Count";
            this.m_tbB3Count.ReadOnly = true;
            this.m_tbB3Count.Size = new System.Drawing.Size(80, 21);
            this.m_tbB3Count.TabIndex = 52;
            this.m_tbB3Count.TabStop = false;
            this.m_tbB3Count.Text = "";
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
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisErdiPpd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentErdiPpd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryErdiPpd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbErdiPpdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisErdiPcd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentErdiPcd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryErdiPcd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbErdiPcdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisErdiPsd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentErdiPsd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryErdiPsd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbErdiPsdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC2);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH2);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds2);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryPdiP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentPdiP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisPdiP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbPdiPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryPlmP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentPlmP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisTimP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbTimPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisUneqP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryTimP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentTimP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentUneqP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryUneqP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisPlmP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbPlmPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbUneqPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRdiP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRdiP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRdiP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRdiPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLopP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLopP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisAisP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbAisPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLom);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryAisP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentAisP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLom);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLom);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLopP);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLopPSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLomSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(412, 24);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(364, 208);
            this.m_gbAlarmAnalysis.TabIndex = 25;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_lblAlarmAnalysisErdiPpd
            // 
            this.m_lblAlarmAnalysisErdiPpd.Location = new System.Drawing.Point(228, 108);
            this.m_lblAlarmAnalysisErdiPpd.Name = "m_lblAlarmAnalysisErdiPpd";
            this.m_lblAlarmAnalysisErdiPpd.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisErdiPpd.TabIndex = 91;
            this.m_lblAlarmAnalysisErdiPpd.Text = "ERDI-PPD";
            // 
            // m_ledCurrentErdiPpd
            // 
            this.m_ledCurrentErdiPpd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentErdiPpd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentErdiPpd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentErdiPpd.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentErdiPpd.Location = new System.Drawing.Point(208, 108);
            this.m_ledCurrentErdiPpd.Name = "m_ledCurrentErdiPpd";
            this.m_ledCurrentErdiPpd.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentErdiPpd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentErdiPpd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentErdiPpd.TabIndex = 94;
            // 
            // m_ledHistoryErdiPpd
            // 
            this.m_ledHistoryErdiPpd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryErdiPpd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryErdiPpd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryErdiPpd.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryErdiPpd.Location = new System.Drawing.Point(188, 108);
            this.m_ledHistoryErdiPpd.Name = "m_ledHistoryErdiPpd";
            this.m_ledHistoryErdiPpd.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryErdiPpd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryErdiPpd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryErdiPpd.TabIndex = 93;
            // 
            // m_tbErdiPpdSeconds
            // 
            this.m_tbErdiPpdSeconds.Location = new System.Drawing.Point(288, 104);
            this.m_tbErdiPpdSeconds.Name = "m_tbErdiPpdSeconds";
            this.m_tbErdiPpdSeconds.ReadOnly = true;
            this.m_tbErdiPpdSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbErdiPpdSeconds.TabIndex = 92;
            this.m_tbErdiPpdSeconds.TabStop = false;
            this.m_tbErdiPpdSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisErdiPcd
            // 
            this.m_lblAlarmAnalysisErdiPcd.Location = new System.Drawing.Point(228, 84);
            this.m_lblAlarmAnalysisErdiPcd.Name = "m_lblAlarmAnalysisErdiPcd";
            this.m_lblAlarmAnalysisErdiPcd.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisErdiPcd.TabIndex = 87;
            this.m_lblAlarmAnalysisErdiPcd.Text = "ERDI-PCD";
            // 
            // m_ledCurrentErdiPcd
            // 
            this.m_ledCurrentErdiPcd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentErdiPcd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentErdiPcd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentErdiPcd.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentErdiPcd.Location = new System.Drawing.Point(208, 84);
            this.m_ledCurrentErdiPcd.Name = "m_ledCurrentErdiPcd";
            this.m_ledCurrentErdiPcd.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentErdiPcd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentErdiPcd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentErdiPcd.TabIndex = 90;
            // 
            // m_ledHistoryErdiPcd
            // 
            this.m_ledHistoryErdiPcd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryErdiPcd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryErdiPcd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryErdiPcd.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryErdiPcd.Location = new System.Drawing.Point(188, 84);
            this.m_ledHistoryErdiPcd.Name = "m_ledHistoryErdiPcd";
            this.m_ledHistoryErdiPcd.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryErdiPcd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryErdiPcd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryErdiPcd.TabIndex = 89;
            // 
            // m_tbErdiPcdSeconds
            // 
            this.m_tbErdiPcdSeconds.Location = new System.Drawing.Point(288, 80);
            this.m_tbErdiPcdSeconds.Name = "m_tbErdiPcdSeconds";
            this.m_tbErdiPcdSeconds.ReadOnly = true;
            this.m_tbErdiPcdSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbErdiPcdSeconds.TabIndex = 88;
            this.m_tbErdiPcdSeconds.TabStop = false;
            this.m_tbErdiPcdSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisErdiPsd
            // 
            this.m_lblAlarmAnalysisErdiPsd.Location = new System.Drawing.Point(228, 60);
            this.m_lblAlarmAnalysisErdiPsd.Name = "m_lblAlarmAnalysisErdiPsd";
            this.m_lblAlarmAnalysisErdiPsd.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisErdiPsd.TabIndex = 83;
            this.m_lblAlarmAnalysisErdiPsd.Text = "ERDI-PSD";
            // 
            // m_ledCurrentErdiPsd
            // 
            this.m_ledCurrentErdiPsd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentErdiPsd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentErdiPsd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentErdiPsd.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentErdiPsd.Location = new System.Drawing.Point(208, 60);
            this.m_ledCurrentErdiPsd.Name = "m_ledCurrentErdiPsd";
            this.m_ledCurrentErdiPsd.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentErdiPsd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentErdiPsd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentErdiPsd.TabIndex = 86;
            // 
            // m_ledHistoryErdiPsd
            // 
            this.m_ledHistoryErdiPsd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryErdiPsd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryErdiPsd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryErdiPsd.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryErdiPsd.Location = new System.Drawing.Point(188, 60);
            this.m_ledHistoryErdiPsd.Name = "m_ledHistoryErdiPsd";
            this.m_ledHistoryErdiPsd.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryErdiPsd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryErdiPsd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryErdiPsd.TabIndex = 85;
            // 
            // m_tbErdiPsdSeconds
            // 
            this.m_tbErdiPsdSeconds.Location = new System.Drawing.Point(288, 56);
            this.m_tbErdiPsdSeconds.Name = "m_tbErdiPsdSeconds";
            this.m_tbErdiPsdSeconds.ReadOnly = true;
            this.m_tbErdiPsdSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbErdiPsdSeconds.TabIndex = 84;
            this.m_tbErdiPsdSeconds.TabStop = false;
            this.m_tbErdiPsdSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisC2
            // 
            this.m_lblAlarmAnalysisC2.Location = new System.Drawing.Point(208, 16);
            this.m_lblAlarmAnalysisC2.Name = "m_lblAlarmAnalysisC2";
            this.m_lblAlarmAnalysisC2.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisC2.TabIndex = 82;
            this.m_lblAlarmAnalysisC2.Text = "C";
            // 
            // m_lblAlarmAnalysisH2
            // 
            this.m_lblAlarmAnalysisH2.Location = new System.Drawing.Point(188, 16);
            this.m_lblAlarmAnalysisH2.Name = "m_lblAlarmAnalysisH2";
            this.m_lblAlarmAnalysisH2.Size = new System.Drawing.Size(16, 16);
            this.m_lblAlarmAnalysisH2.TabIndex = 81;
            this.m_lblAlarmAnalysisH2.Tag = "";
            this.m_lblAlarmAnalysisH2.Text = "H";
            // 
            // m_lblAlarmAnalysisSeconds2
            // 
            this.m_lblAlarmAnalysisSeconds2.Location = new System.Drawing.Point(288, 16);
            this.m_lblAlarmAnalysisSeconds2.Name = "m_lblAlarmAnalysisSeconds2";
            this.m_lblAlarmAnalysisSeconds2.Size = new System.Drawing.Size(60, 16);
            this.m_lblAlarmAnalysisSeconds2.TabIndex = 80;
            this.m_lblAlarmAnalysisSeconds2.Text = "Seconds";
            // 
            // m_ledHistoryPdiP
            // 
            this.m_ledHistoryPdiP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryPdiP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryPdiP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryPdiP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryPdiP.Location = new System.Drawing.Point(188, 36);
            this.m_ledHistoryPdiP.Name = "m_ledHistoryPdiP";
            this.m_ledHistoryPdiP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryPdiP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryPdiP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryPdiP.TabIndex = 78;
            // 
            // m_ledCurrentPdiP
            // 
            this.m_ledCurrentPdiP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentPdiP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentPdiP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentPdiP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentPdiP.Location = new System.Drawing.Point(208, 36);
            this.m_ledCurrentPdiP.Name = "m_ledCurrentPdiP";
            this.m_ledCurrentPdiP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentPdiP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentPdiP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentPdiP.TabIndex = 79;
            // 
            // m_lblAlarmAnalysisPdiP
            // 
            this.m_lblAlarmAnalysisPdiP.Location = new System.Drawing.Point(228, 36);
            this.m_lblAlarmAnalysisPdiP.Name = "m_lblAlarmAnalysisPdiP";
            this.m_lblAlarmAnalysisPdiP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisPdiP.TabIndex = 76;
            this.m_lblAlarmAnalysisPdiP.Text = "PDI-P";
            // 
            // m_tbPdiPSeconds
            // 
            this.m_tbPdiPSeconds.Location = new System.Drawing.Point(288, 32);
            this.m_tbPdiPSeconds.Name = "m_tbPdiPSeconds";
            this.m_tbPdiPSeconds.ReadOnly = true;
            this.m_tbPdiPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbPdiPSeconds.TabIndex = 77;
            this.m_tbPdiPSeconds.TabStop = false;
            this.m_tbPdiPSeconds.Text = "";
            // 
            // m_ledHistoryPlmP
            // 
            this.m_ledHistoryPlmP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryPlmP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryPlmP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryPlmP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryPlmP.Location = new System.Drawing.Point(12, 156);
            this.m_ledHistoryPlmP.Name = "m_ledHistoryPlmP";
            this.m_ledHistoryPlmP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryPlmP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryPlmP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryPlmP.TabIndex = 70;
            // 
            // m_ledCurrentPlmP
            // 
            this.m_ledCurrentPlmP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentPlmP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentPlmP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentPlmP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentPlmP.Location = new System.Drawing.Point(32, 156);
            this.m_ledCurrentPlmP.Name = "m_ledCurrentPlmP";
            this.m_ledCurrentPlmP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentPlmP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentPlmP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentPlmP.TabIndex = 71;
            // 
            // m_lblAlarmAnalysisTimP
            // 
            this.m_lblAlarmAnalysisTimP.Location = new System.Drawing.Point(52, 132);
            this.m_lblAlarmAnalysisTimP.Name = "m_lblAlarmAnalysisTimP";
            this.m_lblAlarmAnalysisTimP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisTimP.TabIndex = 64;
            this.m_lblAlarmAnalysisTimP.Text = "TIM-P";
            // 
            // m_tbTimPSeconds
            // 
            this.m_tbTimPSeconds.Location = new System.Drawing.Point(112, 128);
            this.m_tbTimPSeconds.Name = "m_tbTimPSeconds";
            this.m_tbTimPSeconds.ReadOnly = true;
            this.m_tbTimPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbTimPSeconds.TabIndex = 65;
            this.m_tbTimPSeconds.TabStop = false;
            this.m_tbTimPSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisUneqP
            // 
            this.m_lblAlarmAnalysisUneqP.Location = new System.Drawing.Point(52, 180);
            this.m_lblAlarmAnalysisUneqP.Name = "m_lblAlarmAnalysisUneqP";
            this.m_lblAlarmAnalysisUneqP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisUneqP.TabIndex = 72;
            this.m_lblAlarmAnalysisUneqP.Text = "UNEQ-P";
            // 
            // m_ledHistoryTimP
            // 
            this.m_ledHistoryTimP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryTimP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryTimP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryTimP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryTimP.Location = new System.Drawing.Point(12, 132);
            this.m_ledHistoryTimP.Name = "m_ledHistoryTimP";
            this.m_ledHistoryTimP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryTimP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryTimP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryTimP.TabIndex = 66;
            // 
            // m_ledCurrentTimP
            // 
            this.m_ledCurrentTimP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentTimP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentTimP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentTimP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentTimP.Location = new System.Drawing.Point(32, 132);
            this.m_ledCurrentTimP.Name = "m_ledCurrentTimP";
            this.m_ledCurrentTimP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentTimP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentTimP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentTimP.TabIndex = 67;
            // 
            // m_ledCurrentUneqP
            // 
            this.m_ledCurrentUneqP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentUneqP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentUneqP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentUneqP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentUneqP.Location = new System.Drawing.Point(32, 180);
            this.m_ledCurrentUneqP.Name = "m_ledCurrentUneqP";
            this.m_ledCurrentUneqP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentUneqP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentUneqP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentUneqP.TabIndex = 75;
            // 
            // m_ledHistoryUneqP
            // 
            this.m_ledHistoryUneqP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryUneqP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryUneqP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryUneqP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryUneqP.Location = new System.Drawing.Point(12, 180);
            this.m_ledHistoryUneqP.Name = "m_ledHistoryUneqP";
            this.m_ledHistoryUneqP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryUneqP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryUneqP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryUneqP.TabIndex = 74;
            // 
            // m_lblAlarmAnalysisPlmP
            // 
            this.m_lblAlarmAnalysisPlmP.Location = new System.Drawing.Point(52, 156);
            this.m_lblAlarmAnalysisPlmP.Name = "m_lblAlarmAnalysisPlmP";
            this.m_lblAlarmAnalysisPlmP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisPlmP.TabIndex = 68;
            this.m_lblAlarmAnalysisPlmP.Text = "PLM-P";
            // 
            // m_tbPlmPSeconds
            // 
            this.m_tbPlmPSeconds.Location = new System.Drawing.Point(112, 152);
            this.m_tbPlmPSeconds.Name = "m_tbPlmPSeconds";
            this.m_tbPlmPSeconds.ReadOnly = true;
            this.m_tbPlmPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbPlmPSeconds.TabIndex = 69;
            this.m_tbPlmPSeconds.TabStop = false;
            this.m_tbPlmPSeconds.Text = "";
            // 
            // m_tbUneqPSeconds
            // 
            this.m_tbUneqPSeconds.Location = new System.Drawing.Point(112, 176);
            this.m_tbUneqPSeconds.Name = "m_tbUneqPSeconds";
            this.m_tbUneqPSeconds.ReadOnly = true;
            this.m_tbUneqPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbUneqPSeconds.TabIndex = 73;
            this.m_tbUneqPSeconds.TabStop = false;
            this.m_tbUneqPSeconds.Text = "";
            // 
            // m_ledHistoryRdiP
            // 
            this.m_ledHistoryRdiP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryRdiP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryRdiP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryRdiP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryRdiP.Location = new System.Drawing.Point(12, 108);
            this.m_ledHistoryRdiP.Name = "m_ledHistoryRdiP";
            this.m_ledHistoryRdiP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryRdiP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRdiP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRdiP.TabIndex = 62;
            // 
            // m_ledCurrentRdiP
            // 
            this.m_ledCurrentRdiP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentRdiP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentRdiP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentRdiP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentRdiP.Location = new System.Drawing.Point(32, 108);
            this.m_ledCurrentRdiP.Name = "m_ledCurrentRdiP";
            this.m_ledCurrentRdiP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentRdiP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentRdiP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentRdiP.TabIndex = 63;
            // 
            // m_lblAlarmAnalysisRdiP
            // 
            this.m_lblAlarmAnalysisRdiP.Location = new System.Drawing.Point(52, 108);
            this.m_lblAlarmAnalysisRdiP.Name = "m_lblAlarmAnalysisRdiP";
            this.m_lblAlarmAnalysisRdiP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisRdiP.TabIndex = 60;
            this.m_lblAlarmAnalysisRdiP.Text = "RDI-P";
            // 
            // m_tbRdiPSeconds
            // 
            this.m_tbRdiPSeconds.Location = new System.Drawing.Point(112, 104);
            this.m_tbRdiPSeconds.Name = "m_tbRdiPSeconds";
            this.m_tbRdiPSeconds.ReadOnly = true;
            this.m_tbRdiPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbRdiPSeconds.TabIndex = 61;
            this.m_tbRdiPSeconds.TabStop = false;
            this.m_tbRdiPSeconds.Text = "";
            // 
            // m_ledHistoryLopP
            // 
            this.m_ledHistoryLopP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLopP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLopP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryLopP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryLopP.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryLopP.Name = "m_ledHistoryLopP";
            this.m_ledHistoryLopP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryLopP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLopP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLopP.TabIndex = 54;
            // 
            // m_ledCurrentLopP
            // 
            this.m_ledCurrentLopP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLopP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLopP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentLopP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentLopP.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentLopP.Name = "m_ledCurrentLopP";
            this.m_ledCurrentLopP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentLopP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLopP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLopP.TabIndex = 55;
            // 
            // m_lblAlarmAnalysisAisP
            // 
            this.m_lblAlarmAnalysisAisP.Location = new System.Drawing.Point(52, 36);
            this.m_lblAlarmAnalysisAisP.Name = "m_lblAlarmAnalysisAisP";
            this.m_lblAlarmAnalysisAisP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisAisP.TabIndex = 48;
            this.m_lblAlarmAnalysisAisP.Text = "AIS-P";
            // 
            // m_tbAisPSeconds
            // 
            this.m_tbAisPSeconds.Location = new System.Drawing.Point(112, 32);
            this.m_tbAisPSeconds.Name = "m_tbAisPSeconds";
            this.m_tbAisPSeconds.ReadOnly = true;
            this.m_tbAisPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbAisPSeconds.TabIndex = 49;
            this.m_tbAisPSeconds.TabStop = false;
            this.m_tbAisPSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisLom
            // 
            this.m_lblAlarmAnalysisLom.Location = new System.Drawing.Point(52, 84);
            this.m_lblAlarmAnalysisLom.Name = "m_lblAlarmAnalysisLom";
            this.m_lblAlarmAnalysisLom.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisLom.TabIndex = 56;
            this.m_lblAlarmAnalysisLom.Text = "LOM";
            // 
            // m_ledHistoryAisP
            // 
            this.m_ledHistoryAisP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryAisP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryAisP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryAisP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryAisP.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryAisP.Name = "m_ledHistoryAisP";
            this.m_ledHistoryAisP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryAisP.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryAisP.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryAisP.TabIndex = 50;
            // 
            // m_ledCurrentAisP
            // 
            this.m_ledCurrentAisP.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentAisP.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentAisP.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentAisP.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentAisP.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentAisP.Name = "m_ledCurrentAisP";
            this.m_ledCurrentAisP.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentAisP.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentAisP.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentAisP.TabIndex = 51;
            // 
            // m_ledCurrentLom
            // 
            this.m_ledCurrentLom.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLom.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLom.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledCurrentLom.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledCurrentLom.Location = new System.Drawing.Point(32, 84);
            this.m_ledCurrentLom.Name = "m_ledCurrentLom";
            this.m_ledCurrentLom.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledCurrentLom.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLom.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLom.TabIndex = 59;
            // 
            // m_ledHistoryLom
            // 
            this.m_ledHistoryLom.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLom.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLom.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            this.m_ledHistoryLom.LedState = Interop.EAlarmState.NotAvailable;
            this.m_ledHistoryLom.Location = new System.Drawing.Point(12, 84);
            this.m_ledHistoryLom.Name = "m_ledHistoryLom";
            this.m_ledHistoryLom.OffColor = System.Drawing.Color.FromArgb(((int) (((byte) (64)))), ((int) (((byte) (64)))), ((int) (((byte) (64)))));
            this.m_ledHistoryLom.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLom.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLom.TabIndex = 58;
            // 
            // m_lblAlarmAnalysisLopP
            // 
            this.m_lblAlarmAnalysisLopP.Location = new System.Drawing.Point(52, 60);
            this.m_lblAlarmAnalysisLopP.Name = "m_lblAlarmAnalysisLopP";
            this.m_lblAlarmAnalysisLopP.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisLopP.TabIndex = 52;
            this.m_lblAlarmAnalysisLopP.Text = "LOP-P";
            // 
            // m_tbLopPSeconds
            // 
            this.m_tbLopPSeconds.Location = new System.Drawing.Point(112, 56);
            this.m_tbLopPSeconds.Name = "m_tbLopPSeconds";
            this.m_tbLopPSeconds.ReadOnly = true;
            this.m_tbLopPSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbLopPSeconds.TabIndex = 53;
            this.m_tbLopPSeconds.TabStop = false;
            this.m_tbLopPSeconds.Text = "";
            // 
            // m_tbLomSeconds
            // 
            this.m_tbLomSeconds.Location = new System.Drawing.Point(112, 80);
            this.m_tbLomSeconds.Name = "m_tbLomSeconds";
            this.m_tbLomSeconds.ReadOnly = true;
            this.m_tbLomSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbLomSeconds.TabIndex = 57;
            this.m_tbLomSeconds.TabStop = false;
            this.m_tbLomSeconds.Text = "";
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
            this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(112, 16);
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(68, 16);
            this.m_lblAlarmAnalysisSeconds.TabIndex = 22;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // m_gbJ1Trace
            // 
            this.m_gbJ1Trace.Controls.Add(this.m_tbReceivedMessage);
            this.m_gbJ1Trace.Controls.Add(this.m_lblReceivedMessage);
            this.m_gbJ1Trace.Controls.Add(this.m_chkTimpEnable);
            this.m_gbJ1Trace.Controls.Add(this.m_tbExpectedMessageEntry);
            this.m_gbJ1Trace.Controls.Add(this.m_lblExpectedMessageEntry);
            this.m_gbJ1Trace.Controls.Add(this.m_cbExpectedFormatSelection);
            this.m_gbJ1Trace.Controls.Add(this.m_lblExpectedFormatSelection);
            this.m_gbJ1Trace.Location = new System.Drawing.Point(4, 116);
            this.m_gbJ1Trace.Name = "m_gbJ1Trace";
            this.m_gbJ1Trace.Size = new System.Drawing.Size(404, 132);
            this.m_gbJ1Trace.TabIndex = 26;
            this.m_gbJ1Trace.TabStop = false;
            this.m_gbJ1Trace.Text = "J1 Trace";
            // 
            // m_tbReceivedMessage
            // 
            this.m_tbReceivedMessage.Location = new System.Drawing.Point(12, 32);
            this.m_tbReceivedMessage.Multiline = true;
            this.m_tbReceivedMessage.Name = "m_tbReceivedMessage";
            this.m_tbReceivedMessage.ReadOnly = true;
            this.m_tbReceivedMessage.Size = new System.Drawing.Size(188, 48);
            this.m_tbReceivedMessage.TabIndex = 25;
            this.m_tbReceivedMessage.Text = "";
            // 
            // m_lblReceivedMessage
            // 
            this.m_lblReceivedMessage.Location = new System.Drawing.Point(12, 16);
            this.m_lblReceivedMessage.Name = "m_lblReceivedMessage";
            this.m_lblReceivedMessage.Size = new System.Drawing.Size(148, 16);
            this.m_lblReceivedMessage.TabIndex = 24;
            this.m_lblReceivedMessage.Text = "Received Message";
            // 
            // m_chkTimpEnable
            // 
            this.m_chkTimpEnable.Location = new System.Drawing.Point(12, 92);
            this.m_chkTimpEnable.Name = "m_chkTimpEnable";
            this.m_chkTimpEnable.Size = new System.Drawing.Size(152, 28);
            this.m_chkTimpEnable.TabIndex = 23;
            this.m_chkTimpEnable.Text = "TIM-P Enable";
            this.m_chkTimpEnable.Click += new System.EventHandler(this.m_chkTimpEnable_Click);
            // 
            // m_tbExpectedMessageEntry
            // 
            this.m_tbExpectedMessageEntry.Location = new System.Drawing.Point(208, 32);
            this.m_tbExpectedMessageEntry.Multiline = true;
            this.m_tbExpectedMessageEntry.Name = "m_tbExpectedMessageEntry";
            this.m_tbExpectedMessageEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbExpectedMessageEntry.Size = new System.Drawing.Size(188, 48);
            this.m_tbExpectedMessageEntry.TabIndex = 22;
            this.m_tbExpectedMessageEntry.Text = "";
            // 
            // m_lblExpectedMessageEntry
            // 
            this.m_lblExpectedMessageEntry.Location = new System.Drawing.Point(208, 16);
            this.m_lblExpectedMessageEntry.Name = "m_lblExpectedMessageEntry";
            this.m_lblExpectedMessageEntry.Size = new System.Drawing.Size(156, 16);
            this.m_lblExpectedMessageEntry.TabIndex = 21;
            this.m_lblExpectedMessageEntry.Text = "Expected Message Entry";
           
            // 
            // m_cbExpectedFormatSelection
            // 
            this.m_cbExpectedFormatSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbExpectedFormatSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbExpectedFormatSelection.ItemHeight = 15;
            this.m_cbExpectedFormatSelection.ListItemHeight = 28;
            this.m_cbExpectedFormatSelection.Location = new System.Drawing.Point(212, 100);
            this.m_cbExpectedFormatSelection.Name = "m_cbExpectedFormatSelection";
            this.m_cbExpectedFormatSelection.SelectedEnumValue = null;
            this.m_cbExpectedFormatSelection.SelectedIndexNoEvent = -1;
            this.m_cbExpectedFormatSelection.Size = new System.Drawing.Size(136, 21);
            this.m_cbExpectedFormatSelection.TabIndex = 19;
            this.m_cbExpectedFormatSelection.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbExpectedFormatSelection.SelectionChangeCommitted += new System.EventHandler(this.m_cbExpectedFormatSelection_SelectionChangeCommitted);
            // 
            // m_lblExpectedFormatSelection
            // 
            this.m_lblExpectedFormatSelection.Location = new System.Drawing.Point(212, 84);
            this.m_lblExpectedFormatSelection.Name = "m_lblExpectedFormatSelection";
            this.m_lblExpectedFormatSelection.Size = new System.Drawing.Size(156, 16);
            this.m_lblExpectedFormatSelection.TabIndex = 20;
            this.m_lblExpectedFormatSelection.Text = "Expected Format Selection";
            // 
            // PageHighOrderPathRx
            // 
            this.Controls.Add(this.m_gbJ1Trace);
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbErrorAnalysis);
            this.Name = "PageHighOrderPathRx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbJ1Trace, 0);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.m_gbJ1Trace.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Set methods
        /// <summary>
        /// Refills the format combo from the formats the injection object reports as available.
        /// Entries are typed as ETraceFormat and translated through the SonetSdh translator under
        /// the "SonetSdh.Trace.Formats" key prefix.
        /// </summary>
        private void loadInjectionRx(ITu3InjectionRx injection)
        {
            ITraceFormatList TraceFormatList = injection.GetAvailableTraceFormats();

            m_cbExpectedFormatSelection.FillFromList(TraceFormatList,
                typeof(ETraceFormat), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");
        }

        /// <summary>
        /// Copies one statistic snapshot into every control. Each alarm row sets seconds, current
        /// LED and history LED, then passes the row's controls to setControlsStates together with
        /// the state of a named member. Each error row also sets a count and a rate. The received
        /// trace comes last.
        /// </summary>
        private void setStatisticRx(ITu3StatisticRx statsRx)
        {
            // Each alarm type feeds the row of the same name, for example Lop feeds the LOP-P
            // seconds box and LEDs.
            IAlarm AisAlarm = statsRx.GetAlarm(EPathAlarmType.Ais);
            m_tbAisPSeconds.Text = AisAlarm.AlarmedSeconds.ToString();
            m_ledCurrentAisP.LedState = AisAlarm.CurrentState;
            m_ledHistoryAisP.LedState = AisAlarm.HistoryState;
            // The string names the statistic-object member whose state drives this row's controls;
            // the alarm rows use "Alarm" plus the type name.
            setControlsStates(statsRx.GetMemberState("AlarmAis"), m_tbAisPSeconds, m_ledCurrentAisP, m_ledHistoryAisP, m_lblAlarmAnalysisAisP);

            // The local names start with "Sd", but each ERDI variable holds the alarm of the type
            // it is fetched with.
            IAlarm SdErdiPcdAlarm = statsRx.GetAlarm(EPathAlarmType.ErdiPcd);
            m_tbErdiPcdSeconds.Text = SdErdiPcdAlarm.AlarmedSeconds.ToString();
            m_ledCurrentErdiPcd.LedState = SdErdiPcdAlarm.CurrentState;
            m_ledHistoryErdiPcd.LedState = SdErdiPcdAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmErdiPcd"),
                m_tbErdiPcdSeconds, m_ledCurrentErdiPcd, m_ledHistoryErdiPcd, m_lblAlarmAnalysisErdiPcd);

            IAlarm SdErdiPpdAlarm = statsRx.GetAlarm(EPathAlarmType.ErdiPpd);
            m_tbErdiPpdSeconds.Text = SdErdiPpdAlarm.AlarmedSeconds.ToString();
            m_ledCurrentErdiPpd.LedState = SdErdiPpdAlarm.CurrentState;
            m_ledHistoryErdiPpd.LedState = SdErdiPpdAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmErdiPpd"),
                m_tbErdiPpdSeconds, m_ledCurrentErdiPpd, m_ledHistoryErdiPpd, m_lblAlarmAnalysisErdiPpd);

            IAlarm SdErdiPsdAlarm = statsRx.GetAlarm(EPathAlarmType.ErdiPsd);
            m_tbErdiPsdSeconds.Text = SdErdiPsdAlarm.AlarmedSeconds.ToString();
            m_ledCurrentErdiPsd.LedState = SdErdiPsdAlarm.CurrentState;
            m_ledHistoryErdiPsd.LedState = SdErdiPsdAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmErdiPsd"), 
                m_tbErdiPsdSeconds, m_ledCurrentErdiPsd, m_ledHistoryErdiPsd, m_lblAlarmAnalysisErdiPsd);

            IAlarm LomAlarm = statsRx.GetAlarm(EPathAlarmType.Lom);
            m_tbLomSeconds.Text = LomAlarm.AlarmedSeconds.ToString();
            m_ledCurrentLom.LedState = LomAlarm.CurrentState;
            m_ledHistoryLom.LedState = LomAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmLom"), m_tbLomSeconds, m_ledCurrentLom, m_ledHistoryLom, m_lblAlarmAnalysisLom);

            IAlarm LopAlarm = statsRx.GetAlarm(EPathAlarmType.Lop);
            m_tbLopPSeconds.Text = LopAlarm.AlarmedSeconds.ToString();
            m_ledCurrentLopP.LedState = LopAlarm.CurrentState;
            m_ledHistoryLopP.LedState = LopAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmLop"), m_tbLopPSeconds, m_ledCurrentLopP, m_ledHistoryLopP, m_lblAlarmAnalysisLopP);

            IAlarm PdiAlarm = statsRx.GetAlarm(EPathAlarmType.Pdi);
            m_tbPdiPSeconds.Text = PdiAlarm.AlarmedSeconds.ToString();
            m_ledCurrentPdiP.LedState = PdiAlarm.CurrentState;
            m_ledHistoryPdiP.LedState = PdiAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmPdi"), m_tbPdiPSeconds,
                m_ledCurrentPdiP, m_ledHistoryPdiP, m_lblAlarmAnalysisPdiP);

            IAlarm PlmAlarm = statsRx.GetAlarm(EPathAlarmType.Plm);
            m_tbPlmPSeconds.Text = PlmAlarm.AlarmedSeconds.ToString();
            m_ledCurrentPlmP.LedState = PlmAlarm.CurrentState;
            m_ledHistoryPlmP.LedState = PlmAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmPlm"),
                m_tbPlmPSeconds, m_ledCurrentPlmP, m_ledHistoryPlmP, m_lblAlarmAnalysisPlmP);

            IAlarm RdiAlarm = statsRx.GetAlarm(EPathAlarmType.Rdi);
            m_tbRdiPSeconds.Text = RdiAlarm.AlarmedSeconds.ToString();
            m_ledCurrentRdiP.LedState = RdiAlarm.CurrentState;
            m_ledHistoryRdiP.LedState = RdiAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmRdi"), m_tbRdiPSeconds,
                m_ledCurrentRdiP, m_ledHistoryRdiP, m_lblAlarmAnalysisRdiP);

            IAlarm TimAlarm = statsRx.GetAlarm(EPathAlarmType.Tim);
            m_tbTimPSeconds.Text = TimAlarm.AlarmedSeconds.ToString();
            m_ledCurrentTimP.LedState = TimAlarm.CurrentState;
            m_ledHistoryTimP.LedState = TimAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmTim"), m_tbTimPSeconds,
                m_ledCurrentTimP, m_ledHistoryTimP, m_lblAlarmAnalysisTimP);

            IAlarm UneqAlarm = statsRx.GetAlarm(EPathAlarmType.Uneq);
            m_tbUneqPSeconds.Text = UneqAlarm.AlarmedSeconds.ToString();
            m_ledCurrentUneqP.LedState = UneqAlarm.CurrentState;
            m_ledHistoryUneqP.LedState = UneqAlarm.HistoryState;
            setControlsStates(statsRx.GetMemberState("AlarmUneq"),m_tbUneqPSeconds,
                m_ledCurrentUneqP, m_ledHistoryUneqP, m_lblAlarmAnalysisUneqP);

            //Errors//
            IError B3Error = statsRx.GetError(EPathErrorType.B3);
            // The count is formatted through a CountFormatInfo built on the protocol translator,
            // with one new formatter per refresh.
            m_tbB3Count.Text = string.Format(new CountFormatInfo(((SuiBase)SuiBase.Instance).ProtocolTranslator), "{0}", B3Error.Count);
            // The rate is shown in the exponential format that StringManipulations defines for
            // receive values, while the seconds use plain ToString.
            m_tbB3Rate.Text = B3Error.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbB3Seconds.Text = B3Error.ErroredSeconds.ToString();
            m_ledCurrentB3.LedState = B3Error.CurrentState;
            m_ledHistoryB3.LedState = B3Error.HistoryState;
            // The error rows pass all six of their controls, including count and rate, to
            // setControlsStates.
            setControlsStates(statsRx.GetMemberState("ErrorB3"), m_tbB3Count, m_tbB3Rate, m_tbB3Seconds,
                 m_ledCurrentB3, m_ledHistoryB3, m_lblB3);

            // REI-P uses the same steps as B3, with its state taken from the "ErrorRei" member.
            IError ReiPerror = statsRx.GetError(EPathErrorType.Rei);
            m_tbReiPCount.Text = string.Format(new CountFormatInfo(((SuiBase)SuiBase.Instance).ProtocolTranslator), "{0}", ReiPerror.Count);
            m_tbReiPRate.Text = ReiPerror.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbReiPSeconds.Text = ReiPerror.ErroredSeconds.ToString();
            m_ledCurrentReiP.LedState = ReiPerror.CurrentState;
            m_ledHistoryReiP.LedState = ReiPerror.HistoryState;
            setControlsStates(statsRx.GetMemberState("ErrorRei"), m_tbReiPCount, m_tbReiPRate, m_tbReiPSeconds,
                m_ledCurrentReiP, m_ledHistoryReiP, m_lblReiP);

            //Traces//
            EObjectState TraceState = statsRx.GetMemberState("Trace");

            // The received-message box and its label follow the state of the "Trace" member,
            // whatever the format.
            setControlsStates(TraceState, m_tbReceivedMessage, m_lblReceivedMessage);

            // Starts empty, so the box is cleared when the trace member is not Enabled or the
            // format is neither 16 nor 64.
            string traceMessage = String.Empty;

            if (TraceState == EObjectState.Enabled)
            {
                // Only Format16 and Format64 are formatted; any other value leaves traceMessage
                // empty.
                switch (statsRx.TraceFormat)
                {
                    case ETraceFormat.Format16:
                        // TraceFormatInfo lays out statsRx.Trace for the chosen format when
                        // string.Format applies it to the {0} placeholder.
                        traceMessage = string.Format(new TraceFormatInfo(TraceFormatInfo.TraceFormat.Format16), "{0}",
                            statsRx.Trace);
                        break;

                    case ETraceFormat.Format64:
                        traceMessage = string.Format(new TraceFormatInfo(TraceFormatInfo.TraceFormat.Format64), "{0}",
                            statsRx.Trace);
                        break;
                }
            }

            m_tbReceivedMessage.Text = traceMessage;
        }

        /// <summary>
        /// Shows the injection settings. The input dialog is configured first so its length limits
        /// match the current format. Then come the expected trace text and its state, the selected
        /// format and its state, and the TIM-P checkbox.
        /// </summary>
        private void setInjectionRx(ITu3InjectionRx injectionRx)
        {
            setVirtualKeyboards(injectionRx);

            String ExpectedTraceName;

            // Any format other than Format16 uses the 64 member name, so Format64 and any other
            // value both read limits and state from "ExpectedTrace64".
            if (injectionRx.ExpectedTraceFormat == ETraceFormat.Format16)
                ExpectedTraceName = "ExpectedTrace16";
            else
                ExpectedTraceName = "ExpectedTrace64";

            // The text shown is the stored trace for the currently selected format, not the trace
            // for both formats.
            m_tbExpectedMessageEntry.Text = injectionRx.GetExpectedTrace(injectionRx.ExpectedTraceFormat);

            EObjectState ExpecteTraceState = injectionRx.GetMemberState(ExpectedTraceName);

            setControlsStates(ExpecteTraceState, m_tbExpectedMessageEntry, m_lblExpectedMessageEntry);

            // This runs after loadInjectionRx has refilled the list, so the selected value is one
            // of the entries just loaded.
            m_cbExpectedFormatSelection.SelectedEnumValue = injectionRx.ExpectedTraceFormat;

            EObjectState ExpecteTraceFormatState = injectionRx.GetMemberState("ExpectedTraceFormat");

            setControlsStates(ExpecteTraceFormatState, m_cbExpectedFormatSelection, m_lblExpectedFormatSelection);

            m_chkTimpEnable.Checked = injectionRx.TimMonitoringStatus;
            // The checkbox takes its member state directly through ObjectState instead of going
            // through setControlsStates.
            m_chkTimpEnable.ObjectState = injectionRx.GetMemberState("TimMonitoringStatus");
        }

        #endregion

        #region Update methods
        /// <summary>
        /// Entry point for statistic notifications; it redraws every statistic control.
        /// </summary>
        private void updateStatisticRx(ITu3StatisticRx statsRx)
        {
            setStatisticRx(statsRx);
        }

        /// <summary>
        /// Loading comes before setting so the combo holds the current format list before
        /// setInjectionRx selects a value in it.
        /// </summary>
        private void updateInjectionRx(ITu3InjectionRx injection)
        {
            loadInjectionRx(injection);
            setInjectionRx(injection);
        }
        #endregion

        #region Event management

        /// <summary>
        /// Runs on each statistic change notification and redraws the statistic controls from the
        /// current interface instance.
        /// </summary>
        private void m_tu3LopStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // A disposed page has no live controls to write to, so the update is skipped.
                if (!this.IsDisposed)
                {
                    this.updateStatisticRx((ITu3StatisticRx)m_tu3LopStatisticRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            { // this exception may occur during closing
            }
        }

        /// <summary>
        /// Runs on each injection change notification; it refills the format list and rewrites the
        /// injection controls.
        /// </summary>
        private void m_tu3LopInjectionRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (!this.IsDisposed)
                {
                    this.updateInjectionRx((ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {            // this exception may occur during closing

            }
        }

        /// <summary>
        /// Configures the expected-trace input dialog: no mask, translated label and title, and
        /// expectedMessageValidateProc as the validator. The minimum and maximum character counts
        /// come from the ExpectedTrace16 or ExpectedTrace64 member, chosen the same way as in
        /// setInjectionRx. Being virtual, a derived page can replace this setup.
        /// </summary>
        protected virtual void setVirtualKeyboards(ITu3InjectionRx injection)
        {
            this.m_tbExpectedMessageEntry.MaskString = "";
            this.m_tbExpectedMessageEntry.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterExpectedMessage");
            this.m_tbExpectedMessageEntry.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ExpectedMessage");
            this.m_tbExpectedMessageEntry.ValidationMethod = new ValidateFromExternalSourceCallback(expectedMessageValidateProc);

            string name;

            if (injection.ExpectedTraceFormat == ETraceFormat.Format16)
                name = "ExpectedTrace16";
            else
                name = "ExpectedTrace64";

            // The instrument's limits are cast to int to serve as character counts for the input
            // box.
            this.m_tbExpectedMessageEntry.MinCharCount = (int)injection.GetMemberMinValue(name);
            this.m_tbExpectedMessageEntry.MaxCharCount = (int)injection.GetMemberMaxValue(name);
        }

        /// <summary>
        /// Writes the entered text as the expected trace for the format that is current at
        /// validation time. If the instrument rejects it with a COMException, the injection
        /// controls are reloaded so the box shows the stored value again. Other exception types are
        /// not caught here.
        /// </summary>
        protected virtual void expectedMessageValidateProc(object sender, ValidationArgs v)
        {
            ITu3InjectionRx injection = (ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance;
            // The entered value is taken through ToString, so a null value throws before the
            // instrument is called.
            string newExpectedMessage = v.EnteredValue.ToString();

            try
            {
                injection.SetExpectedTrace(injection.ExpectedTraceFormat, newExpectedMessage);
            }
            catch (COMException)
            {
                // update state
                this.updateInjectionRx(injection);
            }
        }

        /// <summary>
        /// Runs the base load first, requests both instrument objects, subscribes to their
        /// notifications and then draws both once. If this order changes, events could fire before
        /// a handle exists, or the first display could be missed.
        /// </summary>
        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);

            // Both objects share this page's PagePath and differ only in the "Statistic" or
            // "Injection" suffix.
            m_tu3LopStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
                PageInfo.PagePath + "Statistic");

            m_tu3LopInjectionRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
                PageInfo.PagePath + "Injection");


            // Both handlers are attached only after both handles exist, so neither handler can run
            // while the other field is still null.
            this.m_tu3LopStatisticRx.NotifyObjectChanged += new System.EventHandler(this.m_tu3LopStatisticRx_NotifyObjectChanged);
            this.m_tu3LopInjectionRx.NotifyObjectChanged += new System.EventHandler(this.m_tu3LopInjectionRx_NotifyObjectChanged);

            updateStatisticRx((ITu3StatisticRx)m_tu3LopStatisticRx.InterfaceInstance);
            updateInjectionRx((ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance);
        }


        /// <summary>
        /// Writes the user's committed format choice to the injection object. On success nothing is
        /// redrawn here, and the page refreshes only when the injection notification arrives. On a
        /// COMException the injection controls are reloaded at once.
        /// </summary>
        private void m_cbExpectedFormatSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            ITu3InjectionRx injectionRx = (ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance;

            try
            {
                injectionRx.ExpectedTraceFormat = (ETraceFormat)m_cbExpectedFormatSelection.SelectedEnumValue;
            }
            catch (COMException)
            {// update state
                this.updateInjectionRx(injectionRx);
            }
        }

        /// <summary>
        /// Sends the checkbox's Checked value to the injection object when it is clicked; on a
        /// COMException the checkbox and the other injection controls are reset from the
        /// instrument.
        /// </summary>
        private void m_chkTimpEnable_Click(object sender, System.EventArgs e)
        {
            ITu3InjectionRx injectionRx = (ITu3InjectionRx)m_tu3LopInjectionRx.InterfaceInstance;

            try
            {
                injectionRx.TimMonitoringStatus = m_chkTimpEnable.Checked;
            }
            catch (COMException)
            {// update state
                this.updateInjectionRx(injectionRx);
            }
        }

        #endregion

        /// <summary>
        /// Replaces the designer captions with translated text. Column headers and group titles use
        /// protocol-wide keys from the protocol translator. Row labels and trace captions use
        /// SonetSdh keys from the application's SonetSdh translator.
        /// </summary>
        public override void LoadStrings()
        {
            Ralsanex.Kernos.Globalization.Translator translator = SuiBase.Instance.ProtocolTranslator;
            Ralsanex.Kernos.Globalization.Translator sonetSdhTranslator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;
   
            // All three C headers, and likewise all three H headers and all three Seconds headers,
            // share one key each, so they always show the same text.
            m_lblAlarmAnalysisC.Text = translator.GetString("Protocol.Statistics.C");
            m_lblAlarmAnalysisC2.Text = translator.GetString("Protocol.Statistics.C");
            m_lblErrorAnalysisC.Text = translator.GetString("Protocol.Statistics.C");
            m_lblErrorAnalysisH.Text = translator.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisH.Text = translator.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisH2.Text = translator.GetString("Protocol.Statistics.H");
            m_gbErrorAnalysis.Text = translator.GetString("Protocol.Statistics.ErrorAnalysis");
            m_lblAlarmAnalysisSeconds2.Text = translator.GetString("Protocol.Statistics.Seconds");
            m_lblAlarmAnalysisSeconds.Text = translator.GetString("Protocol.Statistics.Seconds");
            m_lblErrorAnalysisSeconds.Text = translator.GetString("Protocol.Statistics.Seconds");
            m_lblErrorAnalysisCount.Text = translator.GetString("Protocol.Statistics.Count");
            m_lblErrorAnalysisRate.Text = translator.GetString("Protocol.Common.Rate");
            // Error and alarm row labels use keys under the Tu3 sections of the SonetSdh
            // translator.
            m_lblB3.Text = sonetSdhTranslator.GetString("SonetSdh.Errors.Tu3.PathErrorTypeB3");
            m_lblReiP.Text = sonetSdhTranslator.GetString("SonetSdh.Errors.Tu3.PathErrorTypeRei");
            m_gbAlarmAnalysis.Text = translator.GetString("Protocol.Statistics.AlarmAnalysis");
            m_lblAlarmAnalysisAisP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeAis");
            m_lblAlarmAnalysisLopP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeLop");
            m_lblAlarmAnalysisLom.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeLom");
            m_lblAlarmAnalysisRdiP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeRdi");
            m_lblAlarmAnalysisTimP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeTim");
            m_lblAlarmAnalysisPlmP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypePlm");
            m_lblAlarmAnalysisUneqP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeUneq");
            m_lblAlarmAnalysisPdiP.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypePdi");
            m_lblAlarmAnalysisErdiPsd.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeErdiPsd");
            m_lblAlarmAnalysisErdiPcd.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeErdiPcd");
            m_lblAlarmAnalysisErdiPpd.Text = sonetSdhTranslator.GetString("SonetSdh.Alarms.Tu3.PathAlarmTypeErdiPpd");
            m_gbJ1Trace.Text = sonetSdhTranslator.GetString("SonetSdh.Trace.J1Trace");
            m_lblReceivedMessage.Text = sonetSdhTranslator.GetString("SonetSdh.Trace.ReceivedMessage");
            m_lblExpectedMessageEntry.Text = sonetSdhTranslator.GetString("SonetSdh.Trace.ExpectedMessage");
            m_lblExpectedFormatSelection.Text = sonetSdhTranslator.GetString("SonetSdh.Trace.ExpectedFormat");
            // The TIM-P checkbox caption comes from the "SonetSdh.Trace.EnableTimv" key, in the
            // trace section.
            m_chkTimpEnable.Text = sonetSdhTranslator.GetString("SonetSdh.Trace.EnableTimv");
            
        }
    }
}
