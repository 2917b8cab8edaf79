/*
 * Enum combo box whose ObjectState property sets visibility, enablement and selection. Pending is
 * rejected with an exception, and handle creation is skipped once the control has been disposed.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Ralsanex.Protocol.Design.Sui;
using System;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiComboBox8100.
	/// </summary>
	public class SuiComboBox8100 : EnumComboBox, ISuiControl8100
	{
		#region Member variables

		private EObjectState m_objectState;

		#endregion

		public SuiComboBox8100() : base()
		{

		}

		#region Event handlers

		protected override void CreateHandle()
		{
			try
			{
				// A disposed combo box gets no handle. An ObjectDisposedException raised during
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
				// Stored before the switch, so after Pending throws, the getter still returns
				// Pending even though the control is unchanged.
				m_objectState = value;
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
					case EObjectState.EObjectState_Pending:
					{
						throw(new NotSupportedException("Pending state is not valid for a SUI Combo Box"));
					}
					case EObjectState.EObjectState_Disabled_NotHighly:
					{
						// Clears both the text and the selection; an index of -1 means no item is
						// selected. A box disabled this way shows nothing, whereas Disabled_Highly
						// keeps its current choice.
						Text = String.Empty;
						SelectedIndex = -1;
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
