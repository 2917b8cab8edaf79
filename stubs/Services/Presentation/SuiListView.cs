// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Services.Presentation.UI
{
	/// <summary>
	/// A list view whose columns the user can neither resize nor reorder unless
	/// AllowColumnChange is set.
	/// </summary>
	public class SuiListView : ListView
	{
		private bool m_allowColumnChange = true;

		public bool AllowColumnChange
		{
			get { return m_allowColumnChange; }
			set
			{
				m_allowColumnChange = value;
				AllowColumnReorder = value;
			}
		}

		protected override void OnColumnWidthChanging(ColumnWidthChangingEventArgs e)
		{
			if (!m_allowColumnChange)
			{
				e.Cancel = true;
				e.NewWidth = Columns[e.ColumnIndex].Width;
			}
			base.OnColumnWidthChanging(e);
		}
	}
}
