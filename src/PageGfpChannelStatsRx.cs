/*
 * Shows receive-side GFP channel statistics. It adds reserved PTI frame and byte counters and a
 * PFI mismatch counter to the client data and client management frame fields that the base page
 * provides. On Page_Load it requests the instrument object at the page path plus "Statistic",
 * subscribes to its change event and fills every field once. Each later change notification
 * repeats the same fill. Dispose unsubscribes from that object and then releases it, so the page
 * owns the object from load until disposal.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using tEObjectState = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState;
using tEGfpChannelCounterTypeRx = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EGfpChannelCounterTypeRx;

using tIGfpChannelStatisticRx = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpChannelStatisticRx;
using tICounter = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ICounter;
using tInstrumentInterface = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface;
using tCounterFormatInfo = Ralsanex.Protocol.Services.Presentation.CountFormatInfo;
using tStringManipulations = Ralsanex.Protocol.Services.Presentation.StringManipulations;

// Define here instead of 'using' in order to avoid crossing project components
using tSuiBase = Ralsanex.Protocol.Design.Sui.SuiBase;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
  /// <summary>
  /// Summary description for PageGfpChannelStatsRx.
  /// </summary>
  public class PageGfpChannelStatsRx : PageGfpStatsBase
  {
    private SuiGroupBox8100 m_gbPfiMismatch;
    protected SuiGroupBox8100 m_gbReservedPtiFrames;
    protected SuiLabel8100 m_lblReservedPtiFramesCount;
    protected SuiLabel8100 m_lblReservedPtiFramesBytes;
    protected SuiLabel8100 m_lblReservedPtiFramesRate;

    private SuiTextBox8100 m_tbPfiMismatchCount;
    private SuiTextBox8100 m_tbReservedPtiFramesBytesCount;
    private SuiTextBox8100 m_tbReservedPtiFramesBytesRate;
    private SuiTextBox8100 m_tbReservedPtiFramesFramesCount;
    private SuiTextBox8100 m_tbReservedPtiFramesFramesRate;
    private SuiLabel8100 m_lblPfiMismatchCount;
    protected SuiLabel8100 m_lblReservedPtiFramesFrames;
    protected SuiLabel8100 m_lblPfi;
    /// <summary>
    /// Stays null until Page_Load runs, so Dispose and any code that uses it must allow for a page
    /// that was never loaded.
    /// </summary>
    tInstrumentInterface m_GfpChannelStatisticRx;
    private System.ComponentModel.Container components = null;

    #region Constructor

    /// <summary>
    /// Builds only this page's controls; no instrument object is requested until Page_Load, so the
    /// fields stay empty until then.
    /// </summary>
    public PageGfpChannelStatsRx()
    {
      InitializeComponent();      
    }

    #endregion
    
    /// <summary>
    /// The base constructor receives the owning top folder and the page position, then this page
    /// adds its own group boxes on top of the base layout.
    /// </summary>
    public PageGfpChannelStatsRx(Design.Sui.TopFolder topFolderInstance, uint PagePosIndex)
      : base(topFolderInstance, PagePosIndex)
    {
      InitializeComponent();      
    }

    /// <summary>
    /// Unsubscribes before releasing so that a notification cannot reach the handler after the
    /// object is released. The -= works with a fresh delegate because delegates compare equal by
    /// target and method.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
        if (m_GfpChannelStatisticRx != null)
        {
          m_GfpChannelStatisticRx.NotifyObjectChanged -= new EventHandler(m_GfpChannelStatisticRx_NotifyObjectChanged);
          tInstrumentInterface.Release(m_GfpChannelStatisticRx);
        }
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// The base page's group boxes and fields are only renamed here. The two new groups sit side by
    /// side at y 148. Each SetChildIndex(…, 0) moves a control to the front of the z-order, so the
    /// last one called, the PFI mismatch group, ends up in front.
    /// </summary>
    private void InitializeComponent()
    {
      this.m_gbReservedPtiFrames = new SuiGroupBox8100();
      this.m_lblReservedPtiFramesCount = new SuiLabel8100();
      this.m_tbReservedPtiFramesBytesRate = new SuiTextBox8100();
      this.m_tbReservedPtiFramesBytesCount = new SuiTextBox8100();
      this.m_tbReservedPtiFramesFramesRate = new SuiTextBox8100();
      this.m_lblReservedPtiFramesRate = new SuiLabel8100();
      this.m_tbReservedPtiFramesFramesCount = new SuiTextBox8100();
      this.m_lblReservedPtiFramesFrames = new SuiLabel8100();
      this.m_lblReservedPtiFramesBytes = new SuiLabel8100();
      this.m_gbPfiMismatch = new SuiGroupBox8100();
      this.m_lblPfiMismatchCount = new SuiLabel8100();
      this.m_tbPfiMismatchCount = new SuiTextBox8100();
      this.m_lblPfi = new SuiLabel8100();
      this.m_gbClientDataFrames.SuspendLayout();
      this.m_gbClientManagementFrames.SuspendLayout();
      this.m_gbReservedPtiFrames.SuspendLayout();
      this.m_gbPfiMismatch.SuspendLayout();
      this.SuspendLayout();
      // 
      // m_gbClientDataFrames
      // 
      this.m_gbClientDataFrames.Name = "m_gbClientDataFrames";
      // 
      // m_gbClientManagementFrames
      // 
      this.m_gbClientManagementFrames.Name = "m_gbClientManagementFrames";
      this.m_gbClientManagementFrames.TabIndex = 3;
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
      // m_gbReservedPtiFrames
      // 
      this.m_gbReservedPtiFrames.Controls.Add(this.m_lblReservedPtiFramesCount);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_tbReservedPtiFramesBytesRate);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_tbReservedPtiFramesBytesCount);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_tbReservedPtiFramesFramesRate);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_lblReservedPtiFramesRate);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_tbReservedPtiFramesFramesCount);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_lblReservedPtiFramesFrames);
      this.m_gbReservedPtiFrames.Controls.Add(this.m_lblReservedPtiFramesBytes);
      this.m_gbReservedPtiFrames.Location = new System.Drawing.Point(4, 148);
      this.m_gbReservedPtiFrames.Name = "m_gbReservedPtiFrames";
      this.m_gbReservedPtiFrames.Size = new System.Drawing.Size(300, 88);
      this.m_gbReservedPtiFrames.TabIndex = 2;
      this.m_gbReservedPtiFrames.TabStop = false;
      this.m_gbReservedPtiFrames.Text = "Reserved PTI Frames";
      // 
      // m_lblReservedPtiFramesCount
      // 
      this.m_lblReservedPtiFramesCount.Location = new System.Drawing.Point(84, 16);
      this.m_lblReservedPtiFramesCount.Name = "m_lblReservedPtiFramesCount";
      this.m_lblReservedPtiFramesCount.Size = new System.Drawing.Size(100, 16);
      this.m_lblReservedPtiFramesCount.TabIndex = 34;
      this.m_lblReservedPtiFramesCount.Text = "Count";
      // 
      // m_tbReservedPtiFramesBytesRate
      // 
      this.m_tbReservedPtiFramesBytesRate.Location = new System.Drawing.Point(192, 56);
      this.m_tbReservedPtiFramesBytesRate.Name = "m_tbReservedPtiFramesBytesRate";
      this.m_tbReservedPtiFramesBytesRate.ReadOnly = true;
      this.m_tbReservedPtiFramesBytesRate.TabIndex = 33;
      this.m_tbReservedPtiFramesBytesRate.TabStop = false;
      this.m_tbReservedPtiFramesBytesRate.Text = "";
      // 
      // m_tbReservedPtiFramesBytesCount
      // 
      this.m_tbReservedPtiFramesBytesCount.Location = new System.Drawing.Point(84, 56);
      this.m_tbReservedPtiFramesBytesCount.Name = "m_tbReservedPtiFramesBytesCount";
      this.m_tbReservedPtiFramesBytesCount.ReadOnly = true;
      this.m_tbReservedPtiFramesBytesCount.TabIndex = 31;
      this.m_tbReservedPtiFramesBytesCount.TabStop = false;
      this.m_tbReservedPtiFramesBytesCount.Text = "";
      // 
      // m_tbReservedPtiFramesFramesRate
      // 
      this.m_tbReservedPtiFramesFramesRate.Location = new System.Drawing.Point(192, 32);
      this.m_tbReservedPtiFramesFramesRate.Name = "m_tbReservedPtiFramesFramesRate";
      this.m_tbReservedPtiFramesFramesRate.ReadOnly = true;
      this.m_tbReservedPtiFramesFramesRate.TabIndex = 23;
      this.m_tbReservedPtiFramesFramesRate.TabStop = false;
      this.m_tbReservedPtiFramesFramesRate.Text = "";
      // 
      // m_lblReservedPtiFramesRate
      // 
      this.m_lblReservedPtiFramesRate.Location = new System.Drawing.Point(192, 16);
      this.m_lblReservedPtiFramesRate.Name = "m_lblReservedPtiFramesRate";
      this.m_lblReservedPtiFramesRate.Size = new System.Drawing.Size(100, 16);
      this.m_lblReservedPtiFramesRate.TabIndex = 22;
      this.m_lblReservedPtiFramesRate.Text = "Rate";
      // 
      // m_tbReservedPtiFramesFramesCount
      // 
      this.m_tbReservedPtiFramesFramesCount.Location = new System.Drawing.Point(84, 32);
      this.m_tbReservedPtiFramesFramesCount.Name = "m_tbReservedPtiFramesFramesCount";
      this.m_tbReservedPtiFramesFramesCount.ReadOnly = true;
      this.m_tbReservedPtiFramesFramesCount.TabIndex = 19;
      this.m_tbReservedPtiFramesFramesCount.TabStop = false;
      this.m_tbReservedPtiFramesFramesCount.Text = "";
      // 
      // m_lblReservedPtiFramesFrames
      // 
      this.m_lblReservedPtiFramesFrames.Location = new System.Drawing.Point(8, 34);
      this.m_lblReservedPtiFramesFrames.Name = "m_lblReservedPtiFramesFrames";
      this.m_lblReservedPtiFramesFrames.Size = new System.Drawing.Size(75, 16);
      this.m_lblReservedPtiFramesFrames.TabIndex = 30;
      this.m_lblReservedPtiFramesFrames.Text = "Frames";
      // 
      // m_lblReservedPtiFramesBytes
      // 
      this.m_lblReservedPtiFramesBytes.Location = new System.Drawing.Point(8, 58);
      this.m_lblReservedPtiFramesBytes.Name = "m_lblReservedPtiFramesBytes";
      this.m_lblReservedPtiFramesBytes.Size = new System.Drawing.Size(75, 16);
      this.m_lblReservedPtiFramesBytes.TabIndex = 32;
      this.m_lblReservedPtiFramesBytes.Text = "Bytes";
      // 
      // m_gbPfiMismatch
      // 
      this.m_gbPfiMismatch.Controls.Add(this.m_lblPfi);
      this.m_gbPfiMismatch.Controls.Add(this.m_lblPfiMismatchCount);
      this.m_gbPfiMismatch.Controls.Add(this.m_tbPfiMismatchCount);
      this.m_gbPfiMismatch.Location = new System.Drawing.Point(308, 148);
      this.m_gbPfiMismatch.Name = "m_gbPfiMismatch";
      this.m_gbPfiMismatch.Size = new System.Drawing.Size(152, 64);
      this.m_gbPfiMismatch.TabIndex = 4;
      this.m_gbPfiMismatch.TabStop = false;
      this.m_gbPfiMismatch.Text = "Mismatch";
      // 
      // m_lblPfiMismatchCount
      // 
      this.m_lblPfiMismatchCount.Location = new System.Drawing.Point(44, 16);
      this.m_lblPfiMismatchCount.Name = "m_lblPfiMismatchCount";
      this.m_lblPfiMismatchCount.Size = new System.Drawing.Size(100, 16);
      this.m_lblPfiMismatchCount.TabIndex = 30;
      this.m_lblPfiMismatchCount.Text = "Count";
      // 
      // m_tbPfiMismatchCount
      // 
      this.m_tbPfiMismatchCount.Location = new System.Drawing.Point(44, 32);
      this.m_tbPfiMismatchCount.Name = "m_tbPfiMismatchCount";
      this.m_tbPfiMismatchCount.ReadOnly = true;
      this.m_tbPfiMismatchCount.TabIndex = 29;
      this.m_tbPfiMismatchCount.TabStop = false;
      this.m_tbPfiMismatchCount.Text = "";
      // 
      // m_lblPfi
      // 
      this.m_lblPfi.Location = new System.Drawing.Point(12, 36);
      this.m_lblPfi.Name = "m_lblPfi";
      this.m_lblPfi.Size = new System.Drawing.Size(32, 16);
      this.m_lblPfi.TabIndex = 31;
      this.m_lblPfi.Text = "PFI";
      // 
      // PageGfpChannelStatsRx
      // 
      this.Controls.Add(this.m_gbPfiMismatch);
      this.Controls.Add(this.m_gbReservedPtiFrames);
      this.Name = "PageGfpChannelStatsRx";
      this.Controls.SetChildIndex(this.m_gbClientManagementFrames, 0);
      this.Controls.SetChildIndex(this.m_gbClientDataFrames, 0);
      this.Controls.SetChildIndex(this.m_SepTitle, 0);
      this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
      this.Controls.SetChildIndex(this.m_gbReservedPtiFrames, 0);
      this.Controls.SetChildIndex(this.m_gbPfiMismatch, 0);
      this.m_gbClientDataFrames.ResumeLayout(false);
      this.m_gbClientManagementFrames.ResumeLayout(false);
      this.m_gbReservedPtiFrames.ResumeLayout(false);
      this.m_gbPfiMismatch.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion
    protected override void Page_Load(object sender, EventArgs e)
    {
      // Base loading runs first so that the inherited controls and PageInfo are ready before the
      // statistic object is requested.
      base.Page_Load(sender, e);

      m_GfpChannelStatisticRx = tInstrumentInterface.Request(((Application8100 )tSuiBase.Instance).InstrumentInstance,
                                                   PageInfo.PagePath + "Statistic");
      // The handler is attached before the first fill, so a change that arrives while the initial
      // values are being written still triggers another refresh.
      m_GfpChannelStatisticRx.NotifyObjectChanged += new EventHandler(m_GfpChannelStatisticRx_NotifyObjectChanged);
      // The cast throws InvalidCastException if the requested object does not expose the
      // receive-side GFP channel statistic interface.
      updatEGfpChannelStatisticRx((tIGfpChannelStatisticRx)m_GfpChannelStatisticRx.InterfaceInstance);

    }
    /// <summary>
    /// For each counter, the total goes through a new count format provider built on the protocol
    /// translator, and the last-second count is converted to long and shown in the GFP receive
    /// exponential format. Enabled states are applied after the values are written.
    /// </summary>
    void setGfpChannelStatisticRx(tIGfpChannelStatisticRx statsRx)
    {
      tICounter CdfCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxBytesCdf);
      m_tbBytesCdfCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              CdfCounter.TotalCount);
      m_tbBytesCdfRate.Text =  ((long)CdfCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      tICounter CmfCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxBytesCmf);
      m_tbBytesCmfCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              CmfCounter.TotalCount);
      m_tbBytesCmfRate.Text =  ((long)CmfCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      tICounter CdfFrameCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxFramesCdf);
      m_tbFramesCdfCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              CdfFrameCounter.TotalCount);
      m_tbFramesCdfRate.Text =  ((long)CdfFrameCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      tICounter CmfFrameCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxFramesCmf);
      m_tbFramesCmfCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              CmfFrameCounter.TotalCount);
      m_tbFramesCmfRate.Text =  ((long)CmfFrameCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      tICounter payloadCdfCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxPayloadBytesCdf);
      m_tbPayloadBytesCdfCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              payloadCdfCounter.TotalCount);
      m_tbPayloadBytesCdfRate.Text =  ((long)payloadCdfCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      // States of the base page's common controls are set here, before this page's own reserved
      // PTI and PFI fields are handled.
      setStatisticCommonControlsStates(statsRx);
      tICounter payloadBytesCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxReservedPtiBytes);
      m_tbReservedPtiFramesBytesCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              payloadBytesCounter.TotalCount);
      m_tbReservedPtiFramesBytesRate.Text =  ((long)payloadBytesCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      // Member states are looked up by string name, so these names must match the statistic
      // object's member names exactly or the state lookup will not refer to the intended counter.
      tEObjectState ObjectState = statsRx.GetMemberState("CounterReservedPtiByte");
      setControlsStates(ObjectState, m_lblReservedPtiFramesBytes, m_tbReservedPtiFramesBytesCount, m_tbReservedPtiFramesBytesRate);

      tICounter pfaiFramesCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxReservedPtiFrames);
      m_tbReservedPtiFramesFramesCount.Text = string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              pfaiFramesCounter.TotalCount);
      m_tbReservedPtiFramesFramesRate.Text =  ((long)pfaiFramesCounter.LastSecondCount).ToString(tStringManipulations.ExponentialFormatRxGfp);

      ObjectState = statsRx.GetMemberState("CounterReservedPtiFrame");
      // The controls are passed in a different order than for the bytes row (text boxes first,
      // label last). The same set of controls receives the state either way.
      setControlsStates(ObjectState,m_tbReservedPtiFramesFramesCount,m_tbReservedPtiFramesFramesRate, m_lblReservedPtiFramesFrames);
      // PFI mismatch shows only a total, so no rate field is written and only the count box gets
      // the member state.
      tICounter pfiMismatchCounter = statsRx.GetCounter(tEGfpChannelCounterTypeRx.eGfpChannelCounterTypeRxPfiMismatchFrames);
      m_tbPfiMismatchCount.Text= string.Format(new tCounterFormatInfo(tSuiBase.Instance.ProtocolTranslator),
                                              "{0}",
                                              pfiMismatchCounter.TotalCount);

      ObjectState = statsRx.GetMemberState("CounterPfiMismatch");
      setControlsStates(ObjectState,m_tbPfiMismatchCount);
    }
    /// <summary>
    /// Single entry point for refreshing the display, used both by the initial load and by every
    /// change notification.
    /// </summary>
    void updatEGfpChannelStatisticRx(tIGfpChannelStatisticRx statsRx)
    {
      setGfpChannelStatisticRx(statsRx);
    }
    /// <summary>
    /// Notifications can arrive after the page is disposed, so a disposed page skips the refresh. A
    /// NullReferenceException during a refresh is caught and the update is dropped, leaving the
    /// previous values on screen.
    /// </summary>
    private void m_GfpChannelStatisticRx_NotifyObjectChanged(object sender, EventArgs e)
    {
      try
      {
        if(!IsDisposed)
          updatEGfpChannelStatisticRx((tIGfpChannelStatisticRx)m_GfpChannelStatisticRx.InterfaceInstance);
      }
      catch (System.NullReferenceException)
      {
      }
    }
    /// <summary>
    /// Replaces the designer's fixed captions with translated text. Group and row captions that are
    /// shared across protocols come from the protocol translator, while the SONET/SDH-specific GFP
    /// captions (the reserved PTI group title and the PFI label) come from the SONET/SDH
    /// translator.
    /// </summary>
    public override void LoadStrings()
    {
      base.LoadStrings();
      Kernos.Globalization.Translator sonetSdhRes = ((Application8100) tSuiBase.Instance).SonetSdhTranslator;
      Kernos.Globalization.Translator protocolRes = tSuiBase.Instance.ProtocolTranslator;
      m_gbPfiMismatch.Text = protocolRes.GetString("Protocol.Common.Mismatch");
      m_gbReservedPtiFrames.Text = sonetSdhRes.GetString("SonetSdh.Gfp.ReservedPtiFrames");
      m_lblPfiMismatchCount.Text = protocolRes.GetString("Protocol.Statistics.Count");
      m_lblPfi.Text = sonetSdhRes.GetString("SonetSdh.Gfp.Oh.Pfi");
      m_lblReservedPtiFramesCount.Text = protocolRes.GetString("Protocol.Statistics.Count");
      m_lblReservedPtiFramesBytes.Text = protocolRes.GetString("Protocol.Common.Bytes");
      m_lblReservedPtiFramesFrames.Text = protocolRes.GetString("Protocol.Common.Frames");
      m_lblReservedPtiFramesRate.Text = protocolRes.GetString("Protocol.Common.Rate");
    }
  }
}
