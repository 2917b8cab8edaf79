// Small working replacement of the absent Kernos framework (what one virtual keyboard entry
// asks for), written from this program's calls.
namespace Ralsanex.Kernos.UI.VirtualKeyboard
{
	/// <summary>
	/// One entry on the virtual keyboard: its title, label, first value, layout, validation and
	/// the control it is for (Tag: the validation callbacks read it back from the sender).
	/// </summary>
	public class KeyboardSettings
	{
		#region Member variables
		private string m_title = string.Empty;
		private string m_label = string.Empty;
		private string m_value = string.Empty;
		private KeyboardType m_keyboardType = KeyboardType.Full;
		private ValidateFromExternalSourceCallback m_validationMethod = null;
		private object m_tag = null;
		#endregion

		#region Properties
		/// <summary>Title of the keyboard window.</summary>
		public string Title
		{
			get { return m_title; }
			set { m_title = value; }
		}

		/// <summary>Label shown above the value.</summary>
		public string Label
		{
			get { return m_label; }
			set { m_label = value; }
		}

		/// <summary>Value shown when the keyboard opens.</summary>
		public string Value
		{
			get { return m_value; }
			set { m_value = value; }
		}

		/// <summary>Keys offered.</summary>
		public KeyboardType KeyboardType
		{
			get { return m_keyboardType; }
			set { m_keyboardType = value; }
		}

		/// <summary>Called with each value entered; null accepts every value.</summary>
		public ValidateFromExternalSourceCallback ValidationMethod
		{
			get { return m_validationMethod; }
			set { m_validationMethod = value; }
		}

		/// <summary>The control the entry is for.</summary>
		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}
		#endregion
	}
}
