/*
 * Shows the received line (multiplex section) overhead of an instrument: APS status fields, the
 * synchronization status message, the SS bits, and the raw overhead bytes of a timeslot the user
 * picks, in hex or binary. Page_Load first reads the saved settings and fills the timeslot list,
 * which requests the statistic object for the selected timeslot. It then requests the timeslot-1
 * statistic object and the injection object, subscribes to their change notifications and fills
 * the controls. The APS switching mode read from the injection object is cached and decides
 * whether the APS fields are read as linear or ring values, so every injection refresh also
 * refreshes those statistics. Requested instrument interfaces are released when the timeslot
 * changes or the page is disposed.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.Controls.Win;
using System.Globalization;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// The overhead byte boxes, labels, combos and checkbox used here are inherited; this class
	/// adds only the seven text boxes declared below.
	/// </summary>
	public class PageLineMultiplexOhRx : PageLineMultiplexOhBase
	{
		#region Controls

		/// <summary>
		/// Read-only displays for the sync message and the APS fields, created in
		/// InitializeComponent and placed into the inherited APS group box.
		/// </summary>
		private SuiTextBox8100				m_tbSyncMessaging;
		private SuiTextBox8100				m_tbRequest;
		private SuiTextBox8100				m_tbChannel;
		private SuiTextBox8100				m_tbProtectedChannel;
		private SuiTextBox8100				m_tbArchitecture;
		private SuiTextBox8100				m_tbOperationMode;

		#endregion

		#region Private data

		/// <summary>
		/// Statistic object always requested for timeslot 1; it feeds the APS, sync message and SS
		/// bits fields whatever timeslot the combo shows.
		/// </summary>
		private InstrumentInterface			m_multiplexOhStatsRx	= null;
		private SuiTextBox8100				m_tbSsBits;
		/// <summary>
		/// Injection object that supplies the available APS switching modes and the current one.
		/// </summary>
		private InstrumentInterface			m_multiplexOhInjectionRx= null;

		/// <summary>
		/// Statistic object for the timeslot chosen in m_cbTimeslot; it is released and requested
		/// again on each selection change and feeds only the raw byte boxes.
		/// </summary>
		private InstrumentInterface			m_selectedTimeslot		= null;
		/// <summary>
		/// Written only by setInjection and read by setStatisticRx, so the injection must be
		/// applied before the APS statistics mean anything; until then it holds the enum's default
		/// value.
		/// </summary>
		private EApsSwitchingMode 			m_switchModeSelectedEnum;

		#endregion
		
		/// <summary>
		/// Builds the controls only; no instrument objects are requested until Page_Load.
		/// </summary>
		public PageLineMultiplexOhRx()
		{
			InitializeComponent();
		}

		#region Constructors

		/// <summary>
		/// The base constructor runs before the controls are built; instrument objects are
		/// requested later, in Page_Load.
		/// </summary>
		public PageLineMultiplexOhRx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		#endregion
		
		/// <summary>
		/// Handlers are detached before each interface is released, so no notification reaches a
		/// page whose objects have been released.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				if(m_selectedTimeslot != null)
				{
					m_selectedTimeslot.NotifyObjectChanged	-= new EventHandler(m_selectedTimeslot_NotifyObjectChanged);
					InstrumentInterface.Release(m_selectedTimeslot);
				}

				// Page_Load requests these two together, so they are unsubscribed and released as
				// a pair.
				if(m_multiplexOhInjectionRx != null && m_multiplexOhStatsRx != null)
				{
					m_multiplexOhInjectionRx.NotifyObjectChanged	-= new EventHandler(m_multiplexOhInjectionRx_NotifyObjectChanged);
					m_multiplexOhStatsRx.NotifyObjectChanged		-= new EventHandler(m_multiplexOhStatsRx_NotifyObjectChanged);

					InstrumentInterface.Release(m_multiplexOhInjectionRx);
					InstrumentInterface.Release(m_multiplexOhStatsRx);
				}
			}

			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Creates this page's own text boxes and adjusts inherited ones. Each SetChildIndex(x, 0)
		/// moves x to the front, so the last control set ends up on top.
		/// </summary>
		private void InitializeComponent()
		{
			m_tbSyncMessaging							= new SuiTextBox8100();
			m_tbRequest				= new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			m_tbChannel				= new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			m_tbProtectedChannel	= new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			m_tbArchitecture		= new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			m_tbOperationMode		= new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbSsBits			= new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();

			this.m_gbLineOverhead.SuspendLayout();
			this.m_gbAps.SuspendLayout();
			this.SuspendLayout();

			// 
			// m_cbTimeslot
			// 
			this.m_cbTimeslot.Name = "m_cbTimeslot";
			this.m_cbTimeslot.Size = new System.Drawing.Size(144, 22);
			// 
			// m_lblTimeslotSelection
			// 
			this.m_lblTimeslotSelection.Name = "m_lblTimeslotSelection";
			// 
			// m_chkBinary
			// 
			this.m_chkBinary.Name = "m_chkBinary";
			// 
			// m_gbLineOverhead
			// 
			this.m_gbLineOverhead.Name = "m_gbLineOverhead";
			// 
			// m_tbD12
			// 
			this.m_tbD12.Name = "m_tbD12";
			this.m_tbD12.ReadOnly = true;
			this.m_tbD12.TabStop = false;
			// 
			// m_lblD12
			// 
			this.m_lblD12.Name = "m_lblD12";
			// 
			// m_tbD11
			// 
			this.m_tbD11.Name = "m_tbD11";
			this.m_tbD11.ReadOnly = true;
			this.m_tbD11.TabStop = false;
			// 
			// m_lblD11
			// 
			this.m_lblD11.Name = "m_lblD11";
			// 
			// m_tbD10
			// 
			this.m_tbD10.Name = "m_tbD10";
			this.m_tbD10.ReadOnly = true;
			this.m_tbD10.TabStop = false;
			// 
			// m_lblD10
			// 
			this.m_lblD10.Name = "m_lblD10";
			// 
			// m_tbD9
			// 
			this.m_tbD9.Name = "m_tbD9";
			this.m_tbD9.ReadOnly = true;
			this.m_tbD9.TabStop = false;
			// 
			// m_lblD9
			// 
			this.m_lblD9.Name = "m_lblD9";
			// 
			// m_tbD8
			// 
			this.m_tbD8.Name = "m_tbD8";
			this.m_tbD8.ReadOnly = true;
			this.m_tbD8.TabStop = false;
			// 
			// m_lblD8
			// 
			this.m_lblD8.Name = "m_lblD8";
			// 
			// m_tbD7
			// 
			this.m_tbD7.Name = "m_tbD7";
			this.m_tbD7.ReadOnly = true;
			this.m_tbD7.TabStop = false;
			// 
			// m_lblD7
			// 
			this.m_lblD7.Name = "m_lblD7";
			// 
			// m_gbAps
			// 
			this.m_gbAps.Controls.Add(this.m_tbArchitecture);
			this.m_gbAps.Controls.Add(this.m_tbRequest);
			this.m_gbAps.Controls.Add(this.m_tbProtectedChannel);
			this.m_gbAps.Controls.Add(this.m_tbOperationMode);
			this.m_gbAps.Controls.Add(this.m_tbChannel);
			this.m_gbAps.Name = "m_gbAps";
			this.m_gbAps.Controls.SetChildIndex(this.m_cbSwitchingMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_tbChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_tbOperationMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_tbProtectedChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_tbRequest, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_tbArchitecture, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_sepK2, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblProtectedChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblArchitecture, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblOperationMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblRequest, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblSwitchingMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_sepK1, 0);
			// 
			// m_lblSwitchingMode
			// 
			this.m_lblSwitchingMode.Name = "m_lblSwitchingMode";
			// 
			// m_lblRequest
			// 
			this.m_lblRequest.Name = "m_lblRequest";
			// 
			// m_lblChannel
			// 
			this.m_lblChannel.Name = "m_lblChannel";
			// 
			// m_lblProtectedChannel
			// 
			this.m_lblProtectedChannel.Name = "m_lblProtectedChannel";
			// 
			// m_lblArchitecture
			// 
			this.m_lblArchitecture.Name = "m_lblArchitecture";
			// 
			// m_lblOperationMode
			// 
			this.m_lblOperationMode.Name = "m_lblOperationMode";
			// 
			// m_lblB2
			// 
			this.m_lblB2.Name = "m_lblB2";
			// 
			// m_lblH1
			// 
			this.m_lblH1.Name = "m_lblH1";
			// 
			// m_tbD5
			// 
			this.m_tbD5.Name = "m_tbD5";
			this.m_tbD5.ReadOnly = true;
			this.m_tbD5.TabStop = false;
			// 
			// m_lblD5
			// 
			this.m_lblD5.Name = "m_lblD5";
			// 
			// m_tbD4
			// 
			this.m_tbD4.Name = "m_tbD4";
			this.m_tbD4.ReadOnly = true;
			this.m_tbD4.TabStop = false;
			// 
			// m_lblD4
			// 
			this.m_lblD4.Name = "m_lblD4";
			// 
			// m_tbK1
			// 
			this.m_tbK1.Name = "m_tbK1";
			this.m_tbK1.ReadOnly = true;
			this.m_tbK1.TabStop = false;
			// 
			// m_lblK1
			// 
			this.m_lblK1.Name = "m_lblK1";
			// 
			// m_tbH2
			// 
			this.m_tbH2.Name = "m_tbH2";
			this.m_tbH2.ReadOnly = true;
			this.m_tbH2.TabStop = false;
			// 
			// m_lblH2
			// 
			this.m_lblH2.Name = "m_lblH2";
			// 
			// m_tbM0OrM1Z2
			// 
			this.m_tbM0OrM1Z2.Name = "m_tbM0OrM1Z2";
			this.m_tbM0OrM1Z2.ReadOnly = true;
			this.m_tbM0OrM1Z2.TabStop = false;
			// 
			// m_lblM0orM1Z2
			// 
			this.m_lblM0orM1Z2.Name = "m_lblM0orM1Z2";
			// 
			// m_tbS1Z1
			// 
			this.m_tbS1Z1.Name = "m_tbS1Z1";
			this.m_tbS1Z1.ReadOnly = true;
			this.m_tbS1Z1.TabStop = false;
			// 
			// m_lblS1Z1
			// 
			this.m_lblS1Z1.Name = "m_lblS1Z1";
			// 
			// m_tbD6
			// 
			this.m_tbD6.Name = "m_tbD6";
			this.m_tbD6.ReadOnly = true;
			this.m_tbD6.TabStop = false;
			// 
			// m_lblD6
			// 
			this.m_lblD6.Name = "m_lblD6";
			// 
			// m_tbK2
			// 
			this.m_tbK2.Name = "m_tbK2";
			this.m_tbK2.ReadOnly = true;
			this.m_tbK2.TabStop = false;
			// 
			// m_lblK2
			// 
			this.m_lblK2.Name = "m_lblK2";
			// 
			// m_tbH3
			// 
			this.m_tbH3.Name = "m_tbH3";
			this.m_tbH3.ReadOnly = true;
			this.m_tbH3.TabStop = false;
			// 
			// m_lblH3
			// 
			this.m_lblH3.Name = "m_lblH3";
			// 
			// m_tbE2
			// 
			this.m_tbE2.Name = "m_tbE2";
			this.m_tbE2.ReadOnly = true;
			this.m_tbE2.TabStop = false;
			// 
			// m_lblE2
			// 
			this.m_lblE2.Name = "m_lblE2";
			// 
			// m_tbB2
			// 
			this.m_tbB2.Name = "m_tbB2";
			this.m_tbB2.ReadOnly = true;
			this.m_tbB2.TabStop = false;

			// 
			// m_lblSyncMessaging
			// 
			this.m_lblSyncMessaging.Name = "m_lblSyncMessaging";
			this.m_lblSyncMessaging.Size = new System.Drawing.Size(264, 16);
			// 
			// m_sepK1
			// 
			this.m_sepK1.Name = "m_sepK1";
			// 
			// m_sepK2
			// 
			this.m_sepK2.Name = "m_sepK2";
			// 
			// m_tbH1
			// 
			this.m_tbH1.Name = "m_tbH1";
			this.m_tbH1.ReadOnly = true;
			this.m_tbH1.TabStop = false;
			// 
			// m_cbSwitchingMode
			// 
			this.m_cbSwitchingMode.Name = "m_cbSwitchingMode";
			this.m_cbSwitchingMode.Size = new System.Drawing.Size(244, 22);
			this.m_cbSwitchingMode.SelectionChangeCommitted += new System.EventHandler(this.m_cbSwitchingMode_SelectionChangeCommitted);
			// 
			// m_lblSsBits
			// 
			this.m_lblSsBits.Name = "m_lblSsBits";
			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";


			// 
			// m_tbSyncMessaging
			// 
			this.m_tbSyncMessaging.Location = new System.Drawing.Point(480, 36);
			this.m_tbSyncMessaging.Name = "m_tbSyncMessaging";
			this.m_tbSyncMessaging.ReadOnly = true;
			this.m_tbSyncMessaging.Size = new System.Drawing.Size(292, 21);
			this.m_tbSyncMessaging.TabIndex = 0;
			this.m_tbSyncMessaging.TabStop = false;
			this.m_tbSyncMessaging.Text = "Reserved for Network Synchronization Use (1110)";

			// 
			// m_tbRequest
			// 
			this.m_tbRequest.Name = "m_tbRequest";
			this.m_tbRequest.ReadOnly = true;
			this.m_tbRequest.Location = new System.Drawing.Point(16, 92);
			this.m_tbRequest.Size = new System.Drawing.Size(240, 21);
			this.m_tbRequest.TabIndex = 5;
			this.m_tbRequest.TabStop = false;
			this.m_tbRequest.Text = "";
			// 
			// m_tbChannel
			// 
			this.m_tbChannel.Name = "m_tbChannel";
			this.m_tbChannel.ReadOnly = true;
			this.m_tbChannel.Location = new System.Drawing.Point(264, 92);
			this.m_tbChannel.Size = new System.Drawing.Size(116, 21);
			this.m_tbChannel.TabIndex = 24;
			this.m_tbChannel.TabStop = false;
			this.m_tbChannel.Text = "";
			// 
			// m_tbProtectedChannel
			// 
			this.m_tbProtectedChannel.Name = "m_tbProtectedChannel";
			this.m_tbProtectedChannel.ReadOnly = true;
			this.m_tbProtectedChannel.Location = new System.Drawing.Point(16, 152);
			this.m_tbProtectedChannel.Size = new System.Drawing.Size(116, 21);
			this.m_tbProtectedChannel.TabIndex = 25;
			this.m_tbProtectedChannel.TabStop = false;
			this.m_tbProtectedChannel.Text = "";
			// 
			// m_tbArchitecture
			// 
			this.m_tbArchitecture.Name = "m_tbArchitecture";
			this.m_tbArchitecture.ReadOnly = true;
			this.m_tbArchitecture.Location = new System.Drawing.Point(140, 152);
			this.m_tbArchitecture.Size = new System.Drawing.Size(84, 21);
			this.m_tbArchitecture.TabIndex = 28;
			this.m_tbArchitecture.TabStop = false;
			this.m_tbArchitecture.Text = "";
			// 
			// m_tbOperationMode
			// 
			this.m_tbOperationMode.Name = "m_tbOperationMode";
			this.m_tbOperationMode.ReadOnly = true;
			this.m_tbOperationMode.Location = new System.Drawing.Point(236, 152);
			this.m_tbOperationMode.Size = new System.Drawing.Size(144, 21);
			this.m_tbOperationMode.TabIndex = 29;
			this.m_tbOperationMode.TabStop = false;
			this.m_tbOperationMode.Text = "";
			// 
			// m_tbSsBits
			// 
			this.m_tbSsBits.Name = "m_tbSsBits";
			this.m_tbSsBits.ReadOnly = true;
			this.m_tbSsBits.Location = new System.Drawing.Point(380, 36);
			this.m_tbSsBits.Size = new System.Drawing.Size(88, 21);
			this.m_tbSsBits.TabIndex = 40;
			this.m_tbSsBits.TabStop = false;
			this.m_tbSsBits.Text = "";

			// 
			// PageLineMultiplexOhRx
			// 
			this.Controls.Add(this.m_tbSyncMessaging);
			this.Controls.Add(this.m_tbSsBits);
			this.Name = "PageLineMultiplexOhRx";
			this.Controls.SetChildIndex(this.m_tbSsBits, 0);
			this.Controls.SetChildIndex(this.m_lblSsBits, 0);
			this.Controls.SetChildIndex(this.m_gbLineOverhead, 0);
			this.Controls.SetChildIndex(this.m_gbAps, 0);
			this.Controls.SetChildIndex(this.m_lblSyncMessaging, 0);
			this.Controls.SetChildIndex(this.m_tbSyncMessaging, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);

			this.m_gbLineOverhead.ResumeLayout(false);
			this.m_gbAps.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

		/// <summary>
		/// Fills the switching mode combo with only the modes the instrument reports, with display
		/// text taken from the translator under the "SonetSdh.Aps.SwitchingModes" key.
		/// </summary>
		private void loadInjection( IMultiplexSectionOhInjectionRx ohInjection )
		{
			IApsSwitchingModeList	availableApsSwitchingModeList	= ohInjection.GetAvailableApsSwitchingModes();
			m_cbSwitchingMode.FillFromList(availableApsSwitchingModeList, typeof(EApsSwitchingMode), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.SwitchingModes");
		}

		/// <summary>
		/// Updates the combo's enabled state, caches the mode and selects it, then refreshes the
		/// statistics because the APS fields' meaning depends on the mode.
		/// </summary>
		private void setInjection( IMultiplexSectionOhInjectionRx ohInjection )
		{
			setControlsStates(ohInjection.GetMemberState("ApsSwitchingMode"), m_cbSwitchingMode, m_lblSwitchingMode);

			m_switchModeSelectedEnum = ohInjection.ApsSwitchingMode;
			m_cbSwitchingMode.SelectedEnumValue		= m_switchModeSelectedEnum;

			// Requires m_multiplexOhStatsRx to be requested already; Page_Load requests it before
			// the first injection update.
			updateStatisticRx((IMultiplexSectionOhStatisticRx) m_multiplexOhStatsRx.InterfaceInstance );
		}

		/// <summary>
		/// Fills the APS fields for the cached switching mode, then the sync message and SS bits
		/// fields.
		/// </summary>
		private void setStatisticRx( IMultiplexSectionOhStatisticRx ohStatsRx )
		{
			//...	Useful information

								string dataPath				= string.Empty;
			Ralsanex.Kernos.Globalization.Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;
			
			// For a mode other than linear or ring, neither branch below runs and the APS boxes
			// keep their previous text.
			loadApsStrings( m_switchModeSelectedEnum, ref dataPath );
			
			//...	Load corresponding GUI

			if ( m_switchModeSelectedEnum == EApsSwitchingMode.EApsSwitchingModeLinear )
			{
				setApsLinearStatistic( ohStatsRx );
			}
			else if ( m_switchModeSelectedEnum == EApsSwitchingMode.EApsSwitchingModeRing )
			{
				setApsRingStatistic( ohStatsRx );
			}

			// The translation key suffix follows the page's data path, e.g. an SDH path reads
			// "SonetSdh.SynchStatusMessage.SDHNode", any other path reads the SONETNode key.
			string nodeType						= "SONETNode";

			if(DataPathBuilder.IsSdh(PageInfo.PagePath))
			{
				nodeType						= "SDHNode";
			}

			m_tbSyncMessaging.Text				= StringManipulations.GetStringFromEnumValue(typeof(ESynchStatusMessage), (long)ohStatsRx.SynchStatusMessage, translator, "SonetSdh.SynchStatusMessage." + nodeType);

			setControlsStates(ohStatsRx.GetMemberState("SynchStatusMessage"), m_tbSyncMessaging, m_lblSyncMessaging);

			// Each value is turned into text through its enum type and a translator key, then
			// setControlsStates applies the member's state to the box and its label.
			m_tbSsBits.Text						= StringManipulations.GetStringFromEnumValue(typeof(ESsBits), (long)ohStatsRx.SsBits, ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Line.SsBits");
			setControlsStates(ohStatsRx.GetMemberState("SsBits"), m_tbSsBits, m_lblSsBits);
		}

		/// <summary>
		/// Linear mode fills architecture, channel, operation mode, protected channel and request,
		/// each followed by its member state.
		/// </summary>
		private void setApsLinearStatistic( IMultiplexSectionOhStatisticRx ohStatsRx )
		{
			string					nodeType = "SONETNode";

			if(DataPathBuilder.IsSdh(PageInfo.PagePath))
			{
				nodeType						= "SDHNode";
			}

			Ralsanex.Kernos.Globalization.Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

			m_tbArchitecture.Text						= StringManipulations.GetStringFromEnumValue(typeof(EApsLinearArchitecture), (long)ohStatsRx.ApsArchitecture, translator, "SonetSdh.Aps.Architectures");
			setControlsStates(ohStatsRx.GetMemberState("ApsArchitecture"), m_tbArchitecture, m_lblArchitecture);

			m_tbChannel.Text							= StringManipulations.GetStringFromEnumValue(typeof(EApsLinearChannelId), (long)ohStatsRx.ApsChannel, translator, "SonetSdh.Aps.Channel");
			setControlsStates(ohStatsRx.GetMemberState("ApsChannel"), m_tbChannel, m_lblChannel);

			m_tbOperationMode.Text						= StringManipulations.GetStringFromEnumValue(typeof(EApsLinearOperationMode), (long)ohStatsRx.ApsLinearOperationMode, translator, "SonetSdh.Aps.OperationModes." + nodeType);
			setControlsStates(ohStatsRx.GetMemberState("ApsOperationMode"), m_tbOperationMode, m_lblOperationMode);

			m_tbProtectedChannel.Text					= StringManipulations.GetStringFromEnumValue(typeof(EApsLinearChannelId), (long)ohStatsRx.ApsProtectedChannel, translator, "SonetSdh.Aps.Channel");
			setControlsStates(ohStatsRx.GetMemberState("ApsProtectedChannel"), m_tbProtectedChannel, m_lblProtectedChannel);

			m_tbRequest.Text							= StringManipulations.GetStringFromEnumValue(typeof(EApsLinearRequest), (long)ohStatsRx.ApsLinearRequest, translator, "SonetSdh.Aps.Request");
			setControlsStates(ohStatsRx.GetMemberState("ApsRequest"), m_tbRequest, m_lblRequest);
		}

		/// <summary>
		/// Ring mode reuses the same five boxes for bridge request, destination node, operation
		/// mode, source node and ring request; the labels are not changed here.
		/// </summary>
		private void setApsRingStatistic( IMultiplexSectionOhStatisticRx ohStatsRx )
		{
			string nodeType = "SONETNode";

			if(DataPathBuilder.IsSdh(PageInfo.PagePath))
			{
				nodeType					= "SDHNode";
			}

			Ralsanex.Kernos.Globalization.Translator translator = ((Application8100)SuiBase.Instance).SonetSdhTranslator;

			m_tbArchitecture.Text						= StringManipulations.GetStringFromEnumValue(typeof(EApsRingBridgeRequest), (long)ohStatsRx.ApsBridgeRequest, translator, "SonetSdh.Aps.Architectures");
			setControlsStates(ohStatsRx.GetMemberState("ApsBridgeRequest"), m_tbArchitecture, m_lblArchitecture);

			m_tbChannel.Text							= StringManipulations.GetStringFromEnumValue(typeof(EApsRingNodeId), (long)ohStatsRx.ApsDestinationNodeId, translator, "SonetSdh.Aps.NodeId");
			setControlsStates(ohStatsRx.GetMemberState("ApsDestinationNodeId"), m_tbChannel, m_lblChannel);

			m_tbOperationMode.Text						= StringManipulations.GetStringFromEnumValue(typeof(EApsRingOperationMode), (long)ohStatsRx.ApsRingOperationMode, translator, "SonetSdh.Aps.OperationModes." + nodeType);
			setControlsStates(ohStatsRx.GetMemberState("ApsOperationMode"), m_tbOperationMode, m_lblOperationMode);

			m_tbProtectedChannel.Text					= StringManipulations.GetStringFromEnumValue(typeof(EApsRingNodeId), (long)ohStatsRx.ApsSourceNodeId, translator, "SonetSdh.Aps.NodeId");
			setControlsStates(ohStatsRx.GetMemberState("ApsSourceNodeId"), m_tbProtectedChannel, m_lblProtectedChannel);

			m_tbRequest.Text							= StringManipulations.GetStringFromEnumValue(typeof(EApsRingRequest), (long)ohStatsRx.ApsRingRequest, translator, "SonetSdh.Aps.Request");
			setControlsStates(ohStatsRx.GetMemberState("ApsRequest"), m_tbRequest, m_lblRequest);
		}

		/// <summary>
		/// Refreshes the raw overhead bytes of the selected timeslot after applying the shared
		/// control states.
		/// </summary>
		private void setStatisticRxTimeslot(IMultiplexSectionOhStatisticRx ohStatsRx)
		{
			setLineMultiplexCommonControlsStates(ohStatsRx);

			int		tbHexBase							= SuiConversion.BaseHexadecimal;
			int		tbHexLength							= StringManipulations.Hexadecimal2Length;

			// Binary display switches both the base and the padded width, so each byte shows as
			// binary digits instead of hex digits.
			if(m_chkBinary.Checked)
			{
				tbHexBase							= SuiConversion.BaseBinary;
				tbHexLength							= StringManipulations.Binary4x2Length;
			}

			// Each byte is read from the instrument as a decimal value and converted to the chosen
			// base and width for display.
			m_tbB2.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteB2Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD10.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD10Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD11.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD11Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD12.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD12Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD4.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD4Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD5.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD5Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD6.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD6Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD7.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD7Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD8.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD8Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbD9.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteD9Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbE2.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteE2Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbH1.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteH1Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbH2.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteH2Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbH3.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteH3Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbK1.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteK1Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbK2.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteK2Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbS1Z1.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteS1zOrszRx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
			m_tbM0OrM1Z2.Convert((ohStatsRx.GetOhByte(EMultiplexSectionOhByte.eMsOhByteM0M1orZ2Rx)), SuiConversion.BaseDecimal, tbHexBase, tbHexLength);
		}

		/// <summary>
		/// Thin wrapper so that notifications, Page_Load and error recovery share one refresh path.
		/// </summary>
		private void updateInjection( IMultiplexSectionOhInjectionRx ohInjection )
		{
			setInjection( ohInjection );
		}

		private void updateStatisticRx( IMultiplexSectionOhStatisticRx ohStatsRx )
		{
			setStatisticRx( ohStatsRx );
		}

		/// <summary>
		/// Skips the refresh once the page is disposed; a NullReferenceException raised during the
		/// refresh is ignored and the controls keep their previous values.
		/// </summary>
		private void m_multiplexOhInjectionRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateInjection((IMultiplexSectionOhInjectionRx)m_multiplexOhInjectionRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{}
		}

		private void m_multiplexOhStatsRx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateStatisticRx((IMultiplexSectionOhStatisticRx)m_multiplexOhStatsRx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{}
		}

		/// <summary>
		/// Order matters: settings are read before fillTimeslots uses and writes them, and the
		/// injection is loaded before it is applied.
		/// </summary>
		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);

			m_ohByteBinarySetting		= (SettingElementBool)GetSettingsElement("LineOhRx_Binary");
			m_selectedTimeslotSetting	= (SettingElementInt64)GetSettingsElement("LineOhRx_Timeslot");

			fillTimeslots();

			// Setting Checked can raise CheckedChanged, which writes the same value back to the
			// setting.
			m_chkBinary.Checked							= ((bool)m_ohByteBinarySetting.Value);

			// The path always ends in "MsOhStatistic[@timeslot='1']", independent of the combo.
			m_multiplexOhStatsRx						= InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "MsOhStatistic" + string.Format("[@timeslot='{0}']", 1));
			m_multiplexOhInjectionRx					= InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "MsOhInjection");

			m_multiplexOhInjectionRx.NotifyObjectChanged+= new EventHandler(m_multiplexOhInjectionRx_NotifyObjectChanged);
			m_multiplexOhStatsRx.NotifyObjectChanged	+= new EventHandler(m_multiplexOhStatsRx_NotifyObjectChanged);

			// The combo is filled with the available modes before setInjection selects one of
			// them.
			loadInjection((IMultiplexSectionOhInjectionRx)m_multiplexOhInjectionRx.InterfaceInstance);
			updateInjection((IMultiplexSectionOhInjectionRx)m_multiplexOhInjectionRx.InterfaceInstance);
			updateStatisticRx((IMultiplexSectionOhStatisticRx)m_multiplexOhStatsRx.InterfaceInstance);
		}

		/// <summary>
		/// Writes the chosen mode to the instrument. If the instrument rejects it with a
		/// COMException, the combo and statistics are reloaded from the instrument's current
		/// values; on success nothing is redrawn here.
		/// </summary>
		private void m_cbSwitchingMode_SelectionChangeCommitted(object sender, EventArgs e)
		{
			IMultiplexSectionOhInjectionRx ohInjection = (IMultiplexSectionOhInjectionRx)m_multiplexOhInjectionRx.InterfaceInstance;

			try
			{
				ohInjection.ApsSwitchingMode			= (EApsSwitchingMode) m_cbSwitchingMode.SelectedEnumValue;
			}
			catch (COMException)
			{
				updateInjection(ohInjection);
			}
		}

		/// <summary>
		/// Persists the checkbox so the next Page_Load restores the display base.
		/// </summary>
		protected override void m_chkBinary_CheckedChanged(object sender, System.EventArgs e)
		{
			base.m_chkBinary_CheckedChanged(sender, e);

			m_ohByteBinarySetting.Value					= m_chkBinary.Checked;
		}

		#region Timeslot selection

		/// <summary>
		/// Lists timeslots 1..N as strings and restores the saved choice if it is in range, else
		/// selects the first; e.g. saved 5 with N = 3 selects "1". The selection handler is called
		/// directly because setting the selection in code does not raise SelectionChangeCommitted.
		/// </summary>
		private void fillTimeslots()
		{
			int numberOfChannels		= Application8100.GetNumberOfTimeslotsFromDatapath(PageInfo.PagePath);
			for (int index = 1; index <= numberOfChannels; index++)
			{
				m_cbTimeslot.Items.Add(index.ToString());
			}

			if (m_cbTimeslot.Items.Count > 0)
			{
				long selectedTimeslot			= (long)m_selectedTimeslotSetting.Value;
				if (m_cbTimeslot.Items.Contains(selectedTimeslot.ToString(CultureInfo.InvariantCulture)))
				{
					m_cbTimeslot.SelectedItem	= selectedTimeslot.ToString(CultureInfo.InvariantCulture);
				}
				else
				{
					m_cbTimeslot.SelectedIndex	= 0;
				}

				m_cbTimeslot_SelectionChangeCommitted(this, null);
			}

			// After the handler this is set, so the bytes are refreshed a second time; when N is 0
			// nothing is requested and it stays null.
			if (m_selectedTimeslot != null)
			{
				updateStatisticRxTimeslot((IMultiplexSectionOhStatisticRx)m_selectedTimeslot.InterfaceInstance);
			}
		}

		/// <summary>
		/// Releases the previous timeslot object before requesting the new one, so only one
		/// per-timeslot subscription exists at a time.
		/// </summary>
		protected override void m_cbTimeslot_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (m_selectedTimeslot != null)
			{
				m_selectedTimeslot.NotifyObjectChanged		-= new EventHandler(m_selectedTimeslot_NotifyObjectChanged);
				InstrumentInterface.Release(m_selectedTimeslot);
			}

			// The selected item's text becomes the filter, e.g. "3" gives
			// "MsOhStatistic[@timeslot='3']".
			m_selectedTimeslot								= InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "MsOhStatistic" + string.Format("[@timeslot='{0}']", m_cbTimeslot.SelectedItem));

			m_selectedTimeslot.NotifyObjectChanged			+= new EventHandler(m_selectedTimeslot_NotifyObjectChanged);

			updateStatisticRxTimeslot((IMultiplexSectionOhStatisticRx)m_selectedTimeslot.InterfaceInstance);

			// Saves the choice as a number; the item text is parsed with the invariant culture it
			// was matched with.
			m_selectedTimeslotSetting.Value					= long.Parse(m_cbTimeslot.SelectedItem.ToString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Same disposal check and ignored NullReferenceException as the other notification
		/// handlers.
		/// </summary>
		private void m_selectedTimeslot_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateStatisticRxTimeslot((IMultiplexSectionOhStatisticRx)m_selectedTimeslot.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{}
		}

		/// <summary>
		/// Wrapper shared by the selection handler, fillTimeslots and the change notification.
		/// </summary>
		private void updateStatisticRxTimeslot(IMultiplexSectionOhStatisticRx timeslotOhStatsRx)
		{
			setStatisticRxTimeslot(timeslotOhStatsRx);
		}

		#endregion
	}
}
