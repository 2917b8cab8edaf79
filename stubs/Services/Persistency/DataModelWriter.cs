// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System.Xml;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Writes the containers' data into a data model (see DataModelAccess for key paths).
	/// </summary>
	public class DataModelWriter : DataModelAccess
	{
		private PersistencyCommonDef.PersistencyTypeFlags m_persistencyTypeFlags =
			PersistencyCommonDef.PersistencyTypeFlags.testFile | PersistencyCommonDef.PersistencyTypeFlags.testConfigurationFile;
		private PersistencyCommonDef.TestRelationFlags m_testRelationFlags = PersistencyCommonDef.TestRelationFlags.Tss2;

		/// <summary>
		/// Kinds of data this operation writes.
		/// </summary>
		public PersistencyCommonDef.PersistencyTypeFlags PersistencyTypeFlags
		{
			get{return m_persistencyTypeFlags;}
			set{m_persistencyTypeFlags = value;}
		}

		/// <summary>
		/// Test folders this operation writes: bit i selects test folder i.
		/// </summary>
		public PersistencyCommonDef.TestRelationFlags TestRelationFlags
		{
			get{return m_testRelationFlags;}
			set{m_testRelationFlags = value;}
		}

		/// <summary>
		/// Writes a value as the text of the element at the key path, creating it.
		/// </summary>
		public void SetValue(string keyPath, string value)
		{
			findElement(keyPath, true).InnerText = value;
		}

		/// <summary>
		/// Adds, under the root of the document, an element named nodeName holding the root
		/// element of the given XML: with nodeName "Instruments" and XML rooted at Instrument8100,
		/// the data is found at /DOCUMENT/Instruments/Instrument8100.
		/// </summary>
		public void AddXmlChildsNodeFromRoot(string nodeName, string xml)
		{
			XmlDocument source = new XmlDocument();
			source.XmlResolver = null;
			source.LoadXml(xml);
			XmlDocument document = m_dataModel.XmlDocument;
			XmlNode node = document.DocumentElement.SelectSingleNode(nodeName);
			if(node == null)
				node = document.DocumentElement.AppendChild(document.CreateElement(nodeName));
			node.AppendChild(document.ImportNode(source.DocumentElement, true));
		}
	}
}
