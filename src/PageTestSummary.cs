/*
 * Shows a test's start time, clock-sync LOC alarm, configuration and preferences, and writes the
 * user's edits back to the instrument. Page_Load requests three instrument objects (statistic,
 * configuration, preferences) under the page's path, subscribes to their change notifications and
 * to the time display options event, then fills every control once. After that, each notification
 * re-runs the matching update method: for configuration and preferences it first rebuilds the
 * combo box item lists, then sets values and enabled/visible states. User edits are assigned
 * straight to the instrument object, and a COMException makes the page reread that object so the
 * controls show the instrument's values again. Dispose unsubscribes from all four event sources
 * and releases the three requested objects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Test summary page built on PageBase8100; all instrument data comes through the
	/// InstrumentInterface fields below, which stay null until Page_Load runs.
	/// </summary>
	public class PageTestSummary : PageBase8100
	{
		#region UI Controls and related objects
		private SuiGroupBox8100 m_gbAlarmAnalysis;
		private SuiLabel8100 m_lblAlarmAnalysisSeconds;
		private SuiLabel8100 m_lblAlarmAnalysisC;
		private SuiLabel8100 m_lblAlarmAnalysisH;
		private SuiLabel8100 m_lblLoc;
		private SuiLed8100 m_ledCurrentLoc;
		private SuiLed8100 m_ledHistoryLoc;
		private SuiGroupBox8100 m_gbTestStatus;
		private SuiLabel8100 m_lblStartTime;
		private SuiLabel8100 m_lblTime;
		private SuiGroupBox8100 m_gbTestConfiguration;
		private SuiLabel8100 m_lblTestName;
		private SuiComboBox8100 m_cbClockMode;
		private SuiInputTextBox8100 m_tbTestName;
		private SuiLabel8100 m_lblClockMode;
		private SuiLabel8100 m_lblTestMode;
		private SuiComboBox8100 m_cbTestMode;
		private SuiInputTextBox8100 m_tbTestDescription;
		private SuiLabel8100 m_lblTestDescription;
		private SuiGroupBox8100 m_gbTestPreferences;
		private XSeparator m_lblSts1FixedStuffColumn;
		private SuiCheckBox8100 m_chkBulkFilledOverrideEnable;
		private XSeparator m_lblBackgroundTraffic;
		private SuiLabel8100 m_lblSonetSdhHop;
		private SuiComboBox8100 m_cbSonetSdhHop;
		private SuiComboBox8100 m_cbSonetSdhLop;
		private SuiLabel8100 m_lblSonetSdhLop;
		private SuiComboBox8100 m_cbDsnPdh;
		private SuiLabel8100 m_lblDsnPdh; 
		private SuiTextBox8100 m_tbLocSeconds;
		#endregion
		
		/// <summary>
		/// Handle to the statistic object (start time and LOC alarm); requested in Page_Load and
		/// released in Dispose.
		/// </summary>
		private InstrumentInterface m_testStatistic;
		/// <summary>
		/// Handle to the preferences object behind the background traffic combos and the stuff
		/// column checkbox.
		/// </summary>
		private InstrumentInterface m_testPreferences;
		/// <summary>
		/// Handle to the configuration object; setTestConfigurationVirtualKeyboards reads its
		/// TestName and TestDescription limits, so it must be set before that call.
		/// </summary>
		private InstrumentInterface m_testConfiguration;
		/// <summary>
		/// Shared preferences object taken from SuiBase.Instance; updateTestStartTime reads its
		/// time zone and formatter, so it must be set before any start time is shown.
		/// </summary>
		private SuiPreferencesBase m_suiPreferences;

		/// <summary>
		/// Builds the controls only; nothing is connected to the instrument until Page_Load.
		/// </summary>
		public PageTestSummary(TopFolder topFolderInstance, uint PagePosIndex) 
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Creates and lays out four group boxes (status, configuration, preferences, alarm
		/// analysis). The texts set here are defaults that LoadStrings replaces with translations.
		/// The combo handlers are attached to SelectionChangeCommitted, the WinForms event for a
		/// change committed by the user, and the checkbox handler to Click.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbAlarmAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbLocSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblLoc = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledCurrentLoc = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryLoc = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_lblAlarmAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblAlarmAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbTestStatus = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_lblTime = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblStartTime = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbTestConfiguration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbTestDescription = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_lblTestDescription = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblTestMode = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbTestMode = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblClockMode = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbTestName = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_cbClockMode = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblTestName = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbTestPreferences = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_cbDsnPdh = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblDsnPdh = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSonetSdhLop = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblSonetSdhLop = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_cbSonetSdhHop = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblSonetSdhHop = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblBackgroundTraffic = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_chkBulkFilledOverrideEnable = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiCheckBox8100();
			this.m_lblSts1FixedStuffColumn = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_gbAlarmAnalysis.SuspendLayout();
			this.m_gbTestStatus.SuspendLayout();
			this.m_gbTestConfiguration.SuspendLayout();
			this.m_gbTestPreferences.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 5;
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			this.m_SepTitle.TabIndex = 0;
			// 
			// m_gbAlarmAnalysis
			// 
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLocSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblLoc);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLoc);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLoc);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
			this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(8, 336);
			this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
			this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(227, 60);
			this.m_gbAlarmAnalysis.TabIndex = 3;
			this.m_gbAlarmAnalysis.TabStop = false;
			this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
			// 
			// m_tbLocSeconds
			// 
			this.m_tbLocSeconds.Location = new System.Drawing.Point(136, 28);
			this.m_tbLocSeconds.Name = "m_tbLocSeconds";
			this.m_tbLocSeconds.ReadOnly = true;
			this.m_tbLocSeconds.Size = new System.Drawing.Size(80, 21);
			this.m_tbLocSeconds.TabIndex = 6;
			this.m_tbLocSeconds.TabStop = false;
			this.m_tbLocSeconds.Text = "";
			// 
			// m_lblAlarmAnalysisSeconds
			// 
			this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(136, 12);
			this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
			this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblAlarmAnalysisSeconds.TabIndex = 5;
			this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
			// 
			// m_lblLoc
			// 
			this.m_lblLoc.Location = new System.Drawing.Point(52, 32);
			this.m_lblLoc.Name = "m_lblLoc";
			this.m_lblLoc.Size = new System.Drawing.Size(76, 16);
			this.m_lblLoc.TabIndex = 4;
			this.m_lblLoc.Text = "LOC";
			// 
			// m_ledCurrentLoc
			// 
			this.m_ledCurrentLoc.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLoc.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLoc.LedShape = XLedShape.Round;
			this.m_ledCurrentLoc.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledCurrentLoc.Location = new System.Drawing.Point(32, 32);
			this.m_ledCurrentLoc.Name = "m_ledCurrentLoc";
			this.m_ledCurrentLoc.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentLoc.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLoc.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLoc.TabIndex = 3;
			// 
			// m_ledHistoryLoc
			// 
			this.m_ledHistoryLoc.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryLoc.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryLoc.LedShape = XLedShape.Round;
			this.m_ledHistoryLoc.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Off;
			this.m_ledHistoryLoc.Location = new System.Drawing.Point(12, 32);
			this.m_ledHistoryLoc.Name = "m_ledHistoryLoc";
			this.m_ledHistoryLoc.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryLoc.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryLoc.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryLoc.TabIndex = 1;
			// 
			// m_lblAlarmAnalysisC
			// 
			this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 16);
			this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
			this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
			this.m_lblAlarmAnalysisC.TabIndex = 2;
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
			// m_gbTestStatus
			// 
			this.m_gbTestStatus.Controls.Add(this.m_lblTime);
			this.m_gbTestStatus.Controls.Add(this.m_lblStartTime);
			this.m_gbTestStatus.Location = new System.Drawing.Point(4, 20);
			this.m_gbTestStatus.Name = "m_gbTestStatus";
			this.m_gbTestStatus.Size = new System.Drawing.Size(232, 44);
			this.m_gbTestStatus.TabIndex = 1;
			this.m_gbTestStatus.TabStop = false;
			this.m_gbTestStatus.Text = "Test Status";
			// 
			// m_lblTime
			// 
			this.m_lblTime.Location = new System.Drawing.Point(72, 20);
			this.m_lblTime.Name = "m_lblTime";
			this.m_lblTime.Size = new System.Drawing.Size(137, 16);
			this.m_lblTime.TabIndex = 1;
			this.m_lblTime.Text = "--";
			// 
			// m_lblStartTime
			// 
			this.m_lblStartTime.Location = new System.Drawing.Point(12, 20);
			this.m_lblStartTime.Name = "m_lblStartTime";
			this.m_lblStartTime.Size = new System.Drawing.Size(60, 16);
			this.m_lblStartTime.TabIndex = 0;
			this.m_lblStartTime.Text = "Start Time:";
			// 
			// m_gbTestConfiguration
			// 
			this.m_gbTestConfiguration.Controls.Add(this.m_tbTestDescription);
			this.m_gbTestConfiguration.Controls.Add(this.m_lblTestDescription);
			this.m_gbTestConfiguration.Controls.Add(this.m_lblTestMode);
			this.m_gbTestConfiguration.Controls.Add(this.m_cbTestMode);
			this.m_gbTestConfiguration.Controls.Add(this.m_lblClockMode);
			this.m_gbTestConfiguration.Controls.Add(this.m_tbTestName);
			this.m_gbTestConfiguration.Controls.Add(this.m_cbClockMode);
			this.m_gbTestConfiguration.Controls.Add(this.m_lblTestName);
			this.m_gbTestConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_gbTestConfiguration.Location = new System.Drawing.Point(4, 68);
			this.m_gbTestConfiguration.Name = "m_gbTestConfiguration";
			this.m_gbTestConfiguration.Size = new System.Drawing.Size(232, 264);
			this.m_gbTestConfiguration.TabIndex = 2;
			this.m_gbTestConfiguration.TabStop = false;
			this.m_gbTestConfiguration.Text = "Configuration";
			// 
			// m_tbTestDescription
			// 
			this.m_tbTestDescription.Location = new System.Drawing.Point(12, 164);
			this.m_tbTestDescription.Multiline = true;
			this.m_tbTestDescription.Name = "m_tbTestDescription";
			this.m_tbTestDescription.Size = new System.Drawing.Size(212, 92);
			this.m_tbTestDescription.TabIndex = 7;
			this.m_tbTestDescription.Text = "";
			// 
			// m_lblTestDescription
			// 
			this.m_lblTestDescription.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblTestDescription.Location = new System.Drawing.Point(12, 148);
			this.m_lblTestDescription.Name = "m_lblTestDescription";
			this.m_lblTestDescription.Size = new System.Drawing.Size(132, 16);
			this.m_lblTestDescription.TabIndex = 6;
			this.m_lblTestDescription.Text = "Test Description";
			// 
			// m_lblTestMode
			// 
			this.m_lblTestMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblTestMode.Location = new System.Drawing.Point(12, 104);
			this.m_lblTestMode.Name = "m_lblTestMode";
			this.m_lblTestMode.Size = new System.Drawing.Size(132, 16);
			this.m_lblTestMode.TabIndex = 4;
			this.m_lblTestMode.Text = "Test Mode";
			// 
			// m_cbTestMode
			// 
			this.m_cbTestMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbTestMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbTestMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_cbTestMode.IntegralHeight = false;
			this.m_cbTestMode.ItemHeight = 15;
			this.m_cbTestMode.ListItemHeight = 28;
			this.m_cbTestMode.Location = new System.Drawing.Point(12, 120);
			this.m_cbTestMode.Name = "m_cbTestMode";
			this.m_cbTestMode.SelectedIndexNoEvent = -1;
			this.m_cbTestMode.SettingElement = null;
			this.m_cbTestMode.Size = new System.Drawing.Size(144, 21);
			this.m_cbTestMode.TabIndex = 5;
			this.m_cbTestMode.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbTestMode.SelectionChangeCommitted += new EventHandler(m_cbTestMode_SelectionChangeCommitted);
			// 
			// m_lblClockMode
			// 
			this.m_lblClockMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblClockMode.Location = new System.Drawing.Point(12, 60);
			this.m_lblClockMode.Name = "m_lblClockMode";
			this.m_lblClockMode.Size = new System.Drawing.Size(132, 16);
			this.m_lblClockMode.TabIndex = 2;
			this.m_lblClockMode.Text = "Clock Mode";
			// 
			// m_tbTestName
			// 
			this.m_tbTestName.Location = new System.Drawing.Point(12, 32);
			this.m_tbTestName.Name = "m_tbTestName";
			this.m_tbTestName.Size = new System.Drawing.Size(144, 21);
			this.m_tbTestName.TabIndex = 1;
			this.m_tbTestName.Text = "";
			// 
			// m_cbClockMode
			// 
			this.m_cbClockMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbClockMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbClockMode.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_cbClockMode.IntegralHeight = false;
			this.m_cbClockMode.ItemHeight = 15;
			this.m_cbClockMode.ListItemHeight = 28;
			this.m_cbClockMode.Location = new System.Drawing.Point(12, 76);
			this.m_cbClockMode.Name = "m_cbClockMode";
			this.m_cbClockMode.SelectedIndexNoEvent = -1;
			this.m_cbClockMode.SettingElement = null;
			this.m_cbClockMode.Size = new System.Drawing.Size(144, 21);
			this.m_cbClockMode.TabIndex = 3;
			this.m_cbClockMode.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbClockMode.SelectionChangeCommitted += new EventHandler(m_cbClockMode_SelectionChangeCommitted);
			// 
			// m_lblTestName
			// 
			this.m_lblTestName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblTestName.Location = new System.Drawing.Point(12, 16);
			this.m_lblTestName.Name = "m_lblTestName";
			this.m_lblTestName.Size = new System.Drawing.Size(132, 16);
			this.m_lblTestName.TabIndex = 0;
			this.m_lblTestName.Text = "Test Name";
			// 
			// m_gbTestPreferences
			// 
			this.m_gbTestPreferences.Controls.Add(this.m_cbDsnPdh);
			this.m_gbTestPreferences.Controls.Add(this.m_lblDsnPdh);
			this.m_gbTestPreferences.Controls.Add(this.m_cbSonetSdhLop);
			this.m_gbTestPreferences.Controls.Add(this.m_lblSonetSdhLop);
			this.m_gbTestPreferences.Controls.Add(this.m_cbSonetSdhHop);
			this.m_gbTestPreferences.Controls.Add(this.m_lblSonetSdhHop);
			this.m_gbTestPreferences.Controls.Add(this.m_lblBackgroundTraffic);
			this.m_gbTestPreferences.Controls.Add(this.m_chkBulkFilledOverrideEnable);
			this.m_gbTestPreferences.Controls.Add(this.m_lblSts1FixedStuffColumn);
			this.m_gbTestPreferences.Location = new System.Drawing.Point(240, 20);
			this.m_gbTestPreferences.Name = "m_gbTestPreferences";
			this.m_gbTestPreferences.Size = new System.Drawing.Size(184, 220);
			this.m_gbTestPreferences.TabIndex = 4;
			this.m_gbTestPreferences.TabStop = false;
			this.m_gbTestPreferences.Text = "Test Preferences";
			// 
			// m_cbDsnPdh
			// 
			this.m_cbDsnPdh.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbDsnPdh.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbDsnPdh.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_cbDsnPdh.IntegralHeight = false;
			this.m_cbDsnPdh.ItemHeight = 15;
			this.m_cbDsnPdh.ListItemHeight = 28;
			this.m_cbDsnPdh.Location = new System.Drawing.Point(16, 188);
			this.m_cbDsnPdh.Name = "m_cbDsnPdh";
			this.m_cbDsnPdh.SelectedIndexNoEvent = -1;
			this.m_cbDsnPdh.SettingElement = null;
			this.m_cbDsnPdh.Size = new System.Drawing.Size(160, 21);
			this.m_cbDsnPdh.TabIndex = 8;
			this.m_cbDsnPdh.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbDsnPdh.SelectionChangeCommitted += new EventHandler(m_cbDsnPdh_SelectionChangeCommitted);
			// 
			// m_lblDsnPdh
			// 
			this.m_lblDsnPdh.Location = new System.Drawing.Point(16, 172);
			this.m_lblDsnPdh.Name = "m_lblDsnPdh";
			this.m_lblDsnPdh.Size = new System.Drawing.Size(144, 16);
			this.m_lblDsnPdh.TabIndex = 7;
			this.m_lblDsnPdh.Text = "DSn/PDH";
			// 
			// m_cbSonetSdhLop
			// 
			this.m_cbSonetSdhLop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbSonetSdhLop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSonetSdhLop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_cbSonetSdhLop.IntegralHeight = false;
			this.m_cbSonetSdhLop.ItemHeight = 15;
			this.m_cbSonetSdhLop.ListItemHeight = 28;
			this.m_cbSonetSdhLop.Location = new System.Drawing.Point(16, 144);
			this.m_cbSonetSdhLop.Name = "m_cbSonetSdhLop";
			this.m_cbSonetSdhLop.SelectedIndexNoEvent = -1;
			this.m_cbSonetSdhLop.SettingElement = null;
			this.m_cbSonetSdhLop.Size = new System.Drawing.Size(160, 21);
			this.m_cbSonetSdhLop.TabIndex = 6;
			this.m_cbSonetSdhLop.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSonetSdhLop.SelectionChangeCommitted += new EventHandler(m_cbSonetSdhLop_SelectionChangeCommitted);
			// 
			// m_lblSonetSdhLop
			// 
			this.m_lblSonetSdhLop.Location = new System.Drawing.Point(16, 128);
			this.m_lblSonetSdhLop.Name = "m_lblSonetSdhLop";
			this.m_lblSonetSdhLop.Size = new System.Drawing.Size(144, 16);
			this.m_lblSonetSdhLop.TabIndex = 5;
			this.m_lblSonetSdhLop.Text = "SONET/SDH LOP";
			// 
			// m_cbSonetSdhHop
			// 
			this.m_cbSonetSdhHop.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbSonetSdhHop.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSonetSdhHop.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_cbSonetSdhHop.IntegralHeight = false;
			this.m_cbSonetSdhHop.ItemHeight = 15;
			this.m_cbSonetSdhHop.ListItemHeight = 28;
			this.m_cbSonetSdhHop.Location = new System.Drawing.Point(16, 100);
			this.m_cbSonetSdhHop.Name = "m_cbSonetSdhHop";
			this.m_cbSonetSdhHop.SelectedIndexNoEvent = -1;
			this.m_cbSonetSdhHop.SettingElement = null;
			this.m_cbSonetSdhHop.Size = new System.Drawing.Size(160, 21);
			this.m_cbSonetSdhHop.TabIndex = 4;
			this.m_cbSonetSdhHop.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSonetSdhHop.SelectionChangeCommitted += new EventHandler(m_cbSonetSdhHop_SelectionChangeCommitted);
			// 
			// m_lblSonetSdhHop
			// 
			this.m_lblSonetSdhHop.Location = new System.Drawing.Point(16, 84);
			this.m_lblSonetSdhHop.Name = "m_lblSonetSdhHop";
			this.m_lblSonetSdhHop.Size = new System.Drawing.Size(144, 16);
			this.m_lblSonetSdhHop.TabIndex = 3;
			this.m_lblSonetSdhHop.Text = "SONET/SDH HOP";
			// 
			// m_lblBackgroundTraffic
			// 
			this.m_lblBackgroundTraffic.Location = new System.Drawing.Point(12, 68);
			this.m_lblBackgroundTraffic.Name = "m_lblBackgroundTraffic";
			this.m_lblBackgroundTraffic.Size = new System.Drawing.Size(164, 16);
			this.m_lblBackgroundTraffic.TabIndex = 2;
			this.m_lblBackgroundTraffic.Text = "Background Traffic";
			// 
			// m_chkBulkFilledOverrideEnable
			// 
			this.m_chkBulkFilledOverrideEnable.Location = new System.Drawing.Point(16, 32);
			this.m_chkBulkFilledOverrideEnable.Name = "m_chkBulkFilledOverrideEnable";
			this.m_chkBulkFilledOverrideEnable.SettingElement = null;
			this.m_chkBulkFilledOverrideEnable.Size = new System.Drawing.Size(160, 32);
			this.m_chkBulkFilledOverrideEnable.TabIndex = 1;
			this.m_chkBulkFilledOverrideEnable.Text = "Enable Bulk Filled Override";
			this.m_chkBulkFilledOverrideEnable.Click += new EventHandler(m_chkBulkFilledOverrideEnable_Click);
			// 
			// m_lblSts1FixedStuffColumn
			// 
			this.m_lblSts1FixedStuffColumn.Location = new System.Drawing.Point(12, 20);
			this.m_lblSts1FixedStuffColumn.Name = "m_lblSts1FixedStuffColumn";
			this.m_lblSts1FixedStuffColumn.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_lblSts1FixedStuffColumn.Size = new System.Drawing.Size(164, 16);
			this.m_lblSts1FixedStuffColumn.TabIndex = 0;
			this.m_lblSts1FixedStuffColumn.Text = "STS-1 Fixed Stuff Columns";
			// 
			// PageTestSummary
			// 
			this.Controls.Add(this.m_gbTestPreferences);
			this.Controls.Add(this.m_gbTestConfiguration);
			this.Controls.Add(this.m_gbTestStatus);
			this.Controls.Add(this.m_gbAlarmAnalysis);
			this.Name = "PageTestSummary";
			this.Size = new System.Drawing.Size(782, 498);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
			this.Controls.SetChildIndex(this.m_gbTestStatus, 0);
			this.Controls.SetChildIndex(this.m_gbTestConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbTestPreferences, 0);
			this.m_gbAlarmAnalysis.ResumeLayout(false);
			this.m_gbTestStatus.ResumeLayout(false);
			this.m_gbTestConfiguration.ResumeLayout(false);
			this.m_gbTestPreferences.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Base load runs first, then the three instrument objects are requested and subscribed
		/// before anything reads them.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// The member name is appended directly to PagePath, so PagePath has to end in whatever
			// separator the instrument's paths use.
			m_testPreferences = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, 
				base.PageInfo.PagePath + @"Preferences");
			m_testPreferences.NotifyObjectChanged += 
				new EventHandler(m_testPreferences_NotifyObjectChanged);
			
			m_testStatistic = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, 
				base.PageInfo.PagePath + @"Statistic");
			m_testStatistic.NotifyObjectChanged += 
				new EventHandler(m_testStatistic_NotifyObjectChanged);

			m_testConfiguration = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, 
				base.PageInfo.PagePath + @"Configuration");
			m_testConfiguration.NotifyObjectChanged += 
				new EventHandler(m_testConfiguration_NotifyObjectChanged);

			// Reads min/max limits through m_testConfiguration, so it must stay after the request
			// above or it would dereference null.
			setTestConfigurationVirtualKeyboards();

			// Set before the initial updates because setTestStatistic calls updateTestStartTime,
			// which reads m_suiPreferences.
			m_suiPreferences = SuiBase.Instance.SuiPreferencesInstance;
			m_suiPreferences.TimeDisplayOptionsChanged += 
				new TimeDisplayOptionsEventHandler(m_suiPreferences_TimeDisplayOptionsChanged);

			// Initial fill of all three groups; from here on only the notification handlers
			// refresh the page.
			updateTestStatistic((ITestStatistic)m_testStatistic.InterfaceInstance);
			updateTestConfiguration((ITestConfiguration)m_testConfiguration.InterfaceInstance);
			updateTestPreferences((ITestPreferences)m_testPreferences.InterfaceInstance);
		}

		/// <summary>
		/// Each handle is checked for null because Dispose can run when Page_Load never did.
		/// Removing a new delegate works because delegates compare equal by target and method.
		/// Unsubscribing before Release keeps a late notification from reaching a released object.
		/// m_suiPreferences is only unsubscribed, not released, since it was taken from
		/// SuiBase.Instance rather than requested.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (m_testPreferences != null)
			{
				m_testPreferences.NotifyObjectChanged -= 
					new EventHandler(m_testPreferences_NotifyObjectChanged);
				InstrumentInterface.Release(m_testPreferences);
			}
			if (m_testStatistic != null)
			{
				m_testStatistic.NotifyObjectChanged -= 
					new EventHandler(m_testStatistic_NotifyObjectChanged);
				InstrumentInterface.Release(m_testStatistic);
			}
			if (m_testConfiguration != null)
			{
				m_testConfiguration.NotifyObjectChanged -= 
					new EventHandler(m_testConfiguration_NotifyObjectChanged);
				InstrumentInterface.Release(m_testConfiguration);
			}
			if (m_suiPreferences != null)
			{
				m_suiPreferences.TimeDisplayOptionsChanged -= 
					new TimeDisplayOptionsEventHandler(m_suiPreferences_TimeDisplayOptionsChanged);
			}

			base.Dispose (disposing);
		}

		/// <summary>
		/// Rebuilds the clock mode and test mode item lists from what the instrument currently
		/// offers, each tied to its enum type and a translator key prefix for the item texts.
		/// </summary>
		private void loadTestConfiguration (ITestConfiguration testConfig)
		{
			IClockModeList clockModeList = testConfig.GetAvailableClockModes();
			m_cbClockMode.FillFromList(clockModeList, typeof(EClockMode), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.ClockMode");

			ITestModeList testModeList = testConfig.GetAvailableTestModes();
			m_cbTestMode.FillFromList(testModeList, typeof(ETestMode), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.TestMode");
		}

		/// <summary>
		/// The HOP and LOP combos share the same enum and key prefix but are filled from separate
		/// available lists, so they can offer different items.
		/// </summary>
		private void loadTestPreferences (ITestPreferences testPreferences)
		{
			IPdhBackgroundList pdhBkgrndList = testPreferences.GetAvailablePdhBackground();
			m_cbDsnPdh.FillFromList (pdhBkgrndList, typeof(EPdhBackgrounds), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Background.Pdh");

			ISdhBackgroundList sdhHopBkgrndList = testPreferences.GetAvailableSdhHopBackground();
			m_cbSonetSdhHop.FillFromList (sdhHopBkgrndList, typeof(ESdhBackgrounds), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Background.Sdh");

			ISdhBackgroundList sdhLopBkgrndList = testPreferences.GetAvailableSdhLopBackground();
			m_cbSonetSdhLop.FillFromList (sdhLopBkgrndList, typeof(ESdhBackgrounds), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Background.Sdh");
		}

		/// <summary>
		/// Shows the start time, or "--:--:--" when the instrument reports StartTime as
		/// NotAvailable, then the LOC alarm LEDs and alarmed seconds.
		/// </summary>
		private void setTestStatistic (ITestStatistic testStat)
		{
			// Set the state for the StartTime controls
			EObjectState stateStartTime = testStat.GetMemberState("StartTime");
			setControlsStates (stateStartTime, m_lblStartTime, m_lblTime);
			if (stateStartTime.Equals(EObjectState.NotAvailable))
 			{
				m_lblTime.Text = "--:--:--";
			}
			else
			{
				// Casts to the concrete TestStatistic type to read StartTime, so the interface
				// instance must be a TestStatistic.
				updateTestStartTime (((TestStatistic)testStat).StartTime);
			}

			// Get the alarm and update the LOC LED's and seconds with the current and history values
			IAlarm alarm = testStat.GetAlarm(ETestAlarms.ClockSyncLOC);
			// Current state drives the C LED and history state the H LED, matching the column
			// labels placed above them.
			m_ledCurrentLoc.LedState = alarm.CurrentState;
			m_ledHistoryLoc.LedState = alarm.HistoryState;
			// Seconds are shown as a plain integer string, e.g. 12 becomes "12".
			m_tbLocSeconds.Text = alarm.AlarmedSeconds.ToString();

			// Also, get the availability of the AlarmLoc alarm, and hide/disable controls where needed.
			EObjectState stateAlarmLoc = testStat.GetMemberState("AlarmLoc");
			// Values are written before the state is applied, so the controls hold current data
			// even while hidden or disabled.
			setControlsStates (stateAlarmLoc, m_ledCurrentLoc, m_ledHistoryLoc, m_tbLocSeconds, m_lblLoc);
		}

		/// <summary>
		/// Writes current values first, then gives each label and its input the state the
		/// instrument reports for that member.
		/// </summary>
		private void setTestConfiguration (ITestConfiguration testConfig)
		{
			// Load controls with latest values
			m_tbTestName.Text = testConfig.TestName;
			// The value has to be one of the items loaded by loadTestConfiguration, which is why
			// updateTestConfiguration loads the lists before calling this.
			m_cbClockMode.SelectedEnumValue = testConfig.ClockMode;
			m_cbTestMode.SelectedEnumValue = testConfig.TestMode;
			m_tbTestDescription.Text = testConfig.TestDescription;

			// Set all the states for the configuration controls
			EObjectState stateTestName = testConfig.GetMemberState ("TestName");
			setControlsStates (stateTestName, m_lblTestName, m_tbTestName);

			EObjectState stateClockMode = testConfig.GetMemberState ("ClockMode");
			setControlsStates (stateClockMode, m_lblClockMode, m_cbClockMode);

			EObjectState stateTestMode = testConfig.GetMemberState ("TestMode");
			setControlsStates (stateTestMode, m_lblTestMode, m_cbTestMode);

			EObjectState stateTestDescription = testConfig.GetMemberState ("TestDescription");
			setControlsStates (stateTestDescription, m_lblTestDescription, m_tbTestDescription);
		}

		/// <summary>
		/// Same pattern as setTestConfiguration; the checkbox gets its state alone because its
		/// heading is a separator that is not passed.
		/// </summary>
		private void setTestPreferences (ITestPreferences testPrefs)
		{
			// Load controls with latest values
			m_chkBulkFilledOverrideEnable.Checked = testPrefs.Sts1StuffColumnStatus;
			m_cbDsnPdh.SelectedEnumValue = testPrefs.PdhBackground;
			m_cbSonetSdhHop.SelectedEnumValue = testPrefs.SdhHopBackground;
			m_cbSonetSdhLop.SelectedEnumValue = testPrefs.SdhLopBackground;


			// Set all the states for the preferences controls
			EObjectState enableBulkFilled = testPrefs.GetMemberState ("Sts1StuffColumnStatus");
			setControlsStates (enableBulkFilled, m_chkBulkFilledOverrideEnable);

			EObjectState stateDsnPdh = testPrefs.GetMemberState ("PdhBackground");
			setControlsStates (stateDsnPdh, m_lblDsnPdh, m_cbDsnPdh);

			EObjectState stateBackgroundHop = testPrefs.GetMemberState ("SdhHopBackground");
			setControlsStates (stateBackgroundHop, m_lblSonetSdhHop, m_cbSonetSdhHop);
			
			EObjectState stateBackgroundLop = testPrefs.GetMemberState ("SdhLopBackground");
			setControlsStates (stateBackgroundLop, m_lblSonetSdhLop, m_cbSonetSdhLop);
		}

		/// <summary>
		/// Statistics have no item lists to rebuild, so only values and states are refreshed.
		/// </summary>
		private void updateTestStatistic (ITestStatistic testStat)
		{
			setTestStatistic (testStat);
		}
		/// <summary>
		/// Lists are reloaded on every change so the available modes follow the instrument before
		/// the selected value is set.
		/// </summary>
		private void updateTestConfiguration (ITestConfiguration testConfig)
		{
			loadTestConfiguration (testConfig);
			setTestConfiguration (testConfig);
		}
		/// <summary>
		/// Lists are reloaded on every change so the available backgrounds follow the instrument
		/// before the selected values are set.
		/// </summary>
		private void updateTestPreferences (ITestPreferences testPrefs)
		{
			loadTestPreferences (testPrefs);
			setTestPreferences (testPrefs);
		}
		
		/// <summary>
		/// Reformats the start time when the time zone or format preference changes; the IsDisposed
		/// check and the empty catch let events that arrive after the page closes do nothing.
		/// </summary>
		private void m_suiPreferences_TimeDisplayOptionsChanged(object sender, TimeDisplayOptionsEventArgs ea)
		{
			try
			{
				if (!this.IsDisposed)
				{
					updateTestStartTime(((TestStatistic)m_testStatistic.InterfaceInstance).StartTime);
				}
			}
			catch (NullReferenceException)
			{} // this form has been closed.
		}

		/// <summary>
		/// Refreshes the statistic group on each instrument notification, ignoring events that
		/// arrive after the page has been disposed.
		/// </summary>
		private void m_testStatistic_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
				{
					updateTestStatistic((ITestStatistic)m_testStatistic.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{} // this form has been closed.
		}

		/// <summary>
		/// Refreshes configuration lists, values and states on each notification, with the same
		/// guard against a closed page.
		/// </summary>
		private void m_testConfiguration_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
				{
					updateTestConfiguration((ITestConfiguration)m_testConfiguration.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{} // this form has been closed.
		}

		/// <summary>
		/// Refreshes preference lists, values and states on each notification, with the same guard
		/// against a closed page.
		/// </summary>
		private void m_testPreferences_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
				{
					updateTestPreferences((ITestPreferences)m_testPreferences.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{} // this form has been closed.
		}

		/// <summary>
		/// The input is treated as UTC and converted only when the preference is Local; otherwise
		/// it is formatted unchanged. For example, 12:00 UTC on a machine at UTC+2 displays as
		/// 14:00 in Local mode and as 12:00 otherwise.
		/// </summary>
		private void updateTestStartTime(DateTime dateTimeUtc)
		{
			if (m_suiPreferences.Timezone == Protocol.Services.Presentation.TimeZoneType.Local)
			{
				dateTimeUtc = dateTimeUtc.ToLocalTime();
			}
			FormatterDisplayTime formatter = m_suiPreferences.FormatterDisplayTimeInstance;
			m_lblTime.Text = formatter.GetDisplayTime(dateTimeUtc);
		}

		/// <summary>
		/// Sets up both input boxes for the alphabetic virtual keyboard with translated dialog
		/// texts, an instrument-backed validation callback and character count limits read from the
		/// configuration object's member min/max values, cast to int.
		/// </summary>
		private void setTestConfigurationVirtualKeyboards()
		{
			// Test Name box settings
			m_tbTestName.MaskString = string.Empty;
			m_tbTestName.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString (
				"SonetSdh.InputDialog.EditLabel.EnterTestName");
			m_tbTestName.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString (
				"SonetSdh.InputDialog.Title.TestName");
			m_tbTestName.KeyboardType = KeyboardType.KT_ALPHA;
			m_tbTestName.ValidationMethod = new ValidateFromExternalSourceCallback(testNameValidateProc);
			m_tbTestName.MinCharCount = (int)((ITestConfiguration)m_testConfiguration.InterfaceInstance).GetMemberMinValue ("TestName");
			m_tbTestName.MaxCharCount = (int)((ITestConfiguration)m_testConfiguration.InterfaceInstance).GetMemberMaxValue ("TestName");

			// Test Description box settings
			m_tbTestDescription.MaskString = string.Empty;
			m_tbTestDescription.EditLabel = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString (
				"SonetSdh.InputDialog.EditLabel.EnterTestDescription");
			m_tbTestDescription.InputDialogTitle = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString (
				"SonetSdh.InputDialog.Title.TestDescription");
			m_tbTestDescription.KeyboardType = KeyboardType.KT_ALPHA;
			m_tbTestDescription.ValidationMethod = new ValidateFromExternalSourceCallback(testDescriptionValidateProc);
			m_tbTestDescription.MinCharCount = (int)((ITestConfiguration)m_testConfiguration.InterfaceInstance).GetMemberMinValue ("TestDescription");
			m_tbTestDescription.MaxCharCount = (int)((ITestConfiguration)m_testConfiguration.InterfaceInstance).GetMemberMaxValue ("TestDescription");
		}
		/// <summary>
		/// Validates by assigning the entered text to the instrument; if the assignment succeeds, v
		/// is left as it is and the value is already stored. A COMException marks the entry invalid
		/// so the input dialog can ask again.
		/// </summary>
		private void testNameValidateProc(object sender, ValidationArgs v)
		{
			ITestConfiguration testConfig = (ITestConfiguration)m_testConfiguration.InterfaceInstance;
			try
			{
				testConfig.TestName = v.EnteredValue.ToString();
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Same approach as testNameValidateProc, applied to TestDescription.
		/// </summary>
		private void testDescriptionValidateProc(object sender, ValidationArgs v)
		{
			ITestConfiguration testConfig = (ITestConfiguration)m_testConfiguration.InterfaceInstance;
			try
			{
				testConfig.TestDescription = v.EnteredValue.ToString();
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid value, please try again.";
			}
		}

		/// <summary>
		/// Writes the new checked state to the instrument; if it is rejected, rereading the
		/// preferences puts the checkbox back to the instrument's value.
		/// </summary>
		private void m_chkBulkFilledOverrideEnable_Click(object sender, EventArgs e)
		{
			ITestPreferences testPrefs = (ITestPreferences)m_testPreferences.InterfaceInstance;
			try
			{
				testPrefs.Sts1StuffColumnStatus = m_chkBulkFilledOverrideEnable.Checked;
			}
			catch (COMException)
			{
				updateTestPreferences (testPrefs);
			}
		}

		/// <summary>
		/// Casts the selected item to ESdhBackgrounds and stores it; a rejected value triggers a
		/// full preferences reload, which restores the previous selection.
		/// </summary>
		private void m_cbSonetSdhHop_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITestPreferences testPrefs = (ITestPreferences)m_testPreferences.InterfaceInstance;
			try
			{
				testPrefs.SdhHopBackground = (ESdhBackgrounds)m_cbSonetSdhHop.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateTestPreferences (testPrefs);
			}
		}

		/// <summary>
		/// Same as the HOP handler, but for the LOP background.
		/// </summary>
		private void m_cbSonetSdhLop_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITestPreferences testPrefs = (ITestPreferences)m_testPreferences.InterfaceInstance;
			try
			{
				testPrefs.SdhLopBackground = (ESdhBackgrounds)m_cbSonetSdhLop.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateTestPreferences (testPrefs);
			}
		}
		
		/// <summary>
		/// Casts to EPdhBackgrounds and stores it; on a COMException the preferences are reloaded
		/// to undo the displayed choice.
		/// </summary>
		private void m_cbDsnPdh_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITestPreferences testPrefs = (ITestPreferences)m_testPreferences.InterfaceInstance;
			try
			{
				testPrefs.PdhBackground = (EPdhBackgrounds)m_cbDsnPdh.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateTestPreferences (testPrefs);
			}
		}
		
		/// <summary>
		/// Stores the selected clock mode; a rejected value reloads the configuration lists and
		/// values so the combo shows what the instrument kept.
		/// </summary>
		private void m_cbClockMode_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITestConfiguration testConfig = (ITestConfiguration)m_testConfiguration.InterfaceInstance;
			try
			{
				testConfig.ClockMode = (EClockMode)m_cbClockMode.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateTestConfiguration (testConfig);
			}
		}

		/// <summary>
		/// Stores the selected test mode, with the same reload of the configuration when the value
		/// is rejected.
		/// </summary>
		private void m_cbTestMode_SelectionChangeCommitted(object sender, EventArgs e)
		{
			ITestConfiguration testConfig = (ITestConfiguration)m_testConfiguration.InterfaceInstance;
			try
			{
				testConfig.TestMode = (ETestMode)m_cbTestMode.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateTestConfiguration (testConfig);
			}
		}

		/// <summary>
		/// Replaces the design-time texts with translations from the SONET/SDH and protocol
		/// translators, after the base class has loaded its own strings.
		/// </summary>
		public override void LoadStrings ()
		{
			base.LoadStrings();

			Translator sonetTrans = ((Application8100)SuiBase.Instance).SonetSdhTranslator;
			Translator protocolTrans = SuiBase.Instance.ProtocolTranslator;

			m_gbTestStatus.Text = sonetTrans.GetString("SonetSdh.TestSummary.TestStatus");
			m_lblStartTime.Text = sonetTrans.GetString("SonetSdh.TestSummary.StartTime");

			m_gbTestConfiguration.Text = protocolTrans.GetString("Protocol.Common.Configuration");
			m_lblClockMode.Text = sonetTrans.GetString("SonetSdh.ClockSync.ClockMode");
			m_lblTestMode.Text = sonetTrans.GetString("SonetSdh.TestMode");
			m_lblTestDescription.Text = sonetTrans.GetString("SonetSdh.InputDialog.Title.TestDescription");

			m_gbAlarmAnalysis.Text = protocolTrans.GetString("Protocol.Statistics.AlarmAnalysis");
			m_lblAlarmAnalysisC.Text = protocolTrans.GetString("Protocol.Statistics.C");
			m_lblAlarmAnalysisH.Text = protocolTrans.GetString("Protocol.Statistics.H");
			m_lblAlarmAnalysisSeconds.Text = protocolTrans.GetString("Protocol.Statistics.Seconds");
			m_lblLoc.Text = sonetTrans.GetString("SonetSdh.Alarms.ClockSync.Loc");

			m_gbTestPreferences.Text = sonetTrans.GetString("SonetSdh.TestPreferences");
			m_lblSts1FixedStuffColumn.Text = sonetTrans.GetString("SonetSdh.TestPreferences.Sts1StuffColumns");
			m_chkBulkFilledOverrideEnable.Text = sonetTrans.GetString("SonetSdh.TestPreferences.BulkFilledOverrideEnable");
			m_lblBackgroundTraffic.Text = sonetTrans.GetString("SonetSdh.TestPreferences.BackgroundTraffic");
			// HOP and LOP labels use SDH or SONET specific keys, depending on the application
			// type; any other type falls back to the generic keys.
			if (((Application8100)SuiBase.Instance).ApplicationType == Application8100.SonetSdhType.SDH)
			{
				m_lblSonetSdhHop.Text = sonetTrans.GetString("SonetSdh.TestPreferences.SDH.SonetSdhHop");
				m_lblSonetSdhLop.Text = sonetTrans.GetString("SonetSdh.TestPreferences.SDH.SonetSdhLop");
			}
			else if (((Application8100)SuiBase.Instance).ApplicationType == Application8100.SonetSdhType.SONET)
			{
				m_lblSonetSdhHop.Text = sonetTrans.GetString("SonetSdh.TestPreferences.SONET.SonetSdhHop");
				m_lblSonetSdhLop.Text = sonetTrans.GetString("SonetSdh.TestPreferences.SONET.SonetSdhLop");
			}
			else
			{
				m_lblSonetSdhHop.Text = sonetTrans.GetString("SonetSdh.TestPreferences.SonetSdhHop");
				m_lblSonetSdhLop.Text = sonetTrans.GetString("SonetSdh.TestPreferences.SonetSdhLop");
			}
			m_lblDsnPdh.Text = sonetTrans.GetString("SonetSdh.TestPreferences.DsnPdh");
		}

	}
}
