/*
 * Decides which setup pages become available or are withdrawn for a selected test tree node, based
 * on its node type and its data paths. Adding and removing both gather the node's paths from a
 * MultipleMap keyed by direction name. That is either one combined list split on "/Rx/" or
 * separate Tx and Rx lists. Each path then goes through a Tx or Rx switch that yields a table of
 * page type to page path, and every entry is passed to the base class's AddPagesAvailable or
 * RemovePagesAvailable. Removal also drops every registered page whose path lies under the node's
 * paths, except page type 1.
 */
using System;
using System.Collections;
using Ralsanex.Protocol.Design.Sui;
using Interop = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Defines the available pages for the different setup 
	/// objects. 
	///	It gets a hashtable containing the paths defined for
	///	the setup objects. 
	/// </summary>
	public class PagesAvailableContainerTest8100 : PagesAvailableContainerTest
	{
		#region Methods

		/// <summary>
		/// Passes the top folder straight to the base container; this class keeps no state of its
		/// own and works only through the base's page registry.
		/// </summary>
		public PagesAvailableContainerTest8100(TopFolder hdlTopFolder) : base(hdlTopFolder)
		{}

		/// <summary>
		/// Registers pages for one node: page types come from the node type and direction, and page
		/// paths come from the node's data paths. For example, a Tx path of an ettnRsFec node
		/// yields one entry, 10038, while the same node on the Rx side yields 10039 and 10040.
		/// </summary>
		public override void AddPagesForNode(int NodeType, MultipleMap NodePathList)
		{
			Hashtable pagesUnderTest = new Hashtable();
			ArrayList txNodePaths = new ArrayList();
			ArrayList rxNodePaths = new ArrayList();
			
			// split node paths in tx and rx paths
			ArrayList split = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirCFP.ToString()];
			// When a combined list is present it takes priority and the separate Tx and Rx lists
			// are ignored. A path counts as Rx only if it contains "/Rx/" anywhere, so "/X/Rx/Y/"
			// goes to Rx, while "/X/Tx/Y/" or "/X/" go to Tx.
			if(split != null)
			{
				foreach(string path in split)
				{
					if(path.IndexOf("/Rx/") == -1)
					{
						txNodePaths.Add(path);	
					}
					else
					{
						rxNodePaths.Add(path);	
					}
				}
			}
			else // use seperated tx and rx paths
			{
				// Without a combined list the separate lists are used as they are, by reference. A
				// missing direction leaves its list empty, so the matching loop below does
				// nothing.
				split = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirTx.ToString()];
				if(split != null)
					txNodePaths = split;
				
				split = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirRx.ToString()];
				if(split != null)
					rxNodePaths = split;
			}

			
			// Each path gets its own lookup, so a node with several paths adds the same page types
			// once per path, each paired with that path.
			for(int i=0; i<txNodePaths.Count; i++)
			{
				pagesUnderTest = getAvailablePagesForTx(NodeType, (string) txNodePaths[i]);

				foreach(int pageType in pagesUnderTest.Keys)
				{
                    // The base class receives each page type with the path it was mapped to; for
                    // GfpF and GfpFAdapter nodes that path can be the trimmed adapter path rather
                    // than the node's own path.
                    AddPagesAvailable(pageType, (string)pagesUnderTest[pageType]);
				}
			}

			for(int i=0; i<rxNodePaths.Count; i++)
			{
				pagesUnderTest = getAvailablePagesForRx(NodeType, (string) rxNodePaths[i]);

				foreach(int pageType in pagesUnderTest.Keys)
				{
                    AddPagesAvailable(pageType, (string)pagesUnderTest[pageType]);
				}
			}
		}

		
		
		/// <summary>
		/// Reverses AddPagesForNode: it gathers paths the same way, withdraws the same page types,
		/// and then removes everything registered below those paths. The path gathering has to stay
		/// identical to AddPagesForNode so that each page added there is matched here.
		/// </summary>
		public override void RemovePagesForNode(int NodeType, MultipleMap NodePathList)
		{
			Hashtable pagesUnderTest = new Hashtable();
			ArrayList txNodePaths = new ArrayList();
			ArrayList rxNodePaths = new ArrayList();
			
			ArrayList split = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirCFP.ToString()];
			if(split != null)
			{
				foreach(string path in split)
				{
					if(path.IndexOf("/Rx/") == -1)
					{
						txNodePaths.Add(path);	
					}
					else
					{
						rxNodePaths.Add(path);	
					}
				}
			}
			else // use seperated tx and rx paths
			{
				split = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirTx.ToString()];
				if(split != null)
					txNodePaths = split;
				
				split = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirRx.ToString()];
				if(split != null)
					rxNodePaths = split;
			}

			for(int i=0; i<txNodePaths.Count; i++)
			{
				pagesUnderTest = getAvailablePagesForTx(NodeType, (string) txNodePaths[i]);

				foreach(int pageType in pagesUnderTest.Keys)
				{
                    // Removal uses the same per-path tables as adding, so each page type withdrawn
                    // here is paired with the exact path it was registered with.
                    RemovePagesAvailable(pageType, (string)pagesUnderTest[pageType]);
				}
			}

			for(int i=0; i<rxNodePaths.Count; i++)
			{
				pagesUnderTest = getAvailablePagesForRx(NodeType, (string) rxNodePaths[i]);

				foreach(int pageType in pagesUnderTest.Keys)
				{
                    RemovePagesAvailable(pageType, (string)pagesUnderTest[pageType]);
				}
			}

			// Runs after the per-type removal to clear pages registered for deeper nodes whose
			// paths start with this node's paths. Tx and Rx lists are handled separately, and an
			// empty list does nothing.
			removesAllSubLayer(txNodePaths);
			removesAllSubLayer(rxNodePaths);
			// A path-terminated node also withdraws page type 10001 for the two ServiceDisruption
			// entries with ids 1 and 2. These paths are fixed and do not depend on the node's
			// paths.
			if ( NodeType == (int)Interop.ETestTreeNodeType.ettnDS1Sts1PathTerminated)
			{
				RemovePagesAvailable(10001, 
					string.Format(@"/Instrument8100/ServiceDisruption[@id='{0}']/", 
					1));
				RemovePagesAvailable(10001, 
					string.Format(@"/Instrument8100/ServiceDisruption[@id='{0}']/", 
					2));
			}
		}
		
		/// <summary>
		/// Adds pages for a single given path rather than a path list. A test sequence node gets
		/// page type 3, a path-terminated node gets 10051 and 10052, and any other node type adds
		/// nothing.
		/// </summary>
		public override void SetPathAvailableForNode(int NodeType, string NodePath, bool activatePage)
		{
			switch(NodeType)
			{
				case (int)Interop.ETestTreeNodeType.ettnTestSequence:
				{	
					AddPagesAvailable(3, NodePath);
					break;
				}
				case (int)Interop.ETestTreeNodeType.ettnDS1Sts1PathTerminated:
				{	
					AddPagesAvailable(10051, NodePath);
					AddPagesAvailable(10052, NodePath);
					break;
				}
			}
		}
		/// <summary>
		/// Adds the testSetupPage page (is allways visible if one ore more tests are disktop)
		/// </summary>
		/// <param name="NodePathList"></param>
		public void AddTestSetupPage( MultipleMap NodePathList)
		{
			// Only the first entry of the combined list is used, so with paths "/A/" and "/B/"
			// page type 1 is added for "/A/" alone. A missing or empty list adds nothing. Page
			// type 1 is the type that removesAllSubLayer leaves in place.
			ArrayList testNode = (ArrayList) NodePathList[Interop.ETestTreeNodeDirection.edirCFP.ToString()];
			if(testNode != null &&testNode.Count > 0)
				AddPagesAvailable(1, (string)testNode[0]);
		}

		#region Private Methods

		
		/// <summary>
		/// Remove all alls pages available for the subLayer
		/// </summary>
		/// <param name="NodePathList"></param>
		private void removesAllSubLayer(ArrayList NodePathList)
		{
			// Null or empty input returns at once without touching the registry.
			if(NodePathList != null && NodePathList.Count != 0)
			{
				// Matches are collected first and removed afterwards, so the registry is not
				// changed while its enumerator is still walking it.
				ArrayList itemToRemove = new ArrayList();
				// Find all test sub layer pages
				foreach(string path in NodePathList)
				{
					// Scans every entry of the base registry once for each given path. A page that
					// lies under two of the given paths is collected twice and handed to
					// RemovePagesAvailable twice.
					IDictionaryEnumerator enumerator = PageAvailableInfo.GetEnumerator();
					while(enumerator.MoveNext())
					{
						ArrayList pageInfoList = (ArrayList) enumerator.Value;
						
						PageIdentifier pageInfo = null;
						for(int i=0; i<pageInfoList.Count; i++ )
						{
							pageInfo = (PageIdentifier)pageInfoList[i];
						
							// A plain prefix test: with path "/A/B/", pages at "/A/B/" and
							// "/A/B/C/" match, but "/A/BC/" does not.
							if(pageInfo.PagePath.StartsWith(path))
							{
								itemToRemove.Add(pageInfo);
							}
						}
					}
				}
				
				// Remove all test sub layer pages
				foreach(PageIdentifier page in itemToRemove)
				{		
					// Page type 1 is kept so that the page added by AddTestSetupPage survives the
					// removal of a node under its path.
					if (page.PageType != 1)
						RemovePagesAvailable(page.PageType, page.PagePath);
				}
			}
		}

		/// <summary>
		/// Return an Hashtable containing paths for the Tx-Node structure
		/// </summary>
		/// <param name="NodeType">Type of the actual selected node</param>
		/// <param name="dataPath">The datapath of the actual selected node</param>
		/// <returns></returns>
		private Hashtable getAvailablePagesForTx(int NodeType, string dataPath)
		{
			// Empty paths and node types without a case yield an empty table, which adds or
			// removes nothing. Within each case the keys are distinct, so Hashtable.Add never
			// meets a duplicate key.
			Hashtable hashPages = new Hashtable();
			if(dataPath.Length != 0)
			{
				switch((Interop.ETestTreeNodeType) NodeType)
				{
					case Interop.ETestTreeNodeType.ettnDS1Sts1PathTerminated :
						{
							hashPages.Add(2, dataPath);
							hashPages.Add(3, dataPath);
							break;
						}
					// Most Tx page types have an Rx counterpart one number higher, as with 10002
					// here and 10003 on the Rx side. Path-terminated nodes use the same types 2
					// and 3 in both directions.
					case Interop.ETestTreeNodeType.ettnHoSomsDetector: 
						{
							hashPages.Add(10002, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnVt15_2CbrMapping :
					case Interop.ETestTreeNodeType.ettnClockPort :
					case Interop.ETestTreeNodeType.ettnClockSource :
					case Interop.ETestTreeNodeType.ettnClockCar :
						{
							hashPages.Add(10004, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnDS1CbrMapping:
					case Interop.ETestTreeNodeType.ettnE1CbrMapping:
					case Interop.ETestTreeNodeType.ettnDS3CbrMapping:
					case Interop.ETestTreeNodeType.ettnE3CbrMapping:
					case Interop.ETestTreeNodeType.ettnJ2CbrMapping:
					case Interop.ETestTreeNodeType.ettnE4CbrMapping:
					case Interop.ETestTreeNodeType.ettnCbrDetector:
					case Interop.ETestTreeNodeType.ettnPayloadInd_PTEDetector:
					case Interop.ETestTreeNodeType.ettnAU3SpeManagement :
					case Interop.ETestTreeNodeType.ettnAU4SpeManagement :
					case Interop.ETestTreeNodeType.ettnSectionTerminatedSettings:
					case Interop.ETestTreeNodeType.ettnReceptAdapter:
						{
							hashPages.Add(10008, dataPath);
							hashPages.Add(10010, dataPath);
							hashPages.Add(10012, dataPath);
							hashPages.Add(10014, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnClientSignal:
					case Interop.ETestTreeNodeType.ettnSdhTu:
					case Interop.ETestTreeNodeType.ettnSdhTug3:
					case Interop.ETestTreeNodeType.ettnGfpClientSignal:
					case Interop.ETestTreeNodeType.ettnEth_Port:
					case Interop.ETestTreeNodeType.ettnEth_1GPort:
                    case Interop.ETestTreeNodeType.ettnEth_10GPort:
					case Interop.ETestTreeNodeType.ettnSdhTs:
					case Interop.ETestTreeNodeType.ettnSdhTug2:
					case Interop.ETestTreeNodeType.ettnJ0Notification:
					case Interop.ETestTreeNodeType.ettnNotification:
					case Interop.ETestTreeNodeType.ettnJ1PathTraceDetectorHo:
					case Interop.ETestTreeNodeType.ettnHoRei:
					case Interop.ETestTreeNodeType.ettnServerSignalFail:
					case Interop.ETestTreeNodeType.ettnPerlParsing:
					case Interop.ETestTreeNodeType.ettnScriptStepComment:
					case Interop.ETestTreeNodeType.ettnUserIdentifier:
					case Interop.ETestTreeNodeType.ettnBitErrorRateEx:
                    {
						hashPages.Add(10016, dataPath);
						hashPages.Add(10018, dataPath);
						hashPages.Add(10024, dataPath);
						break;
					}
						// RsFec node
					case Interop.ETestTreeNodeType.ettnRsFec:
					{
						hashPages.Add(10038, dataPath);
						break;
					}
						// GfpNode
					case Interop.ETestTreeNodeType.ettnGfp:
						{
							// The same node type gives different pages depending on how the path
							// ends. "/Gfp/" gives 10032 and 10033, "/GfpChannel/" gives 10028,
							// 10030 and 10036, and any other ending gives none.
							if(dataPath.EndsWith(@"/Gfp/"))
							{
								hashPages.Add(10032, dataPath);
								hashPages.Add(10033, dataPath);
							}
							else if(dataPath.EndsWith(@"/GfpChannel/"))
							{ 
								hashPages.Add(10028, dataPath);
								hashPages.Add(10030, dataPath);
								hashPages.Add(10036, dataPath);
							}
							break;
						}
					case Interop.ETestTreeNodeType.ettnStsPointerCalc:
					case Interop.ETestTreeNodeType.ettnStsMultiplexSection:
					case Interop.ETestTreeNodeType.ettnAuPointerCalc:
					case Interop.ETestTreeNodeType.ettnAuSDHMultiplexSection:
					case Interop.ETestTreeNodeType.ettnAu3SpePointerDetector:
					case Interop.ETestTreeNodeType.ettnAu4SpePointerDetector:
						{
							hashPages.Add(10020, dataPath);
							hashPages.Add(10022, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnAlarmSignalHoPath:
						{
							hashPages.Add(10053, dataPath);
							hashPages.Add(10055, dataPath);
							break;
						}
						// Pdh
					case Interop.ETestTreeNodeType.ettnPdhPort:
					{
						hashPages.Add(10051, dataPath);
						break;
					}
						// PathStatus
					case Interop.ETestTreeNodeType.ettnPathStatus:
					{
						hashPages.Add(10045, dataPath);
						break;
					}
					case Interop.ETestTreeNodeType.ettnPathFiltering: 
						{
							hashPages.Add(10049, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnIpOhFiltering:
					{
						hashPages.Add(10047, dataPath);
						break;
					}
					case Interop.ETestTreeNodeType.ettnSectionOhFiltering:
					{
						hashPages.Add(10043, dataPath);
						break;
					}
					case Interop.ETestTreeNodeType.ettnOhByteInsertion:
					{
						hashPages.Add(10041, dataPath);
						break;
					}
						// GfpFAdapter node
					case Interop.ETestTreeNodeType.ettnGfpFAdapter:
					{
						// The adapter page 10026 is keyed to the path cut back to its
						// "/GfpFAdapter/" segment, while 10006 uses the node's own path. If the
						// path has no such segment, only 10006 is added.
						string gfpPath = getGfpAdapterPath(dataPath);

						if(gfpPath != string.Empty)
							hashPages.Add(10026,gfpPath);
                        hashPages.Add(10006, dataPath);
                        break;
					}
						// GfpF node
					case Interop.ETestTreeNodeType.ettnGfpF:
					{
						// Unlike the adapter node, a GfpF node adds only the trimmed adapter path,
						// so a path without "/GfpFAdapter/" yields an empty table.
						string gfpPath = getGfpAdapterPath(dataPath);

						if(gfpPath != string.Empty)
							hashPages.Add(10026,gfpPath);
						break;
					}
				}
			}
			return hashPages;
		}

		/// <summary>
		/// Return an hashtable containing paths for the Rx-Node structure
		/// </summary>
		/// <param name="NodeType">Type of the actual selected node</param>
		/// <param name="dataPath">The datapath of the actual selected node</param>
		/// <returns></returns>
		private Hashtable getAvailablePagesForRx(int NodeType, string dataPath)
		{
			// Mirrors getAvailablePagesForTx for the receive side. Besides the Rx page types, most
			// cases here also add page type 10000 on the same path, which the Tx table never does.
			Hashtable hashPages = new Hashtable();
			if(dataPath.Length != 0)
			{
				switch((Interop.ETestTreeNodeType) NodeType)
				{
					case Interop.ETestTreeNodeType.ettnDS1Sts1PathTerminated :
						{ 
							hashPages.Add(2, dataPath);
							hashPages.Add(3, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnHoSomsDetector: 
						{
							hashPages.Add(10003, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnVt15_2CbrMapping :
					case Interop.ETestTreeNodeType.ettnClockPort :
					case Interop.ETestTreeNodeType.ettnClockSource :
					case Interop.ETestTreeNodeType.ettnClockCar :
						{
							hashPages.Add(10005, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnDS1CbrMapping:
					case Interop.ETestTreeNodeType.ettnE1CbrMapping:
					case Interop.ETestTreeNodeType.ettnDS3CbrMapping:
					case Interop.ETestTreeNodeType.ettnE3CbrMapping:
					case Interop.ETestTreeNodeType.ettnJ2CbrMapping:
					case Interop.ETestTreeNodeType.ettnE4CbrMapping:
					case Interop.ETestTreeNodeType.ettnCbrDetector:
					case Interop.ETestTreeNodeType.ettnPayloadInd_PTEDetector:
					case Interop.ETestTreeNodeType.ettnAU3SpeManagement :
					case Interop.ETestTreeNodeType.ettnAU4SpeManagement :
					case Interop.ETestTreeNodeType.ettnSectionTerminatedSettings:
					case Interop.ETestTreeNodeType.ettnReceptAdapter:
						{
							hashPages.Add(10009, dataPath);
							hashPages.Add(10011, dataPath);
							hashPages.Add(10013, dataPath);
							hashPages.Add(10015, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnClientSignal:
					case Interop.ETestTreeNodeType.ettnSdhTu:
					case Interop.ETestTreeNodeType.ettnSdhTug3:
					case Interop.ETestTreeNodeType.ettnGfpClientSignal:
                    case Interop.ETestTreeNodeType.ettnEth_Port:
					case Interop.ETestTreeNodeType.ettnEth_1GPort:
                    case Interop.ETestTreeNodeType.ettnEth_10GPort:
					case Interop.ETestTreeNodeType.ettnSdhTs:
					case Interop.ETestTreeNodeType.ettnSdhTug2:
					case Interop.ETestTreeNodeType.ettnJ0Notification:
					case Interop.ETestTreeNodeType.ettnNotification:
					case Interop.ETestTreeNodeType.ettnJ1PathTraceDetectorHo:
					case Interop.ETestTreeNodeType.ettnHoRei:
					case Interop.ETestTreeNodeType.ettnServerSignalFail:
					case Interop.ETestTreeNodeType.ettnPerlParsing:
					case Interop.ETestTreeNodeType.ettnScriptStepComment:
					case Interop.ETestTreeNodeType.ettnUserIdentifier:
					case Interop.ETestTreeNodeType.ettnBitErrorRateEx:
                    {
						hashPages.Add(10017, dataPath);
						hashPages.Add(10019, dataPath);
						hashPages.Add(10025, dataPath);
						hashPages.Add(10000, dataPath);
						break;
					}
						// RsFec node
					case Interop.ETestTreeNodeType.ettnRsFec:
						{
							hashPages.Add(10039, dataPath);
							hashPages.Add(10040, dataPath);
							break;
						}
						// GfpNode
					case Interop.ETestTreeNodeType.ettnGfp:
						{
							// As on the Tx side, the path ending picks the pages: "/Gfp/" adds
							// four types, "/GfpChannel/" adds only 10031, and other endings add
							// nothing.
							if(dataPath.EndsWith(@"/Gfp/"))
							{
								hashPages.Add(10029, dataPath);
								hashPages.Add(10037, dataPath);
                                hashPages.Add(10035, dataPath);
								hashPages.Add(10034, dataPath);
							}
							else if(dataPath.EndsWith(@"/GfpChannel/"))
							{ 
								hashPages.Add(10031, dataPath);
							}
							break;
						}
					case Interop.ETestTreeNodeType.ettnStsPointerCalc:
					case Interop.ETestTreeNodeType.ettnStsMultiplexSection:
					case Interop.ETestTreeNodeType.ettnAuPointerCalc:
					case Interop.ETestTreeNodeType.ettnAuSDHMultiplexSection:
					case Interop.ETestTreeNodeType.ettnAu3SpePointerDetector:
					case Interop.ETestTreeNodeType.ettnAu4SpePointerDetector:
						{
							hashPages.Add(10021, dataPath);
							hashPages.Add(10023, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnAlarmSignalHoPath:
						{
							hashPages.Add(10054, dataPath);
							hashPages.Add(10056, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
						// Pdh
					case Interop.ETestTreeNodeType.ettnPdhPort:
					{
						hashPages.Add(10052, dataPath);
						hashPages.Add(10000, dataPath);
						break;
					}
						// PathStatus
					case Interop.ETestTreeNodeType.ettnPathStatus:
					{
						hashPages.Add(10046, dataPath);
						hashPages.Add(10000, dataPath);
						break;
					}
					case Interop.ETestTreeNodeType.ettnPathFiltering:
						{
							hashPages.Add(10050, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnIpOhFiltering:
						{	
							hashPages.Add(10048, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnSectionOhFiltering:
						{
							hashPages.Add(10044, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
					case Interop.ETestTreeNodeType.ettnOhByteInsertion:
						{
							hashPages.Add(10042, dataPath);
							hashPages.Add(10000, dataPath);
							break;
						}
						// GfpFAdapter node
					case Interop.ETestTreeNodeType.ettnGfpFAdapter:
					{
						// Same split as the Tx adapter case: 10027 goes on the trimmed adapter
						// path, while 10007 and 10000 go on the node's own path.
						string gfpPath = getGfpAdapterPath(dataPath);

						if(gfpPath != string.Empty)
							hashPages.Add(10027,gfpPath);

						hashPages.Add(10007,dataPath);
						hashPages.Add(10000,dataPath);
						break;
					}
						// GfpF node
					case Interop.ETestTreeNodeType.ettnGfpF:
					{
						string gfpPath = getGfpAdapterPath(dataPath);

						if(gfpPath != string.Empty)
							hashPages.Add(10027,gfpPath);
						break;
					}
				}
			}
			return hashPages;
		}

		/// <summary>
		/// Checks if the PathNode is GfpFAdapter Node and return its Path
		/// </summary>
		/// <param name="dataPath"></param>
		/// <returns></returns>
		private string getGfpAdapterPath(string dataPath)
		{
			// Cuts a path just after the first "/GfpFAdapter/" it contains, or returns an empty
			// string when there is none; callers test for the empty string to skip the adapter
			// page. Example: for "/A/GfpFAdapter/B/" (17 characters) the segment starts at 2 and
			// ends at 2 + 13 = 15. Removing the last 17 - 15 = 2 characters leaves
			// "/A/GfpFAdapter/".
			string gfpPath = string.Empty;

			int startIndex = dataPath.IndexOf("/GfpFAdapter/");
			if(startIndex != -1)
			{
				int endIndex = startIndex + "/GfpFAdapter/".Length;
				int length = dataPath.Length - endIndex;
				gfpPath = dataPath.Remove(endIndex,length);
				return gfpPath;
			}

			return gfpPath;
		}

		#endregion  
		#endregion
	}

}
