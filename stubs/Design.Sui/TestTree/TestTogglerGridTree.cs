// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// The tree/grid toggler of the test setup page.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Ralsanex.Protocol.Design.Sui
{
	/// <summary>
	/// Shows the test document either as a tree or as a grid of the current layer (with its row
	/// and column headers and the VCAT choice); the toggler button switches between them. The
	/// grid comes up by itself when a child type to append is chosen.
	/// </summary>
	public class TestTogglerGridTree : TestBorderedControl
	{
		#region Fields
		protected Modes m_mode = Modes.Tree;
		protected TestDocument m_TestDocument = null;
		protected Button m_TogglerButton = null;
		protected TestTreeView m_TreeView = null;
		protected TestGridControl m_GridControl = null;
		protected TestVCATGridControl m_vcatGridControl = null;
		protected TestHeaderGridControl m_rowHeaderGridControl = null;
		protected TestHeaderGridControl m_columnHeaderGridControl = null;
		private TestTogglerSlidedEventHandler onTestTogglerSlidedDelegate = null;
		private bool m_laying = false;
		#endregion

		public TestTogglerGridTree()
		{
			InitializeComponent();
		}

		/// <summary>Raised after the display slid to another mode.</summary>
		public event TestTogglerSlidedEventHandler TestTogglerSlidedEvent
		{
			add { onTestTogglerSlidedDelegate += value; }
			remove { onTestTogglerSlidedDelegate -= value; }
		}

		/// <summary>
		/// Builds the toggler button and adds the views (a derived class creates them first).
		/// </summary>
		public virtual void InitializeComponent()
		{
			if (m_TreeView == null)
				m_TreeView = new TestTreeView();
			if (m_GridControl == null)
				m_GridControl = new TestGridControl();
			if (m_vcatGridControl == null)
				m_vcatGridControl = new TestVCATGridControl();
			if (m_rowHeaderGridControl == null)
				m_rowHeaderGridControl = new TestHeaderGridControl(Ralsanex.Protocol.Services.Presentation.UI.GridControl.CellsDirection.VerticalDown);
			if (m_columnHeaderGridControl == null)
				m_columnHeaderGridControl = new TestHeaderGridControl(Ralsanex.Protocol.Services.Presentation.UI.GridControl.CellsDirection.HorizontalRight);
			m_TogglerButton = new Button();
			m_TogglerButton.Text = "<>";
			m_TogglerButton.Width = 24;
			m_TogglerButton.Click += new EventHandler(m_TogglerButton_Click);
			m_rowHeaderGridControl.Size = new Size(40, 100);
			m_columnHeaderGridControl.Size = new Size(100, 24);
			m_vcatGridControl.Size = new Size(100, 40);
			m_rowHeaderGridControl.HeaderVisible = false;
			m_columnHeaderGridControl.HeaderVisible = false;
			Controls.Add(m_TogglerButton);
			Controls.Add(m_TreeView);
			Controls.Add(m_GridControl);
			Controls.Add(m_vcatGridControl);
			Controls.Add(m_rowHeaderGridControl);
			Controls.Add(m_columnHeaderGridControl);
			Size = new Size(624, 390);
			applyMode();
		}

		#region Properties
		public Modes Mode
		{
			get { return m_mode; }
			set
			{
				m_mode = value;
				applyMode();
			}
		}

		public virtual TestDocument TestDocument
		{
			get { return m_TestDocument; }
			set
			{
				if (value == m_TestDocument)
					return;
				m_TestDocument = value;
				m_TreeView.TestDocument = value;
				m_GridControl.TestDocument = value;
				m_vcatGridControl.TestDocument = value;
				if (value != null)
					value.SelectElementType += new TestDocumentChangedEventHandler(onSelectElementType);
			}
		}
		#endregion

		#region Layout
		/// <summary>Lays the grid, its headers and the VCAT grid out (table mode).</summary>
		protected virtual void RefreshGridViewLayout()
		{
			if (m_mode == Modes.Table)
			{
				m_GridControl.SetBounds(m_rowHeaderGridControl.Width, m_columnHeaderGridControl.Height,
					Width - m_TogglerButton.Width - m_rowHeaderGridControl.Width, Height - m_columnHeaderGridControl.Height - m_vcatGridControl.Height);
				m_GridControl.updateTheGrid();
			}
		}

		/// <summary>Undocks and places the views before they slide.</summary>
		protected virtual void prepareAnimation()
		{
			m_TogglerButton.Dock = DockStyle.None;
			m_TogglerButton.Height = Height;
			m_TreeView.Size = new Size(Width - m_TogglerButton.Width, Height);
			m_GridControl.Visible = true;
			m_TreeView.Visible = true;
		}

		/// <summary>
		/// Lays the views out again for the toggler's size (also after the form scaled the
		/// toggler and its views); the layouts the views cause meanwhile are skipped.
		/// </summary>
		protected override void OnLayout(LayoutEventArgs e)
		{
			base.OnLayout(e);
			if (m_TogglerButton == null || m_laying)
				return;
			m_laying = true;
			try
			{
				applyMode();
			}
			finally
			{
				m_laying = false;
			}
		}

		/// <summary>Shows the tree, or the grid with its headers, beside the toggler button.</summary>
		private void applyMode()
		{
			prepareAnimation();
			m_TogglerButton.Location = new Point(Width - m_TogglerButton.Width, 0);
			m_TreeView.Location = new Point(0, 0);
			bool table = (m_mode == Modes.Table);
			m_TreeView.Visible = !table;
			m_GridControl.Visible = table;
			m_rowHeaderGridControl.Visible = table && m_rowHeaderGridControl.HeaderVisible;
			m_columnHeaderGridControl.Visible = table && m_columnHeaderGridControl.HeaderVisible;
			if (table)
			{
				m_vcatGridControl.Location = new Point(0, Height - m_vcatGridControl.Height);
				RefreshGridViewLayout();
			}
			else
			{
				m_vcatGridControl.Visible = false;
				m_TreeView.BringToFront();
			}
			m_TogglerButton.BringToFront();
		}

		private void m_TogglerButton_Click(object sender, EventArgs e)
		{
			slide(m_mode == Modes.Table ? Modes.Tree : Modes.Table);
		}

		private void slide(Modes mode)
		{
			Mode = mode;
			if (onTestTogglerSlidedDelegate != null)
				onTestTogglerSlidedDelegate(this, new TestTogglerSlidedEventArgs(mode));
		}

		private void onSelectElementType(object sender, TestElementChangedEventArgs e)
		{
			if (m_mode != Modes.Table && m_TestDocument.CurrentLayerTestElement != null && m_TestDocument.CurrentLayerTestElement.AddingNode)
				slide(Modes.Table);
		}
		#endregion
	}
}
