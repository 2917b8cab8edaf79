using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;


using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiLedButton.
	/// </summary>
	public class SuiLedButton8100 : XLedButton, ISuiControl8100
	{
		#region Attribut
		/// <summary>
		/// Status of object where is instanciated that Led
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState m_objectState;
		#endregion // Attribut
		
		/// <summary>
		/// Constructor
		/// </summary>
		public SuiLedButton8100()
		{
		}
		/// <summary>
		/// Overrides method : CreateHandle
		/// </summary>
		protected override void CreateHandle()
		{
			// Disposed controls skip handle creation, so a late handle request does not throw.
			try
			{
				if (false == this.IsDisposed)
					base.CreateHandle();
			}
			catch(System.ObjectDisposedException)
			{

			}
		}

		#region ISuiControl Members

		/// <summary>
		/// Previous Object state
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		[DefaultValue(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.objAvailable)]
		public Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState ObjectState
		{
			get { return m_objectState;}
			set 
			{
				m_objectState = value;
				// Out of range has no case here, so it leaves visibility, enablement and the led
				// as they were.
				switch(m_objectState)
				{
						// Control Enabled
					case EObjectState.objAvailable:
						this.Visible = true;
						this.Enabled =true;
						break;
						// Control Disabled
					case EObjectState.objReadOnly:
						this.Visible = true;
						this.Enabled =false;
						break;
						// Control Disabled/Off
					case EObjectState.objNotAvaible:
						// Not available also clears the led, so a disabled button never shows a
						// stale lit state.
						this.Visible = true;
						this.LedValue = false;
						this.Enabled =false;
						break;
						// Control Hide
					case EObjectState.objInvisible:
						if(false == this.DesignMode)
							this.Visible = false;
						break;
				}
			}
		}
		#endregion

	}
}
