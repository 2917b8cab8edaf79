/*
 * Shows the receive-side statistics and J2 trace settings of an instrument on one Windows Forms
 * page, and writes the user's trace settings back to the instrument. Page_Load requests two
 * instrument interfaces named from the page path, one for statistics and one for injection, and
 * subscribes to their change notifications. It then fills the page once from each, and every later
 * notification repeats that refresh. A statistics refresh copies ten alarms and two errors into
 * seconds boxes, LEDs and count/rate boxes, passing each member's object state to
 * setControlsStates with the controls of that row. An injection refresh reloads the trace format
 * list, the expected trace, the format selection and the TIM-V checkbox; edits to these go back to
 * the injection interface and are re-read on COMException. Dispose unsubscribes and releases both
 * interfaces.
 */
using System;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    #region JAVADOC_PAGE_LOWORDERPATHRX
    /// <summary>
    /// <para><em><strong>Do not instantiate this class directly; Sui will handle that for you.</strong></em></para>
    /// <para>Implements %IPage for the low order path receive sub-folder.</para>
    /// </summary>
    /// <seealso cref="IPage"/>
    #endregion
    public partial class PageLowOrderPathRx : PageBase8100
    {
        #region Controls
        protected SuiGroupBox8100 m_gbErrorAnalysis;
        protected SuiLabel8100 m_lblErrorAnalysisRate;
        protected SuiLabel8100 m_lblErrorAnalysisCount;
        protected SuiLabel8100 m_lblErrorAnalysisSeconds;
        protected SuiLabel8100 m_lblErrorAnalysisC;
        protected SuiLabel8100 m_lblErrorAnalysisH;
        protected SuiGroupBox8100 m_gbAlarmAnalysis;
        protected SuiLabel8100 m_lblAlarmAnalysisC;
        protected SuiLabel8100 m_lblAlarmAnalysisH;
        protected SuiLabel8100 m_lblAlarmAnalysisSeconds;
        /// <summary>
        /// Expected trace editor; text entered here is written to the instrument only through the
        /// ValidationMethod callback installed by setVirtualKeyboards, not through a text-changed
        /// handler.
        /// </summary>
        private SuiInputTextBox8100 m_tbExpectedMessageEntry;
        protected SuiLabel8100 m_lblExpectedMessageEntry;
        protected SuiComboBox8100 m_cbExpectedFormatSelection;
        protected SuiLabel8100 m_lblExpectedFormatSelection;
        /// <summary>
        /// Read-only box that setStatisticRx fills with the formatted received trace, or clears
        /// when the trace member is not enabled.
        /// </summary>
        private SuiTextBox8100 m_tbReceivedMessage;
        protected SuiLabel8100 m_lblReceivedMessage;
        private SuiLed8100 m_ledHistoryErdiVsd;
        private SuiLed8100 m_ledCurrentErdiVsd;
        private SuiLabel8100 m_lblAlarmAnalysisErdiVsd;
        private SuiTextBox8100 m_tbErdiVsdSeconds;
        private SuiLed8100 m_ledHistoryPlmV;
        private SuiLed8100 m_ledCurrentPlmV;
        private SuiLabel8100 m_lblAlarmAnalysisUneqV;
        private SuiLed8100 m_ledCurrentUneqV;
        private SuiLed8100 m_ledHistoryUneqV;
        private SuiLabel8100 m_lblAlarmAnalysisPlmV;
        private SuiTextBox8100 m_tbPlmVSeconds;
        private SuiTextBox8100 m_tbUneqVSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisErdiVcd;
        private SuiLed8100 m_ledCurrentErdiVcd;
        private SuiLed8100 m_ledHistoryErdiVcd;
        private SuiTextBox8100 m_tbErdiVcdSeconds;
        private SuiLed8100 m_ledCurrentErdiVpd;
        private SuiLed8100 m_ledHistoryErdiVpd;
        private SuiTextBox8100 m_tbErdiVpdSeconds;
        private SuiLabel8100 m_lblReiV;
        private SuiTextBox8100 m_tbReiVSeconds;
        private SuiLed8100 m_ledHistoryReiV;
        private SuiLed8100 m_ledCurrentReiV;
        private SuiTextBox8100 m_tbReiVRate;
        private SuiTextBox8100 m_tbReiVCount;
        private SuiLabel8100 m_lblBip2;
        private SuiTextBox8100 m_tbBip2Seconds;
        private SuiLed8100 m_ledHistoryBip2;
        private SuiLed8100 m_ledCurrentBip2;
        private SuiTextBox8100 m_tbBip2Rate;
        private SuiTextBox8100 m_tbBip2Count;
        private SuiLabel8100 m_lblAlarmAnalysisTimV;
        private SuiTextBox8100 m_tbTimVSeconds;
        private SuiLed8100 m_ledHistoryTimV;
        private SuiLed8100 m_ledCurrentTimV;
        private SuiLed8100 m_ledHistoryRdiV;
        private SuiLed8100 m_ledCurrentRdiV;
        private SuiLabel8100 m_lblAlarmAnalysisRdiV;
        private SuiTextBox8100 m_tbRdiVSeconds;
        private SuiLed8100 m_ledHistoryLopV;
        private SuiLed8100 m_ledCurrentLopV;
        private SuiLabel8100 m_lblAlarmAnalysisAisV;
        private SuiTextBox8100 m_tbAisVSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisRfiV;
        private SuiLed8100 m_ledHistoryAisV;
        private SuiLed8100 m_ledCurrentAisV;
        private SuiLed8100 m_ledCurrentRfiV;
        private SuiLed8100 m_ledHistoryRfiV;
        private SuiLabel8100 m_lblAlarmAnalysisLopV;
        private SuiTextBox8100 m_tbLopVSeconds;
        private SuiTextBox8100 m_tbRfiVSeconds;
        private SuiGroupBox8100 m_gbJ2Trace;
        private SuiCheckBox8100 m_chkTimVEnable;
        private SuiLabel8100 m_lblAlarmAnalysisErdiVpd;
        #endregion
        /// <summary>
        /// Handle to the statistics interface, requested in Page_Load as the page path plus
        /// "Statistic"; its InterfaceInstance is cast to ILopStatisticRx on every refresh. It stays
        /// null until Page_Load runs.
        /// </summary>
        private InstrumentInterface m_lopStatisticRx;
        /// <summary>
        /// Second set of H, C and Seconds column headers for the right-hand half of the alarm
        /// group, which holds the three ERDI rows.
        /// </summary>
        protected SuiLabel8100 m_lblAlarmAnalysisC2;
        protected SuiLabel8100 m_lblAlarmAnalysisH2;
        protected SuiLabel8100 m_lblAlarmAnalysisSeconds2;
        /// <summary>
        /// Handle to the injection interface, requested as the page path plus "Injection"; read on
        /// every refresh and on every user edit of the trace controls.
        /// </summary>
        private InstrumentInterface m_lopInjectionRx;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region JAVADOC_CTOR
        /// <summary>
        /// The Sui framework uses this constructor by default at design-time.
        /// </summary>
        #endregion
        public PageLowOrderPathRx()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region JAVADOC_CTOR_4
        /// <summary>
        /// This constructor is called by the Sui framework to create the page instances at run-time.
        /// </summary>
        ///
        /// <param name="topFolderInstance">The folder instance which contains the information managed by this page instance.</param>
        /// <param name="PagePosIndex">A zero-indexed number that indicates the position
        /// of this page instance within its parent folder.</param>
        #endregion
        public PageLowOrderPathRx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        #region JAVACOD_JAVADOC_DISPOSE
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Indicates whether the controls should be released or not. True to release.</param>
        #endregion
        protected override void Dispose(bool disposing)
        {
            // The interfaces are only unsubscribed and released on an explicit dispose, not when
            // called from a finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // Removing a newly built delegate works because delegates compare equal when their
                // target and method match, so this undoes the += done in Page_Load.
                if (m_lopStatisticRx != null)
                    m_lopStatisticRx.NotifyObjectChanged -= new EventHandler(m_lopStatisticRx_NotifyObjectChanged);
                // The handler is removed before Release below, so this page is no longer among the
                // event's subscribers when the interface is released.
                if (m_lopInjectionRx != null)
                    m_lopInjectionRx.NotifyObjectChanged -= new EventHandler(m_lopInjectionRx_NotifyObjectChanged);
                // Every interface requested in Page_Load is released here. A field still null
                // (Page_Load never ran or failed) is skipped; Release accepts null.
                InstrumentInterface.Release(m_lopStatisticRx);
                InstrumentInterface.Release(m_lopInjectionRx);
            }
            // The base class is disposed after this page's own cleanup, so the instrument handles
            // are dropped while the controls still exist.
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_gbErrorAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_lblReiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbReiVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_ledHistoryReiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentReiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbReiVRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbReiVCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblBip2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbBip2Seconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_ledHistoryBip2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentBip2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbBip2Rate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbBip2Count = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblErrorAnalysisRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblErrorAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbAlarmAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_lblAlarmAnalysisErdiVpd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentErdiVpd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryErdiVpd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbErdiVpdSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisErdiVcd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledCurrentErdiVcd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryErdiVcd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_tbErdiVcdSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisC2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisH2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisSeconds2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledHistoryErdiVsd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentErdiVsd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisErdiVsd = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbErdiVsdSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_ledHistoryPlmV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentPlmV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisTimV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbTimVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisUneqV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledHistoryTimV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentTimV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentUneqV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryUneqV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisPlmV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbPlmVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbUneqVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_ledHistoryRdiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentRdiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisRdiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbRdiVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_ledHistoryLopV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentLopV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisAisV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbAisVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisRfiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_ledHistoryAisV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentAisV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledCurrentRfiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_ledHistoryRfiV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
            this.m_lblAlarmAnalysisLopV = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_tbLopVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_tbRfiVSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblAlarmAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_lblAlarmAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbJ2Trace = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
            this.m_tbReceivedMessage = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
            this.m_lblReceivedMessage = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_chkTimVEnable = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
            this.m_tbExpectedMessageEntry = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
            this.m_lblExpectedMessageEntry = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_cbExpectedFormatSelection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
            this.m_lblExpectedFormatSelection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
            this.m_gbErrorAnalysis.SuspendLayout();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbJ2Trace.SuspendLayout();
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
            // m_gbErrorAnalysis
            // 
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblReiV);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiVSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryReiV);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentReiV);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiVRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbReiVCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblBip2);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbBip2Seconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryBip2);
            this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentBip2);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbBip2Rate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_tbBip2Count);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisRate);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisCount);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisSeconds);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
            this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
            this.m_gbErrorAnalysis.Location = new System.Drawing.Point(4, 24);
            this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            this.m_gbErrorAnalysis.Size = new System.Drawing.Size(404, 88);
            this.m_gbErrorAnalysis.TabIndex = 1;
            this.m_gbErrorAnalysis.TabStop = false;
            this.m_gbErrorAnalysis.Text = "Error Analysis";
            // 
            // m_lblReiV
            // 
            this.m_lblReiV.Location = new System.Drawing.Point(52, 60);
            this.m_lblReiV.Name = "m_lblReiV";
            this.m_lblReiV.Size = new System.Drawing.Size(96, 16);
            this.m_lblReiV.TabIndex = 60;
            this.m_lblReiV.Text = "REI-V";
            // 
            // m_tbReiVSeconds
            // 
            this.m_tbReiVSeconds.Location = new System.Drawing.Point(148, 56);
            this.m_tbReiVSeconds.Name = "m_tbReiVSeconds";
            this.m_tbReiVSeconds.ReadOnly = true;
            this.m_tbReiVSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiVSeconds.TabIndex = 3;
            this.m_tbReiVSeconds.TabStop = false;
            this.m_tbReiVSeconds.Text = "";
            // 
            // m_ledHistoryReiV
            // 
            this.m_ledHistoryReiV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryReiV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryReiV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryReiV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryReiV.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryReiV.Name = "m_ledHistoryReiV";
            this.m_ledHistoryReiV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryReiV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryReiV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryReiV.TabIndex = 62;
            // 
            // m_ledCurrentReiV
            // 
            this.m_ledCurrentReiV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentReiV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentReiV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentReiV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentReiV.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentReiV.Name = "m_ledCurrentReiV";
            this.m_ledCurrentReiV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentReiV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentReiV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentReiV.TabIndex = 63;
            // 
            // m_tbReiVRate
            // 
            this.m_tbReiVRate.Location = new System.Drawing.Point(316, 56);
            this.m_tbReiVRate.Name = "m_tbReiVRate";
            this.m_tbReiVRate.ReadOnly = true;
            this.m_tbReiVRate.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiVRate.TabIndex = 5;
            this.m_tbReiVRate.TabStop = false;
            this.m_tbReiVRate.Text = "";
            // 
            // m_tbReiVCount
            // 
            this.m_tbReiVCount.Location = new System.Drawing.Point(232, 56);
            this.m_tbReiVCount.Name = "m_tbReiVCount";
            this.m_tbReiVCount.ReadOnly = true;
            this.m_tbReiVCount.Size = new System.Drawing.Size(80, 21);
            this.m_tbReiVCount.TabIndex = 4;
            this.m_tbReiVCount.TabStop = false;
            this.m_tbReiVCount.Text = "";
            // 
            // m_lblBip2
            // 
            this.m_lblBip2.Location = new System.Drawing.Point(52, 36);
            this.m_lblBip2.Name = "m_lblBip2";
            this.m_lblBip2.Size = new System.Drawing.Size(96, 16);
            this.m_lblBip2.TabIndex = 54;
            this.m_lblBip2.Text = "BIP-2";
            // 
            // m_tbBip2Seconds
            // 
            this.m_tbBip2Seconds.Location = new System.Drawing.Point(148, 32);
            this.m_tbBip2Seconds.Name = "m_tbBip2Seconds";
            this.m_tbBip2Seconds.ReadOnly = true;
            this.m_tbBip2Seconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbBip2Seconds.TabIndex = 0;
            this.m_tbBip2Seconds.TabStop = false;
            this.m_tbBip2Seconds.Text = "";
            // 
            // m_ledHistoryBip2
            // 
            this.m_ledHistoryBip2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryBip2.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryBip2.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryBip2.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryBip2.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryBip2.Name = "m_ledHistoryBip2";
            this.m_ledHistoryBip2.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryBip2.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryBip2.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryBip2.TabIndex = 56;
            // 
            // m_ledCurrentBip2
            // 
            this.m_ledCurrentBip2.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentBip2.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentBip2.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentBip2.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentBip2.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentBip2.Name = "m_ledCurrentBip2";
            this.m_ledCurrentBip2.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentBip2.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentBip2.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentBip2.TabIndex = 57;
            // 
            // m_tbBip2Rate
            // 
            this.m_tbBip2Rate.Location = new System.Drawing.Point(316, 32);
            this.m_tbBip2Rate.Name = "m_tbBip2Rate";
            this.m_tbBip2Rate.ReadOnly = true;
            this.m_tbBip2Rate.Size = new System.Drawing.Size(80, 21);
            this.m_tbBip2Rate.TabIndex = 2;
            this.m_tbBip2Rate.TabStop = false;
            this.m_tbBip2Rate.Text = "";
            // 
            // m_tbBip2Count
            // 
            this.m_tbBip2Count.Location = new System.Drawing.Point(232, 32);
            this.m_tbBip2Count.Name = "m_tbBip2Count";
            this.m_tbBip2Count.ReadOnly = true;
            this.m_tbBip2Count.Size = new System.Drawing.Size(80, 21);
            this.m_tbBip2Count.TabIndex = 1;
            this.m_tbBip2Count.TabStop = false;
            this.m_tbBip2Count.Text = "";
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
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisErdiVpd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentErdiVpd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryErdiVpd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbErdiVpdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisErdiVcd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentErdiVcd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryErdiVcd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbErdiVcdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC2);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH2);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds2);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryErdiVsd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentErdiVsd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisErdiVsd);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbErdiVsdSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryPlmV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentPlmV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisTimV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbTimVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisUneqV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryTimV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentTimV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentUneqV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryUneqV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisPlmV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbPlmVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbUneqVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRdiV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRdiV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRdiV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRdiVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLopV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLopV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisAisV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbAisVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisRfiV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryAisV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentAisV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentRfiV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryRfiV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLopV);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLopVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbRfiVSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(412, 24);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(364, 208);
            this.m_gbAlarmAnalysis.TabIndex = 4;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_lblAlarmAnalysisErdiVpd
            // 
            this.m_lblAlarmAnalysisErdiVpd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_lblAlarmAnalysisErdiVpd.Location = new System.Drawing.Point(228, 84);
            this.m_lblAlarmAnalysisErdiVpd.Name = "m_lblAlarmAnalysisErdiVpd";
            this.m_lblAlarmAnalysisErdiVpd.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisErdiVpd.TabIndex = 87;
            this.m_lblAlarmAnalysisErdiVpd.Text = "ERDI-VPD";
            // 
            // m_ledCurrentErdiVpd
            // 
            this.m_ledCurrentErdiVpd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentErdiVpd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentErdiVpd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentErdiVpd.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentErdiVpd.Location = new System.Drawing.Point(208, 84);
            this.m_ledCurrentErdiVpd.Name = "m_ledCurrentErdiVpd";
            this.m_ledCurrentErdiVpd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentErdiVpd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentErdiVpd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentErdiVpd.TabIndex = 90;
            // 
            // m_ledHistoryErdiVpd
            // 
            this.m_ledHistoryErdiVpd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryErdiVpd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryErdiVpd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryErdiVpd.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryErdiVpd.Location = new System.Drawing.Point(188, 84);
            this.m_ledHistoryErdiVpd.Name = "m_ledHistoryErdiVpd";
            this.m_ledHistoryErdiVpd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryErdiVpd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryErdiVpd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryErdiVpd.TabIndex = 89;
            // 
            // m_tbErdiVpdSeconds
            // 
            this.m_tbErdiVpdSeconds.Location = new System.Drawing.Point(288, 80);
            this.m_tbErdiVpdSeconds.Name = "m_tbErdiVpdSeconds";
            this.m_tbErdiVpdSeconds.ReadOnly = true;
            this.m_tbErdiVpdSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbErdiVpdSeconds.TabIndex = 30;
            this.m_tbErdiVpdSeconds.TabStop = false;
            this.m_tbErdiVpdSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisErdiVcd
            // 
            this.m_lblAlarmAnalysisErdiVcd.Location = new System.Drawing.Point(228, 60);
            this.m_lblAlarmAnalysisErdiVcd.Name = "m_lblAlarmAnalysisErdiVcd";
            this.m_lblAlarmAnalysisErdiVcd.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisErdiVcd.TabIndex = 83;
            this.m_lblAlarmAnalysisErdiVcd.Text = "ERDI-VCD";
            // 
            // m_ledCurrentErdiVcd
            // 
            this.m_ledCurrentErdiVcd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentErdiVcd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentErdiVcd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentErdiVcd.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentErdiVcd.Location = new System.Drawing.Point(208, 60);
            this.m_ledCurrentErdiVcd.Name = "m_ledCurrentErdiVcd";
            this.m_ledCurrentErdiVcd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentErdiVcd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentErdiVcd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentErdiVcd.TabIndex = 86;
            // 
            // m_ledHistoryErdiVcd
            // 
            this.m_ledHistoryErdiVcd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryErdiVcd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryErdiVcd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryErdiVcd.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryErdiVcd.Location = new System.Drawing.Point(188, 60);
            this.m_ledHistoryErdiVcd.Name = "m_ledHistoryErdiVcd";
            this.m_ledHistoryErdiVcd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryErdiVcd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryErdiVcd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryErdiVcd.TabIndex = 85;
            // 
            // m_tbErdiVcdSeconds
            // 
            this.m_tbErdiVcdSeconds.Location = new System.Drawing.Point(288, 56);
            this.m_tbErdiVcdSeconds.Name = "m_tbErdiVcdSeconds";
            this.m_tbErdiVcdSeconds.ReadOnly = true;
            this.m_tbErdiVcdSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbErdiVcdSeconds.TabIndex = 29;
            this.m_tbErdiVcdSeconds.TabStop = false;
            this.m_tbErdiVcdSeconds.Text = "";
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
            // m_ledHistoryErdiVsd
            // 
            this.m_ledHistoryErdiVsd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryErdiVsd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryErdiVsd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryErdiVsd.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryErdiVsd.Location = new System.Drawing.Point(188, 36);
            this.m_ledHistoryErdiVsd.Name = "m_ledHistoryErdiVsd";
            this.m_ledHistoryErdiVsd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryErdiVsd.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryErdiVsd.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryErdiVsd.TabIndex = 78;
            // 
            // m_ledCurrentErdiVsd
            // 
            this.m_ledCurrentErdiVsd.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentErdiVsd.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentErdiVsd.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentErdiVsd.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentErdiVsd.Location = new System.Drawing.Point(208, 36);
            this.m_ledCurrentErdiVsd.Name = "m_ledCurrentErdiVsd";
            this.m_ledCurrentErdiVsd.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentErdiVsd.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentErdiVsd.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentErdiVsd.TabIndex = 79;
            // 
            // m_lblAlarmAnalysisErdiVsd
            // 
            this.m_lblAlarmAnalysisErdiVsd.Location = new System.Drawing.Point(228, 36);
            this.m_lblAlarmAnalysisErdiVsd.Name = "m_lblAlarmAnalysisErdiVsd";
            this.m_lblAlarmAnalysisErdiVsd.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisErdiVsd.TabIndex = 76;
            this.m_lblAlarmAnalysisErdiVsd.Text = "ERDI-VSD";
            // 
            // m_tbErdiVsdSeconds
            // 
            this.m_tbErdiVsdSeconds.Location = new System.Drawing.Point(288, 32);
            this.m_tbErdiVsdSeconds.Name = "m_tbErdiVsdSeconds";
            this.m_tbErdiVsdSeconds.ReadOnly = true;
            this.m_tbErdiVsdSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbErdiVsdSeconds.TabIndex = 28;
            this.m_tbErdiVsdSeconds.TabStop = false;
            this.m_tbErdiVsdSeconds.Text = "";
            // 
            // m_ledHistoryPlmV
            // 
            this.m_ledHistoryPlmV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryPlmV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryPlmV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryPlmV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryPlmV.Location = new System.Drawing.Point(12, 156);
            this.m_ledHistoryPlmV.Name = "m_ledHistoryPlmV";
            this.m_ledHistoryPlmV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryPlmV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryPlmV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryPlmV.TabIndex = 70;
            // 
            // m_ledCurrentPlmV
            // 
            this.m_ledCurrentPlmV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentPlmV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentPlmV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentPlmV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentPlmV.Location = new System.Drawing.Point(32, 156);
            this.m_ledCurrentPlmV.Name = "m_ledCurrentPlmV";
            this.m_ledCurrentPlmV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentPlmV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentPlmV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentPlmV.TabIndex = 71;
            // 
            // m_lblAlarmAnalysisTimV
            // 
            this.m_lblAlarmAnalysisTimV.Location = new System.Drawing.Point(52, 132);
            this.m_lblAlarmAnalysisTimV.Name = "m_lblAlarmAnalysisTimV";
            this.m_lblAlarmAnalysisTimV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisTimV.TabIndex = 64;
            this.m_lblAlarmAnalysisTimV.Text = "TIM-V";
            // 
            // m_tbTimVSeconds
            // 
            this.m_tbTimVSeconds.Location = new System.Drawing.Point(112, 128);
            this.m_tbTimVSeconds.Name = "m_tbTimVSeconds";
            this.m_tbTimVSeconds.ReadOnly = true;
            this.m_tbTimVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbTimVSeconds.TabIndex = 26;
            this.m_tbTimVSeconds.TabStop = false;
            this.m_tbTimVSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisUneqV
            // 
            this.m_lblAlarmAnalysisUneqV.Location = new System.Drawing.Point(52, 180);
            this.m_lblAlarmAnalysisUneqV.Name = "m_lblAlarmAnalysisUneqV";
            this.m_lblAlarmAnalysisUneqV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisUneqV.TabIndex = 72;
            this.m_lblAlarmAnalysisUneqV.Text = "UNEQ-V";
            // 
            // m_ledHistoryTimV
            // 
            this.m_ledHistoryTimV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryTimV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryTimV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryTimV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryTimV.Location = new System.Drawing.Point(12, 132);
            this.m_ledHistoryTimV.Name = "m_ledHistoryTimV";
            this.m_ledHistoryTimV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryTimV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryTimV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryTimV.TabIndex = 66;
            // 
            // m_ledCurrentTimV
            // 
            this.m_ledCurrentTimV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentTimV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentTimV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentTimV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentTimV.Location = new System.Drawing.Point(32, 132);
            this.m_ledCurrentTimV.Name = "m_ledCurrentTimV";
            this.m_ledCurrentTimV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentTimV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentTimV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentTimV.TabIndex = 67;
            // 
            // m_ledCurrentUneqV
            // 
            this.m_ledCurrentUneqV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentUneqV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentUneqV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentUneqV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentUneqV.Location = new System.Drawing.Point(32, 180);
            this.m_ledCurrentUneqV.Name = "m_ledCurrentUneqV";
            this.m_ledCurrentUneqV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentUneqV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentUneqV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentUneqV.TabIndex = 75;
            // 
            // m_ledHistoryUneqV
            // 
            this.m_ledHistoryUneqV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryUneqV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryUneqV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryUneqV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryUneqV.Location = new System.Drawing.Point(12, 180);
            this.m_ledHistoryUneqV.Name = "m_ledHistoryUneqV";
            this.m_ledHistoryUneqV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryUneqV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryUneqV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryUneqV.TabIndex = 74;
            // 
            // m_lblAlarmAnalysisPlmV
            // 
            this.m_lblAlarmAnalysisPlmV.Location = new System.Drawing.Point(52, 156);
            this.m_lblAlarmAnalysisPlmV.Name = "m_lblAlarmAnalysisPlmV";
            this.m_lblAlarmAnalysisPlmV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisPlmV.TabIndex = 68;
            this.m_lblAlarmAnalysisPlmV.Text = "PLM-V";
            // 
            // m_tbPlmVSeconds
            // 
            this.m_tbPlmVSeconds.Location = new System.Drawing.Point(112, 152);
            this.m_tbPlmVSeconds.Name = "m_tbPlmVSeconds";
            this.m_tbPlmVSeconds.ReadOnly = true;
            this.m_tbPlmVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbPlmVSeconds.TabIndex = 27;
            this.m_tbPlmVSeconds.TabStop = false;
            this.m_tbPlmVSeconds.Text = "";
            // 
            // m_tbUneqVSeconds
            // 
            this.m_tbUneqVSeconds.Location = new System.Drawing.Point(112, 176);
            this.m_tbUneqVSeconds.Name = "m_tbUneqVSeconds";
            this.m_tbUneqVSeconds.ReadOnly = true;
            this.m_tbUneqVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbUneqVSeconds.TabIndex = 73;
            this.m_tbUneqVSeconds.TabStop = false;
            this.m_tbUneqVSeconds.Text = "";
            // 
            // m_ledHistoryRdiV
            // 
            this.m_ledHistoryRdiV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryRdiV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryRdiV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryRdiV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryRdiV.Location = new System.Drawing.Point(12, 84);
            this.m_ledHistoryRdiV.Name = "m_ledHistoryRdiV";
            this.m_ledHistoryRdiV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryRdiV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRdiV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRdiV.TabIndex = 62;
            // 
            // m_ledCurrentRdiV
            // 
            this.m_ledCurrentRdiV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentRdiV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentRdiV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentRdiV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentRdiV.Location = new System.Drawing.Point(32, 84);
            this.m_ledCurrentRdiV.Name = "m_ledCurrentRdiV";
            this.m_ledCurrentRdiV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentRdiV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentRdiV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentRdiV.TabIndex = 63;
            // 
            // m_lblAlarmAnalysisRdiV
            // 
            this.m_lblAlarmAnalysisRdiV.Location = new System.Drawing.Point(52, 84);
            this.m_lblAlarmAnalysisRdiV.Name = "m_lblAlarmAnalysisRdiV";
            this.m_lblAlarmAnalysisRdiV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisRdiV.TabIndex = 60;
            this.m_lblAlarmAnalysisRdiV.Text = "RDI-V";
            // 
            // m_tbRdiVSeconds
            // 
            this.m_tbRdiVSeconds.Location = new System.Drawing.Point(112, 80);
            this.m_tbRdiVSeconds.Name = "m_tbRdiVSeconds";
            this.m_tbRdiVSeconds.ReadOnly = true;
            this.m_tbRdiVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbRdiVSeconds.TabIndex = 24;
            this.m_tbRdiVSeconds.TabStop = false;
            this.m_tbRdiVSeconds.Text = "";
            // 
            // m_ledHistoryLopV
            // 
            this.m_ledHistoryLopV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLopV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLopV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryLopV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryLopV.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryLopV.Name = "m_ledHistoryLopV";
            this.m_ledHistoryLopV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryLopV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLopV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLopV.TabIndex = 54;
            // 
            // m_ledCurrentLopV
            // 
            this.m_ledCurrentLopV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLopV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLopV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentLopV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentLopV.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentLopV.Name = "m_ledCurrentLopV";
            this.m_ledCurrentLopV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentLopV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLopV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLopV.TabIndex = 55;
            // 
            // m_lblAlarmAnalysisAisV
            // 
            this.m_lblAlarmAnalysisAisV.Location = new System.Drawing.Point(52, 36);
            this.m_lblAlarmAnalysisAisV.Name = "m_lblAlarmAnalysisAisV";
            this.m_lblAlarmAnalysisAisV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisAisV.TabIndex = 48;
            this.m_lblAlarmAnalysisAisV.Text = "AIS-V";
            // 
            // m_tbAisVSeconds
            // 
            this.m_tbAisVSeconds.Location = new System.Drawing.Point(112, 32);
            this.m_tbAisVSeconds.Name = "m_tbAisVSeconds";
            this.m_tbAisVSeconds.ReadOnly = true;
            this.m_tbAisVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbAisVSeconds.TabIndex = 22;
            this.m_tbAisVSeconds.TabStop = false;
            this.m_tbAisVSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisRfiV
            // 
            this.m_lblAlarmAnalysisRfiV.Location = new System.Drawing.Point(52, 108);
            this.m_lblAlarmAnalysisRfiV.Name = "m_lblAlarmAnalysisRfiV";
            this.m_lblAlarmAnalysisRfiV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisRfiV.TabIndex = 56;
            this.m_lblAlarmAnalysisRfiV.Text = "RFI-V";
            // 
            // m_ledHistoryAisV
            // 
            this.m_ledHistoryAisV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryAisV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryAisV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryAisV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryAisV.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryAisV.Name = "m_ledHistoryAisV";
            this.m_ledHistoryAisV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryAisV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryAisV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryAisV.TabIndex = 50;
            // 
            // m_ledCurrentAisV
            // 
            this.m_ledCurrentAisV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentAisV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentAisV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentAisV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentAisV.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentAisV.Name = "m_ledCurrentAisV";
            this.m_ledCurrentAisV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentAisV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentAisV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentAisV.TabIndex = 51;
            // 
            // m_ledCurrentRfiV
            // 
            this.m_ledCurrentRfiV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentRfiV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentRfiV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledCurrentRfiV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledCurrentRfiV.Location = new System.Drawing.Point(32, 108);
            this.m_ledCurrentRfiV.Name = "m_ledCurrentRfiV";
            this.m_ledCurrentRfiV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentRfiV.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentRfiV.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentRfiV.TabIndex = 59;
            // 
            // m_ledHistoryRfiV
            // 
            this.m_ledHistoryRfiV.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryRfiV.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryRfiV.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
            this.m_ledHistoryRfiV.LedState = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState)(0));
            this.m_ledHistoryRfiV.Location = new System.Drawing.Point(12, 108);
            this.m_ledHistoryRfiV.Name = "m_ledHistoryRfiV";
            this.m_ledHistoryRfiV.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryRfiV.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryRfiV.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryRfiV.TabIndex = 58;
            // 
            // m_lblAlarmAnalysisLopV
            // 
            this.m_lblAlarmAnalysisLopV.Location = new System.Drawing.Point(52, 60);
            this.m_lblAlarmAnalysisLopV.Name = "m_lblAlarmAnalysisLopV";
            this.m_lblAlarmAnalysisLopV.Size = new System.Drawing.Size(56, 16);
            this.m_lblAlarmAnalysisLopV.TabIndex = 52;
            this.m_lblAlarmAnalysisLopV.Text = "LOP-V";
            // 
            // m_tbLopVSeconds
            // 
            this.m_tbLopVSeconds.Location = new System.Drawing.Point(112, 56);
            this.m_tbLopVSeconds.Name = "m_tbLopVSeconds";
            this.m_tbLopVSeconds.ReadOnly = true;
            this.m_tbLopVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbLopVSeconds.TabIndex = 23;
            this.m_tbLopVSeconds.TabStop = false;
            this.m_tbLopVSeconds.Text = "";
            // 
            // m_tbRfiVSeconds
            // 
            this.m_tbRfiVSeconds.Location = new System.Drawing.Point(112, 104);
            this.m_tbRfiVSeconds.Name = "m_tbRfiVSeconds";
            this.m_tbRfiVSeconds.ReadOnly = true;
            this.m_tbRfiVSeconds.Size = new System.Drawing.Size(68, 21);
            this.m_tbRfiVSeconds.TabIndex = 25;
            this.m_tbRfiVSeconds.TabStop = false;
            this.m_tbRfiVSeconds.Text = "";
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
            this.m_lblAlarmAnalysisSeconds.TabIndex = 21;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // m_gbJ2Trace
            // 
            this.m_gbJ2Trace.Controls.Add(this.m_tbReceivedMessage);
            this.m_gbJ2Trace.Controls.Add(this.m_lblReceivedMessage);
            this.m_gbJ2Trace.Controls.Add(this.m_chkTimVEnable);
            this.m_gbJ2Trace.Controls.Add(this.m_tbExpectedMessageEntry);
            this.m_gbJ2Trace.Controls.Add(this.m_lblExpectedMessageEntry);
            this.m_gbJ2Trace.Controls.Add(this.m_cbExpectedFormatSelection);
            this.m_gbJ2Trace.Controls.Add(this.m_lblExpectedFormatSelection);
            this.m_gbJ2Trace.Location = new System.Drawing.Point(4, 116);
            this.m_gbJ2Trace.Name = "m_gbJ2Trace";
            this.m_gbJ2Trace.Size = new System.Drawing.Size(404, 132);
            this.m_gbJ2Trace.TabIndex = 2;
            this.m_gbJ2Trace.TabStop = false;
            this.m_gbJ2Trace.Text = "J2 Trace";
            // 
            // m_tbReceivedMessage
            // 
            this.m_tbReceivedMessage.Location = new System.Drawing.Point(12, 32);
            this.m_tbReceivedMessage.Multiline = true;
            this.m_tbReceivedMessage.Name = "m_tbReceivedMessage";
            this.m_tbReceivedMessage.ReadOnly = true;
            this.m_tbReceivedMessage.Size = new System.Drawing.Size(188, 48);
            this.m_tbReceivedMessage.TabIndex = 1;
            this.m_tbReceivedMessage.TabStop = false;
            this.m_tbReceivedMessage.Text = "";
            // 
            // m_lblReceivedMessage
            // 
            this.m_lblReceivedMessage.Location = new System.Drawing.Point(12, 16);
            this.m_lblReceivedMessage.Name = "m_lblReceivedMessage";
            this.m_lblReceivedMessage.Size = new System.Drawing.Size(148, 16);
            this.m_lblReceivedMessage.TabIndex = 0;
            this.m_lblReceivedMessage.Text = "Received Message";
            // 
            // m_chkTimVEnable
            // 
            this.m_chkTimVEnable.Location = new System.Drawing.Point(12, 92);
            this.m_chkTimVEnable.Name = "m_chkTimVEnable";
            this.m_chkTimVEnable.SettingElement = null;
            this.m_chkTimVEnable.Size = new System.Drawing.Size(152, 28);
            this.m_chkTimVEnable.TabIndex = 2;
            this.m_chkTimVEnable.Text = "Enable TIM-V";
            this.m_chkTimVEnable.Click += new System.EventHandler(this.m_chkTimVEnable_Click);
            // 
            // m_tbExpectedMessageEntry
            // 
            this.m_tbExpectedMessageEntry.EditLabel = "";
            this.m_tbExpectedMessageEntry.InputDialogTitle = "";
            this.m_tbExpectedMessageEntry.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.AlphanumericShiftFull;
            this.m_tbExpectedMessageEntry.Location = new System.Drawing.Point(208, 32);
            this.m_tbExpectedMessageEntry.MaskFormat = "0.00E-00";
            this.m_tbExpectedMessageEntry.MaskString = "";
            this.m_tbExpectedMessageEntry.MaxCharCount = 256;
            this.m_tbExpectedMessageEntry.MaxValue = null;
            this.m_tbExpectedMessageEntry.MinCharCount = 0;
            this.m_tbExpectedMessageEntry.MinValue = null;
            this.m_tbExpectedMessageEntry.Multiline = true;
            this.m_tbExpectedMessageEntry.Name = "m_tbExpectedMessageEntry";
            this.m_tbExpectedMessageEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.m_tbExpectedMessageEntry.SettingElement = null;
            this.m_tbExpectedMessageEntry.Size = new System.Drawing.Size(188, 48);
            this.m_tbExpectedMessageEntry.TabIndex = 4;
            this.m_tbExpectedMessageEntry.Text = "";
            this.m_tbExpectedMessageEntry.ValidationMethod = null;
            // 
            // m_lblExpectedMessageEntry
            // 
            this.m_lblExpectedMessageEntry.Location = new System.Drawing.Point(208, 16);
            this.m_lblExpectedMessageEntry.Name = "m_lblExpectedMessageEntry";
            this.m_lblExpectedMessageEntry.Size = new System.Drawing.Size(156, 16);
            this.m_lblExpectedMessageEntry.TabIndex = 3;
            this.m_lblExpectedMessageEntry.Text = "Expected Message";
            // 
            // m_cbExpectedFormatSelection
            // 
            this.m_cbExpectedFormatSelection.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbExpectedFormatSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbExpectedFormatSelection.IntegralHeight = false;
            this.m_cbExpectedFormatSelection.ItemHeight = 15;
            this.m_cbExpectedFormatSelection.ListItemHeight = 28;
            this.m_cbExpectedFormatSelection.Location = new System.Drawing.Point(208, 100);
            this.m_cbExpectedFormatSelection.Name = "m_cbExpectedFormatSelection";
            this.m_cbExpectedFormatSelection.SelectedIndexNoEvent = -1;
            this.m_cbExpectedFormatSelection.SettingElement = null;
            this.m_cbExpectedFormatSelection.Size = new System.Drawing.Size(136, 21);
            this.m_cbExpectedFormatSelection.TabIndex = 6;
            this.m_cbExpectedFormatSelection.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbExpectedFormatSelection.SelectionChangeCommitted += new System.EventHandler(this.m_cbExpectedFormatSelection_SelectionChangeCommitted);
            // 
            // m_lblExpectedFormatSelection
            // 
            this.m_lblExpectedFormatSelection.Location = new System.Drawing.Point(208, 84);
            this.m_lblExpectedFormatSelection.Name = "m_lblExpectedFormatSelection";
            this.m_lblExpectedFormatSelection.Size = new System.Drawing.Size(156, 16);
            this.m_lblExpectedFormatSelection.TabIndex = 5;
            this.m_lblExpectedFormatSelection.Text = "Expected Format";
            // 
            // PageLowOrderPathRx
            // 
            this.Controls.Add(this.m_gbJ2Trace);
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbErrorAnalysis);
            this.Name = "PageLowOrderPathRx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbJ2Trace, 0);
            this.m_gbErrorAnalysis.ResumeLayout(false);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.m_gbJ2Trace.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region General Routines

        /// <summary>
        /// ILopInjectionRx related method.
        /// </summary>
        private void loadInjectionRx( ILopInjectionRx injection )
        {
            // Asks the instrument which trace formats it offers now; the combo is refilled from
            // this list on every injection refresh.
            ITraceFormatList formatList = injection.GetAvailableTraceFormats();

            // Each list entry is tied to an ETraceFormat value and shown through the translator
            // under the given key prefix, so that SelectedEnumValue can later read and set the
            // combo by enum value.
            m_cbExpectedFormatSelection.FillFromList(formatList, typeof(ETraceFormat), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");
        }

        /// <summary>
        /// m_lopStatisticRx_NotifyObjectChanged related method.
        /// </summary>
        private void setStatisticRx(ILopStatisticRx statsRx)
        {
            // Every alarm block follows the same pattern: fetch the alarm by type, show its
            // alarmed seconds and current/history LED states, then fetch the member state by a
            // name string such as "AlarmAis" and apply it to the whole row. Each string is passed
            // to the instrument as is, so it must match the instrument's member name exactly.
            IAlarm ams = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeAis);
            m_tbAisVSeconds.Text = ams.AlarmedSeconds.ToString();
            m_ledCurrentAisV.LedState = ams.CurrentState;
            m_ledHistoryAisV.LedState = ams.HistoryState;
            EObjectState amAisVState = statsRx.GetMemberState("AlarmAis");
            setControlsStates(amAisVState, m_tbAisVSeconds, m_ledCurrentAisV, m_ledHistoryAisV, m_lblAlarmAnalysisAisV);

            // The three ERDI rows sit in the right-hand column of the alarm group but are filled
            // in the same way as the left-hand rows.
            IAlarm amErdiVcd = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeErdiVcd);
            m_tbErdiVcdSeconds.Text = amErdiVcd.AlarmedSeconds.ToString();
            m_ledCurrentErdiVcd.LedState = amErdiVcd.CurrentState;
            m_ledHistoryErdiVcd.LedState = amErdiVcd.HistoryState;
            EObjectState amErdiVcdState = statsRx.GetMemberState("AlarmErdiVcd");
            setControlsStates(amErdiVcdState, m_tbErdiVcdSeconds, m_ledCurrentErdiVcd, m_ledHistoryErdiVcd, m_lblAlarmAnalysisErdiVcd);

            IAlarm amErdiVpd = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeErdiVpd);
            m_tbErdiVpdSeconds.Text = amErdiVpd.AlarmedSeconds.ToString();
            m_ledCurrentErdiVpd.LedState = amErdiVpd.CurrentState;
            m_ledHistoryErdiVpd.LedState = amErdiVpd.HistoryState;
            EObjectState amErdiVpdState = statsRx.GetMemberState("AlarmErdiVpd");
            setControlsStates(amErdiVpdState, m_tbErdiVpdSeconds, m_ledCurrentErdiVpd, m_ledHistoryErdiVpd, m_lblAlarmAnalysisErdiVpd);

            IAlarm amErdiVsd = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeErdiVsd);
            m_tbErdiVsdSeconds.Text = amErdiVsd.AlarmedSeconds.ToString();
            m_ledCurrentErdiVsd.LedState = amErdiVsd.CurrentState;
            m_ledHistoryErdiVsd.LedState = amErdiVsd.HistoryState;
            EObjectState amErdiVsdState = statsRx.GetMemberState("AlarmErdiVsd");
            setControlsStates(amErdiVsdState, m_tbErdiVsdSeconds, m_ledCurrentErdiVsd, m_ledHistoryErdiVsd, m_lblAlarmAnalysisErdiVsd);

            IAlarm amLop= statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeLop);
            m_tbLopVSeconds.Text = amLop.AlarmedSeconds.ToString();
            m_ledCurrentLopV.LedState = amLop.CurrentState;
            m_ledHistoryLopV.LedState = amLop.HistoryState;
            EObjectState amLopVState = statsRx.GetMemberState("AlarmLop");
            setControlsStates(amLopVState, m_tbLopVSeconds, m_ledCurrentLopV, m_ledHistoryLopV, m_lblAlarmAnalysisLopV);

            IAlarm amPlm = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypePlm);
            m_tbPlmVSeconds.Text = amPlm.AlarmedSeconds.ToString();
            m_ledCurrentPlmV.LedState = amPlm.CurrentState;
            m_ledHistoryPlmV.LedState = amPlm.HistoryState;
            EObjectState amPlmState = statsRx.GetMemberState("AlarmPlm");
            setControlsStates(amPlmState, m_tbPlmVSeconds, m_ledCurrentPlmV, m_ledHistoryPlmV, m_lblAlarmAnalysisPlmV);

            IAlarm amRdi = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeRdi);
            m_tbRdiVSeconds.Text = amRdi.AlarmedSeconds.ToString();
            m_ledCurrentRdiV.LedState = amRdi.CurrentState;
            m_ledHistoryRdiV.LedState = amRdi.HistoryState;
            EObjectState amRdiVState = statsRx.GetMemberState("AlarmRdi");
            setControlsStates(amRdiVState, m_tbRdiVSeconds, m_ledCurrentRdiV, m_ledHistoryRdiV, m_lblAlarmAnalysisRdiV);

            IAlarm amRfi = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeRfi);
            m_tbRfiVSeconds.Text = amRfi.AlarmedSeconds.ToString();
            m_ledCurrentRfiV.LedState = amRfi.CurrentState;
            m_ledHistoryRfiV.LedState = amRfi.HistoryState;
            EObjectState amRfiVState = statsRx.GetMemberState("AlarmRfi");
            setControlsStates(amRfiVState, m_tbRfiVSeconds, m_ledCurrentRfiV, m_ledHistoryRfiV, m_lblAlarmAnalysisRfiV);

            IAlarm amTim = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeTim);
            m_tbTimVSeconds.Text = amTim.AlarmedSeconds.ToString();
            m_ledCurrentTimV.LedState = amTim.CurrentState;
            m_ledHistoryTimV.LedState = amTim.HistoryState;
            EObjectState amTimVState = statsRx.GetMemberState("AlarmTim");
            setControlsStates(amTimVState, m_tbTimVSeconds, m_ledCurrentTimV, m_ledHistoryTimV, m_lblAlarmAnalysisTimV);

            IAlarm amUneq = statsRx.GetAlarm(ELopAlarmType.LopAlarmTypeUneq);
            m_tbUneqVSeconds.Text = amUneq.AlarmedSeconds.ToString();
            m_ledCurrentUneqV.LedState = amUneq.CurrentState;
            m_ledHistoryUneqV.LedState = amUneq.HistoryState;
            EObjectState amUneqVState = statsRx.GetMemberState("AlarmUneq");
            setControlsStates(amUneqVState, m_tbUneqVSeconds, m_ledCurrentUneqV, m_ledHistoryUneqV, m_lblAlarmAnalysisUneqV);

            // Error rows add a count and a rate to the seconds and LEDs, so six controls take the
            // member state instead of five.
            IError erBip2 = statsRx.GetError(ELopErrorType.LopErrorTypeBip);
            // The count goes through CountFormatInfo with the protocol translator, while the rate
            // uses the shared exponential receive format and the seconds value uses plain
            // ToString.
            m_tbBip2Count.Text = String.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", erBip2.Count);
            m_tbBip2Rate.Text = erBip2.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbBip2Seconds.Text = erBip2.ErroredSeconds.ToString();
            m_ledCurrentBip2.LedState = erBip2.CurrentState;
            m_ledHistoryBip2.LedState = erBip2.HistoryState;
            // The member name "ErrorBip2" does not follow the enum name LopErrorTypeBip; both
            // strings are used exactly as written.
            EObjectState erBip2State = statsRx.GetMemberState("ErrorBip2");
            setControlsStates(erBip2State, m_tbBip2Count, m_tbBip2Rate, m_tbBip2Seconds, m_ledCurrentBip2, m_ledHistoryBip2, m_lblBip2);

            IError erReiV = statsRx.GetError(ELopErrorType.LopErrorTypeRei);
            m_tbReiVCount.Text = String.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", erReiV.Count);
            m_tbReiVRate.Text = erReiV.Rate.ToString(StringManipulations.ExponentialFormatRx);
            m_tbReiVSeconds.Text = erReiV.ErroredSeconds.ToString();
            m_ledCurrentReiV.LedState = erReiV.CurrentState;
            m_ledHistoryReiV.LedState = erReiV.HistoryState;
            EObjectState erReiVState = statsRx.GetMemberState("ErrorRei");
            setControlsStates(erReiVState, m_tbReiVCount, m_tbReiVRate, m_tbReiVSeconds, m_ledCurrentReiV, m_ledHistoryReiV, m_lblReiV);

            // Received trace.
            EObjectState trState = statsRx.GetMemberState("Trace");
            // The trace member state governs both the received message box and its label.
            setControlsStates(trState, m_tbReceivedMessage, m_lblReceivedMessage);

            // Starts empty so that the box is cleared when the trace member is not enabled, or
            // when the format is neither 16 nor 64 bytes.
            string recMsg = string.Empty;
            if (trState == EObjectState.ObjectStateEnabled)
            {
                // The formatter is chosen from the format the instrument reports for the received
                // trace. For example, TraceFormat16Bytes formats statsRx.Trace with Format16. Any
                // other enum value falls through and leaves the text empty.
                switch (statsRx.TraceFormat)
                {
                    case ETraceFormat.TraceFormat16Bytes:
                        recMsg = String.Format(new TraceFormatInfo(TraceFormatInfo.TraceFormat.Format16), "{0}", statsRx.Trace);
                        break;

                    case ETraceFormat.TraceFormat64Bytes:
                        recMsg = String.Format(new TraceFormatInfo(TraceFormatInfo.TraceFormat.Format64), "{0}", statsRx.Trace);
                        break;
                }
            }

            m_tbReceivedMessage.Text = recMsg;
        }

        /// <summary>
        /// m_lopInjectionRx_NotifyObjectChanged related method.
        /// </summary>
        private void setInjectionRx(ILopInjectionRx injectionRx)
        {
            // The character limits and validation callback are set up first, so the editor matches
            // the current format before its text is replaced.
            setVirtualKeyboards(injectionRx);

            String strExpTrace;
            // Maps the expected format to the member that holds its trace: 16 bytes gives
            // "ExpectedTrace16", and every other value, including 64 bytes, gives
            // "ExpectedTrace64". The same mapping appears in setVirtualKeyboards and has to be
            // kept in step with it.
            switch (injectionRx.ExpectedTraceFormat)
            {
                case ETraceFormat.TraceFormat16Bytes:
                    strExpTrace = "ExpectedTrace16";
                    break;
                default:
                    strExpTrace = "ExpectedTrace64";
                    break;
            }

            // Reads the expected trace stored for the currently selected format, so switching
            // formats shows that format's own string.
            m_tbExpectedMessageEntry.Text = injectionRx.GetExpectedTrace(injectionRx.ExpectedTraceFormat);
            EObjectState I64state = injectionRx.GetMemberState(strExpTrace);
            setControlsStates(I64state, m_tbExpectedMessageEntry, m_lblExpectedMessageEntry);

            // Selecting by enum value depends on loadInjectionRx having just filled the combo with
            // the current format list.
            m_cbExpectedFormatSelection.SelectedEnumValue = injectionRx.ExpectedTraceFormat;
            // The combo takes its state from the same expected-trace member as the message editor,
            // so the two rows are always enabled or disabled together.
            EObjectState traceFormatEntryState = injectionRx.GetMemberState(strExpTrace);
            setControlsStates(traceFormatEntryState, m_cbExpectedFormatSelection, m_lblExpectedFormatSelection);

            m_chkTimVEnable.Checked = injectionRx.TimMonitoringStatus;
            // The checkbox gets its state through its own ObjectState property rather than through
            // setControlsStates.
            m_chkTimVEnable.ObjectState = injectionRx.GetMemberState("TimMonitoringStatus");
        }

        /// <summary>
        /// Single entry point for statistic refreshes, used by both Page_Load and the change
        /// handler.
        /// </summary>
        private void updateStatisticRx( ILopStatisticRx statsRx )
        {
            setStatisticRx(statsRx);
        }

        /// <summary>
        /// The format list is reloaded before setInjectionRx sets the selection, so the combo
        /// always holds the instrument's current formats when its value is set.
        /// </summary>
        private void updateInjectionRx( ILopInjectionRx injection )
        {
            loadInjectionRx(injection);
            setInjectionRx(injection);
        }
        #endregion

        #region Event Handlers
        private void m_lopStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            // Same guards as the injection handler below.
            try
            {
                // The handler reads the field rather than sender. The IsDisposed check skips a
                // notification that arrives after the page is gone.
                if ( !IsDisposed )
                    updateStatisticRx((ILopStatisticRx)m_lopStatisticRx.InterfaceInstance);
            }
            catch (System.NullReferenceException)
            {

            }
        }

        private void m_lopInjectionRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            // A NullReferenceException during the refresh, for example when InterfaceInstance is
            // null, is swallowed. The page then keeps its previous values until the next
            // notification.
            try
            {
                // Without this check, a late notification would write into disposed controls.
                if ( !IsDisposed )
                    updateInjectionRx((ILopInjectionRx)m_lopInjectionRx.InterfaceInstance);
            }
            catch (System.NullReferenceException)
            {

            }
        }

        #endregion

        protected override void Page_Load(object sender, System.EventArgs e)
        {
            // Base page loading runs first; PageInfo.PagePath is read from the base right after.
            base.Page_Load (sender, e);

            // The interface name is the page path with "Statistic" appended directly, with no
            // separator added here.
            m_lopStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Statistic");
            m_lopInjectionRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, base.PageInfo.PagePath + "Injection");
            // Subscribing happens before the first refresh, so a change made by the instrument
            // during or after the initial fill still leads to a refresh.
            m_lopStatisticRx.NotifyObjectChanged += new EventHandler(m_lopStatisticRx_NotifyObjectChanged);
            m_lopInjectionRx.NotifyObjectChanged += new EventHandler(m_lopInjectionRx_NotifyObjectChanged);
            // The first fill is done here directly rather than by waiting for a notification. Both
            // handles must be non-null at this point, or Page_Load throws.
            updateStatisticRx((ILopStatisticRx)m_lopStatisticRx.InterfaceInstance);
            updateInjectionRx((ILopInjectionRx)m_lopInjectionRx.InterfaceInstance);
        }

        private void m_cbExpectedFormatSelection_SelectionChangeCommitted( object sender, EventArgs e )
        {
            // The interface is fetched before the try block, so it is available to the catch for
            // the re-read.
            ILopInjectionRx injectionRx = ( ILopInjectionRx )m_lopInjectionRx.InterfaceInstance;
            try
            {
                // Writes the selected enum value straight to the instrument. A COMException means
                // the value was refused; the re-read in the catch then resets the combo, the
                // expected trace and the limits to what the instrument actually holds.
                injectionRx.ExpectedTraceFormat = ( ETraceFormat )m_cbExpectedFormatSelection.SelectedEnumValue;
            }
            catch (COMException)
            {
                updateInjectionRx(injectionRx);
            }
        }

        private void m_chkTimVEnable_Click(object sender, EventArgs e)
        {
            ILopInjectionRx injectionRx = (ILopInjectionRx)m_lopInjectionRx.InterfaceInstance;
            try
            {
                // Same write-then-restore pattern as the format combo. If the instrument refuses
                // the new value, re-reading the injection state puts the checkbox back to its
                // stored status.
                injectionRx.TimMonitoringStatus = m_chkTimVEnable.Checked;
            }
            catch (COMException) { updateInjectionRx(injectionRx); }
        }

        #region Virtual keyboard validation handling
        /// <summary>
        /// Virtual so that a derived page can change how the editor is configured. It is called on
        /// every injection refresh, so the limits always follow the current format.
        /// </summary>
        protected virtual void   setVirtualKeyboards( ILopInjectionRx injection)
        {
            // Clears any input mask, so the editor accepts free text within the character counts
            // set below.
            m_tbExpectedMessageEntry.MaskString = "";
            m_tbExpectedMessageEntry.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterExpectedMessage");
            m_tbExpectedMessageEntry.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ExpectedMessage");
            // From now on, a committed entry goes to expectedMessageValidateProc, which writes it
            // to the instrument.
            m_tbExpectedMessageEntry.ValidationMethod = new ValidateFromExternalSourceCallback(expectedMessageValidateProc);
            String expTraceStr;
            switch (injection.ExpectedTraceFormat)
            {
                case ETraceFormat.TraceFormat16Bytes:
                    expTraceStr = "ExpectedTrace16";
                    break;
                default:
                    expTraceStr = "ExpectedTrace64";
                    break;
            };

            // The min and max character counts come from the instrument's limits for the chosen
            // member. For example, with the 16-byte format they are read from "ExpectedTrace16".
            // The values are cast to int.
            m_tbExpectedMessageEntry.MinCharCount = (int)injection.GetMemberMinValue(expTraceStr);
            m_tbExpectedMessageEntry.MaxCharCount = (int)injection.GetMemberMaxValue(expTraceStr);
        }

        /// <summary>
        /// Called by the editor when an entry is committed. It stores the entered text as the
        /// expected trace for the format that is currently selected.
        /// </summary>
        protected virtual void expectedMessageValidateProc( object sender, ValidationArgs v)
        {
            ILopInjectionRx injectionRx = (ILopInjectionRx)m_lopInjectionRx.InterfaceInstance;

            try
            {
                // EnteredValue is turned into text with ToString before it is sent. On a
                // COMException the injection state is re-read, which replaces the editor text with
                // the stored trace.
                injectionRx.SetExpectedTrace(injectionRx.ExpectedTraceFormat, v.EnteredValue.ToString());
            }
            catch (COMException){ updateInjectionRx(injectionRx); }
        }
        #endregion

        #region Multilanguage
        /// <summary>
        /// Sets every visible caption. General headers come from the protocol translator, and
        /// trace, alarm and error names come from the SONET/SDH translator.
        /// </summary>
        public override void LoadStrings()
        {
            Translator TR = SuiBase.Instance.ProtocolTranslator;
            Translator SDH = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

            m_gbErrorAnalysis.Text = TR.GetString("Protocol.Statistics.ErrorAnalysis");
            m_lblErrorAnalysisC.Text = TR.GetString("Protocol.Statistics.C");
            // All three C headers share one key, and likewise the H and Seconds headers, so every
            // column set of the page reads the same.
            m_lblAlarmAnalysisC.Text = TR.GetString("Protocol.Statistics.C");
            m_lblAlarmAnalysisC2.Text = TR.GetString("Protocol.Statistics.C");
            m_lblErrorAnalysisH.Text = TR.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisH.Text = TR.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisH2.Text = TR.GetString("Protocol.Statistics.H");
            m_lblErrorAnalysisSeconds.Text = TR.GetString("Protocol.Statistics.Seconds");
            m_lblAlarmAnalysisSeconds2.Text = TR.GetString("Protocol.Statistics.Seconds");
            m_lblAlarmAnalysisSeconds.Text = TR.GetString("Protocol.Statistics.Seconds");
            m_lblErrorAnalysisCount.Text = TR.GetString("Protocol.Statistics.Count");
            m_lblErrorAnalysisRate.Text = TR.GetString("Protocol.Common.Rate");
            m_gbAlarmAnalysis.Text = TR.GetString("Protocol.Statistics.AlarmAnalysis");
            m_gbJ2Trace.Text = SDH.GetString("SonetSdh.Trace.J2Trace");

            m_lblReceivedMessage.Text = SDH.GetString("SonetSdh.Trace.ReceivedMessage");
            m_lblExpectedMessageEntry.Text = SDH.GetString("SonetSdh.Trace.ExpectedMessage");
            m_lblExpectedFormatSelection.Text = SDH.GetString("SonetSdh.Trace.ExpectedFormat");

            // Key prefixes for the alarm and error captions. When the page path is not SDH,
            // "Sonet." is added: for example, the AIS key becomes
            // "SonetSdh.Alarms.Lop.Sonet.LopAlarmTypeAis" instead of
            // "SonetSdh.Alarms.Lop.LopAlarmTypeAis".
            StringBuilder alarmString = new StringBuilder("SonetSdh.Alarms.Lop.");
            StringBuilder errorString = new StringBuilder("SonetSdh.Errors.Lop.");
            if( !DataPathBuilder.IsSdh( base.PageInfo.PagePath ) ) 
            {
                alarmString.Append("Sonet.");
                errorString.Append("Sonet.");
                // The TIM-V checkbox caption also has a separate SONET key, chosen by the same
                // path test.
                m_chkTimVEnable.Text = SDH.GetString("SonetSdh.Trace.Sonet.EnableTimv");
            }
            else
            {
                m_chkTimVEnable.Text = SDH.GetString("SonetSdh.Trace.EnableTimv");
            }
            
            // Each key suffix is the ELopAlarmType member name used in setStatisticRx, so captions
            // and values use the same names.
            m_lblAlarmAnalysisAisV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeAis");
            m_lblAlarmAnalysisLopV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeLop");
            m_lblAlarmAnalysisRdiV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeRdi");
            m_lblAlarmAnalysisRfiV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeRfi");
            m_lblAlarmAnalysisTimV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeTim");
            m_lblAlarmAnalysisPlmV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypePlm");
            m_lblAlarmAnalysisUneqV.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeUneq");
            m_lblAlarmAnalysisErdiVsd.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeErdiVsd");
            m_lblAlarmAnalysisErdiVcd.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeErdiVcd");
            m_lblAlarmAnalysisErdiVpd.Text = SDH.GetString(alarmString.ToString() + "LopAlarmTypeErdiVpd");

            // The error captions are built the same way from the error prefix and the
            // ELopErrorType member names.
            m_lblBip2.Text = SDH.GetString(errorString.ToString() + "LopErrorTypeBip");
            m_lblReiV.Text = SDH.GetString(errorString.ToString() + "LopErrorTypeRei");

        }
        #endregion
    }
}
