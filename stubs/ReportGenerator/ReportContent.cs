// Small working replacement of the absent Ralsanex.Protocol.Design.ReportGenerator framework, written from this program's calls.
using System;
using System.Collections;

namespace Ralsanex.Protocol.Design.ReportGenerator
{
	/// <summary>
	/// What a ReportFormat writes: the title block, the job fields and the sections.
	/// </summary>
	public class ReportContent
	{
		/// <summary>Title, header line, footer line, table of contents title, logo file.</summary>
		public string Title = string.Empty, Header = string.Empty, Footer = string.Empty, TOCTitle = string.Empty, Logo = string.Empty;
		/// <summary>Job fields: string[2] {label, value}.</summary>
		public ArrayList Fields = new ArrayList();
		/// <summary>The sections, in order.</summary>
		public ArrayList Sections = new ArrayList();
	}

	/// <summary>
	/// One section of a report: a title and rows of cells (string[]).
	/// </summary>
	public class ReportContentSection
	{
		/// <summary>Title of the section.</summary>
		public string Title;
		/// <summary>Rows of cells (string[]).</summary>
		public ArrayList Rows;

		/// <summary>
		/// Section with the given title and rows.
		/// </summary>
		public ReportContentSection(string title, ArrayList rows)
		{
			Title = title;
			Rows = rows;
		}
	}

	/// <summary>
	/// A report section's data could not be queried from the report document.
	/// </summary>
	public class QueryException : ApplicationException
	{
		/// <summary>
		/// Exception with the given message.
		/// </summary>
		public QueryException(string message) : base(message)
		{
		}
	}

	/// <summary>
	/// Report file formats offered by the report dialog.
	/// </summary>
	public enum FileTypeExtension
	{
		/// <summary>HTML page.</summary>
		HTM,
		/// <summary>Comma separated values.</summary>
		CSV,
		/// <summary>PDF document.</summary>
		PDF,
		/// <summary>Plain text.</summary>
		TXT
	}
}
