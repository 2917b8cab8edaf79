/*
 * Lays out up to three stacked grids that share one composite area. CompositeGridSize records that
 * area and resizes this control. When the current layer element reports a subdivision size,
 * updateTheGrid splits the height into three bands: this control becomes the top band and two
 * child grids below it get consecutive index ranges and are added to the parent. DrawCells paints
 * all cells first, then repaints the selected ones filled.
 */
using System;
using System.Drawing;
using System.Runtime.Remoting.Lifetime;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;


namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// A Composite for the grid class This class takes in the required Size.
	///Control for MS-003
	/// </summary>
	public class TestSonetSDHGridControlComposite : TestSonetSDHGridControl
	{
		private const Int32 InitialHeight = 342;
		private const Int32 InitialWidth = 556;
		/// <summary>
		/// Number of stacked bands, counting this control as band 0, so the loop in updateTheGrid
		/// fills bands 1 and 2.
		/// </summary>
		private const Int32 CompositeSize = 3;

		private Size m_compositeGridSize;

		public Size CompositeGridSize
		{
			get { return m_compositeGridSize; }
			set
			{
				// Every band height and width in updateTheGrid comes from this stored size rather
				// than the current Size, because Height is later reduced to a single band.
				m_compositeGridSize = value;
				this.Size = value;
			}
		}

		public override void m_GridControl_Click(object sender, System.Windows.Forms.MouseEventArgs e)
		{			
			base.m_GridControl_Click(sender, e);
		}
		
		public override void updateTheGrid()
		{	
			try
			{
				if(TestDocument != null && TestDocument.CurrentLayerTestElement != null)
				{										
					if(TestDocument.CurrentLayerTestElement.GetSubDivisionSize() > 0) //Multi-Grid
					{
						Int32 SubDivisionElementNumber = TestDocument.CurrentLayerTestElement.GetSubDivisionSize();						
						
						// Example with a subdivision size of 10 and a composite height of 343:
						// child 1 gets range 10 to 20 at Y+114, and child 2 gets range 20 to 30 at
						// Y+228. This control keeps range 0 to 10.
						for(Int32 i = 1; i < CompositeSize; i++)
						{
							TestSonetSDHGridControl childGridControl = (TestSonetSDHGridControl) GetChildGridControl(i);						
							childGridControl.Visible = true;
							childGridControl.TestDocument = m_TestDocument;								
							childGridControl.LowerBound = SubDivisionElementNumber * (i);
							childGridControl.UpperBound = childGridControl.LowerBound + SubDivisionElementNumber;
							childGridControl.Height = m_compositeGridSize.Height / CompositeSize;
							childGridControl.Width = m_compositeGridSize.Width;						
							childGridControl.Location = new Point(Location.X, Location.Y + childGridControl.Height * (i));						
							childGridControl.updateTheGrid();								
							Parent.Controls.Add(childGridControl);
							childGridControl.Invalidate();
						}

						// Adjust the Height of the Last Composite Grid Element to cover spaces lost in 
						// Integers division						
						TestGridControl lastChildGridControl = GetChildGridControl(CompositeSize-1);
						// With a height of 343 the remainder is 1, so the bottom band becomes 115
						// pixels and the three bands fill the whole area.
						lastChildGridControl.Height += m_compositeGridSize.Height % CompositeSize;
						
						Height = m_compositeGridSize.Height / CompositeSize;
						MultipleGrid = true;
						LowerBound = 0;
						UpperBound = SubDivisionElementNumber;					
					}
					else
					{
						Height = m_compositeGridSize.Height;					
						MultipleGrid = false;
						// Bounds of -1 mark single-grid mode, where this control takes the full
						// composite height.
						LowerBound = -1;
						UpperBound = -1;
					}
					
					base.updateTheGrid();					
				}
			}
			catch(Exception exception)
			{
				m_TestDocument.LogError(exception);
			}
		}		

		protected override void DrawCells(Graphics g)
		{
			try
			{
				if (m_displayCells == true)
				{
					GraphicsPath cellPath;
                    for (int i = 0; i < m_cellsList.Count; i++)
					{
                        GridCell cell = m_cellsList[i];

						cellPath = GetCellPath(cell);
						if (cellPath == null) continue;
						
						DrawCellBorder(g, cellPath);

						if (m_displayCellsStrings == true && !m_cellsList.SelectedCells.Contains(cell))
						{
							DrawCellString(g, cell);
						}
					}
					
					for (int i = 0; i < m_cellsList.SelectedCells.Count; i++)					
					{
                        GridCell Selectedcell = (GridCell)m_cellsList.SelectedCells[i];						
                        
						cellPath = GetCellPath(Selectedcell);
                        if (cellPath == null) continue;
						
						// Child bands have LowerBound above 0, so all their selected cells get the
						// lighter colour. In the top or single grid, only the last selected cell
						// does.
						if(LowerBound > 0 || (m_LastSelectedCell != null && Selectedcell.Location == m_LastSelectedCell.Location))
						{
							m_selectedColor = Color.CornflowerBlue;
						}
						else                            
						{
							m_selectedColor = Color.SteelBlue;
						}
						FillCell(g, cellPath);

						if (m_displayCellsStrings == true)
						{
								this.DrawCellString(g, Selectedcell, SystemColors.HighlightText);
						}
						// The border is drawn again after the fill so that the fill does not hide
						// it.
						DrawCellBorder(g, cellPath);

					}
				}
			}
			catch
			{
			}
		}
	}
}
