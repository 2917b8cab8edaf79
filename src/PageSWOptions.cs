/*
 * Shows the instrument's installed software options, grouped by category, and lets the user type
 * or load an option key and apply it to the instrument. Page_Load requests two instrument
 * interfaces: one supplies the option list and the other supplies the state of the key. It fills
 * the list and sets the Apply button once, then subscribes to change notifications that rerun the
 * same two updates. Dispose detaches those handlers and releases both interfaces.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.Services.Script.Recorder.Enums;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

using ISoftwareOption       = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOption;
using ISoftwareOptionList   = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOptionList;
using EObjectState          = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState;
using ISoftwareOptionStatistic = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOptionStatistic;
using ISoftwareOptionConfiguration = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOptionConfiguration;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// The controls used here, such as the list view, the key text box, the buttons and
    /// m_installedSoftwareOptions, come from PageSWOptionsBase; this class only names them and
    /// wires their events.
    /// </summary>
    public class PageSWOptions : PageSWOptionsBase
    {
        /// <summary>
        /// Null until Page_Load requests it, and it stays null if the application was already
        /// disposing at load, which is why Dispose tests it before detaching.
        /// </summary>
        private InstrumentInterface m_softwareOptionStatistic;
        private InstrumentInterface m_softwareOptionConfiguration;
        /// <summary>
        /// Designer container; it is disposed only when disposing is true, unlike the two
        /// instrument interfaces, which are released on every Dispose call.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public PageSWOptions() : base()
        {                      
            InitializeComponent();
        }

        public PageSWOptions(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex) : base(topFolderInstance, PagePosIndex)
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The handlers are detached before the interfaces are released, so no notification reaches
            // a page being torn down.
            if (m_softwareOptionStatistic != null)
                m_softwareOptionStatistic.NotifyObjectChanged -= new EventHandler(m_softwareOptionStatistic_NotifyObjectChanged);
            if (m_softwareOptionConfiguration != null)
                m_softwareOptionConfiguration.NotifyObjectChanged -= new EventHandler(m_softwareOptionConfiguration_NotifyObjectChanged);

            // The release calls do not depend on disposing and run after the handlers are
            // detached.
            InstrumentInterface.Release(m_softwareOptionStatistic);
            InstrumentInterface.Release(m_softwareOptionConfiguration);
                
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void Page_Load(object sender, EventArgs e)
        {
            // When the application is shutting down, nothing is requested or subscribed, so both
            // interface fields remain null for this page.
            if (!SuiBase.Instance.Disposing)
            {
                base.Page_Load(sender, e);
                m_softwareOptionStatistic = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
                                                                        "/Instrument8100/SoftwareOptionStatistic");
                m_softwareOptionConfiguration = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance,
                                                                            "/Instrument8100/SoftwareOptionConfiguration");
                // The first fill is made by direct calls, and the subscriptions are added
                // afterwards, so later changes reach the page only through the two notification
                // handlers.
                updateAvailableSoftwareOption((Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOptionStatistic)m_softwareOptionStatistic.InterfaceInstance);
                updateSwOptionConfiguration((Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOptionConfiguration)m_softwareOptionConfiguration.InterfaceInstance);
                m_softwareOptionStatistic.NotifyObjectChanged += new EventHandler(m_softwareOptionStatistic_NotifyObjectChanged);
                m_softwareOptionConfiguration.NotifyObjectChanged += new EventHandler(m_softwareOptionConfiguration_NotifyObjectChanged);
                
            }
        }

        /// <summary>
        /// Builds one list row with four columns: category, name, translated description and
        /// translated Enabled or Disabled text taken from State. Each "&amp;" in the name becomes
        /// "_" in the description key, so an option named "A&amp;B" is looked up as
        /// "Protocol.SoftwareOption.Description.A_B".
        /// </summary>
        private ListViewItem createItem(ISoftwareOption swOption)
        {
           Translator translator = SuiBase.Instance.ProtocolTranslator;
           ListViewItem itemToAdd = new ListViewItem(new String[] {swOption.Category,
                                                                   swOption.Name,
                                                                   translator.GetString("Protocol.SoftwareOption.Description." + swOption.Name.Replace("&", "_")),
                                                                   swOption.State ? translator.GetString("Protocol.Presentation.Enabled")
                                                                                  : translator.GetString("Protocol.Presentation.Disabled")});
           return itemToAdd;
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.m_gbConfiguration.SuspendLayout();
            this.m_gbAvailableOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // Init Page Component  (see PageName)
            ///////////////////////////////
            // 
            // m_btnLoad
            // 
            this.m_btnLoad.Name = "m_btnLoad";
            this.m_btnLoad.Click += new System.EventHandler(this.m_btnLoad_Click);
            // 
            // m_gbConfiguration
            // 
            this.m_gbConfiguration.Name = "m_gbConfiguration";
            // 
            // m_lblSoftwareOptionKey
            // 
            this.m_lblSoftwareOptionKey.Name = "m_lblSoftwareOptionKey";
            // 
            // m_btnApply
            // 
            this.m_btnApply.Name = "m_btnApply";
            this.m_btnApply.Click += new System.EventHandler(this.m_btnApply_Click);
            // 
            // m_scroller
            // 
            this.m_scroller.Name = "m_scroller";
            // 
            // m_gbAvailableOptions
            // 
            this.m_gbAvailableOptions.Name = "m_gbAvailableOptions";
            // 
            // m_installedSoftwareOptionsList
            // 
            this.m_installedSoftwareOptionsList.Name = "m_installedSoftwareOptionsList";
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            //////////////////////////////////
            //  PageName
            // 
            this.Name = "PageSWOptions";
            /////////////////////////////////
            this.m_gbConfiguration.ResumeLayout(false);
            this.m_gbAvailableOptions.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Appends rows from m_installedSoftwareOptions, including the blank separator rows, but
        /// stops at 24. With 30 prepared rows, only rows 0 to 23 reach the list view. The method
        /// does not clear the view itself, so callers must clear it first.
        /// </summary>
        private void updateItem()
        {
            for (int index = 0; (index < this.m_installedSoftwareOptions.Count) && (index < 24); index++)            
            {
                m_installedSoftwareOptionsList.Items.Add((ListViewItem)m_installedSoftwareOptions[index]);
            }
            adjustInstalledSwOptionScroller();
        }

        /// <summary>
        /// Sends the raw text box content to the instrument as the key. A COMException is reported
        /// as a failed application, and the cursor is restored in both the success and the failure
        /// path before the message box opens.
        /// </summary>
        private void m_btnApply_Click(object sender, EventArgs e)
        {
            Translator translator = SuiBase.Instance.ProtocolTranslator;
            try
            {
                Cursor = Cursors.WaitCursor;
                ((ISoftwareOptionConfiguration)m_softwareOptionConfiguration.InterfaceInstance).ApplySoftwareOptionKey(m_txtSoftwareOptionKey.Text);
                Cursor = Cursors.Default;
                MessageBox.Show(translator.GetString("Protocol.Presentation.Message.SoftwareOptionKeyApplicationSuccessful"),
                                translator.GetString("Protocol.Presentation.Message.Title.SoftwareOptions"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Information);
            }
            catch (COMException)
            {
                Cursor = Cursors.Default;
                MessageBox.Show(translator.GetString("Protocol.Presentation.Message.SoftwareOptionKeyApplicationFailed"),
                                translator.GetString("Protocol.Presentation.Message.Title.SoftwareOptions"),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// An empty result from getKeyFromFileName leaves the current key text unchanged.
        /// </summary>
        private void m_btnLoad_Click(object sender, EventArgs e)
        {
            String result = getKeyFromFileName();               
            if (result != String.Empty)
                m_txtSoftwareOptionKey.Text = result;               
        }

        /// <summary>
        /// Rebuilds the rows by sorting twice: categories by key, then the options inside each
        /// category by name, with a blank row after every category. For example, options (B,x),
        /// (A,z) and (A,y) give rows A/y, A/z, blank, B/x, blank.
        /// </summary>
        private void updateAvailableSoftwareOption(ISoftwareOptionStatistic swOptionStat)
        {
            // Only a NullReferenceException is swallowed. If one occurs after the clears, the list
            // keeps whatever rows were built before it.
            try
            {
                ISoftwareOptionList swOptionList = swOptionStat.SoftwareOptionList;
                MultipleMap swOptionByCategory  = new MultipleMap();
                SortedList sortedCategory     = new SortedList();
                // Both the backing row list and the list view are emptied here, because updateItem
                // only appends.
                m_installedSoftwareOptions.Clear();
                m_installedSoftwareOptionsList.Items.Clear();
            
                //    parcours de la liste des softwares options
                //    création de la liste triée par category de toutes les softwares options

                for (int index = 0; index < swOptionList.Count; index++)
                {
                    ISoftwareOption swOption = (Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOption)swOptionList[index];
                    swOptionByCategory.Insert(swOption.Category, swOption);
                    // MultipleMap collects every option of a category under one key, while
                    // sortedCategory keeps each category once so that it can be walked in sorted
                    // order.
                    if (!sortedCategory.ContainsKey(swOption.Category))
                        sortedCategory.Add(swOption.Category, swOption.Category);
                }

                for (int index = 0; index < sortedCategory.Count; index++)
                {
                    // The category key is read back by index, so categories are visited in the
                    // SortedList's ascending order.
                    ArrayList currentAvailableOptionArray = swOptionByCategory[(String)sortedCategory.GetByIndex(index)];
                    SortedList currentAvailableOptionArraySorted = new SortedList(currentAvailableOptionArray.Count);

                    for(int index2 = 0; index2 < currentAvailableOptionArray.Count; index2++)
                        currentAvailableOptionArraySorted.Add(((ISoftwareOption)currentAvailableOptionArray[index2]).Name, (ISoftwareOption)currentAvailableOptionArray[index2]);

                    for (int index2 = 0; index2 < currentAvailableOptionArraySorted.Count; index2++)
                        m_installedSoftwareOptions.Add(createItem((ISoftwareOption)currentAvailableOptionArraySorted.GetByIndex(index2)));

                    // The separator is also added after the last category, so the row count is the
                    // number of options plus the number of categories.
                    m_installedSoftwareOptions.Add(new ListViewItem());
                }

                updateItem();
            }
            catch (NullReferenceException)
            {
                //instrument property not reset yet before exit or application not closed yet
            }
        }

        /// <summary>
        /// Sets the Apply button from the state of the "Key" member of the configuration.
        /// </summary>
        private void updateSwOptionConfiguration(ISoftwareOptionConfiguration swOptionConfiguration)
        {
            try
            {
                EObjectState variableConfigState  = swOptionConfiguration.GetMemberState("Key");
                switch (variableConfigState)
                {
                    // A changed key can be applied, so the button is shown and enabled.
                    case EObjectState.CHANGED :
                        m_btnApply.Visible = true;
                        m_btnApply.Enabled = true;
                        break;
                    // An out-of-range key leaves the button visible but disabled.
                    case EObjectState.VALUE_TOO_SMALL :
                    case EObjectState.VALUE_TOO_LARGE :
                        m_btnApply.Visible = true;
                        m_btnApply.Enabled = false;
                        break;
                    // An unchanged key hides the button without touching Enabled, so a later
                    // CHANGED state sets both properties again.
                    case EObjectState.ORIGINAL    :
                        m_btnApply.Visible = false;
                        break;
                    // NOT_ACCESSIBLE, and any state without a case, leave the button exactly as it
                    // was.
                    case EObjectState.NOT_ACCESSIBLE :
                        break;
                }
            } 
            catch (NullReferenceException)
            {
                //instrument property not reset yet before exit or application not closed yet
            }
        } 

        /// <summary>
        /// The handler reads the interface from the field rather than from sender, and does nothing
        /// once the page is disposed.
        /// </summary>
        private void m_softwareOptionStatistic_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                    updateAvailableSoftwareOption((ISoftwareOptionStatistic)m_softwareOptionStatistic.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
                //instrument property not reset yet before exit or application not closed yet
            }
        }

        /// <summary>
        /// Same pattern as the statistic handler, but it refreshes only the Apply button state.
        /// </summary>
        private void m_softwareOptionConfiguration_NotifyObjectChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (!IsDisposed)
                    updateSwOptionConfiguration((Protocol.SonetSdh.Instrument8100.Interop.ISoftwareOptionConfiguration)m_softwareOptionConfiguration.InterfaceInstance);
            }
            catch (NullReferenceException)
            {
                //instrument property not reset yet before exit or application not closed yet
            }
        }

        /// <summary>
        /// The exception message selects the translation key, for example "Protocol.OpenFile."
        /// followed by the message. The translated text receives the application name as argument 0
        /// and the file name as argument 1, and the box is shown with an Information icon even
        /// though it reports an error.
        /// </summary>
        protected override void displayOpenSaveException(OpenSaveException ose, string filename)
        {
            Translator protocolTranslator = SuiBase.Instance.ProtocolTranslator;
            Translator appTranslator = ((Application8100)(SuiBase.Instance)).ApplicationTranslator;

            String message = String.Format(protocolTranslator.GetString("Protocol.OpenFile." + ose.Message),
                                            appTranslator.GetString("Application8100.Name"),
                                            filename);

            MessageBox.Show(message,
                            appTranslator.GetString("Application8100.Name"),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);

        }

    }
}
