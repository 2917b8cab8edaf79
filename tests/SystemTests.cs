using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// The System and Tools folders (SUI preferences, software options, clock synchronization,
	/// script recording) and the test pages of the system area (test logger, performance
	/// monitoring, service disruption), used as the user does: folder buttons, page buttons and
	/// combo choices.
	/// </summary>
	public class SystemTests
	{
		private const uint TEST_FOLDER = 0;
		private const uint SYSTEM_FOLDER = 1;
		private const uint TOOLS_FOLDER = 2;

		#region Jobs

		[Fact]
		public void PreferencesChosenOnTheirPageAreRestoredAtTheNextStart()
		{
			withOwnDataFolder(delegate
			{
				DemoApplication.Run(delegate(Application8100 application)
				{
					PageSuiPreferences8100 page = showPage<PageSuiPreferences8100>(application, SYSTEM_FOLDER);
					List<ComboBox> combos = DemoApplication.Find<ComboBox>(page);
					Assert.Equal(TimeZoneType.Local, application.SuiPreferencesInstance.Timezone);
					choose(combos[0], TimeZoneType.Utc);
					choose(combos[1], TestTimeDisplayType.Relative);
				});
				DemoApplication.Run(delegate(Application8100 application)
				{
					Assert.Equal(TimeZoneType.Utc, application.SuiPreferencesInstance.Timezone);
					Assert.Equal(TestTimeDisplayType.Relative, application.SuiPreferencesInstance.TestTimeDisplayMode);
					List<ComboBox> combos = DemoApplication.Find<ComboBox>(showPage<PageSuiPreferences8100>(application, SYSTEM_FOLDER));
					Assert.Equal(TimeZoneType.Utc, ((ObjectItemData)combos[0].SelectedItem).ItemData);
					Assert.Equal(TestTimeDisplayType.Relative, ((ObjectItemData)combos[1].SelectedItem).ItemData);
				});
			});
		}

		/// <summary>
		/// The key entered makes the demo instrument's Key member CHANGED, so the page shows Apply;
		/// the modal message box Apply opens is closed by a timer.
		/// </summary>
		[Fact]
		public void ASoftwareOptionKeyIsRefusedAndNoOptionAppears()
		{
			run(delegate(Application8100 application)
			{
				PageSWOptions page = showPage<PageSWOptions>(application, SYSTEM_FOLDER);
				Button apply = DemoApplication.Named<Button>(page, "m_btnApply");
				Assert.False(apply.Visible);
				DemoApplication.Find<TextBox>(page)[0].Text = "SK-SONET-0123-4567-89AB";
				DemoApplication.Pump();
				Assert.True(apply.Visible && apply.Enabled);
				ModalDialogCloser dialogs = new ModalDialogCloser(application);
				apply.PerformClick();
				DemoApplication.Pump();
				Assert.Equal(new string[] { application.ProtocolTranslator.GetString("Protocol.Presentation.Message.SoftwareOptionKeyApplicationFailed") },
					dialogs.Stop());
				Assert.Empty(DemoApplication.Find<ListView>(page)[0].Items);
				InstrumentInterface statistic = InstrumentInterface.Request(application.InstrumentInstance, ObjectPaths.SoftwareOptionStatistic, false);
				Assert.Equal(0, ((ISoftwareOptionStatistic)statistic.InterfaceInstance).SoftwareOptionList.Count);
				InstrumentInterface.Release(statistic);
			});
		}

		[Fact]
		public void TheModuleInformationPageShowsTheModuleTheInstrumentDescribes()
		{
			run(delegate(Application8100 application)
			{
				ListView list = DemoApplication.Named<ListView>(showPage<PageModuleInformations>(application, SYSTEM_FOLDER), "m_moduleDescriptionList");
				InstrumentInterface inventory = InstrumentInterface.Request(application.InstrumentInstance, "/Instrument8100/ModuleInventory", false);
				IModuleDescription module = (IModuleDescription)((IModuleInventory)inventory.InterfaceInstance).ModuleDescriptionList[0];
				Assert.Equal(module.ModuleShortName, list.Items[0].SubItems[0].Text);
				List<string> values = new List<string>();
				foreach (ListViewItem item in list.Items)
					values.Add(item.SubItems[2].Text);
				Assert.Contains(module.Revision, values);
				InstrumentInterface.Release(inventory);
			});
		}

		[Fact]
		public void TheScriptPageRecordsACallMadeWhileRecording()
		{
			run(delegate(Application8100 application)
			{
				PageToolsScript8100 scriptPage = showPage<PageToolsScript8100>(application, TOOLS_FOLDER);
				pressRecord(scriptPage);
				PageClockSynchronization clockPage = showPage<PageClockSynchronization>(application, SYSTEM_FOLDER);
				choose(DemoApplication.Named<ComboBox>(clockPage, "m_cbInterfaceTypeTx"), EExternalTimingInterfaceType.E1);
				showPage<PageToolsScript8100>(application, TOOLS_FOLDER);
				pressRecord(scriptPage);

				string script = DemoApplication.Find<RichTextBox>(scriptPage)[0].Text;
				Assert.Contains("Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.dll", script);
				Assert.Contains("myInstrument = New Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument(", script);
				string configuration = lineWith(script, "GetInterfaceInstance(\"/Instrument8100/ExternalTimingTx/Configuration\")");
				string name = configuration.Trim().Split(' ')[0];
				Assert.Contains(name + ".InterfaceType = Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EExternalTimingInterfaceType.E1", script);
			});
		}

		[Fact]
		public void AClockSynchronizationSettingIsKeptByTheInstrument()
		{
			run(delegate(Application8100 application)
			{
				PageClockSynchronization page = showPage<PageClockSynchronization>(application, SYSTEM_FOLDER);
				ComboBox framing = DemoApplication.Named<ComboBox>(page, "m_cbFramingRx");
				object other = ((EnumComboBox)framing).SelectedEnumValue.Equals(EExternalTimingFraming.Unframed) ? (object)EExternalTimingFraming.Framed : EExternalTimingFraming.Unframed;
				choose(framing, other);
				showPage<PageSuiPreferences8100>(application, SYSTEM_FOLDER);
				DemoApplication.Pump();

				InstrumentInterface configuration = InstrumentInterface.Request(application.InstrumentInstance, "/Instrument8100/ExternalTimingRx/Configuration", false);
				Assert.Equal(other, ((IExternalTimingConfigurationRx)configuration.InterfaceInstance).Framing);
				InstrumentInterface.Release(configuration);
				Assert.Equal(other, ((EnumComboBox)DemoApplication.Named<ComboBox>(showPage<PageClockSynchronization>(application, SYSTEM_FOLDER), "m_cbFramingRx")).SelectedEnumValue);
			});
		}

		[Fact]
		public void TheLoggerShowsTheStartAndEndOfAnAlarmRaisedWhileTheTestRuns()
		{
			run(delegate(Application8100 application)
			{
				// Times from the test's start.
				application.SuiPreferencesInstance.TestTimeDisplayMode = TestTimeDisplayType.Relative;
				mountTest(application);
				TestRunTests.SwitchLaser(application, true);
				startTest(application);
				raiseLosForSeconds(application, 2);
				ListView logger = DemoApplication.Find<ListView>(showPage<PageAlarmSummary>(application, TEST_FOLDER))[0];
				Assert.True(pumpUntil(delegate { return logger.Items.Count > 0 && logger.Items[0].SubItems[4].Text.Length > 0; }, 5000));
				ListViewItem record = logger.Items[0];
				Assert.Equal("1", record.SubItems[0].Text);
				Assert.Contains("Optical", record.SubItems[2].Text);
				Assert.Equal("LOS", record.SubItems[3].Text);

				// Reset starts the log again with the test time, as Start does: an alarm still on
				// gets a new record.
				IOpticalConnectorInjection injection = (IOpticalConnectorInjection)InstrumentInterface.Request(application.InstrumentInstance,
					ObjectPaths.Test1WithSlash + "Tx/Optical[@id='1']/Injection", false).InterfaceInstance;
				injection.AlarmGenerationStatus = false;
				pumpUntil(delegate { return false; }, 1500);
				injection.AlarmGenerationStatus = true;
				Assert.True(pumpUntil(delegate { return logger.Items.Count == 2; }, 5000));
				DemoApplication.Named<Button>(application.GetTopFolder(TEST_FOLDER), "m_bttnReset").PerformClick();
				Assert.True(pumpUntil(delegate { return logger.Items.Count == 1; }, 5000));
				Assert.Equal("1", logger.Items[0].SubItems[0].Text);
				Assert.Equal("LOS", logger.Items[0].SubItems[3].Text);

				// The LOS the Rx receives once the laser is off is logged as well.
				injection.AlarmGenerationStatus = false;
				pumpUntil(delegate { return false; }, 1500);
				TestRunTests.SwitchLaser(application, false);
				Assert.True(pumpUntil(delegate { return logger.Items.Count == 2; }, 5000));
				Assert.Equal("LOS", logger.Items[1].SubItems[3].Text);
				// None is below zero, since Reset either.
				foreach (ListViewItem item in logger.Items)
					Assert.False(item.SubItems[1].Text.StartsWith("-"), item.SubItems[1].Text);
			});
		}

		[Fact]
		public void ThePerformanceAndServiceDisruptionPagesShowTheInstrumentsValues()
		{
			run(delegate(Application8100 application)
			{
				mountAndStartTest(application);
				// The measurement counts the LOS (section layer) while it is on.
				PageServiceDisruptionTime sdt = showPage<PageServiceDisruptionTime>(application, TEST_FOLDER);
				choose(DemoApplication.Named<ComboBox>(sdt, "m_cbDefectSelection"), ESdtTrigger.Los);
				click(DemoApplication.Named<Control>(sdt, "m_btnOnOff"));
				raiseLosForSeconds(application, 2);
				showPage<PageServiceDisruptionTime>(application, TEST_FOLDER);
				InstrumentInterface statistic = InstrumentInterface.Request(application.InstrumentInstance, "/Instrument8100/ServiceDisruption[@id='1']/SdtStatistic", false);
				SdtStatisticRx sdtStatistic = (SdtStatisticRx)statistic.InterfaceInstance;
				Assert.True(pumpUntil(delegate { return sdtStatistic.TotalCount > 0; }, 3000));
				DemoApplication.Pump();
				Assert.Equal(sdtStatistic.TotalCount.ToString(), DemoApplication.Named<TextBox>(sdt, "m_tbDisruptionCount").Text);
				Assert.Equal((sdtStatistic.TotalTime / 1000).ToString(), DemoApplication.Named<TextBox>(sdt, "m_tbTotal").Text);
				InstrumentInterface.Release(statistic);

				PagePerformanceMonitoring epms = showPage<PagePerformanceMonitoring>(application, TEST_FOLDER);
				ComboBox standard = DemoApplication.Named<ComboBox>(epms, "m_cbStandard");
				string[] std = ((ObjectItemData)standard.SelectedItem).ItemData.ToString().Split(' ');
				InstrumentInterface near = InstrumentInterface.Request(application.InstrumentInstance,
					epms.PageInfo.PagePath + std[0] + "EpmsStatistic[@std='" + std[1] + "'][@end='near']", false);
				// Counts set on the instrument's object stand over those it counts itself.
				InstrumentObject nearEnd = (InstrumentObject)near.InterfaceInstance;
				nearEnd.SetValue("Uas", 3L);
				nearEnd.SetValue("Es", 2L);
				application.InstrumentInstance.Notify(nearEnd);
				DemoApplication.Pump();
				Assert.Equal("3", DemoApplication.Named<TextBox>(epms, "m_tbUasNearEnd").Text);
				Assert.Equal("2", DemoApplication.Named<TextBox>(epms, "m_tbEsNearEnd").Text);
				InstrumentInterface.Release(near);
			});
		}

		#endregion

		#region Rules the jobs rest on

		[Fact]
		public void WithoutAPreferencesFileTheProgramStartsWithDefaultsAndWritesOne()
		{
			withOwnDataFolder(delegate
			{
				DemoApplication.Run(delegate(Application8100 application)
				{
					Assert.Equal(TimeZoneType.Local, application.SuiPreferencesInstance.Timezone);
					Assert.Equal(TestTimeDisplayType.Absolute, application.SuiPreferencesInstance.TestTimeDisplayMode);
					Assert.Single(Directory.GetFiles(application.AppConfigurationPath, "Preferences_*.xml"));
				});
			});
		}

		[Fact]
		public void TheFrequencyOffsetUnitChosenOnTheClockPageComesBackAtTheNextStart()
		{
			withOwnDataFolder(delegate
			{
				DemoApplication.Run(delegate(Application8100 application)
				{
					ComboBox unit = DemoApplication.Named<ComboBox>(showPage<PageClockSynchronization>(application, SYSTEM_FOLDER), "m_cbFrequencyOffsetUnit");
					Assert.Equal("Ppm", ((EnumComboBox)unit).SelectedEnumValue.ToString());
					choose(unit, Enum.Parse(((EnumComboBox)unit).SelectedEnumValue.GetType(), "Bps"));
				});
				DemoApplication.Run(delegate(Application8100 application)
				{
					ComboBox unit = DemoApplication.Named<ComboBox>(showPage<PageClockSynchronization>(application, SYSTEM_FOLDER), "m_cbFrequencyOffsetUnit");
					Assert.Equal("Bps", ((EnumComboBox)unit).SelectedEnumValue.ToString());
				});
			});
		}

		[Fact]
		public void TheScriptPageOpensOnTheEmbeddedTemplate()
		{
			run(delegate(Application8100 application)
			{
				string template;
				using (StreamReader reader = new StreamReader(typeof(Application8100).Assembly.GetManifestResourceStream("Ralsanex.Protocol.SonetSdh.Sui8100.ScriptTemplate.scp")))
				{
					template = reader.ReadToEnd();
				}
				string shown = DemoApplication.Find<RichTextBox>(showPage<PageToolsScript8100>(application, TOOLS_FOLDER))[0].Text;
				Assert.Contains("Module Script8100", shown);
				Assert.Equal(normalize(template), normalize(shown));
			});
		}

		[Fact]
		public void ServiceDisruptionUnitsStayShownAfterAnUpdateReceivedOnAHiddenTab()
		{
			run(delegate(Application8100 application)
			{
				mountTest(application);
				PageServiceDisruptionTime sdt = showPage<PageServiceDisruptionTime>(application, TEST_FOLDER);
				showPage<PageTestSetup>(application, TEST_FOLDER);
				InstrumentInterface configuration = InstrumentInterface.Request(application.InstrumentInstance, "/Instrument8100/ServiceDisruption[@id='1']/SdtConfiguration", false);
				((SdtConfigurationRx)configuration.InterfaceInstance).NoDefectTime = 5000;
				InstrumentInterface.Release(configuration);
				DemoApplication.Pump();
				showPage<PageServiceDisruptionTime>(application, TEST_FOLDER);
				Assert.Equal("5", DemoApplication.Named<TextBox>(sdt, "m_tbNoDefectTime").Text);
				Assert.True(DemoApplication.Named<ComboBox>(sdt, "m_cbNoDefectTimeUnit").Visible);
				Assert.True(DemoApplication.Named<ComboBox>(sdt, "m_cbTestPeriodUnit").Visible);
			});
		}

		[Fact]
		public void AnotherEpmsStandardChosenShowsThatStandardsCounts()
		{
			run(delegate(Application8100 application)
			{
				mountTest(application);
				PagePerformanceMonitoring epms = showPage<PagePerformanceMonitoring>(application, TEST_FOLDER);
				ComboBox standard = DemoApplication.Named<ComboBox>(epms, "m_cbStandard");
				Assert.True(standard.Items.Count > 1);
				string[] second = ((ObjectItemData)standard.Items[1]).ItemData.ToString().Split(' ');
				InstrumentInterface far = InstrumentInterface.Request(application.InstrumentInstance,
					epms.PageInfo.PagePath + second[0] + "EpmsStatistic[@std='" + second[1] + "'][@end='far']", false);
				((InstrumentObject)far.InterfaceInstance).SetValue("Ses", 4L);

				choose(standard, ((ObjectItemData)standard.Items[1]).ItemData);
				Assert.Equal("4", DemoApplication.Named<TextBox>(epms, "m_tbSesFarEnd").Text);
				Assert.Equal(1, Convert.ToInt32(application.GetTopFolder(TEST_FOLDER).GetSettingsElement("Epms_Standard").Value));
				InstrumentInterface.Release(far);
			});
		}

		[Fact]
		public void ALoggerOpenedAfterAlarmsWereLoggedFetchesThem()
		{
			run(delegate(Application8100 application)
			{
				mountTest(application);
				TestRunTests.SwitchLaser(application, true);
				startTest(application);
				raiseLosForSeconds(application, 1);
				TestLoggerDataModel model = new TestLoggerDataModel();
				bool synchronized = false;
				model.LogSynchronizationStopped += delegate { synchronized = true; };
				try
				{
					model.StartLogger();
					Assert.True(pumpUntil(delegate { return synchronized; }, 3000));
					Assert.True(model.Count > 0);
					Assert.Equal(1, model[0].Identifier);
					Assert.Contains("Optical", model[0].Source);

					// Started again, it fetches the log anew, then takes each new record once.
					int count = model.Count;
					synchronized = false;
					model.StartLogger();
					Assert.True(pumpUntil(delegate { return synchronized; }, 3000));
					Assert.Equal(count, model.Count);
					int added = 0;
					model.ModelLogRecordAdded += delegate { added++; };
					IOpticalConnectorInjection injection = (IOpticalConnectorInjection)InstrumentInterface.Request(application.InstrumentInstance,
						ObjectPaths.Test1WithSlash + "Tx/Optical[@id='1']/Injection", false).InterfaceInstance;
					injection.AlarmGenerationStatus = false;
					pumpUntil(delegate { return false; }, 1500);
					injection.AlarmGenerationStatus = true;
					Assert.True(pumpUntil(delegate { return added > 0; }, 3000));
					Assert.Equal(1, added);
					Assert.Equal(count + 1, model.Count);
				}
				finally
				{
					model.Dispose();
				}
			});
		}

		#endregion

		#region Helpers

		/// <summary>
		/// Starts the program with data and preference folders of its own (see withOwnDataFolder).
		/// </summary>
		private static void run(Action<Application8100> check)
		{
			withOwnDataFolder(delegate { DemoApplication.Run(check); });
		}

		/// <summary>
		/// Runs action with the program's data and preference folders in a new empty folder, so
		/// the tests neither read nor overwrite the user's preferences and start from defaults.
		/// </summary>
		private static void withOwnDataFolder(Action action)
		{
			string folder = Path.Combine(Path.GetTempPath(), "sui8100-system-" + Guid.NewGuid().ToString("N"));
			string previous = Environment.GetEnvironmentVariable("XDG_DATA_HOME");
			Environment.SetEnvironmentVariable("XDG_DATA_HOME", folder);
			try
			{
				action();
			}
			finally
			{
				Environment.SetEnvironmentVariable("XDG_DATA_HOME", previous);
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
			}
		}

		/// <summary>Shows the folder through its tab button, then the tab holding the page.</summary>
		internal static T showPage<T>(Application8100 application, uint folder) where T : Control
		{
			application.GetButtonTopFolder((int)folder).PerformClick();
			TopFolder topFolder = application.GetTopFolder(folder);
			TabControl tabs = DemoApplication.Find<TabControl>(topFolder)[0];
			for (int i = 0; i < tabs.TabPages.Count; i++)
			{
				List<T> pages = DemoApplication.Find<T>(tabs.TabPages[i]);
				if (pages.Count != 0)
				{
					// The folder refuses another tab while it is locked (the first second of a run).
					TabPage tab = tabs.TabPages[i];
					Assert.True(pumpUntil(delegate { tabs.SelectedTab = tab; return tab.Visible; }, 3000));
					return pages[0];
				}
			}
			throw new InvalidOperationException(typeof(T).Name + " is not in folder " + folder);
		}

		/// <summary>The user's click (PerformClick needs a shown, enabled button).</summary>
		private static void click(Control control)
		{
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
			DemoApplication.Pump();
		}

		/// <summary>The script page's Record led button (the page's only one).</summary>
		internal static void pressRecord(PageToolsScript8100 page)
		{
			DemoApplication.Find<XLedButton>(page)[0].PerformClick();
			DemoApplication.Pump();
		}

		/// <summary>
		/// Picks the item holding value as the user does: select it, then commit the choice.
		/// </summary>
		internal static void choose(ComboBox combo, object value)
		{
			// Enum lists hold their values; other lists (e.g. the EPMS standards) ObjectItemData.
			EnumComboBox enumCombo = (combo.Items.Count != 0 && combo.Items[0] is ObjectItemData) ? null : combo as EnumComboBox;
			if (enumCombo != null)
			{
				enumCombo.SelectedEnumValue = value;
			}
			for (int i = 0; enumCombo == null && i < combo.Items.Count; i++)
			{
				if (value.Equals(((ObjectItemData)combo.Items[i]).ItemData))
					combo.SelectedIndex = i;
			}
			object chosen = (enumCombo != null) ? enumCombo.SelectedEnumValue : ((ObjectItemData)combo.SelectedItem).ItemData;
			Assert.Equal(value, chosen);
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(combo, new object[] { EventArgs.Empty });
			DemoApplication.Pump();
		}

		private static bool pumpUntil(Func<bool> condition, int milliseconds)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			while (!condition())
			{
				if (DateTime.Now > end)
					return false;
				DemoApplication.Pump();
			}
			return true;
		}

		/// <summary>
		/// Builds Optical / OC-48 / STS-1 through the test configuration as the test setup page
		/// adds nodes (TestSonetSDHDocument.addChildIntheInstrument), then presses Finish.
		/// </summary>
		private static void mountTest(Application8100 application)
		{
			InstrumentInterface configurationInterface = InstrumentInterface.Request(application.InstrumentInstance, ObjectPaths.Test1WithSlash + "Configuration", false);
			ITestTreeNodeConfiguration node = ((ITestConfiguration)configurationInterface.InterfaceInstance).RootTestTreeNode;
			node.AddChild(ETestTreeNodeType.TestTreeNodeTypeOptical, 1, -1, -1, -1, -1);
			DemoApplication.Pump();
			node = (ITestTreeNodeConfiguration)node.ActiveChildren[0];
			node.AddChild(ETestTreeNodeType.TestTreeNodeTypeOc48, 1, -1, -1, -1, -1);
			DemoApplication.Pump();
			node = (ITestTreeNodeConfiguration)node.ActiveChildren[0];
			node.AddChild(ETestTreeNodeType.TestTreeNodeTypeSTS1, 1, 1, 1, -1, -1);
			DemoApplication.Pump();
			InstrumentInterface.Release(configurationInterface);
			DemoApplication.Named<Button>(showPage<PageTestSetup>(application, TEST_FOLDER), "m_bttnSetup").PerformClick();
			Assert.True(pumpUntil(delegate { return DemoApplication.Find<PageServiceDisruptionTime>(application.GetTopFolder(TEST_FOLDER)).Count != 0; }, 5000));
		}

		private static void mountAndStartTest(Application8100 application)
		{
			mountTest(application);
			startTest(application);
		}

		/// <summary>Presses Start on the mounted test and waits until it runs.</summary>
		private static void startTest(Application8100 application)
		{
			Button start = DemoApplication.Named<Button>(application.GetTopFolder(TEST_FOLDER), "m_bttnStart");
			Assert.True(pumpUntil(delegate { return start.Enabled; }, 3000));
			start.PerformClick();
			InstrumentInterface statistic = InstrumentInterface.Request(application.InstrumentInstance, ObjectPaths.Test1WithSlash + "Statistic", false);
			Assert.True(pumpUntil(delegate { return ((TestStatistic)statistic.InterfaceInstance).IsRunning; }, 3000));
			InstrumentInterface.Release(statistic);
		}

		/// <summary>LOS generated on the Optical Port Tx page for about the given seconds.</summary>
		private static void raiseLosForSeconds(Application8100 application, int seconds)
		{
			PageOpticalPortTx tx = showPage<PageOpticalPortTx>(application, TEST_FOLDER);
			Button alarm = DemoApplication.Named<Button>(tx, "m_btnAlarmGenerationOnOff");
			alarm.PerformClick();
			pumpUntil(delegate { return false; }, seconds * 1000 + 1200);
			alarm.PerformClick();
			pumpUntil(delegate { return false; }, 1200);
		}

		private static string lineWith(string text, string part)
		{
			foreach (string line in text.Split('\n'))
			{
				if (line.Contains(part))
					return line;
			}
			throw new InvalidOperationException("no line with " + part);
		}

		private static string normalize(string text)
		{
			return text.Replace("\r", string.Empty).Trim();
		}

		/// <summary>
		/// Closes each modal dialog the program opens while it is armed and keeps its message.
		/// </summary>
		internal class ModalDialogCloser
		{
			private Timer m_timer = new Timer();
			private List<string> m_messages = new List<string>();
			private Form m_mainWindow;

			public ModalDialogCloser(Form mainWindow)
			{
				m_mainWindow = mainWindow;
				m_timer.Interval = 100;
				m_timer.Tick += delegate
				{
					foreach (Form form in Application.OpenForms)
					{
						if (form != m_mainWindow && form.Modal)
						{
							FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
							m_messages.Add(text != null ? (string)text.GetValue(form) : form.Text);
							form.Close();
							break;
						}
					}
				};
				m_timer.Start();
			}

			public string[] Stop()
			{
				m_timer.Stop();
				m_timer.Dispose();
				return m_messages.ToArray();
			}
		}

		#endregion
	}
}
