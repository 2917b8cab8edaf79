// Small working replacement of the absent Kernos framework (the top folder tab button), written
// from this program's calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// Button of one top folder tab; the tab on show is marked Selected.
	/// </summary>
	public class XTabButton : XButton
	{
		#region Member variables
		private bool m_selected = false;
		#endregion

		#region Properties
		/// <summary>
		/// True while this button's tab is on show: a bar under the text marks it.
		/// </summary>
		[DefaultValue(false)]
		public bool Selected
		{
			get { return m_selected; }
			set
			{
				m_selected = value;
				Invalidate();
			}
		}
		#endregion

		#region Painting
		/// <summary>
		/// Draws the button and, when selected, the bar along its bottom edge.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_selected)
				e.Graphics.FillRectangle(SystemBrushes.Highlight, 2, ClientSize.Height - 5, ClientSize.Width - 4, 3);
		}
		#endregion
	}
}
