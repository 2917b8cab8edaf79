/*
 * Builds the choice of Rs and Ms performance monitoring standards for a SONET/SDH page, then
 * connects the chosen one to live statistics. fillcbStandard probes the instrument for each layer
 * and standard pair at both the near and far end. It adds a combobox entry only where at least one
 * end is usable, storing "Rs X" or "Ms X" as the entry's data. requestEpmsInstrumentInterface
 * later splits that data back into a layer and a standard to build the same instrument path. It
 * then holds the near and far interfaces in base-class fields until the next selection releases
 * them.
 */
#region Using directives
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

#endregion

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	#region PagePerformanceMonitoringRsMs
	public class PagePerformanceMonitoringRsMs : PagePerformanceMonitoring
	{
        #region Fields
        // Required designer variable.
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
        public PagePerformanceMonitoringRsMs(): 
            base()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="PagePerformanceMonitoringRsMs"/> class.
        /// Constructor that initializes a new instance of this class.
        /// </summary>
        /// <param name="topFolderInstance">The top folder instance.</param>
        /// <param name="PagePosIndex">Index of the page pos.</param>
        public PagePerformanceMonitoringRsMs(TopFolder topFolderInstance, uint PagePosIndex):
            base(topFolderInstance, PagePosIndex)
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
        #endregion

        #region Destructor
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// The base class still runs its own cleanup when there are no designer components.
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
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
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // PagePerformanceMonitoringRsMs
            // 
            this.Name = "PagePerformanceMonitoringRsMs";
            this.ResumeLayout(false);
		}
		#endregion

        /// <summary>
        /// Fills the cb standard.
        /// </summary>
        protected override void fillcbStandard()
        {
            ArrayList PageTypeContainer = new ArrayList();
            ArrayList PageStdContainer = new ArrayList();

            #region init Ress and MS type
            // This translator supplies the standard part of each label, and the SONET/SDH
            // translator supplies the layer part below.
            Translator translator = SuiBase.Instance.ProtocolTranslator;
            PageTypeContainer.Add("Rs");
            PageTypeContainer.Add("Ms");
            #endregion

            #region check Near and Far end
            // Every layer type is paired with every available standard, so two layers and three
            // standards mean six probes, each checking both ends.
            for (int i = 0; i < PageTypeContainer.Count; ++i)
            {
                for (int j = 0; j < (int)m_allAvailableEpmsStandard.Count; ++j)
                {
                    // The interfaces and states are reset on each pass, so a failed request or a
                    // failed cast counts as UNSUPPORTED for that pair.
                    InstrumentInterface EpmsRxInterfaceNear = null;
                    InstrumentInterface EpmsRxInterfaceFar = null;

                    EObjectState eObjStateNear = EObjectState.UNSUPPORTED;
                    EObjectState eObjStateFar = EObjectState.UNSUPPORTED;

                    try
                    {
                        // For layer "Rs" and standard X, the path is PagePath followed by
                        // "RsEpmsStatistic[@std='X'][@end='near']".
                        EpmsRxInterfaceNear = 
                            InstrumentInterface.Request((Application8100.Instance as
                            Application8100).InstrumentInstance, 
                            this.PageInfo.PagePath + PageTypeContainer[i] + 
                            "EpmsStatistic[@std='" + m_allAvailableEpmsStandard[j] + 
                            "'][@end='near']", false);

                        EpmsRxInterfaceFar = 
                            InstrumentInterface.Request((Application8100.Instance as 
                            Application8100).InstrumentInstance, 
                            this.PageInfo.PagePath + PageTypeContainer[i] + 
                            "EpmsStatistic[@std='" + 
                            m_allAvailableEpmsStandard[j] + "'][@end='far']", false);

                        // A null request result leaves that end at UNSUPPORTED.
                        if (EpmsRxInterfaceNear != null)
                        {
                            IEpmsStatisticRx EpmsStatisticRxNearEnd = 
                                EpmsRxInterfaceNear.InterfaceInstance as IEpmsStatisticRx;
                            if (EpmsStatisticRxNearEnd != null)
                            {
                                eObjStateNear = EpmsStatisticRxNearEnd.GetObjectState();
                            }
                        }

                        if (EpmsRxInterfaceFar != null)
                        {
                            IEpmsStatisticRx EpmsStatisticRxFarEnd = 
                                EpmsRxInterfaceFar.InterfaceInstance as IEpmsStatisticRx;
                            if (EpmsStatisticRxFarEnd != null)
                            {
                                eObjStateFar = EpmsStatisticRxFarEnd.GetObjectState();
                            }
                        }
                    }
                    finally
                    {
                        // Both probe interfaces are released even if a request or GetObjectState
                        // throws, because only the returned states are kept.
                        InstrumentInterface.Release(EpmsRxInterfaceNear);
                        InstrumentInterface.Release(EpmsRxInterfaceFar);
                    }

                    // One usable end is enough to list a standard, for example near NOT_AVAILABLE
                    // and far in any other supported state.
                    if ((eObjStateNear != EObjectState.UNSUPPORTED && 
                        eObjStateNear != EObjectState.NOT_AVAILABLE) ||
                        (eObjStateFar != EObjectState.UNSUPPORTED && 
                        eObjStateFar != EObjectState.NOT_AVAILABLE))
                    {
                        // Get the combobox item object
                        string Standard = PageTypeContainer[i].ToString() + " " + m_allAvailableEpmsStandard[j].ToString();

                        Translator sonetSdhTranslator = 
                            (Application8100.Instance as Application8100).SonetSdhTranslator;
                        string Label = translator.GetString("Protocol.EPMS." + 
                            m_allAvailableEpmsStandard[j].ToString());
                        // The layer key is upper-cased and placed under SDH or SONET by the page
                        // path, so an Rs entry on an SDH node looks up "SonetSdh.SDH.RS".
                        if (DataPathBuilder.IsSdhNode(this.PageInfo.PagePath))
                        {
                            Label = sonetSdhTranslator.GetString("SonetSdh.SDH." + 
                                PageTypeContainer[i].ToString().ToUpper()) + " " + Label;
                        }
                        else
                        {
                            Label = sonetSdhTranslator.GetString("SonetSdh.SONET." + 
                                PageTypeContainer[i].ToString().ToUpper()) + " " + Label;
                        }
                        // The displayed text is the translated label, while the untranslated
                        // "layer standard" string travels as the item data.
                        m_cbStandard.Items.Add(new ObjectItemData(Label, Standard));
                    }
                }
            }
            #endregion

            // With no supported pair the combobox is disabled, and the saved selection is still
            // applied afterwards.
            m_cbStandard.Enabled = m_cbStandard.Items.Count > 0;
            selectSavedStandard();
        }

        /// <summary>
        /// Replaces the near and far statistic interfaces with ones for the combobox's current
        /// entry, and refreshes or hides each end's group box.
        /// </summary>
        protected override void requestEpmsInstrumentInterface()
        {
            ObjectItemData standard = (ObjectItemData)m_cbStandard.SelectedItem;
            // This data string was built by fillcbStandard, for example "Ms X".
            string option = standard.ItemData.ToString();

            char[] delimiter = new char[] { ' ' };
            string[] split = option.Split(delimiter);
            string currentStd = string.Empty;
            // The child node stays the plain "EpmsStatistic" unless the first part names the Rs or
            // Ms layer.
            string child = "EpmsStatistic";

            // release instrument interfaces if already exist
            if (m_epmsStatisticRxNearEnd != null)
            {
                // Unsubscribing before release stops the old interfaces from raising change events
                // into this page.
                m_epmsStatisticRxNearEnd.NotifyObjectChanged -= 
                    new EventHandler(m_epmsStatisticRxNearEnd_NotifyObjectChanged);
                InstrumentInterface.Release(m_epmsStatisticRxNearEnd);
            }
            if (m_epmsStatisticRxFarEnd != null)
            {
                m_epmsStatisticRxFarEnd.NotifyObjectChanged -= 
                    new EventHandler(m_epmsStatisticRxFarEnd_NotifyObjectChanged);
                InstrumentInterface.Release(m_epmsStatisticRxFarEnd);
            }

            // check option
            if (split.Length > 0)
            {
                // Only an exactly two-part value sets the layer and the standard; any other value
                // leaves std empty in the request path.
                if (split.Length == 2)
                {
                    if (split[0] == "Rs" || split[0] == "Ms")
                    {
                        child = split[0] + child;
                        currentStd = split[1];
                    }
                }

                // NEAR
                m_epmsStatisticRxNearEnd = InstrumentInterface.Request(
                    (Application8100.Instance as Application8100).InstrumentInstance, 
                    this.PageInfo.PagePath + child + "[@std='" + 
                    currentStd + "'][@end='near']");
                // On success the page subscribes to changes and fills the near-end view at once,
                // instead of waiting for the first notification.
                if (m_epmsStatisticRxNearEnd != null)
                {
                    m_epmsStatisticRxNearEnd.NotifyObjectChanged += 
                        new EventHandler(m_epmsStatisticRxNearEnd_NotifyObjectChanged);
                    updateEpmsStatisticRxNearEnd(
                        (IEpmsStatisticRx)m_epmsStatisticRxNearEnd.InterfaceInstance);
                }
                else
                {
                    // With no near-end interface for this standard, its group box is hidden.
                    this.m_gbNearEnd.Visible = false;
                }

                // FAR
                m_epmsStatisticRxFarEnd = InstrumentInterface.Request(
                    (Application8100.Instance as Application8100).InstrumentInstance, 
                    this.PageInfo.PagePath + child + "[@std='" + currentStd + "'][@end='far']");
                // The far end is requested separately, so one end can be shown while the other is
                // hidden.
                if (m_epmsStatisticRxFarEnd != null)
                {
                    m_epmsStatisticRxFarEnd.NotifyObjectChanged += 
                        new EventHandler(m_epmsStatisticRxFarEnd_NotifyObjectChanged);
                    updateEpmsStatisticRxFarEnd(
                        (IEpmsStatisticRx)m_epmsStatisticRxFarEnd.InterfaceInstance);
                }
                else
                {
                    this.m_gbFarEnd.Visible = false;
                }
            }
        }
    }
	#endregion
}
