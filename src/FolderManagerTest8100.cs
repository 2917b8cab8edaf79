/*
 * Connects an 8100 instrument's test data to the test top folder's display. The constructor
 * requests the alarm summary, statistic and configuration interfaces under the test data path and
 * subscribes to their notifications and to time display preference changes. It then pushes the
 * test description, control state and global alarms to the top folder. The set of available pages
 * comes from walking the active test tree from the root configuration node: each node's data paths
 * are grouped by direction and passed with the node type to the pages container. Statistic
 * notifications track the last settled test state and remove or rebuild pages on some transitions.
 * Dispose undoes every subscription and releases the requested interfaces.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    using System;
    using System.Collections;
    using System.Text;

    using Ralsanex.Protocol.Design.Sui;
    using Ralsanex.Protocol.SonetSdh.Instrument8100;
    using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

    /// <summary>
    /// Acts as the top folder's test-side manager; every call on TopFolderInstance casts it to
    /// TopFolderTest8100, so the folder passed in must be of that type.
    /// </summary>
    public class FolderManagerTest8100 : FolderManagerTest, IDisposable
    {	      
        /// <summary>
        /// Last settled test state seen (Off, Idle, Complete or Wait); it starts at Off, so an Off
        /// notification arriving first does not trigger page removal.
        /// </summary>
        private ETestState m_curTestState = ETestState.Off;
        private Instrument m_Instrument = null;

        /// <summary>
        /// Alarm summary interface; it is released in Dispose only when non-null.
        /// </summary>
        private InstrumentInterface m_alarmSummary = null;

        private NotificationManager m_notifyMgr = null;
        /// <summary>
        /// Notification wrappers whose InterfaceInstance gives the typed objects below; they are
        /// kept so Dispose can unsubscribe and release them.
        /// </summary>
        private InstrumentInterfaceTestConfiguration m_notifyTestConfiguration = null;
        private InstrumentInterface m_notifyTestStatistic = null;

        private ITestConfiguration m_testConfiguration = null;
        private ITestStatistic m_testStatistic = null;
        /// <summary>
        /// Root node of the test tree, captured once in the constructor; every page walk and the
        /// root-removal path start here.
        /// </summary>
        private ITestTreeNodeConfiguration m_testTreeNodeConfiguration = null;

        private SuiPreferences8100 m_suiPreferences = null;

        public FolderManagerTest8100(TopFolder topFolder)
            : base(topFolder)
        {
            // The singleton is cast to Application8100, so running under any other application
            // type throws InvalidCastException here.
            Application8100 application8100 = (Application8100)Application8100.Instance;

            // instrument instance
            m_Instrument = application8100.InstrumentInstance;
            // notification manager
            m_notifyMgr = application8100.NotificationManager;
            // test paths
            this.DataPath = ObjectPaths.Test1WithSlash;
            // get alarm summary interface
            this.m_alarmSummary = InstrumentInterface.Request(
                m_Instrument, this.DataPath + "AlarmSummary", true);
            // set/get alarm summary interface
            this.m_alarmSummary.NotifyObjectChanged += new EventHandler(m_alarmSummary_NotifyObjectChanged);

            // get test statistic interface
            this.m_notifyTestStatistic = InstrumentInterface.Request(
                m_Instrument, this.DataPath + "Statistic");
            // Statistic events are subscribed only after the typed instance is stored, because the
            // handler reads m_testStatistic immediately.
            this.m_testStatistic = (TestStatistic)this.m_notifyTestStatistic.InterfaceInstance;

            // set/get statistic notifications
            this.m_notifyTestStatistic.NotifyObjectChanged += 
                new System.EventHandler(m_notifyTestStatistic_NotifyObjectChanged);

            // request test configuration
            this.m_notifyTestConfiguration = InstrumentInterfaceTestConfiguration.Request(
                m_Instrument, this.DataPath + "Configuration");
            this.m_testConfiguration = (TestConfiguration)this.m_notifyTestConfiguration.InterfaceInstance;
            // Root node is read from the configuration once and not refreshed when the
            // configuration changes.
            this.m_testTreeNodeConfiguration = this.m_testConfiguration.RootTestTreeNode;

            // set notifications
            this.m_notifyTestConfiguration.NodeAdded += new Ralsanex.Protocol.SonetSdh.Instrument8100.NodeEventHandler(m_notifyTestConfiguration_NodeAdded);
            // Add and remove map one node at a time onto the pages container; the statistic
            // handler also calls the remove handler directly.
            this.m_notifyTestConfiguration.NodeRemoved += new Ralsanex.Protocol.SonetSdh.Instrument8100.NodeEventHandler(m_notifyTestConfiguration_NodeRemoved);
            this.m_notifyTestConfiguration.NotifyObjectChanged += new System.EventHandler(this.m_notifyTestConfiguration_NotifyObjectChanged);

            // Event handlers check TopFolderInstance for null before using it.
            this.TopFolderInstance = topFolder;

            // Preferences supply the time formatter used by GetTestDescription, and their change
            // event re-renders the description.
            this.m_suiPreferences = (SuiPreferences8100)SuiBase.Instance.SuiPreferencesInstance;
            this.m_suiPreferences.TimeDisplayOptionsChanged += new Ralsanex.Protocol.Design.Sui.TimeDisplayOptionsEventHandler(this.m_suiPreferences_TimeDisplayOptionsChanged);
            
            // Set Tree Test Description and Controls
            ((TopFolderTest8100)this.TopFolderInstance).SetTestDescription(GetTestDescription());

            ((TopFolderTest8100)this.TopFolderInstance).EnableTestControls(this.m_testStatistic.TestState);
            ((TopFolderTest8100)this.TopFolderInstance).UpdateGlobalAlarms((IAlarmSummary)this.m_alarmSummary.InterfaceInstance);
        }

        /// <summary>
        /// Builds a new list on every read, so callers may modify it freely. Entries keep the order
        /// added, for example 10038 to 10040 follow 10019 and precede 10020, and 0 comes last.
        /// 10001 is also the page id used for the two service disruption entries added during the
        /// tree walk.
        /// </summary>
        public override ArrayList PagePriorityMap
        {
            get
            {
                ArrayList pagePriorityMap = new ArrayList();

                pagePriorityMap.Add(1);
                pagePriorityMap.Add(2);
                pagePriorityMap.Add(3);

                pagePriorityMap.Add(10002);
                pagePriorityMap.Add(10003);
                pagePriorityMap.Add(10004);
                pagePriorityMap.Add(10005);
                pagePriorityMap.Add(10008);
                pagePriorityMap.Add(10009);
                pagePriorityMap.Add(10010);
                pagePriorityMap.Add(10011);
                pagePriorityMap.Add(10012);
                pagePriorityMap.Add(10013);
                pagePriorityMap.Add(10014);
                pagePriorityMap.Add(10015);
                pagePriorityMap.Add(10016);
                pagePriorityMap.Add(10017);
                pagePriorityMap.Add(10018);
                pagePriorityMap.Add(10019);

                pagePriorityMap.Add(10038);
                pagePriorityMap.Add(10039);
                pagePriorityMap.Add(10040);

                pagePriorityMap.Add(10020);
                pagePriorityMap.Add(10021);
                pagePriorityMap.Add(10022);
                pagePriorityMap.Add(10023);
                pagePriorityMap.Add(10053);
                pagePriorityMap.Add(10054);
                pagePriorityMap.Add(10055);
                pagePriorityMap.Add(10056);
                pagePriorityMap.Add(10032);
                pagePriorityMap.Add(10035);
                pagePriorityMap.Add(10033);
                pagePriorityMap.Add(10034);
                pagePriorityMap.Add(10036);
                pagePriorityMap.Add(10037);
                pagePriorityMap.Add(10028);
                pagePriorityMap.Add(10029);
                pagePriorityMap.Add(10030);
                pagePriorityMap.Add(10031);
                pagePriorityMap.Add(10026);
                pagePriorityMap.Add(10027);

                pagePriorityMap.Add(10041);
                pagePriorityMap.Add(10042);
                pagePriorityMap.Add(10043);
                pagePriorityMap.Add(10044);
                pagePriorityMap.Add(10045);
                pagePriorityMap.Add(10046);
                pagePriorityMap.Add(10047);
                pagePriorityMap.Add(10048);
                pagePriorityMap.Add(10049);
                pagePriorityMap.Add(10050);
                pagePriorityMap.Add(10051);
                pagePriorityMap.Add(10052);
                pagePriorityMap.Add(10006);
                pagePriorityMap.Add(10007);
                pagePriorityMap.Add(10024);
                pagePriorityMap.Add(10025);

                pagePriorityMap.Add(10000);
                pagePriorityMap.Add(10001);
                pagePriorityMap.Add(0);

                return pagePriorityMap;
            }
        }        

        /// <summary>
        /// Asks the configuration to configure its test tree only while the test is Off, Complete
        /// or Wait; in any other state, including Idle, the call does nothing.
        /// </summary>
        public void SetWizardMode()
        {
            // add test configuration pages
            if ((this.m_testStatistic.TestState == ETestState.Off) || 
                (this.m_testStatistic.TestState == ETestState.Complete) || 
                (this.m_testStatistic.TestState == ETestState.Wait))
            {
                this.m_testConfiguration.ConfigureTestTree();
            }
        }

        /// <summary>
        /// Refreshes the existing container taken from the top folder instead of creating one, and
        /// adds no test setup page. Without a top folder or container nothing happens. Without
        /// active root children only the reassignment runs.
        /// </summary>
        public override void UpdatePageDisplayAvailable()
        {
            PagesAvailableContainerTest8100 pagesAvailableContainer = null;

            if (m_hdlTopFolder != null)
            {
                pagesAvailableContainer = (PagesAvailableContainerTest8100)m_hdlTopFolder.PagesAvailable;
            }

            if (pagesAvailableContainer != null)
            {
                // traverse the nodes to find out which page directory to show
                ITestTreeNodeDataPathList dataPaths = this.m_testTreeNodeConfiguration.NodeInformation.DatapathList;
                // Groups the node's data paths under the string form of their direction, the key
                // shape AddPagesForNode expects.
                MultipleMap dataPathMap = new MultipleMap();
                foreach (ITestTreeNodeDataPath testDataPath in dataPaths)
                {
                    dataPathMap.Insert(testDataPath.Direction.ToString(), testDataPath.DataPath);
                }
                // The root node's own pages are added only when it has at least one active child;
                // a root with no children adds nothing for itself.
                if (this.m_testTreeNodeConfiguration.ActiveChildren.Count != 0)
                {
                    // note that we must auto create each page before adding another page category
                    // Auto-create the page..
                    pagesAvailableContainer.AddPagesForNode((int)(this.m_testTreeNodeConfiguration.NodeInformation.NodeType), dataPathMap);

                    // start adding pages for the children
                    addPagesForActiveChildren(pagesAvailableContainer, this.m_testTreeNodeConfiguration.ActiveChildren);
                }
                // let folder manager set the Pages Made available       
                if (m_hdlTopFolder != null)
                {
                    // Assigns the same container back through the PagesAvailable property so the
                    // top folder receives it.
                    m_hdlTopFolder.PagesAvailable = pagesAvailableContainer;
                }
            } // if (pagesAvailableContainer != null)
        }

        /// <summary>
        /// Builds a fresh container, adds the test setup page first, then the root and child pages
        /// as in UpdatePageDisplayAvailable. If there is no top folder handle the container is
        /// built and then discarded.
        /// </summary>
        public override void AddPageDisplayAvailable()
        {
            PagesAvailableContainerTest8100 pagesAvailableContainer = new PagesAvailableContainerTest8100(this.TopFolderInstance);

            // traverse the nodes to find out which page directory to show
            ITestTreeNodeDataPathList dataPaths = this.m_testTreeNodeConfiguration.NodeInformation.DatapathList;
            MultipleMap dataPathMap = new MultipleMap();
            foreach (ITestTreeNodeDataPath testDataPath in dataPaths)
            {
                dataPathMap.Insert(testDataPath.Direction.ToString(), testDataPath.DataPath);
            }

            // Setup Test Setup Page ..
            // An empty Configuration generates an empty Test Setup Configuration Page..
            pagesAvailableContainer.AddTestSetupPage(dataPathMap);

            // Same root-node rule as in UpdatePageDisplayAvailable: root pages and child pages are
            // added only when the root has active children.
            if (this.m_testTreeNodeConfiguration.ActiveChildren.Count != 0)
            {
                // note that we must auto create each page before adding another page category
                // Auto-create the page..
                pagesAvailableContainer.AddPagesForNode((int)(this.m_testTreeNodeConfiguration.NodeInformation.NodeType), dataPathMap);

                // start adding pages for the children
                addPagesForActiveChildren(pagesAvailableContainer, this.m_testTreeNodeConfiguration.ActiveChildren);
            }
            // let folder manager set the Pages Made available       
            if (m_hdlTopFolder != null)
            {
                m_hdlTopFolder.PagesAvailable = pagesAvailableContainer;
            }
        }

        /// <summary>
        /// Depth-first, pre-order walk: each node's pages are added before those of its children,
        /// and siblings are handled in list order. Example: root children A (with child A1) and B
        /// give the order A, A1, B.
        /// </summary>
        private void addPagesForActiveChildren(PagesAvailableContainerTest8100 myPagesAvailableContainer, ITestTreeNodeConfigurationList activeChildrenList)
        {
            for (int i = 0; i < activeChildrenList.Count; i++)
            {
                // List items are cast to ITestTreeNodeConfiguration, so the list must hold only
                // that type.
                ITestTreeNodeConfiguration testTreeNodeConfiguration = (ITestTreeNodeConfiguration)(activeChildrenList[i]);
                ITestTreeNodeDataPathList dataPaths = testTreeNodeConfiguration.NodeInformation.DatapathList;
                // note that we must auto create each page before adding another page category
                // Auto-create the page..
                MultipleMap dataPathMap = new MultipleMap();
                foreach (ITestTreeNodeDataPath testDataPath in dataPaths)
                {
                    dataPathMap.Insert(testDataPath.Direction.ToString(), testDataPath.DataPath);
                }
                // The node's pages go in before recursing, in keeping with the rule that each page
                // is created before the next category is added.
                myPagesAvailableContainer.AddPagesForNode((int)(testTreeNodeConfiguration.NodeInformation.NodeType), dataPathMap);

                // do children recursively
                this.addPagesForActiveChildren(myPagesAvailableContainer, testTreeNodeConfiguration.ActiveChildren);
            }

            // hardcoded SDIs
            myPagesAvailableContainer.AddPagesAvailable(10001, string.Format("/Instrument8100/ServiceDisruption[@id='{0}']/", 1));
            // These two 10001 entries are added after the loop in every call of this method,
            // including calls for nodes with no active children. The second format gives
            // "/Instrument8100/ServiceDisruption[@id='2']/".
            myPagesAvailableContainer.AddPagesAvailable(10001, string.Format("/Instrument8100/ServiceDisruption[@id='{0}']/", 2));
        }

        /// <summary>
        /// Builds a bracketed elapsed-time text. With a usable start time it wraps the formatter's
        /// output as "[ " + time + " ]". Otherwise it gives "[   --:--:-- ]", with three spaces
        /// before the dashes.
        /// </summary>
        public override string GetTestDescription()
        {
            // The member state is checked before StartTime is read, so an unavailable or invalid
            // start time is never handed to the formatter.
            EObjectState startTimeState = this.m_testStatistic.GetMemberState("StartTime");

            StringBuilder strBuilder = new StringBuilder();
            strBuilder.Append("[ ");
            // show the test time only when the start time is available, else "--:--:--"
            if ((startTimeState != EObjectState.OBJECT_NOT_AVAILABLE) && 
                (startTimeState != EObjectState.OBJECT_INVALID))
            {
                // The formatter receives both the start time and the running timer; how they
                // combine is up to the current time display preferences.
                strBuilder.Append(
                    this.m_suiPreferences.FormatterDisplayTimeInstance.GetDisplayTestTime(
                    this.m_testStatistic.StartTime, this.m_testStatistic.RunningTimer));
            }
            else
            {
                strBuilder.Append("  --:--:--");
            }
            strBuilder.Append(" ]");

            return strBuilder.ToString();
        }

        /// <summary>
        /// Pushes the current alarm summary to the top folder on each alarm change. A
        /// NullReferenceException raised during the update is caught and ignored, so that
        /// notification has no visible effect.
        /// </summary>
        private void m_alarmSummary_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                if (null != this.TopFolderInstance)
                {
                    ((TopFolderTest8100)this.TopFolderInstance).UpdateGlobalAlarms((IAlarmSummary)this.m_alarmSummary.InterfaceInstance);
                }
            }
            catch (NullReferenceException)
            {
            }
        }

        /// <summary>
        /// Reacts to statistic changes by comparing the incoming state with the last settled state.
        /// The description and controls are refreshed on every notification that finds a top
        /// folder, whether or not the state changed.
        /// </summary>
        private void m_notifyTestStatistic_NotifyObjectChanged(object sender, EventArgs e)
        {
            // The raw state is read once; the state comparisons use it filtered, but
            // enableTestControls receives it unfiltered, including states outside the four settled
            // ones.
            ETestState curTestState = this.m_testStatistic.TestState;
            if (null != this.TopFolderInstance)
            {
                // Defaults to the previous settled state, so any state other than Off, Idle,
                // Complete or Wait leaves m_curTestState unchanged.
                ETestState newTestState = m_curTestState;
                if ((curTestState == ETestState.Off) ||
                    (curTestState == ETestState.Idle) ||
                    (curTestState == ETestState.Complete) ||
                    (curTestState == ETestState.Wait))
                {
                    newTestState = curTestState;
                }

                // Entering Off from another settled state while the top folder's load state is
                // Wait removes the root node's pages, for example Complete to Off. The root's data
                // paths and TestRootNode type go to the NodeRemoved handler directly, and then the
                // active pages are refreshed.
                if ((m_curTestState != newTestState) &&                    
                    (newTestState == ETestState.Off) &&
                    (this.TopFolderInstance.CurrentLoadTestState == TopFolder.LoadTestState.Wait))
                {
                    m_curTestState = newTestState;

                    NodeEventArgs nodeArgs = new NodeEventArgs(
                        this.m_testTreeNodeConfiguration.NodeInformation.DatapathList,
                        ETestTreeNodeType.TestRootNode);
                    m_notifyTestConfiguration_NodeRemoved(this, nodeArgs);
                    this.TopFolderInstance.UpdateNewActivePages();
                }
                else
                {
                    // Entering Complete or Wait from a state that is neither, for example Idle to
                    // Complete, rebuilds the pages when the load state is Wait. A move between
                    // Complete and Wait only records the new state.
                    if ((m_curTestState != newTestState) &&
                        ((newTestState == ETestState.Complete) ||
                        (newTestState == ETestState.Wait)) &&
                        ((m_curTestState != ETestState.Complete) &&
                        (m_curTestState != ETestState.Wait)) &&
                        (this.TopFolderInstance.CurrentLoadTestState == TopFolder.LoadTestState.Wait))
                    {
                        m_curTestState = newTestState;

                        this.UpdatePageDisplayAvailable();
                        this.TopFolderInstance.UpdateNewActivePages();
                    }
                    else
                    {
                        // Every other case records the state without touching pages; a transition
                        // seen while the load state is not Wait is therefore not replayed later.
                        m_curTestState = newTestState;
                    }
                }

                this.setTestDescription();
                this.enableTestControls(curTestState);
            }
        }

        /// <summary>
        /// Adds pages only for the single node in the event, not its children. When there is no top
        /// folder handle or container, the event is dropped.
        /// </summary>
        private void m_notifyTestConfiguration_NodeAdded(object sender, Ralsanex.Protocol.SonetSdh.Instrument8100.NodeEventArgs e)
        {
            ITestTreeNodeDataPathList dataPaths = (ITestTreeNodeDataPathList)e.DataPathList;
            MultipleMap dataPathMap = new MultipleMap();
            foreach (ITestTreeNodeDataPath testDataPath in dataPaths)
            {
                dataPathMap.Insert(testDataPath.Direction.ToString(), testDataPath.DataPath);
            }

            // fetch the display page container
            PagesAvailableContainerTest8100 myPagesAvailableContainer = null;

            if (m_hdlTopFolder != null)
            {
                myPagesAvailableContainer = (PagesAvailableContainerTest8100)m_hdlTopFolder.PagesAvailable;
            }

            if (myPagesAvailableContainer != null)
            {
                myPagesAvailableContainer.AddPagesForNode((int)e.NodeType, dataPathMap);
            }
        }

        /// <summary>
        /// Mirror of the add handler using RemovePagesForNode; it also serves the statistic
        /// handler's root removal, which passes this as the sender.
        /// </summary>
        private void m_notifyTestConfiguration_NodeRemoved(object sender, Ralsanex.Protocol.SonetSdh.Instrument8100.NodeEventArgs e)
        {
            ITestTreeNodeDataPathList dataPaths = (ITestTreeNodeDataPathList)e.DataPathList;
            MultipleMap dataPathMap = new MultipleMap();
            foreach (ITestTreeNodeDataPath testDataPath in dataPaths)
            {
                dataPathMap.Insert(testDataPath.Direction.ToString(), testDataPath.DataPath);
            }

            // fetch the display page container
            PagesAvailableContainerTest8100 myPagesAvailableContainer = null;

            if (m_hdlTopFolder != null)
            {
                myPagesAvailableContainer = (PagesAvailableContainerTest8100)m_hdlTopFolder.PagesAvailable;
            }

            if (myPagesAvailableContainer != null)
            {
                myPagesAvailableContainer.RemovePagesForNode((int)e.NodeType, dataPathMap);
            }
        }

        /// <summary>
        /// Any configuration change re-sends the current test name to the top folder.
        /// </summary>
        private void m_notifyTestConfiguration_NotifyObjectChanged(object sender, EventArgs e)
        {
            // Set Tree Test Name based on State
            if (null != this.TopFolderInstance)
            {
                ((TopFolderTest8100)this.TopFolderInstance).SetTestName(this.m_testConfiguration.TestName);
            }
        }

        /// <summary>
        /// Re-renders the description with the new time formatting by assigning the TestDescription
        /// property directly.
        /// </summary>
        private void m_suiPreferences_TimeDisplayOptionsChanged(
            object sender, Ralsanex.Protocol.Design.Sui.TimeDisplayOptionsEventArgs ea)
        {
            if (null != this.TopFolderInstance)
            {
                ((TopFolderTest8100)this.TopFolderInstance).TestDescription =  this.GetTestDescription();
            }
        }

        /// <summary>
        /// Null-guarded wrappers so the statistic handler can call them whether or not the top
        /// folder is set.
        /// </summary>
        private void setTestDescription()
        {
            if (null != this.TopFolderInstance)
            {
                ((TopFolderTest8100)this.TopFolderInstance).SetTestDescription(this.GetTestDescription());
            }
        }
        
        private void enableTestControls(ETestState curTestState)
        {
            if (null != this.TopFolderInstance)
            {
                ((TopFolderTest8100)this.TopFolderInstance).EnableTestControls(curTestState);
            }
        }

        /// <summary>
        /// Same steps as UpdatePageDisplayAvailable on the top folder's existing container: root
        /// pages and the recursive child walk only when there are active children, then
        /// reassignment.
        /// </summary>
        private void addPageDisplayAvailable()
        {
            // fetch the display page container
            PagesAvailableContainerTest8100 myPagesAvailableContainer = null;

            if (m_hdlTopFolder != null)
            {
                myPagesAvailableContainer = (PagesAvailableContainerTest8100)m_hdlTopFolder.PagesAvailable;
            }

            if (myPagesAvailableContainer != null)
            {
                // traverse the nodes to find out which page directory to show
                ITestTreeNodeDataPathList dataPaths = this.m_testTreeNodeConfiguration.NodeInformation.DatapathList;
                MultipleMap dataPathMap = new MultipleMap();
                foreach (ITestTreeNodeDataPath testDataPath in dataPaths)
                {
                    dataPathMap.Insert(testDataPath.Direction.ToString(), testDataPath.DataPath);
                }
                if (this.m_testTreeNodeConfiguration.ActiveChildren.Count != 0)
                {
                    // note that we must auto create each page before adding another page category
                    // Auto-create the page..
                    myPagesAvailableContainer.AddPagesForNode((int)(this.m_testTreeNodeConfiguration.NodeInformation.NodeType), dataPathMap);

                    // start adding pages for the children
                    addPagesForActiveChildren(myPagesAvailableContainer, this.m_testTreeNodeConfiguration.ActiveChildren);
                }
                // let folder manager set the Pages Made available       
                if (m_hdlTopFolder != null)
                {
                    m_hdlTopFolder.PagesAvailable = myPagesAvailableContainer;
                }
            } // if (pagesAvailableContainer != null)
        }

        #region IDisposable Members

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal on target and
        /// method. Only the alarm summary is null-checked; the other fields are used as the
        /// constructor set them.
        /// </summary>
        public void Dispose()
        {
            // unregister resources
            if (this.m_alarmSummary != null)
            {
                this.m_alarmSummary.NotifyObjectChanged -= new System.EventHandler(this.m_alarmSummary_NotifyObjectChanged);
                InstrumentInterface.Release(this.m_alarmSummary);
            }
            this.m_notifyTestStatistic.NotifyObjectChanged -= 
                new System.EventHandler(this.m_notifyTestStatistic_NotifyObjectChanged);
            // Each interface obtained with Request in the constructor is paired with a Release
            // here after its handlers are removed.
            InstrumentInterface.Release(this.m_notifyTestStatistic);

            this.m_notifyTestConfiguration.NodeAdded -= new Ralsanex.Protocol.SonetSdh.Instrument8100.NodeEventHandler(this.m_notifyTestConfiguration_NodeAdded);
            this.m_notifyTestConfiguration.NodeRemoved -= new Ralsanex.Protocol.SonetSdh.Instrument8100.NodeEventHandler(this.m_notifyTestConfiguration_NodeRemoved);
            this.m_notifyTestConfiguration.NotifyObjectChanged -= new System.EventHandler(this.m_notifyTestConfiguration_NotifyObjectChanged);
            InstrumentInterface.Release(this.m_notifyTestConfiguration);

            // The preferences object is shared through SuiBase.Instance; without this removal it
            // would keep this manager reachable and keep calling its handler.
            this.m_suiPreferences.TimeDisplayOptionsChanged -= new Ralsanex.Protocol.Design.Sui.TimeDisplayOptionsEventHandler(this.m_suiPreferences_TimeDisplayOptionsChanged);
        }

        #endregion
    }
}
