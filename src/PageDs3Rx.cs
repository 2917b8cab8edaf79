/*
 * Builds and drives a receive page for DS3. It adds LEDs, read-only text boxes and labels for four
 * alarm rows (OOF, RAI, AIS, Idle) and four error rows (C-bit, F-bit, P-bit, FEBE) into group
 * boxes inherited from PageDsnPdhRx. Page_Load requests a configuration interface and a statistic
 * interface from the instrument, subscribes to their NotifyObjectChanged events and paints the
 * page once. Each later notification re-reads the whole object and repaints. A framing chosen in
 * m_cbFraming is written back, and a COMException on that write reloads the combo box from the
 * instrument. Dispose detaches both handlers and then releases both interfaces.
 */
using System;
using System.Collections;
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
    /// Adds only the DS3-specific rows. m_gbConfiguration, m_gbAlarmAnalysis, m_gbErrorAnalysis,
    /// m_cbFraming, the column header labels and the helpers setControlsStates and
    /// setConfigurationCommonControlsStates all come from PageDsnPdhRx. This class only sets names,
    /// sizes and tab indexes on some of those inherited controls.
    /// </summary>
    public class PageDs3Rx : PageDsnPdhRx
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Each alarm row uses a history LED, a current LED, a label and a seconds box.
        /// setStatisticRx fills the four controls from one IAlarm and then passes them together to
        /// setControlsStates.
        /// </summary>
        private SuiLed8100 m_ledCurrentOof;
        private SuiLed8100 m_ledHistoryOof;
        private SuiTextBox8100 m_tbOofSeconds;
        private SuiLed8100 m_ledCurrentRai;
        private SuiLed8100 m_ledHistoryRai;
        private SuiTextBox8100 m_tbRaiSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisOof;
        private SuiLabel8100 m_lblAlarmAnalysisRai;
        private SuiLed8100 m_ledCurrentAis;
        private SuiLed8100 m_ledHistoryAis;
        private SuiTextBox8100 m_tbAisSeconds;
        private SuiLabel8100 m_lblAlarmAnalysisAis;
        /// <summary>
        /// Each error row adds a count box and a rate box to the alarm-row set, giving six controls
        /// per row. All six are filled from one IError in setStatisticRx.
        /// </summary>
        private SuiTextBox8100 m_tbCbitRate;
        private SuiTextBox8100 m_tbCbitCount;
        private SuiTextBox8100 m_tbFbitRate;
        private SuiTextBox8100 m_tbFbitCount;
        private SuiLed8100 m_ledHistoryFbit;
        private SuiLed8100 m_ledCurrentFbit;
        private SuiLabel8100 m_lblCbit;
        private SuiTextBox8100 m_tbCbitSeconds;
        private SuiLed8100 m_ledHistoryCbit;
        private SuiLed8100 m_ledCurrentCbit;
        private SuiLabel8100 m_lblFbit;
        private SuiTextBox8100 m_tbFbitSeconds;
        private SuiLabel8100 m_lblIdle;
        private SuiLed8100 m_ledCurrentIdle;
        private SuiLed8100 m_ledHistoryIdle;
        private SuiTextBox8100 m_tbIdleSeconds;
        private SuiLed8100 m_ledHistoryPbit;
        private SuiLed8100 m_ledCurrentPbit;
        private SuiLabel8100 m_lblPbit;
        private SuiTextBox8100 m_tbPbitSeconds;
        private SuiTextBox8100 m_tbPbitRate;
        private SuiTextBox8100 m_tbPbitCount;
        private SuiLed8100 m_ledHistoryFebe;
        private SuiLed8100 m_ledCurrentFebe;
        private SuiLabel8100 m_lblFebe;
        private SuiTextBox8100 m_tbFebeSeconds;
        private SuiTextBox8100 m_tbFebeRate;
        private SuiTextBox8100 m_tbFebeCount;
        /// <summary>
        /// Handle for the object at PageInfo.PagePath plus "Configuration". It is assigned only in
        /// Page_Load, so it is null before the page loads, and Dispose uses that null to skip
        /// detaching and releasing.
        /// </summary>
        private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_ds3ConfigurationRx;
        /// <summary>
        /// Handle for the object at PageInfo.PagePath plus "Statistic". It has the same lifetime as
        /// the configuration handle: it is requested in Page_Load and released in Dispose.
        /// </summary>
        private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_ds3StatisticRx;

        /// <summary>
        /// Builds controls only and makes no instrument call, so both InstrumentInterface handles
        /// stay null until Page_Load runs. Any method that reads them before then would hit a null
        /// handle.
        /// </summary>
        public PageDs3Rx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
        {
            // Runs after the base constructor has finished. It uses the inherited group boxes and
            // labels without null checks, so they must already exist by this point.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used
        /// </summary>
        ///
        protected override void Dispose (bool disposing)
        {
            // Managed cleanup runs only when disposing is true. On the finalizer path, where
            // disposing is false, the handlers and interfaces are left alone and only the base
            // class is called.
            if (disposing)
            {
                // components starts as null and is disposed only if it was assigned.
                if (components != null)
                {
                    components.Dispose ();
                }

                // Detaches the handlers before releasing the interfaces so the instrument cannot
                // call back into a page that is going away. Both fields are set only in Page_Load,
                // so they are skipped when the page was never loaded.
                if (m_ds3ConfigurationRx != null)
                {
                    // The delegate is rebuilt from the same method on the same instance. Delegates
                    // with an equal target and method compare equal, so -= removes the one added
                    // in Page_Load.
                    m_ds3ConfigurationRx.NotifyObjectChanged -= new EventHandler (m_ds3ConfigurationRx_NotifyObjectChanged);
                }
                if (m_ds3StatisticRx != null)
                {
                    m_ds3StatisticRx.NotifyObjectChanged -= new EventHandler (m_ds3StatisticRx_NotifyObjectChanged);
                }

                if (m_ds3ConfigurationRx != null)
                {
                    // Each Release pairs with the Request made in Page_Load for the same field.
                    InstrumentInterface.Release (m_ds3ConfigurationRx);
                }
                if (m_ds3StatisticRx != null)
                {
                    InstrumentInterface.Release (m_ds3StatisticRx);
                }
            }

            // Base cleanup runs last, after this page has detached from its own interfaces and
            // released them, in both the disposing and finalizer cases.
            base.Dispose (disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method withg the code editor.
        /// </summary>
        ///
        private void InitializeComponent ()
        {
            // All page-specific controls are created first. The Controls.Add and SetChildIndex
            // calls below appear before each control's own property block, so they need the
            // instances to exist already.
            m_ledCurrentOof = new SuiLed8100 ();
            m_ledHistoryOof = new SuiLed8100 ();
            m_tbCbitRate = new SuiTextBox8100 ();
            m_tbCbitCount = new SuiTextBox8100 ();
            m_tbOofSeconds = new SuiTextBox8100 ();
            m_lblAlarmAnalysisOof = new SuiLabel8100 ();
            m_ledCurrentRai = new SuiLed8100 ();
            m_ledHistoryRai = new SuiLed8100 ();
            m_tbFbitRate = new SuiTextBox8100 ();
            m_tbFbitCount = new SuiTextBox8100 ();
            m_tbRaiSeconds = new SuiTextBox8100 ();
            m_lblAlarmAnalysisRai = new SuiLabel8100 ();
            m_ledCurrentAis = new SuiLed8100 ();
            m_ledHistoryAis = new SuiLed8100 ();
            m_tbAisSeconds = new SuiTextBox8100 ();
            m_lblAlarmAnalysisAis = new SuiLabel8100 ();
            m_ledHistoryFbit = new SuiLed8100 ();
            m_ledCurrentFbit = new SuiLed8100 ();
            m_lblCbit = new SuiLabel8100 ();
            m_tbCbitSeconds = new SuiTextBox8100 ();
            m_ledHistoryCbit = new SuiLed8100 ();
            m_ledCurrentCbit = new SuiLed8100 ();
            m_lblFbit = new SuiLabel8100 ();
            m_tbFbitSeconds = new SuiTextBox8100 ();
            m_lblIdle = new SuiLabel8100 ();
            m_ledCurrentIdle = new SuiLed8100 ();
            m_ledHistoryIdle = new SuiLed8100 ();
            m_tbIdleSeconds = new SuiTextBox8100 ();
            m_ledHistoryPbit = new SuiLed8100 ();
            m_ledCurrentPbit = new SuiLed8100 ();
            m_lblPbit = new SuiLabel8100 ();
            m_tbPbitSeconds = new SuiTextBox8100 ();
            m_tbPbitRate = new SuiTextBox8100 ();
            m_tbPbitCount = new SuiTextBox8100 ();
            m_ledHistoryFebe = new SuiLed8100 ();
            m_ledCurrentFebe = new SuiLed8100 ();
            m_lblFebe = new SuiLabel8100 ();
            m_tbFebeSeconds = new SuiTextBox8100 ();
            m_tbFebeRate = new SuiTextBox8100 ();
            m_tbFebeCount = new SuiTextBox8100 ();

            // Layout is suspended on the three inherited group boxes and on the page while
            // controls are added and positioned, so no layout pass runs after each change. The
            // ResumeLayout(false) calls at the end lift the suspension without forcing an
            // immediate pass.
            m_gbConfiguration.SuspendLayout ();
            m_gbAlarmAnalysis.SuspendLayout ();
            m_gbErrorAnalysis.SuspendLayout ();

            SuspendLayout ();


            //
            // m_gbConfiguration
            //
            m_gbConfiguration.Name  = "m_gbConfiguration";
            // The group tab indexes set the order configuration (1), error analysis (2), alarm
            // analysis (3). Inside the configuration group the framing label (0) comes before the
            // combo box (1). No location is set here for inherited controls, so they keep the
            // position the base class gives them.
            m_gbConfiguration.TabIndex = 1;

            //
            // m_cbFraming
            //
            m_cbFraming.Name  = "m_cbFraming";
            m_cbFraming.TabIndex = 1;

            //
            // m_lblFraming
            //
            m_lblFraming.Name  = "m_lblFraming";
            m_lblFraming.TabIndex = 0;

            //
            // m_lblErrorAnalysisRate
            //
            m_lblErrorAnalysisRate.Name  = "m_lblErrorAnalysisRate";

            //
            // m_lblErrorAnalysisCount
            //
            m_lblErrorAnalysisCount.Name  = "m_lblErrorAnalysisCount";

            //
            // m_lblErrorAnalysisSeconds
            //
            m_lblErrorAnalysisSeconds.Name  = "m_lblErrorAnalysisSeconds";

            //
            // m_lblErrorAnalysisC
            //
            m_lblErrorAnalysisC.Name  = "m_lblErrorAnalysisC";

            //
            // m_lblErrorAnalysisH
            //
            m_lblErrorAnalysisH.Name  = "m_lblErrorAnalysisH";

            //
            // m_gbAlarmAnalysis
            //
            m_gbAlarmAnalysis.Controls.Add (m_lblIdle);
            // Idle is a fourth alarm row below OOF, RAI and AIS. Rows step down 24 pixels, so LEDs
            // and labels sit at y 36, 60, 84 and 108 and seconds boxes at 32, 56, 80 and 104. The
            // last box ends at 125, inside the group height of 136.
            m_gbAlarmAnalysis.Controls.Add (m_ledCurrentIdle);
            m_gbAlarmAnalysis.Controls.Add (m_ledHistoryIdle);
            m_gbAlarmAnalysis.Controls.Add (m_tbIdleSeconds);

            // The Add order here does not match the on-screen row order. Each control's position
            // comes from its Location, and its stacking is set again by the SetChildIndex calls
            // below.
            m_gbAlarmAnalysis.Controls.Add (m_ledHistoryRai);
            m_gbAlarmAnalysis.Controls.Add (m_ledCurrentRai);
            m_gbAlarmAnalysis.Controls.Add (m_lblAlarmAnalysisOof);
            m_gbAlarmAnalysis.Controls.Add (m_tbOofSeconds);
            m_gbAlarmAnalysis.Controls.Add (m_lblAlarmAnalysisAis);
            m_gbAlarmAnalysis.Controls.Add (m_ledHistoryOof);
            m_gbAlarmAnalysis.Controls.Add (m_ledCurrentOof);
            m_gbAlarmAnalysis.Controls.Add (m_ledCurrentAis);
            m_gbAlarmAnalysis.Controls.Add (m_ledHistoryAis);
            m_gbAlarmAnalysis.Controls.Add (m_lblAlarmAnalysisRai);
            m_gbAlarmAnalysis.Controls.Add (m_tbRaiSeconds);
            m_gbAlarmAnalysis.Controls.Add (m_tbAisSeconds);
            m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            // A width of 212 holds the widest part of a row: the seconds box at x 124 plus width
            // 80 ends at 204, leaving 8 pixels to the edge.
            m_gbAlarmAnalysis.Size = new System.Drawing.Size (212, 136);
            m_gbAlarmAnalysis.TabIndex = 3;
            // SetChildIndex with 0 moves a control to the front of the z-order, so the call order
            // fixes the stacking and the last call, m_lblIdle, ends on top. The inherited header
            // labels are included, so every child of the group gets a defined position.
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_tbAisSeconds, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_tbRaiSeconds, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblAlarmAnalysisRai, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledHistoryAis, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledCurrentAis, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledCurrentOof, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledHistoryOof, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblAlarmAnalysisAis, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_tbOofSeconds, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblAlarmAnalysisOof, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledCurrentRai, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledHistoryRai, 0);
            // m_lblAlarmAnalysisSeconds, m_lblAlarmAnalysisH and m_lblAlarmAnalysisC are not added
            // here, so they must already be children of m_gbAlarmAnalysis through the base class.
            // SetChildIndex throws ArgumentException for a control that is not in the collection.
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblAlarmAnalysisSeconds, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblAlarmAnalysisH, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblAlarmAnalysisC, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_tbIdleSeconds, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledHistoryIdle, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_ledCurrentIdle, 0);
            m_gbAlarmAnalysis.Controls.SetChildIndex (m_lblIdle, 0);

            //
            // m_lblAlarmAnalysisC
            //
            m_lblAlarmAnalysisC.Name  = "m_lblAlarmAnalysisC";

            //
            // m_lblAlarmAnalysisH
            //
            m_lblAlarmAnalysisH.Name  = "m_lblAlarmAnalysisH";

            //
            // m_gbErrorAnalysis
            //
            m_gbErrorAnalysis.Controls.Add (m_tbFebeCount);
            // Error columns, left to right: history LED at x 12, current LED at 32, label at 52,
            // seconds box at 148, count box at 232 and rate box at 316. The rows are C-bit, F-bit,
            // P-bit and FEBE, stepping 24 pixels from y 32 for boxes and from y 36 for LEDs and
            // labels.
            m_gbErrorAnalysis.Controls.Add (m_ledHistoryFebe);
            m_gbErrorAnalysis.Controls.Add (m_ledCurrentFebe);
            m_gbErrorAnalysis.Controls.Add (m_lblFebe);
            m_gbErrorAnalysis.Controls.Add (m_tbFebeSeconds);
            m_gbErrorAnalysis.Controls.Add (m_tbFebeRate);
            m_gbErrorAnalysis.Controls.Add (m_ledHistoryPbit);
            m_gbErrorAnalysis.Controls.Add (m_ledCurrentPbit);
            m_gbErrorAnalysis.Controls.Add (m_lblPbit);
            m_gbErrorAnalysis.Controls.Add (m_tbPbitSeconds);
            m_gbErrorAnalysis.Controls.Add (m_tbPbitRate);
            m_gbErrorAnalysis.Controls.Add (m_tbPbitCount);
            m_gbErrorAnalysis.Controls.Add (m_ledHistoryFbit);
            m_gbErrorAnalysis.Controls.Add (m_ledCurrentFbit);
            m_gbErrorAnalysis.Controls.Add (m_lblCbit);
            m_gbErrorAnalysis.Controls.Add (m_tbCbitSeconds);
            m_gbErrorAnalysis.Controls.Add (m_ledHistoryCbit);
            m_gbErrorAnalysis.Controls.Add (m_ledCurrentCbit);
            m_gbErrorAnalysis.Controls.Add (m_lblFbit);
            m_gbErrorAnalysis.Controls.Add (m_tbFbitSeconds);
            m_gbErrorAnalysis.Controls.Add (m_tbFbitRate);
            m_gbErrorAnalysis.Controls.Add (m_tbFbitCount);
            m_gbErrorAnalysis.Controls.Add (m_tbCbitRate);
            m_gbErrorAnalysis.Controls.Add (m_tbCbitCount);
            m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
            // The width of 404 follows from the rate column: x 316 plus width 80 ends at 396. That
            // leaves 8 pixels to the edge, the same margin as the alarm group.
            m_gbErrorAnalysis.Size = new System.Drawing.Size (404, 136);
            m_gbErrorAnalysis.TabIndex = 2;
            // The five inherited column headers are moved to the front first and every new control
            // after them, so the last call, m_tbFebeCount, ends on top. The headers therefore sit
            // behind all row controls in the z-order.
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblErrorAnalysisH, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblErrorAnalysisC, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblErrorAnalysisSeconds, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblErrorAnalysisCount, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblErrorAnalysisRate, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbCbitCount, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbCbitRate, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbFbitCount, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbFbitRate, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbFbitSeconds, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblFbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledCurrentCbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledHistoryCbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbCbitSeconds, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblCbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledCurrentFbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledHistoryFbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbPbitCount, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbPbitRate, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbPbitSeconds, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblPbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledCurrentPbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledHistoryPbit, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbFebeRate, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbFebeSeconds, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_lblFebe, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledCurrentFebe, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_ledHistoryFebe, 0);
            m_gbErrorAnalysis.Controls.SetChildIndex (m_tbFebeCount, 0);

            //
            // m_lblAlarmAnalysisSeconds
            //
            m_lblAlarmAnalysisSeconds.Name  = "m_lblAlarmAnalysisSeconds";

            //
            // m_bttnPanelConfig
            //
            m_bttnPanelConfig.Name  = "m_bttnPanelConfig";
            m_bttnPanelConfig.TabIndex = 256;

            //
            // m_SepTitle
            //
            m_SepTitle.Name  = "m_SepTitle";

            //
            // m_ledCurrentOof
            //
            m_ledCurrentOof.BorderColor = System.Drawing.SystemColors.ControlDark;
            // Every LED on the page gets this same styling: round, 14 by 14, a Fixed3D border, a
            // dark grey off colour and a red on colour. LedState starts at eAlarmStateOff and
            // stays there until setStatisticRx copies the instrument states during Page_Load.
            m_ledCurrentOof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentOof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentOof.LedState = EAlarmState.eAlarmStateOff;
            // Each LED sits 4 pixels below its text box (36 against 32), which centres a 14-pixel
            // LED on a 21-pixel box: 36 + 7 = 43 and 32 + 10.5 = 42.5. The current LED is 20
            // pixels to the right of the history LED at x 12.
            m_ledCurrentOof.Location = new System.Drawing.Point (32, 36);
            m_ledCurrentOof.Name = "m_ledCurrentOof";
            m_ledCurrentOof.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentOof.OnColor = System.Drawing.Color.Red;
            m_ledCurrentOof.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentOof.TabIndex = 35;

            //
            // m_ledHistoryOof
            //
            m_ledHistoryOof.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryOof.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryOof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryOof.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryOof.Location = new System.Drawing.Point (12, 36);
            m_ledHistoryOof.Name = "m_ledHistoryOof";
            m_ledHistoryOof.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryOof.OnColor = System.Drawing.Color.Red;
            m_ledHistoryOof.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryOof.TabIndex = 34;

            //
            // m_tbCbitRate
            //
            m_tbCbitRate.Location = new System.Drawing.Point (316, 32);
            m_tbCbitRate.Name = "m_tbCbitRate";
            // The box is read-only and skipped when tabbing because its value comes only from
            // setStatisticRx. Its empty text lasts until the first statistic update in Page_Load.
            m_tbCbitRate.ReadOnly = true;
            m_tbCbitRate.Size = new System.Drawing.Size (80, 21);
            m_tbCbitRate.TabIndex = 33;
            m_tbCbitRate.TabStop = false;
            m_tbCbitRate.Text = "";


            //
            // m_tbCbitCount
            //
            m_tbCbitCount.Location = new System.Drawing.Point (232, 32);
            m_tbCbitCount.Name = "m_tbCbitCount";
            m_tbCbitCount.ReadOnly = true;
            m_tbCbitCount.Size = new System.Drawing.Size (80, 21);
            m_tbCbitCount.TabIndex = 32;
            m_tbCbitCount.TabStop = false;
            m_tbCbitCount.Text = "";


            //
            // m_tbOofSeconds
            //
            m_tbOofSeconds.Location = new System.Drawing.Point (124, 32);
            m_tbOofSeconds.Name = "m_tbOofSeconds";
            m_tbOofSeconds.ReadOnly = true;
            m_tbOofSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbOofSeconds.TabIndex = 31;
            m_tbOofSeconds.TabStop = false;
            m_tbOofSeconds.Text = "";


            //
            // m_lblAlarmAnalysisOof
            //
            m_lblAlarmAnalysisOof.Location = new System.Drawing.Point (52, 36);
            m_lblAlarmAnalysisOof.Name = "m_lblAlarmAnalysisOof";
            m_lblAlarmAnalysisOof.Size = new System.Drawing.Size (68, 16);
            m_lblAlarmAnalysisOof.TabIndex = 30;
            // This is design-time text only. LoadStrings replaces it with a translated string
            // whenever LoadStrings runs.
            m_lblAlarmAnalysisOof.Text = "OOF";

            //
            // m_ledCurrentRai
            //
            m_ledCurrentRai.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentRai.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentRai.Location = new System.Drawing.Point (32, 60);
            m_ledCurrentRai.Name = "m_ledCurrentRai";
            m_ledCurrentRai.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentRai.OnColor = System.Drawing.Color.Red;
            m_ledCurrentRai.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentRai.TabIndex = 41;

            //
            // m_ledHistoryRai
            //
            m_ledHistoryRai.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryRai.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryRai.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryRai.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryRai.Location = new System.Drawing.Point (12, 60);
            m_ledHistoryRai.Name = "m_ledHistoryRai";
            m_ledHistoryRai.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryRai.OnColor = System.Drawing.Color.Red;
            m_ledHistoryRai.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryRai.TabIndex = 40;

            //
            // m_tbFbitRate
            //
            m_tbFbitRate.Location = new System.Drawing.Point (316, 56);
            m_tbFbitRate.Name = "m_tbFbitRate";
            m_tbFbitRate.ReadOnly = true;
            m_tbFbitRate.Size = new System.Drawing.Size (80, 21);
            m_tbFbitRate.TabIndex = 39;
            m_tbFbitRate.TabStop = false;
            m_tbFbitRate.Text = "";


            //
            // m_tbFbitCount
            //
            m_tbFbitCount.Location = new System.Drawing.Point (232, 56);
            m_tbFbitCount.Name = "m_tbFbitCount";
            m_tbFbitCount.ReadOnly = true;
            m_tbFbitCount.Size = new System.Drawing.Size (80, 21);
            m_tbFbitCount.TabIndex = 38;
            m_tbFbitCount.TabStop = false;
            m_tbFbitCount.Text = "";


            //
            // m_tbRaiSeconds
            //
            m_tbRaiSeconds.Location = new System.Drawing.Point (124, 56);
            m_tbRaiSeconds.Name = "m_tbRaiSeconds";
            m_tbRaiSeconds.ReadOnly = true;
            m_tbRaiSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbRaiSeconds.TabIndex = 37;
            m_tbRaiSeconds.TabStop = false;
            m_tbRaiSeconds.Text = "";


            //
            // m_lblAlarmAnalysisRai
            //
            m_lblAlarmAnalysisRai.Location = new System.Drawing.Point (52, 60);
            m_lblAlarmAnalysisRai.Name = "m_lblAlarmAnalysisRai";
            m_lblAlarmAnalysisRai.Size = new System.Drawing.Size (68, 16);
            m_lblAlarmAnalysisRai.TabIndex = 36;
            m_lblAlarmAnalysisRai.Text = "RAI";

            //
            // m_ledCurrentAis
            //
            m_ledCurrentAis.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentAis.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentAis.Location = new System.Drawing.Point (32, 84);
            m_ledCurrentAis.Name = "m_ledCurrentAis";
            m_ledCurrentAis.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentAis.OnColor = System.Drawing.Color.Red;
            m_ledCurrentAis.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentAis.TabIndex = 47;

            //
            // m_ledHistoryAis
            //
            m_ledHistoryAis.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryAis.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryAis.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryAis.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryAis.Location = new System.Drawing.Point (12, 84);
            m_ledHistoryAis.Name = "m_ledHistoryAis";
            m_ledHistoryAis.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryAis.OnColor = System.Drawing.Color.Red;
            m_ledHistoryAis.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryAis.TabIndex = 46;

            //
            // m_tbAisSeconds
            //
            m_tbAisSeconds.Location = new System.Drawing.Point (124, 80);
            m_tbAisSeconds.Name = "m_tbAisSeconds";
            m_tbAisSeconds.ReadOnly = true;
            m_tbAisSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbAisSeconds.TabIndex = 43;
            m_tbAisSeconds.TabStop = false;
            m_tbAisSeconds.Text = "";


            //
            // m_lblAlarmAnalysisAis
            //
            m_lblAlarmAnalysisAis.Location = new System.Drawing.Point (52, 84);
            m_lblAlarmAnalysisAis.Name = "m_lblAlarmAnalysisAis";
            m_lblAlarmAnalysisAis.Size = new System.Drawing.Size (68, 16);
            m_lblAlarmAnalysisAis.TabIndex = 42;
            m_lblAlarmAnalysisAis.Text = "AIS";

            //
            // m_ledHistoryFbit
            //
            m_ledHistoryFbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryFbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryFbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryFbit.LedState = EAlarmState.eAlarmStateOff;
            // The F-bit LEDs share y 60 with the RAI LEDs but belong to a different group box.
            // Location is relative to the parent control, so the two rows do not collide.
            m_ledHistoryFbit.Location = new System.Drawing.Point (12, 60);
            m_ledHistoryFbit.Name = "m_ledHistoryFbit";
            m_ledHistoryFbit.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryFbit.OnColor = System.Drawing.Color.Red;
            m_ledHistoryFbit.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryFbit.TabIndex = 54;

            //
            // m_ledCurrentFbit
            //
            m_ledCurrentFbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentFbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentFbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentFbit.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentFbit.Location = new System.Drawing.Point (32, 60);
            m_ledCurrentFbit.Name = "m_ledCurrentFbit";
            m_ledCurrentFbit.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentFbit.OnColor = System.Drawing.Color.Red;
            m_ledCurrentFbit.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentFbit.TabIndex = 55;

            //
            // m_lblCbit
            //
            m_lblCbit.Location = new System.Drawing.Point (52, 36);
            m_lblCbit.Name = "m_lblCbit";
            // Error labels are 96 wide, spanning x 52 to 148, where the seconds box begins. Alarm
            // labels are 68 wide, spanning 52 to 120, which ends 4 pixels before their seconds box
            // at 124.
            m_lblCbit.Size = new System.Drawing.Size (96, 16);
            m_lblCbit.TabIndex = 48;
            m_lblCbit.Text = "C-bit";

            //
            // m_tbCbitSeconds
            //
            m_tbCbitSeconds.Location = new System.Drawing.Point (148, 32);
            m_tbCbitSeconds.Name = "m_tbCbitSeconds";
            m_tbCbitSeconds.ReadOnly = true;
            m_tbCbitSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbCbitSeconds.TabIndex = 49;
            m_tbCbitSeconds.TabStop = false;
            m_tbCbitSeconds.Text = "";


            //
            // m_ledHistoryCbit
            //
            m_ledHistoryCbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryCbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryCbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryCbit.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryCbit.Location = new System.Drawing.Point (12, 36);
            m_ledHistoryCbit.Name = "m_ledHistoryCbit";
            m_ledHistoryCbit.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryCbit.OnColor = System.Drawing.Color.Red;
            m_ledHistoryCbit.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryCbit.TabIndex = 50;

            //
            // m_ledCurrentCbit
            //
            m_ledCurrentCbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentCbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentCbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentCbit.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentCbit.Location = new System.Drawing.Point (32, 36);
            m_ledCurrentCbit.Name = "m_ledCurrentCbit";
            m_ledCurrentCbit.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentCbit.OnColor = System.Drawing.Color.Red;
            m_ledCurrentCbit.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentCbit.TabIndex = 51;

            //
            // m_lblFbit
            //
            m_lblFbit.Location = new System.Drawing.Point (52, 60);
            m_lblFbit.Name = "m_lblFbit";
            m_lblFbit.Size = new System.Drawing.Size (96, 16);
            m_lblFbit.TabIndex = 52;
            m_lblFbit.Text = "F-bit";

            //
            // m_tbFbitSeconds
            //
            m_tbFbitSeconds.Location = new System.Drawing.Point (148, 56);
            m_tbFbitSeconds.Name = "m_tbFbitSeconds";
            m_tbFbitSeconds.ReadOnly = true;
            m_tbFbitSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbFbitSeconds.TabIndex = 53;
            m_tbFbitSeconds.TabStop = false;
            m_tbFbitSeconds.Text = "";


            //
            // m_lblIdle
            //
            m_lblIdle.Location = new System.Drawing.Point (52, 108);
            m_lblIdle.Name = "m_lblIdle";
            m_lblIdle.Size = new System.Drawing.Size (68, 16);
            m_lblIdle.TabIndex = 48;
            m_lblIdle.Text = "Idle";

            //
            // m_ledCurrentIdle
            //
            m_ledCurrentIdle.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentIdle.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentIdle.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentIdle.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentIdle.Location = new System.Drawing.Point (32, 108);
            m_ledCurrentIdle.Name = "m_ledCurrentIdle";
            m_ledCurrentIdle.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentIdle.OnColor = System.Drawing.Color.Red;
            m_ledCurrentIdle.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentIdle.TabIndex = 51;

            //
            // m_ledHistoryIdle
            //
            m_ledHistoryIdle.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryIdle.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryIdle.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryIdle.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryIdle.Location = new System.Drawing.Point (12, 108);
            m_ledHistoryIdle.Name = "m_ledHistoryIdle";
            m_ledHistoryIdle.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryIdle.OnColor = System.Drawing.Color.Red;
            m_ledHistoryIdle.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryIdle.TabIndex = 50;

            //
            // m_tbIdleSeconds
            //
            m_tbIdleSeconds.Location = new System.Drawing.Point (124, 104);
            m_tbIdleSeconds.Name = "m_tbIdleSeconds";
            m_tbIdleSeconds.ReadOnly = true;
            m_tbIdleSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbIdleSeconds.TabIndex = 49;
            m_tbIdleSeconds.TabStop = false;
            m_tbIdleSeconds.Text = "";


            //
            // m_ledHistoryPbit
            //
            m_ledHistoryPbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryPbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryPbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryPbit.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryPbit.Location = new System.Drawing.Point (12, 84);
            m_ledHistoryPbit.Name = "m_ledHistoryPbit";
            m_ledHistoryPbit.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryPbit.OnColor = System.Drawing.Color.Red;
            m_ledHistoryPbit.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryPbit.TabIndex = 64;

            //
            // m_ledCurrentPbit
            //
            m_ledCurrentPbit.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentPbit.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentPbit.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentPbit.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentPbit.Location = new System.Drawing.Point (32, 84);
            m_ledCurrentPbit.Name = "m_ledCurrentPbit";
            m_ledCurrentPbit.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentPbit.OnColor = System.Drawing.Color.Red;
            m_ledCurrentPbit.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentPbit.TabIndex = 65;

            //
            // m_lblPbit
            //
            m_lblPbit.Location = new System.Drawing.Point (52, 84);
            m_lblPbit.Name = "m_lblPbit";
            m_lblPbit.Size = new System.Drawing.Size (96, 16);
            m_lblPbit.TabIndex = 62;
            m_lblPbit.Text = "P-bit";

            //
            // m_tbPbitSeconds
            //
            m_tbPbitSeconds.Location = new System.Drawing.Point (148, 80);
            m_tbPbitSeconds.Name = "m_tbPbitSeconds";
            m_tbPbitSeconds.ReadOnly = true;
            m_tbPbitSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbPbitSeconds.TabIndex = 63;
            m_tbPbitSeconds.TabStop = false;
            m_tbPbitSeconds.Text = "";


            //
            // m_tbPbitRate
            //
            m_tbPbitRate.Location = new System.Drawing.Point (316, 80);
            m_tbPbitRate.Name = "m_tbPbitRate";
            m_tbPbitRate.ReadOnly = true;
            m_tbPbitRate.Size = new System.Drawing.Size (80, 21);
            m_tbPbitRate.TabIndex = 61;
            m_tbPbitRate.TabStop = false;
            m_tbPbitRate.Text = "";


            //
            // m_tbPbitCount
            //
            m_tbPbitCount.Location = new System.Drawing.Point (232, 80);
            m_tbPbitCount.Name = "m_tbPbitCount";
            m_tbPbitCount.ReadOnly = true;
            m_tbPbitCount.Size = new System.Drawing.Size (80, 21);
            m_tbPbitCount.TabIndex = 60;
            m_tbPbitCount.TabStop = false;
            m_tbPbitCount.Text = "";


            //
            // m_ledHistoryFebe
            //
            m_ledHistoryFebe.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledHistoryFebe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledHistoryFebe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledHistoryFebe.LedState = EAlarmState.eAlarmStateOff;
            m_ledHistoryFebe.Location = new System.Drawing.Point (12, 108);
            m_ledHistoryFebe.Name = "m_ledHistoryFebe";
            m_ledHistoryFebe.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledHistoryFebe.OnColor = System.Drawing.Color.Red;
            m_ledHistoryFebe.Size = new System.Drawing.Size (14, 14);
            m_ledHistoryFebe.TabIndex = 70;

            //
            // m_ledCurrentFebe
            //
            m_ledCurrentFebe.BorderColor = System.Drawing.SystemColors.ControlDark;
            m_ledCurrentFebe.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            m_ledCurrentFebe.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Round;
            m_ledCurrentFebe.LedState = EAlarmState.eAlarmStateOff;
            m_ledCurrentFebe.Location = new System.Drawing.Point (32, 108);
            m_ledCurrentFebe.Name = "m_ledCurrentFebe";
            m_ledCurrentFebe.OffColor = System.Drawing.Color.FromArgb (64, 64, 64);
            m_ledCurrentFebe.OnColor = System.Drawing.Color.Red;
            m_ledCurrentFebe.Size = new System.Drawing.Size (14, 14);
            m_ledCurrentFebe.TabIndex = 71;

            //
            // m_lblFebe
            //
            m_lblFebe.Location = new System.Drawing.Point (52, 108);
            m_lblFebe.Name = "m_lblFebe";
            m_lblFebe.Size = new System.Drawing.Size (96, 16);
            m_lblFebe.TabIndex = 68;
            m_lblFebe.Text = "FEBE";

            //
            // m_tbFebeSeconds
            //
            m_tbFebeSeconds.Location = new System.Drawing.Point (148, 104);
            m_tbFebeSeconds.Name = "m_tbFebeSeconds";
            m_tbFebeSeconds.ReadOnly = true;
            m_tbFebeSeconds.Size = new System.Drawing.Size (80, 21);
            m_tbFebeSeconds.TabIndex = 69;
            m_tbFebeSeconds.TabStop = false;
            m_tbFebeSeconds.Text = "";


            //
            // m_tbFebeRate
            //
            m_tbFebeRate.Location = new System.Drawing.Point (316, 104);
            m_tbFebeRate.Name = "m_tbFebeRate";
            m_tbFebeRate.ReadOnly = true;
            m_tbFebeRate.Size = new System.Drawing.Size (80, 21);
            m_tbFebeRate.TabIndex = 67;
            m_tbFebeRate.TabStop = false;
            m_tbFebeRate.Text = "";


            //
            // m_tbFebeCount
            //
            m_tbFebeCount.Location = new System.Drawing.Point (232, 104);
            m_tbFebeCount.Name = "m_tbFebeCount";
            m_tbFebeCount.ReadOnly = true;
            m_tbFebeCount.Size = new System.Drawing.Size (80, 21);
            m_tbFebeCount.TabIndex = 72;
            m_tbFebeCount.TabStop = false;
            m_tbFebeCount.Text = "";


            //
            // PageDs3Rx
            //
            Name = "PageDs3Rx";

            // Layout resumes in the same order it was suspended, groups first and then the page.
            // Passing false leaves the pending layout to the next normal layout pass instead of
            // running it now.
            m_gbConfiguration.ResumeLayout (false);
            m_gbAlarmAnalysis.ResumeLayout (false);
            m_gbErrorAnalysis.ResumeLayout (false);

            ResumeLayout (false);
        }
        #endregion

        /// <summary>
        /// Rebuilds the framing choices from what the instrument reports as available. It runs on
        /// every configuration update, so the list is read fresh each time rather than cached.
        /// </summary>
        private void loadConfigurationRx (IDs3ConfigurationRx configRx)
        {
            IFramingList framingList = configRx.GetAvailableFramings();

            // framingList is cast to IEnumerable for FillFromList, which also receives
            // EDs3Framing, the SonetSdh translator and the string "SonetSdh.Framing.Ds3". The cast
            // throws InvalidCastException if the object does not implement IEnumerable.
            m_cbFraming.FillFromList ((IEnumerable) framingList, typeof(EDs3Framing), ((Application8100) SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.Ds3");
        }

        /// <summary>
        /// Selects the instrument's current framing, then passes the same configuration object to
        /// the base helper setConfigurationCommonControlsStates for the controls PageDsnPdhRx owns.
        /// It expects loadConfigurationRx to have filled the list from the same object first.
        /// </summary>
        private void setConfigurationRx (IDs3ConfigurationRx configRx)
        {
            m_cbFraming.SelectedEnumValue = configRx.Framing;

            setConfigurationCommonControlsStates (configRx);
        }

        /// <summary>
        /// Copies one statistic snapshot into the page in two passes. The first pass writes values
        /// (seconds, counts, rates and both LED states) for every row, and the second applies each
        /// row's member state through setControlsStates. GetAlarm and GetError are called once per
        /// type, so the seconds and LEDs in a row come from the same object.
        /// </summary>
        private void setStatisticRx (IDs3StatisticRx statisticRx)
        {
            IAlarm ais = statisticRx.GetAlarm(EDs3AlarmType.eDs3AlarmTypeAis);
            m_tbAisSeconds.Text = ais.AlarmedSeconds.ToString();
            m_ledCurrentAis.LedState = ais.CurrentState;
            m_ledHistoryAis.LedState = ais.HistoryState;

            // The fill order here (AIS, OOF, RAI, Idle) differs from the on-screen order (OOF,
            // RAI, AIS, Idle). That does not change the result, because each block writes only its
            // own row's controls.
            IAlarm oof = statisticRx.GetAlarm(EDs3AlarmType.eDs3AlarmTypeOof);
            m_tbOofSeconds.Text = oof.AlarmedSeconds.ToString();
            m_ledCurrentOof.LedState = oof.CurrentState;
            m_ledHistoryOof.LedState = oof.HistoryState;

            IAlarm rai = statisticRx.GetAlarm(EDs3AlarmType.eDs3AlarmTypeRai);
            m_tbRaiSeconds.Text = rai.AlarmedSeconds.ToString();
            m_ledCurrentRai.LedState = rai.CurrentState;
            m_ledHistoryRai.LedState = rai.HistoryState;

            IAlarm idle = statisticRx.GetAlarm(EDs3AlarmType.eDs3AlarmTypeIdle);
            m_tbIdleSeconds.Text = idle.AlarmedSeconds.ToString();
            m_ledCurrentIdle.LedState = idle.CurrentState;
            m_ledHistoryIdle.LedState = idle.HistoryState;


            IError cbitError = statisticRx.GetError(EDs3ErrorType.eDs3ErrorTypeCBit);
            // The count is formatted through string.Format with a new CountFormatInfo built on the
            // protocol translator, so that provider decides how the number is written. The rate
            // uses the format string StringManipulations.ExponentialFormatRx, and errored seconds
            // use the default ToString. The F-bit, FEBE and P-bit blocks below repeat this
            // pattern.
            m_tbCbitCount.Text = string.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator), "{0}", cbitError.Count);
            m_tbCbitRate.Text = cbitError.Rate.ToString (StringManipulations.ExponentialFormatRx);
            m_tbCbitSeconds.Text = cbitError.ErroredSeconds.ToString();
            m_ledCurrentCbit.LedState = cbitError.CurrentState;
            m_ledHistoryCbit.LedState = cbitError.HistoryState;

            IError fbitError = statisticRx.GetError(EDs3ErrorType.eDs3ErrorTypeFBit);
            m_tbFbitCount.Text = string.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator), "{0}", fbitError.Count);
            m_tbFbitRate.Text = fbitError.Rate.ToString (StringManipulations.ExponentialFormatRx);
            m_tbFbitSeconds.Text = fbitError.ErroredSeconds.ToString();
            m_ledCurrentFbit.LedState = fbitError.CurrentState;
            m_ledHistoryFbit.LedState = fbitError.HistoryState;

            // FEBE is filled before P-bit here, although P-bit sits above FEBE on screen. Each
            // block touches only its own row, so the order has no visible effect.
            IError febeError = statisticRx.GetError(EDs3ErrorType.eDs3ErrorTypeFebe);
            m_tbFebeCount.Text = string.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator), "{0}", febeError.Count);
            m_tbFebeRate.Text = febeError.Rate.ToString (StringManipulations.ExponentialFormatRx);
            m_tbFebeSeconds.Text = febeError.ErroredSeconds.ToString();
            m_ledCurrentFebe.LedState = febeError.CurrentState;
            m_ledHistoryFebe.LedState = febeError.HistoryState;

            IError pbitError = statisticRx.GetError(EDs3ErrorType.eDs3ErrorTypePBit);
            m_tbPbitCount.Text = string.Format (new CountFormatInfo (SuiBase.Instance.ProtocolTranslator), "{0}", pbitError.Count);
            m_tbPbitRate.Text = pbitError.Rate.ToString (StringManipulations.ExponentialFormatRx);
            m_tbPbitSeconds.Text = pbitError.ErroredSeconds.ToString();
            m_ledCurrentPbit.LedState = pbitError.CurrentState;
            m_ledHistoryPbit.LedState = pbitError.HistoryState;

            // Row states are looked up by a member name string ("AlarmAis", "ErrorFBit" and so
            // on). If a member is renamed on the statistic side, the string here must be changed
            // to match, and the compiler cannot catch a mismatch.
            EObjectState aisState = statisticRx.GetMemberState ("AlarmAis");
            // Alarm rows pass a label, two LEDs and a seconds box. The error rows further down
            // pass six controls, adding the rate and count boxes.
            setControlsStates (aisState, m_lblAlarmAnalysisAis, m_ledCurrentAis, m_ledHistoryAis, m_tbAisSeconds);

            EObjectState raiState = statisticRx.GetMemberState ("AlarmRai");
            setControlsStates (raiState, m_lblAlarmAnalysisRai, m_ledCurrentRai, m_ledHistoryRai, m_tbRaiSeconds);

            EObjectState oofState = statisticRx.GetMemberState ("AlarmOof");
            setControlsStates (oofState, m_lblAlarmAnalysisOof, m_ledCurrentOof, m_ledHistoryOof, m_tbOofSeconds);

            EObjectState idleState = statisticRx.GetMemberState ("AlarmIdle");
            setControlsStates (idleState, m_lblIdle, m_ledCurrentIdle, m_ledHistoryIdle, m_tbIdleSeconds);

            EObjectState fbitState = statisticRx.GetMemberState ("ErrorFBit");
            setControlsStates (fbitState, m_lblFbit, m_ledCurrentFbit, m_ledHistoryFbit, m_tbFbitSeconds, m_tbFbitRate, m_tbFbitCount);

            EObjectState cbitState = statisticRx.GetMemberState ("ErrorCBit");
            setControlsStates (cbitState, m_lblCbit, m_ledCurrentCbit, m_ledHistoryCbit, m_tbCbitSeconds, m_tbCbitRate, m_tbCbitCount);

            EObjectState pbitState = statisticRx.GetMemberState ("ErrorPBit");
            setControlsStates (pbitState, m_lblPbit, m_ledCurrentPbit, m_ledHistoryPbit, m_tbPbitSeconds, m_tbPbitRate, m_tbPbitCount);

            EObjectState febeState = statisticRx.GetMemberState ("ErrorFebe");
            setControlsStates (febeState, m_lblFebe, m_ledCurrentFebe, m_ledHistoryFebe, m_tbFebeSeconds, m_tbFebeRate, m_tbFebeCount);
        }

        /// <summary>
        /// Refills the framing list before setting the selection, so the selected value is matched
        /// against items loaded from the same configuration object. It is called from Page_Load,
        /// from the configuration notification and from the COMException path of the framing
        /// handler.
        /// </summary>
        private void updateConfigurationRx (IDs3ConfigurationRx configRx)
        {
            loadConfigurationRx (configRx);
            setConfigurationRx (configRx);
        }

        /// <summary>
        /// Single entry point for statistic repaints, used by Page_Load and by the statistic
        /// notification handler.
        /// </summary>
        private void updateStatisticsRx (IDs3StatisticRx statisticRx)
        {
            setStatisticRx (statisticRx);
        }

        /// <summary>
        /// Runs base.Page_Load first, then requests both interfaces. The object path is built by
        /// plain concatenation with no separator, so PagePath must already end with whatever the
        /// instrument expects before "Configuration" or "Statistic".
        /// </summary>
        protected override void Page_Load (object sender, System.EventArgs e)
        {
            base.Page_Load (sender, e);

            m_ds3ConfigurationRx = InstrumentInterface.Request (
                ((Application8100) SuiBase.Instance).InstrumentInstance,
                PageInfo.PagePath + "Configuration");
            m_ds3StatisticRx = InstrumentInterface.Request (
                ((Application8100) SuiBase.Instance).InstrumentInstance,
                PageInfo.PagePath + "Statistic");

            // The handlers are attached before the first read, so a change raised after the
            // initial update still leads to a repaint.
            m_ds3ConfigurationRx.NotifyObjectChanged += new EventHandler (m_ds3ConfigurationRx_NotifyObjectChanged);
            m_ds3StatisticRx.NotifyObjectChanged += new EventHandler (m_ds3StatisticRx_NotifyObjectChanged);

            // First paint of the page. InterfaceInstance is cast to the DS3 interfaces, and an
            // object of any other type throws InvalidCastException here.
            updateConfigurationRx ((IDs3ConfigurationRx) m_ds3ConfigurationRx.InterfaceInstance);
            updateStatisticsRx ((IDs3StatisticRx) m_ds3StatisticRx.InterfaceInstance);
        }

        /// <summary>
        /// Writes the user's framing choice to the instrument. If the instrument rejects it with a
        /// COMException, the combo box is refilled and reset from the instrument, so it shows the
        /// framing actually in force rather than the rejected one. Any other exception propagates
        /// to the caller.
        /// </summary>
        protected override void m_cbFraming_SelectionChangeCommitted (object sender, EventArgs e)
        {
            // Requires Page_Load to have run, since m_ds3ConfigurationRx is null before then.
            IDs3ConfigurationRx configRx = (IDs3ConfigurationRx) m_ds3ConfigurationRx.InterfaceInstance;
            try
            {
                // The selected value is cast back to EDs3Framing. loadConfigurationRx filled the
                // combo box with typeof(EDs3Framing), so its values are of that enum.
                configRx.Framing = (EDs3Framing) m_cbFraming.SelectedEnumValue;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                // Reloads from the same configRx rather than reading the handle again, which
                // restores both the item list and the selection to the instrument's state.
                updateConfigurationRx (configRx);
            }
        }

        /// <summary>
        /// Runs the full configuration update again from the instrument's current object each time
        /// the configuration handle raises NotifyObjectChanged. The notification is ignored once
        /// the page reports IsDisposed.
        /// </summary>
        private void m_ds3ConfigurationRx_NotifyObjectChanged (object sender, EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    updateConfigurationRx ((IDs3ConfigurationRx) m_ds3ConfigurationRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
                // The control is disposed.
                // It is probably not really disposed, but just before,
                // so, just catch the exception and continue, the object will be properly destroyed
            }
        }

        /// <summary>
        /// Follows the same pattern for statistics: each notification repaints every alarm and
        /// error row from the current statistic object. The notification is ignored once the page
        /// reports IsDisposed.
        /// </summary>
        private void m_ds3StatisticRx_NotifyObjectChanged (object sender, EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                {
                    updateStatisticsRx ((IDs3StatisticRx) m_ds3StatisticRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
                // The control is disposed.
                // It is probably not really disposed, but just before,
                // so, just catch the exception and continue, the object will be properly destroyed
            }
        }

        /// <summary>
        /// Calls the base LoadStrings first, then replaces the design-time label texts. Each key is
        /// a prefix plus the enum member name without its leading e. For example, eDs3ErrorTypeFBit
        /// becomes "SonetSdh.Errors.Ds3.Ds3ErrorTypeFBit" and eDs3AlarmTypeOof becomes
        /// "SonetSdh.Alarms.Ds3.Ds3AlarmTypeOof".
        /// </summary>
        public override void LoadStrings ()
        {
            base.LoadStrings ();

            // The same SonetSdh translator supplies the framing names in loadConfigurationRx, so
            // the label texts and the framing texts come from one source.
            Translator st = ((Application8100) SuiBase.Instance).SonetSdhTranslator;

            m_lblFbit.Text = st.GetString ("SonetSdh.Errors.Ds3.Ds3ErrorTypeFBit");
            m_lblCbit.Text = st.GetString ("SonetSdh.Errors.Ds3.Ds3ErrorTypeCBit");
            m_lblPbit.Text = st.GetString ("SonetSdh.Errors.Ds3.Ds3ErrorTypePBit");
            m_lblFebe.Text = st.GetString ("SonetSdh.Errors.Ds3.Ds3ErrorTypeFebe");

            m_lblAlarmAnalysisOof.Text = st.GetString ("SonetSdh.Alarms.Ds3.Ds3AlarmTypeOof");
            m_lblAlarmAnalysisRai.Text = st.GetString ("SonetSdh.Alarms.Ds3.Ds3AlarmTypeRai");
            m_lblAlarmAnalysisAis.Text = st.GetString ("SonetSdh.Alarms.Ds3.Ds3AlarmTypeAis");
            // The Idle label uses the alarm prefix, matching its place in the alarm group and its
            // EDs3AlarmType member.
            m_lblIdle.Text  = st.GetString ("SonetSdh.Alarms.Ds3.Ds3AlarmTypeIdle");
        }
    }
}
