// Small working replacement of the absent Ralsanex.Protocol.Design.ReportGenerator framework, written from this program's calls.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Text;

namespace Ralsanex.Protocol.Design.ReportGenerator
{
	/// <summary>
	/// A report file format. A MarshalByRefObject, so the script recorder can proxy it.
	/// </summary>
	public abstract class ReportFormat : MarshalByRefObject
	{
		/// <summary>
		/// Writes the report into the file.
		/// </summary>
		public abstract void Write(string fileName, ReportContent report);

		/// <summary>
		/// The report as plain text lines: title block, fields, table of contents, sections
		/// (cells padded in columns), footer. Used by the text and PDF formats.
		/// </summary>
		protected static ArrayList textLines(ReportContent report)
		{
			ArrayList lines = new ArrayList();
			lines.Add(report.Title);
			lines.Add(new string('=', Math.Max(report.Title.Length, 1)));
			if(report.Header.Length > 0)
				lines.Add(report.Header);
			lines.Add(string.Empty);
			foreach(string[] field in report.Fields)
				lines.Add(field[0].PadRight(12) + field[1]);
			lines.Add(string.Empty);
			lines.Add(report.TOCTitle);
			for(int i = 0; i < report.Sections.Count; i++)
				lines.Add("  " + (i + 1) + ". " + ((ReportContentSection)report.Sections[i]).Title);
			for(int i = 0; i < report.Sections.Count; i++)
			{
				ReportContentSection section = (ReportContentSection)report.Sections[i];
				string title = (i + 1) + ". " + section.Title;
				lines.Add(string.Empty);
				lines.Add(title);
				lines.Add(new string('-', title.Length));
				foreach(string[] row in section.Rows)
				{
					StringBuilder line = new StringBuilder("  ");
					for(int c = 0; c < row.Length; c++)
						line.Append(c < row.Length - 1 ? row[c].PadRight(40) + " " : row[c]);
					lines.Add(line.ToString());
				}
			}
			lines.Add(string.Empty);
			lines.Add(report.Footer);
			return lines;
		}
	}

	/// <summary>
	/// HTML page: title block, logo, fields, linked table of contents, one table per section.
	/// </summary>
	public class ReportFormatHtml : ReportFormat
	{
		/// <summary>
		/// Writes the report as an HTML page.
		/// </summary>
		public override void Write(string fileName, ReportContent report)
		{
			StringBuilder html = new StringBuilder();
			html.Append("<html><head><meta charset=\"utf-8\"><title>" + encode(report.Title) + "</title></head><body>\n");
			if(report.Logo.Length > 0 && File.Exists(report.Logo))
				html.Append("<img src=\"" + encode(new Uri(Path.GetFullPath(report.Logo)).AbsoluteUri) + "\" alt=\"\">\n");
			html.Append("<p>" + encode(report.Header) + "</p>\n<h1>" + encode(report.Title) + "</h1>\n<table>\n");
			foreach(string[] field in report.Fields)
				html.Append("<tr><th align=\"left\">" + encode(field[0]) + "</th><td>" + encode(field[1]) + "</td></tr>\n");
			html.Append("</table>\n<h2>" + encode(report.TOCTitle) + "</h2>\n<ol>\n");
			for(int i = 0; i < report.Sections.Count; i++)
				html.Append("<li><a href=\"#s" + i + "\">" + encode(((ReportContentSection)report.Sections[i]).Title) + "</a></li>\n");
			html.Append("</ol>\n");
			for(int i = 0; i < report.Sections.Count; i++)
			{
				ReportContentSection section = (ReportContentSection)report.Sections[i];
				html.Append("<h2 id=\"s" + i + "\">" + encode(section.Title) + "</h2>\n<table border=\"1\" cellspacing=\"0\">\n");
				foreach(string[] row in section.Rows)
				{
					html.Append("<tr>");
					foreach(string cell in row)
						html.Append("<td>" + encode(cell) + "</td>");
					html.Append("</tr>\n");
				}
				html.Append("</table>\n");
			}
			html.Append("<hr><p>" + encode(report.Footer) + "</p>\n</body></html>\n");
			File.WriteAllText(fileName, html.ToString(), Encoding.UTF8);
		}

		private static string encode(string text)
		{
			return text.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;").Replace("\"", "&quot;");
		}
	}

	/// <summary>
	/// Comma separated values: the fields, then one line per row prefixed by its section title.
	/// </summary>
	public class ReportFormatCsv : ReportFormat
	{
		/// <summary>
		/// Writes the report as CSV.
		/// </summary>
		public override void Write(string fileName, ReportContent report)
		{
			StringBuilder csv = new StringBuilder();
			csv.Append(quote(report.Title) + "\r\n");
			foreach(string[] field in report.Fields)
				csv.Append(quote(field[0]) + "," + quote(field[1]) + "\r\n");
			foreach(ReportContentSection section in report.Sections)
			{
				foreach(string[] row in section.Rows)
				{
					csv.Append(quote(section.Title));
					foreach(string cell in row)
						csv.Append("," + quote(cell));
					csv.Append("\r\n");
				}
			}
			File.WriteAllText(fileName, csv.ToString(), Encoding.UTF8);
		}

		private static string quote(string text)
		{
			return "\"" + text.Replace("\"", "\"\"") + "\"";
		}
	}

	/// <summary>
	/// Plain text.
	/// </summary>
	public class ReportFormatTxt : ReportFormat
	{
		/// <summary>
		/// Writes the report as plain text.
		/// </summary>
		public override void Write(string fileName, ReportContent report)
		{
			File.WriteAllLines(fileName, (string[])textLines(report).ToArray(typeof(string)), Encoding.UTF8);
		}
	}

	/// <summary>
	/// PDF document: the text lines of the report in Courier, 60 lines per page.
	/// </summary>
	public class ReportFormatPdf : ReportFormat
	{
		private const int LinesPerPage = 60;

		/// <summary>
		/// Writes the report as a PDF document.
		/// </summary>
		public override void Write(string fileName, ReportContent report)
		{
			ArrayList lines = textLines(report);
			int pageCount = Math.Max(1, (lines.Count + LinesPerPage - 1) / LinesPerPage);
			// Objects: 1 catalog, 2 pages, 3 font, then a page and its content stream per page.
			ArrayList objects = new ArrayList();
			objects.Add("<< /Type /Catalog /Pages 2 0 R >>");
			StringBuilder kids = new StringBuilder();
			for(int p = 0; p < pageCount; p++)
				kids.Append((4 + 2 * p) + " 0 R ");
			objects.Add("<< /Type /Pages /Kids [" + kids + "] /Count " + pageCount + " >>");
			objects.Add("<< /Type /Font /Subtype /Type1 /BaseFont /Courier >>");
			for(int p = 0; p < pageCount; p++)
			{
				StringBuilder text = new StringBuilder("BT /F1 9 Tf 11 TL 40 800 Td\n");
				for(int i = p * LinesPerPage; i < Math.Min(lines.Count, (p + 1) * LinesPerPage); i++)
					text.Append("(" + escape((string)lines[i]) + ") Tj T*\n");
				text.Append("ET");
				objects.Add("<< /Type /Page /Parent 2 0 R /MediaBox [0 0 595 842] /Resources << /Font << /F1 3 0 R >> >> /Contents " + (5 + 2 * p) + " 0 R >>");
				objects.Add("<< /Length " + text.Length + " >>\nstream\n" + text + "\nendstream");
			}

			StringBuilder pdf = new StringBuilder("%PDF-1.4\n");
			int[] offsets = new int[objects.Count];
			for(int i = 0; i < objects.Count; i++)
			{
				offsets[i] = pdf.Length;
				pdf.Append((i + 1) + " 0 obj\n" + objects[i] + "\nendobj\n");
			}
			int xref = pdf.Length;
			pdf.Append("xref\n0 " + (objects.Count + 1) + "\n0000000000 65535 f \n");
			foreach(int offset in offsets)
				pdf.Append(offset.ToString("D10", CultureInfo.InvariantCulture) + " 00000 n \n");
			pdf.Append("trailer\n<< /Size " + (objects.Count + 1) + " /Root 1 0 R >>\nstartxref\n" + xref + "\n%%EOF\n");
			File.WriteAllText(fileName, pdf.ToString(), Encoding.ASCII);
		}

		// Text for a PDF string: ASCII only, with \ ( ) escaped.
		private static string escape(string text)
		{
			StringBuilder result = new StringBuilder();
			foreach(char c in text)
			{
				if(c == '\\' || c == '(' || c == ')')
					result.Append('\\');
				result.Append(c < 32 || c > 126 ? '?' : c);
			}
			return result.ToString();
		}
	}
}
