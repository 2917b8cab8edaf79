using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// The Test Setup page: the user builds the test tree with its buttons, grid and tree, edits
	/// node settings, deletes nodes and mounts the test (Finish); the Test folder then shows the
	/// pages of the tree's layers.
	/// </summary>
	public class TestSetupTests
	{
		#region Helpers
		/// <summary>Selects the node of element in the tree view, as a click on it does.</summary>
		private static void SelectInTree(PageTestSetup page, TestElement element)
		{
			TreeView tree = Assert.Single(DemoApplication.Find<TestSonetSDHTreeView>(page));
			ArrayList nodes = new ArrayList(tree.Nodes);
			for (int i = 0; i < nodes.Count; i++)
			{
				TreeNode node = (TreeNode)nodes[i];
				if (node.Tag == element)
				{
					tree.SelectedNode = node;
					DemoApplication.Pump();
					return;
				}
				nodes.AddRange(node.Nodes);
			}
			throw new InvalidOperationException("no tree node for " + element.Name);
		}

		/// <summary>Runs action and answers Yes to the question box it opens.</summary>
		private static void AnswerYes(MethodInvoker action)
		{
			using (Timer timer = new Timer())
			{
				timer.Interval = 100;
				timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form.Modal)
						{
							timer.Stop();
							form.DialogResult = DialogResult.Yes;
							return;
						}
					}
				};
				timer.Start();
				action();
			}
			DemoApplication.Pump();
		}

		/// <summary>The visible control of the settings pane labelled label.</summary>
		private static TestPropertyGridControl Setting(PageTestSetup page, string label)
		{
			foreach (TestPropertyGridControl control in DemoApplication.Find<TestPropertyGridControl>(page))
			{
				if (control.Visible && control.Label.Text == label)
					return control;
			}
			throw new InvalidOperationException("no setting " + label);
		}

		/// <summary>Picks the item at index in a combo box of the pane, as the user does.</summary>
		private static void Choose(ComboBox comboBox, int index)
		{
			comboBox.SelectedIndex = index;
			LayerResultTests.Commit(comboBox);
		}

		private static int PagesOf<T>(Application8100 application) where T : Control
		{
			return DemoApplication.Find<T>(application.GetTopFolder(0)).Count;
		}

		#endregion

		#region Jobs
		[Fact]
		public void AUserBuildsAnOpticalTreeWithTheMouseAndFinishShowsItsLayerPages()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				// The editors are shown from the start, not only the Finish button.
				Assert.True(Assert.Single(DemoApplication.Find<TestSonetSDHTogglerGridTree>(page)).Visible);
				Assert.True(Assert.Single(DemoApplication.Find<TestSonetSDHDataPathSelectorView>(page)).Visible);
				Assert.True(Assert.Single(DemoApplication.Find<TestSonetSDHPropertyGridView>(page)).Visible);

				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOc48, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeSTS1, 10);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypePattern, 1);
				TestSonetSDHElement sts1 = (TestSonetSDHElement)DemoApplication.Document(page).CurrentLayerTestElement;
				Assert.Equal(ETestTreeNodeType.TestTreeNodeTypeSTS1, sts1.TestTreeNodeType);
				Assert.Contains("STS1[@id='1,4,1']", (string)sts1.DataPathList[0]);

				DemoApplication.Finish(page);
				Assert.Equal("Setup", page.m_bttnSetup.Text);
				Assert.True(page.Enabled);
				Assert.Equal(1, PagesOf<PageOpticalPortTx>(application));
				Assert.Equal(1, PagesOf<PageSectionRsTx>(application));
				Assert.Equal(1, PagesOf<PageLineMultiplexTx>(application));
				Assert.Equal(1, PagesOf<PageHighOrderPathTx>(application));
				Assert.Equal(1, PagesOf<PagePatternTx>(application));
			});
		}

		[Fact]
		public void AFramingChosenInTheSettingsOfADs1NodeReachesTheInstrument()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeBantam, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeDS1, 1);
				TestElement ds1 = DemoApplication.Document(page).CurrentEditTestElement;
				IDs1ConfigurationRx configuration = (IDs1ConfigurationRx)InstrumentInterface.Request(application.InstrumentInstance,
					(string)ds1.DataPathList[0] + "Configuration").InterfaceInstance;
				Assert.Equal(EDs1Framing.SON1_04_10_G704, configuration.Framing);

				TestPropertyGridControl framing = Setting(page, "Framing");
				Choose(framing.ComboBox, 1);

				Assert.Equal(EDs1Framing.Sf, configuration.Framing);
				Assert.Equal(framing.ComboBox.Text, ds1.GetAttribute("Framing"));
			});
		}

		[Fact]
		public void DeletingANodeAfterFinishAndSetupRemovesItsChildrenAndTheirPages()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
				TestElement optical = DemoApplication.Document(page).CurrentEditTestElement;
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOc48, 1);
				TestElement oc48 = DemoApplication.Document(page).CurrentEditTestElement;
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeSTS1, 1);
				DemoApplication.Finish(page);
				DemoApplication.Finish(page);
				Assert.Equal("Finish", page.m_bttnSetup.Text);
				// Setup lays the editors out again: the buttons stay beside the tree.
				Assert.False(page.m_bttnSetup.Bounds.IntersectsWith(Assert.Single(DemoApplication.Find<TestSonetSDHTogglerGridTree>(page)).Bounds));

				// Once a node is removed, the event that follows reports the parent it left.
				ArrayList leftParents = new ArrayList();
				DemoApplication.Document(page).TestNodeAfterRemoved += delegate(object sender, TestXmlNodeChangedEventArgs e) { leftParents.Add(e.OldParent); };
				SelectInTree(page, oc48);
				AnswerYes(delegate { DemoApplication.Press(page, "Delete"); });

				Assert.Null(oc48.ParentNode);
				Assert.Same(optical, leftParents[leftParents.Count - 1]);
				Assert.Equal(0, optical.ChildNodes.Count);
				Assert.True(page.Enabled);
				Assert.Equal(1, PagesOf<PageOpticalPortTx>(application));
				Assert.Equal(0, PagesOf<PageSectionRsTx>(application));
				Assert.Equal(0, PagesOf<PageHighOrderPathTx>(application));
			});
		}

		[Fact]
		public void ClearTestEmptiesTheTreeAndLeavesOnlyTheSetupPage()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				TestSonetSDHDocument document = DemoApplication.Document(page);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOc3, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeSTS1, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypePattern, 1);
				DemoApplication.Finish(page);
				DemoApplication.Finish(page);
				// The tab strip is scrolled to its end with its right arrow first.
				TabControl tabs = (TabControl)page.Parent.Parent;
				for (int click = 0; click < tabs.TabCount; click++)
					typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(tabs,
						new object[] { new MouseEventArgs(MouseButtons.Left, 1, tabs.Width - 6, 10, 0) });

				AnswerYes(delegate { DemoApplication.Press(page, "Clear Test"); });
				for (int wait = 0; wait < 5; wait++)
					DemoApplication.Pump();

				Assert.Equal(0, document.TestCaseElement.ChildNodes.Count);
				Assert.True(page.Enabled);
				Assert.Equal(0, PagesOf<PageOpticalPortTx>(application));
				Assert.Equal(0, PagesOf<PageSectionRsTx>(application));
				// The user can build a new tree.
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeBnc, 1);
				Assert.Equal(1, document.TestCaseElement.ChildNodes.Count);
			});
		}
		#endregion

		#region Rules
		/// <summary>
		/// The settings pane shows the entry whose text is the held value's, not the first one
		/// that starts with it (PCM30CRC4 for PCM30).
		/// </summary>
		[Fact]
		public void TheSettingsPaneShowsTheE1FramingChosenNotALongerOneStartingLikeIt()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeBantam, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeE1, 1);
				TestPropertyGridControl framing = Setting(page, "Framing");
				Choose(framing.ComboBox, framing.ComboBox.FindStringExact("PCM30"));
				DemoApplication.Pump();
				Assert.Equal("PCM30", Setting(page, "Framing").ComboBox.Text);
			});
		}

		/// <summary>
		/// A CID typed in the GFP settings (the keyboard validates it, then sets the text before
		/// the instrument's change notice arrives) is the one the instrument keeps and the pane
		/// shows.
		/// </summary>
		[Fact]
		public void ACidTypedInTheGfpSettingsIsKeptByTheInstrumentAndShown()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc48,
					ETestTreeNodeType.TestTreeNodeTypeHOPvcg, ETestTreeNodeType.TestTreeNodeTypeGfpFramming);
				PageTestSetup page = DemoApplication.SetupPage(application);
				TestElement gfp = (TestElement)DemoApplication.Document(page).FindXMLNodeByTheNodeType(ETestTreeNodeType.TestTreeNodeTypeGfpFramming);
				SelectInTree(page, gfp);
				TestPropertyGridControl cid = DemoApplication.Find<TestPropertyGridControl>(page).Find(delegate(TestPropertyGridControl control)
				{
					return control.Visible && control.PropertyControlType == TestPropertyGridControl.PROPERTY_CONTROL_TYPE.TextBox;
				});
				ValidationArgs entry = new ValidationArgs("9");
				cid.TextBox.ValidationMethod(cid.TextBox, entry);
				Assert.True(entry.IsValid);
				cid.TextBox.Text = "9";
				for (int wait = 0; wait < 3; wait++)
					DemoApplication.Pump();
				Assert.Equal("9", gfp.GetAttribute("CID"));
				Assert.Equal("9", cid.TextBox.Text);
				// The channel's Rx page expects it.
				Assert.Equal("9", DemoApplication.Named<TextBox>(DemoApplication.Page<PageGfpChannelRx>(application), "m_tbCid").Text);
			});
		}

		/// <summary>
		/// Clear Test on a tree with a VCAT group removes the members before their group: the
		/// program's handlers log no error. The group saved before loads after it: its Tx page
		/// lists the members, and the Test Setup title and child-type buttons show the level the
		/// grid shows (the test case's).
		/// </summary>
		[Fact]
		public void ClearTestOfAVcatGroupLogsNoErrorAndTheGroupSavedLoadsAfterIt()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				VcatTests.FinishTwoMemberGroup(application);
				PageTestSetup page = DemoApplication.SetupPage(application);
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				string file = Path.Combine(application.ConfigurationDataPath, "TestSetupTests.cfg");
				Assert.True(application.RequestSuiPersistencyMgr().Save(file, ((FolderManagerTest)folder.InstFolderManager).DataPath));
				DemoApplication.Finish(page);
				TextWriter output = Console.Error;
				StringWriter errors = new StringWriter();
				Console.SetError(errors);
				try
				{
					AnswerYes(delegate { DemoApplication.Press(page, "Clear Test"); });
					for (int wait = 0; wait < 5; wait++)
						DemoApplication.Pump();
					Assert.Equal(0, DemoApplication.Document(page).TestCaseElement.ChildNodes.Count);
					folder.LoadConfiguration(file);
					DemoApplication.Pump();
				}
				finally
				{
					Console.SetError(output);
					File.Delete(file);
				}
				Assert.DoesNotContain("Exception", errors.ToString());
				Assert.Equal(2, DemoApplication.Find<VcgMemberInfoTx>(DemoApplication.Page<PageVcatGroupTx>(application)).Count);
				Assert.Equal("Test Setup", page.SeparatorTitle.Text);
				Assert.Empty(DemoApplication.Find<Button>(page).FindAll(delegate(Button button) { return button.Tag is string; }));
			});
		}

		[Fact]
		public void TheGridOffersThePlacesNoChildOfAnyTypeTakesAndFreesThemOnDelete()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				TestSonetSDHDocument document = DemoApplication.Document(page);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOc48, 1);
				DemoApplication.Press(page, "Next");
				Assert.Equal(48, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1).Count);
				Assert.Equal(16, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3c).Count);

				// An STS-3c takes three STS-1 places.
				DemoApplication.AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS3c, 1);
				TestElement sts3c = document.CurrentEditTestElement;
				Assert.Equal(45, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1).Count);
				Assert.Equal(15, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3c).Count);
				ArrayList sts1Places = DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1);
				Assert.False(sts1Places.Contains(1) || sts1Places.Contains(3));
				Assert.True(sts1Places.Contains(4));

				SelectInTree(page, sts3c);
				AnswerYes(delegate { DemoApplication.Press(page, "Delete"); });
				Assert.Equal(48, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1).Count);
				Assert.Equal(16, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3c).Count);
			});
		}
		#endregion
	}
}
