/*
 * Shows and edits the transmitted line (multiplex section) overhead of one instrument path as a
 * Windows Forms page. Two instrument interfaces are held. One is fixed at timeslot 1 and drives
 * the sync status message, SS bits and APS combo boxes. The other follows the timeslot combo and
 * fills the overhead byte text boxes and takes edits made in them. Page_Load reads the saved
 * settings, requests both interfaces and loads value lists before values. Change notifications
 * from either interface refresh the matching controls. User selections are written back to the
 * interface, and a COMException re-reads the instrument so the controls show its values again.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Page for the transmitted line (multiplex section) overhead.
	/// </summary>
	public class PageLineMultiplexOhTx : PageLineMultiplexOhBase
	{
		/// <summary>
		/// Combo boxes created in InitializeComponent; the five APS combos below are refilled with
		/// linear or ring lists whenever the switching mode changes.
		/// </summary>
		private SuiComboBox8100 m_cbSyncMessaging;
		private SuiComboBox8100 m_cbRequest;
		/// <summary>
		/// In linear mode this holds linear channel IDs; in ring mode it holds destination node
		/// IDs.
		/// </summary>
		private SuiComboBox8100 m_cbChannel;
		/// <summary>
		/// In linear mode this holds architectures; in ring mode it holds bridge requests, still
		/// under the architecture translation key.
		/// </summary>
		private SuiComboBox8100 m_cbArchitecture;
		private SuiComboBox8100 m_cbOperationMode;
		/// <summary>
		/// In linear mode this holds protected channel IDs; in ring mode it holds source node IDs.
		/// </summary>
		private SuiComboBox8100 m_cbProtectedChannel;
		private SuiComboBox8100 m_cbSsBits;

		/// <summary>
		/// Interface for timeslot 1, requested in Page_Load; it feeds the top-level and APS combos
		/// and the min/max limits of the byte boxes, and is released in Dispose.
		/// </summary>
		private InstrumentInterface m_multiplexOhInjection			= null;

		/// <summary>
		/// Interface for the timeslot shown in m_cbTimeslot; it is released and requested again on
		/// every committed selection, and it feeds the byte boxes and the byte validation.
		/// </summary>
		private InstrumentInterface m_selectedTimeslot				= null;

		/// <summary>
		/// Constructor for the designer; no top folder or page position is passed to the base.
		/// </summary>
		public PageLineMultiplexOhTx()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Runtime constructor; the base receives the owning folder and this page's position index.
		/// </summary>
		public PageLineMultiplexOhTx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Each instrument interface is unsubscribed before it is released, so a released interface
		/// cannot call back into this page.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}

				if (m_selectedTimeslot != null)
				{
					// A new delegate on the same target and method compares equal, so -= removes
					// the handler added earlier.
					m_selectedTimeslot.NotifyObjectChanged -= new EventHandler(m_selectedTimeslot_NotifyObjectChanged);
					InstrumentInterface.Release(m_selectedTimeslot);
				}

				if (m_multiplexOhInjection != null)
				{
					m_multiplexOhInjection.NotifyObjectChanged -= new EventHandler(m_multiplexOhInjection_NotifyObjectChanged);
					InstrumentInterface.Release(m_multiplexOhInjection);
				}
			}

			// Base disposal runs last, after this page has let go of its own interfaces.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_cbSyncMessaging = new SuiComboBox8100();
			this.m_cbChannel = new SuiComboBox8100();
			this.m_cbRequest = new SuiComboBox8100();
			this.m_cbArchitecture = new SuiComboBox8100();
			this.m_cbOperationMode = new SuiComboBox8100();
			this.m_cbProtectedChannel = new SuiComboBox8100();
			this.m_cbSsBits = new SuiComboBox8100();
			this.m_gbLineOverhead.SuspendLayout();
			this.m_gbAps.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_cbTimeslot
			// 
			this.m_cbTimeslot.Name = "m_cbTimeslot";
			this.m_cbTimeslot.Size = new System.Drawing.Size(144, 22);

			this.m_lblTimeslotSelection.Name = "m_lblTimeslotSelection";

			// 
			// m_chkBinary
			// 
			this.m_chkBinary.Name = "m_chkBinary";

			// 
			// gbLineOverhead
			// 
			this.m_gbLineOverhead.Name = "m_gbLineOverhead";

			this.m_tbD12.Name = "m_tbD12";

			this.m_lblD12.Name = "m_lblD12";

			this.m_tbD11.Name = "m_tbD11";

			this.m_lblD11.Name = "m_lblD11";

			this.m_tbD10.Name = "m_tbD10";

			this.m_lblD10.Name = "m_lblD10";

			this.m_tbD9.Name = "m_tbD9";

			this.m_lblD9.Name = "m_lblD9";

			this.m_tbD8.Name = "m_tbD8";

			this.m_lblD8.Name = "m_lblD8";

			this.m_tbD7.Name = "m_tbD7";

			this.m_lblD7.Name = "m_lblD7";

			// 
			// gbAps
			// 
			this.m_gbAps.Controls.Add(this.m_cbProtectedChannel);
			this.m_gbAps.Controls.Add(this.m_cbChannel);
			this.m_gbAps.Controls.Add(this.m_cbRequest);
			this.m_gbAps.Controls.Add(this.m_cbArchitecture);
			this.m_gbAps.Controls.Add(this.m_cbOperationMode);
			this.m_gbAps.Name = "m_gbAps";
			this.m_gbAps.TabIndex = 6;
			this.m_gbAps.Controls.SetChildIndex(this.m_cbSwitchingMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_cbOperationMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_cbArchitecture, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_cbRequest, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_cbChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_cbProtectedChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_sepK2, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblProtectedChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblArchitecture, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblOperationMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblChannel, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblRequest, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_lblSwitchingMode, 0);
			this.m_gbAps.Controls.SetChildIndex(this.m_sepK1, 0);

			this.m_lblSwitchingMode.Name = "m_lblSwitchingMode";

			this.m_lblRequest.Name = "m_lblRequest";

			this.m_lblChannel.Name = "m_lblChannel";
			this.m_lblChannel.TabIndex = 5;

			this.m_lblProtectedChannel.Name = "m_lblProtectedChannel";
			this.m_lblProtectedChannel.TabIndex = 8;

			this.m_lblArchitecture.Name = "m_lblArchitecture";
			this.m_lblArchitecture.TabIndex = 10;

			this.m_lblOperationMode.Name = "m_lblOperationMode";
			this.m_lblOperationMode.Size = new System.Drawing.Size(140, 16);
			this.m_lblOperationMode.TabIndex = 12;
			// 
			// lblB2
			// 
			this.m_lblB2.Name = "m_lblB2";

			this.m_lblH1.Name = "m_lblH1";


			this.m_tbD5.Name = "m_tbD5";

			this.m_lblD5.Name = "m_lblD5";

			this.m_tbD4.Name = "m_tbD4";

			this.m_lblD4.Name = "m_lblD4";

			this.m_tbK1.Name = "m_tbK1";

			this.m_lblK1.Name = "m_lblK1";

			this.m_tbH2.Name = "m_tbH2";

			this.m_lblH2.Name = "m_lblH2";


			this.m_tbM0OrM1Z2.Name = "m_tbM0OrM1Z2";

			this.m_lblM0orM1Z2.Name = "m_lblM0orM1Z2";

			this.m_tbS1Z1.Name = "m_tbS1Z1";

			this.m_lblS1Z1.Name = "m_lblS1Z1";

			this.m_tbD6.Name = "m_tbD6";

			this.m_lblD6.Name = "m_lblD6";

			this.m_tbK2.Name = "m_tbK2";

			this.m_lblK2.Name = "m_lblK2";

			this.m_tbH3.Name = "m_tbH3";

			this.m_lblH3.Name = "m_lblH3";

			this.m_tbE2.Name = "m_tbE2";

			this.m_lblE2.Name = "m_lblE2";

			this.m_tbB2.Name = "m_tbB2";

			this.m_lblSyncMessaging.Name = "m_lblSyncMessaging";
			this.m_lblSyncMessaging.TabIndex = 4;

			this.m_sepK1.Name = "m_sepK1";

			this.m_sepK2.Name = "m_sepK2";
			this.m_sepK2.TabIndex = 7;

			this.m_tbH1.Name = "m_tbH1";

			// 
			// cbSwitchingMode
			// 
			this.m_cbSwitchingMode.Location = new System.Drawing.Point(16, 32);
			this.m_cbSwitchingMode.Name = "m_cbSwitchingMode";
			this.m_cbSwitchingMode.Size = new System.Drawing.Size(244, 22);
			this.m_cbSwitchingMode.SelectionChangeCommitted += new System.EventHandler(this.m_cbSwitchingMode_SelectionChangeCommitted);

			this.m_lblSsBits.Name = "m_lblSsBits";

			// 
			// m_bttnPanelConfig
			// 
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
		
			// 
			// SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			
			// 
			// cbSynMessaging
			// 
			this.m_cbSyncMessaging.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbSyncMessaging.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSyncMessaging.IntegralHeight = false;
			this.m_cbSyncMessaging.ListItemHeight = 28;
			this.m_cbSyncMessaging.Location = new System.Drawing.Point(480, 36);
			this.m_cbSyncMessaging.Name = "m_cbSyncMessaging";
			this.m_cbSyncMessaging.SelectedIndexNoEvent = -1;
			this.m_cbSyncMessaging.SettingElement = null;
			this.m_cbSyncMessaging.Size = new System.Drawing.Size(292, 22);
			this.m_cbSyncMessaging.TabIndex = 5;
			this.m_cbSyncMessaging.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSyncMessaging.SelectionChangeCommitted += new System.EventHandler(this.m_cbSyncMessaging_SelectionChangeCommitted);
			// 
			// m_cbChannel
			// 
			this.m_cbChannel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbChannel.IntegralHeight = false;
			this.m_cbChannel.ListItemHeight = 28;
			this.m_cbChannel.Location = new System.Drawing.Point(264, 92);
			this.m_cbChannel.Name = "m_cbChannel";
			this.m_cbChannel.SelectedIndexNoEvent = -1;
			this.m_cbChannel.SettingElement = null;
			this.m_cbChannel.Size = new System.Drawing.Size(116, 22);
			this.m_cbChannel.TabIndex = 6;
			this.m_cbChannel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbChannel.SelectionChangeCommitted += new System.EventHandler(this.m_apsCombo_SelectionChangeCommitted);
			// 
			// cbRequest
			// 
			this.m_cbRequest.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbRequest.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbRequest.IntegralHeight = false;
			this.m_cbRequest.ListItemHeight = 28;
			this.m_cbRequest.Location = new System.Drawing.Point(16, 92);
			this.m_cbRequest.Name = "m_cbRequest";
			this.m_cbRequest.SelectedIndexNoEvent = -1;
			this.m_cbRequest.SettingElement = null;
			this.m_cbRequest.Size = new System.Drawing.Size(240, 22);
			this.m_cbRequest.TabIndex = 4;
			this.m_cbRequest.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbRequest.SelectionChangeCommitted += new System.EventHandler(this.m_apsCombo_SelectionChangeCommitted);
			// 
			// cbArchitecture
			// 
			this.m_cbArchitecture.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbArchitecture.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbArchitecture.IntegralHeight = false;
			this.m_cbArchitecture.ListItemHeight = 28;
			this.m_cbArchitecture.Location = new System.Drawing.Point(140, 152);
			this.m_cbArchitecture.Name = "m_cbArchitecture";
			this.m_cbArchitecture.SelectedIndexNoEvent = -1;
			this.m_cbArchitecture.SettingElement = null;
			this.m_cbArchitecture.Size = new System.Drawing.Size(88, 22);
			this.m_cbArchitecture.TabIndex = 11;
			this.m_cbArchitecture.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbArchitecture.SelectionChangeCommitted += new System.EventHandler(this.m_apsCombo_SelectionChangeCommitted);
			// 
			// cbOperationMode
			// 
			this.m_cbOperationMode.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbOperationMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbOperationMode.IntegralHeight = false;
			this.m_cbOperationMode.ListItemHeight = 28;
			this.m_cbOperationMode.Location = new System.Drawing.Point(236, 152);
			this.m_cbOperationMode.Name = "m_cbOperationMode";
			this.m_cbOperationMode.SelectedIndexNoEvent = -1;
			this.m_cbOperationMode.SettingElement = null;
			this.m_cbOperationMode.Size = new System.Drawing.Size(144, 22);
			this.m_cbOperationMode.TabIndex = 13;
			this.m_cbOperationMode.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbOperationMode.SelectionChangeCommitted += new System.EventHandler(this.m_apsCombo_SelectionChangeCommitted);
			// 
			// m_cbProtectedChannel
			// 
			this.m_cbProtectedChannel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbProtectedChannel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbProtectedChannel.IntegralHeight = false;
			this.m_cbProtectedChannel.ListItemHeight = 28;
			this.m_cbProtectedChannel.Location = new System.Drawing.Point(16, 152);
			this.m_cbProtectedChannel.Name = "m_cbProtectedChannel";
			this.m_cbProtectedChannel.SelectedIndexNoEvent = -1;
			this.m_cbProtectedChannel.SettingElement = null;
			this.m_cbProtectedChannel.Size = new System.Drawing.Size(116, 22);
			this.m_cbProtectedChannel.TabIndex = 9;
			this.m_cbProtectedChannel.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbProtectedChannel.SelectionChangeCommitted += new System.EventHandler(this.m_apsCombo_SelectionChangeCommitted);
			// 
			// m_cbSsBits
			// 
			this.m_cbSsBits.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
			this.m_cbSsBits.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.m_cbSsBits.IntegralHeight = false;
			this.m_cbSsBits.ListItemHeight = 28;
			this.m_cbSsBits.Location = new System.Drawing.Point(380, 36);
			this.m_cbSsBits.Name = "m_cbSsBits";
			this.m_cbSsBits.SelectedIndexNoEvent = -1;
			this.m_cbSsBits.SettingElement = null;
			this.m_cbSsBits.Size = new System.Drawing.Size(88, 22);
			this.m_cbSsBits.TabIndex = 3;
			this.m_cbSsBits.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
			this.m_cbSsBits.SelectionChangeCommitted += new System.EventHandler(this.m_cbSsBits_SelectionChangeCommitted);
			// 
			// PageLineMultiplexOhTx
			// 
			this.Controls.Add(this.m_cbSyncMessaging);
			this.Controls.Add(this.m_cbSsBits);
			this.Name = "PageLineMultiplexOhTx";
			this.Controls.SetChildIndex(this.m_cbSsBits, 0);
			this.Controls.SetChildIndex(this.m_lblSsBits, 0);
			this.Controls.SetChildIndex(this.m_gbAps, 0);
			this.Controls.SetChildIndex(this.m_gbLineOverhead, 0);
			this.Controls.SetChildIndex(this.m_lblSyncMessaging, 0);
			this.Controls.SetChildIndex(this.m_cbSyncMessaging, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbLineOverhead.ResumeLayout(false);
			this.m_gbAps.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Injection methods

		/// <summary>
		/// Fills the sync message, SS bits and switching mode combos with the choices the
		/// instrument reports. Page_Load calls it once, before the first updateInjection, so these
		/// lists exist before values are selected.
		/// </summary>
		private void loadInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			// The translation key suffix follows the path type; an SDH path gives, for example,
			// "SonetSdh.SynchStatusMessage.SDHNode".
			string datapathOadString = "SONETNode";

			if (DataPathBuilder.IsSdh(this.PageInfo.PagePath))
				datapathOadString = "SDHNode";

			string apsStrings = string.Empty;
			this.loadApsStrings(ohInjection.ApsSwitchingMode, ref apsStrings);

			Interop.ISynchStatusMessageList availableSynchStatusMessages = ohInjection.GetAvailableSynchStatusMessages();
			this.m_cbSyncMessaging.FillFromList(availableSynchStatusMessages, typeof(Interop.ESynchStatusMessage), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.SynchStatusMessage." + datapathOadString);

			Interop.ISsBitsList availableSsBits	= ohInjection.GetAvailableSsBits();
			this.m_cbSsBits.FillFromList(availableSsBits, typeof(Interop.ESsBits), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Line.SsBits");

			Interop.IApsSwitchingModeList availableApsModes = ohInjection.GetAvailableApsSwitchingModes();
			// Only the switching mode list is filled here; the five APS detail lists depend on the
			// mode and are filled by loadApsInjection.
			this.m_cbSwitchingMode.FillFromList(availableApsModes, typeof(Interop.EApsSwitchingMode), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.SwitchingModes");
		}

		/// <summary>
		/// Refills the five APS combos only when the switching mode combo does not yet show the
		/// instrument's mode. For example, if the combo shows Linear and the instrument reports
		/// Ring, the ring lists are loaded. When the combo is still empty on first load, the lists
		/// are loaded too. When both modes already match, the current lists are kept. A mode that
		/// is neither linear nor ring leaves the lists untouched.
		/// </summary>
		private void loadApsInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			string apsStrings = string.Empty;
			this.loadApsStrings(ohInjection.ApsSwitchingMode, ref apsStrings);

			if (ohInjection.ApsSwitchingMode == Interop.EApsSwitchingMode.emOhApsModeLinear)
			{
				if ((this.m_cbSwitchingMode.SelectedEnumValue == null) || ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue != ohInjection.ApsSwitchingMode))
					this.loadApsLinearMode(ohInjection);
			}
			else if (ohInjection.ApsSwitchingMode == Interop.EApsSwitchingMode.emOhApsModeRing)
			{
				if ((this.m_cbSwitchingMode.SelectedEnumValue == null) || ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue != ohInjection.ApsSwitchingMode))
					this.loadApsRingMode(ohInjection);
			}
		}

		/// <summary>
		/// Loads the linear APS lists; the channel and protected channel combos share the linear
		/// channel ID enum and the same translation key.
		/// </summary>
		private void loadApsLinearMode(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			string datapathOadString = "SONETNode";
			if (DataPathBuilder.IsSdh(this.PageInfo.PagePath))
				datapathOadString = "SDHNode";

			Interop.IApsRequestList availableLinearRequests = ohInjection.GetAvailableApsLinearRequests();
			this.m_cbRequest.FillFromList(availableLinearRequests, typeof(Interop.EApsLinearRequest), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.Request");

			Interop.IApsChannelList availableApsChannels = ohInjection.GetAvailableApsChannels();
			this.m_cbChannel.FillFromList(availableApsChannels, typeof(Interop.EApsLinearChannelId), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.Channel");

			Interop.IApsChannelList availableApsProtectedChannels = ohInjection.GetAvailableApsProtectedChannels();
			this.m_cbProtectedChannel.FillFromList(availableApsProtectedChannels, typeof(Interop.EApsLinearChannelId), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.Channel");

			Interop.IApsArchitectureList availableApsArchitectures = ohInjection.GetAvailableApsArchitectures();
			this.m_cbArchitecture.FillFromList(availableApsArchitectures, typeof(Interop.EApsLinearArchitecture), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.Architectures");

			Interop.IApsOperationModeList availableLinearOperationModes = ohInjection.GetAvailableApsLinearOperationModes();
			// The operation mode texts differ between SDH and SONET, so the key takes the same
			// path-based suffix.
			this.m_cbOperationMode.FillFromList(availableLinearOperationModes, typeof(Interop.EApsLinearOperationMode), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.OperationModes." + datapathOadString);
		}

		/// <summary>
		/// Loads the ring APS lists into the same five combos. Requests go to the request combo,
		/// destination node IDs to the channel combo, source node IDs to the protected channel
		/// combo, and bridge requests to the architecture combo. It is called from loadApsInjection
		/// and from the switching mode handler.
		/// </summary>
		private void loadApsRingMode(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			string datapathOadString = "SONETNode";
			if (DataPathBuilder.IsSdh(this.PageInfo.PagePath))
				datapathOadString = "SDHNode";

			Interop.IApsRequestList availableRingRequests = ohInjection.GetAvailableApsRingRequests();
			this.m_cbRequest.FillFromList(availableRingRequests, typeof(Interop.EApsRingRequest), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.Request");

			Interop.IApsNodeIdList availableDestinationNodeIds = ohInjection.GetAvailableApsDestinationNodeIds();
			this.m_cbChannel.FillFromList(availableDestinationNodeIds, typeof(Interop.EApsRingNodeId), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.NodeId");

			Interop.IApsNodeIdList availableSourceNodeIds = ohInjection.GetAvailableApsSourceNodeIds();
			this.m_cbProtectedChannel.FillFromList(availableSourceNodeIds, typeof(Interop.EApsRingNodeId), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.NodeId");

			Interop.IApsBridgeRequestList availableBridgeRequests = ohInjection.GetAvailableApsBridgeRequests();
			this.m_cbArchitecture.FillFromList(availableBridgeRequests, typeof(Interop.EApsRingBridgeRequest), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.Architectures");

			Interop.IApsOperationModeList availableRingOperationModes = ohInjection.GetAvailableApsRingOperationModes();
			this.m_cbOperationMode.FillFromList(availableRingOperationModes, typeof(Interop.EApsRingOperationMode), ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Aps.OperationModes." + datapathOadString);
		}

		/// <summary>
		/// Picks the linear or ring setter from the instrument's mode; any other mode leaves the
		/// APS combos as they are.
		/// </summary>
		private void setApsInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			if (ohInjection.ApsSwitchingMode == Interop.EApsSwitchingMode.emOhApsModeLinear)
				this.setApsLinearInjection(ohInjection);
			else if (ohInjection.ApsSwitchingMode == Interop.EApsSwitchingMode.emOhApsModeRing)
				this.setApsRingInjection(ohInjection);
		}

		/// <summary>
		/// Each combo gets the state the instrument reports for its member, through
		/// setControlsStates together with its label, before its value is selected. The member
		/// names are the same ones the ring setter uses.
		/// </summary>
		private void setApsLinearInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			Interop.EObjectState stateArchitecture			= ohInjection.GetMemberState("ApsArchitecture");
			this.setControlsStates(stateArchitecture, this.m_cbArchitecture, this.m_lblArchitecture);
			this.m_cbArchitecture.SelectedEnumValue			= ohInjection.ApsArchitecture;

			Interop.EObjectState stateChannel				= ohInjection.GetMemberState("ApsChannel");
			this.setControlsStates(stateChannel, this.m_cbChannel, this.m_lblChannel);
			this.m_cbChannel.SelectedEnumValue				= ohInjection.ApsChannel;
			
			Interop.EObjectState stateOperationMode		= ohInjection.GetMemberState("ApsOperationMode");
			this.setControlsStates(stateOperationMode, this.m_cbOperationMode, this.m_lblOperationMode);
			this.m_cbOperationMode.SelectedEnumValue		= ohInjection.ApsLinearOperationMode;
			
			Interop.EObjectState stateProtectedChannel	= ohInjection.GetMemberState("ApsProtectedChannel");
			this.setControlsStates(stateProtectedChannel, this.m_cbProtectedChannel, this.m_lblProtectedChannel);
			this.m_cbProtectedChannel.SelectedEnumValue	= ohInjection.ApsProtectedChannel;

			Interop.EObjectState stateRequest				= ohInjection.GetMemberState("ApsRequest");
			this.setControlsStates(stateRequest, this.m_cbRequest, this.m_lblRequest);
			this.m_cbRequest.SelectedEnumValue				= ohInjection.ApsLinearRequest;
		}

		/// <summary>
		/// Uses the same mapping as loadApsRingMode (bridge request, destination node, source
		/// node), so each selected value is one of the listed items.
		/// </summary>
		private void setApsRingInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			Interop.EObjectState stateArchitecture			= ohInjection.GetMemberState("ApsArchitecture");
			this.setControlsStates(stateArchitecture, this.m_cbArchitecture, this.m_lblArchitecture);
			this.m_cbArchitecture.SelectedEnumValue			= ohInjection.ApsBridgeRequest;

			Interop.EObjectState stateChannel				= ohInjection.GetMemberState("ApsChannel");
			this.setControlsStates(stateChannel, this.m_cbChannel, this.m_lblChannel);
			this.m_cbChannel.SelectedEnumValue				= ohInjection.ApsDestinationNodeId;
			
			Interop.EObjectState stateOperationMode		= ohInjection.GetMemberState("ApsOperationMode");
			this.setControlsStates(stateOperationMode, this.m_cbOperationMode, this.m_lblOperationMode);
			this.m_cbOperationMode.SelectedEnumValue		= ohInjection.ApsRingOperationMode;
			
			Interop.EObjectState stateProtectedChannel	= ohInjection.GetMemberState("ApsProtectedChannel");
			this.setControlsStates(stateProtectedChannel, this.m_cbProtectedChannel, this.m_lblProtectedChannel);
			this.m_cbProtectedChannel.SelectedEnumValue	= ohInjection.ApsSourceNodeId;

			Interop.EObjectState stateRequest				= ohInjection.GetMemberState("ApsRequest");
			this.setControlsStates(stateRequest, this.m_cbRequest, this.m_lblRequest);
			this.m_cbRequest.SelectedEnumValue				= ohInjection.ApsRingRequest;
		}

		/// <summary>
		/// Sets the three top-level combos from the timeslot-1 interface. The switching mode combo
		/// is set before setApsInjection, so later APS handlers read the instrument's mode from the
		/// combo.
		/// </summary>
		private void setInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			Interop.EObjectState stateSyncStatusMessage	= ohInjection.GetMemberState("SynchStatusMessage");
			this.setControlsStates(stateSyncStatusMessage, this.m_cbSyncMessaging, this.m_lblSyncMessaging);
			this.m_cbSyncMessaging.SelectedEnumValue		= ohInjection.SynchStatusMessage;

			Interop.EObjectState stateSsBits				= ohInjection.GetMemberState("SsBits");
			this.setControlsStates(stateSsBits, this.m_cbSsBits, this.m_lblSsBits);
			this.m_cbSsBits.SelectedEnumValue				= ohInjection.SsBits;

			Interop.EObjectState stateApsSwitchingMode		= ohInjection.GetMemberState("ApsSwitchingMode");
			this.setControlsStates(stateApsSwitchingMode, this.m_cbSwitchingMode, this.m_lblSwitchingMode);
			this.m_cbSwitchingMode.SelectedEnumValue		= ohInjection.ApsSwitchingMode;

			this.setApsInjection(ohInjection);
		}

		/// <summary>
		/// Applies the common control states through setLineMultiplexCommonControlsStates, then
		/// shows every overhead byte of the given timeslot. Each byte is read in decimal and
		/// converted to the base chosen by the binary checkbox.
		/// </summary>
		private void setInjectionTimeslot(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			this.setLineMultiplexCommonControlsStates(ohInjection);

			// Hexadecimal is the default display base; checking the binary box switches the base
			// and the length passed to Convert.
			int ohByteBase = SuiConversion.BaseHexadecimal;
			int ohByteLength = StringManipulations.Hexadecimal2Length;
			if (this.m_chkBinary.Checked)
			{
				ohByteBase = SuiConversion.BaseBinary;
				ohByteLength = StringManipulations.Hexadecimal4x2Length;
			}

			this.m_tbB2.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhB2), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD10.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD10), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD11.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD11), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD12.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD12), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD4.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD4), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD5.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD5), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD6.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD6), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD7.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD7), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD8.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD8), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbD9.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhD9), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbE2.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhE2), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbH1.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhH1), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbH2.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhH2), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbH3.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhH3), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbK1.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhK1), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			this.m_tbK2.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhK2), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			// The S1Z1 box shows the S1 byte.
			this.m_tbS1Z1.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhS1), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
			// The M0OrM1Z2 box shows the M1 byte.
			this.m_tbM0OrM1Z2.Convert(ohInjection.GetOhByte(Interop.EMultiplexSectionOhByte.emOhM1), SuiConversion.BaseDecimal, ohByteBase, ohByteLength);
		}

		/// <summary>
		/// After the display base changes, the virtual keyboards are set up again so their masks,
		/// bases and limits match it.
		/// </summary>
		protected override void setMode()
		{
			if (m_chkBinary.Checked)
				this.setBinaryMode();
			else
				this.setHexaMode();

			this.setVirtualKeyboards();
		}

		/// <summary>
		/// loadApsInjection must run before setInjection. It compares the previously shown mode
		/// with the instrument's mode, and it makes sure the combos hold the right lists before
		/// values are selected into them.
		/// </summary>
		private void updateInjection(Interop.IMultiplexSectionOhInjection ohInjection)
		{
			this.loadApsInjection(ohInjection);
			this.setInjection(ohInjection);
		}

		#endregion

		/// <summary>
		/// Runs the base load first, then sets things up in order: the timeslot-1 interface, the
		/// settings, the timeslots (which requests the selected timeslot interface), the binary
		/// flag, then the lists and values.
		/// </summary>
		protected override void Page_Load(object sender, System.EventArgs e)
		{
			base.Page_Load(sender, e);

			// Timeslot 1 is fixed; the request path is the page path plus
			// "MsOhInjection[@timeslot='1']".
			this.m_multiplexOhInjection				= InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, this.PageInfo.PagePath + "MsOhInjection" + String.Format("[@timeslot='{0}']", 1));
			this.m_multiplexOhInjection.NotifyObjectChanged += new EventHandler(m_multiplexOhInjection_NotifyObjectChanged);

			// Both settings are read before fillTimeslots, because it reads the saved timeslot and
			// its handler stores the new one.
			this.m_ohByteBinarySetting				= (SettingElementBool)base.GetSettingsElement("LineOhTx_Binary");
			this.m_selectedTimeslotSetting			= (SettingElementInt64)base.GetSettingsElement("LineOhTx_Timeslot");

			this.fillTimeslots();

			this.m_chkBinary.Checked = (bool)this.m_ohByteBinarySetting.Value;

			// Lists are loaded before values so that every value selected by updateInjection is
			// among the items.
			this.loadInjection((Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance);
			this.updateInjection((Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance);	
		}

		/// <summary>
		/// Refreshes the top-level and APS controls whenever the timeslot-1 interface reports a
		/// change; a disposed page is skipped.
		/// </summary>
		private void m_multiplexOhInjection_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
					updateInjection((Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance);
			}
			catch (System.NullReferenceException)
			{
				// this exception is generated when the connection to the instrument is lost or when the application switch to the local mode.
				// there is no need to treat this : the application is in the process of closing, so we have nothing to do
			}
		}

		#region 8100SEQ00021632_virtual_keyboard
		/// <summary>
		/// Sets up every SuiInputTextBox8100 in the line overhead group: edit label, dialog title,
		/// keyboard type, mask, validation callback and limits. Each box's Tag is an object array.
		/// Element 0 is the byte ID used by validation, and element 1 is the member name used to
		/// query min and max.
		/// </summary>
		protected void setVirtualKeyboards()
		{
			Interop.IMultiplexSectionOhInjection ohInjection	= (Interop.IMultiplexSectionOhInjection)(m_multiplexOhInjection.InterfaceInstance);

			foreach (Control ctrl in this.m_gbLineOverhead.Controls)
			{
				if (ctrl is SuiInputTextBox8100)
				{
					SuiInputTextBox8100 tempTb		= ((SuiInputTextBox8100)ctrl);

					tempTb.EditLabel				= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.OhByte");
					tempTb.InputDialogTitle			= ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.OhByte");

					// baseFrom holds the display base; baseTo holds the length constant passed as
					// the last ConvertBase argument.
					int baseFrom					= 0, baseTo = 0;
					if (this.m_chkBinary.Checked)
					{
						tempTb.KeyboardType			= KeyboardType.kTypeValidationBinary;
						tempTb.MaskString			= StringManipulations.Binary4x2;
						baseFrom					= SuiConversion.BaseBinary;
						baseTo						= StringManipulations.Binary4x2Length;
					}
					else
					{
						tempTb.KeyboardType			= KeyboardType.kTypeValidationHexadecimal;
						tempTb.MaskString			= StringManipulations.Hexadecimal2;
						baseFrom					= SuiConversion.BaseHexadecimal;
						baseTo						= StringManipulations.Hexadecimal2Length;
					}

					((SuiInputTextBox8100)ctrl).ValidationMethod	= new ValidateFromExternalSourceCallback(multiplexInjectionValidateProc);

					// Limits come from the timeslot-1 interface; when it has no instance, the
					// boxes keep their previous limits.
					if (ohInjection != null)
					{
						tempTb.MinValue				= SuiConversion.ConvertBase(ohInjection.GetMemberMinValue(((object[])tempTb.Tag)[1].ToString()), SuiConversion.BaseDecimal, baseFrom, baseTo);
						tempTb.MaxValue				= SuiConversion.ConvertBase(ohInjection.GetMemberMaxValue(((object[])tempTb.Tag)[1].ToString()), SuiConversion.BaseDecimal, baseFrom, baseTo);
					}
				}
			}
		}

		/// <summary>
		/// Validates a byte typed on the virtual keyboard by writing it to the selected timeslot.
		/// The sender's KeyboardSettings.Tag is the text box, and that box's Tag gives the byte ID.
		/// The entry is converted from the display base to decimal, for example hex 1A to 26,
		/// before int.Parse and SetOhByte.
		/// </summary>
		protected virtual void multiplexInjectionValidateProc(object sender, ValidationArgs v)
		{
			Interop.IMultiplexSectionOhInjection ohInjection	= (Interop.IMultiplexSectionOhInjection)(m_selectedTimeslot.InterfaceInstance);
			string tempValue = string.Empty;

			int baseFrom = SuiConversion.BaseHexadecimal;
			if (this.m_chkBinary.Checked)
				baseFrom = SuiConversion.BaseBinary;

			object[] o							= (object[])((SuiInputTextBox8100)((VirtualKeyboard)sender).KeyboardSettings.Tag).Tag;
			Interop.EMultiplexSectionOhByte eid	= (Interop.EMultiplexSectionOhByte)o[0];

			tempValue = SuiConversion.ConvertBase(v.EnteredValue, baseFrom, SuiConversion.BaseDecimal);

			try
			{
				ohInjection.SetOhByte(eid, int.Parse(tempValue));
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				// A COMException from the instrument marks the entry invalid, and this message is
				// returned instead of accepting the value.
				v.IsValid			= false;
				v.ErrorMessage		= "Invalid entry. Please try again";
			}
		}
		#endregion

		/// <summary>
		/// Adds the entries "1" to the number of timeslots for this path, then selects the saved
		/// timeslot if it is listed, otherwise the first one. For example, with 3 timeslots and a
		/// saved value of 5, "1" is selected.
		/// </summary>
		private void fillTimeslots()
		{
			int maxTimeslot = Application8100.GetNumberOfTimeslotsFromDatapath(this.PageInfo.PagePath);

			for (int i = 1; i <= maxTimeslot; i++)
				this.m_cbTimeslot.Items.Add(i.ToString());

			if (m_cbTimeslot.Items.Count > 0)
			{
				Int64 currTimeslot = (Int64)this.m_selectedTimeslotSetting.Value;
				if (this.m_cbTimeslot.Items.Contains(currTimeslot.ToString(CultureInfo.InvariantCulture)))
					this.m_cbTimeslot.SelectedItem = currTimeslot.ToString(CultureInfo.InvariantCulture);
				else
					this.m_cbTimeslot.SelectedIndex = 0;

				// The selection handler is called directly, because setting SelectedItem in code
				// does not raise SelectionChangeCommitted; this is what requests the selected
				// timeslot interface.
				this.m_cbTimeslot_SelectionChangeCommitted(this, null);
			}

			// With zero timeslots no interface was requested, so the byte boxes are refreshed only
			// when one exists.
			if (this.m_selectedTimeslot != null)
				updateInjectionTimeslot((Interop.IMultiplexSectionOhInjection)this.m_selectedTimeslot.InterfaceInstance);
		}

		/// <summary>
		/// Swaps the selected timeslot interface. The old one is unsubscribed and released before
		/// the new one is requested. The keyboards are then set up, the bytes are shown, and the
		/// choice is saved.
		/// </summary>
		protected override void m_cbTimeslot_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			if (this.m_selectedTimeslot != null)
			{
				this.m_selectedTimeslot.NotifyObjectChanged -= new EventHandler(this.m_selectedTimeslot_NotifyObjectChanged);
				InstrumentInterface.Release(this.m_selectedTimeslot);			
			}
			this.m_selectedTimeslot = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, this.PageInfo.PagePath + "MsOhInjection" + String.Format("[@timeslot='{0}']", this.m_cbTimeslot.SelectedItem));
			this.m_selectedTimeslot.NotifyObjectChanged += new EventHandler(this.m_selectedTimeslot_NotifyObjectChanged);

			this.setVirtualKeyboards();

			this.updateInjectionTimeslot((Interop.IMultiplexSectionOhInjection)this.m_selectedTimeslot.InterfaceInstance);

			// The timeslot is saved as an Int64 parsed with the invariant culture, matching how
			// fillTimeslots formats it when looking it up.
			this.m_selectedTimeslotSetting.Value = Int64.Parse(this.m_cbTimeslot.SelectedItem.ToString(), CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Refreshes the byte boxes when the selected timeslot interface reports a change; a
		/// disposed page is skipped.
		/// </summary>
		private void m_selectedTimeslot_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!this.IsDisposed)
					updateInjectionTimeslot((Interop.IMultiplexSectionOhInjection)this.m_selectedTimeslot.InterfaceInstance);
			}
			catch (System.NullReferenceException)
			{
				// this exception is generated when the connection to the instrument is lost or when the application switch to the local mode.
				// there is no need to treat this : the application is in the process of closing, so we have nothing to do
			}
		}

		private void updateInjectionTimeslot(Interop.IMultiplexSectionOhInjection timeslotOhInjection)
		{
			this.setInjectionTimeslot(timeslotOhInjection);
		}

		/// <summary>
		/// Writes the chosen sync status message to the timeslot-1 interface; if the instrument
		/// rejects it, updateInjection puts the instrument's values back in the controls.
		/// </summary>
		private void m_cbSyncMessaging_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Interop.IMultiplexSectionOhInjection ohInjection = (Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance;

			try
			{
				ohInjection.SynchStatusMessage = (Interop.ESynchStatusMessage)this.m_cbSyncMessaging.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				this.updateInjection(ohInjection);
			}
		}

		/// <summary>
		/// Same pattern as the sync message: write the SS bits, and on rejection re-read the
		/// instrument.
		/// </summary>
		private void m_cbSsBits_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Interop.IMultiplexSectionOhInjection ohInjection = (Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance;

			try
			{
				ohInjection.SsBits					= (Interop.ESsBits)this.m_cbSsBits.SelectedEnumValue;
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				this.updateInjection(ohInjection);
			}
		}

		/// <summary>
		/// Loads the APS lists for the newly chosen mode, then resetApsMode sends that mode's
		/// starting values. If the instrument rejects them, updateInjection restores the
		/// instrument's mode, lists and values.
		/// </summary>
		private void m_cbSwitchingMode_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Interop.IMultiplexSectionOhInjection ohInjection = (Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance;

			try
			{
				if (this.m_cbSwitchingMode.SelectedEnumValue != null)
				{
					if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeLinear)
						this.loadApsLinearMode(ohInjection);
					else if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeRing)
						this.loadApsRingMode(ohInjection);
				}

				this.resetApsMode(ref ohInjection);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				this.updateInjection(ohInjection);
			}
		}

		/// <summary>
		/// Shared by all five APS combos. Any single change sends the current values of all five
		/// together, because the instrument takes APS settings in one linear or ring call.
		/// </summary>
		private void m_apsCombo_SelectionChangeCommitted(object sender, System.EventArgs e)
		{
			Interop.IMultiplexSectionOhInjection ohInjection		= (Interop.IMultiplexSectionOhInjection)m_multiplexOhInjection.InterfaceInstance;

			try
			{
				this.setApsModeFromCurrentValues(ref ohInjection);
			}
			catch (System.Runtime.InteropServices.COMException)
			{
				this.updateInjection(ohInjection);
			}
		}

		/// <summary>
		/// Saves the binary flag after the base class has handled the change.
		/// </summary>
		protected override void m_chkBinary_CheckedChanged(object sender, System.EventArgs e)
		{
			base.m_chkBinary_CheckedChanged(sender, e);		
			this.m_ohByteBinarySetting.Value = m_chkBinary.Checked;
		}

		#region ApsMode
		/// <summary>
		/// Sends a fixed set of starting APS values for the mode shown in the switching mode combo,
		/// so the instrument's APS values fit the new mode's lists.
		/// </summary>
		private void resetApsMode(ref Interop.IMultiplexSectionOhInjection ohInjection)
		{		
			if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeLinear)
			{
				this.setApsMode(ref ohInjection, Interop.EApsLinearRequest._MENU8_APS_LINEAR_REQUEST_DNF, Interop.EApsLinearChannelId._MENU8_APS_LINEAR_CHID_0, Interop.EApsLinearChannelId._MENU8_APS_LINEAR_CHID_0, Interop.EApsLinearArchitecture.emOhApsLinearArch1plus1, Interop.EApsLinearOperationMode._MENU8_OPERATION_MODE_BIDIRECTIONAL);
			}
			else if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeRing)
			{
				this.setApsMode(ref ohInjection, Interop.EApsRingRequest._MENU8_APS_RING_REQUEST_NO, Interop.EApsRingNodeId._MENU8_APS_RING_NODEID_1, Interop.EApsRingNodeId._MENU8_APS_RING_NODEID_1, Interop.EApsRingBridgeRequest.emOhApsRingBridgeNot2fBridgeRequest, Interop.EApsRingOperationMode.emOhApsRingOpModeTwoFiber);
			}
		}

		/// <summary>
		/// Reads the five APS combos as the enum types of the current mode and boxes them into
		/// objects, so setApsMode can take either set of types.
		/// </summary>
		private void setApsModeFromCurrentValues(ref Interop.IMultiplexSectionOhInjection ohInjection)
		{
			object architecture = null;
			object request = null;
			object channel = null;
			object protectedChannel = null;
			object operationMode = null;

			if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeLinear)
			{
				architecture		= (Interop.EApsLinearArchitecture)this.m_cbArchitecture.SelectedEnumValue;
				request				= (Interop.EApsLinearRequest)this.m_cbRequest.SelectedEnumValue;
				channel				= (Interop.EApsLinearChannelId)this.m_cbChannel.SelectedEnumValue;
				protectedChannel	= (Interop.EApsLinearChannelId)this.m_cbProtectedChannel.SelectedEnumValue;
				operationMode		= (Interop.EApsLinearOperationMode)this.m_cbOperationMode.SelectedEnumValue;
			}
			else if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeRing)
			{
				architecture		= (Interop.EApsRingBridgeRequest)this.m_cbArchitecture.SelectedEnumValue;
				request				= (Interop.EApsRingRequest)this.m_cbRequest.SelectedEnumValue;
				channel				= (Interop.EApsRingNodeId)this.m_cbChannel.SelectedEnumValue;
				protectedChannel	= (Interop.EApsRingNodeId)this.m_cbProtectedChannel.SelectedEnumValue;
				operationMode		= (Interop.EApsRingOperationMode)this.m_cbOperationMode.SelectedEnumValue;
			}

			this.setApsMode(ref ohInjection, request, channel, protectedChannel, architecture, operationMode);
		}

		/// <summary>
		/// Unboxes the five values to the linear or ring enum types, chosen by the switching mode
		/// combo, and makes a single SetLinearAps or SetRingAps call; any other mode sends nothing.
		/// </summary>
		private void setApsMode(ref Interop.IMultiplexSectionOhInjection ohInjection, object apsRequest, object channel, object protectedChannel, object apsArchitecture, object operationMode)
		{
			if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeLinear)
				ohInjection.SetLinearAps((Interop.EApsLinearRequest)apsRequest, (Interop.EApsLinearChannelId)channel, (Interop.EApsLinearChannelId)protectedChannel, (Interop.EApsLinearArchitecture)apsArchitecture, (Interop.EApsLinearOperationMode)operationMode);
			else if ((Interop.EApsSwitchingMode)this.m_cbSwitchingMode.SelectedEnumValue == Interop.EApsSwitchingMode.emOhApsModeRing)
				ohInjection.SetRingAps((Interop.EApsRingRequest)apsRequest, (Interop.EApsRingNodeId)channel, (Interop.EApsRingNodeId)protectedChannel, (Interop.EApsRingBridgeRequest)apsArchitecture, (Interop.EApsRingOperationMode)operationMode);
		}

		#endregion ApsMode
	}
}
