/*
 * Group box whose ObjectState property sets visibility and enablement. Only Disabled_NotHighly and
 * Hidden change anything, while Active, Disabled_Highly and Pending all leave the group shown and
 * enabled. Handle creation is skipped once the control has been disposed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiGroupBox8100.
	/// </summary>
	public class SuiGroupBox8100 : SuiGroupBox, ISuiControl8100
	{
		#region Member variables 

		/// <summary>
		/// Starts at the enum's zero value. The DefaultValue attribute only informs the designer
		/// and does not set this field.
		/// </summary>
		private EObjectState m_objectState;

		#endregion

		#region Constructors
		public SuiGroupBox8100()
		{
		}

		#endregion

		#region Event handlers

		/// <summary>
		/// Checks IsDisposed before creating the handle.
		/// ObjectDisposedException is catched just in case.
		/// </summary>
		protected override void CreateHandle()
		{
			try
			{
				if(!IsDisposed)
				{
					base.CreateHandle();
				}
			}
			catch (ObjectDisposedException)
			{}
		}

		#endregion

		#region Properties

		[
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(EObjectState.EObjectState_Active),
		Browsable(false)
		]
		public EObjectState ObjectState 
		{
			get
			{
				return m_objectState;
			}
			set
			{
				m_objectState = value;
				switch(m_objectState)
				{
					// All three of these states show and enable the group. Disabled_Highly does
					// not disable it here, unlike the button, check box and combo box.
					case EObjectState.EObjectState_Active:
					case EObjectState.EObjectState_Disabled_Highly:
					case EObjectState.EObjectState_Pending:
						Visible = true;
						Enabled = true;
						break;
					case EObjectState.EObjectState_Disabled_NotHighly:
						Visible = true;
						Enabled = false;
						break;
					// This hides the group even in design mode and also disables it. The other
					// controls check DesignMode before hiding and leave Enabled as it was.
					case EObjectState.EObjectState_Hidden:
						Visible = false;
						Enabled = false;
						break;
				}
			}
		}

		#endregion
	}
}
