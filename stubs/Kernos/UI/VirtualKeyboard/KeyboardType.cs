// Small working replacement of the absent Kernos framework (virtual keyboard layouts), written
// from this program's calls.
using System;

namespace Ralsanex.Kernos.UI.VirtualKeyboard
{
	/// <summary>
	/// Keys a virtual keyboard offers. The pages name the same layout several ways; the names of
	/// one layout share its value. The ALLOW_* names are combined with '|'.
	/// </summary>
	[Flags]
	public enum KeyboardType
	{
		#region Every key (text)
		/// <summary>Full keyboard: every key.</summary>
		None = 0,
		Default = 0,
		Full = 0,
		Standard = 0,
		AlphaNumeric = 0,
		Alphanumeric = 0,
		AlphanumericShiftFull = 0,
		KT_ALPHA = 0,
		ktAlphanumeric = 0,
		Live = 0,
		Interpreted = 0,
		ShortcutAlt = 0,
		SimpleKeyboard = 0,
		#endregion

		#region Whole numbers
		/// <summary>Digits.</summary>
		Integer = 0x01,
		Numeric = 0x01,
		Numerical = 0x01,
		SmallNumerical = 0x01,
		IntegerKeyboard = 0x01,
		KBTYPE_INTEGER = 0x01,
		NumberPad = 0x01,
		NumPad = 0x01,
		NumberSimple = 0x01,
		NumericOnly = 0x01,
		NumericNoDecimal = 0x01,
		NumericKeypad = 0x01,
		NumericWithIncDecUpDown = 0x01,
		NumericFull = 0x01,
		NumericAndX = 0x01,
		DigitalWithResult = 0x01,
		InputDialog1EBnGB = 0x01,
		MPS12 = 0x01,
		ALLOW_NUMBERS = 0x01,
		ALLOW_NUMBERS_ONLY = 0x01,
		#endregion

		#region Decimal numbers
		/// <summary>Digits and the decimal point.</summary>
		DecimalNumeric = 0x03,
		DecimalKeyboard = 0x03,
		NumericDecimal = 0x03,
		NumericDot = 0x03,
		ufmNumPoint = 0x03,
		#endregion

		#region Exponential numbers (rates)
		/// <summary>Decimal point and exponent keys, combined with ALLOW_NUMBERS.</summary>
		ALLOW_FORMATTED_NUMBERS = 0x06,
		/// <summary>Digits, decimal point and exponent (e.g. 1.00E-05).</summary>
		Exponential = 0x07,
		ExponentialKeyboard = 0x07,
		Scientific = 0x07,
		ScientificNumeric = 0x07,
		NumericRate = 0x07,
		RateKeyboard = 0x07,
		DecExp099 = 0x07,
		DecExp12 = 0x07,
		InputDialog1Ea2 = 0x07,
		#endregion

		#region Binary
		/// <summary>0 and 1.</summary>
		Binary = 0x08,
		IntegerBinary = 0x08,
		KeypadBinary = 0x08,
		kBinary4x2 = 0x08,
		enBinary8 = 0x08,
		kTypeValidationBinary = 0x08,
		#endregion

		#region Hexadecimal
		/// <summary>Digits and A to F.</summary>
		Hexadecimal = 0x10,
		HexaDecimal = 0x10,
		KeypadHexa = 0x10,
		kHexadecimal2 = 0x10,
		enHexa2 = 0x10,
		kTypeValidationHexadecimal = 0x10
		#endregion
	}
}
