using System;
using System.Xml ;
using System.Collections ;
using System.Runtime.InteropServices; 
using Ralsanex.Protocol.Services.Presentation ;
using Ralsanex.Protocol.SonetSdh.Instrument8100 ;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop ;
using Ralsanex.Protocol.Services.Script.Recorder;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for TestSonetSDHElement.
	/// </summary>
	public class TestSonetSDHElement : Design.Sui.TestElement
	{

		protected NotificationManager m_notifyMgr;
		protected ITestTreeNodeConfiguration m_curTestTreeNodeConfiguration;
		protected ETestTreeNodeType m_eTestTreeNodeType;
		protected string m_nodeName;
        protected Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument m_Instrument = null;
        #region Protected constructor initialisation
		/// <summary>
		/// TestSonetSDHElement Constructor, set Instrumenmt and Notification Manager 
		/// </summary>
		/// <param name="prefix">Owner Document</param>
		/// <param name="localname">name</param>
		/// <param name="nsURI">namespace for XML</param>
		/// <param name="doc">XML documnet</param>
        protected internal TestSonetSDHElement(String prefix, String localname, String nsURI, XmlDocument doc)
            : base(prefix, localname, nsURI, doc)
        {
            // SuiBase.Instance must be an Application8100; any other application type throws an
            // invalid cast here.
            Application8100 app8100 = (Application8100)Design.Sui.SuiBase.Instance;
            // Get Instrument instance
            this.m_Instrument = app8100.InstrumentInstance;
            // Get Notification Manager Instance
            m_notifyMgr = app8100.NotificationManager;
            // VCAT Group initialised to -1
            m_VCATGroup = -1;
		}
		#endregion Protected constructor initialisation 
		/// <summary>
		/// Type of test tree node
		/// </summary>
        public ETestTreeNodeType TestTreeNodeType
		{
			set{m_eTestTreeNodeType = value;}
			get{return m_eTestTreeNodeType;}
		}
		/// <summary>
		/// override base class in order to set attribute for document with TRule and TCondition
		/// </summary>
		public override  XmlNode ParentNode 
		{
			get
			{
				// Under the document itself, the parent reported is the root test element, so
				// callers walking up never reach the document node. The root itself reports none:
				// reporting itself would make every upward walk (XmlNode checks) endless.
				if (base.ParentNode is  Design.Sui.TestDocument)
				{
					Design.Sui.TestDocument doc = (Design.Sui.TestDocument) base.ParentNode;
					return (doc.RootTestElement == this) ? null : doc.RootTestElement;
				}
				else
					return (TestSonetSDHElement) base.ParentNode;
			}
		}

		/// <summary>
		///  Properties use for saving / loading communication between UI and Engine
		///  Reference on Current Node Configuration.
		/// </summary>
		/// <example>
		/// customizing control based on the Configuration obtain for the current node
		/// </example>
		public ITestTreeNodeConfiguration CurTestTreeNodeConfiguration
		{
			get{return m_curTestTreeNodeConfiguration;}
			set
			{
				// The configuration can be set once; later assignments are ignored while a
				// configuration is held.
				if(this.m_curTestTreeNodeConfiguration == null)
				{
					m_curTestTreeNodeConfiguration = value;
					int nDataPathCount = m_curTestTreeNodeConfiguration.NodeInformation.DatapathList.Count;
					// The instrument's datapath list is indexed from 1, so the loop runs 1 to
					// Count inclusive.
					for(int i = 1; i < m_curTestTreeNodeConfiguration.NodeInformation.DatapathList.Count + 1 ; i++)
						DataPathList.Add(m_curTestTreeNodeConfiguration.NodeInformation.DatapathList[i].DataPath);
					TestTreeNodeType = m_curTestTreeNodeConfiguration.NodeInformation.NodeType;
				}
			}
		}
        public Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument Instrument
		{
			get{return m_Instrument;}
			set{m_Instrument = value;}
		}

		/// <summary>
		/// Dispose call from TestDocument Dispose if the document has been dettach
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}
		/// <summary>
		/// close virtual keyboard call 
		/// </summary>
		public override void Detach()
		{
			// The virtual keyboard is closed before detaching so it does not stay open on a
			// detached element.
			Design.Sui.SuiBase.Instance.VirtualKeyboard.CloseDialog();
			base.Detach();
		}
		/// <summary>
		/// base class attach
		/// </summary>
		public override void Attach()
		{
			base.Attach();
		}
		/// <summary>
		/// set attribute, here nothing to do
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public override void SetAttribute(int index, string value)
		{
			base.SetAttribute(index,value);
		}
		/// <summary>
		/// set attribute, here nothing to do
		/// </summary>
		/// <param name="index"></param>
		/// <param name="value"></param>
		public virtual void SetAttribute(int index, Enum value)
		{
		}
		/// <summary>
		/// Remove all child from XML tree
		/// </summary>
		public override void RemoveAll()
		{
			base.RemoveAll();
		}
		/// <summary>
		/// Remove child for Type defined by node
		/// </summary>
		/// <param name="oldChild">reference on the child to be removed</param>
		public override void DeleteChild(XmlNode oldChild)
		{
			TestSonetSDHElement oldSonetSDHChild = null;
			int nFirstLevel = -1;
			int nSecondLevel = -1;
			int nThirdLevel = -1;
			int nFourthLevel = -1;
			int nFifthLevel = -1;
			try
			{
				oldSonetSDHChild = (TestSonetSDHElement)oldChild;
				// The removal is recorded in the script as a lookup of this node by its first
				// datapath.
				RecorderProxy CurTestTreeNodeConfigurationClient = (RecorderProxy) System.Runtime.Remoting.RemotingServices.GetRealProxy(this.CurTestTreeNodeConfiguration);
				RecorderProxy informationNodeProxy = ((TestSonetSDHDocument)OwnerTestDocument).NotifyTestConfiguration.RecorderProxy;
				ScriptRecorder.GenerateObjectAssignment(
					CurTestTreeNodeConfigurationClient,
					informationNodeProxy,
					"GetTestTreeNode",
					CurTestTreeNodeConfiguration.NodeInformation.DatapathList[1].DataPath
					);				

				// Only three position levels are read; the fourth and fifth are passed as -1.
				nFirstLevel = oldSonetSDHChild.m_curTestTreeNodeConfiguration.NodeInformation.NodePosition.FirstLevelNumber;
				nSecondLevel = oldSonetSDHChild.m_curTestTreeNodeConfiguration.NodeInformation.NodePosition.SecondLevelNumber;
				nThirdLevel = oldSonetSDHChild.m_curTestTreeNodeConfiguration.NodeInformation.NodePosition.ThirdLevelNumber;
				m_curTestTreeNodeConfiguration.RemoveChild(
					oldSonetSDHChild.m_curTestTreeNodeConfiguration.NodeInformation.NodeType,
					nFirstLevel,
					nSecondLevel,
					nThirdLevel,
					nFourthLevel,
					nFifthLevel);
			}
			catch (COMException com)
			{
                string sMsg = "DeleteChild failed on node ";
				sMsg += oldSonetSDHChild.UITestElementName ;
				sMsg = sMsg + " , FirstLevel:" + nFirstLevel.ToString();
				sMsg = sMsg + " , SecondLevel:" + nSecondLevel.ToString();
				sMsg = sMsg + " , ThirdLevel:" + nThirdLevel.ToString();
				base.OwnerTestDocument.LogError(com, sMsg);
			}
			catch (Exception ex)
			{
				base.OwnerTestDocument.LogError(ex);
			}			
		}
        /// <summary>
        /// Map index counter use in Icon creation
        /// for each type of child allowed, a counter is used.
        /// </summary>
        /// <remarks>
        /// each hastable element could be incremented by DeleteChild and AddChild
        /// </remarks>
        public System.Collections.Hashtable AvailableChildIndex
		{
			get{return m_availableChildIndex;}
			set{m_availableChildIndex=value;}
		}
        /// <summary>
        /// List of available child, could be used to set m_availableChildIndex.
        /// </summary>
        public override Hashtable ListOfAvailableTestElement
        {
            get { return m_ListOfAvailableTestElement; }
            set { m_ListOfAvailableTestElement = value; }
        }


		/// <summary>
		/// Reads from the instrument the child types this node accepts and lists, for each type
		/// name, the free places (1-based) the grid offers: a place is free when every slot its
		/// child would take is free and the place is the first slot of a position of that type.
		/// </summary>
		public override void GetAvailableSubLayerID()
		{
			m_ListOfAvailableTestElement.Clear();
			if (m_curTestTreeNodeConfiguration == null)
				return;
			TestSonetSDHDocument document = (TestSonetSDHDocument)OwnerDocument;
			// Slots taken by the existing children, each from its own index table and weight.
			Hashtable usedSlots = new Hashtable();
			foreach (XmlNode node in ChildNodes)
			{
				TestSonetSDHElement child = node as TestSonetSDHElement;
				if (child == null || child.ToBeDelete)
					continue;
				int first = 1;
				int weight = 1;
				TestSonetSDHElementIndex childIndex = m_availableChildIndex[child.TestTreeNodeType] as TestSonetSDHElementIndex;
				if (childIndex != null && child.DataPath != null)
				{
					first = childIndex.GetIndexFromDataPath(child.DataPath);
					weight = childIndex.Weight;
				}
				for (int slot = first; slot < first + weight; slot++)
					usedSlots[slot] = child;
			}
			foreach (ETestTreeNodeType childType in m_curTestTreeNodeConfiguration.GetAvailableChildTypes())
			{
				string name = document.GetNodeName(childType);
				if (name == null)
					continue;
				ArrayList freeIndexes = new ArrayList();
				TestSonetSDHElementIndex index = m_availableChildIndex[childType] as TestSonetSDHElementIndex;
				int count = 1;
				int weight = 1;
				if (index != null)
				{
					count = (index is TestElementIndexKLM) ? ((TestElementIndexKLM)index).LinearIndexCount : index.MaxPossibleTimeSlot;
					weight = index.Weight;
				}
				for (int place = 1; place <= count; place++)
				{
					if (index != null)
					{
						int i1 = 1, i2 = -1, i3 = -1, i4 = -1, i5 = -1;
						index.TransformLinearIndexToMultipleIndex(place, ref i1, ref i2, ref i3, ref i4, ref i5);
						index.FirstIndex = i1;
						index.SecondIndex = i2;
						index.ThirdIndex = i3;
						index.FourthIndex = i4;
						index.FifthIndex = i5;
						if (index.GetIndexFromDataPath(string.Empty) != place)
							continue;
					}
					bool free = true;
					for (int slot = place; slot < place + weight && free; slot++)
						free = !usedSlots.Contains(slot);
					if (free)
						freeIndexes.Add(place);
				}
				m_ListOfAvailableTestElement[name] = freeIndexes;
			}
		}

		/// <summary>
		/// show the numbers of child available for each type of node allowed to beson of the current node
		/// </summary>
		public virtual void SetAvailableIndex()
		{
            // update member definition of ListOfAvailableTestElement
			GetAvailableSubLayerID();
			// Every allowed child type gets a fresh index, resetting any existing counter for that
			// type.
			if(m_ListOfAvailableTestElement != null && m_ListOfAvailableTestElement.Count > 0)
			{
				ICollection collection = m_ListOfAvailableTestElement.Keys;
				IEnumerator enumerator = collection.GetEnumerator();
				while(enumerator.MoveNext())
				{
					{
						string element = (string) enumerator.Current;
                        ETestTreeNodeType NodeType =  ((TestSonetSDHDocument)OwnerDocument).GetNodeType(element);
                        m_availableChildIndex[NodeType] = new TestSonetSDHElementIndex();
					}
				}
			}
		}
		/// <summary>
		/// Matches by reference, so an equal attribute from another element is not found.
		/// </summary>
		public bool HasAttribute(XmlAttribute attr)
		{
			bool bResult = false;
			XmlAttributeCollection collection =  this.Attributes;
			foreach(XmlAttribute element in collection)
			{
				if(element == attr)
				{
					bResult = true;
					break;
				}
			}
			return bResult;
		}
	}
}
