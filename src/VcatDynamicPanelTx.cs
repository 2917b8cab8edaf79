/*
 * Shows transmitted VCG members as a vertical stack of VcgMemberInfoTx rows, adding a row for each
 * member the base panel holds that has none yet.
 */
using System;
using System.Drawing;

using Ralsanex.Protocol.Services.Presentation.UI;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	///		Dynamic panel listing the transmitted VCG members.
	/// </summary>
	public class VcatDynamicPanelTx:
		DynamicPanel
	{
		#region CONSTRUCTORS
		public VcatDynamicPanelTx(): 
			base()
		{
		}
		#endregion

		#region METHODS
		public override void AddMember(IDynamicPanelMemberData memberInfoData)
		{
			base.AddMember (memberInfoData);
			if (m_listControls.Count < MembersPerPage)
			{
				for ( ; m_listControls.Count<m_listMembers.Count; )
				{
					// Each pass wraps the member at index m_listControls.Count, which must be a
					// VcgMemberDataTx or the cast throws.
					VcgMemberInfoTx memberInfoTx = new VcgMemberInfoTx( ( VcgMemberDataTx )m_listMembers[ m_listControls.Count ] );
					// Rows stack downward by index: with a row height of 20, index 2 sits at y =
					// 40.
					memberInfoTx.Location = new Point( 0, m_listControls.Count * memberInfoTx.Height );
					int iIndex = m_listControls.Add( memberInfoTx );
					Controls.Add( m_listControls[ iIndex ] );
				}
			}		
		}

		#region Component Designer Generated Methods
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}
		#endregion
		#endregion
	}
}
