/*
 * Button whose ObjectState property sets visibility and enablement: active shows and enables,
 * either disabled state shows and disables, and hidden hides outside design mode. Handle creation
 * is skipped once the control has been disposed.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Description résumée de SuiButton.
	/// </summary>
	public class SuiButton8100 : XButton, ISuiControl8100
	{
		#region Member variables

		/// <summary>
		/// Starts at the enum's zero value. The DefaultValue attribute only informs the designer
		/// and does not set this field.
		/// </summary>
		private EObjectState m_objectState;

		#endregion

		#region Constructors

		public SuiButton8100() : base()
		{

		}

		#endregion

		#region Event handlers
			
		protected override void CreateHandle()
		{
			try
			{
				// A disposed button gets no handle. An ObjectDisposedException raised during
				// creation is swallowed, so no error reaches the caller.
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
		Browsable(false),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		DefaultValue(EObjectState.EObjectState_Active),
		]
		public EObjectState ObjectState 
		{
			get
			{
				return m_objectState;
			}
			set
			{
				// The value is stored before the switch, so the getter returns it even for states
				// that change nothing.
				m_objectState = value;
				switch(m_objectState)
				{
					case EObjectState.EObjectState_Active:
						Visible = true;
						Enabled = true;
						break;
					case EObjectState.EObjectState_Disabled_Highly:
					case EObjectState.EObjectState_Disabled_NotHighly:
						Visible = true;
						Enabled = false;
						break;
					case EObjectState.EObjectState_Hidden:
						// In design mode the button stays visible. Enabled is never touched for
						// this state.
						if (!DesignMode)
						{
							Visible = false;
						}
						break;
					// Pending and any value not listed keep the current Visible and Enabled
					// settings.
					case EObjectState.EObjectState_Pending:
					default:
						break;
				}
			}
		}

		#endregion
	}
}
