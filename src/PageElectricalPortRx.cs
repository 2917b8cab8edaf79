/*
 * Drives a receive-side electrical port page that shows port configuration and live statistics
 * from the instrument. On load, the page fills the offset-unit combo from a stored setting. It
 * then requests a configuration interface and a statistics interface under the page path,
 * subscribes to their change notifications, and pushes their current values into the controls.
 * Each notification re-runs the matching update routine, and each member's object state decides
 * how its controls look and whether its values are read. Line coding and termination changes are
 * written back only in PutMemory state; a COM failure reloads the configuration. LoadStrings sets
 * captions, then inspects the test tree to pick the power-level unit, the CV label and the power
 * offset flag.
 */
#region ********************** USING **********************
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
#endregion ********************** USING **********************

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Page built on PageBase8100. It uses the base members m_bttnPanelConfig, m_SepTitle and
	/// PageInfo, whose PagePath is the root for every instrument interface requested here.
	/// </summary>
	public class PageElectricalPortRx : PageBase8100
	{
		#region ********************** IHM MEMBERS ***************
		private SuiGroupBox8100			m_gbConfig;
		private SuiGroupBox8100			m_gbAlarmAnalysis;

		private SuiTextBox8100			m_tbLosSeconds;
		private SuiTextBox8100			m_tbCvRate;
		private SuiTextBox8100			m_tbCvCount;
		private SuiTextBox8100			m_tbCvSeconds;

		private SuiGroupBox8100			m_gbSignalAnalysis;
		private SuiLabel8100			m_lblErrorAnalysisRate;
		private SuiLabel8100			m_lblLineCoding;
		private SuiLabel8100			m_lblErrorAnalysisSeconds;

		private SuiLabel8100			m_lblCv;

		private SuiLabel8100			m_lblErrorAnalysisC;
		private SuiLabel8100			m_lblErrorAnalysisH;
		private SuiLabel8100			m_lblAmplitude;
		private SuiLabel8100			m_lblPowerLevel;

		private SuiTextBox8100			m_tbAmplitude;
		private SuiTextBox8100			m_tbPowerLevel;
		
		private SuiLed8100				m_ledCurrentLos;
		private SuiLed8100				m_ledHistoryLos;
		private SuiLed8100				m_ledCurrentCv;
		private SuiLed8100				m_ledHistoryCv;
		private SuiComboBox8100			m_cbLineCoding;
		private SuiLabel8100			m_lblTerminationMode;
		private SuiComboBox8100			m_cbTerminationMode;
		private SuiLabel8100			m_lblAlarmAnalysisC;
		private SuiLabel8100			m_lblAlarmAnalysisH;
		private SuiPresenceLed8100		m_ledInputPresence;
		private SuiLabel8100			m_lblInputPresence;
		private SuiLabel8100			m_lblErrorAnalysisCount;
		private SuiLed8100				m_ledCurrentFrequency;
		private SuiLed8100				m_ledHistoryFrequency;
		private SuiTextBox8100			m_tbFrequencySeconds;
		private SuiTextBox8100			suiTextBox81001;
		private SuiTextBox8100			suiTextBox81002;
		private SuiLabel8100			suiLabel81001;
		private SuiGroupBox8100			m_gbFrequencyAnalysis;
		private SuiLabel8100			m_lblUnitSelection;
		private SuiComboBox8100			m_cbFrequencyOffsetUnit;
		private SuiLabel8100			m_lblFrequency;
		private SuiTextBox8100			m_tbFrequency;
		private SuiLabel8100			m_lblAlarmAnalysisFrequency;
		private SuiLabel8100			m_lblAlarmAnalysisSeconds;
		private SuiLabel8100			m_lblAlarmAnalysisLos;
		private SuiGroupBox8100			m_gbErrorAnalysis;
		private SuiLed8100				m_ledCurrentExz;
		private SuiLed8100				m_ledHistoryExz;
		private SuiTextBox8100			m_tbExzRate;
		private SuiTextBox8100			m_tbExzCount;
		private SuiTextBox8100			m_tbExzSeconds;
		private SuiLabel8100			m_lblExcessiveZeros;
		private SuiTextBox8100			m_tbFrequencyOffset;
		private SuiTextBox8100			m_tbMaxPosOffset;
		private SuiTextBox8100			m_tbMaxNegOffset;
		private SuiLabel8100			m_lblFrequencyOffset;
		private SuiLabel8100			m_lblMaxPosOffset;
		private SuiLabel8100			m_lblMaxNegOffset;
		#endregion ********************** IHM MEMBERS ***************

		#region ********************** INTERNAL MEMBERS ***********
		/// <summary>
		/// Statistics interface requested in Page_Load from PagePath plus "Statistic". Its
		/// notifications drive setStatisticsRx, and Dispose unsubscribes and releases it.
		/// </summary>
		protected InstrumentInterface	m_electricalConnectorStatisticsRx;
		/// <summary>
		/// Configuration interface requested in Page_Load from PagePath plus "Configuration". The
		/// notification handler and both configuration combo handlers read it.
		/// </summary>
		protected InstrumentInterface	m_electricalConnectorConfigurationRx;

		/// <summary>
		/// Set only by loadContextualStrings. It is true only when the first active child node is
		/// EElectricalGenericPathOverlookIsdb. While true, setStatisticsRx subtracts 16.53 from the
		/// power reading before showing it.
		/// </summary>
		private bool					m_isdbDsx = false;
		#endregion ********************** INTERNAL MEMBERS ***********

		#region ********************** CONSTRUCTORS **************

		#region ********************** PageElectricalPortRx **********
		/// <summary>
		/// Builds the controls only. No instrument link exists until Page_Load runs.
		/// </summary>
		public PageElectricalPortRx()
		{
			InitializeComponent();
		}
		#endregion ********************** PageElectricalPortRx **********

		#region ********************** PageElectricalPortRx **********
		/// <summary>
		/// Forwards the top folder and position index to the base page, then builds the same
		/// controls as the parameterless constructor.
		/// </summary>
		public PageElectricalPortRx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex):base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}
		#endregion ********************** PageElectricalPortRx **********

		#region ********************** Dispose ********************
		protected override void Dispose(bool disposing)
		{
			// The null check covers a page disposed before Page_Load ran, when no statistics
			// interface was ever requested.
			if(disposing && m_electricalConnectorStatisticsRx!=null)
			{
				// Unsubscribing before the release keeps later statistics notifications from
				// reaching this page after it has let go of the interface.
				m_electricalConnectorStatisticsRx.NotifyObjectChanged	-=new EventHandler(m_electricalConnectorStatisticsRx_NotifyObjectChanged);
				InstrumentInterface.Release(m_electricalConnectorStatisticsRx);
			}
			base.Dispose(disposing);
		}
		#endregion ********************** Dispose ********************
		#region ********************** InitializeComponent **********
		/// <summary>
		/// Lays out five group boxes: configuration, alarm, error, signal and frequency analysis.
		/// It also renames the inherited button panel and separator and sets the z-order with
		/// SetChildIndex. It wires the three combos' SelectionChangeCommitted events and the page
		/// Load event to Page_Load. The max positive and negative offset labels and boxes start
		/// hidden, and every statistic text box is read-only and skipped by tab.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbConfig = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_cbTerminationMode = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_cbLineCoding = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblLineCoding = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblTerminationMode = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledInputPresence = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiPresenceLed8100();
			this.m_lblInputPresence = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbAlarmAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_ledCurrentFrequency = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryFrequency = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbFrequencySeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisFrequency = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledCurrentLos = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryLos = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_lblAlarmAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblAlarmAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbLosSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblAlarmAnalysisLos = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbErrorAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_ledCurrentExz = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryExz = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbExzRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbExzCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbExzSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblExcessiveZeros = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledCurrentCv = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryCv = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_tbCvRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblErrorAnalysisRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbCvCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblErrorAnalysisCount = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbCvSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblErrorAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblCv = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblErrorAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblErrorAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbSignalAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbAmplitude = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAmplitude = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbPowerLevel = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblPowerLevel = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.suiTextBox81001 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.suiTextBox81002 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.suiLabel81001 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbFrequencyAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbMaxPosOffset = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbMaxNegOffset = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblUnitSelection = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbFrequencyOffsetUnit = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_tbFrequency = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbFrequencyOffset = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblFrequency = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblFrequencyOffset = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblMaxPosOffset = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblMaxNegOffset = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbConfig.SuspendLayout();
			this.m_gbAlarmAnalysis.SuspendLayout();
			this.m_gbErrorAnalysis.SuspendLayout();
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
			// m_gbConfig
			// 
			this.m_gbConfig.Controls.Add(this.m_cbTerminationMode);
			this.m_gbConfig.Controls.Add(this.m_cbLineCoding);
			this.m_gbConfig.Controls.Add(this.m_lblLineCoding);
			this.m_gbConfig.Controls.Add(this.m_lblTerminationMode);
			this.m_gbConfig.Location = new System.Drawing.Point(4, 20);
			this.m_gbConfig.Name = "m_gbConfig";
			this.m_gbConfig.Size = new System.Drawing.Size(184, 104);
			this.m_gbConfig.TabIndex = 1;
			this.m_gbConfig.TabStop = false;
			this.m_gbConfig.Text = "Configuration";
			// 
			// m_cbTerminationMode
			// 
			this.m_cbTerminationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbTerminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbTerminationMode.IntegralHeight = false;
			this.m_cbTerminationMode.ItemHeight = 15;
			this.m_cbTerminationMode.ListItemHeight = 28;
			this.m_cbTerminationMode.Location = new System.Drawing.Point(12, 72);
			this.m_cbTerminationMode.Name = "m_cbTerminationMode";
			this.m_cbTerminationMode.SelectedIndexNoEvent = -1;
			this.m_cbTerminationMode.SettingElement = null;
			this.m_cbTerminationMode.Size = new System.Drawing.Size(164, 21);
			this.m_cbTerminationMode.TabIndex = 3;
			this.m_cbTerminationMode.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbTerminationMode.SelectionChangeCommitted += new System.EventHandler(this.m_cbTerminationMode_SelectionChangeCommitted);
			// 
			// m_cbLineCoding
			// 
			this.m_cbLineCoding.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbLineCoding.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbLineCoding.IntegralHeight = false;
			this.m_cbLineCoding.ItemHeight = 15;
			this.m_cbLineCoding.ListItemHeight = 28;
			this.m_cbLineCoding.Location = new System.Drawing.Point(12, 32);
			this.m_cbLineCoding.Name = "m_cbLineCoding";
			this.m_cbLineCoding.SelectedIndexNoEvent = -1;
			this.m_cbLineCoding.SettingElement = null;
			this.m_cbLineCoding.Size = new System.Drawing.Size(164, 21);
			this.m_cbLineCoding.TabIndex = 1;
			this.m_cbLineCoding.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbLineCoding.SelectionChangeCommitted += new System.EventHandler(this.m_cbLineCoding_SelectionChangeCommitted);
			// 
			// m_lblLineCoding
			// 
			this.m_lblLineCoding.Location = new System.Drawing.Point(12, 16);
			this.m_lblLineCoding.Name = "m_lblLineCoding";
			this.m_lblLineCoding.Size = new System.Drawing.Size(124, 16);
			this.m_lblLineCoding.TabIndex = 0;
			this.m_lblLineCoding.Text = "Line Coding";
			// 
			// m_lblTerminationMode
			// 
			this.m_lblTerminationMode.Location = new System.Drawing.Point(12, 56);
			this.m_lblTerminationMode.Name = "m_lblTerminationMode";
			this.m_lblTerminationMode.Size = new System.Drawing.Size(124, 16);
			this.m_lblTerminationMode.TabIndex = 2;
			this.m_lblTerminationMode.Text = "Termination Mode";
			// 
			// m_ledInputPresence
			// 
			this.m_ledInputPresence.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledInputPresence.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledInputPresence.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledInputPresence.Location = new System.Drawing.Point(252, 36);
			this.m_ledInputPresence.Name = "m_ledInputPresence";
			this.m_ledInputPresence.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.m_ledInputPresence.OnColor = System.Drawing.Color.Lime;
			this.m_ledInputPresence.Size = new System.Drawing.Size(16, 16);
			this.m_ledInputPresence.TabIndex = 36;
			// 
			// m_lblInputPresence
			// 
			this.m_lblInputPresence.Location = new System.Drawing.Point(272, 32);
			this.m_lblInputPresence.Name = "m_lblInputPresence";
			this.m_lblInputPresence.Size = new System.Drawing.Size(108, 24);
			this.m_lblInputPresence.TabIndex = 2;
			this.m_lblInputPresence.Text = "Input Presence";
			this.m_lblInputPresence.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_gbAlarmAnalysis
			// 
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentFrequency);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryFrequency);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbFrequencySeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisFrequency);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLos);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLos);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLosSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLos);
			this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(196, 20);
			this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
			this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(244, 80);
			this.m_gbAlarmAnalysis.TabIndex = 2;
			this.m_gbAlarmAnalysis.TabStop = false;
			this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
			// 
			// m_ledCurrentFrequency
			// 
			this.m_ledCurrentFrequency.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentFrequency.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentFrequency.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentFrequency.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledCurrentFrequency.Location = new System.Drawing.Point(32, 56);
			this.m_ledCurrentFrequency.Name = "m_ledCurrentFrequency";
			this.m_ledCurrentFrequency.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentFrequency.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentFrequency.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentFrequency.TabIndex = 39;
			// 
			// m_ledHistoryFrequency
			// 
			this.m_ledHistoryFrequency.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryFrequency.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryFrequency.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryFrequency.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledHistoryFrequency.Location = new System.Drawing.Point(12, 56);
			this.m_ledHistoryFrequency.Name = "m_ledHistoryFrequency";
			this.m_ledHistoryFrequency.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledHistoryFrequency.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryFrequency.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryFrequency.TabIndex = 38;
			// 
			// m_tbFrequencySeconds
			// 
			this.m_tbFrequencySeconds.Location = new System.Drawing.Point(156, 52);
			this.m_tbFrequencySeconds.Name = "m_tbFrequencySeconds";
			this.m_tbFrequencySeconds.ReadOnly = true;
			this.m_tbFrequencySeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbFrequencySeconds.TabIndex = 1;
			this.m_tbFrequencySeconds.TabStop = false;
			this.m_tbFrequencySeconds.Text = "";
			// 
			// m_lblAlarmAnalysisFrequency
			// 
			this.m_lblAlarmAnalysisFrequency.Location = new System.Drawing.Point(52, 56);
			this.m_lblAlarmAnalysisFrequency.Name = "m_lblAlarmAnalysisFrequency";
			this.m_lblAlarmAnalysisFrequency.Size = new System.Drawing.Size(100, 16);
			this.m_lblAlarmAnalysisFrequency.TabIndex = 36;
			this.m_lblAlarmAnalysisFrequency.Text = "Frequency";
			// 
			// m_ledCurrentLos
			// 
			this.m_ledCurrentLos.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLos.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentLos.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentLos.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledCurrentLos.Location = new System.Drawing.Point(32, 32);
			this.m_ledCurrentLos.Name = "m_ledCurrentLos";
			this.m_ledCurrentLos.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentLos.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLos.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLos.TabIndex = 33;
			// 
			// m_ledHistoryLos
			// 
			this.m_ledHistoryLos.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryLos.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryLos.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryLos.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledHistoryLos.Location = new System.Drawing.Point(12, 32);
			this.m_ledHistoryLos.Name = "m_ledHistoryLos";
			this.m_ledHistoryLos.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledHistoryLos.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryLos.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryLos.TabIndex = 32;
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
			// m_tbLosSeconds
			// 
			this.m_tbLosSeconds.Location = new System.Drawing.Point(156, 28);
			this.m_tbLosSeconds.Name = "m_tbLosSeconds";
			this.m_tbLosSeconds.ReadOnly = true;
			this.m_tbLosSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbLosSeconds.TabIndex = 0;
			this.m_tbLosSeconds.TabStop = false;
			this.m_tbLosSeconds.Text = "";
			// 
			// m_lblAlarmAnalysisSeconds
			// 
			this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(156, 12);
			this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
			this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblAlarmAnalysisSeconds.TabIndex = 22;
			this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
			// 
			// m_lblAlarmAnalysisLos
			// 
			this.m_lblAlarmAnalysisLos.Location = new System.Drawing.Point(52, 32);
			this.m_lblAlarmAnalysisLos.Name = "m_lblAlarmAnalysisLos";
			this.m_lblAlarmAnalysisLos.Size = new System.Drawing.Size(100, 16);
			this.m_lblAlarmAnalysisLos.TabIndex = 21;
			this.m_lblAlarmAnalysisLos.Text = "LOS";
			// 
			// m_gbErrorAnalysis
			// 
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentExz);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryExz);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbExzRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbExzCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbExzSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblExcessiveZeros);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledCurrentCv);
			this.m_gbErrorAnalysis.Controls.Add(this.m_ledHistoryCv);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbCvRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisRate);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbCvCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisCount);
			this.m_gbErrorAnalysis.Controls.Add(this.m_tbCvSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisSeconds);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblCv);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisC);
			this.m_gbErrorAnalysis.Controls.Add(this.m_lblErrorAnalysisH);
			this.m_gbErrorAnalysis.Location = new System.Drawing.Point(196, 104);
			this.m_gbErrorAnalysis.Name = "m_gbErrorAnalysis";
			this.m_gbErrorAnalysis.Size = new System.Drawing.Size(412, 80);
			this.m_gbErrorAnalysis.TabIndex = 3;
			this.m_gbErrorAnalysis.TabStop = false;
			this.m_gbErrorAnalysis.Text = "Error Analysis";
			// 
			// m_ledCurrentExz
			// 
			this.m_ledCurrentExz.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentExz.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentExz.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentExz.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledCurrentExz.Location = new System.Drawing.Point(32, 56);
			this.m_ledCurrentExz.Name = "m_ledCurrentExz";
			this.m_ledCurrentExz.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentExz.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentExz.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentExz.TabIndex = 35;
			// 
			// m_ledHistoryExz
			// 
			this.m_ledHistoryExz.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryExz.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryExz.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryExz.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledHistoryExz.Location = new System.Drawing.Point(12, 56);
			this.m_ledHistoryExz.Name = "m_ledHistoryExz";
			this.m_ledHistoryExz.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledHistoryExz.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryExz.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryExz.TabIndex = 34;
			// 
			// m_tbExzRate
			// 
			this.m_tbExzRate.Location = new System.Drawing.Point(324, 52);
			this.m_tbExzRate.Name = "m_tbExzRate";
			this.m_tbExzRate.ReadOnly = true;
			this.m_tbExzRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbExzRate.TabIndex = 5;
			this.m_tbExzRate.TabStop = false;
			this.m_tbExzRate.Text = "";
			// 
			// m_tbExzCount
			// 
			this.m_tbExzCount.Location = new System.Drawing.Point(240, 52);
			this.m_tbExzCount.Name = "m_tbExzCount";
			this.m_tbExzCount.ReadOnly = true;
			this.m_tbExzCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbExzCount.TabIndex = 4;
			this.m_tbExzCount.TabStop = false;
			this.m_tbExzCount.Text = "";
			// 
			// m_tbExzSeconds
			// 
			this.m_tbExzSeconds.Location = new System.Drawing.Point(156, 52);
			this.m_tbExzSeconds.Name = "m_tbExzSeconds";
			this.m_tbExzSeconds.ReadOnly = true;
			this.m_tbExzSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbExzSeconds.TabIndex = 3;
			this.m_tbExzSeconds.TabStop = false;
			this.m_tbExzSeconds.Text = "";
			// 
			// m_lblExcessiveZeros
			// 
			this.m_lblExcessiveZeros.Location = new System.Drawing.Point(52, 56);
			this.m_lblExcessiveZeros.Name = "m_lblExcessiveZeros";
			this.m_lblExcessiveZeros.Size = new System.Drawing.Size(100, 16);
			this.m_lblExcessiveZeros.TabIndex = 30;
			this.m_lblExcessiveZeros.Text = "Excessive Zeros";
			// 
			// m_ledCurrentCv
			// 
			this.m_ledCurrentCv.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentCv.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledCurrentCv.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentCv.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledCurrentCv.Location = new System.Drawing.Point(32, 32);
			this.m_ledCurrentCv.Name = "m_ledCurrentCv";
			this.m_ledCurrentCv.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentCv.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentCv.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentCv.TabIndex = 29;
			// 
			// m_ledHistoryCv
			// 
			this.m_ledHistoryCv.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryCv.LedBorder = System.Windows.Forms.BorderStyle.FixedSingle;
			this.m_ledHistoryCv.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryCv.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledHistoryCv.Location = new System.Drawing.Point(12, 32);
			this.m_ledHistoryCv.Name = "m_ledHistoryCv";
			this.m_ledHistoryCv.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledHistoryCv.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryCv.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryCv.TabIndex = 28;
			// 
			// m_tbCvRate
			// 
			this.m_tbCvRate.Location = new System.Drawing.Point(324, 28);
			this.m_tbCvRate.Name = "m_tbCvRate";
			this.m_tbCvRate.ReadOnly = true;
			this.m_tbCvRate.Size = new System.Drawing.Size(80, 21);
			this.m_tbCvRate.TabIndex = 2;
			this.m_tbCvRate.TabStop = false;
			this.m_tbCvRate.Text = "";
			// 
			// m_lblErrorAnalysisRate
			// 
			this.m_lblErrorAnalysisRate.Location = new System.Drawing.Point(324, 12);
			this.m_lblErrorAnalysisRate.Name = "m_lblErrorAnalysisRate";
			this.m_lblErrorAnalysisRate.Size = new System.Drawing.Size(80, 16);
			this.m_lblErrorAnalysisRate.TabIndex = 26;
			this.m_lblErrorAnalysisRate.Text = "Rate";
			// 
			// m_tbCvCount
			// 
			this.m_tbCvCount.Location = new System.Drawing.Point(240, 28);
			this.m_tbCvCount.Name = "m_tbCvCount";
			this.m_tbCvCount.ReadOnly = true;
			this.m_tbCvCount.Size = new System.Drawing.Size(80, 21);
			this.m_tbCvCount.TabIndex = 1;
			this.m_tbCvCount.TabStop = false;
			this.m_tbCvCount.Text = "";
			// 
			// m_lblErrorAnalysisCount
			// 
			this.m_lblErrorAnalysisCount.Location = new System.Drawing.Point(240, 12);
			this.m_lblErrorAnalysisCount.Name = "m_lblErrorAnalysisCount";
			this.m_lblErrorAnalysisCount.Size = new System.Drawing.Size(80, 16);
			this.m_lblErrorAnalysisCount.TabIndex = 24;
			this.m_lblErrorAnalysisCount.Text = "Count";
			// 
			// m_tbCvSeconds
			// 
			this.m_tbCvSeconds.Location = new System.Drawing.Point(156, 28);
			this.m_tbCvSeconds.Name = "m_tbCvSeconds";
			this.m_tbCvSeconds.ReadOnly = true;
			this.m_tbCvSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbCvSeconds.TabIndex = 0;
			this.m_tbCvSeconds.TabStop = false;
			this.m_tbCvSeconds.Text = "";
			// 
			// m_lblErrorAnalysisSeconds
			// 
			this.m_lblErrorAnalysisSeconds.Location = new System.Drawing.Point(156, 12);
			this.m_lblErrorAnalysisSeconds.Name = "m_lblErrorAnalysisSeconds";
			this.m_lblErrorAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblErrorAnalysisSeconds.TabIndex = 22;
			this.m_lblErrorAnalysisSeconds.Text = "Seconds";
			// 
			// m_lblCv
			// 
			this.m_lblCv.Location = new System.Drawing.Point(52, 32);
			this.m_lblCv.Name = "m_lblCv";
			this.m_lblCv.Size = new System.Drawing.Size(100, 16);
			this.m_lblCv.TabIndex = 21;
			this.m_lblCv.Text = "CV";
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
			// m_gbSignalAnalysis
			// 
			this.m_gbSignalAnalysis.Controls.Add(this.m_tbAmplitude);
			this.m_gbSignalAnalysis.Controls.Add(this.m_lblAmplitude);
			this.m_gbSignalAnalysis.Controls.Add(this.m_tbPowerLevel);
			this.m_gbSignalAnalysis.Controls.Add(this.m_lblPowerLevel);
			this.m_gbSignalAnalysis.Controls.Add(this.m_ledInputPresence);
			this.m_gbSignalAnalysis.Controls.Add(this.m_lblInputPresence);
			this.m_gbSignalAnalysis.Location = new System.Drawing.Point(196, 188);
			this.m_gbSignalAnalysis.Name = "m_gbSignalAnalysis";
			this.m_gbSignalAnalysis.Size = new System.Drawing.Size(412, 60);
			this.m_gbSignalAnalysis.TabIndex = 4;
			this.m_gbSignalAnalysis.TabStop = false;
			this.m_gbSignalAnalysis.Text = "Signal Analysis";
			// 
			// m_tbAmplitude
			// 
			this.m_tbAmplitude.Location = new System.Drawing.Point(132, 32);
			this.m_tbAmplitude.Name = "m_tbAmplitude";
			this.m_tbAmplitude.ReadOnly = true;
			this.m_tbAmplitude.Size = new System.Drawing.Size(104, 21);
			this.m_tbAmplitude.TabIndex = 1;
			this.m_tbAmplitude.TabStop = false;
			this.m_tbAmplitude.Text = "";
			// 
			// m_lblAmplitude
			// 
			this.m_lblAmplitude.Location = new System.Drawing.Point(132, 16);
			this.m_lblAmplitude.Name = "m_lblAmplitude";
			this.m_lblAmplitude.Size = new System.Drawing.Size(88, 16);
			this.m_lblAmplitude.TabIndex = 21;
			this.m_lblAmplitude.Text = "Amplitude (Vpp)";
			// 
			// m_tbPowerLevel
			// 
			this.m_tbPowerLevel.Location = new System.Drawing.Point(12, 32);
			this.m_tbPowerLevel.Name = "m_tbPowerLevel";
			this.m_tbPowerLevel.ReadOnly = true;
			this.m_tbPowerLevel.Size = new System.Drawing.Size(104, 21);
			this.m_tbPowerLevel.TabIndex = 0;
			this.m_tbPowerLevel.TabStop = false;
			this.m_tbPowerLevel.Text = "";
			// 
			// m_lblPowerLevel
			// 
			this.m_lblPowerLevel.Location = new System.Drawing.Point(12, 16);
			this.m_lblPowerLevel.Name = "m_lblPowerLevel";
			this.m_lblPowerLevel.Size = new System.Drawing.Size(112, 16);
			this.m_lblPowerLevel.TabIndex = 29;
			this.m_lblPowerLevel.Text = "Power Level (dBdsx)";
			// 
			// suiTextBox81001
			// 
			this.suiTextBox81001.Location = new System.Drawing.Point(12, 32);
			this.suiTextBox81001.Name = "suiTextBox81001";
			this.suiTextBox81001.ReadOnly = true;
			this.suiTextBox81001.Size = new System.Drawing.Size(112, 20);
			this.suiTextBox81001.TabIndex = 5;
			this.suiTextBox81001.TabStop = false;
			this.suiTextBox81001.Text = "suiTextBox81001";
			// 
			// suiTextBox81002
			// 
			this.suiTextBox81002.Location = new System.Drawing.Point(12, 72);
			this.suiTextBox81002.Name = "suiTextBox81002";
			this.suiTextBox81002.ReadOnly = true;
			this.suiTextBox81002.Size = new System.Drawing.Size(112, 20);
			this.suiTextBox81002.TabIndex = 4;
			this.suiTextBox81002.TabStop = false;
			this.suiTextBox81002.Text = "";
			// 
			// suiLabel81001
			// 
			this.suiLabel81001.Location = new System.Drawing.Point(12, 16);
			this.suiLabel81001.Name = "suiLabel81001";
			this.suiLabel81001.Size = new System.Drawing.Size(112, 16);
			this.suiLabel81001.TabIndex = 2;
			// 
			// m_gbFrequencyAnalysis
			// 
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbMaxPosOffset);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbMaxNegOffset);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblUnitSelection);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_cbFrequencyOffsetUnit);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbFrequency);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_tbFrequencyOffset);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblFrequency);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblFrequencyOffset);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblMaxPosOffset);
			this.m_gbFrequencyAnalysis.Controls.Add(this.m_lblMaxNegOffset);
			this.m_gbFrequencyAnalysis.Location = new System.Drawing.Point(612, 20);
			this.m_gbFrequencyAnalysis.Name = "m_gbFrequencyAnalysis";
			this.m_gbFrequencyAnalysis.Size = new System.Drawing.Size(132, 228);
			this.m_gbFrequencyAnalysis.TabIndex = 5;
			this.m_gbFrequencyAnalysis.TabStop = false;
			this.m_gbFrequencyAnalysis.Text = "Frequency Analysis";
			// 
			// m_tbMaxPosOffset
			// 
			this.m_tbMaxPosOffset.Location = new System.Drawing.Point(12, 152);
			this.m_tbMaxPosOffset.Name = "m_tbMaxPosOffset";
			this.m_tbMaxPosOffset.ReadOnly = true;
			this.m_tbMaxPosOffset.Size = new System.Drawing.Size(112, 21);
			this.m_tbMaxPosOffset.TabIndex = 3;
			this.m_tbMaxPosOffset.TabStop = false;
			this.m_tbMaxPosOffset.Text = "";
			this.m_tbMaxPosOffset.Visible = false;
			// 
			// m_tbMaxNegOffset
			// 
			this.m_tbMaxNegOffset.Location = new System.Drawing.Point(12, 112);
			this.m_tbMaxNegOffset.Name = "m_tbMaxNegOffset";
			this.m_tbMaxNegOffset.ReadOnly = true;
			this.m_tbMaxNegOffset.Size = new System.Drawing.Size(112, 21);
			this.m_tbMaxNegOffset.TabIndex = 2;
			this.m_tbMaxNegOffset.TabStop = false;
			this.m_tbMaxNegOffset.Text = "";
			this.m_tbMaxNegOffset.Visible = false;
			// 
			// m_lblUnitSelection
			// 
			this.m_lblUnitSelection.Location = new System.Drawing.Point(12, 176);
			this.m_lblUnitSelection.Name = "m_lblUnitSelection";
			this.m_lblUnitSelection.Size = new System.Drawing.Size(112, 16);
			this.m_lblUnitSelection.TabIndex = 27;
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
			this.m_cbFrequencyOffsetUnit.TabIndex = 4;
			this.m_cbFrequencyOffsetUnit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbFrequencyOffsetUnit.SelectionChangeCommitted += new System.EventHandler(this.m_cbFrequencyOffsetUnit_SelectionChangeCommitted);
			// 
			// m_tbFrequency
			// 
			this.m_tbFrequency.Location = new System.Drawing.Point(12, 32);
			this.m_tbFrequency.Name = "m_tbFrequency";
			this.m_tbFrequency.ReadOnly = true;
			this.m_tbFrequency.Size = new System.Drawing.Size(112, 21);
			this.m_tbFrequency.TabIndex = 0;
			this.m_tbFrequency.TabStop = false;
			this.m_tbFrequency.Text = "";
			// 
			// m_tbFrequencyOffset
			// 
			this.m_tbFrequencyOffset.Location = new System.Drawing.Point(12, 72);
			this.m_tbFrequencyOffset.Name = "m_tbFrequencyOffset";
			this.m_tbFrequencyOffset.ReadOnly = true;
			this.m_tbFrequencyOffset.Size = new System.Drawing.Size(112, 21);
			this.m_tbFrequencyOffset.TabIndex = 1;
			this.m_tbFrequencyOffset.TabStop = false;
			this.m_tbFrequencyOffset.Text = "";
			// 
			// m_lblFrequency
			// 
			this.m_lblFrequency.Location = new System.Drawing.Point(12, 16);
			this.m_lblFrequency.Name = "m_lblFrequency";
			this.m_lblFrequency.Size = new System.Drawing.Size(112, 16);
			this.m_lblFrequency.TabIndex = 2;
			this.m_lblFrequency.Text = "Frequency";
			// 
			// m_lblFrequencyOffset
			// 
			this.m_lblFrequencyOffset.Location = new System.Drawing.Point(12, 56);
			this.m_lblFrequencyOffset.Name = "m_lblFrequencyOffset";
			this.m_lblFrequencyOffset.Size = new System.Drawing.Size(112, 16);
			this.m_lblFrequencyOffset.TabIndex = 1;
			this.m_lblFrequencyOffset.Text = "Frequency Offset";
			// 
			// m_lblMaxPosOffset
			// 
			this.m_lblMaxPosOffset.Location = new System.Drawing.Point(12, 136);
			this.m_lblMaxPosOffset.Name = "m_lblMaxPosOffset";
			this.m_lblMaxPosOffset.Size = new System.Drawing.Size(112, 16);
			this.m_lblMaxPosOffset.TabIndex = 0;
			this.m_lblMaxPosOffset.Text = "Max. Positive Offset";
			this.m_lblMaxPosOffset.Visible = false;
			// 
			// m_lblMaxNegOffset
			// 
			this.m_lblMaxNegOffset.Location = new System.Drawing.Point(12, 96);
			this.m_lblMaxNegOffset.Name = "m_lblMaxNegOffset";
			this.m_lblMaxNegOffset.Size = new System.Drawing.Size(112, 16);
			this.m_lblMaxNegOffset.TabIndex = 24;
			this.m_lblMaxNegOffset.Text = "Max. Negative Offset";
			this.m_lblMaxNegOffset.Visible = false;
			// 
			// PageElectricalPortRx
			// 
			this.Controls.Add(this.m_gbFrequencyAnalysis);
			this.Controls.Add(this.m_gbErrorAnalysis);
			this.Controls.Add(this.m_gbAlarmAnalysis);
			this.Controls.Add(this.m_gbConfig);
			this.Controls.Add(this.m_gbSignalAnalysis);
			this.Name = "PageElectricalPortRx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Load += new System.EventHandler(this.Page_Load);
			this.Controls.SetChildIndex(this.m_gbSignalAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbConfig, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbErrorAnalysis, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbFrequencyAnalysis, 0);
			this.m_gbConfig.ResumeLayout(false);
			this.m_gbAlarmAnalysis.ResumeLayout(false);
			this.m_gbErrorAnalysis.ResumeLayout(false);
			this.m_gbSignalAnalysis.ResumeLayout(false);
			this.m_gbFrequencyAnalysis.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion ********************** InitializeComponent **********
		#endregion ********************** CONSTRUCTORS **************

		#region ********************** ACTIONS *******************
		#region ********************** Page_Load *****************
		protected override void Page_Load(object sender, EventArgs e)
		{
			// The base load runs first, so PageInfo and the settings lookup used below are
			// available to the base class's own setup.
			base.Page_Load (sender, e);

			// The insertion order, Bps then Ppm, is the order the units appear in the combo.
			ArrayList frequencyUnitList = new ArrayList();
			frequencyUnitList.Add(FrequencyUnit.Bps);
			frequencyUnitList.Add(FrequencyUnit.Ppm);
			// Items are translated with the protocol translator under the "Protocol.Unit" key
			// prefix.
			m_cbFrequencyOffsetUnit.FillFromList(frequencyUnitList,typeof(FrequencyUnit), SuiBase.Instance.ProtocolTranslator,"Protocol.Unit");
			// Binds the combo to the persisted unit setting. Its Value is cast to FrequencyUnit
			// here and again in updateFrequencyOffset when no item is selected.
			m_cbFrequencyOffsetUnit.SettingElement=(SettingElementLong)GetSettingsElement("ElectricalPortRx_FrequencyOffsetRxUnit");
			// This must follow the SettingElement assignment because it reads that element. It
			// also must come before updateStatisticsRx, whose offset display reads this selection.
			m_cbFrequencyOffsetUnit.SelectedEnumValue=(FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;

			m_electricalConnectorConfigurationRx = InstrumentInterface.Request(
				((Application8100)SuiBase.Instance).InstrumentInstance,
				PageInfo.PagePath + "Configuration");
			// Subscribing before the first update means any later configuration change refreshes
			// the combos through the notification handler.
			m_electricalConnectorConfigurationRx.NotifyObjectChanged+=new EventHandler(m_electricalConnectorConfigurationRx_NotifyObjectChanged);
			IElectricalConnectorConfigurationRx configRx = (IElectricalConnectorConfigurationRx)m_electricalConnectorConfigurationRx.InterfaceInstance;

			m_electricalConnectorStatisticsRx = InstrumentInterface.Request(
				((Application8100)SuiBase.Instance).InstrumentInstance,
				PageInfo.PagePath + "Statistic");
			m_electricalConnectorStatisticsRx.NotifyObjectChanged+=new EventHandler(m_electricalConnectorStatisticsRx_NotifyObjectChanged);
			IElectricalConnectorStatisticRx statsRx = (IElectricalConnectorStatisticRx)m_electricalConnectorStatisticsRx.InterfaceInstance;

			// The configuration is shown before statistics. Both calls use the interface instances
			// taken just after each request.
			updateConfigurationRx(ref configRx);
			// This first statistics pass also fills the offset boxes in the chosen unit, when the
			// Frequency member is readable.
			updateStatisticsRx(ref statsRx);
		}
		#endregion ********************** Page_Load *****************
		#endregion ********************** ACTIONS *******************

		#region ********************** HANDLERS ******************
		#region ********************** m_electricalConnectorConfigurationRx_NotifyObjectChanged *****************
		/// <summary>
		/// Skips the refresh when the page is disposed or the instrument has not supplied an
		/// interface instance, so controls are never updated from a null configuration.
		/// </summary>
		private void m_electricalConnectorConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			if(!IsDisposed && m_electricalConnectorConfigurationRx!=null && m_electricalConnectorConfigurationRx.InterfaceInstance!=null)
			{
				IElectricalConnectorConfigurationRx	configRx=(IElectricalConnectorConfigurationRx)m_electricalConnectorConfigurationRx.InterfaceInstance;
				// The instance is fetched again on every notification rather than cached, so the
				// refresh uses whatever object the interface currently exposes.
				updateConfigurationRx(ref configRx);
			}
		}
		#endregion ********************** m_electricalConnectorConfigurationRx_NotifyObjectChanged *****************

		#region ********************** m_electricalConnectorStatisticsRx_NotifyObjectChanged *****************
		/// <summary>
		/// Same guard as the configuration handler, applied to the statistics interface before
		/// re-reading every statistic.
		/// </summary>
		private void m_electricalConnectorStatisticsRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			if(!IsDisposed && m_electricalConnectorStatisticsRx!=null && m_electricalConnectorStatisticsRx.InterfaceInstance!=null)
			{
				IElectricalConnectorStatisticRx	statsRx=(IElectricalConnectorStatisticRx)m_electricalConnectorStatisticsRx.InterfaceInstance;
				updateStatisticsRx(ref statsRx);
			}
		}
		#endregion ********************** m_electricalConnectorStatisticsRx_NotifyObjectChanged *****************
		#endregion ********************** HANDLERS ******************

		#region ********************** METHODS *******************
		#region ********************** updateConf *****************
		/// <summary>
		/// The lists are refilled before states and selections are applied, so the selected value
		/// refers to the freshly filled items.
		/// </summary>
		private void updateConfigurationRx(ref IElectricalConnectorConfigurationRx configRx)
		{
			loadConfigurationRx(ref configRx);
			setConfigurationRx(ref configRx);
		}
		#endregion ********************** updateConf *****************
		#region ********************** updateStatsRx *****************
		/// <summary>
		/// Thin wrapper kept symmetrical with updateConfigurationRx; all statistics work happens in
		/// setStatisticsRx.
		/// </summary>
		private void updateStatisticsRx(ref IElectricalConnectorStatisticRx statsRx)
		{
			setStatisticsRx(ref statsRx);
		}
		#endregion ********************** updateStatsRx *****************

		#region ********************** loadConfRx *****************
		/// <summary>
		/// Both combos are refilled on every configuration refresh from what the instrument
		/// currently offers. Items are translated with the SonetSdh translator under the given key
		/// prefixes.
		/// </summary>
		private void loadConfigurationRx(ref IElectricalConnectorConfigurationRx configRx)
		{
			m_cbTerminationMode.FillFromList(
				configRx.GetAvailableTerminationModes(),
				typeof(ETerminationMode),
				((Application8100)SuiBase.Instance).SonetSdhTranslator,
				"SonetSdh.ClockSync.TerminationMode.Rx");
			m_cbLineCoding.FillFromList(
				configRx.GetAvailableLineCodings(),
				typeof(ELineCoding),
				((Application8100)SuiBase.Instance).SonetSdhTranslator,
				"SonetSdh.ElectricalPort.LineCoding");
		}
		#endregion ********************** loadConfRx *****************

		#region ********************** setConfRx *****************
		/// <summary>
		/// Each of the two members is handled the same way. Put and Greyed only set the control and
		/// label state. Memory and PutMemory also select the instrument's current value. Any other
		/// state leaves both controls untouched, because the switch has no default.
		/// </summary>
		private void setConfigurationRx(ref IElectricalConnectorConfigurationRx configRx)
		{
			// The member is named by the enum value's ToString, so the enum member name has to
			// match the name the instrument uses for this member.
			EObjectState		state=configRx.GetMemberState(EOpticalConnConfigurationRxOpByte.TerminationMode.ToString());
			switch(state)
			{
				case EObjectState.Put:
				case EObjectState.Greyed:
					setControlsStates(state,m_cbTerminationMode,m_lblTerminationMode);
					break;
				case EObjectState.Memory:
				case EObjectState.PutMemory:
					setControlsStates(state,m_cbTerminationMode,m_lblTerminationMode);
					m_cbTerminationMode.SelectedEnumValue=configRx.TerminationMode;
					break;
			}
			state=configRx.GetMemberState(EOpticalConnConfigurationRxOpByte.LineCoding.ToString());
			switch(state)
			{
				case EObjectState.Put:
				case EObjectState.Greyed:
					setControlsStates(state,m_cbLineCoding,m_lblLineCoding);
					break;
				case EObjectState.Memory:
				case EObjectState.PutMemory:
					setControlsStates(state,m_cbLineCoding,m_lblLineCoding);
					m_cbLineCoding.SelectedEnumValue=configRx.LineCoding;
					break;
			}
		}
		#endregion ********************** setConfRx *****************

		#region ********************** setStatsConnRx *****************
		/// <summary>
		/// For each statistic, the member state is read, applied to the group's controls, and then
		/// values are read only when the state is Get or Reset. In any other state the boxes and
		/// LEDs keep their last text and state; only their appearance changes.
		/// </summary>
		private void setStatisticsRx(ref IElectricalConnectorStatisticRx statsRx)
		{
            // Update LOS Traces Status
            EObjectState		state=statsRx.GetMemberState(EElectricalConnAlarmType.AlarmLos.ToString());
			// The LOS label, seconds box and both LEDs share one state.
			setControlsStates(state,m_lblAlarmAnalysisLos,m_tbLosSeconds,m_ledCurrentLos,m_ledHistoryLos);
			if(state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
			{
                // Alarmed seconds go to the seconds box. The current and history states drive the
                // two LEDs independently.
                IAlarm	alarm=statsRx.GetAlarm(EElectricalConnAlarmTypeRx.Los);

                m_tbLosSeconds.Text = alarm.AlarmedSeconds.ToString();
                m_ledCurrentLos.LedState = alarm.CurrentState;
                m_ledHistoryLos.LedState = alarm.HistoryState;
	 		}

            // Update Frequency Traces Status
            state = statsRx.GetMemberState(EOpticalConnAlarmType.AlarmFrequency.ToString());
			// The frequency alarm group follows the same pattern as LOS, using the Frequency alarm
			// from GetAlarm.
			setControlsStates(state,m_lblAlarmAnalysisFrequency,m_tbFrequencySeconds,m_ledCurrentFrequency,m_ledHistoryFrequency);
            if (state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
            {
                IAlarm alarm = statsRx.GetAlarm(EElectricalConnAlarmTypeRx.Frequency);

                m_tbFrequencySeconds.Text = alarm.AlarmedSeconds.ToString();
                m_ledCurrentFrequency.LedState = alarm.CurrentState;
                m_ledHistoryFrequency.LedState = alarm.HistoryState;
            }

            // Update CV Status
			state=statsRx.GetMemberState(EElectricalConnErrorType.ErrorBpv.ToString());
			// CV uses the BPV error member. Its label, LEDs and the three boxes share its state.
			setControlsStates(state,m_lblCv,m_ledCurrentCv,m_ledHistoryCv,m_tbCvCount,m_tbCvRate,m_tbCvSeconds);
			if(state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
			{
                    IError error = statsRx.GetError(EElectricalConnErrorType.ErrorBpv);
                    m_ledCurrentCv.LedState = error.CurrentState;
                    m_ledHistoryCv.LedState = error.HistoryState;
                    m_tbCvSeconds.Text = error.ErroredSeconds.ToString();
                    m_tbCvCount.Text = error.Count.ToString();
                    // The rate uses the exponential receive format, while seconds and count use
                    // plain ToString.
                    m_tbCvRate.Text = error.Rate.ToString(StringManipulations.ExponentialFormatRx);
			}

            // Update Excessive Zeros Status
			state = statsRx.GetMemberState(EElectricalConnErrorType.ErrorExz.ToString());
			// The Excessive Zeros group mirrors the CV group, using the EXZ error member.
			setControlsStates(state,m_lblExcessiveZeros,m_ledCurrentExz,m_ledHistoryExz,m_tbExzCount,m_tbExzRate,m_tbExzSeconds);
			if(state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
			{
                    IError error = statsRx.GetError(EElectricalConnErrorType.ErrorExz);
                    m_ledCurrentExz.LedState = error.CurrentState;
                    m_ledHistoryExz.LedState = error.HistoryState;
                    m_tbExzSeconds.Text = error.ErroredSeconds.ToString();
                    m_tbExzCount.Text = error.Count.ToString();
                    m_tbExzRate.Text = error.Rate.ToString(StringManipulations.ExponentialFormatRx);
            }

            // Input status, power level, amplitude and frequency are looked up by literal member
            // names rather than enum names.
            state = statsRx.GetMemberState("InputStatus");
            // The presence LED is lit only when the status equals InputStatusSignalPresent; every
            // other status turns it off.
            setControlsStates(state, new ISuiControl8100[2] { m_lblInputPresence, m_ledInputPresence });
            if (state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
                m_ledInputPresence.Value = (statsRx.InputStatus == EInputStatus.InputStatusSignalPresent);

            state = statsRx.GetMemberState("PowerLevel");
            setControlsStates(state, new ISuiControl8100[2] { m_lblPowerLevel, m_tbPowerLevel });
            if (state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
            {
				string	sPowerLevel=string.Empty;
				
				// The 16.53 shift applies only while m_isdbDsx is true. For example, a reading of
				// 20.00 is shown from 3.47, passed through the one-digit double format.
				if(m_isdbDsx)
				{
					double	power=statsRx.PowerLevel-16.53;
					sPowerLevel=power.ToString(StringManipulations.DoubleOneSignificantDigitFormat);
				}
				else
				{
					sPowerLevel=statsRx.PowerLevel.ToString(StringManipulations.DoubleOneSignificantDigitFormat);
				}
				
				m_tbPowerLevel.Text = sPowerLevel;
            }

            state = statsRx.GetMemberState("Amplitude");
            // The amplitude uses the two-digit double format, unlike the power level's one-digit
            // format.
            setControlsStates(state, new ISuiControl8100[2] { m_lblAmplitude, m_tbAmplitude });
            if (state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
                m_tbAmplitude.Text = statsRx.Amplitude.ToString(StringManipulations.DoubleTwoSignificantDigitsFormat);


            // Update Frequency Status
            state = statsRx.GetMemberState("Frequency");
            // The Frequency member's state also governs the offset label and box. The offset boxes
            // are therefore refreshed here only when Frequency is Get or Reset.
            setControlsStates(state, new ISuiControl8100[4] { m_lblFrequency, m_tbFrequency, m_lblFrequencyOffset, m_tbFrequencyOffset });
            if (state.Equals(EObjectState.Get) || state.Equals(EObjectState.Reset))
            {
                m_tbFrequency.Text = statsRx.Frequency.ToString();
                updateFrequencyOffset(ref statsRx);
			}

            // Only the state of each max-offset group is applied here. Their values are written by
            // updateFrequencyOffset.
            state = statsRx.GetMemberState("FrequencyPositiveOffset");
            setControlsStates(state, new ISuiControl8100[2] { m_lblMaxPosOffset, m_tbMaxPosOffset });
            EObjectState states = statsRx.GetMemberState("FrequencyNegativeOffset");
            setControlsStates(states, new ISuiControl8100[2] { m_lblMaxNegOffset, m_tbMaxNegOffset });

            // The unit controls follow the positive-offset state only; the negative-offset state
            // held in states plays no part. Null gives Null; Get and Greyed give Greyed; any other
            // state, for example Reset, makes the unit combo editable as Put.
            switch (state)
            {
                case EObjectState.Null:
                    m_lblUnitSelection.ObjectState = EObjectState.Null;
                    m_cbFrequencyOffsetUnit.ObjectState = EObjectState.Null;
                    break;
                case EObjectState.Get:
                case EObjectState.Greyed:
                    m_lblUnitSelection.ObjectState = EObjectState.Greyed;
                    m_cbFrequencyOffsetUnit.ObjectState = EObjectState.Greyed;
                    break;
                default:
                    m_lblUnitSelection.ObjectState = EObjectState.Put;
                    m_cbFrequencyOffsetUnit.ObjectState = EObjectState.Put;
                    break;
            }

        }
		#endregion ********************** setStatsConnRx *****************

		#region ********************** updateFreqOffset *****************
		/// <summary>
		/// Reads the current, max positive and max negative offsets and the nominal frequency. It
		/// then writes all three offset boxes in the selected unit, either raw in Bps or converted
		/// to ppm against the nominal frequency.
		/// </summary>
		private void updateFrequencyOffset(ref IElectricalConnectorStatisticRx statsRx)
		{
			long offset=statsRx.FrequencyOffset;
			long offsetMaxPos=statsRx.FrequencyPositiveOffset;
			long offsetMaxNeg=statsRx.FrequencyNegativeOffset;
			long nominalFrequency=statsRx.NominalFrequency;
			
			FrequencyUnit	eUnit;
			// With no item selected, the stored setting supplies the unit and is selected into the
			// combo, so later calls take the first branch.
			if(m_cbFrequencyOffsetUnit.SelectedEnumValue!=null)
			{
				eUnit=(FrequencyUnit)m_cbFrequencyOffsetUnit.SelectedEnumValue;
			}
			else
			{
				eUnit=(FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;
				m_cbFrequencyOffsetUnit.SelectedEnumValue=eUnit;
			}

			// There is no default branch, so a unit other than Bps or Ppm leaves all three boxes
			// unchanged.
			switch(eUnit)
			{
				case FrequencyUnit.Bps:
					m_tbFrequencyOffset.Text=offset.ToString();
					m_tbMaxPosOffset.Text=offsetMaxPos.ToString();
					m_tbMaxNegOffset.Text=offsetMaxNeg.ToString();
					break;
				case FrequencyUnit.Ppm:
					// All three values use the same nominal frequency for the ppm conversion, so
					// they stay comparable with each other.
					m_tbFrequencyOffset.Text=SuiConversion.ConvertBpsToPpm(offset,nominalFrequency).ToString();
					m_tbMaxPosOffset.Text=SuiConversion.ConvertBpsToPpm(offsetMaxPos,nominalFrequency).ToString();
					m_tbMaxNegOffset.Text=SuiConversion.ConvertBpsToPpm(offsetMaxNeg,nominalFrequency).ToString();
					break;
			}
		}
		#endregion ********************** updateFreqOffset *****************
		#region ********************** m_cbFrequencyOffsetUnit_SelectionChangeCommitted *****************
		/// <summary>
		/// Re-renders the offsets in the newly chosen unit from the current statistics object,
		/// without waiting for the next statistics notification.
		/// </summary>
		private void m_cbFrequencyOffsetUnit_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IElectricalConnectorStatisticRx	statsRx=(IElectricalConnectorStatisticRx)m_electricalConnectorStatisticsRx.InterfaceInstance;
			updateFrequencyOffset(ref statsRx);
		}
        #endregion ********************** m_cbFrequencyOffsetUnit_SelectionChangeCommitted *****************

        #region ********************** m_cbTerminationMode_SelectionChangeCommitted *****************
        /// <summary>
        /// The choice is sent to the instrument only while the termination member is in PutMemory.
        /// In other states the combo shows the user's pick until the next configuration refresh.
        /// </summary>
        private void m_cbTerminationMode_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IElectricalConnectorConfigurationRx	configRx=(IElectricalConnectorConfigurationRx)m_electricalConnectorConfigurationRx.InterfaceInstance;
			try
			{
                if (configRx.GetMemberState(EOpticalConnConfigurationRxOpByte.TerminationMode.ToString()).Equals(EObjectState.PutMemory))
				{
					configRx.TerminationMode=(ETerminationMode)m_cbTerminationMode.SelectedEnumValue;
				}
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// When the COM write fails, refilling and reselecting from the instrument puts the
				// combo back to the value actually held.
				updateConfigurationRx(ref configRx);
			}
		}
		#endregion ********************** m_cbTerminationMode_SelectionChangeCommitted *****************
        #region ********************** m_cbLineCoding_SelectionChangeCommitted *****************
        /// <summary>
        /// Same write-back rule as termination mode, applied to line coding: the value is sent only
        /// in PutMemory and reloaded on COM failure.
        /// </summary>
        private void m_cbLineCoding_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IElectricalConnectorConfigurationRx	configRx=(IElectricalConnectorConfigurationRx)m_electricalConnectorConfigurationRx.InterfaceInstance;
			try
			{
                if (configRx.GetMemberState(EOpticalConnConfigurationRxOpByte.LineCoding.ToString()).Equals(EObjectState.PutMemory))
				{
					configRx.LineCoding=(ELineCoding)m_cbLineCoding.SelectedEnumValue;
				}
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				updateConfigurationRx(ref configRx);
			}
		}
		#endregion ********************** m_cbLineCoding_SelectionChangeCommitted *****************
		#region ********************** LoadStrings *********************
		/// <summary>
		/// General captions come from the protocol translator. Alarm, error and configuration
		/// captions come from the SonetSdh translator. Contextual labels are applied last.
		/// </summary>
		public override void LoadStrings()
		{
			Ralsanex.Kernos.Globalization.Translator	translator=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator;
			Ralsanex.Kernos.Globalization.Translator	translatorSdh=((Application8100)SuiBase.Instance).SonetSdhTranslator;

			//Signal analysis
			m_gbSignalAnalysis.Text = translator.GetString("Protocol.Statistics.SignalAnalysis");
  
			m_lblInputPresence.Text = translator.GetString("Protocol.Statistics.SignalAnalysis.InputPresence");
   
			//Alarm analysis
			m_gbAlarmAnalysis.Text = translator.GetString("Protocol.Statistics.AlarmAnalysis");
          
			m_lblAlarmAnalysisC.Text = translator.GetString("Protocol.Statistics.C"); 
            m_lblAlarmAnalysisH.Text = translator.GetString("Protocol.Statistics.H");
			m_lblAlarmAnalysisSeconds.Text=translator.GetString("Protocol.Statistics.Seconds");

			//Error analysis
			m_gbErrorAnalysis.Text = translator.GetString("Protocol.Statistics.ErrorAnalysis");

			m_lblErrorAnalysisC.Text = translator.GetString("Protocol.Statistics.C");
            m_lblErrorAnalysisH.Text = translator.GetString("Protocol.Statistics.H");
			m_lblErrorAnalysisSeconds.Text=translator.GetString("Protocol.Statistics.Seconds");
			m_lblErrorAnalysisCount.Text=translator.GetString("Protocol.Statistics.Count");
			m_lblErrorAnalysisRate.Text=translator.GetString("Protocol.Common.Rate");
           
			//Traces			
			m_lblAlarmAnalysisLos.Text=translatorSdh.GetString("SonetSdh.Alarms.ElectricalPort.ElectConnAlarmTypeRxLos");
			m_lblAlarmAnalysisFrequency.Text = translatorSdh.GetString("SonetSdh.Alarms.ElectricalPort.ElectConnAlarmTypeRxFrequency");
			m_lblCv.Text=translatorSdh.GetString("SonetSdh.Errors.ElectricalPort.ElectConnErrorTypeCv");
			m_lblExcessiveZeros.Text = translatorSdh.GetString("SonetSdh.Errors.ElectricalPort.ElectConnErrorTypeExz");
 			
			//Frequency Analysis
			m_gbFrequencyAnalysis.Text = translator.GetString("Protocol.Statistics.FrequencyAnalysis");
			
			// Composes "name (unit)" from two lookups, so the frequency label always carries the
			// Bps unit whatever offset unit is selected.
			m_lblFrequency.Text = string.Format("{0} ({1})", translatorSdh.GetString("SonetSdh.OpticalPort.Alarms.OptConnAlarmTypeRxFrequency"), translator.GetString("Protocol.Unit.Bps"));
            m_lblFrequencyOffset.Text = translator.GetString("Protocol.Injection.FrequencyOffset");
			
			m_lblMaxNegOffset.Text=translator.GetString("Protocol.Frequency.MaxNegativeOffset");
			m_lblMaxPosOffset.Text=translator.GetString("Protocol.Frequency.MaxPositiveOffset");

			m_lblUnitSelection.Text=translator.GetString("Protocol.UnitSelection");

			// Composes the amplitude caption as "name (unit)" from two protocol translator
			// lookups.
			m_lblAmplitude.Text = string.Format("{0} ({1})", translator.GetString("Protocol.Statistics.Amplitude"), translator.GetString("Protocol.Unit.Vpp"));   
            		
			//Configuration
			m_gbConfig.Text = translator.GetString("Protocol.Common.Configuration");
            m_lblLineCoding.Text = translatorSdh.GetString("SonetSdh.ClockSync.LineCoding");
			m_lblTerminationMode.Text = translatorSdh.GetString("SonetSdh.ClockSync.TerminationMode");

			// This runs last because it can overwrite the CV label set above. It also replaces the
			// power-level caption, which otherwise keeps its designer text.
			loadContextualStrings();
		}
		#endregion ********************** LoadStrings ***********************

		#region ********************** loadContextualStrings *********************
		/// <summary>
		/// Asks the test configuration for this page's tree node and branches on the node type of
		/// its first active child. That choice sets the power-level unit, the CV label and
		/// m_isdbDsx.
		/// </summary>
		private void loadContextualStrings()
		{
			Ralsanex.Kernos.Globalization.Translator	translator=Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator;
			Ralsanex.Kernos.Globalization.Translator	translatorSdh=((Application8100)SuiBase.Instance).SonetSdhTranslator;

			try
			{
				InstrumentInterface	configuration=InstrumentInterface.Request(
					((Application8100)SuiBase.Instance).InstrumentInstance,
					ObjectPaths.Test1WithSlash+"Configuration",
					false);			
				// The node is looked up by the same PagePath used for this page's instrument
				// interfaces.
				ITestTreeNodeConfiguration	node=((ITestConfiguration)configuration.InterfaceInstance).GetTestTreeNode(PageInfo.PagePath);
				ITestTreeNodeConfigurationList	childs=node.ActiveChildren;
				try
				{
					if(childs[0]!=null)
					{
						ITestTreeNodeConfiguration	child=(ITestTreeNodeConfiguration)childs[0];
						if(child!=null)
						{
							// Isdb gets dBdsx, the Dsn CV label and the flag set. IsdbMux gets dBm
							// and the Dsn CV label. G703PCMMux and the three PDH types get dBm and
							// the standard CV label. Any other type gets dBm and keeps the CV
							// label from LoadStrings.
							switch(child.NodeInformation.NodeType)
							{
								case ETestTreeNodeType.EElectricalGenericPathOverlookIsdb:
									m_lblPowerLevel.Text = string.Format("{0} ({1})", translator.GetString("Protocol.Statistics.SignalAnalysis.PowerLevel"), translator.GetString("Protocol.Unit.dBdsx"));
									m_isdbDsx=true;
									m_lblCv.Text=translatorSdh.GetString("SonetSdh.Errors.ElectricalPort.Dsn.ElectConnErrorTypeCv");
									break;
								case ETestTreeNodeType.EElectricalGenericPathOverlookIsdbMux:
									m_isdbDsx=false;
									m_lblPowerLevel.Text = string.Format("{0} ({1})", translator.GetString("Protocol.Statistics.SignalAnalysis.PowerLevel"), translator.GetString("Protocol.Unit.dBm"));
									m_lblCv.Text=translatorSdh.GetString("SonetSdh.Errors.ElectricalPort.Dsn.ElectConnErrorTypeCv");
									break;
								case ETestTreeNodeType.EElectricalGenericPathOverlookG703PCMMux:
									m_isdbDsx=false;
									m_lblPowerLevel.Text = string.Format("{0} ({1})", translator.GetString("Protocol.Statistics.SignalAnalysis.PowerLevel"), translator.GetString("Protocol.Unit.dBm"));
									m_lblCv.Text=translatorSdh.GetString("SonetSdh.Errors.ElectricalPort.ElectConnErrorTypeCv");
									break;
								case ETestTreeNodeType.EElectricalGenericPathOverlookPdh:
								case ETestTreeNodeType.EElectricalGenericPathOverlookPdhMux:
								case ETestTreeNodeType.EElectricalGenericPathOverlookPdhMuxNf:
									m_lblCv.Text=translatorSdh.GetString("SonetSdh.Errors.ElectricalPort.ElectConnErrorTypeCv");
									m_isdbDsx=false;
									m_lblPowerLevel.Text = string.Format("{0} ({1})", translator.GetString("Protocol.Statistics.SignalAnalysis.PowerLevel"), translator.GetString("Protocol.Unit.dBm"));
									break;
								default:
									m_isdbDsx=false;
									m_lblPowerLevel.Text = string.Format("{0} ({1})", translator.GetString("Protocol.Statistics.SignalAnalysis.PowerLevel"), translator.GetString("Protocol.Unit.dBm"));
									break;
							}
						}
					}
				}
				finally
				{
					// The finally block releases the configuration interface even when walking the
					// tree throws.
					InstrumentInterface.Release(configuration);
				}
			}
			catch(System.Runtime.InteropServices.COMException)
			{
			}
		}
		#endregion ********************** loadContextualStrings ***********************
		#endregion ********************** METHODS *******************
	}
}
