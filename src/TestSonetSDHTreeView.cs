/*
 * Mirrors a SONET/SDH test document as a tree, building one tree node per test element and
 * removing them as elements leave the document. Elements of a VCAT node type get two nodes: one in
 * sorted order under their own parent, and a copy with a trailing space under the VCAT group node
 * held in m_VCatTreeNode. That group node must be added before any such element. Connector
 * elements (Bantam, Optical, Bnc) get a label suffix that depends on the test mode, and the last
 * one added is kept in m_connectorNode so a mode change can relabel it. Nodes recorded in
 * m_virtualVCATTreeNode are drawn in fixed VCAT colours when unselected.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Xml;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;

using Ralsanex.Protocol.Design.Sui;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using System.Windows.Forms.Design;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class TestSonetSDHTreeView : Ralsanex.Protocol.Design.Sui.TestTreeView
	{
		/// <summary>
		/// Holds the tree nodes placed under their own parent for VCAT-type elements, not their
		/// copies under the group node; setUnSelectedNodeColor uses it to pick colours.
		/// </summary>
		private ArrayList m_virtualVCATTreeNode = new ArrayList();
		protected readonly Color m_backGroundVCATUnSelectedNodeColor = Color.White;
		protected readonly Color m_foreGroundVCATUnSelectedNodeColor = Color.LightGray;

		protected readonly Color m_backGroundVCATSelectedNodeColor = Color.White;
		protected readonly Color m_foreGroundVCATSelectedNodeColor = Color.LightGray;
		/// <summary>
		/// The connector tree node most recently added; TestSonetSDHTreeView_TestModeChanged
		/// relabels only this node, and it is set back to null when any connector element is
		/// removed.
		/// </summary>
		private TreeNode m_connectorNode = null;
		//-------------------------------------------------------------------------------
		public TestSonetSDHTreeView()
		{
		}
		#region Private Methods
		//---------------------------------------------
		protected override void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			if (e.Node is TestElement)
			{
				// Any TestElement in this document is expected to be a TestSonetSDHElement; the
				// cast throws otherwise.
				TestSonetSDHElement removedNode = (TestSonetSDHElement)e.Node;
				TestSonetSDHElement parentNode = (TestSonetSDHElement)removedNode.ParentNode;
				ETestTreeNodeType removedType = removedNode.TestTreeNodeType;

				if (((TestSonetSDHDocument)m_TestDocument).IsVCATNodeType(removedType))
				{
					TreeNodeCollection nodes = m_VCatTreeNode.Nodes;
					// The search stops at the first child of the group node whose Tag is the
					// removed element. The break also ends the foreach right after Remove, so the
					// changed collection is not enumerated further.
					foreach (TreeNode node in nodes)
					{
						if (node.Tag == removedNode)
						{
							m_VCatTreeNode.Nodes.Remove(node);
							if (m_virtualVCATTreeNode.Contains(node))
								m_virtualVCATTreeNode.Remove(node);
							break;
						}
					}
				}

				if (removedNode is TestElementBantam || removedNode is TestElementOptical || removedNode is TestElementBnc)
				{
					m_connectorNode=null;	
				}
			}

			// The base handler runs after the VCAT copies and the connector reference have been
			// cleaned up.
			base.m_TestDocument_NodeRemoved(sender, e);
		}

		/// <summary>
		/// adds tree node based on the collection mode
		/// If the node is a VCAT it adds VCAT grouping 
		///</summary>
		//-------------------------------------------------------------------------------
		protected override TreeNode AddTreeNode(XmlNode xNode, TreeNode parentTreeNode)
		{
			// On any exception the error is logged and treeNode is returned as it stands: null if
			// the failure came before it was created, or a node that may not be in the tree.
			TreeNode treeNode=null;
			try
			{

				TestSonetSDHElement node = (TestSonetSDHElement)xNode;
				TestSonetSDHElement parentNode = (TestSonetSDHElement)node.ParentNode;
				ETestTreeNodeType nodeType = node.TestTreeNodeType;
				treeNode = new TreeNode(((TestElement)xNode).UITestElementName);
				treeNode.Tag = xNode;
				treeNode.Text = node.UITestElementName;
				TestSonetSDHElementIndex elementIndex = null;
				// The parent keeps an index object for each child type; only children whose type
				// has one get a numbering suffix.
				if (parentNode != null  && parentNode.AvailableChildIndex.Contains(node.TestTreeNodeType))
				{
					elementIndex = (TestSonetSDHElementIndex)parentNode.AvailableChildIndex[node.TestTreeNodeType];
				}

				#region this logic was mainly devloped to get rid of sorting of connector (1,8) nodes from (8,1)
				// A Bantam element counts as a connector only directly under a test case, while
				// Optical and Bnc count at any depth. The else below means connectors never get
				// the index suffix.
				if ((parentNode is TestElementTestCase && node is TestElementBantam) || node is TestElementOptical || node is TestElementBnc)
				{
					m_connectorNode=treeNode;
					string firstModeExtension = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.FirstConnectorNomenclature");
					string secondModeExtension = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.SecondConnectorNomenclature");

					// For name N, first extension F and second extension S, concatenated mode
					// gives "NF,NS" and any other mode gives "NF";
					// TestSonetSDHTreeView_TestModeChanged builds the same text.
					if (((TestSonetSDHDocument)TestDocument).TestMode == ETestMode.Concatenated)
					{
						m_connectorNode.Text = m_connectorNode.Text+firstModeExtension+
																						","+
																						node.UITestElementName+
																						secondModeExtension;
					}
					else
					{
						m_connectorNode.Text += firstModeExtension;
					}
			
				}
				else
				#endregion append the id of the node
				if (elementIndex != null)
				{
					treeNode.Text+= elementIndex.GetIndexNumberingFromDataPath(node.DataPath);
				}
				
				if (((TestSonetSDHDocument)m_TestDocument).IsVCATNodeType(nodeType))
				{
					// VCAT-type nodes are sorted by text starting at index 1, so the entry at
					// index 0 stays in place. All other nodes go to the front, which puts the
					// newest sibling first.
					parentTreeNode.Nodes.Insert(getSortedInsertIndex(1, parentTreeNode.Nodes, treeNode.Text), treeNode);
				}
				else
				{
					parentTreeNode.Nodes.Insert(0, treeNode);
				}

				m_CurrentEditTreeNode = treeNode;
				// Once the VCAT group node itself is added, it becomes the target for the copies
				// of every later VCAT-type element.
				if (nodeType == ETestTreeNodeType.ETreeNode_VCAT)
					m_VCatTreeNode = treeNode;

				if (((TestSonetSDHDocument)m_TestDocument).IsVCATNodeType(nodeType))
				{
					// The trailing space is the only difference from the original node's text. If
					// m_VCatTreeNode is still null here, the insert throws and the catch logs it.
					TreeNode virtualNode = new TreeNode(treeNode.Text+" ");
					virtualNode.Tag = xNode;
					m_VCatTreeNode.Nodes.Insert(getSortedInsertIndex(0, m_VCatTreeNode.Nodes, virtualNode.Text), virtualNode);
					// When a copy exists, the copy, not the original, becomes the current edit
					// node and gets the selected colour.
					m_CurrentEditTreeNode = virtualNode;
				}

				if (((TestSonetSDHDocument)m_TestDocument).IsVCATNodeType(nodeType))
				{
					m_virtualVCATTreeNode.Add(treeNode);
				}

				setSelectedNodeColor(m_CurrentEditTreeNode);
			}
			catch(Exception ex)
			{
				TestDocument.LogError(ex);
			}

			return treeNode;
		}

		/// <summary>
		/// a sorted insertion c/o from Kernos/XGroupConnections.cs
		/// </summary>
		private int getSortedInsertIndex(int startIndex, TreeNodeCollection targetCollection, string nodeText)
		{
			// Passed as they stand to SmartStringComparer, which decides how these characters
			// affect ordering.
			string exceptionCharacters = "-[,]";
			Ralsanex.Protocol.Design.Sui.SmartStringComparer smartComparer = new Ralsanex.Protocol.Design.Sui.SmartStringComparer(exceptionCharacters);
		
			int result = startIndex;
			try
			{
				// Linear scan: the result is the first index at or after startIndex whose text
				// compares greater than nodeText, or Count when there is none. For example, if the
				// items at 1 and 2 compare less than or equal and the item at 3 compares greater,
				// the result is 3. If startIndex is past Count, startIndex is returned unchanged.
				for(; result < targetCollection.Count; result++)
				{
					if (smartComparer.Compare(targetCollection[result].Text, nodeText) > 0)
						break;
				}
			}
				//Specified argument was out of the range of valid values.
				//Parameter name: index
			catch(System.ArgumentException)
			{
			}

			return result;
		}

		//--------------------------------
		protected override void setUnSelectedNodeColor(TreeNode node)
		{
			bool contains = m_virtualVCATTreeNode.Contains(node);

			if (!contains)
			{
				base.setUnSelectedNodeColor(node);
			}
			else
			{
				// Nodes in the list always get the white background and light grey foreground
				// instead of the base unselected colours.
				node.ForeColor = m_foreGroundVCATSelectedNodeColor;
				node.BackColor = m_backGroundVCATSelectedNodeColor; 
			}
		}
		#endregion

		public override TestDocument TestDocument
		{
			set
			{
				// Assigning the same document again does nothing, so handlers are not subscribed
				// twice.
				if (value != m_TestDocument)
				{
					if (value == null)
					{
						// A null value only clears the displayed nodes; m_TestDocument keeps the
						// previous document.
						Nodes.Clear();
						return;
					}
					m_TestDocument = value;
					m_TestDocument.TestSyncChanged += new TestDocumentChangedEventHandler(m_TestDocument_TestSyncChanged);
					m_TestDocument.BeginTestNodeMoved += new TestDocumentChangedEventHandler(this.m_TestDocument_BeginTestNodeMoved);
					m_TestDocument.EndTestNodeMoved += new TestDocumentChangedEventHandler(this.m_TestDocument_EndTestNodeMoved);
					((TestSonetSDHDocument)m_TestDocument).TestModeChanged += new TestDocumentChangedEventHandler(TestSonetSDHTreeView_TestModeChanged);
				}
			}
			get
			{
	       		return m_TestDocument;
			}
		}

		private void TestSonetSDHTreeView_TestModeChanged(object sender, TestElementChangedEventArgs e)
		{
			if (m_connectorNode!=null)
			{
				TestSonetSDHElement sonetElement = ((TestSonetSDHElement)(m_connectorNode.Tag));
				if (sonetElement != null)
				{
					// The text is rebuilt from the element name each time, so repeated mode
					// changes do not pile up extensions.
					m_connectorNode.Text = sonetElement.UITestElementName;

					string firstModeExtension = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.FirstConnectorNomenclature");
					string secondModeExtension = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.SecondConnectorNomenclature");

					if (((TestSonetSDHDocument)TestDocument).TestMode == ETestMode.Concatenated)
					{
						m_connectorNode.Text = m_connectorNode.Text+
																						firstModeExtension+
																						","+
																						sonetElement.UITestElementName+
																						secondModeExtension;
					}
					else
					{
						m_connectorNode.Text += firstModeExtension;
					}
				}
			}
		}
	}
}
