using System;
using System.Drawing;
using System.Collections;
using System.Xml;
using System.Windows.Forms;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{

	public class TestSonetSDHGridControl : Ralsanex.Protocol.Design.Sui.TestGridControl
	{

		public TestSonetSDHGridControl()
		{
			InitializeComponent();
		}

		#region Overriden functions
	
		public override void AddGridControl(int index, Ralsanex.Protocol.Design.Sui.TestGridControl theAddedGridControl)
		{
            base.AddGridControl(index, theAddedGridControl);
		}

		public override void RemoveGridControl(int index)
		{
			base.RemoveGridControl(index);
		}


		public override Ralsanex.Protocol.Design.Sui.TestGridControl GetChildGridControl(int index)
		{
			return base.GetChildGridControl(index);
		}

        public override void m_GridControl_Click(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            base.m_GridControl_Click(sender, e);
        }

		#endregion

		/// <summary>
		/// Set the dimension of the grid
		/// </summary>
		/// <param name="gridWidth">Grid Width</param>
		/// <param name="gridHeight">Grid Height</param>
		/// <returns>The grid size</returns>
		private Size setLayout(int gridWidth, int gridHeight)
		{
		
			Size theNewGridSize = new Size(0,0);
			theNewGridSize.Width = gridWidth;
			theNewGridSize.Height = gridHeight;

			return theNewGridSize;

		}


		

		/// <summary>
		/// Change the content of the item collection within the grid control,
		/// in function of the treeview selected element.
		/// </summary>
		public override void updateTheGrid()
		{
			// Any failure is logged and swallowed. The grid may then be left partly rebuilt, since
			// CellsList is cleared before the cells are added back.
			try
			{
			
				string theAppendingChildName = m_TestDocument.CurrentLayerTestElement.AppendingChildName;
				XmlNodeList theChildNodeList = m_TestDocument.CurrentLayerTestElement.ChildNodes;

				this.CellsSelectedColor = Color.CornflowerBlue;
				ETestTreeNodeType theAddingNodeType = ETestTreeNodeType.TestTreeNodeTypeUnknown;
				// With no appending child, the type stays Unknown. The lookup in setAvailableNode
				// then normally misses and the defaults apply.
				if (theAppendingChildName != null)
				{
					theAddingNodeType = ((TestSonetSDHDocument)m_TestDocument).GetNodeType(theAppendingChildName);
				}	


				//---> Layout:
				setAvailableNode(theAppendingChildName, theChildNodeList, theAddingNodeType);
		

				//---> Selected node:
				setSelectedNode(theAppendingChildName, theChildNodeList);

				// This forces a repaint with the rebuilt cells and selection.
				this.Invalidate();

			}
			catch (Exception e)
			{
				TestDocument.LogError(e);
			}
		}

		
		/// <summary>
		/// Update the grid control depending on the treeview element.
		/// The XML node name is an Enum type.
		/// </summary>
		/// <param name="appendingChildName"></param>
		/// <param name="childNodeList"></param>
		/// <param name="theAddingNodeType"></param>
		private void setAvailableNode(string appendingChildName, XmlNodeList childNodeList, ETestTreeNodeType theAddingNodeType)
		{
			
			// These defaults yield a single 1x1 cell when the layer has no index description for
			// the adding type.
			NUMEROTATION_DIRECTION theNumberingType = NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT;
			/*default */int theAvalaibleRange = 1;
			/*default */int theContiguousGridSize = 1;
			/*default */int theWidth = 1;
			/*default */int theHeight = 1;


			this.Direction = CellsDirection.CellsDirectionLeftToRight;
			int theMaxPossibleTimeSlot = 1;

			TestSonetSDHElement theCurrentElement = (TestSonetSDHElement)m_TestDocument.CurrentLayerTestElement;
			TestSonetSDHElementIndex theCurrentIndexFd = null;
			if(theCurrentElement.AvailableChildIndex.Contains(theAddingNodeType))
			{
				theCurrentIndexFd = (TestSonetSDHElementIndex)theCurrentElement.AvailableChildIndex[theAddingNodeType];

				theAvalaibleRange = theCurrentIndexFd.MaxPossibleTimeSlot;

				theContiguousGridSize = theCurrentIndexFd.GetGroupForTheGrid();

				theNumberingType = theCurrentIndexFd.NumerotationDirection;
				theWidth = theCurrentIndexFd.Width;
				theHeight = theCurrentIndexFd.Height;
				theMaxPossibleTimeSlot = theCurrentIndexFd.MaxPossibleTimeSlot;
			}

		
			int theRemainingItemToAdd = 0;

            Hashtable theListOfAvailableTestElement = new Hashtable(m_TestDocument.CurrentLayerTestElement.ListOfAvailableTestElement); // Available chilren 
			bool isAddingNode = m_TestDocument.CurrentLayerTestElement.AddingNode;
			// Cells are built only while adding or when children exist. Otherwise the grid is
			// emptied.
			if (isAddingNode || childNodeList.Count > 0) // Layer contains children
			{

				ArrayList theAppenfingElementIndexList = null;
				// Available indexes are consulted only while adding or for a VCAT group. Otherwise
				// no cell gets a number.
				if (isAddingNode || m_TestDocument.CurrentLayerTestElement.VCATGroup > 0)
				{
	
					if (appendingChildName != null && theListOfAvailableTestElement.Contains(appendingChildName))
					{

						// Appending element available indexes
						theAppenfingElementIndexList = (ArrayList)theListOfAvailableTestElement[m_TestDocument.CurrentLayerTestElement.AppendingChildName];
						theRemainingItemToAdd += theAppenfingElementIndexList.Count;

					}
				}

				theRemainingItemToAdd += childNodeList.Count; // Already existing elements


				this.CellsList.Clear();
                this.CellsGridSize = setLayout(theWidth, theHeight);

                SortedList theTmpList = new SortedList();
                // There is one blank cell per slot, keyed 0..range-1. SortedList keeps them in key
                // order for the copy below.
                for (int i = 0; i < theAvalaibleRange; i++) // For each index
                {
                    // Default cell for the test case
                    GridCell theGridCell = new GridCell(i, 1, "");
                    theTmpList.Add(i, theGridCell);
                }
                
                if (theAppenfingElementIndexList != null)// If we are building an item
				{
					#region Update indexes
				
					// A group size of 0 or less skips block numbering and labels only the listed
					// available indexes.
					if (theContiguousGridSize > 0)
					{

						//---> Test Path cell index distribution (Otionnal)
						if (theNumberingType == NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT)
						{
                            // The places run along the rows, as the children's cells are painted
							// (the AU-4 of places 4 to 6 of an STM-4 on the second row of three).
							this.Direction = CellsDirection.CellsDirectionLeftToRight;
							// Integer division, so a partial last block stays unlabelled. With 10
							// slots and a group of 3, only cells 0..8 get text and cell 9 stays
							// blank.
							int theCellsGridNbr = theMaxPossibleTimeSlot / theContiguousGridSize;
							int theCellContained = theContiguousGridSize;

							for (int i = 0; i < theCellsGridNbr; i++)
							{
								for (int j = 1; j < theCellContained + 1; j++)
								{
									// Each offered place shows the number of its node: with 12
									// places in rows of 3 (AU-3 under STM-4), 1,1 1,2 1,3 2,1...
									GridCell theCurrentGridCell = (GridCell)theTmpList[i * theContiguousGridSize + j - 1];
                                    if (theCurrentGridCell != null && theAppenfingElementIndexList.Contains(theCurrentGridCell.Location + 1 + getPlaceOffset()))
                                    {
                                        theCurrentGridCell.Text = getPlaceNumbering(theCurrentIndexFd, theCurrentGridCell.Location + 1 + getPlaceOffset());
                                    }

                                }
							}
						}
						else
						{
                            // Left Right
							this.Direction = CellsDirection.CellsDirectionLeftToRight;

							for (int i = 0; i < theAppenfingElementIndexList.Count; i++)
							{
								int theCurrentIndex = (int)theAppenfingElementIndexList[i];
								// Available indexes are 1-based and the cell keys are 0-based. The
								// SortedList indexer returns null for a missing key, so an index
								// of 0 or one outside this (sub-)grid's range leaves no label.
								GridCell theCurrentGridCell = (GridCell) theTmpList[theCurrentIndex - 1 - getPlaceOffset()];
                                if (theCurrentGridCell != null)
                                {
                                    theCurrentGridCell.Text = getPlaceNumbering(theCurrentIndexFd, theCurrentIndex);
                                }
                            }
						}
					}
					else
					{
						foreach(int theCurrentIndex in theAppenfingElementIndexList)
						{
                            // Only the upper end is checked; the indexer returns null for a key
                            // below this (sub-)grid's range.
                            if (theCurrentIndex - 1 - getPlaceOffset() < theTmpList.Count)
                            {
                                GridCell theCurrentGridCell = (GridCell)theTmpList[theCurrentIndex - 1 - getPlaceOffset()];
                                if (theCurrentGridCell != null)
                                {
                                    theCurrentGridCell.Text = getPlaceNumbering(theCurrentIndexFd, theCurrentIndex);
                                }
                            }
						}
					}	
	
					#endregion
				}

                // Cells are added in slot order because GetByIndex walks the sorted keys.
                for (int i = 0; i < theTmpList.Count; i++)
                {
                    GridCell theCell = (GridCell)theTmpList.GetByIndex(i);
                    this.CellsList.Add(theCell);
                }
			}
			else// Else, it is a leaf
			{
				this.CellsList.Clear();
			}
		}


		/// <summary>
		/// Places before this grid's first one: a sub-grid of a split grid shows the places after
		/// its LowerBound, as a click there makes them.
		/// </summary>
		private int getPlaceOffset()
		{
			return LowerBound > 0 ? LowerBound : 0;
		}

		/// <summary>
		/// Number the node made at a place (1-based) shows in the tree: "2,1" for AU-3 [2,1].
		/// </summary>
		private static string getPlaceNumbering(TestSonetSDHElementIndex index, int place)
		{
			int first = 1, second = -1, third = -1, fourth = -1, fifth = -1;
			if (index != null)
			{
				index.TransformLinearIndexToMultipleIndex(place, ref first, ref second, ref third, ref fourth, ref fifth);
			}
			string numbering = first.ToString();
			foreach (int level in new int[] { second, third, fourth, fifth })
			{
				if (level > 0)
					numbering += "," + level.ToString();
			}
			return numbering;
		}

		/// <summary>
		/// Sets the route cells corresponding to the test soneth document layer tree view element
		/// </summary>
		/// <param name="appendingChildName"></param>
		/// <param name="childNodeList"></param>
		private void setSelectedNode(string appendingChildName, XmlNodeList childNodeList)
		{
			// Updating selected cells:
			this.CellsList.SelectedCells.Clear();

			// The root layer shows only one test case cell, tied to the test case element.
			if(m_TestDocument.CurrentLayerTestElement.Name == "RootNode")
			{
				// If root node
                GridCell theTmpCell = new GridCell(0, 1, ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Test1"));
                m_TestCaseCell = theTmpCell;
				m_TestCaseCell.Tag = m_TestDocument.TestCaseElement;
				this.CellsList.SelectedCells.Add(theTmpCell);
			}
			else if(m_TestDocument.CurrentEditTestElement != null || m_TestDocument.CurrentLayerTestElement.ChildNodes.Count > 0)
			{
                // Else, if ist test element has children
                ETestTreeNodeType theNodeType = ETestTreeNodeType.TestTreeNodeTypeUnknown;
                for (int i = 0; i < childNodeList.Count; i++)
				{
					// For each child, if not marked for deletion
					TestSonetSDHElement theChildNode = (TestSonetSDHElement)childNodeList[i];
					// Children marked for deletion get no cell, so their slots look free.
					if(!theChildNode.ToBeDelete)
					{

						int theFirstCellIndex = 1;
						TestSonetSDHElement theChildSonetNode = theChildNode;//Cast the xml node element to the sonet element node type
						theNodeType = theChildSonetNode.TestTreeNodeType;

						TestSonetSDHElementIndex theCurrentIndexFd = null;
						TestSonetSDHElement theParentNode = (TestSonetSDHElement)theChildSonetNode.ParentNode;
						if(theParentNode.AvailableChildIndex.Contains(theNodeType))
						{
							theCurrentIndexFd = (TestSonetSDHElementIndex)theParentNode.AvailableChildIndex[theNodeType];
						}



						ETestTreeNodeType theCellType = theChildSonetNode.TestTreeNodeType;
						theCellType.ToString();


						int theNumberOfSlotUsed = 1;

						if(theParentNode.AvailableChildIndex.Contains(theNodeType))
						{				
							theCurrentIndexFd = (TestSonetSDHElementIndex)theParentNode.AvailableChildIndex[theNodeType];

							// As in setAvailableNode, the places run along the rows.
							if (theCurrentIndexFd.NumerotationDirection == NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT)
							{
								this.Direction = CellsDirection.CellsDirectionLeftToRight;
							}
							else
							{
								this.Direction = CellsDirection.CellsDirectionLeftToRight;
							}
						
							// Weight is how many slots the child spans, and so how wide its
							// selected cell is.
							theNumberOfSlotUsed = theCurrentIndexFd.Weight;
					

							string theCurrentDataPath = theChildSonetNode.DataPath;
							// The data path gives a 1-based slot index. The cell location below
							// uses it minus one.
							theFirstCellIndex = theCurrentIndexFd.GetIndexFromDataPath(theCurrentDataPath);
						}

						// adding of a cell done

						string theTheDataReferencedToChildNode = theChildNode.UITestElementName;

						// Mapping children never get a selected cell.
						if (theCellType != ETestTreeNodeType.TestTreeNodeTypeMapping)
						{
                            GridCell theSelectedCell;
                            // VCAT children all carry the shared VCG label instead of their own
                            // name.
                            if (((TestSonetSDHDocument)m_TestDocument).IsVCATNodeType(theCellType))
							{
                                theSelectedCell = new GridCell(
                                    theFirstCellIndex - 1,
                                    theNumberOfSlotUsed,
                                    ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeHOPvcg")
                                    );

							}
							else
							{
                                theSelectedCell = new GridCell(
									theFirstCellIndex - 1,
									theNumberOfSlotUsed,
									theTheDataReferencedToChildNode
									);

							}

							theSelectedCell.Tag = theChildNode;


							if (!MultipleGrid)
							{
								this.CellsList.SelectedCells.Add(theSelectedCell);
							}
							else
							{
								// In multiple-grid mode, only children whose first index lies in
								// (LowerBound, UpperBound] are shown, shifted into local
								// coordinates. With LowerBound 16 and UpperBound 32, index 17
								// lands at location 0.
								if (theFirstCellIndex <= UpperBound && theFirstCellIndex > LowerBound)
								{
									theSelectedCell.Location -= LowerBound;
									this.CellsList.SelectedCells.Add(theSelectedCell);
								}
							}
						}
					}
				}

			}

		}




		protected override void m_TestDocument_TestSyncChanged(object sender, Ralsanex.Protocol.Design.Sui.TestElementChangedEventArgs e)
		{
			try
			{
				// Expanding or collapsing resets the grid to a single 1x1 test cell before the
				// base handler runs.
				if (e.Action == TestElementChangedAction.Expanding || e.Action == TestElementChangedAction.Collapsing)
				{
					this.CellsList.Clear();
					this.CellsGridSize = new Size(1, 1);
					GridCell theTmpCell = new GridCell(0, 1, ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Test1"));
					this.m_selectedColor = Color.CornflowerBlue;
					this.CellsList.Add(theTmpCell);
					this.CellsList.SelectedCells.Add(theTmpCell);
					this.m_LastSelectedCell = theTmpCell;
					this.m_TestCaseCell = theTmpCell;
					m_TestCaseCell.Tag = m_TestDocument.CurrentEditTestElement;	// Is an SdhTestElementToIndex

				}
				base.m_TestDocument_TestSyncChanged(sender, e);
			}
			catch (Exception except)
			{
				TestDocument.LogError(except);
			}
		}

		protected override void m_TestDocument_CurrentElementToEditPositionChanged(object sender, Ralsanex.Protocol.Design.Sui.TestElementChangedEventArgs e)
		{

			try
			{
				this.updateTheGrid();

				TestSonetSDHElement theCurrentSonetElement = (TestSonetSDHElement)m_TestDocument.CurrentLayerTestElement;


				TestSonetSDHElement theSelectedSonetElement = (TestSonetSDHElement)m_TestDocument.CurrentEditTestElement;
				if (theSelectedSonetElement != null)
				{
					if (theSelectedSonetElement.TestTreeNodeType == ETestTreeNodeType.TestTreeNodeTypeMapping)
					{
						// Mapping elements have no cell, so no cell can be the last selected one.
						m_LastSelectedCell = null;
					}
					else
					{
						foreach (GridCell theCurrentSelectedCell in this.CellsList.SelectedCells)
						{
							XmlNode theIndexedNode = (XmlNode)theCurrentSelectedCell.Tag;
							// This is a reference comparison. It matches the cell whose Tag is the
							// element being edited.
							if (theIndexedNode == theSelectedSonetElement)
							{
								m_LastSelectedCell = theCurrentSelectedCell;
								break;
							}
						}
					}
					updateTheGrid();
				}


			}
			catch (Exception except)
			{
				TestDocument.LogError(except);
			}

		}

		protected override void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			try
			{
				TestSonetSDHElement theChildSonetNode = (TestSonetSDHElement)e.Node;

				ETestTreeNodeType theNodeType = theChildSonetNode.TestTreeNodeType;
				this.updateTheGrid();
				// The document is unlocked only after the grid has been rebuilt for the removal.
				m_TestDocument.UnLockTheDocument();
			}
			catch (Exception except)
			{
				TestDocument.LogError(except);
			}
		}

		protected override void m_TestDocument_NodeInserted(object sender, TestXmlNodeChangedEventArgs e)
		{

			try
			{

				TestSonetSDHElement theChildSonetNode = (TestSonetSDHElement)e.Node;
				ETestTreeNodeType theNodeType = theChildSonetNode.TestTreeNodeType;

				//For the signal insert or something similar.
				TestSonetSDHElementIndex theCurrentIndexFd = null;
				TestSonetSDHElement theParentNode = (TestSonetSDHElement)theChildSonetNode.ParentNode;
				int theIndex = 0;
				if (theParentNode != null)
				{	
					if(theParentNode.AvailableChildIndex.Contains(theNodeType))
					{
						theCurrentIndexFd = (TestSonetSDHElementIndex)theParentNode.AvailableChildIndex[theNodeType];
						theIndex = theCurrentIndexFd.GetIndex();

					}
				}
				if (UpperBound > 0)
				{
					// With UpperBound set, only inserts whose index lies strictly between the
					// bounds trigger a redraw. UpperBound 0 means no paging, so every insert
					// redraws.
					if (theIndex <= UpperBound && theIndex > LowerBound)
					{
						updateTheGrid();
					}
				}
				else
				{
					updateTheGrid();
				}
	
			}
			catch (Exception except)
			{
				TestDocument.LogError(except);
			}
		}

	}
}
