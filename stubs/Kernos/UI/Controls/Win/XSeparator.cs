// Small working replacement of the absent Kernos framework (the titled separator line), written
// from this program's calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Ralsanex.Kernos.UI.Controls.Win
{
	/// <summary>
	/// A title followed by a horizontal line across the rest of the control.
	/// </summary>
	public class XSeparator : Control
	{
		#region Member variables
		private XLineType m_lineType = XLineType.Etched;
		private Color m_plainLineColor = SystemColors.ControlDark;
		private int m_plainLineThickness = 1;
		#endregion

		#region Constructors
		/// <summary>
		/// Creates an empty separator with an etched line.
		/// </summary>
		public XSeparator()
		{
			SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer |
				ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, false);
			TabStop = false;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Plain or etched line.
		/// </summary>
		public XLineType LineType
		{
			get { return m_lineType; }
			set { m_lineType = value; Invalidate(); }
		}

		/// <summary>
		/// Colour of a plain line.
		/// </summary>
		public Color PlainLineColor
		{
			get { return m_plainLineColor; }
			set { m_plainLineColor = value; Invalidate(); }
		}

		/// <summary>
		/// Thickness of a plain line, in pixels.
		/// </summary>
		[DefaultValue(1)]
		public int PlainLineThickness
		{
			get { return m_plainLineThickness; }
			set { m_plainLineThickness = value; Invalidate(); }
		}
		#endregion

		#region Painting
		/// <summary>
		/// Repaints with the new title.
		/// </summary>
		protected override void OnTextChanged(EventArgs e)
		{
			base.OnTextChanged(e);
			Invalidate();
		}

		/// <summary>
		/// Draws the title at the left and the line after it, centred vertically.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			int lineStart = 0;
			if (Text != null && Text.Length > 0)
			{
				Size textSize = TextRenderer.MeasureText(e.Graphics, Text, Font);
				TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, 0, textSize.Width, ClientSize.Height),
					ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPadding);
				lineStart = textSize.Width + 4;
			}
			if (lineStart >= ClientSize.Width)
				return;
			int y = ClientSize.Height / 2;
			if (m_lineType == XLineType.Plain)
			{
				using (Brush brush = new SolidBrush(m_plainLineColor))
					e.Graphics.FillRectangle(brush, lineStart, y - m_plainLineThickness / 2, ClientSize.Width - lineStart, Math.Max(1, m_plainLineThickness));
			}
			else
			{
				e.Graphics.DrawLine(SystemPens.ControlDark, lineStart, y, ClientSize.Width - 1, y);
				e.Graphics.DrawLine(SystemPens.ControlLightLight, lineStart, y + 1, ClientSize.Width - 1, y + 1);
			}
		}
		#endregion
	}
}
