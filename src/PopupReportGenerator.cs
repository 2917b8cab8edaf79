/*
 * Runs the test report dialog for this analyzer. On load it binds ten controls to saved settings
 * named "ReportGenerator_*" and copies their values into the controls, and the default button
 * resets those settings and copies them again. generateReport builds a report document from the
 * current XML, adds the sections available for the current test, copies in the user's fields,
 * picks an output format from the file type combo and creates the report. Each document, section
 * and format object is wrapped in a RecorderProxy and used through its transparent proxy, so
 * ScriptRecorder can record the instantiations and calls as a script.
 */
using System;
using System.IO;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Xml;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Services.Script.Recorder;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Represent the popup report generator
    /// </summary>
    public class PopupReportGenerator : PopupReportGeneratorBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private Container components = null;

        #region constructor/destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="topFolder"></param>
        public PopupReportGenerator(TopFolder topFolder)
            : base(topFolder)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Get available file type in string coding type 
        /// </summary>
        /// <returns></returns>
        protected override ArrayList getAvailableFileType()
        {
            // Lists four types in a fixed order: HTM, CSV, PDF, TXT.
            ArrayList availableFileType = new ArrayList();
            availableFileType.Add(FileTypeExtension.HTM);
            availableFileType.Add(FileTypeExtension.CSV);
            availableFileType.Add(FileTypeExtension.PDF);
            availableFileType.Add(FileTypeExtension.TXT);
            return availableFileType;
        }

        /// <summary>
        /// Generate report
        /// </summary>
        protected override void generateReport(XmlDocument currentDoc)
        {
            // Scan the reportGeneratorTable and generate only report available on the current test.
            ArrayList availableSection = new ArrayList();
            // The section list depends on the current XML and on the test number of the top
            // folder's FolderManagerTest.
            availableSection = Design.Sui.SuiBase.Instance.GenerateAvailableSection(currentDoc, ((Design.Sui.FolderManagerTest)m_topFolder.InstFolderManager).TestNumber);

            // Create a new report doc.
            RecorderProxy reportDocumentProxy = new RecorderProxy(new Report8100Document(currentDoc));
            // From here on, calls go through the transparent proxy and not the wrapped object, so
            // property sets and AddReportSection are seen by the recorder.
            Report8100Document newReportDoc = (Report8100Document)reportDocumentProxy.GetTransparentProxy();
            // The document is recorded under "reportDocument" before the loop, because each
            // section's recorded instantiation refers to "reportDocument.InputData".
            ScriptRecorder.GenerateObjectInstantiation(reportDocumentProxy, "reportDocument");

            foreach (Report8100Section sect in availableSection)
            {
                RecorderProxy reportSectionProxy = new RecorderProxy(sect);
                // Each section is recorded with its own XPath as the extra parameter.
                ScriptRecorder.GenerateObjectInstantiation(reportSectionProxy, string.Empty, new ObjectInstantiationParameter("reportDocument.InputData"), sect.XPath);
                newReportDoc.AddReportSection((Report8100Section)reportSectionProxy.GetTransparentProxy());
            }

            newReportDoc.Title = m_tbTitle.Text;
            newReportDoc.Filename = m_saveReportFileName;
            newReportDoc.Comment = m_tbComment.Text;
            newReportDoc.Contractor = m_tbContractor.Text;
            newReportDoc.Customer = m_tbCustomer.Text;
            newReportDoc.JobId = m_tbJobInfo.Text;
            newReportDoc.Operator = m_tbOperator.Text;
            // The report date is the local time at generation, formatted by the current culture.
            newReportDoc.ReportDate = DateTime.Now.ToString();
            newReportDoc.Logo = m_tbSelectedLogo.Text;
            newReportDoc.Header = m_tbHeader.Text;
            // The footer keeps only the part after the last backslash: "dir\\run1.htm" gives
            // "run1.htm". With no backslash, LastIndexOf returns -1, the start index becomes 0 and
            // the whole name is kept.
            newReportDoc.Footer = m_saveReportFileName.Substring(m_saveReportFileName.LastIndexOf(@"\") + 1);
            newReportDoc.TOCTitle = TranslatorManager.GetTranslatorManager().PresentationTranslator.GetString("Protocol.Report.TableOfContent");

            ReportFormat reportFormat = null;
            RecorderProxy reportFormatProxy;

            // The indexes follow the order of getAvailableFileType: 0 HTM, 1 CSV, 2 PDF, 3 TXT.
            switch (m_cbFileType.SelectedIndex)
            {
                case 0:
                    reportFormatProxy = new RecorderProxy(new ReportFormatHtml());
                    break;
                case 2:
                    reportFormatProxy = new RecorderProxy(new ReportFormatPdf());
                    break;
                case 1:
                    reportFormatProxy = new RecorderProxy(new ReportFormatCsv());
                    break;
                case 3:
                    reportFormatProxy = new RecorderProxy(new ReportFormatTxt());
                    break;
                default:
                    reportFormatProxy = null;
                    break;
            }
            reportFormat = (ReportFormat)reportFormatProxy.GetTransparentProxy();
            // The format is recorded under "reportFormat" before CreateReport uses it, and the
            // document is disposed through its Report8100Component type once the report is
            // written.
            ScriptRecorder.GenerateObjectInstantiation(reportFormatProxy, "reportFormat");

            newReportDoc.CreateReport(reportFormat);
            ((Report8100Component)newReportDoc).Dispose();
            newReportDoc = null;
            reportFormat = null;
            currentDoc = null;
        }

        /// <summary>
        /// Display message error while openning file
        /// </summary>
        protected override void displayErrorOpenFileMessage(OpenSaveException ose, string filename)
        {
            Application8100 applicationInstance = (Application8100)Design.Sui.SuiBase.Instance;
            Kernos.Globalization.Translator appTranslator = applicationInstance.ApplicationTranslator;
            Kernos.Globalization.Translator protoTranslator = Design.Sui.SuiBase.Instance.ProtocolTranslator;

            string appName = appTranslator.GetString("Application8100.Name");
            // The message text is looked up under "Protocol.OpenFile." followed by the exception
            // message, then formatted with the application name as {0} and the file name as {1}.
            string strMessage = string.Format(protoTranslator.GetString("Protocol.OpenFile." + ose.Message), appName, filename);
            MessageBox.Show(strMessage, appName , MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Init fields in report.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void m_bttnDefault_Click(object sender, EventArgs e)
        {
            // All ten report settings are reset with the same first argument, and then
            // LoadSettingElementString copies the new values into the controls.
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_JobId");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_Contractor");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_Customer");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_OperatorName");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_Comment");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_ReportTitle");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_ReportHeader");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_SelectedLogo");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_ReportFormat");
            m_topFolder.SetDefaultKeySetting(9, "ReportGenerator_ViewReport");
            LoadSettingElementString();
        }

        /// <summary>
        /// Update interface
        /// </summary>
        private void LoadSettingElementString()
        {
            // Reads each control's SettingElement, so PopupReportGenerator_Load must have bound
            // them before this runs.
            m_tbJobInfo.Text = (string)this.m_tbJobInfo.SettingElement.Value;
            m_tbContractor.Text = (string)this.m_tbContractor.SettingElement.Value;
            m_tbCustomer.Text = (string)this.m_tbCustomer.SettingElement.Value;
            m_tbOperator.Text = (string)this.m_tbOperator.SettingElement.Value;
            m_tbComment.Text = (string)this.m_tbComment.SettingElement.Value;
            m_tbTitle.Text = (string)this.m_tbTitle.SettingElement.Value;
            m_tbHeader.Text = (string)this.m_tbHeader.SettingElement.Value;

            string imgName = (string)m_tbSelectedLogo.SettingElement.Value;
            string defaultLogo = (string)KeySettingFactoryBase.Instance().GetDefaultKeySetting("ReportGenerator_SelectedLogo").Value;
            // A logo name equal to the default setting is turned into a full path under
            // ReportDataPath and IMAGES_FOLDER. Any other stored value is shown as it is.
            if (imgName == defaultLogo)
            {
                string imgPath = Design.Sui.SuiBase.Instance.ReportDataPath;
                imgPath = Path.Combine(imgPath, IMAGES_FOLDER);
                imgName = Path.Combine(imgPath, imgName);
            }
            m_tbSelectedLogo.Text = imgName;

            // The format setting is kept as a number and converted to FileTypeExtension to select
            // the matching combo entry.
            m_cbFileType.SelectedEnumValue = (FileTypeExtension)Convert.ToInt64(this.m_cbFileType.SettingElement.Value);
            // The stored value is cast straight to bool.
            m_chkViewReport.Checked = (bool)this.m_chkViewReport.SettingElement.Value;
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.m_GbJobInfo.SuspendLayout();
            this.m_GenerationSetting.SuspendLayout();
            this.m_gbCustomizableFields.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_bttnCancel
            // 
            this.m_bttnCancel.Name = "m_bttnCancel";
            // 
            // m_bttnClose
            // 
            this.m_bttnClose.Name = "m_bttnClose";
            // 
            // m_bttnDefault
            // 
            this.m_bttnDefault.Name = "m_bttnDefault";
            // 
            // m_cbFileType
            // 
            this.m_cbFileType.Name = "m_cbFileType";
            // 
            // m_GbJobInfo
            // 
            this.m_GbJobInfo.Name = "m_GbJobInfo";
            // 
            // m_GenerationSetting
            // 
            this.m_GenerationSetting.Name = "m_GenerationSetting";
            // 
            // m_OperatorName
            // 
            this.m_OperatorName.Name = "m_OperatorName";
            // 
            // m_tbJobInfo
            // 
            this.m_tbJobInfo.Name = "m_tbJobInfo";
            this.m_tbJobInfo.Text = "2";
            // 
            // m_tbContractor
            // 
            this.m_tbContractor.Name = "m_tbContractor";
            // 
            // m_tbComment
            // 
            this.m_tbComment.Name = "m_tbComment";
            // 
            // m_tbCustomer
            // 
            this.m_tbCustomer.Name = "m_tbCustomer";
            // 
            // m_tbOperator
            // 
            this.m_tbOperator.Name = "m_tbOperator";
            // 
            // m_tbTitle
            // 
            this.m_tbTitle.Name = "m_tbTitle";
            this.m_tbTitle.Text = "Sonet/SDH Analyzer Report";
            // 
            // m_chkViewReport
            // 
            this.m_chkViewReport.Name = "m_chkViewReport";
            // 
            // m_gbCustomizableFields
            // 
            this.m_gbCustomizableFields.Name = "m_gbCustomizableFields";
            // 
            // m_tbHeader
            // 
            this.m_tbHeader.Name = "m_tbHeader";
            // 
            // m_tbSelectedLogo
            // 
            this.m_tbSelectedLogo.Name = "m_tbSelectedLogo";
            // 
            // PopupReportGenerator
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(530, 387);
            this.Name = "PopupReportGenerator";
            this.Text = "Test Report";
            this.Load += new System.EventHandler(this.PopupReportGenerator_Load);
            this.m_GbJobInfo.ResumeLayout(false);
            this.m_GenerationSetting.ResumeLayout(false);
            this.m_gbCustomizableFields.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private void PopupReportGenerator_Load(object sender, System.EventArgs e)
        {
            // Binds each control to its saved setting by key. These same keys are the ones the
            // default button resets.
            m_tbJobInfo.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_JobId");
            m_tbContractor.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_Contractor");
            m_tbCustomer.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_Customer");
            m_tbOperator.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_OperatorName");
            m_tbComment.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_Comment");
            m_tbTitle.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_ReportTitle");
            m_tbHeader.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_ReportHeader");
            m_tbSelectedLogo.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_SelectedLogo");
            m_cbFileType.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_ReportFormat");
            m_chkViewReport.SettingElement = (Design.Sui.SettingElement)m_topFolder.GetSettingsElement("ReportGenerator_ViewReport");

            // Runs last, because it reads through the elements bound just above.
            LoadSettingElementString();
        }
    }
}
