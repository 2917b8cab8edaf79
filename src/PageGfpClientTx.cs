/*
 * A Windows Forms page that ties three instrument objects to its controls: the adapter
 * configuration (payload size), the adapter statistic (discarded-packet count) and an optional
 * external Ethernet configuration (interface and rate). Page_Load requests each object by
 * appending a suffix to the page path, subscribes to its change notification and pushes its
 * current values into the controls through the update methods, which the notification handlers
 * call again later. User input flows the other way: the combo handlers and the payload text box's
 * validation callback write straight to the instrument, and a refused write reloads the combos or
 * marks the entry invalid. Dispose removes the handlers and releases the objects.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.Design;

using Ralsanex.Protocol.Design;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.Shell;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;

using Ralsanex.Protocol.SonetSdh;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageGfpClientTx.
	/// </summary>
	public class PageGfpClientTx : PageBase8100
	{
		private SuiGroupBox8100									m_gbConfiguration;
		protected  SuiGroupBox8100								m_gbStatistics;
		private SuiComboBox8100								m_cbInterface;
		private SuiComboBox8100								m_cbRate;
    protected SuiLabel8100                m_lblDiscardedPackets;
    protected SuiLabel8100                m_lblInterface;
    protected SuiLabel8100                m_lblRate;
    protected SuiLed8100                  m_ledCurrentLinkLoss;
    protected SuiLed8100                  m_ledHistoryLinkLoss;
    protected SuiTextBox8100              m_tbDiscardedPackets;
    protected SuiLabel8100                m_lblAlarmLinkLoss;


		/// <summary>
		/// Stays null when its request in Page_Load throws NullReferenceException; Page_Load and
		/// Dispose test for null before touching it.
		/// </summary>
		private InstrumentInterface								m_externalEthernetConfigurationTx;

		/// <summary>
		/// Requested in Page_Load with no null fallback and released in Dispose, together with the
		/// configuration object below.
		/// </summary>
		private InstrumentInterface								m_gfpFAdapterStatisticTx;
		protected SuiGroupBox8100								m_gbPatternConfiguration;
		protected SuiLabel8100								m_lblPayloadInformationSize;
		private SuiInputTextBox8100								m_tbPayloadInformationSize;
    private InstrumentInterface                             m_gfpFAdapterConfigurationTx;
		// Required designer variable.
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Builds the controls only; no instrument object is requested until Page_Load runs.
		/// </summary>
		public PageGfpClientTx()
		{
			InitializeComponent();
		}

		public PageGfpClientTx(TopFolder topFolderInstance, uint PagePosIndex) 
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}		

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// The external object is optional, so it alone is null-checked; the two adapter
				// objects are expected to have been set by Page_Load.
				if(m_externalEthernetConfigurationTx != null)
				{
					m_externalEthernetConfigurationTx.NotifyObjectChanged -= new EventHandler(m_externalEthernetConfigurationTx_NotifyObjectChanged);

					InstrumentInterface.Release(m_externalEthernetConfigurationTx);
				}
				
				// Removing with a new delegate instance works because delegates compare equal by
				// target and method. Handlers go before Release so no later notification runs an
				// update against a released object.
				m_gfpFAdapterConfigurationTx.NotifyObjectChanged -= new System.EventHandler(m_gfpFAdapterConfigurationTx_NotifyObjectChanged);
				m_gfpFAdapterStatisticTx.NotifyObjectChanged -= new System.EventHandler(m_gfpFAdapterStatisticTx_NotifyObjectChanged);
				
				InstrumentInterface.Release(m_gfpFAdapterConfigurationTx);
				InstrumentInterface.Release(m_gfpFAdapterStatisticTx);
			}
			// Runs whether or not disposing is true, so base cleanup is never skipped.
			base.Dispose( disposing );
		}

		#region Component Designer generated code

		///<summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		///</summary>
		private void InitializeComponent()
		{
			m_gbConfiguration = new SuiGroupBox8100();
			this.m_lblRate = new SuiLabel8100();
			this.m_cbRate = new SuiComboBox8100();
			this.m_lblInterface = new SuiLabel8100();
			this.m_cbInterface = new SuiComboBox8100();
			m_gbStatistics = new SuiGroupBox8100();
			this.m_tbDiscardedPackets = new SuiTextBox8100();
			this.m_lblDiscardedPackets = new SuiLabel8100();
			this.m_gbPatternConfiguration = new SuiGroupBox8100();
			this.m_lblPayloadInformationSize = new SuiLabel8100();
			this.m_tbPayloadInformationSize = new SuiInputTextBox8100();
			this.m_gbConfiguration.SuspendLayout();
			this.m_gbStatistics.SuspendLayout();
			this.m_gbPatternConfiguration.SuspendLayout();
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
			// m_gbConfiguration
			// 
			this.m_gbConfiguration.Controls.Add(this.m_lblRate);
			this.m_gbConfiguration.Controls.Add(this.m_cbRate);
			this.m_gbConfiguration.Controls.Add(this.m_lblInterface);
			this.m_gbConfiguration.Controls.Add(this.m_cbInterface);
			this.m_gbConfiguration.Location = new System.Drawing.Point(4, 24);
			this.m_gbConfiguration.Name = "m_gbConfiguration";
			this.m_gbConfiguration.Size = new System.Drawing.Size(152, 104);
			this.m_gbConfiguration.TabIndex = 1;
			this.m_gbConfiguration.TabStop = false;
			this.m_gbConfiguration.Text = "External Configuration";
			// 
			// m_lblRate
			// 
			this.m_lblRate.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblRate.Location = new System.Drawing.Point(8, 56);
			this.m_lblRate.Name = "m_lblRate";
			this.m_lblRate.Size = new System.Drawing.Size(132, 16);
			this.m_lblRate.TabIndex = 2;
			this.m_lblRate.Text = "Rate";
			// 
			// m_cbRate
			// 
			this.m_cbRate.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbRate.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbRate.IntegralHeight = false;
			this.m_cbRate.ListItemHeight = 28;
			this.m_cbRate.Location = new System.Drawing.Point(8, 72);
			this.m_cbRate.Name = "m_cbRate";
			this.m_cbRate.SelectedIndexNoEvent = -1;
			this.m_cbRate.SettingElement = null;
			this.m_cbRate.Size = new System.Drawing.Size(136, 22);
			this.m_cbRate.TabIndex = 3;
			this.m_cbRate.TextTrimMode = System.Drawing.StringTrimming.EllipsisWord;
			this.m_cbRate.SelectionChangeCommitted += new System.EventHandler(this.m_cbRate_SelectionChangeCommitted);
			// 
			// m_lblInterface
			// 
			this.m_lblInterface.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblInterface.Location = new System.Drawing.Point(8, 16);
			this.m_lblInterface.Name = "m_lblInterface";
			this.m_lblInterface.Size = new System.Drawing.Size(132, 16);
			this.m_lblInterface.TabIndex = 0;
			this.m_lblInterface.Text = "Interface";
			// 
			// m_cbInterface
			// 
			this.m_cbInterface.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbInterface.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbInterface.IntegralHeight = false;
			this.m_cbInterface.ListItemHeight = 28;
			this.m_cbInterface.Location = new System.Drawing.Point(8, 32);
			this.m_cbInterface.Name = "m_cbInterface";
			this.m_cbInterface.SelectedIndexNoEvent = -1;
			this.m_cbInterface.SettingElement = null;
			this.m_cbInterface.Size = new System.Drawing.Size(136, 22);
			this.m_cbInterface.TabIndex = 1;
			this.m_cbInterface.TextTrimMode = System.Drawing.StringTrimming.EllipsisWord;
			this.m_cbInterface.SelectionChangeCommitted += new System.EventHandler(this.m_cbInterface_SelectionChangeCommitted);
			// 
			// m_gbStatistics
			// 
			this.m_gbStatistics.Controls.Add(this.m_tbDiscardedPackets);
			this.m_gbStatistics.Controls.Add(this.m_lblDiscardedPackets);
			this.m_gbStatistics.Location = new System.Drawing.Point(160, 24);
			this.m_gbStatistics.Name = "m_gbStatistics";
			this.m_gbStatistics.Size = new System.Drawing.Size(132, 64);
			this.m_gbStatistics.TabIndex = 3;
			this.m_gbStatistics.TabStop = false;
			this.m_gbStatistics.Text = "Statistics";
			// 
			// m_tbDiscardedPackets
			// 
			this.m_tbDiscardedPackets.Location = new System.Drawing.Point(12, 32);
			this.m_tbDiscardedPackets.Name = "m_tbDiscardedPackets";
			this.m_tbDiscardedPackets.ReadOnly = true;
			this.m_tbDiscardedPackets.Size = new System.Drawing.Size(112, 21);
			this.m_tbDiscardedPackets.TabIndex = 1;
			this.m_tbDiscardedPackets.TabStop = false;
			this.m_tbDiscardedPackets.Text = "";
			// 
			// m_lblDiscardedPackets
			// 
			this.m_lblDiscardedPackets.Location = new System.Drawing.Point(12, 16);
			this.m_lblDiscardedPackets.Name = "m_lblDiscardedPackets";
			this.m_lblDiscardedPackets.Size = new System.Drawing.Size(112, 16);
			this.m_lblDiscardedPackets.TabIndex = 0;
			this.m_lblDiscardedPackets.Text = "Discarded Packets";
			// 
			// m_gbPatternConfiguration
			// 
			this.m_gbPatternConfiguration.Controls.Add(this.m_lblPayloadInformationSize);
			this.m_gbPatternConfiguration.Controls.Add(this.m_tbPayloadInformationSize);
			this.m_gbPatternConfiguration.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_gbPatternConfiguration.Location = new System.Drawing.Point(4, 24);
			this.m_gbPatternConfiguration.Name = "m_gbPatternConfiguration";
			this.m_gbPatternConfiguration.Size = new System.Drawing.Size(148, 72);
			this.m_gbPatternConfiguration.TabIndex = 2;
			this.m_gbPatternConfiguration.TabStop = false;
			this.m_gbPatternConfiguration.Text = "Pattern Configuration";
			// 
			// m_lblPayloadInformationSize
			// 
			this.m_lblPayloadInformationSize.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblPayloadInformationSize.Location = new System.Drawing.Point(8, 16);
			this.m_lblPayloadInformationSize.Name = "m_lblPayloadInformationSize";
			this.m_lblPayloadInformationSize.Size = new System.Drawing.Size(136, 28);
			this.m_lblPayloadInformationSize.TabIndex = 0;
			this.m_lblPayloadInformationSize.Text = "PRBS Payload Information Size (bytes)";
			// 
			// m_tbPayloadInformationSize
			// 
			this.m_tbPayloadInformationSize.EditLabel = "";
			this.m_tbPayloadInformationSize.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbPayloadInformationSize.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbPayloadInformationSize.Location = new System.Drawing.Point(8, 44);
			this.m_tbPayloadInformationSize.MaskFormat = "";
			this.m_tbPayloadInformationSize.MaskString = "";
			this.m_tbPayloadInformationSize.MaxCharCount = 256;
			this.m_tbPayloadInformationSize.MaxLength = 32000;
			this.m_tbPayloadInformationSize.MaxValue = null;
			this.m_tbPayloadInformationSize.MinCharCount = 0;
			this.m_tbPayloadInformationSize.MinValue = null;
			this.m_tbPayloadInformationSize.Name = "m_tbPayloadInformationSize";
			this.m_tbPayloadInformationSize.SettingElement = null;
			this.m_tbPayloadInformationSize.Size = new System.Drawing.Size(88, 20);
			this.m_tbPayloadInformationSize.TabIndex = 1;
			this.m_tbPayloadInformationSize.Text = "";
			this.m_tbPayloadInformationSize.ValidationMethod = null;
			// 
			// PageGfpClientTx
			// 
			this.Controls.Add(this.m_gbPatternConfiguration);
			this.Controls.Add(this.m_gbConfiguration);
			this.Controls.Add(this.m_gbStatistics);
			this.Name = "PageGfpClientTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbStatistics, 0);
			this.Controls.SetChildIndex(this.m_gbConfiguration, 0);
			this.Controls.SetChildIndex(this.m_gbPatternConfiguration, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbConfiguration.ResumeLayout(false);
			this.m_gbStatistics.ResumeLayout(false);
			this.m_gbPatternConfiguration.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
			
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load (sender, e);

			// Object paths are the page path plus a suffix, e.g. the statistic object is PagePath
			// + "Statistic".
			m_gfpFAdapterConfigurationTx	= InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Configuration");
			m_gfpFAdapterStatisticTx		= InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
				
			// A NullReferenceException from this request is treated as "no external Ethernet
			// object for this page", not as a failure.
			try
			{
				m_externalEthernetConfigurationTx	= InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "ExternalEthernet/Configuration");
			}
			catch(NullReferenceException)
			{
				m_externalEthernetConfigurationTx = null;
			}

			m_gfpFAdapterConfigurationTx.NotifyObjectChanged	+= new System.EventHandler(m_gfpFAdapterConfigurationTx_NotifyObjectChanged);
			m_gfpFAdapterStatisticTx.NotifyObjectChanged		+= new System.EventHandler(m_gfpFAdapterStatisticTx_NotifyObjectChanged);

			if(m_externalEthernetConfigurationTx != null)
			{
				m_externalEthernetConfigurationTx.NotifyObjectChanged	+= new EventHandler(m_externalEthernetConfigurationTx_NotifyObjectChanged);
			}
				
			// The initial fill uses the same update methods as the change handlers, so load-time
			// and notified states match.
			updateAdapterConfiguration((IGfpFAdapterConfigurationTx)m_gfpFAdapterConfigurationTx.InterfaceInstance);
			updateAdapterStatistic((IGfpFAdapterStatisticTx)m_gfpFAdapterStatisticTx.InterfaceInstance);

			if(m_externalEthernetConfigurationTx != null)
			{
				updateExternalConfiguration((IExternalEthernetConfigurationTx)m_externalEthernetConfigurationTx.InterfaceInstance);
			}
				
			else
			{
				// Passing null sends setExternalConfiguration into its branch that marks the
				// configuration and statistics groups and both combos OS_NotSupported;
				// loadExternalConfiguration does nothing for null.
				updateExternalConfiguration(null);
			}
		}

		#region Configuration function 
		/// <summary>
		/// Fills each combo from the instrument's list of available values, translating enum
		/// members through keys under the given prefix. With null the combos keep whatever items
		/// they had.
		/// </summary>
		private void loadExternalConfiguration(IExternalEthernetConfigurationTx configuration)
		{
			if(configuration != null)
			{
				IExternalEthernetSignalInterfaceList interfaceList	= configuration.GetAvailableSignalInterfaces();

				m_cbInterface.FillFromList(interfaceList, typeof(EExternalEthernetSignalInterface), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Gfp.Channel.Interface");

				IExternalEthernetSignalRateList rateList			= configuration.GetAvailableSignalRates();

				m_cbRate.FillFromList(rateList, typeof(EExternalEthernetSignalRate), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Gfp.Channel.Rate");
			}
		}
 
		/// <summary>
		/// Both group boxes sit at (4, 24); with an external object the pattern group is set
		/// OS_NotSupported, and without one the configuration group, statistics group and both
		/// combos are.
		/// </summary>
		private void setExternalConfiguration(IExternalEthernetConfigurationTx configuration)
		{
			if(configuration != null)
			{
				// The value is selected before the member state is applied, so the state acts on a
				// combo already showing the instrument's value.
				m_cbRate.SelectedEnumValue		= configuration.SignalRate;
				
				EObjectState state				= configuration.GetMemberState("SignalRate");
					
				setControlsStates(state, m_cbRate, m_lblRate );

				m_cbInterface.SelectedEnumValue = configuration.SignalInterface;
					
				state							= configuration.GetMemberState("SignalInterface");
				
				setControlsStates(state, m_cbInterface, m_lblInterface);	

				setControlsStates(EObjectState.OS_NotSupported, m_gbPatternConfiguration);
			}
			else
			{
				setControlsStates(EObjectState.OS_NotSupported, m_gbConfiguration);
				setControlsStates(EObjectState.OS_NotSupported, m_gbStatistics);
				setControlsStates(EObjectState.OS_NotSupported, m_cbRate, m_lblRate );
				setControlsStates(EObjectState.OS_NotSupported, m_cbInterface, m_lblInterface );
			}
		}
 
		/// <summary>
		/// The input box is set up first, so bounds, mask and validation are in place before the
		/// current InternalPacketSize is shown and its member state applied.
		/// </summary>
		private void setAdapterConfiguration(IGfpFAdapterConfigurationTx configuration)
		{
			setVirtualKeyboards(configuration);
			m_tbPayloadInformationSize.MaskString = StringManipulations.FiveDigitsMask;

			m_tbPayloadInformationSize.Text = configuration.InternalPacketSize.ToString();
			EObjectState state = configuration.GetMemberState("InternalPacketSize");
					
			setControlsStates(state, m_tbPayloadInformationSize, m_lblPayloadInformationSize);
		}
	
		/// <summary>
		/// The displayed value is the counter's TotalCount, formatted by CountFormatInfo; the state
		/// is read under the member name "CounterDiscardedPacket", not the counter enum name.
		/// </summary>
		private void setAdapterStatistic(IGfpFAdapterStatisticTx statistic)
		{
			ICounter counter	= statistic.GetCounter( EGfpFAdapterCounterTypeTx.GFCT_DiscardedPacket );

			m_tbDiscardedPackets.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", counter.TotalCount);
			EObjectState state = statistic.GetMemberState("CounterDiscardedPacket");
					
			setControlsStates(state, m_tbDiscardedPackets, m_lblDiscardedPackets);
		}

		/// <summary>
		/// Min and max come from the instrument's InternalPacketSize member; since this runs on
		/// every configuration notification, the bounds follow the instrument.
		/// </summary>
		protected virtual void setVirtualKeyboards(IGfpFAdapterConfigurationTx configuration)
		{
			m_tbPayloadInformationSize.EditLabel				= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterPayloadInformationSize");
			m_tbPayloadInformationSize.InputDialogTitle			= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.PayloadInformationSize");
			m_tbPayloadInformationSize.KeyboardType				= Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.NumericWithIncDecUpDown;
			m_tbPayloadInformationSize.ValidationMethod			= new Ralsanex.Kernos.UI.VirtualKeyboard.ValidateFromExternalSourceCallback(configurationValidateProc);
			m_tbPayloadInformationSize.MinValue					= configuration.GetMemberMinValue("InternalPacketSize");
			m_tbPayloadInformationSize.MaxValue					= configuration.GetMemberMaxValue("InternalPacketSize");
		}

		#endregion

		private void updateAdapterConfiguration(IGfpFAdapterConfigurationTx configuration)
		{
			setAdapterConfiguration(configuration);
		}

		private void updateAdapterStatistic(IGfpFAdapterStatisticTx statistic)
		{
			setAdapterStatistic(statistic);
		}

		/// <summary>
		/// Loading comes before setting so each combo holds the available items before the
		/// instrument's current value is selected in it.
		/// </summary>
		private void updateExternalConfiguration(IExternalEthernetConfigurationTx configuration)
		{
			loadExternalConfiguration(configuration);
			setExternalConfiguration(configuration);
		}
		
		/// <summary>
		/// The IsDisposed check skips notifications after disposal; a NullReferenceException during
		/// the update is swallowed, leaving the controls as they were.
		/// </summary>
		private void m_gfpFAdapterConfigurationTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if(!IsDisposed)
				{ 
					updateAdapterConfiguration((IGfpFAdapterConfigurationTx)m_gfpFAdapterConfigurationTx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Same guard and swallowing as the configuration handler, for the statistic object.
		/// </summary>
		private void m_gfpFAdapterStatisticTx_NotifyObjectChanged(object sender, System.EventArgs e)
		{		
			try
			{
				if(!IsDisposed)
				{ 
					updateAdapterStatistic((IGfpFAdapterStatisticTx)m_gfpFAdapterStatisticTx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Same guard and swallowing, for the external Ethernet object.
		/// </summary>
		private void m_externalEthernetConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if(!IsDisposed)
				{ 
					updateExternalConfiguration((IExternalEthernetConfigurationTx)m_externalEthernetConfigurationTx.InterfaceInstance);
				}
			}
			catch(NullReferenceException)
			{
			}
		}
			
		/// <summary>
		/// The chosen interface is written to the instrument; a refused value reloads the combos.
		/// </summary>
		private void m_cbInterface_SelectionChangeCommitted(object sender, EventArgs e)
		{
			// Reads the external object with no null test; a combo only reaches this handler when
			// the external object was found.
			IExternalEthernetConfigurationTx configuration = (IExternalEthernetConfigurationTx)m_externalEthernetConfigurationTx.InterfaceInstance;
			try
			{
				configuration.SignalInterface = (EExternalEthernetSignalInterface)m_cbInterface.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// Reloading after a refused write puts the combos back to the values and lists the
				// instrument still holds.
				updateExternalConfiguration(configuration);
			}
		}

		/// <summary>
		/// The chosen rate is written to the instrument; a refused value reloads the combos.
		/// </summary>
		private void m_cbRate_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IExternalEthernetConfigurationTx configuration = (IExternalEthernetConfigurationTx)m_externalEthernetConfigurationTx.InterfaceInstance;
			try
			{
				configuration.SignalRate = (EExternalEthernetSignalRate)m_cbRate.SelectedEnumValue;
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				// As with the interface, a refused rate restores both combos from the instrument.
				updateExternalConfiguration(configuration);
			}
		}

		#region Validate method

		/// <summary>
		/// Validation is the write itself: the entered text is parsed and assigned to
		/// InternalPacketSize. "abc" throws FormatException and a value the instrument refuses
		/// throws COMException; both set IsValid false with the same message. An accepted value
		/// leaves IsValid as the caller set it.
		/// </summary>
		protected virtual void configurationValidateProc(object sender, Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs v )
		{
			IGfpFAdapterConfigurationTx instrument = (IGfpFAdapterConfigurationTx)m_gfpFAdapterConfigurationTx.InterfaceInstance;

			try
			{
				instrument.InternalPacketSize = int.Parse(v.EnteredValue.ToString());
			}
			catch(System.Runtime.InteropServices.COMException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid entry. Please try again";
			}
			catch(System.FormatException)
			{
				v.IsValid = false;
				v.ErrorMessage = "Invalid entry. Please try again";
			}
		}

		#endregion


		#region Strings

		/// <summary>
		/// Replaces label and group texts with translated strings; the configuration and pattern
		/// group titles keep their designer text.
		/// </summary>
		public override void LoadStrings()
		{
			m_lblInterface.Text									= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Interface");
			m_lblRate.Text									= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			
			m_lblPayloadInformationSize.Text				= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Client.PayloadInformationSize");

			m_gbStatistics.Text								   = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics");
			m_lblDiscardedPackets.Text						   = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Client.DiscardedPackets");
		}
		#endregion

	}
}
