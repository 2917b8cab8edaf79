// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
using System;
using System.Collections;
using System.Globalization;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.Design.Sui
{
	#region Key settings
	/// <summary>
	/// Value type of a key setting ("LONG" is 32 bits, "INT64" 64 bits).
	/// </summary>
	public enum KeySettingType
	{
		BOOL,
		FLOAT,
		INT64,
		INT,
		STRING
	}

	/// <summary>
	/// Default of a key setting as read from the application's setting table.
	/// </summary>
	public class KeySettingElement
	{
		private string m_key;
		private KeySettingType m_type;
		private uint m_persistencyFlag;
		private object m_value;

		public KeySettingElement(string key, KeySettingType type, uint persistencyFlag, double value)
		{
			m_key = key;
			m_type = type;
			m_persistencyFlag = persistencyFlag;
			m_value = value;
		}

		public KeySettingElement(string key, KeySettingType type, uint persistencyFlag, string value)
		{
			m_key = key;
			m_type = type;
			m_persistencyFlag = persistencyFlag;
			m_value = value;
		}

		public string Key { get { return m_key; } }
		public KeySettingType Type { get { return m_type; } }
		public uint PersistencyFlag { get { return m_persistencyFlag; } }
		public object Value { get { return m_value; } }
	}

	/// <summary>
	/// A setting of a page (a unit, a display choice...) kept by its folder. Value holds the
	/// value in the element's own type; a non-zero PersistencyFlag saves it with the
	/// configuration.
	/// </summary>
	public class SettingElement
	{
		private string m_key;
		private uint m_persistencyFlag;
		protected object m_value;

		public SettingElement(string key, uint persistencyFlag, object value)
		{
			m_key = key;
			m_persistencyFlag = persistencyFlag;
			m_value = convert(value);
		}

		public string Key { get { return m_key; } }
		public uint PersistencyFlag { get { return m_persistencyFlag; } }

		public object Value
		{
			get { return m_value; }
			set { m_value = convert(value); }
		}

		/// <summary>
		/// The value as invariant text (for the data model).
		/// </summary>
		public string ValueString
		{
			get { return Convert.ToString(m_value, CultureInfo.InvariantCulture); }
			set { m_value = convert(value); }
		}

		/// <summary>
		/// Brings a value to the element's own type.
		/// </summary>
		protected virtual object convert(object value)
		{
			return value;
		}
	}

	public class SettingElementBool : SettingElement
	{
		public SettingElementBool(string key, uint persistencyFlag, object value) : base(key, persistencyFlag, value)
		{
		}

		public new bool Value
		{
			get { return (bool)m_value; }
			set { m_value = value; }
		}

		protected override object convert(object value)
		{
			if (value is string)
			{
				string text = (string)value;
				double number;
				if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
					return number != 0;
				return bool.Parse(text);
			}
			return Convert.ToBoolean(value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// A 32-bit integer setting (enum selections, indexes).
	/// </summary>
	public class SettingElementLong : SettingElement
	{
		public SettingElementLong(string key, uint persistencyFlag, object value) : base(key, persistencyFlag, value)
		{
		}

		public new int Value
		{
			get { return (int)m_value; }
			set { m_value = value; }
		}

		protected override object convert(object value)
		{
			if (value is string)
				return (int)double.Parse((string)value, CultureInfo.InvariantCulture);
			return Convert.ToInt32(value, CultureInfo.InvariantCulture);
		}
	}

	public class SettingElementInt64 : SettingElement
	{
		public SettingElementInt64(string key, uint persistencyFlag, object value) : base(key, persistencyFlag, value)
		{
		}

		public new long Value
		{
			get { return (long)m_value; }
			set { m_value = value; }
		}

		protected override object convert(object value)
		{
			if (value is string)
				return (long)double.Parse((string)value, CultureInfo.InvariantCulture);
			return Convert.ToInt64(value, CultureInfo.InvariantCulture);
		}
	}

	public class SettingElementDouble : SettingElement
	{
		public SettingElementDouble(string key, uint persistencyFlag, object value) : base(key, persistencyFlag, value)
		{
		}

		public new double Value
		{
			get { return (double)m_value; }
			set { m_value = value; }
		}

		protected override object convert(object value)
		{
			return Convert.ToDouble(value, CultureInfo.InvariantCulture);
		}
	}

	public class SettingElementString : SettingElement
	{
		public SettingElementString(string key, uint persistencyFlag, object value) : base(key, persistencyFlag, value)
		{
		}

		public new string Value
		{
			get { return (string)m_value; }
			set { m_value = value; }
		}

		protected override object convert(object value)
		{
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>
	/// The settings of one page type, by key.
	/// </summary>
	public class PageSettings
	{
		private Hashtable m_elements = new Hashtable();
		private ArrayList m_order = new ArrayList();

		public void SetSettingElement(string key, SettingElement element)
		{
			if (!m_elements.ContainsKey(key))
				m_order.Add(key);
			m_elements[key] = element;
		}

		/// <summary>
		/// The setting of key, or null.
		/// </summary>
		public SettingElement GetSettingElement(string key)
		{
			return (SettingElement)m_elements[key];
		}

		/// <summary>
		/// The settings in the order they were set.
		/// </summary>
		public ArrayList Elements
		{
			get
			{
				ArrayList elements = new ArrayList();
				foreach (string key in m_order)
					elements.Add(m_elements[key]);
				return elements;
			}
		}
	}

	/// <summary>
	/// Knows the setting keys of every page type (s_pageSettingData: page type as text to keys)
	/// and builds their settings from the application's defaults.
	/// </summary>
	public abstract class KeySettingFactoryBase
	{
		protected static KeySettingFactoryBase s_Instance = null;
		protected static MultipleMap s_pageSettingData = new MultipleMap();
		private static ArrayList s_pageTypes = new ArrayList();

		public static KeySettingFactoryBase Instance()
		{
			return s_Instance;
		}

		/// <summary>
		/// The page types that have settings.
		/// </summary>
		public ArrayList PageTypes
		{
			get
			{
				ArrayList types = new ArrayList();
				foreach (string key in s_pageSettingData.Keys)
					types.Add(int.Parse(key, CultureInfo.InvariantCulture));
				types.Sort();
				return types;
			}
		}

		/// <summary>
		/// The setting keys of the pages of pageType.
		/// </summary>
		public ArrayList GetKeys(int pageType)
		{
			ArrayList keys = s_pageSettingData[pageType.ToString()];
			return (keys != null) ? keys : new ArrayList();
		}

		/// <summary>
		/// The settings of the pages of pageType, with their default values.
		/// </summary>
		public PageSettings CreatePageSettings(int pageType)
		{
			return createPageSettingsList(GetKeys(pageType));
		}

		/// <summary>
		/// The page type that declares key, or -1.
		/// </summary>
		public int FindPageType(string key)
		{
			foreach (int pageType in PageTypes)
			{
				if (s_pageSettingData[pageType.ToString()].Contains(key))
					return pageType;
			}
			return -1;
		}

		protected abstract PageSettings createPageSettingsList(ArrayList keySettingElementList);

		/// <summary>
		/// A new setting of key holding its default value.
		/// </summary>
		public abstract SettingElement GetDefaultKeySetting(string keySetting);

		/// <summary>
		/// The setting element matching the type of a default.
		/// </summary>
		protected SettingElement createKeySetting(KeySettingElement element)
		{
			switch (element.Type)
			{
				case KeySettingType.BOOL:
					return new SettingElementBool(element.Key, element.PersistencyFlag, element.Value);
				case KeySettingType.FLOAT:
					return new SettingElementDouble(element.Key, element.PersistencyFlag, element.Value);
				case KeySettingType.INT64:
					return new SettingElementInt64(element.Key, element.PersistencyFlag, element.Value);
				case KeySettingType.INT:
					return new SettingElementLong(element.Key, element.PersistencyFlag, element.Value);
				default:
					return new SettingElementString(element.Key, element.PersistencyFlag, element.Value);
			}
		}
	}
	#endregion

	#region Help
	/// <summary>
	/// Maps screen keys (names, or page types as text) to help context ids.
	/// </summary>
	public abstract class HelpTopicIdFactoryBase
	{
		protected static HelpTopicIdFactoryBase s_Instance = null;
		protected static Hashtable s_helpTopicIdAssociation = new Hashtable();

		public static HelpTopicIdFactoryBase Instance()
		{
			return s_Instance;
		}

		/// <summary>
		/// Context id of key; the top topic (first association, "TOP_TOPIC") when unknown, 0 if none.
		/// </summary>
		public int GetContextId(string key)
		{
			object id = s_helpTopicIdAssociation[key];
			if (id == null)
				id = s_helpTopicIdAssociation["TOP_TOPIC"];
			return (id == null) ? 0 : Convert.ToInt32(id, CultureInfo.InvariantCulture);
		}
	}
	#endregion

	#region Preferences
	public delegate void TimeDisplayOptionsEventHandler(object sender, TimeDisplayOptionsEventArgs ea);

	/// <summary>
	/// The new time display options.
	/// </summary>
	public class TimeDisplayOptionsEventArgs : EventArgs
	{
		private TimeZoneType m_timezone;
		private TestTimeDisplayType m_testTimeDisplayMode;

		public TimeDisplayOptionsEventArgs(TimeZoneType timezone, TestTimeDisplayType testTimeDisplayMode)
		{
			m_timezone = timezone;
			m_testTimeDisplayMode = testTimeDisplayMode;
		}

		public TimeZoneType Timezone { get { return m_timezone; } }
		public TestTimeDisplayType TestTimeDisplayMode { get { return m_testTimeDisplayMode; } }
	}

	/// <summary>
	/// User preferences of the SUI (time zone and test time display), kept in the preferences
	/// file of the application by its SuiPreferencesMgr.
	/// </summary>
	public class SuiPreferencesBase : ISerializableDataContainer
	{
		private const string TIMEZONE_KEY = "Preferences.Timezone";
		private const string TEST_TIME_KEY = "Preferences.TestTimeDisplayMode";

		protected SuiPreferencesMgr m_suiPreferencesMgr = null;

		private TimeZoneType m_timezone = TimeZoneType.Local;
		private TestTimeDisplayType m_testTimeDisplayMode = TestTimeDisplayType.Absolute;
		private FormatterDisplayTime m_formatterDisplayTime = new FormatterDisplayTime();
		/// <summary>
		/// The preferences read at start-up, which also hold the saved page settings.
		/// </summary>
		private DataModelReader m_loadedPreferences = null;

		public event TimeDisplayOptionsEventHandler TimeDisplayOptionsChanged;

		public TimeZoneType Timezone
		{
			get { return m_timezone; }
			set
			{
				m_timezone = value;
				onTimeDisplayOptionsChanged();
			}
		}

		public TestTimeDisplayType TestTimeDisplayMode
		{
			get { return m_testTimeDisplayMode; }
			set
			{
				m_testTimeDisplayMode = value;
				onTimeDisplayOptionsChanged();
			}
		}

		public FormatterDisplayTime FormatterDisplayTimeInstance
		{
			get { return m_formatterDisplayTime; }
		}

		/// <summary>
		/// Sets up the formatter of dates and test times.
		/// </summary>
		protected void InitializeFormatedDisplay()
		{
			m_formatterDisplayTime = new FormatterDisplayTime();
		}

		/// <summary>
		/// Tells the listeners and saves the preferences.
		/// </summary>
		private void onTimeDisplayOptionsChanged()
		{
			Save();
			if (TimeDisplayOptionsChanged != null)
				TimeDisplayOptionsChanged(this, new TimeDisplayOptionsEventArgs(m_timezone, m_testTimeDisplayMode));
		}

		/// <summary>
		/// Saves the preferences now (the application does it when it closes).
		/// </summary>
		public void Save()
		{
			if (m_suiPreferencesMgr != null)
				m_suiPreferencesMgr.Save();
		}

		/// <summary>
		/// A page setting saved with the preferences (key path as TopFolder writes it), or null.
		/// </summary>
		public string GetSavedSetting(string keyPath)
		{
			return (m_loadedPreferences != null) ? m_loadedPreferences.GetValue(keyPath) : null;
		}

		/// <summary>
		/// Writes the time display options and the saved page settings of every folder.
		/// </summary>
		public bool Serialize(DataModelWriter dataModel)
		{
			dataModel.SetValue(TIMEZONE_KEY, m_timezone.ToString());
			dataModel.SetValue(TEST_TIME_KEY, m_testTimeDisplayMode.ToString());
			bool isSuccessful = true;
			SuiBase suiBase = SuiBase.Instance;
			for (uint i = 0; suiBase != null && i < suiBase.MaxTopFolderAvailable; i++)
			{
				TopFolder folder = suiBase.GetTopFolder(i);
				if (folder != null)
					isSuccessful = folder.Serialize(dataModel) && isSuccessful;
			}
			return isSuccessful;
		}

		/// <summary>
		/// Reads the time display options; the page settings are read by the folders when they
		/// build their settings (GetSavedSetting).
		/// </summary>
		public ushort Deserialize(DataModelReader dataModel)
		{
			m_loadedPreferences = dataModel;
			string value = dataModel.GetValue(TIMEZONE_KEY);
			if (value != null)
				m_timezone = (TimeZoneType)System.Enum.Parse(typeof(TimeZoneType), value);
			value = dataModel.GetValue(TEST_TIME_KEY);
			if (value != null)
				m_testTimeDisplayMode = (TestTimeDisplayType)System.Enum.Parse(typeof(TestTimeDisplayType), value);
			return (ushort)PersistencyCommonDef.DeserializeMode.DeserializeNormal;
		}
	}
	#endregion

	#region Small helpers
	/// <summary>
	/// Version of the installation package, put on the program's assembly.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly)]
	public class InstallationPackageVersionAttribute : Attribute
	{
		private string m_installationPackageVersion;

		public InstallationPackageVersionAttribute(string installationPackageVersion)
		{
			m_installationPackageVersion = installationPackageVersion;
		}

		public string InstallationPackageVersion
		{
			get { return m_installationPackageVersion; }
		}
	}

	/// <summary>
	/// A list entry showing a text and carrying a value.
	/// </summary>
	public class ObjectItemData
	{
		private string m_text;
		private object m_itemData;

		public ObjectItemData(string text, object itemData)
		{
			m_text = text;
			m_itemData = itemData;
		}

		public object ItemData
		{
			get { return m_itemData; }
		}

		public override string ToString()
		{
			return m_text;
		}
	}

	/// <summary>
	/// Compares texts the way people sort them: runs of digits by their number ("STS-2" before
	/// "STS-10"), other characters without case; the exception characters are skipped.
	/// </summary>
	public class SmartStringComparer : IComparer
	{
		private string m_exceptionCharacters;

		public SmartStringComparer(string exceptionCharacters)
		{
			m_exceptionCharacters = (exceptionCharacters != null) ? exceptionCharacters : string.Empty;
		}

		public int Compare(object x, object y)
		{
			string a = strip(Convert.ToString(x, CultureInfo.InvariantCulture));
			string b = strip(Convert.ToString(y, CultureInfo.InvariantCulture));
			int i = 0;
			int j = 0;
			while (i < a.Length && j < b.Length)
			{
				if (char.IsDigit(a[i]) && char.IsDigit(b[j]))
				{
					int startA = i;
					int startB = j;
					while (i < a.Length && char.IsDigit(a[i])) i++;
					while (j < b.Length && char.IsDigit(b[j])) j++;
					int result = decimal.Parse(a.Substring(startA, i - startA), CultureInfo.InvariantCulture)
						.CompareTo(decimal.Parse(b.Substring(startB, j - startB), CultureInfo.InvariantCulture));
					if (result != 0)
						return result;
				}
				else
				{
					int result = char.ToUpperInvariant(a[i]).CompareTo(char.ToUpperInvariant(b[j]));
					if (result != 0)
						return result;
					i++;
					j++;
				}
			}
			return (a.Length - i).CompareTo(b.Length - j);
		}

		private string strip(string text)
		{
			System.Text.StringBuilder result = new System.Text.StringBuilder(text.Length);
			foreach (char c in text)
			{
				if (m_exceptionCharacters.IndexOf(c) < 0)
					result.Append(c);
			}
			return result.ToString();
		}
	}

	/// <summary>
	/// A page or control whose texts come from the dictionaries.
	/// </summary>
	public interface IMultiLanguage
	{
		void LoadStrings();
	}
	#endregion
}
