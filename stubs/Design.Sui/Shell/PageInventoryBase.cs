// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
using System;
using System.Collections;

namespace Ralsanex.Protocol.Design.Sui
{
	#region Enums
	/// <summary>
	/// Kind of a top folder (TopFolder.TopFolderType).
	/// </summary>
	public enum TopFolderType
	{
		TEST = 0,
		SYSTEM = 1,
		TOOLS = 2,
		ABOUT = 3
	}

	/// <summary>
	/// Page ids the framework itself knows (the application's own page ids follow from 10000).
	/// </summary>
	public enum CommonPageType
	{
		EMPTY = 0,
		TEST_SETUP = 1,
		TEST_SUMMARY = 2,
		ALARM_SUMMARY = 3,
		SCRIPT = 4,
		DIAGNOSTIC = 5,
		ABOUT = 6,
		SUI_PREFERENCES = 7,
		FACTORY_DEFAULT_CONFIG = 8,
		REPORT_GENERATOR = 9,
		INFO_PANEL = 10,
		SOFTWARE_OPTIONS = 12,
		MODULE_INFORMATIONS = 13,
		CLOCK_SYNCHRONIZATION = 9999
	}

	/// <summary>
	/// Height of a page in its tab: a large page fills the tab, the others take half of it.
	/// </summary>
	public enum PageSize
	{
		SIZE_LARGE = 0,
		Small = 1,
		SIZE_MIDDLE5 = 2
	}

	/// <summary>
	/// How a page presents its data.
	/// </summary>
	public enum PageDisplayType
	{
		Table = 0,
		DT_SUI = 1,
		DT_SUI_AND_CONTROL = 2,
		DT_INTERNAL = 3
	}
	#endregion

	#region PageInfo and PageIdentifier
	/// <summary>
	/// A page: its type and the data path it shows.
	/// </summary>
	public class PageInfo
	{
		private int m_pageType = 0;
		private string m_pagePath = string.Empty;

		public int PageType
		{
			get { return m_pageType; }
			set { m_pageType = value; }
		}

		public string PagePath
		{
			get { return m_pagePath; }
			set { m_pagePath = value; }
		}
	}

	/// <summary>
	/// A page made available by a folder manager.
	/// </summary>
	public class PageIdentifier : PageInfo
	{
		private bool m_activatePath = true;

		/// <summary>
		/// False when the path is known but its page must not be shown.
		/// </summary>
		public bool ActivatePath
		{
			get { return m_activatePath; }
			set { m_activatePath = value; }
		}
	}
	#endregion

	#region PageDisplayInfoInit
	/// <summary>
	/// Static description of a page type: title key, size and display type.
	/// </summary>
	public class PageDisplayInfoInit
	{
		private int m_pageTypeValue;
		private string m_pageTitle;
		private PageSize m_pageSize;
		private PageDisplayType m_pageDisplayType;

		public PageDisplayInfoInit(int pageTypeValue, string pageTitle, PageSize pageSize, PageDisplayType pageDisplayType)
		{
			m_pageTypeValue = pageTypeValue;
			m_pageTitle = pageTitle;
			m_pageSize = pageSize;
			m_pageDisplayType = pageDisplayType;
		}

		public int PageTypeValue { get { return m_pageTypeValue; } }
		public string PageTitle { get { return m_pageTitle; } }
		public PageSize PageSize { get { return m_pageSize; } }
		public PageDisplayType PageDisplayType { get { return m_pageDisplayType; } }
	}
	#endregion

	#region MultipleMap
	/// <summary>
	/// A map holding several values per key, in insertion order.
	/// </summary>
	public class MultipleMap
	{
		private Hashtable m_map = new Hashtable();

		public void Insert(string key, object value)
		{
			ArrayList values = (ArrayList)m_map[key];
			if (values == null)
			{
				values = new ArrayList();
				m_map[key] = values;
			}
			values.Add(value);
		}

		/// <summary>
		/// The keys that have values.
		/// </summary>
		public ICollection Keys
		{
			get { return m_map.Keys; }
		}

		/// <summary>
		/// The values of key, or null when there are none.
		/// </summary>
		public ArrayList this[string key]
		{
			get { return (ArrayList)m_map[key]; }
		}
	}
	#endregion

	#region IPageLayoutIterator
	/// <summary>
	/// Walks the tabs of a folder: each element is the list of pages of one tab (top, bottom).
	/// GetElement returns null once the walk is over.
	/// </summary>
	public interface IPageLayoutIterator
	{
		ArrayList GetElement();
		bool MoveNext();
		void Reset();
	}

	/// <summary>
	/// Default layout: in priority order, one tab per activated page path; a large page is
	/// alone (second entry type -1), any other page gets an empty page below it (type 0).
	/// </summary>
	internal class PageLayoutIterator : IPageLayoutIterator
	{
		private ArrayList m_elements = new ArrayList();
		private int m_index = 0;

		public PageLayoutIterator(ArrayList pageLayoutMap, TopFolder topFolder)
		{
			PagesAvailableContainer container = topFolder.PagesAvailable;
			PageInventoryBase inventory = PageInventoryBase.Instance();
			if (container == null || inventory == null)
				return;
			foreach (int pageType in pageLayoutMap)
			{
				foreach (PageIdentifier available in container.GetPathAvailableInfo(pageType))
				{
					if (!available.ActivatePath || !inventory.IsPageActivated(topFolder, available))
						continue;
					PageIdentifier companion = new PageIdentifier();
					companion.PageType = (inventory.GetPageSize(pageType) == PageSize.SIZE_LARGE) ? -1 : 0;
					ArrayList element = new ArrayList();
					element.Add(available);
					element.Add(companion);
					m_elements.Add(element);
				}
			}
		}

		public ArrayList GetElement()
		{
			return (m_index < m_elements.Count) ? (ArrayList)m_elements[m_index] : null;
		}

		public bool MoveNext()
		{
			if (m_index < m_elements.Count)
				m_index++;
			return m_index < m_elements.Count;
		}

		public void Reset()
		{
			m_index = 0;
		}
	}
	#endregion

	#region PagesAvailableContainer
	/// <summary>
	/// Pages a folder can show: per page type, the list of PageIdentifier (one per data path).
	/// Every change is reported to the folder, which rebuilds its tabs.
	/// </summary>
	public class PagesAvailableContainer
	{
		protected TopFolder m_hdlTopFolder;
		private Hashtable m_pageAvailableInfo = new Hashtable();

		public PagesAvailableContainer(TopFolder hdlTopFolder)
		{
			m_hdlTopFolder = hdlTopFolder;
		}

		/// <summary>
		/// Page type (int) to ArrayList of PageIdentifier.
		/// </summary>
		public Hashtable PageAvailableInfo
		{
			get { return m_pageAvailableInfo; }
		}

		/// <summary>
		/// Makes the page of pageType on pagePath available; a path already listed is kept once.
		/// </summary>
		public void AddPagesAvailable(int pageType, string pagePath)
		{
			ArrayList pages = (ArrayList)m_pageAvailableInfo[pageType];
			if (pages == null)
			{
				pages = new ArrayList();
				m_pageAvailableInfo[pageType] = pages;
			}
			foreach (PageIdentifier page in pages)
			{
				if (page.PagePath == pagePath)
					return;
			}
			PageIdentifier pageIdentifier = new PageIdentifier();
			pageIdentifier.PageType = pageType;
			pageIdentifier.PagePath = pagePath;
			pages.Add(pageIdentifier);
			notifyChanged();
		}

		/// <summary>
		/// Removes the page of pageType on pagePath, if listed.
		/// </summary>
		public void RemovePagesAvailable(int pageType, string pagePath)
		{
			ArrayList pages = (ArrayList)m_pageAvailableInfo[pageType];
			if (pages == null)
				return;
			for (int i = pages.Count - 1; i >= 0; i--)
			{
				if (((PageIdentifier)pages[i]).PagePath == pagePath)
				{
					pages.RemoveAt(i);
					notifyChanged();
				}
			}
			if (pages.Count == 0)
				m_pageAvailableInfo.Remove(pageType);
		}

		/// <summary>
		/// The pages listed for pageType (an empty list when none).
		/// </summary>
		public ArrayList GetPathAvailableInfo(int pageType)
		{
			ArrayList pages = (ArrayList)m_pageAvailableInfo[pageType];
			return (pages != null) ? pages : new ArrayList();
		}

		private void notifyChanged()
		{
			if (m_hdlTopFolder != null && m_hdlTopFolder.PagesAvailable == this)
				m_hdlTopFolder.pagesAvailableChanged();
		}
	}

	/// <summary>
	/// Pages of a test folder, derived from the nodes of the test tree.
	/// </summary>
	public class PagesAvailableContainerTest : PagesAvailableContainer
	{
		public PagesAvailableContainerTest(TopFolder hdlTopFolder) : base(hdlTopFolder)
		{
		}

		/// <summary>
		/// Adds the pages of a test tree node (NodePathList: direction name to data paths).
		/// </summary>
		public virtual void AddPagesForNode(int NodeType, MultipleMap NodePathList)
		{
		}

		/// <summary>
		/// Removes the pages of a test tree node.
		/// </summary>
		public virtual void RemovePagesForNode(int NodeType, MultipleMap NodePathList)
		{
		}

		/// <summary>
		/// Makes the pages of one node path available.
		/// </summary>
		public virtual void SetPathAvailableForNode(int NodeType, string NodePath, bool activatePage)
		{
		}
	}
	#endregion

	#region PageInventoryBase
	/// <summary>
	/// The page factory: which pages exist, their titles and sizes, whether a page can be
	/// shown, and page creation per kind of folder. The application derives it.
	/// </summary>
	public abstract class PageInventoryBase
	{
		#region System folder page slots
		public const int PAGE_MAIN = (int)CommonPageType.SUI_PREFERENCES;
		public const int PAGE_GENERATION = (int)CommonPageType.CLOCK_SYNCHRONIZATION;
		public const int PAGE_MEASUREMENT = (int)CommonPageType.MODULE_INFORMATIONS;
		public const int PAGE_MANUAL_COMMAND = (int)CommonPageType.FACTORY_DEFAULT_CONFIG;
		public const int PAGE_NETWORK = (int)CommonPageType.SOFTWARE_OPTIONS;
		public const int PAGE_TEST_INJECTION_RELATED = (int)CommonPageType.DIAGNOSTIC;
		#endregion

		protected static PageInventoryBase s_Instance = null;

		public static PageInventoryBase Instance()
		{
			return s_Instance;
		}

		public abstract PageSize GetPageSize(int pageType);
		public abstract PageDisplayType GetPageInfoDisplayType(int pageType);
		public abstract string GetPageTitleString(PageIdentifier pageInfo);
		public abstract string GetDefaultPageFolderTitle(uint PageFolderIndex, PageIdentifier pageInfoTop, PageIdentifier pageInfoBottom);
		public abstract string GetDisplayPath(string dataPath);
		public abstract PageBase CreatePage(TopFolder pTopFolderDlg, uint pagePosIndex, PageIdentifier pageInfo);
		public abstract bool IsPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo);
		protected abstract PageBase createTestPages(TopFolder pTopFolderDlg, uint pagePosIndex, PageIdentifier pageInfo);
		protected abstract bool IsTestPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo);

		/// <summary>
		/// System pages the framework provides itself: none beyond those the application builds.
		/// </summary>
		protected virtual PageBase createSystemPages(TopFolder pTopFolderDlg, uint PagePosIndex, PageIdentifier pageInfo)
		{
			return null;
		}

		/// <summary>
		/// Tools pages the framework provides itself: none beyond those the application builds.
		/// </summary>
		protected virtual PageBase createToolsPages(TopFolder pTopFolderDlg, uint PagePosIndex, PageIdentifier pageInfo)
		{
			return null;
		}

		/// <summary>
		/// The About page of the About folder.
		/// </summary>
		protected virtual PageBase createAboutPage(TopFolder pTopFolderDlg, uint PagePosIndex, PageIdentifier pageInfo)
		{
			if (pageInfo.PageType != (int)CommonPageType.ABOUT)
				return null;
			PageAbout page = new PageAbout(pTopFolderDlg, PagePosIndex);
			page.PageInfo = pageInfo;
			return page;
		}

		/// <summary>
		/// The system pages are all shown.
		/// </summary>
		protected virtual bool IsSystemPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
		{
			switch (pageInfo.PageType)
			{
				case (int)CommonPageType.SUI_PREFERENCES:
				case (int)CommonPageType.CLOCK_SYNCHRONIZATION:
				case (int)CommonPageType.MODULE_INFORMATIONS:
				case (int)CommonPageType.SOFTWARE_OPTIONS:
				case (int)CommonPageType.FACTORY_DEFAULT_CONFIG:
				case (int)CommonPageType.DIAGNOSTIC:
					return true;
			}
			return false;
		}

		/// <summary>
		/// The script page is shown.
		/// </summary>
		protected virtual bool IsToolsPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
		{
			return pageInfo.PageType == (int)CommonPageType.SCRIPT;
		}

		/// <summary>
		/// The About page is shown.
		/// </summary>
		protected virtual bool IsAboutPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
		{
			return pageInfo.PageType == (int)CommonPageType.ABOUT;
		}
	}
	#endregion
}
