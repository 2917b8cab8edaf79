// Small working replacement of the absent Ralsanex.Protocol.Services.Presentation framework, written from this program's calls.
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Services.Presentation.UI
{
	#region GridCell
	/// <summary>
	/// One cell of a GridControl: it starts at slot Location and covers Size consecutive slots.
	/// </summary>
	public class GridCell
	{
		private int m_location;
		private int m_size;
		private string m_text;
		private object m_tag;

		public GridCell(int location, int size, string text)
		{
			m_location = location;
			m_size = size;
			m_text = text;
		}

		/// <summary>Index of the first slot of the cell (0-based).</summary>
		public int Location
		{
			get { return m_location; }
			set { m_location = value; }
		}

		/// <summary>Number of slots the cell covers.</summary>
		public int Size
		{
			get { return m_size; }
			set { m_size = value; }
		}

		public string Text
		{
			get { return m_text; }
			set { m_text = value; }
		}

		public object Tag
		{
			get { return m_tag; }
			set { m_tag = value; }
		}
	}
	#endregion

	#region GridCellCollection
	/// <summary>
	/// Cells of a grid, and the cells drawn as selected (which need not be in the list).
	/// </summary>
	public class GridCellCollection : CollectionBase
	{
		private ArrayList m_selectedCells = new ArrayList();

		public GridCell this[int index]
		{
			get { return (GridCell)List[index]; }
		}

		public int Add(GridCell cell)
		{
			return List.Add(cell);
		}

		/// <summary>Cells drawn filled with the selection color.</summary>
		public ArrayList SelectedCells
		{
			get { return m_selectedCells; }
		}
	}
	#endregion

	#region GridControl
	/// <summary>
	/// A grid of CellsGridSize.Width x CellsGridSize.Height slots, numbered along Direction,
	/// that draws its cells (border and text) and fills the selected ones.
	/// </summary>
	public class GridControl : UserControl
	{
		/// <summary>
		/// Order in which slots are numbered: along a row, or down a column.
		/// </summary>
		public enum CellsDirection
		{
			CellsDirectionLeftToRight = 0,
			HorizontalRight = 0,
			CellsDirectionTopToBottom = 1,
			VerticalDown = 1
		}

		#region Members
		protected GridCellCollection m_cellsList = new GridCellCollection();
		protected bool m_displayCells = true;
		protected bool m_displayCellsStrings = true;
		protected Color m_selectedColor = Color.SteelBlue;
		private Size m_cellsGridSize = new Size(1, 1);
		private CellsDirection m_direction = CellsDirection.CellsDirectionLeftToRight;
		#endregion

		public GridControl()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
		}

		#region Properties
		public GridCellCollection CellsList
		{
			get { return m_cellsList; }
		}

		/// <summary>Columns (Width) and rows (Height) of slots.</summary>
		public Size CellsGridSize
		{
			get { return m_cellsGridSize; }
			set
			{
				m_cellsGridSize = value;
				Invalidate();
			}
		}

		public Color CellsSelectedColor
		{
			get { return m_selectedColor; }
			set
			{
				m_selectedColor = value;
				Invalidate();
			}
		}

		public CellsDirection Direction
		{
			get { return m_direction; }
			set
			{
				m_direction = value;
				Invalidate();
			}
		}
		#endregion

		#region Geometry
		/// <summary>
		/// Rectangle of one slot, or Rectangle.Empty outside the grid.
		/// </summary>
		private Rectangle getSlotRectangle(int slot)
		{
			int columns = Math.Max(1, m_cellsGridSize.Width);
			int rows = Math.Max(1, m_cellsGridSize.Height);
			if (slot < 0 || slot >= columns * rows)
			{
				return Rectangle.Empty;
			}
			int column;
			int row;
			if (m_direction == CellsDirection.CellsDirectionLeftToRight)
			{
				column = slot % columns;
				row = slot / columns;
			}
			else
			{
				row = slot % rows;
				column = slot / rows;
			}
			int width = (ClientSize.Width - 1) / columns;
			int height = (ClientSize.Height - 1) / rows;
			return new Rectangle(column * width, row * height, width, height);
		}

		/// <summary>
		/// Outline of a cell: one rectangle per run of its slots on the same row (or column),
		/// null when the cell lies outside the grid.
		/// </summary>
		protected GraphicsPath GetCellPath(GridCell cell)
		{
			GraphicsPath path = null;
			Rectangle run = Rectangle.Empty;
			for (int slot = cell.Location; slot < cell.Location + cell.Size; slot++)
			{
				Rectangle rect = getSlotRectangle(slot);
				if (rect.IsEmpty)
				{
					break;
				}
				if (!run.IsEmpty && ((rect.Top == run.Top && rect.Left == run.Right) || (rect.Left == run.Left && rect.Top == run.Bottom)))
				{
					run = Rectangle.Union(run, rect);
				}
				else
				{
					if (!run.IsEmpty)
					{
						path = (path == null) ? new GraphicsPath() : path;
						path.AddRectangle(run);
					}
					run = rect;
				}
			}
			if (!run.IsEmpty)
			{
				path = (path == null) ? new GraphicsPath() : path;
				path.AddRectangle(run);
			}
			return path;
		}

		/// <summary>
		/// The cell under a point of the control: a selected cell first, then a listed cell;
		/// null when there is none.
		/// </summary>
		public GridCell GetCellFromScreen(PointF point)
		{
			foreach (GridCell cell in m_cellsList.SelectedCells)
			{
				if (containsPoint(cell, point))
				{
					return cell;
				}
			}
			foreach (GridCell cell in m_cellsList)
			{
				if (containsPoint(cell, point))
				{
					return cell;
				}
			}
			return null;
		}

		private bool containsPoint(GridCell cell, PointF point)
		{
			GraphicsPath path = GetCellPath(cell);
			return path != null && path.IsVisible(point);
		}
		#endregion

		#region Drawing
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			DrawCells(e.Graphics);
		}

		/// <summary>
		/// Draws every cell (border, text unless selected), then fills the selected cells.
		/// </summary>
		protected virtual void DrawCells(Graphics g)
		{
			if (!m_displayCells)
			{
				return;
			}
			foreach (GridCell cell in m_cellsList)
			{
				GraphicsPath path = GetCellPath(cell);
				if (path == null)
				{
					continue;
				}
				DrawCellBorder(g, path);
				if (m_displayCellsStrings && !m_cellsList.SelectedCells.Contains(cell))
				{
					DrawCellString(g, cell);
				}
			}
			foreach (GridCell cell in m_cellsList.SelectedCells)
			{
				GraphicsPath path = GetCellPath(cell);
				if (path == null)
				{
					continue;
				}
				FillCell(g, path);
				if (m_displayCellsStrings)
				{
					DrawCellString(g, cell, SystemColors.HighlightText);
				}
				DrawCellBorder(g, path);
			}
		}

		protected void DrawCellBorder(Graphics g, GraphicsPath path)
		{
			using (Pen pen = new Pen(ForeColor))
			{
				g.DrawPath(pen, path);
			}
		}

		/// <summary>Fills a cell with the selection color.</summary>
		protected void FillCell(Graphics g, GraphicsPath path)
		{
			using (Brush brush = new SolidBrush(m_selectedColor))
			{
				g.FillPath(brush, path);
			}
		}

		protected void DrawCellString(Graphics g, GridCell cell)
		{
			DrawCellString(g, cell, ForeColor);
		}

		/// <summary>Writes the cell text centred in the cell.</summary>
		protected void DrawCellString(Graphics g, GridCell cell, Color color)
		{
			GraphicsPath path = GetCellPath(cell);
			if (path == null || cell.Text == null)
			{
				return;
			}
			using (StringFormat format = new StringFormat())
			using (Brush brush = new SolidBrush(color))
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				format.Trimming = StringTrimming.EllipsisCharacter;
				g.DrawString(cell.Text, Font, brush, path.GetBounds(), format);
			}
		}
		#endregion
	}
	#endregion
}
