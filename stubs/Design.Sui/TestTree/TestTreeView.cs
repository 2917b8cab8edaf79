// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// Tree view of the test document.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Ralsanex.Protocol.Design.Sui
{
	/// <summary>
	/// Shows the test document as a tree (test case at the top). Selecting a tree node makes its
	/// element the edited one, and its parent the current layer.
	/// </summary>
	public class TestTreeView : TreeView
	{
		#region Fields
		protected TestDocument m_TestDocument = null;
		protected TreeNode m_VCatTreeNode = null;
		protected TreeNode m_CurrentEditTreeNode = null;
		/// <summary>Element -> its tree node.</summary>
		private Hashtable m_treeNodes = new Hashtable();
		private TestDocument m_subscribedDocument = null;
		private bool m_selecting = false;
		#endregion

		public TestTreeView()
		{
			HideSelection = false;
		}

		#region Document
		/// <summary>
		/// The document shown. The node and position events are followed from the first
		/// synchronisation of the document on.
		/// </summary>
		public virtual TestDocument TestDocument
		{
			get { return m_TestDocument; }
			set
			{
				if (value == m_TestDocument)
					return;
				m_TestDocument = value;
				if (value != null)
				{
					value.TestSyncChanged += new TestDocumentChangedEventHandler(m_TestDocument_TestSyncChanged);
					value.BeginTestNodeMoved += new TestDocumentChangedEventHandler(m_TestDocument_BeginTestNodeMoved);
					value.EndTestNodeMoved += new TestDocumentChangedEventHandler(m_TestDocument_EndTestNodeMoved);
				}
			}
		}

		private void subscribe()
		{
			if (m_subscribedDocument == m_TestDocument || m_TestDocument == null)
				return;
			m_subscribedDocument = m_TestDocument;
			m_TestDocument.TestNodeInserted += new TestXmlNodeChangedEventHandler(onNodeInserted);
			m_TestDocument.TestNodeRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeRemoved);
			m_TestDocument.CurrentEditPositionChanged += new TestDocumentChangedEventHandler(onCurrentEditPositionChanged);
		}
		#endregion

		#region Document handlers
		/// <summary>
		/// Empties the tree on Clear, rebuilds it from the document on Reset and All. The node
		/// events are followed from here on.
		/// </summary>
		protected virtual void m_TestDocument_TestSyncChanged(object sender, TestElementChangedEventArgs e)
		{
			subscribe();
			if (e.Action == TestElementChangedAction.Clear || e.Action == TestElementChangedAction.Reset || e.Action == TestElementChangedAction.All)
			{
				BeginUpdate();
				try
				{
					Nodes.Clear();
					m_treeNodes.Clear();
					m_VCatTreeNode = null;
					if (e.Action != TestElementChangedAction.Clear && m_TestDocument.TestCaseElement != null)
					{
						addBranch(m_TestDocument.TestCaseElement);
						ExpandAll();
					}
				}
				finally
				{
					EndUpdate();
				}
			}
		}

		protected virtual void m_TestDocument_BeginTestNodeMoved(object sender, TestElementChangedEventArgs e)
		{
			Enabled = false;
		}

		protected virtual void m_TestDocument_EndTestNodeMoved(object sender, TestElementChangedEventArgs e)
		{
			Enabled = true;
		}

		private void onNodeInserted(object sender, TestXmlNodeChangedEventArgs e)
		{
			if (e.Node is TestElement)
			{
				addOne((TestElement)e.Node);
				ExpandAll();
			}
		}

		/// <summary>Removes the tree node of the removed element (and of its descendants).</summary>
		protected virtual void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			TreeNode treeNode = (TreeNode)m_treeNodes[e.Node];
			if (treeNode == null)
				return;
			forget(treeNode);
			if (treeNode == m_CurrentEditTreeNode)
				m_CurrentEditTreeNode = null;
			if (treeNode == m_VCatTreeNode)
				m_VCatTreeNode = null;
			treeNode.Remove();
		}

		private void onCurrentEditPositionChanged(object sender, TestElementChangedEventArgs e)
		{
			TestElement element = m_TestDocument.CurrentEditTestElement;
			TreeNode treeNode = element == null ? null : (TreeNode)m_treeNodes[element];
			if (m_CurrentEditTreeNode != null && m_CurrentEditTreeNode != treeNode)
				setUnSelectedNodeColor(m_CurrentEditTreeNode);
			m_CurrentEditTreeNode = treeNode;
			if (treeNode != null)
				setSelectedNodeColor(treeNode);
			m_selecting = true;
			SelectedNode = treeNode;
			m_selecting = false;
		}
		#endregion

		#region Tree nodes
		/// <summary>
		/// Adds the tree node of xNode under parentTreeNode and returns it.
		/// </summary>
		protected virtual TreeNode AddTreeNode(XmlNode xNode, TreeNode parentTreeNode)
		{
			TreeNode treeNode = new TreeNode(((TestElement)xNode).UITestElementName);
			treeNode.Tag = xNode;
			parentTreeNode.Nodes.Add(treeNode);
			m_CurrentEditTreeNode = treeNode;
			setSelectedNodeColor(treeNode);
			return treeNode;
		}

		protected virtual void setSelectedNodeColor(TreeNode node)
		{
			if (node == null)
				return;
			node.ForeColor = SystemColors.Highlight;
		}

		protected virtual void setUnSelectedNodeColor(TreeNode node)
		{
			if (node == null)
				return;
			node.ForeColor = ForeColor;
		}

		private void addBranch(TestElement element)
		{
			addOne(element);
			foreach (XmlNode child in element.ChildNodes)
			{
				if (child is TestElement)
					addBranch((TestElement)child);
			}
		}

		/// <summary>
		/// Adds the tree node of one element under the tree node of its parent; the test case
		/// (whose parent has no tree node) goes to the top.
		/// </summary>
		private void addOne(TestElement element)
		{
			if (m_treeNodes.Contains(element))
				return;
			TreeNode parentTreeNode = (TreeNode)m_treeNodes[element.ParentNode];
			TreeNode holder = null;
			if (parentTreeNode == null)
			{
				holder = new TreeNode();
				parentTreeNode = holder;
			}
			TreeNode previous = m_CurrentEditTreeNode;
			TreeNode treeNode = AddTreeNode(element, parentTreeNode);
			if (previous != null && previous != m_CurrentEditTreeNode)
				setUnSelectedNodeColor(previous);
			if (treeNode == null)
				return;
			m_treeNodes[element] = treeNode;
			if (holder != null)
			{
				while (holder.Nodes.Count > 0)
				{
					TreeNode top = holder.Nodes[0];
					holder.Nodes.RemoveAt(0);
					Nodes.Add(top);
				}
			}
		}

		private void forget(TreeNode treeNode)
		{
			if (treeNode.Tag != null && m_treeNodes[treeNode.Tag] == treeNode)
				m_treeNodes.Remove(treeNode.Tag);
			foreach (TreeNode child in treeNode.Nodes)
				forget(child);
		}

		/// <summary>
		/// A click on a tree node selects its element for editing, its parent becomes the layer.
		/// </summary>
		protected override void OnAfterSelect(TreeViewEventArgs e)
		{
			base.OnAfterSelect(e);
			if (m_selecting || m_TestDocument == null || e.Node == null || !(e.Node.Tag is TestElement))
				return;
			try
			{
				TestElement element = (TestElement)e.Node.Tag;
				TestElement parent = element.ParentNode as TestElement;
				if (parent != null && parent != element && parent != m_TestDocument.CurrentLayerTestElement)
					m_TestDocument.CurrentLayerTestElement = parent;
				if (element != m_TestDocument.CurrentEditTestElement)
					m_TestDocument.CurrentEditTestElement = element;
			}
			catch (Exception ex)
			{
				m_TestDocument.LogError(ex);
			}
		}
		#endregion
	}
}
