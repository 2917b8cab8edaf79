// Small working replacement of the absent Ralsanex.Protocol.Design.ReportGenerator framework, written from this program's calls.
using System;
using System.Collections;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.Design.ReportGenerator
{
	/// <summary>
	/// The report dialog: job fields, customizable fields (title, header, logo), file format
	/// and view option. Generate asks for the file name, builds the report data of the folder's
	/// test (the persistency manager's report data model), lets the derived dialog write the
	/// report (generateReport) and opens the file when "view" is ticked.
	/// </summary>
	public class PopupReportGeneratorBase : Form
	{
		#region Members
		/// <summary>Folder under ReportDataPath holding the logos.</summary>
		protected const string IMAGES_FOLDER = "Images";

		/// <summary>Folder the report is generated for.</summary>
		protected TopFolder m_topFolder;
		/// <summary>File the report is written to.</summary>
		protected string m_saveReportFileName = string.Empty;

		protected XButton m_bttnCancel;
		protected XButton m_bttnClose;
		protected XButton m_bttnDefault;
		protected EnumComboBox m_cbFileType;
		protected SuiGroupBox m_GbJobInfo;
		protected SuiGroupBox m_GenerationSetting;
		protected SuiGroupBox m_gbCustomizableFields;
		protected Label m_OperatorName;
		protected InputDialogTextBox m_tbJobInfo;
		protected InputDialogTextBox m_tbContractor;
		protected InputDialogTextBox m_tbComment;
		protected InputDialogTextBox m_tbCustomer;
		protected InputDialogTextBox m_tbOperator;
		protected InputDialogTextBox m_tbTitle;
		protected InputDialogTextBox m_tbHeader;
		protected InputDialogTextBox m_tbSelectedLogo;
		protected SuiCheckBox m_chkViewReport;
		#endregion

		#region Constructors
		/// <summary>
		/// Report dialog of the given folder.
		/// </summary>
		public PopupReportGeneratorBase(TopFolder topFolder)
		{
			m_topFolder = topFolder;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			StartPosition = FormStartPosition.CenterParent;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(530, 387);

			m_GbJobInfo = new SuiGroupBox();
			m_GbJobInfo.Text = "Job information";
			m_GbJobInfo.SetBounds(8, 8, 514, 150);
			Label fieldLabel;
			m_tbJobInfo = addField(m_GbJobInfo, "Job ID", 0, out fieldLabel);
			m_tbContractor = addField(m_GbJobInfo, "Contractor", 1, out fieldLabel);
			m_tbCustomer = addField(m_GbJobInfo, "Customer", 2, out fieldLabel);
			m_tbOperator = addField(m_GbJobInfo, "Operator", 3, out m_OperatorName);
			m_tbComment = addField(m_GbJobInfo, "Comment", 4, out fieldLabel);

			m_gbCustomizableFields = new SuiGroupBox();
			m_gbCustomizableFields.Text = "Customizable fields";
			m_gbCustomizableFields.SetBounds(8, 162, 514, 98);
			m_tbTitle = addField(m_gbCustomizableFields, "Title", 0, out fieldLabel);
			m_tbHeader = addField(m_gbCustomizableFields, "Header", 1, out fieldLabel);
			m_tbSelectedLogo = addField(m_gbCustomizableFields, "Logo", 2, out fieldLabel);

			m_GenerationSetting = new SuiGroupBox();
			m_GenerationSetting.Text = "Generation settings";
			m_GenerationSetting.SetBounds(8, 264, 514, 76);
			Label formatLabel = new Label();
			formatLabel.Text = "Format";
			formatLabel.SetBounds(10, 22, 100, 20);
			m_cbFileType = new EnumComboBox();
			m_cbFileType.DropDownStyle = ComboBoxStyle.DropDownList;
			m_cbFileType.SetBounds(120, 20, 150, 22);
			m_cbFileType.FillFromList(getAvailableFileType(), typeof(FileTypeExtension),
				SuiBase.Instance.ProtocolTranslator, "Protocol.ReportGenerator.FileType");
			m_cbFileType.SelectedIndex = 0;
			m_chkViewReport = new SuiCheckBox();
			m_chkViewReport.Text = "View the report";
			m_chkViewReport.SetBounds(120, 48, 200, 22);
			m_GenerationSetting.Controls.AddRange(new Control[] {formatLabel, m_cbFileType, m_chkViewReport});

			m_bttnDefault = addButton("Default", 8);
			m_bttnClose = addButton("Generate", 318);
			m_bttnCancel = addButton("Cancel", 422);
			m_bttnDefault.Click += new EventHandler(m_bttnDefault_Click);
			m_bttnClose.Click += new EventHandler(m_bttnClose_Click);
			m_bttnCancel.DialogResult = DialogResult.Cancel;
			CancelButton = m_bttnCancel;

			Controls.AddRange(new Control[] {m_GbJobInfo, m_gbCustomizableFields, m_GenerationSetting,
				m_bttnDefault, m_bttnClose, m_bttnCancel});
		}
		#endregion

		#region Virtual methods
		/// <summary>
		/// The formats offered, in combo order (FileTypeExtension values).
		/// </summary>
		protected virtual ArrayList getAvailableFileType()
		{
			return new ArrayList(Enum.GetValues(typeof(FileTypeExtension)));
		}

		/// <summary>
		/// Writes the report of the report data into m_saveReportFileName.
		/// </summary>
		protected virtual void generateReport(XmlDocument currentDoc)
		{
		}

		/// <summary>
		/// Tells the user the report file could not be written.
		/// </summary>
		protected virtual void displayErrorOpenFileMessage(OpenSaveException ose, string filename)
		{
			MessageBox.Show(ose.Message + ": " + filename, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Restores the default values of the fields.
		/// </summary>
		protected virtual void m_bttnDefault_Click(object sender, EventArgs e)
		{
		}
		#endregion

		#region Generation
		private void m_bttnClose_Click(object sender, EventArgs e)
		{
			FileTypeExtension fileType = (FileTypeExtension)m_cbFileType.SelectedEnumValue;
			string extension = fileType.ToString().ToLowerInvariant();
			SaveFileDialog dialog = new SaveFileDialog();
			dialog.InitialDirectory = SuiBase.Instance.ReportDataPath;
			dialog.DefaultExt = extension;
			dialog.Filter = fileType + " (*." + extension + ")|*." + extension;
			if(dialog.ShowDialog(this) != DialogResult.OK)
				return;
			m_saveReportFileName = dialog.FileName;
			storeSettings(fileType);

			Cursor.Current = Cursors.WaitCursor;
			FolderManagerTest folderManager = (FolderManagerTest)m_topFolder.InstFolderManager;
			string dataModel = SuiBase.Instance.RequestSuiPersistencyMgr().GenerateReportDataModel(
				folderManager.DataPath + "Configuration", folderManager.TestNumber);
			if(dataModel.Length == 0)
				dataModel = new XmlDataModel().SaveToString();
			XmlDocument currentDoc = new XmlDocument();
			currentDoc.XmlResolver = null;
			currentDoc.LoadXml(dataModel);
			try
			{
				generateReport(currentDoc);
			}
			catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
			{
				displayErrorOpenFileMessage(new OpenSaveException("AccessDenied"), m_saveReportFileName);
				return;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}

			if(m_chkViewReport.Checked)
			{
				try
				{
					Process.Start(m_saveReportFileName);
				}
				catch(Exception ex)
				{
					MessageBox.Show(ex.Message + ": " + m_saveReportFileName, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			DialogResult = DialogResult.OK;
			Close();
		}

		// The fields are kept in their setting elements for the next report.
		private void storeSettings(FileTypeExtension fileType)
		{
			InputDialogTextBox[] textBoxes = new InputDialogTextBox[] {m_tbJobInfo, m_tbContractor, m_tbCustomer,
				m_tbOperator, m_tbComment, m_tbTitle, m_tbHeader, m_tbSelectedLogo};
			foreach(InputDialogTextBox textBox in textBoxes)
			{
				if(textBox.SettingElement != null)
					textBox.SettingElement.Value = textBox.Text;
			}
			if(m_cbFileType.SettingElement != null)
				m_cbFileType.SettingElement.Value = (long)fileType;
			if(m_chkViewReport.SettingElement != null)
				m_chkViewReport.SettingElement.Value = m_chkViewReport.Checked;
		}
		#endregion

		#region Layout helpers
		private static InputDialogTextBox addField(GroupBox groupBox, string label, int row, out Label fieldLabel)
		{
			fieldLabel = new Label();
			fieldLabel.Text = label;
			fieldLabel.SetBounds(10, 20 + row * 25, 100, 20);
			InputDialogTextBox textBox = new InputDialogTextBox();
			textBox.SetBounds(120, 18 + row * 25, 380, 22);
			textBox.EditLabel = label;
			textBox.InputDialogTitle = label;
			groupBox.Controls.Add(fieldLabel);
			groupBox.Controls.Add(textBox);
			return textBox;
		}

		private static XButton addButton(string text, int x)
		{
			XButton button = new XButton();
			button.Text = text;
			button.SetBounds(x, 350, 100, 30);
			return button;
		}
		#endregion
	}
}
