/*
 * Presence LED whose lit state follows the object state. Value remembers every requested state but
 * shows it only while the object is available or read-only. ObjectState reapplies that remembered
 * state on return to those states, and forces the LED off for out-of-range or not-available
 * objects.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiLedGreen.
	/// </summary>
	public class SuiPresenceLed8100 : XLed, ISuiControl8100
	{
		#region Attribut
		/// <summary>
		/// Object State
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState m_objectState;
		/// <summary>
		/// Led Current Value
		/// </summary>
		private bool m_currentValue = false;
		#endregion // Attribut
		/// <summary>
		/// Constructor
		/// </summary>
		public SuiPresenceLed8100()
		{
			// Lime when lit and dark grey when off.
			this.OnColor = System.Drawing.Color.Lime;
			this.OffColor = Color.FromArgb(64, 64, 64);			
		}
		/// <summary>
		/// Handle creation
		/// </summary>
		protected override void CreateHandle()
		{
			try
			{
				if (false == this.IsDisposed)
					base.CreateHandle();
			}
			catch(System.ObjectDisposedException)
			{

			}
		}
		/// <summary>
		/// override value property
		/// </summary>
		public new bool Value
		{
			// Reads the displayed state, which may be false while m_currentValue is true.
			get{return base.Value;}
			set
			{
				// Store current Value
				m_currentValue = value;

				// Setting true while not available stores true but keeps the LED off until
				// ObjectState returns to an available state.
				if(m_objectState == EObjectState.objAvailable || m_objectState == EObjectState.objReadOnly)
					base.Value = value;
				else
					base.Value = false;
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
				switch(m_objectState)
				{
					case EObjectState.objAvailable:
					case EObjectState.objReadOnly:
						this.Visible = true;
						this.Enabled =true;
						// Restores the last value given to Value, so a state change does not lose
						// it.
						base.Value = m_currentValue;
						break;
						// Control Disabled
					case EObjectState.objOutOfRange:
					case EObjectState.objNotAvaible:
						this.Visible = true;
						this.Enabled =false;
						// Writes base.Value directly, so m_currentValue is kept for a later return
						// to available.
						base.Value = false;
						break;
						// Control Hide
					case EObjectState.objInvisible:
						// Stays visible in the designer so the control can still be edited.
						if(false == this.DesignMode)
							this.Visible = false;
						break;
				}
			}
		}
		#endregion

	}
}
