/*
 * Supplies default key-setting elements through one shared factory object. The private constructor
 * runs once, through Instance or CreateInstance, and fills the inherited s_pageSettingData table
 * with pairs of numeric keys and setting names. GetDefaultKeySetting reads a setting's stored
 * default through KeySetting and picks a KeySettingType from that default's type text. It then
 * passes the built element to the inherited createKeySetting. createPageSettingsList calls
 * GetDefaultKeySetting for each name in a list and gathers the non-null results into one
 * PageSettings.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class KeySettingFactory : KeySettingFactoryBase
	{
		private KeySettingFactory()
		{
			// Each key is passed as the decimal string of the number, for example 10006 becomes
			// "10006". Several names share one key: 10010 is paired with both SectionOhTx names,
			// and 9 is paired with all ten ReportGenerator names.
			s_pageSettingData.Insert(10006.ToString(), "PatternTx_UserPatternBinary");
			s_pageSettingData.Insert(10007.ToString(), "PatternRx_UserPatternBinary");
			s_pageSettingData.Insert(10010.ToString(), "SectionOhTx_Timeslot");
			s_pageSettingData.Insert(10010.ToString(), "SectionOhTx_Binary");
			s_pageSettingData.Insert(10011.ToString(), "SectionOhRx_Timeslot");
			s_pageSettingData.Insert(10011.ToString(), "SectionOhRx_Binary");
			s_pageSettingData.Insert(10014.ToString(), "LineOhTx_Timeslot");
			s_pageSettingData.Insert(10014.ToString(), "LineOhTx_Binary");
			s_pageSettingData.Insert(10015.ToString(), "LineOhRx_Timeslot");
			s_pageSettingData.Insert(10015.ToString(), "LineOhRx_Binary");
			s_pageSettingData.Insert(10018.ToString(), "HopOhTx_Binary");
			s_pageSettingData.Insert(10019.ToString(), "HopOhRx_Binary");
			s_pageSettingData.Insert(10022.ToString(), "LopOhTx_Binary");
			s_pageSettingData.Insert(10023.ToString(), "LopOhRx_Binary");
			s_pageSettingData.Insert(9999.ToString(), "ClockSync_FrequencyOffsetRxUnit");
			s_pageSettingData.Insert(10003.ToString(), "OpticalPortRx_FrequencyOffsetRxUnit");
			s_pageSettingData.Insert(10005.ToString(), "ElectricalPortRx_FrequencyOffsetRxUnit");
			s_pageSettingData.Insert(10000.ToString(), "Epms_Standard");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_JobId");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_Contractor");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_Customer");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_OperatorName");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_Comment");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_ReportTitle");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_ReportHeader");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_SelectedLogo");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_ReportFormat");
			s_pageSettingData.Insert(9.ToString(), "ReportGenerator_ViewReport");
			s_pageSettingData.Insert(10055.ToString(), "Tu3OhTx_Binary");
			s_pageSettingData.Insert(10056.ToString(), "Tu3OhRx_Binary");
			s_pageSettingData.Insert(10040.ToString(), "VCATDiffDelay_MeasurementUnit");
			s_pageSettingData.Insert(10001.ToString(), "SDT_TestPeriodUnit");
			s_pageSettingData.Insert(10001.ToString(), "SDT_NoDefectTimeUnit");
			s_pageSettingData.Insert(10001.ToString(), "SDT_ServiceDisruptionUnit");
			s_pageSettingData.Insert(13.ToString(), "InstalledSoftwarePackage_InstallVersion");
			s_pageSettingData.Insert(13.ToString(), "InstalledSoftwarePackage_SuiVersion");
			s_pageSettingData.Insert(13.ToString(), "ModuleDescription_IPAddress");
			s_pageSettingData.Insert(13.ToString(), "ModuleDescription_SlotId");

		}

		/// <summary>
		/// KeySettingFactory.Instance() method to Instantiate
		/// class KeySettingFactory 
		/// 
		/// </summary>
		/// <returns>Returns KeySettingFactoryBase</returns>
		public static KeySettingFactoryBase Instance()
		{	
			// The first call builds the factory, which fills s_pageSettingData. Every later call
			// returns that same stored object without running the constructor again.
			if( s_Instance == null ) 
			{
				s_Instance = new KeySettingFactory();
			}
			return s_Instance;
		}
		/// <summary>
		/// KeySettingFactory.Instance() method to Instantiate
		/// class KeySettingFactory 
		/// 
		/// </summary>
		public static void CreateInstance() 
		{
			Instance();
		}
		
		/// <summary>
		/// CreateKeySetting()  
		/// </summary>
		public void CreateKeySetting()
		{
		}
		protected override PageSettings createPageSettingsList(ArrayList keySettingElementList)
		{
			// Each list entry is taken as a setting name. A name whose default can't be built
			// gives null and is left out, so the result can hold fewer elements than the list has.
			PageSettings newPageSetting = new PageSettings();
			try
			{
				foreach(string element in keySettingElementList)
				{
					SettingElement pageSettingElement = GetDefaultKeySetting(element);
					if(pageSettingElement!=null)
					{
						newPageSetting.SetSettingElement(element, pageSettingElement);
					}
				}
			}
			catch(FormatException)
			{
				// After this message the method still returns newPageSetting, holding whatever
				// elements were set before the exception.
				MessageBox.Show("Can't create the page setting List" + Environment.NewLine + "Invalid Format in createPageSettingsList", "Key Setting Factory", MessageBoxButtons.OK, MessageBoxIcon.Error);		
			}
			return newPageSetting;
		}

		/// <summary>
		/// Method to Get Default Key Setting
		/// </summary>
		/// <param name="keySetting">id of keysetting</param>
		/// <returns>Returns Default Key Setting</returns>
		public override SettingElement GetDefaultKeySetting(string keySetting)
		{
			KeySettingElement element = null;
			SettingElement newElement = null;		
			
			try
			{
				KeySettingData newEle = KeySetting.GetDefaultSetting(keySetting);
		
				switch(newEle.KeyType)
				{
					case "BOOL":				
						element = new KeySettingElement(keySetting, KeySettingType.BOOL, Convert.ToUInt32(newEle.KeyPersistencyFlag), Convert.ToDouble(newEle.KeyValue));
						break;
					case "DOUBLE":				
						element = new KeySettingElement(keySetting, KeySettingType.FLOAT, Convert.ToUInt32(newEle.KeyPersistencyFlag), Convert.ToDouble(newEle.KeyValue));
						break;
					case "INT64":				
						element = new KeySettingElement(keySetting, KeySettingType.INT64, Convert.ToUInt32(newEle.KeyPersistencyFlag), Convert.ToDouble(newEle.KeyValue));
						break;				
					case "LONG":				
						element = new KeySettingElement(keySetting, KeySettingType.INT, Convert.ToUInt32(newEle.KeyPersistencyFlag), Convert.ToDouble(newEle.KeyValue));
						break;				
					case "STRING":				
						element = new KeySettingElement(keySetting, KeySettingType.STRING, Convert.ToUInt32(newEle.KeyPersistencyFlag), newEle.KeyValue);
						break;									
				}
			}
			catch(FormatException)
			{
				// If the exception comes from a conversion, element is never assigned. The method
				// then goes on to return null.
				MessageBox.Show("Can't create the page setting List" + Environment.NewLine + "Invalid Format in GetDefaultKeySetting", "Key Setting Factory", MessageBoxButtons.OK, MessageBoxIcon.Error);		
			}			
							
			// Only a built element goes to createKeySetting; otherwise the caller receives null.
			if(element!=null)
			{		
				 newElement = createKeySetting(element);				
			}
			return newElement;
		}  
	}
}
