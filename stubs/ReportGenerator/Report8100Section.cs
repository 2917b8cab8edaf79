// Small working replacement of the absent Ralsanex.Protocol.SonetSdh.ReportGenerator8100 library, written from this program's calls.
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using Ralsanex.Protocol.Design.ReportGenerator;

namespace Ralsanex.Protocol.SonetSdh.ReportGenerator8100
{
	/// <summary>
	/// A section of a report: the data of one page, read from the report document at its XPath
	/// (the page's object below /DOCUMENT/Instruments). Rows are {name, value}: the attributes
	/// and texts of that element and of its children, except children with an "id" attribute
	/// (the next layers, which have their own pages); id and ID attributes are left out. A
	/// section built with a key settings path adds the page settings found at
	/// /DOCUMENT/DataModel/keySettingsPath.
	/// </summary>
	public class Report8100Section : MarshalByRefObject
	{
		#region Members
		/// <summary>Title of the section.</summary>
		protected string m_title = string.Empty;
		/// <summary>XPath of the section's data.</summary>
		protected string m_xpath;
		/// <summary>Rows of cells (string[]).</summary>
		protected ArrayList m_rows = new ArrayList();
		#endregion

		#region Constructors
		/// <summary>
		/// Section of the data at xpath; QueryException when there is none.
		/// </summary>
		public Report8100Section(XmlDocument currentDoc, string xpath)
		{
			m_xpath = xpath;
			XmlNode node = selectNode(currentDoc, xpath);
			if(node == null)
				throw new QueryException("No report data at " + xpath);
			addRows(node, string.Empty);
		}

		/// <summary>
		/// Section of the data at xpath and of the page settings at keySettingsPath (an XPath
		/// below the DataModel element; null for none).
		/// </summary>
		public Report8100Section(XmlDocument currentDoc, string xpath, string keySettingsPath)
			: this(currentDoc, xpath)
		{
			if(keySettingsPath != null)
			{
				XmlNode settings = selectNode(currentDoc, "/DOCUMENT/DataModel/" + keySettingsPath);
				if(settings != null)
					addRows(settings, string.Empty);
			}
		}

		/// <summary>
		/// Section with no data (see Report8100SectionError).
		/// </summary>
		protected Report8100Section()
		{
			m_xpath = string.Empty;
		}
		#endregion

		#region Properties
		/// <summary>Title of the section.</summary>
		public string Title
		{
			get{return m_title;}
			set{m_title = value;}
		}

		/// <summary>XPath of the section's data.</summary>
		public string XPath
		{
			get{return m_xpath;}
		}

		/// <summary>Rows of cells (string[]).</summary>
		public ArrayList Rows
		{
			get{return m_rows;}
		}
		#endregion

		private static XmlNode selectNode(XmlDocument currentDoc, string xpath)
		{
			try
			{
				return currentDoc.SelectSingleNode(xpath);
			}
			catch(XPathException ex)
			{
				throw new QueryException(ex.Message);
			}
		}

		private void addRows(XmlNode node, string prefix)
		{
			foreach(XmlAttribute attribute in node.Attributes)
			{
				// Identifiers address the element; they are not data.
				if(attribute.Name != "id" && attribute.Name != "ID")
					m_rows.Add(new string[] {prefix + attribute.Name, attribute.Value});
			}
			foreach(XmlNode child in node.ChildNodes)
			{
				XmlElement element = child as XmlElement;
				if(element == null || element.HasAttribute("id"))
					continue;
				if(element.HasChildNodes && element.FirstChild is XmlText && element.ChildNodes.Count == 1)
					m_rows.Add(new string[] {prefix + element.Name, element.InnerText});
				else
					addRows(element, prefix + element.Name + "/");
			}
		}
	}

	/// <summary>
	/// Section of a page whose data could not be queried: its title is the page name and its
	/// only row says the data is not available, so the report is still generated.
	/// </summary>
	public class Report8100SectionError : Report8100Section
	{
		/// <summary>
		/// Error section of the named page.
		/// </summary>
		public Report8100SectionError(XmlDocument currentDoc, string pageName)
		{
			m_title = pageName;
			m_rows.Add(new string[] {"Error", "The data of this page could not be read."});
		}
	}
}
