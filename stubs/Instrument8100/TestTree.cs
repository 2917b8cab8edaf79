// Demo stand-in of the instrument: the test tree of test 1 (port -> line rate -> path mapping ->
// payload, SONET and SDH) with its node configurations, information, positions and data paths.
using System;
using System.Collections;
using System.Xml;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// One node of the test tree: its type, its position (up to five indices, -1 unused), its
	/// children and its two data paths, Rx (entry 1) and Tx (entry 2), e.g.
	/// /Instrument8100/Test[@id='1']/Tx/Optical[@id='1']/Oc48[@id='1']/STS1[@id='2,1,3']/.
	/// The root is the test case itself; its only data path is the test's path.
	/// </summary>
	public class TestTreeNode
	{
		#region Members

		/// <summary>Name of the root's node type.</summary>
		public const string RootType = "TestRootNode";

		/// <summary>
		/// Child types each layer accepts, by type name: test case -> connectors -> line rates
		/// -> high-order paths -> low-order paths and PDH mappings -> pattern; VCAT groups ->
		/// GFP framing -> external Ethernet. The members of a VCAT group are children of the
		/// line rate, beside the group (offered once the line rate has a group).
		/// </summary>
		private static readonly string[][] s_childTypes = new string[][]
		{
			new string[] { RootType, "TestTreeNodeTypeOptical", "TestTreeNodeTypeBantam", "TestTreeNodeTypeBnc" },
			new string[] { "TestTreeNodeTypeOptical", "TestTreeNodeTypeOc3", "TestTreeNodeTypeOc12", "TestTreeNodeTypeOc48", "TestTreeNodeTypeStm1", "TestTreeNodeTypeStm4", "TestTreeNodeTypeStm16" },
			new string[] { "TestTreeNodeTypeBantam", "TestTreeNodeTypeDS1", "TestTreeNodeTypeE1" },
			new string[] { "TestTreeNodeTypeBnc", "TestTreeNodeTypeSTS1e", "TestTreeNodeTypeSTS3ce", "TestTreeNodeTypeSTM0e", "TestTreeNodeTypeSTM1e", "TestTreeNodeTypeDS3", "TestTreeNodeTypeE3", "TestTreeNodeTypeE4" },
			new string[] { "TestTreeNodeTypeOc3", "TestTreeNodeTypeSTS1", "TestTreeNodeTypeSTS3c", "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeSTS1Vcg", "TestTreeNodeTypeSTS3cVcg" },
			new string[] { "TestTreeNodeTypeOc12", "TestTreeNodeTypeSTS1", "TestTreeNodeTypeSTS3c", "TestTreeNodeTypeSTS6c", "TestTreeNodeTypeSTS9c", "TestTreeNodeTypeSTS12c", "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeSTS1Vcg", "TestTreeNodeTypeSTS3cVcg" },
			new string[] { "TestTreeNodeTypeOc48", "TestTreeNodeTypeSTS1", "TestTreeNodeTypeSTS3c", "TestTreeNodeTypeSTS6c", "TestTreeNodeTypeSTS9c", "TestTreeNodeTypeSTS12c", "TestTreeNodeTypeSTS24c", "TestTreeNodeTypeSTS48c", "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeSTS1Vcg", "TestTreeNodeTypeSTS3cVcg" },
			new string[] { "TestTreeNodeTypeSTS1e", "TestTreeNodeTypeSTS1" },
			new string[] { "TestTreeNodeTypeSTS3ce", "TestTreeNodeTypeSTS1", "TestTreeNodeTypeSTS3c" },
			new string[] { "TestTreeNodeTypeSTM0e", "TestTreeNodeTypeAU3" },
			new string[] { "TestTreeNodeTypeSTM1e", "TestTreeNodeTypeAU3", "TestTreeNodeTypeAU4" },
			new string[] { "TestTreeNodeTypeStm1", "TestTreeNodeTypeAU3", "TestTreeNodeTypeAU4", "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeAU3v", "TestTreeNodeTypeAU4v" },
			new string[] { "TestTreeNodeTypeStm4", "TestTreeNodeTypeAU3", "TestTreeNodeTypeAU4", "TestTreeNodeTypeAU42c", "TestTreeNodeTypeAU43c", "TestTreeNodeTypeAU44c", "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeAU3v", "TestTreeNodeTypeAU4v" },
			new string[] { "TestTreeNodeTypeStm16", "TestTreeNodeTypeAU3", "TestTreeNodeTypeAU4", "TestTreeNodeTypeAU42c", "TestTreeNodeTypeAU43c", "TestTreeNodeTypeAU44c", "TestTreeNodeTypeAU48c", "TestTreeNodeTypeAu416c", "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeAU3v", "TestTreeNodeTypeAU4v" },
			new string[] { "TestTreeNodeTypeSTS1", "TestTreeNodeTypeVT15", "TestTreeNodeTypeVT2", "TestTreeNodeTypeVT6", "TestTreeNodeTypeDS3", "TestTreeNodeTypeE3", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAU3", "TestTreeNodeTypeTu11", "TestTreeNodeTypeTu12", "TestTreeNodeTypeTu2", "TestTreeNodeTypeDS3", "TestTreeNodeTypeE3", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAU4", "TestTreeNodeTypeTu3", "TestTreeNodeTypeTu11", "TestTreeNodeTypeTu12", "TestTreeNodeTypeTu2", "TestTreeNodeTypeE4", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeTu3", "TestTreeNodeTypeDS3", "TestTreeNodeTypeE3", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeVT15", "TestTreeNodeTypeDS1", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeTu11", "TestTreeNodeTypeDS1", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeVT2", "TestTreeNodeTypeE1", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeTu12", "TestTreeNodeTypeE1", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeVT6", "TestTreeNodeTypeE2", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeTu2", "TestTreeNodeTypeE2", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeSTS3c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeSTS6c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeSTS9c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeSTS12c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeSTS24c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeSTS48c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAU42c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAU43c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAU44c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAU48c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeAu416c", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeDS1", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeDS3", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeE1", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeE2", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeE3", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeE4", "TestTreeNodeTypePattern" },
			new string[] { "TestTreeNodeTypeHOPvcg", "TestTreeNodeTypeGfpFramming" },
			new string[] { "TestTreeNodeTypeGfpFramming", "TestTreeNodeTypeExternalEthernet" }
		};

		/// <summary>Prefixes cut from a type name to name its path step.</summary>
		private static readonly string[] s_typePrefixes = new string[] { "TestTreeNodeType", "ETestTreeNodeType_", "ETestTreeNodeType", "ettn", "TREE_NODE_TYPE_" };

		private Instrument					m_instrument;
		private TestTreeNode				m_parent;
		private ETestTreeNodeType			m_type;
		private string						m_typeName;
		private int[]						m_indices;
		private ArrayList					m_children	= new ArrayList();
		private string[]					m_dataPaths;
		private TestTreeNodeConfiguration	m_configuration;
		private TestTreeNode				m_vcatGroup;

		#endregion

		#region Construction

		/// <summary>
		/// Node of the given type (name) at the given position under the given parent (null:
		/// the root).
		/// </summary>
		public TestTreeNode(Instrument instrument, TestTreeNode parent, string typeName, int[] indices)
			: this(instrument, parent, (ETestTreeNodeType)Instrument.StateValue(typeof(ETestTreeNodeType), typeName), indices)
		{
		}

		/// <summary>
		/// Node of the given type at the given position under the given parent (null: the root).
		/// </summary>
		public TestTreeNode(Instrument instrument, TestTreeNode parent, ETestTreeNodeType type, int[] indices)
		{
			m_instrument	= instrument;
			m_parent		= parent;
			m_type			= type;
			m_typeName		= NameOf(type);
			m_indices		= indices;
			if (parent == null)
				m_dataPaths = new string[] { Instrument.TestPath };
			else if (TypeName == "TestTreeNodeTypeGfpFramming")
			{
				// GFP framing has a frame layer (Gfp) and, within it, a channel layer (GfpChannel;
				// the channel Rx page reads it below the frame path). The program reads entry 1
				// as the frame's Rx path (UPI, EXI) and entry 2 as its channel's (CID).
				m_dataPaths = new string[] { parent.DataPathFor("Rx") + "Gfp/", parent.DataPathFor("Rx") + "Gfp/GfpChannel/",
					parent.DataPathFor("Tx") + "Gfp/", parent.DataPathFor("Tx") + "Gfp/GfpChannel/" };
			}
			else
			{
				// The external Ethernet client sits behind the GFP frame adapter.
				string step = TypeName == "TestTreeNodeTypeExternalEthernet" ? "GfpFAdapter/ExternalEthernet/" : StepName + "[@id='" + IndexText + "']/";
				// The program reads entry 1 as the Rx path and entry 2 as the Tx path.
				m_dataPaths = new string[] { parent.DataPathFor("Rx") + step, parent.DataPathFor("Tx") + step };
			}
			m_configuration = new TestTreeNodeConfiguration(instrument, this);
		}

		#endregion

		#region Properties

		/// <summary>Type of the node.</summary>
		public ETestTreeNodeType NodeType
		{
			get { return m_type; }
		}

		/// <summary>
		/// Name of the node's type: of the names the type has, the TestTreeNodeType one.
		/// </summary>
		public string TypeName
		{
			get { return m_typeName; }
		}

		private static string NameOf(ETestTreeNodeType type)
		{
			foreach (string name in Enum.GetNames(typeof(ETestTreeNodeType)))
			{
				if (name.StartsWith("TestTreeNodeType") && type.Equals(Enum.Parse(typeof(ETestTreeNodeType), name)))
					return name;
			}
			return type.ToString();
		}

		/// <summary>Position of the node: five indices, -1 where unused.</summary>
		public int[] Indices
		{
			get { return m_indices; }
		}

		/// <summary>Parent node (null for the root).</summary>
		public TestTreeNode Parent
		{
			get { return m_parent; }
		}

		/// <summary>Child nodes, in the order they were added.</summary>
		public ArrayList Children
		{
			get { return m_children; }
		}

		/// <summary>Data paths: Rx then Tx (the root has the test path only; GFP framing adds its channel's Tx and Rx).</summary>
		public string[] DataPaths
		{
			get { return m_dataPaths; }
		}

		/// <summary>The node's configuration object.</summary>
		public TestTreeNodeConfiguration Configuration
		{
			get { return m_configuration; }
		}

		/// <summary>Step name of the node in its data paths (the type name without prefix; Ds1, Ds3).</summary>
		private string StepName
		{
			get
			{
				string name = TypeName;
				if (name == "TestTreeNodeTypeDS1" || name == "TestTreeNodeTypeDS3")
					return "Ds" + name.Substring(name.Length - 1);
				foreach (string prefix in s_typePrefixes)
				{
					if (name.StartsWith(prefix) && name.Length > prefix.Length)
						return name.Substring(prefix.Length);
				}
				return name;
			}
		}

		/// <summary>The used indices, comma separated.</summary>
		private string IndexText
		{
			get
			{
				string text = string.Empty;
				foreach (int index in m_indices)
				{
					if (index > 0)
						text += (text.Length == 0 ? string.Empty : ",") + index;
				}
				return text.Length == 0 ? "1" : text;
			}
		}

		#endregion

		#region Tree

		/// <summary>
		/// The node's data path of the given direction ("Tx" or "Rx"); for the root, the path
		/// its children's paths start with.
		/// </summary>
		public string DataPathFor(string direction)
		{
			if (m_parent == null)
				return Instrument.TestPath + direction + "/";
			if (TypeName == "TestTreeNodeTypeGfpFramming")
				return direction == "Tx" ? m_dataPaths[2] : m_dataPaths[0];
			return direction == "Tx" ? m_dataPaths[1] : m_dataPaths[0];
		}

		/// <summary>
		/// The child types the node accepts now: those of its layer; under a connector or a
		/// path, once it has children, only their types (one line rate, one mapping per
		/// layer); one pattern at most. Line rates take any mix of high-order paths.
		/// </summary>
		public ETestTreeNodeType[] GetAvailableChildTypes()
		{
			string name = TypeName;
			bool lineRate = name.StartsWith("TestTreeNodeTypeOc") || name.StartsWith("TestTreeNodeTypeStm") || name.StartsWith("TestTreeNodeTypeSTM") || name == "TestTreeNodeTypeSTS1e" || name == "TestTreeNodeTypeSTS3ce";
			ArrayList types = new ArrayList();
			foreach (string[] row in s_childTypes)
			{
				if (!Enum.IsDefined(typeof(ETestTreeNodeType), row[0]) || !m_type.Equals(Enum.Parse(typeof(ETestTreeNodeType), row[0])))
					continue;
				for (int i = 1; i < row.Length; i++)
				{
					if (!Enum.IsDefined(typeof(ETestTreeNodeType), row[i]))
						continue;
					ETestTreeNodeType type = (ETestTreeNodeType)Enum.Parse(typeof(ETestTreeNodeType), row[i]);
					bool hasType = false;
					foreach (TestTreeNode child in m_children)
						hasType |= child.NodeType.Equals(type);
					if (hasType && row[i] == "TestTreeNodeTypePattern")
						continue;
					if (IsVcatMember(row[i]) && VcatGroup == null)
						continue;
					if (m_parent != null && !lineRate && m_children.Count != 0 && !hasType)
						continue;
					if (!types.Contains(type))
						types.Add(type);
				}
			}
			return (ETestTreeNodeType[])types.ToArray(typeof(ETestTreeNodeType));
		}

		/// <summary>
		/// Adds a child of the given type at the given position; refused (COMException) when the
		/// position is taken.
		/// </summary>
		public TestTreeNode AddChild(ETestTreeNodeType type, int[] indices)
		{
			if (FindChild(type, indices) != null)
				throw new System.Runtime.InteropServices.COMException("A node already exists at this position.", InstrumentObject.E_INVALIDARG);
			TestTreeNode child = new TestTreeNode(m_instrument, this, type, indices);
			if (IsVcatMember(child.TypeName))
				child.m_vcatGroup = VcatGroup;
			m_children.Add(child);
			return child;
		}

		/// <summary>
		/// The VCAT group a member node belongs to (null for other nodes).
		/// </summary>
		public TestTreeNode MemberOf
		{
			get { return m_vcatGroup; }
		}

		/// <summary>
		/// The members of this VCAT group, in the order they were added (empty for other nodes).
		/// </summary>
		public ArrayList VcatMembers
		{
			get
			{
				ArrayList members = new ArrayList();
				if (m_parent != null)
				{
					foreach (TestTreeNode node in m_parent.Children)
					{
						if (node.MemberOf == this)
							members.Add(node);
					}
				}
				return members;
			}
		}

		/// <summary>The first VCAT group among the children (null when there is none).</summary>
		private TestTreeNode VcatGroup
		{
			get
			{
				foreach (TestTreeNode child in m_children)
				{
					if (child.TypeName == "TestTreeNodeTypeHOPvcg")
						return child;
				}
				return null;
			}
		}

		private static bool IsVcatMember(string typeName)
		{
			return typeName.EndsWith("Vcg") && typeName != "TestTreeNodeTypeHOPvcg" || typeName == "TestTreeNodeTypeAU3v" || typeName == "TestTreeNodeTypeAU4v";
		}

		/// <summary>
		/// The child of the given type at the given position (the first three indices compared).
		/// </summary>
		public TestTreeNode FindChild(ETestTreeNodeType type, int[] indices)
		{
			foreach (TestTreeNode child in m_children)
			{
				if (!child.NodeType.Equals(type))
					continue;
				bool same = true;
				for (int i = 0; i < 3 && i < indices.Length && i < child.Indices.Length; i++)
					same &= child.Indices[i] == indices[i];
				if (same)
					return child;
			}
			return null;
		}

		/// <summary>
		/// The deepest node one of whose data paths starts the given path (null when none); the
		/// path may have the program's form (see ProgramPath).
		/// </summary>
		public TestTreeNode FindByDataPath(string path)
		{
			path = InstrumentPath(path);
			foreach (TestTreeNode child in m_children)
			{
				TestTreeNode found = child.FindByDataPath(path);
				if (found != null)
					return found;
			}
			foreach (string dataPath in m_dataPaths)
			{
				if (path.StartsWith(dataPath))
					return this;
			}
			return null;
		}

		/// <summary>
		/// This node and its descendants, deepest first, in the reverse order of their adding
		/// (members of a VCAT group before the group, which was added before them).
		/// </summary>
		public void CollectDeepestFirst(ArrayList nodes)
		{
			for (int index = m_children.Count - 1; index >= 0; index--)
				((TestTreeNode)m_children[index]).CollectDeepestFirst(nodes);
			nodes.Add(this);
		}

		#endregion

		#region The program's form of the paths

		/// <summary>
		/// A data path as the program reads it: the step of an electrical connector (Bantam, Bnc)
		/// names its port and its direction, e.g. .../Tx/Bantam[@id='1'][@dir='Tx']/Ds1[@id='1']/.
		/// </summary>
		public static string ProgramPath(string path)
		{
			foreach (string direction in new string[] { "Tx", "Rx" })
			{
				int start = path.IndexOf("/" + direction + "/");
				if (start == -1)
					continue;
				start += direction.Length + 2;
				if (string.CompareOrdinal(path, start, "Bantam[", 0, 7) != 0 && string.CompareOrdinal(path, start, "Bnc[", 0, 4) != 0)
					return path;
				return path.Insert(path.IndexOf(']', start) + 1, "[@dir='" + direction + "']");
			}
			return path;
		}

		/// <summary>
		/// The instrument's form of a path the program gives: a connector's direction attribute
		/// is dropped (the path names its direction already).
		/// </summary>
		public static string InstrumentPath(string path)
		{
			return path == null ? null : path.Replace("[@dir='Tx']", string.Empty).Replace("[@dir='Rx']", string.Empty);
		}

		#endregion

		#region Persistence

		/// <summary>
		/// Writes the node and its children as Node elements (type and indices).
		/// </summary>
		public void Save(XmlElement parentElement)
		{
			XmlElement element = parentElement.OwnerDocument.CreateElement("Node");
			element.SetAttribute("type", TypeName);
			string indices = string.Empty;
			foreach (int index in m_indices)
				indices += (indices.Length == 0 ? string.Empty : ",") + index;
			element.SetAttribute("indices", indices);
			parentElement.AppendChild(element);
			foreach (TestTreeNode child in m_children)
				child.Save(element);
		}

		#endregion
	}

	/// <summary>
	/// The configuration object of a test-tree node (ITestTreeNodeConfiguration): node
	/// information, parent, active children, available child types, AddChild and RemoveChild.
	/// </summary>
	public class TestTreeNodeConfiguration : InstrumentObject
	{
		private TestTreeNode m_node;

		/// <summary>
		/// Configuration of the given node.
		/// </summary>
		public TestTreeNodeConfiguration(Instrument instrument, TestTreeNode node) : base(instrument, node.DataPaths[0] + "#Node")
		{
			m_node = node;
		}

		/// <summary>The node.</summary>
		public TestTreeNode Node
		{
			get { return m_node; }
		}

		/// <summary>
		/// Node information, parent and children.
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			switch (member)
			{
				case "NodeInformation":
					return new TestTreeNodeInformation(m_instrument, m_node).Instance;
				case "Parent":
					return m_node.Parent == null ? null : m_node.Parent.Configuration.Instance;
				case "ActiveChildren":
				case "Children":
					ArrayList children = new ArrayList();
					foreach (TestTreeNode child in m_node.Children)
						children.Add(child.Configuration.Instance);
					return new InstrumentList(m_instrument, m_path + "/ActiveChildren", children, 0).Instance;
			}
			return null;
		}

		/// <summary>
		/// AddChild, RemoveChild and GetAvailableChildTypes.
		/// </summary>
		protected override object Action(string name, object[] args, Type type)
		{
			switch (name)
			{
				case "GetAvailableChildTypes":
					return m_node.GetAvailableChildTypes();
				case "AddChild":
					TestConfiguration.AddChild(m_instrument, m_node, (ETestTreeNodeType)args[0], Indices(args));
					return string.Empty;
				case "RemoveChild":
					TestTreeNode child = m_node.FindChild((ETestTreeNodeType)args[0], Indices(args));
					if (child == null)
						throw new System.Runtime.InteropServices.COMException("No node at this position.", E_INVALIDARG);
					TestConfiguration.RemoveNode(m_instrument, child);
					return string.Empty;
			}
			return base.Action(name, args, type);
		}

		private static int[] Indices(object[] args)
		{
			int[] indices = new int[] { -1, -1, -1, -1, -1 };
			for (int i = 1; i < args.Length && i <= 5; i++)
				indices[i - 1] = Convert.ToInt32(args[i]);
			return indices;
		}
	}

	/// <summary>
	/// Information of a test-tree node (ITestTreeNodeInformation): type, position, data paths.
	/// </summary>
	public class TestTreeNodeInformation : InstrumentObject
	{
		private TestTreeNode m_node;

		/// <summary>
		/// Information of the given node.
		/// </summary>
		public TestTreeNodeInformation(Instrument instrument, TestTreeNode node) : base(instrument, node.DataPaths[0] + "#NodeInformation")
		{
			m_node = node;
		}

		/// <summary>
		/// NodeType, NodePosition (First..FifthLevelNumber) and DatapathList (1-based).
		/// </summary>
		protected override object Compute(string member, Type type)
		{
			switch (member)
			{
				case "NodeType":
					return m_node.NodeType;
				case "NodePosition":
					InstrumentObject position = new InstrumentObject(m_instrument, m_path + "/NodePosition");
					string[] levels = new string[] { "First", "Second", "Third", "Fourth", "Fifth" };
					for (int i = 0; i < levels.Length; i++)
						position.SetValue(levels[i] + "LevelNumber", i < m_node.Indices.Length ? m_node.Indices[i] : -1);
					return position.Instance;
				case "DatapathList":
				case "DataPathList":
					return TestConfiguration.DataPathList(m_instrument, m_node);
			}
			return null;
		}
	}
}
