/*
 * Displays transmit-side GFP channel counters on a page. Page_Load requests an instrument
 * interface at the page path with "Statistic" appended, subscribes to its change notification and
 * fills the text boxes once. Each later notification refills them. Dispose unsubscribes and
 * releases the interface, so the field set in Page_Load is shared by the load, refresh and
 * teardown paths.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Gfp Stats TX Page.
	/// </summary>
	public class PageGfpChannelStatsTx : PageGfpStatsBase
	{
		/// <summary>
		/// Assigned only in Page_Load, so it is null before load, and Dispose checks for that
		/// before unsubscribing and releasing.
		/// </summary>
		private InstrumentInterface m_GfpChannelStatisticTx;
		public PageGfpChannelStatsTx()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Forwards the owning folder and page position to the base page before building the
		/// controls.
		/// </summary>
		public PageGfpChannelStatsTx(TopFolder topFolderInstance, uint PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{
			InitializeComponent();
		}


		private System.ComponentModel.Container components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
				if (m_GfpChannelStatisticTx != null)
				{
					// Detaching the handler before Release stops notifications from reaching a
					// page that is being torn down.
					m_GfpChannelStatisticTx.NotifyObjectChanged -= new EventHandler(m_GfpChannelStatisticTx_NotifyObjectChanged);
					// Pairs with the InstrumentInterface.Request call in Page_Load.
					InstrumentInterface.Release(m_GfpChannelStatisticTx);
				}
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
			this.m_SepTitle.Name = "m_SepTitle";
			// 
			// PageGfpChannelStatsTx
			// 
			this.Name = "PageGfpChannelStatsTx";
			this.Size = new System.Drawing.Size(782, 249);
			this.ResumeLayout(false);

		}
		#endregion



		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);

			// The request path is PageInfo.PagePath followed directly by "Statistic", and the
			// instance is cast to Application8100 to reach the instrument.
			m_GfpChannelStatisticTx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, PageInfo.PagePath + "Statistic");
			m_GfpChannelStatisticTx.NotifyObjectChanged += new EventHandler(m_GfpChannelStatisticTx_NotifyObjectChanged);
			// Initial fill, so the boxes show values before the first change notification arrives.
			updatEGfpChannelStatisticTx((Interop.IGfpChannelStatisticTx)m_GfpChannelStatisticTx.InterfaceInstance);
            
		}


		private void setGfpChannelStatisticTx(Interop.IGfpChannelStatisticTx statsTx)
		{
            // Each counter fills two boxes: TotalCount formatted through CountFormatInfo with the
            // protocol translator, and LastSecondCount cast to long and formatted with
            // ExponentialFormatRxGfp.
            Interop.ICounter counter = statsTx.GetCounter(Interop.EGfpChannelCounterTypeTx.CDF);
            m_tbBytesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", counter.TotalCount);
            m_tbBytesCdfRate.Text = ((long)counter.LastSecondCount).ToString(StringManipulations.ExponentialFormatRxGfp);
            
            counter = statsTx.GetCounter(Interop.EGfpChannelCounterTypeTx.CMF);
            m_tbBytesCmfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", counter.TotalCount);
            m_tbBytesCmfRate.Text = ((long)counter.LastSecondCount).ToString(StringManipulations.ExponentialFormatRxGfp);

            counter = statsTx.GetCounter(Interop.EGfpChannelCounterTypeTx.FRAMES_CDF);
            m_tbFramesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", counter.TotalCount);
            m_tbFramesCdfRate.Text = ((long)counter.LastSecondCount).ToString(StringManipulations.ExponentialFormatRxGfp);
            
            counter = statsTx.GetCounter(Interop.EGfpChannelCounterTypeTx.FRAMES_CMF);
            m_tbFramesCmfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", counter.TotalCount);
            m_tbFramesCmfRate.Text = ((long)counter.LastSecondCount).ToString(StringManipulations.ExponentialFormatRxGfp);

            // The PAYLOAD_BYTES counter is shown in the boxes named PayloadBytesCdf.
            counter = statsTx.GetCounter(Interop.EGfpChannelCounterTypeTx.PAYLOAD_BYTES);
            m_tbPayloadBytesCdfCount.Text = string.Format(new CountFormatInfo(SuiBase.Instance.ProtocolTranslator), "{0}", counter.TotalCount);
            m_tbPayloadBytesCdfRate.Text = ((long)counter.LastSecondCount).ToString(StringManipulations.ExponentialFormatRxGfp);

			// Controls shared by the statistics pages are updated from the same statistics object
			// after the counters.
			setStatisticCommonControlsStates(statsTx);
		}

		private void updatEGfpChannelStatisticTx(Interop.IGfpChannelStatisticTx statsTx)
		{
			setGfpChannelStatisticTx(statsTx);
		}

		private void m_GfpChannelStatisticTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				// Skips refreshing a disposed page; a notification that arrives while the page is
				// disposing can still reach here.
				if (!this.IsDisposed)
				{
					updatEGfpChannelStatisticTx((Interop.IGfpChannelStatisticTx)m_GfpChannelStatisticTx.InterfaceInstance);
				}
			}
			catch (NullReferenceException)
			{
				// This will be a known race condition when closing down
			}
		}

	}
}
