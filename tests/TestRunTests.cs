using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// The Test folder's controls: start/stop, reset, history reset and the global alarm LEDs,
	/// saving and loading a configuration, and the report.
	/// </summary>
	public class TestRunTests
	{
		#region Helpers
		/// <summary>
		/// Builds Optical / OC-3 / STS-1 / Pattern in the instrument as the Test Setup page does,
		/// mounts it and lets the folder build its pages.
		/// </summary>
		private static ITestTreeNodeConfiguration MountTree(Application8100 application)
		{
			Button start = DemoApplication.Named<Button>(application.GetTopFolder(0), "m_bttnStart");
			ITestConfiguration configuration = Configuration(application);
			configuration.ConfigureTestTree();
			ITestTreeNodeConfiguration node = configuration.RootTestTreeNode;
			ITestTreeNodeConfiguration sts1 = null;
			foreach (ETestTreeNodeType type in new ETestTreeNodeType[] { ETestTreeNodeType.TestTreeNodeTypeOptical,
				ETestTreeNodeType.TestTreeNodeTypeOc3, ETestTreeNodeType.TestTreeNodeTypeSTS1, ETestTreeNodeType.TestTreeNodeTypePattern })
			{
				node.AddChild(type, 1, -1, -1, -1, -1);
				if (type == ETestTreeNodeType.TestTreeNodeTypePattern)
					break;
				node = (ITestTreeNodeConfiguration)node.ActiveChildren[0];
				sts1 = node;
			}
			configuration.Mount();
			for (int wait = 0; wait < 40 && !start.Enabled; wait++)
				DemoApplication.Pump();
			return sts1;
		}

		/// <summary>Switches the laser of the tree's optical port on or off, as its Tx page's check box does.</summary>
		internal static void SwitchLaser(Application8100 application, bool on)
		{
			((IOpticalConnectorConfigurationTx)InstrumentInterface.Request(application.InstrumentInstance,
				ObjectPaths.Test1WithSlash + "Tx/Optical[@id='1']/Configuration").InterfaceInstance).LaserStatus = on;
		}

		internal static ITestConfiguration Configuration(Application8100 application)
		{
			return (ITestConfiguration)InstrumentInterface.Request(application.InstrumentInstance,
				ObjectPaths.Test1WithSlash + "Configuration").InterfaceInstance;
		}

		private static ETestState TestState(Application8100 application)
		{
			return ((ITestStatistic)InstrumentInterface.Request(application.InstrumentInstance,
				ObjectPaths.Test1WithSlash + "Statistic").InterfaceInstance).TestState;
		}

		/// <summary>Start, Reset, History reset, Save, Report: "1" enabled, "0" disabled.</summary>
		private static string Buttons(Control folder)
		{
			string enabled = string.Empty;
			foreach (string name in new string[] { "m_bttnStart", "m_bttnReset", "m_bttnHistoryReset", "m_bttnSave", "m_bttnReport" })
				enabled += DemoApplication.Named<Button>(folder, name).Enabled ? "1" : "0";
			return enabled;
		}

		/// <summary>Lets the instrument's seconds pass until the test is in the given state.</summary>
		private static void PumpUntil(Application8100 application, ETestState state)
		{
			for (int wait = 0; wait < 40 && TestState(application) != state; wait++)
				DemoApplication.Pump();
			Assert.Equal(state, TestState(application));
			DemoApplication.Pump();
		}

		/// <summary>The report dialog, driven below its file dialog as its Generate button does.</summary>
		private class ReportDialog : PopupReportGenerator
		{
			public ReportDialog(TopFolder folder) : base(folder)
			{
			}

			public void Generate(string fileName, int formatIndex)
			{
				m_saveReportFileName = fileName;
				m_cbFileType.SelectedIndex = formatIndex;
				FolderManagerTest manager = (FolderManagerTest)m_topFolder.InstFolderManager;
				XmlDocument document = new XmlDocument();
				document.LoadXml(SuiBase.Instance.RequestSuiPersistencyMgr().GenerateReportDataModel(
					manager.DataPath + "Configuration", manager.TestNumber));
				generateReport(document);
			}
		}
		#endregion

		#region Jobs
		[Fact]
		public void StartRunsTheTestAndStopLeavesItForAnalysis()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				Label testTime = DemoApplication.Named<Label>(folder, "m_testDescription");
				Assert.Equal("[   --:--:-- ]", testTime.Text);
				MountTree(application);
				// A mounted test waits for its start: Start starts it, its setup can be saved.
				PumpUntil(application, ETestState.TestStateAnalysisStopped);
				Assert.Equal("10011", Buttons(folder));

				// Every control waits for the state the instrument reports next.
				DemoApplication.Named<Button>(folder, "m_bttnStart").PerformClick();
				Assert.Equal("00000", Buttons(folder));
				Assert.Equal(ETestState.TestStateMonitoringStarted, TestState(application));
				PumpUntil(application, ETestState.TestStateMonitoringStopped);
				Assert.Equal("11100", Buttons(folder));
				Assert.Matches(new Regex(@"^\[ +\d\d:\d\d:\d\d \]$"), testTime.Text);

				// While monitoring, Start stops the run; the results are then saved or reported.
				DemoApplication.Named<Button>(folder, "m_bttnStart").PerformClick();
				DemoApplication.Pump();
				Assert.Equal(ETestState.TestStateAnalysisStopped, TestState(application));
				Assert.Equal("10011", Buttons(folder));
			});
		}

		[Fact]
		public void ResetRestartsTheTestTimeAndHistoryResetClearsTheGlobalAlarmHistory()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				ITestTreeNodeConfiguration sts1 = MountTree(application);
				DemoApplication.Named<Button>(folder, "m_bttnStart").PerformClick();
				PumpUntil(application, ETestState.TestStateMonitoringStopped);
				Label testTime = DemoApplication.Named<Label>(folder, "m_testDescription");
				for (int wait = 0; wait < 40 && testTime.Text.EndsWith("00:00:00 ]"); wait++)
					DemoApplication.Pump();
				Assert.DoesNotContain("00:00:00", testTime.Text);

				// The laser is on: the Rx side receives a signal, no LOS.
				SwitchLaser(application, true);
				// A path alarm generated on the STS-1 Tx side is looped back to its Rx side.
				IHopInjection injection = (IHopInjection)InstrumentInterface.Request(application.InstrumentInstance,
					sts1.NodeInformation.DatapathList[2].DataPath + "Injection").InterfaceInstance;
				injection.AlarmGenerationStatus = true;
				DemoApplication.Pump();
				SuiLed8100 history = DemoApplication.Named<SuiLed8100>(folder, "m_ledHistoryGlobalStatus");
				SuiLed8100 current = DemoApplication.Named<SuiLed8100>(folder, "m_ledCurrentGlobalStatus");
				Assert.True(history.Value && current.Value);
				injection.AlarmGenerationStatus = false;
				DemoApplication.Pump();
				Assert.True(history.Value);
				Assert.False(current.Value);

				DemoApplication.Named<Button>(folder, "m_bttnHistoryReset").PerformClick();
				DemoApplication.Pump();
				Assert.False(history.Value);
				DemoApplication.Named<Button>(folder, "m_bttnReset").PerformClick();
				DemoApplication.Pump();
				Assert.EndsWith("00:00:00 ]", testTime.Text);
			});
		}

		[Fact]
		public void ALoadedConfigurationBringsBackTheSavedTestTreeAndPageSettings()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				MountTree(application);
				TabControl pages = DemoApplication.Named<TabControl>(folder, "m_pageFolderTab");
				int tabs = pages.TabCount;
				SettingElement setting = folder.GetSettingsElement("OpticalPortRx_FrequencyOffsetRxUnit");
				object saved = setting.Value;
				setting.Value = (long)FrequencyUnit.Hz;
				string file = Path.Combine(application.ConfigurationDataPath, "TestRunTests.cfg");
				try
				{
					// Below the Save button's file dialog.
					Assert.True(application.RequestSuiPersistencyMgr().Save(file,
						((FolderManagerTest)folder.InstFolderManager).DataPath));
					Configuration(application).Clear();
					setting.Value = (long)FrequencyUnit.Bps;
					DemoApplication.Pump();
					Assert.Equal(1, pages.TabCount);

					// Below the Load button's file dialog on the Test Setup page.
					folder.LoadConfiguration(file);
					DemoApplication.Pump();
					Assert.Equal(tabs, pages.TabCount);

					// Loaded again over the same nodes, with the laser switched on since: the
					// new pages show the objects the load made, with the file's values.
					SwitchLaser(application, true);
					DemoApplication.Pump();
					folder.LoadConfiguration(file);
					DemoApplication.Pump();
					Assert.False(DemoApplication.Named<CheckBox>(DemoApplication.Page<PageOpticalPortTx>(application), "m_chkLaserOn").Checked);
				}
				finally
				{
					File.Delete(file);
				}
				ITestTreeNodeConfiguration node = Configuration(application).RootTestTreeNode;
				for (int level = 0; level < 4; level++)
				{
					Assert.Equal(1, node.ActiveChildren.Count);
					node = (ITestTreeNodeConfiguration)node.ActiveChildren[0];
				}
				Assert.Equal(ETestTreeNodeType.TestTreeNodeTypePattern, node.NodeInformation.NodeType);
				setting = folder.GetSettingsElement("OpticalPortRx_FrequencyOffsetRxUnit");
				Assert.Equal((long)FrequencyUnit.Hz, Convert.ToInt64(setting.Value));
				// The settings are kept with the preferences when the window closes.
				setting.Value = saved;
			});
		}

		[Fact]
		public void AScriptRecordingGoesOnThroughTheLoadOfAFileSavedAfterALoad()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				MountTree(application);
				string file = Path.Combine(application.ConfigurationDataPath, "TestRunTestsScript.cfg");
				string path = ((FolderManagerTest)folder.InstFolderManager).DataPath;
				try
				{
					Assert.True(application.RequestSuiPersistencyMgr().Save(file, path));
					folder.LoadConfiguration(file);
					DemoApplication.Pump();
					// Saved after a load, the file holds every folder's settings, the Tools folder's too.
					Assert.True(application.RequestSuiPersistencyMgr().Save(file, path));
					SystemTests.pressRecord(SystemTests.showPage<PageToolsScript8100>(application, 2));
					folder.LoadConfiguration(file);
					DemoApplication.Pump();
				}
				finally
				{
					File.Delete(file);
				}
				// The page shown now is the one that recorded.
				PageToolsScript8100 scriptPage = SystemTests.showPage<PageToolsScript8100>(application, 2);
				SystemTests.pressRecord(scriptPage);
				Assert.Contains("LoadFile(", DemoApplication.Find<RichTextBox>(scriptPage)[0].Text);
			});
		}

		[Fact]
		public void TheReportHasASectionForEachPageOfTheStoppedTest()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				MountTree(application);
				DemoApplication.Named<Button>(folder, "m_bttnStart").PerformClick();
				PumpUntil(application, ETestState.TestStateMonitoringStopped);
				DemoApplication.Named<Button>(folder, "m_bttnStart").PerformClick();
				DemoApplication.Pump();
				Assert.True(DemoApplication.Named<Button>(folder, "m_bttnReport").Enabled);

				string file = Path.Combine(application.ReportDataPath, "TestRunTests.txt");
				string report;
				// Recorded to the script, the report adds each section it creates.
				PageToolsScript8100 scriptPage = SystemTests.showPage<PageToolsScript8100>(application, 2);
				SystemTests.pressRecord(scriptPage);
				using (ReportDialog dialog = new ReportDialog(folder))
				{
					dialog.Generate(file, 3);
				}
				SystemTests.pressRecord(scriptPage);
				string script = DemoApplication.Find<RichTextBox>(scriptPage)[0].Text;
				Assert.Contains("reportDocument.AddReportSection(reportSectionTestSummary", script);
				Assert.DoesNotContain("AddReportSection(output", script);
				try
				{
					report = File.ReadAllText(file);
				}
				finally
				{
					File.Delete(file);
				}
				foreach (string title in new string[] { "Test Summary", "Alarm Summary", "Optical Port Rx", "Section Tx",
					"Line OH Rx", "STS Path Tx", "STS Path OH Rx", "Pattern Rx", "Performance Monitoring" })
				{
					Assert.Contains(title, report);
				}
				Assert.Contains("TestStateAnalysisStopped", report);
			});
		}
		#endregion

		#region Rules
		[Fact]
		public void EachTestStateEnablesItsTestControlsAndMonitoringLocksTheFolder()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				MountTree(application);
				TabControl pages = DemoApplication.Named<TabControl>(folder, "m_pageFolderTab");
				pages.SelectedIndex = 2;
				Dictionary<ETestState, string> expected = new Dictionary<ETestState, string>();
				expected[ETestState.TestStateNotMounted] = "00000";
				expected[ETestState.TestStateReady] = "00000";
				expected[ETestState.TestStateMonitoringStopped] = "11100";
				expected[ETestState.TestStateMonitoringStarted] = "10000";
				expected[ETestState.TestStateAnalysisStopped] = "10011";
				expected[ETestState.TestStateLossOfClockReference] = "00000";
				foreach (KeyValuePair<ETestState, string> state in expected)
				{
					folder.EnableTestControls(state.Key);
					Assert.Equal(state.Key + " " + state.Value, state.Key + " " + Buttons(folder));
					Assert.Equal(state.Key == ETestState.TestStateMonitoringStarted, folder.TopFolderIsLocked);
					if (folder.TopFolderIsLocked)
					{
						// A locked folder shows its first tab and refuses the others.
						Assert.Equal(0, pages.SelectedIndex);
						pages.SelectedIndex = 2;
						Assert.Equal(0, pages.SelectedIndex);
					}
				}
			});
		}

		[Theory]
		[InlineData(null, "Protocol.LoadConfigurationError.FailToLoad")]
		[InlineData("not a configuration", "Protocol.LoadConfigurationError.FailToLoad")]
		[InlineData("", "Protocol.LoadConfigurationError.NoDataToBeLoaded")]
		[InlineData("<DOCUMENT><DataModel/></DOCUMENT>", "Protocol.LoadConfigurationError.FailToLoadTest")]
		public void ALoadThatFailsEndsInTheLoadErrorAndKeepsTheTest(string content, string errorKey)
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				TopFolderTest8100 folder = (TopFolderTest8100)application.GetTopFolder(0);
				MountTree(application);
				int tabs = DemoApplication.Named<TabControl>(folder, "m_pageFolderTab").TabCount;
				string file = Path.Combine(application.ConfigurationDataPath, "TestRunTests-bad.cfg");
				if (content != null)
					File.WriteAllText(file, content);
				try
				{
					// The Test Setup page shows the message of the key of the SuiException.
					SuiException error = Assert.Throws<SuiException>(delegate { folder.LoadConfiguration(file); });
					Assert.Equal(errorKey, error.TableKey);
				}
				finally
				{
					File.Delete(file);
				}
				Assert.Equal(TopFolder.LoadTestState.Wait, folder.CurrentLoadTestState);
				DemoApplication.Pump();
				Assert.NotEqual(ETestState.TestStateReady, TestState(application));
				Assert.Equal(tabs, DemoApplication.Named<TabControl>(folder, "m_pageFolderTab").TabCount);
			});
		}
		#endregion
	}
}

