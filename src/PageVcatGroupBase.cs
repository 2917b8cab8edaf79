/*
 * Builds a settings page for one VCAT group, with a group caption, an LCAS box holding an enable
 * checkbox, and a members box holding Apply SQ and Resequence SQ buttons. Both constructors call
 * InitializeComponent, which creates and places these controls and wires their clicks to empty
 * virtual handlers. LoadStrings then replaces the designer's English captions with translated
 * text, and subclasses override the handlers to act on clicks.
 */
using System;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using Ralsanex.Protocol.Messaging.Message;
using Ralsanex.Protocol.Services.Client;
using Ralsanex.Protocol.Services.PeerServer;
using Ralsanex.Protocol.Services.Service;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.Modules.Device;
using Ralsanex.Kernos.Display;
using Ralsanex.Kernos.Units;
using Ralsanex.Kernos.UI;
using Ralsanex.Kernos.UI.Controls;
using Ralsanex.Kernos.UI.Controls.PrintPreview;
using Ralsanex.Protocol.Design.CommonControls;
using Ralsanex.Kernos.UI.Controls.Taps;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.Controls.Win.Implementation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class PageVcatGroupBase : PageBase8100
    {
        //CommonControls
        protected SuiGroupBox8100 m_gbMembers;
        protected SuiGroupBox8100 m_gbLcas;
        /// <summary>
        /// The designer creates this checkbox disabled, and nothing in this class enables it.
        /// </summary>
        protected SuiCheckBox8100 m_chkEnableLcas;
        protected SuiLabel8100 m_lblMember;
        protected SuiButton8100 m_btnResequenceSq;
        protected SuiGroupBox8100 m_gbVcatGroup;
        protected SuiLabel8100 m_lblVcatGroup;
        protected SuiButton8100 m_btnApplySq;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public PageVcatGroupBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

        /// <summary>
        /// The base constructor runs first, so the inherited m_bttnPanelConfig and m_SepTitle exist
        /// before InitializeComponent sets their properties.
        /// </summary>
        public PageVcatGroupBase(TopFolder topFolderInstance, uint PagePosIndex )
            : base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		} 

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Child components are released only on an explicit Dispose, not from a finalizer, but
			// the base call below always runs.
			if( disposing && components != null )
			{
				components.Dispose();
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
			this.m_gbMembers = new SuiGroupBox8100();
			this.m_btnApplySq = new SuiButton8100();
			this.m_lblMember = new SuiLabel8100();
			this.m_btnResequenceSq = new SuiButton8100();
			this.m_gbLcas = new SuiGroupBox8100();
			this.m_chkEnableLcas = new SuiCheckBox8100();
			this.m_gbVcatGroup = new SuiGroupBox8100();
			this.m_lblVcatGroup = new SuiLabel8100();
			this.m_gbMembers.SuspendLayout();
			this.m_gbLcas.SuspendLayout();
			this.m_gbVcatGroup.SuspendLayout();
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
			// m_gbMembers
			// 
			this.m_gbMembers.Controls.Add( this.m_btnApplySq );
			this.m_gbMembers.Controls.Add( this.m_lblMember );
			this.m_gbMembers.Controls.Add( this.m_btnResequenceSq );
			this.m_gbMembers.Location = new System.Drawing.Point( 144, 20 );
			this.m_gbMembers.Name = "m_gbMembers";
			this.m_gbMembers.Size = new System.Drawing.Size( 396, 220 );
			this.m_gbMembers.TabIndex = 5;
			this.m_gbMembers.TabStop = false;
			this.m_gbMembers.Text = "Group Members";
			// 
			// m_btnApplySq
			// 
			this.m_btnApplySq.ImageMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0 );
			this.m_btnApplySq.Location = new System.Drawing.Point( 8, 188 );
			this.m_btnApplySq.Name = "m_btnApplySq";
			this.m_btnApplySq.Size = new System.Drawing.Size( 120, 24 );
			this.m_btnApplySq.TabIndex = 0;
			this.m_btnApplySq.Text = "Apply SQ";
			this.m_btnApplySq.TextMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0 );
			this.m_btnApplySq.Click += new System.EventHandler( this.m_btnApplySq_Click );
			// 
			// m_lblMember
			// 
			this.m_lblMember.Location = new System.Drawing.Point( 12, 28 );
			this.m_lblMember.Name = "m_lblMember";
			this.m_lblMember.Size = new System.Drawing.Size( 68, 16 );
			this.m_lblMember.TabIndex = 11;
			this.m_lblMember.Text = "Member";
			// 
			// m_btnResequenceSq
			// 
			this.m_btnResequenceSq.ImageMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0 );
			this.m_btnResequenceSq.Location = new System.Drawing.Point( 132, 188 );
			this.m_btnResequenceSq.Name = "m_btnResequenceSq";
			this.m_btnResequenceSq.Size = new System.Drawing.Size( 120, 24 );
			this.m_btnResequenceSq.TabIndex = 1;
			this.m_btnResequenceSq.Text = "Resequence SQ";
			this.m_btnResequenceSq.TextMargins = new System.Drawing.Printing.Margins( 0, 0, 0, 0 );
			this.m_btnResequenceSq.Click += new System.EventHandler( this.m_btnResequenceSq_Click );
			// 
			// m_gbLcas
			// 
			this.m_gbLcas.Controls.Add( this.m_chkEnableLcas );
			this.m_gbLcas.Location = new System.Drawing.Point( 4, 76 );
			this.m_gbLcas.Name = "m_gbLcas";
			this.m_gbLcas.Size = new System.Drawing.Size( 136, 52 );
			this.m_gbLcas.TabIndex = 0;
			this.m_gbLcas.TabStop = false;
			this.m_gbLcas.Text = "LCAS Configuration";
			// 
			// m_chkEnableLcas
			// 
			this.m_chkEnableLcas.Enabled = false;
			this.m_chkEnableLcas.Location = new System.Drawing.Point( 12, 20 );
			this.m_chkEnableLcas.Name = "m_chkEnableLcas";
			this.m_chkEnableLcas.SettingElement = ( ( Ralsanex.Protocol.Design.Sui.SettingElement )( null ) );
			this.m_chkEnableLcas.Size = new System.Drawing.Size( 120, 28 );
			this.m_chkEnableLcas.TabIndex = 0;
			this.m_chkEnableLcas.Text = "Enable LCAS";
			this.m_chkEnableLcas.Click += new System.EventHandler( this.m_chkEnableLcas_Click );
			// 
			// m_gbVcatGroup
			// 
			this.m_gbVcatGroup.Controls.Add( this.m_lblVcatGroup );
			this.m_gbVcatGroup.Location = new System.Drawing.Point( 4, 20 );
			this.m_gbVcatGroup.Name = "m_gbVcatGroup";
			this.m_gbVcatGroup.Size = new System.Drawing.Size( 136, 52 );
			this.m_gbVcatGroup.TabIndex = 8;
			this.m_gbVcatGroup.TabStop = false;
			this.m_gbVcatGroup.Text = "VCAT Group";
			// 
			// m_lblVcatGroup
			// 
			this.m_lblVcatGroup.Location = new System.Drawing.Point( 12, 16 );
			this.m_lblVcatGroup.Name = "m_lblVcatGroup";
			this.m_lblVcatGroup.Size = new System.Drawing.Size( 120, 32 );
			this.m_lblVcatGroup.TabIndex = 9;
			this.m_lblVcatGroup.Text = "STS-1-21v";
			this.m_lblVcatGroup.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// PageVcatGroupBase
			// 
			this.Controls.Add( this.m_gbVcatGroup );
			this.Controls.Add( this.m_gbLcas );
			this.Controls.Add( this.m_gbMembers );
			this.Name = "PageVcatGroupBase";
			this.Size = new System.Drawing.Size( 782, 249 );
			this.Controls.SetChildIndex( this.m_gbMembers, 0 );
			this.Controls.SetChildIndex( this.m_gbLcas, 0 );
			this.Controls.SetChildIndex( this.m_SepTitle, 0 );
			this.Controls.SetChildIndex( this.m_bttnPanelConfig, 0 );
			this.Controls.SetChildIndex( this.m_gbVcatGroup, 0 );
			this.m_gbMembers.ResumeLayout( false );
			this.m_gbLcas.ResumeLayout( false );
			this.m_gbVcatGroup.ResumeLayout( false );
			this.ResumeLayout( false );
		}

		#endregion

        protected override void Page_Load(object sender, EventArgs e)
        {
            base.Page_Load(sender, e);
        }

        #region SettingElementOperationCreator
        public override void LoadStrings()
        {

            // The cast throws InvalidCastException if the shared application instance is not an
            // Application8100.
            Translator t = ((Application8100) SuiBase.Instance).SonetSdhTranslator;
            
			// m_lblVcatGroup is not translated here and keeps its designer text.
			m_gbVcatGroup.Text = t.GetString( "SonetSdh.Vcat.Group.VcatGroup" );
			m_gbMembers.Text = t.GetString( "SonetSdh.Vcat.Group.GroupMembers" );
			m_gbLcas.Text = t.GetString( "SonetSdh.Vcat.Group.LcasConfiguration" );
			m_chkEnableLcas.Text = t.GetString( "SonetSdh.Vcat.Group.EnableLcas" );
			m_lblMember.Text = t.GetString( "SonetSdh.Vcat.Member" );
			m_btnResequenceSq.Text = t.GetString( "SonetSdh.Vcat.Group.ResequenceSq" );
			m_btnApplySq.Text = t.GetString( "SonetSdh.Vcat.Group.ApplySq" );

            t = null;
        }
        #endregion

        #region Event handlers
        /// <summary>
        /// Clicking Apply SQ does nothing unless a subclass overrides this handler; the same holds
        /// for the two handlers below.
        /// </summary>
        protected virtual void m_btnApplySq_Click( object sender, System.EventArgs e )
        {
        }

        protected virtual void m_btnResequenceSq_Click( object sender, System.EventArgs e )
        {
        }

        protected virtual void m_chkEnableLcas_Click( object sender, System.EventArgs e )
        {
        }
        #endregion

    }
}
