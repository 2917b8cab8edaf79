// Small working replacement of the absent Kernos framework (the button with a led), written from
// this program's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// A push button showing a led. With LedAutoOnOff the led flips on each click before the
	/// Click handlers run, so they read the new state from LedValue.
	/// </summary>
	public class XLedButton : XButton
	{
		#region Member variables
		private bool m_ledValue = false;
		private bool m_ledAutoOnOff = false;
		private Color m_ledOnColor = Color.Lime;
		private Color m_ledOffColor = Color.FromArgb(0, 64, 0);
		private ContentAlignment m_ledPosition = ContentAlignment.MiddleRight;
		private XLedShape m_ledShape = XLedShape.Round;
		private Size m_ledSize = new Size(16, 16);
		private Margins m_ledMargins = new Margins(5, 5, 5, 5);
		#endregion

		#region Properties
		/// <summary>
		/// True lights the led.
		/// </summary>
		[DefaultValue(false)]
		public bool LedValue
		{
			get { return m_ledValue; }
			set
			{
				if (m_ledValue != value)
				{
					m_ledValue = value;
					Invalidate();
				}
			}
		}

		/// <summary>
		/// True makes each click flip the led.
		/// </summary>
		[DefaultValue(false)]
		public bool LedAutoOnOff
		{
			get { return m_ledAutoOnOff; }
			set { m_ledAutoOnOff = value; }
		}

		/// <summary>
		/// Colour of the lit led.
		/// </summary>
		public Color LedOnColor
		{
			get { return m_ledOnColor; }
			set { m_ledOnColor = value; Invalidate(); }
		}

		/// <summary>
		/// Colour of the unlit led.
		/// </summary>
		public Color LedOffColor
		{
			get { return m_ledOffColor; }
			set { m_ledOffColor = value; Invalidate(); }
		}

		/// <summary>
		/// Where the led sits inside the button (inside LedMargins).
		/// </summary>
		public ContentAlignment LedPosition
		{
			get { return m_ledPosition; }
			set { m_ledPosition = value; Invalidate(); }
		}

		/// <summary>
		/// Outline of the led.
		/// </summary>
		public XLedShape LedShape
		{
			get { return m_ledShape; }
			set { m_ledShape = value; Invalidate(); }
		}

		/// <summary>
		/// Size of the led.
		/// </summary>
		public Size LedSize
		{
			get { return m_ledSize; }
			set { m_ledSize = value; Invalidate(); }
		}

		/// <summary>
		/// Space kept between the led and the button edges.
		/// </summary>
		public Margins LedMargins
		{
			get { return m_ledMargins; }
			set { m_ledMargins = value; Invalidate(); }
		}
		#endregion

		#region Event handlers
		/// <summary>
		/// Flips the led when LedAutoOnOff is set, then raises Click.
		/// </summary>
		protected override void OnClick(EventArgs e)
		{
			if (m_ledAutoOnOff)
				LedValue = !m_ledValue;
			base.OnClick(e);
		}

		/// <summary>
		/// Draws the button, then the led over it; a disabled button's led keeps its state, dimmed
		/// a little see-through.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Rectangle area = new Rectangle(m_ledMargins.Left, m_ledMargins.Top,
				ClientSize.Width - m_ledMargins.Left - m_ledMargins.Right,
				ClientSize.Height - m_ledMargins.Top - m_ledMargins.Bottom);
			int x = area.Left;
			int y = area.Top;
			switch (m_ledPosition)
			{
				case ContentAlignment.TopCenter:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.BottomCenter:
					x = area.Left + (area.Width - m_ledSize.Width) / 2;
					break;
				case ContentAlignment.TopRight:
				case ContentAlignment.MiddleRight:
				case ContentAlignment.BottomRight:
					x = area.Right - m_ledSize.Width;
					break;
			}
			switch (m_ledPosition)
			{
				case ContentAlignment.MiddleLeft:
				case ContentAlignment.MiddleCenter:
				case ContentAlignment.MiddleRight:
					y = area.Top + (area.Height - m_ledSize.Height) / 2;
					break;
				case ContentAlignment.BottomLeft:
				case ContentAlignment.BottomCenter:
				case ContentAlignment.BottomRight:
					y = area.Bottom - m_ledSize.Height;
					break;
			}
			Color fill = m_ledValue ? m_ledOnColor : m_ledOffColor;
			XLedPainter.Draw(e.Graphics, new Rectangle(new Point(x, y), m_ledSize), m_ledShape,
				Enabled ? fill : Color.FromArgb(160, fill), BorderStyle.FixedSingle, SystemColors.ControlDark);
		}
		#endregion
	}
}
