/*
 * Shows receive-side results for one section of an instrument and lets the user edit the expected
 * trace settings. Page_Load requests two instrument handles under the page path, subscribes to
 * their change notifications and fills the controls once. After that, each notification refreshes
 * its own group of controls. The statistic handle feeds the LOF, SEF and TIM-S alarms, the B1
 * error figures and the received trace. The injection handle feeds the expected trace text, the
 * format list and the TIM-S checkbox, and user edits are written back through it. When the
 * instrument rejects an edit with a COMException, the controls are reloaded from the handle.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Derives from PageBase8100, which supplies m_bttnPanelConfig, m_SepTitle, PageInfo,
	/// setControlsStates and the Page_Load and LoadStrings overrides used here.
	/// </summary>
	public class PageSectionRsRx : PageBase8100
	{
		#region Protected fields

		#region GUI elements

		/// <summary>
		/// The group boxes and header labels are protected so that derived pages can reach them;
		/// the value controls below are private.
		/// </summary>
		protected  SuiGroupBox8100		m_gbErrorAnalysis;
		protected  SuiLabel8100			m_lblErrorAnalysisRate;
		protected  SuiLabel8100			m_lblErrorAnalysisCount;
		protected  SuiLabel8100			m_lblErrorAnalysisSeconds;
		protected  SuiLabel8100			m_lblErrorAnalysisC;
		protected  SuiLabel8100			m_lblErrorAnalysisH;

		protected  SuiGroupBox8100		m_gbAlarmAnalysis;
		protected  SuiLabel8100			m_lblAlarmAnalysisC;
		protected  SuiLabel8100			m_lblAlarmAnalysisH;
		protected  SuiLabel8100			m_lblAlarmAnalysisSeconds;

		#endregion

		#endregion

		#region Private fields

		#region GUI elements

		// Error analysis
		private	   SuiLabel8100			m_lblB1;
		private    SuiTextBox8100		m_tbB1Seconds;
		private    SuiLed8100			m_ledHistoryB1;
		private    SuiLed8100			m_ledCurrentB1;
		private    SuiTextBox8100		m_tbB1Rate;
		private    SuiTextBox8100		m_tbB1Count;

		
		// Alarm analysis
		private	   SuiLed8100			m_ledHistoryLof;
		private    SuiLed8100			m_ledCurrentLof;
		private    SuiLabel8100			m_lblAlarmAnalysisSef;
		private	   SuiTextBox8100		m_tbSefSeconds;
		private	   SuiLabel8100			m_lblAlarmAnalysisTims;
		private    SuiLed8100			m_ledHistorySef;
		private    SuiLed8100			m_ledCurrentSef;
		private    SuiLed8100			m_ledCurrentTims;
		private    SuiLed8100			m_ledHistoryTims;
        private    SuiLabel8100			m_lblAlarmAnalysisLof;
		private    SuiTextBox8100		m_tbLofSeconds;
		private    SuiTextBox8100		m_tbTimsSeconds;

		// J0 trace
		private    SuiGroupBox8100		m_gbJ0Trace;
		private    SuiCheckBox8100		m_chkTimsEnable;
		private    SuiInputTextBox8100	m_tbExpectedMessageEntry;
		protected  SuiLabel8100			m_lblExpectedMessageEntry;
		protected  SuiComboBox8100		m_cbExpectedFormatSelection;
		protected  SuiLabel8100			m_lblExpectedFormatSelection;
		private    SuiTextBox8100		m_tbReceivedMessage;
		protected  SuiLabel8100			m_lblReceivedMessage;

		#endregion

		/// <summary>
		/// Both handles stay null until Page_Load requests them. Dispose only unsubscribes and
		/// releases a handle that is not null.
		/// </summary>
		private InstrumentInterface m_rsStatisticRx   = null;
		private InstrumentInterface m_rsInjectionRx   = null;

		/// <summary>
		/// This stays null because InitializeComponent never creates it, so the Dispose check on it
		/// does nothing unless something else assigns it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#endregion

		#region Constructor
		/// <summary>
		/// Parameterless constructor, used when no folder or position is given; it only builds the
		/// controls.
		/// </summary>
		public PageSectionRsRx() : base()
		{
            InitializeComponent();
		}


		/// <summary>
		/// Passes the owning folder and the page position to the base page. Instrument access waits
		/// until Page_Load.
		/// </summary>
		public PageSectionRsRx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
            InitializeComponent();
		}
		#endregion

		#region Page Functions
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Handlers are detached before the handles are returned with Release. A handle that
			// was never requested, for example because Page_Load never ran, is skipped for both
			// steps.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (m_rsStatisticRx != null)
					m_rsStatisticRx.NotifyObjectChanged -= new System.EventHandler(m_rsStatisticRx_NotifyObjectChanged);
				if (m_rsInjectionRx != null)
					m_rsInjectionRx.NotifyObjectChanged -= new System.EventHandler(m_rsInjectionRx_NotifyObjectChanged);

				if (m_rsStatisticRx != null)
					InstrumentInterface.Release(m_rsStatisticRx);
				if (m_rsInjectionRx != null)
					InstrumentInterface.Release(m_rsInjectionRx);
			}
			base.Dispose( disposing );
		}


		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbErrorAnalysis = new SuiGroupBox8100();
			this.m_lblB1 = new SuiLabel8100();
			this.m_tbB1Seconds = new SuiTextBox8100();
			this.m_ledHistoryB1 = new SuiLed8100();
			this.m_ledCurrentB1 = new SuiLed8100();
			this.m_tbB1Rate = new SuiTextBox8100();
			this.m_tbB1Count = new SuiTextBox8100();
			this.m_lblErrorAnalysisRate = new SuiLabel8100();
			this.m_lblErrorAnalysisCount = new SuiLabel8100();
			this.m_lblErrorAnalysisSeconds = new SuiLabel8100();
			this.m_lblErrorAnalysisC = new SuiLabel8100();
			this.m_lblErrorAnalysisH = new SuiLabel8100();
			this.m_gbAlarmAnalysis = new SuiGroupBox8100();
			this.m_ledHistoryLof = new SuiLed8100();
			this.m_ledCurrentLof = new SuiLed8100();
			this.m_lblAlarmAnalysisSef = new SuiLabel8100();
			this.m_tbSefSeconds = new SuiTextBox8100();
			this.m_lblAlarmAnalysisTims = new SuiLabel8100();
			this.m_ledHistorySef = new SuiLed8100();
			this.m_ledCurrentSef = new SuiLed8100();
			this.m_ledCurrentTims = new SuiLed8100();
			this.m_ledHistoryTims = new SuiLed8100();
			this.m_lblAlarmAnalysisLof = new SuiLabel8100();
			this.m_tbLofSeconds = new SuiTextBox8100();
			this.m_tbTimsSeconds = new SuiTextBox8100();
			this.m_lblAlarmAnalysisC = new SuiLabel8100();
			this.m_lblAlarmAnalysisH = new SuiLabel8100();
			this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
			this.m_gbJ0Trace = new SuiGroupBox8100();
			this.m_tbReceivedMessage = new SuiTextBox8100();
			this.m_lblReceivedMessage = new SuiLabel8100();
			this.m_chkTimsEnable = new SuiCheckBox8100();
			this.m_tbExpectedMessageEntry = new SuiInputTextBox8100();
			this.m_lblExpectedMessageEntry = new SuiLabel8100();
			this.m_cbExpectedFormatSelection = new SuiComboBox8100();
			this.m_lblExpectedFormatSelection = new SuiLabel8100();
			this.m_gbErrorAnalysis.SuspendLayout();
			this.m_gbAlarmAnalysis.SuspendLayout();
			this.m_gbJ0Trace.SuspendLayout();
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
			this.m_gbErrorAnalysis.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.m_lblB1,
																							this.m_tbB1Seconds,
																							this.m_ledHistoryB1,
																							this.m_ledCurrentB1,
																							this.m_tbB1Rate,
																							this.m_tbB1Count,
																							this.m_lblErrorAnalysisRate,
																							this.m_lblErrorAnalysisCount,
																							this.m_lblErrorAnalysisSeconds,
																							this.m_lblErrorAnalysisC,
																							this.m_lblErrorAnalysisH});
			this.m_gbErrorAnalysis.Location = new System.Drawing.Point(4, 24);
			this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
			this.m_gbErrorAnalysis.Size = new System.Drawing.Size(404, 64);
			this.m_gbErrorAnalysis.TabIndex = 1;
			this.m_gbErrorAnalysis.TabStop = false;
			this.m_gbErrorAnalysis.Text = "Error Analysis";
			// 
			// m_lblB1
			// 
			this.m_lblB1.Location = new System.Drawing.Point(52, 36);
			this.m_lblB1.Name = "m_lblB1";
			this.m_lblB1.Size = new System.Drawing.Size(96, 16);
			this.m_lblB1.TabIndex = 7;
			this.m_lblB1.Text = "B1";
			// 
			// m_tbB1Seconds
			// 
			this.m_tbB1Seconds.Location = new System.Drawing.Point(148, 32);
			this.m_tbB1Seconds.Name = "m_tbB1Seconds";
			this.m_tbB1Seconds.ReadOnly = true;
			this.m_tbB1Seconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbB1Seconds.TabIndex = 8;
			this.m_tbB1Seconds.TabStop = false;
			this.m_tbB1Seconds.Text = "";
			// 
			// m_ledHistoryB1
			// 
			this.m_ledHistoryB1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryB1.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryB1.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledHistoryB1.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledHistoryB1.Location = new System.Drawing.Point(12, 36);
			this.m_ledHistoryB1.Name = "m_ledHistoryB1";
			this.m_ledHistoryB1.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryB1.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryB1.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryB1.TabIndex = 5;
			// 
			// m_ledCurrentB1
			// 
			this.m_ledCurrentB1.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentB1.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentB1.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledCurrentB1.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledCurrentB1.Location = new System.Drawing.Point(32, 36);
			this.m_ledCurrentB1.Name = "m_ledCurrentB1";
			this.m_ledCurrentB1.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentB1.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentB1.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentB1.TabIndex = 6;
			// 
			// m_tbB1Rate
			// 
			this.m_tbB1Rate.Location = new System.Drawing.Point(316, 32);
			this.m_tbB1Rate.Name = "m_tbB1Rate";
			this.m_tbB1Rate.ReadOnly = true;
			this.m_tbB1Rate.Size = new System.Drawing.Size(80, 21);
			this.m_tbB1Rate.TabIndex = 10;
			this.m_tbB1Rate.TabStop = false;
			this.m_tbB1Rate.Text = "";
			// 
			// m_tbB1Count
			// 
			this.m_tbB1Count.Location = new System.Drawing.Point(232, 32);
			this.m_tbB1Count.Name = "m_tbB1Count";
			this.m_tbB1Count.ReadOnly = true;
			this.m_tbB1Count.Size = new System.Drawing.Size(80, 21);
			this.m_tbB1Count.TabIndex = 9;
			this.m_tbB1Count.TabStop = false;
			this.m_tbB1Count.Text = "";
			// 
			// m_lblErrorAnalysisRate
			// 
			this.m_lblErrorAnalysisRate.Location = new System.Drawing.Point(316, 16);
			this.m_lblErrorAnalysisRate.Name = "m_lblErrorAnalysisRate";
			this.m_lblErrorAnalysisRate.Size = new System.Drawing.Size(80, 16);
			this.m_lblErrorAnalysisRate.TabIndex = 4;
			this.m_lblErrorAnalysisRate.Text = "Rate";
			// 
			// m_lblErrorAnalysisCount
			// 
			this.m_lblErrorAnalysisCount.Location = new System.Drawing.Point(232, 16);
			this.m_lblErrorAnalysisCount.Name = "m_lblErrorAnalysisCount";
			this.m_lblErrorAnalysisCount.Size = new System.Drawing.Size(80, 16);
			this.m_lblErrorAnalysisCount.TabIndex = 3;
			this.m_lblErrorAnalysisCount.Text = "Count";
			// 
			// m_lblErrorAnalysisSeconds
			// 
			this.m_lblErrorAnalysisSeconds.Location = new System.Drawing.Point(148, 16);
			this.m_lblErrorAnalysisSeconds.Name = "m_lblErrorAnalysisSeconds";
			this.m_lblErrorAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblErrorAnalysisSeconds.TabIndex = 2;
			this.m_lblErrorAnalysisSeconds.Text = "Seconds";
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
			// m_gbAlarmAnalysis
			// 
			this.m_gbAlarmAnalysis.Controls.AddRange(new System.Windows.Forms.Control[] {
																							this.m_ledHistoryLof,
																							this.m_ledCurrentLof,
																							this.m_lblAlarmAnalysisSef,
																							this.m_tbSefSeconds,
																							this.m_lblAlarmAnalysisTims,
																							this.m_ledHistorySef,
																							this.m_ledCurrentSef,
																							this.m_ledCurrentTims,
																							this.m_ledHistoryTims,
																							this.m_lblAlarmAnalysisLof,
																							this.m_tbLofSeconds,
																							this.m_tbTimsSeconds,
																							this.m_lblAlarmAnalysisC,
																							this.m_lblAlarmAnalysisH,
																							this.m_lblAlarmAnalysisSeconds});
			this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(412, 24);
			this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
			this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(212, 112);
			this.m_gbAlarmAnalysis.TabIndex = 3;
			this.m_gbAlarmAnalysis.TabStop = false;
			this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
			// 
			// m_ledHistoryLof
			// 
			this.m_ledHistoryLof.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryLof.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledHistoryLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledHistoryLof.Location = new System.Drawing.Point(12, 60);
			this.m_ledHistoryLof.Name = "m_ledHistoryLof";
			this.m_ledHistoryLof.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryLof.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryLof.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryLof.TabIndex = 7;
			// 
			// m_ledCurrentLof
			// 
			this.m_ledCurrentLof.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLof.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentLof.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledCurrentLof.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledCurrentLof.Location = new System.Drawing.Point(32, 60);
			this.m_ledCurrentLof.Name = "m_ledCurrentLof";
			this.m_ledCurrentLof.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentLof.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLof.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLof.TabIndex = 8;
			// 
			// m_lblAlarmAnalysisSef
			// 
			this.m_lblAlarmAnalysisSef.Location = new System.Drawing.Point(52, 36);
			this.m_lblAlarmAnalysisSef.Name = "m_lblAlarmAnalysisSef";
			this.m_lblAlarmAnalysisSef.Size = new System.Drawing.Size(68, 16);
			this.m_lblAlarmAnalysisSef.TabIndex = 5;
			this.m_lblAlarmAnalysisSef.Text = "SEF";
			// 
			// m_tbSefSeconds
			// 
			this.m_tbSefSeconds.Location = new System.Drawing.Point(124, 32);
			this.m_tbSefSeconds.Name = "m_tbSefSeconds";
			this.m_tbSefSeconds.ReadOnly = true;
			this.m_tbSefSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbSefSeconds.TabIndex = 6;
			this.m_tbSefSeconds.TabStop = false;
			this.m_tbSefSeconds.Text = "";
			// 
			// m_lblAlarmAnalysisTims
			// 
			this.m_lblAlarmAnalysisTims.Location = new System.Drawing.Point(52, 84);
			this.m_lblAlarmAnalysisTims.Name = "m_lblAlarmAnalysisTims";
			this.m_lblAlarmAnalysisTims.Size = new System.Drawing.Size(68, 16);
			this.m_lblAlarmAnalysisTims.TabIndex = 13;
			this.m_lblAlarmAnalysisTims.Text = "TIM-S";
			// 
			// m_ledHistorySef
			// 
			this.m_ledHistorySef.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistorySef.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistorySef.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledHistorySef.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledHistorySef.Location = new System.Drawing.Point(12, 36);
			this.m_ledHistorySef.Name = "m_ledHistorySef";
			this.m_ledHistorySef.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistorySef.OnColor = System.Drawing.Color.Red;
			this.m_ledHistorySef.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistorySef.TabIndex = 3;
			// 
			// m_ledCurrentSef
			// 
			this.m_ledCurrentSef.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentSef.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentSef.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledCurrentSef.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledCurrentSef.Location = new System.Drawing.Point(32, 36);
			this.m_ledCurrentSef.Name = "m_ledCurrentSef";
			this.m_ledCurrentSef.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentSef.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentSef.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentSef.TabIndex = 4;
			// 
			// m_ledCurrentTims
			// 
			this.m_ledCurrentTims.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentTims.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentTims.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledCurrentTims.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledCurrentTims.Location = new System.Drawing.Point(32, 84);
			this.m_ledCurrentTims.Name = "m_ledCurrentTims";
			this.m_ledCurrentTims.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentTims.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentTims.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentTims.TabIndex = 12;
			// 
			// m_ledHistoryTims
			// 
			this.m_ledHistoryTims.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryTims.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryTims.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.lsCircular;
			this.m_ledHistoryTims.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.asNone;
			this.m_ledHistoryTims.Location = new System.Drawing.Point(12, 84);
			this.m_ledHistoryTims.Name = "m_ledHistoryTims";
			this.m_ledHistoryTims.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryTims.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryTims.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryTims.TabIndex = 11;
			// 
			// m_lblAlarmAnalysisLof
			// 
			this.m_lblAlarmAnalysisLof.Location = new System.Drawing.Point(52, 60);
			this.m_lblAlarmAnalysisLof.Name = "m_lblAlarmAnalysisLof";
			this.m_lblAlarmAnalysisLof.Size = new System.Drawing.Size(68, 16);
			this.m_lblAlarmAnalysisLof.TabIndex = 9;
			this.m_lblAlarmAnalysisLof.Text = "LOF";
			// 
			// m_tbLofSeconds
			// 
			this.m_tbLofSeconds.Location = new System.Drawing.Point(124, 56);
			this.m_tbLofSeconds.Name = "m_tbLofSeconds";
			this.m_tbLofSeconds.ReadOnly = true;
			this.m_tbLofSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbLofSeconds.TabIndex = 10;
			this.m_tbLofSeconds.TabStop = false;
			this.m_tbLofSeconds.Text = "";
			// 
			// m_tbTimsSeconds
			// 
			this.m_tbTimsSeconds.Location = new System.Drawing.Point(124, 80);
			this.m_tbTimsSeconds.Name = "m_tbTimsSeconds";
			this.m_tbTimsSeconds.ReadOnly = true;
			this.m_tbTimsSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbTimsSeconds.TabIndex = 14;
			this.m_tbTimsSeconds.TabStop = false;
			this.m_tbTimsSeconds.Text = "";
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
			// m_lblAlarmAnalysisSeconds
			// 
			this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(124, 16);
			this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
			this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblAlarmAnalysisSeconds.TabIndex = 2;
			this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
			// 
			// m_gbJ0Trace
			// 
			this.m_gbJ0Trace.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.m_tbReceivedMessage,
																					  this.m_lblReceivedMessage,
																					  this.m_chkTimsEnable,
																					  this.m_tbExpectedMessageEntry,
																					  this.m_lblExpectedMessageEntry,
																					  this.m_cbExpectedFormatSelection,
																					  this.m_lblExpectedFormatSelection});
			this.m_gbJ0Trace.Location = new System.Drawing.Point(4, 92);
			this.m_gbJ0Trace.Name = "m_gbJ0Trace";
			this.m_gbJ0Trace.Size = new System.Drawing.Size(404, 132);
			this.m_gbJ0Trace.TabIndex = 2;
			this.m_gbJ0Trace.TabStop = false;
			this.m_gbJ0Trace.Text = "J0 Trace";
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
			this.m_tbReceivedMessage.Text = "J0 Path Trace Received Message Textbox";
			// 
			// m_lblReceivedMessage
			// 
			this.m_lblReceivedMessage.Location = new System.Drawing.Point(12, 16);
			this.m_lblReceivedMessage.Name = "m_lblReceivedMessage";
			this.m_lblReceivedMessage.Size = new System.Drawing.Size(148, 16);
			this.m_lblReceivedMessage.TabIndex = 0;
			this.m_lblReceivedMessage.Text = "Received Message";
			// 
			// m_chkTimsEnable
			// 
			this.m_chkTimsEnable.Location = new System.Drawing.Point(12, 92);
			this.m_chkTimsEnable.Name = "m_chkTimsEnable";
			this.m_chkTimsEnable.SettingElement = null;
			this.m_chkTimsEnable.Size = new System.Drawing.Size(152, 28);
			this.m_chkTimsEnable.TabIndex = 2;
			this.m_chkTimsEnable.Text = "Enable TIM-S";
			this.m_chkTimsEnable.Click += new System.EventHandler(this.m_chkTimsEnable_Click);
			// 
			// m_tbExpectedMessageEntry
			// 
			this.m_tbExpectedMessageEntry.EditLabel = "";
			this.m_tbExpectedMessageEntry.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.ktAlphanumeric;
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
			// PageSectionRsRx
			// 
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.m_gbJ0Trace,
																		  this.m_gbAlarmAnalysis,
																		  this.m_gbErrorAnalysis});
			this.Name = "PageSectionRsRx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbJ0Trace, 0);
			this.m_gbErrorAnalysis.ResumeLayout(false);
			this.m_gbAlarmAnalysis.ResumeLayout(false);
			this.m_gbJ0Trace.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#endregion

		#region Private Support routines

		/// <summary>
		/// Rebuilds the format list from the formats the instrument offers now. Each ETraceFormat
		/// value is shown with its text translated under the "SonetSdh.Trace.Formats" key prefix.
		/// </summary>
		private void loadInjectionRx(IRegeneratorSectionInjectionRx injectionRx)
		{
            ITraceFormatList formatList = injectionRx.GetAvailableTraceFormats();

            m_cbExpectedFormatSelection.FillFromList(formatList, typeof(ETraceFormat), ((Application8100) SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Trace.Formats");

        }

		/// <summary>
		/// For each alarm and the B1 error, writes the values and both LED states, then passes the
		/// matching member state to setControlsStates together with every control that shows that
		/// item.
		/// </summary>
		private void setStatisticRx(IRegeneratorSectionStatisticRx statsRx)
		{
			IAlarm lofAlarm = statsRx.GetAlarm(ERegeneratorSectionAlarmType.rsaLof);

			m_tbLofSeconds.Text = lofAlarm.AlarmedSeconds.ToString();
			m_ledCurrentLof.LedState = lofAlarm.CurrentState;
			m_ledHistoryLof.LedState = lofAlarm.HistoryState;

            EObjectState lofState = statsRx.GetMemberState("AlarmLof");

            setControlsStates(lofState, m_tbLofSeconds, m_ledCurrentLof, m_ledHistoryLof, m_lblAlarmAnalysisLof);

            IAlarm sefAlarm = statsRx.GetAlarm(ERegeneratorSectionAlarmType.rsaSef);

			m_tbSefSeconds.Text = sefAlarm.AlarmedSeconds.ToString();
			m_ledCurrentSef.LedState = sefAlarm.CurrentState;
			m_ledHistorySef.LedState = sefAlarm.HistoryState;

            EObjectState sefState = statsRx.GetMemberState("AlarmSef");

            setControlsStates(sefState, m_tbSefSeconds, m_ledCurrentSef, m_ledHistorySef, m_lblAlarmAnalysisSef);

            IAlarm timsAlarm = statsRx.GetAlarm(ERegeneratorSectionAlarmType.rsaTims);

			m_tbTimsSeconds.Text = timsAlarm.AlarmedSeconds.ToString();
			m_ledCurrentTims.LedState = timsAlarm.CurrentState;
			m_ledHistoryTims.LedState = timsAlarm.HistoryState;

            // The TIM-S member is named "AlarmTim", not "AlarmTims".
            EObjectState timsState = statsRx.GetMemberState("AlarmTim");

            setControlsStates(timsState, m_tbTimsSeconds, m_ledCurrentTims, m_ledHistoryTims, m_lblAlarmAnalysisTims);

            IError b1Error  = statsRx.GetError(ERegeneratorSectionErrorType.rseB1);

			// The B1 count goes through CountFormatInfo and the rate uses the shared exponential
			// receive format. Errored seconds use the plain ToString.
			m_tbB1Count.Text        = String.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", b1Error.Count);
			m_tbB1Rate.Text         = b1Error.Rate.ToString(StringManipulations.ExponentialFormatRx);
			m_tbB1Seconds.Text      = b1Error.ErroredSeconds.ToString();

			m_ledCurrentB1.LedState = b1Error.CurrentState;
			m_ledHistoryB1.LedState = b1Error.HistoryState;

            EObjectState b1ErrorState = statsRx.GetMemberState("ErrorB1");

            setControlsStates(b1ErrorState, m_tbB1Count, m_tbB1Rate, m_tbB1Seconds, m_ledCurrentB1, m_ledHistoryB1, m_lblB1);

            // The trace member state covers both the received message box and its label.
            EObjectState tracesState = statsRx.GetMemberState("Trace");

            setControlsStates(tracesState, m_tbReceivedMessage, m_lblReceivedMessage);

            // The box is cleared unless the trace state is osValid and the format is tf16 or tf64.
            // For example, a trace that is not valid leaves the box empty instead of showing old
            // text.
            string traceMessageStr = string.Empty;

			if (tracesState == EObjectState.osValid)
			{
				switch (statsRx.TraceFormat)
				{
					case ETraceFormat.tf16:
						traceMessageStr = String.Format (new TraceFormatInfo(TraceFormatInfo.TraceFormat.tf16), "{0}", statsRx.Trace);
						break;
					case ETraceFormat.tf64:
						traceMessageStr = String.Format(new TraceFormatInfo(TraceFormatInfo.TraceFormat.tf64), "{0}", statsRx.Trace);
						break;
				}
			}

			m_tbReceivedMessage.Text  = traceMessageStr;

        }

		private void setInjectionRx(IRegeneratorSectionInjectionRx injectionRx)
		{
			// Runs first, so the entry limits and validation callback match the current format
			// before the text is filled.
			setVirtualKeyboards(injectionRx);

			m_tbExpectedMessageEntry.Text   = injectionRx.GetExpectedTrace((ETraceFormat) injectionRx.ExpectedTraceFormat);
			// A tf16 format reads the "ExpectedTrace16" state; any other format reads
			// "ExpectedTrace64". This matches the choice of path in setVirtualKeyboards.
			EObjectState expectedTracesState  = injectionRx.ExpectedTraceFormat == ETraceFormat.tf16 ? 
				injectionRx.GetMemberState("ExpectedTrace16") : injectionRx.GetMemberState("ExpectedTrace64");

            setControlsStates(expectedTracesState, m_tbExpectedMessageEntry, m_lblExpectedMessageEntry);

            // Selecting through SelectedEnumValue relies on loadInjectionRx having filled the list
            // already in the same update.
            m_cbExpectedFormatSelection.SelectedEnumValue = injectionRx.ExpectedTraceFormat;

            EObjectState expectedFormatState = injectionRx.GetMemberState("ExpectedTraceFormat");

            setControlsStates(expectedFormatState, m_cbExpectedFormatSelection, m_lblExpectedFormatSelection);

			m_chkTimsEnable.Checked = injectionRx.TimMonitoringStatus;
			// The checkbox gets its own member state directly instead of going through
			// setControlsStates, because it has no separate label.
			m_chkTimsEnable.ObjectState = injectionRx.GetMemberState("TimMonitoringStatus");

        }

		/// <summary>
		/// Kept separate from setStatisticRx so that the notification handler and Page_Load share
		/// one entry point.
		/// </summary>
		private void updateStatisticRx(IRegeneratorSectionStatisticRx statsRx)
		{
			setStatisticRx(statsRx);
        }

		/// <summary>
		/// The format list must be rebuilt before setInjectionRx selects a value from it.
		/// </summary>
		private void updateInjectionRx(IRegeneratorSectionInjectionRx injectionRx)
		{
			loadInjectionRx(injectionRx);
			setInjectionRx(injectionRx);
		}

		#endregion

		#region Events Functions

		/// <summary>
		/// Called on each change of the statistic handle. Nothing is done once the page is
		/// disposed, and a NullReferenceException raised during the refresh is swallowed so that
		/// the notification returns normally.
		/// </summary>
		private void m_rsStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
					updateStatisticRx((IRegeneratorSectionStatisticRx)m_rsStatisticRx.InterfaceInstance);
			}
			catch (NullReferenceException) {}
		}

		/// <summary>
		/// Same pattern for the injection handle; a refresh reloads the format list and all
		/// expected trace controls.
		/// </summary>
		private void m_rsInjectionRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
					updateInjectionRx((IRegeneratorSectionInjectionRx)m_rsInjectionRx.InterfaceInstance);
			}
			catch (NullReferenceException) {}
		}

		#endregion

		#region Page Events Functions

		/// <summary>
		/// Calls the base load first. Then it requests both handles by page path plus "RsStatistic"
		/// or "RsInjection", subscribes, and fills the controls once so that they are correct
		/// before any notification arrives.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
            base.Page_Load(sender, e);

			m_rsStatisticRx      = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "RsStatistic");
			m_rsInjectionRx      = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "RsInjection");

			m_rsStatisticRx.NotifyObjectChanged   += new System.EventHandler(m_rsStatisticRx_NotifyObjectChanged);
			m_rsInjectionRx.NotifyObjectChanged   += new System.EventHandler(m_rsInjectionRx_NotifyObjectChanged);

			updateStatisticRx((IRegeneratorSectionStatisticRx) m_rsStatisticRx.InterfaceInstance);
			updateInjectionRx((IRegeneratorSectionInjectionRx) m_rsInjectionRx.InterfaceInstance);
		}

		/// <summary>
		/// Writes the new checkbox state to the instrument. If the instrument throws a
		/// COMException, the whole injection group is reloaded so the checkbox shows the value the
		/// instrument actually holds.
		/// </summary>
		private void m_chkTimsEnable_Click(object sender, System.EventArgs e)
		{
			IRegeneratorSectionInjectionRx injectionRx = (IRegeneratorSectionInjectionRx)m_rsInjectionRx.InterfaceInstance;

			try
			{
				injectionRx.TimMonitoringStatus = m_chkTimsEnable.Checked;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjectionRx(injectionRx);
			}
		}

		/// <summary>
		/// Writes the chosen format. On a COMException the selection and the expected trace
		/// controls are restored from the instrument.
		/// </summary>
		private void m_cbExpectedFormatSelection_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			IRegeneratorSectionInjectionRx injectionRx = (IRegeneratorSectionInjectionRx)m_rsInjectionRx.InterfaceInstance;

			try
			{
				injectionRx.ExpectedTraceFormat = (ETraceFormat) m_cbExpectedFormatSelection.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjectionRx(injectionRx);
			}
		}

		/// <summary>
		/// Virtual so that derived pages can set up the entry differently. Because it runs on every
		/// injection update, the character limits follow format changes.
		/// </summary>
		protected  virtual void setVirtualKeyboards(IRegeneratorSectionInjectionRx injection)
		{
			m_tbExpectedMessageEntry.MaskString = String.Empty;
			m_tbExpectedMessageEntry.EditLabel  = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterExpectedMessage");
			m_tbExpectedMessageEntry.InputDialogTitle = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.ExpectedMessage");
			m_tbExpectedMessageEntry.ValidationMethod = new ValidateFromExternalSourceCallback(expectedMessageValidateProc);

			// The minimum and maximum character counts come from the instrument's limits for the
			// expected trace path of the current format, cast to int.
			string expectedPath  = injection.ExpectedTraceFormat == ETraceFormat.tf16 ? "ExpectedTrace16" : "ExpectedTrace64";

            m_tbExpectedMessageEntry.MinCharCount = (int)injection.GetMemberMinValue(expectedPath);
			m_tbExpectedMessageEntry.MaxCharCount = (int)injection.GetMemberMaxValue(expectedPath);
		}

		/// <summary>
		/// Called as the validation callback of the expected message entry. It writes the entered
		/// text for the current format, and on a COMException it reloads the controls so the box
		/// shows the stored trace again.
		/// </summary>
		protected  virtual void expectedMessageValidateProc(object sender, ValidationArgs v)
		{
			IRegeneratorSectionInjectionRx injectionRx = (IRegeneratorSectionInjectionRx)m_rsInjectionRx.InterfaceInstance;
			try
			{
				injectionRx.SetExpectedTrace(injectionRx.ExpectedTraceFormat, v.EnteredValue.ToString());
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateInjectionRx(injectionRx);
			}
		}

		#endregion

		#region Language

		/// <summary>
		/// Labels shared with other protocols come from the protocol translator, while trace, B1
		/// and alarm names come from the SONET/SDH translator.
		/// </summary>
		public override void LoadStrings()
		{
            Translator protocolTranslator = SuiBase.Instance.ProtocolTranslator;
            Translator translator         = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

            #region Analysis groups strings
            // Error Analysis group

            m_gbErrorAnalysis.Text					 = protocolTranslator.GetString("Protocol.Statistics.ErrorAnalysis");
			m_lblB1.Text							 = translator.GetString("SonetSdh.Errors.RegeneratorSection.RegSectionErrorTypeB1");
			m_lblErrorAnalysisCount.Text			 = protocolTranslator.GetString("Protocol.Statistics.Count");
			m_lblErrorAnalysisRate.Text				 = protocolTranslator.GetString("Protocol.Common.Rate");
			m_lblErrorAnalysisSeconds.Text			 = protocolTranslator.GetString("Protocol.Statistics.Seconds");
			m_lblErrorAnalysisC.Text				 = protocolTranslator.GetString("Protocol.Statistics.C");
			m_lblErrorAnalysisH.Text				 = protocolTranslator.GetString("Protocol.Statistics.H");

			// Alarm Analysis group

			m_gbAlarmAnalysis.Text					 = protocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");

			m_lblAlarmAnalysisSeconds.Text			 = protocolTranslator.GetString("Protocol.Statistics.Seconds");
			m_lblAlarmAnalysisC.Text				 = protocolTranslator.GetString("Protocol.Statistics.C");
			m_lblAlarmAnalysisH.Text				 = protocolTranslator.GetString("Protocol.Statistics.H");

            #endregion

            #region Operator Message
            // Operator message group

			m_gbJ0Trace.Text						= translator.GetString("SonetSdh.Trace.J0Trace");
			m_lblReceivedMessage.Text				= translator.GetString("SonetSdh.Trace.ReceivedMessage");
			m_lblExpectedMessageEntry.Text			= translator.GetString("SonetSdh.Trace.ExpectedMessage");
			m_lblExpectedFormatSelection.Text		= translator.GetString("SonetSdh.Trace.ExpectedFormat");

			// For SONET the key gains a "Sonet." segment. For example, SEF resolves to
			// "SonetSdh.Alarms.RegeneratorSection.Sonet.RegSectionAlarmTypeSef" on a SONET page
			// and to "SonetSdh.Alarms.RegeneratorSection.RegSectionAlarmTypeSef" on an SDH page.
			string alarmPathStr = "SonetSdh.Alarms.RegeneratorSection.";
			if (!DataPathBuilder.IsSdh(PageInfo.PagePath)) //SONET
			{
				alarmPathStr += "Sonet.";
				// TIM-S
				m_chkTimsEnable.Text               = translator.GetString("SonetSdh.Trace.Sonet.EnableTimS");
			}
			else  //SDH
				m_chkTimsEnable.Text               = translator.GetString("SonetSdh.Trace.EnableTimS");

			// SEF Alarm analysis
            m_lblAlarmAnalysisSef.Text              = translator.GetString(alarmPathStr + "RegSectionAlarmTypeSef");

			// TIM-S
			m_lblAlarmAnalysisTims.Text             = translator.GetString(alarmPathStr + "RegSectionAlarmTypeTim");

			// LOF Alarm analysis
            m_lblAlarmAnalysisLof.Text              = translator.GetString(alarmPathStr + "RegSectionAlarmTypeLof");

            #endregion
		}
		#endregion
	}
}
