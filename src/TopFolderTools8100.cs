using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;

// Interop Projects
using XAppCommonLib;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Functionality associated to the electrical module Tools top folder.
	/// </summary>
	public class TopFolderTools8100 : Ralsanex.Protocol.Design.Sui.TopFolderTools
	{
		#region CONSTRUCTORS
		/// <summary>
		/// Builds a plain tools folder manager. Pages are shown only after the manager exists.
		/// </summary>
		public TopFolderTools8100( int itabNumber ): 
			base( itabNumber )
		{
			// This must come before displayAllActivePages, which goes through the folder manager.
			m_hdlFolderManager = new Ralsanex.Protocol.Design.Sui.FolderManagerTools( this );

			// After display pages initialization
			displayAllActivePages();
		}
		#endregion

		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_pageFolderTab.Name = "m_pageFolderTab";
			this.Name = "TopFolderTools8100";
		}
		#endregion
	}
}
