// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Collections;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Services.Presentation.UI
{
	/// <summary>
	/// Data shown by one row (DynamicPanelMember) of a DynamicPanel.
	/// </summary>
	public interface IDynamicPanelMemberData
	{
	}

	/// <summary>
	/// One row of a DynamicPanel, showing the member data it is given.
	/// </summary>
	public class DynamicPanelMember : UserControl
	{
		private IDynamicPanelMemberData m_data;

		public virtual IDynamicPanelMemberData MemberData
		{
			get { return m_data; }
			set { m_data = value; }
		}
	}

	/// <summary>
	/// The row controls of a DynamicPanel.
	/// </summary>
	public class DynamicPanelMemberCollection : CollectionBase
	{
		public DynamicPanelMember this[int index]
		{
			get { return (DynamicPanelMember)List[index]; }
		}

		public int Add(DynamicPanelMember member)
		{
			return List.Add(member);
		}
	}

	/// <summary>
	/// A panel listing members, MembersPerPage rows at a time. Derived panels create the
	/// row controls in AddMember; when there are more members than rows, the scroller (if
	/// ScrollerVisible) moves the rows over the member list.
	/// </summary>
	public class DynamicPanel : UserControl
	{
		#region Members
		/// <summary>Every member data, in the order added.</summary>
		protected ArrayList m_listMembers = new ArrayList();
		/// <summary>The row controls, at most MembersPerPage.</summary>
		protected DynamicPanelMemberCollection m_listControls = new DynamicPanelMemberCollection();
		private int m_membersPerPage = 5;
		private bool m_scrollerVisible = true;
		private ScrollerControl m_scroller;
		#endregion

		public DynamicPanel()
		{
			m_scroller = new ScrollerControl();
			m_scroller.Dock = DockStyle.Right;
			m_scroller.Width = 28;
			m_scroller.Visible = false;
			m_scroller.SmallChange = 1;
			m_scroller.Scroll += new ScrollEventHandler(m_scroller_Scroll);
			Controls.Add(m_scroller);
		}

		#region Properties
		/// <summary>Number of rows shown at once.</summary>
		public int MembersPerPage
		{
			get { return m_membersPerPage; }
			set
			{
				m_membersPerPage = value;
				updateScroller();
			}
		}

		/// <summary>Whether the scroller is offered when the members do not fit.</summary>
		public bool ScrollerVisible
		{
			get { return m_scrollerVisible; }
			set
			{
				m_scrollerVisible = value;
				updateScroller();
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Adds a member to the list; derived panels then add a row for it if one is free.
		/// </summary>
		public virtual void AddMember(IDynamicPanelMemberData memberData)
		{
			m_listMembers.Add(memberData);
			updateScroller();
		}

		private void updateScroller()
		{
			int hidden = Math.Max(0, m_listMembers.Count - m_membersPerPage);
			m_scroller.LargeChange = Math.Max(1, m_membersPerPage);
			m_scroller.MaxPosition = hidden;
			m_scroller.Visible = m_scrollerVisible && hidden > 0;
			if (m_scroller.Visible)
			{
				m_scroller.BringToFront();
			}
		}

		/// <summary>
		/// Shows the members from the new position on in the existing rows.
		/// </summary>
		private void m_scroller_Scroll(object sender, ScrollEventArgs e)
		{
			for (int row = 0; row < m_listControls.Count && e.NewValue + row < m_listMembers.Count; row++)
			{
				m_listControls[row].MemberData = (IDynamicPanelMemberData)m_listMembers[e.NewValue + row];
			}
		}
		#endregion
	}
}
