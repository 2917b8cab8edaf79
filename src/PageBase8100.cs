using System;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// A common base class for pages.
	/// </summary>
	public class PageBase8100 : PageBase
	{	
		public PageBase8100() : base()
		{
		}

		public PageBase8100(TopFolder topFolderInstance, uint pagePosIndex)
			:base(topFolderInstance, pagePosIndex)
		{
			InitializeComponent();
		}

		/// <summary>
		/// Overrides CreateHandle() to ignore exception during shutting down SUI process.
		/// </summary>        
		protected override void CreateHandle()
		{
			// A page disposed during shutdown can still get a handle request; this skips it and
			// swallows the dispose error instead of crashing the process.
			try
			{
				if (!IsDisposed)
				{
					base.CreateHandle();
				}
			}
			catch (ObjectDisposedException)
			{
			}
		}
		
		/// <summary>
		/// Sets the ObjectSate of the given UserControls
		/// </summary>
		/// <param name="objectState"></param>
		/// <param name="suiControls"></param>
		protected void setControlsStates(EObjectState objectState, params ISuiControl8100[] suiControls)
		{
			// Every given control gets the same state; an empty list does nothing.
			for (int i = 0; i < suiControls.Length; ++i)
			{
				suiControls[i].ObjectState = objectState;
			}
		}

		/// <summary>
		/// Only runs from the constructor that takes a top folder; the parameterless constructor
		/// leaves the base controls unnamed.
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
			// PageBase8100
			// 
			this.Name = "PageBase8100";

			this.ResumeLayout(false);
		}
	}
}
