/*
 * Keeps an XML tree of test elements in step with the instrument's test configuration tree. The
 * constructor binds to the instrument's test configuration and software option objects, builds a
 * table from node type to translated display name, and subscribes to node added, node removed and
 * change notifications. A request to add a child goes through AppendTestElement, which turns a
 * linear index into up to five indices and asks the parent instrument node to add the child.
 * Removals reported by the instrument are mirrored by finding the element with a matching data
 * path, detaching it, and raising events before and after the removal. Sync rebuilds the whole
 * tree under a new test case element while view notifications are off. View events go to the
 * subscriber's thread through BeginInvoke when it requires invoke, and errors are logged rather
 * than thrown, most of them also unlocking the document.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Text;
using System.Collections;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.Services.Presentation.UI;
using System.Threading;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public partial class TestSonetSDHDocument : TestDocument
    {
        /// <summary>
        /// Child name saved by AppendTestElement; testElementFactory gives it to whatever element
        /// it creates.
        /// </summary>
        private string m_Name;
        /// <summary>
        /// Holds the constructor argument plus one, so a document built with 0 stores 1.
        /// </summary>
        protected int m_itestNumber = 0;

        
        /// <summary>
        /// Set from the state of the software option scanned in updateAvailableSoftwareOption, and
        /// read by IsVCGNodeTypeAvailableOrSelected as the last way to allow a VCG child.
        /// </summary>
        private bool m_isVCATSoftwareOptionEnable = false;
        /// <summary>
        /// Instrument node passed to every element that testElementFactory creates;
        /// AppendTestElement resets it to null before each new request.
        /// </summary>
        private ITestTreeNodeConfiguration m_NodeAdded = null;
        private TestElement m_NewNode = null;
        /// <summary>
        /// Linear child index of the latest AppendTestElement call; it starts at 1, the same
        /// default as the first index passed to AddChild.
        /// </summary>
        private int m_Index = 1;
        /// <summary>
        /// Set to true by AppendTestElement to mark that the add was asked for from the UI rather
        /// than started by the instrument.
        /// </summary>
        private bool m_EventFromTheSUI = false;
        /// <summary>
        /// Instrument interface for software option state; it is kept so its change event can
        /// trigger a new scan and so Dispose can release it.
        /// </summary>
        private InstrumentInterface m_softwareOptionStatistic = null;

        public TestSonetSDHDocument(int itestNumber)
        {
            // Example: a caller that passes 0 leaves m_itestNumber at 1.
            m_itestNumber = itestNumber+1;
            m_RootTestElement = new TestSonetSDHElement("", "RootNode", "", this);
            m_RootTestElement.HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Root.HelpString");
            m_RootTestElement.HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Root.HelpStringWhenElementHasNoChild");
            m_RootTestElement.Instrument = ((Application8100)SuiBase.Instance).InstrumentInstance;
            m_Instrument = ((Application8100)SuiBase.Instance).InstrumentInstance;
            m_notifyMgr = ((Application8100)SuiBase.Instance).NotificationManager;
            // The software option state is read once here, so m_isVCATSoftwareOptionEnable is
            // valid before any change event arrives.
            m_softwareOptionStatistic = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, "/Instrument8100/SoftwareOptionStatistic");
            updateAvailableSoftwareOption((ISoftwareOptionStatistic)m_softwareOptionStatistic.InterfaceInstance);
            m_notifyTestConfiguration = InstrumentInterfaceTestConfiguration.Request(m_Instrument, ObjectPaths.Test1WithSlash + "Configuration");
            // The handlers are attached before m_testConfiguration is read, so a change that
            // arrives after this point is not missed.
            m_notifyTestConfiguration.NodeAdded += new NodeEventHandler(m_notifyTestConfiguration_NodeAdded);
            m_notifyTestConfiguration.NodeRemoved += new NodeEventHandler(m_notifyTestConfiguration_NodeRemoved);
            m_notifyTestConfiguration.NotifyObjectChanged += new EventHandler(m_notifyTestConfiguration_NotifyObjectChanged);
            m_testConfiguration = (ITestConfiguration)m_notifyTestConfiguration.InterfaceInstance;
            m_softwareOptionStatistic.NotifyObjectChanged += new EventHandler(m_softwareOptionStatistic_NotifyObjectChanged);

            // No view can have subscribed to TestModeChanged yet, so this assignment only stores
            // the mode and raises no notification.
            TestMode = m_testConfiguration.TestMode;
           
            // Builds the name table for every node type whose numeric value is positive; zero and
            // negative values never get a name.
            ETestTreeNodeType[] enumTypeValues = (ETestTreeNodeType[])Enum.GetValues(typeof(ETestTreeNodeType));
            string[] enumTypeNames = Enum.GetNames(typeof(ETestTreeNodeType));
            for (int i = 0; i < enumTypeValues.Length; i++)
            {
                int value = (int)enumTypeValues[i];
                if (value > 0)
                {
                    string key = "SonetSdh.NodeName";
                    ETestTreeNodeType valueType = (ETestTreeNodeType)value;
                    // In the SDH application the DS1, DS3 and E1 to E4 types are looked up under a
                    // key ending in ".Sdh", so they can have names that differ from the SONET
                    // ones.
                    if (((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SDHApplication)
                    {
                        if (valueType == ETestTreeNodeType.TestTreeNodeTypeDS1
                            || valueType == ETestTreeNodeType.TestTreeNodeTypeDS3
                            || valueType == ETestTreeNodeType.TestTreeNodeTypeE1
                            || valueType == ETestTreeNodeType.TestTreeNodeTypeE2
                            || valueType == ETestTreeNodeType.TestTreeNodeTypeE3
                            || valueType == ETestTreeNodeType.TestTreeNodeTypeE4)
                        {
                            key += ".Sdh";
                        }
                    }
                    // GetNodeName reads this table, and GetNodeType scans it in reverse, so both
                    // depend on the names stored here.
                    m_NodeTypeToNodeName[value] = StringManipulations.GetStringFromEnumValue(typeof(ETestTreeNodeType),
                        value, ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator,
                        key
                        );
                }
            }

        }

        /// <summary>
        /// Exposed through AllowDeleteNode; it is true unless a caller changes it.
        /// </summary>
        protected bool m_allowDeleteNode=true;

        public bool AllowDeleteNode
        {
            get { return m_allowDeleteNode; }
            set { m_allowDeleteNode = value; }
        }

        /// <summary>
        /// Instrument test configuration; it is read for TestMode and RootTestTreeNode and is used
        /// to resolve instrument paths.
        /// </summary>
        protected ITestConfiguration m_testConfiguration = null;

        protected ITestStatistic m_testStatistic = null;
        protected Instrument m_Instrument = null;
        /// <summary>
        /// Notification wrapper for the test configuration; Dispose unhooks its three events and
        /// releases it.
        /// </summary>
        protected InstrumentInterfaceTestConfiguration m_notifyTestConfiguration = null;
        protected NotificationManager m_notifyMgr = null;

        /// <summary>
        /// Starts as monitor mode until the constructor copies the instrument's mode.
        /// </summary>
        protected ETestMode m_testMode = ETestMode.TestModeMonitor;

        /// <summary>
        /// Monitor or generator mode
        /// </summary>
        public ETestMode TestMode
        {
            get
            {
                return m_testMode;
            }
            set
            {
                // The value is stored before the notification is sent, so a handler that reads
                // TestMode sees the new mode. There is no check for an unchanged value, so every
                // assignment sends a Refresh.
                m_testMode = value;
                try
                {
                    // StopNotifyingView is true during syncWithTheInstrument, so mode changes made
                    // during a rebuild reach no view.
                    if (onTestModeChangedDelegate != null && !StopNotifyingView)
                    {
                        TestElementChangedEventArgs args = new TestElementChangedEventArgs(null, null, null, TestElementChangedAction.Refresh);
                        // If the subscriber needs invoke, the handler is queued on its thread and
                        // this setter returns before the handler runs.
                        if (m_documentSubscriber.InvokeRequired)
                            m_documentSubscriber.BeginInvoke(onTestModeChangedDelegate, new object[] { this, args });
                        else
                            onTestModeChangedDelegate(this, args);
                    }
                }
                catch (Exception ex)
                {
                    // Any error from the notification is logged and not rethrown, so the new mode
                    // stays stored.
                    LogError(ex);
                }
            }
        }

        /// <summary>
        /// Returns the root element built in the constructor; the test case element is placed under
        /// it by Sync.
        /// </summary>
        public TestElement DocumentElement
        {
            get
            {
                return m_RootTestElement;
            }
        }

        public ITestConfiguration TestConfiguration
        {
            get
            {
                return m_testConfiguration;
            }
            set
            {
                m_testConfiguration = value;
            }
        }

        public InstrumentInterfaceTestConfiguration NotifyTestConfiguration
        {
            get{return m_notifyTestConfiguration;}
        }

        /// <summary>
        /// Backing delegate for TestModeChanged; the TestMode setter calls it directly so it can be
        /// marshalled to the view's thread.
        /// </summary>
        protected TestDocumentChangedEventHandler onTestModeChangedDelegate = null;

        public event TestDocumentChangedEventHandler TestModeChanged
        {
            add
            {
                onTestModeChangedDelegate += value;
            }
            remove
            {
                onTestModeChangedDelegate -= value;
            }
        }
        /// <summary>
        /// The first block resolves the parent instrument node and the child type from the display
        /// name, and records the step in the script recorder. The second block runs even when the
        /// first one failed, then changes Index into the indices that AddChild expects. If the
        /// child type has no entry in the parent's available index table, AddChild gets (1, -1, -1,
        /// -1, -1).
        /// </summary>
        public override void AppendTestElement(XmlNode child, string Name, int Index)
        {
            // These fields hold the request for the code that builds the element; m_Name and
            // m_NodeAdded are what testElementFactory reads.
            m_EventFromTheSUI = true;
            m_NewNode = null;
            m_Index = Index;
            m_Name = Name;
            int fifthIndex = -1;
            int fourthIndex = -1;
            int thirdIndex = -1;
            int secondIndex = -1;
            int firstIndex = 1;
            // Default that is used only if the lookup below throws before GetNodeType returns.
            ETestTreeNodeType typeNode = ETestTreeNodeType.TestTreeNodeTypeAU3;
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration = null;
            try
            {
                curTestTreeNodeConfiguration = ((TestSonetSDHElement)CurrentLayerTestElement).CurTestTreeNodeConfiguration;
                // GetNodeType returns TestTreeNodeTypeTu3VcgLegacy when no translated name matches
                // Name.
                typeNode = GetNodeType(Name);
                ETestTreeNodeType testNodeType = curTestTreeNodeConfiguration.NodeInformation.NodeType;
                m_NodeAdded = null;

                RecorderProxy parentProxy = (RecorderProxy)RemotingServices.GetRealProxy(curTestTreeNodeConfiguration);
                RecorderProxy objectProxy = m_notifyTestConfiguration.RecorderProxy;
                string method = "GetTestTreeNode";
                // Records a GetTestTreeNode assignment for the instrument path held at index 1 of
                // the parent's data path list, so a replayed script can reach the same parent.
                ScriptRecorder.GenerateObjectAssignment(parentProxy, objectProxy, method, curTestTreeNodeConfiguration.NodeInformation.DatapathList[1].DataPath);
            }
            catch (COMException comException)
            {
                LogError(comException);
                UnLockTheDocument();
            }
            catch (Exception ex)
            {
                LogError(ex);
                UnLockTheDocument();
            }
            try
            {
                if (((TestSonetSDHElement)m_CurrentLayerTestElement).AvailableChildIndex.Contains(typeNode))
                {
                    TestSonetSDHElementIndex availableIndex = (TestSonetSDHElementIndex)((TestSonetSDHElement)m_CurrentLayerTestElement).AvailableChildIndex[typeNode];
                    // The parent's index table splits the linear Index into up to five ref
                    // indices; any index it leaves unset keeps its default of 1 for the first and
                    // -1 for the others.
                    availableIndex.TransformLinearIndexToMultipleIndex(Index, ref firstIndex, ref secondIndex, ref thirdIndex, ref fourthIndex, ref fifthIndex);
                }
                addChildIntheInstrument(curTestTreeNodeConfiguration, typeNode, firstIndex, secondIndex, thirdIndex, fourthIndex, fifthIndex);
            }
            catch (Exception ex)
            {
                // This message is logged only for errors that escape addChildIntheInstrument or
                // that come from the index change.
                string message = "SetIndex Failed";
                LogError(ex, message);
                UnLockTheDocument();
            }
        }

        /// <summary>
        /// Builds a log message that shows only the first three indices. Example: "AddChild Failed
        /// on parent nodeType:X, child type to be added:Y, first Index:1, second Index:-1, third
        /// Index:-1".
        /// </summary>
        private string getErrorMessage(ITestTreeNodeConfiguration curTestTreeNodeConfiguration, ETestTreeNodeType currentAddedNodeType, int firstIndex, int secondIndex, int thirdIndex)
        {
            string errorMessage = "AddChild Failed on parent nodeType:";            
            errorMessage += curTestTreeNodeConfiguration.NodeInformation.NodeType.ToString();
            errorMessage += ", child type to be added:";            
            errorMessage += currentAddedNodeType.ToString();
            errorMessage += ", first Index:";           
            errorMessage += firstIndex.ToString();                       
            errorMessage += ", second Index:";       
            errorMessage += secondIndex.ToString(); 
            errorMessage += ", third Index:";             
            errorMessage += thirdIndex.ToString();
            return errorMessage;
        }

        /// <summary>
        /// Asks the instrument to add the child. On success nothing is unlocked here; on failure
        /// the error is logged with the parent, the child type and the indices, and the document is
        /// unlocked.
        /// </summary>
        private void addChildIntheInstrument(ITestTreeNodeConfiguration curTestTreeNodeConfiguration, ETestTreeNodeType currentAddedNodeType, int firstIndex, int secondIndex, int thirdIndex, int fourthIndex, int fifthIndex)
        {
            try
            {
                curTestTreeNodeConfiguration.AddChild(currentAddedNodeType, firstIndex, secondIndex, thirdIndex, fourthIndex, fifthIndex);
            }
            catch (COMException comException)
            {
                LogError(comException,
                    getErrorMessage(curTestTreeNodeConfiguration, currentAddedNodeType, firstIndex, secondIndex, thirdIndex));
                // Assigning the current layer to itself runs the property setter again, so
                // whatever the setter does is repeated for the unchanged layer before the document
                // is unlocked.
                CurrentLayerTestElement = CurrentLayerTestElement;
                UnLockTheDocument();
            }
            catch (Exception ex)
            {
                LogError(ex,
                    getErrorMessage(curTestTreeNodeConfiguration, currentAddedNodeType, firstIndex, secondIndex, thirdIndex));
                UnLockTheDocument();
            }
        }
        /// <summary>
        /// Tells the views to reset through a sync event; the tree itself is not changed by this
        /// method.
        /// </summary>
        public override void Clear()
        {
            TestElement testElementRootPurge = (TestElement)FirstChild;
            TestElement testElementParentPurge = (TestElement)testElementRootPurge.FirstChild;

            try
            {
                // A COM or other error while views handle the reset is logged and not rethrown.
                testSyncChanged(GetTestEventArgs(null, null, null, TestElementChangedAction.Reset));
            }
            catch (COMException comException)
            {
                LogError(comException);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /* event */
        private void m_notifyTestConfiguration_NodeRemoved(object sender, NodeEventArgs e)
        {
            try
            {
                int thid = Thread.CurrentThread.GetHashCode();
                if (e != null)
                {
                    // The event's data path list is used with index 2 here and is matched from
                    // index 1 up to Count in GetXmlNodeFromTheInstrumentXPath.
                    ITestTreeNodeDataPathList curTestTreeNodeConfiguration = (ITestTreeNodeDataPathList)e.DataPathList;
                    ITestTreeNodeDataPath testTreeNodeDataPathParent = (ITestTreeNodeDataPath)curTestTreeNodeConfiguration[2];
                    string parentDataPath = testTreeNodeDataPathParent.DataPath.Substring(0, testTreeNodeDataPathParent.DataPath.Length - 1);

                    // Finds an element whose own data path list has any path from the event; null
                    // when nothing matches.
                    TestElement nodeToRemoved = (TestElement)GetXmlNodeFromTheInstrumentXPath(curTestTreeNodeConfiguration);

                    if (nodeToRemoved != null)
                    {                        
                        // Marked before the events are raised, so handlers can tell that the node
                        // is on its way out.
                        nodeToRemoved.ToBeDelete = true;
                        TestElement parentNode = (TestElement)nodeToRemoved.ParentNode;
                        if (parentNode != null)
                        {
                            // The parent works out its free sublayer IDs again before any handler
                            // runs, while the child is still attached.
                            parentNode.GetAvailableSubLayerID();
                            if (onNodeRemovedDelegate != null)
                            {
                                TestXmlNodeChangedEventArgs nodeArgs ;
                                nodeArgs = new TestXmlNodeChangedEventArgs(nodeToRemoved, nodeToRemoved.ParentNode, nodeToRemoved.ParentNode, XmlNodeChangedAction.Remove);
                                
                                if (m_documentSubscriber.InvokeRequired)
                                    m_documentSubscriber.BeginInvoke(onNodeRemovedDelegate, new object[] { this, nodeArgs });
                                else
                                    onNodeRemovedDelegate(this, nodeArgs);
                            }
                            // The parent is kept in a local because ParentNode is no longer valid
                            // once the node is removed, and the after-removal event needs it.
                            TestElement parent = (TestElement)nodeToRemoved.ParentNode;
                            nodeToRemoved.Detach();
                            parent.RemoveChild(nodeToRemoved);
                            nodeToRemoved.Dispose();

                            // When the removed node sat directly under the test case, the
                            // grandparent becomes the current layer and the test case becomes the
                            // edit element; in every other case the edit element is cleared.
                            if (parentNode is TestElementTestCase)
                            {
                                CurrentLayerTestElement = (TestElement)parentNode.ParentNode;
                                CurrentEditTestElement = m_TestCaseElement;
                            }
                            else
                            {
                                m_CurrentEditTestElement = null;
                            }

                            if (onNodeAfterRemovedDelegate != null)
                            {
                                // The after-removal event has a null node, because the node is
                                // already gone. Only the parent it was removed from is reported.
                                TestXmlNodeChangedEventArgs nodeArgs = new TestXmlNodeChangedEventArgs(null, parent, parent, XmlNodeChangedAction.Remove);
                                if (m_documentSubscriber.InvokeRequired)
                                    m_documentSubscriber.BeginInvoke(onNodeAfterRemovedDelegate, new object[] { this, nodeArgs });
                                else
                                    onNodeAfterRemovedDelegate(this, nodeArgs);
                            }
                        }
                    }
                    else
                        UnLockTheDocument();
                }
            }
            catch (COMException comException)
            {
                LogError(comException);
                UnLockTheDocument();
            }
            catch (Exception ex)
            {
                LogError(ex);
                UnLockTheDocument();
            }
        }
        /// <summary>
        /// Takes a subtree apart depth first: the node is detached, then each child is detached,
        /// its own subtree is taken apart, and the child is removed from its parent. Errors are
        /// logged and end the walk early.
        /// </summary>
        private void removedAllDescendantNodes(TestElement nodeToRemoved)
        {
            
            try
            {
                nodeToRemoved.Detach();
                XmlNodeList childlist = nodeToRemoved.ChildNodes;
                for (int i = 0; i < childlist.Count; i++)
                {
                    TestElement child = (TestElement)childlist[i];
                    child.Detach();
                    removedAllDescendantNodes(child);
                    
                    TestElement parent = (TestElement)child.ParentNode;
                    parent.RemoveChild(child);
                    DateTime dt = DateTime.Now;
                    this.Save(@"c:\wizard\wizardDebug"+child.Name+"_"
                        + dt.Minute + "_"
                        + dt.Second + "_"                        
                        + dt.Millisecond
                        + ".xml");
                }
            }
            catch (COMException comException)
            {
                LogError(comException);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// A change to the test configuration copies its mode again; the setter always raises a
        /// Refresh, even when the mode is unchanged.
        /// </summary>
        private void m_notifyTestConfiguration_NotifyObjectChanged(object sender, EventArgs e)
        {
            TestMode = m_testConfiguration.TestMode;
        }

        /// <summary>
        /// Scans the software options again so that the VCAT flag follows the instrument; errors
        /// are logged.
        /// </summary>
        private void m_softwareOptionStatistic_NotifyObjectChanged(object sender, EventArgs e)
        {
            try {
                updateAvailableSoftwareOption((ISoftwareOptionStatistic)m_softwareOptionStatistic.InterfaceInstance);
            } catch (Exception ex) {
                LogError(ex);
            }
        }

        /// <summary>
        /// Rebuilds the tree in a fixed order: views are cleared, a new test case element is made
        /// from the instrument's root node, the instrument tree is copied under it, and views get
        /// an All event. After that the layer that was current following the rebuild becomes the
        /// edit element and its parent becomes the current layer.
        /// </summary>
        public override void Sync()
        {
            try
            {
                m_CurrentLayerTestElement = m_RootTestElement;
                testSyncChanged(GetTestEventArgs(null, null, null, TestElementChangedAction.Clear));
                AppendingChildName = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Test1");
                AppendingChildIndex = 1;
                // The test case element is named with the translated "SonetSdh.Test1" string and
                // holds the instrument's root test tree node.
                m_TestCaseElement = new TestElementTestCase("", AppendingChildName, "", this, m_testConfiguration.RootTestTreeNode);
                m_TestCaseElement.Instrument = ((Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument)m_RootTestElement.Instrument);
                base.AppendTestElement(m_TestCaseElement, AppendingChildName, 1);
                // The pending child name is cleared after the base append has used it, so it does
                // not carry over into later appends.
                CurrentLayerTestElement.AppendingChildName = null;
                syncWithTheInstrument();
                // Views get one All notification for the whole rebuild, because per-node
                // notifications are off during syncWithTheInstrument.
                testSyncChanged(GetTestEventArgs(null, null, null, TestElementChangedAction.All));
                TestElement oldElement = CurrentLayerTestElement;
                CurrentLayerTestElement = (TestElement)oldElement.ParentNode;
                CurrentEditTestElement = oldElement;
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

        }
        /// <summary>
        /// Empties the test case element and then adds every instrument child under it, with the
        /// test case as the current layer. StopNotifyingView is held true for the whole rebuild and
        /// set back to false at the end.
        /// </summary>
        public void syncWithTheInstrument()
        {
            StopNotifyingView = true;
            m_TestCaseElement.RemoveAll();
            ITestTreeNodeConfiguration curTestTreeNodeConfiguration = ((TestSonetSDHElement)m_TestCaseElement).CurTestTreeNodeConfiguration;
            m_CurrentLayerTestElement = (TestSonetSDHElement)m_TestCaseElement;
            addAllChildNode(curTestTreeNodeConfiguration);
            StopNotifyingView = false;

        }

        protected override void finish()
        {
            base.finish();
        }


        /// <summary>
        /// Makes a list attribute. The XML local name has its spaces removed, while the UI name
        /// keeps the text as given; for example, "Bit Rate" is stored as "BitRate" and shown as
        /// "Bit Rate". Returns null if the attribute could not be built.
        /// </summary>
        public TestAttribute CreateAttribute(string prefix, string localname, string nsURI, Enum enumValue, IEnumerable listValue, string languageTranslattor, Translator translator)
        {
            TestAttribute att = null;  
            try
            {
                string uiNameUndo = localname;
                localname = localname.Replace(" ", ""); // remove spaces in name
                att = new TestSonetSDHListAttribute(prefix, localname, nsURI, this, enumValue, listValue, languageTranslattor, translator);
                ((TestSonetSDHListAttribute)att).UITestAttributeName = uiNameUndo;
            }
            catch (COMException comException)
            {
                LogError(comException);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return att;
        }

        /*
         * Used to create parameter without combobox
         */
        public TestAttribute CreateAttribute(string prefix, string localname, string nsURI, KeyboardType keyboardType)
        {
            TestSonetSDHStringAttribute att = null;        
            try
            {
                string uiNameUndo = localname;
                localname = localname.Replace(" ", ""); // remove spaces in name
                att = new TestSonetSDHStringAttribute(prefix, localname, nsURI, this, keyboardType);
                att.UITestAttributeName = uiNameUndo;
            }
            catch (COMException comException)
            {
                LogError(comException);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return att;
        }
       
        /// <summary>
        /// Looks up the translated name built in the constructor; node types with a value of zero
        /// or less were never added to the table.
        /// </summary>
        public string GetNodeName(ETestTreeNodeType testTreeNodeType)
        {
            int value = (int)testTreeNodeType;
            return (string)m_NodeTypeToNodeName[value];

        }

        /// <summary>
        /// Reverse lookup by exact string equality; the first matching key wins. When nothing
        /// matches, the result is TestTreeNodeTypeTu3VcgLegacy.
        /// </summary>
        public ETestTreeNodeType GetNodeType(string testTreeNode)
        {
            ETestTreeNodeType returnValue = ETestTreeNodeType.TestTreeNodeTypeTu3VcgLegacy;
            foreach (ETestTreeNodeType typenode in m_NodeTypeToNodeName.Keys)
            {
                string strname = (string)m_NodeTypeToNodeName[(int)typenode];
                if (strname == testTreeNode)
                {
                    returnValue = typenode;
                    break;
                }

            }
            return returnValue;
        }
        /// <summary>
        /// Maps a node type to its element class and stores the new element in m_NewNode, using
        /// m_Name and m_NodeAdded. A type with no branch leaves m_NewNode null.
        /// </summary>
        private void testElementFactory(ETestTreeNodeType typeNode)
        {
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeStm1)
            {
                m_NewNode = new TestElementSTM1("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeStm4)
            {
                m_NewNode = new TestElementSTM4("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeStm16)
            {
                m_NewNode = new TestElementSTM16("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeOc3)
            {
                m_NewNode = new TestElementOC3("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeOc12)
            {
                m_NewNode = new TestElementOC12("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeOc48)
            {
                m_NewNode = new TestElementOC48("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU3)
            {
                m_NewNode = new TestElementAU3("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU3v)
            {
                m_NewNode = new TestElementAU3v("", m_Name, "", this, m_NodeAdded);
                return;
            }

            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU4)
            {
                m_NewNode = new TestElementAU4("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU4v)
            {
                m_NewNode = new TestElementAU4v("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU42c)
            {
                m_NewNode = new TestElementAU42c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU43c)
            {
                m_NewNode = new TestElementAU43c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU44c)
            {
                m_NewNode = new TestElementAU44c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAU48c)
            {
                m_NewNode = new TestElementAU48c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeAu416c)
            {
                m_NewNode = new TestElementAU416c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS1)
            {
                m_NewNode = new TestElementSTS1("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS3c)
            {
                m_NewNode = new TestElementSTS3c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS6c)
            {
                m_NewNode = new TestElementSTS6c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS9c)
            {
                m_NewNode = new TestElementSTS9c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS12c)
            {
                m_NewNode = new TestElementSTS12c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS24c)
            {
                m_NewNode = new TestElementSTS24c("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS48c)
            {
                m_NewNode = new TestElementSTS48c("", m_Name, "", this, m_NodeAdded);
                return;
            }

            if (typeNode == ETestTreeNodeType.TestTreeNodeTypePattern)
            {
                m_NewNode = new TestElementPattern("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeOptical)
            {
                m_NewNode = new TestElementOptical("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeGfpFramming)
            {
                m_NewNode = new TestElementGFP("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeExternalEthernet)
            {
                m_NewNode = new TestElementExternalEthernet("", m_Name, "", this, m_NodeAdded);
                return;
            }
            // VAC
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg)
            {
                m_NewNode = new TestElementSTS3cv("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg)
            {
                m_NewNode = new TestElementSTS1v("", m_Name, "", this, m_NodeAdded);
                return;
            }
            // This node shall no more exist, 
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeTu3VcgLegacy)
            {
                m_NewNode = new TestElementSTS1v("", m_Name, "", this, m_NodeAdded);
                return;
            }

            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeDS1)
            {
                m_NewNode = new TestElementDS1("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeDS3)
            {
                m_NewNode = new TestElementDS3("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeE1)
            {
                m_NewNode = new TestElementE1("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeE2)
            {
                m_NewNode = new TestElementE2("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeE3)
            {
                m_NewNode = new TestElementE3("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeE4)
            {
                m_NewNode = new TestElementE4("", m_Name, "", this, m_NodeAdded);
                return;
            }

            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeTu11)
            {
                m_NewNode = new TestElementTU11("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeTu12)
            {
                m_NewNode = new TestElementTU12("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeTu2)
            {
                m_NewNode = new TestElementTU2("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeTu3)
            {
                m_NewNode = new TestElementTU3("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeVT15)
            {
                m_NewNode = new TestElementVT15("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeVT2)
            {
                m_NewNode = new TestElementVT2("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeVT6)
            {
                m_NewNode = new TestElementVT6("", m_Name, "", this, m_NodeAdded);
                return;
            }

            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeHOPvcg)
            {
                m_NewNode = new TestElementHOPVCG("", m_Name, "", this, m_NodeAdded);
                // The HOP VCG element is also kept as m_TestVCATElement.
                m_TestVCATElement = m_NewNode;
                return;
            }
            if(typeNode == ETestTreeNodeType.TestTreeNodeTypeBantam)
            {
                m_NewNode = new TestElementBantam("", m_Name, "", this, m_NodeAdded);
                // Bantam and Bnc elements get fixed UI names instead of the translated name.
                m_NewNode.UITestElementName = "Bantam";
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeBnc)
            {
                m_NewNode = new TestElementBnc("", m_Name, "", this, m_NodeAdded);
                m_NewNode.UITestElementName = "Bnc";
                return;
            }

            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS1e)
            {
                m_NewNode = new TestElementSTS1e("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTS3ce)
            {
                m_NewNode = new TestElementSTS3ce("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTM0e)
            {
                m_NewNode = new TestElementSTM0e("", m_Name, "", this, m_NodeAdded);
                return;
            }
            if (typeNode == ETestTreeNodeType.TestTreeNodeTypeSTM1e)
            {
                m_NewNode = new TestElementSTM1e("", m_Name, "", this, m_NodeAdded);
                return;
            }
            m_NewNode = null;
        }
        /// <summary>
        /// Returns true only when the current layer is a TestElementHOP and at least one of these
        /// holds: demo mode is on, the translated HOPvcg name is in the layer's available list, or
        /// the VCAT software option is on. The checks run in that order and stop at the first one
        /// that is true.
        /// </summary>
        public bool IsVCGNodeTypeAvailableOrSelected()
        {
            bool isAvailable = false;
            if (m_CurrentLayerTestElement is TestElementHOP)
            {
                isAvailable = CommandLineParser8100.Instance.IsDemoModeEnabled;
                if (!isAvailable)
                {
                    string name = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeHOPvcg");
                    isAvailable = m_CurrentLayerTestElement.ListOfAvailableTestElement.Contains(name);
                    if (!isAvailable)
                    {
                        isAvailable = m_isVCATSoftwareOptionEnable;
                    }
                }
            }
            return isAvailable;
        }

        /// <summary>
        /// True for exactly four types: STS1Vcg, AU3v, STS3cVcg and AU4v.
        /// </summary>
        public bool IsVCATNodeType(ETestTreeNodeType nodeType)
        {
            bool isVCAT = false;
            if (nodeType == ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg
                || nodeType == ETestTreeNodeType.TestTreeNodeTypeAU3v
                || nodeType == ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg
                || nodeType == ETestTreeNodeType.TestTreeNodeTypeAU4v)
            {
                isVCAT = true;
            }
            return isVCAT;
        }
        /// <summary>
        /// Each check below scans the whole document, so this method can make up to four full scans
        /// before it returns.
        /// </summary>
        public bool IsVCATNodeTypeInTheTree()
        {
            bool exists = false;
            if (FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU3v) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU4v) != null)
            {
                exists = true;
            }
            return exists;
        }
        /// <summary>
        /// Checks fourteen non-VCAT types one at a time; each check is a full scan of the document
        /// and the first hit stops the checks.
        /// </summary>
        public bool IsNonVCATNodeTypeInTheTree()
        {
            bool exists = false;
            if (FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS3c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS1) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS6c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS9c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS12c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS24c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeSTS48c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU43c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU4) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU42c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAu416c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU44c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU48c) != null
                || FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeAU3) != null)
                
            {
                exists = true;
            }
            return exists;
        }

        /// <summary>
        /// Matches elements in document order. The path list is read from index 1 through Count.
        /// The break only leaves the inner loop, so when several elements match, the last one in
        /// document order is returned. Every element found is cast to TestElement.
        /// </summary>
        public XmlNode GetXmlNodeFromTheInstrumentXPath(ITestTreeNodeDataPathList testTreeNodeList)
        {
            XmlNode nodeFound = null;
            XmlNodeList allNode = this.SelectNodes("//*");
            foreach (XmlNode node in allNode)
            {
                TestElement testElement = (TestElement)node;
                for (int i = 1; i < testTreeNodeList.Count + 1; i++)
                {
                    int position = testElement.DataPathList.IndexOf((object)((ITestTreeNodeDataPath)testTreeNodeList[i]).DataPath);
                    if (position >= 0)
                    {
                        // path equal
                        nodeFound = testElement;
                        break;
                    }
                }
            }
            return nodeFound;
        }

        /// <summary>
        /// Returns the first element in document order whose type matches, or null; every element
        /// found is cast to TestSonetSDHElement.
        /// </summary>
        public XmlNode FindXMLNodeByTheNodeType(ETestTreeNodeType testTreeNodeType)
        {
            XmlNode nodeFound = null;
            XmlNodeList allNode = this.SelectNodes("//*");
            foreach (XmlNode node in allNode)
            {
                TestSonetSDHElement testElement = (TestSonetSDHElement)node;
                if(testElement.TestTreeNodeType == testTreeNodeType)
                {
                    nodeFound = testElement;
                    break;
                }
                
            }
            return nodeFound;
        }

        /// <summary>
        /// Reference-equality check: the same object is returned if it is part of this document,
        /// otherwise null.
        /// </summary>
        public XmlNode FindXMLNodeByTheNodeReference(XmlNode xmlNode)
        {
            XmlNode nodeFound = null;
            XmlNodeList allNode = this.SelectNodes("//*");
            foreach (XmlNode node in allNode)
            {
                TestSonetSDHElement testElement = (TestSonetSDHElement)node;
                if (testElement == xmlNode)
                {
                    nodeFound = testElement;
                    break;
                }

            }
            return nodeFound;
        }


        #region IDisposable Members

        /// <summary>
        /// New delegate instances can unhook the handlers because delegates compare equal when
        /// their target and method are the same. The handlers are removed before the interfaces are
        /// released, and the fields are set to null so a second Dispose skips these blocks.
        /// </summary>
        public override void Dispose()
        {
            if (m_notifyTestConfiguration != null && m_testConfiguration != null)
            {
                m_notifyTestConfiguration.NotifyObjectChanged -= new EventHandler(m_notifyTestConfiguration_NotifyObjectChanged);
                m_notifyTestConfiguration.NodeRemoved -= new NodeEventHandler(m_notifyTestConfiguration_NodeRemoved);
                m_notifyTestConfiguration.NodeAdded -= new NodeEventHandler(m_notifyTestConfiguration_NodeAdded);
                InstrumentInterface.Release(m_notifyTestConfiguration);
                m_testConfiguration = null; // will be disposed by InstrumentInterface.Release
                m_notifyTestConfiguration = null;
            }
            if (m_softwareOptionStatistic != null)
            {
                m_softwareOptionStatistic.NotifyObjectChanged -= new EventHandler(m_softwareOptionStatistic_NotifyObjectChanged);
                InstrumentInterface.Release(m_softwareOptionStatistic);
                m_softwareOptionStatistic = null; // will be disposed by InstrumentInterface.Release
            }
            base.Dispose();
        }

        #endregion

        /// <summary>
        /// Scans the options from index 0 and sets the VCAT flag from each entry named
        /// "SK-HO-VCAT"; the last such entry wins. If there is no list or no such entry, the flag
        /// keeps its previous value. Errors are logged.
        /// </summary>
        private void updateAvailableSoftwareOption(ISoftwareOptionStatistic swOptionStat) {
            try {
                ISoftwareOptionList swOptionList = swOptionStat.SoftwareOptionList;
                if (swOptionList != null) {
                    for (int i = 0; i < swOptionList.Count; i++) {
                        ISoftwareOption swOption = (ISoftwareOption)swOptionList[i];
                        if (swOption != null && swOption.Name == "SK-HO-VCAT") {
                            m_isVCATSoftwareOptionEnable = swOption.State;
                        }
                    }
                }
            } catch (Exception ex) {
                LogError(ex);
            }
        }
        /// <summary>
        /// Resolves the instrument node at xPath, then finds the element that shares one of its
        /// data paths. Returns null when nothing matches or when the lookup fails, and the failure
        /// is logged.
        /// </summary>
        public TestSonetSDHElement GetInstrumentNodeByInstrumentXPath(string xPath)
        {
            TestSonetSDHElement testElementFound = null;
            ITestTreeNodeConfiguration testTreeNode = null;
            try
            {
                testTreeNode = this.m_testConfiguration.GetTestTreeNode(xPath);
                testElementFound = (TestSonetSDHElement)GetXmlNodeFromTheInstrumentXPath(testTreeNode.NodeInformation.DatapathList);
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
            return testElementFound;
        }
    }
}
