// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Services.Presentation.UI
{
	/// <summary>
	/// A horizontal bar from Reference to Value on a Minimum..Maximum axis: drawn in
	/// BarPositiveColor above the reference and BarNegativeColor below it, with the axis and
	/// a vertical line at the reference.
	/// </summary>
	public class ReferencedBarChart : Control
	{
		#region Members
		private float m_minimum = -10F;
		private float m_maximum = 10F;
		private float m_reference;
		private float m_value;
		private int m_barThickness = 10;
		private Color m_barPositiveColor = Color.Green;
		private Color m_barNegativeColor = Color.Green;
		private Color m_horizontalAxisColor = Color.Black;
		private Color m_referenceLineColor = Color.Red;
		#endregion

		public ReferencedBarChart()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		#region Properties
		public float Minimum
		{
			get { return m_minimum; }
			set { m_minimum = value; Invalidate(); }
		}

		public float Maximum
		{
			get { return m_maximum; }
			set { m_maximum = value; Invalidate(); }
		}

		public float Reference
		{
			get { return m_reference; }
			set { m_reference = value; Invalidate(); }
		}

		/// <summary>Value shown; drawn clipped to Minimum..Maximum.</summary>
		public float Value
		{
			get { return m_value; }
			set { m_value = value; Invalidate(); }
		}

		/// <summary>Height of the bar in pixels.</summary>
		public int BarThickness
		{
			get { return m_barThickness; }
			set { m_barThickness = value; Invalidate(); }
		}

		public Color BarPositiveColor
		{
			get { return m_barPositiveColor; }
			set { m_barPositiveColor = value; Invalidate(); }
		}

		public Color BarNegativeColor
		{
			get { return m_barNegativeColor; }
			set { m_barNegativeColor = value; Invalidate(); }
		}

		public Color HorizontalAxisColor
		{
			get { return m_horizontalAxisColor; }
			set { m_horizontalAxisColor = value; Invalidate(); }
		}

		public Color ReferenceLineColor
		{
			get { return m_referenceLineColor; }
			set { m_referenceLineColor = value; Invalidate(); }
		}
		#endregion

		/// <summary>X coordinate of an axis value.</summary>
		private float toX(float value)
		{
			float range = m_maximum - m_minimum;
			if (range <= 0)
			{
				return 0;
			}
			value = Math.Max(m_minimum, Math.Min(m_maximum, value));
			return (value - m_minimum) * (ClientSize.Width - 1) / range;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Graphics g = e.Graphics;
			float middle = ClientSize.Height / 2F;
			float referenceX = toX(m_reference);
			float valueX = toX(m_value);

			if (valueX != referenceX)
			{
				using (Brush bar = new SolidBrush(Enabled ? ((m_value > m_reference) ? m_barPositiveColor : m_barNegativeColor) : SystemColors.GrayText))
				{
					g.FillRectangle(bar, Math.Min(referenceX, valueX), middle - m_barThickness / 2F, Math.Abs(valueX - referenceX), m_barThickness);
				}
			}
			using (Pen axis = new Pen(m_horizontalAxisColor))
			{
				g.DrawLine(axis, 0, middle, ClientSize.Width - 1, middle);
			}
			using (Pen reference = new Pen(m_referenceLineColor))
			{
				g.DrawLine(reference, referenceX, 0, referenceX, ClientSize.Height - 1);
			}
		}
	}
}
