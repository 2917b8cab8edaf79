/*
 * Shows the receive side of a GFP client link on an instrument page: the external Ethernet
 * interface and rate, the discarded-frame counter, and the link-loss alarm LEDs with their alarmed
 * seconds. Page_Load requests three instrument interfaces by paths under the page's own path,
 * subscribes to their change notifications and paints the first values. After that, each
 * notification handler re-reads its interface and repaints only its own controls. Dispose detaches
 * the handlers and releases the interfaces. If the configuration interface cannot be set up, its
 * group box is hidden and the statistics box takes its place.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Kernos.Globalization;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageGfpClientRx : PageBase8100
	{
		private SuiGroupBox8100 m_gbConfiguration;
		protected SuiGroupBox8100 m_gbStatistics;
		private SuiComboBox8100 m_cbInterface;
		private SuiComboBox8100 m_cbRate;
		protected SuiLabel8100 m_lblDiscardedFrames;
		protected SuiLabel8100 m_lblInterface;
		protected SuiLabel8100 m_lblRate;
		protected SuiTextBox8100 m_tbDiscardedFrames;
		private SuiTextBox8100 m_tbSignalRate;
		/// <summary>
		/// Held from Page_Load until Dispose; null when the request failed or was undone in
		/// Page_Load's catch block.
		/// </summary>
		private InstrumentInterface m_externalEthernetConfigurationRx = null;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		protected SuiGroupBox8100 m_gbAlarmAnalysis;
		protected SuiTextBox8100 m_tbLinkLossSeconds;
		protected SuiLabel8100 m_lblAlarmAnalysisSeconds;
		protected SuiLabel8100 m_lblAlarmLinkLoss;
		protected SuiLed8100 m_ledCurrentLinkLoss;
		protected SuiLed8100 m_ledHistoryLinkLoss;
		protected SuiLabel8100 m_lblAlarmAnalysisC;
		protected SuiLabel8100 m_lblAlarmAnalysisH;
		/// <summary>
		/// Source of the discarded-frame counter; stays null if the request returned nothing, and
		/// every later use checks for that.
		/// </summary>
		private InstrumentInterface m_gfpFAdapterStatisticRx = null;
		private InstrumentInterface m_externalEthernetStatisticRx = null;

		/// <summary>
		/// Parameterless constructor for the Windows Forms designer; it passes nothing to the base
		/// page.
		/// </summary>
		public PageGfpClientRx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary>
		/// Runtime constructor; the folder and position index go to the base page, which supplies
		/// PageInfo.PagePath used by Page_Load.
		/// </summary>
		public PageGfpClientRx(TopFolder topFolderInstance, uint PagePosIndex) : 
			base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Interfaces are touched only on an explicit dispose; each handler is detached before
			// its interface is released so no notification reaches a page being torn down.
			if (disposing)
			{
				// free managed resources
				if (components != null) components.Dispose();
				if (m_externalEthernetConfigurationRx != null)
				{
					m_externalEthernetConfigurationRx.NotifyObjectChanged -= new EventHandler(m_externalEthernetConfigurationRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_externalEthernetConfigurationRx);
				}
				if (m_gfpFAdapterStatisticRx != null)
				{
					m_gfpFAdapterStatisticRx.NotifyObjectChanged -= new EventHandler(m_gfpFAdapterStatisticRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_gfpFAdapterStatisticRx);
				}
				if (m_externalEthernetStatisticRx != null)
				{
					m_externalEthernetStatisticRx.NotifyObjectChanged -= new EventHandler(m_externalEthernetStatisticRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_externalEthernetStatisticRx);
				}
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
			this.m_gbConfiguration = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_cbRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_cbInterface = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiComboBox8100();
			this.m_lblRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblInterface = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbStatistics = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_lblDiscardedFrames = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbDiscardedFrames = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbSignalRate = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_gbAlarmAnalysis = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbLinkLossSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_lblAlarmAnalysisSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblAlarmLinkLoss = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledCurrentLinkLoss = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledHistoryLinkLoss = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_lblAlarmAnalysisC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblAlarmAnalysisH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbStatistics.SuspendLayout();
			this.m_gbAlarmAnalysis.SuspendLayout();
			this.SuspendLayout();
			// m_bttnPanelConfig
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_bttnPanelConfig.TabIndex = 256;
			// m_SepTitle
			this.m_SepTitle.Name = "m_SepTitle";
			// m_gbConfiguration
			this.m_gbConfiguration.Controls.Add(this.m_cbRate);
			this.m_gbConfiguration.Controls.Add(this.m_cbInterface);
			this.m_gbConfiguration.Controls.Add(this.m_lblRate);
			this.m_gbConfiguration.Controls.Add(this.m_lblInterface);
			this.m_gbConfiguration.Location = new System.Drawing.Point(4, 20);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(152, 104);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "External  Configuration";
			// m_cbRate
			this.m_cbRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbRate.Enabled = false;
			this.m_cbRate.IntegralHeight = false;
			this.m_cbRate.ListItemHeight = 28;
			this.m_cbRate.Location = new System.Drawing.Point(8, 72);
			this.m_cbRate.Name = "m_cbRate";
			this.m_cbRate.SelectedIndexNoEvent = -1;
			this.m_cbRate.SettingElement = null;
			this.m_cbRate.Size = new System.Drawing.Size(136, 22);
			this.m_cbRate.TabIndex = 3;
			this.m_cbRate.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			// m_cbInterface
			this.m_cbInterface.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbInterface.Enabled = false;
			this.m_cbInterface.IntegralHeight = false;
			this.m_cbInterface.ListItemHeight = 28;
			this.m_cbInterface.Location = new System.Drawing.Point(8, 32);
			this.m_cbInterface.Name = "m_cbInterface";
			this.m_cbInterface.SelectedIndexNoEvent = -1;
			this.m_cbInterface.SettingElement = null;
			this.m_cbInterface.Size = new System.Drawing.Size(136, 22);
			this.m_cbInterface.TabIndex = 1;
			this.m_cbInterface.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			// m_lblRate
			this.m_lblRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblRate.Location = new System.Drawing.Point(8, 56);
			this.m_lblRate.Name = "m_lblRate";
			this.m_lblRate.Size = new System.Drawing.Size(132, 16);
			this.m_lblRate.TabIndex = 2;
			this.m_lblRate.Text = "Rate";
			// m_lblInterface
			this.m_lblInterface.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblInterface.Location = new System.Drawing.Point(8, 16);
			this.m_lblInterface.Name = "m_lblInterface";
			this.m_lblInterface.Size = new System.Drawing.Size(132, 16);
			this.m_lblInterface.TabIndex = 0;
			this.m_lblInterface.Text = "Interface";
			// m_gbStatistics
			this.m_gbStatistics.Controls.Add(this.m_lblDiscardedFrames);
			this.m_gbStatistics.Controls.Add(this.m_tbDiscardedFrames);
			this.m_gbStatistics.Location = new System.Drawing.Point(396, 20);
			this.m_gbStatistics.Name = "m_gbStatistics";
			this.m_gbStatistics.Size = new System.Drawing.Size(120, 64);
			this.m_gbStatistics.TabIndex = 3;
			this.m_gbStatistics.TabStop = false;
			this.m_gbStatistics.Text = "Statistics";
			// m_lblDiscardedFrames
			this.m_lblDiscardedFrames.Location = new System.Drawing.Point(12, 16);
			this.m_lblDiscardedFrames.Name = "m_lblDiscardedFrames";
			this.m_lblDiscardedFrames.Size = new System.Drawing.Size(100, 16);
			this.m_lblDiscardedFrames.TabIndex = 0;
			this.m_lblDiscardedFrames.Text = "Discarded Frames";
			// m_tbDiscardedFrames
			this.m_tbDiscardedFrames.Location = new System.Drawing.Point(12, 32);
			this.m_tbDiscardedFrames.Name = "m_tbDiscardedFrames";
			this.m_tbDiscardedFrames.TabIndex = 1;
			this.m_tbDiscardedFrames.Text = "";
			// m_tbSignalRate
			this.m_tbSignalRate.Location = new System.Drawing.Point(0, 0);
			this.m_tbSignalRate.Name = "m_tbSignalRate";
			this.m_tbSignalRate.TabIndex = 0;
			this.m_tbSignalRate.Text = "";
			// m_gbAlarmAnalysis
			this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLinkLossSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmLinkLoss);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLinkLoss);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLinkLoss);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
			this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
			this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(160, 20);
			this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
			this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(232, 64);
			this.m_gbAlarmAnalysis.TabIndex = 2;
			this.m_gbAlarmAnalysis.TabStop = false;
			this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
			// m_tbLinkLossSeconds
			this.m_tbLinkLossSeconds.Location = new System.Drawing.Point(136, 32);
			this.m_tbLinkLossSeconds.Name = "m_tbLinkLossSeconds";
			this.m_tbLinkLossSeconds.ReadOnly = true;
			this.m_tbLinkLossSeconds.Size = new System.Drawing.Size(88, 21);
			this.m_tbLinkLossSeconds.TabIndex = 6;
			this.m_tbLinkLossSeconds.TabStop = false;
			this.m_tbLinkLossSeconds.Text = "";
			// m_lblAlarmAnalysisSeconds
			this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(136, 16);
			this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
			this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
			this.m_lblAlarmAnalysisSeconds.TabIndex = 5;
			this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
			// m_lblAlarmLinkLoss
			this.m_lblAlarmLinkLoss.Location = new System.Drawing.Point(52, 36);
			this.m_lblAlarmLinkLoss.Name = "m_lblAlarmLinkLoss";
			this.m_lblAlarmLinkLoss.Size = new System.Drawing.Size(80, 16);
			this.m_lblAlarmLinkLoss.TabIndex = 4;
			this.m_lblAlarmLinkLoss.Text = "Link Loss";
			// m_ledCurrentLinkLoss
			this.m_ledCurrentLinkLoss.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentLinkLoss.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentLinkLoss.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledCurrentLinkLoss.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.ALARM_NO_ALARM;
			this.m_ledCurrentLinkLoss.Location = new System.Drawing.Point(32, 36);
			this.m_ledCurrentLinkLoss.Name = "m_ledCurrentLinkLoss";
			this.m_ledCurrentLinkLoss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentLinkLoss.OnColor = System.Drawing.Color.Red;
			this.m_ledCurrentLinkLoss.Size = new System.Drawing.Size(14, 14);
			this.m_ledCurrentLinkLoss.TabIndex = 3;
			// m_ledHistoryLinkLoss
			this.m_ledHistoryLinkLoss.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryLinkLoss.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryLinkLoss.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circle;
			this.m_ledHistoryLinkLoss.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.ALARM_NO_ALARM;
			this.m_ledHistoryLinkLoss.Location = new System.Drawing.Point(12, 36);
			this.m_ledHistoryLinkLoss.Name = "m_ledHistoryLinkLoss";
			this.m_ledHistoryLinkLoss.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryLinkLoss.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryLinkLoss.Size = new System.Drawing.Size(14, 14);
			this.m_ledHistoryLinkLoss.TabIndex = 2;
			// m_lblAlarmAnalysisC
			this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 16);
			this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
			this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
			this.m_lblAlarmAnalysisC.TabIndex = 1;
			this.m_lblAlarmAnalysisC.Text = "C";
			// m_lblAlarmAnalysisH
			this.m_lblAlarmAnalysisH.Location = new System.Drawing.Point(12, 16);
			this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
			this.m_lblAlarmAnalysisH.Size = new System.Drawing.Size(16, 16);
			this.m_lblAlarmAnalysisH.TabIndex = 0;
			this.m_lblAlarmAnalysisH.Tag = "";
			this.m_lblAlarmAnalysisH.Text = "H";
			// PageGfpClientRx
			this.Controls.Add(this.m_gbAlarmAnalysis);
			this.Controls.Add(this.m_gbConfiguration);
			this.Controls.Add(this.m_gbStatistics);
			this.Name = "PageGfpClientRx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbStatistics, 0);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbStatistics.ResumeLayout(false);
			this.m_gbAlarmAnalysis.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		protected override void Page_Load(object sender, System.EventArgs e)
		{
			// The base load runs first because PageInfo.PagePath, used for every request below,
			// comes from the base page.
			base.Page_Load (sender, e);

			// Both statistic requests sit outside the try; a null result is handled by the checks
			// further down rather than by the catch.
			m_gfpFAdapterStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
			m_externalEthernetStatisticRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "ExternalEthernet/Statistic");

			try 
			{
				// The path is the page path with "ExternalEthernet/Configuration" appended; the
				// two statistic paths above follow the same scheme.
				m_externalEthernetConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "ExternalEthernet/Configuration");
				m_externalEthernetConfigurationRx.NotifyObjectChanged += new EventHandler(m_externalEthernetConfigurationRx_NotifyObjectChanged);
				// A null interface instance makes setConfiguration throw NullReferenceException,
				// which the catch treats as "no configuration available".
				updateConfiguration(m_externalEthernetConfigurationRx.InterfaceInstance as IExternalEthernetConfigurationRx);
			}
			catch (NullReferenceException)
			{
				// Undoes whatever part of the setup succeeded before the exception, so Dispose
				// later skips this interface.
				if (m_externalEthernetConfigurationRx != null)
				{
					InstrumentInterface.Release(m_externalEthernetConfigurationRx);
					m_externalEthernetConfigurationRx.NotifyObjectChanged -= new EventHandler(m_externalEthernetConfigurationRx_NotifyObjectChanged);
					m_externalEthernetConfigurationRx = null;
				}
				m_gbConfiguration.Visible = false;
				// The statistics box moves to the configuration box's position, (4, 20), so no gap
				// is left where the hidden box was.
				m_gbStatistics.Location = m_gbConfiguration.Location;
			}
			// Statistic
			if (m_gfpFAdapterStatisticRx != null)
			{
				m_gfpFAdapterStatisticRx.NotifyObjectChanged += new EventHandler(m_gfpFAdapterStatisticRx_NotifyObjectChanged);
				updateStatistic(m_gfpFAdapterStatisticRx.InterfaceInstance as IGfpFAdapterStatisticRx);
			}
			if (m_externalEthernetStatisticRx != null)
			{
				m_externalEthernetStatisticRx.NotifyObjectChanged += new EventHandler(m_externalEthernetStatisticRx_NotifyObjectChanged);
				updateExternalEthernetStatistic(m_externalEthernetStatisticRx.InterfaceInstance as IExternalEthernetStatisticRx);
			}
		}
		private void loadConfiguration(IExternalEthernetConfigurationRx configuration)
		{
			// A null configuration leaves both combo lists untouched.
			if (configuration != null)
			{
				Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IExternalEthernetSignalInterfaceList externalEthernetAvailableSignalTypeList = 
					configuration.GetAvailableSignalInterfaces();
				
				// The translator key prefix is passed alongside the enum type, which suggests the
				// visible entry text is looked up by enum value under that prefix.
				m_cbInterface.FillFromList(externalEthernetAvailableSignalTypeList , 
					typeof(EExternalEthernetSignalInterface), ((Application8100)SuiBase.Instance).SonetSdhTranslator, 
					"SonetSdh.Gfp.Channel.Interface");

				Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IExternalEthernetSignalRateList externalEthernetAvailableSignalRateList = 
					configuration.GetAvailableSignalRates();

				m_cbRate.FillFromList(externalEthernetAvailableSignalRateList, 
					typeof(EExternalEthernetSignalRate), ((Application8100)SuiBase.Instance).SonetSdhTranslator, 
					"SonetSdh.Gfp.Channel.Rate");
			}
		}

		/// <summary>
		/// Has no null check: a null configuration throws here, and every caller catches
		/// NullReferenceException.
		/// </summary>
		private void setConfiguration(IExternalEthernetConfigurationRx configuration)
		{
			m_cbRate.SelectedEnumValue = configuration.SignalRate;
			// The state names "SignalRate" and "SignalInterface" must match the instrument's
			// member names, so renaming a member on either side breaks this link.
			setControlsStates(configuration.GetMemberState("SignalRate"), m_cbRate, m_lblRate);
			m_cbInterface.SelectedEnumValue = configuration.SignalInterface;
			setControlsStates(configuration.GetMemberState("SignalInterface"), m_cbInterface, m_lblInterface);
		}

		private void setExternalEthernetStatisticRx(IExternalEthernetStatisticRx statistic)
		{
			// Only the link-loss alarm is read; the seconds count and both LEDs come from the same
			// alarm object.
			IAlarm alarm = statistic.GetAlarm(EExternalEthernetAlarmTypeRx.EXT_ETH_ALARM_LINK_LOSS);
			m_tbLinkLossSeconds.Text = alarm.AlarmedSeconds.ToString();
			m_ledCurrentLinkLoss.LedState = alarm.CurrentState;
			m_ledHistoryLinkLoss.LedState = alarm.HistoryState;
			// One member state drives all four link-loss controls and their label together.
			setControlsStates(statistic.GetMemberState("AlarmLinkLoss"),
				m_tbLinkLossSeconds, m_ledCurrentLinkLoss, m_ledHistoryLinkLoss, 
				m_lblAlarmLinkLoss);
		}

		private void setStatistic(IGfpFAdapterStatisticRx statistic)
		{
			ICounter counter = statistic.GetCounter(EGfpFAdapterCounterTypeRx.GFP_COUNTER_DISCARDED_FRAME);

			// The total count is formatted through CountFormatInfo built from the protocol
			// translator instead of a plain ToString.
			m_tbDiscardedFrames.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", 
				counter.TotalCount);
			setControlsStates(statistic.GetMemberState("CounterDiscardedFrame"), 
				m_tbDiscardedFrames, m_lblDiscardedFrames);
		}

		/// <summary>
		/// The lists are filled before the current values are selected, so each combo already holds
		/// the available entries when its value is set.
		/// </summary>
		private void updateConfiguration(IExternalEthernetConfigurationRx configuration)
		{
			loadConfiguration(configuration);
			setConfiguration(configuration);
		}
		private void updateStatistic(IGfpFAdapterStatisticRx statistic)
		{
			setStatistic(statistic);
		}
		private void updateExternalEthernetStatistic(IExternalEthernetStatisticRx statistic)
		{
			setExternalEthernetStatisticRx(statistic);
		}

		private void m_externalEthernetConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try 
			{
				// A notification may arrive after the page has been disposed; in that case the
				// controls are not touched.
				if (!IsDisposed)
				{
					// The exception is swallowed so that a missing instance leaves the controls
					// showing their previous values instead of failing the notifying code.
					updateConfiguration(m_externalEthernetConfigurationRx.InterfaceInstance as IExternalEthernetConfigurationRx);
				}
			}
			catch (NullReferenceException)
			{
			}
		}
		private void m_gfpFAdapterStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try 
			{
				if (!IsDisposed)
				{
					// Repaints only the discarded-frame controls; the other groups refresh on
					// their own notifications.
					updateStatistic(m_gfpFAdapterStatisticRx.InterfaceInstance as IGfpFAdapterStatisticRx);
				}
			}
			catch (NullReferenceException)
			{
			}
		}
		private void m_externalEthernetStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try 
			{
				if (!IsDisposed)
				{
					// Repaints only the link-loss controls, following the same disposal guard and
					// exception rule as the other two handlers.
					updateExternalEthernetStatistic(m_externalEthernetStatisticRx.InterfaceInstance as IExternalEthernetStatisticRx);
				}
			}
			catch (NullReferenceException)
			{
			}
		}
		/// <summary>
		/// Loads strings from globalisation.
		/// </summary>
		public override void LoadStrings()
		{
			// The translated texts replace the fixed designer texts; the generic labels use the
			// protocol translator, while discarded frames and link loss use the SONET/SDH
			// translator.
			m_gbStatistics.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics");
			m_lblDiscardedFrames.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.DiscardedFrames");

			m_lblInterface.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Interface");
			m_lblRate.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			m_gbAlarmAnalysis.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
			m_lblAlarmAnalysisC.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.C");
			m_lblAlarmAnalysisH.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.H");
			m_lblAlarmAnalysisSeconds.Text = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Seconds");
			m_lblAlarmLinkLoss.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Alarms.Gfp.Client.AlarmTypeGfpLinkLoss");
		}
	}
}
