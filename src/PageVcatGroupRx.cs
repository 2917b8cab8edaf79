/*
 * Shows the receive side of a virtual concatenation group: the group type and size, the LCAS
 * setting, five group alarms each with a current (C) and history (H) LED, and buttons that act on
 * the sequence indicators. Page_Load requests three instrument interfaces (Configuration,
 * Injection, Statistic) under the page path, subscribes to their change events, fills the member
 * panel and pushes the first values into the controls. Each change event or failed button action
 * calls an update method, which hands the interface to its set method to rewrite the controls.
 * Dispose unsubscribes and releases the three interfaces.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class PageVcatGroupRx : Ralsanex.Protocol.SonetSdh.Sui8100.PageVcatGroupBase
	{
		#region Private Members

		#region Instrument Interfaces
		/// <summary>
		/// Null until Page_Load requests it, which is why Dispose and the handlers check for null.
		/// </summary>
		private InstrumentInterface m_vcgConfigurationRx;
		private InstrumentInterface m_vcgInjectionRx;
		#endregion

		#region UI
		private System.Windows.Forms.Panel m_pnlLineHeader;
		private SuiButton8100 m_btnCopyAcsq;
		private SuiLabel8100 m_lblSqmSeconds;
		private SuiLabel8100 m_lblPathH;
		private SuiLabel8100 m_lblOom1Seconds;
		private SuiLabel8100 m_lblOom2Seconds;
		private SuiLabel8100 m_lblLomH;
		private SuiLabel8100 m_lblOom1C;
		private SuiLabel8100 m_lblOom2C;
		private SuiLabel8100 m_lblSqmC;
		private SuiLabel8100 m_lblPathC;
		private SuiLabel8100 m_lblOom2H;
		private SuiLabel8100 m_lblSqmH;
		private SuiLabel8100 m_lblExsq;
		private SuiLabel8100 m_lblAcsq;
		private SuiLabel8100 m_lblLomC;
		private SuiLabel8100 m_lblOom1H;
		private SuiLabel8100 m_lblLomSeconds;
		private SuiLed8100 m_ledPathC;
		private SuiLed8100 m_ledPathH;
		private SuiLed8100 m_ledSqmC;
		private SuiLed8100 m_ledSqmH;
		private SuiLed8100 m_ledOom2C;
		private SuiLed8100 m_ledOom2H;
		private SuiLed8100 m_ledOom1C;
		private SuiLed8100 m_ledOom1H;
		private SuiLed8100 m_ledLomC;
		private SuiLed8100 m_ledLomH;
		private SuiLabel8100 m_lblLom;
		private SuiLabel8100 m_lblOom1;
		private SuiLabel8100 m_lblOom2;
		/// <summary>
		/// Filled only by fillMembersList during Page_Load; the designer sets five rows per page
		/// with the scroller hidden.
		/// </summary>
		private VcatDynamicPanelRx m_pnlMembers;
		private SuiLabel8100 m_lblSqm;
		private SuiLabel8100 m_lblPath;
		#endregion
		private InstrumentInterface m_vcgStatisticRx;
		private System.ComponentModel.Container components = null;
		#endregion

		#region Public Constructors and Destructors

		public PageVcatGroupRx()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The base constructor runs before InitializeComponent, so the inherited group boxes,
		/// buttons and checkbox that InitializeComponent edits already exist.
		/// </summary>
		public PageVcatGroupRx(TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}
		#endregion

        #region Finalization and Dispose Methods

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
            // Runs whether or not disposing is true. Removing a freshly built delegate works
            // because delegates compare equal by target and method, so the subscriptions made in
            // Page_Load really are removed. Unsubscribing before release keeps events from
            // reaching this page once it is gone.
            if (m_vcgConfigurationRx != null)
                m_vcgConfigurationRx.NotifyObjectChanged -= new System.EventHandler(this.m_vcgConfigurationRx_NotifyObjectChanged);
            if (m_vcgInjectionRx != null)
                m_vcgInjectionRx.NotifyObjectChanged -= new System.EventHandler(this.m_vcgInjectionRx_NotifyObjectChanged);
            if (m_vcgStatisticRx != null)
                m_vcgStatisticRx.NotifyObjectChanged -= new System.EventHandler(this.m_vcgStatisticRx_NotifyObjectChanged);
            if (m_vcgConfigurationRx != null)
                InstrumentInterface.Release(m_vcgConfigurationRx);
            if (m_vcgInjectionRx != null)
                InstrumentInterface.Release(m_vcgInjectionRx);
            if (m_vcgStatisticRx != null)
                InstrumentInterface.Release(m_vcgStatisticRx);

			// Base disposal comes last, after this page's instrument resources are handed back.
			base.Dispose( disposing );
		}

		#endregion

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_pnlLineHeader = new System.Windows.Forms.Panel();
			this.m_btnCopyAcsq = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiButton8100();
			this.m_lblSqmSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPathH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom1Seconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom2Seconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblLomH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom1C = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom2C = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSqmC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPathC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom2H = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSqmH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblExsq = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblAcsq = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblLomC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom1H = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblLomSeconds = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_ledPathC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledPathH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledSqmC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledSqmH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledOom2C = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledOom2H = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledOom1C = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledOom1H = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledLomC = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledLomH = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_lblLom = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom1 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblOom2 = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_pnlMembers = new Ralsanex.Protocol.SonetSdh.Sui8100.VcatDynamicPanelRx();
			this.m_lblSqm = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPath = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_gbMembers.SuspendLayout();
			this.m_gbLcas.SuspendLayout();
			this.m_gbVcatGroup.SuspendLayout();
			this.SuspendLayout();
			this.m_chkEnableLcas.Name = "m_chkEnableLcas";
			// 
			// m_gbLcas
			// 
			this.m_gbLcas.Name = "m_gbLcas";
			this.m_lblMember.Location = new System.Drawing.Point(12, 36);
			this.m_lblMember.Name = "m_lblMember";
			// 
			// m_btnResequenceSq
			// 
			this.m_btnResequenceSq.Location = new System.Drawing.Point(132, 196);
			this.m_btnResequenceSq.Name = "m_btnResequenceSq";
			this.m_gbVcatGroup.Name = "m_gbVcatGroup";
			this.m_lblVcatGroup.Name = "m_lblVcatGroup";
			// 
			// m_btnApplySq
			// 
			this.m_btnApplySq.Location = new System.Drawing.Point(8, 196);
			this.m_btnApplySq.Name = "m_btnApplySq";
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			// 
			// m_SepTitle
			// 
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// m_pnlLineHeader
			// 
			this.m_pnlLineHeader.BackColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_pnlLineHeader.Location = new System.Drawing.Point(12, 51);
			this.m_pnlLineHeader.Name = "m_pnlLineHeader";
			this.m_pnlLineHeader.Size = new System.Drawing.Size(604, 2);
			this.m_pnlLineHeader.TabIndex = 79;
			// 
			// m_btnCopyAcsq
			// 
			this.m_btnCopyAcsq.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnCopyAcsq.Location = new System.Drawing.Point(256, 196);
			this.m_btnCopyAcsq.Name = "m_btnCopyAcsq";
			this.m_btnCopyAcsq.Size = new System.Drawing.Size(120, 24);
			this.m_btnCopyAcsq.TabIndex = 78;
			this.m_btnCopyAcsq.Text = "Copy AcSQ";
			this.m_btnCopyAcsq.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
			this.m_btnCopyAcsq.Click += new System.EventHandler(this.m_btnCopyAcsq_Click);
			// 
			// m_lblSqmSeconds
			// 
			this.m_lblSqmSeconds.Location = new System.Drawing.Point(488, 36);
			this.m_lblSqmSeconds.Name = "m_lblSqmSeconds";
			this.m_lblSqmSeconds.Size = new System.Drawing.Size(56, 16);
			this.m_lblSqmSeconds.TabIndex = 77;
			this.m_lblSqmSeconds.Text = "Seconds";
			// 
			// m_lblPathH
			// 
			this.m_lblPathH.Location = new System.Drawing.Point(545, 20);
			this.m_lblPathH.Name = "m_lblPathH";
			this.m_lblPathH.Size = new System.Drawing.Size(12, 12);
			this.m_lblPathH.TabIndex = 57;
			this.m_lblPathH.Text = "H";
			// 
			// m_lblOom1Seconds
			// 
			this.m_lblOom1Seconds.Location = new System.Drawing.Point(296, 36);
			this.m_lblOom1Seconds.Name = "m_lblOom1Seconds";
			this.m_lblOom1Seconds.Size = new System.Drawing.Size(56, 16);
			this.m_lblOom1Seconds.TabIndex = 64;
			this.m_lblOom1Seconds.Text = "Seconds";
			// 
			// m_lblOom2Seconds
			// 
			this.m_lblOom2Seconds.Location = new System.Drawing.Point(392, 36);
			this.m_lblOom2Seconds.Name = "m_lblOom2Seconds";
			this.m_lblOom2Seconds.Size = new System.Drawing.Size(56, 16);
			this.m_lblOom2Seconds.TabIndex = 65;
			this.m_lblOom2Seconds.Text = "Seconds";
			// 
			// m_lblLomH
			// 
			this.m_lblLomH.Location = new System.Drawing.Point(161, 20);
			this.m_lblLomH.Name = "m_lblLomH";
			this.m_lblLomH.Size = new System.Drawing.Size(12, 12);
			this.m_lblLomH.TabIndex = 50;
			this.m_lblLomH.Text = "H";
			// 
			// m_lblOom1C
			// 
			this.m_lblOom1C.Location = new System.Drawing.Point(277, 20);
			this.m_lblOom1C.Name = "m_lblOom1C";
			this.m_lblOom1C.Size = new System.Drawing.Size(12, 12);
			this.m_lblOom1C.TabIndex = 51;
			this.m_lblOom1C.Text = "C";
			// 
			// m_lblOom2C
			// 
			this.m_lblOom2C.Location = new System.Drawing.Point(373, 20);
			this.m_lblOom2C.Name = "m_lblOom2C";
			this.m_lblOom2C.Size = new System.Drawing.Size(12, 12);
			this.m_lblOom2C.TabIndex = 52;
			this.m_lblOom2C.Text = "C";
			// 
			// m_lblSqmC
			// 
			this.m_lblSqmC.Location = new System.Drawing.Point(469, 20);
			this.m_lblSqmC.Name = "m_lblSqmC";
			this.m_lblSqmC.Size = new System.Drawing.Size(12, 12);
			this.m_lblSqmC.TabIndex = 53;
			this.m_lblSqmC.Text = "C";
			// 
			// m_lblPathC
			// 
			this.m_lblPathC.Location = new System.Drawing.Point(565, 20);
			this.m_lblPathC.Name = "m_lblPathC";
			this.m_lblPathC.Size = new System.Drawing.Size(12, 12);
			this.m_lblPathC.TabIndex = 54;
			this.m_lblPathC.Text = "C";
			// 
			// m_lblOom2H
			// 
			this.m_lblOom2H.Location = new System.Drawing.Point(353, 20);
			this.m_lblOom2H.Name = "m_lblOom2H";
			this.m_lblOom2H.Size = new System.Drawing.Size(12, 12);
			this.m_lblOom2H.TabIndex = 55;
			this.m_lblOom2H.Text = "H";
			// 
			// m_lblSqmH
			// 
			this.m_lblSqmH.Location = new System.Drawing.Point(449, 20);
			this.m_lblSqmH.Name = "m_lblSqmH";
			this.m_lblSqmH.Size = new System.Drawing.Size(12, 12);
			this.m_lblSqmH.TabIndex = 56;
			this.m_lblSqmH.Text = "H";
			// 
			// m_lblExsq
			// 
			this.m_lblExsq.Location = new System.Drawing.Point(84, 36);
			this.m_lblExsq.Name = "m_lblExsq";
			this.m_lblExsq.Size = new System.Drawing.Size(32, 16);
			this.m_lblExsq.TabIndex = 46;
			this.m_lblExsq.Text = "ExSQ";
			// 
			// m_lblAcsq
			// 
			this.m_lblAcsq.Location = new System.Drawing.Point(120, 36);
			this.m_lblAcsq.Name = "m_lblAcsq";
			this.m_lblAcsq.Size = new System.Drawing.Size(32, 16);
			this.m_lblAcsq.TabIndex = 47;
			this.m_lblAcsq.Text = "AcSQ";
			// 
			// m_lblLomC
			// 
			this.m_lblLomC.Location = new System.Drawing.Point(181, 20);
			this.m_lblLomC.Name = "m_lblLomC";
			this.m_lblLomC.Size = new System.Drawing.Size(12, 12);
			this.m_lblLomC.TabIndex = 49;
			this.m_lblLomC.Text = "C";
			// 
			// m_lblOom1H
			// 
			this.m_lblOom1H.Location = new System.Drawing.Point(257, 20);
			this.m_lblOom1H.Name = "m_lblOom1H";
			this.m_lblOom1H.Size = new System.Drawing.Size(12, 12);
			this.m_lblOom1H.TabIndex = 48;
			this.m_lblOom1H.Text = "H";
			// 
			// m_lblLomSeconds
			// 
			this.m_lblLomSeconds.Location = new System.Drawing.Point(200, 36);
			this.m_lblLomSeconds.Name = "m_lblLomSeconds";
			this.m_lblLomSeconds.Size = new System.Drawing.Size(56, 16);
			this.m_lblLomSeconds.TabIndex = 63;
			this.m_lblLomSeconds.Text = "Seconds";
			// 
			// m_ledPathC
			// 
			this.m_ledPathC.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledPathC.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledPathC.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledPathC.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledPathC.Location = new System.Drawing.Point(564, 36);
			this.m_ledPathC.Name = "m_ledPathC";
			this.m_ledPathC.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledPathC.OnColor = System.Drawing.Color.Lime;
			this.m_ledPathC.Size = new System.Drawing.Size(14, 14);
			this.m_ledPathC.TabIndex = 76;
			// 
			// m_ledPathH
			// 
			this.m_ledPathH.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledPathH.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledPathH.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledPathH.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledPathH.Location = new System.Drawing.Point(544, 36);
			this.m_ledPathH.Name = "m_ledPathH";
			this.m_ledPathH.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledPathH.OnColor = System.Drawing.Color.Lime;
			this.m_ledPathH.Size = new System.Drawing.Size(14, 14);
			this.m_ledPathH.TabIndex = 75;
			// 
			// m_ledSqmC
			// 
			this.m_ledSqmC.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledSqmC.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledSqmC.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledSqmC.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledSqmC.Location = new System.Drawing.Point(468, 36);
			this.m_ledSqmC.Name = "m_ledSqmC";
			this.m_ledSqmC.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledSqmC.OnColor = System.Drawing.Color.Lime;
			this.m_ledSqmC.Size = new System.Drawing.Size(14, 14);
			this.m_ledSqmC.TabIndex = 74;
			// 
			// m_ledSqmH
			// 
			this.m_ledSqmH.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledSqmH.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledSqmH.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledSqmH.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledSqmH.Location = new System.Drawing.Point(448, 36);
			this.m_ledSqmH.Name = "m_ledSqmH";
			this.m_ledSqmH.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledSqmH.OnColor = System.Drawing.Color.Lime;
			this.m_ledSqmH.Size = new System.Drawing.Size(14, 14);
			this.m_ledSqmH.TabIndex = 73;
			// 
			// m_ledOom2C
			// 
			this.m_ledOom2C.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledOom2C.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledOom2C.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledOom2C.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledOom2C.Location = new System.Drawing.Point(372, 36);
			this.m_ledOom2C.Name = "m_ledOom2C";
			this.m_ledOom2C.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledOom2C.OnColor = System.Drawing.Color.Lime;
			this.m_ledOom2C.Size = new System.Drawing.Size(14, 14);
			this.m_ledOom2C.TabIndex = 72;
			// 
			// m_ledOom2H
			// 
			this.m_ledOom2H.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledOom2H.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledOom2H.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledOom2H.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledOom2H.Location = new System.Drawing.Point(352, 36);
			this.m_ledOom2H.Name = "m_ledOom2H";
			this.m_ledOom2H.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledOom2H.OnColor = System.Drawing.Color.Lime;
			this.m_ledOom2H.Size = new System.Drawing.Size(14, 14);
			this.m_ledOom2H.TabIndex = 71;
			// 
			// m_ledOom1C
			// 
			this.m_ledOom1C.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledOom1C.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledOom1C.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledOom1C.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledOom1C.Location = new System.Drawing.Point(276, 36);
			this.m_ledOom1C.Name = "m_ledOom1C";
			this.m_ledOom1C.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledOom1C.OnColor = System.Drawing.Color.Lime;
			this.m_ledOom1C.Size = new System.Drawing.Size(14, 14);
			this.m_ledOom1C.TabIndex = 70;
			// 
			// m_ledOom1H
			// 
			this.m_ledOom1H.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledOom1H.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledOom1H.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledOom1H.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledOom1H.Location = new System.Drawing.Point(256, 36);
			this.m_ledOom1H.Name = "m_ledOom1H";
			this.m_ledOom1H.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledOom1H.OnColor = System.Drawing.Color.Lime;
			this.m_ledOom1H.Size = new System.Drawing.Size(14, 14);
			this.m_ledOom1H.TabIndex = 69;
			// 
			// m_ledLomC
			// 
			this.m_ledLomC.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledLomC.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledLomC.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledLomC.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledLomC.Location = new System.Drawing.Point(180, 36);
			this.m_ledLomC.Name = "m_ledLomC";
			this.m_ledLomC.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledLomC.OnColor = System.Drawing.Color.Lime;
			this.m_ledLomC.Size = new System.Drawing.Size(14, 14);
			this.m_ledLomC.TabIndex = 68;
			// 
			// m_ledLomH
			// 
			this.m_ledLomH.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledLomH.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledLomH.LedShape = Kernos.UI.Controls.Win.XLedShape.Round;
			this.m_ledLomH.LedState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState.EAS_Off;
			this.m_ledLomH.Location = new System.Drawing.Point(160, 36);
			this.m_ledLomH.Name = "m_ledLomH";
			this.m_ledLomH.OffColor = System.Drawing.Color.FromArgb(64, 64, 64);
			this.m_ledLomH.OnColor = System.Drawing.Color.Lime;
			this.m_ledLomH.Size = new System.Drawing.Size(14, 14);
			this.m_ledLomH.TabIndex = 67;
			// 
			// m_lblLom
			// 
			this.m_lblLom.Location = new System.Drawing.Point(161, 8);
			this.m_lblLom.Name = "m_lblLom";
			this.m_lblLom.Size = new System.Drawing.Size(40, 16);
			this.m_lblLom.TabIndex = 58;
			this.m_lblLom.Text = "LOM";
			// 
			// m_lblOom1
			// 
			this.m_lblOom1.Location = new System.Drawing.Point(257, 8);
			this.m_lblOom1.Name = "m_lblOom1";
			this.m_lblOom1.Size = new System.Drawing.Size(40, 16);
			this.m_lblOom1.TabIndex = 59;
			this.m_lblOom1.Text = "OOM1";
			// 
			// m_lblOom2
			// 
			this.m_lblOom2.Location = new System.Drawing.Point(353, 8);
			this.m_lblOom2.Name = "m_lblOom2";
			this.m_lblOom2.Size = new System.Drawing.Size(40, 16);
			this.m_lblOom2.TabIndex = 60;
			this.m_lblOom2.Text = "OOM2";
			// 
			// m_pnlMembers
			// 
			this.m_pnlMembers.Location = new System.Drawing.Point(12, 52);
			this.m_pnlMembers.MembersPerPage = 5;
			this.m_pnlMembers.Name = "m_pnlMembers";
			this.m_pnlMembers.ScrollerVisible = false;
			this.m_pnlMembers.Size = new System.Drawing.Size(604, 140);
			this.m_pnlMembers.TabIndex = 66;
			// 
			// m_lblSqm
			// 
			this.m_lblSqm.Location = new System.Drawing.Point(449, 8);
			this.m_lblSqm.Name = "m_lblSqm";
			this.m_lblSqm.Size = new System.Drawing.Size(40, 16);
			this.m_lblSqm.TabIndex = 61;
			this.m_lblSqm.Text = "SQM";
			// 
			// m_lblPath
			// 
			this.m_lblPath.Location = new System.Drawing.Point(545, 8);
			this.m_lblPath.Name = "m_lblPath";
			this.m_lblPath.Size = new System.Drawing.Size(68, 16);
			this.m_lblPath.TabIndex = 62;
			this.m_lblPath.Text = "Path";
			// 
			// m_gbMembers
			// 
			this.m_gbMembers.Controls.Add(this.m_ledPathC);
			this.m_gbMembers.Controls.Add(this.m_ledPathH);
			this.m_gbMembers.Controls.Add(this.m_ledSqmC);
			this.m_gbMembers.Controls.Add(this.m_ledSqmH);
			this.m_gbMembers.Controls.Add(this.m_ledOom2C);
			this.m_gbMembers.Controls.Add(this.m_ledOom2H);
			this.m_gbMembers.Controls.Add(this.m_ledOom1C);
			this.m_gbMembers.Controls.Add(this.m_ledOom1H);
			this.m_gbMembers.Controls.Add(this.m_ledLomC);
			this.m_gbMembers.Controls.Add(this.m_ledLomH);
			this.m_gbMembers.Controls.Add(this.m_pnlLineHeader);
			this.m_gbMembers.Controls.Add(this.m_btnCopyAcsq);
			this.m_gbMembers.Controls.Add(this.m_lblSqmSeconds);
			this.m_gbMembers.Controls.Add(this.m_lblPathH);
			this.m_gbMembers.Controls.Add(this.m_lblOom1Seconds);
			this.m_gbMembers.Controls.Add(this.m_lblOom2Seconds);
			this.m_gbMembers.Controls.Add(this.m_lblLomH);
			this.m_gbMembers.Controls.Add(this.m_lblOom1C);
			this.m_gbMembers.Controls.Add(this.m_lblOom2C);
			this.m_gbMembers.Controls.Add(this.m_lblSqmC);
			this.m_gbMembers.Controls.Add(this.m_lblPathC);
			this.m_gbMembers.Controls.Add(this.m_lblOom2H);
			this.m_gbMembers.Controls.Add(this.m_lblSqmH);
			this.m_gbMembers.Controls.Add(this.m_lblExsq);
			this.m_gbMembers.Controls.Add(this.m_lblAcsq);
			this.m_gbMembers.Controls.Add(this.m_lblLomC);
			this.m_gbMembers.Controls.Add(this.m_lblOom1H);
			this.m_gbMembers.Controls.Add(this.m_lblLomSeconds);
			this.m_gbMembers.Controls.Add(this.m_lblLom);
			this.m_gbMembers.Controls.Add(this.m_lblOom1);
			this.m_gbMembers.Controls.Add(this.m_lblOom2);
			this.m_gbMembers.Controls.Add(this.m_pnlMembers);
			this.m_gbMembers.Controls.Add(this.m_lblSqm);
			this.m_gbMembers.Controls.Add(this.m_lblPath);
			this.m_gbMembers.Name = "m_gbMembers";
			this.m_gbMembers.Size = new System.Drawing.Size(620, 228);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblPath, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblSqm, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_pnlMembers, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom2, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom1, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblLom, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblLomSeconds, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom1H, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblLomC, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblAcsq, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblExsq, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblSqmH, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom2H, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblPathC, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblSqmC, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom2C, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom1C, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblLomH, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom2Seconds, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblOom1Seconds, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblPathH, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblSqmSeconds, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_btnCopyAcsq, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_btnResequenceSq, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_lblMember, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_btnApplySq, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_pnlLineHeader, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledLomH, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledLomC, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledOom1H, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledOom1C, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledOom2H, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledOom2C, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledSqmH, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledSqmC, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledPathH, 0);
			this.m_gbMembers.Controls.SetChildIndex(this.m_ledPathC, 0);
			// 
			// PageVcatGroupRx
			// 
			this.Name = "PageVcatGroupRx";
			this.m_gbMembers.ResumeLayout(false);
			this.m_gbLcas.ResumeLayout(false);
			this.m_gbVcatGroup.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Private Methods

		private void setVcgConfigurationRx(IVcgConfigurationRx vcgConfigurationRx)
		{
			// The enum value is turned into a translated string under the given key prefix, and
			// that string is then used as a format string. If it contains {0}, GroupSize is put
			// there; otherwise the size is dropped.
			string strGroupType = StringManipulations.GetStringFromEnumValue(typeof(EVcgMemberType), (long) vcgConfigurationRx.GroupType, ((Application8100) SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Vcat.GroupType");
			m_lblVcatGroup.Text = string.Format(strGroupType, vcgConfigurationRx.GroupSize);
			m_chkEnableLcas.Checked = vcgConfigurationRx.LcasStatus;
			// The checkbox gets both its value and the instrument's state for the LcasStatus
			// member.
			m_chkEnableLcas.ObjectState = vcgConfigurationRx.GetMemberState("LcasStatus");
				
		}
		
		private void setVcgInjectionRx(IVcgInjectionRx vcgInjectionRx)
		{
			// Each button's state follows the injection member that its click handler invokes.
			m_btnResequenceSq.ObjectState = vcgInjectionRx.GetMemberState("RenumberExpectedSequenceIndicators");
			m_btnApplySq.ObjectState = vcgInjectionRx.GetMemberState("ApplyNewExpectedSequenceIndicators");
			m_btnCopyAcsq.ObjectState = vcgInjectionRx.GetMemberState("SynchronizeExpectedWithAcceptedSequenceIndicators");
		}

		private void setVcgStatisticRx(IVcgStatisticRx vcgStatisticRx)
		{
			// Each alarm drives a pair of LEDs: CurrentState goes to the C LED and HistoryState to
			// the H LED.
			IAlarm lomAlarm = vcgStatisticRx.GetAlarm(EVcgAlarmType.EVGAT_Lom);
			m_ledLomC.LedState = lomAlarm.CurrentState;
			m_ledLomH.LedState = lomAlarm.HistoryState;

			IAlarm oom1Alarm = vcgStatisticRx.GetAlarm(EVcgAlarmType.EVGAT_Oom1);
			m_ledOom1C.LedState = oom1Alarm.CurrentState;
			m_ledOom1H.LedState = oom1Alarm.HistoryState;

			IAlarm oom2Alarm = vcgStatisticRx.GetAlarm(EVcgAlarmType.EVGAT_Oom2);
			m_ledOom2C.LedState = oom2Alarm.CurrentState;
			m_ledOom2H.LedState = oom2Alarm.HistoryState;

			IAlarm sqmAlarm = vcgStatisticRx.GetAlarm(EVcgAlarmType.EVGAT_Sqm);
			m_ledSqmC.LedState = sqmAlarm.CurrentState;
			m_ledSqmH.LedState = sqmAlarm.HistoryState;

			IAlarm pathAlarm = vcgStatisticRx.GetAlarm(EVcgAlarmType.EVGAT_Path);
			m_ledPathC.LedState = pathAlarm.CurrentState;
			m_ledPathH.LedState = pathAlarm.HistoryState;

			 
			// The inherited setControlsStates is called after the LED values are set, with the
			// summary member state of each alarm. Only the Path call also passes a label.
			EObjectState lomObjectState = vcgStatisticRx.GetMemberState("AlarmLomSummary");
			setControlsStates(lomObjectState,m_ledLomC ,m_ledLomH );

			EObjectState oom1ObjectState = vcgStatisticRx.GetMemberState("AlarmOom1Summary");
			setControlsStates(oom1ObjectState, m_ledOom1C, m_ledOom1H);

			EObjectState oom2ObjectState = vcgStatisticRx.GetMemberState("AlarmOom2Summary");
			setControlsStates(oom2ObjectState, m_ledOom2C, m_ledOom2H);

			EObjectState sqmObjectState = vcgStatisticRx.GetMemberState("AlarmSqmSummary");
			setControlsStates(sqmObjectState, m_ledSqmC, m_ledSqmH);

			EObjectState pathObjectState = vcgStatisticRx.GetMemberState("AlarmPathSummary");
			setControlsStates(pathObjectState, m_ledPathC, m_ledPathH,m_lblPath);
		}

		#endregion

		#region Overridden Methods
		
		/// <summary>
		/// The update methods only forward to the set methods. Load, change events and click error
		/// paths all go through them, so a change to how the controls are filled belongs in the set
		/// methods.
		/// </summary>
		private void updateVcgConfigurationRx(IVcgConfigurationRx vcgConfigurationRx)
		{
			setVcgConfigurationRx(vcgConfigurationRx);
		}
		
		private void updateVcgInjectionRx(IVcgInjectionRx vcgInjectionRx)
		{
			setVcgInjectionRx(vcgInjectionRx);
		}

		private void updateVcgStatisticRx(IVcgStatisticRx vcgStatisticRx)
		{
			setVcgStatisticRx(vcgStatisticRx);
		}

		/// <summary>
		/// Writes the checked value to the instrument. If the COM call throws, the configuration is
		/// read back so the checkbox shows the instrument's value again instead of the user's
		/// click.
		/// </summary>
		protected override void m_chkEnableLcas_Click(object sender, System.EventArgs e)
		{
			IVcgConfigurationRx vcgConfigurationRx = (IVcgConfigurationRx) m_vcgConfigurationRx.InterfaceInstance;
			
			try
			{
				vcgConfigurationRx.LcasStatus = m_chkEnableLcas.Checked;
			}
			catch (System.Runtime.InteropServices.COMException )
			{
				updateVcgConfigurationRx(vcgConfigurationRx);
			}
		}

		protected override void m_btnApplySq_Click(object sender, System.EventArgs e)
		{
			IVcgInjectionRx vcgInjectionRx = (IVcgInjectionRx) m_vcgInjectionRx.InterfaceInstance;
			
			try
			{
				vcgInjectionRx.ApplyNewExpectedSequenceIndicator();
			}
			catch (System.Runtime.InteropServices.COMException e1)
			{
				// The hex constant is larger than int.MaxValue, so it needs an unchecked cast to
				// compare with the signed ErrorCode. Only this code shows a translated message
				// box; every COMException still refreshes the buttons below.
				if(e1.ErrorCode == unchecked((int)0xC0040405))
				{
					Kernos.Globalization.Translator translator = ((Application8100) SuiBase.Instance).SonetSdhTranslator;
					MessageBox.Show(this, translator.GetString("SonetSdh.Vcat.ApplySqInvalidResult"), translator.GetString("SonetSdh.Vcat.InvalidSqCaption"));
				}

				updateVcgInjectionRx(vcgInjectionRx);
			}
		}

		/// <summary>
		/// Same pattern as the other buttons: call the instrument, and if a COMException occurs,
		/// re-read the injection state.
		/// </summary>
		protected override void m_btnResequenceSq_Click(object sender, System.EventArgs e)
		{
			IVcgInjectionRx vcgInjectionRx = (IVcgInjectionRx) m_vcgInjectionRx.InterfaceInstance;
			
			try
			{
				vcgInjectionRx.RenumberExpectedSequenceIndicator();
			}
			catch (System.Runtime.InteropServices.COMException )
			{
				updateVcgInjectionRx(vcgInjectionRx);
			}
		}

		/// <summary>
		/// Not an override: InitializeComponent wires it to the Copy AcSQ button, which only this
		/// page adds.
		/// </summary>
		private void m_btnCopyAcsq_Click(object sender, System.EventArgs e)
		{
			IVcgInjectionRx vcgInjectionRx = (IVcgInjectionRx) m_vcgInjectionRx.InterfaceInstance;
			
			try
			{
				vcgInjectionRx.SynchronizeExpectedWithAcceptedSequenceIndicators();
			}
			catch (System.Runtime.InteropServices.COMException )
			{
				updateVcgInjectionRx(vcgInjectionRx);
			}
		}

		protected override void Page_Load(object sender, System.EventArgs e)
		{
			// The base load runs first; the code here uses PageInfo.PagePath and the inherited
			// controls.
			base.Page_Load(sender, e);			
			Instrument instrument = ((Application8100) SuiBase.Instance).InstrumentInstance;
			// All three interfaces share the page's path as prefix, followed by a fixed suffix.
			m_vcgConfigurationRx = InstrumentInterface.Request(instrument, PageInfo.PagePath + "Configuration");
			m_vcgInjectionRx = InstrumentInterface.Request(instrument, PageInfo.PagePath + "Injection");
			m_vcgStatisticRx = InstrumentInterface.Request(instrument, PageInfo.PagePath + "Statistic");
			// Subscribing happens only after all three interfaces are obtained, so a handler can
			// already read any of the fields.
			m_vcgConfigurationRx.NotifyObjectChanged += new System.EventHandler(this.m_vcgConfigurationRx_NotifyObjectChanged);
			m_vcgInjectionRx.NotifyObjectChanged += new System.EventHandler(this.m_vcgInjectionRx_NotifyObjectChanged);
			m_vcgStatisticRx.NotifyObjectChanged += new System.EventHandler(this.m_vcgStatisticRx_NotifyObjectChanged);
			
			// The member list is built before the first update and only here, so it is not
			// refreshed when configuration changes later arrive.
			fillMembersList((IVcgConfigurationRx) m_vcgConfigurationRx.InterfaceInstance);

			updateVcgConfigurationRx((IVcgConfigurationRx) m_vcgConfigurationRx.InterfaceInstance);
			updateVcgInjectionRx((IVcgInjectionRx) m_vcgInjectionRx.InterfaceInstance);
			updateVcgStatisticRx((IVcgStatisticRx) m_vcgStatisticRx.InterfaceInstance);
		}
		#endregion

		#region Events Handling
		/// <summary>
		/// Change events can arrive after the page is disposed: the IsDisposed check skips those. A
		/// NullReferenceException raised while updating, for example from a null interface field or
		/// instance, is swallowed and the controls stay as they were.
		/// </summary>
		private void m_vcgConfigurationRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateVcgConfigurationRx((IVcgConfigurationRx) m_vcgConfigurationRx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException )
			{
			}
		}
		
		/// <summary>
		/// Same guard as the configuration handler, refreshing only the button states.
		/// </summary>
		private void m_vcgInjectionRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateVcgInjectionRx((IVcgInjectionRx) m_vcgInjectionRx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException )
			{
			}
		}

		/// <summary>
		/// Same guard, refreshing all ten alarm LEDs and their summary states.
		/// </summary>
		private void m_vcgStatisticRx_NotifyObjectChanged(object sender, System.EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateVcgStatisticRx((IVcgStatisticRx) m_vcgStatisticRx.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException )
			{
			}
		}
		#endregion
		
		/// <summary>
		/// The base strings load first. Group-specific texts come from the SonetSdh translator,
		/// while the shared H, C and Seconds texts come from the protocol translator and are
		/// applied to each column.
		/// </summary>
		public override void LoadStrings()
		{		
			base.LoadStrings();
			Kernos.Globalization.Translator translator = ((Application8100) SuiBase.Instance).SonetSdhTranslator;
			m_lblExsq.Text = translator.GetString("SonetSdh.Vcat.ExSq");
			m_lblAcsq.Text = translator.GetString("SonetSdh.Vcat.AcSq");	
			m_lblLom.Text = translator.GetString("SonetSdh.Alarms.Vcat.Group.VcgAlarmTypeLomSummary");
			m_lblOom1.Text = translator.GetString("SonetSdh.Alarms.Vcat.Group.VcgAlarmTypeOom1Summary");
			m_lblOom2.Text = translator.GetString("SonetSdh.Alarms.Vcat.Group.VcgAlarmTypeOom2Summary");
			m_lblSqm.Text = translator.GetString("SonetSdh.Alarms.Vcat.Group.VcgAlarmTypeSqmSummary");
			m_lblPath.Text = translator.GetString("SonetSdh.Alarms.Vcat.Group.VcgAlarmTypePathAlarmSummary");
			m_btnCopyAcsq.Text = translator.GetString("SonetSdh.Vcat.Group.CopyAcSqToExSq");
			m_btnApplySq.Text = translator.GetString("SonetSdh.Vcat.Group.ApplyExSq");
			m_btnResequenceSq.Text = translator.GetString("SonetSdh.Vcat.Group.ResequenceExSQ");

			Kernos.Globalization.Translator protocolTranslator = SuiBase.Instance.ProtocolTranslator;
			string h = protocolTranslator.GetString("Protocol.Statistics.H");
			m_lblLomH.Text = h;
			m_lblOom1H.Text = h;
			m_lblOom2H.Text = h;
			m_lblSqmH.Text = h;
			m_lblPathH.Text = h;

			string c = protocolTranslator.GetString("Protocol.Statistics.C");
			m_lblLomC.Text = c;
			m_lblOom1C.Text = c;
			m_lblOom2C.Text = c;
			m_lblSqmC.Text = c;
			m_lblPathC.Text = c;

			// Only four Seconds labels exist: the Path column has none.
			string seconds = protocolTranslator.GetString("Protocol.Statistics.Seconds");
			m_lblLomSeconds.Text = seconds;
			m_lblOom1Seconds.Text = seconds;
			m_lblOom2Seconds.Text = seconds;
			m_lblSqmSeconds.Text = seconds;


			translator = null;
			protocolTranslator = null;
		}

		/// <summary>
		/// Each member is turned into its ToString text, and the texts are sorted with
		/// VcgMemberDatapathComparer, so the comparer sees strings, not member objects. Each sorted
		/// text is then wrapped in a VcgMemberDataRx row. With zero members, no rows are added.
		/// </summary>
		private void fillMembersList(IVcgConfigurationRx vcgConfigurationRx)
		{
			IVcgMemberList vcgMembers = vcgConfigurationRx.GetMembers();
			System.Collections.ArrayList members = new System.Collections.ArrayList();
			for(int index = 0; index < vcgMembers.Count; index++)
			{
				members.Add(vcgMembers[index].ToString());
			} 
			members.Sort(new VcgMemberDatapathComparer());
			for(int index = 0; index < members.Count; index++)
			{
				m_pnlMembers.AddMember(new VcgMemberDataRx(members[index].ToString()));
			} 
		}
	}
}
