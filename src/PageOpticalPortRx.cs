/*
 * Shows the receive-side statistics of an optical port: input presence, power level, LOS and
 * frequency alarms with alarmed seconds and current/history LEDs, and the measured frequency with
 * its offsets. Page_Load fills the unit combo box from a stored setting, requests the instrument
 * statistics interface, subscribes to its change notification and renders once. Each notification
 * re-renders through updateStatisticsRx and setStatisticsRx, which write the values and then apply
 * each member's object state to its group of controls. updateFrequencyOffset formats the offsets
 * in the selected unit, both during a refresh and when the user commits a new unit. Dispose
 * unsubscribes from the interface and then releases it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// PageOpticalPortRx class
	/// </summary>
	public partial class PageOpticalPortRx  : PageBase8100
	{
        #region GUI Controls
        protected SuiGroupBox8100 m_gbAlarmAnalysis;
        protected SuiGroupBox8100 m_gbSignalAnalysis;
        protected SuiLabel8100 m_lblAlarmAnalysisFrequency;
        protected SuiLabel8100 m_lblAlarmAnalysisSeconds;
        protected SuiLabel8100 m_lblLos;
        protected SuiLabel8100 m_lblAlarmAnalysisC;
        protected SuiLabel8100 m_lblAlarmAnalysisH;
        protected SuiLabel8100 m_lblPowerLevel;
        protected SuiTextBox8100 m_tbFreqSeconds;
        protected SuiTextBox8100 m_tbLosSeconds;
        protected SuiTextBox8100 m_tbPowerLevel;
        /// <summary>
        /// The current LEDs sit under the "C" label and the history LEDs under the "H" label.
        /// setStatisticsRx sets them from the CurrentState and HistoryState of the matching IAlarm.
        /// </summary>
        protected SuiLed8100 m_ledCurrentLos;
        protected SuiLed8100 m_ledHistoryLos;
        protected SuiGroupBox8100 m_gbFrequencyAnalysis;
        protected SuiTextBox8100 m_tbOffsetValue;
        protected SuiTextBox8100 m_tbFrequencyValue;
        protected SuiLabel8100 m_lblFrequency;
        protected SuiPresenceLed8100 m_ledInputPresence;
        protected SuiLabel8100 m_lblInputPresence;
        /// <summary>
        /// Set in Page_Load and released in Dispose. It is the source of every value shown, and its
        /// NotifyObjectChanged event triggers the refreshes after load.
        /// </summary>
        protected InstrumentInterface m_opticalConnectorStatisticsRx;
        protected SuiLed8100 m_ledCurrentFrequency;
        protected SuiLed8100 m_ledHistoryFrequency;
        private SuiComboBox8100 m_cbFrequencyOffsetUnit;
        protected SuiTextBox8100 m_tbMaxPositiveOffset;
        protected SuiTextBox8100 m_tbMaxNegativeOffset;
        protected SuiLabel8100 m_lblMaxPositiveOffset;
        protected SuiLabel8100 m_lblMaxNegativeOffset;
        protected SuiLabel8100 m_lblUnitSelection;
        protected SuiLabel8100 m_lblFrequencyOffset;
        #endregion

        #region Constructors
        /// <summary>
        /// Empty Constructor
        /// </summary>
        public PageOpticalPortRx() : base()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="TopFolderInstance">TopFolder instance</param>
        /// <param name="PagePosIndex">Page position of this page</param>
        public PageOpticalPortRx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
        protected override void Dispose(bool disposing)
        {
            // The interface exists only after Page_Load has run, so a page disposed before loading
            // skips the release.
            if(disposing == true && m_opticalConnectorStatisticsRx != null)
            {
                // Unsubscribing before Release stops the handler from being invoked against a
                // released interface. A new delegate with the same target and method removes the
                // earlier subscription.
                m_opticalConnectorStatisticsRx.NotifyObjectChanged -= new EventHandler(m_opticalConnectorStatisticsRx_NotifyObjectChanged);
                InstrumentInterface.Release(m_opticalConnectorStatisticsRx);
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
            this.m_gbAlarmAnalysis = new SuiGroupBox8100();
            this.m_tbFreqSeconds = new SuiTextBox8100();
            this.m_tbLosSeconds = new SuiTextBox8100();
            this.m_lblAlarmAnalysisFrequency = new SuiLabel8100();
            this.m_ledCurrentFrequency = new SuiLed8100();
            this.m_ledHistoryFrequency = new SuiLed8100();
            this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
            this.m_lblLos = new SuiLabel8100();
            this.m_ledCurrentLos = new SuiLed8100();
            this.m_ledHistoryLos = new SuiLed8100();
            this.m_lblAlarmAnalysisC = new SuiLabel8100();
            this.m_lblAlarmAnalysisH = new SuiLabel8100();
            this.m_gbSignalAnalysis = new SuiGroupBox8100();
            this.m_tbPowerLevel = new SuiTextBox8100();
            this.m_lblPowerLevel = new SuiLabel8100();
            this.m_lblInputPresence = new SuiLabel8100();
            this.m_ledInputPresence = new SuiPresenceLed8100();
            this.m_gbFrequencyAnalysis = new SuiGroupBox8100();
            this.m_lblUnitSelection = new SuiLabel8100();
            this.m_cbFrequencyOffsetUnit = new SuiComboBox8100();
            this.m_tbFrequencyValue = new SuiTextBox8100();
            this.m_tbOffsetValue = new SuiTextBox8100();
            this.m_tbMaxPositiveOffset = new SuiTextBox8100();
            this.m_tbMaxNegativeOffset = new SuiTextBox8100();
            this.m_lblFrequency = new SuiLabel8100();
            this.m_lblFrequencyOffset = new SuiLabel8100();
            this.m_lblMaxPositiveOffset = new SuiLabel8100();
            this.m_lblMaxNegativeOffset = new SuiLabel8100();
            this.m_gbAlarmAnalysis.SuspendLayout();
            this.m_gbSignalAnalysis.SuspendLayout();
            this.m_gbFrequencyAnalysis.SuspendLayout();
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
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbFreqSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLosSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisFrequency);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentFrequency);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryFrequency);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblLos);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLos);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLos);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
            this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
            this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(4, 92);
            this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
            this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(248, 88);
            this.m_gbAlarmAnalysis.TabIndex = 2;
            this.m_gbAlarmAnalysis.TabStop = false;
            this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
            // 
            // m_tbFreqSeconds
            // 
            this.m_tbFreqSeconds.Location = new System.Drawing.Point(156, 56);
            this.m_tbFreqSeconds.Name = "m_tbFreqSeconds";
            this.m_tbFreqSeconds.ReadOnly = true;
            this.m_tbFreqSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbFreqSeconds.TabIndex = 10;
            this.m_tbFreqSeconds.TabStop = false;
            this.m_tbFreqSeconds.Text = "";
            // 
            // m_tbLosSeconds
            // 
            this.m_tbLosSeconds.Location = new System.Drawing.Point(156, 32);
            this.m_tbLosSeconds.Name = "m_tbLosSeconds";
            this.m_tbLosSeconds.ReadOnly = true;
            this.m_tbLosSeconds.Size = new System.Drawing.Size(80, 21);
            this.m_tbLosSeconds.TabIndex = 6;
            this.m_tbLosSeconds.TabStop = false;
            this.m_tbLosSeconds.Text = "";
            // 
            // m_lblAlarmAnalysisFrequency
            // 
            this.m_lblAlarmAnalysisFrequency.Location = new System.Drawing.Point(52, 60);
            this.m_lblAlarmAnalysisFrequency.Name = "m_lblAlarmAnalysisFrequency";
            this.m_lblAlarmAnalysisFrequency.Size = new System.Drawing.Size(84, 16);
            this.m_lblAlarmAnalysisFrequency.TabIndex = 9;
            this.m_lblAlarmAnalysisFrequency.Text = "Frequency";
            // 
            // m_ledCurrentFrequency
            // 
            this.m_ledCurrentFrequency.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentFrequency.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentFrequency.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Lozenge;
            this.m_ledCurrentFrequency.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmEventHappened;
            this.m_ledCurrentFrequency.Location = new System.Drawing.Point(32, 60);
            this.m_ledCurrentFrequency.Name = "m_ledCurrentFrequency";
            this.m_ledCurrentFrequency.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentFrequency.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentFrequency.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentFrequency.TabIndex = 8;
            // 
            // m_ledHistoryFrequency
            // 
            this.m_ledHistoryFrequency.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryFrequency.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryFrequency.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Lozenge;
            this.m_ledHistoryFrequency.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmEventHappened;
            this.m_ledHistoryFrequency.Location = new System.Drawing.Point(12, 60);
            this.m_ledHistoryFrequency.Name = "m_ledHistoryFrequency";
            this.m_ledHistoryFrequency.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryFrequency.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryFrequency.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryFrequency.TabIndex = 7;
            // 
            // m_lblAlarmAnalysisSeconds
            // 
            this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(156, 16);
            this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
            this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
            this.m_lblAlarmAnalysisSeconds.TabIndex = 2;
            this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
            // 
            // m_lblLos
            // 
            this.m_lblLos.Location = new System.Drawing.Point(52, 36);
            this.m_lblLos.Name = "m_lblLos";
            this.m_lblLos.Size = new System.Drawing.Size(48, 16);
            this.m_lblLos.TabIndex = 5;
            this.m_lblLos.Text = "LOS";
            // 
            // m_ledCurrentLos
            // 
            this.m_ledCurrentLos.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledCurrentLos.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledCurrentLos.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Lozenge;
            this.m_ledCurrentLos.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmEventHappened;
            this.m_ledCurrentLos.Location = new System.Drawing.Point(32, 36);
            this.m_ledCurrentLos.Name = "m_ledCurrentLos";
            this.m_ledCurrentLos.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledCurrentLos.OnColor = System.Drawing.Color.Red;
            this.m_ledCurrentLos.Size = new System.Drawing.Size(14, 14);
            this.m_ledCurrentLos.TabIndex = 4;
            // 
            // m_ledHistoryLos
            // 
            this.m_ledHistoryLos.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledHistoryLos.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledHistoryLos.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Lozenge;
            this.m_ledHistoryLos.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.AlarmEventHappened;
            this.m_ledHistoryLos.Location = new System.Drawing.Point(12, 36);
            this.m_ledHistoryLos.Name = "m_ledHistoryLos";
            this.m_ledHistoryLos.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledHistoryLos.OnColor = System.Drawing.Color.Red;
            this.m_ledHistoryLos.Size = new System.Drawing.Size(14, 14);
            this.m_ledHistoryLos.TabIndex = 3;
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
            // m_gbSignalAnalysis
            // 
            this.m_gbSignalAnalysis.Controls.Add(this.m_tbPowerLevel);
            this.m_gbSignalAnalysis.Controls.Add(this.m_lblPowerLevel);
            this.m_gbSignalAnalysis.Controls.Add(this.m_lblInputPresence);
            this.m_gbSignalAnalysis.Controls.Add(this.m_ledInputPresence);
            this.m_gbSignalAnalysis.Location = new System.Drawing.Point(4, 24);
            this.m_gbSignalAnalysis.Name = "m_gbSignalAnalysis";
            this.m_gbSignalAnalysis.Size = new System.Drawing.Size(248, 64);
            this.m_gbSignalAnalysis.TabIndex = 1;
            this.m_gbSignalAnalysis.TabStop = false;
            this.m_gbSignalAnalysis.Text = "Signal Analysis";
            // 
            // m_tbPowerLevel
            // 
            this.m_tbPowerLevel.Location = new System.Drawing.Point(12, 32);
            this.m_tbPowerLevel.Name = "m_tbPowerLevel";
            this.m_tbPowerLevel.ReadOnly = true;
            this.m_tbPowerLevel.TabIndex = 1;
            this.m_tbPowerLevel.TabStop = false;
            this.m_tbPowerLevel.Text = "";
            // 
            // m_lblPowerLevel
            // 
            this.m_lblPowerLevel.Location = new System.Drawing.Point(12, 16);
            this.m_lblPowerLevel.Name = "m_lblPowerLevel";
            this.m_lblPowerLevel.Size = new System.Drawing.Size(120, 16);
            this.m_lblPowerLevel.TabIndex = 0;
            this.m_lblPowerLevel.Text = "Power Level (dBm)";
            // 
            // m_lblInputPresence
            // 
            this.m_lblInputPresence.Location = new System.Drawing.Point(152, 28);
            this.m_lblInputPresence.Name = "m_lblInputPresence";
            this.m_lblInputPresence.Size = new System.Drawing.Size(92, 28);
            this.m_lblInputPresence.TabIndex = 3;
            this.m_lblInputPresence.Text = "Input Presence";
            this.m_lblInputPresence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_ledInputPresence
            // 
            this.m_ledInputPresence.BorderColor = System.Drawing.SystemColors.ControlDark;
            this.m_ledInputPresence.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
            this.m_ledInputPresence.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Lozenge;
            this.m_ledInputPresence.Location = new System.Drawing.Point(136, 34);
            this.m_ledInputPresence.Name = "m_ledInputPresence";
            this.m_ledInputPresence.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
            this.m_ledInputPresence.OnColor = System.Drawing.Color.Lime;
            this.m_ledInputPresence.Size = new System.Drawing.Size(16, 16);
            this.m_ledInputPresence.TabIndex = 2;
            // 
            // m_gbFrequencyAnalysis
            // 
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblUnitSelection);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_cbFrequencyOffsetUnit);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbFrequencyValue);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbOffsetValue);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbMaxPositiveOffset);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbMaxNegativeOffset);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblFrequency);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblFrequencyOffset);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblMaxPositiveOffset);
            this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblMaxNegativeOffset);
            this.m_gbFrequencyAnalysis.Location = new System.Drawing.Point(256, 24);
            this.m_gbFrequencyAnalysis.Name = "m_gbFrequencyAnalysis";
            this.m_gbFrequencyAnalysis.Size = new System.Drawing.Size(132, 224);
            this.m_gbFrequencyAnalysis.TabIndex = 3;
            this.m_gbFrequencyAnalysis.TabStop = false;
            this.m_gbFrequencyAnalysis.Text = "Frequency Analysis";
            // 
            // m_lblUnitSelection
            // 
            this.m_lblUnitSelection.Location = new System.Drawing.Point(12, 176);
            this.m_lblUnitSelection.Name = "m_lblUnitSelection";
            this.m_lblUnitSelection.Size = new System.Drawing.Size(112, 16);
            this.m_lblUnitSelection.TabIndex = 8;
            this.m_lblUnitSelection.Text = "Unit Selection";
            // 
            // m_cbFrequencyOffsetUnit
            // 
            this.m_cbFrequencyOffsetUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.m_cbFrequencyOffsetUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.m_cbFrequencyOffsetUnit.IntegralHeight = false;
            this.m_cbFrequencyOffsetUnit.ListItemHeight = 28;
            this.m_cbFrequencyOffsetUnit.Location = new System.Drawing.Point(12, 192);
            this.m_cbFrequencyOffsetUnit.Name = "m_cbFrequencyOffsetUnit";
            this.m_cbFrequencyOffsetUnit.SelectedIndexNoEvent = -1;
            this.m_cbFrequencyOffsetUnit.SettingElement = null;
            this.m_cbFrequencyOffsetUnit.Size = new System.Drawing.Size(60, 22);
            this.m_cbFrequencyOffsetUnit.TabIndex = 9;
            this.m_cbFrequencyOffsetUnit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
            this.m_cbFrequencyOffsetUnit.SelectionChangeCommitted += new System.EventHandler(this.m_cbFrequencyOffsetUnit_SelectionChangeCommitted);
            // 
            // m_tbFrequencyValue
            // 
            this.m_tbFrequencyValue.Location = new System.Drawing.Point(12, 32);
            this.m_tbFrequencyValue.Name = "m_tbFrequencyValue";
            this.m_tbFrequencyValue.ReadOnly = true;
            this.m_tbFrequencyValue.Size = new System.Drawing.Size(112, 21);
            this.m_tbFrequencyValue.TabIndex = 1;
            this.m_tbFrequencyValue.TabStop = false;
            this.m_tbFrequencyValue.Text = "";
            // 
            // m_tbOffsetValue
            // 
            this.m_tbOffsetValue.Location = new System.Drawing.Point(12, 72);
            this.m_tbOffsetValue.Name = "m_tbOffsetValue";
            this.m_tbOffsetValue.ReadOnly = true;
            this.m_tbOffsetValue.Size = new System.Drawing.Size(112, 21);
            this.m_tbOffsetValue.TabIndex = 3;
            this.m_tbOffsetValue.TabStop = false;
            this.m_tbOffsetValue.Text = "";
            // 
            // m_tbMaxPositiveOffset
            // 
            this.m_tbMaxPositiveOffset.Location = new System.Drawing.Point(12, 152);
            this.m_tbMaxPositiveOffset.Name = "m_tbMaxPositiveOffset";
            this.m_tbMaxPositiveOffset.ReadOnly = true;
            this.m_tbMaxPositiveOffset.Size = new System.Drawing.Size(112, 21);
            this.m_tbMaxPositiveOffset.TabIndex = 7;
            this.m_tbMaxPositiveOffset.TabStop = false;
            this.m_tbMaxPositiveOffset.Text = "";
            // 
            // m_tbMaxNegativeOffset
            // 
            this.m_tbMaxNegativeOffset.Location = new System.Drawing.Point(12, 112);
            this.m_tbMaxNegativeOffset.Name = "m_tbMaxNegativeOffset";
            this.m_tbMaxNegativeOffset.ReadOnly = true;
            this.m_tbMaxNegativeOffset.Size = new System.Drawing.Size(112, 21);
            this.m_tbMaxNegativeOffset.TabIndex = 5;
            this.m_tbMaxNegativeOffset.TabStop = false;
            this.m_tbMaxNegativeOffset.Text = "";
            // 
            // m_lblFrequency
            // 
            this.m_lblFrequency.Location = new System.Drawing.Point(12, 16);
            this.m_lblFrequency.Name = "m_lblFrequency";
            this.m_lblFrequency.Size = new System.Drawing.Size(112, 16);
            this.m_lblFrequency.TabIndex = 0;
            this.m_lblFrequency.Text = "Frequency";
            // 
            // m_lblFrequencyOffset
            // 
            this.m_lblFrequencyOffset.Location = new System.Drawing.Point(12, 56);
            this.m_lblFrequencyOffset.Name = "m_lblFrequencyOffset";
            this.m_lblFrequencyOffset.Size = new System.Drawing.Size(112, 16);
            this.m_lblFrequencyOffset.TabIndex = 2;
            this.m_lblFrequencyOffset.Text = "Frequency Offset";
            // 
            // m_lblMaxPositiveOffset
            // 
            this.m_lblMaxPositiveOffset.Location = new System.Drawing.Point(12, 136);
            this.m_lblMaxPositiveOffset.Name = "m_lblMaxPositiveOffset";
            this.m_lblMaxPositiveOffset.Size = new System.Drawing.Size(112, 16);
            this.m_lblMaxPositiveOffset.TabIndex = 6;
            this.m_lblMaxPositiveOffset.Text = "Max. Positive Offset";
            this.m_lblMaxPositiveOffset.Visible = false;
            // 
            // m_lblMaxNegativeOffset
            // 
            this.m_lblMaxNegativeOffset.Location = new System.Drawing.Point(12, 96);
            this.m_lblMaxNegativeOffset.Name = "m_lblMaxNegativeOffset";
            this.m_lblMaxNegativeOffset.Size = new System.Drawing.Size(112, 16);
            this.m_lblMaxNegativeOffset.TabIndex = 4;
            this.m_lblMaxNegativeOffset.Text = "Max. Negative Offset";
            this.m_lblMaxNegativeOffset.Visible = false;
            // 
            // PageOpticalPortRx
            // 
            this.Controls.Add(this.m_gbFrequencyAnalysis);
            this.Controls.Add(this.m_gbAlarmAnalysis);
            this.Controls.Add(this.m_gbSignalAnalysis);
            this.Name = "PageOpticalPortRx";
            this.Size = new System.Drawing.Size(782, 249);
            this.Controls.SetChildIndex(this.m_gbSignalAnalysis, 0);
            this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.Controls.SetChildIndex(this.m_gbFrequencyAnalysis, 0);
            this.m_gbAlarmAnalysis.ResumeLayout(false);
            this.m_gbSignalAnalysis.ResumeLayout(false);
            this.m_gbFrequencyAnalysis.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        #region Methods

        #region LoadStrings
        /// <summary>
        /// Load strings
        /// </summary>
        public override void LoadStrings()
        {
            Ralsanex.Kernos.Globalization.Translator translatorProtocol = SuiBase.Instance.ProtocolTranslator;
            // Generic statistics labels come from the protocol translator, while the LOS and
            // frequency alarm names come from the SonetSdh translator.
            Ralsanex.Kernos.Globalization.Translator translatorSonetSdh = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

            m_gbSignalAnalysis.Text = translatorProtocol.GetString("Protocol.Statistics.SignalAnalysis");
            m_lblInputPresence.Text = translatorProtocol.GetString("Protocol.Statistics.SignalAnalysis.InputPresence");
            // Builds "<power level> (<dBm unit>)", the same shape as the designer default "Power
            // Level (dBm)".
            m_lblPowerLevel.Text = translatorProtocol.GetString("Protocol.Statistics.SignalAnalysis.PowerLevel") +
                " (" + translatorProtocol.GetString("Protocol.Unit.dBm") + ")";

            m_gbAlarmAnalysis.Text = translatorProtocol.GetString("Protocol.Statistics.AlarmAnalysis");
            m_lblAlarmAnalysisC.Text = translatorProtocol.GetString("Protocol.Statistics.C");
            m_lblAlarmAnalysisH.Text = translatorProtocol.GetString("Protocol.Statistics.H");
            m_lblAlarmAnalysisSeconds.Text = translatorProtocol.GetString("Protocol.Statistics.Seconds");
            m_lblLos.Text = translatorSonetSdh.GetString("SonetSdh.OpticalPort.Alarms.OptConnAlarmTypeRxLos");

            m_gbFrequencyAnalysis.Text = translatorProtocol.GetString("Protocol.Statistics.FrequencyAnalysis");
            // Combines the translated frequency alarm name with the translated Bps unit, for
            // example "<name> (<Bps>)".
            m_lblFrequency.Text = string.Format("{0} ({1})", translatorSonetSdh.GetString(@"SonetSdh.OpticalPort.Alarms.OptConnAlarmTypeRxFrequency"), translatorProtocol.GetString("Protocol.Unit.Bps"));
            m_lblFrequencyOffset.Text = translatorProtocol.GetString("Protocol.Injection.FrequencyOffset");
            m_lblMaxNegativeOffset.Text = translatorProtocol.GetString("Protocol.Frequency.MaxNegativeOffset");
            m_lblMaxPositiveOffset.Text = translatorProtocol.GetString("Protocol.Frequency.MaxPositiveOffset");

            m_lblUnitSelection.Text = translatorProtocol.GetString("Protocol.UnitSelection");
        }
        #endregion
        #region Page_Load
        /// <summary>
        /// Page load event
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Event params</param>
        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);

            // Only Bps and Ppm are offered, and these are the two cases updateFrequencyOffset
            // handles.
            ArrayList frequencyUnits = new ArrayList();
            frequencyUnits.Add(FrequencyUnit.Bps);
            frequencyUnits.Add(FrequencyUnit.Ppm);

            // The list is filled before the selection is set, so the stored unit has a matching
            // item to select. Item texts are looked up under the "Protocol.Unit" prefix.
            m_cbFrequencyOffsetUnit.FillFromList(frequencyUnits, typeof(FrequencyUnit), SuiBase.Instance.ProtocolTranslator, "Protocol.Unit");
            m_cbFrequencyOffsetUnit.SettingElement = (SettingElement)(SettingElementLong)base.GetSettingsElement("OpticalPortRx_FrequencyOffsetRxUnit");
            // The stored setting holds the unit as a long value, and it is cast back to
            // FrequencyUnit to pick the item.
            m_cbFrequencyOffsetUnit.SelectedEnumValue = (FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;

            // The interface path is this page's path with "Statistic" appended.
            m_opticalConnectorStatisticsRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
            m_opticalConnectorStatisticsRx.NotifyObjectChanged += new EventHandler(m_opticalConnectorStatisticsRx_NotifyObjectChanged);
            // Renders once straight away, so the page shows values before the first change
            // notification arrives.
            updateStatisticsRx((IOpticalConnectorStatisticRx)m_opticalConnectorStatisticsRx.InterfaceInstance);
        }
        #endregion


        #region setStatistics
        /// <summary>
        /// Writes every measured value first, then applies the member states. Each
        /// setControlsStates call receives one state and the controls that belong to that member.
        /// </summary>
        private void setStatisticsRx(IOpticalConnectorStatisticRx statsRx)
        {

            m_ledInputPresence.Value           = statsRx.InputStatus;
            // The power level is formatted with the shared single-digit format from
            // StringManipulations, and the other numbers use plain ToString.
            m_tbPowerLevel.Text                = statsRx.PowerLevel.ToString(StringManipulations.DoubleOneSignificantDigitFormat);

            IAlarm losAlarm                    = statsRx.GetAlarm(EOpticalConnAlarmTypeRx.EOpticalConnAlarmTypeRxLos);
            m_tbLosSeconds.Text                = losAlarm.AlarmedSeconds.ToString();
            m_ledCurrentLos.LedState           = losAlarm.CurrentState;
            m_ledHistoryLos.LedState           = losAlarm.HistoryState;

            IAlarm frequencyAlarm              = statsRx.GetAlarm(EOpticalConnAlarmTypeRx.EOpticalConnAlarmTypeRxFrequency);
            m_tbFreqSeconds.Text               = frequencyAlarm.AlarmedSeconds.ToString();
            m_ledCurrentFrequency.LedState     = frequencyAlarm.CurrentState;
            m_ledHistoryFrequency.LedState     = frequencyAlarm.HistoryState;

            m_tbFrequencyValue.Text              = statsRx.Frequency.ToString();
            EObjectState stateFrequency          = statsRx.GetMemberState("Frequency");
            // The Frequency member state also governs the offset label and text box, because the
            // offset is derived from the same measurement.
            this.setControlsStates(stateFrequency, m_lblFrequency, m_tbFrequencyValue, m_lblFrequencyOffset, m_tbOffsetValue);

            // The max positive and max negative offset controls follow their own member states.
            // Their labels start hidden in the designer layout.
            EObjectState statePositiveFrequency  = statsRx.GetMemberState("FrequencyPositiveOffset");
            this.setControlsStates(statePositiveFrequency, m_lblMaxPositiveOffset, m_tbMaxPositiveOffset);

            EObjectState stateNegativeFrequency  = statsRx.GetMemberState("FrequencyNegativeOffset");
            this.setControlsStates(stateNegativeFrequency, m_lblMaxNegativeOffset, m_tbMaxNegativeOffset);

            // The unit combo box follows the frequency state. When it is Locked, or when it is
            // NotRelevant or NotSupported, the offset boxes are not recalculated and keep their
            // previous text. Only the remaining states make the combo box changeable and refresh
            // the offsets.
            if(stateFrequency.Equals(EObjectState.Locked))
            {
                m_cbFrequencyOffsetUnit.ObjectState = EObjectState.Locked;
            }
            else if(stateFrequency.Equals(EObjectState.NotRelevant) || stateFrequency.Equals(EObjectState.NotSupported))
            {
                // NotRelevant and NotSupported both map to NotAllowed, which disables unit
                // selection when there is no frequency to convert.
                m_cbFrequencyOffsetUnit.ObjectState = EObjectState.NotAllowed;
            }
            else
            {
                m_cbFrequencyOffsetUnit.ObjectState = EObjectState.Changeable;
                this.updateFrequencyOffset(ref statsRx);
            }

            EObjectState statePowerLevel         = statsRx.GetMemberState("PowerLevel");
            EObjectState stateInputStatus        = statsRx.GetMemberState("InputStatus");
            EObjectState stateAlarmLos           = statsRx.GetMemberState("AlarmLos");
            EObjectState stateAlarmFrequency     = statsRx.GetMemberState("AlarmFrequency");

            this.setControlsStates(statePowerLevel, m_lblPowerLevel, m_tbPowerLevel);

            this.setControlsStates(stateInputStatus, m_ledInputPresence, m_lblInputPresence);

            // The LOS current LED, history LED, label and seconds box are grouped under the single
            // AlarmLos state, and the frequency alarm controls are grouped the same way below.
            this.setControlsStates(stateAlarmLos, m_ledCurrentLos, m_ledHistoryLos, m_lblLos, m_tbLosSeconds);

            this.setControlsStates(stateAlarmFrequency, m_ledCurrentFrequency, m_ledHistoryFrequency, 
                m_lblAlarmAnalysisFrequency, m_tbFreqSeconds);
        }
        #endregion



        #region m_opticalConnectorStatisticsRx_NotifyObjectChanged
        private void m_opticalConnectorStatisticsRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            // The handler writes to controls, so it does nothing once the page is disposed or
            // while the interface or its instance is null.
            if(!IsDisposed && m_opticalConnectorStatisticsRx!=null && m_opticalConnectorStatisticsRx.InterfaceInstance!=null)
            {
                updateStatisticsRx((IOpticalConnectorStatisticRx)m_opticalConnectorStatisticsRx.InterfaceInstance);
            }
        }
        #endregion

        #region updateStatisticsRx
        private void updateStatisticsRx(IOpticalConnectorStatisticRx statsRx)
        {
            this.setStatisticsRx(statsRx);
        }
        #endregion



        #region updateFrequencyOffset
        /// <summary>
        /// Reads the offset, the two maximum offsets and the nominal frequency from the statistics.
        /// It then writes all three offset text boxes in the selected unit.
        /// </summary>
        private void updateFrequencyOffset(ref IOpticalConnectorStatisticRx statsRx)
        {
            long offsetValue       = statsRx.FrequencyOffset;
            long maxPositiveOffset = statsRx.FrequencyPositiveOffset;
            long maxNegativeOffset = statsRx.FrequencyNegativeOffset;
            long nominalFrequency  = statsRx.NominalFrequency;

            FrequencyUnit selectedUnit;

            // When the combo box has no selection yet, the stored setting supplies the unit and is
            // written back into the combo box. Later calls then find the selection set.
            if(m_cbFrequencyOffsetUnit.SelectedEnumValue != null)
                selectedUnit = (FrequencyUnit)m_cbFrequencyOffsetUnit.SelectedEnumValue;
            else
            {
                selectedUnit = (FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;
                m_cbFrequencyOffsetUnit.SelectedEnumValue = selectedUnit;
            }

            // A unit other than Bps or Ppm matches no case, so the three text boxes keep their old
            // text.
            switch(selectedUnit)
            {
                case FrequencyUnit.Bps:
                    // For Bps the raw long values are shown unchanged.
                    m_tbOffsetValue.Text       = offsetValue.ToString();
                    m_tbMaxPositiveOffset.Text = maxPositiveOffset.ToString();
                    m_tbMaxNegativeOffset.Text = maxNegativeOffset.ToString();
                    break;
                case FrequencyUnit.Ppm:
                    // For Ppm each value is converted relative to the nominal frequency read
                    // above, so all three boxes share the same reference frequency.
                    m_tbOffsetValue.Text       = SuiConversion.ConvertBpsToPpm(offsetValue, nominalFrequency).ToString();
                    m_tbMaxPositiveOffset.Text = SuiConversion.ConvertBpsToPpm(maxPositiveOffset, nominalFrequency).ToString();
                    m_tbMaxNegativeOffset.Text = SuiConversion.ConvertBpsToPpm(maxNegativeOffset, nominalFrequency).ToString();
                    break;
            }
        }
        #endregion

        #endregion


        #region Events

        #region m_cbFrequencyOffsetUnit_SelectionChangeCommitted
        /// <summary>
        /// Recomputes only the three offset boxes in the newly committed unit, using the current
        /// statistics instance. The other values stay as the last refresh left them.
        /// </summary>
        private void m_cbFrequencyOffsetUnit_SelectionChangeCommitted(object sender, EventArgs e)
        {
            IOpticalConnectorStatisticRx statsRx = (IOpticalConnectorStatisticRx)m_opticalConnectorStatisticsRx.InterfaceInstance;
            this.updateFrequencyOffset(ref statsRx);
        }
        #endregion
        
        #endregion

    }
}
