// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Globalization;

namespace Ralsanex.Protocol.Services.Presentation
{
	/// <summary>
	/// Numeric conversions for display: number bases, frequency offsets and time units.
	/// </summary>
	public sealed class SuiConversion
	{
		#region Bases
		public const int BaseBinary = 2;
		public const int BaseDecimal = 10;
		public const int BaseHexadecimal = 16;
		#endregion

		#region Time units
		/// <summary>
		/// Time units, in the order of ConvertFromMicroSecToTimeUnit.
		/// </summary>
		public enum TimeUnit
		{
			MICROSECOND = 0,
			MILLISECOND = 1,
			SECOND = 2,
			MINUTE = 3,
			HOUR = 4
		}

		/// <summary>
		/// Microseconds in one unit, indexed by TimeUnit: a value in microseconds divided by
		/// the entry gives the value in that unit.
		/// </summary>
		public static readonly double[] ConvertFromMicroSecToTimeUnit = new double[] { 1.0, 1000.0, 1000000.0, 60000000.0, 3600000000.0 };
		#endregion

		private SuiConversion()
		{
		}

		#region Methods
		/// <summary>
		/// Converts a value written in one base into another base, with no padding.
		/// </summary>
		public static string ConvertBase(object value, int fromBase, int toBase)
		{
			return ConvertBase(value, fromBase, toBase, int.MinValue);
		}

		/// <summary>
		/// Converts a value written in one base (spaces of a mask are ignored) into another
		/// base, padded with leading zeros up to length digits (int.MinValue: no padding).
		/// Hexadecimal digits are upper case. An empty value gives an empty string.
		/// </summary>
		public static string ConvertBase(object value, int fromBase, int toBase, int length)
		{
			string text = Convert.ToString(value, CultureInfo.InvariantCulture).Replace(" ", string.Empty);
			if (text.Length == 0)
			{
				return string.Empty;
			}
			long number;
			if (fromBase == BaseDecimal)
			{
				number = long.Parse(text, NumberStyles.Integer, CultureInfo.InvariantCulture);
			}
			else
			{
				number = (long)Convert.ToUInt64(text, fromBase);
			}
			string result = (toBase == BaseDecimal) ? number.ToString(CultureInfo.InvariantCulture) : Convert.ToString(number, toBase).ToUpper(CultureInfo.InvariantCulture);
			if (length > result.Length)
			{
				result = result.PadLeft(length, '0');
			}
			return result;
		}

		/// <summary>
		/// Frequency offset in parts per million of the nominal frequency (both in bit/s).
		/// </summary>
		public static double ConvertBpsToPpm(double offsetBps, double nominalBps)
		{
			if (nominalBps == 0)
			{
				return 0;
			}
			return Math.Round(offsetBps * 1000000.0 / nominalBps, 2);
		}
		#endregion
	}
}
