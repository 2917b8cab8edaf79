// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Globalization;
using System.Text;
using Ralsanex.Kernos.Globalization;

namespace Ralsanex.Protocol.Services.Presentation
{
	#region CountFormatInfo
	/// <summary>
	/// Formats error and event counts for string.Format: counts that fit the count boxes
	/// are shown in full, larger ones in exponential form.
	/// </summary>
	public class CountFormatInfo : IFormatProvider, ICustomFormatter
	{
		/// <summary>Largest count shown digit by digit.</summary>
		private const double MaxFullCount = 9999999999.0;

		private Translator m_translator;

		/// <summary>
		/// Creates the format for the translator of the page showing the counts.
		/// </summary>
		public CountFormatInfo(Translator translator)
		{
			m_translator = translator;
		}

		public object GetFormat(Type formatType)
		{
			return (formatType == typeof(ICustomFormatter)) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (arg == null)
			{
				return string.Empty;
			}
			if (!(arg is IConvertible) || arg is string || arg is bool || arg is DateTime)
			{
				return arg.ToString();
			}
			double count = Convert.ToDouble(arg, CultureInfo.InvariantCulture);
			if (Math.Abs(count) > MaxFullCount)
			{
				return count.ToString("0.000E+00", CultureInfo.InvariantCulture);
			}
			return Math.Round(count).ToString("0", CultureInfo.InvariantCulture);
		}
	}
	#endregion

	#region DurationFormatInfo
	/// <summary>
	/// Formats a duration (TimeSpan, or a number of seconds) as [-][d ]hh:mm:ss.
	/// </summary>
	public class DurationFormatInfo : IFormatProvider, ICustomFormatter
	{
		public object GetFormat(Type formatType)
		{
			return (formatType == typeof(ICustomFormatter)) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (arg == null)
			{
				return string.Empty;
			}
			TimeSpan span;
			if (arg is TimeSpan)
			{
				span = (TimeSpan)arg;
			}
			else if (arg is IConvertible && !(arg is string))
			{
				span = TimeSpan.FromSeconds(Convert.ToDouble(arg, CultureInfo.InvariantCulture));
			}
			else
			{
				return arg.ToString();
			}
			StringBuilder text = new StringBuilder();
			if (span < TimeSpan.Zero)
			{
				text.Append('-');
				span = span.Negate();
			}
			if (span.Days > 0)
			{
				text.Append(span.Days.ToString(CultureInfo.InvariantCulture)).Append("d ");
			}
			text.AppendFormat(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", span.Hours, span.Minutes, span.Seconds);
			return text.ToString();
		}
	}
	#endregion

	#region TraceFormatInfo
	/// <summary>
	/// Formats a received trace (J0, J1, J2 / TTI) for display, as a string or as bytes.
	/// </summary>
	public class TraceFormatInfo : IFormatProvider, ICustomFormatter
	{
		/// <summary>
		/// Trace formats. The 16-byte form carries a marker/CRC byte and 15 characters; the
		/// 64-byte form ends with CR LF; MultiByte shows every byte in hexadecimal.
		/// </summary>
		public enum TraceFormat
		{
			tf16 = 0,
			Tti16 = 0,
			Format16 = 0,
			tf64 = 1,
			Format64 = 1,
			MultiByte = 2
		}

		private TraceFormat m_format;

		public TraceFormatInfo(TraceFormat format)
		{
			m_format = format;
		}

		public object GetFormat(Type formatType)
		{
			return (formatType == typeof(ICustomFormatter)) ? this : null;
		}

		public string Format(string format, object arg, IFormatProvider formatProvider)
		{
			if (arg == null)
			{
				return string.Empty;
			}
			byte[] bytes = arg as byte[];
			string trace = (bytes != null) ? Encoding.GetEncoding(28591).GetString(bytes) : arg.ToString();

			if (m_format == TraceFormat.MultiByte)
			{
				StringBuilder hex = new StringBuilder();
				foreach (char c in trace)
				{
					if (hex.Length > 0)
					{
						hex.Append(' ');
					}
					hex.Append(((int)c & 0xFF).ToString("X2", CultureInfo.InvariantCulture));
				}
				return hex.ToString();
			}
			if (m_format == TraceFormat.tf16 && trace.Length == 16 && trace[0] >= (char)0x80)
			{
				// The first byte is the marker with the CRC-7 of the message.
				trace = trace.Substring(1);
			}
			trace = trace.TrimEnd('\r', '\n', '\0');
			StringBuilder text = new StringBuilder(trace.Length);
			foreach (char c in trace)
			{
				text.Append((c < ' ' || c > '~') ? '.' : c);
			}
			return text.ToString();
		}
	}
	#endregion
}
