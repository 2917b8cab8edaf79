// Demo stand-in of the instrument: the external timing port (Clock Synchronization page), its Tx
// output looped back to its Rx input.
using System;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// A configuration of the external timing port (/Instrument8100/ExternalTimingTx/ or
	/// ExternalTimingRx/Configuration): a change is seen at once on both statistics.
	/// </summary>
	public class ExternalTimingConfiguration : InstrumentObject
	{
		/// <summary>
		/// Configuration at the given path.
		/// </summary>
		public ExternalTimingConfiguration(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>The Tx and Rx statistics follow the new setting.</summary>
		protected override void Changed(string member)
		{
			base.Changed(member);
			m_instrument.NotifyPath(ExternalTimingStatistic.TxPath + "Statistic");
			m_instrument.NotifyPath(ExternalTimingStatistic.RxPath + "Statistic");
		}
	}

	/// <summary>
	/// The Rx statistic of the external timing port (/Instrument8100/ExternalTimingRx/Statistic):
	/// it receives the signal the Tx side sends. A digital signal (DS1, E1) and a sine wave do
	/// not read each other (LOS); a framed receiver finds no frame in a signal of the other
	/// framing standard (LOF) and takes an unframed one for AIS. The frequency received is the
	/// nominal one of the type sent, its offset that from the nominal frequency of the type
	/// expected (frequency alarm when not 0). The Tx side, locked to its external input, loses
	/// the lock while the input is lost (LOC).
	/// </summary>
	public class ExternalTimingStatistic : InstrumentObject
	{
		/// <summary>The Tx side of the external timing port.</summary>
		public const string TxPath = "/Instrument8100/ExternalTimingTx/";
		/// <summary>The Rx side of the external timing port.</summary>
		public const string RxPath = "/Instrument8100/ExternalTimingRx/";

		/// <summary>Nominal frequency (bps or Hz) of each EExternalTimingInterfaceType.</summary>
		private static readonly long[] s_frequencies = new long[] { 1544000, 2048000, 2048000, 5000000, 10000000 };

		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public ExternalTimingStatistic(Instrument instrument, string path) : base(instrument, path)
		{
		}

		private static int Setting(Instrument instrument, string side, string member)
		{
			return instrument.Setting(side + "Configuration", member);
		}

		/// <summary>True for the digital interface types (DS1, E1), false for the sine waves.</summary>
		private static bool Digital(int interfaceType)
		{
			return interfaceType <= (int)EExternalTimingInterfaceType.E1;
		}

		/// <summary>
		/// True when the named alarm of an external timing statistic (Tx or Rx) is on.
		/// </summary>
		public static bool AlarmOn(Instrument instrument, string statisticPath, string alarm)
		{
			int sent = Setting(instrument, TxPath, "InterfaceType");
			int expected = Setting(instrument, RxPath, "InterfaceType");
			bool los = Digital(sent) != Digital(expected);
			if (statisticPath.StartsWith(TxPath))
				return alarm == EExternalTimingAlarmTypeTx.UnstableInputLocking.ToString() && los &&
					Setting(instrument, TxPath, "ClockMode") == (int)EExternalTimingClockMode.External;
			bool framed = Digital(expected) && Setting(instrument, RxPath, "Framing") == (int)EExternalTimingFraming.Framed;
			bool sentFramed = Setting(instrument, TxPath, "Framing") == (int)EExternalTimingFraming.Framed;
			switch ((EExternalTimingAlarmTypeRx)Enum.Parse(typeof(EExternalTimingAlarmTypeRx), alarm))
			{
				case EExternalTimingAlarmTypeRx.Los:
					return los;
				case EExternalTimingAlarmTypeRx.Lof:
					return !los && framed && sentFramed && sent != expected;
				case EExternalTimingAlarmTypeRx.Ais:
					return !los && framed && !sentFramed;
			}
			return !los && s_frequencies[sent] != s_frequencies[expected];
		}

		/// <summary>Frequency, NominalFrequency and FrequencyOffset read through the interfaces.</summary>
		protected override object Compute(string member, Type type)
		{
			long nominal = s_frequencies[Setting(m_instrument, RxPath, "InterfaceType")];
			long frequency = AlarmOn(m_instrument, m_path, EExternalTimingAlarmTypeRx.Los.ToString()) ? 0 : s_frequencies[Setting(m_instrument, TxPath, "InterfaceType")];
			switch (member)
			{
				case "NominalFrequency":
					return ChangeType(nominal, type);
				case "Frequency":
					return ChangeType(frequency, type);
				case "FrequencyOffset":
					return ChangeType(frequency == 0 ? 0 : frequency - nominal, type);
			}
			return null;
		}
	}
}
