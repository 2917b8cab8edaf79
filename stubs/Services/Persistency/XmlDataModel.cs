// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System.Xml;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// XML document of a data model: a DOCUMENT root whose first child, DataModel, holds what the
	/// containers write. Other children (e.g. the report's Instruments) follow it.
	/// </summary>
	public class XmlDataModel
	{
		/// <summary>Name of the root element.</summary>
		public const string RootTag = "DOCUMENT";
		/// <summary>Name of the element holding the containers' data.</summary>
		public const string DataModelTag = "DataModel";

		/// <summary>The document.</summary>
		protected XmlDocument m_xmlDocument;

		/// <summary>
		/// Builds an empty data model.
		/// </summary>
		public XmlDataModel()
		{
			m_xmlDocument = new XmlDocument();
			m_xmlDocument.XmlResolver = null;
			m_xmlDocument.LoadXml("<" + RootTag + "><" + DataModelTag + "/></" + RootTag + ">");
		}

		/// <summary>
		/// The XML document of the model.
		/// </summary>
		public XmlDocument XmlDocument
		{
			get{return m_xmlDocument;}
		}

		/// <summary>
		/// The element holding the containers' data: the DataModel child of the root, created if
		/// a loaded document has none.
		/// </summary>
		public XmlElement DataModelNode
		{
			get
			{
				XmlElement node = m_xmlDocument.DocumentElement.SelectSingleNode(DataModelTag) as XmlElement;
				if(node == null)
				{
					node = m_xmlDocument.CreateElement(DataModelTag);
					m_xmlDocument.DocumentElement.AppendChild(node);
				}
				return node;
			}
		}

		/// <summary>
		/// Replaces the model by the given XML (any root: a saved configuration file holds the
		/// DataModel element under its own root).
		/// </summary>
		public void LoadFromString(string xml)
		{
			m_xmlDocument.LoadXml(xml);
		}

		/// <summary>
		/// The model as an XML string.
		/// </summary>
		public string SaveToString()
		{
			return m_xmlDocument.OuterXml;
		}
	}
}
