/*
 * Check box whose ObjectState property sets visibility, enablement and, for one disabled state,
 * the check mark. Disabled_NotHighly also unchecks the box, while Disabled_Highly keeps whatever
 * check it had.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiCheckBox8100.
	/// </summary>
	public class SuiCheckBox8100 : SuiCheckBox, ISuiControl8100
	{
		#region Member variables 

		private EObjectState	m_objectState;

		#endregion

		#region Constructors

		public SuiCheckBox8100() : base()
		{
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
				// Pending has no case here, so it is stored but leaves the control unchanged.
				switch(m_objectState)
				{
					case EObjectState.EObjectState_Active:
					{
						Visible = true;
						Enabled = true;
						break;
					}
					case EObjectState.EObjectState_Disabled_Highly:
					{
						Visible = true;
						Enabled = false;
						break;
					}
					case EObjectState.EObjectState_Disabled_NotHighly:
					{
						// Unchecks the box before disabling it, so a box disabled this way always
						// reads as unchecked.
						Checked = false;
						Visible = true;
						Enabled = false;
						break;
					}
					case EObjectState.EObjectState_Hidden:
					{
						// Outside design mode the box is hidden, but Enabled keeps its previous
						// value.
						if(!DesignMode)
						{
							Visible = false;
						}
						break;
					}
				}
			}
		}

		#endregion

	}
}
