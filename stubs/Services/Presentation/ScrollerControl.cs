// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Services.Presentation.UI
{
	/// <summary>
	/// A vertical scroller over positions MinPosition..MaxPosition. A user move raises
	/// Scroll with the new position in ScrollEventArgs.NewValue; setting CurrentPosition
	/// does not.
	/// </summary>
	public class ScrollerControl : UserControl
	{
		private VScrollBar m_bar;
		private int m_maxPosition = 100;
		private int m_largeChange = 10;

		public ScrollerControl()
		{
			m_bar = new VScrollBar();
			m_bar.Dock = DockStyle.Fill;
			m_bar.Scroll += new ScrollEventHandler(m_bar_Scroll);
			Controls.Add(m_bar);
			updateRange();
		}

		#region Properties
		public int CurrentPosition
		{
			get { return m_bar.Value; }
			set { m_bar.Value = Math.Max(MinPosition, Math.Min(value, m_maxPosition)); }
		}

		public int MinPosition
		{
			get { return m_bar.Minimum; }
			set
			{
				m_bar.Minimum = value;
				updateRange();
			}
		}

		public int MaxPosition
		{
			get { return m_maxPosition; }
			set
			{
				m_maxPosition = value;
				updateRange();
			}
		}

		/// <summary>Positions moved by an arrow.</summary>
		public int SmallChange
		{
			get { return m_bar.SmallChange; }
			set { m_bar.SmallChange = value; }
		}

		/// <summary>Positions moved by a page click.</summary>
		public int LargeChange
		{
			get { return m_largeChange; }
			set
			{
				m_largeChange = Math.Max(1, value);
				updateRange();
			}
		}
		#endregion

		/// <summary>
		/// A scroll bar reaches Maximum - LargeChange + 1: Maximum is set so that the last
		/// reachable value is MaxPosition.
		/// </summary>
		private void updateRange()
		{
			int max = Math.Max(m_bar.Minimum, m_maxPosition);
			m_bar.LargeChange = m_largeChange;
			m_bar.Maximum = max + m_largeChange - 1;
			if (m_bar.Value > max)
			{
				m_bar.Value = max;
			}
		}

		private void m_bar_Scroll(object sender, ScrollEventArgs e)
		{
			if (e.Type != ScrollEventType.EndScroll && e.NewValue != e.OldValue)
			{
				OnScroll(new ScrollEventArgs(e.Type, e.OldValue, e.NewValue));
			}
		}
	}
}
