// Small working replacement of the absent Kernos framework (the dictionary translator), written
// from this program's calls.
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;

namespace Ralsanex.Kernos.Globalization
{
	/// <summary>
	/// Reads translated texts from a dictionary assembly: the strings of the resources named
	/// baseName in that assembly, for one culture (falling back to the neutral texts).
	/// </summary>
	public class Translator
	{
		#region Member variables
		/// <summary>
		/// Reads the dictionary; null when the dictionary file is absent.
		/// </summary>
		private ResourceManager m_resourceManager = null;
		/// <summary>
		/// Culture of the texts.
		/// </summary>
		private CultureInfo m_culture;
		#endregion

		#region Constructors
		/// <summary>
		/// Opens the dictionary assembly dictionaryFile and its resources baseName. A missing file
		/// leaves the translator without texts: every key then reads as itself.
		/// </summary>
		public Translator(string dictionaryFile, string baseName, CultureInfo culture)
		{
			m_culture = culture;
			if (File.Exists(dictionaryFile))
				m_resourceManager = new ResourceManager(baseName, Assembly.LoadFrom(dictionaryFile));
		}
		#endregion

		#region Methods
		/// <summary>
		/// Text of key in the translator's culture; the key itself when the dictionary has no
		/// such text, so a missing text shows as its key.
		/// </summary>
		public string GetString(string key)
		{
			string text = null;
			if (m_resourceManager != null)
			{
				try
				{
					text = m_resourceManager.GetString(key, m_culture);
				}
				catch (MissingManifestResourceException)
				{
				}
			}
			return text == null ? key : text;
		}
		#endregion
	}
}
