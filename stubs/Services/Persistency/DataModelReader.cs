// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System.Xml;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Reads the containers' data back from a data model (see DataModelAccess for key paths).
	/// </summary>
	public class DataModelReader : DataModelAccess
	{
		/// <summary>
		/// The text of the element at the key path, or null when there is none.
		/// </summary>
		public string GetValue(string keyPath)
		{
			XmlElement element = findElement(keyPath, false);
			return element == null ? null : element.InnerText;
		}

		/// <summary>
		/// Sets an attribute of the DataModel element, e.g. "ID": the test number a loaded
		/// configuration is restored into.
		/// </summary>
		public void SetAttributeValue(string name, string value)
		{
			m_dataModel.DataModelNode.SetAttribute(name, value);
		}

		/// <summary>
		/// An attribute of the DataModel element, or an empty string when it is not set.
		/// </summary>
		public string GetAttributeValue(string name)
		{
			return m_dataModel.DataModelNode.GetAttribute(name);
		}
	}
}
