using System;
using System.Collections;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// The part of the document that builds the tree elements from the instrument's nodes: when
    /// the instrument reports a new node, and when the whole tree is read again (Sync).
    /// </summary>
    public partial class TestSonetSDHDocument
    {
        /// <summary>
        /// Node type value (int) -> translated node name, filled by the constructor.
        /// </summary>
        private Hashtable m_NodeTypeToNodeName = new Hashtable();

        /// <summary>
        /// The instrument added a node (asked by AppendTestElement, or by a loaded
        /// configuration): its element is built and appended under the element of its parent
        /// node, unless the tree already holds it.
        /// </summary>
        private void m_notifyTestConfiguration_NodeAdded(object sender, NodeEventArgs e)
        {
            try
            {
                ITestTreeNodeDataPathList dataPathList = (ITestTreeNodeDataPathList)e.DataPathList;
                ITestTreeNodeConfiguration addedNode = m_testConfiguration.GetTestTreeNode(((ITestTreeNodeDataPath)dataPathList[1]).DataPath);
                TestElement parentElement = (TestElement)GetXmlNodeFromTheInstrumentXPath(addedNode.Parent.NodeInformation.DatapathList);
                if (parentElement != null && GetXmlNodeFromTheInstrumentXPath(dataPathList) == null)
                {
                    if (addTestElement(addedNode, parentElement) == null)
                        UnLockTheDocument();
                    else if (!m_EventFromTheSUI)
                        // A node the instrument added on its own (a loaded test) was appended with
                        // its parent standing in for the current layer, and the views read that
                        // one: assigning the property to itself shows them the current layer again.
                        CurrentLayerTestElement = CurrentLayerTestElement;
                }
                else
                    UnLockTheDocument();
            }
            catch (Exception ex)
            {
                LogError(ex);
                UnLockTheDocument();
            }
            m_EventFromTheSUI = false;
        }

        /// <summary>
        /// Appends, under the current layer element, the elements of every child node of the
        /// instrument node, and of their children in turn.
        /// </summary>
        private void addAllChildNode(ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
        {
            ITestTreeNodeConfigurationList children = curTestTreeNodeConfiguration.ActiveChildren;
            TestElement parentElement = m_CurrentLayerTestElement;
            for (int i = 0; i < children.Count; i++)
            {
                ITestTreeNodeConfiguration child = (ITestTreeNodeConfiguration)children[i];
                TestElement childElement = addTestElement(child, parentElement);
                if (childElement != null)
                {
                    m_CurrentLayerTestElement = childElement;
                    addAllChildNode(child);
                    m_CurrentLayerTestElement = parentElement;
                }
            }
        }

        /// <summary>
        /// Builds the element of an instrument node through testElementFactory, records its
        /// position in the parent's index table of its type, and appends it under parentElement.
        /// Returns null for a node type the factory does not know.
        /// </summary>
        private TestElement addTestElement(ITestTreeNodeConfiguration node, TestElement parentElement)
        {
            ETestTreeNodeType nodeType = node.NodeInformation.NodeType;
            m_NodeAdded = node;
            m_Name = GetNodeName(nodeType);
            if (m_Name == null)
                m_Name = nodeType.ToString();
            testElementFactory(nodeType);
            TestElement newElement = m_NewNode;
            m_NodeAdded = null;
            if (newElement == null)
                return null;

            TestSonetSDHElement parent = (TestSonetSDHElement)parentElement;
            if (parent.AvailableChildIndex.Contains(nodeType))
            {
                ITestTreeNodePosition position = node.NodeInformation.NodePosition;
                ((TestSonetSDHElementIndex)parent.AvailableChildIndex[nodeType]).AssignIndexToNode(newElement.DataPath,
                    position.FirstLevelNumber, position.SecondLevelNumber, position.ThirdLevelNumber,
                    position.FourthLevelNumber, position.FifthLevelNumber);
            }
            ((TestSonetSDHElement)newElement).SetAvailableIndex();

            // The base appends under the current layer, so the parent stands in for it meanwhile.
            TestElement currentLayer = m_CurrentLayerTestElement;
            m_CurrentLayerTestElement = parentElement;
            try
            {
                base.AppendTestElement(newElement, m_Name, m_Index);
            }
            finally
            {
                m_CurrentLayerTestElement = currentLayer;
            }
            return newElement;
        }
    }
}
