// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System.IO;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Keeps the preferences file of one module (IP address, card, link, unit, slot): the data
	/// model of the preferences container.
	/// </summary>
	public class SuiPreferencesMgr : SuiPersistencyMgr
	{
		/// <summary>Full name of the preferences file.</summary>
		protected string m_fileName;

		/// <summary>
		/// Manager of Preferences_ip_card_link_unit_slot.xml in the configuration folder.
		/// </summary>
		public SuiPreferencesMgr(ISerializableDataContainer preferences, string configurationPath, string ipAddress,
			int cardId, int linkId, int unitId, int slotId, string xmlApplicationPath)
			: base(preferences)
		{
			m_xmlApplicationPath = xmlApplicationPath;
			m_fileName = Path.Combine(configurationPath,
				string.Format("Preferences_{0}_{1}_{2}_{3}_{4}.xml", ipAddress, cardId, linkId, unitId, slotId));
		}

		/// <summary>
		/// Restores the preferences from the file; IOException when it cannot be read.
		/// </summary>
		public void Load()
		{
			Load(m_fileName, string.Empty, 0);
		}

		/// <summary>
		/// Writes the preferences into the file.
		/// </summary>
		public void Save()
		{
			Save(m_fileName, string.Empty);
		}
	}
}
