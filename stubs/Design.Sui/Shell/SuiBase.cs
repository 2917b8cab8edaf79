// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Persistency;

namespace Ralsanex.Protocol.Design.Sui
{
	#region HelpResolver
	/// <summary>
	/// Help file of the application and the optional topic relationship file.
	/// </summary>
	public class HelpResolver
	{
		private string m_helpfileURL = string.Empty;
		private string m_relationshipXml = string.Empty;

		public string HelpfileURL
		{
			get { return m_helpfileURL; }
			set { m_helpfileURL = value; }
		}

		public string RelationshipXml
		{
			get { return m_relationshipXml; }
			set { m_relationshipXml = value; }
		}
	}
	#endregion

	#region WindowMaker
	/// <summary>
	/// Colours of the shell window, shared by controls that draw in the shell colour.
	/// </summary>
	public class WindowMaker
	{
		public Color ShellColor
		{
			get { return Color.FromArgb(117, 166, 240); }
		}
	}
	#endregion

	#region SuiBase
	/// <summary>
	/// Main window of a SUI: a tool bar with one tab button per top folder, the top folders
	/// (only the selected one visible), the platform time and battery, the translators and the
	/// data and configuration folders of the application.
	/// </summary>
	public class SuiBase : Form
	{
		#region Constants
		/// <summary>
		/// Dictionary of the framework ("Protocol.*" keys), a DLL beside the program.
		/// </summary>
		public const string ProtocolDictionaryFileName = "Ralsanex.Protocol.Language.dll";
		/// <summary>
		/// Base name of the framework's string resources inside its dictionary DLL.
		/// </summary>
		public const string ProtocolDictionaryBaseName = "Ralsanex.Protocol.Language.ProtocolLanguage";

		private const string CONFIGURATION_DIRECTORY = "Configuration";
		private const string REPORT_DIRECTORY = "Report";
		private const int TAB_BUTTON_WIDTH = 110;
		private const string POWER_SUPPLY_FOLDER = "/sys/class/power_supply";
		#endregion

		#region Fields
		public static SuiBase s_instance = null;

		protected PopupSplashScreen m_splashScreen = null;
		protected HelpResolver m_helpResolver = new HelpResolver();
		protected string m_helpPath;
		protected string m_instrumentHelpFileName = string.Empty;
		protected string m_dictPath;
		protected string[] m_commandLineArgs = new string[0];
		protected XTabButton[] m_bttnTopFolder = new XTabButton[0];
		protected TopFolder[] m_topFolder = new TopFolder[0];
		protected Panel m_mainPanel;
		protected Panel m_toolBar;
		protected Label m_platformTime;
		protected Label m_battery;
		protected Button m_bttnMinimize;
		protected Button m_bttnCloseApplication;
		protected int m_curSelectionTab = 0;
		protected bool m_isApplicationExiting = false;

		private int m_maxTestTopFolderAvailable = 1;
		private int m_maxTopFolderAvailable = 4;
		private Translator m_protocolTranslator;
		private Translator m_applicationTranslator;
		private SuiPreferencesBase m_suiPreferences;
		private SuiPowerUpPersistencyMgr m_suiPowerUpPersistMgr;
		private string m_xmlApplicationTag = string.Empty;
		private string m_appDataPath = string.Empty;
		private string m_appConfigurationPath = string.Empty;
		private Timer m_clockTimer;
		private WindowMaker m_windowMaker = new WindowMaker();
		private Ralsanex.Kernos.UI.VirtualKeyboard.VirtualKeyboard m_virtualKeyboard = null;
		#endregion

		#region Construction
		public SuiBase()
		{
			// Dictionaries and help files are installed beside the program.
			m_dictPath = AppDomain.CurrentDomain.BaseDirectory;
			m_helpPath = AppDomain.CurrentDomain.BaseDirectory;
			m_protocolTranslator = new Translator(Path.Combine(m_dictPath, ProtocolDictionaryFileName),
				ProtocolDictionaryBaseName, Application.CurrentCulture);

			SuspendLayout();
			FormBorderStyle = FormBorderStyle.FixedSingle;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(800, 600);

			m_toolBar = new Panel();
			m_toolBar.Location = new Point(0, 0);
			m_toolBar.Size = new Size(800, 32);
			m_toolBar.BackColor = m_windowMaker.ShellColor;

			m_platformTime = new Label();
			m_platformTime.Location = new Point(570, 8);
			m_platformTime.Size = new Size(140, 18);
			m_platformTime.TextAlign = ContentAlignment.MiddleCenter;

			m_battery = new Label();
			m_battery.Location = new Point(712, 8);
			m_battery.Size = new Size(40, 18);
			m_battery.TextAlign = ContentAlignment.MiddleCenter;

			m_bttnMinimize = new Button();
			m_bttnMinimize.Text = "_";
			m_bttnMinimize.Location = new Point(754, 5);
			m_bttnMinimize.Size = new Size(20, 22);
			m_bttnMinimize.Click += new EventHandler(m_bttnMinimize_Click);

			m_bttnCloseApplication = new Button();
			m_bttnCloseApplication.Text = "X";
			m_bttnCloseApplication.Location = new Point(776, 5);
			m_bttnCloseApplication.Size = new Size(20, 22);
			m_bttnCloseApplication.Click += new EventHandler(m_bttnCloseApplication_Click);

			m_toolBar.Controls.Add(m_platformTime);
			m_toolBar.Controls.Add(m_battery);
			m_toolBar.Controls.Add(m_bttnMinimize);
			m_toolBar.Controls.Add(m_bttnCloseApplication);

			m_mainPanel = new Panel();
			m_mainPanel.Location = new Point(0, 32);
			m_mainPanel.Size = new Size(800, 568);

			Controls.Add(m_toolBar);
			Controls.Add(m_mainPanel);

			m_clockTimer = new Timer();
			m_clockTimer.Interval = 1000;
			m_clockTimer.Tick += new EventHandler(m_clockTimer_Tick);
			m_clockTimer.Start();
			ResumeLayout(false);
		}
		#endregion

		#region Properties
		/// <summary>
		/// The running application window.
		/// </summary>
		public static SuiBase Instance
		{
			get { return s_instance; }
		}

		public int MaxTestTopFolderAvailable
		{
			get { return m_maxTestTopFolderAvailable; }
			set { m_maxTestTopFolderAvailable = value; }
		}

		public int MaxTopFolderAvailable
		{
			get { return m_maxTopFolderAvailable; }
			set { m_maxTopFolderAvailable = value; }
		}

		/// <summary>
		/// Translator of the framework's own "Protocol.*" keys.
		/// </summary>
		public Translator ProtocolTranslator
		{
			get { return m_protocolTranslator; }
		}

		/// <summary>
		/// Translator of the application's own dictionary, set by the application.
		/// </summary>
		public Translator ApplicationTranslator
		{
			get { return m_applicationTranslator; }
			set { m_applicationTranslator = value; }
		}

		public bool IsApplicationExiting
		{
			get { return m_isApplicationExiting; }
		}

		public PopupSplashScreen SplashSrceen
		{
			get { return m_splashScreen; }
		}

		public HelpResolver HelpResolver
		{
			get { return m_helpResolver; }
		}

		public WindowMaker WindowMaker
		{
			get { return m_windowMaker; }
		}

		/// <summary>
		/// The on-screen keyboard shared by the input fields of the application.
		/// </summary>
		public Ralsanex.Kernos.UI.VirtualKeyboard.VirtualKeyboard VirtualKeyboard
		{
			get
			{
				if (m_virtualKeyboard == null || m_virtualKeyboard.IsDisposed)
					m_virtualKeyboard = new Ralsanex.Kernos.UI.VirtualKeyboard.VirtualKeyboard();
				return m_virtualKeyboard;
			}
		}

		/// <summary>
		/// Tag of this application in the XML files shared with the shell.
		/// </summary>
		public string XMLApplicationTag
		{
			get { return m_xmlApplicationTag; }
			set { m_xmlApplicationTag = value; }
		}

		/// <summary>
		/// Element path of this application in the XML files shared with the shell.
		/// </summary>
		public string XMLApplicationPath
		{
			get { return "Applications." + m_xmlApplicationTag; }
		}

		public SuiPreferencesBase SuiPreferencesInstance
		{
			get { return m_suiPreferences; }
			set { m_suiPreferences = value; }
		}

		public SuiPowerUpPersistencyMgr SuiPowerUpPersistMgr
		{
			get { return m_suiPowerUpPersistMgr; }
			set { m_suiPowerUpPersistMgr = value; }
		}

		/// <summary>
		/// Root of the data folders of the applications run by the shell.
		/// </summary>
		public string ShellDataPath
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ralsanex"), "Data"); }
		}

		/// <summary>
		/// Root of the configuration folders of the applications run by the shell.
		/// </summary>
		public string ShellConfigPath
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ralsanex"), "Config"); }
		}

		/// <summary>
		/// Data folder of this application (ShellDataPath/exe name), set at start-up.
		/// </summary>
		public string AppDataPath
		{
			get { return m_appDataPath; }
			set { m_appDataPath = value; }
		}

		/// <summary>
		/// Sub-folders of AppDataPath the application needs.
		/// </summary>
		public string[] ApplicationDataDirectories
		{
			get { return new string[] { CONFIGURATION_DIRECTORY, REPORT_DIRECTORY }; }
		}

		/// <summary>
		/// Configuration folder of this application (ShellConfigPath/exe name), set at start-up.
		/// </summary>
		public string AppConfigurationPath
		{
			get { return m_appConfigurationPath; }
			set { m_appConfigurationPath = value; }
		}

		/// <summary>
		/// Folder of the saved test configurations (*.cfg).
		/// </summary>
		public string ConfigurationDataPath
		{
			get { return Path.Combine(m_appDataPath, CONFIGURATION_DIRECTORY); }
		}

		/// <summary>
		/// Folder of the generated reports and their images.
		/// </summary>
		public string ReportDataPath
		{
			get { return Path.Combine(m_appDataPath, REPORT_DIRECTORY); }
		}
		#endregion

		#region Top folders and tabs
		/// <summary>
		/// One tab button per top folder in the tool bar; a click shows that folder.
		/// </summary>
		protected void createTabButton()
		{
			m_bttnTopFolder = new XTabButton[MaxTopFolderAvailable];
			for (int i = 0; i < MaxTopFolderAvailable; i++)
			{
				XTabButton button = new XTabButton();
				button.Location = new Point(4 + i * TAB_BUTTON_WIDTH, 3);
				button.Size = new Size(TAB_BUTTON_WIDTH - 4, 27);
				button.Tag = i;
				button.Click += new EventHandler(tabButton_Click);
				m_bttnTopFolder[i] = button;
				m_toolBar.Controls.Add(button);
			}
		}

		/// <summary>
		/// Builds the top folders; the application fills m_topFolder.
		/// </summary>
		protected virtual void createTopFolder()
		{
		}

		/// <summary>
		/// Shows folder index and hides the others; the tab button of the shown folder is marked.
		/// </summary>
		protected void showTab(int index)
		{
			if (index < 0 || index >= m_topFolder.Length)
				return;
			m_curSelectionTab = index;
			for (int i = 0; i < m_topFolder.Length; i++)
			{
				if (m_topFolder[i] != null)
				{
					m_topFolder[i].Visible = (i == index);
					if (i == index)
						m_topFolder[i].BringToFront();
				}
				if (i < m_bttnTopFolder.Length && m_bttnTopFolder[i] != null)
				{
					m_bttnTopFolder[i].BackColor = (i == index) ? SystemColors.Window : SystemColors.Control;
				}
			}
		}

		/// <summary>
		/// Shows the charge of the battery, or "AC" on a machine without one (Windows reports
		/// it through PowerStatus, Linux in /sys/class/power_supply).
		/// </summary>
		protected void displayBattery()
		{
			string text = "AC";
			if (Environment.OSVersion.Platform == PlatformID.Win32NT)
			{
				PowerStatus status = SystemInformation.PowerStatus;
				if ((status.BatteryChargeStatus & (BatteryChargeStatus.NoSystemBattery | BatteryChargeStatus.Unknown)) == 0)
					text = string.Format("{0}%", (int)(status.BatteryLifePercent * 100));
			}
			else if (Directory.Exists(POWER_SUPPLY_FOLDER))
			{
				foreach (string supply in Directory.GetDirectories(POWER_SUPPLY_FOLDER))
				{
					string capacity = Path.Combine(supply, "capacity");
					if (File.Exists(capacity))
					{
						text = File.ReadAllText(capacity).Trim() + "%";
						break;
					}
				}
			}
			m_battery.Text = text;
		}

		public TopFolder GetTopFolder(uint index)
		{
			if (index < m_topFolder.Length)
				return m_topFolder[index];
			return null;
		}

		public XTabButton GetButtonTopFolder(int index)
		{
			if (index >= 0 && index < m_bttnTopFolder.Length)
				return m_bttnTopFolder[index];
			return null;
		}
		#endregion

		#region Persistency and reports
		/// <summary>
		/// The persistency manager of the application; the application supplies it.
		/// </summary>
		public virtual SuiPersistencyMgr RequestSuiPersistencyMgr()
		{
			return null;
		}

		/// <summary>
		/// Report sections of test folder testNo and of every folder that is not a test folder,
		/// in folder order.
		/// </summary>
		public ArrayList GenerateAvailableSection(XmlDocument currentDoc, int testNo)
		{
			ArrayList sections = new ArrayList();
			for (int i = 0; i < m_topFolder.Length; i++)
			{
				TopFolder folder = m_topFolder[i];
				if (folder == null)
					continue;
				if ((folder is TopFolderTest) && folder.TopFolderNumber != testNo)
					continue;
				folder.GetAvailableSection(ref sections, currentDoc);
			}
			return sections;
		}
		#endregion

		#region Event handlers
		private void tabButton_Click(object sender, EventArgs e)
		{
			showTab((int)((Control)sender).Tag);
		}

		private void m_clockTimer_Tick(object sender, EventArgs e)
		{
			m_platformTime.Text = DateTime.Now.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		private void m_bttnMinimize_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
		}

		private void m_bttnCloseApplication_Click(object sender, EventArgs e)
		{
			m_isApplicationExiting = true;
			Close();
		}

		/// <summary>
		/// The preferences, with the page settings, are saved when the window closes, and the
		/// power-up file when the application runs inside a shell.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			if (m_suiPreferences != null)
				m_suiPreferences.Save();
			if (SuiPowerUpPersistMgr != null)
				SuiPowerUpPersistMgr.SaveState();
			base.OnClosed(e);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_clockTimer != null)
			{
				m_clockTimer.Stop();
				m_clockTimer.Dispose();
				m_clockTimer = null;
			}
			base.Dispose(disposing);
		}
		#endregion
	}
	#endregion
}
