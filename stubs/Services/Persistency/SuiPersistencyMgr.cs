// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System;
using System.IO;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Saves and loads a container (the application, its preferences) through a data model
	/// written to an XML file. Derived managers add what they save besides the data model.
	/// </summary>
	public class SuiPersistencyMgr
	{
		#region Members
		/// <summary>The container whose state is saved and restored.</summary>
		protected ISerializableDataContainer m_container;
		/// <summary>Data model filled by fillXMLDataModel.</summary>
		protected DataModelWriter m_DataModelWriter = new DataModelWriter();
		/// <summary>Data model read by restoreXMLDataModel.</summary>
		protected DataModelReader m_DataModelReader = new DataModelReader();
		/// <summary>Path of the application's data in the XML files.</summary>
		protected string m_xmlApplicationPath = string.Empty;
		#endregion

		#region Constructor
		/// <summary>
		/// Manager of the given container.
		/// </summary>
		public SuiPersistencyMgr(ISerializableDataContainer instanceISerializableDataContainer)
		{
			m_container = instanceISerializableDataContainer;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Path of the application's data in the XML files.
		/// </summary>
		public string XMLApplicationPath
		{
			get{return m_xmlApplicationPath;}
			set{m_xmlApplicationPath = value;}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Chooses what the next fillXMLDataModel writes: the kinds of data and the test folders.
		/// </summary>
		public void SetPersistencyType(PersistencyCommonDef.PersistencyTypeFlags persistencyType,
			PersistencyCommonDef.TestRelationFlags testRelation)
		{
			m_DataModelWriter.PersistencyTypeFlags = persistencyType;
			m_DataModelWriter.TestRelationFlags = testRelation;
		}

		/// <summary>
		/// The container writes its state into the writer's data model.
		/// </summary>
		protected bool fillXMLDataModel()
		{
			return m_container.Serialize(m_DataModelWriter);
		}

		/// <summary>
		/// The container reads its state back from the reader's data model.
		/// </summary>
		protected ushort restoreXMLDataModel()
		{
			return m_container.Deserialize(m_DataModelReader);
		}

		/// <summary>
		/// Writes the container's data model into the file; false if the file could not be written.
		/// </summary>
		public virtual bool Save(string strFileName, string testDataPath)
		{
			refillDataModel();
			try
			{
				new ValidFileAccess().Save(strFileName, m_DataModelWriter.SaveToString());
			}
			catch(IOException)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Restores the container from the data model of the file, as test nTestNumber;
		/// IOException when the file cannot be read.
		/// </summary>
		public virtual ushort Load(string strFileName, string testDataPath, int nTestNumber)
		{
			m_DataModelReader.LoadFromString(new ValidFileAccess().LoadFile(strFileName));
			m_DataModelReader.SetAttributeValue("ID", nTestNumber.ToString());
			return restoreXMLDataModel();
		}

		/// <summary>
		/// The data model of the container as an XML string, the input of a report.
		/// </summary>
		public virtual string GenerateReportDataModel(string testDataPath, int nTestNumber)
		{
			refillDataModel();
			return m_DataModelWriter.SaveToString();
		}

		/// <summary>The writer's data model, emptied and filled with the container's state.</summary>
		private void refillDataModel()
		{
			m_DataModelWriter.LoadFromString(new XmlDataModel().SaveToString());
			fillXMLDataModel();
		}
		#endregion
	}
}
