using System;
using System.Collections;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Definitions
{
	#region TreeNodeName
	/// <summary>
	/// Names of instrument tree nodes that the code joins into object paths, for example
	/// ModulePath + "FaultMonitoring/Statistic".
	/// </summary>
	public class TreeNodeName
	{
		public const string FaultMonitoring = "FaultMonitoring";
		public const string Statistic = "Statistic";
	}
	#endregion

	#region KeySettingData
	/// <summary>
	/// Default of one page setting key, as text: KeyType is one of BOOL, DOUBLE, INT64, LONG or
	/// STRING; KeyPersistencyFlag is "1" when the setting is saved with the preferences, "0" when
	/// it is only kept while the application runs; KeyValue is the value (numbers and BOOL as a
	/// number, for example "0" or "1").
	/// </summary>
	public class KeySettingData
	{
		public string KeyType;
		public string KeyPersistencyFlag;
		public string KeyValue;

		public KeySettingData(string keyType, string keyPersistencyFlag, string keyValue)
		{
			KeyType = keyType;
			KeyPersistencyFlag = keyPersistencyFlag;
			KeyValue = keyValue;
		}
	}
	#endregion

	#region KeySetting
	/// <summary>
	/// Table of the default value of every page setting key the pages ask for
	/// (KeySettingFactory maps each page id to its keys).
	/// </summary>
	public class KeySetting
	{
		private const string BOOL = "BOOL";
		private const string INT64 = "INT64";
		private const string LONG = "LONG";
		private const string STRING = "STRING";
		private const string SAVED = "1";
		private const string NOT_SAVED = "0";

		private static Hashtable s_defaultSettings = createDefaultSettings();

		/// <summary>
		/// Returns the default of keySetting. An unknown key gives a KeySettingData with no type,
		/// so the factory creates no setting for it.
		/// </summary>
		public static KeySettingData GetDefaultSetting(string keySetting)
		{
			KeySettingData data = (KeySettingData)s_defaultSettings[keySetting];
			if (data == null)
			{
				return new KeySettingData(null, NOT_SAVED, null);
			}
			// A copy, so a caller cannot change the table.
			return new KeySettingData(data.KeyType, data.KeyPersistencyFlag, data.KeyValue);
		}

		private static Hashtable createDefaultSettings()
		{
			Hashtable table = new Hashtable();
			// Pattern and overhead pages: hexadecimal display, first timeslot.
			table["PatternTx_UserPatternBinary"] = new KeySettingData(BOOL, SAVED, "0");
			table["PatternRx_UserPatternBinary"] = new KeySettingData(BOOL, SAVED, "0");
			table["SectionOhTx_Timeslot"] = new KeySettingData(INT64, SAVED, "1");
			table["SectionOhTx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["SectionOhRx_Timeslot"] = new KeySettingData(INT64, SAVED, "1");
			table["SectionOhRx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["LineOhTx_Timeslot"] = new KeySettingData(INT64, SAVED, "1");
			table["LineOhTx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["LineOhRx_Timeslot"] = new KeySettingData(INT64, SAVED, "1");
			table["LineOhRx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["HopOhTx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["HopOhRx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["LopOhTx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["LopOhRx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["Tu3OhTx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			table["Tu3OhRx_Binary"] = new KeySettingData(BOOL, SAVED, "0");
			// Frequency offsets in ppm (FrequencyUnit.Ppm).
			table["ClockSync_FrequencyOffsetRxUnit"] = new KeySettingData(LONG, SAVED, ((int)FrequencyUnit.Ppm).ToString());
			table["OpticalPortRx_FrequencyOffsetRxUnit"] = new KeySettingData(LONG, SAVED, ((int)FrequencyUnit.Ppm).ToString());
			table["ElectricalPortRx_FrequencyOffsetRxUnit"] = new KeySettingData(LONG, SAVED, ((int)FrequencyUnit.Ppm).ToString());
			// First standard of the EPMS list, milliseconds for the differential delay.
			table["Epms_Standard"] = new KeySettingData(LONG, SAVED, "0");
			table["VCATDiffDelay_MeasurementUnit"] = new KeySettingData(LONG, SAVED, ((int)DifferentialDelayMeasurementUnit.Milliseconds).ToString());
			// Service disruption units are SuiConversion.TimeUnit values: 1 millisecond, 2 second.
			table["SDT_TestPeriodUnit"] = new KeySettingData(LONG, SAVED, "2");
			table["SDT_NoDefectTimeUnit"] = new KeySettingData(LONG, SAVED, "1");
			table["SDT_ServiceDisruptionUnit"] = new KeySettingData(LONG, SAVED, "1");
			// Report generator: empty texts, the default logo file name, HTM (0), view the report.
			table["ReportGenerator_JobId"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_Contractor"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_Customer"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_OperatorName"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_Comment"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_ReportTitle"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_ReportHeader"] = new KeySettingData(STRING, SAVED, string.Empty);
			table["ReportGenerator_SelectedLogo"] = new KeySettingData(STRING, SAVED, "Logo.bmp");
			table["ReportGenerator_ReportFormat"] = new KeySettingData(LONG, SAVED, "0");
			table["ReportGenerator_ViewReport"] = new KeySettingData(BOOL, SAVED, "1");
			// Module information is read from the running installation each time, never saved.
			table["InstalledSoftwarePackage_InstallVersion"] = new KeySettingData(STRING, NOT_SAVED, string.Empty);
			table["InstalledSoftwarePackage_SuiVersion"] = new KeySettingData(STRING, NOT_SAVED, string.Empty);
			table["ModuleDescription_IPAddress"] = new KeySettingData(STRING, NOT_SAVED, string.Empty);
			table["ModuleDescription_SlotId"] = new KeySettingData(STRING, NOT_SAVED, string.Empty);
			return table;
		}
	}
	#endregion
}
