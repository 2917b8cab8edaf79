/*
 * Configures the system top folder's pages. PagePriorityMap returns page ids in priority order,
 * building a new list on each read. AddPageDisplayAvailable registers the displayable pages under
 * the unit object path and hands that container to the folder handle when one exists.
 */
using System.Collections;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.Design.Sui;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	#region FolderManagerSystem
	public class FolderManagerSystem : FolderManagerSystemBase
	{
		public FolderManagerSystem(TopFolder topFolder) : base(topFolder)
		{
		}

		/// <summary>
		/// Callers may change the returned list freely, since each read builds a fresh one.
		/// </summary>
		public override ArrayList PagePriorityMap
		{
			get
			{
				ArrayList arrayIdPage = new ArrayList();

				arrayIdPage.Add(PageInventory.PAGE_MAIN);
				arrayIdPage.Add(PageInventory.PAGE_GENERATION);
				arrayIdPage.Add(PageInventory.PAGE_MEASUREMENT);
                arrayIdPage.Add(PageInventory.PAGE_MANUAL_COMMAND);
                arrayIdPage.Add(PageInventory.PAGE_NETWORK);
				arrayIdPage.Add(PageInventory.PAGE_TEST_INJECTION_RELATED);
				return arrayIdPage;
			}
		}

		public override void AddPageDisplayAvailable()
		{
			PagesAvailableContainer displayPageList = new PagesAvailableContainer(TopFolderInstance);

			// Add All Page to be displayed:
			displayPageList.AddPagesAvailable(PageInventory.PAGE_MAIN, ObjectPaths.UnitPrefix);
			displayPageList.AddPagesAvailable(PageInventory.PAGE_GENERATION, ObjectPaths.UnitPrefix);
            displayPageList.AddPagesAvailable(PageInventory.PAGE_NETWORK, ObjectPaths.UnitPrefix);
			displayPageList.AddPagesAvailable(PageInventory.PAGE_MEASUREMENT, ObjectPaths.UnitPrefix);
			displayPageList.AddPagesAvailable(PageInventory.PAGE_MANUAL_COMMAND, ObjectPaths.UnitPrefix);
			// With no folder handle, the page container is built but never attached.
			if (null != m_hdlTopFolder)
			{
				m_hdlTopFolder.PagesAvailable = displayPageList;
			}
		}
	}
	#endregion
}
