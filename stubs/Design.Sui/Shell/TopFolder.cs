// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Ralsanex.Protocol.Services.Persistency;

namespace Ralsanex.Protocol.Design.Sui
{
	#region PageFolderTab
	/// <summary>
	/// The tab control of a top folder: one tab per page layout element.
	/// </summary>
	public class PageFolderTab : TabControl
	{
		private bool m_enableMouseWheel = true;

		/// <summary>
		/// False keeps the mouse wheel from reaching the pages (no scrolling while a test runs).
		/// </summary>
		public bool EnableMouseWheel
		{
			get { return m_enableMouseWheel; }
			set { m_enableMouseWheel = value; }
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (m_enableMouseWheel)
				base.OnMouseWheel(e);
		}
	}
	#endregion

	#region TopFolder
	/// <summary>
	/// A top folder: a panel with a page tab control. Its folder manager says which pages are
	/// available and in which priority; the page inventory builds them; the layout iterator
	/// groups them by tab. The folder also keeps the key settings of its pages.
	/// </summary>
	public class TopFolder : UserControl
	{
		public enum LoadTestState
		{
			Wait,
			Loading
		}

		#region Fields
		protected FolderManager m_hdlFolderManager = null;
		protected PageFolderTab m_pageFolderTab;
		protected int m_currentDisplayTab = 0;
		protected TopFolderType m_topFolderType = Sui.TopFolderType.TEST;

		private int m_topFolderNumber = 0;
		private PagesAvailableContainer m_pagesAvailable = null;
		private bool m_topFolderIsLocked = false;
		private LoadTestState m_loadTestState = LoadTestState.Wait;
		private bool m_updatePending = false;
		private bool m_pagesDirty = false;
		private bool m_recreatePages = false;
		/// <summary>
		/// Scale the window applied to this folder (its font is not the one it was laid out for).
		/// </summary>
		private SizeF m_scale = new SizeF(1f, 1f);
		/// <summary>
		/// Page settings per page type (int).
		/// </summary>
		private Hashtable m_pageSettings = new Hashtable();
		#endregion

		#region Construction
		public TopFolder()
		{
			SuspendLayout();
			Size = new Size(788, 565);
			m_pageFolderTab = new PageFolderTab();
			m_pageFolderTab.Location = new Point(0, 0);
			m_pageFolderTab.Size = new Size(788, 532);
			m_pageFolderTab.Selecting += new TabControlCancelEventHandler(m_pageFolderTab_Selecting);
			m_pageFolderTab.SelectedIndexChanged += new EventHandler(m_pageFolderTab_SelectedIndexChanged);
			Controls.Add(m_pageFolderTab);
			ResumeLayout(false);
		}

		public TopFolder(int itabNumber) : this()
		{
			m_topFolderNumber = itabNumber;
		}
		#endregion

		#region Properties
		public FolderManager InstFolderManager
		{
			get { return m_hdlFolderManager; }
		}

		public PagesAvailableContainer PagesAvailable
		{
			get { return m_pagesAvailable; }
			set { m_pagesAvailable = value; }
		}

		/// <summary>
		/// TopFolderType of this folder, as an int.
		/// </summary>
		public int TopFolderType
		{
			get { return (int)m_topFolderType; }
		}

		/// <summary>
		/// Index of this folder in the application (also its tab button).
		/// </summary>
		public int TopFolderNumber
		{
			get { return m_topFolderNumber; }
		}

		/// <summary>
		/// A locked folder stays on its first tab.
		/// </summary>
		public bool TopFolderIsLocked
		{
			get { return m_topFolderIsLocked; }
			set { m_topFolderIsLocked = value; }
		}

		public LoadTestState CurrentLoadTestState
		{
			get { return m_loadTestState; }
			set { m_loadTestState = value; }
		}
		#endregion

		#region Pages
		/// <summary>
		/// Layout of the tabs from the page priority map; the default puts one page per tab.
		/// </summary>
		public virtual IPageLayoutIterator GetPageLayoutIterator(ArrayList pageLayoutMap)
		{
			return new PageLayoutIterator(pageLayoutMap, this);
		}

		/// <summary>
		/// Builds the tabs of every activated page. The first call asks the folder manager for
		/// the available pages. Pages still in the new layout are kept, the others disposed.
		/// </summary>
		public void displayAllActivePages()
		{
			if (m_hdlFolderManager == null)
				return;
			if (m_pagesAvailable == null)
				m_hdlFolderManager.AddPageDisplayAvailable();
			PageInventoryBase inventory = PageInventoryBase.Instance();

			// Pages of the current tabs, by type and path, for reuse.
			Hashtable oldPages = new Hashtable();
			ArrayList allOldPages = new ArrayList();
			string selectedKey = null;
			for (int i = 0; i < m_pageFolderTab.TabPages.Count; i++)
			{
				foreach (PageBase page in pagesOn(m_pageFolderTab.TabPages[i]))
				{
					string key = pageKey(page.PageInfo);
					if (i == m_pageFolderTab.SelectedIndex && selectedKey == null)
						selectedKey = key;
					allOldPages.Add(page);
					// The Test Setup page, which edits the test tree, is kept when pages are made anew.
					if (m_recreatePages && page.PageInfo.PageType != (int)CommonPageType.TEST_SETUP)
						continue;
					if (!oldPages.ContainsKey(key))
						oldPages[key] = new ArrayList();
					((ArrayList)oldPages[key]).Add(page);
				}
			}

			m_pageFolderTab.SuspendLayout();
			ArrayList oldTabs = new ArrayList(m_pageFolderTab.TabPages);
			foreach (TabPage tab in oldTabs)
			{
				tab.Controls.Clear();
			}
			// Mono's tab strip keeps the place its arrows scrolled it to while its tabs are removed,
			// and fails once fewer tabs are left: laid out on rows for a moment, it starts again
			// at the first tab.
			m_pageFolderTab.Multiline = true;
			m_pageFolderTab.Multiline = false;
			m_pageFolderTab.TabPages.Clear();

			int newSelected = 0;
			uint pagePos = 0;
			IPageLayoutIterator iterator = GetPageLayoutIterator(m_hdlFolderManager.PagePriorityMap);
			for (ArrayList element = iterator.GetElement(); element != null; element = iterator.MoveNext() ? iterator.GetElement() : null)
			{
				if (element.Count == 0)
					continue;
				PageIdentifier top = (PageIdentifier)element[0];
				PageIdentifier bottom = (element.Count > 1) ? (PageIdentifier)element[1] : null;
				if (bottom == null)
				{
					bottom = new PageIdentifier();
					bottom.PageType = -1;
				}
				TabPage tab = new TabPage(inventory.GetDefaultPageFolderTitle((uint)m_pageFolderTab.TabPages.Count, top, bottom));
				int y = 0;
				foreach (PageIdentifier pageInfo in new PageIdentifier[] { top, bottom })
				{
					if (pageInfo.PageType == -1)
						continue;
					PageBase page = null;
					ArrayList reusable = (ArrayList)oldPages[pageKey(pageInfo)];
					if (reusable != null && reusable.Count != 0)
					{
						page = (PageBase)reusable[0];
						reusable.RemoveAt(0);
					}
					else
					{
						page = inventory.CreatePage(this, pagePos, pageInfo);
						// A page made after the window scaled its controls gets the same scale,
						// and so does each control added to it later (rows a page adds as it loads).
						if (page != null && m_scale != new SizeF(1f, 1f))
						{
							page.Scale(m_scale);
							scaleAddedControls(page);
						}
					}
					pagePos++;
					if (page == null)
						continue;
					page.Location = new Point(0, y);
					y += page.Height;
					// A page kept from the old tabs has its window: Mono puts it in the new tab's
					// window only when that exists, else leaves it outside and the tab shows nothing.
					if (page.IsHandleCreated)
					{
						IntPtr tabHandle = tab.Handle;
					}
					tab.Controls.Add(page);
					page.loadPage();
				}
				if (selectedKey != null && selectedKey == pageKey(top))
					newSelected = m_pageFolderTab.TabPages.Count;
				m_pageFolderTab.TabPages.Add(tab);
			}

			// Pages no longer shown release their instrument objects.
			m_recreatePages = false;
			foreach (PageBase page in allOldPages)
			{
				if (page.Parent == null)
					page.Dispose();
			}
			foreach (TabPage tab in oldTabs)
			{
				tab.Dispose();
			}
			m_pageFolderTab.ResumeLayout();

			if (m_topFolderIsLocked || selectedKey == null)
				newSelected = (m_topFolderIsLocked || m_currentDisplayTab >= m_pageFolderTab.TabPages.Count) ? 0 : m_currentDisplayTab;
			m_currentDisplayTab = newSelected;
			if (m_pageFolderTab.TabPages.Count != 0)
				m_pageFolderTab.SelectedIndex = m_currentDisplayTab;
			ShowPages(true);
		}

		/// <summary>
		/// Rebuilds the tabs with new pages after the test's available pages changed (a test
		/// mounted, torn down or loaded): each page reads its objects and settings again.
		/// </summary>
		public void UpdateNewActivePages()
		{
			m_recreatePages = true;
			updatePages();
		}

		private void updatePages()
		{
			// A rebuild now also answers a posted one.
			m_pagesDirty = false;
			m_updatePending = false;
			try
			{
				displayAllActivePages();
			}
			catch (Exception ex)
			{
				// Posted rebuilds have no caller to tell: the fault is at least written out.
				Console.Error.WriteLine(ex);
				throw;
			}
		}

		/// <summary>
		/// Shows (or hides) the pages of the current tab; pages of the other tabs are hidden.
		/// </summary>
		public void ShowPages(bool show)
		{
			for (int i = 0; i < m_pageFolderTab.TabPages.Count; i++)
			{
				foreach (PageBase page in pagesOn(m_pageFolderTab.TabPages[i]))
					page.Visible = show && (i == m_currentDisplayTab);
			}
		}

		/// <summary>The pages on a tab.</summary>
		private static IEnumerable<PageBase> pagesOn(TabPage tab)
		{
			foreach (Control control in tab.Controls)
			{
				PageBase page = control as PageBase;
				if (page != null)
					yield return page;
			}
		}

		/// <summary>
		/// Brings the tab holding a page of pageType to the front (show) and shows its pages.
		/// </summary>
		public void ShowPage(int pageType, bool show)
		{
			for (int i = 0; i < m_pageFolderTab.TabPages.Count; i++)
			{
				foreach (PageBase page in pagesOn(m_pageFolderTab.TabPages[i]))
				{
					if (page.PageInfo.PageType == pageType)
					{
						if (show && (!m_topFolderIsLocked || i == 0))
						{
							m_currentDisplayTab = i;
							m_pageFolderTab.SelectedIndex = i;
						}
						ShowPages(show);
						return;
					}
				}
			}
		}

		/// <summary>
		/// Called by the available pages container when it changed.
		/// </summary>
		internal void pagesAvailableChanged()
		{
			if (m_hdlFolderManager != null)
				m_hdlFolderManager.onPagesAvailableChanged();
			else
				requestPagesUpdate();
		}

		/// <summary>
		/// Rebuilds the tabs once the current event is over; many changes in a row give one
		/// rebuild.
		/// </summary>
		protected internal void requestPagesUpdate()
		{
			if (m_updatePending)
				return;
			Control invoker = IsHandleCreated ? (Control)this : null;
			if (invoker == null && SuiBase.Instance != null && SuiBase.Instance.IsHandleCreated)
				invoker = SuiBase.Instance;
			if (invoker == null)
			{
				m_pagesDirty = true;
				return;
			}
			m_updatePending = true;
			invoker.BeginInvoke(new MethodInvoker(doPendingUpdate));
		}

		/// <summary>
		/// Builds the pages anew (they read their settings when loaded).
		/// </summary>
		internal void recreatePages()
		{
			m_recreatePages = true;
			requestPagesUpdate();
		}

		private void doPendingUpdate()
		{
			if (m_updatePending && !IsDisposed)
				updatePages();
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			if (m_pagesDirty)
			{
				m_pagesDirty = false;
				requestPagesUpdate();
			}
		}

		/// <summary>
		/// The window scales its controls when its font is not the one it was laid out for; the
		/// folder keeps the scale for the pages it makes later.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			m_scale = new SizeF(m_scale.Width * dx, m_scale.Height * dy);
			base.ScaleCore(dx, dy);
		}

		/// <summary>
		/// Scales each control added later to the control or below it by the folder's scale.
		/// </summary>
		private void scaleAddedControls(Control control)
		{
			control.ControlAdded += new ControlEventHandler(scaledControl_ControlAdded);
			foreach (Control child in control.Controls)
				scaleAddedControls(child);
		}

		private void scaledControl_ControlAdded(object sender, ControlEventArgs e)
		{
			e.Control.Scale(m_scale);
			scaleAddedControls(e.Control);
		}

		private static string pageKey(PageIdentifier pageInfo)
		{
			return (pageInfo == null) ? string.Empty : pageInfo.PageType + "|" + pageInfo.PagePath;
		}

		private void m_pageFolderTab_Selecting(object sender, TabControlCancelEventArgs e)
		{
			if (m_topFolderIsLocked && e.TabPageIndex > 0)
				e.Cancel = true;
		}

		private void m_pageFolderTab_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (m_pageFolderTab.SelectedIndex >= 0 && m_pageFolderTab.SelectedIndex != m_currentDisplayTab)
			{
				m_currentDisplayTab = m_pageFolderTab.SelectedIndex;
				ShowPages(true);
			}
		}
		#endregion

		#region Reports and help
		/// <summary>
		/// Appends the report sections of this folder's pages; none by default.
		/// </summary>
		public virtual void GetAvailableSection(ref ArrayList lstReportSection, XmlDocument currentDoc)
		{
		}

		/// <summary>
		/// Where the key settings of a page are kept in the data model:
		/// "&lt;Test|System|Tools|About&gt;[folder number].Page[page type]".
		/// </summary>
		protected string getKeySettingsPagePath(PageIdentifier pageInfo)
		{
			return getKeySettingsPagePath(pageInfo.PageType);
		}

		private string getKeySettingsPagePath(int pageType)
		{
			string folder;
			switch (m_topFolderType)
			{
				case Sui.TopFolderType.SYSTEM: folder = "System"; break;
				case Sui.TopFolderType.TOOLS: folder = "Tools"; break;
				case Sui.TopFolderType.ABOUT: folder = "About"; break;
				default: folder = "Test"; break;
			}
			return string.Format("{0}[{1}].Page[{2}]", folder, m_topFolderNumber, pageType);
		}

		/// <summary>
		/// Help context id of a page.
		/// </summary>
		protected virtual int getValidPageContextId(PageIdentifier pgIdentifier)
		{
			return HelpTopicIdFactoryBase.Instance().GetContextId(pgIdentifier.PageType.ToString());
		}

		/// <summary>
		/// F1 opens the help topic of the top page of the current tab.
		/// </summary>
		protected override void OnHelpRequested(HelpEventArgs hevent)
		{
			hevent.Handled = true;
			if (SuiBase.Instance == null || HelpTopicIdFactoryBase.Instance() == null)
				return;
			int contextId = HelpTopicIdFactoryBase.Instance().GetContextId("MAIN_APPLICATION");
			if (m_pageFolderTab.SelectedTab != null)
			{
				foreach (PageBase page in pagesOn(m_pageFolderTab.SelectedTab))
				{
					if (page.PageInfo.PageType > 0)
					{
						contextId = getValidPageContextId(page.PageInfo);
						break;
					}
				}
			}
			Help.ShowHelp(this, SuiBase.Instance.HelpResolver.HelpfileURL, HelpNavigator.TopicId, contextId.ToString());
			// Mono has no help viewer: the call made is told on the console.
			Console.Out.WriteLine("HELP " + SuiBase.Instance.HelpResolver.HelpfileURL + " " + contextId);
			Console.Out.Flush();
		}

		/// <summary>
		/// F1 on a control of the folder's pages is the folder's help request: Mono hands the
		/// request to the focused control alone, without passing it up to its parents.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if (keyData == Keys.F1 && !Focused)
			{
				OnHelpRequested(new HelpEventArgs(MousePosition));
				return true;
			}
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion

		#region Key settings
		private PageSettings getPageSettings(int pageType)
		{
			PageSettings settings = (PageSettings)m_pageSettings[pageType];
			if (settings == null)
			{
				settings = KeySettingFactoryBase.Instance().CreatePageSettings(pageType);
				m_pageSettings[pageType] = settings;
				// Settings saved with the preferences come back.
				SuiPreferencesBase preferences = (SuiBase.Instance != null) ? SuiBase.Instance.SuiPreferencesInstance : null;
				if (preferences != null)
				{
					string pagePath = getKeySettingsPagePath(pageType);
					foreach (SettingElement element in settings.Elements)
					{
						string value = preferences.GetSavedSetting(pagePath + "." + element.Key);
						if (value != null && element.PersistencyFlag != 0)
							element.ValueString = value;
					}
				}
			}
			return settings;
		}

		/// <summary>
		/// The setting key of the pages of pageType. Settings are kept per page type: the
		/// position of a page changes when the tabs are rebuilt.
		/// </summary>
		public SettingElement GetSettingsElement(int pageType, uint pagePosIndex, string key)
		{
			return getPageSettings(pageType).GetSettingElement(key);
		}

		/// <summary>
		/// The setting key, looked up in the page types that declare it.
		/// </summary>
		public SettingElement GetSettingsElement(string key)
		{
			int pageType = KeySettingFactoryBase.Instance().FindPageType(key);
			return (pageType < 0) ? null : GetSettingsElement(pageType, 0, key);
		}

		/// <summary>
		/// Puts the setting key back to its default value.
		/// </summary>
		public void SetDefaultKeySetting(int pageType, string key)
		{
			SettingElement element = GetSettingsElement(pageType, 0, key);
			SettingElement defaultElement = KeySettingFactoryBase.Instance().GetDefaultKeySetting(key);
			if (element != null && defaultElement != null)
				element.Value = defaultElement.Value;
		}
		#endregion

		#region Persistency
		/// <summary>
		/// Writes the persistent key settings of the pages this folder has used, and keeps the
		/// settings saved with the preferences for the pages it has not used yet.
		/// </summary>
		public virtual bool Serialize(DataModelWriter dataModel)
		{
			SuiPreferencesBase preferences = (SuiBase.Instance != null) ? SuiBase.Instance.SuiPreferencesInstance : null;
			foreach (int pageType in KeySettingFactoryBase.Instance().PageTypes)
			{
				string pagePath = getKeySettingsPagePath(pageType);
				PageSettings settings = (PageSettings)m_pageSettings[pageType];
				if (settings != null)
				{
					foreach (SettingElement element in settings.Elements)
					{
						if (element.PersistencyFlag != 0)
							dataModel.SetValue(pagePath + "." + element.Key, element.ValueString);
					}
				}
				else if (preferences != null)
				{
					foreach (string key in KeySettingFactoryBase.Instance().GetKeys(pageType))
					{
						string value = preferences.GetSavedSetting(pagePath + "." + key);
						if (value != null)
							dataModel.SetValue(pagePath + "." + key, value);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// Reads back the key settings written by Serialize; the pages are made anew only when one
		/// of them changes.
		/// </summary>
		public virtual ushort Deserialize(DataModelReader dataModel)
		{
			bool changed = false;
			foreach (int pageType in KeySettingFactoryBase.Instance().PageTypes)
			{
				PageSettings settings = getPageSettings(pageType);
				foreach (SettingElement element in settings.Elements)
				{
					string value = dataModel.GetValue(getKeySettingsPagePath(pageType) + "." + element.Key);
					if (value != null && element.PersistencyFlag != 0)
					{
						string current = element.ValueString;
						element.ValueString = value;
						changed |= element.ValueString != current;
					}
				}
			}
			if (changed && m_pageFolderTab.TabPages.Count != 0)
				recreatePages();
			return (ushort)PersistencyCommonDef.DeserializeMode.DeserializeNormal;
		}
		#endregion
	}
	#endregion

	#region TopFolderTest
	/// <summary>
	/// A test folder: the pages of the test tree, and below them the test controls (start,
	/// reset, history reset, save, report) and the test description.
	/// </summary>
	public class TopFolderTest : TopFolder
	{
		protected Ralsanex.Kernos.UI.Controls.Win.XButton m_bttnStart;
		protected Ralsanex.Kernos.UI.Controls.Win.XButton m_bttnReset;
		protected Ralsanex.Kernos.UI.Controls.Win.XButton m_bttnHistoryReset;
		protected Ralsanex.Kernos.UI.Controls.Win.XButton m_bttnSave;
		protected Ralsanex.Kernos.UI.Controls.Win.XButton m_bttnReport;
		protected Label m_testDescription;
		protected Form m_popupReportGenerator = null;

		public TopFolderTest()
		{
			initializeTestControls();
		}

		public TopFolderTest(int itabNumber) : base(itabNumber)
		{
			initializeTestControls();
		}

		private void initializeTestControls()
		{
			m_topFolderType = Sui.TopFolderType.TEST;
			m_bttnStart = createButton("Protocol.TestControl.Start", 4, 70);
			m_bttnHistoryReset = createButton("Protocol.TestControl.HistoryReset", 76, 72);
			m_bttnReset = createButton("Protocol.TestControl.Reset", 200, 80);
			m_bttnSave = createButton("Protocol.TestControl.Save", 284, 80);
			m_bttnReport = createButton("Protocol.TestControl.Report", 368, 80);
			m_bttnSave.Click += new EventHandler(m_bttnSave_Click);

			m_testDescription = new Label();
			m_testDescription.Location = new Point(456, 541);
			m_testDescription.Size = new Size(328, 20);
			m_testDescription.TextAlign = ContentAlignment.MiddleRight;
			Controls.Add(m_testDescription);
		}

		private Ralsanex.Kernos.UI.Controls.Win.XButton createButton(string key, int x, int width)
		{
			Ralsanex.Kernos.UI.Controls.Win.XButton button = new Ralsanex.Kernos.UI.Controls.Win.XButton();
			button.Location = new Point(x, 536);
			button.Size = new Size(width, 26);
			if (SuiBase.Instance != null)
				button.Text = SuiBase.Instance.ProtocolTranslator.GetString(key);
			Controls.Add(button);
			return button;
		}

		/// <summary>
		/// True while the test runs: the folder is locked while a run starts, and Start is
		/// checked while it is monitored.
		/// </summary>
		public bool IsTestRunning()
		{
			return TopFolderIsLocked || m_bttnStart.Checked;
		}

		/// <summary>
		/// Puts the folder in (or out of) power-up load mode; pages are not rebuilt from test
		/// state changes while loading.
		/// </summary>
		public void ActivatePowerUpLoad(bool activate)
		{
			CurrentLoadTestState = activate ? LoadTestState.Loading : LoadTestState.Wait;
		}

		/// <summary>
		/// Loads a saved configuration (*.cfg) into this test; a failure throws SuiException.
		/// </summary>
		public void LoadConfiguration(string fileName)
		{
			FolderManagerTest manager = (FolderManagerTest)m_hdlFolderManager;
			CurrentLoadTestState = LoadTestState.Loading;
			try
			{
				SuiBase.Instance.RequestSuiPersistencyMgr().Load(fileName, manager.DataPath, TopFolderNumber);
			}
			finally
			{
				CurrentLoadTestState = LoadTestState.Wait;
			}
			manager.UpdatePageDisplayAvailable();
			UpdateNewActivePages();
		}

		/// <summary>
		/// Rebuilds the tabs after the test's available pages changed.
		/// </summary>
		protected void TopFolderTest_ActivePagesChanged(object sender, EventArgs e)
		{
			requestPagesUpdate();
		}

		/// <summary>
		/// Saves the test configuration in a *.cfg file of the configuration folder.
		/// </summary>
		private void m_bttnSave_Click(object sender, EventArgs e)
		{
			Ralsanex.Kernos.Globalization.Translator translator = SuiBase.Instance.ProtocolTranslator;
			PopupOpenSave popupOpenSave = new PopupOpenSave();
			popupOpenSave.ButtonCancel = translator.GetString("Protocol.Presentation.Cancel");
			popupOpenSave.ButtonSave = translator.GetString("Protocol.Presentation.Save");
			popupOpenSave.CreatePrompt = false;
			popupOpenSave.Filter = translator.GetString("Protocol.Presentation.Message.SaveConfiguration.TestConfiguration") + " (*.cfg)|*.cfg||";
			popupOpenSave.DefExt = "cfg";
			popupOpenSave.DialogTitleSave = translator.GetString("Protocol.Presentation.Message.SaveConfiguration");
			popupOpenSave.FolderName = SuiBase.Instance.ConfigurationDataPath;
			popupOpenSave.FileName = "*.cfg";
			int parentHWND = 0;
			int dialogHWND = 0;
			if (popupOpenSave.ShowSaveDlg(ref parentHWND, ref dialogHWND))
			{
				Cursor.Current = Cursors.WaitCursor;
				try
				{
					SuiBase.Instance.RequestSuiPersistencyMgr().Save(
						System.IO.Path.Combine(popupOpenSave.FolderName, popupOpenSave.FileName),
						((FolderManagerTest)m_hdlFolderManager).DataPath);
				}
				finally
				{
					Cursor.Current = Cursors.Default;
				}
			}
		}
	}
	#endregion

	#region Other top folders
	/// <summary>
	/// The System folder (preferences, clock, module information, software options).
	/// </summary>
	public class TopFolderSystemBase : TopFolder
	{
		public TopFolderSystemBase()
		{
			m_topFolderType = Sui.TopFolderType.SYSTEM;
		}

		public TopFolderSystemBase(int itabNumber) : base(itabNumber)
		{
			m_topFolderType = Sui.TopFolderType.SYSTEM;
		}
	}

	/// <summary>
	/// The Tools folder (script recording).
	/// </summary>
	public class TopFolderTools : TopFolder
	{
		public TopFolderTools()
		{
			m_topFolderType = Sui.TopFolderType.TOOLS;
		}

		public TopFolderTools(int itabNumber) : base(itabNumber)
		{
			m_topFolderType = Sui.TopFolderType.TOOLS;
		}
	}

	/// <summary>
	/// The About folder: one page about the application.
	/// </summary>
	public class TopFolderAbout : TopFolder
	{
		public TopFolderAbout(int itabNumber) : base(itabNumber)
		{
			m_topFolderType = Sui.TopFolderType.ABOUT;
			m_hdlFolderManager = new FolderManagerSinglePage(this, (int)CommonPageType.ABOUT);
			displayAllActivePages();
		}
	}
	#endregion

	#region Folder managers
	/// <summary>
	/// Decides which pages a folder offers and in which priority.
	/// </summary>
	public abstract class FolderManager
	{
		protected TopFolder m_hdlTopFolder;
		private string m_dataPath = string.Empty;

		protected FolderManager(TopFolder topFolder)
		{
			m_hdlTopFolder = topFolder;
		}

		public TopFolder TopFolderInstance
		{
			get { return m_hdlTopFolder; }
			set { m_hdlTopFolder = value; }
		}

		/// <summary>
		/// Instrument path of the objects this folder shows.
		/// </summary>
		public string DataPath
		{
			get { return m_dataPath; }
			set { m_dataPath = value; }
		}

		/// <summary>
		/// Page types in display order.
		/// </summary>
		public abstract ArrayList PagePriorityMap { get; }

		/// <summary>
		/// Fills the folder's PagesAvailable.
		/// </summary>
		public abstract void AddPageDisplayAvailable();

		/// <summary>
		/// Brings the folder's PagesAvailable up to date.
		/// </summary>
		public virtual void UpdatePageDisplayAvailable()
		{
			AddPageDisplayAvailable();
		}

		internal virtual void onPagesAvailableChanged()
		{
			if (m_hdlTopFolder != null)
				m_hdlTopFolder.requestPagesUpdate();
		}
	}

	/// <summary>
	/// Folder manager of a test folder; ActivePagesChanged tells the folder to rebuild.
	/// </summary>
	public class FolderManagerTest : FolderManager
	{
		public event EventHandler ActivePagesChanged;

		public FolderManagerTest(TopFolder topFolder) : base(topFolder)
		{
		}

		/// <summary>
		/// Number of the test: the folder's number.
		/// </summary>
		public int TestNumber
		{
			get { return m_hdlTopFolder.TopFolderNumber; }
		}

		public override ArrayList PagePriorityMap
		{
			get { return new ArrayList(); }
		}

		public override void AddPageDisplayAvailable()
		{
			m_hdlTopFolder.PagesAvailable = new PagesAvailableContainerTest(m_hdlTopFolder);
		}

		/// <summary>
		/// Text shown below the pages.
		/// </summary>
		public virtual string GetTestDescription()
		{
			return string.Empty;
		}

		internal override void onPagesAvailableChanged()
		{
			if (ActivePagesChanged != null)
				ActivePagesChanged(this, EventArgs.Empty);
			else
				base.onPagesAvailableChanged();
		}
	}

	/// <summary>
	/// Folder manager of the System folder.
	/// </summary>
	public abstract class FolderManagerSystemBase : FolderManager
	{
		protected FolderManagerSystemBase(TopFolder topFolder) : base(topFolder)
		{
		}
	}

	/// <summary>
	/// Folder manager of a folder of one page (the Tools and About folders).
	/// </summary>
	public class FolderManagerSinglePage : FolderManager
	{
		private readonly int m_pageType;

		internal FolderManagerSinglePage(TopFolder topFolder, int pageType) : base(topFolder)
		{
			m_pageType = pageType;
		}

		public override ArrayList PagePriorityMap
		{
			get
			{
				ArrayList map = new ArrayList();
				map.Add(m_pageType);
				return map;
			}
		}

		public override void AddPageDisplayAvailable()
		{
			PagesAvailableContainer pages = new PagesAvailableContainer(m_hdlTopFolder);
			pages.AddPagesAvailable(m_pageType, string.Empty);
			m_hdlTopFolder.PagesAvailable = pages;
		}
	}

	/// <summary>
	/// Folder manager of the Tools folder: the script page.
	/// </summary>
	public class FolderManagerTools : FolderManagerSinglePage
	{
		public FolderManagerTools(TopFolder topFolder) : base(topFolder, (int)CommonPageType.SCRIPT)
		{
		}
	}
	#endregion
}
