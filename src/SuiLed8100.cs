using System;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for SuiLed.
	/// </summary>
	public class SuiLed8100 :  XLed, ISuiControl8100
	{
		#region Attribut
		/// <summary>
		/// Status of alarms managed by that Led
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState m_alarmState;
		/// <summary>
		/// Status of object where is instanciated that Led
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState m_objectState;
		#endregion // Attribut
		/// <summary>
		/// Constructor
		/// </summary>
		public SuiLed8100()
		{
			// Set OffColor to OutOfRangeAlarm Color
			this.OffColor = Color.FromArgb(64, 64, 64);
		}
		/// <summary>
		/// Handle creation
		/// </summary>
		protected override void CreateHandle()
		{
			// A handle request can arrive after the control is disposed; the check and the catch
			// both turn that into a no-op instead of an exception.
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
		/// Led Current Alarm State
		/// </summary>
		public Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EAlarmState LedState
		{
			get{return m_alarmState;}
			set
			{
				m_alarmState = value;
				// The alarm colour is shown only while the object is available or read-only; any
				// other state forces the led off but keeps the stored alarm state.
				if(m_objectState == EObjectState.objAvailable || m_objectState == EObjectState.objReadOnly)
					switch (m_alarmState)
					{
						// Activated shows green and triggered shows red, so OnColor must be set
						// before Value turns the led on.
						case EAlarmState.alarmActivated:
							this.OnColor = Color.Lime;
							this.Value = true;
							return;
						case EAlarmState.alarmDeactivated:
							this.Value = false;
							return;
						case EAlarmState.alarmTriggered:
							this.OnColor = Color.Red;
							this.Value = true;
							return;
						
					}
				else
					this.Value = false;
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
						// Re-applying the stored alarm state redraws the led with the colour and
						// value that match the new object state.
						LedState = m_alarmState;
						break;

					// Feature not Taken into account
					case EObjectState.objOutOfRange:
						this.Visible = true;
						this.Value = false;
						return;
					// Object not managed by the instrument
					case EObjectState.objNotAvaible:
						this.Visible = true;
						LedState = m_alarmState;
						break;
					
					// Object invisible
					case EObjectState.objInvisible:
						// In the designer the control stays visible so it can still be edited.
						if(false == this.DesignMode)
							this.Visible = false;
						break;
				}
			}
		}
		#endregion
	}
}
