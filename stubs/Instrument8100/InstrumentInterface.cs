// Demo stand-in of the instrument: the interfaces the program requests objects by path through,
// with their change notifications, tree and logger events, and the manager that shares them.
using System;
using System.Collections;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	#region Event handlers and arguments

	/// <summary>Handler of the test tree's NodeAdded and NodeRemoved.</summary>
	public delegate void NodeEventHandler(object sender, NodeEventArgs e);
	/// <summary>Handler of the logger's LogRecordAdded and LogRecordUpdated.</summary>
	public delegate void LogRecordEventHandler(object sender, LogRecordEventArgs e);
	/// <summary>Raises a logger event by name on the UI thread.</summary>
	public delegate void LoggerEventHandler(string eventName, object record);

	/// <summary>A node added to or removed from the test tree.</summary>
	public class NodeEventArgs : EventArgs
	{
		private ITestTreeNodeDataPathList	m_dataPathList;
		private ETestTreeNodeType			m_nodeType;

		/// <summary>Arguments for the node with the given data paths and type.</summary>
		public NodeEventArgs(ITestTreeNodeDataPathList dataPathList, ETestTreeNodeType nodeType)
		{
			m_dataPathList	= dataPathList;
			m_nodeType		= nodeType;
		}

		/// <summary>Data paths of the node (1-based: Tx, then Rx).</summary>
		public ITestTreeNodeDataPathList DataPathList
		{
			get { return m_dataPathList; }
		}

		/// <summary>Type of the node.</summary>
		public ETestTreeNodeType NodeType
		{
			get { return m_nodeType; }
		}
	}

	/// <summary>A record added to or updated in the test logger.</summary>
	public class LogRecordEventArgs : EventArgs
	{
		private ILogRecord m_logRecord;

		/// <summary>Arguments for the given record.</summary>
		public LogRecordEventArgs(ILogRecord logRecord)
		{
			m_logRecord = logRecord;
		}

		/// <summary>The record.</summary>
		public ILogRecord LogRecord
		{
			get { return m_logRecord; }
		}
	}

	#endregion

	/// <summary>
	/// Access to the instrument object at one path. One interface per path (and interface
	/// class) is shared by all requesters and counted; the last Release lets it go.
	/// NotifyObjectChanged is raised on the UI thread after the object changed.
	/// </summary>
	public class InstrumentInterface
	{
		#region Members

		/// <summary>The instrument (not its proxy).</summary>
		protected Instrument	m_instrument;
		/// <summary>Path of the object.</summary>
		protected string		m_path;
		private object			m_interfaceInstance;
		private int				m_references;
		private bool			m_listening;

		/// <summary>Raised on the UI thread after the object changed.</summary>
		public event EventHandler NotifyObjectChanged;

		#endregion

		#region Construction

		/// <summary>
		/// Interface to the object at the given path.
		/// </summary>
		protected InstrumentInterface(Instrument instrument, string path)
		{
			m_instrument		= instrument;
			m_path				= path;
			m_interfaceInstance	= instrument.GetObject(path);
		}

		/// <summary>
		/// The interface to the object at the given path, notifying its changes.
		/// </summary>
		public static InstrumentInterface Request(Instrument instrument, string path)
		{
			return Request(instrument, path, true);
		}

		/// <summary>
		/// The interface to the object at the given path; notify false when the caller only
		/// reads it (no change notifications).
		/// </summary>
		public static InstrumentInterface Request(Instrument instrument, string path, bool notify)
		{
			return NotificationManager.Instance.Request(instrument.Self, path, notify, typeof(InstrumentInterface));
		}

		/// <summary>
		/// Gives back a requested interface (null is accepted).
		/// </summary>
		public static void Release(InstrumentInterface instrumentInterface)
		{
			if (instrumentInterface != null)
				NotificationManager.Instance.Release(instrumentInterface);
		}

		#endregion

		#region Properties

		/// <summary>The object, castable to each of its interfaces.</summary>
		public object InterfaceInstance
		{
			get { return m_interfaceInstance; }
		}

		/// <summary>The recording proxy of the object.</summary>
		public RecorderProxy RecorderProxy
		{
			get { return m_instrument.FindObject(m_path).Proxy; }
		}

		/// <summary>Path of the object.</summary>
		public string Path
		{
			get { return m_path; }
		}

		/// <summary>The instrument.</summary>
		public Instrument Instrument
		{
			get { return m_instrument; }
		}

		#endregion

		#region Sharing

		/// <summary>
		/// One more requester; listens to changes once one requester wants them.
		/// </summary>
		public void AddReference(bool notify)
		{
			m_references++;
			if (notify && !m_listening)
			{
				m_listening = true;
				m_instrument.AddListener(m_path, this);
			}
		}

		/// <summary>
		/// One requester less; true when none is left (the interface stops listening).
		/// </summary>
		public bool RemoveReference()
		{
			m_references--;
			if (m_references > 0)
				return false;
			if (m_listening)
				m_instrument.RemoveListener(m_path, this);
			m_listening = false;
			return true;
		}

		/// <summary>
		/// Raises NotifyObjectChanged (called on the UI thread by the instrument).
		/// </summary>
		public void RaiseNotifyObjectChanged()
		{
			if (NotifyObjectChanged != null)
				NotifyObjectChanged(this, EventArgs.Empty);
		}

		/// <summary>
		/// Interface of the given class to the object at the given path.
		/// </summary>
		public static InstrumentInterface Create(Type interfaceClass, Instrument instrument, string path)
		{
			if (interfaceClass == typeof(InstrumentInterfaceTestConfiguration))
				return new InstrumentInterfaceTestConfiguration(instrument, path);
			if (interfaceClass == typeof(InstrumentInterfaceTestLogger))
				return new InstrumentInterfaceTestLogger(instrument, path);
			return new InstrumentInterface(instrument, path);
		}

		#endregion
	}

	/// <summary>
	/// Interface to a test configuration, with the test tree's NodeAdded and NodeRemoved.
	/// </summary>
	public class InstrumentInterfaceTestConfiguration : InstrumentInterface
	{
		/// <summary>Raised on the UI thread after a node was added to the test tree.</summary>
		public event NodeEventHandler NodeAdded;
		/// <summary>Raised on the UI thread for each node removed from the test tree.</summary>
		public event NodeEventHandler NodeRemoved;

		/// <summary>
		/// Interface to the configuration at the given path.
		/// </summary>
		public InstrumentInterfaceTestConfiguration(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// The interface to the test configuration at the given path.
		/// </summary>
		public static new InstrumentInterfaceTestConfiguration Request(Instrument instrument, string path)
		{
			return Request(instrument, path, true);
		}

		/// <summary>
		/// The interface to the test configuration at the given path; notify false when the
		/// caller only reads it.
		/// </summary>
		public static new InstrumentInterfaceTestConfiguration Request(Instrument instrument, string path, bool notify)
		{
			return (InstrumentInterfaceTestConfiguration)NotificationManager.Instance.Request(instrument.Self, path, notify, typeof(InstrumentInterfaceTestConfiguration));
		}

		/// <summary>Raises NodeAdded.</summary>
		public void RaiseNodeAdded(object sender, NodeEventArgs e)
		{
			if (NodeAdded != null)
				NodeAdded(this, e);
		}

		/// <summary>Raises NodeRemoved.</summary>
		public void RaiseNodeRemoved(object sender, NodeEventArgs e)
		{
			if (NodeRemoved != null)
				NodeRemoved(this, e);
		}
	}

	/// <summary>
	/// Interface to a test logger, with its log and record events.
	/// </summary>
	public class InstrumentInterfaceTestLogger : InstrumentInterface
	{
		/// <summary>Raised when a new log starts (the test starts).</summary>
		public event EventHandler LogCreated;
		/// <summary>Raised when the log is emptied.</summary>
		public event EventHandler LogCleared;
		/// <summary>Raised when a record is added.</summary>
		public event LogRecordEventHandler LogRecordAdded;
		/// <summary>Raised when a record changes (an alarm ended).</summary>
		public event LogRecordEventHandler LogRecordUpdated;

		/// <summary>
		/// Interface to the logger at the given path.
		/// </summary>
		public InstrumentInterfaceTestLogger(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// The interface to the logger at the given path; notify false when the caller only
		/// reads it.
		/// </summary>
		public static new InstrumentInterfaceTestLogger Request(Instrument instrument, string path, bool notify)
		{
			return (InstrumentInterfaceTestLogger)NotificationManager.Instance.Request(instrument.Self, path, notify, typeof(InstrumentInterfaceTestLogger));
		}

		/// <summary>
		/// Raises the named logger event.
		/// </summary>
		public void RaiseLoggerEvent(string eventName, object record)
		{
			switch (eventName)
			{
				case "LogCreated":
					if (LogCreated != null)
						LogCreated(this, EventArgs.Empty);
					break;
				case "LogCleared":
					if (LogCleared != null)
						LogCleared(this, EventArgs.Empty);
					break;
				case "LogRecordAdded":
					if (LogRecordAdded != null)
						LogRecordAdded(this, new LogRecordEventArgs((ILogRecord)record));
					break;
				case "LogRecordUpdated":
					if (LogRecordUpdated != null)
						LogRecordUpdated(this, new LogRecordEventArgs((ILogRecord)record));
					break;
			}
		}
	}

	/// <summary>
	/// Shares the requested interfaces: one per path and interface class, counted.
	/// </summary>
	public class NotificationManager
	{
		private static NotificationManager	s_instance	= new NotificationManager();
		private Hashtable					m_interfaces	= new Hashtable();	// path|class -> InstrumentInterface

		/// <summary>The manager.</summary>
		public static NotificationManager Instance
		{
			get { return s_instance; }
		}

		/// <summary>
		/// The requested interfaces, path -> InstrumentInterface.
		/// </summary>
		public IDictionaryEnumerator HashtableEnumerator
		{
			get
			{
				Hashtable byPath = new Hashtable();
				lock (m_interfaces)
				{
					foreach (InstrumentInterface instrumentInterface in m_interfaces.Values)
						byPath[instrumentInterface.Path] = instrumentInterface;
				}
				return byPath.GetEnumerator();
			}
		}

		/// <summary>
		/// Lets every interface go (the program ends).
		/// </summary>
		public void Dispose()
		{
			lock (m_interfaces)
			{
				foreach (InstrumentInterface instrumentInterface in new ArrayList(m_interfaces.Values))
				{
					while (!instrumentInterface.RemoveReference())
					{
					}
				}
				m_interfaces.Clear();
			}
		}

		/// <summary>
		/// The shared interface of the given class to the object at the given path. One that
		/// still holds an object the instrument dropped (its node was removed and made again,
		/// as by a load) is left to its requesters, and a new one holds the object of the path.
		/// </summary>
		public InstrumentInterface Request(Instrument instrument, string path, bool notify, Type interfaceClass)
		{
			path = TestTreeNode.InstrumentPath(path);
			lock (m_interfaces)
			{
				string key = path + "|" + interfaceClass.Name;
				InstrumentInterface instrumentInterface = (InstrumentInterface)m_interfaces[key];
				if (instrumentInterface == null || instrumentInterface.InterfaceInstance != instrument.GetObject(path))
				{
					instrumentInterface = InstrumentInterface.Create(interfaceClass, instrument, path);
					m_interfaces[key] = instrumentInterface;
				}
				instrumentInterface.AddReference(notify);
				return instrumentInterface;
			}
		}

		/// <summary>
		/// Gives back a requested interface.
		/// </summary>
		public void Release(InstrumentInterface instrumentInterface)
		{
			lock (m_interfaces)
			{
				string key = instrumentInterface.Path + "|" + instrumentInterface.GetType().Name;
				if (instrumentInterface.RemoveReference() && m_interfaces[key] == instrumentInterface)
					m_interfaces.Remove(key);
			}
		}
	}
}
