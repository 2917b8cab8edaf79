/*
 * Checks what the Test Setup page's grids, tree and property panel show after nodes are added
 * through the DemoApplication helpers. OnOpticalLine starts the program, adds an optical port and
 * a line of the given type, and then hands the page and its document to each test's check. The
 * helpers find controls as the screen shows them. SubGrid picks a visible plain sub-grid by its
 * lower bound, Title reads the panel label ending in " Config", Property finds a visible panel
 * control by label prefix, and PointOf scans a grid for a point over a given location.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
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
		/// <summary>
		/// The check OnOpticalLine runs once the optical port and its line are in place.
		/// </summary>
		private delegate void LineCheck(PageTestSetup page, TestSonetSDHDocument document);

		/// <summary>Starts the program, adds an optical port with a line of that type, then checks.</summary>
		private static void OnOpticalLine(ETestTreeNodeType line, LineCheck check)
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				TestSonetSDHDocument document = DemoApplication.Document(page);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
				DemoApplication.Add(page, line, 1);
				check(page, document);
			});
		}

		/// <summary>The sub-grid of a split layer grid whose range starts above lowerBound.</summary>
		private static TestSonetSDHGridControl SubGrid(PageTestSetup page, int lowerBound)
		{
			// Searches from the page's parent rather than from the page itself, and skips
			// composite grids.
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
			// Assert.Single requires exactly one property grid view on the page.
			foreach (Label label in DemoApplication.Find<Label>(Assert.Single(DemoApplication.Find<TestSonetSDHPropertyGridView>(page))))
			{
				if (label.Visible && label.Text.EndsWith(" Config"))
					return label.Text;
			}
			// Null when no visible label ends in " Config".
			return null;
		}

		/// <summary>The visible property control of the panel whose label starts with name.</summary>
		private static TestPropertyGridControl Property(PageTestSetup page, string name)
		{
			foreach (TestPropertyGridControl control in DemoApplication.Find<TestPropertyGridControl>(page))
			{
				if (control.Visible && control.Label.Text.StartsWith(name))
					return control;
			}
			throw new InvalidOperationException("no property " + name);
		}

		/// <summary>The point of a grid at which the mouse finds the cell of a location.</summary>
		private static Point PointOf(GridControl grid, int location)
		{
			// Scans from (1,1) in 3-pixel steps, row by row, so any cell at least 3 pixels wide
			// and high is found, and the topmost, then leftmost, hit is returned.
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
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeStm4, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeAU4, 1);
				DemoApplication.Press(page, "Next");
				DemoApplication.Press(page, document.GetNodeName(ETestTreeNodeType.TestTreeNodeTypeTu12));

				// Place 9 of TUG-3 [2]: TUG-2 [2], TU-12 [2]; it shows in that sub-grid only.
				TestSonetSDHGridControl tug3 = SubGrid(page, 21);
				Point point = PointOf(tug3, 8);
				Assert.Equal("2,2,2", tug3.GetCellFromScreen(point).Text);
				// The grid's click handler is called directly with a left click at the found
				// point.
				tug3.m_GridControl_Click(tug3, new MouseEventArgs(MouseButtons.Left, 1, point.X, point.Y, 0));
				DemoApplication.Pump();
				Assert.Equal("TU-12 [2,2,2] Config", Title(page));
				Assert.Single(tug3.CellsList.SelectedCells);
				// The next sub-grid, above 42, must keep no selection.
				Assert.Empty(SubGrid(page, 42).CellsList.SelectedCells);
			});
		}

		[Fact]
		public void EachFreePlaceShowsItsNumberAndAHeaderGoesWithItsGrid()
		{
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeOc12, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				DemoApplication.Press(page, "Next");
				DemoApplication.Press(page, document.GetNodeName(ETestTreeNodeType.TestTreeNodeTypeSTS1));
				// Read as shown, row by row: STS-1 [1,1] to [4,3], three to a row.
				TestSonetSDHGridControlComposite grid = Assert.Single(DemoApplication.Find<TestSonetSDHGridControlComposite>(page));
				string texts = "";
				for (int row = 0; row < 4; row++)
				{
					for (int column = 0; column < 3; column++)
						texts += grid.GetCellFromScreen(new PointF(grid.ClientSize.Width * (2 * column + 1) / 6, grid.ClientSize.Height * (2 * row + 1) / 8)).Text + " ";
				}
				Assert.Equal("1,1 1,2 1,3 2,1 2,2 2,3 3,1 3,2 3,3 4,1 4,2 4,3 ", texts);

				// The VT1.5 grid has its VTG header row; the pattern grid below it has none.
				DemoApplication.AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS1, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeVT15, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypePattern, 1);
				// No header grid may stay visible once the pattern is added.
				Assert.DoesNotContain(DemoApplication.Find<TestHeaderGridControl>(page), delegate(TestHeaderGridControl header) { return header.Visible; });
			});
		}

		[Fact]
		public void AnAu4UnderStm4IsPaintedOnTheRowOfItsPlaces()
		{
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeStm4, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				// Places 4 to 6, AU-4 [2]: the second of the four rows of three.
				TestSonetSDHGridControlComposite grid = Assert.Single(DemoApplication.Find<TestSonetSDHGridControlComposite>(page));
				DemoApplication.Press(page, "Next");
				DemoApplication.Press(page, document.GetNodeName(ETestTreeNodeType.TestTreeNodeTypeAU4));
				// CellsList[3] is place 4, the first place of AU-4 [2].
				Assert.Equal("2", grid.CellsList[3].Text);
				DemoApplication.Click<TestSonetSDHGridControlComposite>(page, 3);
				for (int column = 0; column < 3; column++)
				{
					// Height × 3 / 8 is the middle of the second of four rows, and each of its
					// three cells must carry the edited element as its Tag.
					GridCell cell = grid.GetCellFromScreen(new PointF(grid.ClientSize.Width * (2 * column + 1) / 6, grid.ClientSize.Height * 3 / 8));
					Assert.Same(document.CurrentEditTestElement, cell.Tag);
				}
			});
		}

		[Fact]
		public void AVcatMemberIsNamedByItsOwnType()
		{
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeOc48, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				DemoApplication.Press(page, "Next");
				DemoApplication.Click<TestSonetSDHVCATGridControl>(page, 1);
				DemoApplication.AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg, 2);
				Assert.StartsWith("STS-1-v ", Title(page));
			});
		}


		[Fact]
		public void AnOpticalPortShowsItsWavelengthAndItsConnectorNumber()
		{
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeOc3, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				// The test case's first child, the optical port, becomes the edited node.
				document.CurrentEditTestElement = (TestElement)document.TestCaseElement.FirstChild;
				DemoApplication.Pump();
				Assert.Equal("Wavelength: 1310nm", Property(page, "Wavelength").Label.Text);
				TreeView tree = Assert.Single(DemoApplication.Find<TestSonetSDHTreeView>(page));
				// The optical port is the first child of the tree's root node.
				Assert.Equal("Optical [1]", tree.Nodes[0].Nodes[0].Text);
			});
		}
		[Fact]
		public void ALoadedConfigurationShowsItsClockModeOnTheTestConfig()
		{
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeOc3, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				Application8100 application = (Application8100)SuiBase.Instance;
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				ITestConfiguration configuration = (ITestConfiguration)InstrumentInterface.Request(application.InstrumentInstance,
					ObjectPaths.Test1WithSlash + "Configuration").InterfaceInstance;
				// The configuration is saved with line clock, switched to internal clock, then
				// loaded again; the loaded value must win.
				configuration.ClockMode = EClockMode.eLineClock;
				string file = Path.Combine(application.ConfigurationDataPath, "TestSetupPlacesTests.cfg");
				try
				{
					Assert.True(application.RequestSuiPersistencyMgr().Save(file, ((FolderManagerTest)folder.InstFolderManager).DataPath));
					configuration.ClockMode = EClockMode.eInternalClock;
					DemoApplication.Pump();
					folder.LoadConfiguration(file);
					DemoApplication.Pump();
				}
				finally
				{
					// The file is deleted in finally, whatever the save or load did.
					File.Delete(file);
				}
				// Editing the test case itself shows its settings, Clock Mode among them.
				document.CurrentEditTestElement = document.TestCaseElement;
				DemoApplication.Pump();
				Assert.Equal(EClockMode.eLineClock, configuration.ClockMode);
				Assert.Equal("Line Clock", Property(page, "Clock Mode").ComboBox.Text);
			});
		}

		[Fact]
		public void ASonetTreeShowsSonetPageTitlesAndKeyTextsKeepTheirDigits()
		{
			OnOpticalLine(ETestTreeNodeType.TestTreeNodeTypeOc3, delegate(PageTestSetup page, TestSonetSDHDocument document)
			{
				Application8100 application = (Application8100)SuiBase.Instance;
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeSTS1, 1);
				DemoApplication.Finish(page);
				string tabs = "";
				foreach (TabPage tab in DemoApplication.Named<TabControl>(application.GetTopFolder(0), "m_pageFolderTab").TabPages)
					tabs += tab.Text + "|";
				Assert.Contains("|Section Tx / Section Rx|Section OH Tx / Section OH Rx|Line Tx / Line Rx|", tabs);
				Assert.Contains("|STS Path Tx / STS Path Rx|", tabs);
				// The translated text of an enum value must keep its digits.
				Assert.Equal("1000 Mbps", Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue(typeof(EExternalEthernetSignalRate),
					(long)EExternalEthernetSignalRate.e1000Mbps, application.SonetSdhTranslator, "SonetSdh.Gfp.Channel.Rate"));
			});
		}
	}
}
