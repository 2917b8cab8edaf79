// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Keeps the power-up file of one module (card, link, unit, slot): what the instrument holds
	/// (the test tree, the values of the test's objects, the test's state and whether it runs) and
	/// the data model of every folder. Written when the window closes, restored into the
	/// instrument and the folders when the application starts inside a shell.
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
			if(File.Exists(m_fileName))
				restoreInstrument();
		}

		/// <summary>
		/// Restores the folder from the power-up file when there is one (its data model, and the
		/// pages of the test tree the instrument got back), then writes the file again from the
		/// current state.
		/// </summary>
		public void UpdateDataModel(TopFolder topFolder, bool isTestRunning)
		{
			if(File.Exists(m_fileName))
			{
				m_DataModelReader.LoadFromString(new ValidFileAccess().LoadFile(m_fileName));
				topFolder.Deserialize(m_DataModelReader);
				if(topFolder.InstFolderManager is FolderManagerTest)
				{
					topFolder.InstFolderManager.UpdatePageDisplayAvailable();
					topFolder.UpdateNewActivePages();
				}
			}
			SaveState();
		}

		#region Instrument state
		/// <summary>Attributes of the power-up file's root: the test's state, the start of its run while it runs.</summary>
		private const string TEST_STATE = "PowerUpTestState", RUN_START = "PowerUpRunStart";

		/// <summary>
		/// Writes the power-up file as the application saves a configuration (the instrument's
		/// test tree and values, the folders' data model), with the test's state and the start of
		/// its run while it runs. False when there is no instrument or the file could not be written.
		/// </summary>
		public bool SaveState()
		{
			Instrument instrument = findInstrument();
			if(instrument == null || !SuiBase.Instance.RequestSuiPersistencyMgr().Save(m_fileName, ObjectPaths.Test1WithSlash))
				return false;
			InstrumentInterface statistic = InstrumentInterface.Request(instrument, ObjectPaths.Test1WithSlash + "Statistic", false);
			try
			{
				TestStatistic testStatistic = (TestStatistic)statistic.InterfaceInstance;
				XmlDocument document = new XmlDocument();
				document.XmlResolver = null;
				document.LoadXml(new ValidFileAccess().LoadFile(m_fileName));
				document.DocumentElement.SetAttribute(TEST_STATE, Convert.ToInt32(testStatistic.TestState).ToString());
				if(testStatistic.IsRunning)
					document.DocumentElement.SetAttribute(RUN_START, testStatistic.StartTime.Ticks.ToString());
				new ValidFileAccess().Save(m_fileName, document.OuterXml);
			}
			catch(IOException)
			{
				return false;
			}
			finally
			{
				InstrumentInterface.Release(statistic);
			}
			return true;
		}

		/// <summary>
		/// Gives the instrument back what the power-up file holds: the test tree and values (as
		/// a configuration is loaded), the test mounted again, and a run still going on from its
		/// start; the folders see the changes before the application asks whether the test runs.
		/// </summary>
		private void restoreInstrument()
		{
			Instrument instrument = findInstrument();
			if(instrument == null)
				return;
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.LoadXml(new ValidFileAccess().LoadFile(m_fileName));
			if(document.DocumentElement.GetAttribute(TEST_STATE).Length == 0)
				return;
			SuiBase.Instance.RequestSuiPersistencyMgr().Load(m_fileName, ObjectPaths.Test1WithSlash, 0);
			ETestState state = (ETestState)int.Parse(document.DocumentElement.GetAttribute(TEST_STATE));
			InstrumentInterface configuration = InstrumentInterface.Request(instrument, ObjectPaths.Test1WithSlash + "Configuration", false);
			InstrumentInterface statistic = InstrumentInterface.Request(instrument, ObjectPaths.Test1WithSlash + "Statistic", false);
			try
			{
				if(state == ETestState.TestStateNotMounted)
					((ITestConfiguration)configuration.InterfaceInstance).Clear();
				else if(state != ETestState.TestStateReady)
					((ITestConfiguration)configuration.InterfaceInstance).Mount();
				if(document.DocumentElement.HasAttribute(RUN_START))
					((TestStatistic)statistic.InterfaceInstance).Resume(new DateTime(long.Parse(document.DocumentElement.GetAttribute(RUN_START)), DateTimeKind.Utc));
			}
			finally
			{
				InstrumentInterface.Release(statistic);
				InstrumentInterface.Release(configuration);
			}
			Application.DoEvents();
		}

		/// <summary>The instrument the application's requested interfaces belong to (null before any).</summary>
		private static Instrument findInstrument()
		{
			IDictionaryEnumerator interfaces = NotificationManager.Instance.HashtableEnumerator;
			return interfaces.MoveNext() ? ((InstrumentInterface)interfaces.Value).Instrument : null;
		}
		#endregion
	}
}
