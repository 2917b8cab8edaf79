using System.ComponentModel;
using System.Windows.Forms;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// This Class provides an UI to the Sui page spawned by the
	/// Monitor Statistic menu if the framing mode gfp is selected.
	/// The page shows two Group boxes with different statistics on it.
	/// No user interactions are provided on this Page.
	/// </summary>
	public class PageGfpStatsBase : PageBase8100
	{
		#region " controls and variables "
		
		/// <summary>Container for interface components.</summary>
		private System.ComponentModel.Container components = null;
		
		// SUI user interface controls
		protected SuiGroupBox8100 m_gbClientDataFrames;
		protected SuiGroupBox8100 m_gbClientManagementFrames;
		protected SuiLabel8100 m_lblBytes;
		protected SuiLabel8100 m_lblCountCdf;
		protected SuiLabel8100 m_lblCountCmf;
		protected SuiLabel8100 m_lblFrames;
		protected SuiLabel8100 m_lblPayloadBytes;
		protected SuiLabel8100 m_lblRateCdf;
		protected SuiLabel8100 m_lblRateCmf;
		protected SuiTextBox8100 m_tbBytesCdfCount;
		protected SuiTextBox8100 m_tbBytesCdfRate;
		protected SuiTextBox8100 m_tbBytesCmfCount;
		protected SuiTextBox8100 m_tbBytesCmfRate;
		protected SuiTextBox8100 m_tbFramesCdfCount;
		protected SuiTextBox8100 m_tbFramesCdfRate;
		protected SuiTextBox8100 m_tbFramesCmfCount;
		protected SuiTextBox8100 m_tbFramesCmfRate;
		protected SuiTextBox8100 m_tbPayloadBytesCdfRate;
		protected SuiTextBox8100 m_tbPayloadBytesCdfCount;
		#endregion
		
		/// <summary>
		/// Base consructor for a new Page
		/// </summary>
		public PageGfpStatsBase()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Base consructor for a new Page with parameterized location identifiers required by the choosen
		/// company specific framework architecture
		/// </summary>
		/// <param name="topFolderInstance">Instance of the user interface handler object
		/// that holds the general base window of the user interface. This object is the callback object for
		/// the page. It provides the page the correct base windows parameters and inserts the pages after
		/// initialization according the choosen page concept.</param>
		/// <param name="PagePosIndex">Tells in which position the page has to be inserted.</param>
		public PageGfpStatsBase(TopFolder topFolderInstance, uint PagePosIndex):base(topFolderInstance, PagePosIndex)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		
		/// <summary>
		/// Base method: Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region " code for developers "

		#region " Windows Form Designer generated code "
		/// <summary>
		/// Basic method for definition of the page visible components for both display sources:
		/// for VB3-Professional when embedded into VB3-Designer and for Visual Studio .NET Forms Designer
		/// 
		/// Do not edit! Wizard generated.
		/// </summary>
		private void InitializeComponent()
		{
			m_gbClientDataFrames = new SuiGroupBox8100();
			m_tbPayloadBytesCdfRate = new SuiTextBox8100();
			m_tbBytesCdfRate = new SuiTextBox8100();
			m_tbFramesCdfRate = new SuiTextBox8100();
			m_tbPayloadBytesCdfCount = new SuiTextBox8100();
			m_lblPayloadBytes = new SuiLabel8100();
			m_tbBytesCdfCount = new SuiTextBox8100();
			m_lblBytes = new SuiLabel8100();
			m_tbFramesCdfCount = new SuiTextBox8100();
			m_lblFrames = new SuiLabel8100();
			m_lblRateCdf = new SuiLabel8100();
			m_lblCountCdf = new SuiLabel8100();
			m_gbClientManagementFrames = new SuiGroupBox8100();
			m_lblCountCmf = new SuiLabel8100();
			m_tbBytesCmfRate = new SuiTextBox8100();
			m_tbBytesCmfCount = new SuiTextBox8100();
			m_tbFramesCmfRate = new SuiTextBox8100();
			m_lblRateCmf = new SuiLabel8100();
			m_tbFramesCmfCount = new SuiTextBox8100();
			m_gbClientDataFrames.SuspendLayout();
			m_gbClientManagementFrames.SuspendLayout();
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
			// m_gbClientDataFrames
			// 
			this.m_gbClientDataFrames.Controls.Add(this.m_tbPayloadBytesCdfRate);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbBytesCdfRate);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbFramesCdfRate);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbPayloadBytesCdfCount);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblPayloadBytes);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbBytesCdfCount);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblBytes);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbFramesCdfCount);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblFrames);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblRateCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblCountCdf);
			this.m_gbClientDataFrames.Location = new System.Drawing.Point(4, 20);
			this.m_gbClientDataFrames.Name = "m_gbClientDataFrames";
			this.m_gbClientDataFrames.Size = new System.Drawing.Size(300, 120);
			this.m_gbClientDataFrames.TabIndex = 1;
			this.m_gbClientDataFrames.TabStop = false;
			this.m_gbClientDataFrames.Text = "Client Data Frames";
			// 
			// m_tbPayloadBytesCdfRate
			// 
			this.m_tbPayloadBytesCdfRate.Location = new System.Drawing.Point(192, 88);
			this.m_tbPayloadBytesCdfRate.Name = "m_tbPayloadBytesCdfRate";
			this.m_tbPayloadBytesCdfRate.ReadOnly = true;
			this.m_tbPayloadBytesCdfRate.TabIndex = 5;
			this.m_tbPayloadBytesCdfRate.TabStop = false;
			this.m_tbPayloadBytesCdfRate.Text = "";
			// 
			// m_tbBytesCdfRate
			// 
			this.m_tbBytesCdfRate.Location = new System.Drawing.Point(192, 60);
			this.m_tbBytesCdfRate.Name = "m_tbBytesCdfRate";
			this.m_tbBytesCdfRate.ReadOnly = true;
			this.m_tbBytesCdfRate.TabIndex = 3;
			this.m_tbBytesCdfRate.TabStop = false;
			this.m_tbBytesCdfRate.Text = "";
			// 
			// m_tbFramesCdfRate
			// 
			this.m_tbFramesCdfRate.Location = new System.Drawing.Point(192, 32);
			this.m_tbFramesCdfRate.Name = "m_tbFramesCdfRate";
			this.m_tbFramesCdfRate.ReadOnly = true;
			this.m_tbFramesCdfRate.TabIndex = 1;
			this.m_tbFramesCdfRate.TabStop = false;
			this.m_tbFramesCdfRate.Text = "";
			// 
			// m_tbPayloadBytesCdfCount
			// 
			this.m_tbPayloadBytesCdfCount.Location = new System.Drawing.Point(84, 88);
			this.m_tbPayloadBytesCdfCount.Name = "m_tbPayloadBytesCdfCount";
			this.m_tbPayloadBytesCdfCount.ReadOnly = true;
			this.m_tbPayloadBytesCdfCount.TabIndex = 4;
			this.m_tbPayloadBytesCdfCount.TabStop = false;
			this.m_tbPayloadBytesCdfCount.Text = "";
			// 
			// m_lblPayloadBytes
			// 
			this.m_lblPayloadBytes.Location = new System.Drawing.Point(8, 92);
			this.m_lblPayloadBytes.Name = "m_lblPayloadBytes";
			this.m_lblPayloadBytes.Size = new System.Drawing.Size(75, 16);
			this.m_lblPayloadBytes.TabIndex = 10;
			this.m_lblPayloadBytes.Text = "Payload Bytes";
			// 
			// m_tbBytesCdfCount
			// 
			this.m_tbBytesCdfCount.Location = new System.Drawing.Point(84, 60);
			this.m_tbBytesCdfCount.Name = "m_tbBytesCdfCount";
			this.m_tbBytesCdfCount.ReadOnly = true;
			this.m_tbBytesCdfCount.TabIndex = 2;
			this.m_tbBytesCdfCount.TabStop = false;
			this.m_tbBytesCdfCount.Text = "";
			// 
			// m_lblBytes
			// 
			this.m_lblBytes.Location = new System.Drawing.Point(8, 64);
			this.m_lblBytes.Name = "m_lblBytes";
			this.m_lblBytes.Size = new System.Drawing.Size(75, 16);
			this.m_lblBytes.TabIndex = 9;
			this.m_lblBytes.Text = "Bytes";
			// 
			// m_tbFramesCdfCount
			// 
			this.m_tbFramesCdfCount.Location = new System.Drawing.Point(84, 32);
			this.m_tbFramesCdfCount.Name = "m_tbFramesCdfCount";
			this.m_tbFramesCdfCount.ReadOnly = true;
			this.m_tbFramesCdfCount.TabIndex = 0;
			this.m_tbFramesCdfCount.TabStop = false;
			this.m_tbFramesCdfCount.Text = "";
			// 
			// m_lblFrames
			// 
			this.m_lblFrames.Location = new System.Drawing.Point(8, 36);
			this.m_lblFrames.Name = "m_lblFrames";
			this.m_lblFrames.Size = new System.Drawing.Size(75, 16);
			this.m_lblFrames.TabIndex = 8;
			this.m_lblFrames.Text = "Frames";
			// 
			// m_lblRateCdf
			// 
			this.m_lblRateCdf.Location = new System.Drawing.Point(192, 16);
			this.m_lblRateCdf.Name = "m_lblRateCdf";
			this.m_lblRateCdf.Size = new System.Drawing.Size(100, 16);
			this.m_lblRateCdf.TabIndex = 7;
			this.m_lblRateCdf.Text = "Rate";
			// 
			// m_lblCountCdf
			// 
			this.m_lblCountCdf.Location = new System.Drawing.Point(84, 16);
			this.m_lblCountCdf.Name = "m_lblCountCdf";
			this.m_lblCountCdf.Size = new System.Drawing.Size(100, 16);
			this.m_lblCountCdf.TabIndex = 6;
			this.m_lblCountCdf.Text = "Count";
			// 
			// m_gbClientManagementFrames
			// 
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblCountCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbBytesCmfRate);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbBytesCmfCount);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbFramesCmfRate);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblRateCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbFramesCmfCount);
			this.m_gbClientManagementFrames.Location = new System.Drawing.Point(308, 20);
			this.m_gbClientManagementFrames.Name = "m_gbClientManagementFrames";
			this.m_gbClientManagementFrames.Size = new System.Drawing.Size(228, 92);
			this.m_gbClientManagementFrames.TabIndex = 2;
			this.m_gbClientManagementFrames.TabStop = false;
			this.m_gbClientManagementFrames.Text = "Client Management Frames";
			// 
			// m_lblCountCmf
			// 
			this.m_lblCountCmf.Location = new System.Drawing.Point(12, 16);
			this.m_lblCountCmf.Name = "m_lblCountCmf";
			this.m_lblCountCmf.Size = new System.Drawing.Size(100, 16);
			this.m_lblCountCmf.TabIndex = 4;
			this.m_lblCountCmf.Text = "Count";
			// 
			// m_tbBytesCmfRate
			// 
			this.m_tbBytesCmfRate.Location = new System.Drawing.Point(120, 60);
			this.m_tbBytesCmfRate.Name = "m_tbBytesCmfRate";
			this.m_tbBytesCmfRate.ReadOnly = true;
			this.m_tbBytesCmfRate.TabIndex = 3;
			this.m_tbBytesCmfRate.TabStop = false;
			this.m_tbBytesCmfRate.Text = "";
			// 
			// m_tbBytesCmfCount
			// 
			this.m_tbBytesCmfCount.Location = new System.Drawing.Point(12, 60);
			this.m_tbBytesCmfCount.Name = "m_tbBytesCmfCount";
			this.m_tbBytesCmfCount.ReadOnly = true;
			this.m_tbBytesCmfCount.TabIndex = 2;
			this.m_tbBytesCmfCount.TabStop = false;
			this.m_tbBytesCmfCount.Text = "";
			// 
			// m_tbFramesCmfRate
			// 
			this.m_tbFramesCmfRate.Location = new System.Drawing.Point(120, 32);
			this.m_tbFramesCmfRate.Name = "m_tbFramesCmfRate";
			this.m_tbFramesCmfRate.ReadOnly = true;
			this.m_tbFramesCmfRate.TabIndex = 1;
			this.m_tbFramesCmfRate.TabStop = false;
			this.m_tbFramesCmfRate.Text = "";
			// 
			// m_lblRateCmf
			// 
			this.m_lblRateCmf.Location = new System.Drawing.Point(120, 16);
			this.m_lblRateCmf.Name = "m_lblRateCmf";
			this.m_lblRateCmf.Size = new System.Drawing.Size(100, 16);
			this.m_lblRateCmf.TabIndex = 5;
			this.m_lblRateCmf.Text = "Rate";
			// 
			// m_tbFramesCmfCount
			// 
			this.m_tbFramesCmfCount.Location = new System.Drawing.Point(12, 32);
			this.m_tbFramesCmfCount.Name = "m_tbFramesCmfCount";
			this.m_tbFramesCmfCount.ReadOnly = true;
			this.m_tbFramesCmfCount.TabIndex = 0;
			this.m_tbFramesCmfCount.TabStop = false;
			this.m_tbFramesCmfCount.Text = "";
			// 
			// PageGfpStatsBase
			// 
			this.Controls.Add(this.m_gbClientDataFrames);
			this.Controls.Add(this.m_gbClientManagementFrames);
			this.Name = "PageGfpStatsBase";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_gbClientManagementFrames, 0);
			this.Controls.SetChildIndex(this.m_gbClientDataFrames, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			m_gbClientDataFrames.ResumeLayout(false);
			m_gbClientManagementFrames.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region " code for using the protocol builder"
		
		/// <summary>
		/// Method for setting the state (enabled, disabled or hidden) of the different controls
		/// according to actual states of the protocol elements shown by the controls, calls a
		/// standard method to do so.
		/// </summary>
		protected void setStatisticCommonControlsStates(IBaseObject baseObject)
		{
			setControlsStates(baseObject.GetMemberState("CounterClientDataByte"),m_tbBytesCdfRate, 
				m_tbBytesCdfCount);
			setControlsStates(baseObject.GetMemberState("CounterClientMgtByte"),m_tbBytesCmfRate, 
				m_tbBytesCmfCount);
			setControlsStates(baseObject.GetMemberState("CounterClientDataFrame"),m_tbFramesCdfCount, 
				m_tbFramesCdfRate);
			setControlsStates(baseObject.GetMemberState("CounterClientMgtFrame"),m_tbFramesCmfCount, 
				m_tbFramesCmfRate);
			setControlsStates(baseObject.GetMemberState("CounterDataByte"),m_tbPayloadBytesCdfRate, 
				m_tbPayloadBytesCdfCount);
		}
		#endregion

		#region " code for using the Globalization "

		/// <summary>
		/// This method is called to localize all strings on the page (property Text and
		/// Title)
		/// </summary>
		/// <remarks>
		/// If this method is not used correctly there could be several effects: You may see
		/// little square characters instead of the initial or localized strings or the translator
		/// may output warning messages to System.Diagnostics.Trace in the Debug output window of
		/// Visual Studio instead of a corresponding string translation. The hex codes of the unknown
		/// string characters are outputed to System.Diagnostics.Debug. The previous tracing of the
		/// string use (Mark Method) is silently ignored. 
		/// </remarks>
		public override void LoadStrings()
		{
			// Calling StringTranslator from Sonet/SDH Common DLL Cass
			m_gbClientDataFrames.Text = ((Application8100)(object)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.ClientDataFrames");
			// Calling StringTranslator from Sonet/SDH Common DLL Cass
			m_gbClientManagementFrames.Text =
				((Application8100)(object)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.ClientManagementFrames");
			// Calling StringTranslator from generic Protocol Common DLL Cass
			m_lblBytes.Text =	SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Bytes");
			// Calling StringTranslator from generic Protocol Common DLL Cass
			m_lblCountCdf.Text =	SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
			// Calling StringTranslator from generic Protocol Common DLL Cass
			m_lblCountCmf.Text =	SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Statistics.Count");
			// Calling StringTranslator from generic Protocol Common DLL Cass
			m_lblFrames.Text =	SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Frames");
			// Calling StringTranslator from Sonet/SDH Common DLL Cass
			m_lblPayloadBytes.Text =		
				((Application8100)(object)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Statistics.PayloadBytes");
			// Calling StringTranslator from generic Protocol Common DLL Cass
			m_lblRateCdf.Text =	SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
			// Calling StringTranslator from generic Protocol Common DLL Cass
			m_lblRateCmf.Text =	SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Common.Rate");
		}
		#endregion

		#endregion
	}
}
