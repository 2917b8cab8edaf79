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
	public partial class Loopback
	{
		#region Members

		/// <summary>Bits per second the error rates apply to on a layer of no known rate (an STS-1 / STM-0).</summary>
		public const double BitRate = 51840000;

		private Instrument	m_instrument;
		private Hashtable	m_counters		= new Hashtable();	// key -> Counter
		private Hashtable	m_activeAlarms	= new Hashtable();	// key -> LogRecord of the alarm's start
		private Hashtable	m_pointers		= new Hashtable();	// Rx pointer statistic path -> current pointer value
		private Hashtable	m_performance	= new Hashtable();	// Rx statistic path + "|near" or "|far" -> Performance

		/// <summary>Number of pointer values (0 to 782, the offsets of an AU/STS pointer).</summary>
		public const int PointerRange = 783;
		/// <summary>Pointer value of a path nobody moved (the usual 522).</summary>
		public const int DefaultPointer = 522;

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
			/// <summary>The type's name as the counter was first asked for (a record's name).</summary>
			public string	Name;
		}

		/// <summary>
		/// The error performance (G.826 style) of one end of an Rx statistic while the test ran:
		/// errored, severely errored and unavailable seconds, background block errors.
		/// </summary>
		public class Performance
		{
			/// <summary>Errored seconds (available time).</summary>
			public long Es;
			/// <summary>Severely errored seconds (available time).</summary>
			public long Ses;
			/// <summary>Unavailable seconds: from the start of 10 severely errored seconds in a row.</summary>
			public long Uas;
			/// <summary>Background block errors: errors in the other errored seconds.</summary>
			public long Bbe;
			/// <summary>Errors counted in available time.</summary>
			public long Ec;
			/// <summary>Severely errored periods: runs of 3 to 9 severely errored seconds.</summary>
			public long Sep;
			/// <summary>Severely errored seconds in a row so far.</summary>
			public int Run;
		}

		/// <summary>Blocks per second an error performance counts (8000 frames).</summary>
		public const long BlocksPerSecond = 8000;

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
			return SidePath(txPath, "/Tx/", "Injection", "/Rx/", "Statistic");
		}

		/// <summary>
		/// The Rx statistic of the VCAT group a member's VCAT injection belongs to (its alarms are
		/// the group's as well); null for other paths.
		/// </summary>
		public string GroupStatisticOf(string txPath)
		{
			if (txPath.IndexOf("/Tx/") == -1 || !txPath.EndsWith("/VcatInjection"))
				return null;
			TestTreeNode member = m_instrument.RootNode.FindByDataPath(txPath);
			if (member == null || member.MemberOf == null)
				return null;
			return member.MemberOf.DataPathFor("Rx") + "Statistic";
		}

		/// <summary>
		/// The Tx injection that loops back to an Rx statistic (null for other paths).
		/// </summary>
		public static string TxPathOf(string rxPath)
		{
			return SidePath(rxPath, "/Rx/", "Statistic", "/Tx/", "Injection");
		}

		/// <summary>
		/// The path of the other side: direction and object kind swapped, the object's attribute
		/// kept (RsOhInjection[@timeslot='2'] -> RsOhStatistic[@timeslot='2']); null when the path
		/// is not of the given direction and kind.
		/// </summary>
		private static string SidePath(string path, string direction, string kind, string otherDirection, string otherKind)
		{
			int last = path.LastIndexOf('/');
			string name = path.Substring(last + 1);
			int attribute = name.IndexOf('[');
			string attributeText = attribute == -1 ? string.Empty : name.Substring(attribute);
			name = attribute == -1 ? name : name.Substring(0, attribute);
			if (path.IndexOf(direction) == -1 || !name.EndsWith(kind))
				return null;
			return path.Substring(0, last + 1).Replace(direction, otherDirection) + name.Substring(0, name.Length - kind.Length) + otherKind + attributeText;
		}

		/// <summary>
		/// The name an alarm or error type is matched by on both sides: the enum member name
		/// without its lower-case prefix and the leading words naming the layer or direction,
		/// which differ between the Tx and Rx enums (rsaLof -> lof, rseB1 -> b1,
		/// eGfpTxErrorCHecCorrectable and eErrorCHecCorrectable -> errorcheccorrectable,
		/// eE1_ALARM_TYPE_TS16_AIS -> ts16ais).
		/// </summary>
		public static string Normalize(object value)
		{
			string name = Convert.ToString(value);
			int i = 0;
			while (i < name.Length && (char.IsLower(name[i]) || name[i] == '_'))
				i++;
			if (i < name.Length)
				name = name.Substring(i);
			// An E1 name keeps every word after its kind (eE1_ALARM_TYPE_LOS_MFRAME -> LOS_MFRAME).
			int kind = Math.Max(name.IndexOf("ALARM_TYPE_"), name.IndexOf("ERROR_TYPE_"));
			if (kind != -1)
				name = name.Substring(kind + "ALARM_TYPE_".Length);
			else if (name.IndexOf('_') != -1)
				name = name.Substring(name.LastIndexOf('_') + 1);
			bool stripped = true;
			while (stripped)
			{
				stripped = false;
				foreach (string word in new string[] { "Gfp", "Ch", "Tx", "Rx", "Alarm" })
				{
					if (name.StartsWith(word) && name.Length > word.Length && char.IsUpper(name[word.Length]))
					{
						name = name.Substring(word.Length);
						stripped = true;
					}
				}
			}
			name = name.Replace("_", string.Empty).ToLower();
			object received = s_receivedAs[name];
			return received == null ? name : (string)received;
		}

		/// <summary>
		/// Tx types the Rx side reports under another name: the client management frames of a
		/// GFP channel (loss of client signal or sync shows as LOCS, FDI and RDI as another CMF).
		/// </summary>
		private static readonly Hashtable s_receivedAs = receivedAs();

		private static Hashtable receivedAs()
		{
			Hashtable table = new Hashtable();
			table["cmfupilossofsignal"]	= "losyncalarm";
			table["cmfupilossofsync"]	= "losyncalarm";
			table["cmfupifdi"]			= "cmfothercmfalarm";
			table["cmfupirdi"]			= "cmfothercmfalarm";
			table["pathsummary"]		= "path";
			return table;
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
				counter.Name = name;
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
			// A GFP channel sends client management frames instead.
			status = tx.GetValue("ManagementFrameStatus");
			if (status is bool && (bool)status)
				return tx.GetValue("ManagementFrameUpiValue");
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
		/// True when the Tx side of the given Rx statistic generates the named alarm, or when
		/// the Rx side sees it in what it receives (see ReceivedAlarm; then seen in the history
		/// too).
		/// </summary>
		public bool IsAlarmActive(string rxPath, string alarmName)
		{
			object measured = MeasuredAlarm(rxPath, alarmName);
			if (measured != null)
				return (bool)measured;
			if (ReceivedAlarm(rxPath, alarmName))
			{
				Counter counter = GetCounter(rxPath, "Alarm", alarmName);
				// Seen now for the first time since the history was reset: the summary shows it.
				if (!counter.History)
					m_instrument.NotifyPath(Instrument.TestPath + "AlarmSummary");
				counter.History = true;
				return true;
			}
			foreach (InstrumentObject tx in TxObjects)
			{
				if (RxPathOf(tx.ObjectPath) == rxPath || GroupStatisticOf(tx.ObjectPath) == rxPath)
				{
					object alarm = GeneratedAlarm(tx);
					if (alarm != null && Normalize(alarm) == Normalize(alarmName))
						return true;
				}
			}
			return false;
		}

		/// <summary>
		/// True when the Rx statistic sees the named alarm in what it receives: a connector's LOS
		/// while its Tx side sends no signal (LOS generated, an optical one's laser off); the SQ
		/// mismatch of a VCAT member (of any member, for the group) when the SQ the member's Tx
		/// side sends differs from its expected SQ; a trace, label or pattern other than expected
		/// (see ExpectedMismatch); a GFP client's link loss while its GFP layer does not deliver.
		/// A statistic no longer in the test tree sees none.
		/// </summary>
		private bool ReceivedAlarm(string rxPath, string alarmName)
		{
			if (!InTestTree(rxPath))
				return false;
			if (rxPath.EndsWith("/GfpFAdapter/ExternalEthernet/Statistic"))
				return !new GfpLayer(this, rxPath).Delivers;
			string name = Normalize(alarmName);
			if (name.EndsWith("los") && LayerOf(rxPath, alarmName) == "Physical")
				return !PortStatistic.SignalSent(m_instrument, rxPath.Replace("/Rx/", "/Tx/"));
			return (name == "sqm" && SqMismatch(rxPath)) || ExpectedMismatch(rxPath, alarmName);
		}

		/// <summary>
		/// True when the named alarm of an Rx statistic is a mismatch its layer's Rx injection,
		/// with that monitoring enabled, sees: TIM (TIM-S) when the trace received (J0, J1, J2,
		/// TU-3 J1) is not the expected one in the expected format; UNEQ when the signal label
		/// received is unequipped and another is expected, PLM when another one is received.
		/// LSS when a pattern receiver expects another pattern than is sent (see PatternMismatch).
		/// </summary>
		private bool ExpectedMismatch(string rxPath, string alarmName)
		{
			string name = Normalize(alarmName);
			if (name.EndsWith("lss"))
				return PatternMismatch(rxPath);
			bool tim = name.EndsWith("tim") || name.EndsWith("tims");
			bool uneq = name.EndsWith("uneq");
			string injectionPath = SidePath(rxPath, "/Rx/", "Statistic", "/Rx/", "Injection");
			if (!(tim || uneq || name.EndsWith("plm")) || injectionPath == null || !m_instrument.HasObject(injectionPath))
				return false;
			InstrumentObject expected = m_instrument.FindObject(injectionPath);
			RxStatistic received = m_instrument.FindObject(rxPath) as RxStatistic;
			if (received == null || !true.Equals(expected.GetValue(tim ? "TimMonitoringStatus" : "PlmMonitoringStatus")))
				return false;
			if (!tim)
			{
				long label = Number(received.Received("PathSignalLabel"));
				return label != Number(expected.GetValue("PathSignalLabel")) && (label == 0) == uneq;
			}
			object format = expected.GetValue("ExpectedTraceFormat");
			if (format == null)
				format = Enum.ToObject(typeof(ETraceFormat), 0);
			string trace = Convert.ToString(expected.GetValue("ExpectedTrace[" + format + "]")).TrimEnd(' ', '\0');
			return Number(received.Received("TraceFormat")) != Number(format) || Convert.ToString(received.Received("Trace")).TrimEnd(' ', '\0') != trace;
		}

		/// <summary>
		/// True when the pattern receiver of an Rx statistic (its Configuration) expects another
		/// pattern, another inversion or another user pattern value than its Tx side sends; live
		/// traffic is not compared.
		/// </summary>
		private bool PatternMismatch(string rxPath)
		{
			string rxConfiguration = rxPath.Substring(0, rxPath.LastIndexOf('/') + 1) + "Configuration";
			string txConfiguration = rxConfiguration.Replace("/Rx/", "/Tx/");
			if (!m_instrument.HasObject(rxConfiguration) || !m_instrument.HasObject(txConfiguration))
				return false;
			InstrumentObject expected = m_instrument.FindObject(rxConfiguration);
			InstrumentObject sent = m_instrument.FindObject(txConfiguration);
			if (true.Equals(expected.GetValue("ReceiveLiveStatus")))
				return false;
			return Number(expected.GetValue("Pattern")) != Number(sent.GetValue("Pattern"))
				|| true.Equals(expected.GetValue("InvertedPatternStatus")) != true.Equals(sent.GetValue("InvertedPatternStatus"))
				|| UserPatternValue(expected) != UserPatternValue(sent);
		}

		/// <summary>
		/// The 32 bits of the user pattern a pattern configuration sends or expects (that of its
		/// CurrentUserPatternIndex); 0 when it uses another pattern.
		/// </summary>
		private long UserPatternValue(InstrumentObject configuration)
		{
			if (Number(configuration.GetValue("Pattern")) != (long)EPattern.ePattern_UserPattern)
				return 0;
			int index = m_instrument.Setting(configuration.ObjectPath, "CurrentUserPatternIndex");
			return Number(m_instrument.FindObject(Instrument.TestPath + "UserPattern").GetValue("UserPattern[" + index + "]"));
		}

		/// <summary>An enum or number kept by an object as a number (0 when none is kept).</summary>
		private static long Number(object value)
		{
			return value == null ? 0 : Convert.ToInt64(value);
		}

		/// <summary>
		/// True when a VCAT member of the Rx statistic's node (the node itself, or the members of
		/// a group) receives another SQ than it expects.
		/// </summary>
		private bool SqMismatch(string rxPath)
		{
			TestTreeNode node = m_instrument.RootNode.FindByDataPath(rxPath);
			if (node == null || node.Parent == null)
				return false;
			ArrayList members = node.MemberOf != null ? new ArrayList(new TestTreeNode[] { node }) : node.VcatMembers;
			foreach (TestTreeNode member in members)
			{
				VcgMemberInjection tx = m_instrument.FindObject(member.DataPathFor("Tx") + "VcatInjection") as VcgMemberInjection;
				VcgMemberInjection rx = m_instrument.FindObject(member.DataPathFor("Rx") + "VcatInjection") as VcgMemberInjection;
				if (tx != null && rx != null && tx.Sq != rx.Sq)
					return true;
			}
			return false;
		}

		/// <summary>
		/// True when any Tx object generates an alarm, an Rx statistic sees one in what it
		/// receives or a GFP client has lost its link (the global alarm of the summary).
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
				return AnyReceivedAlarm(null) || AnyGfpLinkLoss;
			}
		}

		/// <summary>
		/// True when an Rx statistic of the test tree sees an alarm of its counters, of the given
		/// alarm-summary layer (of any layer for null), in what it receives now (see
		/// ReceivedAlarm).
		/// </summary>
		private bool AnyReceivedAlarm(string layer)
		{
			foreach (string key in new ArrayList(m_counters.Keys))
			{
				string[] parts = key.Split('|');
				if (parts[1] != "Alarm" || (layer != null && LayerOf(parts[0], parts[2]) != layer))
					continue;
				if (ReceivedAlarm(parts[0], parts[2]))
					return true;
			}
			return false;
		}

		/// <summary>
		/// True when an Rx statistic stands at a data path of a node of the test tree (not at a
		/// removed node's).
		/// </summary>
		private bool InTestTree(string rxPath)
		{
			string path = TestTreeNode.InstrumentPath(rxPath);
			TestTreeNode node = m_instrument.RootNode.FindByDataPath(path);
			return node != null && node.Parent != null && Array.IndexOf(node.DataPaths, path.Substring(0, path.LastIndexOf('/') + 1)) != -1;
		}

		/// <summary>
		/// True when any alarm of the test tree was seen since the last history reset.
		/// </summary>
		public bool AnyHistory
		{
			get
			{
				foreach (DictionaryEntry entry in m_counters)
				{
					string key = (string)entry.Key;
					if (key.IndexOf("|Alarm|") != -1 && ((Counter)entry.Value).History && InTestTree(key.Substring(0, key.IndexOf('|'))))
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
			if (AnyReceivedAlarm(layer) || (layer == "GfpLinkLoss" && AnyGfpLinkLoss))
				return true;
			foreach (DictionaryEntry entry in m_counters)
			{
				string[] key = ((string)entry.Key).Split('|');
				Counter counter = (Counter)entry.Value;
				if (key[1] == "Alarm" && history && counter.History && LayerOf(key[0], key[2]) == layer)
					return true;
				// The port's and the pattern's errors have rows of their own: on while errors
				// arrive (in the last second), seen until the history is reset.
				if (key[1] == "Error" && (counter.LastSecondCount > 0 || (history && counter.History)) && ErrorLayerOf(key[0]) == layer)
					return true;
			}
			return false;
		}

		/// <summary>
		/// The alarm-summary layer of the errors of an Rx statistic: PhysicalErrors for a port's,
		/// PatternBer for a pattern's; null for the others (no row of their own).
		/// </summary>
		private static string ErrorLayerOf(string rxPath)
		{
			string layer = LayerOf(rxPath, string.Empty);
			if (layer == "Physical")
				return "PhysicalErrors";
			return layer.StartsWith("Pattern") ? "PatternBer" : null;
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
			// A VCAT member's own alarms (LOM, OOM, SQM) are the group's layer's.
			if (name.StartsWith("Vcat"))
				return "Vcat";
			string node = rxPath.Substring(0, rxPath.LastIndexOf('/'));
			node = node.Substring(node.LastIndexOf('/') + 1).ToLower();
			if (node.IndexOf('[') != -1)
				node = node.Substring(0, node.IndexOf('['));
			if (node.StartsWith("optical") || node.StartsWith("bnc") || node.StartsWith("bantam"))
				return Normalize(alarm).EndsWith("frequency") ? "Frequency" : "Physical";
			if (node.StartsWith("pattern"))
				return Normalize(alarm).IndexOf("lss") != -1 ? "PatternLss" : "PatternBer";
			if (node.IndexOf("vcg") != -1)
				return "Vcat";
			if (node.StartsWith("externalethernet"))
				return "GfpLinkLoss";
			if (node.StartsWith("gfp"))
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

		/// <summary>
		/// Bits per second of the layer of an Rx statistic, the error rates apply to: that of its
		/// node (a connector's line, the payload a pattern fills), else BitRate.
		/// </summary>
		public double BitRateOf(string rxPath)
		{
			TestTreeNode node = m_instrument.RootNode.FindByDataPath(rxPath);
			if (node != null && node.Parent == m_instrument.RootNode && node.Children.Count != 0)
				node = (TestTreeNode)node.Children[0];
			if (node != null && node.TypeName == "TestTreeNodeTypePattern")
				node = node.Parent;
			long rate = node == null ? 0 : PortStatistic.NodeRate(node);
			return rate == 0 ? BitRate : rate;
		}

		private ArrayList TxObjects
		{
			get
			{
				ArrayList list = new ArrayList();
				foreach (InstrumentObject instrumentObject in m_instrument.Objects)
				{
					// Objects of layers the current test tree no longer has send nothing.
					if (instrumentObject.ObjectPath.IndexOf("/Tx/") != -1 && m_instrument.IsActivePath(instrumentObject.ObjectPath))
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
			// An Rx injection holds what its statistic expects, a configuration (Tx or Rx) the
			// pattern sent or expected: the statistic compares again.
			string expectedBy = SidePath(tx.ObjectPath, "/Rx/", "Injection", "/Rx/", "Statistic");
			if (expectedBy == null)
				expectedBy = SidePath(tx.ObjectPath.Replace("/Tx/", "/Rx/"), "/Rx/", "Configuration", "/Rx/", "Statistic");
			if (expectedBy != null)
				m_instrument.NotifyPath(expectedBy);
			// A connector's output follows its injection (an electrical one sends no LOS).
			string output = tx.ObjectPath.Substring(0, tx.ObjectPath.LastIndexOf('/') + 1) + "Statistic";
			if (m_instrument.HasObject(output) && m_instrument.FindObject(output) is PortStatistic)
				m_instrument.NotifyPath(output);
			// What the Rx sides receive may change with it (a laser, an expected value): the
			// alarm summary looks again.
			m_instrument.NotifyPath(Instrument.TestPath + "AlarmSummary");
			string rxPath = RxPathOf(tx.ObjectPath);
			if (rxPath == null)
				return;
			object alarm = GeneratedAlarm(tx);
			string group = GroupStatisticOf(tx.ObjectPath);
			if (alarm != null)
			{
				GetCounter(rxPath, "Alarm", alarm.ToString()).History = true;
				if (group != null)
					GetCounter(group, "Alarm", alarm.ToString()).History = true;
			}
			NotifyRx(rxPath);
			if (group != null)
				m_instrument.NotifyPath(group);
			// The layer's statistic shows the path signal label set with the overhead.
			string node = rxPath.Substring(0, rxPath.LastIndexOf('/') + 1);
			if (rxPath.Substring(node.Length) == "OhStatistic")
				m_instrument.NotifyPath(node + "Statistic");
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

		/// <summary>
		/// The pointer adjustment Tx object sends its increments, decrements or new pointer value:
		/// the pointer of the path moves at once; the Rx side counts the events while the test runs.
		/// </summary>
		public void SendPointer(InstrumentObject tx, string action)
		{
			string rxPath = RxPathOf(tx.ObjectPath);
			if (rxPath == null)
				return;
			int pointer = PointerValue(rxPath);
			bool running = m_instrument.TestStatistic.IsRunning;
			switch (action)
			{
				case "SendPointerIncrement":
				case "SendPointerDecrement":
					bool increment = action == "SendPointerIncrement";
					object steps = tx.GetValue(increment ? "PointerIncrementCount" : "PointerDecrementCount");
					long count = steps == null ? 1 : Convert.ToInt64(steps);
					pointer = (int)(((pointer + (increment ? count : -count)) % PointerRange + PointerRange) % PointerRange);
					if (running)
						AddErrors(GetCounter(rxPath, "Pointer", increment ? "Increment" : "Decrement"), count);
					break;
				case "SendNewPointerValue":
					object value = tx.GetValue("NewPointerValue");
					pointer = value == null ? 0 : Convert.ToInt32(value);
					object ndf = tx.GetValue("NewDataFlagStatus");
					if (running)
						AddErrors(GetCounter(rxPath, "Pointer", ndf is bool && (bool)ndf ? "Ndf" : "NormalNdf"), 1);
					break;
			}
			m_pointers[rxPath] = pointer;
			NotifyRx(rxPath);
			m_instrument.NotifyPath(tx.ObjectPath.Substring(0, tx.ObjectPath.LastIndexOf('/') + 1) + "PtrAdjStatistic");
		}

		/// <summary>
		/// The current pointer value of the path of an Rx pointer statistic.
		/// </summary>
		public int PointerValue(string rxPath)
		{
			object pointer = m_pointers[rxPath];
			return pointer == null ? DefaultPointer : (int)pointer;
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
		/// One second of the running test: alarmed seconds of the generated alarms and of the
		/// alarms the Rx side sees, automated errors at their rate, errored seconds, and the
		/// logger's alarm starts and ends.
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
					string group = GroupStatisticOf(tx.ObjectPath);
					if (group != null && !active.Contains(Key(group, "Alarm", alarm.ToString())))
					{
						GetCounter(group, "Alarm", alarm.ToString()).Seconds++;
						active[Key(group, "Alarm", alarm.ToString())] = null;
					}
				}
				object status = tx.GetValue("AutomatedErrorGenerationStatus");
				object type = ErrorType(tx, "Automated");
				if (status is bool && (bool)status && type != null)
				{
					object rate = tx.GetValue("AutomatedErrorRate");
					Counter counter = GetCounter(rxPath, "Error", type.ToString());
					counter.Pending += (rate == null ? 1e-9 : Convert.ToDouble(rate)) * BitRateOf(rxPath);
					long count = (long)Math.Floor(counter.Pending);
					counter.Pending -= count;
					AddErrors(counter, count);
				}
			}
			// An alarm the Rx side sees in what it receives (no signal, an SQ, trace, label or
			// pattern other than expected) is an alarmed second too, and logged as a generated
			// one (after the error performance, which counts the generated ones).
			Hashtable received = new Hashtable();
			foreach (string key in new ArrayList(m_counters.Keys))
			{
				string[] parts = key.Split('|');
				Counter counter = (Counter)m_counters[key];
				if (parts[1] == "Alarm" && !active.Contains(key) && ReceivedAlarm(parts[0], parts[2]))
				{
					counter.Seconds++;
					received[key] = new string[] { parts[0], counter.Name };
				}
			}
			MeasureSecond();
			countPerformance(active);
			foreach (DictionaryEntry entry in received)
				active[entry.Key] = entry.Value;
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
				if (entry.Value != null && !m_activeAlarms.Contains(entry.Key))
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
		/// One second of error performance for every Rx statistic that saw an alarm or errors:
		/// remote defects (RDI, RAI) and remote errors (REI, FEBE) count for the far end, the
		/// others for the near end; a second with a defect, or with 30% of its blocks errored,
		/// is severely errored. active holds the alarms generated this second, by counter key.
		/// </summary>
		private void countPerformance(Hashtable active)
		{
			Hashtable errors = new Hashtable();
			Hashtable defects = new Hashtable();
			foreach (DictionaryEntry entry in m_counters)
			{
				string[] key = ((string)entry.Key).Split('|');
				if (key[1] != "Alarm" && key[1] != "Error")
					continue;
				bool far = key[2].IndexOf("rdi") != -1 || key[2].IndexOf("rai") != -1 || key[2].IndexOf("rei") != -1 || key[2].IndexOf("febe") != -1;
				string end = key[0] + (far ? "|far" : "|near");
				if (!errors.Contains(end))
					errors[end] = 0L;
				if (key[1] == "Error")
					errors[end] = (long)errors[end] + ((Counter)entry.Value).SecondCount;
				else if (active.Contains(entry.Key) || (key[2] == "sqm" && IsAlarmActive(key[0], key[2])))
					defects[end] = true;
			}
			foreach (string end in errors.Keys)
			{
				Performance performance = (Performance)m_performance[end];
				if (performance == null)
				{
					performance = new Performance();
					m_performance[end] = performance;
				}
				long count = Math.Min((long)errors[end], BlocksPerSecond);
				bool severe = defects.Contains(end) || count * 10 >= BlocksPerSecond * 3;
				if (!severe && performance.Run >= 3 && performance.Run < 10)
					performance.Sep++;
				performance.Run = severe ? performance.Run + 1 : 0;
				if (performance.Run >= 10)
				{
					// The 9 seconds before were the start of unavailable time.
					performance.Uas += performance.Run == 10 ? 10 : 1;
					if (performance.Run == 10)
					{
						performance.Es -= 9;
						performance.Ses -= 9;
					}
					continue;
				}
				performance.Ec += count;
				if (count > 0 || severe)
					performance.Es++;
				if (severe)
					performance.Ses++;
				else
					performance.Bbe += count;
			}
		}

		/// <summary>
		/// The error performance of one end ("near" or "far") of an Rx statistic.
		/// </summary>
		public Performance GetPerformance(string rxPath, string end)
		{
			Performance performance = (Performance)m_performance[rxPath + "|" + end];
			return performance == null ? new Performance() : performance;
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
		/// Forgets the counts, histories, error performance, pointers and alarms on of the Rx
		/// statistics below the given data paths (their node left the test tree); the summary
		/// looks again when a count went.
		/// </summary>
		public void Forget(string[] dataPaths)
		{
			int counters = m_counters.Count;
			foreach (Hashtable table in new Hashtable[] { m_counters, m_activeAlarms, m_pointers, m_performance })
			{
				foreach (string key in new ArrayList(table.Keys))
				{
					foreach (string dataPath in dataPaths)
					{
						if (key.StartsWith(dataPath))
							table.Remove(key);
					}
				}
			}
			if (m_counters.Count != counters)
				m_instrument.NotifyPath(Instrument.TestPath + "AlarmSummary");
		}

		/// <summary>
		/// Clears the histories (histories true) or every count (false), the service disruption measurements' too;
		/// an alarm still on after a count reset is logged again.
		/// </summary>
		public void Reset(bool histories)
		{
			if (histories)
			{
				foreach (Counter counter in m_counters.Values)
					counter.History = false;
			}
			else
			{
				m_counters.Clear();
				m_performance.Clear();
				m_activeAlarms.Clear();
			}
			foreach (InstrumentObject instrumentObject in m_instrument.Objects)
			{
				SdtStatisticRx sdt = instrumentObject as SdtStatisticRx;
				if (sdt == null)
					continue;
				if (histories)
					sdt.ResetHistory();
				else
					sdt.Restart();
			}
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
					return ChangeType(running == 0 ? 0.0 : count / (running * loopback.BitRateOf(m_rxPath)), type);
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
	/// The pointer adjustment statistic of a path, Tx or Rx (path .../PtrAdjStatistic): the
	/// current pointer value the Tx side sends; on the Rx side, the increments, decrements and new
	/// pointers (with and without NDF) it received while the test ran, their seconds and the
	/// cumulative offset.
	/// </summary>
	public class PointerStatistic : InstrumentObject
	{
		private string m_rxPath;

		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public PointerStatistic(Instrument instrument, string path) : base(instrument, path)
		{
			m_rxPath = path.Replace("/Tx/", "/Rx/");
		}

		/// <summary>
		/// The pointer members read through the interfaces.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			Loopback loopback = m_instrument.Loopback;
			switch (member)
			{
				case "CurrentPointerValue":
					return ChangeType(loopback.PointerValue(m_rxPath), type);
				case "CumulativePointerOffset":
					return ChangeType(Event("Increment").Count - Event("Decrement").Count, type);
			}
			string[] names = new string[] { "Increment", "Decrement", "WithNDF", "WithNormalNDF" };
			string[] events = new string[] { "Increment", "Decrement", "Ndf", "NormalNdf" };
			for (int i = 0; i < names.Length; i++)
			{
				if (member == "Pointer" + names[i] + "Count")
					return ChangeType(Event(events[i]).Count, type);
				if (member == "Pointer" + names[i] + "Seconds")
					return ChangeType(Event(events[i]).ErroredSeconds, type);
			}
			return null;
		}

		private Loopback.Counter Event(string name)
		{
			return m_instrument.Loopback.GetCounter(m_rxPath, "Pointer", name);
		}
	}

	/// <summary>
	/// An Rx statistic (path .../Rx/.../XStatistic): what it receives is what the Tx side of
	/// the same layer sends: traces, overhead bytes, labels and other values the Tx injection
	/// (or the layer's overhead injection) keeps under the same member name.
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
		/// What the statistic receives of a member: the Tx side's value (null when it keeps none).
		/// </summary>
		public object Received(string member)
		{
			return Compute(member, typeof(object));
		}

		/// <summary>
		/// The Tx injection's value of the member (the received trace is the one sent in the
		/// Tx trace format); null when the Tx side keeps none.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "InputStatus" || member == "PowerLevel" || member == "Frequency" || member == "NominalFrequency" || member == "Amplitude")
			{
				// A connector receives what its Tx side sends: while it sends no LOS, an optical
				// one while its laser is on too (an electrical one at its line's level), at the
				// nominal bit rate of its line.
				bool present = PortStatistic.SignalSent(m_instrument, m_path.Replace("/Rx/", "/Tx/"));
				if (member == "InputStatus")
					return ChangeType(present, type);
				if (member == "PowerLevel" && present && m_path.IndexOf("/Optical[") != -1)
					return ChangeType(PortStatistic.OpticalPower, type);
				if ((member == "PowerLevel" || member == "Amplitude") && m_path.IndexOf("/Optical[") == -1)
					return ChangeType(PortStatistic.ElectricalLevel(m_instrument, m_path, member == "Amplitude"), type);
				if (member == "NominalFrequency" || (member == "Frequency" && present))
					return ChangeType(PortStatistic.LineRate(m_instrument, m_path), type);
			}
			string txPath = Loopback.TxPathOf(m_path);
			// A VCAT member receives the SQ its Tx side sends.
			if (member == "AcceptedSequenceIndicator" && txPath != null && m_instrument.FindObject(txPath) is VcgMemberInjection)
				return ChangeType(((VcgMemberInjection)m_instrument.FindObject(txPath)).Sq, type);
			// All members of a VCAT group arrive with the same delay: the first is the reference,
			// the slowest and the fastest.
			if (member == "DiffDelayReferenceMember" || member == "SlowestDifferentialDelayMember" || member == "FastestDifferentialDelayMember")
				return m_instrument.FirstVcatMember(m_path);
			if (txPath == null || !m_instrument.HasObject(txPath))
				return null;
			InstrumentObject tx = m_instrument.FindObject(txPath);
			if (member == "Trace" && tx.GetValue("TraceFormat") != null)
				return tx.GetValue("Trace[" + tx.GetValue("TraceFormat") + "]");
			object value = tx.GetValue(member);
			// The path signal label is set with the overhead bytes of the same layer.
			string overheadPath = txPath.Substring(0, txPath.LastIndexOf('/') + 1) + "OhInjection";
			if (value == null && m_instrument.HasObject(overheadPath))
				value = m_instrument.FindObject(overheadPath).GetValue(member);
			return value;
		}
	}

	/// <summary>
	/// An error performance statistic (path .../Rx/.../EpmsStatistic[@std='G826Ism'][@end='near'],
	/// RsEpmsStatistic and MsEpmsStatistic for the section and line): the loopback's error
	/// performance of the layer's statistic (Statistic, RsStatistic, MsStatistic), whatever the
	/// standard.
	/// </summary>
	public class EpmsStatistic : InstrumentObject
	{
		private string m_rxPath;
		private string m_end;

		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public EpmsStatistic(Instrument instrument, string path) : base(instrument, path)
		{
			int last	= path.LastIndexOf('/');
			string name	= path.Substring(last + 1);
			m_rxPath	= path.Substring(0, last + 1) + name.Substring(0, name.IndexOf("EpmsStatistic")) + "Statistic";
			m_end		= name.IndexOf("@end='far'") != -1 ? "far" : "near";
		}

		/// <summary>
		/// The counts and ratios read through the interfaces (a value the instrument set on the
		/// object itself stands).
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (m_values.Contains(member))
				return null;
			Loopback.Performance performance = m_instrument.Loopback.GetPerformance(m_rxPath, m_end);
			long available = Math.Max(0, (long)m_instrument.TestStatistic.RunningSeconds - performance.Uas);
			switch (member)
			{
				case "Es":		return ChangeType(performance.Es, type);
				case "Ses":		return ChangeType(performance.Ses, type);
				case "Uas":		return ChangeType(performance.Uas, type);
				case "Bbe":		return ChangeType(performance.Bbe, type);
				case "Ec":		return ChangeType(performance.Ec, type);
				case "Sep":		return ChangeType(performance.Sep, type);
				case "As":		return ChangeType(available, type);
				case "Efs":		return ChangeType(Math.Max(0, available - performance.Es), type);
				case "Esr":		return ChangeType(available == 0 ? 0.0 : (double)performance.Es / available, type);
				case "Sesr":	return ChangeType(available == 0 ? 0.0 : (double)performance.Ses / available, type);
				case "Sepi":	return ChangeType(available == 0 ? 0.0 : (double)performance.Sep / available, type);
				case "Bber":
					long blocks = (available - performance.Ses) * Loopback.BlocksPerSecond;
					return ChangeType(blocks <= 0 ? 0.0 : (double)performance.Bbe / blocks, type);
			}
			return null;
		}
	}

	/// <summary>
	/// The Tx statistic of a connector (path .../Tx/Optical[...]/Statistic, Bnc, Bantam): its
	/// output is present while it sends, an optical port while its laser is on.
	/// </summary>
	public class PortStatistic : InstrumentObject
	{
		/// <summary>Power (dBm) an optical port receives from its own laser.</summary>
		public const double OpticalPower = -8.5;

		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public PortStatistic(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// True when the connector of a Tx statistic path sends: unless its injection generates
		/// LOS, and for an optical one while the laser is on (its configuration's LaserStatus).
		/// </summary>
		public static bool SignalSent(Instrument instrument, string txStatisticPath)
		{
			string connectorPath = txStatisticPath.Substring(0, txStatisticPath.LastIndexOf('/') + 1);
			if (LosGenerated(instrument, connectorPath + "Injection"))
				return false;
			if (txStatisticPath.IndexOf("/Optical[") == -1)
				return true;
			string configurationPath = connectorPath + "Configuration";
			return instrument.HasObject(configurationPath) && true.Equals(instrument.FindObject(configurationPath).GetValue("LaserStatus"));
		}

		/// <summary>True when the connector injection at the path generates LOS.</summary>
		private static bool LosGenerated(Instrument instrument, string injectionPath)
		{
			if (!instrument.HasObject(injectionPath))
				return false;
			InstrumentObject injection = instrument.FindObject(injectionPath);
			return true.Equals(injection.GetValue("AlarmGenerationStatus")) && Loopback.Normalize(injection.GetValue("AlarmType")).EndsWith("los");
		}

		/// <summary>
		/// Amplitude (Vpp) or power (dBm) an electrical connector's Rx statistic receives: the
		/// nominal pulses of its line (DS1 and E1 6 Vpp, DS3 1.2, E3 2, STS-1 and STM-0 1.6, the
		/// CMI lines 1), 20 dB down in monitor termination; the power is that of half the
		/// amplitude as rms volts into the connector's impedance (Bantam 100 ohms for DS1, 120
		/// for E1, BNC 75). 0 while nothing is received.
		/// </summary>
		public static double ElectricalLevel(Instrument instrument, string rxStatisticPath, bool amplitude)
		{
			TestTreeNode connector = instrument.RootNode.FindByDataPath(rxStatisticPath);
			if (connector == null || connector.Parent != instrument.RootNode || connector.Children.Count == 0 || !SignalSent(instrument, rxStatisticPath.Replace("/Rx/", "/Tx/")))
				return 0;
			string line = ((TestTreeNode)connector.Children[0]).TypeName.Substring("TestTreeNodeType".Length).ToLower();
			int index = Array.IndexOf(new string[] { "ds1", "e1", "ds3", "e3", "sts1e", "stm0e" }, line);
			double volts = index == -1 ? 1.0 : new double[] { 6.0, 6.0, 1.2, 2.0, 1.6, 1.6 }[index];
			string configuration = rxStatisticPath.Substring(0, rxStatisticPath.LastIndexOf('/') + 1) + "Configuration";
			object termination = instrument.HasObject(configuration) ? instrument.FindObject(configuration).GetValue("TerminationMode") : null;
			if (termination != null && Convert.ToInt32(termination) == (int)ETerminationMode.TERM_MODE_MONITOR)
				volts /= 10;
			double ohms = connector.TypeName.EndsWith("Bantam") ? (line == "ds1" ? 100 : 120) : 75;
			return amplitude ? volts : 10 * Math.Log10(volts * volts / 4 / ohms * 1000);
		}

		/// <summary>
		/// Bit rate (bps) of the line a connector's statistic path carries: that of the
		/// connector's line rate or PDH node; 0 when it has none.
		/// </summary>
		public static long LineRate(Instrument instrument, string statisticPath)
		{
			TestTreeNode connector = instrument.RootNode.FindByDataPath(statisticPath);
			if (connector == null || connector.Children.Count == 0)
				return 0;
			return NodeRate((TestTreeNode)connector.Children[0]);
		}

		/// <summary>
		/// Bit rate (bps) of a test-tree node: line rates, high- and low-order paths (VCAT members
		/// as their path), PDH signals; 0 for other nodes.
		/// </summary>
		public static long NodeRate(TestTreeNode node)
		{
			string line = node.TypeName.StartsWith("TestTreeNodeType") ? node.TypeName.Substring("TestTreeNodeType".Length).ToLower() : string.Empty;
			string[] names = new string[] { "oc3", "stm1", "sts3ce", "stm1e", "oc12", "stm4", "oc48", "stm16", "sts1e", "stm0e", "ds1", "e1", "ds3", "e3", "e4",
				"sts1", "au3", "sts1vcg", "au3v", "sts3c", "au4", "sts3cvcg", "au4v", "sts6c", "au42c", "sts9c", "au43c", "sts12c", "au44c", "sts24c", "au48c", "sts48c", "au416c",
				"vt15", "tu11", "vt2", "tu12", "vt6", "tu2", "tu3", "e2" };
			long[] rates = new long[] { 155520000, 155520000, 155520000, 155520000, 622080000, 622080000, 2488320000, 2488320000, 51840000, 51840000, 1544000, 2048000, 44736000, 34368000, 139264000,
				51840000, 51840000, 51840000, 51840000, 155520000, 155520000, 155520000, 155520000, 311040000, 311040000, 466560000, 466560000, 622080000, 622080000, 1244160000, 1244160000, 2488320000, 2488320000,
				1728000, 1728000, 2304000, 2304000, 6912000, 6912000, 49536000, 8448000 };
			int index = Array.IndexOf(names, line);
			return index == -1 ? 0 : rates[index];
		}

		/// <summary>OutputStatus read through the interfaces.</summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "OutputStatus")
				return ChangeType(SignalSent(m_instrument, m_path), type);
			return null;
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
