/*
 * Shows the received GFP statistics of one instrument page and keeps them current. Page_Load asks
 * InstrumentInterface for the object at the page path plus "Statistic", subscribes to its
 * NotifyObjectChanged event and draws the values once. Each later notification redraws the page
 * through updateGfpStatisticRx and setGfpStatisticRx, which read typed counters and member states
 * from the IGfpStatisticRx instance. The page and the instrument object share the m_gfpStatisticRx
 * reference: it is set in Page_Load and unsubscribed and released in Dispose. LoadStrings sets the
 * captions from two translators after the base captions are loaded.
 */
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;



namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Summary description for PageGfpFrameStatsRx.
    /// </summary>
    public class PageGfpFrameStatsRx : PageGfpStatsBase
    {
  
        #region Controls

        /// <summary>
        /// Panel for Total Frame Counters
        /// </summary>
        protected SuiGroupBox8100 m_gbTotalFrames;

        /// <summary>
        /// Group boxes for the control, discarded, invalid, mismatch and transport layer counters;
        /// InitializeComponent places them and LoadStrings sets their captions.
        /// </summary>
        SuiGroupBox8100 m_gbControlFrames;
        SuiGroupBox8100 m_gbDiscardedFrames;

        SuiGroupBox8100 m_gbInvalidFrames;
        SuiGroupBox8100 m_gbMismatch;

        SuiGroupBox8100 m_gbTransportLayer;

        /// <summary>
        /// Read-only value boxes that setGfpStatisticRx fills; the total-frame boxes start empty
        /// and the others start at "0" until the first update.
        /// </summary>
        SuiTextBox8100 m_tbTotalFramesCountFrames;
        SuiTextBox8100 m_tbControlFramesCountIdle;
        SuiTextBox8100 m_tbTotalFramesRateBytes;
        SuiTextBox8100 m_tbTotalFramesCountBytes;
        SuiTextBox8100 m_tbTotalFramesRateFrames;        
        SuiTextBox8100 m_tbControlFramesCountReserved;

        SuiTextBox8100 m_tbDiscardedFrames;

        SuiTextBox8100 m_tbInvalidFrames;

        /// <summary>
        /// One box per mismatch counter; each pairs with the label of the same suffix, and
        /// setGfpStatisticRx greys the pair together.
        /// </summary>
        SuiTextBox8100 m_tbMismatchExi;
        SuiTextBox8100 m_tbMismatchCid;
        SuiTextBox8100 m_tbMismatchUpi;

        /// <summary>
        /// Percentages written with StringManipulations.PercentageFormat rather than the count
        /// format.
        /// </summary>
        SuiTextBox8100 m_tbBandwidthUsage;
        SuiTextBox8100 m_tbMappingEfficiency;

        /// <summary>
        /// Label Idle field in Control Framess Panel
        /// </summary>
        protected SuiLabel8100 m_lblControlFramesIdle;
        /// <summary>
        /// Label Reserved field in Control Framess Panel
        /// </summary>
        protected SuiLabel8100 m_lblControlFramesReserved;
        /// <summary>
        /// Label Count field in Total Data Framess Panel
        /// </summary>
        protected SuiLabel8100 m_lblTotalFramesCount;
        /// <summary>
        /// Label Rate field in Total Data Framess Panel
        /// </summary>
        protected SuiLabel8100 m_lblTotalFramesRate;
       
        /// <summary>
        /// Label Count field in Discarded Frame Panel
        /// </summary>
        protected SuiLabel8100 m_lblDiscardedFramesCount;

        /// <summary>
        /// Label Count field in Invalid Frame Panel
        /// </summary>
        protected SuiLabel8100 m_lblInvalidFramesCount;

        /// <summary>
        /// Captions of the mismatch group; m_lblMismatchExiCount is the shared "Count" header above
        /// the three boxes, and it follows the EXI member state.
        /// </summary>
        SuiLabel8100 m_lblMismatchUpi;
        SuiLabel8100 m_lblMismatchExiCount;
        SuiLabel8100 m_lblMismatchExi;
        SuiLabel8100 m_lblMismatchCid;

        /// <summary>
        /// Label Bandwidth Usage Ratio field in Transport Layer Panel
        /// </summary>
        protected SuiLabel8100 m_lblBandwidthUsage;
        /// <summary>
        /// Label Mapping Efficiency Ratio field in Transport Layer Panel
        /// </summary>
        protected SuiLabel8100 m_lblMappingEfficiency;
        /// <summary>
        /// "Count" header above the Idle and Reserved boxes; LoadStrings replaces its text.
        /// </summary>
        SuiLabel8100 m_lblControlFramesCount;

        #endregion

        /// <summary>
        /// Instrument object holding the received GFP statistics
        /// </summary>
        private InstrumentInterface m_gfpStatisticRx;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        #region Constructors / Destructors
        /// <summary>
        /// Initializes a new instance of the PageGfpFrameStatsRx class.
        /// Do not remove this constructor, although it only calls InitializeComponent.
        /// This constructor is used by Panel creation process (Chameleon).
        /// </summary>
        public PageGfpFrameStatsRx()
        {
            // Only builds the controls; the base parameterless constructor runs implicitly, so no
            // folder or page position is set.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes a new instance of the PageGfpFrameStatsRx class.
        /// Do not remove this constructor, although it calls only its base constructor.
        /// This constructor is used by Panel creation process (Chameleon).
        /// </summary>
        /// <param name="topFolderInstance">Folder where the panel is created in the application tree.</param>
        /// <param name="PagePosIndex">Index of the alphabetically ordered panels just before the panel being created.</param>
        public PageGfpFrameStatsRx(TopFolder topFolderInstance, uint PagePosIndex)
            : base(topFolderInstance, PagePosIndex)
        {
            // The base constructor runs before this line, so folder and position are set before
            // the controls are built.
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed objects are released only on an explicit Dispose; the finalizer path goes
            // straight to the base call.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                // Null when Page_Load never ran, so there is nothing to unsubscribe or release.
                if (m_gfpStatisticRx != null)
                {
                    // The handler is removed before Release so the released object cannot call
                    // back into this page.
                    m_gfpStatisticRx.NotifyObjectChanged -= new EventHandler(m_gfpStatisticRx_NotifyObjectChanged);
                    InstrumentInterface.Release(m_gfpStatisticRx);
                }
            }
            // The base is disposed last, after this page's own resources are gone.
            base.Dispose(disposing);
        }

        #endregion Constructors / Destructors

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_tbControlFramesCountIdle = new SuiTextBox8100();
            this.m_lblControlFramesIdle = new SuiLabel8100();
            this.m_tbDiscardedFrames = new SuiTextBox8100();
            this.m_lblDiscardedFramesCount = new SuiLabel8100();
            this.m_tbControlFramesCountReserved = new SuiTextBox8100();
            this.m_lblControlFramesReserved = new SuiLabel8100();
            this.m_tbMismatchExi = new SuiTextBox8100();
            this.m_gbTransportLayer = new SuiGroupBox8100();
            this.m_tbMappingEfficiency = new SuiTextBox8100();
            this.m_lblMappingEfficiency = new SuiLabel8100();
            this.m_tbBandwidthUsage = new SuiTextBox8100();
            this.m_lblBandwidthUsage = new SuiLabel8100();
            this.m_gbControlFrames = new SuiGroupBox8100();
            this.m_lblControlFramesCount = new SuiLabel8100();
            this.m_gbDiscardedFrames = new SuiGroupBox8100();
            this.m_gbInvalidFrames = new SuiGroupBox8100();
            this.m_tbInvalidFrames = new SuiTextBox8100();
            this.m_lblInvalidFramesCount = new SuiLabel8100();
            this.m_gbMismatch = new SuiGroupBox8100();
            this.m_tbMismatchCid = new SuiTextBox8100();
            this.m_lblMismatchCid = new SuiLabel8100();
            this.m_tbMismatchUpi = new SuiTextBox8100();
            this.m_lblMismatchUpi = new SuiLabel8100();
            this.m_lblMismatchExiCount = new SuiLabel8100();
            this.m_lblMismatchExi = new SuiLabel8100();
            this.m_gbTotalFrames = new SuiGroupBox8100();
            this.m_lblTotalFramesCount = new SuiLabel8100();
            this.m_tbTotalFramesRateBytes = new SuiTextBox8100();
            this.m_tbTotalFramesCountBytes = new SuiTextBox8100();
            this.m_tbTotalFramesRateFrames = new SuiTextBox8100();
            this.m_lblTotalFramesRate = new SuiLabel8100();
            this.m_tbTotalFramesCountFrames = new SuiTextBox8100();
            this.m_gbClientDataFrames.SuspendLayout();
            this.m_gbClientManagementFrames.SuspendLayout();
            this.m_gbTransportLayer.SuspendLayout();
            this.m_gbControlFrames.SuspendLayout();
            this.m_gbDiscardedFrames.SuspendLayout();
            this.m_gbInvalidFrames.SuspendLayout();
            this.m_gbMismatch.SuspendLayout();
            this.m_gbTotalFrames.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbClientDataFrames
            // 
            this.m_gbClientDataFrames.Name = "m_gbClientDataFrames";
            // 
            // m_gbClientManagementFrames
            // 
            this.m_gbClientManagementFrames.Name = "m_gbClientManagementFrames";
            // 
            // m_lblBytes
            // 
            this.m_lblBytes.Name = "m_lblBytes";
            // 
            // m_lblCountCdf
            // 
            this.m_lblCountCdf.Name = "m_lblCountCdf";
            // 
            // m_lblCountCmf
            // 
            this.m_lblCountCmf.Name = "m_lblCountCmf";
            // 
            // m_lblFrames
            // 
            this.m_lblFrames.Name = "m_lblFrames";
            // 
            // m_lblPayloadBytes
            // 
            this.m_lblPayloadBytes.Name = "m_lblPayloadBytes";
            // 
            // m_lblRateCdf
            // 
            this.m_lblRateCdf.Name = "m_lblRateCdf";
            // 
            // m_lblRateCmf
            // 
            this.m_lblRateCmf.Name = "m_lblRateCmf";
            // 
            // m_tbBytesCdfCount
            // 
            this.m_tbBytesCdfCount.Name = "m_tbBytesCdfCount";
            // 
            // m_tbBytesCdfRate
            // 
            this.m_tbBytesCdfRate.Name = "m_tbBytesCdfRate";
            // 
            // m_tbBytesCmfCount
            // 
            this.m_tbBytesCmfCount.Name = "m_tbBytesCmfCount";
            // 
            // m_tbBytesCmfRate
            // 
            this.m_tbBytesCmfRate.Name = "m_tbBytesCmfRate";
            // 
            // m_tbFramesCdfCount
            // 
            this.m_tbFramesCdfCount.Name = "m_tbFramesCdfCount";
            // 
            // m_tbFramesCdfRate
            // 
            this.m_tbFramesCdfRate.Name = "m_tbFramesCdfRate";
            // 
            // m_tbFramesCmfCount
            // 
            this.m_tbFramesCmfCount.Name = "m_tbFramesCmfCount";
            // 
            // m_tbFramesCmfRate
            // 
            this.m_tbFramesCmfRate.Name = "m_tbFramesCmfRate";
            // 
            // m_tbPayloadBytesCdfRate
            // 
            this.m_tbPayloadBytesCdfRate.Name = "m_tbPayloadBytesCdfRate";
            // 
            // m_tbPayloadBytesCdfCount
            // 
            this.m_tbPayloadBytesCdfCount.Name = "m_tbPayloadBytesCdfCount";
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_tbControlFramesCountIdle
            // 
            this.m_tbControlFramesCountIdle.Location = new System.Drawing.Point(84, 28);
            this.m_tbControlFramesCountIdle.Name = "m_tbControlFramesCountIdle";
            this.m_tbControlFramesCountIdle.ReadOnly = true;
            this.m_tbControlFramesCountIdle.TabIndex = 39;
            this.m_tbControlFramesCountIdle.TabStop = false;
            this.m_tbControlFramesCountIdle.Text = "0";
            // 
            // m_lblControlFramesIdle
            // 
            this.m_lblControlFramesIdle.Location = new System.Drawing.Point(8, 32);
            this.m_lblControlFramesIdle.Name = "m_lblControlFramesIdle";
            this.m_lblControlFramesIdle.Size = new System.Drawing.Size(75, 16);
            this.m_lblControlFramesIdle.TabIndex = 38;
            this.m_lblControlFramesIdle.Text = "Idle ";
            // 
            // m_tbDiscardedFrames
            // 
            this.m_tbDiscardedFrames.Location = new System.Drawing.Point(12, 32);
            this.m_tbDiscardedFrames.Name = "m_tbDiscardedFrames";
            this.m_tbDiscardedFrames.ReadOnly = true;
            this.m_tbDiscardedFrames.Size = new System.Drawing.Size(92, 21);
            this.m_tbDiscardedFrames.TabIndex = 47;
            this.m_tbDiscardedFrames.TabStop = false;
            this.m_tbDiscardedFrames.Text = "0";
            // 
            // m_lblDiscardedFramesCount
            // 
            this.m_lblDiscardedFramesCount.Location = new System.Drawing.Point(12, 16);
            this.m_lblDiscardedFramesCount.Name = "m_lblDiscardedFramesCount";
            this.m_lblDiscardedFramesCount.Size = new System.Drawing.Size(92, 16);
            this.m_lblDiscardedFramesCount.TabIndex = 46;
            this.m_lblDiscardedFramesCount.Text = "Count";
            // 
            // m_tbControlFramesCountReserved
            // 
            this.m_tbControlFramesCountReserved.Location = new System.Drawing.Point(84, 56);
            this.m_tbControlFramesCountReserved.Name = "m_tbControlFramesCountReserved";
            this.m_tbControlFramesCountReserved.ReadOnly = true;
            this.m_tbControlFramesCountReserved.TabIndex = 45;
            this.m_tbControlFramesCountReserved.TabStop = false;
            this.m_tbControlFramesCountReserved.Text = "0";
            // 
            // m_lblControlFramesReserved
            // 
            this.m_lblControlFramesReserved.Location = new System.Drawing.Point(8, 60);
            this.m_lblControlFramesReserved.Name = "m_lblControlFramesReserved";
            this.m_lblControlFramesReserved.Size = new System.Drawing.Size(75, 16);
            this.m_lblControlFramesReserved.TabIndex = 44;
            this.m_lblControlFramesReserved.Text = "Reserved";
            // 
            // m_tbMismatchExi
            // 
            this.m_tbMismatchExi.Location = new System.Drawing.Point(48, 28);
            this.m_tbMismatchExi.Name = "m_tbMismatchExi";
            this.m_tbMismatchExi.ReadOnly = true;
            this.m_tbMismatchExi.Size = new System.Drawing.Size(80, 21);
            this.m_tbMismatchExi.TabIndex = 51;
            this.m_tbMismatchExi.TabStop = false;
            this.m_tbMismatchExi.Text = "0";
            // 
            // m_gbTransportLayer
            // 
            this.m_gbTransportLayer.Controls.Add(this.m_tbMappingEfficiency);
            this.m_gbTransportLayer.Controls.Add(this.m_lblMappingEfficiency);
            this.m_gbTransportLayer.Controls.Add(this.m_tbBandwidthUsage);
            this.m_gbTransportLayer.Controls.Add(this.m_lblBandwidthUsage);
            this.m_gbTransportLayer.Location = new System.Drawing.Point(616, 116);
            this.m_gbTransportLayer.Name = "m_gbTransportLayer";
            this.m_gbTransportLayer.Size = new System.Drawing.Size(152, 112);
            this.m_gbTransportLayer.TabIndex = 52;
            this.m_gbTransportLayer.TabStop = false;
            this.m_gbTransportLayer.Text = "Transport Layer";
            // 
            // m_tbMappingEfficiency
            // 
            this.m_tbMappingEfficiency.Location = new System.Drawing.Point(12, 80);
            this.m_tbMappingEfficiency.Name = "m_tbMappingEfficiency";
            this.m_tbMappingEfficiency.ReadOnly = true;
            this.m_tbMappingEfficiency.TabIndex = 34;
            this.m_tbMappingEfficiency.TabStop = false;
            this.m_tbMappingEfficiency.Text = "0";
            // 
            // m_lblMappingEfficiency
            // 
            this.m_lblMappingEfficiency.Location = new System.Drawing.Point(12, 64);
            this.m_lblMappingEfficiency.Name = "m_lblMappingEfficiency";
            this.m_lblMappingEfficiency.Size = new System.Drawing.Size(125, 16);
            this.m_lblMappingEfficiency.TabIndex = 33;
            this.m_lblMappingEfficiency.Text = "Mapping Efficiency (%)";
            // 
            // m_tbBandwidthUsage
            // 
            this.m_tbBandwidthUsage.Location = new System.Drawing.Point(12, 36);
            this.m_tbBandwidthUsage.Name = "m_tbBandwidthUsage";
            this.m_tbBandwidthUsage.ReadOnly = true;
            this.m_tbBandwidthUsage.TabIndex = 32;
            this.m_tbBandwidthUsage.TabStop = false;
            this.m_tbBandwidthUsage.Text = "0";
            // 
            // m_lblBandwidthUsage
            // 
            this.m_lblBandwidthUsage.Location = new System.Drawing.Point(12, 20);
            this.m_lblBandwidthUsage.Name = "m_lblBandwidthUsage";
            this.m_lblBandwidthUsage.Size = new System.Drawing.Size(125, 16);
            this.m_lblBandwidthUsage.TabIndex = 31;
            this.m_lblBandwidthUsage.Text = "Bandwidth Usage (%)";
            // 
            // m_gbControlFrames
            // 
            this.m_gbControlFrames.Controls.Add(this.m_tbControlFramesCountIdle);
            this.m_gbControlFrames.Controls.Add(this.m_lblControlFramesCount);
            this.m_gbControlFrames.Controls.Add(this.m_lblControlFramesReserved);
            this.m_gbControlFrames.Controls.Add(this.m_lblControlFramesIdle);
            this.m_gbControlFrames.Controls.Add(this.m_tbControlFramesCountReserved);
            this.m_gbControlFrames.Location = new System.Drawing.Point(4, 142);
            this.m_gbControlFrames.Name = "m_gbControlFrames";
            this.m_gbControlFrames.Size = new System.Drawing.Size(192, 86);
            this.m_gbControlFrames.TabIndex = 53;
            this.m_gbControlFrames.TabStop = false;
            this.m_gbControlFrames.Text = "Control Frames";
            // 
            // m_lblControlFramesCount
            // 
            this.m_lblControlFramesCount.Location = new System.Drawing.Point(84, 12);
            this.m_lblControlFramesCount.Name = "m_lblControlFramesCount";
            this.m_lblControlFramesCount.Size = new System.Drawing.Size(100, 16);
            this.m_lblControlFramesCount.TabIndex = 46;
            this.m_lblControlFramesCount.Text = "Count";
            // 
            // m_gbDiscardedFrames
            // 
            this.m_gbDiscardedFrames.Controls.Add(this.m_tbDiscardedFrames);
            this.m_gbDiscardedFrames.Controls.Add(this.m_lblDiscardedFramesCount);
            this.m_gbDiscardedFrames.Location = new System.Drawing.Point(316, 144);
            this.m_gbDiscardedFrames.Name = "m_gbDiscardedFrames";
            this.m_gbDiscardedFrames.Size = new System.Drawing.Size(112, 64);
            this.m_gbDiscardedFrames.TabIndex = 54;
            this.m_gbDiscardedFrames.TabStop = false;
            this.m_gbDiscardedFrames.Text = "Discarded Frames";
            // 
            // m_gbInvalidFrames
            // 
            this.m_gbInvalidFrames.Controls.Add(this.m_tbInvalidFrames);
            this.m_gbInvalidFrames.Controls.Add(this.m_lblInvalidFramesCount);
            this.m_gbInvalidFrames.Location = new System.Drawing.Point(200, 144);
            this.m_gbInvalidFrames.Name = "m_gbInvalidFrames";
            this.m_gbInvalidFrames.Size = new System.Drawing.Size(112, 64);
            this.m_gbInvalidFrames.TabIndex = 55;
            this.m_gbInvalidFrames.TabStop = false;
            this.m_gbInvalidFrames.Text = "Invalid Frames";
            // 
            // m_tbInvalidFrames
            // 
            this.m_tbInvalidFrames.Location = new System.Drawing.Point(12, 32);
            this.m_tbInvalidFrames.Name = "m_tbInvalidFrames";
            this.m_tbInvalidFrames.ReadOnly = true;
            this.m_tbInvalidFrames.Size = new System.Drawing.Size(92, 21);
            this.m_tbInvalidFrames.TabIndex = 47;
            this.m_tbInvalidFrames.TabStop = false;
            this.m_tbInvalidFrames.Text = "0";
            // 
            // m_lblInvalidFramesCount
            // 
            this.m_lblInvalidFramesCount.Location = new System.Drawing.Point(12, 16);
            this.m_lblInvalidFramesCount.Name = "m_lblInvalidFramesCount";
            this.m_lblInvalidFramesCount.Size = new System.Drawing.Size(92, 16);
            this.m_lblInvalidFramesCount.TabIndex = 46;
            this.m_lblInvalidFramesCount.Text = "Count";
            // 
            // m_gbMismatch
            // 
            this.m_gbMismatch.Controls.Add(this.m_tbMismatchCid);
            this.m_gbMismatch.Controls.Add(this.m_lblMismatchCid);
            this.m_gbMismatch.Controls.Add(this.m_tbMismatchUpi);
            this.m_gbMismatch.Controls.Add(this.m_lblMismatchUpi);
            this.m_gbMismatch.Controls.Add(this.m_tbMismatchExi);
            this.m_gbMismatch.Controls.Add(this.m_lblMismatchExiCount);
            this.m_gbMismatch.Controls.Add(this.m_lblMismatchExi);
            this.m_gbMismatch.Location = new System.Drawing.Point(432, 116);
            this.m_gbMismatch.Name = "m_gbMismatch";
            this.m_gbMismatch.Size = new System.Drawing.Size(140, 108);
            this.m_gbMismatch.TabIndex = 56;
            this.m_gbMismatch.TabStop = false;
            this.m_gbMismatch.Text = "Mismatch";
            // 
            // m_tbMismatchCid
            // 
            this.m_tbMismatchCid.Location = new System.Drawing.Point(48, 76);
            this.m_tbMismatchCid.Name = "m_tbMismatchCid";
            this.m_tbMismatchCid.ReadOnly = true;
            this.m_tbMismatchCid.Size = new System.Drawing.Size(80, 21);
            this.m_tbMismatchCid.TabIndex = 57;
            this.m_tbMismatchCid.TabStop = false;
            this.m_tbMismatchCid.Text = "0";
            // 
            // m_lblMismatchCid
            // 
            this.m_lblMismatchCid.Location = new System.Drawing.Point(16, 80);
            this.m_lblMismatchCid.Name = "m_lblMismatchCid";
            this.m_lblMismatchCid.Size = new System.Drawing.Size(30, 16);
            this.m_lblMismatchCid.TabIndex = 58;
            this.m_lblMismatchCid.Text = "CID";
            // 
            // m_tbMismatchUpi
            // 
            this.m_tbMismatchUpi.Location = new System.Drawing.Point(48, 52);
            this.m_tbMismatchUpi.Name = "m_tbMismatchUpi";
            this.m_tbMismatchUpi.ReadOnly = true;
            this.m_tbMismatchUpi.Size = new System.Drawing.Size(80, 21);
            this.m_tbMismatchUpi.TabIndex = 54;
            this.m_tbMismatchUpi.TabStop = false;
            this.m_tbMismatchUpi.Text = "0";
            // 
            // m_lblMismatchUpi
            // 
            this.m_lblMismatchUpi.Location = new System.Drawing.Point(16, 56);
            this.m_lblMismatchUpi.Name = "m_lblMismatchUpi";
            this.m_lblMismatchUpi.Size = new System.Drawing.Size(30, 16);
            this.m_lblMismatchUpi.TabIndex = 55;
            this.m_lblMismatchUpi.Text = "UPI";
            // 
            // m_lblMismatchExiCount
            // 
            this.m_lblMismatchExiCount.Location = new System.Drawing.Point(48, 12);
            this.m_lblMismatchExiCount.Name = "m_lblMismatchExiCount";
            this.m_lblMismatchExiCount.Size = new System.Drawing.Size(80, 16);
            this.m_lblMismatchExiCount.TabIndex = 53;
            this.m_lblMismatchExiCount.Text = "Count";
            // 
            // m_lblMismatchExi
            // 
            this.m_lblMismatchExi.Location = new System.Drawing.Point(16, 32);
            this.m_lblMismatchExi.Name = "m_lblMismatchExi";
            this.m_lblMismatchExi.Size = new System.Drawing.Size(30, 16);
            this.m_lblMismatchExi.TabIndex = 52;
            this.m_lblMismatchExi.Text = "EXI";
            // 
            // m_gbTotalFrames
            // 
            this.m_gbTotalFrames.Controls.Add(this.m_lblTotalFramesCount);
            this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesRateBytes);
            this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesCountBytes);
            this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesRateFrames);
            this.m_gbTotalFrames.Controls.Add(this.m_lblTotalFramesRate);
            this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesCountFrames);
            this.m_gbTotalFrames.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_gbTotalFrames.Location = new System.Drawing.Point(540, 20);
            this.m_gbTotalFrames.Name = "m_gbTotalFrames";
            this.m_gbTotalFrames.Size = new System.Drawing.Size(228, 92);
            this.m_gbTotalFrames.TabIndex = 20;
            this.m_gbTotalFrames.TabStop = false;
            this.m_gbTotalFrames.Text = "Total Frames";
            // 
            // m_lblTotalFramesCount
            // 
            this.m_lblTotalFramesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTotalFramesCount.Location = new System.Drawing.Point(12, 16);
            this.m_lblTotalFramesCount.Name = "m_lblTotalFramesCount";
            this.m_lblTotalFramesCount.Size = new System.Drawing.Size(100, 16);
            this.m_lblTotalFramesCount.TabIndex = 30;
            this.m_lblTotalFramesCount.Text = "Count";
            // 
            // m_tbTotalFramesRateBytes
            // 
            this.m_tbTotalFramesRateBytes.Location = new System.Drawing.Point(120, 60);
            this.m_tbTotalFramesRateBytes.Name = "m_tbTotalFramesRateBytes";
            this.m_tbTotalFramesRateBytes.ReadOnly = true;
            this.m_tbTotalFramesRateBytes.TabIndex = 29;
            this.m_tbTotalFramesRateBytes.TabStop = false;
            this.m_tbTotalFramesRateBytes.Text = "";
            // 
            // m_tbTotalFramesCountBytes
            // 
            this.m_tbTotalFramesCountBytes.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbTotalFramesCountBytes.Location = new System.Drawing.Point(12, 60);
            this.m_tbTotalFramesCountBytes.Name = "m_tbTotalFramesCountBytes";
            this.m_tbTotalFramesCountBytes.ReadOnly = true;
            this.m_tbTotalFramesCountBytes.TabIndex = 27;
            this.m_tbTotalFramesCountBytes.TabStop = false;
            this.m_tbTotalFramesCountBytes.Text = "";
            // 
            // m_tbTotalFramesRateFrames
            // 
            this.m_tbTotalFramesRateFrames.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbTotalFramesRateFrames.Location = new System.Drawing.Point(120, 32);
            this.m_tbTotalFramesRateFrames.Name = "m_tbTotalFramesRateFrames";
            this.m_tbTotalFramesRateFrames.ReadOnly = true;
            this.m_tbTotalFramesRateFrames.TabIndex = 23;
            this.m_tbTotalFramesRateFrames.TabStop = false;
            this.m_tbTotalFramesRateFrames.Text = "";
            // 
            // m_lblTotalFramesRate
            // 
            this.m_lblTotalFramesRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblTotalFramesRate.Location = new System.Drawing.Point(120, 16);
            this.m_lblTotalFramesRate.Name = "m_lblTotalFramesRate";
            this.m_lblTotalFramesRate.Size = new System.Drawing.Size(100, 16);
            this.m_lblTotalFramesRate.TabIndex = 22;
            this.m_lblTotalFramesRate.Text = "Rate";
            // 
            // m_tbTotalFramesCountFrames
            // 
            this.m_tbTotalFramesCountFrames.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_tbTotalFramesCountFrames.Location = new System.Drawing.Point(12, 32);
            this.m_tbTotalFramesCountFrames.Name = "m_tbTotalFramesCountFrames";
            this.m_tbTotalFramesCountFrames.ReadOnly = true;
            this.m_tbTotalFramesCountFrames.TabIndex = 19;
            this.m_tbTotalFramesCountFrames.TabStop = false;
            this.m_tbTotalFramesCountFrames.Text = "";
            // 
            // PageGfpFrameStatsRx
            // 
            this.Controls.Add(this.m_gbMismatch);
            this.Controls.Add(this.m_gbInvalidFrames);
            this.Controls.Add(this.m_gbDiscardedFrames);
            this.Controls.Add(this.m_gbControlFrames);
            this.Controls.Add(this.m_gbTransportLayer);
            this.Controls.Add(this.m_gbTotalFrames);
            this.Name = "PageGfpFrameStatsRx";
            this.Controls.SetChildIndex(this.m_gbClientManagementFrames, 0);
            this.Controls.SetChildIndex(this.m_gbTotalFrames, 0);
            this.Controls.SetChildIndex(this.m_gbTransportLayer, 0);
            this.Controls.SetChildIndex(this.m_gbControlFrames, 0);
            this.Controls.SetChildIndex(this.m_gbDiscardedFrames, 0);
            this.Controls.SetChildIndex(this.m_gbInvalidFrames, 0);
            this.Controls.SetChildIndex(this.m_gbMismatch, 0);
            this.Controls.SetChildIndex(this.m_gbClientDataFrames, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.m_gbClientDataFrames.ResumeLayout(false);
            this.m_gbClientManagementFrames.ResumeLayout(false);
            this.m_gbTransportLayer.ResumeLayout(false);
            this.m_gbControlFrames.ResumeLayout(false);
            this.m_gbDiscardedFrames.ResumeLayout(false);
            this.m_gbInvalidFrames.ResumeLayout(false);
            this.m_gbMismatch.ResumeLayout(false);
            this.m_gbTotalFrames.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Component Designer generated code

        #region Instrument initialization

        /// <summary>
        /// Applicative initialization called at the end of Page Load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void Page_Load(object sender, EventArgs e)
        {
            // The base load runs first; PageInfo.PagePath is read only after it.
            base.Page_Load(sender, e);
            // Initializes properties of the Instrument memory
             m_gfpStatisticRx = InstrumentInterface.Request(
                ((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");

            // Select notification
            m_gfpStatisticRx.NotifyObjectChanged += new EventHandler(m_gfpStatisticRx_NotifyObjectChanged);

            // The first draw is done here, so the page does not wait for the first change
            // notification. The cast throws if the instrument object does not implement
            // IGfpStatisticRx.
            updateGfpStatisticRx((IGfpStatisticRx)m_gfpStatisticRx.InterfaceInstance);
        }
        #endregion Instrument initialization

        #region Functions used to show data
        
        /// <summary>
        /// Writes every counter to its control in a fixed pattern: a total count formatted through
        /// CountFormatInfo with the protocol translator, a last-second rate converted to long and
        /// formatted with ExponentialFormatRxGfp, and a member state that enables or greys the
        /// label and box. Several boxes used here are inherited from PageGfpStatsBase.
        /// </summary>
        private void setGfpStatisticRx(IGfpStatisticRx statsRx)
        {
           
            // The CDF and CMF counters fill inherited boxes and set no member state here; their
            // states are set by setStatisticCommonControlsStates below.
            ICounter cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterCdf);

            // CDF Bytes:
            m_tbBytesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            // The rate is converted to long before formatting, so the exponential pattern is
            // applied to an integer value.
            m_tbBytesCdfRate.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);

            // cntRef is reused for each counter; every new GetCounter call replaces the previous
            // one.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterCmf);

            // CMF Bytes:
            m_tbBytesCmfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            m_tbBytesCmfRate.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);

            // The frame counters of the CDF and CMF columns use the kGfpCounterGfp enum values,
            // while the byte counters use the plain ones.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterGfpCdf);

            // CDF Frames:
            m_tbFramesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            m_tbFramesCdfRate.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);

            // CMF frames fill the same count and rate pair as CDF frames, in the CMF column.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterGfpCmf);

            // CMF Frames:
            m_tbFramesCmfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            m_tbFramesCmfRate.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);

            // Payload bytes are read only for CDF; there is no CMF payload counter here.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterPayloadByteCdf);

            // CDF Payload Data Bytes:
            m_tbPayloadBytesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            m_tbPayloadBytesCdfRate.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);

            // The base class applies states to the inherited CDF and CMF controls from the same
            // statistics object.
            setStatisticCommonControlsStates(statsRx);

            m_tbBandwidthUsage.Text = statsRx.BandwidthUsage.
                ToString(StringManipulations.PercentageFormat);
            // The state is looked up by the member's name as a string, so a renamed member on
            // IGfpStatisticRx must also be renamed here.
            setControlsStates(statsRx.GetMemberState("BandwidthUsage"),
                m_lblBandwidthUsage, m_tbBandwidthUsage);


            // Same pattern as bandwidth usage: a percentage, then a state keyed by the member
            // name.
            m_tbMappingEfficiency.Text = statsRx.MappingEfficiency.
                ToString(StringManipulations.PercentageFormat);
            setControlsStates(statsRx.GetMemberState("MappingEfficiency"),
                m_lblMappingEfficiency, m_tbMappingEfficiency);


            // Control-frame counters show only a total count; their last-second rates are not
            // displayed.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterIdleFrame);

            // Idle Frames
            m_tbControlFramesCountIdle.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            setControlsStates(statsRx.GetMemberState("CounterIdleFrame"),
                m_lblControlFramesIdle, m_tbControlFramesCountIdle);

            // Reserved control frames follow the idle pattern, with a count and a state applied to
            // label and box.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterReservedControlFrame);

            // Reserved Frames
            m_tbControlFramesCountReserved.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            setControlsStates(statsRx.GetMemberState("CounterReservedControlFrame"),
                m_lblControlFramesReserved, m_tbControlFramesCountReserved);

            // The total byte and total frame counters fill both the count and rate columns of the
            // Total Frames group.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterTotalByte);

            // Total Bytes
            m_tbTotalFramesCountBytes.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            m_tbTotalFramesRateBytes.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);
            // This state is passed the two value boxes rather than a caption label.
            setControlsStates(statsRx.GetMemberState("CounterTotalByte"),
                m_tbTotalFramesCountBytes, m_tbTotalFramesRateBytes); 

            // Total frames, shown in the first row of the Total Frames group.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterTotalFrame);

            // Total Frames
            m_tbTotalFramesCountFrames.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            m_tbTotalFramesRateFrames.Text = ((long)cntRef.LastSecondCount).ToString(
                StringManipulations.ExponentialFormatRxGfp);
            // Same as above: the state goes to the count and rate boxes of the row.
            setControlsStates(statsRx.GetMemberState("CounterTotalFrame"),
                m_tbTotalFramesCountFrames, m_tbTotalFramesRateFrames); 


            // Discarded, invalid and mismatch counters show only a total count, with no rate.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterDiscardedFrame);

            // Discarded Frame
            m_tbDiscardedFrames.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            setControlsStates(statsRx.GetMemberState("CounterDiscardedFrame"),
                        m_lblDiscardedFramesCount, m_tbDiscardedFrames);

            // Invalid frames follow the discarded-frame pattern.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterInvalidFrame);

            // InvalidFrame
            m_tbInvalidFrames.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            setControlsStates(statsRx.GetMemberState("CounterInvalidFrame"),
                        m_lblInvalidFramesCount, m_tbInvalidFrames);

            // The CID mismatch count and its label are greyed together by the CounterCidMismatch
            // state.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterCidMismatch);

            // CidMismatch
            m_tbMismatchCid.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            setControlsStates(statsRx.GetMemberState("CounterCidMismatch"),
                        m_lblMismatchCid, m_tbMismatchCid);

            // UPI mismatch follows the same pattern.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterUpiMismatch);
            // UpiMismatch
            m_tbMismatchUpi.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            setControlsStates(statsRx.GetMemberState("CounterUpiMismatch"),
                        m_lblMismatchUpi, m_tbMismatchUpi);

            // The EXI mismatch count also drives the shared Count header.
            cntRef = statsRx.GetCounter(EGfpCounterTypeRx.kGfpCounterExiMismatch);
            // ExiMismatch
            m_tbMismatchExi.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator),
                "{0}", cntRef.TotalCount);
            // This overload takes three controls so the EXI caption, the column header and the box
            // change state together.
            setControlsStates(statsRx.GetMemberState("CounterExiMismatch"),
                        m_lblMismatchExi, m_lblMismatchExiCount, m_tbMismatchExi);

        }
        #endregion Functions used to show data

        #region Notification routines
        /// <summary>
        /// Single entry point for redraws, used by Page_Load and by the change handler.
        /// </summary>
        private void updateGfpStatisticRx(IGfpStatisticRx statsRx)
        {
            setGfpStatisticRx(statsRx);
        }

        /// <summary>
        /// Runs whenever the instrument reports a change; it reads InterfaceInstance again each
        /// time rather than keeping an earlier copy.
        /// </summary>
        private void m_gfpStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // A notification can arrive after the page is disposed; skipping it avoids writing
                // to disposed controls.
                if (IsDisposed == false)
                {
                    updateGfpStatisticRx((IGfpStatisticRx)m_gfpStatisticRx.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
                // This problem happen sometimes when the stats page is being loaded
            }


        }
        #endregion Notification routines

        #region Language
        /// <summary>
        /// Change the language of text contained in the GUI
        /// </summary>
        public override void LoadStrings()
        {
            base.LoadStrings();

            // The Control, Total, Discarded and Invalid group captions come from the SonetSdh
            // translator, which is reached by casting the application instance to Application8100;
            // the generic captions come from the protocol translator.
            m_gbControlFrames.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.ControlFrames");
            m_gbTotalFrames.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.TotalFrames");
            m_gbTransportLayer.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.TransportLayer");

            m_lblBandwidthUsage.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.BandwidthUsageRatio");
            m_lblMappingEfficiency.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.MappingEfficiencyRatio");
            // Every "Count" header uses the same key, so changing that key renames all of them.
            m_lblControlFramesCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblControlFramesIdle.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.IdleFrames");
            m_lblTotalFramesCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblTotalFramesRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");

            m_gbDiscardedFrames.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.DiscardedFrames");
            m_gbInvalidFrames.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.InvalidFrames");
            m_gbMismatch.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Mismatch");

            // The discarded, invalid and mismatch Count headers share that key.
            m_lblDiscardedFramesCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblInvalidFramesCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
            m_lblMismatchExiCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");

            // The mismatch captions replace the UPI, EXI and CID texts set in InitializeComponent.
            m_lblMismatchUpi.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
            m_lblMismatchExi.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
            m_lblMismatchCid.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Cid");

            // The Reserved caption comes from a GFP key rather than a frames key.
            m_lblControlFramesReserved.Text = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Reserved");

        }
        #endregion
    }
}
