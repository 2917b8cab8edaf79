/*
 * Shows and edits the instrument's external timing settings for TX and RX, and shows their alarm
 * LEDs and the measured RX frequency and frequency offset. Page_Load requests four instrument
 * interfaces by path: configuration and statistic for each of TX and RX. It subscribes to their
 * change notifications and fills the controls once. Each notification re-runs the matching update.
 * For configuration, that refills the combo choices from what the interface reports as available,
 * then selects the current values and applies per-member object states. A committed combo
 * selection writes the value back, and a rejected write reloads the controls from the interface.
 * Dispose detaches the handlers and releases the four interfaces.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Page for the clock synchronization (external timing) settings and statistics.
	/// </summary>
	public class PageClockSynchronization : PageBase8100
	{
		#region Instance Variables

		/// <summary>
		/// TX configuration controls come in label/combo pairs, and setControlsStates is given both
		/// members of a pair so they share one object state.
		/// </summary>
		private SuiLabel8100 m_lblClockModeTx;
		private SuiComboBox8100 m_cbClockModeTx;
		private SuiLabel8100 m_lblFramingTx;
		private SuiComboBox8100 m_cbFramingTx;
		private SuiLabel8100 m_lblLineCodingTx;
		private SuiComboBox8100 m_cbLineCodingTx;
		private SuiLabel8100 m_lblInterfaceTypeTx;
		private SuiComboBox8100 m_cbInterfaceTypeTx;
		private SuiLabel8100 m_lblLocTx;
		/// <summary>
		/// LED whose LedState is copied from an alarm's CurrentState; the designer starts every LED
		/// as Inactive.
		/// </summary>
		private SuiLed8100 m_ledCurrentLocTx;

		private SuiLabel8100 m_lblLosRx;
		private SuiLed8100 m_ledCurrentLosRx;
		private SuiLabel8100 m_lblAisRx;
		private SuiLed8100 m_ledCurrentAisRx;
		private SuiLabel8100 m_lblLofRx;
		/// <summary>
		/// Shows the RX UnstableFrequency alarm, paired with m_lblFrequencyAlarmRx rather than a
		/// label named after the LED.
		/// </summary>
		private SuiLed8100 m_ledCurrentFrequencyRx;
		private SuiLed8100 m_ledCurrentLofRx;
		
		/// <summary>
		/// Backplane controls are created with their separator and group boxes hidden by the
		/// designer.
		/// </summary>
		private SuiLabel8100 m_lblClockModeBackplane;
		private SuiComboBox8100 m_cbClockModeBackplane;
		private SuiCheckBox8100 m_chkEnableBackplane;
		private SuiComboBox8100 m_cbFramingRx;
		private SuiComboBox8100 m_cbLineCodingRx;
		private SuiComboBox8100 m_cbInterfaceTypeRx;
		private SuiLabel8100 m_lblFramingRx;
		private SuiLabel8100 m_lblLineCodingRx;
		private SuiLabel8100 m_lblInterfaceTypeRx;
		private SuiLabel8100 m_lblLboTx;
		private SuiComboBox8100 m_cbLboTx;
		private SuiLabel8100 m_lblTerminationMode;
		private SuiComboBox8100 m_cbTerminationMode;
		/// <summary>
		/// Read-only style text boxes that show "--" until the first RX statistic update writes a
		/// value.
		/// </summary>
		private SuiTextBox8100 m_tbFrequencyRx;
		private SuiLabel8100 m_lblFrequencyRx;
		private SuiLabel8100 m_lblFrequencyAlarmRx;
		private SuiGroupBox8100 m_gbConfigurationTx;
		private SuiGroupBox8100 m_gbConfigurationRx;
		private XSeparator m_sepTx;
		private SuiGroupBox8100 m_gbAlarmAnalysisTx;
		private XSeparator m_sepRx;
		private SuiGroupBox8100 m_gbAlarmAnalysisRx;
		private SuiGroupBox8100 m_gbFrequencyAnalysisRx;
		private SuiGroupBox8100 m_gbConfigurationBackplane;
		private XSeparator m_sepBackplane;
		private SuiLabel8100 m_lblLocBackplane;
		private SuiLed8100 m_ledCurrentLocBackplane;
		private SuiGroupBox8100 m_gbAlarmAnalysisBackplane;
		private SuiTextBox8100 m_tbFrequencyOffsetRx;
		private SuiLabel8100 m_lblFrequencyOffsetRx;

		/// <summary>
		/// Instrument interfaces obtained in Page_Load and null until then. Each use casts
		/// InterfaceInstance to the typed interface it needs, and Dispose releases all four.
		/// </summary>
		private InstrumentInterface m_externalTimingConfigurationTx;
		private InstrumentInterface m_externalTimingStatisticTx;
		private InstrumentInterface m_externalTimingConfigurationRx;
		private InstrumentInterface m_externalTimingStatisticRx;
		/// <summary>
		/// Chooses the unit for the frequency offset box. Its list is rebuilt by setFrequencyUnit,
		/// and its fallback selection comes from the setting element assigned in Page_Load.
		/// </summary>
		private SuiComboBox8100 m_cbFrequencyOffsetUnit;

		#endregion Instance Variables

		/// <summary>
		/// Designer component container, disposed in Dispose when not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Create the Page;
		/// </summary>
		/// <param name="topFolderInstance">The top folder that holds this Page</param>
		/// <param name="PagePosIndex">The position of this Page</param>
		public PageClockSynchronization(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			// Only builds the controls; no instrument interface is requested before Page_Load
			// runs.
			InitializeComponent();
		}

		/// <summary>
		/// Disposes the instance of PageClockSynchronization
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Handlers are detached before the interfaces are released, so no notification is
			// routed to this page through an interface it has already given up. A field that
			// Page_Load has not set (not run yet, or failed part way) is skipped while still null.
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
				if (m_externalTimingConfigurationTx != null)
					m_externalTimingConfigurationTx.NotifyObjectChanged -= new EventHandler(m_externalTimingConfigurationTx_NotifyObjectChanged);
				if (m_externalTimingStatisticTx != null)
					m_externalTimingStatisticTx.NotifyObjectChanged -= new EventHandler(m_externalTimingStatisticTx_NotifyObjectChanged);
				if (m_externalTimingConfigurationRx != null)
					m_externalTimingConfigurationRx.NotifyObjectChanged -= new EventHandler(m_externalTimingConfigurationRx_NotifyObjectChanged);
				if (m_externalTimingStatisticRx != null)
					m_externalTimingStatisticRx.NotifyObjectChanged -= new EventHandler(m_externalTimingStatisticRx_NotifyObjectChanged);
				InstrumentInterface.Release(m_externalTimingConfigurationTx);
				InstrumentInterface.Release(m_externalTimingStatisticTx);
				InstrumentInterface.Release(m_externalTimingConfigurationRx);
				InstrumentInterface.Release(m_externalTimingStatisticRx);
			}
			// Base disposal runs last, after this page has detached its handlers and released its
			// interfaces.
			base.Dispose(disposing);
		}

		#region Designer generated Code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbConfigurationTx = new SuiGroupBox8100();
			this.m_lblLboTx = new SuiLabel8100();
			this.m_cbLboTx = new SuiComboBox8100();
			this.m_lblClockModeTx = new SuiLabel8100();
			this.m_cbClockModeTx = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblFramingTx = new SuiLabel8100();
			this.m_cbFramingTx = new SuiComboBox8100();
			this.m_lblLineCodingTx = new SuiLabel8100();
			this.m_cbLineCodingTx = new SuiComboBox8100();
			this.m_lblInterfaceTypeTx = new SuiLabel8100();
			this.m_cbInterfaceTypeTx = new SuiComboBox8100();
			this.m_lblLocTx = new SuiLabel8100();
			this.m_ledCurrentLocTx = new SuiLed8100();
			this.m_gbConfigurationRx = new SuiGroupBox8100();
			this.m_cbTerminationMode = new SuiComboBox8100();
			this.m_lblTerminationMode = new SuiLabel8100();
			this.m_lblFramingRx = new SuiLabel8100();
			this.m_cbFramingRx = new SuiComboBox8100();
			this.m_lblLineCodingRx = new SuiLabel8100();
			this.m_cbLineCodingRx = new SuiComboBox8100();
			this.m_lblInterfaceTypeRx = new SuiLabel8100();
			this.m_cbInterfaceTypeRx = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_tbFrequencyRx = new SuiTextBox8100();
			this.m_lblFrequencyRx = new SuiLabel8100();
			this.m_lblFrequencyAlarmRx = new SuiLabel8100();
			this.m_lblLofRx = new SuiLabel8100();
			this.m_lblAisRx = new SuiLabel8100();
			this.m_ledCurrentAisRx = new SuiLed8100();
			this.m_ledCurrentLofRx = new SuiLed8100();
			this.m_ledCurrentFrequencyRx = new SuiLed8100();
			this.m_lblLosRx = new SuiLabel8100();
			this.m_ledCurrentLosRx = new SuiLed8100();
			this.m_gbConfigurationBackplane = new SuiGroupBox8100();
			this.m_chkEnableBackplane = new SuiCheckBox8100();
			this.m_lblClockModeBackplane = new SuiLabel8100();
			this.m_cbClockModeBackplane = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_sepTx = new XSeparator();
			this.m_gbAlarmAnalysisTx = new SuiGroupBox8100();
			this.m_sepRx = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_gbAlarmAnalysisRx = new SuiGroupBox8100();
			this.m_gbFrequencyAnalysisRx = new SuiGroupBox8100();
			this.m_lblFrequencyOffsetRx = new SuiLabel8100();
			this.m_tbFrequencyOffsetRx = new SuiTextBox8100();
			this.m_cbFrequencyOffsetUnit = new SuiComboBox8100();
			this.m_sepBackplane = new XSeparator();
			this.m_gbAlarmAnalysisBackplane = new SuiGroupBox8100();
			this.m_lblLocBackplane = new SuiLabel8100();
			this.m_ledCurrentLocBackplane = new SuiLed8100();
			this.m_gbConfigurationTx.SuspendLayout();
			this.m_gbConfigurationRx.SuspendLayout();
			this.m_gbConfigurationBackplane.SuspendLayout();
			this.m_gbAlarmAnalysisTx.SuspendLayout();
			this.m_gbAlarmAnalysisRx.SuspendLayout();
			this.m_gbFrequencyAnalysisRx.SuspendLayout();
			this.m_gbAlarmAnalysisBackplane.SuspendLayout();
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
			// m_gbConfigurationTx
			// 
			this.m_gbConfigurationTx.Controls.Add(this.m_lblLboTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_cbLboTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_lblClockModeTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_cbClockModeTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_lblFramingTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_cbFramingTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_lblLineCodingTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_cbLineCodingTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_lblInterfaceTypeTx);
			this.m_gbConfigurationTx.Controls.Add(this.m_cbInterfaceTypeTx);
			this.m_gbConfigurationTx.Location = new System.Drawing.Point(12, 40);
			this.m_gbConfigurationTx.Name = "m_gbConfigurationTx";
			this.m_gbConfigurationTx.Size = new System.Drawing.Size(440, 108);
			this.m_gbConfigurationTx.TabIndex = 2;
			this.m_gbConfigurationTx.TabStop = false;
			this.m_gbConfigurationTx.Text = "Configuration";
			// 
			// m_lblLboTx
			// 
			this.m_lblLboTx.Location = new System.Drawing.Point(268, 16);
			this.m_lblLboTx.Name = "m_lblLboTx";
			this.m_lblLboTx.Size = new System.Drawing.Size(120, 16);
			this.m_lblLboTx.TabIndex = 4;
			this.m_lblLboTx.Text = "LBO";
			// 
			// m_cbLboTx
			// 
			this.m_cbLboTx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbLboTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbLboTx.IntegralHeight = false;
			this.m_cbLboTx.ListItemHeight = 28;
			this.m_cbLboTx.Location = new System.Drawing.Point(268, 32);
			this.m_cbLboTx.Name = "m_cbLboTx";
			this.m_cbLboTx.SelectedIndexNoEvent = -1;
			this.m_cbLboTx.SettingElement = null;
			this.m_cbLboTx.Size = new System.Drawing.Size(164, 22);
			this.m_cbLboTx.TabIndex = 5;
			this.m_cbLboTx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbLboTx.SelectionChangeCommitted += new System.EventHandler(this.m_cbLboTx_SelectionChangeCommitted);
			// 
			// m_lblClockModeTx
			// 
			this.m_lblClockModeTx.Location = new System.Drawing.Point(12, 16);
			this.m_lblClockModeTx.Name = "m_lblClockModeTx";
			this.m_lblClockModeTx.Size = new System.Drawing.Size(120, 16);
			this.m_lblClockModeTx.TabIndex = 0;
			this.m_lblClockModeTx.Text = "Clock Mode";
			// 
			// m_cbClockModeTx
			// 
			this.m_cbClockModeTx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbClockModeTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbClockModeTx.IntegralHeight = false;
			this.m_cbClockModeTx.ListItemHeight = 28;
			this.m_cbClockModeTx.Location = new System.Drawing.Point(12, 32);
			this.m_cbClockModeTx.Name = "m_cbClockModeTx";
			this.m_cbClockModeTx.SelectedIndexNoEvent = -1;
			this.m_cbClockModeTx.SettingElement = null;
			this.m_cbClockModeTx.Size = new System.Drawing.Size(121, 22);
			this.m_cbClockModeTx.TabIndex = 1;
			this.m_cbClockModeTx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbClockModeTx.SelectionChangeCommitted += new System.EventHandler(m_cbClockModeTx_SelectionChangeCommitted);
			// 
			// m_lblFramingTx
			// 
			this.m_lblFramingTx.Location = new System.Drawing.Point(140, 60);
			this.m_lblFramingTx.Name = "m_lblFramingTx";
			this.m_lblFramingTx.Size = new System.Drawing.Size(120, 16);
			this.m_lblFramingTx.TabIndex = 8;
			this.m_lblFramingTx.Text = "Framing";
			// 
			// m_cbFramingTx
			// 
			this.m_cbFramingTx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbFramingTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbFramingTx.IntegralHeight = false;
			this.m_cbFramingTx.ListItemHeight = 28;
			this.m_cbFramingTx.Location = new System.Drawing.Point(140, 76);
			this.m_cbFramingTx.Name = "m_cbFramingTx";
			this.m_cbFramingTx.SelectedIndexNoEvent = -1;
			this.m_cbFramingTx.SettingElement = null;
			this.m_cbFramingTx.Size = new System.Drawing.Size(121, 22);
			this.m_cbFramingTx.TabIndex = 9;
			this.m_cbFramingTx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbFramingTx.SelectionChangeCommitted += new System.EventHandler(this.m_cbFramingTx_SelectionChangeCommitted);
			// 
			// m_lblLineCodingTx
			// 
			this.m_lblLineCodingTx.Location = new System.Drawing.Point(12, 60);
			this.m_lblLineCodingTx.Name = "m_lblLineCodingTx";
			this.m_lblLineCodingTx.Size = new System.Drawing.Size(120, 16);
			this.m_lblLineCodingTx.TabIndex = 6;
			this.m_lblLineCodingTx.Text = "Line Coding";
			// 
			// m_cbLineCodingTx
			// 
			this.m_cbLineCodingTx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbLineCodingTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbLineCodingTx.IntegralHeight = false;
			this.m_cbLineCodingTx.ListItemHeight = 28;
			this.m_cbLineCodingTx.Location = new System.Drawing.Point(12, 76);
			this.m_cbLineCodingTx.Name = "m_cbLineCodingTx";
			this.m_cbLineCodingTx.SelectedIndexNoEvent = -1;
			this.m_cbLineCodingTx.SettingElement = null;
			this.m_cbLineCodingTx.Size = new System.Drawing.Size(121, 22);
			this.m_cbLineCodingTx.TabIndex = 7;
			this.m_cbLineCodingTx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbLineCodingTx.SelectionChangeCommitted += new System.EventHandler(this.m_cbLineCodingTx_SelectionChangeCommitted);
			// 
			// m_lblInterfaceTypeTx
			// 
			this.m_lblInterfaceTypeTx.Location = new System.Drawing.Point(140, 16);
			this.m_lblInterfaceTypeTx.Name = "m_lblInterfaceTypeTx";
			this.m_lblInterfaceTypeTx.Size = new System.Drawing.Size(120, 16);
			this.m_lblInterfaceTypeTx.TabIndex = 2;
			this.m_lblInterfaceTypeTx.Text = "Interface Type";
			// 
			// m_cbInterfaceTypeTx
			// 
			this.m_cbInterfaceTypeTx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbInterfaceTypeTx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbInterfaceTypeTx.IntegralHeight = false;
			this.m_cbInterfaceTypeTx.ListItemHeight = 28;
			this.m_cbInterfaceTypeTx.Location = new System.Drawing.Point(140, 32);
			this.m_cbInterfaceTypeTx.Name = "m_cbInterfaceTypeTx";
			this.m_cbInterfaceTypeTx.SelectedIndexNoEvent = -1;
			this.m_cbInterfaceTypeTx.SettingElement = null;
			this.m_cbInterfaceTypeTx.Size = new System.Drawing.Size(121, 22);
			this.m_cbInterfaceTypeTx.TabIndex = 3;
			this.m_cbInterfaceTypeTx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbInterfaceTypeTx.SelectionChangeCommitted += new System.EventHandler(this.m_cbInterfaceTypeTx_SelectionChangeCommitted);
			// 
			// m_lblLocTx
			// 
			this.m_lblLocTx.Location = new System.Drawing.Point(32, 24);
			this.m_lblLocTx.Name = "m_lblLocTx";
			this.m_lblLocTx.Size = new System.Drawing.Size(40, 16);
			this.m_lblLocTx.TabIndex = 1;
			this.m_lblLocTx.Text = "LOC";
			// 
			// m_ledCurrentLocTx
			// 
			this.m_ledCurrentLocTx.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLocTx.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLocTx.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentLocTx.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Inactive;
			this.m_ledCurrentLocTx.Location = new System.Drawing.Point(12, 24);
			this.m_ledCurrentLocTx.Name = "m_ledCurrentLocTx";
			this.m_ledCurrentLocTx.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentLocTx.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLocTx.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLocTx.TabIndex = 0;
			// 
			// m_gbConfigurationRx
			// 
			this.m_gbConfigurationRx.Controls.Add(this.m_cbTerminationMode);
			this.m_gbConfigurationRx.Controls.Add(this.m_lblTerminationMode);
			this.m_gbConfigurationRx.Controls.Add(this.m_lblFramingRx);
			this.m_gbConfigurationRx.Controls.Add(this.m_cbFramingRx);
			this.m_gbConfigurationRx.Controls.Add(this.m_lblLineCodingRx);
			this.m_gbConfigurationRx.Controls.Add(this.m_cbLineCodingRx);
			this.m_gbConfigurationRx.Controls.Add(this.m_lblInterfaceTypeRx);
			this.m_gbConfigurationRx.Controls.Add(this.m_cbInterfaceTypeRx);
			this.m_gbConfigurationRx.Location = new System.Drawing.Point(12, 172);
			this.m_gbConfigurationRx.Name = "m_gbConfigurationRx";
			this.m_gbConfigurationRx.Size = new System.Drawing.Size(268, 108);
			this.m_gbConfigurationRx.TabIndex = 5;
			this.m_gbConfigurationRx.TabStop = false;
			this.m_gbConfigurationRx.Text = "Configuration";
			// 
			// m_cbTerminationMode
			// 
			this.m_cbTerminationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbTerminationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbTerminationMode.IntegralHeight = false;
			this.m_cbTerminationMode.ListItemHeight = 28;
			this.m_cbTerminationMode.Location = new System.Drawing.Point(140, 32);
			this.m_cbTerminationMode.Name = "m_cbTerminationMode";
			this.m_cbTerminationMode.SelectedIndexNoEvent = -1;
			this.m_cbTerminationMode.SettingElement = null;
			this.m_cbTerminationMode.Size = new System.Drawing.Size(121, 22);
			this.m_cbTerminationMode.TabIndex = 3;
			this.m_cbTerminationMode.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbTerminationMode.SelectionChangeCommitted += new System.EventHandler(this.m_cbTerminationMode_SelectionChangeCommitted);
			// 
			// m_lblTerminationMode
			// 
			this.m_lblTerminationMode.Location = new System.Drawing.Point(140, 16);
			this.m_lblTerminationMode.Name = "m_lblTerminationMode";
			this.m_lblTerminationMode.Size = new System.Drawing.Size(120, 16);
			this.m_lblTerminationMode.TabIndex = 2;
			this.m_lblTerminationMode.Text = "Termination Mode";
			// 
			// m_lblFramingRx
			// 
			this.m_lblFramingRx.Location = new System.Drawing.Point(140, 60);
			this.m_lblFramingRx.Name = "m_lblFramingRx";
			this.m_lblFramingRx.Size = new System.Drawing.Size(120, 16);
			this.m_lblFramingRx.TabIndex = 6;
			this.m_lblFramingRx.Text = "Framing";
			// 
			// m_cbFramingRx
			// 
			this.m_cbFramingRx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbFramingRx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbFramingRx.IntegralHeight = false;
			this.m_cbFramingRx.ListItemHeight = 28;
			this.m_cbFramingRx.Location = new System.Drawing.Point(140, 76);
			this.m_cbFramingRx.Name = "m_cbFramingRx";
			this.m_cbFramingRx.SelectedIndexNoEvent = -1;
			this.m_cbFramingRx.SettingElement = null;
			this.m_cbFramingRx.Size = new System.Drawing.Size(121, 22);
			this.m_cbFramingRx.TabIndex = 7;
			this.m_cbFramingRx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbFramingRx.SelectionChangeCommitted += new System.EventHandler(this.m_cbFramingRx_SelectionChangeCommitted);
			// 
			// m_lblLineCodingRx
			// 
			this.m_lblLineCodingRx.Location = new System.Drawing.Point(12, 60);
			this.m_lblLineCodingRx.Name = "m_lblLineCodingRx";
			this.m_lblLineCodingRx.Size = new System.Drawing.Size(120, 16);
			this.m_lblLineCodingRx.TabIndex = 4;
			this.m_lblLineCodingRx.Text = "Line Coding";
			// 
			// m_cbLineCodingRx
			// 
			this.m_cbLineCodingRx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbLineCodingRx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbLineCodingRx.IntegralHeight = false;
			this.m_cbLineCodingRx.ListItemHeight = 28;
			this.m_cbLineCodingRx.Location = new System.Drawing.Point(12, 76);
			this.m_cbLineCodingRx.Name = "m_cbLineCodingRx";
			this.m_cbLineCodingRx.SelectedIndexNoEvent = -1;
			this.m_cbLineCodingRx.SettingElement = null;
			this.m_cbLineCodingRx.Size = new System.Drawing.Size(121, 22);
			this.m_cbLineCodingRx.TabIndex = 5;
			this.m_cbLineCodingRx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbLineCodingRx.SelectionChangeCommitted += new System.EventHandler(this.m_cbLineCodingRx_SelectionChangeCommitted);
			// 
			// m_lblInterfaceTypeRx
			// 
			this.m_lblInterfaceTypeRx.Location = new System.Drawing.Point(12, 16);
			this.m_lblInterfaceTypeRx.Name = "m_lblInterfaceTypeRx";
			this.m_lblInterfaceTypeRx.Size = new System.Drawing.Size(120, 16);
			this.m_lblInterfaceTypeRx.TabIndex = 0;
			this.m_lblInterfaceTypeRx.Text = "Interface Type";
			// 
			// m_cbInterfaceTypeRx
			// 
			this.m_cbInterfaceTypeRx.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbInterfaceTypeRx.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbInterfaceTypeRx.IntegralHeight = false;
			this.m_cbInterfaceTypeRx.ListItemHeight = 28;
			this.m_cbInterfaceTypeRx.Location = new System.Drawing.Point(12, 32);
			this.m_cbInterfaceTypeRx.Name = "m_cbInterfaceTypeRx";
			this.m_cbInterfaceTypeRx.SelectedIndexNoEvent = -1;
			this.m_cbInterfaceTypeRx.SettingElement = null;
			this.m_cbInterfaceTypeRx.Size = new System.Drawing.Size(121, 22);
			this.m_cbInterfaceTypeRx.TabIndex = 1;
			this.m_cbInterfaceTypeRx.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbInterfaceTypeRx.SelectionChangeCommitted += new System.EventHandler(this.m_cbInterfaceTypeRx_SelectionChangeCommitted);
			// 
			// m_tbFrequencyRx
			// 
			this.m_tbFrequencyRx.Location = new System.Drawing.Point(12, 32);
			this.m_tbFrequencyRx.Name = "m_tbFrequencyRx";
			this.m_tbFrequencyRx.TabIndex = 1;
			this.m_tbFrequencyRx.TabStop = false;
			this.m_tbFrequencyRx.Text = "--";
			// 
			// m_lblFrequencyRx
			// 
			this.m_lblFrequencyRx.Location = new System.Drawing.Point(12, 16);
			this.m_lblFrequencyRx.Name = "m_lblFrequencyRx";
			this.m_lblFrequencyRx.Size = new System.Drawing.Size(100, 16);
			this.m_lblFrequencyRx.TabIndex = 0;
			this.m_lblFrequencyRx.Text = "Frequency";
			this.m_lblFrequencyRx.Visible = false;
			// 
			// m_lblFrequencyAlarmRx
			// 
			this.m_lblFrequencyAlarmRx.Location = new System.Drawing.Point(32, 84);
			this.m_lblFrequencyAlarmRx.Name = "m_lblFrequencyAlarmRx";
			this.m_lblFrequencyAlarmRx.Size = new System.Drawing.Size(72, 16);
			this.m_lblFrequencyAlarmRx.TabIndex = 7;
			this.m_lblFrequencyAlarmRx.Text = "Frequency";
			// 
			// m_lblLofRx
			// 
			this.m_lblLofRx.Location = new System.Drawing.Point(32, 64);
			this.m_lblLofRx.Name = "m_lblLofRx";
			this.m_lblLofRx.Size = new System.Drawing.Size(72, 16);
			this.m_lblLofRx.TabIndex = 5;
			this.m_lblLofRx.Text = "LOF";
			// 
			// m_lblAisRx
			// 
			this.m_lblAisRx.Location = new System.Drawing.Point(32, 44);
			this.m_lblAisRx.Name = "m_lblAisRx";
			this.m_lblAisRx.Size = new System.Drawing.Size(44, 16);
			this.m_lblAisRx.TabIndex = 3;
			this.m_lblAisRx.Text = "AIS";
			// 
			// m_ledCurrentAisRx
			// 
			this.m_ledCurrentAisRx.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentAisRx.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentAisRx.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentAisRx.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Inactive;
			this.m_ledCurrentAisRx.Location = new System.Drawing.Point(12, 44);
			this.m_ledCurrentAisRx.Name = "m_ledCurrentAisRx";
			this.m_ledCurrentAisRx.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentAisRx.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentAisRx.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentAisRx.TabIndex = 2;
			// 
			// m_ledCurrentLofRx
			// 
			this.m_ledCurrentLofRx.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLofRx.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLofRx.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentLofRx.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Inactive;
			this.m_ledCurrentLofRx.Location = new System.Drawing.Point(12, 64);
			this.m_ledCurrentLofRx.Name = "m_ledCurrentLofRx";
			this.m_ledCurrentLofRx.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentLofRx.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLofRx.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLofRx.TabIndex = 4;
			// 
			// m_ledCurrentFrequencyRx
			// 
			this.m_ledCurrentFrequencyRx.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentFrequencyRx.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentFrequencyRx.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentFrequencyRx.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Inactive;
			this.m_ledCurrentFrequencyRx.Location = new System.Drawing.Point(12, 84);
			this.m_ledCurrentFrequencyRx.Name = "m_ledCurrentFrequencyRx";
			this.m_ledCurrentFrequencyRx.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentFrequencyRx.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentFrequencyRx.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentFrequencyRx.TabIndex = 6;
			// 
			// m_lblLosRx
			// 
			this.m_lblLosRx.Location = new System.Drawing.Point(32, 24);
			this.m_lblLosRx.Name = "m_lblLosRx";
			this.m_lblLosRx.Size = new System.Drawing.Size(44, 16);
			this.m_lblLosRx.TabIndex = 1;
			this.m_lblLosRx.Text = "LOS";
			// 
			// m_ledCurrentLosRx
			// 
			this.m_ledCurrentLosRx.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLosRx.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLosRx.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentLosRx.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Inactive;
			this.m_ledCurrentLosRx.Location = new System.Drawing.Point(12, 24);
			this.m_ledCurrentLosRx.Name = "m_ledCurrentLosRx";
			this.m_ledCurrentLosRx.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentLosRx.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLosRx.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLosRx.TabIndex = 0;
			// 
			// m_gbConfigurationBackplane
			// 
			this.m_gbConfigurationBackplane.Controls.Add(this.m_chkEnableBackplane);
			this.m_gbConfigurationBackplane.Controls.Add(this.m_lblClockModeBackplane);
			this.m_gbConfigurationBackplane.Controls.Add(this.m_cbClockModeBackplane);
			this.m_gbConfigurationBackplane.Location = new System.Drawing.Point(12, 304);
			this.m_gbConfigurationBackplane.Name = "m_gbConfigurationBackplane";
			this.m_gbConfigurationBackplane.Size = new System.Drawing.Size(244, 64);
			this.m_gbConfigurationBackplane.TabIndex = 9;
			this.m_gbConfigurationBackplane.TabStop = false;
			this.m_gbConfigurationBackplane.Text = "Configuration";
			this.m_gbConfigurationBackplane.Visible = false;
			// 
			// m_chkEnableBackplane
			// 
			this.m_chkEnableBackplane.Location = new System.Drawing.Point(144, 28);
			this.m_chkEnableBackplane.Name = "m_chkEnableBackplane";
			this.m_chkEnableBackplane.SettingElement = null;
			this.m_chkEnableBackplane.Size = new System.Drawing.Size(92, 32);
			this.m_chkEnableBackplane.TabIndex = 2;
			this.m_chkEnableBackplane.Text = "Enable";
			this.m_chkEnableBackplane.Click += new System.EventHandler(this.m_chkEnableBackplane_Click);
			// 
			// m_lblClockModeBackplane
			// 
			this.m_lblClockModeBackplane.Location = new System.Drawing.Point(12, 16);
			this.m_lblClockModeBackplane.Name = "m_lblClockModeBackplane";
			this.m_lblClockModeBackplane.Size = new System.Drawing.Size(120, 16);
			this.m_lblClockModeBackplane.TabIndex = 0;
			this.m_lblClockModeBackplane.Text = "Clock Mode";
			// 
			// m_cbClockModeBackplane
			// 
			this.m_cbClockModeBackplane.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbClockModeBackplane.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbClockModeBackplane.IntegralHeight = false;
			this.m_cbClockModeBackplane.ListItemHeight = 28;
			this.m_cbClockModeBackplane.Location = new System.Drawing.Point(12, 32);
			this.m_cbClockModeBackplane.Name = "m_cbClockModeBackplane";
			this.m_cbClockModeBackplane.SelectedIndexNoEvent = -1;
			this.m_cbClockModeBackplane.SettingElement = null;
			this.m_cbClockModeBackplane.Size = new System.Drawing.Size(121, 22);
			this.m_cbClockModeBackplane.TabIndex = 1;
			this.m_cbClockModeBackplane.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbClockModeBackplane.SelectionChangeCommitted += new System.EventHandler(this.m_cbClockModeBackplane_SelectionChangeCommitted);
			// 
			// m_sepTx
			// 
			this.m_sepTx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_sepTx.LineType = Ralsanex.Kernos.UI.Controls.Win.XLineType.Plain;
			this.m_sepTx.Location = new System.Drawing.Point(8, 24);
			this.m_sepTx.Name = "m_sepTx";
			this.m_sepTx.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepTx.PlainLineThickness = 2;
			this.m_sepTx.Size = new System.Drawing.Size(592, 16);
			this.m_sepTx.TabIndex = 1;
			this.m_sepTx.Text = "TX";
			// 
			// m_gbAlarmAnalysisTx
			// 
			this.m_gbAlarmAnalysisTx.Controls.Add(this.m_lblLocTx);
			this.m_gbAlarmAnalysisTx.Controls.Add(this.m_ledCurrentLocTx);
			this.m_gbAlarmAnalysisTx.Location = new System.Drawing.Point(456, 40);
			this.m_gbAlarmAnalysisTx.Name = "m_gbAlarmAnalysisTx";
			this.m_gbAlarmAnalysisTx.Size = new System.Drawing.Size(140, 48);
			this.m_gbAlarmAnalysisTx.TabIndex = 3;
			this.m_gbAlarmAnalysisTx.TabStop = false;
			this.m_gbAlarmAnalysisTx.Text = "Alarm Analysis";
			// 
			// m_sepRx
			// 
			this.m_sepRx.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_sepRx.LineType = Ralsanex.Kernos.UI.Controls.Win.XLineType.Plain;
			this.m_sepRx.Location = new System.Drawing.Point(8, 156);
			this.m_sepRx.Name = "m_sepRx";
			this.m_sepRx.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepRx.PlainLineThickness = 2;
			this.m_sepRx.Size = new System.Drawing.Size(608, 16);
			this.m_sepRx.TabIndex = 4;
			this.m_sepRx.Text = "RX";
			// 
			// m_gbAlarmAnalysisRx
			// 
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_ledCurrentFrequencyRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_ledCurrentLosRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_lblLosRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_lblFrequencyAlarmRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_lblLofRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_lblAisRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_ledCurrentAisRx);
			this.m_gbAlarmAnalysisRx.Controls.Add(this.m_ledCurrentLofRx);
			this.m_gbAlarmAnalysisRx.Location = new System.Drawing.Point(284, 172);
			this.m_gbAlarmAnalysisRx.Name = "m_gbAlarmAnalysisRx";
			this.m_gbAlarmAnalysisRx.Size = new System.Drawing.Size(140, 108);
			this.m_gbAlarmAnalysisRx.TabIndex = 6;
			this.m_gbAlarmAnalysisRx.TabStop = false;
			this.m_gbAlarmAnalysisRx.Text = "Alarm Analysis";
			// 
			// m_gbFrequencyAnalysisRx
			// 
			this.m_gbFrequencyAnalysisRx.Controls.Add(this.m_lblFrequencyOffsetRx);
			this.m_gbFrequencyAnalysisRx.Controls.Add(this.m_tbFrequencyOffsetRx);
			this.m_gbFrequencyAnalysisRx.Controls.Add(this.m_tbFrequencyRx);
			this.m_gbFrequencyAnalysisRx.Controls.Add(this.m_lblFrequencyRx);
			this.m_gbFrequencyAnalysisRx.Controls.Add(this.m_cbFrequencyOffsetUnit);
			this.m_gbFrequencyAnalysisRx.Location = new System.Drawing.Point(428, 172);
			this.m_gbFrequencyAnalysisRx.Name = "m_gbFrequencyAnalysisRx";
			this.m_gbFrequencyAnalysisRx.Size = new System.Drawing.Size(184, 108);
			this.m_gbFrequencyAnalysisRx.TabIndex = 7;
			this.m_gbFrequencyAnalysisRx.TabStop = false;
			this.m_gbFrequencyAnalysisRx.Text = "Frequency Analysis";
			// 
			// m_lblFrequencyOffsetRx
			// 
			this.m_lblFrequencyOffsetRx.Location = new System.Drawing.Point(12, 60);
			this.m_lblFrequencyOffsetRx.Name = "m_lblFrequencyOffsetRx";
			this.m_lblFrequencyOffsetRx.Size = new System.Drawing.Size(124, 16);
			this.m_lblFrequencyOffsetRx.TabIndex = 2;
			this.m_lblFrequencyOffsetRx.Text = "Frequency Offset";
			this.m_lblFrequencyOffsetRx.Visible = false;
			// 
			// m_tbFrequencyOffsetRx
			// 
			this.m_tbFrequencyOffsetRx.Location = new System.Drawing.Point(12, 76);
			this.m_tbFrequencyOffsetRx.Name = "m_tbFrequencyOffsetRx";
			this.m_tbFrequencyOffsetRx.TabIndex = 3;
			this.m_tbFrequencyOffsetRx.TabStop = false;
			this.m_tbFrequencyOffsetRx.Text = "--";
			// 
			// m_cbFrequencyOffsetUnit
			// 
			this.m_cbFrequencyOffsetUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbFrequencyOffsetUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbFrequencyOffsetUnit.IntegralHeight = false;
			this.m_cbFrequencyOffsetUnit.ListItemHeight = 28;
			this.m_cbFrequencyOffsetUnit.Location = new System.Drawing.Point(116, 76);
			this.m_cbFrequencyOffsetUnit.Name = "m_cbFrequencyOffsetUnit";
			this.m_cbFrequencyOffsetUnit.SelectedIndexNoEvent = -1;
			this.m_cbFrequencyOffsetUnit.SettingElement = null;
			this.m_cbFrequencyOffsetUnit.Size = new System.Drawing.Size(60, 22);
			this.m_cbFrequencyOffsetUnit.TabIndex = 4;
			this.m_cbFrequencyOffsetUnit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbFrequencyOffsetUnit.SelectionChangeCommitted += new System.EventHandler(this.m_cbFrequencyOffsetUnit_SelectionChangeCommitted);
			// 
			// m_sepBackplane
			// 
			this.m_sepBackplane.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_sepBackplane.LineType = Ralsanex.Kernos.UI.Controls.Win.XLineType.Plain;
			this.m_sepBackplane.Location = new System.Drawing.Point(8, 288);
			this.m_sepBackplane.Name = "m_sepBackplane";
			this.m_sepBackplane.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepBackplane.PlainLineThickness = 2;
			this.m_sepBackplane.Size = new System.Drawing.Size(396, 16);
			this.m_sepBackplane.TabIndex = 8;
			this.m_sepBackplane.Text = "Backplane";
			this.m_sepBackplane.Visible = false;
			// 
			// m_gbAlarmAnalysisBackplane
			// 
			this.m_gbAlarmAnalysisBackplane.Controls.Add(this.m_lblLocBackplane);
			this.m_gbAlarmAnalysisBackplane.Controls.Add(this.m_ledCurrentLocBackplane);
			this.m_gbAlarmAnalysisBackplane.Location = new System.Drawing.Point(260, 304);
			this.m_gbAlarmAnalysisBackplane.Name = "m_gbAlarmAnalysisBackplane";
			this.m_gbAlarmAnalysisBackplane.Size = new System.Drawing.Size(140, 48);
			this.m_gbAlarmAnalysisBackplane.TabIndex = 10;
			this.m_gbAlarmAnalysisBackplane.TabStop = false;
			this.m_gbAlarmAnalysisBackplane.Text = "Alarm Analysis";
			this.m_gbAlarmAnalysisBackplane.Visible = false;
			// 
			// m_lblLocBackplane
			// 
			this.m_lblLocBackplane.Location = new System.Drawing.Point(32, 24);
			this.m_lblLocBackplane.Name = "m_lblLocBackplane";
			this.m_lblLocBackplane.Size = new System.Drawing.Size(40, 16);
			this.m_lblLocBackplane.TabIndex = 1;
			this.m_lblLocBackplane.Text = "LOC";
			// 
			// m_ledCurrentLocBackplane
			// 
			this.m_ledCurrentLocBackplane.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLocBackplane.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLocBackplane.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentLocBackplane.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.Inactive;
			this.m_ledCurrentLocBackplane.Location = new System.Drawing.Point(12, 24);
			this.m_ledCurrentLocBackplane.Name = "m_ledCurrentLocBackplane";
			this.m_ledCurrentLocBackplane.OffColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
			this.m_ledCurrentLocBackplane.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLocBackplane.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLocBackplane.TabIndex = 0;
			// 
			// PageClockSynchronization
			// 
			this.Controls.Add(this.m_gbAlarmAnalysisBackplane);
			this.Controls.Add(this.m_sepBackplane);
			this.Controls.Add(this.m_gbFrequencyAnalysisRx);
			this.Controls.Add(this.m_gbAlarmAnalysisRx);
			this.Controls.Add(this.m_sepRx);
			this.Controls.Add(this.m_gbAlarmAnalysisTx);
			this.Controls.Add(this.m_sepTx);
			this.Controls.Add(this.m_gbConfigurationBackplane);
			this.Controls.Add(this.m_gbConfigurationRx);
			this.Controls.Add(this.m_gbConfigurationTx);
			this.Name = "PageClockSynchronization";
			this.Size = new System.Drawing.Size(782, 500);
			this.Controls.SetChildIndex(this.m_gbConfigurationTx, 0);
			this.Controls.SetChildIndex(this.m_gbConfigurationRx, 0);
			this.Controls.SetChildIndex(this.m_gbConfigurationBackplane, 0);
			this.Controls.SetChildIndex(this.m_sepTx, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysisTx, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_sepRx, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysisRx, 0);
			this.Controls.SetChildIndex(this.m_gbFrequencyAnalysisRx, 0);
			this.Controls.SetChildIndex(this.m_sepBackplane, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysisBackplane, 0);
			this.m_gbConfigurationTx.ResumeLayout(false);
			this.m_gbConfigurationRx.ResumeLayout(false);
			this.m_gbConfigurationBackplane.ResumeLayout(false);
			this.m_gbAlarmAnalysisTx.ResumeLayout(false);
			this.m_gbAlarmAnalysisRx.ResumeLayout(false);
			this.m_gbFrequencyAnalysisRx.ResumeLayout(false);
			this.m_gbAlarmAnalysisBackplane.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Order matters here: the unit combo gets its setting element before any update runs,
		/// because setFrequencyUnit and updateFrequencyOffset both read SettingElement.Value.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// Initial unit choices are Bps and Ppm. The RX configuration update further down
			// replaces this list through setFrequencyUnit.
			ArrayList FrequencyOffsetUnitList = new ArrayList();
			FrequencyOffsetUnitList.Add(FrequencyUnit.Bps);
			FrequencyOffsetUnitList.Add(FrequencyUnit.Ppm);
			m_cbFrequencyOffsetUnit.FillFromList(FrequencyOffsetUnitList, typeof(FrequencyUnit), SuiBase.Instance.ProtocolTranslator, "Protocol.Unit");
			// The stored setting is a long that is cast to FrequencyUnit to select the saved unit.
			m_cbFrequencyOffsetUnit.SettingElement = (SettingElementLong)GetSettingsElement("ClockSync_FrequencyOffsetRxUnit");
			m_cbFrequencyOffsetUnit.SelectedEnumValue = (FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;

			#region External Timing
			// Each interface is addressed by an instrument object path under the instrument
			// instance held by the Application8100 singleton.
			m_externalTimingConfigurationTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
				"/Instrument8100/ExternalTimingTx/Configuration");

			m_externalTimingStatisticTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
				"/Instrument8100/ExternalTimingTx/Statistic");

			m_externalTimingConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
				"/Instrument8100/ExternalTimingRx/Configuration");

			m_externalTimingStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
				"/Instrument8100/ExternalTimingRx/Statistic");

			// Handlers are attached before the first fill, so a change the instrument reports
			// after this point refreshes the page through the same update methods.
			m_externalTimingConfigurationTx.NotifyObjectChanged += new EventHandler(m_externalTimingConfigurationTx_NotifyObjectChanged);
			m_externalTimingStatisticTx.NotifyObjectChanged += new EventHandler(m_externalTimingStatisticTx_NotifyObjectChanged);
			m_externalTimingConfigurationRx.NotifyObjectChanged += new EventHandler(m_externalTimingConfigurationRx_NotifyObjectChanged);
			m_externalTimingStatisticRx.NotifyObjectChanged += new EventHandler(m_externalTimingStatisticRx_NotifyObjectChanged);

			// The RX configuration update must run before the RX statistic update. It rebuilds the
			// unit combo list, which updateFrequencyOffset then reads when the statistic update
			// formats the offset.
			updateExternalTimingConfigurationTx((IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance);
			updateExternalTimingStatisticTx((IExternalTimingStatisticTx)m_externalTimingStatisticTx.InterfaceInstance);
			updateExternalTimingConfigurationRx((IExternalTimingConfigurationRx)m_externalTimingConfigurationRx.InterfaceInstance);
			updateExternalTimingStatisticRx((IExternalTimingStatisticRx)m_externalTimingStatisticRx.InterfaceInstance);
			#endregion
		}


		/// <summary>
		/// Fills the backplane clock mode combo with the modes the interface reports as available,
		/// with display text from the SonetSdh translator under the given key prefix.
		/// </summary>
		private void loadBackplaneSyncConfigurationTx(IBackplaneSynchronizationConfigurationTx backplaneSyncConfigurationTx)
		{
			IBackplaneSynchronizationClockModeList ClockModeList = backplaneSyncConfigurationTx.GetAvailableClockModes();
			m_cbClockModeBackplane.FillFromList(ClockModeList, typeof(EBackplaneSynchronizationClockMode), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.ClockMode.Backplane");
		}
		/// <summary>
		/// Refills every TX combo from the lists the interface currently reports as available. Each
		/// list is paired with its enum type and a translator key prefix for the display text. It
		/// runs on each configuration update, so the choices follow the instrument.
		/// </summary>
		private void loadExternalTimingConfigurationTx(IExternalTimingConfigurationTx extTimingConfigurationTx)
		{
			IExternalTimingInterfaceTypeList InterfaceTypeList = extTimingConfigurationTx.GetAvailableInterfaceTypes();
			m_cbInterfaceTypeTx.FillFromList(InterfaceTypeList, typeof(EExternalTimingInterfaceType), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.InterfaceType");

			ILineCodingList ExternalTimingLineCodingList = extTimingConfigurationTx.GetAvailableLineCodings();
			m_cbLineCodingTx.FillFromList(ExternalTimingLineCodingList, typeof(ELineCoding), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.LineCoding");


			IFramingList ExternalTimingFramingList = extTimingConfigurationTx.GetAvailableFramings();
			m_cbFramingTx.FillFromList(ExternalTimingFramingList, typeof(EExternalTimingFraming), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.Framing");
			

			IExternalTimingClockModeList ExternalTimingClockModeList = extTimingConfigurationTx.GetAvailableClockModes();
			m_cbClockModeTx.FillFromList(ExternalTimingClockModeList, typeof(EExternalTimingClockMode), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.ClockMode.Tx");

			ILboList LboList = extTimingConfigurationTx.GetAvailableLbos();
			m_cbLboTx.FillFromList(LboList, typeof(ELbo), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.Lbo.Tx");
		}

		/// <summary>
		/// RX counterpart of the TX loader: interface type, line coding, framing and termination
		/// mode. RX has no LBO or clock mode combo.
		/// </summary>
		private void loadExternalTimingConfigurationRx(IExternalTimingConfigurationRx extTimingConfigurationRx)
		{
			IExternalTimingInterfaceTypeList InterfaceTypeList = extTimingConfigurationRx.GetAvailableInterfaceTypes();
			m_cbInterfaceTypeRx.FillFromList(InterfaceTypeList, typeof(EExternalTimingInterfaceType), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.InterfaceType");

			ILineCodingList ExternalTimingLineCodingList = extTimingConfigurationRx.GetAvailableLineCodings();
			m_cbLineCodingRx.FillFromList(ExternalTimingLineCodingList, typeof(ELineCoding), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.LineCoding");

			IFramingList ExternalTimingFramingList = extTimingConfigurationRx.GetAvailableFramings();
			m_cbFramingRx.FillFromList(ExternalTimingFramingList, typeof(EExternalTimingFraming), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.Framing");

			ITerminationModeList TerminationModeList = extTimingConfigurationRx.GetAvailableTerminationModes();
			m_cbTerminationMode.FillFromList(TerminationModeList, typeof(ETerminationMode), 
				((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.ClockSync.TerminationMode.Rx");
		}
				
		/// <summary>
		/// Selects the current clock mode and applies its member state to label and combo. The
		/// check box takes its member state directly because it has no label to share it with.
		/// </summary>
		private void setBackplaneSyncConfigurationTx(IBackplaneSynchronizationConfigurationTx backplaneSyncConfigurationTx)
		{
			m_cbClockModeBackplane.SelectedEnumValue = backplaneSyncConfigurationTx.ClockMode;
			EObjectState SetClockModeState = backplaneSyncConfigurationTx.GetMemberState("ClockMode");
			setControlsStates(SetClockModeState, m_lblClockModeBackplane, m_cbClockModeBackplane);

			m_chkEnableBackplane.Checked = backplaneSyncConfigurationTx.BackplaneDropStatus;
			EObjectState SetBackplaneDropStatusState = backplaneSyncConfigurationTx.GetMemberState("BackplaneDropStatus");
			m_chkEnableBackplane.ObjectState = SetBackplaneDropStatusState;
		}
						
		/// <summary>
		/// The backplane LOC LED mirrors the SyncLoc alarm, and its visibility and enablement
		/// follow the "AlarmLoc" member state.
		/// </summary>
		private void setBackplaneSyncStatisticTx(IBackplaneSynchronizationStatisticTx backplaneSyncStatisticTx)
		{
			IAlarm BackplaneLocAlarm = backplaneSyncStatisticTx.GetAlarm(EBackplaneSynchronizationAlarmTypeTx.SyncLoc);
			m_ledCurrentLocBackplane.LedState = BackplaneLocAlarm.CurrentState;
			EObjectState AlarmLocState = backplaneSyncStatisticTx.GetMemberState("AlarmLoc");
			setControlsStates(AlarmLocState, m_ledCurrentLocBackplane, m_lblLocBackplane);
		}

		/// <summary>
		/// All selections are written first and the member states second, so a control's value is
		/// current before its state changes. The state names passed to GetMemberState match the
		/// interface property names.
		/// </summary>
		private void setExternalTimingConfigurationTx(IExternalTimingConfigurationTx externalTimingConfigurationTx)
		{
			m_cbFramingTx.SelectedEnumValue = externalTimingConfigurationTx.Framing;
			m_cbInterfaceTypeTx.SelectedEnumValue = externalTimingConfigurationTx.InterfaceType;
			m_cbLboTx.SelectedEnumValue =  externalTimingConfigurationTx.Lbo;
			m_cbLineCodingTx.SelectedEnumValue = externalTimingConfigurationTx.LineCoding;
			m_cbClockModeTx.SelectedEnumValue = externalTimingConfigurationTx.ClockMode;

			EObjectState SetFramingState = externalTimingConfigurationTx.GetMemberState("Framing");
			setControlsStates(SetFramingState, m_lblFramingTx, m_cbFramingTx);

			EObjectState InterfaceTypeState = externalTimingConfigurationTx.GetMemberState("InterfaceType");
			setControlsStates(InterfaceTypeState, m_lblInterfaceTypeTx, m_cbInterfaceTypeTx);

			EObjectState LboState = externalTimingConfigurationTx.GetMemberState("Lbo");
			setControlsStates(LboState, m_lblLboTx, m_cbLboTx);

			EObjectState SetLineCodingState = externalTimingConfigurationTx.GetMemberState("LineCoding");
			setControlsStates(SetLineCodingState, m_lblLineCodingTx, m_cbLineCodingTx);

			EObjectState SetClockModeState = externalTimingConfigurationTx.GetMemberState("ClockMode");
			setControlsStates(SetClockModeState, m_lblClockModeTx, m_cbClockModeTx);
		}

		/// <summary>
		/// The TX LOC LED shows the UnstableInputLocking alarm, while its state comes from the
		/// member named "AlarmLoc".
		/// </summary>
		private void setExternalTimingStatisticTx(IExternalTimingStatisticTx externalTimingStatisticTx)
		{
			IAlarm ExternalTimingTxLocAlarm = externalTimingStatisticTx.GetAlarm(EExternalTimingAlarmTypeTx.UnstableInputLocking);
			m_ledCurrentLocTx.LedState = ExternalTimingTxLocAlarm.CurrentState;
			EObjectState AlarmLocStateTx = externalTimingStatisticTx.GetMemberState("AlarmLoc");
			setControlsStates(AlarmLocStateTx, m_ledCurrentLocTx, m_lblLocTx);
		}
				
		/// <summary>
		/// Selects the current RX values. It then rebuilds the unit list from the interface type
		/// just selected, before any member state is applied.
		/// </summary>
		private void setExternalTimingConfigurationRx(IExternalTimingConfigurationRx externalTimingConfigurationRx)
		{
			m_cbFramingRx.SelectedEnumValue = externalTimingConfigurationRx.Framing;
			m_cbInterfaceTypeRx.SelectedEnumValue = externalTimingConfigurationRx.InterfaceType;
			m_cbLineCodingRx.SelectedEnumValue = externalTimingConfigurationRx.LineCoding;
			m_cbTerminationMode.SelectedEnumValue = externalTimingConfigurationRx.TerminationMode;
			// Reads the type back from the combo rather than from the interface, so it uses
			// whatever value the combo accepted.
			setFrequencyUnit((EExternalTimingInterfaceType)m_cbInterfaceTypeRx.SelectedEnumValue);

			EObjectState SetFramingState = externalTimingConfigurationRx.GetMemberState("Framing");
			setControlsStates(SetFramingState, m_lblFramingRx, m_cbFramingRx);

			EObjectState InterfaceTypeState = externalTimingConfigurationRx.GetMemberState("InterfaceType");
			setControlsStates(InterfaceTypeState, m_lblInterfaceTypeRx, m_cbInterfaceTypeRx);

			EObjectState SetLineCodingState = externalTimingConfigurationRx.GetMemberState("LineCoding");
			setControlsStates(SetLineCodingState, m_lblLineCodingRx, m_cbLineCodingRx);

			EObjectState SetTerminationModeState = externalTimingConfigurationRx.GetMemberState("TerminationMode");
			setControlsStates(SetTerminationModeState, m_lblTerminationMode, m_cbTerminationMode);
		}

		private void setExternalTimingStatisticRx(IExternalTimingStatisticRx externalTimingStatisticRx)
		{
			// Each LED takes the CurrentState of one RX alarm. The frequency text is refreshed
			// before any member state is applied.
			IAlarm ExternalTimingRxAisAlarm = externalTimingStatisticRx.GetAlarm(EExternalTimingAlarmTypeRx.Ais);
			m_ledCurrentAisRx.LedState = ExternalTimingRxAisAlarm.CurrentState;

			IAlarm ExternalTimingRxFrequencyAlarm = externalTimingStatisticRx.GetAlarm(EExternalTimingAlarmTypeRx.UnstableFrequency);
			m_ledCurrentFrequencyRx.LedState = ExternalTimingRxFrequencyAlarm.CurrentState;

			IAlarm ExternalTimingRxLofAlarm = externalTimingStatisticRx.GetAlarm(EExternalTimingAlarmTypeRx.Lof);
			m_ledCurrentLofRx.LedState = ExternalTimingRxLofAlarm.CurrentState;

			IAlarm ExternalTimingRxLosAlarm = externalTimingStatisticRx.GetAlarm(EExternalTimingAlarmTypeRx.Los);
			m_ledCurrentLosRx.LedState = ExternalTimingRxLosAlarm.CurrentState;

			// The measured frequency is shown unformatted, using ToString on the value returned by
			// the interface.
			m_tbFrequencyRx.Text = externalTimingStatisticRx.Frequency.ToString();
			
			EObjectState AlarmAisStateRx = externalTimingStatisticRx.GetMemberState("AlarmAis");
			setControlsStates(AlarmAisStateRx, m_ledCurrentAisRx, m_lblAisRx);
			
			EObjectState AlarmFrequencyStateRx = externalTimingStatisticRx.GetMemberState("AlarmFrequency");
			setControlsStates(AlarmFrequencyStateRx, m_ledCurrentFrequencyRx, m_lblFrequencyAlarmRx);
			
			EObjectState AlarmLofStateRx = externalTimingStatisticRx.GetMemberState("AlarmLof");
			setControlsStates(AlarmLofStateRx, m_ledCurrentLofRx, m_lblLofRx);
			
			EObjectState AlarmLosStateRx = externalTimingStatisticRx.GetMemberState("AlarmLos");
			setControlsStates(AlarmLosStateRx, m_ledCurrentLosRx, m_lblLosRx);

			EObjectState FrequencyStateRx = externalTimingStatisticRx.GetMemberState("Frequency");
			// The Frequency member state governs the frequency label and box and also the offset
			// label and box, so all four show or hide together.
			setControlsStates(FrequencyStateRx, m_lblFrequencyRx, m_tbFrequencyRx,m_lblFrequencyOffsetRx,m_tbFrequencyOffsetRx);
			// The unit combo follows the state of the Frequency member. Only NotAvailable or
			// VisibleInactive leave the offset box with whatever it showed last.
			if (FrequencyStateRx.Equals(EObjectState.Visible))
			{
				// The offset is recomputed on every statistic update in whichever unit the combo
				// currently shows.
				m_cbFrequencyOffsetUnit.ObjectState = EObjectState.Visible;
				updateFrequencyOffset(ref externalTimingStatisticRx);
			}
			else if (FrequencyStateRx.Equals(EObjectState.NotAvailable) || 
				FrequencyStateRx.Equals(EObjectState.VisibleInactive))
			{
				m_cbFrequencyOffsetUnit.ObjectState = EObjectState.VisibleInactive;
			}
			else
			{
				// Any state other than the three named above puts the unit combo in
				// VisibleWithAttributes and still refreshes the offset.
				m_cbFrequencyOffsetUnit.ObjectState = EObjectState.VisibleWithAttributes;
				updateFrequencyOffset(ref externalTimingStatisticRx);
			}
		}
				
		/// <summary>
		/// A configuration update always reloads the available choices before selecting values, so
		/// the selected value is looked up in a current list.
		/// </summary>
		private void updateBackplaneSyncConfigurationTx(IBackplaneSynchronizationConfigurationTx backplaneSyncConfigurationTx)
		{
			loadBackplaneSyncConfigurationTx(backplaneSyncConfigurationTx);
			setBackplaneSyncConfigurationTx(backplaneSyncConfigurationTx);
		}
		/// <summary>
		/// Statistic updates have no choice lists to load, so they only set values and states.
		/// </summary>
		private void updateBackplaneSyncStatisticTx(IBackplaneSynchronizationStatisticTx backplaneSyncStatisticTx)
		{
			setBackplaneSyncStatisticTx(backplaneSyncStatisticTx);
		}
		private void updateExternalTimingConfigurationTx(IExternalTimingConfigurationTx externalTimingConfigurationTx)
		{
			loadExternalTimingConfigurationTx(externalTimingConfigurationTx);
			setExternalTimingConfigurationTx(externalTimingConfigurationTx);
		}
		private void updateExternalTimingStatisticTx(IExternalTimingStatisticTx externalTimingStatisticTx)
		{
			setExternalTimingStatisticTx(externalTimingStatisticTx);
		
		}
		private void updateExternalTimingConfigurationRx(IExternalTimingConfigurationRx externalTimingConfigurationRx)
		{
			loadExternalTimingConfigurationRx(externalTimingConfigurationRx);
			setExternalTimingConfigurationRx(externalTimingConfigurationRx);
		}
		private void updateExternalTimingStatisticRx(IExternalTimingStatisticRx externalTimingStatisticRx)
		{
			setExternalTimingStatisticRx(externalTimingStatisticRx);
		
		}

		private void m_cbClockModeBackplane_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}

		private void m_chkEnableBackplane_Click(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Writes the committed interface type straight to the instrument. If the write throws a
		/// COMException, the whole TX configuration is reloaded so the combos show the instrument's
		/// values again. On success nothing is refreshed here; the controls change when
		/// NotifyObjectChanged calls the update method. Exceptions of any other type are not
		/// caught.
		/// </summary>
		private void m_cbInterfaceTypeTx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationTx Cfg = (IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance;
			try
			{
				Cfg.InterfaceType = (EExternalTimingInterfaceType)m_cbInterfaceTypeTx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationTx(Cfg);
			}
		}

		/// <summary>
		/// Same write-then-reload-on-COMException pattern as the interface type handler, for line
		/// coding.
		/// </summary>
		private void m_cbLineCodingTx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationTx Cfg = (IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance;
			try
			{
				Cfg.LineCoding = (ELineCoding)m_cbLineCodingTx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationTx(Cfg);
			}
		}

		/// <summary>
		/// Same pattern for framing.
		/// </summary>
		private void m_cbFramingTx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationTx Cfg = (IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance;
			try
			{
				Cfg.Framing = (EExternalTimingFraming)m_cbFramingTx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationTx(Cfg);
			}
		}

		/// <summary>
		/// Same pattern for clock mode.
		/// </summary>
		private void m_cbClockModeTx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationTx Cfg = (IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance;
			try
			{
				Cfg.ClockMode = (EExternalTimingClockMode)m_cbClockModeTx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationTx(Cfg);
			}
		}

		/// <summary>
		/// Same pattern for LBO.
		/// </summary>
		private void m_cbLboTx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationTx Cfg = (IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance;
			try
			{
				Cfg.Lbo = (ELbo)m_cbLboTx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationTx(Cfg);
			}
		}

		/// <summary>
		/// After a successful write, the unit list is rebuilt at once for the new interface type.
		/// When the write throws, the reload rebuilds it instead through
		/// setExternalTimingConfigurationRx.
		/// </summary>
		private void m_cbInterfaceTypeRx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationRx Cfg = (IExternalTimingConfigurationRx)m_externalTimingConfigurationRx.InterfaceInstance;
			try
			{
				Cfg.InterfaceType = (EExternalTimingInterfaceType)m_cbInterfaceTypeRx.SelectedEnumValue;
				setFrequencyUnit((EExternalTimingInterfaceType)m_cbInterfaceTypeRx.SelectedEnumValue);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationRx(Cfg);
			}
		}

		/// <summary>
		/// RX line coding write. A COMException reloads the whole RX configuration, choice lists
		/// included.
		/// </summary>
		private void m_cbLineCodingRx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationRx Cfg = (IExternalTimingConfigurationRx)m_externalTimingConfigurationRx.InterfaceInstance;
			try
			{
				Cfg.LineCoding = (ELineCoding)m_cbLineCodingRx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationRx(Cfg);
			}
		}

		/// <summary>
		/// RX framing write, reloaded the same way on a COMException.
		/// </summary>
		private void m_cbFramingRx_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationRx Cfg = (IExternalTimingConfigurationRx)m_externalTimingConfigurationRx.InterfaceInstance;
			try
			{
				Cfg.Framing = (EExternalTimingFraming)m_cbFramingRx.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationRx(Cfg);
			}
		}

		/// <summary>
		/// RX termination mode write, reloaded the same way on a COMException.
		/// </summary>
		private void m_cbTerminationMode_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalTimingConfigurationRx Cfg = (IExternalTimingConfigurationRx)m_externalTimingConfigurationRx.InterfaceInstance;
			try
			{
				Cfg.TerminationMode = (ETerminationMode)m_cbTerminationMode.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				updateExternalTimingConfigurationRx(Cfg);
			}
		}

		/// <summary>
		/// Only re-renders the offset from the latest statistic in the new unit; nothing is written
		/// to the instrument here.
		/// </summary>
		private void m_cbFrequencyOffsetUnit_SelectionChangeCommitted(object sender, EventArgs e)
		{	
			IExternalTimingStatisticRx Stat = (IExternalTimingStatisticRx)m_externalTimingStatisticRx.InterfaceInstance;
			updateFrequencyOffset(ref Stat);
		}

		#region Change
		private void m_backplaneSyncConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
		}

		private void m_backplaneSyncStatisticTx_NotifyObjectChanged(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Runs the full TX configuration update unless the page is already disposed. A
		/// NullReferenceException during the update is swallowed, so a notification that finds a
		/// null interface or instance simply produces no update.
		/// </summary>
		private void m_externalTimingConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateExternalTimingConfigurationTx((IExternalTimingConfigurationTx)m_externalTimingConfigurationTx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{}
		}
		/// <summary>
		/// Same guard and swallowed NullReferenceException for the TX statistic.
		/// </summary>
		private void m_externalTimingStatisticTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateExternalTimingStatisticTx((IExternalTimingStatisticTx)m_externalTimingStatisticTx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{}
		}
		/// <summary>
		/// Same guard for the RX configuration. Its update also rebuilds the frequency unit list.
		/// </summary>
		private void m_externalTimingConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateExternalTimingConfigurationRx((IExternalTimingConfigurationRx)m_externalTimingConfigurationRx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{}
		}
		/// <summary>
		/// Same guard for the RX statistic, which also refreshes the offset box.
		/// </summary>
		private void m_externalTimingStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateExternalTimingStatisticRx((IExternalTimingStatisticRx)m_externalTimingStatisticRx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{}
		}

		#endregion

		/// <summary>
		/// Replaces the designer's fixed texts with translated strings. TX and RX headers come from
		/// the protocol translator, and most configuration and alarm labels come from the SonetSdh
		/// translator. Shared headers are fetched once and assigned to every group box that uses
		/// them.
		/// </summary>
		public override void LoadStrings()
		{
			Ralsanex.Kernos.Globalization.Translator SonetSdhTranslator = 
				((Application8100)SuiBase.Instance).SonetSdhTranslator;
			Ralsanex.Kernos.Globalization.Translator ProtocolTranslator = 
				SuiBase.Instance.ProtocolTranslator;

			m_sepTx.Text = ProtocolTranslator.GetString("Protocol.Common.Tx");
			m_sepRx.Text = ProtocolTranslator.GetString("Protocol.Common.Rx");
			m_sepBackplane.Text = SonetSdhTranslator.GetString("SonetSdh.ClockSync.Backplane");
			

			string strConfigurationHeader = ProtocolTranslator.GetString("Protocol.Common.Configuration");
			m_gbConfigurationBackplane.Text = strConfigurationHeader;
			m_gbConfigurationTx.Text = strConfigurationHeader;
			m_gbConfigurationRx.Text = strConfigurationHeader;

			string strAlarmAnalysisHeader = ProtocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
			m_gbAlarmAnalysisRx.Text = strAlarmAnalysisHeader;
			m_gbAlarmAnalysisTx.Text = strAlarmAnalysisHeader;
			m_gbAlarmAnalysisBackplane.Text = strAlarmAnalysisHeader;
			m_gbFrequencyAnalysisRx.Text = ProtocolTranslator.GetString("Protocol.Statistics.FrequencyAnalysis");
			
			// Label reads as "<frequency> (<unit>)" with the Bps unit. setFrequencyUnit also
			// writes this label, switching it to Hz for the sinusoidal interface, so the later of
			// the two calls sets the final text.
			m_lblFrequencyRx.Text = string.Format("{0} ({1})",
				SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Frequency"),
				ProtocolTranslator.GetString("Protocol.Unit.Bps"));
			m_lblFrequencyOffsetRx.Text = ProtocolTranslator.GetString("Protocol.Injection.FrequencyOffset");
						
			///////////Configurations//////////
			string strClockMode = SonetSdhTranslator.GetString("SonetSdh.ClockSync.ClockMode");
			// One clock mode string serves both the TX and backplane labels.
			m_lblClockModeTx.Text = strClockMode;
			m_lblClockModeBackplane.Text = strClockMode;

			string strFraming = SonetSdhTranslator.GetString("SonetSdh.Common.Framing");
			m_lblFramingRx.Text = strFraming;
			m_lblFramingTx.Text = strFraming;

			string strInterfaceType = SonetSdhTranslator.GetString("SonetSdh.ClockSync.InterfaceType");
			m_lblInterfaceTypeRx.Text = strInterfaceType;
			m_lblInterfaceTypeTx.Text = strInterfaceType;

			string strLineCoding = SonetSdhTranslator.GetString("SonetSdh.ClockSync.LineCoding");
			m_lblLineCodingRx.Text = strLineCoding;
			m_lblLineCodingTx.Text = strLineCoding;
			
			m_lblLboTx.Text = SonetSdhTranslator.GetString("SonetSdh.ClockSync.Lbo");
			m_lblTerminationMode.Text = SonetSdhTranslator.GetString("SonetSdh.ClockSync.TerminationMode");

			m_chkEnableBackplane.Text = ProtocolTranslator.GetString("Protocol.Common.Enable");

			///////////Alarms//////////
			m_lblLocTx.Text = SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Loc");
			// The RX alarm labels each use their own ClockSync alarm key. The RX frequency alarm
			// label keeps its designer text because this method never sets it.
			m_lblLofRx.Text = SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Lof");
			m_lblLosRx.Text = SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Los");
			m_lblAisRx.Text = SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Ais");

			// The backplane LOC label uses the same key as the TX LOC label.
			m_lblLocBackplane.Text = SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Loc");
		}

		#region other methods

		/// <summary>
		/// Picks the display unit from the combo. When the combo has no selection, it uses the
		/// stored setting and selects it. Bps and Hz show the raw FrequencyOffset. Ppm converts the
		/// offset against NominalFrequency with SuiConversion. Any other unit leaves the box text
		/// unchanged. The ref parameter is only read, never reassigned.
		/// </summary>
		private void updateFrequencyOffset(ref IExternalTimingStatisticRx externalTimingStatisticRx)
		{
			FrequencyUnit Unit;

			// A null selection can follow a list refill in which nothing is selected, so the
			// stored setting is the fallback.
			if (m_cbFrequencyOffsetUnit.SelectedEnumValue != null)
				Unit = (FrequencyUnit)m_cbFrequencyOffsetUnit.SelectedEnumValue;
			else
			{
				Unit = (FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;
				m_cbFrequencyOffsetUnit.SelectedEnumValue = Unit;
			}

			switch (Unit)
			{
				// Bps and Hz share a branch because both show the offset exactly as the interface
				// returns it.
				case FrequencyUnit.Bps:
				case FrequencyUnit.Hz:
					m_tbFrequencyOffsetRx.Text = externalTimingStatisticRx.FrequencyOffset.ToString();
					break;
				case FrequencyUnit.Ppm:
					m_tbFrequencyOffsetRx.Text = SuiConversion.ConvertBpsToPpm(
						externalTimingStatisticRx.FrequencyOffset,
						externalTimingStatisticRx.NominalFrequency).ToString();
					break;
			}
		}
		/// <summary>
		/// Rebuilds the unit choices for the given interface type. The Sinusodial5Mhz type gives
		/// the list [Hz, Ppm] and a label ending in the Hz unit; any other type gives [Bps, Ppm]
		/// and keeps the Bps unit. Both the frequency label and the combo are rewritten, and the
		/// selection is restored from the stored setting.
		/// </summary>
		private void setFrequencyUnit(EExternalTimingInterfaceType interfaceType)
		{
			// The Bps unit string is the default label unit; only the sinusoidal branch replaces
			// it.
			string HzUnit = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Unit.Bps");
			ArrayList FrequencyUnitList = new ArrayList();
			if (interfaceType.Equals(EExternalTimingInterfaceType.Sinusodial5Mhz))
			{
				FrequencyUnitList.Add(FrequencyUnit.Hz);
				HzUnit = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Unit.Hz");
			}
			else
			{
				FrequencyUnitList.Add(FrequencyUnit.Bps);
			}
			// Ppm is offered for every interface type, after the first unit.
			FrequencyUnitList.Add(FrequencyUnit.Ppm);

			m_lblFrequencyRx.Text = string.Format("{0} ({1})",
				((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Alarms.ClockSync.Frequency"),
				HzUnit);
			m_cbFrequencyOffsetUnit.FillFromList(FrequencyUnitList, typeof(FrequencyUnit), SuiBase.Instance.ProtocolTranslator, "Protocol.Unit");
			// The selection comes from the stored setting, not from the previous selection, so a
			// unit picked in the combo but never stored is lost when the list is rebuilt.
			m_cbFrequencyOffsetUnit.SelectedEnumValue = (FrequencyUnit)m_cbFrequencyOffsetUnit.SettingElement.Value;
		}


		#endregion
	}
}
