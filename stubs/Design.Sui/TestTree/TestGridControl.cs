// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// Grid views of the test document: the layer grid, its row/column headers and the VCAT grid.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Protocol.Services.Presentation.UI;

namespace Ralsanex.Protocol.Design.Sui
{
	#region TestGridControl
	/// <summary>
	/// Grid of the places of the current layer: selected cells are the existing children, the
	/// other numbered cells the free places of the child type being appended. A click on a child
	/// selects it for editing; a click on a free place appends the child there.
	/// </summary>
	public class TestGridControl : GridControl
	{
		#region Fields
		protected TestDocument m_TestDocument = null;
		protected GridCell m_TestCaseCell = null;
		protected GridCell m_LastSelectedCell = null;
		private bool m_multipleGrid = false;
		private int m_upperBound = -1;
		private int m_lowerBound = -1;
		/// <summary>Sub-grid number -> sub-grid, when the layer's grid is split.</summary>
		private Hashtable m_childGridControls = new Hashtable();
		#endregion

		#region Properties
		public virtual TestDocument TestDocument
		{
			get { return m_TestDocument; }
			set
			{
				if (value == m_TestDocument)
					return;
				if (m_TestDocument != null)
				{
					m_TestDocument.TestSyncChanged -= new TestDocumentChangedEventHandler(m_TestDocument_TestSyncChanged);
					m_TestDocument.CurrentEditPositionChanged -= new TestDocumentChangedEventHandler(m_TestDocument_CurrentElementToEditPositionChanged);
					m_TestDocument.CurrentLayerPositionChanged -= new TestDocumentChangedEventHandler(m_TestDocument_CurrentLayerPositionChanged);
					m_TestDocument.TestNodeInserted -= new TestXmlNodeChangedEventHandler(m_TestDocument_NodeInserted);
					m_TestDocument.TestNodeRemoved -= new TestXmlNodeChangedEventHandler(m_TestDocument_NodeRemoved);
					m_TestDocument.TestNodeAfterRemoved -= new TestXmlNodeChangedEventHandler(m_TestDocument_NodeAfterRemoved);
					m_TestDocument.SelectElementType -= new TestDocumentChangedEventHandler(onSelectElementType);
				}
				m_TestDocument = value;
				if (m_TestDocument != null)
				{
					m_TestDocument.TestSyncChanged += new TestDocumentChangedEventHandler(m_TestDocument_TestSyncChanged);
					m_TestDocument.CurrentEditPositionChanged += new TestDocumentChangedEventHandler(m_TestDocument_CurrentElementToEditPositionChanged);
					m_TestDocument.CurrentLayerPositionChanged += new TestDocumentChangedEventHandler(m_TestDocument_CurrentLayerPositionChanged);
					m_TestDocument.TestNodeInserted += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeInserted);
					m_TestDocument.TestNodeRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeRemoved);
					m_TestDocument.TestNodeAfterRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeAfterRemoved);
					m_TestDocument.SelectElementType += new TestDocumentChangedEventHandler(onSelectElementType);
				}
			}
		}

		/// <summary>
		/// True when this grid shows one range (LowerBound, UpperBound] of a split grid: the grid
		/// that splits itself, and each sub-grid it gives a range starting above 0.
		/// </summary>
		public bool MultipleGrid
		{
			get { return m_multipleGrid || m_lowerBound > 0; }
			set { m_multipleGrid = value; }
		}

		public int UpperBound
		{
			get { return m_upperBound; }
			set { m_upperBound = value; }
		}

		public int LowerBound
		{
			get { return m_lowerBound; }
			set { m_lowerBound = value; }
		}
		#endregion

		/// <summary>Hooks the mouse click of the grid.</summary>
		protected void InitializeComponent()
		{
			MouseClick -= new MouseEventHandler(m_GridControl_Click);
			MouseClick += new MouseEventHandler(m_GridControl_Click);
		}

		#region Sub-grids
		public virtual void AddGridControl(int index, TestGridControl theAddedGridControl)
		{
			m_childGridControls[index] = theAddedGridControl;
		}

		public virtual void RemoveGridControl(int index)
		{
			TestGridControl child = (TestGridControl)m_childGridControls[index];
			if (child != null)
			{
				m_childGridControls.Remove(index);
				if (child.Parent != null)
					child.Parent.Controls.Remove(child);
				child.Dispose();
			}
		}

		/// <summary>
		/// Sub-grid number index; made on first use, of the class this grid derives from when
		/// that is not TestGridControl itself (so a composite grid's parts are plain grids).
		/// </summary>
		public virtual TestGridControl GetChildGridControl(int index)
		{
			TestGridControl child = (TestGridControl)m_childGridControls[index];
			if (child == null)
			{
				Type type = GetType();
				if (type.BaseType != typeof(TestGridControl) && !type.BaseType.IsAbstract)
					type = type.BaseType;
				child = (TestGridControl)Activator.CreateInstance(type);
				AddGridControl(index, child);
			}
			return child;
		}
		#endregion

		#region Grid
		/// <summary>Rebuilds the cells from the document; here only repaints.</summary>
		public virtual void updateTheGrid()
		{
			Invalidate();
		}

		/// <summary>
		/// A click on a child's cell selects that child (the test case cell: the test case); a
		/// click on a free place of the chosen child type appends one there (or moves the edited
		/// child there).
		/// </summary>
		public virtual void m_GridControl_Click(object sender, MouseEventArgs e)
		{
			if (m_TestDocument == null || m_TestDocument.CurrentLayerTestElement == null)
				return;
			try
			{
				GridCell cell = GetCellFromScreen(new PointF(e.X, e.Y));
				if (cell == null)
					return;
				TestElement layer = m_TestDocument.CurrentLayerTestElement;
				if (CellsList.SelectedCells.Contains(cell))
				{
					if (cell.Tag is TestElement)
					{
						m_LastSelectedCell = cell;
						m_TestDocument.CurrentEditTestElement = (TestElement)cell.Tag;
					}
					return;
				}
				int index = cell.Location + 1;
				if (MultipleGrid && LowerBound > 0)
					index += LowerBound;
				ArrayList freeIndexes = (layer.AppendingChildName == null) ? null : layer.ListOfAvailableTestElement[layer.AppendingChildName] as ArrayList;
				if (layer.AddingNode && freeIndexes != null && freeIndexes.Contains(index))
				{
					if (m_TestDocument.MovingNode)
					{
						m_TestDocument.MovingNode = false;
						m_TestDocument.MoveCurrentEditTestElement(index);
					}
					else
					{
						m_TestDocument.LockTheDocument();
						m_TestDocument.AppendTestElement(null, layer.AppendingChildName, index);
					}
				}
			}
			catch (Exception ex)
			{
				m_TestDocument.LogError(ex);
				m_TestDocument.UnLockTheDocument();
			}
		}
		#endregion

		#region Document handlers
		protected virtual void m_TestDocument_TestSyncChanged(object sender, TestElementChangedEventArgs e)
		{
			if (e.Action == TestElementChangedAction.All || e.Action == TestElementChangedAction.Clear || e.Action == TestElementChangedAction.Reset)
				updateTheGrid();
		}

		protected virtual void m_TestDocument_CurrentElementToEditPositionChanged(object sender, TestElementChangedEventArgs e)
		{
			updateTheGrid();
		}

		protected virtual void m_TestDocument_CurrentLayerPositionChanged(object sender, TestElementChangedEventArgs e)
		{
			updateTheGrid();
		}

		protected virtual void m_TestDocument_NodeInserted(object sender, TestXmlNodeChangedEventArgs e)
		{
			updateTheGrid();
		}

		protected virtual void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
		}

		protected virtual void m_TestDocument_NodeAfterRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			updateTheGrid();
		}

		private void onSelectElementType(object sender, TestElementChangedEventArgs e)
		{
			updateTheGrid();
		}
		#endregion
	}
	#endregion

	#region TestHeaderGridControl
	/// <summary>
	/// Row or column header of the layer grid: one cell per string.
	/// </summary>
	public class TestHeaderGridControl : GridControl
	{
		private ArrayList m_cellStringsList = new ArrayList();
		private bool m_headerVisible = false;

		public TestHeaderGridControl(CellsDirection direction)
		{
			Direction = direction;
			m_displayCells = true;
		}

		/// <summary>Header texts, in order; setting them rebuilds the cells.</summary>
		public ArrayList CellStringsList
		{
			get { return m_cellStringsList; }
			set
			{
				m_cellStringsList = value;
				CellsList.Clear();
				for (int i = 0; i < m_cellStringsList.Count; i++)
					CellsList.Add(new GridCell(i, 1, m_cellStringsList[i].ToString()));
				int count = Math.Max(1, m_cellStringsList.Count);
				if (Direction == CellsDirection.CellsDirectionLeftToRight)
					CellsGridSize = new Size(count, 1);
				else
					CellsGridSize = new Size(1, count);
			}
		}

		/// <summary>Whether the current layer has headers here; the toggler shows them in table mode.</summary>
		public bool HeaderVisible
		{
			get { return m_headerVisible; }
			set
			{
				m_headerVisible = value;
				Visible = value;
			}
		}
	}
	#endregion

	#region TestVCATGridControl
	/// <summary>
	/// Grid offering the choice between plain children (Normal) and a virtual concatenation
	/// group (VCG1) for the current layer.
	/// </summary>
	public class TestVCATGridControl : TestGridControl
	{
		protected GridCell m_Normal = null;
		protected GridCell m_VCG1 = null;

		public TestVCATGridControl()
		{
			CellsGridSize = new Size(2, 1);
		}
	}
	#endregion
}
