/*
 * Shows a two-cell grid, Normal and VCG1, for choosing whether the current layer of a SONET/SDH
 * test document is plain or grouped under a high-order VCG. A click on a cell changes the
 * document's VCAT group and adds or deletes the HOP VCG element. While that change runs, the
 * document is locked and the cursor shows a wait state. The lock and cursor are released when the
 * matching NodeInserted or NodeRemoved event for a TestElementHOPVCG arrives, or at once if the
 * click throws. enableDisable sets visibility and the selected cell from the document after layer
 * moves, edit moves, inserts and removals, and it saves the document on every call.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class TestSonetSDHVCATGridControl : Ralsanex.Protocol.Design.Sui.TestVCATGridControl
	{
		#region private members
		/// <summary>
		/// The cell most recently passed to setGridCellsColor.
		/// </summary>
		private GridCell m_LastSelected = null;
		#endregion

		#region private support methods
		//------------------------------------
		public TestSonetSDHVCATGridControl() : base()
		{
			// The grid starts hidden; enableDisable shows it only when the document reports a VCG
			// node type available or selected.
			Visible = false;
			InitializeComponent();

			m_Normal		= new GridCell(0, 1, ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.Normal"));
			m_VCG1 = new GridCell(1, 1, ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeHOPvcg"));

			CellsList.Add(m_Normal);
			CellsList.Add(m_VCG1);
		}
		//-------------------------------
		protected override void m_TestDocument_TestSyncChanged(object sender, TestElementChangedEventArgs e)
		{
			// Close and Open only disable and enable the control. Clear, Read and Forward reset
			// the layer's VCAT group to none, select Normal and hide the grid.
			if (e.Action == TestElementChangedAction.Close)
			{
				Enabled = false;
			}
			else if (e.Action == TestElementChangedAction.Open)
			{
				Enabled = true;
			}
			else if (
				e.Action == TestElementChangedAction.Clear || 
				e.Action == TestElementChangedAction.Read ||
				e.Action == TestElementChangedAction.Forward)
			{
				// Clear the stuff here as well.
				TestSonetSDHElement currentXMLNode = (TestSonetSDHElement)m_TestDocument.CurrentLayerTestElement;
				m_TestDocument.CurrentLayerTestElement.VCATGroup = (ushort)EVCGNumber.ENone;
				setGridCellsColor(m_Normal, m_selectedColor);
				Visible = false;
			}

			base.m_TestDocument_TestSyncChanged(sender, e);
		}
		//----------------------------------------------------
		private void setGridCellsColor(GridCell lastSelectedCell, Color color)
		{
			// Exactly one cell is selected after this call, and the colour applies to every
			// selected cell; Invalidate repaints through DrawCells.
			CellsList.SelectedCells.Clear();
			CellsSelectedColor = color;
			CellsList.SelectedCells.Add(lastSelectedCell);
			m_LastSelected = lastSelectedCell;
			Invalidate();
		}
		#endregion

		#region methods to overwrite
		//-------------------------------
		protected override void m_TestDocument_CurrentElementToEditPositionChanged(object sender, TestElementChangedEventArgs e)
		{
			enableDisable();
		}

		//-------------------------------
		public override void m_GridControl_Click(object sender, MouseEventArgs e)
		{
			try
			{
				PointF lastSelectedPoint = new PointF(e.X, e.Y);
				GridCell gridCell = GetCellFromScreen(lastSelectedPoint);
				// Normal only takes effect when no VCAT-type node is in the tree but a VCAT group
				// element exists. In that case the first child of the current layer is deleted and
				// the group is set back to none.
				if (gridCell == m_Normal)
				{
					bool vcatInTree = ((TestSonetSDHDocument)m_TestDocument).IsVCATNodeTypeInTheTree();
					TestSonetSDHElement hopVCG = (TestSonetSDHElement)((TestSonetSDHDocument)m_TestDocument).FindXMLNodeByTheNodeType(ETestTreeNodeType.ETreeNode_VCAT);
					bool vcgInTheTree = (hopVCG!=null);

					if (!vcatInTree)
					{
						if (vcgInTheTree)
						{
							m_TestDocument.CurrentEditTestElement = null;
							TestSonetSDHElement firstChildNode = (TestSonetSDHElement)m_TestDocument.CurrentLayerTestElement.FirstChild;
							// The lock stays until m_TestDocument_NodeRemoved sees a
							// TestElementHOPVCG, or until an exception reaches the catch blocks.
							m_TestDocument.LockTheDocument();
							Cursor = Cursors.WaitCursor;
							m_TestDocument.CurrentLayerTestElement.DeleteChild(firstChildNode);
							m_TestDocument.CurrentLayerTestElement.VCATGroup = (ushort)EVCGNumber.ENone;
						}
					}
				}
				else if ( gridCell != null && !((TestSonetSDHDocument)m_TestDocument).IsNonVCATNodeTypeInTheTree())
				{
					int position = gridCell.Location;
					m_TestDocument.CurrentLayerTestElement.VCATGroup = (ushort)EVCGNumber.EVCG1;
					// The HOP VCG element is appended, at the clicked cell's Location, only if no
					// VCAT element exists yet; otherwise the existing one becomes the element
					// being edited.
					if (((TestSonetSDHDocument)m_TestDocument).FindXMLNodeByTheNodeType(ETestTreeNodeType.ETreeNode_VCAT) == null)
					{
						m_TestDocument.LockTheDocument();
						Cursor = Cursors.WaitCursor;
						string nodeName = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeHOPvcg");
						m_TestDocument.AppendTestElement(null, nodeName, position);
					}
					else
					{
						m_TestDocument.CurrentEditTestElement = m_TestDocument.VCATTestElement;
					}
				}
			}
			catch (System.Runtime.InteropServices.COMException err)
			{
				// Both handlers log the error, release the lock and restore the arrow cursor, so a
				// failed click does not leave the document locked.
				m_TestDocument.LogError(err);
				m_TestDocument.UnLockTheDocument();
				Cursor = Cursors.Arrow;
			}
			catch (System.Exception err)
			{
				m_TestDocument.LogError(err);
				m_TestDocument.UnLockTheDocument();
				Cursor = Cursors.Arrow;
			}
		}

		//------------------------------
		private void enableDisable()
		{
			if (((TestSonetSDHDocument)m_TestDocument).IsVCGNodeTypeAvailableOrSelected())
			{
				Visible = true;

				//display the correct selection
				GridCell cell = null;
	

				// The VCAT Group under where the user is pointing is up to the usere to decide whether this guy
				// should be VCAT or non-VCAT, so base the value to look at based on the current group under where the
				// user is pointing at.
				TestSonetSDHElement currentNode = (TestSonetSDHElement)((TestSonetSDHDocument)m_TestDocument).CurrentLayerTestElement;

				// With no children, Normal is selected. Otherwise the first child decides: a HOP
				// VCAT mapping or HOP VCG selects VCG1, and anything else selects Normal.
				if (currentNode.ChildNodes.Count == 0)
				{//this is when we may have cept or may not be
					cell = m_Normal;
				}
				else if (currentNode.ChildNodes.Count > 0)
				{//this is the case when the grid is populated already
					TestSonetSDHElement child = (TestSonetSDHElement)currentNode.ChildNodes[0];
					ETestTreeNodeType nodeType = child.TestTreeNodeType;
					//cept case
					if (child is TestElementHOPVCATMapping || child is TestElementHOPVCG)
					{
						cell = m_VCG1;
					}
					else
					{
						cell = m_Normal;
					}
				}

				//set the node coloe
				Color color = Color.SteelBlue;
				// Selection is drawn SteelBlue, or CornflowerBlue while the HOP VCG element itself
				// is being edited.
				TestSonetSDHElement currentEditNode = (TestSonetSDHElement)((TestSonetSDHDocument)m_TestDocument).CurrentEditTestElement;
				if (currentEditNode is TestElementHOPVCG)
				{
					color = Color.CornflowerBlue;
				}
				//set the cells and their color
				setGridCellsColor(cell, color);
			}
			else
			{
				Visible = false;
			}

			((TestSonetSDHDocument)m_TestDocument).Save();
		}

		//-------------------------------
		protected override void m_TestDocument_CurrentLayerPositionChanged(object sender, TestElementChangedEventArgs e)
		{
			enableDisable();
		}

		//-------------------------------
		protected override void m_TestDocument_NodeInserted(object sender, TestXmlNodeChangedEventArgs e)
		{
			if (e.Node is TestElement)
			{
				enableDisable();
				if (e.Node is TestElementHOPVCG)
				{
					// This releases the lock taken when the click appended the HOP VCG element.
					m_TestDocument.UnLockTheDocument();
					Cursor = Cursors.Arrow;
				}
			}
		}

		//-------------------------------
		protected override void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			if (e.Node is TestElementHOPVCG)
			{
				// This releases the lock taken when the click deleted the group.
				m_TestDocument.UnLockTheDocument();
				Cursor = Cursors.Arrow;
			}
		}

		//-------------------------------
		protected override void m_TestDocument_NodeAfterRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			enableDisable();
		}

		//-----------------------------
		protected override void DrawCells(Graphics g)
		{
			try
			{
				if (m_displayCells)
				{
					// First pass: every cell gets a border, and unselected cells also get their
					// text in the normal colour.
					for (int i=0; i<(m_cellsList as CollectionBase).Count; i++)
					{
						GridCell cell = m_cellsList[i];
						GraphicsPath path = GetCellPath(cell);
						if (path != null)
						{
							DrawCellBorder(g, path);
							if (!m_cellsList.SelectedCells.Contains(cell) && m_displayCellsStrings)
							{
								DrawCellString(g, cell);
							}
						}
					}
					// Second pass: selected cells are filled, labelled in highlight text colour,
					// and given their border again on top of the fill.
					for (int selectIndex=0; selectIndex<m_cellsList.SelectedCells.Count; selectIndex ++ )
					{
						GridCell cell = ((GridCell)m_cellsList.SelectedCells[selectIndex]);
						GraphicsPath path = GetCellPath(cell);
						if (path != null)
						{
							FillCell(g, path);
							if (m_displayCellsStrings)
							{
								DrawCellString(g, cell, SystemColors.HighlightText);
							}
							DrawCellBorder(g, path);
						}
					}
				}
			}
			catch
			{
			}
		}
		#endregion
	}
}
