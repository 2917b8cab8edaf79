// Demo stand-in of the instrument: the loopback of every Tx layer to the Rx side of the same
// layer, and the alarm and error counters the Rx statistics read.
using System;
using System.Collections;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// Loops each Tx object (path .../Tx/.../XInjection) back to the Rx statistic of the same
	/// layer (path .../Rx/.../XStatistic): the alarm it generates is current there, the errors it
	/// sends are counted there while the test runs, with alarmed and errored seconds; alarm
	/// starts and ends go to the test logger.
	/// </summary>
	public class Loopback
	{
		#region Members

		/// <summary>Bits per second the error rates apply to (an STS-1 / STM-0 payload).</summary>
		public const double BitRate = 51840000;

		private Instrument	m_instrument;
		private Hashtable	m_counters		= new Hashtable();	// key -> Counter
		private Hashtable	m_activeAlarms	= new Hashtable();	// key -> LogRecord of the alarm's start

		#endregion

		#region Counter

		/// <summary>What the Rx side has seen of one alarm or one error type.</summary>
		public class Counter
		{
			/// <summary>Seen since the last history reset.</summary>
			public bool		History;
			/// <summary>Seconds the alarm was on while the test ran.</summary>
			public long		Seconds;
			/// <summary>Errors counted.</summary>
			public long		Count;
			/// <summary>Seconds with at least one error.</summary>
			public long		ErroredSeconds;
			/// <summary>Errors counted in the last second.</summary>
			public long		LastSecondCount;
			/// <summary>Fraction of an error carried to the next second (automated errors).</summary>
			public double	Pending;
			/// <summary>Errors counted in the current second.</summary>
			public long		SecondCount;
		}

		#endregion

		/// <summary>
		/// Loopback of the given instrument.
		/// </summary>
		public Loopback(Instrument instrument)
		{
			m_instrument = instrument;
		}

		#region Paths and names

		/// <summary>
		/// The Rx statistic a Tx object loops back to; null for objects that are not Tx injections.
		/// </summary>
		public static string RxPathOf(string txPath)
		{
			int last = txPath.LastIndexOf('/');
			string name = txPath.Substring(last + 1);
			if (txPath.IndexOf("/Tx/") == -1 || !name.EndsWith("Injection"))
				return null;
			return txPath.Substring(0, last + 1).Replace("/Tx/", "/Rx/") + name.Substring(0, name.Length - "Injection".Length) + "Statistic";
		}

		/// <summary>
		/// The Tx injection that loops back to an Rx statistic (null for other paths).
		/// </summary>
		public static string TxPathOf(string rxPath)
		{
			int last = rxPath.LastIndexOf('/');
			string name = rxPath.Substring(last + 1);
			if (rxPath.IndexOf("/Rx/") == -1 || !name.EndsWith("Statistic"))
				return null;
			return rxPath.Substring(0, last + 1).Replace("/Rx/", "/Tx/") + name.Substring(0, name.Length - "Statistic".Length) + "Injection";
		}

		/// <summary>
		/// The name an alarm or error type is matched by on both sides: the enum member name
		/// without its lower-case prefix (rsaLof -> lof, rseB1 -> b1).
		/// </summary>
		public static string Normalize(object value)
		{
			string name = Convert.ToString(value);
			int i = 0;
			while (i < name.Length && (char.IsLower(name[i]) || name[i] == '_'))
				i++;
			if (i < name.Length)
				name = name.Substring(i);
			return name.Replace("_", string.Empty).ToLower();
		}

		private static string Key(string rxPath, string kind, string name)
		{
			return rxPath + "|" + kind + "|" + Normalize(name);
		}

		/// <summary>
		/// The counter of an alarm or error (kind "Alarm" or "Error") of an Rx statistic.
		/// </summary>
		public Counter GetCounter(string rxPath, string kind, string name)
		{
			string key = Key(rxPath, kind, name);
			Counter counter = (Counter)m_counters[key];
			if (counter == null)
			{
				counter = new Counter();
				m_counters[key] = counter;
			}
			return counter;
		}

		#endregion

		#region State of the Tx side

		/// <summary>
		/// The alarm a Tx object generates now (null when it generates none).
		/// </summary>
		private static object GeneratedAlarm(InstrumentObject tx)
		{
			object status = tx.GetValue("AlarmGenerationStatus");
			if (status is bool && (bool)status)
				return tx.GetValue("AlarmType");
			return null;
		}

		/// <summary>
		/// The error type a Tx object uses in the given mode ("Manual" or "Automated").
		/// </summary>
		private static object ErrorType(InstrumentObject tx, string mode)
		{
			object value = tx.GetValue(mode + "ErrorType");
			string modeMark = mode == "Manual" ? "anual" : "uto";
			foreach (string member in tx.Members)
			{
				if (member.StartsWith("ErrorType[") && member.ToLower().IndexOf(modeMark) != -1)
					value = tx.GetValue(member);
			}
			return value;
		}

		/// <summary>
		/// True when the Tx side of the given Rx statistic generates the named alarm.
		/// </summary>
		public bool IsAlarmActive(string rxPath, string alarmName)
		{
			foreach (InstrumentObject tx in TxObjects)
			{
				if (RxPathOf(tx.ObjectPath) == rxPath)
				{
					object alarm = GeneratedAlarm(tx);
					if (alarm != null && Normalize(alarm) == Normalize(alarmName))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True when any Tx object generates an alarm (the global alarm of the summary).
		/// </summary>
		public bool AnyAlarmActive
		{
			get
			{
				foreach (InstrumentObject tx in TxObjects)
				{
					if (RxPathOf(tx.ObjectPath) != null && GeneratedAlarm(tx) != null)
						return true;
				}
				return false;
			}
		}

		/// <summary>
		/// True when any alarm was seen since the last history reset.
		/// </summary>
		public bool AnyHistory
		{
			get
			{
				foreach (DictionaryEntry entry in m_counters)
				{
					if (((string)entry.Key).IndexOf("|Alarm|") != -1 && ((Counter)entry.Value).History)
						return true;
				}
				return AnyAlarmActive;
			}
		}

		/// <summary>
		/// True when an alarm of the given alarm-summary layer is on now (history false) or was
		/// seen since the last history reset (history true).
		/// </summary>
		public bool LayerAlarm(string layer, bool history)
		{
			foreach (InstrumentObject tx in TxObjects)
			{
				string rxPath = RxPathOf(tx.ObjectPath);
				object alarm = rxPath == null ? null : GeneratedAlarm(tx);
				if (alarm != null && LayerOf(rxPath, alarm.ToString()) == layer)
					return true;
			}
			if (history)
			{
				foreach (DictionaryEntry entry in m_counters)
				{
					string[] key = ((string)entry.Key).Split('|');
					if (key[1] == "Alarm" && ((Counter)entry.Value).History && LayerOf(key[0], key[2]) == layer)
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The alarm-summary layer (EAlarmSummaryLayer name) of an alarm of an Rx statistic: by
		/// the statistic (RS, MS, pointer) or by the layer node it belongs to.
		/// </summary>
		public static string LayerOf(string rxPath, string alarm)
		{
			string name = rxPath.Substring(rxPath.LastIndexOf('/') + 1);
			if (name.StartsWith("Rs"))
				return "SectionRs";
			if (name.StartsWith("Ms"))
				return "LineMs";
			if (name.StartsWith("PtrAdj"))
				return "Hop";
			string node = rxPath.Substring(0, rxPath.LastIndexOf('/'));
			node = node.Substring(node.LastIndexOf('/') + 1).ToLower();
			if (node.IndexOf('[') != -1)
				node = node.Substring(0, node.IndexOf('['));
			if (node.StartsWith("optical") || node.StartsWith("bnc") || node.StartsWith("bantam"))
				return "Physical";
			if (node.StartsWith("pattern"))
				return Normalize(alarm).IndexOf("lss") != -1 ? "PatternLss" : "PatternBer";
			if (node.IndexOf("vcg") != -1)
				return "Vcat";
			if (node.StartsWith("gfp") || node.StartsWith("externalethernet"))
				return "Gfp";
			if (node.StartsWith("oc") || node.StartsWith("stm") || (node.StartsWith("sts") && node.EndsWith("e")))
				return "SectionRs";
			if (node.StartsWith("sts") || node.StartsWith("au"))
				return "Hop";
			if (node.StartsWith("vt") || node.StartsWith("tu"))
				return "Lop";
			foreach (string pdh in new string[] { "Ds1", "Ds3", "E1", "E2", "E3", "E4" })
			{
				if (node.StartsWith(pdh.ToLower()))
					return pdh;
			}
			return string.Empty;
		}

		private ArrayList TxObjects
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (InstrumentObject instrumentObject in m_instrument.Objects)
				{
					if (instrumentObject.ObjectPath.IndexOf("/Tx/") != -1)
						list.Add(instrumentObject);
				}
				return list;
			}
		}

		#endregion

		#region Changes

		/// <summary>
		/// A Tx object was written: its Rx statistic shows the change at once.
		/// </summary>
		public void TxChanged(InstrumentObject tx)
		{
			string rxPath = RxPathOf(tx.ObjectPath);
			if (rxPath == null)
				return;
			object alarm = GeneratedAlarm(tx);
			if (alarm != null)
				GetCounter(rxPath, "Alarm", alarm.ToString()).History = true;
			NotifyRx(rxPath);
		}

		/// <summary>
		/// The Tx object sends its amount of manual errors: counted on the Rx side while the test
		/// runs.
		/// </summary>
		public void SendManualErrors(InstrumentObject tx)
		{
			string rxPath = RxPathOf(tx.ObjectPath);
			object type = ErrorType(tx, "Manual");
			if (rxPath == null || type == null || !m_instrument.TestStatistic.IsRunning)
				return;
			object amount = tx.GetValue("AmountOfManualErrors");
			AddErrors(GetCounter(rxPath, "Error", type.ToString()), amount == null ? 1 : Convert.ToInt64(amount));
			NotifyRx(rxPath);
		}

		private static void AddErrors(Counter counter, long count)
		{
			if (count <= 0)
				return;
			counter.Count		+= count;
			counter.SecondCount	+= count;
			counter.History		= true;
		}

		private void NotifyRx(string rxPath)
		{
			m_instrument.NotifyPath(rxPath);
			foreach (InstrumentObject instrumentObject in m_instrument.Objects)
			{
				if (instrumentObject.ObjectPath.StartsWith(rxPath + "/"))
					m_instrument.NotifyPath(instrumentObject.ObjectPath);
			}
			m_instrument.NotifyPath(Instrument.TestPath + "AlarmSummary");
		}

		/// <summary>
		/// One second of the running test: alarmed seconds of the generated alarms, automated
		/// errors at their rate, errored seconds, and the logger's alarm starts and ends.
		/// </summary>
		public void Second()
		{
			Hashtable active = new Hashtable();
			foreach (InstrumentObject tx in TxObjects)
			{
				string rxPath = RxPathOf(tx.ObjectPath);
				if (rxPath == null)
					continue;
				object alarm = GeneratedAlarm(tx);
				if (alarm != null)
				{
					Counter counter = GetCounter(rxPath, "Alarm", alarm.ToString());
					counter.Seconds++;
					counter.History = true;
					active[Key(rxPath, "Alarm", alarm.ToString())] = new string[] { rxPath, alarm.ToString() };
				}
				object status = tx.GetValue("AutomatedErrorGenerationStatus");
				object type = ErrorType(tx, "Automated");
				if (status is bool && (bool)status && type != null)
				{
					object rate = tx.GetValue("AutomatedErrorRate");
					Counter counter = GetCounter(rxPath, "Error", type.ToString());
					counter.Pending += (rate == null ? 1e-9 : Convert.ToDouble(rate)) * BitRate;
					long count = (long)Math.Floor(counter.Pending);
					counter.Pending -= count;
					AddErrors(counter, count);
				}
			}
			foreach (Counter counter in m_counters.Values)
			{
				if (counter.SecondCount > 0)
					counter.ErroredSeconds++;
				counter.LastSecondCount	= counter.SecondCount;
				counter.SecondCount		= 0;
			}

			TestLogger logger = m_instrument.TestLogger;
			foreach (DictionaryEntry entry in active)
			{
				if (!m_activeAlarms.Contains(entry.Key))
				{
					string[] alarm = (string[])entry.Value;
					m_activeAlarms[entry.Key] = logger.AddRecord(alarm[0], alarm[1]);
				}
			}
			foreach (object key in new ArrayList(m_activeAlarms.Keys))
			{
				if (!active.Contains(key))
				{
					logger.EndRecord((LogRecord)m_activeAlarms[key]);
					m_activeAlarms.Remove(key);
				}
				else
					logger.ContinueRecord((LogRecord)m_activeAlarms[key]);
			}
		}

		/// <summary>
		/// Test stopped: every alarm still on ends in the logger.
		/// </summary>
		public void Stop()
		{
			foreach (LogRecord record in m_activeAlarms.Values)
				m_instrument.TestLogger.EndRecord(record);
			m_activeAlarms.Clear();
		}

		/// <summary>
		/// Clears the histories (histories true) or every count (false).
		/// </summary>
		public void Reset(bool histories)
		{
			if (histories)
			{
				foreach (Counter counter in m_counters.Values)
					counter.History = false;
			}
			else
				m_counters.Clear();
		}

		#endregion
	}

	/// <summary>
	/// An alarm (path .../XStatistic/Alarm[type]) or an error (.../XStatistic/Error[type]) of an
	/// Rx statistic, as the loopback makes it: current and history states, alarmed seconds, error
	/// count, rate and errored seconds.
	/// </summary>
	public class LoopbackCounter : InstrumentObject
	{
		private string	m_rxPath;
		private string	m_kind;
		private string	m_name;

		/// <summary>
		/// Counter at the given path.
		/// </summary>
		public LoopbackCounter(Instrument instrument, string path) : base(instrument, path)
		{
			int last		= path.LastIndexOf('/');
			string name		= path.Substring(last + 1);
			int open		= name.IndexOf('[');
			m_rxPath		= path.Substring(0, last);
			m_kind			= open == -1 ? name : name.Substring(0, open);
			m_name			= open == -1 ? string.Empty : name.Substring(open + 1).TrimEnd(']');
		}

		/// <summary>
		/// The loopback's values for the alarm or error members.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			Loopback loopback = m_instrument.Loopback;
			bool current, history;
			long seconds = 0, count = 0, erroredSeconds = 0;
			if (m_kind == "GlobalAlarm")
			{
				current = loopback.AnyAlarmActive;
				history = loopback.AnyHistory;
			}
			else
			{
				Loopback.Counter counter = loopback.GetCounter(m_rxPath, m_kind, m_name);
				current = m_kind == "Alarm" ? loopback.IsAlarmActive(m_rxPath, m_name) : counter.LastSecondCount > 0;
				history = current || counter.History;
				seconds = counter.Seconds;
				count = counter.Count;
				erroredSeconds = counter.ErroredSeconds;
			}
			switch (member)
			{
				case "CurrentState":
				case "Current":
					return AlarmState(type, current);
				case "HistoryState":
				case "History":
					return AlarmState(type, history);
				case "AlarmedSeconds":
				case "Seconds":
					return ChangeType(seconds, type);
				case "Count":
				case "TotalCount":
					return ChangeType(count, type);
				case "LastSecondCount":
					return ChangeType(m_kind == "GlobalAlarm" ? 0 : loopback.GetCounter(m_rxPath, m_kind, m_name).LastSecondCount, type);
				case "ErroredSeconds":
					return ChangeType(erroredSeconds, type);
				case "Rate":
					double running = m_instrument.TestStatistic.RunningSeconds;
					return ChangeType(running == 0 ? 0.0 : count / (running * Loopback.BitRate), type);
			}
			return null;
		}

		/// <summary>
		/// The states and counts for the report.
		/// </summary>
		public override Hashtable ReportValues()
		{
			Hashtable values = new Hashtable();
			values["CurrentState"]		= Compute("CurrentState", typeof(EAlarmState));
			values["HistoryState"]		= Compute("HistoryState", typeof(EAlarmState));
			values["AlarmedSeconds"]	= Compute("AlarmedSeconds", typeof(long));
			if (m_kind == "Error")
			{
				values["Count"]				= Compute("Count", typeof(long));
				values["Rate"]				= Compute("Rate", typeof(double));
				values["ErroredSeconds"]	= Compute("ErroredSeconds", typeof(long));
			}
			return values;
		}

		/// <summary>
		/// An alarm state of the given type: on or off.
		/// </summary>
		public static object AlarmState(Type type, bool on)
		{
			if (type == typeof(bool))
				return on;
			if (on)
				return Instrument.StateValue(type, "alarmTriggered", "eAlarmed");
			return Instrument.StateValue(type, "alarmDeactivated", "Off");
		}
	}

	/// <summary>
	/// An Rx statistic (path .../Rx/.../XStatistic): what it receives is what the Tx side of
	/// the same layer sends: traces, overhead bytes, labels and other values the Tx injection
	/// keeps under the same member name.
	/// </summary>
	public class RxStatistic : InstrumentObject
	{
		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public RxStatistic(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// The Tx injection's value of the member (the received trace is the one sent in the
		/// Tx trace format); null when the Tx side keeps none.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			string txPath = Loopback.TxPathOf(m_path);
			if (txPath == null || !m_instrument.HasObject(txPath))
				return null;
			InstrumentObject tx = m_instrument.FindObject(txPath);
			if (member == "Trace" && tx.GetValue("TraceFormat") != null)
				return tx.GetValue("Trace[" + tx.GetValue("TraceFormat") + "]");
			return tx.GetValue(member);
		}
	}

	/// <summary>
	/// The alarm summary of test 1: its alarms are on when any looped-back alarm is.
	/// </summary>
	public class AlarmSummary : InstrumentObject
	{
		/// <summary>
		/// Summary at the given path.
		/// </summary>
		public AlarmSummary(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// Current and history alarm states follow the loopback; Layers lists one layer per
		/// EAlarmSummaryLayer.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "Layers")
			{
				ArrayList layers = new ArrayList();
				foreach (string name in Enum.GetNames(typeof(EAlarmSummaryLayer)))
					layers.Add(new AlarmSummaryLayer(m_instrument, m_path + "/Layer[" + name + "]", name).Instance);
				return new InstrumentList(m_instrument, m_path + "/Layers", layers, 0).Instance;
			}
			if (type.IsEnum && type.Name == "EAlarmState")
			{
				bool history = member.IndexOf("History") != -1;
				return LoopbackCounter.AlarmState(type, history ? m_instrument.Loopback.AnyHistory : m_instrument.Loopback.AnyAlarmActive);
			}
			return null;
		}
	}
}

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// One layer of the alarm summary (IAlarmSummaryLayer): its current and history states
	/// follow the looped-back alarms of that layer.
	/// </summary>
	public class AlarmSummaryLayer : InstrumentObject
	{
		private string m_layer;

		/// <summary>
		/// The layer of the given EAlarmSummaryLayer name.
		/// </summary>
		public AlarmSummaryLayer(Instrument instrument, string path, string layer) : base(instrument, path)
		{
			m_layer = layer;
		}

		/// <summary>
		/// LayerId, Current and History.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			switch (member)
			{
				case "LayerId":
					return Enum.Parse(typeof(EAlarmSummaryLayer), m_layer);
				case "Current":
					return LoopbackCounter.AlarmState(type, m_instrument.Loopback.LayerAlarm(m_layer, false));
				case "History":
					return LoopbackCounter.AlarmState(type, m_instrument.Loopback.LayerAlarm(m_layer, true));
			}
			return null;
		}
	}
}
