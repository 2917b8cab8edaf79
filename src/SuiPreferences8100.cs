using System;
using System.Windows.Forms;
using System.IO;

using UITranslator = Ralsanex.Kernos.Globalization.Translator;

using Ralsanex.Kernos.UI.Controls.Win; 
using Ralsanex.Protocol.Services.Localization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Persistency;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiPreferences.
	/// </summary>
	public class SuiPreferences8100 : SuiPreferencesBase
	{
		/// <summary>
		/// Preferences constructor adding specific command line to PreferencesMgr
		/// </summary>
		public SuiPreferences8100():base()
		{
			// Connection identifiers come from the command line; dots in the IP address become
			// underscores for use in the preferences name.
			CommandLineParserBase optionsCmdLn = CommandLineParser8100.Instance ;
			// Define Prefs management
	        m_suiPreferencesMgr = new SuiPreferencesMgr(
		        this,
		        SuiBase.Instance.AppConfigurationPath,
                optionsCmdLn.IpAddress.Replace(".", "_"),			//Ip Address (Initial value is set in Branche Initialisation)
				optionsCmdLn.CardId,			//Card Id (0)
				optionsCmdLn.LinkId,			//Link Id (0)
				optionsCmdLn.UnitId,			//Access Mode Unit Id (0)
				optionsCmdLn.SlotId,			//Access Mode Slot Id (0)
				SuiBase.Instance.XMLApplicationPath);// Files Path
 
			// A missing or unreadable preferences file is ignored, so defaults are used.
			try
			{
				m_suiPreferencesMgr.Load();
			}
			catch(System.IO.IOException)
			{
			}
			finally
			{
				// Set Numeric Display 64 Bits
				InitializeFormatedDisplay();
				
				// Make sure we save current preferences
				m_suiPreferencesMgr.Save();				
			}
		}
	}
}
