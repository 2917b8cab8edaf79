// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System.Xml;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Common part of DataModelWriter and DataModelReader: an XmlDataModel addressed by key
	/// paths. A key path is dotted, each step an element name with an optional [id] giving its
	/// ID attribute, e.g. "Test[0].Page[10010].SectionOhTx_Binary" is the element
	/// DataModel/Test[@ID='0']/Page[@ID='10010']/SectionOhTx_Binary (the form
	/// ReportSectionFactory8100 turns into an XPath). Ids hold no '.' or ']'.
	/// </summary>
	public abstract class DataModelAccess
	{
		/// <summary>Name of the attribute a [id] step gives.</summary>
		public const string IdAttribute = "ID";

		/// <summary>The data model being read or written.</summary>
		protected XmlDataModel m_dataModel = new XmlDataModel();

		/// <summary>
		/// The data model.
		/// </summary>
		public object DataModel
		{
			get{return m_dataModel;}
		}

		/// <summary>
		/// Replaces the data model by the given XML.
		/// </summary>
		public void LoadFromString(string xml)
		{
			m_dataModel.LoadFromString(xml);
		}

		/// <summary>
		/// The data model as an XML string.
		/// </summary>
		public string SaveToString()
		{
			return m_dataModel.SaveToString();
		}

		/// <summary>
		/// The element at a key path below the DataModel element; missing steps are created
		/// when create is true, otherwise null is returned.
		/// </summary>
		protected XmlElement findElement(string keyPath, bool create)
		{
			XmlElement current = m_dataModel.DataModelNode;
			int start = 0;
			while(current != null && start < keyPath.Length)
			{
				int bracket = keyPath.IndexOf('[', start);
				int dot = keyPath.IndexOf('.', start);
				if(dot < 0)
					dot = keyPath.Length;
				string name;
				string id = null;
				if(bracket >= 0 && bracket < dot)
				{
					int close = keyPath.IndexOf(']', bracket);
					name = keyPath.Substring(start, bracket - start);
					id = keyPath.Substring(bracket + 1, close - bracket - 1);
					dot = close + 1;
				}
				else
				{
					name = keyPath.Substring(start, dot - start);
				}
				start = dot + 1;

				XmlElement child = null;
				foreach(XmlNode node in current.ChildNodes)
				{
					XmlElement element = node as XmlElement;
					if(element != null && element.Name == name &&
						(id == null || element.GetAttribute(IdAttribute) == id))
					{
						child = element;
						break;
					}
				}
				if(child == null && create)
				{
					child = m_dataModel.XmlDocument.CreateElement(name);
					if(id != null)
						child.SetAttribute(IdAttribute, id);
					current.AppendChild(child);
				}
				current = child;
			}
			return current;
		}
	}
}
