using System.Collections;
using System.Xml;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;

using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class TopFolderSystem : TopFolderSystemBase
	{
		/// <summary>
		/// Designer path: no folder manager is created here.
		/// </summary>
		public TopFolderSystem()
		{
			//				
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public TopFolderSystem(int itabNumber):base (itabNumber)
		{
			m_hdlFolderManager = new FolderManagerSystem(this);
			this.displayAllActivePages();
		}

		/// <summary>
		/// Appends to the caller's list without clearing it. Sections come out in priority-map
		/// order, and within one priority in the order of that priority's page list.
		/// </summary>
		public  override void GetAvailableSection(ref ArrayList lstReportSection, XmlDocument currentDoc)
		{
			//Ref to the Report section factory
			ReportSectionFactory8100 reportSectionFactory = ReportSectionFactory8100.Instance();
			PageInventory pageInventory = (PageInventory)PageInventory.Instance();
			
			PagesAvailableContainer pagesAvailable = PagesAvailable;

			Hashtable htPageAvailableInfo = pagesAvailable.PageAvailableInfo;
  
			//get All the Test available by priority (priority defined by the application who create the folder)
			//retrieve all the king of pageigentifier by priority
			ArrayList priortyMap = InstFolderManager.PagePriorityMap;

			//brows all the PriorityMap and retrieve all the PageIdentifier
			for(int iPriorityLoop=0; iPriorityLoop<priortyMap.Count; iPriorityLoop++)
			{
				// The hashtable is keyed by boxed int, so the map entry must be unboxed to int for
				// ContainsKey to match.
				int key = (int)(priortyMap[iPriorityLoop]);
				// A priority with no available pages adds nothing.
				if ( htPageAvailableInfo.ContainsKey(key) )
				{
					ArrayList lstPageIdentifier = (ArrayList)htPageAvailableInfo[key];
					//Extract the pageidentifier from the hashtable object
					PageIdentifier currentPageIdentifier = null;
					for(int ii=0; ii<lstPageIdentifier.Count; ii++)
					{
						currentPageIdentifier = (PageIdentifier)lstPageIdentifier[ii];
						if ( pageInventory.IsPageActivated(this, currentPageIdentifier) )
						{
							//Always ask for a pagesection
							Report8100Section reportSection = reportSectionFactory.CreateReportSection(currentDoc, currentPageIdentifier, getKeySettingsPagePath(currentPageIdentifier));
							// The factory may return no section for a page; such pages are
							// skipped.
							if ( reportSection != null)
								lstReportSection.Add(reportSection);
						}
					}
				}
			}
		}
	
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_pageFolderTab.Name = "m_pageFolderTab";
			this.Name = "TopFolderSystem";
		}
		#endregion
	}
}
