// Demo stand-in of the instrument: the objects that measure what the loopback carries (GFP
// traffic and overhead, service disruption, external timing), and the settings they read.
using System;
using System.Collections;
using System.Text.RegularExpressions;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	public partial class Instrument
	{
		/// <summary>
		/// The measuring object kept at a path (null for the other paths): the GFP statistics,
		/// counters and overhead, the service disruption injection and summary alarm, and the
		/// external timing port's configurations and Rx statistic.
		/// </summary>
		private InstrumentObject CreateMeasuredObject(string path, string baseName)
		{
			if (path.IndexOf("/Gfp/") != -1)
			{
				if (baseName == "Counter")
					return new GfpCounter(this, path);
				if (path.EndsWith("/Gfp/Statistic"))
					return new GfpStatistic(this, path);
				if (baseName == "OhInjection")
					return new GfpOhInjection(this, path);
				if (baseName == "OhStatistic")
					return new GfpOhStatistic(this, path);
			}
			if (baseName == "SdtInjection")
				return new SdtInjection(this, path);
			if (path == TestPath + "AlarmSummary/SdtAlarm")
				return new SdtSummaryAlarm(this, path);
			if (path == ExternalTimingStatistic.TxPath + "Configuration" || path == ExternalTimingStatistic.RxPath + "Configuration")
				return new ExternalTimingConfiguration(this, path);
			if (path == ExternalTimingStatistic.RxPath + "Statistic")
				return new ExternalTimingStatistic(this, path);
			return null;
		}

		/// <summary>
		/// The value of a member of the object at a path as a number (an enum's value, 1 for
		/// true): what the program wrote, else the member's default.
		/// </summary>
		public int Setting(string path, string member)
		{
			InstrumentObject instrumentObject = FindObject(path);
			object value = instrumentObject.GetValue(member);
			if (value == null)
				value = instrumentObject.DefaultFor(member, typeof(int));
			return Convert.ToInt32(value);
		}
	}

	public partial class Loopback
	{
		/// <summary>
		/// One second of the running test for what the instrument measures: the GFP traffic and
		/// the service disruption measurements.
		/// </summary>
		private void MeasureSecond()
		{
			CarryGfpTraffic();
			foreach (InstrumentObject instrumentObject in m_instrument.Objects)
			{
				if (instrumentObject is SdtStatisticRx)
					((SdtStatisticRx)instrumentObject).Second(this);
			}
		}

		/// <summary>Words of alarm type names that name the layer, the direction or the kind.</summary>
		private static readonly string[] s_layerWords = new string[] { "alarm", "type", "ms", "mult", "section", "path", "lop", "ds1", "ds3",
			"e1", "e2", "e3", "e4", "tx", "rx", "gfp", "ch", "cmf", "upi", "e", "ext", "eth", "optical", "elect", "conn", "evgat", "vcg" };

		/// <summary>
		/// The name an alarm of an Rx statistic has on the pages: the words of its type name that
		/// are not the layer's, in capitals, with the layer's mark where SONET and SDH give one
		/// (rsaLof -> LOF; PathAis -> AIS-P or AU-AIS; MsAlarmTypeAis -> AIS-L or MS-AIS).
		/// </summary>
		public static string DisplayName(string rxPath, string alarm)
		{
			// The lower-case prefix goes (rsaLof, eE1_ALARM_TYPE_AIS, _AlarmLom).
			string name = alarm.TrimStart('_');
			int start = 0;
			while (start < name.Length && char.IsLower(name[start]))
				start++;
			if (start < name.Length)
				name = name.Substring(start).TrimStart('_');
			ArrayList words = new ArrayList();
			string pattern = name.IndexOf('_') != -1 ? "[^_]+" : "[A-Z]+(?=[A-Z][a-z])|[A-Z]?[a-z0-9]+|[A-Z]+";
			foreach (Match match in Regex.Matches(name, pattern))
				words.Add(match.Value.ToUpper());
			while (words.Count > 1 && Array.IndexOf(s_layerWords, ((string)words[0]).ToLower()) != -1)
				words.RemoveAt(0);
			if (words.Count > 1 && (string)words[words.Count - 1] == "ALARM")
				words.RemoveAt(words.Count - 1);
			string core = string.Join("-", (string[])words.ToArray(typeof(string)));
			bool sdh = DataPathBuilder.IsSdh(rxPath);
			bool pointer = core == "AIS" || core == "LOP";
			switch (LayerOf(rxPath, alarm))
			{
				case "SectionRs":
					return core != "TIMS" ? core : sdh ? "RS-TIM" : "TIM-S";
				case "LineMs":
					return sdh ? "MS-" + core : core + "-L";
				case "Hop":
					return sdh ? (pointer ? "AU-" : "HP-") + core : core.StartsWith("ERDI") ? core : core + "-P";
				case "Lop":
					return sdh ? (pointer ? "TU-" : "LP-") + core : core.StartsWith("ERDI") ? core : core + "-V";
			}
			return core;
		}

		/// <summary>
		/// True when an alarm of the given service disruption layer and trigger is generated now
		/// on the watched data path or a layer above it (a port's LOS counts for the section).
		/// </summary>
		public bool SdtDefect(string watched, ESdtLayer layer, ESdtTrigger trigger)
		{
			foreach (InstrumentObject tx in TxObjects)
			{
				string rxPath = RxPathOf(tx.ObjectPath);
				object alarm = rxPath == null ? null : GeneratedAlarm(tx);
				if (alarm == null || !watched.StartsWith(rxPath.Substring(0, rxPath.LastIndexOf('/') + 1)))
					continue;
				string alarmLayer = LayerOf(rxPath, alarm.ToString());
				if ((alarmLayer == layer.ToString() || (alarmLayer == "Physical" && layer == ESdtLayer.SectionRs)) &&
					Normalize(alarm).EndsWith(trigger.ToString().ToLower()))
					return true;
			}
			return false;
		}

		/// <summary>
		/// The current state of an alarm the instrument measures itself rather than receives
		/// from a Tx object (the external timing port's alarms); null for the other alarms.
		/// </summary>
		private object MeasuredAlarm(string rxPath, string alarmName)
		{
			bool active;
			if (rxPath == ExternalTimingStatistic.TxPath + "Statistic" || rxPath == ExternalTimingStatistic.RxPath + "Statistic")
				active = ExternalTimingStatistic.AlarmOn(m_instrument, rxPath, alarmName);
			else
				return null;
			if (active)
				GetCounter(rxPath, "Alarm", alarmName).History = true;
			return active;
		}
	}

	/// <summary>
	/// The switch of a service disruption measurement (path .../SdtInjection): switched on, the
	/// measurement starts again.
	/// </summary>
	public class SdtInjection : InstrumentObject
	{
		/// <summary>
		/// Injection at the given path.
		/// </summary>
		public SdtInjection(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>MeasurementStatus on restarts the measurement's statistic.</summary>
		protected override void Changed(string member)
		{
			base.Changed(member);
			string statistic = m_path.Substring(0, m_path.LastIndexOf('/') + 1) + "SdtStatistic";
			if (member == "MeasurementStatus" && true.Equals(GetValue(member)))
				((SdtStatisticRx)m_instrument.FindObject(statistic)).Restart();
			m_instrument.NotifyPath(statistic);
		}
	}

	/// <summary>
	/// The alarm summary's service disruption alarm: on while a disruption of either measurement
	/// lasts, history once one was seen since the last history reset.
	/// </summary>
	public class SdtSummaryAlarm : InstrumentObject
	{
		/// <summary>
		/// Alarm at the given path.
		/// </summary>
		public SdtSummaryAlarm(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>CurrentState and HistoryState read through the interfaces.</summary>
		protected override object Compute(string member, Type type)
		{
			if (member != "CurrentState" && member != "HistoryState")
				return null;
			bool on = false;
			for (int id = 1; id <= 2; id++)
			{
				SdtStatisticRx statistic = (SdtStatisticRx)m_instrument.FindObject("/Instrument8100/ServiceDisruption[@id='" + id + "']/SdtStatistic");
				on |= statistic.Disrupted(member == "HistoryState");
			}
			return LoopbackCounter.AlarmState(type, on);
		}
	}
}
