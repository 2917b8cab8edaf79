/*
 * Extends the toggler grid tree for SDH with header grids whose strings come from the index of the
 * current layer element, a VCAT grid, and a composite grid whose size is worked out from the
 * headers. Once a document is assigned, selecting an element type or changing the layer position
 * refreshes the headers and then the table layout.
 */
using System.Windows.Forms;
using System.Drawing;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class TestSonetSDHTogglerGridTree : Ralsanex.Protocol.Design.Sui.TestTogglerGridTree
    {
      // Constructors
      public TestSonetSDHTogglerGridTree()
      {
      }      
      private void m_TestDocument_SelectElementType(object sender, TestElementChangedEventArgs e)
      {
          UpdateGridHeaders();
          RefreshGridViewLayout();
      }
      private void m_TestDocument_CurrentLayerPositionChanged(object sender, TestElementChangedEventArgs e)
      {
          UpdateGridHeaders();
          RefreshGridViewLayout();
      }
      /// <summary>
      /// Update columns & rows header according to data structure
      /// </summary>
      private void UpdateGridHeaders()
      {
          bool bColumn = false;
          bool bRow = false;

          TestSonetSDHDocument document = (TestSonetSDHDocument)m_TestDocument;

          TestSonetSDHElement curTestElement = (TestSonetSDHElement)document.CurrentLayerTestElement; //current element "folder"

          // The index is looked up by the node type of the child name appended under the current
          // layer element. If no index exists, both headers are hidden.
          TestSonetSDHElementIndex curIndex = (TestSonetSDHElementIndex)(curTestElement.AvailableChildIndex[document.GetNodeType(curTestElement.AppendingChildName)]);
          if (curIndex != null)
          {
              if (curIndex.ColumnHeaderStringList.Count != 0)
              {
                  bColumn = true;
                  m_columnHeaderGridControl.CellStringsList = curIndex.ColumnHeaderStringList;
              }

              if (curIndex.RowHeaderStringList.Count != 0)
              {
                  bRow = true;
                  m_rowHeaderGridControl.CellStringsList = curIndex.RowHeaderStringList;
              }
          }
          // A header is shown only when strings were assigned to it above; an empty string list
          // hides it.
          m_columnHeaderGridControl.HeaderVisible = bColumn;
          m_rowHeaderGridControl.HeaderVisible = bRow;
      }

      public override TestDocument TestDocument
      {
          set
          {
              // A null document is ignored. The handlers are attached after the base setter has
              // stored the document, so they subscribe to the document's events.
              if (value != null)
              {
                  base.TestDocument = value;
                  m_TestDocument.SelectElementType += new TestDocumentChangedEventHandler(m_TestDocument_SelectElementType);
                  m_TestDocument.CurrentLayerPositionChanged += new TestDocumentChangedEventHandler(m_TestDocument_CurrentLayerPositionChanged);
              }
          }
      }
      /// <summary>
      /// Lays out the table only in Table mode, stacking the column header, the row header and the
      /// VCAT grid from the top. Example: with a height of 300, a column header height of 30 and a
      /// VCAT height of 50, the row header is 220 high and the VCAT grid starts at 250. The
      /// composite grid gets the column header's width and the row header's height and sits to the
      /// right of the row header, below the column header.
      /// </summary>
      protected override void RefreshGridViewLayout()
      {
          if (m_mode == Modes.Table)
          {
              m_vcatGridControl.Size = new System.Drawing.Size(this.Width - m_TogglerButton.Width, this.m_vcatGridControl.Height);
              m_columnHeaderGridControl.Size = new System.Drawing.Size(this.m_vcatGridControl.Width - this.m_rowHeaderGridControl.Width, m_columnHeaderGridControl.Height);
              m_rowHeaderGridControl.Size = new System.Drawing.Size(this.m_rowHeaderGridControl.Width, this.Height - this.m_columnHeaderGridControl.Height - this.m_vcatGridControl.Height);

              m_columnHeaderGridControl.Location = new System.Drawing.Point(this.m_rowHeaderGridControl.Width, 0);
              m_rowHeaderGridControl.Location = new System.Drawing.Point(0, m_columnHeaderGridControl.Height);
              m_vcatGridControl.Location = new Point(0, m_rowHeaderGridControl.Bottom);

              ((TestSonetSDHGridControlComposite)m_GridControl).CompositeGridSize = new Size(this.m_columnHeaderGridControl.Width, m_rowHeaderGridControl.Height);
              m_GridControl.Location = new Point(this.m_rowHeaderGridControl.Width, m_columnHeaderGridControl.Bottom);              
              m_GridControl.updateTheGrid();
          }
      }


      protected override void prepareAnimation()
      {
          // Every part is undocked so that the explicit sizes and positions set below take effect.
          m_TogglerButton.Dock = DockStyle.None;
          m_TreeView.Dock = DockStyle.None;
          m_GridControl.Dock = DockStyle.None;
          m_vcatGridControl.Dock = DockStyle.None;
          m_rowHeaderGridControl.Dock = DockStyle.None;
          m_columnHeaderGridControl.Dock = DockStyle.None; 
          m_TogglerButton.Height = this.Height;
          m_TreeView.Size = new Size(this.Width - m_TogglerButton.Width, this.Height);
          
          ((TestSonetSDHGridControlComposite)m_GridControl).CompositeGridSize = new Size(this.Width - m_TogglerButton.Width - m_rowHeaderGridControl.Width, this.m_vcatGridControl.Top - this.m_columnHeaderGridControl.Height);
          m_GridControl.Location = new Point(this.m_rowHeaderGridControl.Width, this.m_columnHeaderGridControl.Height);          
          m_GridControl.updateTheGrid();
          // The tree and the toggler button are raised above the grid, so the tree covers the grid
          // and the button stays on top.
          m_TreeView.BringToFront();
          m_TogglerButton.BringToFront();
          m_GridControl.Visible = true;
          m_TreeView.Visible = true;
      }

      /// <summary>
      /// Initiialize the Tester Grid Tree
      /// </summary>
      public override void InitializeComponent()
      {
          m_vcatGridControl = new TestSonetSDHVCATGridControl();

          m_rowHeaderGridControl = new Ralsanex.Protocol.Design.Sui.TestHeaderGridControl(Ralsanex.Protocol.Services.Presentation.UI.GridControl.CellsDirection.VerticalDown);
          m_columnHeaderGridControl = new Ralsanex.Protocol.Design.Sui.TestHeaderGridControl(Ralsanex.Protocol.Services.Presentation.UI.GridControl.CellsDirection.HorizontalRight);
          m_TreeView = new TestSonetSDHTreeView();
          m_GridControl = new TestSonetSDHGridControlComposite();
          
          base.InitializeComponent();
      }
   } // TestTogglerGridTree class
} // Namespace Ralsanex.Protocol.SonetSdh.Sui8100
