using System;
using System.Drawing;

using Ralsanex.Protocol.Services.Presentation.UI;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	///		Dynamic panel listing the differential delay of the received VCG members.
	/// </summary>
	public class VcatDynamicPanelDiffDelayRx:
		DynamicPanel
	{
		#region CONSTRUCTORS
		public VcatDynamicPanelDiffDelayRx(): 
			base()
		{
		}
		#endregion

		#region METHODS
		/// <summary>
		/// Adds a differential delay row for every member that has no control yet, but only while
		/// the panel is not already full.
		/// </summary>
		public override void AddMember(IDynamicPanelMemberData memberInfoData)
		{
			base.AddMember (memberInfoData);
			if (m_listControls.Count < MembersPerPage)
			{
				// Loops until controls and members match in number. Each new row wraps the next member
				// that has no control yet, in order.
				for ( ; m_listControls.Count<m_listMembers.Count; )
				{
					VcgMemberInfoDiffDelayRx memberInfoDiffDelayRx = new VcgMemberInfoDiffDelayRx( ( VcgMemberDataRx )m_listMembers[ m_listControls.Count ] );
					// Rows are stacked top to bottom. With a height of 20, the third row (two
					// controls already) sits at y = 40.
					memberInfoDiffDelayRx.Location = new Point( 0, m_listControls.Count * memberInfoDiffDelayRx.Height );
					int iIndex = m_listControls.Add( memberInfoDiffDelayRx );
					Controls.Add( m_listControls[ iIndex ] );
				}
			}		
		}

		/// <summary>
		///		Updates the unit used to display differential delay on every
		///		VcgMemberDataRx member of this panel.
		/// </summary>
		/// <param name="newUnit">
		///		The new differential delay unit.
		/// </param>
		public void UpdateDifferentialDelayMeasurementUnit ( DifferentialDelayMeasurementUnit newUnit )
		{
			// Members of any other type are skipped. A changed unit raises
			// DiffDelayMeasurementUnitUpdated on each member.
			for ( int cur = 0; cur < m_listMembers.Count; cur++ )
			{
				VcgMemberDataRx memberRx = m_listMembers[ cur ] as VcgMemberDataRx;
				if( memberRx != null )
				{
					memberRx.DifferentialDelayMeasurementUnit = newUnit;
				}
			}
		}
		#endregion
	}
}
