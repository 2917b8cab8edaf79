using System;
using System.Drawing;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// The places, headers and names the Test Setup grid and tree show, and the settings the
	/// property panel shows for a node.
	/// </summary>
	public class TestSetupPlacesTests
	{
		#region Helpers
		/// <summary>The sub-grid of a split layer grid whose range starts above lowerBound.</summary>
		private static TestSonetSDHGridControl SubGrid(PageTestSetup page, int lowerBound)
		{
			foreach (TestSonetSDHGridControl grid in DemoApplication.Find<TestSonetSDHGridControl>(page.Parent))
			{
				if (!(grid is TestSonetSDHGridControlComposite) && grid.Visible && grid.LowerBound == lowerBound)
					return grid;
			}
			throw new InvalidOperationException("no sub-grid from " + lowerBound);
		}

		/// <summary>The title of the property panel (the edited node's name and place).</summary>
		private static string Title(PageTestSetup page)
		{
			foreach (Label label in DemoApplication.Find<Label>(Assert.Single(DemoApplication.Find<TestSonetSDHPropertyGridView>(page))))
			{
				if (label.Visible && label.Text.EndsWith(" Config"))
					return label.Text;
			}
			return null;
		}

		/// <summary>The point of a grid at which the mouse finds the cell of a location.</summary>
		private static Point PointOf(GridControl grid, int location)
		{
			for (int y = 1; y < grid.ClientSize.Height; y += 3)
			{
				for (int x = 1; x < grid.ClientSize.Width; x += 3)
				{
					GridCell cell = grid.GetCellFromScreen(new PointF(x, y));
					if (cell != null && cell.Location == location)
						return new Point(x, y);
				}
			}
			throw new InvalidOperationException("no cell " + location);
		}
		#endregion

		[Fact]
		public void AClickInALowerSubGridMakesTheNodeAtThePlaceClicked()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				TestSonetSDHDocument document = DemoApplication.Document(page);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeStm4, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeAU4, 1);
				DemoApplication.Press(page, "Next");
				DemoApplication.Press(page, document.GetNodeName(ETestTreeNodeType.TestTreeNodeTypeTu12));

				// Place 9 of TUG-3 [2]: TUG-2 [2], TU-12 [2]; it shows in that sub-grid only.
				TestSonetSDHGridControl tug3 = SubGrid(page, 21);
				Point point = PointOf(tug3, 8);
				tug3.m_GridControl_Click(tug3, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
				DemoApplication.Pump();
				Assert.Equal("TU-12 [2,2,2] Config", Title(page));
				Assert.Single(tug3.CellsList.SelectedCells);
				Assert.Empty(SubGrid(page, 42).CellsList.SelectedCells);
			});
		}
	}
}
