// Small working replacement of the absent Kernos framework (the push button), written from this
// program's calls.
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// A push button with margins around its image and text, and a checked state that each click
	/// flips (TopFolderTest8100 reads it on its Start button).
	/// </summary>
	public class XButton : Button
	{
		#region Member variables
		private Margins m_imageMargins = new Margins(0, 0, 0, 0);
		private Margins m_textMargins = new Margins(0, 0, 0, 0);
		private bool m_checked = false;
		#endregion

		#region Properties
		/// <summary>
		/// Space kept around the image.
		/// </summary>
		public Margins ImageMargins
		{
			get { return m_imageMargins; }
			set { m_imageMargins = value; Invalidate(); }
		}

		/// <summary>
		/// Space kept around the text: the text is laid out inside the button less these margins.
		/// </summary>
		public Margins TextMargins
		{
			get { return m_textMargins; }
			set
			{
				m_textMargins = value;
				Padding = new Padding(value.Left, value.Top, value.Right, value.Bottom);
			}
		}

		/// <summary>
		/// Checked state; set by the program and flipped by each click.
		/// </summary>
		[DefaultValue(false)]
		public bool Checked
		{
			get { return m_checked; }
			set { m_checked = value; }
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Flips Checked, then raises Click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			m_checked = !m_checked;
			base.OnClick(e);
		}
		#endregion
	}
}
