// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Design.Sui
{
	#region CommandLineParserBase
	/// <summary>
	/// Reads the program's arguments. Recognised (case-insensitive):
	///   the demo argument of the application (m_demoArgument): demo mode, no instrument hardware;
	///   the module argument (m_moduleNameArgument) followed by card.link.unit.slot: local connection;
	///   /SHELL: started by the shell; /IP:address: managed connection to that address;
	///   /REMOTE: remote connection; /GETS: connected through GETS; /NOHOSTED: instrument not hosted;
	///   /CARD:n /LINK:n /UNIT:n /SLOT:n: instrument ids; /LABEL:text: window label; /? or /HELP.
	/// </summary>
	public class CommandLineParserBase
	{
		public enum ConnectionMode
		{
			Local,
			Managed,
			Remote,
			FIP_ConnectedViaGETS
		}

		protected static CommandLineParserBase s_instance = null;

		protected string m_demoArgument = string.Empty;
		protected string m_moduleNameArgument = string.Empty;

		private bool m_isShellPresent = false;
		private bool m_isDemoModeEnabled = false;
		private bool m_isNoHosted = false;
		private bool m_isCommandLineHelpRequired = false;
		private ConnectionMode m_initializationMode = ConnectionMode.Local;
		private int m_cardId = 0;
		private int m_linkId = 0;
		private int m_unitId = 0;
		private int m_slotId = -1;
		private string m_ipAddress = string.Empty;
		private string m_applicationLabel = null;

		protected CommandLineParserBase()
		{
		}

		public static CommandLineParserBase Instance
		{
			get { return s_instance; }
		}

		/// <summary>
		/// Parses the arguments of the running program.
		/// </summary>
		public void ParseCommandLine()
		{
			string[] args = Environment.GetCommandLineArgs();
			for (int i = 1; i < args.Length; i++)
			{
				// A numeric argument that does not read as a number asks for the help.
				try
				{
					parseArgument(args[i]);
				}
				catch (FormatException)
				{
					m_isCommandLineHelpRequired = true;
				}
				catch (OverflowException)
				{
					m_isCommandLineHelpRequired = true;
				}
			}
		}

		private void parseArgument(string arg)
		{
			string upper = arg.ToUpperInvariant();
			if (m_demoArgument.Length != 0 && upper == m_demoArgument.ToUpperInvariant())
			{
				m_isDemoModeEnabled = true;
			}
			else if (m_moduleNameArgument.Length != 0 && upper.StartsWith(m_moduleNameArgument.ToUpperInvariant()))
			{
				string[] ids = arg.Substring(m_moduleNameArgument.Length).Split('.');
				if (ids.Length > 0 && ids[0].Length != 0) m_cardId = int.Parse(ids[0]);
				if (ids.Length > 1) m_linkId = int.Parse(ids[1]);
				if (ids.Length > 2) m_unitId = int.Parse(ids[2]);
				if (ids.Length > 3) m_slotId = int.Parse(ids[3]);
				m_initializationMode = ConnectionMode.Local;
			}
			else if (upper == "/SHELL")
			{
				m_isShellPresent = true;
			}
			else if (upper.StartsWith("/IP:"))
			{
				m_ipAddress = arg.Substring(4);
				m_initializationMode = ConnectionMode.Managed;
			}
			else if (upper == "/REMOTE")
			{
				m_initializationMode = ConnectionMode.Remote;
			}
			else if (upper == "/GETS")
			{
				m_initializationMode = ConnectionMode.FIP_ConnectedViaGETS;
			}
			else if (upper == "/NOHOSTED")
			{
				m_isNoHosted = true;
			}
			else if (upper.StartsWith("/CARD:"))
			{
				m_cardId = int.Parse(arg.Substring(6));
			}
			else if (upper.StartsWith("/LINK:"))
			{
				m_linkId = int.Parse(arg.Substring(6));
			}
			else if (upper.StartsWith("/UNIT:"))
			{
				m_unitId = int.Parse(arg.Substring(6));
			}
			else if (upper.StartsWith("/SLOT:"))
			{
				m_slotId = int.Parse(arg.Substring(6));
			}
			else if (upper.StartsWith("/LABEL:"))
			{
				m_applicationLabel = arg.Substring(7);
			}
			else if (upper == "/?" || upper == "/HELP")
			{
				m_isCommandLineHelpRequired = true;
			}
		}

		/// <summary>
		/// Text of the accepted arguments, shown by the command-line help.
		/// </summary>
		public string HelpText
		{
			get
			{
				StringBuilder text = new StringBuilder();
				text.AppendLine(m_demoArgument + "\t\tdemo mode");
				text.AppendLine(m_moduleNameArgument + "c.l.u.s\tlocal instrument (card.link.unit.slot)");
				text.AppendLine("/IP:address\t\tmanaged instrument at this address");
				text.AppendLine("/REMOTE\t\tremote instrument");
				text.AppendLine("/GETS\t\tconnected through GETS");
				text.AppendLine("/NOHOSTED\t\tinstrument not hosted");
				text.AppendLine("/CARD:n /LINK:n /UNIT:n /SLOT:n\tinstrument ids");
				text.AppendLine("/SHELL\t\tstarted by the shell");
				text.AppendLine("/LABEL:text\t\twindow label");
				text.AppendLine("/? or /HELP\t\tthis help");
				return text.ToString();
			}
		}

		public bool IsShellPresent { get { return m_isShellPresent; } }
		public bool IsDemoModeEnabled { get { return m_isDemoModeEnabled; } }
		public bool IsNoHosted { get { return m_isNoHosted; } }
		public bool IsCommandLineHelpRequired { get { return m_isCommandLineHelpRequired; } }
		public ConnectionMode InitializationMode { get { return m_initializationMode; } }
		public int CardId { get { return m_cardId; } }
		public int LinkId { get { return m_linkId; } }
		public int UnitId { get { return m_unitId; } }
		/// <summary>
		/// Slot of the instrument; -1 when none was given.
		/// </summary>
		public int SlotId { get { return m_slotId; } }
		public string IpAddress { get { return m_ipAddress; } }

		/// <summary>
		/// Label of the window: the /LABEL argument, else the (demo) application name.
		/// </summary>
		public string ApplicationLabel
		{
			get
			{
				if (m_applicationLabel != null)
					return m_applicationLabel;
				return m_isDemoModeEnabled ? DemoApplicationName : ApplicationName;
			}
		}

		public virtual string ApplicationName
		{
			get { return string.Empty; }
		}

		public virtual string DemoApplicationName
		{
			get { return ApplicationName; }
		}
	}
	#endregion

	#region SuiInitializerBase
	/// <summary>
	/// Base of the start-up sequence of a SUI.
	/// </summary>
	public class SuiInitializerBase
	{
		protected CommandLineParserBase m_cmdLineParser = null;

		/// <summary>
		/// Tells the shell that started the SUI that it is ready: one line on the standard
		/// output, which the shell reads. Does nothing for a remote connection.
		/// </summary>
		protected void NotifyPLC()
		{
			if (m_cmdLineParser.InitializationMode != CommandLineParserBase.ConnectionMode.Remote)
			{
				Console.Out.WriteLine("SUI READY " + m_cmdLineParser.ApplicationName);
				Console.Out.Flush();
			}
		}

		/// <summary>
		/// Shows the accepted command-line arguments.
		/// </summary>
		protected void PopupCmdLineHelpDlg()
		{
			MessageBox.Show(m_cmdLineParser.HelpText, m_cmdLineParser.ApplicationName,
				MessageBoxButtons.OK, MessageBoxIcon.Information);
		}
	}
	#endregion

	#region PopupSplashScreen
	/// <summary>
	/// Start-up window: product name, progress bar and the current step.
	/// </summary>
	public class PopupSplashScreen : Form
	{
		private delegate void UpdateProgressDelegate(int percent);
		private delegate void SetMessageDelegate(string message);

		private Label m_lblProductName;
		private ProgressBar m_progressBar;
		private Label m_lblMessage;

		public PopupSplashScreen()
		{
			FormBorderStyle = FormBorderStyle.FixedSingle;
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(400, 180);
			BackColor = new WindowMaker().ShellColor;

			m_lblProductName = new Label();
			m_lblProductName.Location = new Point(10, 10);
			m_lblProductName.Size = new Size(380, 30);
			m_lblProductName.Font = new Font(Font.FontFamily, 12, FontStyle.Bold);
			m_lblProductName.TextAlign = ContentAlignment.MiddleCenter;

			m_progressBar = new ProgressBar();
			m_progressBar.Location = new Point(10, 50);
			m_progressBar.Size = new Size(380, 20);
			m_progressBar.Minimum = 0;
			m_progressBar.Maximum = 100;

			m_lblMessage = new Label();
			m_lblMessage.Location = new Point(10, 80);
			m_lblMessage.Size = new Size(380, 90);
			m_lblMessage.TextAlign = ContentAlignment.TopCenter;

			Controls.Add(m_lblProductName);
			Controls.Add(m_progressBar);
			Controls.Add(m_lblMessage);
		}

		public string ProductNameDisplay
		{
			get { return m_lblProductName.Text; }
			set { m_lblProductName.Text = value; Text = value; }
		}

		/// <summary>
		/// Text of the current step; may be set from any thread.
		/// </summary>
		public string ProgressMessage
		{
			get { return m_lblMessage.Text; }
			set
			{
				if (IsHandleCreated && InvokeRequired)
				{
					BeginInvoke(new SetMessageDelegate(setMessage), new object[] { value });
				}
				else
				{
					setMessage(value);
				}
			}
		}

		public void DisplaySplashScreen()
		{
			Show();
			Refresh();
			// The UI thread is busy until the window is shown: the labels are painted now.
			foreach (Control control in Controls)
				control.Update();
		}

		/// <summary>
		/// Moves the bar to percent (0 to 100); may be called from any thread.
		/// </summary>
		public void UpdateProgress(int percent)
		{
			if (IsHandleCreated && InvokeRequired)
			{
				BeginInvoke(new UpdateProgressDelegate(UpdateProgress), new object[] { percent });
				return;
			}
			m_progressBar.Value = Math.Max(0, Math.Min(100, percent));
			m_progressBar.Refresh();
		}

		private void setMessage(string message)
		{
			m_lblMessage.Text = message;
			m_lblMessage.Refresh();
		}
	}
	#endregion

	#region ApplicationMessageBox
	/// <summary>
	/// Non-modal message shown during a long operation, closed by the caller.
	/// </summary>
	public class ApplicationMessageBox
	{
		private Form m_dialog = null;

		public void Show(IWin32Window owner, string message, string title)
		{
			CloseDialog();
			m_dialog = new Form();
			m_dialog.Text = title;
			m_dialog.FormBorderStyle = FormBorderStyle.FixedDialog;
			m_dialog.ControlBox = false;
			m_dialog.ShowInTaskbar = false;
			m_dialog.StartPosition = FormStartPosition.CenterScreen;
			m_dialog.ClientSize = new Size(360, 90);
			Label label = new Label();
			label.Dock = DockStyle.Fill;
			label.TextAlign = ContentAlignment.MiddleCenter;
			label.Text = message;
			m_dialog.Controls.Add(label);
			m_dialog.Show(owner);
			m_dialog.Refresh();
		}

		public void CloseDialog()
		{
			if (m_dialog != null)
			{
				m_dialog.Close();
				m_dialog.Dispose();
				m_dialog = null;
			}
		}
	}
	#endregion

	#region PopupOpenSave
	/// <summary>
	/// Open and save dialogs for files of one folder. After a dialog accepted, FolderName and
	/// FileName hold the chosen file.
	/// </summary>
	public class PopupOpenSave
	{
		private string m_buttonCancel = string.Empty;
		private string m_buttonOpen = string.Empty;
		private string m_buttonSave = string.Empty;
		private bool m_createPrompt = false;
		private string m_filter = string.Empty;
		private string m_defExt = string.Empty;
		private string m_dialogTitleOpen = string.Empty;
		private string m_dialogTitleSave = string.Empty;
		private string m_folderName = string.Empty;
		private string m_fileName = string.Empty;
		private string m_editLabel = string.Empty;
		private string m_inputDialogTitle = string.Empty;

		public string ButtonCancel { get { return m_buttonCancel; } set { m_buttonCancel = value; } }
		public string ButtonOpen { get { return m_buttonOpen; } set { m_buttonOpen = value; } }
		public string ButtonSave { get { return m_buttonSave; } set { m_buttonSave = value; } }
		public bool CreatePrompt { get { return m_createPrompt; } set { m_createPrompt = value; } }
		/// <summary>
		/// "Description (*.ext)|*.ext||" as the dialogs of the shell write it.
		/// </summary>
		public string Filter { get { return m_filter; } set { m_filter = value; } }
		public string DefExt { get { return m_defExt; } set { m_defExt = value; } }
		public string DialogTitleOpen { get { return m_dialogTitleOpen; } set { m_dialogTitleOpen = value; } }
		public string DialogTitleSave { get { return m_dialogTitleSave; } set { m_dialogTitleSave = value; } }
		public string FolderName { get { return m_folderName; } set { m_folderName = value; } }
		public string FileName { get { return m_fileName; } set { m_fileName = value; } }
		public string EditLabel { get { return m_editLabel; } set { m_editLabel = value; } }
		public string InputDialogTitle { get { return m_inputDialogTitle; } set { m_inputDialogTitle = value; } }

		/// <summary>
		/// Asks for an existing file; true when one was chosen. A chosen file that does not
		/// exist throws OpenSaveException("FileNotFound"), FolderName and FileName naming it.
		/// </summary>
		public bool ShowOpenDlg(ref int parentHWND, ref int dialogHWND)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				prepare(dialog, m_dialogTitleOpen);
				dialog.CheckFileExists = false;
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				accept(dialog.FileName);
				if (!File.Exists(dialog.FileName))
					throw new OpenSaveException("FileNotFound");
				return true;
			}
		}

		/// <summary>
		/// Asks for a file to write; true when one was chosen.
		/// </summary>
		public bool ShowSaveDlg(ref int parentHWND, ref int dialogHWND)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				prepare(dialog, m_dialogTitleSave);
				dialog.CreatePrompt = m_createPrompt;
				dialog.OverwritePrompt = true;
				if (dialog.ShowDialog() != DialogResult.OK)
					return false;
				accept(dialog.FileName);
				return true;
			}
		}

		private void prepare(FileDialog dialog, string title)
		{
			string filter = m_filter;
			while (filter.EndsWith("|"))
				filter = filter.Substring(0, filter.Length - 1);
			dialog.Filter = filter;
			dialog.DefaultExt = m_defExt;
			dialog.AddExtension = true;
			dialog.Title = title;
			if (m_folderName.Length != 0 && !Directory.Exists(m_folderName))
				Directory.CreateDirectory(m_folderName);
			dialog.InitialDirectory = m_folderName;
			dialog.FileName = (m_fileName.IndexOf('*') >= 0) ? string.Empty : m_fileName;
		}

		private void accept(string path)
		{
			m_folderName = Path.GetDirectoryName(path);
			m_fileName = Path.GetFileName(path);
		}
	}
	#endregion

	#region Exceptions
	/// <summary>
	/// A file could not be opened or saved; Message is the reason key ("Protocol.OpenFile." + Message).
	/// </summary>
	public class OpenSaveException : ApplicationException
	{
		public OpenSaveException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// A SUI operation failed; TableKey is the dictionary key of the message for the user.
	/// </summary>
	public class SuiException : ApplicationException
	{
		private string m_tableKey = string.Empty;

		public SuiException()
		{
		}

		public SuiException(string message, Exception innerException) : base(message, innerException)
		{
		}

		public string TableKey
		{
			get { return m_tableKey; }
			set { m_tableKey = value; }
		}
	}
	#endregion
}
