// Small working replacement of the absent Kernos framework (validation of a virtual keyboard
// entry), written from this program's calls.
using System;

namespace Ralsanex.Kernos.UI.VirtualKeyboard
{
	/// <summary>
	/// Called by the virtual keyboard (sender) when a value is entered. The callback checks or
	/// applies args.EnteredValue, and sets IsValid to false with an ErrorMessage to refuse it.
	/// </summary>
	public delegate void ValidateFromExternalSourceCallback(object sender, ValidationArgs args);

	/// <summary>
	/// The entered value and the verdict of its validation.
	/// </summary>
	public class ValidationArgs : EventArgs
	{
		#region Member variables
		private object m_enteredValue;
		private bool m_isValid = true;
		private string m_errorMessage = string.Empty;
		#endregion

		#region Constructors
		/// <summary>
		/// Arguments for the value entered; valid until the callback says otherwise.
		/// </summary>
		public ValidationArgs(object enteredValue)
		{
			m_enteredValue = enteredValue;
		}
		#endregion

		#region Properties
		/// <summary>
		/// The value entered; the callback may replace it with the value to keep.
		/// </summary>
		public object EnteredValue
		{
			get { return m_enteredValue; }
			set { m_enteredValue = value; }
		}

		/// <summary>
		/// False refuses the value (true by default).
		/// </summary>
		public bool IsValid
		{
			get { return m_isValid; }
			set { m_isValid = value; }
		}

		/// <summary>
		/// Message shown when the value is refused.
		/// </summary>
		public string ErrorMessage
		{
			get { return m_errorMessage; }
			set { m_errorMessage = value; }
		}
		#endregion
	}
}
