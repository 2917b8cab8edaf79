// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework (the text box
// edited through the virtual keyboard), written from this program's calls.
using System;
using System.Globalization;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;

namespace Ralsanex.Protocol.Design.Sui
{
	/// <summary>
	/// A text box that, when clicked (and not read-only), opens the virtual keyboard on its
	/// value. An entered value is checked against MinCharCount/MaxCharCount and
	/// MinValue/MaxValue, then by ValidationMethod; an accepted one becomes the Text
	/// (formatted by MaskFormat when that is set) and is kept in the SettingElement, if any.
	/// </summary>
	public class InputDialogTextBox : XMaskTextbox
	{
		#region Members
		private string m_editLabel = string.Empty;
		private string m_inputDialogTitle = string.Empty;
		private string m_maskFormat = string.Empty;
		private KeyboardType m_keyboardType;
		private ValidateFromExternalSourceCallback m_validationMethod;
		private object m_minValue;
		private object m_maxValue;
		private int m_minCharCount;
		private int m_maxCharCount = int.MaxValue;
		private SettingElement m_settingElement;
		#endregion

		#region Properties
		/// <summary>Label shown above the value in the keyboard.</summary>
		public string EditLabel
		{
			get { return m_editLabel; }
			set { m_editLabel = value; }
		}

		/// <summary>Title of the keyboard window.</summary>
		public string InputDialogTitle
		{
			get { return m_inputDialogTitle; }
			set { m_inputDialogTitle = value; }
		}

		/// <summary>Numeric format of an accepted value (e.g. "0.00E-00"); empty: as entered.</summary>
		public string MaskFormat
		{
			get { return m_maskFormat; }
			set { m_maskFormat = value == null ? string.Empty : value; }
		}

		public KeyboardType KeyboardType
		{
			get { return m_keyboardType; }
			set { m_keyboardType = value; }
		}

		/// <summary>Called with each entered value that passes the limits; may refuse it.</summary>
		public ValidateFromExternalSourceCallback ValidationMethod
		{
			get { return m_validationMethod; }
			set { m_validationMethod = value; }
		}

		/// <summary>Smallest value accepted (in the base of the mask); null: no limit.</summary>
		public object MinValue
		{
			get { return m_minValue; }
			set { m_minValue = value; }
		}

		/// <summary>Largest value accepted (in the base of the mask); null: no limit.</summary>
		public object MaxValue
		{
			get { return m_maxValue; }
			set { m_maxValue = value; }
		}

		public int MinCharCount
		{
			get { return m_minCharCount; }
			set { m_minCharCount = value; }
		}

		public int MaxCharCount
		{
			get { return m_maxCharCount; }
			set { m_maxCharCount = value; }
		}

		/// <summary>Page setting that keeps the accepted value (a string).</summary>
		public SettingElement SettingElement
		{
			get { return m_settingElement; }
			set { m_settingElement = value; }
		}
		#endregion

		#region Keyboard
		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			if (!ReadOnly && Enabled)
			{
				showInputDialog();
			}
		}

		/// <summary>
		/// Keys typed in the box itself are ignored: the value is entered on the keyboard,
		/// where it is validated.
		/// </summary>
		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			e.Handled = true;
			base.OnKeyPress(e);
		}

		private void showInputDialog()
		{
			KeyboardSettings settings = new KeyboardSettings();
			settings.Title = m_inputDialogTitle;
			settings.Label = m_editLabel;
			settings.Value = Text;
			settings.KeyboardType = keyboardTypeOfMask();
			settings.ValidationMethod = new ValidateFromExternalSourceCallback(validateEntry);
			settings.Tag = this;
			if (SuiBase.Instance.VirtualKeyboard.ShowKeyboard(FindForm(), settings) == DialogResult.OK)
			{
				string entered = SuiBase.Instance.VirtualKeyboard.EnteredValue;
				double number;
				if (m_maskFormat.Length > 0 && double.TryParse(entered, NumberStyles.Float, CultureInfo.InvariantCulture, out number))
				{
					entered = number.ToString(m_maskFormat, CultureInfo.InvariantCulture);
				}
				Text = entered;
				if (m_settingElement != null)
				{
					m_settingElement.Value = Text;
				}
			}
		}

		/// <summary>
		/// The keys the keyboard offers for the box: those of the base its mask holds (b: binary,
		/// h: hexadecimal, # or 9: decimal, whole without a decimal point in the mask, else on the
		/// box's own numeric keyboard if it names one, with the decimal point), the
		/// full keyboard for a box without digits in its mask (a text).
		/// </summary>
		private KeyboardType keyboardTypeOfMask()
		{
			if (MaskString.IndexOf('b') >= 0)
			{
				return KeyboardType.Binary;
			}
			if (MaskString.IndexOf('h') >= 0)
			{
				return KeyboardType.Hexadecimal;
			}
			if (MaskString.IndexOf('#') >= 0 || MaskString.IndexOf('9') >= 0)
			{
				if (MaskString.IndexOf('.') < 0)
				{
					return KeyboardType.Integer;
				}
				return ((m_keyboardType & KeyboardType.ALLOW_NUMBERS) != 0) ? (m_keyboardType | KeyboardType.DecimalNumeric) : KeyboardType.Exponential;
			}
			return KeyboardType.Full;
		}

		/// <summary>
		/// Checks the length and the limits, then passes the value to ValidationMethod.
		/// </summary>
		private void validateEntry(object sender, ValidationArgs v)
		{
			string entered = (v.EnteredValue == null) ? string.Empty : v.EnteredValue.ToString();
			if (entered.Length < m_minCharCount || entered.Length > m_maxCharCount)
			{
				v.IsValid = false;
				v.ErrorMessage = string.Format("Enter {0} to {1} characters.", m_minCharCount, m_maxCharCount);
				return;
			}
			if (!isInRange(entered))
			{
				v.IsValid = false;
				v.ErrorMessage = string.Format("Enter a value from {0} to {1}.", m_minValue, m_maxValue);
				return;
			}
			if (m_validationMethod != null)
			{
				m_validationMethod(sender, v);
			}
		}

		/// <summary>
		/// Whether a value lies within MinValue..MaxValue, read in the base of the mask
		/// (b: binary, h: hexadecimal, else decimal); values that do not read as numbers are
		/// left to ValidationMethod.
		/// </summary>
		private bool isInRange(string entered)
		{
			double value;
			if (!readNumber(entered, out value))
			{
				return true;
			}
			double limit;
			if (m_minValue != null && readNumber(m_minValue.ToString(), out limit) && value < limit)
			{
				return false;
			}
			if (m_maxValue != null && readNumber(m_maxValue.ToString(), out limit) && value > limit)
			{
				return false;
			}
			return true;
		}

		private bool readNumber(string text, out double number)
		{
			text = text.Replace(" ", string.Empty);
			number = 0;
			int numberBase = (MaskString.IndexOf('b') >= 0) ? 2 : ((MaskString.IndexOf('h') >= 0) ? 16 : 10);
			if (numberBase == 10)
			{
				return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
			}
			try
			{
				number = Convert.ToUInt64(text, numberBase);
				return true;
			}
			catch (FormatException)
			{
				return false;
			}
			catch (OverflowException)
			{
				return false;
			}
			catch (ArgumentException)
			{
				return false;
			}
		}
		#endregion
	}
}
