// Demo stand-in of the instrument: the module's fault monitoring statistic (a high temperature
// reported when the environment asks for one).
using System;
using System.Globalization;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// The fault monitoring statistic of the module. The demo instrument never heats up unless
	/// the environment variable <see cref="HighTemperatureVariable"/> is set: its value is the
	/// number of seconds after the start of the instrument at which the temperature becomes high
	/// (0, or a value that is not a number, at once); the high temperature alarm then stays on.
	/// </summary>
	public class FaultMonitoringStatistic : InstrumentObject
	{
		/// <summary>The environment variable that makes the demo instrument report a high temperature.</summary>
		public const string HighTemperatureVariable = "SUI8100_DEMO_HIGH_TEMPERATURE";
		/// <summary>Path of the statistic.</summary>
		public const string StatisticPath = "/Instrument8100/FaultMonitoring/Statistic";

		private int m_secondsToHigh = -1;

		/// <summary>
		/// Statistic at the given path; a temperature high at once is told at once.
		/// </summary>
		public FaultMonitoringStatistic(Instrument instrument, string path) : base(instrument, path)
		{
			string delay = Environment.GetEnvironmentVariable(HighTemperatureVariable);
			if (delay == null || delay.Length == 0)
				return;
			if (!int.TryParse(delay, NumberStyles.Integer, CultureInfo.InvariantCulture, out m_secondsToHigh) || m_secondsToHigh < 0)
				m_secondsToHigh = 0;
			if (m_secondsToHigh == 0)
				m_instrument.NotifyPath(m_path);
		}

		/// <summary>
		/// One second of the instrument: the temperature becomes high when its delay ends.
		/// </summary>
		public void Second()
		{
			if (m_secondsToHigh > 0 && --m_secondsToHigh == 0)
				m_instrument.NotifyPath(m_path);
		}

		/// <summary>
		/// The alarms read through GetAlarm: the high temperature alarm is on once the
		/// temperature is high; no other fault is seen.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (!member.StartsWith("Alarm["))
				return null;
			bool on = m_secondsToHigh == 0 && member == "Alarm[" + EFaultMonitoringAlarmType.eHighTemperature + "]";
			InstrumentObject alarm = new InstrumentObject(m_instrument, m_path + "/" + member);
			alarm.SetValue("CurrentState", LoopbackCounter.AlarmState(typeof(EAlarmState), on));
			alarm.SetValue("HistoryState", LoopbackCounter.AlarmState(typeof(EAlarmState), on));
			return alarm.Instance;
		}
	}
}
