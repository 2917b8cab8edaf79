/*
 * Shows transmit-side GFP frame statistics on a page built on PageGfpStatsBase. Page_Load requests
 * an instrument object at the page path plus "Statistic", subscribes to its change event, and
 * fills every text box once. Each later change notification refills them through
 * updateGfpStatisticTx. Totals are formatted with CountFormatInfo, last-second rates in
 * exponential form, and ratios as percentages. Dispose detaches the handler and releases the
 * object if one was requested.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{	
	public class PageGfpFrameStatsTx : PageGfpStatsBase
	{
		#region IMPLEMENTATION

		private SuiGroupBox8100 m_gbControlFrames;
		protected SuiLabel8100 m_lblControlFramesIdle;
		private SuiLabel8100 m_lblControlFramesCount;
		protected SuiGroupBox8100 m_gbTotalFrames;
		protected SuiLabel8100 m_lblMappingEfficiency;
        protected SuiLabel8100 m_lblBandwidthUsage;
		protected SuiLabel8100 m_lblTotalFramesRate;
		protected SuiLabel8100 m_lblTotalFramesCount;
		private SuiGroupBox8100 m_gbTransportLayer;
		private SuiTextBox8100 m_tbMappingEfficiency;
		private SuiTextBox8100 m_tbBandwidthUsage;
		private SuiTextBox8100 m_tbTotalFramesRateFrames;
		private SuiTextBox8100 m_tbTotalFramesCountBytes;
		private SuiTextBox8100 m_tbTotalFramesRateBytes;
		private SuiTextBox8100 m_tbTotalFramesCountFrames;
		private SuiTextBox8100 m_tbControlFramesCount;
		/// <summary>
		/// Instrument handle for the statistics object. It stays null until Page_Load runs, which
		/// is why Dispose checks it.
		/// </summary>
		private Instrument8100.InstrumentInterface m_gfpStatisticTx;

		private System.ComponentModel.Container components = null;

		public PageGfpFrameStatsTx()
		{
			InitializeComponent();			
		}

		/// <summary>
		/// The base constructor runs before InitializeComponent, so the inherited controls that
		/// InitializeComponent names and reorders already exist when it runs.
		/// </summary>
		public PageGfpFrameStatsTx(TopFolder topFolderInstance, uint PagePosIndex) 
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if (disposing) 
			{
				if (components != null) 
				{
					components.Dispose();
				}

				if (m_gfpStatisticTx != null)
				{
					// The handler is detached before Release so that no further notification
					// refreshes controls that are being disposed.
					m_gfpStatisticTx.NotifyObjectChanged -= new EventHandler(m_gfpStatisticTx_NotifyObjectChanged);
				
					InstrumentInterface.Release(m_gfpStatisticTx);
				}
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the three page-specific group boxes and sets names on inherited controls. Every
		/// SetChildIndex(x, 0) moves x to the front, so m_gbControlFrames, placed last, ends up
		/// frontmost. All value boxes are read-only and skip the tab order.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_gbTotalFrames = new SuiGroupBox8100();
			this.m_tbTotalFramesRateBytes = new SuiTextBox8100();
			this.m_tbTotalFramesCountBytes = new SuiTextBox8100();
			this.m_tbTotalFramesRateFrames = new SuiTextBox8100();
			this.m_lblTotalFramesCount = new SuiLabel8100();
			this.m_lblTotalFramesRate = new SuiLabel8100();
			this.m_tbTotalFramesCountFrames = new SuiTextBox8100();
			this.m_gbTransportLayer = new SuiGroupBox8100();
			this.m_tbMappingEfficiency = new SuiTextBox8100();
			this.m_lblMappingEfficiency = new SuiLabel8100();
            this.m_tbBandwidthUsage = new SuiTextBox8100();
            this.m_lblBandwidthUsage = new SuiLabel8100();
			this.m_gbControlFrames = new SuiGroupBox8100();
			this.m_tbControlFramesCount = new SuiTextBox8100();
			this.m_lblControlFramesCount = new SuiLabel8100();
			this.m_lblControlFramesIdle = new SuiLabel8100();			
			this.m_gbClientDataFrames.SuspendLayout();
			this.m_gbClientManagementFrames.SuspendLayout();
			this.m_gbTotalFrames.SuspendLayout();
			this.m_gbTransportLayer.SuspendLayout();
			this.m_gbControlFrames.SuspendLayout();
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
			// m_gbTotalFrames
			// 
			this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesRateBytes);
			this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesCountBytes);
			this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesRateFrames);
			this.m_gbTotalFrames.Controls.Add(this.m_lblTotalFramesCount);
			this.m_gbTotalFrames.Controls.Add(this.m_lblTotalFramesRate);
			this.m_gbTotalFrames.Controls.Add(this.m_tbTotalFramesCountFrames);
			this.m_gbTotalFrames.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_gbTotalFrames.Location = new System.Drawing.Point(540, 20);
			this.m_gbTotalFrames.Name = "m_gbTotalFrames";
			this.m_gbTotalFrames.Size = new System.Drawing.Size(228, 92);
			this.m_gbTotalFrames.TabIndex = 3;
			this.m_gbTotalFrames.TabStop = false;
			this.m_gbTotalFrames.Text = "Total Frames";
			// 
			// m_tbTotalFramesRateBytes
			// 
			this.m_tbTotalFramesRateBytes.Location = new System.Drawing.Point(120, 60);
			this.m_tbTotalFramesRateBytes.Name = "m_tbTotalFramesRateBytes";
			this.m_tbTotalFramesRateBytes.ReadOnly = true;
			this.m_tbTotalFramesRateBytes.TabIndex = 3;
			this.m_tbTotalFramesRateBytes.TabStop = false;
			this.m_tbTotalFramesRateBytes.Text = "";
			// 
			// m_tbTotalFramesCountBytes
			// 
			this.m_tbTotalFramesCountBytes.Location = new System.Drawing.Point(12, 60);
			this.m_tbTotalFramesCountBytes.Name = "m_tbTotalFramesCountBytes";
			this.m_tbTotalFramesCountBytes.ReadOnly = true;
			this.m_tbTotalFramesCountBytes.TabIndex = 2;
			this.m_tbTotalFramesCountBytes.TabStop = false;
			this.m_tbTotalFramesCountBytes.Text = "";
			// 
			// m_tbTotalFramesRateFrames
			// 
			this.m_tbTotalFramesRateFrames.Location = new System.Drawing.Point(120, 32);
			this.m_tbTotalFramesRateFrames.Name = "m_tbTotalFramesRateFrames";
			this.m_tbTotalFramesRateFrames.ReadOnly = true;
			this.m_tbTotalFramesRateFrames.TabIndex = 1;
			this.m_tbTotalFramesRateFrames.TabStop = false;
			this.m_tbTotalFramesRateFrames.Text = "";
			// 
			// m_lblTotalFramesCount
			// 
			this.m_lblTotalFramesCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblTotalFramesCount.Location = new System.Drawing.Point(12, 16);
			this.m_lblTotalFramesCount.Name = "m_lblTotalFramesCount";
			this.m_lblTotalFramesCount.Size = new System.Drawing.Size(100, 16);
			this.m_lblTotalFramesCount.TabIndex = 30;
			this.m_lblTotalFramesCount.Text = "Count";
			// 
			// m_lblTotalFramesRate
			// 
			this.m_lblTotalFramesRate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_lblTotalFramesRate.Location = new System.Drawing.Point(120, 16);
			this.m_lblTotalFramesRate.Name = "m_lblTotalFramesRate";
			this.m_lblTotalFramesRate.Size = new System.Drawing.Size(100, 16);
			this.m_lblTotalFramesRate.TabIndex = 22;
			this.m_lblTotalFramesRate.Text = "Rate";
			// 
			// m_tbTotalFramesCountFrames
			// 
			this.m_tbTotalFramesCountFrames.Location = new System.Drawing.Point(12, 32);
			this.m_tbTotalFramesCountFrames.Name = "m_tbTotalFramesCountFrames";
			this.m_tbTotalFramesCountFrames.ReadOnly = true;
			this.m_tbTotalFramesCountFrames.TabIndex = 0;
			this.m_tbTotalFramesCountFrames.TabStop = false;
			this.m_tbTotalFramesCountFrames.Text = "";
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
			this.m_gbTransportLayer.TabIndex = 5;
			this.m_gbTransportLayer.TabStop = false;
			this.m_gbTransportLayer.Text = "Transport Layer";
			// 
			// m_tbMappingEfficiency
			// 
			this.m_tbMappingEfficiency.Location = new System.Drawing.Point(12, 80);
			this.m_tbMappingEfficiency.Name = "m_tbMappingEfficiency";
			this.m_tbMappingEfficiency.ReadOnly = true;
			this.m_tbMappingEfficiency.TabIndex = 1;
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

            this.m_tbBandwidthUsage.Location = new System.Drawing.Point(12, 36);
            this.m_tbBandwidthUsage.Name = "m_tbBandwidthUsage";
            this.m_tbBandwidthUsage.ReadOnly = true;
            this.m_tbBandwidthUsage.TabIndex = 0;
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
			this.m_gbControlFrames.Controls.Add(this.m_tbControlFramesCount);
			this.m_gbControlFrames.Controls.Add(this.m_lblControlFramesCount);
			this.m_gbControlFrames.Controls.Add(this.m_lblControlFramesIdle);
			this.m_gbControlFrames.Location = new System.Drawing.Point(4, 144);
			this.m_gbControlFrames.Name = "m_gbControlFrames";
			this.m_gbControlFrames.Size = new System.Drawing.Size(192, 64);
			this.m_gbControlFrames.TabIndex = 4;
			this.m_gbControlFrames.TabStop = false;
			this.m_gbControlFrames.Text = " Control Frames";
			// 
			// m_tbControlFramesCount
			// 
			this.m_tbControlFramesCount.Location = new System.Drawing.Point(84, 32);
			this.m_tbControlFramesCount.Name = "m_tbControlFramesCount";
			this.m_tbControlFramesCount.ReadOnly = true;
			this.m_tbControlFramesCount.TabIndex = 0;
			this.m_tbControlFramesCount.TabStop = false;
			this.m_tbControlFramesCount.Text = "0";
			// 
			// m_lblControlFramesCount
			// 
			this.m_lblControlFramesCount.Location = new System.Drawing.Point(84, 16);
			this.m_lblControlFramesCount.Name = "m_lblControlFramesCount";
			this.m_lblControlFramesCount.Size = new System.Drawing.Size(100, 16);
			this.m_lblControlFramesCount.TabIndex = 46;
			this.m_lblControlFramesCount.Text = "Count";
			// 
			// m_lblControlFramesIdle
			// 
			this.m_lblControlFramesIdle.Location = new System.Drawing.Point(16, 36);
			this.m_lblControlFramesIdle.Name = "m_lblControlFramesIdle";
			this.m_lblControlFramesIdle.Size = new System.Drawing.Size(68, 16);
			this.m_lblControlFramesIdle.TabIndex = 38;
			this.m_lblControlFramesIdle.Text = "Idle ";
			// 
			// PageGfpFrameStatsTx
			// 
			this.Controls.Add(this.m_gbControlFrames);
			this.Controls.Add(this.m_gbTransportLayer);
			this.Controls.Add(this.m_gbTotalFrames);			
			this.Name = "PageGfpFrameStatsTx";
			this.Controls.SetChildIndex(this.m_gbTotalFrames, 0);
			this.Controls.SetChildIndex(this.m_gbClientManagementFrames, 0);
			this.Controls.SetChildIndex(this.m_gbClientDataFrames, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.Controls.SetChildIndex(this.m_gbTransportLayer, 0);
			this.Controls.SetChildIndex(this.m_gbControlFrames, 0);			
			this.m_gbClientDataFrames.ResumeLayout(false);
			this.m_gbClientManagementFrames.ResumeLayout(false);
			this.m_gbTotalFrames.ResumeLayout(false);
			this.m_gbTransportLayer.ResumeLayout(false);
			this.m_gbControlFrames.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		protected override void Page_Load(object sender, EventArgs e)
		{
			// The base load runs first, and the object is requested only after it.
			base.Page_Load(sender, e);

			// The path is plain concatenation with no separator added: "Statistic" is appended
			// directly to PageInfo.PagePath.
			m_gfpStatisticTx = InstrumentInterface.Request(((Application8100) Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
			m_gfpStatisticTx.NotifyObjectChanged += new EventHandler(m_gfpStatisticTx_NotifyObjectChanged);
			// An initial fill shows current values at once instead of waiting for the first change
			// notification.
			updateGfpStatisticTx((IGfpStatisticTx)m_gfpStatisticTx.InterfaceInstance);			
		}

		/// <summary>
		/// Writes five counter rows into inherited boxes as a count and rate pair, then applies the
		/// shared control states. Next come the two percentages and the control and total rows,
		/// each followed by setControlsStates with the member state fetched by name.
		/// </summary>
		private void setGfpStatisticTx(IGfpStatisticTx statsTx)
		{
            ICounter countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_DATA_BYTES);
            // A new CountFormatInfo is built for each total. Rates use ToString with the
            // exponential format instead.
            m_tbBytesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbBytesCdfRate.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_MNGMNT_BYTES);
            m_tbBytesCmfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbBytesCmfRate.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_DATA_FRAMES);
            m_tbFramesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbFramesCdfRate.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_MNGMNT_FRAMES);
            m_tbFramesCmfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbFramesCmfRate.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_PAYLOAD_BYTES);
            m_tbPayloadBytesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbPayloadBytesCdfRate.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);

            // Called only after the five inherited rows are filled, and before the page-specific
            // values.
            setStatisticCommonControlsStates(statsTx);

			m_tbBandwidthUsage.Text = statsTx.BandwidthUsage.ToString(StringManipulations.PercentageFormat);
			// Member states are looked up by string, so these names must match the statistics
			// object's member names exactly.
			EObjectState bandwidthUsageState = statsTx.GetMemberState("BandwidthUsage");
			setControlsStates(bandwidthUsageState, m_lblBandwidthUsage, m_tbBandwidthUsage);

			m_tbMappingEfficiency.Text = statsTx.MappingEfficiency.ToString(StringManipulations.PercentageFormat);
			EObjectState mappingEfficiencyState = statsTx.GetMemberState("MappingEfficiency");
			setControlsStates(mappingEfficiencyState, m_lblMappingEfficiency, m_tbMappingEfficiency);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_CONTROL_FRAMES);
			// Control frames show only a total. No last-second rate is displayed for them.
			m_tbControlFramesCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
			// This state, fetched under "CounterIdleFrame", drives both the Idle label and the
			// control frames count box.
			EObjectState idleState = statsTx.GetMemberState("CounterIdleFrame");
			setControlsStates(idleState, m_lblControlFramesIdle, m_tbControlFramesCount);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_TOTAL_BYTE);
            m_tbTotalFramesCountBytes.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbTotalFramesRateBytes.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);
            EObjectState totalBytesState = statsTx.GetMemberState("CounterTotalByte");
            // Unlike the percentage rows, the two total rows pass both text boxes to
            // setControlsStates rather than a label and a box.
            setControlsStates(totalBytesState, m_tbTotalFramesCountBytes, m_tbTotalFramesRateBytes);

            countersTx = statsTx.GetCounter(EGfpCounterTypeTx.E_GFP_COUNTER_TYPE_TX_TOTAL_FRAMES);
            m_tbTotalFramesCountFrames.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", countersTx.TotalCount);
            m_tbTotalFramesRateFrames.Text = countersTx.LastSecondCount.ToString(StringManipulations.ExponentialFormatRxGfp);

            EObjectState totalFramesState = statsTx.GetMemberState("CounterTotalFrame");
			setControlsStates(totalFramesState, m_tbTotalFramesCountFrames, m_tbTotalFramesRateFrames);

		}

		/// <summary>
		/// Single refresh entry point, shared by Page_Load and the change handler.
		/// </summary>
		private void updateGfpStatisticTx(IGfpStatisticTx statsTx)
		{
			setGfpStatisticTx(statsTx);
		}

		/// <summary>
		/// Refreshes the page when the instrument object changes. The IsDisposed check skips
		/// refreshes after disposal. A NullReferenceException thrown anywhere in the refresh is
		/// swallowed, so the previous values stay on screen.
		/// </summary>
		private void m_gfpStatisticTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
					updateGfpStatisticTx((IGfpStatisticTx)m_gfpStatisticTx.InterfaceInstance);
			}
			catch (NullReferenceException){}
		}

		/// <summary>
		/// Runs the base strings first, then overwrites the designer's English defaults.
		/// GFP-specific texts come from SonetSdhTranslator and generic ones from
		/// ProtocolTranslator. Both Count labels use the same key.
		/// </summary>
		public override void LoadStrings()
		{
			base.LoadStrings();

			m_gbControlFrames.Text = ((Application8100) Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.ControlFrames");
			m_gbTotalFrames.Text = ((Application8100) Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.TotalFrames");

			m_gbTransportLayer.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.TransportLayer");
			m_lblBandwidthUsage.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.BandwidthUsageRatio");
			m_lblMappingEfficiency.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.MappingEfficiencyRatio");

			m_lblControlFramesCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
			m_lblControlFramesIdle.Text = ((Application8100) Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Frames.IdleFrames");

			m_lblTotalFramesCount.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
			m_lblTotalFramesRate.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");


		}
        #endregion
	}
}
