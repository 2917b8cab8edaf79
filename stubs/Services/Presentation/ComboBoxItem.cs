// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;

namespace Ralsanex.Protocol.Services.Presentation.UI
{
	/// <summary>
	/// An item of a combo box: the text shown, and the value it stands for.
	/// </summary>
	public class ComboBoxItem
	{
		private string m_text;
		private object m_value;

		public ComboBoxItem(string text, object value)
		{
			m_text = text;
			m_value = value;
		}

		public string Text
		{
			get { return m_text; }
		}

		public object Value
		{
			get { return m_value; }
		}

		/// <summary>The text, which the combo box shows.</summary>
		public override string ToString()
		{
			return m_text;
		}
	}
}
