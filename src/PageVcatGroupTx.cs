/*
 * Shows and edits the transmit side of a virtual concatenation group. Page_Load requests a
 * configuration interface and an injection interface at the page path, fills the member panel
 * once, shows the group type, group size and LCAS state, and subscribes to NotifyObjectChanged on
 * both interfaces so later instrument changes redraw the controls. Button and checkbox clicks
 * write straight to those interfaces, and a COMException from the instrument makes the page
 * re-read the interface to undo the shown change. Dispose detaches the handlers and releases both
 * interfaces.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for PageVcatGroupTx.
	/// </summary>
	public class PageVcatGroupTx :  PageVcatGroupBase
	{
        /// <summary>
        /// Compared only with COMException.ErrorCode in m_btnApplySq_Click; this code alone brings
        /// up the invalid-sequence message box.
        /// </summary>
        private const int NOT_VALID_SEQUENCE_INDICATOR_RESULT = -1073478651;

        /// <summary>
        /// Holds one row per group member, added by fillMembersList in Page_Load.
        /// </summary>
        private VcatDynamicPanelTx m_dynamicPanel;
        /// <summary>
        /// Both interface handles stay null until Page_Load runs, which is why Dispose tests them
        /// before detaching and releasing.
        /// </summary>
        private InstrumentInterface m_vcgConfigurationTx;
        private InstrumentInterface m_vcgInjection;
        private XSeparator m_sepAlarmGeneration;
        protected SuiLabel8100 m_lblAlarmType;
        protected SuiLabel8100 m_lblSq;
        private System.Windows.Forms.Panel m_pnlLineHeader;
        private System.ComponentModel.Container components = null;

		public PageVcatGroupTx()
		{
			InitializeComponent();
		}
        public PageVcatGroupTx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Event handlers are detached and the instrument interfaces released whether or not
		/// disposing is true; these fields are assigned in Page_Load and skipped if still unset.
		/// </summary>
		protected override void Dispose( bool disposing )
		{

			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Removing a freshly created delegate works because delegates compare equal when their
			// target and method match, so it cancels the subscription made in Page_Load.
			if (m_vcgConfigurationTx != null)
				m_vcgConfigurationTx.NotifyObjectChanged -= new EventHandler(m_vcgConfigurationTx_NotifyObjectChanged);
			if (m_vcgInjection != null)
				m_vcgInjection.NotifyObjectChanged -= new EventHandler(m_vcgInjection_NotifyObjectChanged);

            if (m_vcgConfigurationTx != null)
                InstrumentInterface.Release(m_vcgConfigurationTx);
            if (m_vcgInjection != null)
                InstrumentInterface.Release(m_vcgInjection);
            // Not guarded: the panel is created in InitializeComponent, so it exists from
            // construction on.
            m_dynamicPanel.Dispose();
			base.Dispose( disposing );
		}
		/// <summary>
		/// Each SetChildIndex(…, 0) call moves a control to the front, so the last one moved,
		/// m_pnlLineHeader, ends up on top. That matters because the 2-pixel header line at y 43
		/// overlaps the member panel starting at y 44 by one pixel and must draw over it.
		/// </summary>
		private void InitializeComponent()
		{
            
            this.m_dynamicPanel = new VcatDynamicPanelTx();
            this.m_sepAlarmGeneration = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
            this.m_lblAlarmType = new SuiLabel8100();
            this.m_lblSq = new SuiLabel8100();
            this.m_pnlLineHeader = new System.Windows.Forms.Panel();
            this.m_gbMembers.SuspendLayout();
            this.m_gbLcas.SuspendLayout();
            this.m_gbVcatGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbMembers
            // 
            this.m_gbMembers.Controls.Add(this.m_pnlLineHeader);
            this.m_gbMembers.Controls.Add(this.m_lblSq);
            this.m_gbMembers.Controls.Add(this.m_sepAlarmGeneration);
            this.m_gbMembers.Controls.Add(this.m_dynamicPanel);
            this.m_gbMembers.Controls.Add(this.m_lblAlarmType);
            this.m_gbMembers.Name = "m_gbMembers";
            this.m_gbMembers.Controls.SetChildIndex(this.m_lblAlarmType, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_dynamicPanel, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_sepAlarmGeneration, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_btnResequenceSq, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_lblMember, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_btnApplySq, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_lblSq, 0);
            this.m_gbMembers.Controls.SetChildIndex(this.m_pnlLineHeader, 0);
            // 
            // m_gbLcas
            // 
            this.m_gbLcas.Name = "m_gbLcas";
            // 
            // m_chkEnableLcas
            // 
            this.m_chkEnableLcas.Name = "m_chkEnableLcas";
            // 
            // m_lblMember
            // 
            this.m_lblMember.Name = "m_lblMember";
            // 
            // m_btnResequenceSq
            // 
            this.m_btnResequenceSq.Name = "m_btnResequenceSq";
            // 
            // m_gbVcatGroup
            // 
            this.m_gbVcatGroup.Name = "m_gbVcatGroup";
            // 
            // m_lblVcatGroup
            // 
            this.m_lblVcatGroup.Name = "m_lblVcatGroup";
            // 
            // m_btnApplySq
            // 
            this.m_btnApplySq.Name = "m_btnApplySq";
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_dynamicPanel
            // 
            this.m_dynamicPanel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.m_dynamicPanel.Location = new System.Drawing.Point(12, 44);
            this.m_dynamicPanel.MembersPerPage = 5;
            this.m_dynamicPanel.Name = "m_dynamicPanel";
            this.m_dynamicPanel.ScrollerVisible = false;
            this.m_dynamicPanel.Size = new System.Drawing.Size(376, 140);
            this.m_dynamicPanel.TabIndex = 8;
            // 
            // m_sepAlarmGeneration
            // 
            this.m_sepAlarmGeneration.Location = new System.Drawing.Point(120, 12);
            this.m_sepAlarmGeneration.Name = "m_sepAlarmGeneration";
            this.m_sepAlarmGeneration.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_sepAlarmGeneration.Size = new System.Drawing.Size(268, 16);
            this.m_sepAlarmGeneration.TabIndex = 20;
            this.m_sepAlarmGeneration.Text = "Alarm Generation";
            // 
            // m_lblAlarmType
            // 
            this.m_lblAlarmType.Location = new System.Drawing.Point(124, 28);
            this.m_lblAlarmType.Name = "m_lblAlarmType";
            this.m_lblAlarmType.Size = new System.Drawing.Size(96, 16);
            this.m_lblAlarmType.TabIndex = 10;
            this.m_lblAlarmType.Text = "Alarm Type";
            this.m_lblAlarmType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_lblSq
            // 
            this.m_lblSq.Location = new System.Drawing.Point(84, 28);
            this.m_lblSq.Name = "m_lblSq";
            this.m_lblSq.Size = new System.Drawing.Size(32, 16);
            this.m_lblSq.TabIndex = 21;
            this.m_lblSq.Text = "SQ";
            this.m_lblSq.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_pnlLineHeader
            // 
            this.m_pnlLineHeader.BackColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_pnlLineHeader.Location = new System.Drawing.Point(12, 43);
            this.m_pnlLineHeader.Name = "m_pnlLineHeader";
            this.m_pnlLineHeader.Size = new System.Drawing.Size(376, 2);
            this.m_pnlLineHeader.TabIndex = 47;
            // 
            // PageVcatGroupTx
            // 
            this.Name = "PageVcatGroupTx";
            this.m_gbMembers.ResumeLayout(false);
            this.m_gbLcas.ResumeLayout(false);
            this.m_gbVcatGroup.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The group type enum value is turned into a translated format string under the
        /// "SonetSdh.Vcat.GroupType" key, then filled with GroupSize. The LCAS checkbox takes both
        /// its value and its member state from the instrument.
        /// </summary>
        private void setVcgConfigurationTx(Interop.IVcgConfigurationTx vcgConfigurationTx)
        {            
            m_lblVcatGroup.Text = string.Format(StringManipulations.GetStringFromEnumValue(typeof(EVcgMemberType), (int)vcgConfigurationTx.GroupType, ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Vcat.GroupType"),vcgConfigurationTx.GroupSize);
            m_chkEnableLcas.Checked = vcgConfigurationTx.LcasStatus;
            m_chkEnableLcas.ObjectState = vcgConfigurationTx.GetMemberState("LcasStatus");
            
        }
        /// <summary>
        /// The two buttons take their state from the instrument's member states for the matching
        /// injection actions.
        /// </summary>
        private void setVcgInjection(Interop.IVcgInjection vcgInjection)
        {
            m_btnApplySq.ObjectState = vcgInjection.GetMemberState("ApplyNewSequenceIndicators");
            m_btnResequenceSq.ObjectState = vcgInjection.GetMemberState("RenumberSequenceIndicators");
        }

        /// <summary>
        /// Every refresh, whether from load, a notification or a failed write, goes through these
        /// two wrappers.
        /// </summary>
        private void updateVcgConfigurationTx(Interop.IVcgConfigurationTx vcgConfigurationTx)
        {
            setVcgConfigurationTx(vcgConfigurationTx);
        }
        private void updateVcgInjection(Interop.IVcgInjection vcgInjection)
        {            
            setVcgInjection(vcgInjection);
        }

        protected override void Page_Load(object sender, System.EventArgs e)
        {
            base.Page_Load(sender, e);
            // Each interface is found at PageInfo.PagePath plus a suffix, so the base Page_Load
            // runs first.
            m_vcgConfigurationTx = InstrumentInterface.Request(((Application8100)Design.Sui.SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"Configuration");
            m_vcgInjection = InstrumentInterface.Request(((Application8100)Design.Sui.SuiBase.Instance).InstrumentInstance, PageInfo.PagePath+"Injection");
            m_vcgConfigurationTx.NotifyObjectChanged+=new EventHandler(m_vcgConfigurationTx_NotifyObjectChanged);
            m_vcgInjection.NotifyObjectChanged+=new EventHandler(m_vcgInjection_NotifyObjectChanged);
            // Members are listed once, after subscribing, and then the labels and buttons are
            // filled from the current interface values.
            fillMembersList((Interop.IVcgConfigurationTx) m_vcgConfigurationTx.InterfaceInstance);
            updateVcgConfigurationTx((Interop.IVcgConfigurationTx) m_vcgConfigurationTx.InterfaceInstance);
            updateVcgInjection((Interop.IVcgInjection) m_vcgInjection.InterfaceInstance);
        }

        private void m_vcgConfigurationTx_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                // A notification arriving after the page is disposed is ignored. A
                // NullReferenceException during the refresh is caught and dropped, and the
                // controls keep their last values.
                if(IsDisposed == false)
                    updateVcgConfigurationTx((Interop.IVcgConfigurationTx) m_vcgConfigurationTx.InterfaceInstance);
            }
            catch (NullReferenceException)
            {}
        }
        private void m_vcgInjection_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (IsDisposed == false)
                    updateVcgInjection((Interop.IVcgInjection)m_vcgInjection.InterfaceInstance);
            }
            catch (NullReferenceException)
            {}
        }
        public override void LoadStrings()
        {
            base.LoadStrings();
            // The SQ label uses the SONET/SDH translator, while the separator and type label use
            // the protocol translator.
            m_lblSq.Text = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Vcat.Sq");
            Kernos.Globalization.Translator protocolTranslator = Design.Sui.SuiBase.Instance.ProtocolTranslator;
            m_sepAlarmGeneration.Text = protocolTranslator.GetString("Protocol.Injection.AlarmGeneration");
            m_lblAlarmType.Text = protocolTranslator.GetString("Protocol.Common.Type");
            protocolTranslator = null;  
        }

        protected override void m_btnApplySq_Click(object sender, System.EventArgs e)
        {
            Interop.IVcgInjection vcgInjection = (Interop.IVcgInjection) m_vcgInjection.InterfaceInstance;
            try
            {
                vcgInjection.ApplyNewSequenceIndicator();
            }
            catch(System.Runtime.InteropServices.COMException comException)
            {
                // Only this error code shows a message. Every COMException, including this one,
                // then re-reads the button states.
                if (comException.ErrorCode == NOT_VALID_SEQUENCE_INDICATOR_RESULT)
                {
                    Kernos.Globalization.Translator sonetSdhTranslator = ((Application8100)Design.Sui.SuiBase.Instance).SonetSdhTranslator;
                    MessageBox.Show(this, sonetSdhTranslator.GetString("SonetSdh.Vcat.ApplySqInvalidResult"), sonetSdhTranslator.GetString("SonetSdh.Vcat.InvalidSqCaption") );
                }
                updateVcgInjection(vcgInjection);
            }
        }

        protected override void m_btnResequenceSq_Click(object sender, System.EventArgs e)
        {
            Interop.IVcgInjection vcgInjection = (Interop.IVcgInjection) m_vcgInjection.InterfaceInstance;
            try
            {
                // A failure here shows nothing and only refreshes the button states.
                vcgInjection.RenumberSequenceIndicator();
            }
            catch(System.Runtime.InteropServices.COMException)
            {
                updateVcgInjection(vcgInjection);
            }
        }
        
        protected override void m_chkEnableLcas_Click(object sender, EventArgs e)
        {
            Interop.IVcgConfigurationTx vcgConfigurationTx = (Interop.IVcgConfigurationTx)m_vcgConfigurationTx.InterfaceInstance;
            try
            {
                // If the write fails, the refresh sets the checkbox back to the instrument's
                // LcasStatus, so the box never shows a value that was refused.
                vcgConfigurationTx.LcasStatus = m_chkEnableLcas.Checked;
            }
            catch (System.Runtime.InteropServices.COMException)
            {
                updateVcgConfigurationTx(vcgConfigurationTx);
            }
        }
        
        /// <summary>
        /// Member strings are sorted with VcgMemberDatapathComparer before they are added, so the
        /// panel order follows that comparer and not the instrument's list. The panel is not
        /// cleared first, and an empty member list adds nothing.
        /// </summary>
        private void fillMembersList(Interop.IVcgConfigurationTx vcgConfigurationTx)
        {
            Interop.IVcgMemberList members = vcgConfigurationTx.GetMembers();
            ArrayList memberList = new ArrayList();
            for (int i=0; i<members.Count; i++)
            {
                memberList.Add(members[i].ToString());
            }
            memberList.Sort(new VcgMemberDatapathComparer());
            for (int i=0; i<memberList.Count; i++)
            {
                m_dynamicPanel.AddMember(new VcgMemberDataTx(memberList[i].ToString()));
            }
        }
    }
}
