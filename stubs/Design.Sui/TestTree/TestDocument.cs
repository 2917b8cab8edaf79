// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// The test document: an XML document of TestElements (root, test case, layers) that the test
// tree views show and follow through the events below.
using System;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace Ralsanex.Protocol.Design.Sui
{
	/// <summary>
	/// XML document holding the test tree. It keeps the current layer (the element whose children
	/// are shown) and the current edit element (the selected child), and tells the views about
	/// every change. Calls from other threads are handed to the UI thread through
	/// m_documentSubscriber.
	/// </summary>
	public class TestDocument : XmlDocument, IDisposable
	{
		#region Fields
		protected TestElement m_RootTestElement = null;
		protected TestElement m_CurrentLayerTestElement = null;
		protected TestElement m_CurrentEditTestElement = null;
		protected TestElement m_TestCaseElement = null;
		protected TestElement m_TestVCATElement = null;
		/// <summary>
		/// Control created on the thread that built the document (the UI thread); events raised
		/// on other threads are posted through it.
		/// </summary>
		protected Control m_documentSubscriber = null;
		private bool m_stopNotifyingView = false;
		private DOCUMENT_STATE m_documentState = DOCUMENT_STATE.WORKING;
		private bool m_locked = false;
		private bool m_movingNode = false;
		#endregion

		#region Event delegates
		protected TestDocumentChangedEventHandler onTestSyncChangedDelegate = null;
		protected TestXmlNodeChangedEventHandler onNodeInsertedDelegate = null;
		protected TestXmlNodeChangedEventHandler onNodeRemovedDelegate = null;
		protected TestXmlNodeChangedEventHandler onNodeAfterRemovedDelegate = null;
		protected TestXmlNodeChangedEventHandler onNodeChangedDelegate = null;
		protected TestDocumentChangedEventHandler onLockDocumentDelegate = null;
		protected TestDocumentChangedEventHandler onUnLockDocumentDelegate = null;
		protected TestDocumentChangedEventHandler onCurrentLayerPositionChangedDelegate = null;
		protected TestDocumentChangedEventHandler onCurrentEditPositionChangedDelegate = null;
		protected TestDocumentChangedEventHandler onBeginTestNodeMovedDelegate = null;
		protected TestDocumentChangedEventHandler onEndTestNodeMovedDelegate = null;
		protected TestDocumentChangedEventHandler onSelectElementTypeDelegate = null;
		#endregion

		#region Constructor
		public TestDocument()
		{
			m_documentSubscriber = new Control();
			// Reading the handle creates it on this (the UI) thread.
			IntPtr handle = m_documentSubscriber.Handle;
		}
		#endregion

		#region Events
		/// <summary>The whole document was (re)synchronised: Clear, All, Reset, SYNC_... actions.</summary>
		public event TestDocumentChangedEventHandler TestSyncChanged
		{
			add { onTestSyncChangedDelegate += value; }
			remove { onTestSyncChangedDelegate -= value; }
		}

		/// <summary>An element was appended to the tree.</summary>
		public event TestXmlNodeChangedEventHandler TestNodeInserted
		{
			add { onNodeInsertedDelegate += value; }
			remove { onNodeInsertedDelegate -= value; }
		}

		/// <summary>An element is about to leave the tree (it is still attached).</summary>
		public event TestXmlNodeChangedEventHandler TestNodeRemoved
		{
			add { onNodeRemovedDelegate += value; }
			remove { onNodeRemovedDelegate -= value; }
		}

		/// <summary>An element left the tree; the arguments carry its former parent.</summary>
		public event TestXmlNodeChangedEventHandler TestNodeAfterRemoved
		{
			add { onNodeAfterRemovedDelegate += value; }
			remove { onNodeAfterRemovedDelegate -= value; }
		}

		/// <summary>An element's attributes changed (AttributeChanged).</summary>
		public event TestXmlNodeChangedEventHandler TestNodeChanged
		{
			add { onNodeChangedDelegate += value; }
			remove { onNodeChangedDelegate -= value; }
		}

		public event TestDocumentChangedEventHandler LockDocument
		{
			add { onLockDocumentDelegate += value; }
			remove { onLockDocumentDelegate -= value; }
		}

		public event TestDocumentChangedEventHandler UnLockDocument
		{
			add { onUnLockDocumentDelegate += value; }
			remove { onUnLockDocumentDelegate -= value; }
		}

		public event TestDocumentChangedEventHandler CurrentLayerPositionChanged
		{
			add { onCurrentLayerPositionChangedDelegate += value; }
			remove { onCurrentLayerPositionChangedDelegate -= value; }
		}

		/// <summary>The element selected for editing changed.</summary>
		public event TestDocumentChangedEventHandler CurrentEditPositionChanged
		{
			add { onCurrentEditPositionChangedDelegate += value; }
			remove { onCurrentEditPositionChangedDelegate -= value; }
		}

		public event TestDocumentChangedEventHandler BeginTestNodeMoved
		{
			add { onBeginTestNodeMovedDelegate += value; }
			remove { onBeginTestNodeMovedDelegate -= value; }
		}

		public event TestDocumentChangedEventHandler EndTestNodeMoved
		{
			add { onEndTestNodeMovedDelegate += value; }
			remove { onEndTestNodeMovedDelegate -= value; }
		}

		/// <summary>The type of child to append under the current layer was chosen.</summary>
		public event TestDocumentChangedEventHandler SelectElementType
		{
			add { onSelectElementTypeDelegate += value; }
			remove { onSelectElementTypeDelegate -= value; }
		}
		#endregion

		#region Properties
		public TestElement RootTestElement
		{
			get { return m_RootTestElement; }
		}

		public TestElement TestCaseElement
		{
			get { return m_TestCaseElement; }
		}

		public TestElement VCATTestElement
		{
			get { return m_TestVCATElement; }
		}

		/// <summary>
		/// The layer whose children the views show. Setting it tells the views, even when the
		/// same element is set again.
		/// </summary>
		public TestElement CurrentLayerTestElement
		{
			get { return m_CurrentLayerTestElement; }
			set
			{
				m_CurrentLayerTestElement = value;
				if (value != null && !m_stopNotifyingView)
					value.GetAvailableSubLayerID();
				raise(onCurrentLayerPositionChangedDelegate, GetTestEventArgs(value, null, null, TestElementChangedAction.Refresh));
			}
		}

		/// <summary>
		/// The element selected for editing (a child of the current layer), or null.
		/// </summary>
		public TestElement CurrentEditTestElement
		{
			get { return m_CurrentEditTestElement; }
			set
			{
				m_CurrentEditTestElement = value;
				raise(onCurrentEditPositionChangedDelegate, GetTestEventArgs(value, null, null, TestElementChangedAction.Refresh));
			}
		}

		/// <summary>Name of the child type to append under the current layer.</summary>
		public string AppendingChildName
		{
			get { return m_CurrentLayerTestElement == null ? null : m_CurrentLayerTestElement.AppendingChildName; }
			set
			{
				if (m_CurrentLayerTestElement != null)
					m_CurrentLayerTestElement.AppendingChildName = value;
			}
		}

		/// <summary>Index at which the next child is appended under the current layer.</summary>
		public int AppendingChildIndex
		{
			get { return m_CurrentLayerTestElement == null ? 0 : m_CurrentLayerTestElement.AppendingChildIndex; }
			set
			{
				if (m_CurrentLayerTestElement != null)
					m_CurrentLayerTestElement.AppendingChildIndex = value;
			}
		}

		/// <summary>While true, no event reaches the views (used while rebuilding the tree).</summary>
		public bool StopNotifyingView
		{
			get { return m_stopNotifyingView; }
			set { m_stopNotifyingView = value; }
		}

		public DOCUMENT_STATE DocumentState
		{
			get { return m_documentState; }
		}

		/// <summary>
		/// True after the user asked to move the edited element: the next free place chosen in
		/// the grid receives it.
		/// </summary>
		public bool MovingNode
		{
			get { return m_movingNode; }
			set { m_movingNode = value; }
		}
		#endregion

		#region Tree operations
		/// <summary>
		/// Appends child (a TestElement) under the current layer, attaches it, and tells the views.
		/// When the document was locked for the adding, it is unlocked.
		/// </summary>
		public virtual void AppendTestElement(XmlNode child, string Name, int Index)
		{
			if (m_RootTestElement != null && FirstChild == null)
				AppendChild(m_RootTestElement);
			TestElement element = (TestElement)child;
			TestElement parent = m_CurrentLayerTestElement;
			bool chosenByUser = parent.AddingNode;
			parent.AppendChild(element);
			element.Attach();
			parent.AddingNode = false;
			parent.GetAvailableSubLayerID();
			if (!m_stopNotifyingView)
			{
				raise(onNodeInsertedDelegate, new TestXmlNodeChangedEventArgs(element, null, parent, XmlNodeChangedAction.Insert));
				// A child the user placed in the grid becomes the edited element.
				if (chosenByUser)
					CurrentEditTestElement = element;
			}
			if (m_locked)
				UnLockTheDocument();
		}

		/// <summary>Rebuilds the document; the program's document does the work.</summary>
		public virtual void Sync()
		{
			testSyncChanged(GetTestEventArgs(null, null, null, TestElementChangedAction.All));
		}

		/// <summary>Tells the views that the document was reset.</summary>
		public virtual void Clear()
		{
			testSyncChanged(GetTestEventArgs(null, null, null, TestElementChangedAction.Reset));
		}

		/// <summary>Ends the editing session: nothing stays selected.</summary>
		protected virtual void finish()
		{
			m_CurrentEditTestElement = null;
		}

		/// <summary>Detaches every element from the instrument and empties the document.</summary>
		public virtual void Dispose()
		{
			if (m_RootTestElement != null)
			{
				m_RootTestElement.Detach();
				m_RootTestElement.RemoveAll();
			}
			if (m_documentSubscriber != null)
			{
				m_documentSubscriber.Dispose();
				m_documentSubscriber = null;
			}
		}

		/// <summary>
		/// Saves the document to the temporary folder, named after its class (TestSonetSDHDocument.xml
		/// for the program's document): a trace of the tree.
		/// </summary>
		public void Save()
		{
			try
			{
				Save(Path.Combine(Path.GetTempPath(), GetType().Name + ".xml"));
			}
			catch (Exception ex)
			{
				LogError(ex);
			}
		}
		#endregion

		#region Notifications
		public TestElementChangedEventArgs GetTestEventArgs(TestElement element, TestElement oldParent, TestElement newParent, TestElementChangedAction action)
		{
			return new TestElementChangedEventArgs(element, oldParent, newParent, action);
		}

		/// <summary>
		/// Tells the views about a synchronisation. After a complete one (All) the views are
		/// told to lay themselves out for editing (SYNC_MIN_SIZE).
		/// </summary>
		public void testSyncChanged(TestElementChangedEventArgs args)
		{
			raise(onTestSyncChangedDelegate, args);
			if (args.Action == TestElementChangedAction.All)
				raise(onTestSyncChangedDelegate, GetTestEventArgs(null, null, null, TestElementChangedAction.SYNC_MIN_SIZE));
		}

		public void LockTheDocument()
		{
			m_locked = true;
			raise(onLockDocumentDelegate, GetTestEventArgs(null, null, null, TestElementChangedAction.Close));
		}

		public void UnLockTheDocument()
		{
			m_locked = false;
			raise(onUnLockDocumentDelegate, GetTestEventArgs(null, null, null, TestElementChangedAction.Open));
		}

		/// <summary>An element's attributes changed: the views showing it refresh.</summary>
		public void AttributeChanged(TestElement element, AttributeChangedScope scope)
		{
			raise(onNodeChangedDelegate, new TestXmlNodeChangedEventArgs(element, element.ParentNode, element.ParentNode, XmlNodeChangedAction.Change));
		}

		/// <summary>
		/// The children the current layer accepts may have changed: they are read again and the
		/// views offering them refresh.
		/// </summary>
		public void FireRefreshAvailableChild()
		{
			if (m_CurrentLayerTestElement != null)
				m_CurrentLayerTestElement.GetAvailableSubLayerID();
			raise(onSelectElementTypeDelegate, GetTestEventArgs(m_CurrentLayerTestElement, null, null, TestElementChangedAction.Refresh));
		}

		/// <summary>
		/// Chooses the type of child to append under the current layer (null: none) and tells the
		/// views, which then offer the free places of that type.
		/// </summary>
		public void SelectElementTypeToAppend(string name)
		{
			m_CurrentLayerTestElement.AppendingChildName = name;
			m_CurrentLayerTestElement.AddingNode = (name != null);
			raise(onSelectElementTypeDelegate, GetTestEventArgs(m_CurrentLayerTestElement, null, null, TestElementChangedAction.Refresh));
		}

		/// <summary>
		/// Moves the edited element to the place index of the current layer: it is deleted and
		/// appended again, between BeginTestNodeMoved and EndTestNodeMoved.
		/// </summary>
		public void MoveCurrentEditTestElement(int index)
		{
			TestElement element = m_CurrentEditTestElement;
			string name = m_CurrentLayerTestElement.AppendingChildName;
			raise(onBeginTestNodeMovedDelegate, GetTestEventArgs(element, m_CurrentLayerTestElement, m_CurrentLayerTestElement, TestElementChangedAction.Refresh));
			try
			{
				m_CurrentLayerTestElement.DeleteChild(element);
				AppendTestElement(null, name, index);
			}
			finally
			{
				raise(onEndTestNodeMovedDelegate, GetTestEventArgs(element, m_CurrentLayerTestElement, m_CurrentLayerTestElement, TestElementChangedAction.Refresh));
			}
		}

		/// <summary>
		/// Sets the state of the test and tells the views to follow it (SYNC_GUI: the mount or
		/// load that changed the state ended).
		/// </summary>
		public void SetDocumentState(DOCUMENT_STATE state)
		{
			m_documentState = state;
			testSyncChanged(GetTestEventArgs(null, null, null, TestElementChangedAction.SYNC_GUI));
		}

		public void LogError(Exception ex)
		{
			LogError(ex, null);
		}

		/// <summary>Writes the error (and the message, when given) to the error output.</summary>
		public void LogError(Exception ex, string message)
		{
			Console.Error.WriteLine("TestDocument: " + (message != null ? message + ": " : "") + ex);
		}

		/// <summary>
		/// Calls the handlers, on the UI thread: from another thread the call is posted.
		/// </summary>
		private void raise(Delegate handlers, EventArgs args)
		{
			if (handlers == null || m_stopNotifyingView)
				return;
			if (m_documentSubscriber != null && m_documentSubscriber.InvokeRequired)
				m_documentSubscriber.BeginInvoke(handlers, new object[] { this, args });
			else if (handlers is TestDocumentChangedEventHandler)
				((TestDocumentChangedEventHandler)handlers)(this, (TestElementChangedEventArgs)args);
			else
				((TestXmlNodeChangedEventHandler)handlers)(this, (TestXmlNodeChangedEventArgs)args);
		}
		#endregion
	}
}
