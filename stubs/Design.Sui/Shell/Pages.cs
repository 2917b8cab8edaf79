// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.Design.Sui
{
	#region PageBase
	/// <summary>
	/// A page of a top folder: a title bar (m_SepTitle, with the panel configuration button)
	/// over the page's own controls. The page loads once (LoadStrings, then Page_Load) when
	/// its folder shows it for the first time.
	/// </summary>
	public class PageBase : UserControl, IMultiLanguage
	{
		protected Button m_bttnPanelConfig;
		protected XSeparator m_SepTitle;
		protected TopFolder m_topFolderHandler = null;
		protected uint m_pagePosIndex = 0;
		private PageIdentifier m_pageInfo = new PageIdentifier();
		private bool m_loaded = false;

		public PageBase()
		{
			SuspendLayout();
			Size = new Size(782, 249);
			m_SepTitle = new XSeparator();
			m_SepTitle.Location = new Point(0, 0);
			m_SepTitle.Size = new Size(750, 20);
			m_bttnPanelConfig = new Button();
			m_bttnPanelConfig.Text = "...";
			m_bttnPanelConfig.Location = new Point(752, 0);
			m_bttnPanelConfig.Size = new Size(28, 20);
			m_bttnPanelConfig.Click += new EventHandler(m_bttnPanelConfig_Click);
			Controls.Add(m_SepTitle);
			Controls.Add(m_bttnPanelConfig);
			Load += new EventHandler(PageBase_Load);
			ResumeLayout(false);
		}

		public PageBase(TopFolder topFolderInstance, uint pagePosIndex) : this()
		{
			m_topFolderHandler = topFolderInstance;
			m_pagePosIndex = pagePosIndex;
		}

		/// <summary>The main window, as the pages name it.</summary>
		protected static SuiBase Instance
		{
			get { return SuiBase.Instance; }
		}

		/// <summary>
		/// The page type and data path shown; setting it writes the page title.
		/// </summary>
		public PageIdentifier PageInfo
		{
			get { return m_pageInfo; }
			set
			{
				m_pageInfo = value;
				PageInventoryBase inventory = PageInventoryBase.Instance();
				if (inventory != null && value != null && value.PageType > 0)
				{
					string title = inventory.GetPageTitleString(value);
					if (value.PagePath.Length != 0)
						title = title + " - " + inventory.GetDisplayPath(value.PagePath);
					m_SepTitle.Text = title;
				}
			}
		}

		/// <summary>
		/// The title bar of the page.
		/// </summary>
		public XSeparator SeparatorTitle
		{
			get { return m_SepTitle; }
		}

		/// <summary>
		/// Position of the page in its folder when it was built.
		/// </summary>
		public uint PagePosIndex
		{
			get { return m_pagePosIndex; }
		}

		/// <summary>
		/// Visibility as the folder sets it; pages override it to hold their instrument
		/// objects only while shown.
		/// </summary>
		public new virtual bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		/// <summary>
		/// The setting key of this page, kept by its folder.
		/// </summary>
		public SettingElement GetSettingsElement(string key)
		{
			return m_topFolderHandler.GetSettingsElement(m_pageInfo.PageType, m_pagePosIndex, key);
		}

		public void HideBttnPanelConfig()
		{
			m_bttnPanelConfig.Visible = false;
		}

		/// <summary>
		/// Puts the page's texts in the current language.
		/// </summary>
		public virtual void LoadStrings()
		{
		}

		/// <summary>
		/// First load of the page: pages request their instrument objects here.
		/// </summary>
		protected virtual void Page_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Loads the page once: texts, then Page_Load.
		/// </summary>
		internal void loadPage()
		{
			if (m_loaded)
				return;
			m_loaded = true;
			LoadStrings();
			Page_Load(this, EventArgs.Empty);
		}

		private void PageBase_Load(object sender, EventArgs e)
		{
			loadPage();
		}

		/// <summary>
		/// Puts every setting of this page back to its default and rebuilds the page.
		/// </summary>
		private void m_bttnPanelConfig_Click(object sender, EventArgs e)
		{
			if (m_topFolderHandler == null || KeySettingFactoryBase.Instance() == null)
				return;
			PageSettings settings = KeySettingFactoryBase.Instance().CreatePageSettings(m_pageInfo.PageType);
			if (settings.Elements.Count == 0)
				return;
			string message = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.PanelConfiguration.RestoreDefaults");
			if (MessageBox.Show(this, message, m_SepTitle.Text, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
				return;
			foreach (SettingElement element in settings.Elements)
				m_topFolderHandler.SetDefaultKeySetting(m_pageInfo.PageType, element.Key);
			m_topFolderHandler.recreatePages();
		}
	}
	#endregion

	#region PageEmpty
	/// <summary>
	/// The blank half page below a page that has no partner.
	/// </summary>
	public class PageEmpty : PageBase
	{
		public PageEmpty(TopFolder topFolderInstance, uint pagePosIndex) : base(topFolderInstance, pagePosIndex)
		{
			m_SepTitle.Visible = false;
			m_bttnPanelConfig.Visible = false;
		}
	}
	#endregion

	#region PageAbout
	/// <summary>
	/// The About page: name, label and versions of the application.
	/// </summary>
	public class PageAbout : PageBase
	{
		private Label m_lblAbout;

		public PageAbout(TopFolder topFolderInstance, uint pagePosIndex) : base(topFolderInstance, pagePosIndex)
		{
			Size = new Size(782, 500);
			HideBttnPanelConfig();
			m_lblAbout = new Label();
			m_lblAbout.Location = new Point(20, 40);
			m_lblAbout.Size = new Size(740, 400);
			m_lblAbout.Font = new Font(Font.FontFamily, 11);
			Controls.Add(m_lblAbout);
		}

		public override void LoadStrings()
		{
			Assembly entry = Assembly.GetEntryAssembly();
			string version = (entry != null) ? entry.GetName().Version.ToString() : Application.ProductVersion;
			string label = (CommandLineParserBase.Instance != null) ? CommandLineParserBase.Instance.ApplicationLabel : string.Empty;
			m_lblAbout.Text = string.Format("{0}{3}{3}{1} {2}{3}{4}",
				label,
				SuiBase.Instance.ProtocolTranslator.GetString("Protocol.About.Version"),
				version,
				Environment.NewLine,
				SuiBase.Instance.ProtocolTranslator.GetString("Protocol.About.Copyright"));
		}
	}
	#endregion

	#region PageSuiPreferencesBase
	/// <summary>
	/// The SUI preferences page: time zone and test time display.
	/// </summary>
	public class PageSuiPreferencesBase : PageBase
	{
		private GroupBox m_gbTimeDisplay;
		private Label m_lblTimezone;
		private ComboBox m_cbTimezone;
		private Label m_lblTestTime;
		private ComboBox m_cbTestTime;

		public PageSuiPreferencesBase()
		{
			createControls();
		}

		public PageSuiPreferencesBase(TopFolder topFolderInstance, uint pagePosIndex) : base(topFolderInstance, pagePosIndex)
		{
			createControls();
		}

		private void createControls()
		{
			Size = new Size(782, 500);
			m_gbTimeDisplay = new GroupBox();
			m_gbTimeDisplay.Location = new Point(5, 24);
			m_gbTimeDisplay.Size = new Size(400, 90);
			m_lblTimezone = new Label();
			m_lblTimezone.Location = new Point(10, 24);
			m_lblTimezone.Size = new Size(180, 20);
			m_cbTimezone = new ComboBox();
			m_cbTimezone.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cbTimezone.Location = new Point(200, 22);
			m_cbTimezone.Size = new Size(180, 21);
			m_lblTestTime = new Label();
			m_lblTestTime.Location = new Point(10, 56);
			m_lblTestTime.Size = new Size(180, 20);
			m_cbTestTime = new ComboBox();
			m_cbTestTime.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cbTestTime.Location = new Point(200, 54);
			m_cbTestTime.Size = new Size(180, 21);
			m_gbTimeDisplay.Controls.Add(m_lblTimezone);
			m_gbTimeDisplay.Controls.Add(m_cbTimezone);
			m_gbTimeDisplay.Controls.Add(m_lblTestTime);
			m_gbTimeDisplay.Controls.Add(m_cbTestTime);
			Controls.Add(m_gbTimeDisplay);
		}

		public override void LoadStrings()
		{
			Translator translator = SuiBase.Instance.ProtocolTranslator;
			m_gbTimeDisplay.Text = translator.GetString("Protocol.Preferences.TimeDisplay");
			m_lblTimezone.Text = translator.GetString("Protocol.Preferences.Timezone");
			m_lblTestTime.Text = translator.GetString("Protocol.Preferences.TestTimeDisplay");
		}

		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);
			SuiPreferencesBase preferences = SuiBase.Instance.SuiPreferencesInstance;
			fill(m_cbTimezone, typeof(TimeZoneType), preferences.Timezone);
			fill(m_cbTestTime, typeof(TestTimeDisplayType), preferences.TestTimeDisplayMode);
			m_cbTimezone.SelectedIndexChanged += new EventHandler(m_cbTimezone_SelectedIndexChanged);
			m_cbTestTime.SelectedIndexChanged += new EventHandler(m_cbTestTime_SelectedIndexChanged);
		}

		private static void fill(ComboBox comboBox, Type enumType, object current)
		{
			comboBox.Items.Clear();
			foreach (object value in System.Enum.GetValues(enumType))
			{
				comboBox.Items.Add(new ObjectItemData(
					SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Preferences." + enumType.Name + "." + value), value));
				if (value.Equals(current))
					comboBox.SelectedIndex = comboBox.Items.Count - 1;
			}
		}

		private void m_cbTimezone_SelectedIndexChanged(object sender, EventArgs e)
		{
			SuiBase.Instance.SuiPreferencesInstance.Timezone = (TimeZoneType)((ObjectItemData)m_cbTimezone.SelectedItem).ItemData;
		}

		private void m_cbTestTime_SelectedIndexChanged(object sender, EventArgs e)
		{
			SuiBase.Instance.SuiPreferencesInstance.TestTimeDisplayMode = (TestTimeDisplayType)((ObjectItemData)m_cbTestTime.SelectedItem).ItemData;
		}
	}
	#endregion

	#region PageToolsScriptBase
	/// <summary>
	/// The script page: the Record button starts recording what the user does on the
	/// instrument; pressing it again stops and shows the generated script.
	/// </summary>
	public class PageToolsScriptBase : PageBase
	{
		protected XLedButton m_lbtnRecord;
		protected RichTextBox m_rtxtScript;
		protected ScriptGenerator m_scriptGenerator = new ScriptGenerator("Ralsanex.Protocol.Script");
		private string m_scriptLanguage = "VB";

		public PageToolsScriptBase()
		{
			createControls();
		}

		public PageToolsScriptBase(TopFolder topFolderInstance, uint pagePosIndex) : base(topFolderInstance, pagePosIndex)
		{
			createControls();
		}

		private void createControls()
		{
			Size = new Size(782, 500);
			m_lbtnRecord = new XLedButton();
			m_lbtnRecord.LedAutoOnOff = true;
			m_lbtnRecord.Location = new Point(8, 26);
			m_lbtnRecord.Size = new Size(120, 30);
			m_lbtnRecord.Click += new EventHandler(m_lbtnRecord_Click);
			m_rtxtScript = new RichTextBox();
			m_rtxtScript.Location = new Point(8, 62);
			m_rtxtScript.Size = new Size(766, 432);
			m_rtxtScript.WordWrap = false;
			Controls.Add(m_lbtnRecord);
			Controls.Add(m_rtxtScript);
		}

		/// <summary>
		/// Language of the generated script ("VB").
		/// </summary>
		public string ScriptLanguage
		{
			get { return m_scriptLanguage; }
			set { m_scriptLanguage = value; }
		}

		public override void LoadStrings()
		{
			m_lbtnRecord.Text = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Script.Record");
		}

		protected override void Page_Load(object sender, EventArgs e)
		{
			base.Page_Load(sender, e);
			InsertScriptTemplate();
		}

		/// <summary>
		/// Puts the script template in the text box; none by default.
		/// </summary>
		protected virtual void InsertScriptTemplate()
		{
		}

		/// <summary>
		/// Led lit: recording starts. Led off: recording stops and the script is shown.
		/// </summary>
		protected virtual void m_lbtnRecord_Click(object sender, EventArgs e)
		{
			if (m_lbtnRecord.LedValue)
			{
				ScriptRecorder.StartRecording();
			}
			else
			{
				ScriptRecorder.StopRecording();
				m_rtxtScript.Text = m_scriptGenerator.GenerateScript(m_scriptLanguage);
			}
		}
	}
	#endregion

	#region PageSWOptionsBase
	/// <summary>
	/// The software options page: the options list (with a scroller) and the key entry with
	/// its Load (from a key file) and Apply buttons.
	/// </summary>
	public class PageSWOptionsBase : PageBase
	{
		private const int VISIBLE_ROWS = 24;

		protected XButton m_btnLoad;
		protected XButton m_btnApply;
		protected GroupBox m_gbConfiguration;
		protected GroupBox m_gbAvailableOptions;
		protected Label m_lblSoftwareOptionKey;
		protected TextBox m_txtSoftwareOptionKey;
		protected VScrollBar m_scroller;
		protected ListView m_installedSoftwareOptionsList;
		/// <summary>
		/// All rows of the list (ListViewItem); the list view shows VISIBLE_ROWS of them.
		/// </summary>
		protected ArrayList m_installedSoftwareOptions = new ArrayList();

		public PageSWOptionsBase()
		{
			createControls();
		}

		public PageSWOptionsBase(TopFolder topFolderInstance, uint pagePosIndex) : base(topFolderInstance, pagePosIndex)
		{
			createControls();
		}

		private void createControls()
		{
			Size = new Size(782, 500);
			m_gbConfiguration = new GroupBox();
			m_gbConfiguration.Location = new Point(5, 22);
			m_gbConfiguration.Size = new Size(772, 56);
			m_lblSoftwareOptionKey = new Label();
			m_lblSoftwareOptionKey.Location = new Point(8, 24);
			m_lblSoftwareOptionKey.Size = new Size(120, 20);
			m_txtSoftwareOptionKey = new TextBox();
			m_txtSoftwareOptionKey.Location = new Point(130, 22);
			m_txtSoftwareOptionKey.Size = new Size(420, 20);
			m_txtSoftwareOptionKey.TextChanged += new EventHandler(m_txtSoftwareOptionKey_TextChanged);
			m_btnLoad = new XButton();
			m_btnLoad.Location = new Point(560, 18);
			m_btnLoad.Size = new Size(95, 28);
			m_btnApply = new XButton();
			m_btnApply.Location = new Point(665, 18);
			m_btnApply.Size = new Size(95, 28);
			m_gbConfiguration.Controls.Add(m_lblSoftwareOptionKey);
			m_gbConfiguration.Controls.Add(m_txtSoftwareOptionKey);
			m_gbConfiguration.Controls.Add(m_btnLoad);
			m_gbConfiguration.Controls.Add(m_btnApply);

			m_gbAvailableOptions = new GroupBox();
			m_gbAvailableOptions.Location = new Point(5, 82);
			m_gbAvailableOptions.Size = new Size(772, 414);
			m_installedSoftwareOptionsList = createListView(new Point(8, 15), new Size(724, 392), 4);
			m_scroller = createScroller(new Point(735, 15), new Size(28, 392));
			m_scroller.Scroll += new ScrollEventHandler(m_scroller_Scroll);
			m_gbAvailableOptions.Controls.Add(m_installedSoftwareOptionsList);
			m_gbAvailableOptions.Controls.Add(m_scroller);
			Controls.Add(m_gbConfiguration);
			Controls.Add(m_gbAvailableOptions);
		}

		public override void LoadStrings()
		{
			Translator translator = SuiBase.Instance.ProtocolTranslator;
			m_gbConfiguration.Text = translator.GetString("Protocol.SoftwareOption.Configuration");
			m_gbAvailableOptions.Text = translator.GetString("Protocol.SoftwareOption.AvailableOptions");
			m_lblSoftwareOptionKey.Text = translator.GetString("Protocol.SoftwareOption.Key");
			m_btnLoad.Text = translator.GetString("Protocol.SoftwareOption.Load");
			m_btnApply.Text = translator.GetString("Protocol.SoftwareOption.Apply");
			setColumns(m_installedSoftwareOptionsList, translator, "Protocol.SoftwareOption.Column.",
				new string[] { "Category", "Name", "Description", "State" });
		}

		/// <summary>
		/// Sets the scroller to the rows of m_installedSoftwareOptions.
		/// </summary>
		protected void adjustInstalledSwOptionScroller()
		{
			adjustScroller(m_scroller, m_installedSoftwareOptions.Count, VISIBLE_ROWS);
		}

		private void m_scroller_Scroll(object sender, ScrollEventArgs e)
		{
			showRows(m_installedSoftwareOptionsList, m_installedSoftwareOptions, e.NewValue, VISIBLE_ROWS);
		}

		/// <summary>
		/// A key typed or loaded is written to the instrument's software option configuration
		/// the page requested, which then reports its Key member changed (the page shows Apply).
		/// </summary>
		private void m_txtSoftwareOptionKey_TextChanged(object sender, EventArgs e)
		{
			IDictionaryEnumerator interfaces = NotificationManager.Instance.HashtableEnumerator;
			while (interfaces.MoveNext())
			{
				if (((string)interfaces.Key).EndsWith("/SoftwareOptionConfiguration"))
					((ISoftwareOptionConfiguration)((InstrumentInterface)interfaces.Value).InterfaceInstance).Key = m_txtSoftwareOptionKey.Text;
			}
		}

		/// <summary>
		/// Asks for a software option key file and returns its key ("" when cancelled or
		/// unreadable; a read failure is shown through displayOpenSaveException).
		/// </summary>
		protected string getKeyFromFileName()
		{
			Translator translator = SuiBase.Instance.ProtocolTranslator;
			PopupOpenSave popupOpenSave = new PopupOpenSave();
			popupOpenSave.ButtonCancel = translator.GetString("Protocol.Presentation.Cancel");
			popupOpenSave.ButtonOpen = translator.GetString("Protocol.Presentation.Open");
			popupOpenSave.Filter = translator.GetString("Protocol.SoftwareOption.KeyFile") + " (*.key)|*.key||";
			popupOpenSave.DefExt = "key";
			popupOpenSave.DialogTitleOpen = translator.GetString("Protocol.SoftwareOption.Load");
			popupOpenSave.FolderName = SuiBase.Instance.AppDataPath;
			popupOpenSave.FileName = "*.key";
			int parentHWND = 0;
			int dialogHWND = 0;
			string fileName = string.Empty;
			try
			{
				if (!popupOpenSave.ShowOpenDlg(ref parentHWND, ref dialogHWND))
					return string.Empty;
				fileName = Path.Combine(popupOpenSave.FolderName, popupOpenSave.FileName);
				return File.ReadAllText(fileName).Trim();
			}
			catch (OpenSaveException ose)
			{
				displayOpenSaveException(ose, Path.Combine(popupOpenSave.FolderName, popupOpenSave.FileName));
			}
			catch (IOException)
			{
				displayOpenSaveException(new OpenSaveException("ReadError"), fileName);
			}
			return string.Empty;
		}

		/// <summary>
		/// Tells the user a key file could not be read.
		/// </summary>
		protected virtual void displayOpenSaveException(OpenSaveException ose, string filename)
		{
			MessageBox.Show(ose.Message + " " + filename);
		}

		#region List helpers
		internal static ListView createListView(Point location, Size size, int columns)
		{
			ListView list = new ListView();
			list.Location = location;
			list.Size = size;
			list.View = View.Details;
			list.FullRowSelect = true;
			list.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			list.Scrollable = false;
			for (int i = 0; i < columns; i++)
				list.Columns.Add(string.Empty, size.Width / columns - 1, HorizontalAlignment.Left);
			return list;
		}

		internal static VScrollBar createScroller(Point location, Size size)
		{
			VScrollBar scroller = new VScrollBar();
			scroller.Location = location;
			scroller.Size = size;
			scroller.Minimum = 0;
			scroller.SmallChange = 1;
			return scroller;
		}

		internal static void setColumns(ListView list, Translator translator, string prefix, string[] keys)
		{
			for (int i = 0; i < keys.Length && i < list.Columns.Count; i++)
				list.Columns[i].Text = translator.GetString(prefix + keys[i]);
		}

		/// <summary>
		/// Lets the scroller move over rowCount rows shown visibleRows at a time.
		/// </summary>
		internal static void adjustScroller(VScrollBar scroller, int rowCount, int visibleRows)
		{
			int hidden = Math.Max(0, rowCount - visibleRows);
			scroller.Value = 0;
			scroller.LargeChange = visibleRows;
			scroller.Maximum = hidden + visibleRows - 1;
			scroller.Enabled = hidden > 0;
		}

		/// <summary>
		/// Shows rows first to first + visibleRows - 1.
		/// </summary>
		internal static void showRows(ListView list, ArrayList rows, int first, int visibleRows)
		{
			list.BeginUpdate();
			list.Items.Clear();
			for (int i = first; i < rows.Count && i < first + visibleRows; i++)
				list.Items.Add((ListViewItem)rows[i]);
			list.EndUpdate();
		}
		#endregion
	}
	#endregion

	#region PageModuleInformationsBase
	/// <summary>
	/// The module information page: installed software packages, module description and
	/// hardware options (with a scroller), each a three-column list.
	/// </summary>
	public class PageModuleInformationsBase : PageBase
	{
		private const int HARDWARE_VISIBLE_ROWS = 11;

		protected GroupBox m_gbSoftwarePackages;
		protected GroupBox m_grModuleDescription;
		protected GroupBox m_gbHardwareOptions;
		protected ListView m_installedSoftwarePackagesList;
		protected ListView m_moduleDescriptionList;
		protected ListView m_installedHardwareOptionsList;
		protected VScrollBar m_scrollerHardwareOptions;
		protected ArrayList m_installedSoftwarePackages = new ArrayList();
		protected ArrayList m_moduleDescription = new ArrayList();
		protected ArrayList m_installedHardwareOptions = new ArrayList();

		public PageModuleInformationsBase()
		{
			createControls();
		}

		public PageModuleInformationsBase(TopFolder topFolderInstance, uint pagePosIndex) : base(topFolderInstance, pagePosIndex)
		{
			createControls();
		}

		private void createControls()
		{
			Size = new Size(782, 500);
			m_gbSoftwarePackages = new GroupBox();
			m_grModuleDescription = new GroupBox();
			m_gbHardwareOptions = new GroupBox();
			m_installedSoftwarePackagesList = PageSWOptionsBase.createListView(new Point(8, 15), new Size(724, 81), 3);
			m_moduleDescriptionList = PageSWOptionsBase.createListView(new Point(8, 15), new Size(724, 150), 3);
			m_installedHardwareOptionsList = PageSWOptionsBase.createListView(new Point(8, 15), new Size(724, 181), 3);
			m_scrollerHardwareOptions = PageSWOptionsBase.createScroller(new Point(735, 16), new Size(28, 181));
			m_scrollerHardwareOptions.Scroll += new ScrollEventHandler(m_scrollerHardwareOptions_Scroll);
			m_gbSoftwarePackages.Controls.Add(m_installedSoftwarePackagesList);
			m_grModuleDescription.Controls.Add(m_moduleDescriptionList);
			m_gbHardwareOptions.Controls.Add(m_installedHardwareOptionsList);
			m_gbHardwareOptions.Controls.Add(m_scrollerHardwareOptions);
			Controls.Add(m_gbSoftwarePackages);
			Controls.Add(m_grModuleDescription);
			Controls.Add(m_gbHardwareOptions);
		}

		public override void LoadStrings()
		{
			Translator translator = SuiBase.Instance.ProtocolTranslator;
			m_gbSoftwarePackages.Text = translator.GetString("Protocol.ModuleInformations.InstalledSoftwarePackages");
			m_grModuleDescription.Text = translator.GetString("Protocol.ModuleInformations.ModuleDescription");
			m_gbHardwareOptions.Text = translator.GetString("Protocol.ModuleInformations.HardwareOptions");
			string[] columns = new string[] { "Item", "Property", "Value" };
			PageSWOptionsBase.setColumns(m_installedSoftwarePackagesList, translator, "Protocol.ModuleInformations.Column.", columns);
			PageSWOptionsBase.setColumns(m_moduleDescriptionList, translator, "Protocol.ModuleInformations.Column.", columns);
			PageSWOptionsBase.setColumns(m_installedHardwareOptionsList, translator, "Protocol.ModuleInformations.Column.", columns);
		}

		/// <summary>
		/// Sets the scroller to the rows of m_installedHardwareOptions (11 shown at a time).
		/// </summary>
		protected void adjustInstalledHardwareOptionScroller()
		{
			PageSWOptionsBase.adjustScroller(m_scrollerHardwareOptions, m_installedHardwareOptions.Count, HARDWARE_VISIBLE_ROWS);
		}

		private void m_scrollerHardwareOptions_Scroll(object sender, ScrollEventArgs e)
		{
			PageSWOptionsBase.showRows(m_installedHardwareOptionsList, m_installedHardwareOptions, e.NewValue, HARDWARE_VISIBLE_ROWS);
		}
	}
	#endregion
}
