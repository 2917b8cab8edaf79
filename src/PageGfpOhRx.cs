/*
 * Shows received GFP overhead statistics on a read-only page with three rows of fields, one each
 * for client data frames, client management frames and reserved PTI frames. Page_Load requests one
 * instrument interface per frame kind by appending an OhStatistic selector with frame 'data',
 * 'mgt' or 'reserved' to the page path. It subscribes to each interface's change event and fills
 * all three rows once. After that, each change event refreshes only its own row through an update
 * method that forwards to the matching set method, which formats every field and passes its member
 * state to the field's text box and label. Dispose unsubscribes and releases the three interfaces,
 * and LoadStrings replaces the designer captions with translated text.
 */
using System;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// This class contents the PageGfpOhRx definition.
	/// </summary>
	public class PageGfpOhRx : PageBase8100, Ralsanex.Protocol.Design.Sui.IMultiLanguage
	{
		/// <summary>
		/// Separator drawn above the extension-header columns (CID, Spare, eHEC); its caption is
		/// replaced in LoadStrings.
		/// </summary>
		private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepExtensionHeader;
		/// <summary>
		/// Separator drawn above the core-header columns (PLI, cHEC); its caption is replaced in
		/// LoadStrings.
		/// </summary>
		private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepCoreHeader;
		/// <summary>
		/// Designer component container; Dispose disposes it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Caption labels, one per overhead field and row; the suffix Cdf, Cmf or Rpf names the row
		/// (data, management, reserved PTI). The three labels of a field receive the same
		/// translated string in LoadStrings.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblChecCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblChecCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblChecRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblCidCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblCidCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblCidRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblEhecCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblEhecCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblEhecRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblExiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblExiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblExiRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPfiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPfiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPfiRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPliCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPliCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPliRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPtiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPtiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblPtiRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblSpareCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblSpareCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblSpareRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblThecCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblThecCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblThecRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblUpiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblUpiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100 m_lblUpiRpf;
		/// <summary>
		/// Input-style text boxes are used only for the CID, Spare and UPI fields; each set method
		/// assigns them the Binary4x2 mask before converting a value into them.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbCidCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbCidRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbCidCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbSpareCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbSpareRpf;
		/// <summary>
		/// Plain text boxes for the remaining fields (cHEC, eHEC, EXI, PFI, PLI, PTI, tHEC);
		/// InitializeComponent makes each one read-only and removes it from the tab order.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbChecCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbChecCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbChecRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbEhecCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbEhecCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbEhecRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbExiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbExiRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPfiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPfiRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPliCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPliCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPliRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPtiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPtiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPtiRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbSpareCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbThecCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbThecCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbThecRpf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbUpiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbUpiCmf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100 m_tbUpiRpf;
		/// <summary>
		/// Group boxes for the management row and the reserved PTI row; their captions come from
		/// InitializeComponent and are not changed in LoadStrings.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100 m_gbClientManagementFrames;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100 m_gbReservedPtiFrames;
		private Ralsanex.Kernos.UI.Controls.Win.XSeparator m_sepTypeHeader;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbPfiCdf;
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100 m_tbExiCdf;
		// Privates members
		private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_gfpOhStatisticRxData;
		/// <summary>
		/// Instrument interface for management-frame statistics, requested in Page_Load with frame
		/// 'mgt'; it stays null until then, which is why Dispose tests it.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_gfpOhStatisticRxMgnt;
		/// <summary>
		/// Group box holding the client data frame row, placed at the top of the three rows.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100 m_gbClientDataFrames;
		/// <summary>
		/// Instrument interface for reserved-PTI-frame statistics, requested in Page_Load with
		/// frame 'reserved'; like the other two, it is null before Page_Load.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface m_gfpOhStatisticRxReserved;
		
		/// <summary>
		/// Initialize a new instance of PageGfpOhRx.
		/// </summary>
		public PageGfpOhRx()
		{
			// Parameterless constructor: builds the controls only, without passing a top folder or
			// page index to PageBase8100.
			InitializeComponent();
		}

        /// <summary>
        /// Create a new instance of PageGfpOhRx.
        /// </summary>
        /// <param name="topFolderInstance">The top folder.</param>
        /// <param name="PagePosIndex">The Page Position Index.</param>
        public PageGfpOhRx(Ralsanex.Protocol.Design.Sui.TopFolder topFolderInstance, uint PagePosIndex)
                : base(topFolderInstance, PagePosIndex)
        {
            // The base constructor has already received the top folder and page position before
            // the controls are built here; the instrument interfaces are not requested until
            // Page_Load.
            InitializeComponent();
        }
		
		/// <summary>
		/// Release the resources.
		/// </summary>
		/// <param name="disposing">True if resources should be disposed.</param>
		protected override void Dispose( bool disposing )
		{
			// The three instrument fields are set only in Page_Load, so each one is checked for
			// null before it is unsubscribed or released.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}

				// All three handlers are removed before any interface is released, so no change
				// event reaches this page through them once release starts.
				if (m_gfpOhStatisticRxData != null)
					m_gfpOhStatisticRxData.NotifyObjectChanged -= new EventHandler(m_gfpOhStatisticRxData_NotifyObjectChanged);
				if (m_gfpOhStatisticRxMgnt != null)
					m_gfpOhStatisticRxMgnt.NotifyObjectChanged -= new EventHandler(m_gfpOhStatisticRxMgnt_NotifyObjectChanged);
				if (m_gfpOhStatisticRxReserved != null)
					m_gfpOhStatisticRxReserved.NotifyObjectChanged -= new EventHandler(m_gfpOhStatisticRxReserved_NotifyObjectChanged);

				// Each interface is handed back through the static Release, the counterpart of the
				// Request calls in Page_Load.
				if (m_gfpOhStatisticRxData != null)
					Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Release(m_gfpOhStatisticRxData);
				if (m_gfpOhStatisticRxMgnt != null)
					Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Release(m_gfpOhStatisticRxMgnt);
				if (m_gfpOhStatisticRxReserved != null)
					Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Release(m_gfpOhStatisticRxReserved);
			}
			// The base class is disposed whether or not disposing is true; only the managed
			// cleanup above depends on it.
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_sepCoreHeader = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_sepExtensionHeader = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_lblChecCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblChecCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblChecRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblCidCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblCidCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblCidRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblEhecCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblEhecCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblEhecRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblExiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblExiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblExiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPfiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPfiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPfiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPliCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPliCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPliRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPtiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPtiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblPtiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSpareCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSpareCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblSpareRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblThecCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblThecCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblThecRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblUpiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblUpiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_lblUpiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLabel8100();
			this.m_tbChecCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbChecCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbChecRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbCidCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbCidRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbEhecCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbEhecCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbEhecRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbExiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbExiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPfiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPfiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPliCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPliCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPliRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPtiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPtiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbPtiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbSpareCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbSpareRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbThecCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbThecCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbThecRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbUpiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbUpiCmf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbUpiRpf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_gbClientDataFrames = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_tbSpareCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbCidCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiInputTextBox8100();
			this.m_tbPfiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_tbExiCdf = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiTextBox8100();
			this.m_gbClientManagementFrames = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_gbReservedPtiFrames = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiGroupBox8100();
			this.m_sepTypeHeader = new Ralsanex.Kernos.UI.Controls.Win.XSeparator();
			this.m_gbClientDataFrames.SuspendLayout();
			this.m_gbClientManagementFrames.SuspendLayout();
			this.m_gbReservedPtiFrames.SuspendLayout();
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
			// m_sepCoreHeader
			// 
			this.m_sepCoreHeader.Location = new System.Drawing.Point(8, 24);
			this.m_sepCoreHeader.Name = "m_sepCoreHeader";
			this.m_sepCoreHeader.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepCoreHeader.Size = new System.Drawing.Size(120, 16);
			this.m_sepCoreHeader.TabIndex = 4;
			this.m_sepCoreHeader.Text = "Core Header";
			// 
			// m_sepExtensionHeader
			// 
			this.m_sepExtensionHeader.Location = new System.Drawing.Point(426, 24);
			this.m_sepExtensionHeader.Name = "m_sepExtensionHeader";
			this.m_sepExtensionHeader.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepExtensionHeader.Size = new System.Drawing.Size(224, 16);
			this.m_sepExtensionHeader.TabIndex = 6;
			this.m_sepExtensionHeader.Text = "Extension Header";
			// 
			// m_lblChecCdf
			// 
			this.m_lblChecCdf.Location = new System.Drawing.Point(64, 12);
			this.m_lblChecCdf.Name = "m_lblChecCdf";
			this.m_lblChecCdf.Size = new System.Drawing.Size(56, 16);
			this.m_lblChecCdf.TabIndex = 26;
			this.m_lblChecCdf.Text = "cHEC";
			// 
			// m_lblChecCmf
			// 
			this.m_lblChecCmf.Location = new System.Drawing.Point(64, 12);
			this.m_lblChecCmf.Name = "m_lblChecCmf";
			this.m_lblChecCmf.Size = new System.Drawing.Size(56, 16);
			this.m_lblChecCmf.TabIndex = 46;
			this.m_lblChecCmf.Text = "cHEC";
			// 
			// m_lblChecRpf
			// 
			this.m_lblChecRpf.Location = new System.Drawing.Point(64, 12);
			this.m_lblChecRpf.Name = "m_lblChecRpf";
			this.m_lblChecRpf.Size = new System.Drawing.Size(56, 16);
			this.m_lblChecRpf.TabIndex = 66;
			this.m_lblChecRpf.Text = "cHEC";
			// 
			// m_lblCidCdf
			// 
			this.m_lblCidCdf.Location = new System.Drawing.Point(418, 12);
			this.m_lblCidCdf.Name = "m_lblCidCdf";
			this.m_lblCidCdf.Size = new System.Drawing.Size(48, 16);
			this.m_lblCidCdf.TabIndex = 23;
			this.m_lblCidCdf.Text = "CID";
			// 
			// m_lblCidCmf
			// 
			this.m_lblCidCmf.Location = new System.Drawing.Point(418, 12);
			this.m_lblCidCmf.Name = "m_lblCidCmf";
			this.m_lblCidCmf.Size = new System.Drawing.Size(48, 16);
			this.m_lblCidCmf.TabIndex = 43;
			this.m_lblCidCmf.Text = "CID";
			// 
			// m_lblCidRpf
			// 
			this.m_lblCidRpf.Location = new System.Drawing.Point(418, 12);
			this.m_lblCidRpf.Name = "m_lblCidRpf";
			this.m_lblCidRpf.Size = new System.Drawing.Size(48, 16);
			this.m_lblCidRpf.TabIndex = 63;
			this.m_lblCidRpf.Text = "CID";
			// 
			// m_lblEhecCdf
			// 
			this.m_lblEhecCdf.Location = new System.Drawing.Point(586, 12);
			this.m_lblEhecCdf.Name = "m_lblEhecCdf";
			this.m_lblEhecCdf.Size = new System.Drawing.Size(56, 16);
			this.m_lblEhecCdf.TabIndex = 25;
			this.m_lblEhecCdf.Text = "eHEC";
			// 
			// m_lblEhecCmf
			// 
			this.m_lblEhecCmf.Location = new System.Drawing.Point(580, 12);
			this.m_lblEhecCmf.Name = "m_lblEhecCmf";
			this.m_lblEhecCmf.Size = new System.Drawing.Size(56, 16);
			this.m_lblEhecCmf.TabIndex = 45;
			this.m_lblEhecCmf.Text = "eHEC";
			// 
			// m_lblEhecRpf
			// 
			this.m_lblEhecRpf.Location = new System.Drawing.Point(586, 12);
			this.m_lblEhecRpf.Name = "m_lblEhecRpf";
			this.m_lblEhecRpf.Size = new System.Drawing.Size(56, 16);
			this.m_lblEhecRpf.TabIndex = 65;
			this.m_lblEhecRpf.Text = "eHEC";
			// 
			// m_lblExiCdf
			// 
			this.m_lblExiCdf.Location = new System.Drawing.Point(216, 12);
			this.m_lblExiCdf.Name = "m_lblExiCdf";
			this.m_lblExiCdf.Size = new System.Drawing.Size(32, 16);
			this.m_lblExiCdf.TabIndex = 10;
			this.m_lblExiCdf.Text = "EXI";
			// 
			// m_lblExiCmf
			// 
			this.m_lblExiCmf.Location = new System.Drawing.Point(216, 12);
			this.m_lblExiCmf.Name = "m_lblExiCmf";
			this.m_lblExiCmf.Size = new System.Drawing.Size(32, 16);
			this.m_lblExiCmf.TabIndex = 40;
			this.m_lblExiCmf.Text = "EXI";
			// 
			// m_lblExiRpf
			// 
			this.m_lblExiRpf.Location = new System.Drawing.Point(216, 12);
			this.m_lblExiRpf.Name = "m_lblExiRpf";
			this.m_lblExiRpf.Size = new System.Drawing.Size(32, 16);
			this.m_lblExiRpf.TabIndex = 60;
			this.m_lblExiRpf.Text = "EXI";
			// 
			// m_lblPfiCdf
			// 
			this.m_lblPfiCdf.Location = new System.Drawing.Point(172, 12);
			this.m_lblPfiCdf.Name = "m_lblPfiCdf";
			this.m_lblPfiCdf.Size = new System.Drawing.Size(24, 16);
			this.m_lblPfiCdf.TabIndex = 9;
			this.m_lblPfiCdf.Text = "PFI";
			// 
			// m_lblPfiCmf
			// 
			this.m_lblPfiCmf.Location = new System.Drawing.Point(172, 12);
			this.m_lblPfiCmf.Name = "m_lblPfiCmf";
			this.m_lblPfiCmf.Size = new System.Drawing.Size(24, 16);
			this.m_lblPfiCmf.TabIndex = 39;
			this.m_lblPfiCmf.Text = "PFI";
			// 
			// m_lblPfiRpf
			// 
			this.m_lblPfiRpf.Location = new System.Drawing.Point(172, 12);
			this.m_lblPfiRpf.Name = "m_lblPfiRpf";
			this.m_lblPfiRpf.Size = new System.Drawing.Size(24, 16);
			this.m_lblPfiRpf.TabIndex = 59;
			this.m_lblPfiRpf.Text = "PFI";
			// 
			// m_lblPliCdf
			// 
			this.m_lblPliCdf.Location = new System.Drawing.Point(8, 12);
			this.m_lblPliCdf.Name = "m_lblPliCdf";
			this.m_lblPliCdf.Size = new System.Drawing.Size(32, 16);
			this.m_lblPliCdf.TabIndex = 27;
			this.m_lblPliCdf.Text = "PLI";
			// 
			// m_lblPliCmf
			// 
			this.m_lblPliCmf.Location = new System.Drawing.Point(8, 12);
			this.m_lblPliCmf.Name = "m_lblPliCmf";
			this.m_lblPliCmf.Size = new System.Drawing.Size(32, 16);
			this.m_lblPliCmf.TabIndex = 47;
			this.m_lblPliCmf.Text = "PLI";
			// 
			// m_lblPliRpf
			// 
			this.m_lblPliRpf.Location = new System.Drawing.Point(12, 12);
			this.m_lblPliRpf.Name = "m_lblPliRpf";
			this.m_lblPliRpf.Size = new System.Drawing.Size(32, 16);
			this.m_lblPliRpf.TabIndex = 67;
			this.m_lblPliRpf.Text = "PLI";
			// 
			// m_lblPtiCdf
			// 
			this.m_lblPtiCdf.Location = new System.Drawing.Point(126, 12);
			this.m_lblPtiCdf.Name = "m_lblPtiCdf";
			this.m_lblPtiCdf.Size = new System.Drawing.Size(24, 16);
			this.m_lblPtiCdf.TabIndex = 8;
			this.m_lblPtiCdf.Text = "PTI";
			// 
			// m_lblPtiCmf
			// 
			this.m_lblPtiCmf.Location = new System.Drawing.Point(126, 12);
			this.m_lblPtiCmf.Name = "m_lblPtiCmf";
			this.m_lblPtiCmf.Size = new System.Drawing.Size(24, 16);
			this.m_lblPtiCmf.TabIndex = 38;
			this.m_lblPtiCmf.Text = "PTI";
			// 
			// m_lblPtiRpf
			// 
			this.m_lblPtiRpf.Location = new System.Drawing.Point(126, 12);
			this.m_lblPtiRpf.Name = "m_lblPtiRpf";
			this.m_lblPtiRpf.Size = new System.Drawing.Size(24, 16);
			this.m_lblPtiRpf.TabIndex = 58;
			this.m_lblPtiRpf.Text = "PTI";
			// 
			// m_lblSpareCdf
			// 
			this.m_lblSpareCdf.Location = new System.Drawing.Point(502, 12);
			this.m_lblSpareCdf.Name = "m_lblSpareCdf";
			this.m_lblSpareCdf.Size = new System.Drawing.Size(56, 16);
			this.m_lblSpareCdf.TabIndex = 24;
			this.m_lblSpareCdf.Text = "Spare";
			// 
			// m_lblSpareCmf
			// 
			this.m_lblSpareCmf.Location = new System.Drawing.Point(502, 12);
			this.m_lblSpareCmf.Name = "m_lblSpareCmf";
			this.m_lblSpareCmf.Size = new System.Drawing.Size(56, 16);
			this.m_lblSpareCmf.TabIndex = 44;
			this.m_lblSpareCmf.Text = "Spare";
			// 
			// m_lblSpareRpf
			// 
			this.m_lblSpareRpf.Location = new System.Drawing.Point(502, 12);
			this.m_lblSpareRpf.Name = "m_lblSpareRpf";
			this.m_lblSpareRpf.Size = new System.Drawing.Size(56, 16);
			this.m_lblSpareRpf.TabIndex = 64;
			this.m_lblSpareRpf.Text = "Spare";
			// 
			// m_lblThecCdf
			// 
			this.m_lblThecCdf.Location = new System.Drawing.Point(356, 12);
			this.m_lblThecCdf.Name = "m_lblThecCdf";
			this.m_lblThecCdf.Size = new System.Drawing.Size(56, 16);
			this.m_lblThecCdf.TabIndex = 17;
			this.m_lblThecCdf.Text = "tHEC";
			// 
			// m_lblThecCmf
			// 
			this.m_lblThecCmf.Location = new System.Drawing.Point(356, 12);
			this.m_lblThecCmf.Name = "m_lblThecCmf";
			this.m_lblThecCmf.Size = new System.Drawing.Size(56, 16);
			this.m_lblThecCmf.TabIndex = 42;
			this.m_lblThecCmf.Text = "tHEC";
			// 
			// m_lblThecRpf
			// 
			this.m_lblThecRpf.Location = new System.Drawing.Point(356, 12);
			this.m_lblThecRpf.Name = "m_lblThecRpf";
			this.m_lblThecRpf.Size = new System.Drawing.Size(56, 16);
			this.m_lblThecRpf.TabIndex = 62;
			this.m_lblThecRpf.Text = "tHEC";
			// 
			// m_lblUpiCdf
			// 
			this.m_lblUpiCdf.Location = new System.Drawing.Point(272, 12);
			this.m_lblUpiCdf.Name = "m_lblUpiCdf";
			this.m_lblUpiCdf.Size = new System.Drawing.Size(56, 16);
			this.m_lblUpiCdf.TabIndex = 11;
			this.m_lblUpiCdf.Text = "UPI";
			// 
			// m_lblUpiCmf
			// 
			this.m_lblUpiCmf.Location = new System.Drawing.Point(272, 12);
			this.m_lblUpiCmf.Name = "m_lblUpiCmf";
			this.m_lblUpiCmf.Size = new System.Drawing.Size(56, 16);
			this.m_lblUpiCmf.TabIndex = 41;
			this.m_lblUpiCmf.Text = "UPI";
			// 
			// m_lblUpiRpf
			// 
			this.m_lblUpiRpf.Location = new System.Drawing.Point(272, 12);
			this.m_lblUpiRpf.Name = "m_lblUpiRpf";
			this.m_lblUpiRpf.Size = new System.Drawing.Size(56, 16);
			this.m_lblUpiRpf.TabIndex = 61;
			this.m_lblUpiRpf.Text = "UPI";
			// 
			// m_tbChecCdf
			// 
			this.m_tbChecCdf.Location = new System.Drawing.Point(64, 28);
			this.m_tbChecCdf.Name = "m_tbChecCdf";
			this.m_tbChecCdf.ReadOnly = true;
			this.m_tbChecCdf.Size = new System.Drawing.Size(50, 21);
			this.m_tbChecCdf.TabIndex = 19;
			this.m_tbChecCdf.TabStop = false;
			this.m_tbChecCdf.Text = "";
			// 
			// m_tbChecCmf
			// 
			this.m_tbChecCmf.Location = new System.Drawing.Point(64, 28);
			this.m_tbChecCmf.Name = "m_tbChecCmf";
			this.m_tbChecCmf.ReadOnly = true;
			this.m_tbChecCmf.Size = new System.Drawing.Size(50, 21);
			this.m_tbChecCmf.TabIndex = 34;
			this.m_tbChecCmf.TabStop = false;
			this.m_tbChecCmf.Text = "";
			// 
			// m_tbChecRpf
			// 
			this.m_tbChecRpf.Location = new System.Drawing.Point(64, 28);
			this.m_tbChecRpf.Name = "m_tbChecRpf";
			this.m_tbChecRpf.ReadOnly = true;
			this.m_tbChecRpf.Size = new System.Drawing.Size(50, 21);
			this.m_tbChecRpf.TabIndex = 54;
			this.m_tbChecRpf.TabStop = false;
			this.m_tbChecRpf.Text = "";
			// 
			// m_tbCidCmf
			// 
			this.m_tbCidCmf.EditLabel = "";
			this.m_tbCidCmf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbCidCmf.Location = new System.Drawing.Point(418, 28);
			this.m_tbCidCmf.MaskFormat = "";
			this.m_tbCidCmf.MaskString = "";
			this.m_tbCidCmf.MaxCharCount = 256;
			this.m_tbCidCmf.MaxLength = 32000;
			this.m_tbCidCmf.MaxValue = null;
			this.m_tbCidCmf.MinCharCount = 0;
			this.m_tbCidCmf.MinValue = null;
			this.m_tbCidCmf.Name = "m_tbCidCmf";
			this.m_tbCidCmf.ReadOnly = true;
			this.m_tbCidCmf.SettingElement = null;
			this.m_tbCidCmf.Size = new System.Drawing.Size(80, 21);
			this.m_tbCidCmf.TabIndex = 36;
			this.m_tbCidCmf.TabStop = false;
			this.m_tbCidCmf.Text = "";
			this.m_tbCidCmf.ValidationMethod = null;
			// 
			// m_tbCidRpf
			// 
			this.m_tbCidRpf.EditLabel = "";
			this.m_tbCidRpf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbCidRpf.Location = new System.Drawing.Point(418, 28);
			this.m_tbCidRpf.MaskFormat = "";
			this.m_tbCidRpf.MaskString = "";
			this.m_tbCidRpf.MaxCharCount = 256;
			this.m_tbCidRpf.MaxLength = 32000;
			this.m_tbCidRpf.MaxValue = null;
			this.m_tbCidRpf.MinCharCount = 0;
			this.m_tbCidRpf.MinValue = null;
			this.m_tbCidRpf.Name = "m_tbCidRpf";
			this.m_tbCidRpf.ReadOnly = true;
			this.m_tbCidRpf.SettingElement = null;
			this.m_tbCidRpf.Size = new System.Drawing.Size(80, 21);
			this.m_tbCidRpf.TabIndex = 56;
			this.m_tbCidRpf.TabStop = false;
			this.m_tbCidRpf.Text = "";
			this.m_tbCidRpf.ValidationMethod = null;
			// 
			// m_tbEhecCdf
			// 
			this.m_tbEhecCdf.Location = new System.Drawing.Point(586, 28);
			this.m_tbEhecCdf.Name = "m_tbEhecCdf";
			this.m_tbEhecCdf.ReadOnly = true;
			this.m_tbEhecCdf.Size = new System.Drawing.Size(50, 21);
			this.m_tbEhecCdf.TabIndex = 20;
			this.m_tbEhecCdf.TabStop = false;
			this.m_tbEhecCdf.Text = "";
			// 
			// m_tbEhecCmf
			// 
			this.m_tbEhecCmf.Location = new System.Drawing.Point(586, 28);
			this.m_tbEhecCmf.Name = "m_tbEhecCmf";
			this.m_tbEhecCmf.ReadOnly = true;
			this.m_tbEhecCmf.Size = new System.Drawing.Size(50, 21);
			this.m_tbEhecCmf.TabIndex = 35;
			this.m_tbEhecCmf.TabStop = false;
			this.m_tbEhecCmf.Text = "";
			// 
			// m_tbEhecRpf
			// 
			this.m_tbEhecRpf.Location = new System.Drawing.Point(586, 28);
			this.m_tbEhecRpf.Name = "m_tbEhecRpf";
			this.m_tbEhecRpf.ReadOnly = true;
			this.m_tbEhecRpf.Size = new System.Drawing.Size(50, 21);
			this.m_tbEhecRpf.TabIndex = 55;
			this.m_tbEhecRpf.TabStop = false;
			this.m_tbEhecRpf.Text = "";
			// 
			// m_tbExiCmf
			// 
			this.m_tbExiCmf.Location = new System.Drawing.Point(216, 28);
			this.m_tbExiCmf.Name = "m_tbExiCmf";
			this.m_tbExiCmf.ReadOnly = true;
			this.m_tbExiCmf.Size = new System.Drawing.Size(50, 21);
			this.m_tbExiCmf.TabIndex = 30;
			this.m_tbExiCmf.TabStop = false;
			this.m_tbExiCmf.Text = "";
			// 
			// m_tbExiRpf
			// 
			this.m_tbExiRpf.Location = new System.Drawing.Point(216, 28);
			this.m_tbExiRpf.Name = "m_tbExiRpf";
			this.m_tbExiRpf.ReadOnly = true;
			this.m_tbExiRpf.Size = new System.Drawing.Size(50, 21);
			this.m_tbExiRpf.TabIndex = 50;
			this.m_tbExiRpf.TabStop = false;
			this.m_tbExiRpf.Text = "";
			// 
			// m_tbPfiCmf
			// 
			this.m_tbPfiCmf.Location = new System.Drawing.Point(172, 28);
			this.m_tbPfiCmf.Name = "m_tbPfiCmf";
			this.m_tbPfiCmf.ReadOnly = true;
			this.m_tbPfiCmf.Size = new System.Drawing.Size(40, 21);
			this.m_tbPfiCmf.TabIndex = 29;
			this.m_tbPfiCmf.TabStop = false;
			this.m_tbPfiCmf.Text = "";
			// 
			// m_tbPfiRpf
			// 
			this.m_tbPfiRpf.Location = new System.Drawing.Point(172, 28);
			this.m_tbPfiRpf.Name = "m_tbPfiRpf";
			this.m_tbPfiRpf.ReadOnly = true;
			this.m_tbPfiRpf.Size = new System.Drawing.Size(40, 21);
			this.m_tbPfiRpf.TabIndex = 49;
			this.m_tbPfiRpf.TabStop = false;
			this.m_tbPfiRpf.Text = "";
			// 
			// m_tbPliCdf
			// 
			this.m_tbPliCdf.Location = new System.Drawing.Point(8, 28);
			this.m_tbPliCdf.Name = "m_tbPliCdf";
			this.m_tbPliCdf.ReadOnly = true;
			this.m_tbPliCdf.Size = new System.Drawing.Size(50, 21);
			this.m_tbPliCdf.TabIndex = 18;
			this.m_tbPliCdf.TabStop = false;
			this.m_tbPliCdf.Text = "";
			// 
			// m_tbPliCmf
			// 
			this.m_tbPliCmf.Location = new System.Drawing.Point(8, 28);
			this.m_tbPliCmf.Name = "m_tbPliCmf";
			this.m_tbPliCmf.ReadOnly = true;
			this.m_tbPliCmf.Size = new System.Drawing.Size(50, 21);
			this.m_tbPliCmf.TabIndex = 33;
			this.m_tbPliCmf.TabStop = false;
			this.m_tbPliCmf.Text = "";
			// 
			// m_tbPliRpf
			// 
			this.m_tbPliRpf.Location = new System.Drawing.Point(8, 28);
			this.m_tbPliRpf.Name = "m_tbPliRpf";
			this.m_tbPliRpf.ReadOnly = true;
			this.m_tbPliRpf.Size = new System.Drawing.Size(50, 21);
			this.m_tbPliRpf.TabIndex = 53;
			this.m_tbPliRpf.TabStop = false;
			this.m_tbPliRpf.Text = "";
			// 
			// m_tbPtiCdf
			// 
			this.m_tbPtiCdf.Location = new System.Drawing.Point(126, 28);
			this.m_tbPtiCdf.Name = "m_tbPtiCdf";
			this.m_tbPtiCdf.ReadOnly = true;
			this.m_tbPtiCdf.Size = new System.Drawing.Size(40, 21);
			this.m_tbPtiCdf.TabIndex = 12;
			this.m_tbPtiCdf.TabStop = false;
			this.m_tbPtiCdf.Text = "";
			// 
			// m_tbPtiCmf
			// 
			this.m_tbPtiCmf.Location = new System.Drawing.Point(126, 28);
			this.m_tbPtiCmf.Name = "m_tbPtiCmf";
			this.m_tbPtiCmf.ReadOnly = true;
			this.m_tbPtiCmf.Size = new System.Drawing.Size(40, 21);
			this.m_tbPtiCmf.TabIndex = 28;
			this.m_tbPtiCmf.TabStop = false;
			this.m_tbPtiCmf.Text = "";
			// 
			// m_tbPtiRpf
			// 
			this.m_tbPtiRpf.Location = new System.Drawing.Point(126, 28);
			this.m_tbPtiRpf.Name = "m_tbPtiRpf";
			this.m_tbPtiRpf.ReadOnly = true;
			this.m_tbPtiRpf.Size = new System.Drawing.Size(40, 21);
			this.m_tbPtiRpf.TabIndex = 48;
			this.m_tbPtiRpf.TabStop = false;
			this.m_tbPtiRpf.Text = "";
			// 
			// m_tbSpareCmf
			// 
			this.m_tbSpareCmf.EditLabel = "";
			this.m_tbSpareCmf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbSpareCmf.Location = new System.Drawing.Point(502, 28);
			this.m_tbSpareCmf.MaskFormat = "";
			this.m_tbSpareCmf.MaskString = "";
			this.m_tbSpareCmf.MaxCharCount = 256;
			this.m_tbSpareCmf.MaxLength = 32000;
			this.m_tbSpareCmf.MaxValue = null;
			this.m_tbSpareCmf.MinCharCount = 0;
			this.m_tbSpareCmf.MinValue = null;
			this.m_tbSpareCmf.Name = "m_tbSpareCmf";
			this.m_tbSpareCmf.ReadOnly = true;
			this.m_tbSpareCmf.SettingElement = null;
			this.m_tbSpareCmf.Size = new System.Drawing.Size(80, 21);
			this.m_tbSpareCmf.TabIndex = 37;
			this.m_tbSpareCmf.TabStop = false;
			this.m_tbSpareCmf.Text = "";
			this.m_tbSpareCmf.ValidationMethod = null;
			// 
			// m_tbSpareRpf
			// 
			this.m_tbSpareRpf.EditLabel = "";
			this.m_tbSpareRpf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbSpareRpf.Location = new System.Drawing.Point(502, 28);
			this.m_tbSpareRpf.MaskFormat = "";
			this.m_tbSpareRpf.MaskString = "";
			this.m_tbSpareRpf.MaxCharCount = 256;
			this.m_tbSpareRpf.MaxLength = 32000;
			this.m_tbSpareRpf.MaxValue = null;
			this.m_tbSpareRpf.MinCharCount = 0;
			this.m_tbSpareRpf.MinValue = null;
			this.m_tbSpareRpf.Name = "m_tbSpareRpf";
			this.m_tbSpareRpf.ReadOnly = true;
			this.m_tbSpareRpf.SettingElement = null;
			this.m_tbSpareRpf.Size = new System.Drawing.Size(80, 21);
			this.m_tbSpareRpf.TabIndex = 57;
			this.m_tbSpareRpf.TabStop = false;
			this.m_tbSpareRpf.Text = "";
			this.m_tbSpareRpf.ValidationMethod = null;
			// 
			// m_tbThecCdf
			// 
			this.m_tbThecCdf.Location = new System.Drawing.Point(356, 28);
			this.m_tbThecCdf.Name = "m_tbThecCdf";
			this.m_tbThecCdf.ReadOnly = true;
			this.m_tbThecCdf.Size = new System.Drawing.Size(50, 21);
			this.m_tbThecCdf.TabIndex = 16;
			this.m_tbThecCdf.TabStop = false;
			this.m_tbThecCdf.Text = "";
			// 
			// m_tbThecCmf
			// 
			this.m_tbThecCmf.Location = new System.Drawing.Point(356, 28);
			this.m_tbThecCmf.Name = "m_tbThecCmf";
			this.m_tbThecCmf.ReadOnly = true;
			this.m_tbThecCmf.Size = new System.Drawing.Size(50, 21);
			this.m_tbThecCmf.TabIndex = 32;
			this.m_tbThecCmf.TabStop = false;
			this.m_tbThecCmf.Text = "";
			// 
			// m_tbThecRpf
			// 
			this.m_tbThecRpf.Location = new System.Drawing.Point(356, 28);
			this.m_tbThecRpf.Name = "m_tbThecRpf";
			this.m_tbThecRpf.ReadOnly = true;
			this.m_tbThecRpf.Size = new System.Drawing.Size(50, 21);
			this.m_tbThecRpf.TabIndex = 52;
			this.m_tbThecRpf.TabStop = false;
			this.m_tbThecRpf.Text = "";
			// 
			// m_tbUpiCdf
			// 
			this.m_tbUpiCdf.EditLabel = "";
			this.m_tbUpiCdf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbUpiCdf.Location = new System.Drawing.Point(272, 28);
			this.m_tbUpiCdf.MaskFormat = "";
			this.m_tbUpiCdf.MaskString = "";
			this.m_tbUpiCdf.MaxCharCount = 256;
			this.m_tbUpiCdf.MaxLength = 32000;
			this.m_tbUpiCdf.MaxValue = null;
			this.m_tbUpiCdf.MinCharCount = 0;
			this.m_tbUpiCdf.MinValue = null;
			this.m_tbUpiCdf.Name = "m_tbUpiCdf";
			this.m_tbUpiCdf.ReadOnly = true;
			this.m_tbUpiCdf.SettingElement = null;
			this.m_tbUpiCdf.Size = new System.Drawing.Size(80, 21);
			this.m_tbUpiCdf.TabIndex = 15;
			this.m_tbUpiCdf.TabStop = false;
			this.m_tbUpiCdf.Text = "";
			this.m_tbUpiCdf.ValidationMethod = null;
			// 
			// m_tbUpiCmf
			// 
			this.m_tbUpiCmf.EditLabel = "";
			this.m_tbUpiCmf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbUpiCmf.Location = new System.Drawing.Point(272, 28);
			this.m_tbUpiCmf.MaskFormat = "";
			this.m_tbUpiCmf.MaskString = "";
			this.m_tbUpiCmf.MaxCharCount = 256;
			this.m_tbUpiCmf.MaxLength = 32000;
			this.m_tbUpiCmf.MaxValue = null;
			this.m_tbUpiCmf.MinCharCount = 0;
			this.m_tbUpiCmf.MinValue = null;
			this.m_tbUpiCmf.Name = "m_tbUpiCmf";
			this.m_tbUpiCmf.ReadOnly = true;
			this.m_tbUpiCmf.SettingElement = null;
			this.m_tbUpiCmf.Size = new System.Drawing.Size(80, 21);
			this.m_tbUpiCmf.TabIndex = 31;
			this.m_tbUpiCmf.TabStop = false;
			this.m_tbUpiCmf.Text = "";
			this.m_tbUpiCmf.ValidationMethod = null;
			// 
			// m_tbUpiRpf
			// 
			this.m_tbUpiRpf.EditLabel = "";
			this.m_tbUpiRpf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbUpiRpf.Location = new System.Drawing.Point(272, 28);
			this.m_tbUpiRpf.MaskFormat = "";
			this.m_tbUpiRpf.MaskString = "";
			this.m_tbUpiRpf.MaxCharCount = 256;
			this.m_tbUpiRpf.MaxLength = 32000;
			this.m_tbUpiRpf.MaxValue = null;
			this.m_tbUpiRpf.MinCharCount = 0;
			this.m_tbUpiRpf.MinValue = null;
			this.m_tbUpiRpf.Name = "m_tbUpiRpf";
			this.m_tbUpiRpf.ReadOnly = true;
			this.m_tbUpiRpf.SettingElement = null;
			this.m_tbUpiRpf.Size = new System.Drawing.Size(80, 21);
			this.m_tbUpiRpf.TabIndex = 51;
			this.m_tbUpiRpf.TabStop = false;
			this.m_tbUpiRpf.Text = "";
			this.m_tbUpiRpf.ValidationMethod = null;
			// 
			// m_gbClientDataFrames
			// 
			this.m_gbClientDataFrames.Controls.Add(this.m_tbSpareCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbCidCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbEhecCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbThecCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblEhecCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbUpiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblCidCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblChecCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbPtiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbChecCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblUpiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblThecCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblSpareCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblPtiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblPliCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbPliCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblPfiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_lblExiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbPfiCdf);
			this.m_gbClientDataFrames.Controls.Add(this.m_tbExiCdf);
			this.m_gbClientDataFrames.Location = new System.Drawing.Point(8, 38);
			this.m_gbClientDataFrames.Name = "m_gbClientDataFrames";
			this.m_gbClientDataFrames.Size = new System.Drawing.Size(644, 62);
			this.m_gbClientDataFrames.TabIndex = 71;
			this.m_gbClientDataFrames.TabStop = false;
			this.m_gbClientDataFrames.Text = "Client Data Frames";
			// 
			// m_tbSpareCdf
			// 
			this.m_tbSpareCdf.EditLabel = "";
			this.m_tbSpareCdf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbSpareCdf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbSpareCdf.Location = new System.Drawing.Point(502, 28);
			this.m_tbSpareCdf.MaskFormat = "";
			this.m_tbSpareCdf.MaskString = "";
			this.m_tbSpareCdf.MaxCharCount = 256;
			this.m_tbSpareCdf.MaxLength = 32000;
			this.m_tbSpareCdf.MaxValue = null;
			this.m_tbSpareCdf.MinCharCount = 0;
			this.m_tbSpareCdf.MinValue = null;
			this.m_tbSpareCdf.Name = "m_tbSpareCdf";
			this.m_tbSpareCdf.ReadOnly = true;
			this.m_tbSpareCdf.SettingElement = null;
			this.m_tbSpareCdf.Size = new System.Drawing.Size(80, 21);
			this.m_tbSpareCdf.TabIndex = 22;
			this.m_tbSpareCdf.TabStop = false;
			this.m_tbSpareCdf.Text = "";
			this.m_tbSpareCdf.ValidationMethod = null;
			// 
			// m_tbCidCdf
			// 
			this.m_tbCidCdf.EditLabel = "";
			this.m_tbCidCdf.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_tbCidCdf.KeyboardType = Ralsanex.Kernos.UI.VirtualKeyboard.KeyboardType.Numeric;
			this.m_tbCidCdf.Location = new System.Drawing.Point(418, 28);
			this.m_tbCidCdf.MaskFormat = "";
			this.m_tbCidCdf.MaskString = "";
			this.m_tbCidCdf.MaxCharCount = 256;
			this.m_tbCidCdf.MaxLength = 32000;
			this.m_tbCidCdf.MaxValue = null;
			this.m_tbCidCdf.MinCharCount = 0;
			this.m_tbCidCdf.MinValue = null;
			this.m_tbCidCdf.Name = "m_tbCidCdf";
			this.m_tbCidCdf.ReadOnly = true;
			this.m_tbCidCdf.SettingElement = null;
			this.m_tbCidCdf.Size = new System.Drawing.Size(80, 21);
			this.m_tbCidCdf.TabIndex = 21;
			this.m_tbCidCdf.TabStop = false;
			this.m_tbCidCdf.Text = "";
			this.m_tbCidCdf.ValidationMethod = null;
			// 
			// m_tbPfiCdf
			// 
			this.m_tbPfiCdf.Location = new System.Drawing.Point(172, 28);
			this.m_tbPfiCdf.Name = "m_tbPfiCdf";
			this.m_tbPfiCdf.ReadOnly = true;
			this.m_tbPfiCdf.Size = new System.Drawing.Size(40, 21);
			this.m_tbPfiCdf.TabIndex = 13;
			this.m_tbPfiCdf.TabStop = false;
			this.m_tbPfiCdf.Text = "";
			// 
			// m_tbExiCdf
			// 
			this.m_tbExiCdf.Location = new System.Drawing.Point(216, 28);
			this.m_tbExiCdf.Name = "m_tbExiCdf";
			this.m_tbExiCdf.ReadOnly = true;
			this.m_tbExiCdf.Size = new System.Drawing.Size(50, 21);
			this.m_tbExiCdf.TabIndex = 14;
			this.m_tbExiCdf.TabStop = false;
			this.m_tbExiCdf.Text = "";
			// 
			// m_gbClientManagementFrames
			// 
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbUpiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbChecCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbCidCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbThecCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbEhecCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbExiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbPfiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbPliCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbPtiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_tbSpareCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblChecCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblCidCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblEhecCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblExiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblPfiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblPliCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblPtiCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblSpareCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblThecCmf);
			this.m_gbClientManagementFrames.Controls.Add(this.m_lblUpiCmf);
			this.m_gbClientManagementFrames.Location = new System.Drawing.Point(8, 108);
			this.m_gbClientManagementFrames.Name = "m_gbClientManagementFrames";
			this.m_gbClientManagementFrames.Size = new System.Drawing.Size(644, 62);
			this.m_gbClientManagementFrames.TabIndex = 72;
			this.m_gbClientManagementFrames.TabStop = false;
			this.m_gbClientManagementFrames.Text = "Client Management Frames";
			// 
			// m_gbReservedPtiFrames
			// 
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbUpiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbChecRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbCidRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbThecRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbEhecRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbExiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbPfiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbPliRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbSpareRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_tbPtiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblUpiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblEhecRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblChecRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblExiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblPliRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblCidRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblPtiRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblSpareRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblThecRpf);
			this.m_gbReservedPtiFrames.Controls.Add(this.m_lblPfiRpf);
			this.m_gbReservedPtiFrames.Location = new System.Drawing.Point(8, 176);
			this.m_gbReservedPtiFrames.Name = "m_gbReservedPtiFrames";
			this.m_gbReservedPtiFrames.Size = new System.Drawing.Size(644, 62);
			this.m_gbReservedPtiFrames.TabIndex = 73;
			this.m_gbReservedPtiFrames.TabStop = false;
			this.m_gbReservedPtiFrames.Text = "Reserved PTI Frames";
			// 
			// m_sepTypeHeader
			// 
			this.m_sepTypeHeader.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.m_sepTypeHeader.Location = new System.Drawing.Point(132, 24);
			this.m_sepTypeHeader.Name = "m_sepTypeHeader";
			this.m_sepTypeHeader.PlainLineColor = System.Drawing.SystemColors.ControlDarkDark;
			this.m_sepTypeHeader.Size = new System.Drawing.Size(280, 16);
			this.m_sepTypeHeader.TabIndex = 5;
			this.m_sepTypeHeader.Text = "Type Header";
			// 
			// PageGfpOhRx
			// 
			this.Controls.Add(this.m_gbReservedPtiFrames);
			this.Controls.Add(this.m_gbClientManagementFrames);
			this.Controls.Add(this.m_gbClientDataFrames);
			this.Controls.Add(this.m_sepExtensionHeader);
			this.Controls.Add(this.m_sepTypeHeader);
			this.Controls.Add(this.m_sepCoreHeader);
			this.Name = "PageGfpOhRx";
			this.Size = new System.Drawing.Size(782, 249);
			this.Controls.SetChildIndex(this.m_sepCoreHeader, 0);
			this.Controls.SetChildIndex(this.m_sepTypeHeader, 0);
			this.Controls.SetChildIndex(this.m_sepExtensionHeader, 0);
			this.Controls.SetChildIndex(this.m_gbClientDataFrames, 0);
			this.Controls.SetChildIndex(this.m_gbClientManagementFrames, 0);
			this.Controls.SetChildIndex(this.m_gbReservedPtiFrames, 0);
			this.Controls.SetChildIndex(this.m_SepTitle, 0);
			this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
			this.m_gbClientDataFrames.ResumeLayout(false);
			this.m_gbClientManagementFrames.ResumeLayout(false);
			this.m_gbReservedPtiFrames.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region UI handlers

        /// <summary>
        /// Manage the Page Load event.
        /// </summary>
        protected override void Page_Load(object sender, System.EventArgs e)
        {
            // The base page load runs first, before the three interfaces are requested and before
            // any row is filled.
            base.Page_Load(sender, e);

			// The selector is appended to PageInfo.PagePath by plain string concatenation with no
			// separator added. The frame attribute ('data', 'mgt' or 'reserved') is the only thing
			// that differs between the three requests.
			m_gfpOhStatisticRxData = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "OhStatistic[@frame='data']");
			m_gfpOhStatisticRxMgnt = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "OhStatistic[@frame='mgt']");
			m_gfpOhStatisticRxReserved = Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface.Request(((Application8100)Application8100.Instance).InstrumentInstance, PageInfo.PagePath + "OhStatistic[@frame='reserved']");

			// Handlers are attached only after all three fields are assigned, because each handler
			// reads its own field rather than the sender.
			m_gfpOhStatisticRxData.NotifyObjectChanged += new EventHandler(m_gfpOhStatisticRxData_NotifyObjectChanged);
			m_gfpOhStatisticRxMgnt.NotifyObjectChanged += new EventHandler(m_gfpOhStatisticRxMgnt_NotifyObjectChanged);
			m_gfpOhStatisticRxReserved.NotifyObjectChanged += new EventHandler(m_gfpOhStatisticRxReserved_NotifyObjectChanged);

			// Fills every row once so the page shows current values before the first change event.
			// A failing cast of InterfaceInstance to IGfpOhStatisticRx is not caught here, unlike
			// in the event handlers.
			updateStatisticData((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx)m_gfpOhStatisticRxData.InterfaceInstance);
			updateStatisticMgnt((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx)m_gfpOhStatisticRxMgnt.InterfaceInstance);
			updateStatisticReserved((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx)m_gfpOhStatisticRxReserved.InterfaceInstance);
        }
		/// <summary>
		/// Fills the client data row from one statistic object. For each field, Convert takes the
		/// decimal value and writes it in the target base padded to a length constant.
		/// setControlsStates then takes the state returned by GetMemberState for the field's
		/// "Oh"-prefixed member name, together with the field's text box and label. The three set
		/// methods follow the same field order and formats and differ only in the controls they
		/// write, so a change to one field's format must be made in all three.
		/// </summary>
		private void setStatisticData(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx statistic)
		{
			// cHEC, eHEC, tHEC and PLI are shown in hexadecimal with the Hexadecimal4Length
			// padding; the other fields are shown in binary.
			m_tbChecCdf.Convert(statistic.CHec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhCHec"), m_tbChecCdf, m_lblChecCdf);

			// CID, Spare and UPI get the Binary4x2 mask on every refresh, always assigned just
			// before their Convert call, and are padded with Binary4x2Length.
			m_tbCidCdf.MaskString = StringManipulations.Binary4x2;
			m_tbCidCdf.Convert(statistic.Cid, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhCid"), m_tbCidCdf, m_lblCidCdf);
			
			m_tbEhecCdf.Convert(statistic.EHec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhEHec"), m_tbEhecCdf, m_lblEhecCdf);
			
			// EXI, PFI and PTI are binary fields with their own padding constants: Binary4Length,
			// Binary1Length and Binary3Length respectively.
			m_tbExiCdf.Convert(statistic.Exi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4Length);
			setControlsStates(statistic.GetMemberState("OhExi"), m_tbExiCdf, m_lblExiCdf);
			
			m_tbPfiCdf.Convert(statistic.Pfi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary1Length);
			setControlsStates(statistic.GetMemberState("OhPfi"), m_tbPfiCdf, m_lblPfiCdf);
			
			m_tbPliCdf.Convert(statistic.Pli, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhPli"), m_tbPliCdf, m_lblPliCdf);

			m_tbPtiCdf.Convert(statistic.Pti, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary3Length);
			setControlsStates(statistic.GetMemberState("OhPti"), m_tbPtiCdf, m_lblPtiCdf);
			
			m_tbSpareCdf.MaskString = StringManipulations.Binary4x2;
			m_tbSpareCdf.Convert(statistic.Spare, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhSpare"), m_tbSpareCdf, m_lblSpareCdf);
			
			m_tbThecCdf.Convert(statistic.THec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhTHec"), m_tbThecCdf, m_lblThecCdf);
			
			m_tbUpiCdf.MaskString = StringManipulations.Binary4x2;
			m_tbUpiCdf.Convert(statistic.Upi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhUpi"), m_tbUpiCdf, m_lblUpiCdf);
		}
		/// <summary>
		/// Same field order, formats and member-state names as setStatisticData, written to the
		/// controls of the client management frame row.
		/// </summary>
		private void setStatisticMgnt(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx statistic)
		{
			m_tbChecCmf.Convert(statistic.CHec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhCHec"), m_tbChecCmf, m_lblChecCmf);

			m_tbCidCmf.MaskString = StringManipulations.Binary4x2;
			m_tbCidCmf.Convert(statistic.Cid, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhCid"), m_tbCidCmf, m_lblCidCmf);
			
			m_tbEhecCmf.Convert(statistic.EHec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhEHec"), m_tbEhecCmf, m_lblEhecCmf);
			
			m_tbExiCmf.Convert(statistic.Exi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4Length);
			setControlsStates(statistic.GetMemberState("OhExi"), m_tbExiCmf, m_lblExiCmf);
			
			m_tbPfiCmf.Convert(statistic.Pfi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary1Length);
			setControlsStates(statistic.GetMemberState("OhPfi"), m_tbPfiCmf, m_lblPfiCmf);
			
			m_tbPliCmf.Convert(statistic.Pli, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhPli"), m_tbPliCmf, m_lblPliCmf);

			m_tbPtiCmf.Convert(statistic.Pti, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary3Length);
			setControlsStates(statistic.GetMemberState("OhPti"), m_tbPtiCmf, m_lblPtiCmf);
			
			m_tbSpareCmf.MaskString = StringManipulations.Binary4x2;
			m_tbSpareCmf.Convert(statistic.Spare, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhSpare"), m_tbSpareCmf, m_lblSpareCmf);
			
			m_tbThecCmf.Convert(statistic.THec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhTHec"), m_tbThecCmf, m_lblThecCmf);
			
			m_tbUpiCmf.MaskString = StringManipulations.Binary4x2;
			m_tbUpiCmf.Convert(statistic.Upi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhUpi"), m_tbUpiCmf, m_lblUpiCmf);
		}
		/// <summary>
		/// Same field order, formats and member-state names as setStatisticData, written to the
		/// controls of the reserved PTI frame row.
		/// </summary>
		private void setStatisticReserved(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx statistic)
		{
			m_tbChecRpf.Convert(statistic.CHec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhCHec"), m_tbChecRpf, m_lblChecRpf);

			m_tbCidRpf.MaskString = StringManipulations.Binary4x2;
			m_tbCidRpf.Convert(statistic.Cid, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhCid"), m_tbCidRpf, m_lblCidRpf);
			
			m_tbEhecRpf.Convert(statistic.EHec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhEHec"), m_tbEhecRpf, m_lblEhecRpf);
			
			m_tbExiRpf.Convert(statistic.Exi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4Length);
			setControlsStates(statistic.GetMemberState("OhExi"), m_tbExiRpf, m_lblExiRpf);
			
			m_tbPfiRpf.Convert(statistic.Pfi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary1Length);
			setControlsStates(statistic.GetMemberState("OhPfi"), m_tbPfiRpf, m_lblPfiRpf);
			
			m_tbPliRpf.Convert(statistic.Pli, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhPli"), m_tbPliRpf, m_lblPliRpf);

			m_tbPtiRpf.Convert(statistic.Pti, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary3Length);
			setControlsStates(statistic.GetMemberState("OhPti"), m_tbPtiRpf, m_lblPtiRpf);
			
			m_tbSpareRpf.MaskString = StringManipulations.Binary4x2;
			m_tbSpareRpf.Convert(statistic.Spare, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhSpare"), m_tbSpareRpf, m_lblSpareRpf);
			
			m_tbThecRpf.Convert(statistic.THec, SuiConversion.BaseDecimal, SuiConversion.BaseHexadecimal, StringManipulations.Hexadecimal4Length);
			setControlsStates(statistic.GetMemberState("OhTHec"), m_tbThecRpf, m_lblThecRpf);
			
			m_tbUpiRpf.MaskString = StringManipulations.Binary4x2;
			m_tbUpiRpf.Convert(statistic.Upi, SuiConversion.BaseDecimal, SuiConversion.BaseBinary, StringManipulations.Binary4x2Length);
			setControlsStates(statistic.GetMemberState("OhUpi"), m_tbUpiRpf, m_lblUpiRpf);
		}
		/// <summary>
		/// Each update method only forwards to its set method; both Page_Load and the change
		/// handlers call the update methods rather than the set methods.
		/// </summary>
		private void updateStatisticData(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx statistic)
		{
			setStatisticData(statistic);
		}
		private void updateStatisticMgnt(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx statistic)
		{
			setStatisticMgnt(statistic);
		}
		private void updateStatisticReserved(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx statistic)
		{
			setStatisticReserved(statistic);
		}
		/// <summary>
		/// Runs whenever the data-frame interface reports a change; sender and event arguments are
		/// ignored and the current object is read again from the field. The IsDisposed check skips
		/// writing to controls of a page that has already been disposed.
		/// </summary>
		private void m_gfpOhStatisticRxData_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					// If InterfaceInstance is null, the cast yields null and the first field
					// access in setStatisticData throws. That NullReferenceException is swallowed,
					// leaving the row with whatever values it had, while any other exception type
					// propagates to the event source.
					updateStatisticData((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx)m_gfpOhStatisticRxData.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}

		/// <summary>
		/// Management-frame counterpart of the data handler, with the same disposal check and the
		/// same swallowing of NullReferenceException.
		/// </summary>
		private void m_gfpOhStatisticRxMgnt_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateStatisticMgnt((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx)m_gfpOhStatisticRxMgnt.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}
		
		/// <summary>
		/// Reserved-PTI-frame counterpart of the data handler; only this row is refreshed when the
		/// reserved interface changes.
		/// </summary>
		private void m_gfpOhStatisticRxReserved_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (!IsDisposed)
				{
					updateStatisticReserved((Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.IGfpOhStatisticRx)m_gfpOhStatisticRxReserved.InterfaceInstance);
				}
			}
			catch (System.NullReferenceException)
			{
			}
		}
		#endregion

		#region IMultiLanguage Members

        /// <summary>
        /// Replaces the designer captions of the three separators and all thirty field labels with
        /// strings from the application's SonetSdh translator, looked up by key. The group box
        /// captions are not set here and keep their designer text.
        /// </summary>
        public override void LoadStrings()
        {
            // The separator keys all share the "SonetSdh.Gfp.Oh." prefix.
            m_sepExtensionHeader.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.ExtensionHeader");
            m_sepCoreHeader.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.CoreHeader");
            m_sepTypeHeader.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.TypeHeader");

            // Each key is looked up once per row, so the three labels of a field always show the
            // same text.
            m_lblChecCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Chec");
            m_lblChecCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Chec");
            m_lblChecRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Chec");
            // The CID, EXI and UPI keys omit the ".Oh." segment that the other field keys contain,
            // so a new field's key must match the form already present in the translator.
            m_lblCidCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Cid");
            m_lblCidCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Cid");
            m_lblCidRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Cid");
            m_lblEhecCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Ehec");
            m_lblEhecCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Ehec");
            m_lblEhecRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Ehec");
            m_lblExiCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
            m_lblExiCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
            m_lblExiRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Exi");
            m_lblPfiCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pfi");
            m_lblPfiCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pfi");
            m_lblPfiRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pfi");
            m_lblPliCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pli");
            m_lblPliCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pli");
            m_lblPliRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pli");
            m_lblPtiCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pti");
            m_lblPtiCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pti");
            m_lblPtiRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Pti");
            m_lblSpareCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Spare");
            m_lblSpareCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Spare");
            m_lblSpareRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Spare");
            m_lblThecCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Thec");
            m_lblThecCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Thec");
            m_lblThecRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Oh.Thec");
            m_lblUpiCdf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
            m_lblUpiCmf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
            m_lblUpiRpf.Text = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.Gfp.Upi");
        }

		#endregion
	}
}
