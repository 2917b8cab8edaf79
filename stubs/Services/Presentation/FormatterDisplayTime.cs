// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Globalization;

namespace Ralsanex.Protocol.Services.Presentation
{
	/// <summary>
	/// Time zone in which times are shown.
	/// </summary>
	public enum TimeZoneType
	{
		Utc,
		Local
	}

	/// <summary>
	/// Whether event times are shown as a date and time, or relative to the test start.
	/// </summary>
	public enum TestTimeDisplayType
	{
		Absolute,
		Relative
	}

	/// <summary>
	/// Formats the date/time and test-time displays of the preferences.
	/// </summary>
	public class FormatterDisplayTime
	{
		private string m_dateTimeFormat = "yyyy-MM-dd HH:mm:ss";

		public FormatterDisplayTime()
		{
		}

		/// <summary>
		/// A date and time, already in the zone to show.
		/// </summary>
		public string GetDisplayTime(DateTime dateTime)
		{
			return dateTime.ToString(m_dateTimeFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// The running time of a test started at startTime, as hours:mm:ss in a 10-character
		/// field ("  00:12:34"); runningTimer is the running time in seconds.
		/// </summary>
		public string GetDisplayTestTime(DateTime startTime, long runningTimer)
		{
			TimeSpan running = TimeSpan.FromSeconds(runningTimer);
			long hours = (long)running.TotalHours;
			return string.Format(CultureInfo.InvariantCulture, "{0,10}",
				string.Format(CultureInfo.InvariantCulture, "{0:00}:{1:00}:{2:00}", hours, running.Minutes, running.Seconds));
		}
	}
}
