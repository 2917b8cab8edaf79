// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Text;
using Ralsanex.Kernos.Globalization;

namespace Ralsanex.Protocol.Services.Presentation
{
	/// <summary>
	/// Masks, lengths and numeric formats shared by the pages, and the string helpers they use.
	/// Masks are in the syntax of XMaskTextbox.MaskString: [..] a group of entry characters
	/// (# a decimal digit, b a binary digit, h a hexadecimal digit), (..) a literal,
	/// Xn{..} a group repeated n times.
	/// Lengths are the number of digits a value is padded to (SuiConversion.ConvertBase).
	/// </summary>
	public sealed class StringManipulations
	{
		#region Masks
		/// <summary>One binary digit.</summary>
		public const string Binary1 = "[b]";
		/// <summary>Three binary digits.</summary>
		public const string Binary3 = "[bbb]";
		/// <summary>Four binary digits.</summary>
		public const string Binary4 = "[bbbb]";
		/// <summary>One byte in binary.</summary>
		public const string Binary8 = "[bbbbbbbb]";
		/// <summary>One byte in binary, as two groups of four bits.</summary>
		public const string Binary4x2 = "X2{[bbbb]A1( )}";
		/// <summary>32 bits in binary, as four groups of eight bits.</summary>
		public const string Binary8x4 = "X4{[bbbbbbbb]A1( )}";
		/// <summary>One byte in hexadecimal.</summary>
		public const string Hexadecimal2 = "[hh]";
		/// <summary>32 bits in hexadecimal, as four groups of two digits.</summary>
		public const string Hexadecimal4x2 = "X4{[hh]A1( )}";
		/// <summary>Up to three decimal digits.</summary>
		public const string ThreeDigitsMask = "[###]";
		/// <summary>Up to four decimal digits.</summary>
		public const string FourDigitsMask = "[####]";
		/// <summary>Up to five decimal digits.</summary>
		public const string FiveDigitsMask = "[#####]";
		/// <summary>Amount of errors to inject.</summary>
		public const string InjectionAmountMask = "D0[###]";
		/// <summary>Error injection rate, e.g. 1.00E-05.</summary>
		public const string InjectionRateMask = "D0[9](.)D0[9](E-)D0[9]";
		#endregion

		#region Lengths
		public const int Binary1Length = 1;
		public const int Binary3Length = 3;
		public const int Binary4Length = 4;
		public const int Binary8Length = 8;
		public const int Binary4x2Length = 8;
		public const int Binary8x4Length = 32;
		public const int Hexadecimal2Length = 2;
		public const int Hexadecimal4Length = 4;
		public const int Hexadecimal4x2Length = 8;
		#endregion

		#region Numeric formats
		/// <summary>Rate entered on a Tx page, e.g. 1.00E-05.</summary>
		public const string ExponentialFormatTx = "0.00E-00";
		/// <summary>Rate measured on an Rx page, e.g. 2.50E-07.</summary>
		public const string ExponentialFormatRx = "0.00E-00";
		/// <summary>GFP per-second counts, large positive values, e.g. 1.25E+06.</summary>
		public const string ExponentialFormatRxGfp = "0.00E+00";
		/// <summary>A percentage already scaled to 0..100.</summary>
		public const string PercentageFormat = "0.00";
		public const string DoubleOneSignificantDigitFormat = "0.0";
		public const string DoubleTwoSignificantDigitsFormat = "0.00";
		#endregion

		private StringManipulations()
		{
		}

		#region Methods
		/// <summary>
		/// Translated name of an enum value: translator key prefix + "." + member name.
		/// A value the enum does not define gives its number after the prefix.
		/// </summary>
		public static string GetStringFromEnumValue(Type enumType, long value, Translator translator, string prefix)
		{
			return translator.GetString(prefix + "." + MemberName(enumType, value));
		}

		/// <summary>
		/// Name of an enum value: where several members share the value, the first one declared
		/// (Enum.ToString picks any of them); the number when no member has it.
		/// </summary>
		internal static string MemberName(Type enumType, long value)
		{
			foreach (System.Reflection.FieldInfo field in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
			{
				if (Convert.ToInt64(field.GetRawConstantValue()) == value)
					return field.Name;
			}
			return Enum.ToObject(enumType, value).ToString();
		}

		/// <summary>
		/// Same as the numeric form, for a value given as an enum member or a boxed number.
		/// </summary>
		public static string GetStringFromEnumValue(Type enumType, object value, Translator translator, string prefix)
		{
			return GetStringFromEnumValue(enumType, Convert.ToInt64(value), translator, prefix);
		}

		/// <summary>
		/// The characters of a string in reverse order ("001" gives "100").
		/// </summary>
		public static string InvertString(string text)
		{
			if (text == null)
			{
				return null;
			}
			char[] chars = text.ToCharArray();
			Array.Reverse(chars);
			return new string(chars);
		}
		#endregion
	}
}
