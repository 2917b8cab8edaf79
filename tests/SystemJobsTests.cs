/*
 * Exercises jobs that span the whole test, each inside a fresh DemoApplication.Run. Most tests
 * begin with BuildTree, which adds Optical, OC-3, STS-1 and Pattern nodes on the Test Setup page
 * and presses Finish. The helpers then act as a user through reflection-driven clicks and let time
 * pass by pumping. They read results back through the persistency manager's saved files and report
 * data model. Environment variables and a command-line parser field are set before the application
 * runs and restored in finally blocks, so later tests start from the defaults.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// Jobs of the program around the test as a whole: the report's values, script replay,
	/// software option keys, the test name, high temperature, the power-up restore and the test
	/// state after a tree is built again.
	/// </summary>
	public class SystemJobsTests
	{
		#region Helpers
		/// <summary>Builds Optical / OC-3 / STS-1 / Pattern on the Test Setup page and presses Finish.</summary>
		private static PageTestSetup BuildTree(Application8100 application)
		{
			PageTestSetup page = DemoApplication.SetupPage(application);
			// The page is shown before nodes are added, so Add and Finish act on a displayed page.
			DemoApplication.Show(application, page);
			DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
			DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOc3, 1);
			DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeSTS1, 1);
			DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypePattern, 1);
			DemoApplication.Finish(page);
			return page;
		}

		/// <summary>The user's click on a check box or button (it toggles a check box first).</summary>
		private static void Click(Control control)
		{
			typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			DemoApplication.Pump();
		}

		/// <summary>The configuration file the program saves now (the file is removed again).</summary>
		private static string Saved(string file)
		{
			// Saves the test-1 subtree only, and fails at once if the save reports failure.
			Assert.True(SuiBase.Instance.RequestSuiPersistencyMgr().Save(file, ObjectPaths.Test1WithSlash));
			string saved = System.IO.File.ReadAllText(file);
			System.IO.File.Delete(file);
			return saved;
		}

		/// <summary>Lets the instrument's seconds pass.</summary>
		private static void Wait(int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			// Pumps continuously until the wall-clock deadline passes, so timers in the instrument
			// keep running during the wait.
			while (DateTime.Now < end)
				DemoApplication.Pump();
		}

		/// <summary>The rows of the report section whose title ends with title, as "name=value" lines.</summary>
		private static string Section(Application8100 application, string title)
		{
			FolderManagerTest manager = (FolderManagerTest)application.GetTopFolder(0).InstFolderManager;
			XmlDocument document = new XmlDocument();
			// The report data comes from the test's Configuration path and test number of folder
			// 0's manager.
			document.LoadXml(SuiBase.Instance.RequestSuiPersistencyMgr().GenerateReportDataModel(manager.DataPath + "Configuration", manager.TestNumber));
			foreach (Report8100Section section in SuiBase.Instance.GenerateAvailableSection(document, manager.TestNumber))
			{
				if (!section.Title.EndsWith(title))
					continue;
				string rows = string.Empty;
				foreach (string[] row in section.Rows)
					rows += row[0] + "=" + row[row.Length - 1] + "\n";
				return rows;
			}
			// Throwing names the missing section, so a renamed title fails clearly instead of
			// matching nothing.
			throw new InvalidOperationException("no section " + title);
		}
		#endregion

		#region Jobs
		[Fact]
		public void TheReportHoldsTheValuesThePagesShow()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				BuildTree(application);
				PageOpticalPortTx tx = DemoApplication.Page<PageOpticalPortTx>(application);
				DemoApplication.Show(application, tx);
				Click(DemoApplication.Named<CheckBox>(tx, "m_chkLaserOn"));
				DemoApplication.StartTest(application);
				Wait(2500);
				// Start is pressed while the test runs; its Checked state follows the run, as
				// another test in this class asserts.
				DemoApplication.Named<Button>(application.GetTopFolder(0), "m_bttnStart").PerformClick();
				DemoApplication.Pump();
				PagePerformanceMonitoring epms = DemoApplication.Page<PagePerformanceMonitoring>(application);
				DemoApplication.Show(application, epms);
				string efs = DemoApplication.Named<TextBox>(epms, "m_tbEfsNearEnd").Text;
				Assert.NotEqual("0", efs);

				// The trailing newline makes the match exact, so an EFS of 12 cannot match a row
				// holding 123.
				Assert.Contains("EpmsStatistic/Efs=" + efs + "\n", Section(application, "Oc3 [1] Performance Monitoring"));
				string port = Section(application, "Optical Port Rx");
				Assert.Contains("Statistic/PowerLevel=-8.5\n", port);
				Assert.Contains("Statistic/Frequency=155520000\n", port);
				Assert.Contains("ModuleDescription/ModuleShortName=8100 Demo\n", Section(application, "Module Informations"));
			});
		}

		[Fact]
		public void AScriptRecordedBeforeTheTreeWasBuiltGetsEachObjectItUses()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				application.GetButtonTopFolder(2).PerformClick();
				PageToolsScript8100 scriptPage = DemoApplication.Find<PageToolsScript8100>(application.GetTopFolder(2))[0];
				XLedButton record = DemoApplication.Find<XLedButton>(scriptPage)[0];
				// Recording starts on the tools folder before any tree exists, so the script must
				// itself obtain every object it later uses.
				record.PerformClick();
				application.GetButtonTopFolder(0).PerformClick();
				BuildTree(application);
				PageOpticalPortTx tx = DemoApplication.Page<PageOpticalPortTx>(application);
				DemoApplication.Show(application, tx);
				Click(DemoApplication.Named<CheckBox>(tx, "m_chkLaserOn"));
				application.GetButtonTopFolder(2).PerformClick();
				record.PerformClick();
				DemoApplication.Pump();

				string script = DemoApplication.Find<RichTextBox>(scriptPage)[0].Text;
				int laser = script.IndexOf(".LaserStatus = True");
				Assert.NotEqual(-1, laser);
				string name = script.Substring(0, laser);
				// The variable's name is the last whitespace-delimited token before ".LaserStatus
				// = True".
				name = name.Substring(name.LastIndexOfAny(new char[] { ' ', '\t', '\n' }) + 1);
				// The GetInterfaceInstance assignment for the Optical Tx configuration must appear
				// at or after the start of the script and before the laser line, so the variable
				// is set before use.
				Assert.InRange(script.IndexOf(name + " = CType(myInstrument.GetInterfaceInstance(\"/Instrument8100/Test[@id='1']/Tx/Optical[@id='1']/Configuration\")"), 0, laser);
				Assert.Contains("ETestTreeNodeType.TestTreeNodeTypeOptical", script);
				Assert.DoesNotContain("ettnHoSomsDetector", script);
			});
		}

		[Fact]
		public void AnEmptyTestNameIsRefusedAndTheTestTabKeepsItsName()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				BuildTree(application);
				PageTestSummary page = DemoApplication.Page<PageTestSummary>(application);
				DemoApplication.Show(application, page);
				InputDialogTextBox name = DemoApplication.Named<InputDialogTextBox>(page, "m_tbTestName");
				Assert.Equal(1, name.MinCharCount);
				string tab = application.GetButtonTopFolder(0).Text;
				Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs entry = new Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs(string.Empty);
				// The validation method is called directly with an empty string, as the virtual
				// keyboard would call it.
				name.ValidationMethod(name, entry);
				DemoApplication.Pump();
				Assert.False(entry.IsValid);
				// The refused name leaves the folder button's text unchanged and not blank.
				Assert.Equal(tab, application.GetButtonTopFolder(0).Text);
				Assert.NotEqual(string.Empty, tab.Trim());
			});
		}

		[Fact]
		public void AHighTemperatureStopsTheTestSavesItClearsTheTreeAndWarns()
		{
			// The variable is set before the application starts and cleared in finally, so other
			// tests run without it.
			Environment.SetEnvironmentVariable(FaultMonitoringStatistic.HighTemperatureVariable, "6");
			try
			{
				DemoApplication.Run(delegate(Application8100 application)
				{
					PageTestSetup page = BuildTree(application);
					DemoApplication.StartTest(application);
					DemoApplication.Show(application, DemoApplication.Page<PageOpticalPortTx>(application));
					ITestStatistic statistic = (ITestStatistic)application.InstrumentInstance.GetInterfaceInstance(ObjectPaths.Test1WithSlash + "Statistic");
					Assert.Equal(ETestState.TestStateMonitoringStopped, statistic.TestState);
					// Closes the modal warnings the job raises and collects their texts, returned
					// by Stop.
					SystemTests.ModalDialogCloser dialogs = new SystemTests.ModalDialogCloser(application);
					// The job runs (and its warning is closed) within one of these pumps.
					for (DateTime end = DateTime.Now.AddSeconds(10); statistic.TestState != ETestState.TestStateNotMounted && DateTime.Now < end; )
						DemoApplication.Pump();
					string[] messages = dialogs.Stop();
					// The saved file must be the one whose name appears in the single warning, so
					// a stray file from another run is not accepted.
					string file = Array.Find(System.IO.Directory.GetFiles(application.ConfigurationDataPath, "hightemperature_*.cfg"),
						delegate(string name) { return messages.Length == 1 && messages[0].Contains(System.IO.Path.GetFileName(name)); });
					Assert.NotNull(file);
					System.IO.File.Delete(file);
					// The cleared tree leaves no Test Summary page in folder 0.
					Assert.Empty(DemoApplication.Find<PageTestSummary>(application.GetTopFolder(0)));
					// The Test Setup page, kept from the Optical Port's tabs, shows in its tab.
					Assert.True(page.Visible && page.Enabled);
					// The setup page's screen origin equals its parent's, so it fills its tab
					// rather than sitting where the Optical Port's tabs placed it.
					Assert.Equal(page.Parent.PointToScreen(System.Drawing.Point.Empty), page.PointToScreen(System.Drawing.Point.Empty));
				});
			}
			finally
			{
				Environment.SetEnvironmentVariable(FaultMonitoringStatistic.HighTemperatureVariable, null);
			}
		}

		[Fact]
		public void StartedByTheShellTheTreeASettingAndTheRunningTestComeBackAtTheNextStart()
		{
			// The shell argument as the command line parser reads it from the process's own arguments.
			System.Reflection.FieldInfo shell = typeof(CommandLineParserBase).GetField("m_isShellPresent", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
			// A fresh temporary data folder per run keeps saved power-up state from leaking
			// between runs.
			string data = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "sui8100-powerup-" + Guid.NewGuid().ToString("N"));
			string previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", data);
			// Marks the parser as started by the shell before the first run, so that run saves a
			// power-up state.
			shell.SetValue(CommandLineParser8100.Instance, true);
			try
			{
				DemoApplication.Run(delegate(Application8100 application)
				{
					BuildTree(application);
					PageOpticalPortTx tx = DemoApplication.Page<PageOpticalPortTx>(application);
					DemoApplication.Show(application, tx);
					Click(DemoApplication.Named<CheckBox>(tx, "m_chkLaserOn"));
					DemoApplication.StartTest(application);
				});
				DemoApplication.Run(delegate(Application8100 application)
				{
					TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
					// The second run under the shell restores the tree, the laser setting and the
					// running test.
					Assert.True(folder.IsTestRunning());
					Assert.True(DemoApplication.Page<PageTestSummary>(application).Visible);
					Assert.True(DemoApplication.Named<CheckBox>(DemoApplication.Page<PageOpticalPortTx>(application), "m_chkLaserOn").Checked);
				});
				// Without the shell flag, the third run restores nothing, so no Test Summary page
				// appears.
				shell.SetValue(CommandLineParser8100.Instance, false);
				DemoApplication.Run(delegate(Application8100 application)
				{
					Assert.Empty(DemoApplication.Find<PageTestSummary>(application.GetTopFolder(0)));
				});
			}
			finally
			{
				shell.SetValue(CommandLineParser8100.Instance, false);
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", previous);
				if (System.IO.Directory.Exists(data))
					System.IO.Directory.Delete(data, true);
			}
		}

		[Fact]
		public void ASavedConfigurationHoldsNoObjectOfADeletedNode()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				BuildTree(application);
				string file = System.IO.Path.Combine(application.ConfigurationDataPath, "SystemJobsTests.cfg");
				// The first save still holds the Pattern node's objects.
				Assert.Contains("/Pattern[", Saved(file));
				ITestConfiguration configuration = (ITestConfiguration)application.InstrumentInstance.GetInterfaceInstance(ObjectPaths.Test1WithSlash + "Configuration");
				configuration.ConfigureTestTree();
				ITestTreeNodeConfiguration sts1 = configuration.GetTestTreeNode(ObjectPaths.Test1WithSlash + "Tx/Optical[@id='1']/Oc3[@id='1']/STS1[@id='1']/");
				// The extra -1 arguments are passed as they stand; only the Pattern child of STS-1
				// number 1 is removed.
				sts1.RemoveChild(ETestTreeNodeType.TestTreeNodeTypePattern, 1, -1, -1, -1, -1);
				// Mount applies the changed tree, and the pump lets the pages follow before the
				// second save.
				configuration.Mount();
				DemoApplication.Pump();
				Assert.DoesNotContain("/Pattern[", Saved(file));
			});
		}

		[Fact]
		public void StartAndSaveTellAMountedTestFromARunningOneAndStartRunsTheTestAgainAfterSetupStoppedIt()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = BuildTree(application);
				XButton start = DemoApplication.Named<XButton>(application.GetTopFolder(0), "m_bttnStart");
				Button save = DemoApplication.Named<Button>(application.GetTopFolder(0), "m_bttnSave");
				TestStatistic statistic = (TestStatistic)application.InstrumentInstance.GetInterfaceInstance(ObjectPaths.Test1WithSlash + "Statistic");
				// Waits for the build to settle before checking the buttons: a mounted test has
				// Start enabled and unchecked, and Save enabled.
				Wait(1500);
				Assert.True(start.Enabled && !start.Checked && save.Enabled);
				DemoApplication.StartTest(application);
				// A running test checks Start and disables Save.
				Assert.True(start.Enabled && start.Checked && !save.Enabled);

				// Setup stops the run; Finish mounts the test again and Start runs it.
				DemoApplication.Show(application, page);
				DemoApplication.Finish(page);
				DemoApplication.Finish(page);
				DemoApplication.StartTest(application);
				// The statistic object fetched before setup ran still reports the new run, so the
				// same instance is kept across the remount.
				Assert.True(statistic.IsRunning);
				Assert.True(start.Enabled);
			});
		}
		#endregion
	}
}
