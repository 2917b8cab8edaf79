// Small working replacement of the absent Ralsanex.Protocol.SonetSdh.ReportGenerator8100 library, written from this program's calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Xml;
using Ralsanex.Protocol.Design.ReportGenerator;

namespace Ralsanex.Protocol.SonetSdh.ReportGenerator8100
{
	/// <summary>
	/// Base of the report objects: a Component, so a MarshalByRefObject the script recorder can
	/// proxy, and disposable.
	/// </summary>
	public class Report8100Component : Component
	{
	}

	/// <summary>
	/// A report of the 8100: the report data (InputData), the job fields and the sections;
	/// CreateReport writes it to Filename in the given format.
	/// </summary>
	public class Report8100Document : Report8100Component
	{
		#region Members
		private XmlDocument m_inputData;
		private ArrayList m_sections = new ArrayList();
		private string m_title = string.Empty, m_filename = string.Empty, m_comment = string.Empty;
		private string m_contractor = string.Empty, m_customer = string.Empty, m_jobId = string.Empty;
		private string m_operator = string.Empty, m_reportDate = string.Empty, m_logo = string.Empty;
		private string m_header = string.Empty, m_footer = string.Empty, m_tocTitle = string.Empty;
		#endregion

		/// <summary>
		/// Report of the given report data.
		/// </summary>
		public Report8100Document(XmlDocument inputData)
		{
			m_inputData = inputData;
		}

		#region Properties
		/// <summary>The report data the sections are read from.</summary>
		public XmlDocument InputData { get{return m_inputData;} }
		/// <summary>Title of the report.</summary>
		public string Title { get{return m_title;} set{m_title = value;} }
		/// <summary>File the report is written to.</summary>
		public string Filename { get{return m_filename;} set{m_filename = value;} }
		/// <summary>Comment field.</summary>
		public string Comment { get{return m_comment;} set{m_comment = value;} }
		/// <summary>Contractor field.</summary>
		public string Contractor { get{return m_contractor;} set{m_contractor = value;} }
		/// <summary>Customer field.</summary>
		public string Customer { get{return m_customer;} set{m_customer = value;} }
		/// <summary>Job identifier field.</summary>
		public string JobId { get{return m_jobId;} set{m_jobId = value;} }
		/// <summary>Operator field.</summary>
		public string Operator { get{return m_operator;} set{m_operator = value;} }
		/// <summary>Date field.</summary>
		public string ReportDate { get{return m_reportDate;} set{m_reportDate = value;} }
		/// <summary>Logo image file.</summary>
		public string Logo { get{return m_logo;} set{m_logo = value;} }
		/// <summary>Header line.</summary>
		public string Header { get{return m_header;} set{m_header = value;} }
		/// <summary>Footer line.</summary>
		public string Footer { get{return m_footer;} set{m_footer = value;} }
		/// <summary>Title of the table of contents.</summary>
		public string TOCTitle { get{return m_tocTitle;} set{m_tocTitle = value;} }
		#endregion

		/// <summary>
		/// Appends a section.
		/// </summary>
		public void AddReportSection(Report8100Section section)
		{
			m_sections.Add(section);
		}

		/// <summary>
		/// Writes the report to Filename in the given format.
		/// </summary>
		public void CreateReport(ReportFormat format)
		{
			ReportContent content = new ReportContent();
			content.Title = m_title;
			content.Header = m_header;
			content.Footer = m_footer;
			content.TOCTitle = m_tocTitle;
			content.Logo = m_logo;
			content.Fields.Add(new string[] {"Job", m_jobId});
			content.Fields.Add(new string[] {"Contractor", m_contractor});
			content.Fields.Add(new string[] {"Customer", m_customer});
			content.Fields.Add(new string[] {"Operator", m_operator});
			content.Fields.Add(new string[] {"Date", m_reportDate});
			content.Fields.Add(new string[] {"Comment", m_comment});
			foreach(Report8100Section section in m_sections)
				content.Sections.Add(new ReportContentSection(section.Title, section.Rows));
			format.Write(m_filename, content);
		}
	}
}
