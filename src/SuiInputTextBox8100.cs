/*
 * A text box that maps each object state to its visible, enabled, read-only and tab-stop settings,
 * and fills its text with a value converted from one number base to another. Entering forced-off
 * saves the current mask, clears it and shows "--". Leaving forced-off restores the saved mask.
 * The shorter Convert overloads pass default length and invert values to the five-argument one,
 * which writes text only in the read-write and read-only states.
 */
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;
using System.ComponentModel;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// SUI specific input text box control.
	/// </summary>
	public class SuiInputTextBox8100 : InputDialogTextBox, ISuiControl8100
	{
		/// <summary>
		/// New controls start read-write, matching the DefaultValue attribute on ObjectState.
		/// </summary>
		EObjectState		m_objectState = EObjectState.OBJECT_STATE_READ_WRITE;

		/// <summary>
		/// Holds the mask saved on entering forced-off, so it can be restored when another state is
		/// set.
		/// </summary>
		string				m_maskStringPendingBackup = string.Empty;
		/// <summary>
		/// State before the latest assignment, compared with the new one to detect leaving or
		/// re-entering forced-off.
		/// </summary>
		EObjectState m_previousObjectState = EObjectState.OBJECT_STATE_UNSUPPORTED;

		/// <summary>
		/// Constructor
		/// </summary>
		public SuiInputTextBox8100()
		{
			// Start with no mask, so an empty string is what forced-off saves if nothing else was
			// set.
			MaskString = string.Empty;
		}

		/// <summary>
		/// Create handle that avoid problems with control disposal
		/// </summary>
		protected override void CreateHandle()
		{
			// Skips handle creation on a disposed control, and ignores ObjectDisposedException if
			// disposal happens during the call.
			try
			{
				if (!IsDisposed)
					base.CreateHandle();
			}
			catch(System.ObjectDisposedException)
			{
				return;
			}
		}
		#region ISuiControl Interface
		/// <summary>
		/// Object state of the current control
		/// </summary>
		[DefaultValue (EObjectState.OBJECT_STATE_READ_WRITE)]
		[Browsable (false)]
		[DesignerSerializationVisibility (DesignerSerializationVisibility.Hidden)]
		public EObjectState ObjectState
		{
			get
			{
				return m_objectState;
			}
			set
			{
				// Setting forced-off twice in a row keeps the mask saved when forced-off was
				// first entered.
				m_previousObjectState = m_objectState;
				m_objectState	= value;

				// The restore runs before the switch, so for unavailable the mask is restored and
				// then cleared again at once.
				if ((m_previousObjectState == EObjectState.OBJECT_STATE_FORCED_OFF)
					&& (m_objectState != EObjectState.OBJECT_STATE_FORCED_OFF))
				{
					this.MaskString = m_maskStringPendingBackup;
				}

				switch(m_objectState)
				{
					case EObjectState.OBJECT_STATE_READ_WRITE :
						Visible = true;
						Enabled = true;
						ReadOnly= false;
						TabStop = true;
						break;
					case EObjectState.OBJECT_STATE_READ_ONLY :
						Visible = true;
						Enabled = true;
						ReadOnly= true;
						TabStop = false;
						break;
					case EObjectState.OBJECT_STATE_FORCED_OFF :
						if (m_previousObjectState != EObjectState.OBJECT_STATE_FORCED_OFF)
							m_maskStringPendingBackup = this.MaskString;
						this.MaskString     = string.Empty;
						Visible = true;
						Enabled = true;
						ReadOnly= true;
						TabStop = false;
						this.Text = "--";
						break;
					case EObjectState.OBJECT_STATE_UNAVAILABLE :
						Visible = true;
						Enabled = false;
						ReadOnly= true;
						TabStop = false;
						// Unavailable clears the mask without saving it, so a later change to
						// read-write leaves the mask empty.
						MaskString = string.Empty;
						this.Text = string.Empty;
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

		#region SuiControl methods implementation

		public void Convert( object newValue, int fromBase, int baseToConvert)
		{
			// With no length given, int.MinValue is passed as the length and invert is false.
			Convert(newValue, fromBase, baseToConvert, int.MinValue, false);
		}

        public void Convert(object newValue, int fromBase, int baseToConvert, bool invert)
        {
            Convert(newValue, fromBase, baseToConvert, int.MinValue, invert);
        }

		public void Convert( object newValue, int fromBase, int baseToConvert, int stringLength)
        {
            Convert(newValue, fromBase, baseToConvert, stringLength, false);

        }

        public void Convert(object newValue, int fromBase, int baseToConvert, int stringLength, bool invert)
        {
            // The converted value is shown only in read-write or read-only. Forced-off and
            // unavailable ignore newValue and show their placeholder, and unsupported leaves the
            // text as it is.
            switch (m_objectState)
            {
                case EObjectState.OBJECT_STATE_READ_WRITE:
                case EObjectState.OBJECT_STATE_READ_ONLY:
                    string neededString = SuiConversion.ConvertBase(newValue, fromBase, baseToConvert, stringLength);
                    if (invert)
                    {
                        this.Text = StringManipulations.InvertString(neededString);
                    }
                    else
                    {
                        this.Text = neededString;                        
                    }
                    break;
                case EObjectState.OBJECT_STATE_FORCED_OFF:
                    MaskString = string.Empty;
                    this.Text = "--";
                    break;
                case EObjectState.OBJECT_STATE_UNAVAILABLE:
                    MaskString = string.Empty;
                    this.Text = string.Empty;
                    break;
                default:
                    break;
            }
        }
        #endregion
    }
}
