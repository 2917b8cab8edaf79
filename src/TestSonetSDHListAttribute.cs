/*
 * Holds an XML attribute whose value is picked from a list: an enum, the allowed values, a
 * language string, a translator and the chosen value as a number. The constructor that takes an
 * object state also starts the chosen value at the first list entry.
 */
using System;
using System.Xml;
using System.Resources;
using System.Collections;

using Ralsanex.Kernos.Globalization;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for ListAttribute.
	/// </summary>
	public class TestSonetSDHListAttribute : TestSonetSDHAttribute
	{
		/// <summary>
		/// Numeric form of the chosen entry. It stays 0 if the list is empty or the short
		/// constructor is used.
		/// </summary>
		private long m_CurrentEnumValue;

		protected Enum m_Enum;
		protected IEnumerable m_List;
		protected string m_Language;

		protected Translator m_Translator;

		public TestSonetSDHListAttribute(string prefix, string localname, string nsURI, XmlDocument doc, Enum enumValue, IEnumerable listValue, string languageTranslattor, Translator translator) : base(prefix, localname, nsURI, doc)
		{
			m_Translator = translator;
			m_Enum = enumValue;
			m_Language = languageTranslattor;			
			m_List = listValue;
		}

		public TestSonetSDHListAttribute(string prefix, string localname, string nsURI, XmlDocument doc, Enum enumValue, IEnumerable listValue, string languageTranslattor, Translator translator, EObjectState objectState) : base(prefix, localname, nsURI, doc)
		{
			m_Translator = translator;
			m_Enum = enumValue;
			m_Language = languageTranslattor;			
			m_List = listValue;
			ObjectState = objectState;

			// Only the first entry is read. Convert.ToInt64 turns a boxed enum or integer entry
			// into its numeric value.
			IEnumerator listEnumerator = m_List.GetEnumerator();
			if (listEnumerator.MoveNext())
			{
				CurrentEnumValue = Convert.ToInt64(listEnumerator.Current);
			}
		}

		/// <summary>
		/// Leaves the enum, list, language and translator null and the chosen value at 0, so
		/// callers must set them through the properties.
		/// </summary>
		public TestSonetSDHListAttribute(string prefix, string localname, string nsURI, XmlDocument doc) : base(prefix, localname, nsURI, doc)
		{
		}

		#region ListAttribute properties

		public long CurrentEnumValue
		{
			get
			{
				return m_CurrentEnumValue;
			}
			set
			{
				m_CurrentEnumValue = value;
				
			}
		}
		public Enum Enum
		{
			get
			{
				return m_Enum;
			}
			set
			{
				m_Enum = value;
			}
		}


		public IEnumerable Enumerable
		{
			get
			{
				return m_List;
			}
			set
			{
				m_List = value;
			}
		}

		public string Language
		{
			get
			{
				return m_Language;
			}
			set
			{
				m_Language = value;
			}
		}

		public Translator Translator
		{
			get
			{
				return m_Translator;
			}

			set
			{
				m_Translator = value;
			}
		}

		#endregion ListAttribute properties
		
		#region Attribute overrides

		public override bool Visible
		{
			get
			{
				return m_Visible;
			}
			set
			{
				m_Visible = value;
			}
		}

		public override bool Enabled
		{
			get
			{
				// Each read passes the stored object state back through the ObjectState setter, so
				// whatever that setter derives is refreshed before m_Enabled is returned.
				ObjectState = m_objectState; 
				
				return m_Enabled;
			}
			set
			{
				m_Enabled = value;
			}
		}
		#endregion Attribute overrides

	}
}
