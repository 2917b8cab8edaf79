using System.ComponentModel;
using System.Windows.Forms;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// SUI specific label control.
	/// </summary>
	public class SuiLabel8100 : Label, ISuiControl8100
	{
		/// <summary>
		/// Starts at the enum default, not necessarily read-write as the DefaultValue attribute
		/// states, and the setter is not run in the constructor.
		/// </summary>
		private EObjectState		m_objectState;
 
		/// <summary>
		/// Constructor
		/// </summary>
		public SuiLabel8100 ()
		{
		}

		/// <summary>
		/// Create handle to avoi issues with control in a dispososed state.
		/// </summary>
		protected override void CreateHandle()
		{
			try
			{
				// Skips handle creation on a disposed label, and swallows the exception if
				// disposal happens during creation.
				if (!IsDisposed)
					base.CreateHandle();
			}
			catch(System.ObjectDisposedException)
			{
				return;
			}
		}

		#region ISuiControl interfce
		/// <summary>
		/// Object state of the current control
		/// </summary>
		[Browsable (false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]		
		[DefaultValue (EObjectState.OBJECT_STATE_READ_WRITE)]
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
					case EObjectState.OBJECT_STATE_READ_WRITE :
					case EObjectState.OBJECT_STATE_READ_ONLY :
					// Forced-off looks the same as read-write on a label; only the input box shows
					// "--".
					case EObjectState.OBJECT_STATE_FORCED_OFF :
						Visible = true;
						Enabled = true;
						break;
					case EObjectState.OBJECT_STATE_UNAVAILABLE :
						Visible = true;
						Enabled = false;
						break;
					case EObjectState.OBJECT_STATE_UNSUPPORTED :
						// Hide control only if it has not been visually (frame) built
						// Since it causes problem with DesignSutter when it hides the control
						// while visualy developping screen.
						if (!DesignMode)
							Visible = false;
						break;
				}
			}
		}
		
		#endregion
	}
}
