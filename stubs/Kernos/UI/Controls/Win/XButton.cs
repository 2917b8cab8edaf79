// Small working replacement of the absent Kernos framework (the push button), written from this
// program's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// A push button with margins around its image and text, and a checked state that each click
	/// flips (TopFolderTest8100 reads it on its Start button); a checked button looks pressed.
	/// </summary>
	public class XButton : Button
	{
		#region Member variables
		private Margins m_imageMargins = new Margins(0, 0, 0, 0);
		private Margins m_textMargins = new Margins(0, 0, 0, 0);
		private bool m_checked = false;
		private bool m_checkedSet = false;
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
			set
			{
				m_checked = value;
				m_checkedSet = true;
				Invalidate();
			}
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Flips Checked, then raises Click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			m_checked = !m_checked;
			Invalidate();
			base.OnClick(e);
		}

		/// <summary>
		/// A checked button is drawn pressed: sunken, its text moved down and right by a pixel.
		/// Only a button whose Checked the program sets (the Start button) shows it; a click's flip
		/// alone leaves a plain push button (Report, Send, Finish) drawn as one.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			if (!m_checked || !m_checkedSet)
			{
				base.OnPaint(e);
				return;
			}
			ControlPaint.DrawButton(e.Graphics, ClientRectangle, Enabled ? ButtonState.Pushed : ButtonState.Pushed | ButtonState.Inactive);
			Rectangle text = new Rectangle(Padding.Left + 1, Padding.Top + 1, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
			TextRenderer.DrawText(e.Graphics, Text, Font, text, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
		}
		#endregion
	}
}
