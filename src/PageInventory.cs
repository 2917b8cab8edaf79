/*
 * Keeps one shared page inventory for the 8100 SONET/SDH user interface. A hashtable, built once
 * from PagesInfo.PageInfoInitialize, maps each page type to its page size, display type and title
 * key. The title methods read that table and turn a key into text through the protocol or the
 * application translator. Before lookup they swap key segments for SDH mode and for SDH node
 * paths, and folder titles fall back to abbreviated keys when they get too long. CreatePage and
 * IsPageActivated dispatch on the folder type. The test checks request instrument interfaces under
 * the page's data path, read their object state and release them again.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Text;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// 8100 specific Sonet SDH page inventory class
	/// </summary>
	public class PageInventory : PageInventoryBase
	{
		/// <summary>
		/// Lookup table from PageType to PageDisplayInfoInit, filled once by initPageInventory
		/// during construction. The keys are stored as boxed PageType values, not ints, so every
		/// lookup casts the integer page type to PageType first. A boxed int key never equals a
		/// boxed enum key, so an uncast lookup would find nothing and the caller would silently get
		/// the default size, display type or an empty title.
		/// </summary>
		private Hashtable m_PageData = new Hashtable();
		/// <summary>
		/// Holds the most recent Test Setup page built by createTestPages. It stays null until a
		/// TestSetup page is created and is replaced each time another one is created. Because the
		/// field is public, code outside this class can read it or overwrite it directly.
		/// </summary>
		public PageTestSetup m_PageTestSetup = null;

		///////////////////////////////////////////////////////////////////
		// Folder page properties
		private readonly int MAX_PAGE_FOLDER_TITLE_LENGTH = 35;
		///////////////////////////////////////////////////////////////////
		// Folder page properties
		private readonly string PAGE_TITLE_SEPARATOR = " / ";

		/// <summary>
		///  Default construktor for PageInventory
		/// </summary>
        protected PageInventory()
        {
            // first we need to create the key setting factory 
            // under no circumstances remove this initalization
            KeySettingFactory.CreateInstance();

            // the help topic id factory must be at hand
            // under no circumstances remove this initalization
            HelpTopicIdFactory.CreateInstance();

            // initialize the page inventory
            // under no circumstances remove this initalization
            this.initPageInventory();
        }

        /// <summary>
        /// Returns the singleton instance of the page inventory
        /// </summary>
        public static PageInventoryBase Instance()
        {
            // Creates the inventory lazily on the first call. The object is stored in the base
            // class field s_Instance, so later calls return that same object, and the factory
            // setup and table load in the constructor run only for the call that creates it. If
            // s_Instance already holds some other PageInventoryBase, that object is returned
            // unchanged and no PageInventory is built.
            if (PageInventoryBase.s_Instance == null)
            {
                // The constructor does all setup in a fixed order: key setting factory, then help
                // topic id factory, then the page table. If any step throws, the assignment is
                // never reached, s_Instance stays null and the next call tries again.
                PageInventoryBase.s_Instance = new PageInventory();
            }
            return PageInventoryBase.s_Instance;
        }

		/// <summary>
		/// Creates the instance of the PageInventory-Object.
		/// </summary>
		public static void CreateInstance()
        {
			// The returned object is discarded. The call only forces creation, so that later
			// Instance() calls find a fully loaded table.
			Instance();			
		}

		#region Datas of Page Inventory
		/// <summary>
		/// returns the page size of a specific page
		/// which can be either the large page type or the small page type.
		/// Default small page.
		/// </summary>
        /// <param name="pageType">Page Type Value</param>
        /// <returns>the Page size of the passed page Type</returns>
        public override PageSize GetPageSize(int pageType)
        {
            // Small is the fallback when the page type has no entry in the table, for example for
            // a type value that PagesInfo never registered.
            PageSize pageSize = PageSize.Small;
            // The int is cast to PageType so that it matches the boxed enum keys. The Hashtable
            // indexer returns null for a missing key instead of throwing, and the null check below
            // relies on that to fall back to Small.
            PageDisplayInfoInit displayInfo = (PageDisplayInfoInit)m_PageData[(PageType)pageType];
            if (displayInfo != null)
            {
                pageSize = displayInfo.PageSize;
            }

            return pageSize;
        }

        /// <summary>
        /// returns the page display type of a specific page
        /// which can be either the tree or the table.
        /// Default Table type.
        /// </summary>
        /// <param name="pageType">Page Type Value</param>
        /// <returns>the Page Display Type of the passed page Type</returns>
        public override PageDisplayType GetPageInfoDisplayType(int pageType)
        {
            // Table is the fallback display type when the page type has no table entry. A
            // registered type always uses its own stored display type, whatever that is.
            PageDisplayType pageInfoDisplayType = (PageDisplayType)PageDisplayType.Table;
            // Same keyed lookup as in GetPageSize. A page type that is missing from the table
            // gives a null entry rather than an exception.
            PageDisplayInfoInit displayInfo = (PageDisplayInfoInit)m_PageData[(PageType)pageType];
            if (displayInfo != null)
            {
                pageInfoDisplayType = displayInfo.PageDisplayType;
            }

            return pageInfoDisplayType;
        }

        /// <summary>
        /// returns the title of a specific page.
        /// Default title string.
        /// </summary>
		/// <param name="pPageInfo">Data path name</param>
        /// <returns>the Page Title of the passed page Type</returns>
        public override string GetPageTitleString(PageIdentifier pageInfo)
        {
            // Unregistered page types give an empty title. Callers such as
            // GetDefaultPageFolderTitle then treat that side as empty and add no separator.
            string aString = string.Empty;
            // The PageIdentifier carries both values used here: the type, for the table lookup,
            // and the data path, which getTitle later checks to decide whether SONET node keys
            // become SDH node keys.
            PageType pageType = (PageType)pageInfo.PageType;

            PageDisplayInfoInit displayInfo = (PageDisplayInfoInit)m_PageData[pageType];
            if (displayInfo != null)
            {
                // PageTitle holds a dotted translator key, not display text. getTitle picks the
                // translator from the key's first segment, applies the SDH substitutions and only
                // then translates.
                string tempStr = displayInfo.PageTitle;
                aString = this.getTitle(pageInfo, tempStr);
            }

            return aString;
        }

		/// <summary>
		/// Returns the title of a specific Page Folder.
		/// Default title string.
		/// </summary>
		/// <param name="PageFolderIndex">Index of Folder that includes the pages</param>
		/// <param name="pageInfoTop">Port Infos</param>
		/// <param name="pageInfoBottom">Port Infos</param>
		/// <returns>Page Folder Title</returns>
        public override string GetDefaultPageFolderTitle(uint PageFolderIndex, PageIdentifier pageInfoTop, PageIdentifier pageInfoBottom)
		{
			// Worked example with the 35-character limit and the 3-character separator. Top 20 and
			// bottom 12 characters give 20 + 3 + 12 = 35, which is not greater than 35, so the
			// full "Top / Bottom" stays. Top 20 and bottom 13 give 36, so both sides are replaced
			// by abbreviated titles.
			string aString = string.Empty;
			string aStringTopPort = string.Empty;
			string aStringBottomPort = string.Empty;
			// Types -1 and the Empty or zero value mark an unused slot. Such a side is never
			// translated and contributes an empty string, so only the other port's title appears.
			int pageTypeTop = pageInfoTop.PageType;
			int pageTypeBottom = pageInfoBottom.PageType;

			// Get Top Port String

			if (pageTypeTop != (int)PageType.Empty && pageTypeTop != -1)
			{
				// A single title longer than 35 characters is swapped for its abbreviation right
				// away, before the combined length is checked. That way an abbreviated side takes
				// part in the combined check with its shorter length.
				aStringTopPort = this.GetPageTitleString(pageInfoTop);
				if(aStringTopPort.Length > this.MAX_PAGE_FOLDER_TITLE_LENGTH)
				{
					// getAbbreviateTitle gives an empty string when the page type has no table
					// entry, so a missing registration makes this side drop out of the folder
					// title.
					aStringTopPort = this.getAbbreviateTitle(pageInfoTop);
				}
			}

			// Get Bottom Port String

			if(pageTypeBottom != 0 && pageTypeBottom != -1)
			{
				// The bottom side is skipped for types 0 and -1, the same two values that
				// getAbbreviateTitle refuses to look up.
				aStringBottomPort = this.GetPageTitleString(pageInfoBottom);
				if(aStringBottomPort.Length > this.MAX_PAGE_FOLDER_TITLE_LENGTH)
				{
					aStringBottomPort = this.getAbbreviateTitle(pageInfoBottom);
				}
			}

			// Check if total length of Folder Name larger than max

			if (aStringTopPort.Length + this.PAGE_TITLE_SEPARATOR.Length + aStringBottomPort.Length
				> this.MAX_PAGE_FOLDER_TITLE_LENGTH)
			{
				// Both sides are abbreviated together, even a side that was already short. The
				// separator counts even when one side is empty, so a lone bottom title of 33
				// characters triggers this: 0 + 3 + 33 = 36. The unused side then stays empty,
				// because getAbbreviateTitle returns empty for -1 and 0. Nothing cuts the result
				// afterwards, so an abbreviation longer than the limit still passes through.
				aStringTopPort = this.getAbbreviateTitle(pageInfoTop);
				aStringBottomPort = this.getAbbreviateTitle(pageInfoBottom);
			}

			// Build Folder Name

			if(aStringTopPort != string.Empty && aStringBottomPort != string.Empty)
			{
				// The separator is added only when both sides have text. A single port gives just
				// its own title, with no leading or trailing " / ".
				aStringTopPort = aStringTopPort + this.PAGE_TITLE_SEPARATOR;
			}
            
			// Either side may be empty at this point. When both are empty, for example two unused
			// slots, the folder title is an empty string.
			aString = aStringTopPort + aStringBottomPort;

			return aString;
		}

        #region private function of Page Inventory
        /// <summary>
        /// Returns the abbreviate title of a specific page.
        /// Returns empty string if abbreviate title not found
        /// </summary>
		/// <param name="pPageInfo">PageInfo with path of DataPath and Index in Page</param>
        /// <returns>the Page Title of the passed page Type</returns>
        private string getAbbreviateTitle(PageIdentifier pageInfo)
        {
            // Returns an empty string for type -1, for type 0 and for types missing from the
            // table. Only registered types reach the translator.
            string aString = string.Empty;
            int pageType = pageInfo.PageType;
			
            if (pageType != -1 && pageType != 0)		// -1 or 0 are not valid group ids, return empty string
            {
                PageDisplayInfoInit displayInfo = (PageDisplayInfoInit)m_PageData[(PageType)pageType];
                if (displayInfo != null)
                {
                    string tempStr = displayInfo.PageTitle;
                    // Inserts an "Abbreviate" segment in front of every ".Title." in the key, so
                    // "X.Title.Y" becomes "X.Abbreviate.Title.Y". A key without ".Title." is left
                    // unchanged and therefore translates to the full title, not to an
                    // abbreviation.
                    tempStr = tempStr.Replace(".Title.", ".Abbreviate.Title.");
                    // Passes the same PageIdentifier along, so the SDH-mode and SDH-node
                    // substitutions in getTitle apply to abbreviated keys exactly as they do to
                    // full ones.
                    aString = this.getTitle(pageInfo, tempStr);
                }
            }

            return aString;
        }

		/// <summary>
        /// Returns the title of a specific page.
		/// The Translation depends on the PagePath
        /// </summary>
		/// <param name="pPageInfo">Data path name</param>
		/// <param name="strPageTitleKey">Page Title Key for Page</param>
        /// <returns>the Page Title of the passed page Type</returns>
        private string getTitle(PageIdentifier pageInfo, string strPageTitleKey)
        {
			// Worked example: in an SDH application, a key of the form
			// "Protocol.A.International.B" picks the protocol translator from its first segment.
			// It is then looked up as "Protocol.A.SDH.B". If the page path is also an SDH node
			// path, any ".SONETNode." segment becomes ".SDHNode." as well.
			string aString = string.Empty;
			char pathSeparator = '.';
			string[] splitPageTitle = null;
			
			// String.Split returns at least one element, even for an empty key, so the first
			// segment can be read below without an index check.
			splitPageTitle = strPageTitleKey.Split(pathSeparator);
			
			if (splitPageTitle.Length != 0)
			{
				Translator pageTranslation = null;
                // Only the first segment decides, and the comparison is exact and case-sensitive.
                // Keys that do not start with "Protocol" go to the application translator.
                if (splitPageTitle[0] == "Protocol")
                {
                    pageTranslation = SuiBase.Instance.ProtocolTranslator;
                }
                else
                {
                    pageTranslation = SuiBase.Instance.ApplicationTranslator;
                }

                // The shared SuiBase instance is cast to Application8100 to read the SDH flag. If
                // the running application were any other type, this cast would throw
                // InvalidCastException.
                if (((Application8100)SuiBase.Instance).SDHApplication)
                {
                    // After check that SDH Sui, replace dotted path from internationnal path to SDH path
                    strPageTitleKey = strPageTitleKey.Replace(".International.", ".SDH.");
                }

                // This test is independent of the SDH-application test, so one key can receive
                // both substitutions. Each Replace needs dots on both sides of the segment, so it
                // never changes the first segment that chose the translator.
                if (DataPathBuilder.IsSdhNode(pageInfo.PagePath))                     
                {
                    // After check that NodePage, replace dotted path from SONET Node path to SDH path
                    strPageTitleKey = strPageTitleKey.Replace(".SONETNode.", ".SDHNode.");
                }

                // Translation runs last, after both substitutions, so the translator only ever
                // sees the final key. Whatever the translator returns for that key is passed back
                // unchanged.
                aString = pageTranslation.GetString(strPageTitleKey);
			}

            // Returns the translator's text for the adjusted key as it is. This method adds no
            // trimming or fallback of its own.
            return aString;
        }
		
		/// <summary>
		/// Returns the Data Path to be displayed for this instrument type
		/// </summary>
		/// <param name="dataPath">Data path name</param>
		/// <returns>the display data path of the passed data path</returns>
        public override string GetDisplayPath(string dataPath)
        {
			// The StringBuilder only copies the one string it is given. Append with a null string
			// adds nothing, so a null display path from DataPathBuilder comes back as an empty
			// string.
			StringBuilder aStringBuilder = new StringBuilder();
			string displayPath;

			// The formatting is left to DataPathBuilder. It receives the SDH-mode flag of the
			// running Application8100, so the displayed path can depend on that mode. The cast
			// throws if the application is not an Application8100.
			displayPath = DataPathBuilder.GetDisplayDataPath(dataPath, ((Application8100) SuiBase.Instance).SDHApplication);
			aStringBuilder.Append(displayPath);

			return aStringBuilder.ToString();
		}

        /// <summary>
        /// define the basic values of all pages especially these 
        /// which can be displayed in the info page
        /// </summary>
        private void initPageInventory()
        {
            // Runs once, from the constructor. Each entry is keyed by its own PageTypeValue cast
            // to PageType, which matches the casts that the lookup methods apply to their int
            // arguments.
            foreach (PageDisplayInfoInit displayInfo in PagesInfo.PageInfoInitialize)
            {
                // Hashtable.Add throws ArgumentException on a duplicate key. If two entries share
                // a page type value, construction fails and Instance() stores nothing.
                m_PageData.Add((PageType)displayInfo.PageTypeValue, displayInfo);
			}
		}

		#endregion

        /// <summary>
		/// Create and return generic page
		/// </summary>
		/// <param name="pTopFolderDlg">folder where page should be displayed</param>
		/// <param name="pagePosIndex">position in folder</param>
		/// <param name="pageInfo">page type</param>
		/// <returns>a new page</returns>
		public override PageBase CreatePage(TopFolder pTopFolderDlg, uint pagePosIndex, PageIdentifier pageInfo)
        {
			// Without a folder manager no page is built and null is returned. That is the same
			// result as an unknown folder type or a page type that the folder's factory does not
			// handle.
			if (pTopFolderDlg.InstFolderManager != null)
			{
				PageEmpty emptyPage;
                // The empty placeholder page is created before the folder type is checked, so it
                // works in every top folder.
                if (pageInfo.PageType == (int)PageType.Empty)
				{
					emptyPage = new PageEmpty(pTopFolderDlg, pagePosIndex);
					emptyPage.PageInfo = pageInfo;
					return emptyPage;
				}
				else
				{
					PageBase pagebase;
					// Each folder type has its own factory. Test pages are built here, the system
					// and tools factories pass types they do not handle to the inherited versions,
					// and the about factory is inherited as it is.
					switch (pTopFolderDlg.TopFolderType)
					{
						case (int)TopFolderType.TEST:
							pagebase = this.createTestPages(pTopFolderDlg, pagePosIndex, pageInfo);
							break;
						case (int)TopFolderType.SYSTEM:
							pagebase = this.createSystemPages(pTopFolderDlg, pagePosIndex, pageInfo);
							break;
						case (int)TopFolderType.TOOLS:
							pagebase = this.createToolsPages(pTopFolderDlg, pagePosIndex, pageInfo);
							break;
						case (int)TopFolderType.ABOUT:
							pagebase = this.createAboutPage(pTopFolderDlg, pagePosIndex, pageInfo);
							break;
						default:
							pagebase = null;
							break;
					}
					// May be null when the folder's factory does not recognise the page type.
					// Callers must expect null as well as a page.
					return pagebase;
				}
			}
			return null;
		}

        /// <summary>
		/// check if a specific page is activated. This is the case if the resource is reserved for the application
        /// </summary>
		/// <param name="pTopFolderDlg">folder where page should be displayed</param>
		/// <param name="pageInfo">port type</param>
        /// <returns>if page is activated</returns>
        public override bool IsPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
        {
			// Starts as false. A missing folder manager, an unknown folder type or a failed check
			// all leave the page inactive.
			bool isActivated = false;
			if (pTopFolderDlg.InstFolderManager != null)
			{
                // The empty placeholder page counts as active in every folder once a folder
                // manager exists. No instrument query is made for it.
                if (pageInfo.PageType == (int)PageType.Empty)
				{
					isActivated = true;
				}
				else
				{
					// Mirrors the dispatch in CreatePage, so each page type is checked by the same
					// folder family that would build it.
					switch (pTopFolderDlg.TopFolderType)
					{
						case (int)TopFolderType.TEST:
							isActivated = this.IsTestPageActivated(pTopFolderDlg, pageInfo);
							break;
						case (int)TopFolderType.SYSTEM:
							isActivated = this.IsSystemPageActivated(pTopFolderDlg, pageInfo);
							break;
						case (int)TopFolderType.TOOLS:
							isActivated = this.IsToolsPageActivated(pTopFolderDlg, pageInfo);
							break;
						case (int)TopFolderType.ABOUT:
							isActivated = this.IsAboutPageActivated(pTopFolderDlg, pageInfo);
							break;
						default:
							isActivated = false;
							break;
					}
				}
			}
			return isActivated;
		}

        /// <summary>
        ///	Create Sync Pages
        ///  </summary>
        /// <param name="pTopFolderDlg">folder that includes pages</param>
        /// <param name="PagePosIndex">Position index</param> 
        /// <param name="pageInfo">port type</param>
        /// <returns>a new page</returns>
        private PageBase createSyncPages(TopFolder pTopFolderDlg, uint pagePosIndex, PageIdentifier pageInfo)
        {
			// Only ClockSync produces a page here; any other type gives null. The same clock
			// synchronization page is also built by createSystemPages for ClockSync.
			switch (pageInfo.PageType)
			{
				case (int)PageType.ClockSync:
					PageClockSynchronization pageClockSynchronization = new PageClockSynchronization(pTopFolderDlg, pagePosIndex);
					pageClockSynchronization.PageInfo = pageInfo;
					return pageClockSynchronization;
			}
			return null;
		}

		/// <summary>
		/// check if the clock synchronization page can be activated
		/// </summary>
        /// <param name="pTopFolderDlg">folder that includes pages</param>
		/// <param name="pageInfo">port type</param>
        /// <returns>if page is activated</returns>
        private bool IsSyncPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
        {
            // ClockSync is reported active without querying the instrument; every other type gives
            // false. IsSystemPageActivated returns the same answer for ClockSync.
            bool isActivated = false;
			switch (pageInfo.PageType)
			{
				case (int)PageType.ClockSync:
					isActivated = true;
					break;
			}
			return isActivated;
		}

        /// <summary>
        ///	Create Test Pages
        ///  </summary>
        /// <param name="pTopFolderDlg">folder that includes pages</param>
        /// <param name="PagePosIndex">Position index</param> 
        /// <param name="pageInfo">port type</param>
        /// <returns>a new page</returns>
        protected override PageBase createTestPages(TopFolder pTopFolderDlg, uint pagePosIndex, PageIdentifier pageInfo)
        {
			// Every page built here has the PageIdentifier assigned before it is returned, so the
			// page carries the same type and data path that the activation check used. Types
			// without a case return null.
			switch (pageInfo.PageType)
			{
                case (int)PageType.TestSetup:
                    // The Test Setup page is the only page built here that is also remembered by
                    // the inventory.
                    PageTestSetup pageTestSetup = new PageTestSetup(pTopFolderDlg, pagePosIndex);
					pageTestSetup.PageInfo = pageInfo;
                    // Overwrites any earlier reference, so the field always points at the newest
                    // Test Setup page, and an older page stays reachable only through whoever else
                    // holds it.
                    this.m_PageTestSetup = pageTestSetup;
					return pageTestSetup;
                case (int)PageType.TestSummary:
					// Built without any instrument query. Whether it may be shown is decided
					// separately by IsTestPageActivated.
					PageTestSummary pageTestSummary = new PageTestSummary(pTopFolderDlg, pagePosIndex);
					pageTestSummary.PageInfo = pageInfo;
					return pageTestSummary;
				case (int)PageType.AlarmSum:
					PageAlarmSummary pageAlarmSummary = new PageAlarmSummary(pTopFolderDlg, pagePosIndex);
					pageAlarmSummary.PageInfo = pageInfo;
					return pageAlarmSummary;

                // EPMS intervals
				case (int)PageType.EpmsIntervals:
					PagePerformanceMonitoring pagePerformanceMonitoring;
                    // Node paths, whether SONET or SDH, get the RsMs variant of the performance
                    // page; all other paths get the plain one. The same path test decides whether
                    // isEpmsStatisticActivated probes the RS and MS statistics or the single EPMS
                    // statistic.
                    if ( (DataPathBuilder.IsSonetNode(pageInfo.PagePath)) || (DataPathBuilder.IsSdhNode(pageInfo.PagePath)) )
                    {
                        // Stored in a variable of the base page type, so one PageInfo assignment
                        // and one return serve both variants.
                        pagePerformanceMonitoring = new PagePerformanceMonitoringRsMs(pTopFolderDlg, pagePosIndex);
                    }
                    else
                    {
                        pagePerformanceMonitoring = new PagePerformanceMonitoring(pTopFolderDlg, pagePosIndex);
                    }
					pagePerformanceMonitoring.PageInfo = pageInfo;
					return pagePerformanceMonitoring;
				// Service Disruption
				case (int)PageType.SdtDisplay:
					// The service disruption page is built whatever the state of the SDT
					// configuration. The check for an active data path happens only in
					// IsTestPageActivated.
					PageServiceDisruptionTime pageServiceDisruptionTime =  new PageServiceDisruptionTime(pTopFolderDlg, pagePosIndex);
					pageServiceDisruptionTime.PageInfo = pageInfo;
					return pageServiceDisruptionTime;

                // OpticalPort
                case (int)PageType.OpticalPortTx:
                    // Each layer from here on has separate Tx and Rx page classes. The cases
                    // differ only in the class they create, not in how the page is set up.
                    PageOpticalPortTx pageOpticalPortTx = new PageOpticalPortTx(pTopFolderDlg, pagePosIndex);
                    pageOpticalPortTx.PageInfo = pageInfo;
                    return pageOpticalPortTx;
                case (int)PageType.OpticalPortRx:
                    PageOpticalPortRx pageOpticalPortRx = new PageOpticalPortRx(pTopFolderDlg, pagePosIndex);
                    pageOpticalPortRx.PageInfo = pageInfo;
                    return pageOpticalPortRx;

                // ElectricalPort
                case (int)PageType.ElectricalPortTx:
                    PageElectricalPortTx pageElectricalPortTx = new PageElectricalPortTx(pTopFolderDlg, pagePosIndex);
                    pageElectricalPortTx.PageInfo = pageInfo;
                    return pageElectricalPortTx;
                case (int)PageType.ElectricalPortRx:
                    PageElectricalPortRx pageElectricalPortRx = new PageElectricalPortRx(pTopFolderDlg, pagePosIndex);
                    pageElectricalPortRx.PageInfo = pageInfo;
                    return pageElectricalPortRx;

                // TSI
                case (int)PageType.TestPatternTx:
                    // The pattern pages are created from the page path alone. The shared user
                    // pattern object at a fixed path only matters to the activation check.
                    PagePatternTx pagePatternTx = new PagePatternTx(pTopFolderDlg, pagePosIndex);
                    pagePatternTx.PageInfo = pageInfo;
                    return pagePatternTx;
                case (int)PageType.TestPatternRx:
                    PagePatternRx pagePatternRx = new PagePatternRx(pTopFolderDlg, pagePosIndex);
                    pagePatternRx.PageInfo = pageInfo;
                    return pagePatternRx;

                // Regenerator Section
                case (int)PageType.SectionRsTx:
                    // RS and MS each have plain and overhead (Oh) pages for both directions, four
                    // cases per section type.
                    PageSectionRsTx pageSectionRsTx = new PageSectionRsTx(pTopFolderDlg, pagePosIndex);
                    pageSectionRsTx.PageInfo = pageInfo;
                    return pageSectionRsTx;
                case (int)PageType.SectionRsRx:
                    PageSectionRsRx pageSectionRsRx = new PageSectionRsRx(pTopFolderDlg, pagePosIndex);
                    pageSectionRsRx.PageInfo = pageInfo;
                    return pageSectionRsRx;
				case (int)PageType.SectionRsOhTx:
					PageSectionRsOhTx pageSectionRsOhTx = new PageSectionRsOhTx(pTopFolderDlg, pagePosIndex);
					pageSectionRsOhTx.PageInfo = pageInfo;
					return pageSectionRsOhTx;
				case (int)PageType.SectionRsOhRx:
					PageSectionRsOhRx pageSectionRsOhRx = new PageSectionRsOhRx(pTopFolderDlg, pagePosIndex);
					pageSectionRsOhRx.PageInfo = pageInfo;
					return pageSectionRsOhRx;

                // Line / MS
                case (int)PageType.LineMultiplexTx:
                    PageLineMultiplexTx pageLineMultiplexTx = new PageLineMultiplexTx(pTopFolderDlg, pagePosIndex);
                    pageLineMultiplexTx.PageInfo = pageInfo;
                    return pageLineMultiplexTx;
                case (int)PageType.LineMultiplexRx:
                    PageLineMultiplexRx pageLineMultiplexRx = new PageLineMultiplexRx(pTopFolderDlg, pagePosIndex);
                    pageLineMultiplexRx.PageInfo = pageInfo;
                    return pageLineMultiplexRx;
				case (int)PageType.LineMultiplexOhTx:
					PageLineMultiplexOhTx pageLineMultiplexOhTx = new PageLineMultiplexOhTx(pTopFolderDlg, pagePosIndex);
					pageLineMultiplexOhTx.PageInfo = pageInfo;
					return pageLineMultiplexOhTx;
				case (int)PageType.LineMultiplexOhRx:
					PageLineMultiplexOhRx pageLineMultiplexOhRx = new PageLineMultiplexOhRx(pTopFolderDlg, pagePosIndex);
					pageLineMultiplexOhRx.PageInfo = pageInfo;
					return pageLineMultiplexOhRx;

                // HOP / VC4 / VC3
                case (int)PageType.HighOrderPathTx:
                    // The high-order path cases follow the same four-case pattern: Tx, Rx,
                    // overhead Tx and overhead Rx.
                    PageHighOrderPathTx pageHighOrderPathTx = new PageHighOrderPathTx(pTopFolderDlg, pagePosIndex);
                    pageHighOrderPathTx.PageInfo = pageInfo;
                    return pageHighOrderPathTx;
                case (int)PageType.HighOrderPathRx:
                    PageHighOrderPathRx pageHighOrderPathRx = new PageHighOrderPathRx(pTopFolderDlg, pagePosIndex);
                    pageHighOrderPathRx.PageInfo = pageInfo;
                    return pageHighOrderPathRx;
				case (int)PageType.HighOrderPathOhTx:
					PageHighOrderPathOhTx pageHighOrderPathOhTx = new PageHighOrderPathOhTx(pTopFolderDlg, pagePosIndex);
					pageHighOrderPathOhTx.PageInfo = pageInfo;
					return pageHighOrderPathOhTx;
				case (int)PageType.HighOrderPathOhRx:
					PageHighOrderPathOhRx pageHighOrderPathOhRx = new PageHighOrderPathOhRx(pTopFolderDlg, pagePosIndex);
					pageHighOrderPathOhRx.PageInfo = pageInfo;
					return pageHighOrderPathOhRx;

                // LOP / VC12 / VC2 / VC11
                case (int)PageType.LowOrderPathTx:
                    PageLowOrderPathTx pageLowOrderPathTx = new PageLowOrderPathTx(pTopFolderDlg, pagePosIndex);
                    pageLowOrderPathTx.PageInfo = pageInfo;
                    return pageLowOrderPathTx;
				case (int)PageType.LowOrderPathRx:
					PageLowOrderPathRx pageLowOrderPathRx = new PageLowOrderPathRx(pTopFolderDlg, pagePosIndex);
					pageLowOrderPathRx.PageInfo = pageInfo;
					return pageLowOrderPathRx;
				case (int)PageType.LowOrderPathOhTx:
					PageLowOrderPathOhTx pageLowOrderPathOhTx = new PageLowOrderPathOhTx(pTopFolderDlg, pagePosIndex);
					pageLowOrderPathOhTx.PageInfo = pageInfo;
					return pageLowOrderPathOhTx;
				case (int)PageType.LowOrderPathOhRx:
					PageLowOrderPathOhRx pageLowOrderPathOhRx = new PageLowOrderPathOhRx(pTopFolderDlg, pagePosIndex);
					pageLowOrderPathOhRx.PageInfo = pageInfo;
					return pageLowOrderPathOhRx;
                // TU3
                case (int)PageType.Tu3LowOrderPathTx:
					// TU3 low-order pages have their own classes, separate from the other
					// low-order path pages, although the four-case pattern is the same.
					PageTu3LowOrderPathTx pageTu3LowOrderPathTx = new PageTu3LowOrderPathTx(pTopFolderDlg, pagePosIndex);
					pageTu3LowOrderPathTx.PageInfo = pageInfo;
					return pageTu3LowOrderPathTx;
				case (int)PageType.Tu3LowOrderPathRx:
					PageTu3LowOrderPathRx pageTu3LowOrderPathRx = new PageTu3LowOrderPathRx(pTopFolderDlg, pagePosIndex);
					pageTu3LowOrderPathRx.PageInfo = pageInfo;
					return pageTu3LowOrderPathRx;
				case (int)PageType.Tu3LowOrderPathOhTx:
					PageTu3LowOrderPathOhTx pageTu3LowOrderPathOhTx = new PageTu3LowOrderPathOhTx(pTopFolderDlg, pagePosIndex);
					pageTu3LowOrderPathOhTx.PageInfo = pageInfo;
					return pageTu3LowOrderPathOhTx;
				case (int)PageType.Tu3LowOrderPathOhRx:
					PageTu3LowOrderPathOhRx pageTu3LowOrderPathOhRx = new PageTu3LowOrderPathOhRx(pTopFolderDlg, pagePosIndex);
					pageTu3LowOrderPathOhRx.PageInfo = pageInfo;
					return pageTu3LowOrderPathOhRx;

                // PtrAdj
				case (int)PageType.PointerAdjustmentTx:
					PagePointerAdjustmentTx pagePointerAdjustmentTx = new PagePointerAdjustmentTx(pTopFolderDlg, pagePosIndex);
					pagePointerAdjustmentTx.PageInfo = pageInfo;
					return pagePointerAdjustmentTx;
				case (int)PageType.PointerAdjustmentRx:
					PagePointerAdjustmentRx pagePointerAdjustmentRx = new PagePointerAdjustmentRx(pTopFolderDlg, pagePosIndex);
					pagePointerAdjustmentRx.PageInfo = pageInfo;
					return pagePointerAdjustmentRx;

                // GFP Client
				case (int)PageType.GfpClientTx:
					// The GFP client, channel and frame families each build their own Tx and Rx
					// page classes. Channel and frame families also have separate statistic pages.
					PageGfpClientTx pageGfpClientTx = new PageGfpClientTx(pTopFolderDlg, pagePosIndex);
					pageGfpClientTx.PageInfo = pageInfo;
					return pageGfpClientTx;
				case (int)PageType.GfpClientRx:
					PageGfpClientRx pageGfpClientRx = new PageGfpClientRx(pTopFolderDlg, pagePosIndex);
					pageGfpClientRx.PageInfo = pageInfo;
					return pageGfpClientRx;

                // GFP Channel
				case (int)PageType.GfpChannelTx:
					PageGfpChannelTx pageGfpChannelTx = new PageGfpChannelTx(pTopFolderDlg, pagePosIndex);
					pageGfpChannelTx.PageInfo = pageInfo;
					return pageGfpChannelTx;
				case (int)PageType.GfpChannelRx:
					PageGfpChannelRx pageGfpChannelRx = new PageGfpChannelRx(pTopFolderDlg, pagePosIndex);
					pageGfpChannelRx.PageInfo = pageInfo;
					return pageGfpChannelRx;
				case (int)PageType.GfpChannelStatisticTx:
					PageGfpChannelStatsTx pageGfpChannelStatsTx = new PageGfpChannelStatsTx(pTopFolderDlg, pagePosIndex);
					pageGfpChannelStatsTx.PageInfo = pageInfo;
					return pageGfpChannelStatsTx;
				case (int)PageType.GfpChannelStatisticRx:
					PageGfpChannelStatsRx pageGfpChannelStatsRx = new PageGfpChannelStatsRx(pTopFolderDlg, pagePosIndex);
					pageGfpChannelStatsRx.PageInfo = pageInfo;
					return pageGfpChannelStatsRx;

                // GFP
				case (int)PageType.GfpFrameTx:
					PageGfpFrameTx pageGfpFrameTx = new PageGfpFrameTx(pTopFolderDlg, pagePosIndex);
					pageGfpFrameTx.PageInfo = pageInfo;
					return pageGfpFrameTx;
				case (int)PageType.GfpFrameRx:
					PageGfpFrameRx pageGfpFrameRx = new PageGfpFrameRx(pTopFolderDlg, pagePosIndex);
					pageGfpFrameRx.PageInfo = pageInfo;
					return pageGfpFrameRx;
				case (int)PageType.GfpStatisticTx:
					PageGfpFrameStatsTx pageGfpFrameStatsTx = new PageGfpFrameStatsTx(pTopFolderDlg, pagePosIndex);
					pageGfpFrameStatsTx.PageInfo = pageInfo;
					return pageGfpFrameStatsTx;
				case (int)PageType.GfpStatisticRx:
					PageGfpFrameStatsRx pageGfpFrameStatsRx = new PageGfpFrameStatsRx(pTopFolderDlg, pagePosIndex);
					pageGfpFrameStatsRx.PageInfo = pageInfo;
					return pageGfpFrameStatsRx;
				case (int)PageType.GfpOhTx:
					PageGfpOhTx pageGfpOhTx = new PageGfpOhTx(pTopFolderDlg, pagePosIndex);
					pageGfpOhTx.PageInfo = pageInfo;
					return pageGfpOhTx;
				case (int)PageType.GfpOhRx:
					PageGfpOhRx pageGfpOhRx = new PageGfpOhRx(pTopFolderDlg, pagePosIndex);
					pageGfpOhRx.PageInfo = pageInfo;
					return pageGfpOhRx;

                // VCAT
				case (int)PageType.VcatGroupTx:
					// VCAT has no differential delay Tx case; only the Rx side builds a delay
					// page.
					PageVcatGroupTx pageVcatGroupTx = new PageVcatGroupTx(pTopFolderDlg, pagePosIndex);
					pageVcatGroupTx.PageInfo = pageInfo;
					return pageVcatGroupTx;
				case (int)PageType.VcatGroupRx:
					PageVcatGroupRx pageVcatGroupRx = new PageVcatGroupRx(pTopFolderDlg, pagePosIndex);
					pageVcatGroupRx.PageInfo = pageInfo;
					return pageVcatGroupRx;
				case (int)PageType.VcatDiffDelayRx:
					PageVcatDiffDelayRx pageVcatDiffDelayRx = new PageVcatDiffDelayRx(pTopFolderDlg, pagePosIndex);
					pageVcatDiffDelayRx.PageInfo = pageInfo;
					return pageVcatDiffDelayRx;

                // E4
				case (int)PageType.E4Tx:
					// The tributary pages for E4, E3, DS3, E2, E1 and DS1 each come as a Tx/Rx
					// pair with one class per direction.
					PageE4Tx pageE4Tx = new PageE4Tx(pTopFolderDlg, pagePosIndex);
					pageE4Tx.PageInfo = pageInfo;
					return pageE4Tx;
				case (int)PageType.E4Rx:
					PageE4Rx pageE4Rx = new PageE4Rx(pTopFolderDlg, pagePosIndex);
					pageE4Rx.PageInfo = pageInfo;
					return pageE4Rx;

                // E3
				case (int)PageType.E3Tx:
					PageE3Tx pageE3Tx = new PageE3Tx(pTopFolderDlg, pagePosIndex);
					pageE3Tx.PageInfo = pageInfo;
					return pageE3Tx;
				case (int)PageType.E3Rx:
					PageE3Rx pageE3Rx = new PageE3Rx(pTopFolderDlg, pagePosIndex);
					pageE3Rx.PageInfo = pageInfo;
					return pageE3Rx;

                // DS3
				case (int)PageType.Ds3Tx:
					PageDs3Tx pageDs3Tx = new PageDs3Tx(pTopFolderDlg, pagePosIndex);
					pageDs3Tx.PageInfo = pageInfo;
					return pageDs3Tx;
				case (int)PageType.Ds3Rx:
					PageDs3Rx pageDs3Rx = new PageDs3Rx(pTopFolderDlg, pagePosIndex);
					pageDs3Rx.PageInfo = pageInfo;
					return pageDs3Rx;

                // E2
				case (int)PageType.E2Tx:
					PageE2Tx pageE2Tx = new PageE2Tx(pTopFolderDlg, pagePosIndex);
					pageE2Tx.PageInfo = pageInfo;
					return pageE2Tx;
				case (int)PageType.E2Rx:
					PageE2Rx pageE2Rx = new PageE2Rx(pTopFolderDlg, pagePosIndex);
					pageE2Rx.PageInfo = pageInfo;
					return pageE2Rx;

                // E1
				case (int)PageType.E1Tx:
					PageE1Tx pageE1Tx = new PageE1Tx(pTopFolderDlg, pagePosIndex);
					pageE1Tx.PageInfo = pageInfo;
					return pageE1Tx;
				case (int)PageType.E1Rx:
					PageE1Rx pageE1Rx = new PageE1Rx(pTopFolderDlg, pagePosIndex);
					pageE1Rx.PageInfo = pageInfo;
					return pageE1Rx;

                // DS1
				case (int)PageType.Ds1Tx:
					PageDs1Tx pageDs1Tx = new PageDs1Tx(pTopFolderDlg, pagePosIndex);
					pageDs1Tx.PageInfo = pageInfo;
					return pageDs1Tx;
				case (int)PageType.Ds1Rx:
					PageDs1Rx pageDs1Rx = new PageDs1Rx(pTopFolderDlg, pagePosIndex);
					pageDs1Rx.PageInfo = pageInfo;
					return pageDs1Rx;

                // default
				default:
					// Any type without a case gives null, including ClockSync, which belongs to
					// the system folder.
					return null;
			}
        }

        /// <summary>
        /// Decides whether the EPMS intervals page has anything to show. It queries the near-end
        /// and far-end statistic objects for every listed standard name under the page path. It
        /// returns true as soon as one of them is neither DEACTIVATED nor RESERVED. Unlike the
        /// interface checks in IsTestPageActivated, a RESERVED object counts as inactive here.
        /// </summary>
        private bool isEpmsStatisticActivated(string path)
        {
            bool isActivated = false;
            // Eleven standard names are added below. With one statistic type that means up to 22
            // interface requests; with the two node types it means up to 44, because each name is
            // asked for near and far.
            ArrayList epmsNames = new ArrayList();
            ArrayList epmsTypes = new ArrayList();
            InstrumentInterface interfaceValueNear = null;
            InstrumentInterface interfaceValueFar = null;

            // Create all names of EPMS and epms types for getting name of epms and there state at Near and Far side
            epmsNames.Add("G821");
            epmsNames.Add("G826Ism");
            epmsNames.Add("G826Oosm");

            epmsNames.Add("G828Ism");
            epmsNames.Add("G828Oosm");

            epmsNames.Add("G829Ism");
            epmsNames.Add("G829Oosm");

            epmsNames.Add("M2100Ism");
            epmsNames.Add("M2100Oosm");

            epmsNames.Add("M2101Ism");
            epmsNames.Add("M2101Oosm");

            // Node paths carry separate RS and MS statistics, so both prefixes are probed. Any
            // other path uses the single EpmsStatistic object.
            if ((DataPathBuilder.IsSonetNode(path)) || (DataPathBuilder.IsSdhNode(path)) )
            {
                epmsTypes.Add("RsEpmsStatistic");
                epmsTypes.Add("MsEpmsStatistic");
            }
            else
            {
                epmsTypes.Add("EpmsStatistic");
            }

            for (int i = 0; i < epmsTypes.Count; i++)
            {
                for (int j = 0; j < epmsNames.Count; j++)
                {
                    // Both states are reset for every name, so a missing interface or instance
                    // counts as DEACTIVATED rather than keeping the previous name's state.
                    EObjectState objectStateNear = EObjectState.DEACTIVATED;
                    EObjectState objectStateFar = EObjectState.DEACTIVATED;
                    try
                    {
                        // The type name is appended directly to the page path, with no separator
                        // added here, followed by the filters. The result has the form path +
                        // "EpmsStatistic[@std='G821'][@end='near']". Near and far differ only in
                        // the end filter.
                        interfaceValueNear = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, path + epmsTypes[i].ToString() + "[@std='" + epmsNames[j].ToString() + "'][@end='near']", false);
                        interfaceValueFar = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, path + epmsTypes[i].ToString() + "[@std='" + epmsNames[j].ToString() + "'][@end='far']", false);

                        // A null request result leaves the state at DEACTIVATED instead of
                        // throwing. A non-null interface whose instance is not an IEpmsStatisticRx
                        // would make the cast throw InvalidCastException.
                        if (interfaceValueNear != null)
                        {
                            IEpmsStatisticRx epmsStatisticRxInterfaceNear = (IEpmsStatisticRx)interfaceValueNear.InterfaceInstance;
                            if (epmsStatisticRxInterfaceNear != null)
                            {
                                objectStateNear = epmsStatisticRxInterfaceNear.GetObjectState();
                            }
                        }
                        if (interfaceValueFar != null)
                        {
                            IEpmsStatisticRx epmsStatisticRxInterfaceFar = (IEpmsStatisticRx)interfaceValueFar.InterfaceInstance;
                            if (epmsStatisticRxInterfaceFar != null)
                            {
                                objectStateFar = epmsStatisticRxInterfaceFar.GetObjectState();
                            }
                        }
                    }
                    finally
                    {
                        // Both interfaces are released after every name. Because this is a finally
                        // block, that also happens when a cast or state read throws and the
                        // exception leaves the method.
                        if (interfaceValueNear != null)
                        {
                            InstrumentInterface.Release(interfaceValueNear);
                        }
                        if (interfaceValueFar != null)
                        {
                            InstrumentInterface.Release(interfaceValueFar);
                        }
                    }
                    // Either end is enough. For example, a near end that is DEACTIVATED together
                    // with a far end in any state other than DEACTIVATED or RESERVED still
                    // activates the page.
                    if (((objectStateNear != EObjectState.DEACTIVATED) && (objectStateNear != EObjectState.RESERVED))
                        || ((objectStateFar != EObjectState.DEACTIVATED) && (objectStateFar != EObjectState.RESERVED)))
                    {
                        isActivated = true;
                        // The break leaves only the name loop. With two statistic types the
                        // remaining type is still probed, but isActivated is never set back to
                        // false.
                        break;
                    }
                }
            }
            // false when no near or far statistic of any listed name, under any probed type, is in
            // a state other than DEACTIVATED or RESERVED.
            return isActivated;
        }           

		/// <summary>
		/// check if Test or Interfaces can be activated
		/// </summary>
        /// <param name="pTopFolderDlg">folder that includes pages</param>
		/// <param name="pageInfo">port type</param>
        /// <returns>if page is activated</returns>
        protected override bool IsTestPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
        {
            // Most cases below request instrument interfaces under the page path, cast each
            // InterfaceInstance to the expected interface and call GetObjectState. A page counts
            // as active only when every listed object is not DEACTIVATED, so a RESERVED object
            // counts as active. A null interface or instance raises NullReferenceException, which
            // most cases catch and turn into false. Their finally blocks release what was
            // requested.
            bool isActivated = false;
			switch (pageInfo.PageType)
			{
                case (int)PageType.TestSetup:
					// The Test Setup page is reported active without any instrument query.
					isActivated = true;
					break;
				case (int)PageType.TestSummary:
				case (int)PageType.AlarmSum:
					// Both summary pages share one test: the Configuration object under the page
					// path must have at least one active child in its root test tree node.
					InstrumentInterfaceTestConfiguration configInterfaceValue = InstrumentInterfaceTestConfiguration.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					try
					{
						// A null configuration interface, instance or root node raises
						// NullReferenceException, which the catch below turns into false. The
						// interface is released either way.
						ITestTreeNodeConfiguration rootTestTreeNode  = ((ITestConfiguration)((InstrumentInterface)configInterfaceValue).InterfaceInstance).RootTestTreeNode;
						if (rootTestTreeNode.ActiveChildren.Count != 0)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						// The release runs on every path, including after the caught exception.
						InstrumentInterface.Release(configInterfaceValue);
					}
					break;

                // EPMS intervals
				case (int)PageType.EpmsIntervals:
                    // Delegates to the EPMS probe, which treats RESERVED as inactive, unlike the
                    // other cases in this method.
                    isActivated = isEpmsStatisticActivated(pageInfo.PagePath);
					break;

                // Service disruption
				case (int)PageType.SdtDisplay:
					// This case checks for null explicitly instead of relying on a
					// NullReferenceException catch.
					InstrumentInterface sdtConfigurationRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "SdtConfiguration", false);
					try
					{
						if (sdtConfigurationRxInterface != null)
						{
							SdtConfigurationRx sdtConfigRxInterface = (SdtConfigurationRx)sdtConfigurationRxInterface.InterfaceInstance;
							// Active only when the SDT configuration reports a non-empty active
							// data path. The object state is not read for this page.
							if (sdtConfigRxInterface != null && sdtConfigRxInterface.ActiveDataPath.Length != 0)
							{
								isActivated = true;
							}
						}
						else
						{
							isActivated = false;
						}
					}
					finally
					{
						InstrumentInterface.Release(sdtConfigurationRxInterface);
					}
					break;

                // OpticalPort
                case (int)PageType.OpticalPortTx:
                    // All three transmit-side objects (configuration, injection and statistic)
                    // must be out of DEACTIVATED. One deactivated or missing object makes the
                    // optical Tx page inactive.
                    InstrumentInterface opticalPortConfigurationTxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
                    InstrumentInterface opticalPortInjectionTxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    InstrumentInterface opticalPortStatisticTxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    try
                    {
                        IOpticalConnectorConfigurationTx opticalPortConfigurationTxValue = (IOpticalConnectorConfigurationTx)opticalPortConfigurationTxInterface.InterfaceInstance;
                        IOpticalConnectorInjection opticalPortInjectionTxValue = (IOpticalConnectorInjection)opticalPortInjectionTxInterface.InterfaceInstance;
                        IOpticalConnectorStatisticTx opticalPortStatisticTxValue = (IOpticalConnectorStatisticTx)opticalPortStatisticTxInterface.InterfaceInstance;

                        if (opticalPortConfigurationTxValue.GetObjectState() != EObjectState.DEACTIVATED
                            && opticalPortInjectionTxValue.GetObjectState() != EObjectState.DEACTIVATED
                            && opticalPortStatisticTxValue.GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(opticalPortConfigurationTxInterface);
                        InstrumentInterface.Release(opticalPortInjectionTxInterface);
                        InstrumentInterface.Release(opticalPortStatisticTxInterface);
                    }
                    break;

                case (int)PageType.OpticalPortRx:
                    // The optical receive side needs only its Statistic object to be out of
                    // DEACTIVATED.
                    InstrumentInterface opticalPortStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    try
                    {
                        if ( ( ( IOpticalConnectorStatisticRx )opticalPortStatisticRxInterface.InterfaceInstance ).GetObjectState (  ) != EObjectState.DEACTIVATED )
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(opticalPortStatisticRxInterface);
                    }
                    break;

                // ElectricalPort
                case (int)PageType.ElectricalPortTx:
                    // Electrical Tx uses the same three-object test as optical Tx: configuration,
                    // injection and statistic.
                    InstrumentInterface electricalPortConfigurationTxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
                    InstrumentInterface electricalPortInjectionTxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    InstrumentInterface electricalPortStatisticTxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    try
                    {
                        IElectricalConnectorConfigurationTx electricalPortConfigurationTxValue = (IElectricalConnectorConfigurationTx)electricalPortConfigurationTxInterface.InterfaceInstance;
                        IElectricalConnectorInjection electricalPortInjectionTxValue = (IElectricalConnectorInjection)electricalPortInjectionTxInterface.InterfaceInstance;
                        IElectricalConnectorStatisticTx electricalPortStatisticTxValue = (IElectricalConnectorStatisticTx)electricalPortStatisticTxInterface.InterfaceInstance;

                        if (electricalPortConfigurationTxValue.GetObjectState() != EObjectState.DEACTIVATED
                            && electricalPortInjectionTxValue.GetObjectState() != EObjectState.DEACTIVATED
                            && electricalPortStatisticTxValue.GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(electricalPortConfigurationTxInterface);
                        InstrumentInterface.Release(electricalPortInjectionTxInterface);
                        InstrumentInterface.Release(electricalPortStatisticTxInterface);
                    }
                    break;

                case (int)PageType.ElectricalPortRx:
                    // Electrical Rx also requires the Configuration object, unlike optical Rx,
                    // which checks only the statistic.
                    InstrumentInterface electricalPortConfigurationRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
                    InstrumentInterface electricalPortStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    try
                    {
                        if (((IElectricalConnectorConfigurationRx)electricalPortConfigurationRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IElectricalConnectorStatisticRx)electricalPortStatisticRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(electricalPortStatisticRxInterface);
                        InstrumentInterface.Release(electricalPortConfigurationRxInterface);
                    }
                    break;

                // TestPattern
                case (int)PageType.TestPatternTx:
                    // Pattern Tx needs the page's configuration and injection objects plus the
                    // shared user pattern object.
                    InstrumentInterface testPatternTxConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
                    InstrumentInterface testPatternTxInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    // The user pattern object comes from a fixed absolute path for test id 1, not
                    // from the page path. Its state therefore gates every pattern Tx page,
                    // whatever that page's own path is.
                    InstrumentInterface testPatternTxUserPatternInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, "/Instrument8100/Test[@id='1']/UserPattern", false);
                    try
                    {
                        if (((IPatternConfigurationTx)testPatternTxConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IPatternInjection)testPatternTxInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IUserPatternConfiguration)testPatternTxUserPatternInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(testPatternTxConfigurationInterface);
                        InstrumentInterface.Release(testPatternTxInjectionInterface);
                        InstrumentInterface.Release(testPatternTxUserPatternInterface);
                    }
                    break;

                case (int)PageType.TestPatternRx:
                    // Pattern Rx needs the page's configuration and statistic objects plus the
                    // shared user pattern object.
                    InstrumentInterface testPatternRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
                    InstrumentInterface testPatternRxStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    // The same fixed user pattern object as in the Tx case, so deactivating it
                    // hides both pattern pages.
                    InstrumentInterface testPatternRxUserPatternInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, "/Instrument8100/Test[@id='1']/UserPattern", false);
                    try
                    {
                        if (((IPatternConfigurationRx)testPatternRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IPatternStatisticRx)testPatternRxStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IUserPatternConfiguration)testPatternRxUserPatternInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(testPatternRxInterface);
                        InstrumentInterface.Release(testPatternRxStatisticInterface);
                        InstrumentInterface.Release(testPatternRxUserPatternInterface);
                    }
                    break;

                // Regenerator Section
                case (int)PageType.SectionRsTx:
                    // RS Tx needs only the RsInjection object.
                    InstrumentInterface regeneratorSectionInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "RsInjection", false);
                    try
                    {
                        if (((IRegeneratorSectionInjection)regeneratorSectionInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(regeneratorSectionInjectionInterface);
                    }
                    break;

                case (int)PageType.SectionRsRx:
                    InstrumentInterface regeneratorSectionStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "RsStatistic", false);
                    // The RS Rx page also requires the RsInjection element under the page path,
                    // read through the receive-side injection interface, alongside the RS
                    // statistic.
                    InstrumentInterface regeneratorSectionRxInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "RsInjection", false);
                    try
                    {
                        if (((IRegeneratorSectionStatisticRx)regeneratorSectionStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IRegeneratorSectionInjectionRx)regeneratorSectionRxInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(regeneratorSectionStatisticInterface);
                        InstrumentInterface.Release(regeneratorSectionRxInjectionInterface);
                    }
                    break;

                case (int)PageType.SectionRsOhTx:
                    // OHTx1 !
                    InstrumentInterface regeneratorSectionOhInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "RsOhInjection" + string.Format("[@timeslot='{0}']", "1"), false);
                    try
                    {
                        if (((IRegeneratorSectionOhInjection)regeneratorSectionOhInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(regeneratorSectionOhInjectionInterface);
                    }
                    break;

                case (int)PageType.SectionRsOhRx:
                    // OhRx1 !
                    InstrumentInterface regeneratorSectionOhStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "RsOhStatistic" + string.Format("[@timeslot='{0}']", "1"), false);
                    try
                    {
                        if (((IRegeneratorSectionOhStatisticRx)regeneratorSectionOhStatisticRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(regeneratorSectionOhStatisticRxInterface);
                    }
                    break;

                // Line / MS
                case (int)PageType.LineMultiplexTx:
                    // MS Tx has the same shape as RS Tx, with the MsInjection object.
                    InstrumentInterface multiplexSectionInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "MsInjection", false);
                    try
                    {
                        if (((IMultiplexSectionInjection)multiplexSectionInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(multiplexSectionInjectionInterface);
                    }
                    break;

                case (int)PageType.LineMultiplexRx:
                    // Unlike RS Rx, MS Rx checks only the statistic object, not an injection
                    // object.
                    InstrumentInterface multiplexSectionStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "MsStatistic", false);
                    try
                    {
                        if (((IMultiplexSectionStatisticRx)multiplexSectionStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(multiplexSectionStatisticInterface);
                    }
                    break;

                case (int)PageType.LineMultiplexOhTx:
                    // The MS overhead injection is probed at timeslot 1 only, like the RS overhead
                    // case.
                    InstrumentInterface multiplexSectionOhInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "MsOhInjection" + string.Format("[@timeslot='{0}']", "1"), false);
                    try
                    {
                        if (((IMultiplexSectionOhInjection)multiplexSectionOhInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(multiplexSectionOhInjectionInterface);
                    }
                    break;

                case (int)PageType.LineMultiplexOhRx:
                    // The overhead statistic is probed at timeslot 1, while the injection object
                    // on the next line is requested without a timeslot filter.
                    InstrumentInterface multiplexSectionOhStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "MsOhStatistic" + string.Format("[@timeslot='{0}']", "1"), false);
                    InstrumentInterface multiplexSectionOhInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "MsOhInjection", false);
                    try
                    {
                        if (((IMultiplexSectionOhStatisticRx)multiplexSectionOhStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IMultiplexSectionOhInjectionRx)multiplexSectionOhInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(multiplexSectionOhStatisticInterface);
                        InstrumentInterface.Release(multiplexSectionOhInjectionRxInterface);
                    }
                    break;

                // HOP
                case (int)PageType.HighOrderPathTx:
                    // HOP Tx needs only the path's Injection object.
                    InstrumentInterface hopInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((IHopInjection)hopInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(hopInjectionInterface);
                    }
                    break;

                case (int)PageType.HighOrderPathRx:
                    // HOP Rx needs both the path statistic and the receive-side injection. The
                    // condition reads the injection first, so if it is missing the exception comes
                    // before the statistic is read, and both are still released.
                    InstrumentInterface hopStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    InstrumentInterface hopInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((IHopInjectionRx)hopInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IHopStatisticRx)hopStatisticRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(hopStatisticRxInterface);
                        InstrumentInterface.Release(hopInjectionRxInterface);
                    }
                    break;

                case (int)PageType.HighOrderPathOhTx:
                    // The HOP overhead Tx page needs both the overhead injection and the path's
                    // own Injection object, the latter read through the Tx injection interface.
                    InstrumentInterface hopOhInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhInjection", false);
                    InstrumentInterface hopOhInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((IHighOrderOhInjection)hopOhInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IHopInjection)hopOhInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    } 
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(hopOhInjectionInterface);
                        InstrumentInterface.Release(hopOhInjectionRxInterface);
                    }
                    break;

                case (int)PageType.HighOrderPathOhRx:
                    // The HOP overhead Rx page needs three objects: overhead statistic, path
                    // statistic and receive-side path injection. Any one that is deactivated or
                    // missing makes the page inactive.
                    InstrumentInterface hopOhStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhStatistic", false);
                    InstrumentInterface hopOhStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    InstrumentInterface hopOhInjectionInterface2 = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((IHighOrderOhStatisticRx)hopOhStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IHopStatisticRx)hopOhStatisticRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IHopInjectionRx)hopOhInjectionInterface2.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(hopOhStatisticInterface);
                        InstrumentInterface.Release(hopOhStatisticRxInterface);
                        InstrumentInterface.Release(hopOhInjectionInterface2);
                    }
                    break;

                // LOP
                case (int)PageType.LowOrderPathTx:
                    // LOP Tx has the same shape as HOP Tx, using the low-order injection
                    // interface.
                    InstrumentInterface lopInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((ILopInjection)lopInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(lopInjectionInterface);
                    }
                    break;

                case (int)PageType.LowOrderPathRx:
                    // LOP Rx needs the path statistic and the receive-side injection, like HOP Rx.
                    InstrumentInterface lopStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    InstrumentInterface lopInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((ILopStatisticRx)lopStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((ILopInjectionRx)lopInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(lopStatisticInterface);
                        InstrumentInterface.Release(lopInjectionRxInterface);
                    }
                    break;

                case (int)PageType.LowOrderPathOhTx:
                    // The LOP overhead Tx page needs the overhead injection and the path's
                    // Injection object.
                    InstrumentInterface lopOhInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhInjection", false);
                    InstrumentInterface lopOhInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((ILowOrderOhInjection)lopOhInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((ILopInjection)lopOhInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(lopOhInjectionInterface);
                        InstrumentInterface.Release(lopOhInjectionRxInterface);
                    }
                    break;

                case (int)PageType.LowOrderPathOhRx:
                    // The LOP overhead Rx page needs the overhead statistic, the path statistic
                    // and the receive-side path injection.
                    InstrumentInterface lopOhStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhStatistic", false);
                    InstrumentInterface lopOhStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
                    InstrumentInterface lopOhInjectionInterface2 = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
                    try
                    {
                        if (((ILowOrderOhStatisticRx)lopOhStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((ILopStatisticRx)lopOhStatisticRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((ILopInjectionRx)lopOhInjectionInterface2.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
                        {
                            isActivated = true;
                        }
                    }
                    catch (NullReferenceException)
                    {
                        isActivated = false;
                    }
                    finally
                    {
                        InstrumentInterface.Release(lopOhStatisticInterface);
                        InstrumentInterface.Release(lopOhStatisticRxInterface);
                        InstrumentInterface.Release(lopOhInjectionInterface2);
                    }
                    break;

                // TU3 LOP
                case (int)PageType.Tu3LowOrderPathTx:
					// The TU3 cases use explicit null checks instead of try/catch. Because &&
					// short-circuits, GetObjectState is reached only after the interface objects
					// have been found non-null.
					InstrumentInterface tu3LopInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					isActivated = false;
					if (tu3LopInjectionInterface != null
						&& ((ITu3Injection)tu3LopInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
					{
						isActivated = true;
					}
					// The release follows the check directly rather than sitting in a finally
					// block.
					InstrumentInterface.Release(tu3LopInjectionInterface);
					break;

				case (int)PageType.Tu3LowOrderPathRx:
					InstrumentInterface tu3LopStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					InstrumentInterface tu3LopInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					isActivated = false;
					// Both requested interfaces must be non-null before any state is read. One
					// missing interface leaves the TU3 Rx page inactive.
					if (tu3LopStatisticInterface != null 
						&& tu3LopInjectionRxInterface != null
						&& ((ITu3StatisticRx)tu3LopStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED 
						&& ((ITu3InjectionRx)tu3LopInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
					{
						isActivated = true;
					}
					InstrumentInterface.Release(tu3LopStatisticInterface);
					InstrumentInterface.Release(tu3LopInjectionRxInterface);
					break;

				case (int)PageType.Tu3LowOrderPathOhTx:
					InstrumentInterface tu3LopOhInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhInjection", false);
					InstrumentInterface tu3LopOhInjectionRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					isActivated = false;
					// Both the TU3 overhead injection and the TU3 injection must be present and
					// out of DEACTIVATED.
					if (tu3LopOhInjectionInterface != null
						&& tu3LopOhInjectionRxInterface != null
						&& ((ITu3OhInjection)tu3LopOhInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
						&& ((ITu3Injection)tu3LopOhInjectionRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
					{
						isActivated = true;
					}
					InstrumentInterface.Release(tu3LopOhInjectionInterface);
					InstrumentInterface.Release(tu3LopOhInjectionRxInterface);
					break;

				case (int)PageType.Tu3LowOrderPathOhRx:
					InstrumentInterface tu3LopOhStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhStatistic", false);
					InstrumentInterface tu3LopOhStatisticRxInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					InstrumentInterface tu3LopOhInjectionInterface2 = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					isActivated = false;
					// All three TU3 overhead Rx objects must be present before any state is read,
					// and then all three must be out of DEACTIVATED.
					if (tu3LopOhStatisticInterface != null
						&& tu3LopOhStatisticRxInterface != null
						&& tu3LopOhInjectionInterface2 != null
						&& ((ITu3OhStatisticRx)tu3LopOhStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
						&& ((ITu3StatisticRx)tu3LopOhStatisticRxInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
						&& ((ITu3InjectionRx)tu3LopOhInjectionInterface2.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
					{
						isActivated = true;
					}
					InstrumentInterface.Release(tu3LopOhStatisticInterface);
					InstrumentInterface.Release(tu3LopOhStatisticRxInterface);
					InstrumentInterface.Release(tu3LopOhInjectionInterface2);
					break;

                // PtrAdj
				case (int)PageType.PointerAdjustmentTx:
					// Pointer adjustment Tx needs the injection and the PtrAdjStatistic element,
					// the statistic read through the Tx statistic interface.
					InstrumentInterface ptrAdjInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "PtrAdjInjection", false);
					InstrumentInterface ptrAdjStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "PtrAdjStatistic", false);
					try
					{
						if (((IPointerAdjustmentInjection)ptrAdjInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IPointerAdjustmentStatisticTx)ptrAdjStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(ptrAdjInjectionInterface);
						InstrumentInterface.Release(ptrAdjStatisticInterface);
					}
					break;

				case (int)PageType.PointerAdjustmentRx:
					// The Rx page reads the same PtrAdjStatistic element name through the Rx
					// statistic interface, and only that one object.
					InstrumentInterface ptrAdjStat2Interface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "PtrAdjStatistic", false);
					try
					{
						if (((IPointerAdjustmentStatisticRx)ptrAdjStat2Interface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(ptrAdjStat2Interface);
					}
					break;

                // GFP-C
				case (int)PageType.GfpClientTx:
					InstrumentInterface gfpCTxGfpFAdapterConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface gfpCTxGfpFAdapterStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						// The test is inverted here: the client Tx page is inactive only when both
						// adapter objects are DEACTIVATED, so either one being active is enough.
						// For example, configuration DEACTIVATED with statistic RESERVED gives
						// true.
						if (((IGfpFAdapterConfigurationTx)gfpCTxGfpFAdapterConfigurationInterface.InterfaceInstance).GetObjectState() == EObjectState.DEACTIVATED 
							&& ((IGfpFAdapterStatisticTx)gfpCTxGfpFAdapterStatisticInterface.InterfaceInstance).GetObjectState() == EObjectState.DEACTIVATED)
						{
							isActivated = false;
						}
						else
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpCTxGfpFAdapterConfigurationInterface);
						InstrumentInterface.Release(gfpCTxGfpFAdapterStatisticInterface);
					}
					break;

				case (int)PageType.GfpClientRx:
					// GFP client Rx needs only the adapter statistic object.
					InstrumentInterface gfpCRxGfpFAdapterStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IGfpFAdapterStatisticRx)gfpCRxGfpFAdapterStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpCRxGfpFAdapterStatisticInterface);
					}
					break;

                // GFP-C Channel
				case (int)PageType.GfpChannelTx:
					// GFP channel Tx needs both the channel configuration and the channel
					// injection objects.
					InstrumentInterface gfpChTxGfpChannelConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface gfpChTxGfpChannelInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IGfpChannelConfigurationTx)gfpChTxGfpChannelConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpChannelInjection)gfpChTxGfpChannelInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpChTxGfpChannelConfigurationInterface);
						InstrumentInterface.Release(gfpChTxGfpChannelInjectionInterface);
					}
					break;

				case (int)PageType.GfpChannelRx:
                    // TrimEnd('/') removes every trailing slash before "/GfpChannel/..." is
                    // appended, so "/a/b/" and "/a/b" both give "/a/b/GfpChannel/Configuration".
                    // The third request appends "Statistic" to the untrimmed page path.
                    InstrumentInterface gfpChConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath.TrimEnd('/') + "/GfpChannel/Configuration", false);
                    InstrumentInterface gfpChStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath.TrimEnd('/') + "/GfpChannel/Statistic", false);
                    InstrumentInterface gfpChannelStatsInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						// Needs the GfpChannel configuration and statistic plus the GFP statistic
						// at the page path itself; all three must be out of DEACTIVATED.
						if (((IGfpChannelConfigurationRx)gfpChConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpChannelStatisticRx)gfpChStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
                            && ((IGfpStatisticRx)gfpChannelStatsInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpChConfigurationInterface);
						InstrumentInterface.Release(gfpChStatisticInterface);
						InstrumentInterface.Release(gfpChannelStatsInterface);
					}
					break;

				case (int)PageType.GfpChannelStatisticTx:
					// The channel statistic Tx page checks one statistic object through the Tx
					// channel statistic interface.
					InstrumentInterface gfpChTxGfpChannelStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IGfpChannelStatisticTx)gfpChTxGfpChannelStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpChTxGfpChannelStatisticInterface);
					}
					break;

				case (int)PageType.GfpChannelStatisticRx:
					// The channel statistic Rx page checks one statistic object through the Rx
					// channel statistic interface.
					InstrumentInterface gfpChStatsGfpChannelStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IGfpChannelStatisticRx)gfpChStatsGfpChannelStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpChStatsGfpChannelStatisticInterface);
					}
					break;

                // GFP
				case (int)PageType.GfpFrameTx:
					// GFP frame Tx needs the configuration and injection objects.
					InstrumentInterface gfpFrameTxGfpConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface gfpFrameTxGfpInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IGfpConfigurationTx)gfpFrameTxGfpConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpInjection)gfpFrameTxGfpInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpFrameTxGfpConfigurationInterface);
						InstrumentInterface.Release(gfpFrameTxGfpInjectionInterface);
					}
					break;

				case (int)PageType.GfpFrameRx:
					// GFP frame Rx needs the configuration and statistic objects.
					InstrumentInterface gfpFrameRxGfpConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface gfpFrameRxGfpStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
                        if (((IGfpConfigurationRx)gfpFrameRxGfpConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpStatisticRx)gfpFrameRxGfpStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpFrameRxGfpConfigurationInterface);
						InstrumentInterface.Release(gfpFrameRxGfpStatisticInterface);
					}
					break;

				case (int)PageType.GfpStatisticTx:
					// The GFP statistic Tx page checks the Statistic object alone.
					InstrumentInterface gfpFrameTxGfpStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IGfpStatisticTx)gfpFrameTxGfpStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpFrameTxGfpStatisticInterface);
					}
					break;

				case (int)PageType.GfpStatisticRx:
					// The GFP statistic Rx page checks the Statistic object alone, through the Rx
					// interface.
					InstrumentInterface gfpFrameStatsRxGfpStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IGfpStatisticRx)gfpFrameStatsRxGfpStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpFrameStatsRxGfpStatisticInterface);
					}
					break;

				case (int)PageType.GfpOhTx:
					// The data-frame and management-frame overhead injections are separate
					// objects, and both must be active.
					InstrumentInterface gfpOhTxGfpChannelInjection1Interface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhInjection[@frame='data']", false);
					InstrumentInterface gfpOhTxGfpChannelInjection2Interface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhInjection[@frame='mgt']", false);
					try
					{
						if (((IGfpChannelOhInjection)gfpOhTxGfpChannelInjection1Interface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpChannelOhInjection)gfpOhTxGfpChannelInjection2Interface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpOhTxGfpChannelInjection1Interface);
						InstrumentInterface.Release(gfpOhTxGfpChannelInjection2Interface);
					}
					break;

				case (int)PageType.GfpOhRx:
					// The receive side checks three frame kinds (data, management and reserved),
					// and all three overhead statistics must be active.
					InstrumentInterface gfpOhRxGfpOhStatistic1Interface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhStatistic[@frame='data']", false);
					InstrumentInterface gfpOhRxGfpOhStatistic2Interface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhStatistic[@frame='mgt']", false);
					InstrumentInterface gfpOhRxGfpOhStatistic3Interface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "OhStatistic[@frame='reserved']", false);
					try
					{
						if (((IGfpOhStatisticRx)gfpOhRxGfpOhStatistic1Interface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpOhStatisticRx)gfpOhRxGfpOhStatistic2Interface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IGfpOhStatisticRx)gfpOhRxGfpOhStatistic3Interface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(gfpOhRxGfpOhStatistic1Interface);
						InstrumentInterface.Release(gfpOhRxGfpOhStatistic2Interface);
						InstrumentInterface.Release(gfpOhRxGfpOhStatistic3Interface);
					}
					break;

                // VCAT
				case (int)PageType.VcatGroupTx:
					// VCAT group Tx needs the group configuration and injection objects.
					InstrumentInterface vcatGTxVcgConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface vcatGTxVcgInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IVcgConfigurationTx)vcatGTxVcgConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IVcgInjection)vcatGTxVcgInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(vcatGTxVcgConfigurationInterface);
						InstrumentInterface.Release(vcatGTxVcgInjectionInterface);
					}
					break;

				case (int)PageType.VcatGroupRx:
					// VCAT group Rx needs configuration, receive-side injection and statistic
					// objects.
					InstrumentInterface vcatGRxVcgConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface vcatGRxVcgInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					InstrumentInterface vcatGRxVcgStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IVcgConfigurationRx)vcatGRxVcgConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IVcgInjectionRx)vcatGRxVcgInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IVcgStatisticRx)vcatGRxVcgStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(vcatGRxVcgConfigurationInterface);
						InstrumentInterface.Release(vcatGRxVcgInjectionInterface);
						InstrumentInterface.Release(vcatGRxVcgStatisticInterface);
					}
					break;

				case (int)PageType.VcatDiffDelayRx:
					// The differential delay page checks the receive-side injection and the
					// statistic, without a configuration object.
					InstrumentInterface vcatDiffDelayRxVcgInjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					InstrumentInterface vcatDiffDelayRxVcgStatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IVcgInjectionRx)vcatDiffDelayRxVcgInjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IVcgStatisticRx)vcatDiffDelayRxVcgStatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(vcatDiffDelayRxVcgInjectionInterface);
						InstrumentInterface.Release(vcatDiffDelayRxVcgStatisticInterface);
					}
					break;

                // E4
				case (int)PageType.E4Tx:
					// The tributary Tx pages (E4, E3, DS3, E2, E1 and DS1) all need Configuration
					// and Injection; their Rx pages need Configuration and Statistic.
					InstrumentInterface e4TxE4ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e4TxE4InjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IE4ConfigurationTx)e4TxE4ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE4Injection)e4TxE4InjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e4TxE4ConfigurationInterface);
						InstrumentInterface.Release(e4TxE4InjectionInterface);
					}
					break;

				case (int)PageType.E4Rx:
					// E4 Rx needs the configuration and statistic objects.
					InstrumentInterface e4RxE4ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e4RxE4StatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IE4ConfigurationRx)e4RxE4ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE4StatisticRx)e4RxE4StatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e4RxE4ConfigurationInterface);
						InstrumentInterface.Release(e4RxE4StatisticInterface);
					}
					break;

                // E3
				case (int)PageType.E3Tx:
					// E3 Tx needs the configuration and injection objects.
					InstrumentInterface e3TxE3ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e3TxE3InjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IE3ConfigurationTx)e3TxE3ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE3Injection)e3TxE3InjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e3TxE3ConfigurationInterface);
						InstrumentInterface.Release(e3TxE3InjectionInterface);
					}
					break;

				case (int)PageType.E3Rx:
					// E3 Rx needs the configuration and statistic objects.
					InstrumentInterface e3RxE3ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e3RxE3StatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IE3ConfigurationRx)e3RxE3ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE3StatisticRx)e3RxE3StatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e3RxE3ConfigurationInterface);
						InstrumentInterface.Release(e3RxE3StatisticInterface);
					}
					break;

                // DS3
				case (int)PageType.Ds3Tx:
					// DS3 Tx needs the configuration and injection objects.
					InstrumentInterface ds3TxDs3ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface ds3TxDs3InjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IDs3ConfigurationTx)ds3TxDs3ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IDs3Injection)ds3TxDs3InjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(ds3TxDs3ConfigurationInterface);
						InstrumentInterface.Release(ds3TxDs3InjectionInterface);
					}
					break;

				case (int)PageType.Ds3Rx:
					// DS3 Rx needs the configuration and statistic objects.
					InstrumentInterface ds3RxDs3ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface ds3RxDs3StatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IDs3ConfigurationRx)ds3RxDs3ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IDs3StatisticRx)ds3RxDs3StatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(ds3RxDs3ConfigurationInterface);
						InstrumentInterface.Release(ds3RxDs3StatisticInterface);
					}
					break;

                // E2
				case (int)PageType.E2Tx:
					// E2 Tx needs the configuration and injection objects.
					InstrumentInterface e2TxE2ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e2TxE2InjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IE2ConfigurationTx)e2TxE2ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE2Injection)e2TxE2InjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e2TxE2ConfigurationInterface);
						InstrumentInterface.Release(e2TxE2InjectionInterface);
					}
					break;

				case (int)PageType.E2Rx:
					// E2 Rx needs the configuration and statistic objects.
					InstrumentInterface e2RxE2ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e2RxE2StatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IE2ConfigurationRx)e2RxE2ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE2StatisticRx)e2RxE2StatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e2RxE2ConfigurationInterface);
						InstrumentInterface.Release(e2RxE2StatisticInterface);
					}
					break;

                // E1
				case (int)PageType.E1Tx:
					// E1 Tx needs the configuration and injection objects.
					InstrumentInterface e1TxE1ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e1TxE1InjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IE1ConfigurationTx)e1TxE1ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE1Injection)e1TxE1InjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e1TxE1ConfigurationInterface);
						InstrumentInterface.Release(e1TxE1InjectionInterface);
					}
					break;

				case (int)PageType.E1Rx:
					// E1 Rx needs the configuration and statistic objects.
					InstrumentInterface e1RxE1ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface e1RxE1StatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IE1ConfigurationRx)e1RxE1ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IE1StatisticRx)e1RxE1StatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(e1RxE1ConfigurationInterface);
						InstrumentInterface.Release(e1RxE1StatisticInterface);
					}
					break;

                // DS1
				case (int)PageType.Ds1Tx:
					// DS1 Tx needs the configuration and injection objects.
					InstrumentInterface ds1TxDs1ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface ds1TxDs1InjectionInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Injection", false);
					try
					{
						if (((IDs1ConfigurationTx)ds1TxDs1ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IDs1Injection)ds1TxDs1InjectionInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(ds1TxDs1ConfigurationInterface);
						InstrumentInterface.Release(ds1TxDs1InjectionInterface);
					}
					break;

				case (int)PageType.Ds1Rx:
					// DS1 Rx needs the configuration and statistic objects.
					InstrumentInterface ds1RxDs1ConfigurationInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Configuration", false);
					InstrumentInterface ds1RxDs1StatisticInterface = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, pageInfo.PagePath + "Statistic", false);
					try
					{
						if (((IDs1ConfigurationRx)ds1RxDs1ConfigurationInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED
							&& ((IDs1StatisticRx)ds1RxDs1StatisticInterface.InterfaceInstance).GetObjectState() != EObjectState.DEACTIVATED)
						{
							isActivated = true;
						}
					}
					catch (NullReferenceException)
					{
						isActivated = false;
					}
					finally
					{
						InstrumentInterface.Release(ds1RxDs1ConfigurationInterface);
						InstrumentInterface.Release(ds1RxDs1StatisticInterface);
					}
					break;
			}
			// Page types without a case here stay false, so a test-folder page type never added to
			// this switch is never shown as active.
			return isActivated;
		}

		/// <summary>
		///	Create System Pages
		///  </summary>
		/// <param name="pTopFolderDlg">folder that includes pages</param>
		/// <param name="PagePosIndex">Position index</param> 
		/// <param name="pageInfo">port type</param>
		/// <returns>a new page</returns>
        protected override PageBase createSystemPages(TopFolder pTopFolderDlg, uint PagePosIndex, PageIdentifier pageInfo)
		{
			switch (pageInfo.PageType)
			{
				case (int)PageType.PreferencesSystem:
					PageSuiPreferences8100 pageSuiPreferences8100 = null;
					pageSuiPreferences8100 = new PageSuiPreferences8100(pTopFolderDlg, PagePosIndex);
					// These three system pages have their configuration button panel hidden before
					// PageInfo is set. The clock synchronization page below keeps its panel.
					pageSuiPreferences8100.HideBttnPanelConfig();
					pageSuiPreferences8100.PageInfo = pageInfo;
					return pageSuiPreferences8100;
				case (int)PageType.SoftwareOptions:
					PageSWOptions pageSWOptions = null;
					pageSWOptions = new PageSWOptions(pTopFolderDlg, PagePosIndex);
					pageSWOptions.HideBttnPanelConfig();
					pageSWOptions.PageInfo = pageInfo;
					return pageSWOptions;
				case (int)PageType.ModuleInformation:
					PageModuleInformations pageModuleInformations = null;
					pageModuleInformations = new PageModuleInformations(pTopFolderDlg, PagePosIndex);
					pageModuleInformations.HideBttnPanelConfig();
					pageModuleInformations.PageInfo = pageInfo;
					return pageModuleInformations;
                case (int)PageType.ClockSync:
                    // The clock synchronization page is built without hiding its button panel,
                    // unlike the other system pages here.
                    PageClockSynchronization pageClockSynchronization = new PageClockSynchronization(pTopFolderDlg, PagePosIndex);
                    pageClockSynchronization.PageInfo = pageInfo;
                    return pageClockSynchronization;
			}
			// Types not handled here are passed to the inherited system factory.
			return base.createSystemPages(pTopFolderDlg, PagePosIndex, pageInfo);
        }

		/// <summary>
		///	Create Tools Pages
		///  </summary>
		/// <param name="pTopFolderDlg">folder that includes pages</param>
		/// <param name="PagePosIndex">Position index</param> 
		/// <param name="pageInfo">port type</param>
		/// <returns>a new page</returns>
        protected override PageBase createToolsPages(TopFolder pTopFolderDlg, uint PagePosIndex, PageIdentifier pageInfo)
		{
			switch (pageInfo.PageType)
			{
				case (int)PageType.ScriptRunner:
					PageToolsScriptBase pageScript = null;
					// Created as the 8100 script page but held through its base type. Its
					// configuration button panel is hidden before PageInfo is assigned.
					pageScript = new PageToolsScript8100(pTopFolderDlg, PagePosIndex);
					pageScript.HideBttnPanelConfig();
					pageScript.PageInfo = pageInfo;
					return pageScript;
			}
			// Every other tools page type goes to the inherited tools factory.
			return base.createToolsPages(pTopFolderDlg, PagePosIndex, pageInfo);
		}

		/// <summary>
		/// check if Tools or Interfaces can be activated
		/// </summary>
		/// <param name="pTopFolderDlg">folder that includes pages</param>
		/// <param name="pageInfo">port type</param>
		/// <returns>if page is activated</returns>
        protected override bool IsToolsPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
        {
			// There are no 8100-specific tools rules; the inherited check decides for every tools
			// page.
			return base.IsToolsPageActivated(pTopFolderDlg, pageInfo);
		}

		/// <summary>
		/// check if System or Interfaces can be activated
		/// </summary>
        /// <param name="pTopFolderDlg">folder that includes pages</param>
		/// <param name="pageInfo">port type</param>
        /// <returns>if page is activated</returns>
        protected override bool IsSystemPageActivated(TopFolder pTopFolderDlg, PageIdentifier pageInfo)
        {
			switch (pageInfo.PageType)
			{
                case (int)PageType.FactoryDefaultConfig:
                    // The factory default configuration page is reported inactive here, without
                    // asking the inherited check.
                    return false;
                case (int)PageType.ClockSync:
                    // Clock synchronization is reported active without querying the instrument,
                    // matching IsSyncPageActivated.
                    return true;
			}
			// Every other system page type is decided by the inherited check.
			return base.IsSystemPageActivated(pTopFolderDlg, pageInfo);
		}
		#endregion
	}
}
