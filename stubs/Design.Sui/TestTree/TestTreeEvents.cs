// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// Enumerations, event arguments and handler types of the test tree (document, views, toggler).
using System;
using System.Xml;

namespace Ralsanex.Protocol.Design.Sui
{
	#region Enumerations
	/// <summary>
	/// What happened to the test document, carried by TestSyncChanged and the position events.
	/// </summary>
	public enum TestElementChangedAction
	{
		Refresh,
		Clear,
		Reset,
		All,
		Open,
		Close,
		Read,
		Forward,
		Expanding,
		Collapsing,
		SYNC_GUI,
		SYNC_MIN_SIZE,
		SYNC_MAX_SIZE,
		SYNC_GRIDTREE,
		DISABLE_SMARTMODE,
		ENABLE_SMARTMODE
	}

	/// <summary>
	/// State of the test the document describes.
	/// </summary>
	public enum DOCUMENT_STATE
	{
		WORKING,
		RUNNING,
		eSTOP
	}

	/// <summary>
	/// Which part of the views must follow a changed attribute. Every spelling the program uses
	/// means the element itself, so they share one value.
	/// </summary>
	public enum AttributeChangedScope
	{
		ATTRIBUTECHANGEDSCOPESELFONLY = 0,
		AcOnlySelectedElement = 0,
		Attribute = 0,
		attribute = 0,
		SuiAttribute = 0,
		TestAttribute = 0,
		atsBoth = 0,
		/// <summary>The context of the element changed (its children may differ).</summary>
		CONTEXT_CHANGED = 1
	}

	/// <summary>
	/// Modes of the test tree toggler: setup or results page, tree or table (grid) display.
	/// </summary>
	public enum Modes
	{
		SETUP,
		RESULTS,
		Tree,
		Table
	}
	#endregion

	#region Event arguments
	/// <summary>
	/// Arguments of the document events: an element, its old and new parent and the action.
	/// </summary>
	public class TestElementChangedEventArgs : EventArgs
	{
		private TestElement m_element;
		private TestElement m_oldParent;
		private TestElement m_newParent;
		private TestElementChangedAction m_action;

		public TestElementChangedEventArgs(TestElement element, TestElement oldParent, TestElement newParent, TestElementChangedAction action)
		{
			m_element = element;
			m_oldParent = oldParent;
			m_newParent = newParent;
			m_action = action;
		}

		public TestElement Element
		{
			get { return m_element; }
		}

		public TestElement OldParent
		{
			get { return m_oldParent; }
		}

		public TestElement NewParent
		{
			get { return m_newParent; }
		}

		public TestElementChangedAction Action
		{
			get { return m_action; }
		}
	}

	/// <summary>
	/// Arguments of the node events (inserted, removed, changed) of the test document.
	/// </summary>
	public class TestXmlNodeChangedEventArgs : EventArgs
	{
		private XmlNode m_node;
		private XmlNode m_oldParent;
		private XmlNode m_newParent;
		private XmlNodeChangedAction m_action;

		public TestXmlNodeChangedEventArgs(XmlNode node, XmlNode oldParent, XmlNode newParent, XmlNodeChangedAction action)
		{
			m_node = node;
			m_oldParent = oldParent;
			m_newParent = newParent;
			m_action = action;
		}

		public XmlNode Node
		{
			get { return m_node; }
		}

		public XmlNode OldParent
		{
			get { return m_oldParent; }
		}

		public XmlNode NewParent
		{
			get { return m_newParent; }
		}

		public XmlNodeChangedAction Action
		{
			get { return m_action; }
		}
	}

	/// <summary>
	/// Arguments of the toggler event raised when the tree/grid view slid to another mode.
	/// </summary>
	public class TestTogglerSlidedEventArgs : EventArgs
	{
		private Modes m_mode;

		public TestTogglerSlidedEventArgs(Modes mode)
		{
			m_mode = mode;
		}

		public Modes Mode
		{
			get { return m_mode; }
		}
	}
	#endregion

	#region Handlers
	public delegate void TestDocumentChangedEventHandler(object sender, TestElementChangedEventArgs e);
	public delegate void TestXmlNodeChangedEventHandler(object sender, TestXmlNodeChangedEventArgs e);
	public delegate void TestTogglerSlidedEventHandler(object sender, TestTogglerSlidedEventArgs e);
	#endregion
}
