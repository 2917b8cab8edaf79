// Demo stand-in of the instrument: the test objects the program casts to by class (test
// statistic, configuration, logger and log records, service disruption, pattern receiver,
// VCAT group configuration and member sequence indicators).
using System;
using System.Collections;
using System.Text;
using System.Xml;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	#region TestStatistic

	/// <summary>
	/// Statistic of test 1: its state, start time (UTC) and running time in seconds. States:
	/// not mounted (start, Clear), ready (ConfigureTestTree), monitoring stopped (the traffic of
	/// a test just mounted; and while a run goes on, after a second of monitoring started),
	/// analysis stopped (a mounted test that does not run: a second after Mount, and after Stop).
	/// </summary>
	public class TestStatistic : InstrumentObject, ITestStatistic
	{
		private string		m_state		= "TestStateNotMounted";
		private bool		m_running;
		private DateTime	m_startTime	= DateTime.MinValue;
		private DateTime	m_stopTime	= DateTime.MinValue;

		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public TestStatistic(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>State of the test.</summary>
		public ETestState TestState
		{
			get { return (ETestState)Instrument.StateValue(typeof(ETestState), m_state); }
		}

		/// <summary>Start of the last run (UTC).</summary>
		public DateTime StartTime
		{
			get { return m_startTime; }
		}

		/// <summary>Seconds the test has run (the last run, when stopped).</summary>
		public long RunningTimer
		{
			get { return (long)RunningSeconds; }
		}

		/// <summary>A test alarm (none is raised by the demo test itself).</summary>
		public IAlarm GetAlarm(ETestAlarms testAlarm)
		{
			return (IAlarm)m_instrument.GetObject(m_path + "/Alarm[" + testAlarm + "]");
		}

		/// <summary>True while the test runs.</summary>
		public bool IsRunning
		{
			get { return m_running; }
		}

		/// <summary>Seconds of the current or last run.</summary>
		public double RunningSeconds
		{
			get
			{
				if (m_startTime == DateTime.MinValue)
					return 0;
				return Math.Floor(((m_running ? DateTime.UtcNow : m_stopTime) - m_startTime).TotalSeconds);
			}
		}

		/// <summary>
		/// StartTime is not available before the first start.
		/// </summary>
		protected override object MemberState(string member, Type type)
		{
			if (member == "StartTime" && m_startTime == DateTime.MinValue)
				return Instrument.StateValue(type, "OBJECT_NOT_AVAILABLE", "NotAvailable");
			return base.MemberState(member, type);
		}

		/// <summary>
		/// TestState, StartTime and RunningTimer read through the interfaces.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			switch (member)
			{
				case "TestState":
					return Instrument.StateValue(type, m_state);
				case "StartTime":
					return m_startTime;
				case "RunningTimer":
				case "RunningTime":
					return ChangeType(RunningTimer, type);
			}
			return null;
		}

		/// <summary>
		/// State, start time and running time for the report.
		/// </summary>
		public override Hashtable ReportValues()
		{
			Hashtable values = base.ReportValues();
			values["TestState"]		= m_state;
			values["StartTime"]		= m_startTime;
			values["RunningTimer"]	= RunningTimer;
			return values;
		}

		/// <summary>
		/// Moves the test to the named state and tells the listeners.
		/// </summary>
		public void SetState(string state)
		{
			m_state = state;
			m_instrument.NotifyAll();
		}

		/// <summary>
		/// Starts (clearing the counts, histories and log) or stops the test; only a mounted
		/// test starts.
		/// </summary>
		public void SetRunning(bool running)
		{
			if (running && !m_running && (m_state == "TestStateMonitoringStopped" || m_state == "TestStateAnalysisStopped"))
			{
				m_instrument.Loopback.Reset(false);
				m_instrument.TestLogger.Clear();
				m_startTime	= WholeSecondNow();
				m_running	= true;
				SetState("TestStateMonitoringStarted");
			}
			else if (!running && m_running)
			{
				m_stopTime	= DateTime.UtcNow;
				m_running	= false;
				// A run the instrument stops itself (a tree opened for editing) is no longer asked for.
				m_instrument.FindObject(Instrument.TestPath + "Injection").SetValue("RunningStatus", false);
				m_instrument.Loopback.Stop();
				SetState("TestStateAnalysisStopped");
			}
		}

		/// <summary>
		/// A run the instrument kept going while the program was away (the power-up restore of
		/// a mounted test): running since the given start (UTC), monitored.
		/// </summary>
		public void Resume(DateTime startTime)
		{
			m_startTime	= startTime;
			m_running	= true;
			m_instrument.FindObject(Instrument.TestPath + "Injection").SetValue("RunningStatus", true);
			SetState("TestStateMonitoringStopped");
		}

		/// <summary>
		/// One second of the instrument: a started run is monitored, a mounted test that does
		/// not run waits for its start.
		/// </summary>
		public void Second()
		{
			if (m_running && m_state == "TestStateMonitoringStarted")
				SetState("TestStateMonitoringStopped");
			else if (!m_running && m_state == "TestStateMonitoringStopped")
				SetState("TestStateAnalysisStopped");
		}

		/// <summary>
		/// Now to the whole second, as a start time: a log record's time has no fraction either,
		/// and one made in the start's own second is at 00:00:00 from it.
		/// </summary>
		private static DateTime WholeSecondNow()
		{
			DateTime now = DateTime.UtcNow;
			return now.AddTicks(-(now.Ticks % TimeSpan.TicksPerSecond));
		}

		/// <summary>
		/// Clears the counts: a running test restarts its running time and its log, as at its
		/// start.
		/// </summary>
		public void ResetStatistics()
		{
			if (m_running)
			{
				m_startTime = WholeSecondNow();
				m_instrument.TestLogger.Clear();
			}
		}
	}

	#endregion

	#region TestConfiguration

	/// <summary>
	/// Configuration of test 1: test name, mode and clock, the test tree (root node, node
	/// lookup, configure, mount, clear), and the saved form of the whole test.
	/// </summary>
	public class TestConfiguration : InstrumentObject, ITestConfiguration
	{
		/// <summary>
		/// Configuration at the given path; the test is named after its number until renamed.
		/// </summary>
		public TestConfiguration(Instrument instrument, string path) : base(instrument, path)
		{
			SetValue("TestName", "Test1");
		}

		#region Members read and written by class

		/// <summary>Name of the test.</summary>
		public string TestName
		{
			get { return (string)GetMember("TestName", typeof(string)); }
			set { SetMember("TestName", value); }
		}

		/// <summary>Mode of the test.</summary>
		public ETestMode TestMode
		{
			get { return (ETestMode)GetMember("TestMode", typeof(ETestMode)); }
			set { SetMember("TestMode", value); }
		}

		/// <summary>Description of the test.</summary>
		public string TestDescription
		{
			get { return (string)GetMember("TestDescription", typeof(string)); }
			set { SetMember("TestDescription", value); }
		}

		/// <summary>Clock mode of the test.</summary>
		public EClockMode ClockMode
		{
			get { return (EClockMode)GetMember("ClockMode", typeof(EClockMode)); }
			set { SetMember("ClockMode", value); }
		}

		/// <summary>The test modes offered.</summary>
		public ITestModeList GetAvailableTestModes()
		{
			return (ITestModeList)AvailableList(typeof(ITestModeList));
		}

		/// <summary>The clock modes offered.</summary>
		public IClockModeList GetAvailableClockModes()
		{
			return (IClockModeList)AvailableList(typeof(IClockModeList));
		}

		/// <summary>The test case node, root of the test tree.</summary>
		public ITestTreeNodeConfiguration RootTestTreeNode
		{
			get { return (ITestTreeNodeConfiguration)m_instrument.RootNode.Configuration.Instance; }
		}

		/// <summary>
		/// The node one of whose data paths is the given path.
		/// </summary>
		public ITestTreeNodeConfiguration GetTestTreeNode(string dataPath)
		{
			TestTreeNode node = m_instrument.RootNode.FindByDataPath(dataPath);
			if (node == null)
				throw new System.Runtime.InteropServices.COMException("No test tree node has the data path " + dataPath, E_INVALIDARG);
			return (ITestTreeNodeConfiguration)node.Configuration.Instance;
		}

		/// <summary>
		/// Opens the test tree for editing (a running test stops first).
		/// </summary>
		public void ConfigureTestTree()
		{
			m_instrument.TestStatistic.SetRunning(false);
			m_instrument.TestStatistic.SetState("TestStateReady");
		}

		/// <summary>
		/// Mounts the test tree: the test is ready to run.
		/// </summary>
		public void Mount()
		{
			m_instrument.TestStatistic.SetState("TestStateMonitoringStopped");
		}

		/// <summary>
		/// Removes every node of the test tree (NodeRemoved for each, deepest first); the test
		/// is no longer mounted.
		/// </summary>
		public void Clear()
		{
			m_instrument.TestStatistic.SetRunning(false);
			foreach (TestTreeNode child in new ArrayList(m_instrument.RootNode.Children))
				RemoveNode(m_instrument, child);
			m_instrument.TestStatistic.SetState("TestStateNotMounted");
		}

		#endregion

		#region Saving and restoring

		/// <summary>
		/// The test as an XML document: its tree and the values kept by the test's objects.
		/// </summary>
		public string SerializeToXmlString()
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("TestConfiguration");
			document.AppendChild(root);
			XmlElement tree = document.CreateElement("TestTree");
			root.AppendChild(tree);
			foreach (TestTreeNode child in m_instrument.RootNode.Children)
				child.Save(tree);
			XmlElement objects = document.CreateElement("Objects");
			root.AppendChild(objects);
			foreach (InstrumentObject instrumentObject in m_instrument.Objects)
			{
				if (!instrumentObject.ObjectPath.StartsWith(Instrument.TestPath) || instrumentObject is TestStatistic)
					continue;
				XmlElement objectElement = document.CreateElement("Object");
				objectElement.SetAttribute("path", instrumentObject.ObjectPath);
				foreach (string member in instrumentObject.Members)
				{
					object value = instrumentObject.GetValue(member);
					if (value == null || !(value is IConvertible))
						continue;
					XmlElement memberElement = document.CreateElement("Member");
					memberElement.SetAttribute("name", member);
					memberElement.SetAttribute("type", value.GetType().FullName);
					memberElement.SetAttribute("value", value is Enum ? Convert.ToInt64(value).ToString() : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
					objectElement.AppendChild(memberElement);
				}
				if (objectElement.HasChildNodes)
					objects.AppendChild(objectElement);
			}
			return document.OuterXml;
		}

		/// <summary>
		/// Restores a test saved with SerializeToXmlString (other elements of the file are
		/// ignored): the tree is rebuilt (NodeRemoved, then NodeAdded for each node) and the
		/// values set again.
		/// </summary>
		public void RestoreFromDataModel(string dataModel)
		{
			XmlDocument document = new XmlDocument();
			document.XmlResolver = null;
			document.LoadXml(dataModel);
			XmlElement tree = (XmlElement)document.SelectSingleNode("//TestConfiguration/TestTree");
			if (tree == null)
				throw new System.Runtime.InteropServices.COMException("The data holds no test configuration.", E_INVALIDARG);
			Clear();
			m_instrument.TestStatistic.SetState("TestStateReady");
			restoreNodes(m_instrument.RootNode, tree);
			foreach (XmlElement objectElement in document.SelectNodes("//TestConfiguration/Objects/Object"))
			{
				InstrumentObject instrumentObject = m_instrument.FindObject(objectElement.GetAttribute("path"));
				foreach (XmlElement memberElement in objectElement.SelectNodes("Member"))
				{
					Type type = Type.GetType(memberElement.GetAttribute("type"));
					if (type == null)
						type = typeof(ETestState).Assembly.GetType(memberElement.GetAttribute("type"));
					if (type == null)
						continue;
					string text = memberElement.GetAttribute("value");
					object value = type.IsEnum ? Enum.ToObject(type, Convert.ToInt64(text)) : Convert.ChangeType(text, type, System.Globalization.CultureInfo.InvariantCulture);
					instrumentObject.SetValue(memberElement.GetAttribute("name"), value);
				}
			}
			m_instrument.NotifyAll();
		}

		private void restoreNodes(TestTreeNode parent, XmlElement parentElement)
		{
			foreach (XmlElement element in parentElement.SelectNodes("Node"))
			{
				string typeName = element.GetAttribute("type");
				if (!Enum.IsDefined(typeof(ETestTreeNodeType), typeName))
					continue;
				string[] texts = element.GetAttribute("indices").Split(',');
				int[] indices = new int[texts.Length];
				for (int i = 0; i < texts.Length; i++)
					indices[i] = int.Parse(texts[i]);
				TestTreeNode child = AddChild(m_instrument, parent, (ETestTreeNodeType)Enum.Parse(typeof(ETestTreeNodeType), typeName), indices);
				restoreNodes(child, element);
			}
		}

		/// <summary>
		/// Report data of the instrument: an Instrument8100 element with one element per path
		/// step (name and attributes as in the paths) holding the kept values as attributes,
		/// as ASCII bytes.
		/// </summary>
		public byte[] GenerateReportData()
		{
			return BuildReportData(m_instrument);
		}

		/// <summary>
		/// Report data of the given instrument (see GenerateReportData).
		/// </summary>
		public static byte[] BuildReportData(Instrument instrument)
		{
			XmlDocument document = new XmlDocument();
			XmlElement root = document.CreateElement("Instrument8100");
			document.AppendChild(root);
			foreach (InstrumentObject instrumentObject in instrument.Objects)
			{
				string path = instrumentObject.ObjectPath;
				if (!path.StartsWith("/Instrument8100/") || path.IndexOf('#') != -1)
					continue;
				XmlElement element = root;
				foreach (string step in path.Substring("/Instrument8100/".Length).Split('/'))
				{
					if (step.Length != 0)
						element = stepElement(element, step);
				}
				Hashtable values = instrumentObject.ReportValues();
				foreach (string member in values.Keys)
				{
					object value = values[member];
					try
					{
						if (value is IConvertible)
							element.SetAttribute(XmlConvert.VerifyName(member), Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
					}
					catch (XmlException)
					{
						// Keyed members (Alarm[x]) have no attribute form.
					}
				}
			}
			return Encoding.ASCII.GetBytes(document.OuterXml);
		}

		/// <summary>
		/// The child element of a path step, e.g. Test[@id='1'] -> Test id="1".
		/// </summary>
		private static XmlElement stepElement(XmlElement parent, string step)
		{
			int open = step.IndexOf('[');
			string name = open == -1 ? step : step.Substring(0, open);
			Hashtable attributes = new Hashtable();
			while (open != -1)
			{
				int close = step.IndexOf(']', open);
				string[] pair = step.Substring(open + 1, close - open - 1).TrimStart('@').Split('=');
				attributes[pair.Length == 1 ? "key" : pair[0]] = pair[pair.Length - 1].Trim('\'');
				open = step.IndexOf('[', close);
			}
			foreach (XmlNode node in parent.ChildNodes)
			{
				XmlElement child = node as XmlElement;
				if (child == null || child.Name != name)
					continue;
				bool same = true;
				foreach (DictionaryEntry entry in attributes)
					same &= child.GetAttribute((string)entry.Key) == (string)entry.Value;
				if (same)
					return child;
			}
			XmlElement element = parent.OwnerDocument.CreateElement(XmlConvert.EncodeLocalName(name));
			foreach (DictionaryEntry entry in attributes)
				element.SetAttribute((string)entry.Key, (string)entry.Value);
			parent.AppendChild(element);
			return element;
		}

		#endregion

		#region Tree changes

		/// <summary>
		/// Adds a node and raises NodeAdded; the objects the pages of a removed node asked for
		/// at its paths meanwhile are dropped.
		/// </summary>
		public static TestTreeNode AddChild(Instrument instrument, TestTreeNode parent, ETestTreeNodeType type, int[] indices)
		{
			TestTreeNode child = parent.AddChild(type, indices);
			instrument.DropObjects(child.DataPaths);
			raiseNodeEvent(instrument, child, true);
			return child;
		}

		/// <summary>
		/// Removes a node and its descendants, raising NodeRemoved for each, deepest first, and
		/// drops their objects.
		/// </summary>
		public static void RemoveNode(Instrument instrument, TestTreeNode node)
		{
			ArrayList nodes = new ArrayList();
			node.CollectDeepestFirst(nodes);
			foreach (TestTreeNode removed in nodes)
			{
				raiseNodeEvent(instrument, removed, false);
				instrument.DropObjects(removed.DataPaths);
			}
			node.Parent.Children.Remove(node);
		}

		private static void raiseNodeEvent(Instrument instrument, TestTreeNode node, bool added)
		{
			NodeEventArgs args = new NodeEventArgs(DataPathList(instrument, node), node.NodeType);
			foreach (InstrumentInterface listener in instrument.Listeners(Instrument.TestPath + "Configuration"))
			{
				InstrumentInterfaceTestConfiguration configuration = listener as InstrumentInterfaceTestConfiguration;
				if (configuration != null)
					instrument.Post(new NodeEventHandler(added ? new NodeEventHandler(configuration.RaiseNodeAdded) : new NodeEventHandler(configuration.RaiseNodeRemoved)), configuration, args);
			}
		}

		/// <summary>
		/// The data path list of a node (1-based: Tx, then Rx).
		/// </summary>
		public static ITestTreeNodeDataPathList DataPathList(Instrument instrument, TestTreeNode node)
		{
			ArrayList items = new ArrayList();
			foreach (string dataPath in node.DataPaths)
			{
				InstrumentObject item = new InstrumentObject(instrument, dataPath + "#DataPath");
				item.SetValue("DataPath", TestTreeNode.ProgramPath(dataPath));
				item.SetValue("Direction", Instrument.StateValue(typeof(ETestTreeNodeDirection), "edirCFP"));
				items.Add(item.Instance);
			}
			return (ITestTreeNodeDataPathList)new InstrumentList(instrument, node.DataPaths[0] + "#DataPathList", items, 1).Instance;
		}

		#endregion

		/// <summary>
		/// Tree and persistence methods called through the interfaces.
		/// </summary>
		protected override object Action(string name, object[] args, Type type)
		{
			switch (name)
			{
				case "ConfigureTestTree":
					ConfigureTestTree();
					return string.Empty;
				case "Mount":
					Mount();
					return string.Empty;
				case "Clear":
					Clear();
					return string.Empty;
				case "GetTestTreeNode":
					return GetTestTreeNode((string)args[0]);
				case "SerializeToXmlString":
					return SerializeToXmlString();
				case "RestoreFromDataModel":
					RestoreFromDataModel((string)args[0]);
					return string.Empty;
			}
			return base.Action(name, args, type);
		}

		/// <summary>
		/// The root node read through the interfaces.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "RootTestTreeNode")
				return RootTestTreeNode;
			return null;
		}

		/// <summary>
		/// A test name has 1 to 32 characters.
		/// </summary>
		protected override bool GetRange(string member, out double min, out double max)
		{
			if (member == "TestName")
			{
				min = 1;
				max = 32;
				return true;
			}
			return base.GetRange(member, out min, out max);
		}
	}

	#endregion

	#region Logger

	/// <summary>
	/// Logger of test 1: one record per alarm the Rx side sees while the test runs (start,
	/// then updated with its duration and cleared status at its end). Records are numbered
	/// from 1.
	/// </summary>
	public class TestLogger : InstrumentObject
	{
		private ArrayList m_records = new ArrayList();

		/// <summary>
		/// Logger at the given path.
		/// </summary>
		public TestLogger(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>Number of records (the identifier of the last one).</summary>
		public int Count
		{
			get { lock (Instrument.SyncRoot) { return m_records.Count; } }
		}

		/// <summary>
		/// The records with identifiers from first to last (0-based list).
		/// </summary>
		public ILogRecordList GetRecordsInRange(int first, int last)
		{
			lock (Instrument.SyncRoot)
			{
				ArrayList items = new ArrayList();
				for (int i = Math.Max(first, 1); i <= last && i <= m_records.Count; i++)
					items.Add(((LogRecord)m_records[i - 1]).Instance);
				return (ILogRecordList)new InstrumentList(m_instrument, m_path + "/Range", items, 0).Instance;
			}
		}

		/// <summary>The records, oldest first.</summary>
		public IList Records
		{
			get { return m_records; }
		}

		/// <summary>
		/// Count and record range read through the interfaces.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "Count")
				return ChangeType(m_records.Count, type);
			return null;
		}

		/// <summary>GetRecordsInRange called through the interfaces.</summary>
		protected override object Action(string name, object[] args, Type type)
		{
			if (name == "GetRecordsInRange")
				return GetRecordsInRange(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]));
			return base.Action(name, args, type);
		}

		/// <summary>
		/// Empties the log (LogCleared, then LogCreated).
		/// </summary>
		public void Clear()
		{
			m_records.Clear();
			raise("LogCleared", null);
			raise("LogCreated", null);
		}

		/// <summary>
		/// Logs the start of an alarm seen at the given Rx path, under its name on the pages.
		/// </summary>
		public LogRecord AddRecord(string source, string alarm)
		{
			LogRecord record = new LogRecord(m_instrument, m_path + "/Record[" + (m_records.Count + 1) + "]");
			record.SetValue("Identifier", m_records.Count + 1);
			record.SetValue("Type", Instrument.StateValue(typeof(ELogRecordType), "Alarm"));
			record.SetValue("Time", (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds);
			record.SetValue("Source", source);
			record.SetValue("Field", Loopback.DisplayName(source, alarm));
			record.SetValue("Status", LoopbackCounter.AlarmState(typeof(EAlarmState), true));
			record.SetValue("Count", 1);
			record.SetValue("Rate", 0.0);
			m_records.Add(record);
			raise("LogRecordAdded", record);
			return record;
		}

		/// <summary>
		/// One more second of an alarm.
		/// </summary>
		public void ContinueRecord(LogRecord record)
		{
			record.Seconds++;
		}

		/// <summary>
		/// Logs the end of an alarm: the record gets its duration and the cleared status.
		/// </summary>
		public void EndRecord(LogRecord record)
		{
			record.Ended = true;
			record.SetValue("Status", Instrument.StateValue(typeof(EAlarmState), "Cleared"));
			raise("LogRecordUpdated", record);
		}

		private void raise(string eventName, LogRecord record)
		{
			foreach (InstrumentInterface listener in m_instrument.Listeners(m_path))
			{
				InstrumentInterfaceTestLogger logger = listener as InstrumentInterfaceTestLogger;
				if (logger != null)
					m_instrument.Post(new LoggerEventHandler(logger.RaiseLoggerEvent), eventName, record == null ? null : record.Instance);
			}
		}
	}

	/// <summary>
	/// One record of the test logger (ILogRecord), with its duration in seconds.
	/// </summary>
	public class LogRecord : InstrumentObject
	{
		/// <summary>Seconds the alarm lasted.</summary>
		public long Seconds;

		/// <summary>
		/// Record at the given path.
		/// </summary>
		public LogRecord(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>True once the alarm ended.</summary>
		public bool Ended;

		/// <summary>Duration of the logged alarm, in seconds.</summary>
		public long Duration
		{
			get { return Seconds; }
		}

		/// <summary>The duration read through the interfaces.</summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "Duration")
				return ChangeType(Seconds, type);
			return null;
		}
	}

	#endregion

	#region Service disruption and pattern

	/// <summary>
	/// Configuration of a service disruption measurement: layer, trigger, test period and
	/// no-defect time (microseconds) and the data path it watches.
	/// </summary>
	public class SdtConfigurationRx : InstrumentObject
	{
		/// <summary>
		/// Configuration at the given path.
		/// </summary>
		public SdtConfigurationRx(Instrument instrument, string path) : base(instrument, path)
		{
			// The measurement watches for the longest test period unless told otherwise.
			SetValue("TestPeriod", 1800000000);
		}

		/// <summary>Layer watched.</summary>
		public ESdtLayer Layer
		{
			get { return (ESdtLayer)GetMember("Layer", typeof(ESdtLayer)); }
			set { SetMember("Layer", value); }
		}

		/// <summary>Defect that starts a disruption.</summary>
		public ESdtTrigger Trigger
		{
			get { return (ESdtTrigger)GetMember("Trigger", typeof(ESdtTrigger)); }
			set { SetMember("Trigger", value); }
		}

		/// <summary>Test period, in microseconds.</summary>
		public int TestPeriod
		{
			get { return (int)GetMember("TestPeriod", typeof(int)); }
			set { SetMember("TestPeriod", value); }
		}

		/// <summary>Time without defect that ends a disruption, in microseconds.</summary>
		public int NoDefectTime
		{
			get { return (int)GetMember("NoDefectTime", typeof(int)); }
			set { SetMember("NoDefectTime", value); }
		}

		/// <summary>The data path watched: the first Rx path of the test tree's deepest layer.</summary>
		public string ActiveDataPath
		{
			get
			{
				TestTreeNode node = m_instrument.RootNode;
				while (node.Children.Count != 0)
					node = (TestTreeNode)node.Children[0];
				return node.DataPathFor("Rx");
			}
		}

		/// <summary>Layers offered.</summary>
		public ISdtLayerList GetAvailableLayers()
		{
			return (ISdtLayerList)AvailableList(typeof(ISdtLayerList));
		}

		/// <summary>Triggers offered.</summary>
		public ISdtTriggerList GetAvailableTriggers()
		{
			return (ISdtTriggerList)AvailableList(typeof(ISdtTriggerList));
		}

		/// <summary>Test period and no-defect time: 1 ms to 30 min, in microseconds.</summary>
		protected override bool GetRange(string member, out double min, out double max)
		{
			if (member == "TestPeriod" || member == "NoDefectTime")
			{
				min = 1000;
				max = 1800000000;
				return true;
			}
			return base.GetRange(member, out min, out max);
		}

		/// <summary>ActiveDataPath read through the interfaces.</summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "ActiveDataPath")
				return ActiveDataPath;
			return null;
		}
	}

	/// <summary>
	/// Statistic of a service disruption measurement: while the measurement is on and the test
	/// runs, within its test period, a defect of the chosen layer and trigger generated on the
	/// watched data path or a layer above it starts a disruption, which lasts until its last
	/// defect followed by the no-defect time without one (shorter gaps are joined); the SDT alarm
	/// is on while one lasts.
	/// </summary>
	public class SdtStatisticRx : InstrumentObject
	{
		private ArrayList	m_durations	= new ArrayList();	// the disruptions ended (microseconds)
		private long		m_elapsed;						// microseconds measured since the measurement was switched on
		private long		m_start		= -1;				// start of the current disruption, -1 when none lasts
		private long		m_lastDefect;					// end of its last second with a defect
		private bool		m_history;						// a defect was seen since the last history reset

		/// <summary>
		/// Statistic at the given path.
		/// </summary>
		public SdtStatisticRx(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// Durations (microseconds) of the disruptions seen on the watched path, oldest first;
		/// current is true when the last one still lasts.
		/// </summary>
		private ArrayList Disruptions(out bool current)
		{
			lock (Instrument.SyncRoot)
			{
				ArrayList durations = new ArrayList(m_durations);
				current = m_start >= 0;
				if (current)
					durations.Add(m_lastDefect - m_start);
				return durations;
			}
		}

		/// <summary>The measurement starts again (switched on): no disruption yet.</summary>
		public void Restart()
		{
			m_durations.Clear();
			m_elapsed	= 0;
			m_start		= -1;
			m_history	= false;
		}

		/// <summary>History Reset: the disruptions counted stay, the history is off until the next defect.</summary>
		public void ResetHistory()
		{
			m_history = false;
		}

		/// <summary>
		/// One second of the running test, while the measurement is on: a defect starts or
		/// continues a disruption; the no-defect time without one ends it; at the end of the test
		/// period the measurement stops.
		/// </summary>
		public void Second(Loopback loopback)
		{
			string folder = m_path.Substring(0, m_path.LastIndexOf('/') + 1);
			SdtConfigurationRx configuration = (SdtConfigurationRx)m_instrument.FindObject(folder + "SdtConfiguration");
			InstrumentObject injection = m_instrument.FindObject(folder + "SdtInjection");
			if (!true.Equals(injection.GetValue("MeasurementStatus")))
				return;
			m_elapsed += 1000000;
			if (loopback.SdtDefect(configuration.ActiveDataPath, configuration.Layer, configuration.Trigger))
			{
				if (m_start < 0)
					m_start = m_elapsed - 1000000;
				m_lastDefect = m_elapsed;
				m_history = true;
			}
			else if (m_start >= 0 && m_elapsed - m_lastDefect >= configuration.NoDefectTime)
				EndDisruption();
			if (m_elapsed >= configuration.TestPeriod)
			{
				EndDisruption();
				injection.SetValue("MeasurementStatus", false);
				m_instrument.Notify(injection);
			}
		}

		private void EndDisruption()
		{
			if (m_start >= 0)
				m_durations.Add(m_lastDefect - m_start);
			m_start = -1;
		}

		/// <summary>True while a disruption lasts (current) or once one was seen since the last history reset (history).</summary>
		public bool Disrupted(bool history)
		{
			bool current;
			Disruptions(out current);
			return current || (history && m_history);
		}

		/// <summary>
		/// Count and times of the disruptions.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			bool current;
			ArrayList durations = Disruptions(out current);
			long total = 0, shortest = 0, longest = 0;
			foreach (long duration in durations)
			{
				total += duration;
				shortest = shortest == 0 || duration < shortest ? duration : shortest;
				longest = Math.Max(longest, duration);
			}
			switch (member)
			{
				case "TotalCount":
					return ChangeType(durations.Count, type);
				case "TotalTime":
					return ChangeType(total, type);
				case "ShortestTime":
					return ChangeType(shortest, type);
				case "LongestTime":
					return ChangeType(longest, type);
				case "LastTime":
					return ChangeType(durations.Count == 0 ? 0 : (long)durations[durations.Count - 1], type);
				case "AverageTime":
					return ChangeType(durations.Count == 0 ? 0 : total / durations.Count, type);
			}
			return null;
		}

		/// <summary>Number of disruptions.</summary>
		public int TotalCount
		{
			get { return (int)GetMember("TotalCount", typeof(int)); }
		}

		/// <summary>Shortest disruption (microseconds).</summary>
		public long ShortestTime
		{
			get { return (long)GetMember("ShortestTime", typeof(long)); }
		}

		/// <summary>Longest disruption (microseconds).</summary>
		public long LongestTime
		{
			get { return (long)GetMember("LongestTime", typeof(long)); }
		}

		/// <summary>Last disruption (microseconds).</summary>
		public long LastTime
		{
			get { return (long)GetMember("LastTime", typeof(long)); }
		}

		/// <summary>Average disruption (microseconds).</summary>
		public long AverageTime
		{
			get { return (long)GetMember("AverageTime", typeof(long)); }
		}

		/// <summary>Total disruption time (microseconds).</summary>
		public long TotalTime
		{
			get { return (long)GetMember("TotalTime", typeof(long)); }
		}

		/// <summary>Times are counted up to one hour (microseconds).</summary>
		protected override bool GetRange(string member, out double min, out double max)
		{
			if (member.EndsWith("Time"))
			{
				min = 0;
				max = 3600000000;
				return true;
			}
			return base.GetRange(member, out min, out max);
		}

		/// <summary>
		/// The service disruption alarm: on while a disruption lasts, history once one was seen
		/// since the last history reset.
		/// </summary>
		public IAlarm GetAlarm(ESdtAlarmType type)
		{
			bool current;
			ArrayList durations = Disruptions(out current);
			long seconds = 0;
			foreach (long duration in durations)
				seconds += duration / 1000000L;
			InstrumentObject alarm = new InstrumentObject(m_instrument, m_path + "/Alarm[" + type + "]");
			alarm.SetValue("CurrentState", LoopbackCounter.AlarmState(typeof(EAlarmState), current));
			alarm.SetValue("HistoryState", LoopbackCounter.AlarmState(typeof(EAlarmState), current || m_history));
			alarm.SetValue("AlarmedSeconds", seconds);
			return (IAlarm)alarm.Instance;
		}
	}

	/// <summary>
	/// Configuration of a pattern receiver: expected pattern, inverted pattern, live traffic.
	/// </summary>
	public class PatternConfigurationRx : InstrumentObject
	{
		/// <summary>
		/// Configuration at the given path.
		/// </summary>
		public PatternConfigurationRx(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>Expected pattern.</summary>
		public EPattern Pattern
		{
			get { return (EPattern)GetMember("Pattern", typeof(EPattern)); }
			set { SetMember("Pattern", value); }
		}

		/// <summary>True when the pattern is expected inverted.</summary>
		public bool InvertedPatternStatus
		{
			get { return (bool)GetMember("InvertedPatternStatus", typeof(bool)); }
			set { SetMember("InvertedPatternStatus", value); }
		}

		/// <summary>True when live traffic is received instead of a pattern.</summary>
		public bool ReceiveLiveStatus
		{
			get { return (bool)GetMember("ReceiveLiveStatus", typeof(bool)); }
			set { SetMember("ReceiveLiveStatus", value); }
		}

		/// <summary>Patterns offered.</summary>
		public IPatternList GetAvailablePatterns()
		{
			return (IPatternList)AvailableList(typeof(IPatternList));
		}
	}

	/// <summary>
	/// Configuration of a VCAT group (Tx or Rx): its size is the number of its members, its type
	/// that of its first member; the other members (LCAS) are kept as written. Also the group's
	/// Rx injection: its manual diff delay reference member is the first member until written.
	/// </summary>
	public class VcgConfiguration : InstrumentObject
	{
		/// <summary>
		/// Configuration at the given path.
		/// </summary>
		public VcgConfiguration(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>The differential delay LOA threshold: 1 to 256 ms, in microseconds.</summary>
		protected override bool GetRange(string member, out double min, out double max)
		{
			if (member == "LoaThreshold")
			{
				min = 1000;
				max = 256000;
				return true;
			}
			return base.GetRange(member, out min, out max);
		}

		/// <summary>
		/// GroupSize and GroupType from the members beside the group; the reference member.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			if (member == "ManualDiffDelayReferenceMember")
				return m_values[member] == null ? m_instrument.FirstVcatMember(m_path) : null;
			if (member != "GroupSize" && member != "GroupType")
				return null;
			EVcgMemberType memberType = EVcgMemberType.Sts1;
			// The group node now at the path (the tree may have been built again since).
			TestTreeNode group = m_instrument.RootNode.FindByDataPath(m_path);
			if (group == null || group.Parent == null)
				return null;
			ArrayList members = group.VcatMembers;
			if (member == "GroupSize")
				return members.Count;
			if (members.Count > 0)
			{
				string name = ((TestTreeNode)members[0]).TypeName;
				memberType = name.EndsWith("STS3cVcg") ? EVcgMemberType.Sts3c : name.EndsWith("AU3v") ? EVcgMemberType.Vc3 : name.EndsWith("AU4v") ? EVcgMemberType.Vc4 : EVcgMemberType.Sts1;
			}
			return memberType;
		}
	}

	/// <summary>
	/// Sequence indicators of a VCAT member (its VcatInjection, Tx or Rx): the SQ (ExSQ on Rx)
	/// entered in its row is sent (expected) once the group applies it; until then, and unless
	/// entered, it is the one applied, at first its order in the group (0, 1, ...). An entered
	/// SQ is valid when below the group size and no other member of the group has it.
	/// </summary>
	public class VcgMemberInjection : InstrumentObject
	{
		/// <summary>
		/// Injection at the given path.
		/// </summary>
		public VcgMemberInjection(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>The injections (same direction) of the members of the group, in order.</summary>
		private ArrayList Group()
		{
			ArrayList injections = new ArrayList();
			string direction = m_path.IndexOf("/Rx/") != -1 ? "Rx" : "Tx";
			// The member node now at the path (the tree may have been built again since).
			TestTreeNode member = m_instrument.RootNode.FindByDataPath(m_path);
			if (member == null || member.MemberOf == null)
			{
				injections.Add(this);
				return injections;
			}
			foreach (TestTreeNode node in member.MemberOf.VcatMembers)
				injections.Add(m_instrument.FindObject(node.DataPathFor(direction) + "VcatInjection"));
			return injections;
		}

		/// <summary>The SQ (Tx) or ExSQ (Rx) member name.</summary>
		private string SqMember
		{
			get { return m_path.IndexOf("/Rx/") != -1 ? "ExpectedSequenceIndicator" : "SequenceIndicator"; }
		}

		/// <summary>
		/// The member's SQ sent (Tx) or ExSQ expected (Rx): the one last applied, else its order.
		/// </summary>
		public int Sq
		{
			get
			{
				object applied = m_values["Applied" + SqMember];
				return applied == null ? Group().IndexOf(this) : (int)applied;
			}
		}

		/// <summary>The SQ or ExSQ entered in the member's row (the one applied until another is entered).</summary>
		private int Entered
		{
			get { return (int)GetMember(SqMember, typeof(int)); }
		}

		/// <summary>Default SQ and validity.</summary>
		protected override object Compute(string member, Type type)
		{
			ArrayList group = Group();
			if (member == SqMember && m_values[member] == null)
				return Sq;
			if (member != SqMember + "Validity")
				return null;
			int sq = Entered;
			foreach (VcgMemberInjection other in group)
			{
				if (other != this && other.Entered == sq)
					return false;
			}
			return sq < group.Count;
		}

		/// <summary>A new SQ changes the validity of the other members too.</summary>
		protected override void Changed(string member)
		{
			base.Changed(member);
			NotifyGroup();
		}

		/// <summary>Every member of the group takes its order as SQ again.</summary>
		public void Renumber()
		{
			foreach (VcgMemberInjection other in Group())
			{
				other.m_values.Remove(SqMember);
				other.m_values.Remove("Applied" + SqMember);
			}
			NotifyGroup();
		}

		/// <summary>
		/// Every member of the group sends (Tx) or expects (Rx) the SQ entered in its row; a set
		/// with an invalid SQ (taken twice, or not below the group size) is refused.
		/// </summary>
		public void Apply()
		{
			ArrayList group = Group();
			foreach (VcgMemberInjection other in group)
			{
				if (!(bool)other.Compute(SqMember + "Validity", typeof(bool)))
					throw new System.Runtime.InteropServices.COMException("The sequence indicators are not valid.", unchecked((int)0xC0040405));
			}
			foreach (VcgMemberInjection other in group)
				other.m_values["Applied" + SqMember] = other.Entered;
			NotifyGroup();
		}

		/// <summary>The member sends or expects the given SQ, entered and applied.</summary>
		public void Apply(int sq)
		{
			m_values[SqMember] = sq;
			m_values["Applied" + SqMember] = sq;
			NotifyGroup();
		}

		/// <summary>
		/// The SQs of the group's members, the SQs they receive (Rx statistics) and the group's
		/// SQ mismatch (its Rx statistic) changed.
		/// </summary>
		private void NotifyGroup()
		{
			foreach (VcgMemberInjection other in Group())
			{
				m_instrument.Notify(other);
				m_instrument.NotifyPath(other.ObjectPath.Replace("/Tx/", "/Rx/").Replace("VcatInjection", "VcatStatistic"));
			}
			TestTreeNode node = m_instrument.RootNode.FindByDataPath(m_path);
			if (node != null && node.MemberOf != null)
				m_instrument.NotifyPath(node.MemberOf.DataPathFor("Rx") + "Statistic");
		}
	}

	/// <summary>
	/// Module inventory: the demo instrument describes itself: one module (no serial number,
	/// never calibrated), one software package (the instrument, at this assembly's version) and
	/// no hardware option.
	/// </summary>
	public class ModuleInventory : InstrumentObject
	{
		/// <summary>
		/// Inventory at the given path.
		/// </summary>
		public ModuleInventory(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// The three lists of the inventory.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			string version = typeof(Instrument).Assembly.GetName().Version.ToString();
			ArrayList items = new ArrayList();
			switch (member)
			{
				case "ModuleDescriptionList":
					InstrumentObject module = m_instrument.FindObject(m_path + "/ModuleDescription[1]");
					module.SetValue("ModuleShortName", "8100 Demo");
					module.SetValue("Revision", version);
					module.SetValue("SerialNumber", "---");
					items.Add(module.Instance);
					break;
				case "SoftwarePackageList":
					InstrumentObject package = m_instrument.FindObject(m_path + "/SoftwarePackage[Instrument]");
					package.SetValue("Name", "Instrument");
					package.SetValue("Version", version);
					items.Add(package.Instance);
					break;
				case "HardwareOptionList":
					break;
				default:
					return null;
			}
			return new InstrumentList(m_instrument, m_path + "/" + member, items, 0).Instance;
		}
	}

	/// <summary>
	/// Device list of an SFP hardware option. The demo instrument has no hardware option, so no
	/// path ever holds one.
	/// </summary>
	public class SfpDeviceList : InstrumentList
	{
		/// <summary>Device at the given index.</summary>
		public new ISfpDevice this[int index]
		{
			get { return (ISfpDevice)base[index]; }
		}

		/// <summary>
		/// List of the given devices.
		/// </summary>
		public SfpDeviceList(Instrument instrument, string path, IList devices) : base(instrument, path, devices, 0)
		{
		}
	}

	#endregion
}
