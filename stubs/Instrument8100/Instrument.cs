// Demo stand-in of the instrument: the instrument itself (its state, its objects by path, the
// test it runs and the loopback of every Tx layer to the Rx side of the same layer).
using System;
using System.Collections;
using System.Windows.Forms;
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	#region Event handlers and arguments

	/// <summary>Handler of Instrument.InstrumentEvStateChanged.</summary>
	public delegate void InstrumentEvStateChangedEventHandler(object sender, InstrumentEvStateChangedEventArgs e);
	/// <summary>Handler of Instrument.InstrumentEvNotifyFwUpdateProgressChanged.</summary>
	public delegate void InstrumentEvNotifyFwUpdateProgressChangedEventHandler(object sender, InstrumentEvNotifyFwUpdateProgressChangedEventArgs e);
	/// <summary>Handler of Instrument.InstrumentEvNotifyPwUpUpdateProgressChanged.</summary>
	public delegate void InstrumentEvNotifyPwUpUpdateProgressChangedEventHandler(object sender, InstrumentEvNotifyPwUpUpdateProgressChangedEventArgs e);

	/// <summary>The new state of the instrument.</summary>
	[Serializable]
	public class InstrumentEvStateChangedEventArgs : EventArgs
	{
		private EInstrumentState m_instrumentState;

		/// <summary>Arguments for the given state.</summary>
		public InstrumentEvStateChangedEventArgs(EInstrumentState instrumentState)
		{
			m_instrumentState = instrumentState;
		}

		/// <summary>The new state.</summary>
		public EInstrumentState InstrumentState
		{
			get { return m_instrumentState; }
		}
	}

	/// <summary>Progress of a firmware update.</summary>
	[Serializable]
	public class InstrumentEvNotifyFwUpdateProgressChangedEventArgs : EventArgs
	{
		private EOperationState	m_operationState;
		private int				m_progress;

		/// <summary>Arguments for the given state and percentage.</summary>
		public InstrumentEvNotifyFwUpdateProgressChangedEventArgs(EOperationState operationState, int progress)
		{
			m_operationState	= operationState;
			m_progress			= progress;
		}

		/// <summary>State of the update.</summary>
		public EOperationState OperationState
		{
			get { return m_operationState; }
		}

		/// <summary>Percentage done.</summary>
		public int Progress
		{
			get { return m_progress; }
		}
	}

	/// <summary>Progress of the power-up restore.</summary>
	[Serializable]
	public class InstrumentEvNotifyPwUpUpdateProgressChangedEventArgs : EventArgs
	{
		private EPowerUpOperationState m_powerUpOperationState;

		/// <summary>Arguments for the given state.</summary>
		public InstrumentEvNotifyPwUpUpdateProgressChangedEventArgs(EPowerUpOperationState powerUpOperationState)
		{
			m_powerUpOperationState = powerUpOperationState;
		}

		/// <summary>State of the restore.</summary>
		public EPowerUpOperationState PowerUpOperationState
		{
			get { return m_powerUpOperationState; }
		}
	}

	#endregion

	/// <summary>
	/// The demo instrument. It is loaded as soon as it exists (it has no hardware to wait for),
	/// keeps one object per path (shared and counted), runs test 1 and loops every Tx layer back
	/// to the Rx side of the same layer: alarms switched on and errors sent on a Tx object show on
	/// the Rx statistics of the same layer. Notifications are raised on the thread that created
	/// the instrument (the UI thread), once per change burst.
	/// </summary>
	public partial class Instrument : MarshalByRefObject, IDisposable
	{
		#region Members

		/// <summary>Lock taken around every call on an instrument object.</summary>
		public static readonly object SyncRoot = new object();

		private string				m_moniker;
		private EInstrumentState	m_instrumentState;
		private Hashtable			m_objects		= new Hashtable();	// path -> InstrumentObject
		private Hashtable			m_interfaces	= new Hashtable();	// path -> ArrayList of InstrumentInterface
		private Hashtable			m_pending		= new Hashtable();	// paths with a notification posted
		private Control				m_uiThread;
		private Timer				m_timer;
		private TestTreeNode		m_root;
		private Loopback			m_loopback;

		/// <summary>Path of the only test this instrument runs.</summary>
		public const string TestPath = "/Instrument8100/Test[@id='1']/";

		#endregion

		#region Events

		/// <summary>Raised when the instrument state changes.</summary>
		public event InstrumentEvStateChangedEventHandler InstrumentEvStateChanged;
		/// <summary>Raised during a firmware update (the demo instrument never needs one).</summary>
		public event InstrumentEvNotifyFwUpdateProgressChangedEventHandler InstrumentEvNotifyFwUpdateProgressChanged;
		/// <summary>Raised during a power-up restore (the demo instrument never needs one).</summary>
		public event InstrumentEvNotifyPwUpUpdateProgressChangedEventHandler InstrumentEvNotifyPwUpUpdateProgressChanged;

		#endregion

		#region Construction

		/// <summary>
		/// Instrument at the given address (empty for the demo instrument). It must be built on
		/// the UI thread: its notifications are raised there.
		/// </summary>
		public Instrument(string address)
		{
			m_moniker	= address;
			// The control's window (made by reading its handle) belongs to this thread: the
			// notifications are posted to it.
			m_uiThread	= new Control();
			IntPtr handle = m_uiThread.Handle;
			m_root		= new TestTreeNode(this, null, TestTreeNode.RootType, new int[0]);
			m_loopback	= new Loopback(this);
			m_timer		= new Timer();
			m_timer.Interval = 1000;
			m_timer.Tick += new EventHandler(m_timer_Tick);
			m_timer.Start();
			SetState(EInstrumentState.eisLOADED);
		}

		#endregion

		#region Properties

		/// <summary>State of the instrument.</summary>
		public EInstrumentState InstrumentState
		{
			get { return m_instrumentState; }
		}

		/// <summary>The address the instrument was created with (a script creates it again from it).</summary>
		public string Moniker
		{
			get { return m_moniker; }
		}

		/// <summary>
		/// The instrument itself: read through the recorder's proxy, it gives the object behind it.
		/// </summary>
		public Instrument Self
		{
			get { return this; }
		}

		/// <summary>The objects created so far.</summary>
		public ICollection Objects
		{
			get
			{
				lock (SyncRoot)
				{
					return new ArrayList(m_objects.Values);
				}
			}
		}

		/// <summary>Root node of the test tree.</summary>
		public TestTreeNode RootNode
		{
			get { return m_root; }
		}

		/// <summary>The loopback that feeds the Rx statistics.</summary>
		public Loopback Loopback
		{
			get { return m_loopback; }
		}

		#endregion

		#region Objects by path

		/// <summary>
		/// The object at the given path (its transparent proxy), created on first use.
		/// </summary>
		public object GetObject(string path)
		{
			return FindObject(path).Instance;
		}

		/// <summary>
		/// The object at the given path, as a script gets it (see GetObject).
		/// </summary>
		public object GetInterfaceInstance(string path)
		{
			return GetObject(path);
		}

		/// <summary>
		/// The object at the given path, created on first use.
		/// </summary>
		public InstrumentObject FindObject(string path)
		{
			lock (SyncRoot)
			{
				InstrumentObject instrumentObject = (InstrumentObject)m_objects[path];
				if (instrumentObject == null)
				{
					instrumentObject = CreateObject(path);
					m_objects[path] = instrumentObject;
				}
				return instrumentObject;
			}
		}

		/// <summary>
		/// True when the object at the given path exists already.
		/// </summary>
		public bool HasObject(string path)
		{
			lock (SyncRoot)
			{
				return m_objects.Contains(path);
			}
		}

		/// <summary>
		/// Drops the objects below the given data paths, and what the loopback counted there
		/// (their node left the test tree, or a node is added there and the objects asked for
		/// meanwhile were plain ones): a node added there again starts from the defaults and
		/// from zero, and a saved test holds none of them.
		/// </summary>
		public void DropObjects(string[] dataPaths)
		{
			lock (SyncRoot)
			{
				foreach (string path in new ArrayList(m_objects.Keys))
				{
					foreach (string dataPath in dataPaths)
					{
						if (path.StartsWith(dataPath))
							m_objects.Remove(path);
					}
				}
				m_loopback.Forget(dataPaths);
			}
		}

		/// <summary>
		/// The object kind a path holds: the test objects, the service disruption objects and
		/// the pattern receiver are classes the program casts to; alarms, errors and the test
		/// tree nodes have their own behaviour; every other path is a plain kept object.
		/// </summary>
		private InstrumentObject CreateObject(string path)
		{
			string name = path.Substring(path.LastIndexOf('/') + 1);
			int attribute = name.IndexOf('[');
			string baseName = attribute == -1 ? name : name.Substring(0, attribute);
			InstrumentObject measured = CreateMeasuredObject(path, baseName);
			if (measured != null)
				return measured;

			if (path == TestPath + "Statistic")
				return new TestStatistic(this, path);
			if (path == TestPath + "Configuration")
				return new TestConfiguration(this, path);
			if (path == TestPath + "Logger")
				return new TestLogger(this, path);
			if (path == "/Instrument8100/ModuleInventory")
				return new ModuleInventory(this, path);
			if (path == "/Instrument8100/SoftwareOptionConfiguration")
				return new SoftwareOptionConfiguration(this, path);
			if (path == FaultMonitoringStatistic.StatisticPath)
				return new FaultMonitoringStatistic(this, path);
			if (path == TestPath + "AlarmSummary")
				return new AlarmSummary(this, path);
			if (baseName == "SdtConfiguration")
				return new SdtConfigurationRx(this, path);
			if (baseName == "SdtStatistic")
				return new SdtStatisticRx(this, path);
			if (baseName == "Alarm" || baseName == "Error" || baseName == "GlobalAlarm")
				return new LoopbackCounter(this, path);
			if (baseName == "PtrAdjStatistic")
				return new PointerStatistic(this, path);
			if (baseName.EndsWith("EpmsStatistic") && path.IndexOf("/Rx/") != -1)
				return new EpmsStatistic(this, path);
			if (baseName == "Statistic" && path.IndexOf("/Tx/") != -1 && IsConnector(path))
				return new PortStatistic(this, path);
			if (path.IndexOf("/Rx/") != -1 && baseName.EndsWith("Statistic"))
				return new RxStatistic(this, path);
			TestTreeNode pathNode = m_root.FindByDataPath(path);
			if (baseName == "VcatInjection" && pathNode != null && pathNode.MemberOf != null)
				return new VcgMemberInjection(this, path);
			// The group's Rx injection keeps the diff delay reference member.
			if (baseName == "Injection" && path.IndexOf("/Rx/") != -1 && pathNode != null && pathNode.TypeName == "TestTreeNodeTypeHOPvcg")
				return new VcgConfiguration(this, path);
			if (baseName == "Configuration")
			{
				TestTreeNode node = m_root.FindByDataPath(path.Substring(0, path.Length - name.Length));
				if (node != null && node.TypeName.IndexOf("Pattern") != -1)
					return new PatternConfigurationRx(this, path);
				if (node != null && node.TypeName == "TestTreeNodeTypeHOPvcg")
					return new VcgConfiguration(this, path);
			}
			return new InstrumentObject(this, path);
		}

		/// <summary>
		/// True when the object's node is a connector (Optical, Bnc, Bantam).
		/// </summary>
		private bool IsConnector(string path)
		{
			TestTreeNode node = m_root.FindByDataPath(path);
			return node != null && node.Parent == m_root;
		}

		/// <summary>
		/// False for the paths of test-tree layers the current tree does not have (and for tests
		/// other than test 1); true for every fixed path.
		/// </summary>
		public bool IsActivePath(string path)
		{
			if (path.StartsWith("/Instrument8100/Test[") && !path.StartsWith(TestPath))
				return false;
			if (path.StartsWith(TestPath + "Tx/") || path.StartsWith(TestPath + "Rx/"))
			{
				TestTreeNode node = m_root.FindByDataPath(path);
				return node != null && node != m_root;
			}
			return true;
		}

		#endregion

		#region Notifications

		/// <summary>
		/// Registers an interface that wants the changes of its path.
		/// </summary>
		public void AddListener(string path, InstrumentInterface listener)
		{
			lock (SyncRoot)
			{
				ArrayList listeners = (ArrayList)m_interfaces[path];
				if (listeners == null)
				{
					listeners = new ArrayList();
					m_interfaces[path] = listeners;
				}
				listeners.Add(listener);
			}
		}

		/// <summary>
		/// The interfaces listening to a path.
		/// </summary>
		public ICollection Listeners(string path)
		{
			lock (SyncRoot)
			{
				ArrayList listeners = (ArrayList)m_interfaces[path];
				return listeners == null ? new ArrayList() : new ArrayList(listeners);
			}
		}

		/// <summary>
		/// Unregisters an interface.
		/// </summary>
		public void RemoveListener(string path, InstrumentInterface listener)
		{
			lock (SyncRoot)
			{
				ArrayList listeners = (ArrayList)m_interfaces[path];
				if (listeners != null)
					listeners.Remove(listener);
			}
		}

		/// <summary>
		/// Tells the interfaces of the object's path that it changed: posted to the UI thread,
		/// once for every burst of changes.
		/// </summary>
		public void Notify(InstrumentObject instrumentObject)
		{
			NotifyPath(instrumentObject.ObjectPath);
		}

		/// <summary>
		/// Tells the interfaces of a path that its object changed.
		/// </summary>
		public void NotifyPath(string path)
		{
			lock (SyncRoot)
			{
				if (m_pending.Contains(path) || m_uiThread.IsDisposed)
					return;
				m_pending[path] = path;
			}
			m_uiThread.BeginInvoke(new NotifyHandler(raiseNotify), new object[] { path });
		}

		/// <summary>
		/// Tells every interface that its object changed (after a reset or a test start).
		/// </summary>
		public void NotifyAll()
		{
			notifyListened(false);
		}

		/// <summary>
		/// Tells the interfaces of every statistic (and the alarm summary) that it changed: one
		/// more second of the running test.
		/// </summary>
		public void NotifyStatistics()
		{
			notifyListened(true);
		}

		/// <summary>Tells every listened path (or only the statistics) that its object changed.</summary>
		private void notifyListened(bool statisticsOnly)
		{
			ArrayList paths;
			lock (SyncRoot)
			{
				paths = new ArrayList(m_interfaces.Keys);
			}
			foreach (string path in paths)
			{
				// The module's fault monitoring changes with its temperature, not with the test.
				if (path == FaultMonitoringStatistic.StatisticPath)
					continue;
				if (!statisticsOnly || path.IndexOf("Statistic") != -1 || path.EndsWith("AlarmSummary"))
					NotifyPath(path);
			}
		}

		private delegate void NotifyHandler(string path);

		private void raiseNotify(string path)
		{
			ICollection listeners;
			lock (SyncRoot)
			{
				m_pending.Remove(path);
				listeners = Listeners(path);
			}
			foreach (InstrumentInterface listener in listeners)
				listener.RaiseNotifyObjectChanged();
		}

		/// <summary>
		/// Runs a handler on the UI thread (tree and logger events).
		/// </summary>
		public void Post(Delegate handler, params object[] args)
		{
			if (!m_uiThread.IsDisposed)
				m_uiThread.BeginInvoke(handler, args);
		}

		#endregion

		#region Behaviour shared by the objects

		/// <summary>
		/// A member was written: the loopback follows the Tx objects, the test follows its
		/// injection's RunningStatus.
		/// </summary>
		public void OnMemberChanged(InstrumentObject instrumentObject, string member)
		{
			string path = instrumentObject.ObjectPath;
			if (path == TestPath + "Injection" && member == "RunningStatus")
				TestStatistic.SetRunning((bool)instrumentObject.GetValue("RunningStatus"));
			else
			{
				// The laser feeds the presence of the port's output and of its Rx input.
				if (member == "LaserStatus")
				{
					NotifyPath(path.Substring(0, path.LastIndexOf('/') + 1) + "Statistic");
					NotifyPath(path.Substring(0, path.LastIndexOf('/') + 1).Replace("/Tx/", "/Rx/") + "Statistic");
				}
				// Manual errors switched on (the GFP channel's Send toggle) are sent once.
				if (member == "ManualErrorGenerationStatus" && true.Equals(instrumentObject.GetValue(member)))
					m_loopback.SendManualErrors(instrumentObject);
				m_loopback.TxChanged(instrumentObject);
				// The GFP headers sent follow the layer's and the channel's configuration.
				if (path.IndexOf("/Tx/") != -1 && path.IndexOf("/Gfp/") != -1)
				{
					NotifyPath(GfpCounter.LayerOf(path) + "GfpChannel/OhInjection[@frame='data']");
					NotifyPath(GfpCounter.LayerOf(path) + "GfpChannel/OhInjection[@frame='mgt']");
				}
			}
		}

		/// <summary>
		/// Methods that act: manual error sending, statistic and history resets. Null when the
		/// method is a plain read or write.
		/// </summary>
		public object OnAction(InstrumentObject instrumentObject, string name, object[] args, Type type)
		{
			switch (name)
			{
				case "SendManualError":
				case "Send":
				case "SendManualErrors":
					m_loopback.SendManualErrors(instrumentObject);
					break;
				case "SendPointerIncrement":
				case "SendPointerDecrement":
				case "SendNewPointerValue":
					m_loopback.SendPointer(instrumentObject, name);
					break;
				case "ResetStatistics":
					m_loopback.Reset(false);
					TestStatistic.ResetStatistics();
					NotifyAll();
					break;
				case "ResetHistories":
				case "ResetHistory":
					m_loopback.Reset(true);
					NotifyAll();
					break;
				case "GetMembers":
					return VcatMembers(instrumentObject.ObjectPath);
				case "RenumberSequenceIndicator":
				case "RenumberExpectedSequenceIndicator":
				case "ApplyNewSequenceIndicator":
				case "ApplyNewExpectedSequenceIndicator":
					// The group's Injection: its members take their order as SQ again, or the SQs
					// entered in their rows are applied.
					ArrayList members = VcatMemberPaths(instrumentObject.ObjectPath);
					if (members.Count != 0 && name.StartsWith("Renumber"))
						((VcgMemberInjection)FindObject(members[0] + "VcatInjection")).Renumber();
					else if (members.Count != 0)
						((VcgMemberInjection)FindObject(members[0] + "VcatInjection")).Apply();
					break;
				case "SynchronizeExpectedWithAcceptedSequenceIndicators":
					// The group's Rx Injection: each member expects the SQ it receives.
					foreach (string memberPath in VcatMemberPaths(instrumentObject.ObjectPath))
					{
						VcgMemberInjection sent = (VcgMemberInjection)FindObject(memberPath.Replace("/Rx/", "/Tx/") + "VcatInjection");
						((VcgMemberInjection)FindObject(memberPath + "VcatInjection")).Apply(sent.Sq);
					}
					NotifyAll();
					break;
				case "SetLinearAps":
				case "SetRingAps":
					setAps(instrumentObject, name == "SetLinearAps", args);
					break;
				case "GenerateReportData":
					return TestConfiguration.BuildReportData(this);
				case "ApplySoftwareOptionKey":
					throw new System.Runtime.InteropServices.COMException("The software option key is not valid for this instrument.", InstrumentObject.E_INVALIDARG);
				default:
					return null;
			}
			return type == typeof(void) ? null : instrumentObject.DefaultFor(name, type);
		}

		/// <summary>
		/// SetLinearAps or SetRingAps on a multiplex section overhead injection: the APS its K1/K2
		/// bytes send, in the switching mode the call names (the injection has no mode setter).
		/// </summary>
		private static void setAps(InstrumentObject ohInjection, bool linear, object[] args)
		{
			string[] members = linear
				? new string[] { "ApsLinearRequest", "ApsChannel", "ApsProtectedChannel", "ApsArchitecture", "ApsLinearOperationMode" }
				: new string[] { "ApsRingRequest", "ApsDestinationNodeId", "ApsSourceNodeId", "ApsBridgeRequest", "ApsRingOperationMode" };
			for (int i = 0; i < members.Length; i++)
				ohInjection.SetValue(members[i], args[i]);
			ohInjection.SetValue("ApsSwitchingMode", linear ? Interop.EApsSwitchingMode.Linear : Interop.EApsSwitchingMode.Ring);
		}

		/// <summary>
		/// Members of the VCAT group a configuration object belongs to: the data paths (same
		/// direction) of the member nodes beside the group that belong to it.
		/// </summary>
		private object VcatMembers(string path)
		{
			return new InstrumentList(this, path + "/Members", VcatMemberPaths(path), 0).Instance;
		}

		/// <summary>
		/// The Rx path of the first member of the VCAT group at a path; empty when it has none.
		/// </summary>
		public string FirstVcatMember(string path)
		{
			ArrayList members = VcatMemberPaths(path.Replace("/Tx/", "/Rx/"));
			return members.Count == 0 ? string.Empty : (string)members[0];
		}

		/// <summary>The member paths of <see cref="VcatMembers"/>, as a plain list.</summary>
		private ArrayList VcatMemberPaths(string path)
		{
			ArrayList members = new ArrayList();
			TestTreeNode group = m_root.FindByDataPath(path);
			if (group != null && group != m_root)
			{
				string direction = path.IndexOf("/Rx/") != -1 ? "Rx" : "Tx";
				foreach (TestTreeNode member in group.VcatMembers)
					members.Add(member.DataPathFor(direction));
			}
			return members;
		}

		/// <summary>The statistic of test 1.</summary>
		public TestStatistic TestStatistic
		{
			get { return (TestStatistic)FindObject(TestPath + "Statistic"); }
		}

		/// <summary>The logger of test 1.</summary>
		public TestLogger TestLogger
		{
			get { return (TestLogger)FindObject(TestPath + "Logger"); }
		}

		private void m_timer_Tick(object sender, EventArgs e)
		{
			if (HasObject(FaultMonitoringStatistic.StatisticPath))
				((FaultMonitoringStatistic)FindObject(FaultMonitoringStatistic.StatisticPath)).Second();
			TestStatistic.Second();
			if (TestStatistic.IsRunning)
			{
				lock (SyncRoot)
				{
					m_loopback.Second();
				}
				NotifyStatistics();
			}
		}

		/// <summary>
		/// Returns the value of an enum (of the given type) named by the first of the names it
		/// defines; the enum's zero value when it defines none of them.
		/// </summary>
		public static object StateValue(Type enumType, params string[] names)
		{
			if (!enumType.IsEnum)
				return null;
			foreach (string name in names)
			{
				if (Enum.IsDefined(enumType, name))
					return Enum.Parse(enumType, name);
			}
			return Enum.ToObject(enumType, 0);
		}

		private void SetState(EInstrumentState state)
		{
			m_instrumentState = state;
			if (InstrumentEvStateChanged != null)
				InstrumentEvStateChanged(this, new InstrumentEvStateChangedEventArgs(state));
		}

		#endregion

		#region IDisposable Members

		/// <summary>
		/// Stops the instrument: it becomes unloaded and raises no more notifications.
		/// </summary>
		public void Dispose()
		{
			m_timer.Stop();
			m_timer.Dispose();
			SetState(EInstrumentState.eisUNLOADED);
			m_uiThread.Dispose();
		}

		#endregion

		/// <summary>
		/// Keeps the instrument for the life of the program.
		/// </summary>
		public override object InitializeLifetimeService()
		{
			return null;
		}
	}
}
