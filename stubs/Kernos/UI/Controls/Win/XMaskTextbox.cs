// Small working replacement of the absent Kernos framework (the text box carrying an entry mask),
// written from this program's calls.
using System.ComponentModel;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// A text box that carries the entry mask of its value (e.g. "[hh]"); the input dialog
	/// derived from it reads the mask.
	/// </summary>
	public class XMaskTextbox : TextBox
	{
		#region Member variables
		private string m_maskString = string.Empty;
		#endregion

		#region Properties
		/// <summary>
		/// Entry mask of the value; empty for none.
		/// </summary>
		[DefaultValue("")]
		public string MaskString
		{
			get { return m_maskString; }
			set { m_maskString = value == null ? string.Empty : value; }
		}
		#endregion
	}
}
