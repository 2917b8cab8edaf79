// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// Elements, attributes and child index tables of the test document.
using System;
using System.Collections;
using System.Xml;

namespace Ralsanex.Protocol.Design.Sui
{
	#region TestElement
	/// <summary>
	/// One layer of the test tree (port, line rate, path, payload...). It keeps the data paths of
	/// its instrument node, the index tables of the children it accepts and the list of child
	/// type names with their free indices.
	/// </summary>
	public class TestElement : XmlElement, IDisposable
	{
		#region Fields
		protected TestDocument m_TestOwnerDocument = null;
		protected string m_HelpString = string.Empty;
		protected string m_HelpStringWhenElementHasNoChild = string.Empty;
		protected string m_UITestElementName = string.Empty;
		/// <summary>Child node type -> index table (TestElementIndex) of that type.</summary>
		protected Hashtable m_availableChildIndex = new Hashtable();
		/// <summary>Child type name -> ArrayList of the free indices (1-based) of that type.</summary>
		protected Hashtable m_ListOfAvailableTestElement = new Hashtable();
		protected ArrayList m_DataPathList = new ArrayList();
		protected int m_VCATGroup = 0;
		protected string m_AppendingChildName = null;
		protected int m_AppendingChildIndex = 0;
		protected bool m_AddingNode = false;
		protected bool m_ToBeDelete = false;
		private object m_instrument = null;
		#endregion

		#region Constructor
		public TestElement(string prefix, string localname, string nsURI, XmlDocument doc)
			: base(prefix, localname, nsURI, doc)
		{
			m_TestOwnerDocument = doc as TestDocument;
			m_UITestElementName = localname;
		}
		#endregion

		#region Properties
		public TestDocument OwnerTestDocument
		{
			get { return m_TestOwnerDocument; }
		}

		public string HelpString
		{
			get { return m_HelpString; }
			set { m_HelpString = value; }
		}

		public string HelpStringWhenElementHasNoChild
		{
			get { return m_HelpStringWhenElementHasNoChild; }
			set { m_HelpStringWhenElementHasNoChild = value; }
		}

		/// <summary>Name shown in the views (the XML name cannot hold every character).</summary>
		public string UITestElementName
		{
			get { return m_UITestElementName; }
			set { m_UITestElementName = value; }
		}

		/// <summary>The instrument the element's node belongs to.</summary>
		public object Instrument
		{
			get { return m_instrument; }
			set { m_instrument = value; }
		}

		/// <summary>Instrument data paths of the node (strings).</summary>
		public ArrayList DataPathList
		{
			get { return m_DataPathList; }
		}

		/// <summary>The first data path of the node, or null when it has none.</summary>
		public string DataPath
		{
			get { return m_DataPathList.Count > 0 ? (string)m_DataPathList[0] : null; }
		}

		public int VCATGroup
		{
			get { return m_VCATGroup; }
			set { m_VCATGroup = value; }
		}

		/// <summary>Set when the element is on its way out of the tree.</summary>
		public bool ToBeDelete
		{
			get { return m_ToBeDelete; }
			set { m_ToBeDelete = value; }
		}

		/// <summary>Name of the child type the user chose to append under this element.</summary>
		public string AppendingChildName
		{
			get { return m_AppendingChildName; }
			set { m_AppendingChildName = value; }
		}

		public int AppendingChildIndex
		{
			get { return m_AppendingChildIndex; }
			set { m_AppendingChildIndex = value; }
		}

		/// <summary>True while the user is choosing where to append a child under this element.</summary>
		public bool AddingNode
		{
			get { return m_AddingNode; }
			set { m_AddingNode = value; }
		}

		/// <summary>Child type name -> ArrayList of the free indices of that type.</summary>
		public virtual Hashtable ListOfAvailableTestElement
		{
			get { return m_ListOfAvailableTestElement; }
			set { m_ListOfAvailableTestElement = value; }
		}
		#endregion

		#region Virtual methods
		/// <summary>Connects the element to its instrument objects; nothing here.</summary>
		public virtual void Attach()
		{
		}

		/// <summary>Disconnects the element and its children from the instrument.</summary>
		public virtual void Detach()
		{
			foreach (XmlNode child in ChildNodes)
			{
				if (child is TestElement)
					((TestElement)child).Detach();
			}
		}

		public virtual void Dispose()
		{
		}

		/// <summary>
		/// Removes every child element (detached and disposed); the element's own attributes stay.
		/// </summary>
		public override void RemoveAll()
		{
			while (LastChild != null)
			{
				XmlNode child = LastChild;
				if (child is TestElement)
				{
					((TestElement)child).Detach();
					((TestElement)child).RemoveAll();
				}
				RemoveChild(child);
				if (child is TestElement)
					((TestElement)child).Dispose();
			}
		}

		/// <summary>Writes value into the attribute at index.</summary>
		public virtual void SetAttribute(int index, string value)
		{
			Attributes[index].Value = value;
		}

		/// <summary>Removes oldChild from this element.</summary>
		public virtual void DeleteChild(XmlNode oldChild)
		{
			TestElement child = oldChild as TestElement;
			if (child != null)
				child.Detach();
			RemoveChild(oldChild);
			if (child != null)
				child.Dispose();
		}

		/// <summary>
		/// Number of places of one sub-division when the grid of the appended child type is split
		/// into several grids; 0 or less: a single grid.
		/// </summary>
		public virtual int GetSubDivisionSize()
		{
			return 0;
		}

		/// <summary>
		/// Refreshes ListOfAvailableTestElement (child type names and their free indices).
		/// </summary>
		public virtual void GetAvailableSubLayerID()
		{
		}
		#endregion
	}
	#endregion

	#region TestAttribute
	/// <summary>
	/// Attribute of a test element shown in the property grid with the control its type names.
	/// </summary>
	public class TestAttribute : XmlAttribute
	{
		/// <summary>
		/// How the property grid shows the attribute. The view knows five kinds; the other
		/// spellings the elements use name one of them.
		/// </summary>
		public enum ATTRIBUT_TYPE
		{
			ListAttribute = 0,
			ENUMERATION = 0,
			TYPE_LIST = 0,
			LIST_ATTR = 0,
			EXPERT_LEVEL = 0,
			ATTRIBUT_TYPE_DEFINITION = 0,
			ATTRIBUT_TYPE_PERSISTED = 0,
			CheckboxAttribute = 1,
			BOOLEAN_ATTR = 1,
			TYPE_BOOL = 1,
			OnOffButtonAttribute = 2,
			StringAttribute = 3,
			ATTRIBUT_TYPE_CONFIGURATION = 3,
			TYPE_VIRTUALKEYBOARD_INTEGER = 3,
			atMasterDetail = 3,
			ReadOnlyAttribute = 4,
			READ_ONLY = 4,
			ATTRIBUT_TYPE_SEPARATOR = 4
		}

		protected bool m_Visible = true;
		protected bool m_Enabled = true;
		private ATTRIBUT_TYPE m_attributeType = ATTRIBUT_TYPE.ListAttribute;
		private string m_uiTestAttributeName;

		public TestAttribute(string prefix, string localname, string nsURI, XmlDocument doc)
			: base(prefix, localname, nsURI, doc)
		{
			m_uiTestAttributeName = localname;
		}

		public ATTRIBUT_TYPE AttributeType
		{
			get { return m_attributeType; }
			set { m_attributeType = value; }
		}

		/// <summary>Name shown in the property grid.</summary>
		public string UITestAttributeName
		{
			get { return m_uiTestAttributeName; }
			set { m_uiTestAttributeName = value; }
		}

		public virtual bool Visible
		{
			get { return m_Visible; }
			set { m_Visible = value; }
		}

		public virtual bool Enabled
		{
			get { return m_Enabled; }
			set { m_Enabled = value; }
		}
	}
	#endregion

	#region TestElementIndex
	/// <summary>
	/// Index table of one child type: the grid (width x height) of places it can take.
	/// </summary>
	public class TestElementIndex
	{
		private int m_width = 1;
		private int m_height = 1;
		/// <summary>Flat (1-based) place of the last child indexed; 1 for one-place tables.</summary>
		protected int m_index = 1;

		public TestElementIndex()
		{
		}

		public TestElementIndex(int width, int height)
		{
			m_width = width;
			m_height = height;
		}

		public int Width
		{
			get { return m_width; }
			set { m_width = value; }
		}

		public int Height
		{
			get { return m_height; }
			set { m_height = value; }
		}

		/// <summary>Flat (1-based) place of the last child indexed.</summary>
		public virtual int GetIndex()
		{
			return m_index;
		}

		/// <summary>Numbering text appended to a child's name; none here.</summary>
		public virtual string GetIndexNumbering()
		{
			return string.Empty;
		}
	}
	#endregion
}
