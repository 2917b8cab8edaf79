// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System.IO;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Keeps the power-up file of one module (card, link, unit, slot): the data model of every
	/// folder, restored into the folders when the application starts inside a shell.
	/// </summary>
	public class SuiPowerUpPersistencyMgr : SuiPersistencyMgr
	{
		/// <summary>Full name of the power-up file.</summary>
		protected string m_fileName;

		/// <summary>
		/// Manager of the power-up file PowerUp_card_link_unit_slot.xml in the configuration folder.
		/// </summary>
		public SuiPowerUpPersistencyMgr(ISerializableDataContainer container, string configurationPath,
			int cardId, int linkId, int unitId, int slotId, string xmlApplicationPath)
			: base(container)
		{
			m_xmlApplicationPath = xmlApplicationPath;
			m_fileName = Path.Combine(configurationPath,
				string.Format("PowerUp_{0}_{1}_{2}_{3}.xml", cardId, linkId, unitId, slotId));
			SetPersistencyType(PersistencyCommonDef.PersistencyTypeFlags.testFile,
				PersistencyCommonDef.TestRelationFlags.Tss2 | PersistencyCommonDef.TestRelationFlags.Tss3);
		}

		/// <summary>
		/// Restores the folder from the power-up file when there is one, then writes the file
		/// again from the current state. Only the folder's data model is restored: the
		/// instrument keeps its configuration, a running test included.
		/// </summary>
		public void UpdateDataModel(TopFolder topFolder, bool isTestRunning)
		{
			if(File.Exists(m_fileName))
			{
				m_DataModelReader.LoadFromString(new ValidFileAccess().LoadFile(m_fileName));
				topFolder.Deserialize(m_DataModelReader);
			}
			Save(m_fileName, string.Empty);
		}
	}
}
