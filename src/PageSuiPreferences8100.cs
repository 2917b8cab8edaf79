using System;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Description résumée de PageSuiPreferences8100.
    /// </summary>
    public class PageSuiPreferences8100 : PageSuiPreferencesBase
    {
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Constructor
        /// </summary>
        public PageSuiPreferences8100()
        {
            // Same designer setup as the hosted constructor; this parameterless form skips the
            // base wiring to a top folder and page position.
            InitializeComponent();
        }
        /// <summary>
        /// Class Constructor
        /// </summary>
        /// <param name="topFolderInstance"></param>
        /// <param name="PagePosIndex"></param>
        public PageSuiPreferences8100(TopFolder topFolderInstance, uint PagePosIndex)
            :
            base(topFolderInstance, PagePosIndex)
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // PageSuiPreferences8100
            // 
            this.Name = "PageSuiPreferences8100";
            this.Load += new System.EventHandler(this.PageSuiPreferences8100_Load);

            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.ResumeLayout(false);

        }

        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The container is never assigned here, so it stays null unless designer code adds
                // components; the check avoids a null dereference.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Always runs, even when not disposing, so the base page releases its own resources in
            // both paths.
            base.Dispose(disposing);
        }
        #endregion


        /// <summary>
        /// Left empty; it stays subscribed in InitializeComponent, so removing it requires removing
        /// that subscription too.
        /// </summary>
        private void PageSuiPreferences8100_Load(object sender, System.EventArgs e)
        {

        }
    }
}
