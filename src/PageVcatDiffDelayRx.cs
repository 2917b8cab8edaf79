/*
 * Shows and edits the differential delay of a group's receive members on an instrument page.
 * Page_Load requests three instrument interfaces (configuration, injection, statistic) by path and
 * subscribes to their change notifications. It then fills the member panel and reference list from
 * the configuration interface, reads the persisted unit and renders injection and statistic
 * values. Integer values from the instrument are shown as they are in microsecond mode and divided
 * by 1000 in millisecond mode. User edits are written back to the injection interface, and a
 * COMException triggers a re-read or an invalid-entry message. Dispose unsubscribes from the
 * interfaces and releases them.
 */
#region System namespaces
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
#endregion

// Application Classes
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.VirtualKeyboard;

namespace Ralsanex.Protocol.SonetSdh.Sui8100{
	/// <summary>
	/// Page built on PageBase8100. The instrument interface fields stay null until Page_Load runs,
	/// so the handlers and setters rely on that call having happened first.
	/// </summary>
	public class PageVcatDiffDelayRx : PageBase8100{
      #region Controls
      #region System controls
      private System.ComponentModel.Container components = null;
      #endregion
      #region Local controls
      private SuiGroupBox8100 m_gbAlarmAnalysis;
      private SuiLabel8100 m_lblAlarmAnalysisC;
      private SuiLabel8100 m_lblAlarmAnalysisH;
      private SuiLabel8100 m_lblAlarmAnalysisLoa;
      private SuiTextBox8100 m_tbLoaSeconds;
      private SuiLed8100 m_ledHistoryLoa;
      private SuiLed8100 m_ledCurrentLoa;
      private SuiGroupBox8100 m_gbMembers;
      private SuiLabel8100 m_lblMember;
      private SuiLabel8100 m_lblSq;
      private SuiLabel8100 m_lblDiffDelay;
      private SuiLabel8100 m_lblAlarmAnalysisSeconds;
      /// <summary>
      /// Dynamic list of group members showing five per page. Page_Load and the unit combo tell it
      /// which unit to display delays in.
      /// </summary>
      private VcatDynamicPanelDiffDelayRx m_pnlMembers;
      private SuiLabel8100 m_lblLoaThreshold;
      private SuiGroupBox8100 m_gbReferenceMember;
      private SuiGroupBox8100 m_gbMeasurementUnit;
      /// <summary>
      /// LOA threshold entry. setVirtualKeyboard replaces its keyboard, mask, range and validation
      /// callback whenever injection data is re-rendered, so they always follow the current unit.
      /// </summary>
      private SuiInputTextBox8100 m_tbLoaThreshold;
      /// <summary>
      /// Manual reference selector. Each item holds a display name as Text and a member datapath as
      /// Value. It sits at the same spot as m_tbReferenceMember, and the setters keep only one of
      /// the two visible, depending on the Auto checkbox.
      /// </summary>
      private SuiComboBox8100 m_cbReferenceMember;
      private SuiCheckBox8100 m_chkAutoReference;
      private SuiGroupBox8100 m_gbMaximumDiffDelay;
      private SuiTextBox8100 m_tbMaximumValue;
      private SuiLabel8100 m_lblMaximumValue;
      private SuiTextBox8100 m_tbSlowestMember;
      private SuiLabel8100 m_lblSlowestMember;
      private SuiComboBox8100 m_cbMeasurementUnit;
      private System.Windows.Forms.Panel m_pnlLineHeader;
      /// <summary>
      /// Requested in Page_Load and released in Dispose. The three interfaces are paired with the
      /// three NotifyObjectChanged handlers below.
      /// </summary>
      private InstrumentInterface m_vcgConfigurationRx;
      private InstrumentInterface m_vcgInjectionRx;
      private InstrumentInterface m_vcgStatisticRx;
      /// <summary>
      /// Unit used to format every delay and threshold on the page. Page_Load overwrites this
      /// default from the setting, and the unit combo overwrites it after that.
      /// </summary>
      private DifferentialDelayMeasurementUnit m_measurementUnit = DifferentialDelayMeasurementUnit.Microseconds;
      private SuiTextBox8100 m_tbFastestMember;
      private SuiLabel8100 m_lblFastestMember;
      private SuiTextBox8100 m_tbReferenceMember;
      /// <summary>
      /// Persists the unit as an integer. Page_Load also uses the raw value as the unit combo's
      /// index, which only selects the matching item if the enum's integer values follow the item
      /// order built in LoadStrings (ms first, µs second).
      /// </summary>
      protected SettingElementLong m_diffDelayUnitSetting;
      #endregion
      #endregion

      #region Methods

      #region Constructors

		/// <summary>
		/// Builds the controls only. Instrument data is attached later in Page_Load.
		/// </summary>
		public PageVcatDiffDelayRx(){
         this.InitializeComponent();
		}

      /// <summary>
      /// Forwards the folder and the page position to the base page, then builds the controls.
      /// </summary>
      public PageVcatDiffDelayRx(TopFolder	topFolderInstance, uint	PagePosIndex) : base(topFolderInstance,	PagePosIndex){
			this.InitializeComponent();
		}

		#endregion

      #region Protected

      /// <summary>
      /// Tears down in a fixed order: the components container, then the event unsubscriptions,
      /// then the interface releases. Unsubscribing before releasing means no handler runs against
      /// a released interface.
      /// </summary>
      protected override void Dispose(bool disposing)
         {
         if( disposing )
            {
            if(components != null)
               {
               components.Dispose();
               }

            // Removing a freshly created delegate works because delegate equality compares the
            // target and the method. The null checks cover a page disposed before Page_Load ever
            // ran.
            if (this.m_vcgConfigurationRx != null) this.m_vcgConfigurationRx.NotifyObjectChanged -= new EventHandler(m_vcgConfigurationRx_NotifyObjectChanged);
            if (this.m_vcgInjectionRx != null) this.m_vcgInjectionRx.NotifyObjectChanged -= new EventHandler(m_vcgInjectionRx_NotifyObjectChanged);
            if (this.m_vcgStatisticRx != null) this.m_vcgStatisticRx.NotifyObjectChanged -= new EventHandler(m_vcgStatisticRx_NotifyObjectChanged);

            if (this.m_vcgConfigurationRx != null) InstrumentInterface.Release(this.m_vcgConfigurationRx);
            if (this.m_vcgInjectionRx != null) InstrumentInterface.Release(this.m_vcgInjectionRx);
            if (this.m_vcgStatisticRx != null) InstrumentInterface.Release(this.m_vcgStatisticRx);
            }
         // The base disposal runs whether or not disposing is true.
         base.Dispose (disposing);
         }

		#endregion

      #region Back-end methods

      /// <summary>
      /// Designer layout. The texts set here are placeholders that LoadStrings overwrites. Only the
      /// two combos and the Auto checkbox get event handlers. The reference combo and the reference
      /// text box share location (12, 20).
      /// </summary>
      private void InitializeComponent(){
         this.m_gbAlarmAnalysis = new SuiGroupBox8100();
         this.m_tbLoaThreshold = new SuiInputTextBox8100();
         this.m_lblLoaThreshold = new SuiLabel8100();
         this.m_lblAlarmAnalysisLoa = new SuiLabel8100();
         this.m_tbLoaSeconds = new SuiTextBox8100();
         this.m_ledHistoryLoa = new SuiLed8100();
         this.m_ledCurrentLoa = new SuiLed8100();
         this.m_lblAlarmAnalysisC = new SuiLabel8100();
         this.m_lblAlarmAnalysisH = new SuiLabel8100();
         this.m_lblAlarmAnalysisSeconds = new SuiLabel8100();
         this.m_gbMembers = new SuiGroupBox8100();
         this.m_pnlLineHeader = new System.Windows.Forms.Panel();
         this.m_lblDiffDelay = new SuiLabel8100();
         this.m_lblMember = new SuiLabel8100();
         this.m_lblSq = new SuiLabel8100();
         this.m_pnlMembers = new VcatDynamicPanelDiffDelayRx();
         this.m_gbReferenceMember = new SuiGroupBox8100();
         this.m_cbReferenceMember = new SuiComboBox8100();
         this.m_chkAutoReference = new SuiCheckBox8100();
         this.m_tbReferenceMember = new SuiTextBox8100();
         this.m_gbMaximumDiffDelay = new SuiGroupBox8100();
         this.m_tbMaximumValue = new SuiTextBox8100();
         this.m_lblMaximumValue = new SuiLabel8100();
         this.m_tbFastestMember = new SuiTextBox8100();
         this.m_lblFastestMember = new SuiLabel8100();
         this.m_tbSlowestMember = new SuiTextBox8100();
         this.m_lblSlowestMember = new SuiLabel8100();
         this.m_gbMeasurementUnit = new SuiGroupBox8100();
         this.m_cbMeasurementUnit = new SuiComboBox8100();
         this.m_gbAlarmAnalysis.SuspendLayout();
         this.m_gbMembers.SuspendLayout();
         this.m_gbReferenceMember.SuspendLayout();
         this.m_gbMaximumDiffDelay.SuspendLayout();
         this.m_gbMeasurementUnit.SuspendLayout();
         this.SuspendLayout();
         // 
         // m_bttnPanelConfig
         // 
         this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
         this.m_bttnPanelConfig.TabIndex = 256;
         this.m_SepTitle.Name = "m_SepTitle";
         // 
         // m_gbAlarmAnalysis
         // 
         this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLoaThreshold);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_lblLoaThreshold);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisLoa);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_tbLoaSeconds);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_ledHistoryLoa);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_ledCurrentLoa);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisC);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisH);
         this.m_gbAlarmAnalysis.Controls.Add(this.m_lblAlarmAnalysisSeconds);
         this.m_gbAlarmAnalysis.Location = new System.Drawing.Point(416, 132);
         this.m_gbAlarmAnalysis.Name = "m_gbAlarmAnalysis";
         this.m_gbAlarmAnalysis.Size = new System.Drawing.Size(220, 108);
         this.m_gbAlarmAnalysis.TabIndex = 5;
         this.m_gbAlarmAnalysis.TabStop = false;
         this.m_gbAlarmAnalysis.Text = "Alarm Analysis";
         // 
         // m_tbLoaThreshold
         // 
         this.m_tbLoaThreshold.EditLabel = "";
         this.m_tbLoaThreshold.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Alphanumeric;
         this.m_tbLoaThreshold.Location = new System.Drawing.Point(12, 32);
         this.m_tbLoaThreshold.MaskFormat = "";
         this.m_tbLoaThreshold.MaskString = "";
         this.m_tbLoaThreshold.MaxCharCount = 256;
         this.m_tbLoaThreshold.MaxLength = 32000;
         this.m_tbLoaThreshold.MaxValue = null;
         this.m_tbLoaThreshold.MinCharCount = 0;
         this.m_tbLoaThreshold.MinValue = null;
         this.m_tbLoaThreshold.Name = "m_tbLoaThreshold";
         this.m_tbLoaThreshold.SettingElement = null;
         this.m_tbLoaThreshold.Size = new System.Drawing.Size(88, 21);
         this.m_tbLoaThreshold.TabIndex = 1;
         this.m_tbLoaThreshold.TabStop = false;
         this.m_tbLoaThreshold.Text = "";
         this.m_tbLoaThreshold.ValidationMethod = null;
         // 
         // m_lblLoaThreshold
         // 
         this.m_lblLoaThreshold.Location = new System.Drawing.Point(12, 16);
         this.m_lblLoaThreshold.Name = "m_lblLoaThreshold";
         this.m_lblLoaThreshold.Size = new System.Drawing.Size(112, 16);
         this.m_lblLoaThreshold.TabIndex = 0;
         this.m_lblLoaThreshold.Text = "LOA Threshold";
         // 
         // m_lblAlarmAnalysisLoa
         // 
         this.m_lblAlarmAnalysisLoa.Location = new System.Drawing.Point(52, 80);
         this.m_lblAlarmAnalysisLoa.Name = "m_lblAlarmAnalysisLoa";
         this.m_lblAlarmAnalysisLoa.Size = new System.Drawing.Size(76, 16);
         this.m_lblAlarmAnalysisLoa.TabIndex = 7;
         this.m_lblAlarmAnalysisLoa.Text = "LOA";
         // 
         // m_tbLoaSeconds
         // 
         this.m_tbLoaSeconds.Location = new System.Drawing.Point(132, 76);
         this.m_tbLoaSeconds.Name = "m_tbLoaSeconds";
         this.m_tbLoaSeconds.ReadOnly = true;
         this.m_tbLoaSeconds.Size = new System.Drawing.Size(80, 21);
         this.m_tbLoaSeconds.TabIndex = 8;
         this.m_tbLoaSeconds.TabStop = false;
         this.m_tbLoaSeconds.Text = "";
         // 
         // m_ledHistoryLoa
         // 
         this.m_ledHistoryLoa.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_ledHistoryLoa.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
         this.m_ledHistoryLoa.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Square;
         this.m_ledHistoryLoa.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNoAlarmDetected;
         this.m_ledHistoryLoa.Location = new System.Drawing.Point(12, 80);
         this.m_ledHistoryLoa.Name = "m_ledHistoryLoa";
         this.m_ledHistoryLoa.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
         this.m_ledHistoryLoa.OnColor = System.Drawing.Color.Red;
         this.m_ledHistoryLoa.Size = new System.Drawing.Size(14, 14);
         this.m_ledHistoryLoa.TabIndex = 5;
         // 
         // m_ledCurrentLoa
         // 
         this.m_ledCurrentLoa.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.m_ledCurrentLoa.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
         this.m_ledCurrentLoa.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Square;
         this.m_ledCurrentLoa.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.eNoAlarmDetected;
         this.m_ledCurrentLoa.Location = new System.Drawing.Point(32, 80);
         this.m_ledCurrentLoa.Name = "m_ledCurrentLoa";
         this.m_ledCurrentLoa.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
         this.m_ledCurrentLoa.OnColor = System.Drawing.Color.Red;
         this.m_ledCurrentLoa.Size = new System.Drawing.Size(14, 14);
         this.m_ledCurrentLoa.TabIndex = 6;
         // 
         // m_lblAlarmAnalysisC
         // 
         this.m_lblAlarmAnalysisC.Location = new System.Drawing.Point(32, 60);
         this.m_lblAlarmAnalysisC.Name = "m_lblAlarmAnalysisC";
         this.m_lblAlarmAnalysisC.Size = new System.Drawing.Size(16, 16);
         this.m_lblAlarmAnalysisC.TabIndex = 3;
         this.m_lblAlarmAnalysisC.Text = "C";
         // 
         // m_lblAlarmAnalysisH
         // 
         this.m_lblAlarmAnalysisH.Location = new System.Drawing.Point(12, 60);
         this.m_lblAlarmAnalysisH.Name = "m_lblAlarmAnalysisH";
         this.m_lblAlarmAnalysisH.Size = new System.Drawing.Size(16, 16);
         this.m_lblAlarmAnalysisH.TabIndex = 2;
         this.m_lblAlarmAnalysisH.Tag = "";
         this.m_lblAlarmAnalysisH.Text = "H";
         // 
         // m_lblAlarmAnalysisSeconds
         // 
         this.m_lblAlarmAnalysisSeconds.Location = new System.Drawing.Point(132, 60);
         this.m_lblAlarmAnalysisSeconds.Name = "m_lblAlarmAnalysisSeconds";
         this.m_lblAlarmAnalysisSeconds.Size = new System.Drawing.Size(80, 16);
         this.m_lblAlarmAnalysisSeconds.TabIndex = 4;
         this.m_lblAlarmAnalysisSeconds.Text = "Seconds";
         // 
         // m_gbMembers
         // 
         this.m_gbMembers.Controls.Add(this.m_pnlLineHeader);
         this.m_gbMembers.Controls.Add(this.m_lblDiffDelay);
         this.m_gbMembers.Controls.Add(this.m_lblMember);
         this.m_gbMembers.Controls.Add(this.m_lblSq);
         this.m_gbMembers.Controls.Add(this.m_pnlMembers);
         this.m_gbMembers.Location = new System.Drawing.Point(4, 20);
         this.m_gbMembers.Name = "m_gbMembers";
         this.m_gbMembers.Size = new System.Drawing.Size(408, 176);
         this.m_gbMembers.TabIndex = 1;
         this.m_gbMembers.TabStop = false;
         this.m_gbMembers.Text = "Group Members";
         // 
         // m_pnlLineHeader
         // 
         this.m_pnlLineHeader.BackColor = System.Drawing.SystemColors.ControlDarkDark;
         this.m_pnlLineHeader.Location = new System.Drawing.Point(12, 30);
         this.m_pnlLineHeader.Name = "m_pnlLineHeader";
         this.m_pnlLineHeader.Size = new System.Drawing.Size(392, 2);
         this.m_pnlLineHeader.TabIndex = 3;
         // 
         // m_lblDiffDelay
         // 
         this.m_lblDiffDelay.Location = new System.Drawing.Point(124, 16);
         this.m_lblDiffDelay.Name = "m_lblDiffDelay";
         this.m_lblDiffDelay.Size = new System.Drawing.Size(244, 16);
         this.m_lblDiffDelay.TabIndex = 2;
         this.m_lblDiffDelay.Text = "Diff. Delay";
         // 
         // m_lblMember
         // 
         this.m_lblMember.Location = new System.Drawing.Point(12, 16);
         this.m_lblMember.Name = "m_lblMember";
         this.m_lblMember.Size = new System.Drawing.Size(68, 16);
         this.m_lblMember.TabIndex = 0;
         this.m_lblMember.Text = "Member";
         // 
         // m_lblSq
         // 
         this.m_lblSq.Location = new System.Drawing.Point(88, 16);
         this.m_lblSq.Name = "m_lblSq";
         this.m_lblSq.Size = new System.Drawing.Size(32, 16);
         this.m_lblSq.TabIndex = 1;
         this.m_lblSq.Text = "AcSQ";
         // 
         // m_pnlMembers
         // 
         this.m_pnlMembers.Location = new System.Drawing.Point(16, 32);
         this.m_pnlMembers.MembersPerPage = 5;
         this.m_pnlMembers.Name = "m_pnlMembers";
         this.m_pnlMembers.ScrollerVisible = false;
         this.m_pnlMembers.Size = new System.Drawing.Size(388, 140);
         this.m_pnlMembers.TabIndex = 4;
         // 
         // m_gbReferenceMember
         // 
         this.m_gbReferenceMember.Controls.Add(this.m_cbReferenceMember);
         this.m_gbReferenceMember.Controls.Add(this.m_chkAutoReference);
         this.m_gbReferenceMember.Controls.Add(this.m_tbReferenceMember);
         this.m_gbReferenceMember.Location = new System.Drawing.Point(124, 200);
         this.m_gbReferenceMember.Name = "m_gbReferenceMember";
         this.m_gbReferenceMember.Size = new System.Drawing.Size(288, 48);
         this.m_gbReferenceMember.TabIndex = 3;
         this.m_gbReferenceMember.TabStop = false;
         this.m_gbReferenceMember.Text = "Reference Member";
         // 
         // m_cbReferenceMember
         // 
         this.m_cbReferenceMember.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
         this.m_cbReferenceMember.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_cbReferenceMember.IntegralHeight = false;
         this.m_cbReferenceMember.ItemHeight = 15;
         this.m_cbReferenceMember.ListItemHeight = 28;
         this.m_cbReferenceMember.Location = new System.Drawing.Point(12, 20);
         this.m_cbReferenceMember.Name = "m_cbReferenceMember";
         this.m_cbReferenceMember.SelectedIndexNoEvent = -1;
         this.m_cbReferenceMember.SettingElement = null;
         this.m_cbReferenceMember.Size = new System.Drawing.Size(132, 21);
         this.m_cbReferenceMember.TabIndex = 0;
         this.m_cbReferenceMember.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
         this.m_cbReferenceMember.SelectionChangeCommitted += new System.EventHandler(this.m_cbReferenceMember_SelectionChangeCommitted);
         // 
         // m_chkAutoReference
         // 
         this.m_chkAutoReference.Location = new System.Drawing.Point(168, 16);
         this.m_chkAutoReference.Name = "m_chkAutoReference";
         this.m_chkAutoReference.SettingElement = null;
         this.m_chkAutoReference.Size = new System.Drawing.Size(112, 28);
         this.m_chkAutoReference.TabIndex = 1;
         this.m_chkAutoReference.Text = "Auto";
         this.m_chkAutoReference.Click += new System.EventHandler(this.m_chkAutoReference_Click);
         // 
         // m_tbReferenceMember
         // 
         this.m_tbReferenceMember.Location = new System.Drawing.Point(12, 20);
         this.m_tbReferenceMember.Name = "m_tbReferenceMember";
         this.m_tbReferenceMember.Size = new System.Drawing.Size(132, 21);
         this.m_tbReferenceMember.TabIndex = 42;
         this.m_tbReferenceMember.TabStop = false;
         this.m_tbReferenceMember.Text = "";
         // 
         // m_gbMaximumDiffDelay
         // 
         this.m_gbMaximumDiffDelay.Controls.Add(this.m_tbMaximumValue);
         this.m_gbMaximumDiffDelay.Controls.Add(this.m_lblMaximumValue);
         this.m_gbMaximumDiffDelay.Controls.Add(this.m_tbFastestMember);
         this.m_gbMaximumDiffDelay.Controls.Add(this.m_lblFastestMember);
         this.m_gbMaximumDiffDelay.Controls.Add(this.m_tbSlowestMember);
         this.m_gbMaximumDiffDelay.Controls.Add(this.m_lblSlowestMember);
         this.m_gbMaximumDiffDelay.Location = new System.Drawing.Point(416, 20);
         this.m_gbMaximumDiffDelay.Name = "m_gbMaximumDiffDelay";
         this.m_gbMaximumDiffDelay.Size = new System.Drawing.Size(220, 108);
         this.m_gbMaximumDiffDelay.TabIndex = 4;
         this.m_gbMaximumDiffDelay.TabStop = false;
         this.m_gbMaximumDiffDelay.Text = "Maximum Diff Delay";
         // 
         // m_tbMaximumValue
         // 
         this.m_tbMaximumValue.Location = new System.Drawing.Point(12, 76);
         this.m_tbMaximumValue.Name = "m_tbMaximumValue";
         this.m_tbMaximumValue.ReadOnly = true;
         this.m_tbMaximumValue.Size = new System.Drawing.Size(96, 21);
         this.m_tbMaximumValue.TabIndex = 5;
         this.m_tbMaximumValue.TabStop = false;
         this.m_tbMaximumValue.Text = "";
         // 
         // m_lblMaximumValue
         // 
         this.m_lblMaximumValue.Location = new System.Drawing.Point(12, 60);
         this.m_lblMaximumValue.Name = "m_lblMaximumValue";
         this.m_lblMaximumValue.Size = new System.Drawing.Size(96, 16);
         this.m_lblMaximumValue.TabIndex = 4;
         this.m_lblMaximumValue.Text = "Maximum Value";
         // 
         // m_tbFastestMember
         // 
         this.m_tbFastestMember.Location = new System.Drawing.Point(116, 32);
         this.m_tbFastestMember.Name = "m_tbFastestMember";
         this.m_tbFastestMember.ReadOnly = true;
         this.m_tbFastestMember.Size = new System.Drawing.Size(96, 21);
         this.m_tbFastestMember.TabIndex = 3;
         this.m_tbFastestMember.TabStop = false;
         this.m_tbFastestMember.Text = "";
         // 
         // m_lblFastestMember
         // 
         this.m_lblFastestMember.Location = new System.Drawing.Point(116, 16);
         this.m_lblFastestMember.Name = "m_lblFastestMember";
         this.m_lblFastestMember.Size = new System.Drawing.Size(96, 16);
         this.m_lblFastestMember.TabIndex = 2;
         this.m_lblFastestMember.Text = "Fastest Member";
         // 
         // m_tbSlowestMember
         // 
         this.m_tbSlowestMember.Location = new System.Drawing.Point(12, 32);
         this.m_tbSlowestMember.Name = "m_tbSlowestMember";
         this.m_tbSlowestMember.ReadOnly = true;
         this.m_tbSlowestMember.Size = new System.Drawing.Size(96, 21);
         this.m_tbSlowestMember.TabIndex = 1;
         this.m_tbSlowestMember.TabStop = false;
         this.m_tbSlowestMember.Text = "";
         // 
         // m_lblSlowestMember
         // 
         this.m_lblSlowestMember.Location = new System.Drawing.Point(12, 16);
         this.m_lblSlowestMember.Name = "m_lblSlowestMember";
         this.m_lblSlowestMember.Size = new System.Drawing.Size(96, 16);
         this.m_lblSlowestMember.TabIndex = 0;
         this.m_lblSlowestMember.Text = "Slowest Member";
         // 
         // m_gbMeasurementUnit
         // 
         this.m_gbMeasurementUnit.Controls.Add(this.m_cbMeasurementUnit);
         this.m_gbMeasurementUnit.Location = new System.Drawing.Point(4, 200);
         this.m_gbMeasurementUnit.Name = "m_gbMeasurementUnit";
         this.m_gbMeasurementUnit.Size = new System.Drawing.Size(116, 48);
         this.m_gbMeasurementUnit.TabIndex = 2;
         this.m_gbMeasurementUnit.TabStop = false;
         this.m_gbMeasurementUnit.Text = "Measurement Unit";
         // 
         // m_cbMeasurementUnit
         // 
         this.m_cbMeasurementUnit.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
         this.m_cbMeasurementUnit.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.m_cbMeasurementUnit.IntegralHeight = false;
         this.m_cbMeasurementUnit.ItemHeight = 15;
         this.m_cbMeasurementUnit.ListItemHeight = 28;
         this.m_cbMeasurementUnit.Location = new System.Drawing.Point(12, 20);
         this.m_cbMeasurementUnit.Name = "m_cbMeasurementUnit";
         this.m_cbMeasurementUnit.SelectedIndexNoEvent = -1;
         this.m_cbMeasurementUnit.SettingElement = null;
         this.m_cbMeasurementUnit.Size = new System.Drawing.Size(96, 21);
         this.m_cbMeasurementUnit.TabIndex = 0;
         this.m_cbMeasurementUnit.TextTrimMode = System.Drawing.StringTrimming.EllipsisCharacter;
         this.m_cbMeasurementUnit.SelectionChangeCommitted += new System.EventHandler(this.m_cbMeasurementUnit_SelectionChangeCommitted);
         // 
         // PageVcatDiffDelayRx
         // 
         this.Controls.Add(this.m_gbMeasurementUnit);
         this.Controls.Add(this.m_gbMaximumDiffDelay);
         this.Controls.Add(this.m_gbReferenceMember);
         this.Controls.Add(this.m_gbMembers);
         this.Controls.Add(this.m_gbAlarmAnalysis);
         this.Name = "PageVcatDiffDelayRx";
         this.Size = new System.Drawing.Size(782, 249);
         this.Controls.SetChildIndex(this.m_gbAlarmAnalysis, 0);
         this.Controls.SetChildIndex(this.m_SepTitle, 0);
         this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
         this.Controls.SetChildIndex(this.m_gbMembers, 0);
         this.Controls.SetChildIndex(this.m_gbReferenceMember, 0);
         this.Controls.SetChildIndex(this.m_gbMaximumDiffDelay, 0);
         this.Controls.SetChildIndex(this.m_gbMeasurementUnit, 0);
         this.m_gbAlarmAnalysis.ResumeLayout(false);
         this.m_gbMembers.ResumeLayout(false);
         this.m_gbReferenceMember.ResumeLayout(false);
         this.m_gbMaximumDiffDelay.ResumeLayout(false);
         this.m_gbMeasurementUnit.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      #region X events

      #region Overriden operations

      /// <summary>
      /// The order of these steps matters. The member list must be filled before the updates,
      /// because both the reference selection and the auto-reference name are looked up among the
      /// combo items. The unit must be read before the updates, because they format values with it.
      /// </summary>
      protected override void Page_Load(object sender, EventArgs e)
         {
         base.Page_Load (sender, e);

         Instrument instrumentBase = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance;

         // Each interface is addressed by the page's own path with a fixed suffix appended.
         this.m_vcgConfigurationRx = InstrumentInterface.Request(instrumentBase, this.PageInfo.PagePath + "Configuration");
         this.m_vcgInjectionRx = InstrumentInterface.Request(instrumentBase, this.PageInfo.PagePath + "Injection");
         this.m_vcgStatisticRx = InstrumentInterface.Request(instrumentBase, this.PageInfo.PagePath + "Statistic");

         this.m_vcgConfigurationRx.NotifyObjectChanged += new EventHandler(m_vcgConfigurationRx_NotifyObjectChanged);
         this.m_vcgInjectionRx.NotifyObjectChanged += new EventHandler(m_vcgInjectionRx_NotifyObjectChanged);
         this.m_vcgStatisticRx.NotifyObjectChanged += new EventHandler(m_vcgStatisticRx_NotifyObjectChanged);

         // Runs only here, and the lists are never cleared, so each member is added exactly once
         // per page load.
         fillMembersList((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgConfigurationRx) this.m_vcgConfigurationRx.InterfaceInstance);
         
         this.m_diffDelayUnitSetting = (SettingElementLong) GetSettingsElement("VCATDiffDelay_MeasurementUnit");
         // Any stored value other than Milliseconds falls back to Microseconds.
         if ((DifferentialDelayMeasurementUnit) this.m_diffDelayUnitSetting.Value == DifferentialDelayMeasurementUnit.Milliseconds)
            {
            this.m_measurementUnit = DifferentialDelayMeasurementUnit.Milliseconds;
            }
         else
            {
            this.m_measurementUnit = DifferentialDelayMeasurementUnit.Microseconds;
            }
         
         // Setting SelectedIndex in code does not raise SelectionChangeCommitted, so this line
         // does not re-enter the unit-change handler.
         this.m_cbMeasurementUnit.SelectedIndex = ((int) this.m_diffDelayUnitSetting.Value);
         
         // Injection is rendered before statistics. In auto mode, setVcgInjectionRx already reads
         // the statistic interface for the reference member name.
         updateVcgInjectionRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx) this.m_vcgInjectionRx.InterfaceInstance) ;
         updateVcgStatisticRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx) this.m_vcgStatisticRx.InterfaceInstance) ;

         this.m_pnlMembers.UpdateDifferentialDelayMeasurementUnit(m_measurementUnit);
         }


      #endregion

      #endregion

      #region Setters

      private void loadVcgInjectionRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx)
      {
      }

      private void setVcgConfigurationRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgConfigurationRx vcgConfigurationRx)
      {
      }

      /// <summary>
      /// Renders the LOA threshold and the reference-member section from the injection interface.
      /// </summary>
      private void setVcgInjectionRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx)
      {
         #region Loa threshold
         int loaThreshold = (int)vcgInjectionRx.LoaThreshold;
         if (m_measurementUnit.Equals(DifferentialDelayMeasurementUnit.Microseconds))
         {
            m_tbLoaThreshold.Text = loaThreshold.ToString();
         }
         else
         {
            // Millisecond mode divides by 1000 as a float, so 2500 is shown as "2.5". ToString
            // uses the current culture, which matches the float.Parse call in
            // validateLoaThreshold.
            m_tbLoaThreshold.Text = ((float)(loaThreshold / (float)1000)).ToString();
         }
         // Each displayed value passes its instrument-reported member state to setControlsStates,
         // together with the controls that belong to it.
         EObjectState loaThresholdState = vcgInjectionRx.GetMemberState("LoaThreshold");
         setControlsStates(loaThresholdState,
            m_tbLoaThreshold,
            m_lblLoaThreshold);

         #endregion

         #region ReferenceMember
         // The checkbox always follows the instrument's auto flag, which undoes any local toggle
         // the instrument did not accept.
         m_chkAutoReference.Checked = (bool)vcgInjectionRx.AutomaticDiffDelayReferenceMemberStatus;
         m_chkAutoReference.ObjectState = vcgInjectionRx.GetMemberState("AutomaticDiffDelayReferenceMemberStatus");
         if (m_chkAutoReference.Checked)
         {
            m_cbReferenceMember.Visible = false;
            m_tbReferenceMember.Visible = true;
            // In auto mode the instrument picks the reference, so its datapath comes from the
            // statistic interface and is shown as the name of the matching combo item. The text is
            // empty if no item matches.
            m_tbReferenceMember.Text = getMemberNameFromComboBoxItem(((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx)
               this.m_vcgStatisticRx.InterfaceInstance).DiffDelayReferenceMember);
            m_tbReferenceMember.ObjectState = (EObjectState)((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx)
               this.m_vcgStatisticRx.InterfaceInstance).GetMemberState("DiffDelayReferenceMember");
         }
         else
         {
            m_tbReferenceMember.Visible = false;
            m_cbReferenceMember.Visible = true;
            // In manual mode the combo is positioned on the instrument's stored manual member.
            selectReferenceMember((string)vcgInjectionRx.ManualDiffDelayReferenceMember);
            m_cbReferenceMember.ObjectState = vcgInjectionRx.GetMemberState("ManualDiffDelayReferenceMember");
         }
         #endregion
      }

      /// <summary>
      /// Renders maximum delay, auto reference name, slowest and fastest members and the LOA alarm
      /// from the statistic interface.
      /// </summary>
      private void setVcgStatisticRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx vcgStatisticRx)
      {
         #region Maximum Diff Delay
         int maximumDiffDelay = (int)vcgStatisticRx.MaximumDifferentialDelay;
         if (m_measurementUnit == DifferentialDelayMeasurementUnit.Milliseconds)
         {
            // Formatted the same way as the threshold: for example, 12345 becomes "12.345" in
            // millisecond mode.
            m_tbMaximumValue.Text = ((float)(maximumDiffDelay / (float)1000)).ToString();
         }
         else
         {
            m_tbMaximumValue.Text = maximumDiffDelay.ToString();
         }
         #endregion

         #region ReferenceMember
         // This is repeated here so that the auto reference name follows statistic notifications
         // even when the injection data has not changed. In manual mode this step leaves the combo
         // alone.
         if (m_chkAutoReference.Checked)
         {
            m_cbReferenceMember.Visible = false;
            m_tbReferenceMember.Visible = true;
            m_tbReferenceMember.Text = getMemberNameFromComboBoxItem(vcgStatisticRx.DiffDelayReferenceMember);
            m_tbReferenceMember.ObjectState = vcgStatisticRx.GetMemberState("DiffDelayReferenceMember");
         }         
         #endregion

         #region Fastest & Slowest Member
         Instrument instrumentBase = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance;

         // An empty path leaves the box's previous text unchanged. Otherwise the path is converted
         // to the same display name used for the combo items.
         if (!vcgStatisticRx.SlowestDifferentialDelayMember.Equals(String.Empty))
         {
            m_tbSlowestMember.Text = DataPathBuilder.GetVcatMemberName(vcgStatisticRx.SlowestDifferentialDelayMember);
         }
         if (!vcgStatisticRx.FastestDifferentialDelayMember.Equals(String.Empty))
         {
            m_tbFastestMember.Text = DataPathBuilder.GetVcatMemberName(vcgStatisticRx.FastestDifferentialDelayMember);
         }

         EObjectState fastestObjectState = vcgStatisticRx.GetMemberState("FastestDifferentialDelayMember");
         setControlsStates(fastestObjectState,
            m_tbFastestMember,
            m_lblFastestMember);

         EObjectState slowestObjectState = vcgStatisticRx.GetMemberState("SlowestDifferentialDelayMember");
         setControlsStates(slowestObjectState,
            m_tbSlowestMember,
            m_lblSlowestMember);

         #endregion

         #region Maximum Diff Delay
         EObjectState maximumDiffDelayState = vcgStatisticRx.GetMemberState("MaximumDifferentialDelay");
         setControlsStates(maximumDiffDelayState,
                                   m_tbMaximumValue,
                                   m_lblMaximumValue);
         #endregion

         #region Alarms
         // The LOA alarm feeds the history LED, the current LED and the alarmed-seconds count.
         Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IAlarm loaAlarm = vcgStatisticRx.GetAlarm(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EVcgAlarmType.eVcgAlarmLOA);
         m_ledHistoryLoa.LedState = loaAlarm.HistoryState;
         m_ledCurrentLoa.LedState = loaAlarm.CurrentState;
         m_tbLoaSeconds.Text = loaAlarm.AlarmedSeconds.ToString();

         // The alarm's state is also applied to the threshold label, so the label follows the
         // alarm rather than the threshold's own state.
         EObjectState loaObjectState = vcgStatisticRx.GetMemberState("AlarmLoa");
         setControlsStates(loaObjectState,
                                              m_lblAlarmAnalysisLoa,
                                              m_ledHistoryLoa,
                                              m_ledCurrentLoa,
                                              m_tbLoaSeconds,
                                              m_lblLoaThreshold);
         #endregion
      }
      #endregion

      #region Updaters

      private void updateConfigurationRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgConfigurationRx vcgConfigurationRx)
      {
         setVcgConfigurationRx(vcgConfigurationRx);
      }

      /// <summary>
      /// The keyboard and range are configured before the value is shown, so the entry settings
      /// always match the unit the value is displayed in.
      /// </summary>
      private void updateVcgInjectionRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx)
      {
         setVirtualKeyboard(vcgInjectionRx);
         setVcgInjectionRx(vcgInjectionRx);
      }

      private void updateVcgStatisticRx(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx vcgStatisticRx)
      {
         setVcgStatisticRx(vcgStatisticRx);
      }

      #endregion

      #region Event handling

      /// <summary>
      /// Changes the display unit and persists it. It then re-renders statistics and injection, so
      /// every value and the threshold's keyboard and range are recalculated in the new unit. Value
      /// is a boxed enum, and Equals compares it by type and value.
      /// </summary>
      private void m_cbMeasurementUnit_SelectionChangeCommitted(object sender, EventArgs e)
      {
         if (((ComboBoxItem) this.m_cbMeasurementUnit.SelectedItem).Value.Equals(DifferentialDelayMeasurementUnit.Milliseconds))
         {
            m_measurementUnit = DifferentialDelayMeasurementUnit.Milliseconds;
         }
         else
         {
            m_measurementUnit = DifferentialDelayMeasurementUnit.Microseconds;
         }

         // Stored as the enum's integer, which is the form Page_Load reads back.
         m_diffDelayUnitSetting.Value = (int) m_measurementUnit;
         // The member panel gets the new unit before the page's own values are redrawn.
         this.m_pnlMembers.UpdateDifferentialDelayMeasurementUnit(m_measurementUnit);

         updateVcgStatisticRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx) this.m_vcgStatisticRx.InterfaceInstance);
         updateVcgInjectionRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx) this.m_vcgInjectionRx.InterfaceInstance);
      }

      /// <summary>
      /// Writes the selected item's datapath as the manual reference. If the instrument rejects it
      /// with a COMException, the injection data is re-read so the combo returns to the
      /// instrument's stored member. On success the page does not redraw here.
      /// </summary>
      private void m_cbReferenceMember_SelectionChangeCommitted(object sender, EventArgs e)
      {
         
         Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx = 
            (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx) this.m_vcgInjectionRx.InterfaceInstance;

         try
         {
            vcgInjectionRx.ManualDiffDelayReferenceMember = ((ComboBoxItem) m_cbReferenceMember.SelectedItem).Value.ToString();
         }
         catch (System.Runtime.InteropServices.COMException)
         {
            updateVcgInjectionRx(vcgInjectionRx);
         }
      }

      /// <summary>
      /// Sends the checkbox's Checked value to the instrument as the auto flag. On a COMException,
      /// re-rendering the injection data resets the checkbox and the reference controls to the
      /// instrument's state. The visibility swap happens only in the setters.
      /// </summary>
      private void m_chkAutoReference_Click(object sender, EventArgs e)
      {
         Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx = 
            (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx) this.m_vcgInjectionRx.InterfaceInstance;

         try
         {
            vcgInjectionRx.AutomaticDiffDelayReferenceMemberStatus = m_chkAutoReference.Checked;
         }
         catch (System.Runtime.InteropServices.COMException)
         {
            updateVcgInjectionRx(vcgInjectionRx);
         }
      }

      /// <summary>
      /// Each notification handler skips work once the page is disposed. It also swallows a
      /// NullReferenceException raised during the update, so that exception never reaches the
      /// notifier.
      /// </summary>
      private void m_vcgConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
      { 
      try
         {
         if (!IsDisposed)
            {
            updateConfigurationRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgConfigurationRx)m_vcgConfigurationRx.InterfaceInstance);
            }
         }
      catch (NullReferenceException) {}
      }


      private void m_vcgInjectionRx_NotifyObjectChanged(object sender, EventArgs e)
      {
      try
         {
         if (!IsDisposed)
            {
            updateVcgInjectionRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx)m_vcgInjectionRx.InterfaceInstance);
            }
         }
         catch (NullReferenceException) { }
      }


      private void m_vcgStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
      {
      try
         {
         if (!IsDisposed)
            {
            updateVcgStatisticRx((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgStatisticRx)m_vcgStatisticRx.InterfaceInstance);
            }
         }
         catch (NullReferenceException) { }
      }


      #endregion

      #region Language addition

      /// <summary>
      /// Applies translated texts from two translators and rebuilds the unit combo. The combo
      /// always ends with milliseconds at index 0 and microseconds at index 1.
      /// </summary>
      public override void LoadStrings()
      {
         #region Group members
         
         // Group members
         Translator sonetSdhTranslator = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator;
         this.m_gbMembers.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.Group.GroupMembers");
         this.m_lblMember.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.Member");
         this.m_lblAlarmAnalysisLoa.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.Loa");
         this.m_lblSq.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.AcSq");
         this.m_lblDiffDelay.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay");

         #endregion

         #region Diiferential Delay Group
         
         // Diiferential Delay Group
         this.m_gbReferenceMember.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.ReferenceMember");
         this.m_chkAutoReference.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.ReferenceMemberAuto");

         this.m_lblMaximumValue.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.MaximumValue");
         this.m_lblSlowestMember.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.SlowestMember");
         this.m_lblFastestMember.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.FastestMember");
         this.m_gbMaximumDiffDelay.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay");

         this.m_lblLoaThreshold.Text = sonetSdhTranslator.GetString("SonetSdh.Vcat.DifferentialDelay.LoaThreshold");

         #endregion

         #region Alarm Analysis
         
         // Alarm Analysis
         Translator protocolTranslator = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.ProtocolTranslator;
         this.m_gbAlarmAnalysis.Text = protocolTranslator.GetString("Protocol.Statistics.AlarmAnalysis");
         this.m_lblAlarmAnalysisC.Text = protocolTranslator.GetString("Protocol.Statistics.C");
         this.m_lblAlarmAnalysisH.Text = protocolTranslator.GetString("Protocol.Statistics.H");
         this.m_lblAlarmAnalysisSeconds.Text = protocolTranslator.GetString("Protocol.Statistics.Seconds");

         #endregion

         #region Measurement Unit
         // Measurement Unit
         this.m_gbMeasurementUnit.Text = protocolTranslator.GetString("Protocol.Presentation.MeasurementUnit");
         // Clearing first keeps repeated calls from duplicating the two unit items.
         m_cbMeasurementUnit.Items.Clear();
         m_cbMeasurementUnit.Items.Add(new ComboBoxItem(protocolTranslator.GetString("Protocol.Presentation.MeasurementUnit.ms"), DifferentialDelayMeasurementUnit.Milliseconds));
         m_cbMeasurementUnit.Items.Add(new ComboBoxItem(protocolTranslator.GetString("Protocol.Presentation.MeasurementUnit.µs"), DifferentialDelayMeasurementUnit.Microseconds));
         // This programmatic selection does not raise SelectionChangeCommitted, so
         // m_measurementUnit and the stored setting are not changed by it.
         m_cbMeasurementUnit.SelectedIndex = 0;
         #endregion
      } 


      #endregion

      #region Backend methods

      /// <summary>
      /// Copies the member datapaths into an ArrayList as strings and sorts them with
      /// VcgMemberDatapathComparer. It then adds each one, in that order, both to the panel and to
      /// the reference combo, so both lists share the same ordering.
      /// </summary>
      private void fillMembersList(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgConfigurationRx vcgConfigurationRx)
      {
         Instrument instrumentBase = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance;

         Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgMemberList vcgMemberList = vcgConfigurationRx.GetMembers();
         ArrayList vcgMembers = new ArrayList();
         for (int i = 0; i < vcgMemberList.Count; i++)
         {
            vcgMembers.Add(vcgMemberList[i].ToString());
         }
         vcgMembers.Sort(new VcgMemberDatapathComparer());

         for (int i = 0; i < vcgMembers.Count; i++)
         {
            string datapath = vcgMembers[i].ToString();
            this.m_pnlMembers.AddMember(new VcgMemberDataRx(datapath) as IDynamicPanelMemberData);
            // The item keeps the datapath as its Value. Selection, the instrument write and the
            // name lookup all compare against it.
            this.m_cbReferenceMember.Items.Add(new ComboBoxItem(DataPathBuilder.GetVcatMemberName(datapath), datapath));
         }
      }

      /// <summary>
      /// Sets up the threshold entry for the current unit. The minimum and maximum come from the
      /// instrument; millisecond mode divides them by 1000 and allows a decimal point. For example,
      /// a range of 0 to 2000 is offered as 0 to 2.
      /// </summary>
      private void setVirtualKeyboard(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx)
      {
         Translator sonetSdhTranslator = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator;
         m_tbLoaThreshold.EditLabel = sonetSdhTranslator.GetString("SonetSdh.InputDialog.EditLabel.EnterLoaThreshold");
         m_tbLoaThreshold.InputDialogTitle = sonetSdhTranslator.GetString("SonetSdh.InputDialog.Title.LoaThreshold");

         int minValue = (int)vcgInjectionRx.GetMemberMinValue("LoaThreshold");
         int maxValue = (int)vcgInjectionRx.GetMemberMaxValue("LoaThreshold");

         if (m_measurementUnit.Equals(DifferentialDelayMeasurementUnit.Milliseconds))
         {
            m_tbLoaThreshold.KeyboardType = KeyboardType.NumericDot;
            m_tbLoaThreshold.MaskString = "[9][##]A0(.)[9][##]";
            m_tbLoaThreshold.MinValue = minValue / (float)1000;
            m_tbLoaThreshold.MaxValue = maxValue / (float)1000;
         }
         else
         {
            m_tbLoaThreshold.KeyboardType = KeyboardType.Numeric;
            m_tbLoaThreshold.MaskString = "[######]";
            m_tbLoaThreshold.MinValue = minValue;
            m_tbLoaThreshold.MaxValue = maxValue;
         }
         // A new callback replaces the previous one on every injection update, so only one
         // validator is ever attached.
         m_tbLoaThreshold.ValidationMethod = new ValidateFromExternalSourceCallback(validateLoaThreshold);
      }

      /// <summary>
      /// Validation writes the value to the instrument directly. In millisecond mode the entry is
      /// scaled by 1000 and truncated to an integer: "2.5" becomes 2500, and "0.0015" becomes 1.
      /// Only COMException and FormatException are turned into an invalid result; any other
      /// exception leaves this method.
      /// </summary>
      private void validateLoaThreshold(object sender, ValidationArgs v)
      {
         Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx vcgInjectionRx = 
            (Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IVcgInjectionRx) this.m_vcgInjectionRx.InterfaceInstance;

         try
         {
            int loaThreshold = 0;
            if (m_measurementUnit.Equals(DifferentialDelayMeasurementUnit.Milliseconds))
            {
               float loaThresholdMiliseconds = float.Parse(v.EnteredValue.ToString());
               float loaThresholdMicroseconds = loaThresholdMiliseconds * 1000;
               loaThreshold = (int)loaThresholdMicroseconds;
            }
            else
            {
               loaThreshold = int.Parse(v.EnteredValue.ToString());
            }

            // The instrument decides validity. A COMException from this assignment, or an entry
            // that cannot be parsed, marks the entry invalid.
            vcgInjectionRx.LoaThreshold = loaThreshold;
         }
         catch (System.Runtime.InteropServices.COMException)
         {
            v.IsValid = false;
            v.ErrorMessage = "Invalid Value. Please try again.";
         }
         catch (FormatException)
         {
            v.IsValid = false;
            v.ErrorMessage = "Invalid Value. Please try again.";
         }
      }

      /// <summary>
      /// Does nothing when the combo is empty or the path is empty. Otherwise it searches the item
      /// Values and stops at the first match. If nothing matches and no item was selected before,
      /// the first item is chosen; an earlier selection is kept.
      /// </summary>
      private void selectReferenceMember(string referenceMemberPath)
      {
         if ((this.m_cbReferenceMember.Items.Count > 0) && (!referenceMemberPath.Equals(String.Empty)))
         {
            bool selected = false;

            for (int i = 0; (i < this.m_cbReferenceMember.Items.Count) && (!selected); i++)
            {
               ComboBoxItem item = (ComboBoxItem) this.m_cbReferenceMember.Items[i];
               if (item.Value.Equals(referenceMemberPath))
               {
                  selected = true;
                  this.m_cbReferenceMember.SelectedIndex = i;
               }
            }

            if (this.m_cbReferenceMember.SelectedIndex < 0)
            {
               this.m_cbReferenceMember.SelectedIndex = 0;
            }
         } 
      }

      /// <summary>
      /// Linear search of the combo items by datapath. It returns the matching display text, or an
      /// empty string when no item matches.
      /// </summary>
      private string getMemberNameFromComboBoxItem(string datapath)
      {
         for (int i = 0 ; i < this.m_cbReferenceMember.Items.Count; i++)
         {
            ComboBoxItem item = (ComboBoxItem) this.m_cbReferenceMember.Items[i];
            if (item.Value.Equals(datapath))
            {
               return item.Text;
            }
         }
         return String.Empty;
      }

      #endregion
      #endregion
   }
}
