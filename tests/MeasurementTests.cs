using System;
using System.Windows.Forms;

using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// What the demo instrument measures from the loopback: GFP traffic and overhead, VCAT
	/// sequence indicators, service disruption, the logger's alarm names and clock
	/// synchronization, seen on the program's pages.
	/// </summary>
	public class MeasurementTests
	{
		#region Helpers
		/// <summary>The child of a node added last.</summary>
		private static ITestTreeNodeConfiguration AddChild(ITestTreeNodeConfiguration node, ETestTreeNodeType type, int first, int second, int third)
		{
			node.AddChild(type, first, second, third, -1, -1);
			return (ITestTreeNodeConfiguration)node.ActiveChildren[node.ActiveChildren.Count - 1];
		}

		/// <summary>
		/// Mounts Optical / OC-48 / HOP-VCG of three STS-1-v members / GFP / Ethernet as the Test
		/// Setup page's Finish does, lets the folder build its pages and starts the test.
		/// </summary>
		private static void StartGfpTest(Application8100 application)
		{
			ITestConfiguration configuration = (ITestConfiguration)InstrumentInterface.Request(application.InstrumentInstance,
				ObjectPaths.Test1WithSlash + "Configuration").InterfaceInstance;
			configuration.ConfigureTestTree();
			ITestTreeNodeConfiguration line = AddChild(AddChild(configuration.RootTestTreeNode, ETestTreeNodeType.TestTreeNodeTypeOptical, 1, -1, -1),
				ETestTreeNodeType.TestTreeNodeTypeOc48, 1, -1, -1);
			ITestTreeNodeConfiguration group = AddChild(line, ETestTreeNodeType.TestTreeNodeTypeHOPvcg, 1, -1, -1);
			for (int member = 1; member <= 3; member++)
				AddChild(line, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg, 1, 1, member);
			AddChild(AddChild(group, ETestTreeNodeType.TestTreeNodeTypeGfpFramming, 1, -1, -1), ETestTreeNodeType.TestTreeNodeTypeExternalEthernet, 1, -1, -1);
			configuration.Mount();
			for (int wait = 0; wait < 10; wait++)
				DemoApplication.Pump();
			DemoApplication.StartTest(application);
		}

		/// <summary>Lets the instrument's seconds pass until the condition holds (at most 8 s).</summary>
		private static bool PumpUntil(Func<bool> condition)
		{
			return PumpUntil(condition, 80);
		}

		/// <summary>Lets the instrument's seconds pass until the condition holds (at most pumps tenths of a second).</summary>
		internal static bool PumpUntil(Func<bool> condition, int pumps)
		{
			for (int wait = 0; wait < pumps && !condition(); wait++)
				DemoApplication.Pump();
			return condition();
		}

		private static string Text(Control page, string box)
		{
			return DemoApplication.Named<TextBox>(page, box).Text;
		}
		#endregion

		#region GFP
		/// <summary>
		/// The frames the GFP layer sends are counted on the Tx and Rx statistics while the test
		/// runs; a CID the Rx channel does not expect makes every data frame a CID mismatch,
		/// discarded: the client's link is lost, and the loss logged.
		/// </summary>
		[Fact]
		public void GfpStatisticsCountTheFramesTheLoopbackCarries()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				StartGfpTest(application);
				PageGfpFrameStatsRx rx = LayerTests.Show<PageGfpFrameStatsRx>(application);
				Assert.True(PumpUntil(delegate { return Text(rx, "m_tbFramesCdfCount") != "0"; }));
				Assert.NotEqual("0.00", Text(rx, "m_tbBandwidthUsage"));
				Assert.NotEqual("0.00", Text(rx, "m_tbMappingEfficiency"));
				Assert.Equal("0", Text(rx, "m_tbMismatchCid"));
				PageGfpClientRx client = DemoApplication.Page<PageGfpClientRx>(application);
				Assert.False(DemoApplication.Named<SuiLed8100>(client, "m_ledCurrentLinkLoss").Value);

				Assert.True(LayerTests.Enter(LayerTests.Show<PageGfpChannelRx>(application), "m_tbCid", "5").IsValid);
				LayerTests.Show<PageGfpFrameStatsRx>(application);
				Assert.True(PumpUntil(delegate { return Text(rx, "m_tbMismatchCid") != "0"; }));
				Assert.NotEqual("0", Text(rx, "m_tbDiscardedFrames"));
				LayerTests.Show<PageGfpClientRx>(application);
				Assert.True(DemoApplication.Named<SuiLed8100>(client, "m_ledCurrentLinkLoss").Value);
				// The alarm summary's GFP Link Loss layer, and the global alarm, follow.
				PageAlarmSummary summary = LayerTests.Show<PageAlarmSummary>(application);
				Assert.True(DemoApplication.Named<SuiLed8100>(summary, "m_ledCLinkLoss").Value);
				Assert.True(DemoApplication.Named<SuiLed8100>(summary, "m_ledCGlobal").Value);
				// The link loss is logged as the other alarms the Rx receives, and its seconds counted.
				ListView logger = DemoApplication.Find<ListView>(summary)[0];
				Assert.True(PumpUntil(delegate
				{
					foreach (ListViewItem item in logger.Items)
					{
						if (item.SubItems[3].Text == "LINK-LOSS" && item.SubItems[4].Text == "Pending")
							return true;
					}
					return false;
				}));
				Assert.NotEqual("0", Text(LayerTests.Show<PageGfpClientRx>(application), "m_tbLinkLossSeconds"));
			});
		}

		/// <summary>
		/// A UPI written on the GFP OH Tx page is received on the GFP OH Rx page, with the type
		/// header's HEC; Default sends the configured header again, and the OH Tx page shows a
		/// CID then set on the channel's Tx page.
		/// </summary>
		[Fact]
		public void GfpOhRxShowsTheHeaderTheTxPageSendsUntilDefault()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				StartGfpTest(application);
				PageGfpOhRx rx = DemoApplication.Page<PageGfpOhRx>(application);
				string configured = Text(rx, "m_tbUpiCdf");
				string configuredHec = Text(rx, "m_tbThecCdf");
				PageGfpOhTx tx = LayerTests.Show<PageGfpOhTx>(application);
				Assert.EndsWith("/ Gfp [1]", tx.SeparatorTitle.Text.TrimEnd());
				Assert.True(LayerTests.Enter(tx, "m_tbUpi", "101").IsValid);
				LayerTests.Show<PageGfpOhRx>(application);
				Assert.Equal("00000101", Text(rx, "m_tbUpiCdf"));
				Assert.NotEqual(configuredHec, Text(rx, "m_tbThecCdf"));

				LayerTests.Show<PageGfpOhTx>(application);
				DemoApplication.Named<Button>(tx, "m_btnDefault").PerformClick();
				LayerTests.Show<PageGfpOhRx>(application);
				Assert.Equal(configured, Text(rx, "m_tbUpiCdf"));
				Assert.Equal(configuredHec, Text(rx, "m_tbThecCdf"));
				PageGfpChannelTx channel = LayerTests.Show<PageGfpChannelTx>(application);
				Assert.True(LayerTests.Enter(channel, "m_tbCid", "5").IsValid);
				// The client management frame period has the instrument's range, in ms.
				SuiInputTextBox8100 period = DemoApplication.Named<SuiInputTextBox8100>(channel, "m_tbPeriod");
				Assert.Equal("100 1000", period.MinValue + " " + period.MaxValue);
				LayerTests.Show<PageGfpOhTx>(application);
				Assert.Equal("00000101", Text(tx, "m_tbCid"));
			});
		}
		#endregion

		#region VCAT
		/// <summary>
		/// Apply SQ refuses a set with an SQ taken twice (the page's message) and sends nothing;
		/// Apply ExSQ makes the members expect the ExSQs entered; the LOA threshold has a range.
		/// </summary>
		[Fact]
		public void ApplySqRefusesAnInvalidSetAndApplyExSqSetsTheExpectedSqs()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageVcatGroupTx tx = VcatTests.FinishTwoMemberGroup(application);
				PageVcatGroupRx rx = DemoApplication.Page<PageVcatGroupRx>(application);
				DemoApplication.Show(application, tx);
				Assert.True(LayerTests.Enter(DemoApplication.Find<VcgMemberInfoTx>(tx)[1], "m_tbSq", "0").IsValid);
				SystemTests.ModalDialogCloser dialogs = new SystemTests.ModalDialogCloser(application);
				DemoApplication.Named<Button>(tx, "m_btnApplySq").PerformClick();
				Assert.Single(dialogs.Stop());
				Assert.Equal("1", Text(DemoApplication.Find<VcgMemberInfoRx>(rx)[1], "m_tbAcsq"));

				DemoApplication.Show(application, rx);
				LayerTests.Enter(DemoApplication.Find<VcgMemberInfoRx>(rx)[0], "m_tbSq", "1");
				LayerTests.Enter(DemoApplication.Find<VcgMemberInfoRx>(rx)[1], "m_tbSq", "0");
				Assert.False(DemoApplication.Named<SuiLed8100>(rx, "m_ledSqmC").Value);
				DemoApplication.Named<Button>(rx, "m_btnApplySq").PerformClick();
				DemoApplication.Pump();
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledSqmC").Value);

				PageVcatDiffDelayRx delay = DemoApplication.Page<PageVcatDiffDelayRx>(application);
				DemoApplication.Show(application, delay);
				bool milliseconds = DemoApplication.Named<ComboBox>(delay, "m_cbMeasurementUnit").SelectedIndex == 0;
				Assert.False(LayerTests.Enter(delay, "m_tbLoaThreshold", "999").IsValid);
				Assert.True(LayerTests.Enter(delay, "m_tbLoaThreshold", milliseconds ? "100" : "100000").IsValid);
			});
		}
		#endregion

		#region Service disruption
		/// <summary>
		/// AIS-P counts as a disruption of the HOP layer only while the measurement is on; a gap
		/// shorter than the no-defect time joins two AIS-P into one disruption; the Alarm
		/// Summary's SDT LED shows it until History Reset.
		/// </summary>
		[Fact]
		public void ServiceDisruptionCountsTheChosenDefectWhileTheMeasurementIsOn()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.StartOc3Test(application);
				PageServiceDisruptionTime sdt = DemoApplication.Find<PageServiceDisruptionTime>(application.GetTopFolder(0))[0];
				DemoApplication.Show(application, sdt);
				SystemTests.choose(DemoApplication.Named<ComboBox>(sdt, "m_cbLayer"), ESdtLayer.Hop);
				object unit = ((Ralsanex.Protocol.Services.Presentation.EnumComboBox)DemoApplication.Named<ComboBox>(sdt, "m_cbNoDefectTimeUnit")).SelectedEnumValue;
				double noDefectTime = 3000000 / Ralsanex.Protocol.Services.Presentation.SuiConversion.ConvertFromMicroSecToTimeUnit[Convert.ToInt32(unit)];
				Assert.True(LayerTests.Enter(sdt, "m_tbNoDefectTime", noDefectTime.ToString(System.Globalization.CultureInfo.CurrentCulture)).IsValid);

				PageHighOrderPathTx hop = LayerTests.Show<PageHighOrderPathTx>(application);
				Button ais = DemoApplication.Named<Button>(hop, "m_btnAlarmGenerationOnOff");
				ais.PerformClick();
				PumpUntil(delegate { return false; }, 20);
				DemoApplication.Show(application, sdt);
				Assert.Equal("0", Text(sdt, "m_tbDisruptionCount"));

				DemoApplication.Named<SuiLedButton8100>(sdt, "m_btnOnOff").PerformClick();
				Assert.True(PumpUntil(delegate { return Text(sdt, "m_tbDisruptionCount") == "1"; }));
				LayerTests.Show<PageHighOrderPathTx>(application);
				ais.PerformClick();
				PumpUntil(delegate { return false; }, 12);
				ais.PerformClick();
				PumpUntil(delegate { return false; }, 12);
				ais.PerformClick();
				DemoApplication.Show(application, sdt);
				Assert.Equal("1", Text(sdt, "m_tbDisruptionCount"));
				PageAlarmSummary summary = LayerTests.Show<PageAlarmSummary>(application);
				Assert.True(DemoApplication.Named<SuiLed8100>(summary, "m_ledHSdt").Value);

				// History Reset clears the SDT history once the disruption ended, not the disruption counted.
				Assert.True(PumpUntil(delegate { return !DemoApplication.Named<SuiLed8100>(summary, "m_ledCSdt").Value; }));
				DemoApplication.Named<Button>(application.GetTopFolder(0), "m_bttnHistoryReset").PerformClick();
				Assert.True(PumpUntil(delegate { return !DemoApplication.Named<SuiLed8100>(summary, "m_ledHSdt").Value; }));
				DemoApplication.Show(application, sdt);
				Assert.False(DemoApplication.Named<SuiLed8100>(sdt, "m_ledHistoryServiceDisruption").Value);
				Assert.Equal("1", Text(sdt, "m_tbDisruptionCount"));

				// Reset clears the disruptions counted with the other counts.
				DemoApplication.Named<Button>(application.GetTopFolder(0), "m_bttnReset").PerformClick();
				Assert.True(PumpUntil(delegate { return !DemoApplication.Named<SuiLed8100>(summary, "m_ledHSdt").Value; }));
				DemoApplication.Show(application, sdt);
				Assert.Equal("0", Text(sdt, "m_tbDisruptionCount"));
			});
		}
		#endregion

		#region Logger
		/// <summary>
		/// The Test Logger's Event column names an alarm as the pages do, with the layer's mark:
		/// AIS of the path (AIS-P) and of the line (AIS-L) of a SONET test.
		/// </summary>
		[Fact]
		public void TheLoggerNamesEachAlarmAsThePagesShowIt()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				// The laser on: the Rx receives no LOS to log.
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3,
					ETestTreeNodeType.TestTreeNodeTypeSTS1);
				TestRunTests.SwitchLaser(application, true);
				DemoApplication.StartTest(application);
				DemoApplication.Named<Button>(LayerTests.Show<PageHighOrderPathTx>(application), "m_btnAlarmGenerationOnOff").PerformClick();
				DemoApplication.Named<Button>(LayerTests.Show<PageLineMultiplexTx>(application), "m_btnAlarmGenerationOnOff").PerformClick();
				ListView logger = DemoApplication.Find<ListView>(LayerTests.Show<PageAlarmSummary>(application))[0];
				Assert.True(PumpUntil(delegate { return logger.Items.Count == 2; }));
				string[] events = new string[] { logger.Items[0].SubItems[3].Text, logger.Items[1].SubItems[3].Text };
				Array.Sort(events);
				Assert.Equal(new string[] { "AIS-L", "AIS-P" }, events);
			});
		}
		#endregion

		#region Clock synchronization
		/// <summary>
		/// The external timing Rx receives what its Tx sends: the frequency of the signal type
		/// sent, offset from the one expected (frequency alarm), and no signal (LOS) from a sine
		/// wave when a digital signal is expected. None of its alarms is the test's.
		/// </summary>
		[Fact]
		public void ClockSynchronizationRxFollowsTheTxSignal()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageClockSynchronization page = SystemTests.showPage<PageClockSynchronization>(application, 1);
				Assert.Equal("1544000", Text(page, "m_tbFrequencyRx"));
				Assert.Equal("0", Text(page, "m_tbFrequencyOffsetRx"));
				Assert.False(DemoApplication.Named<SuiLed8100>(page, "m_ledCurrentFrequencyRx").Value);

				ComboBox sent = DemoApplication.Named<ComboBox>(page, "m_cbInterfaceTypeTx");
				SystemTests.choose(sent, EExternalTimingInterfaceType.E1);
				Assert.Equal("2048000", Text(page, "m_tbFrequencyRx"));
				Assert.NotEqual("0", Text(page, "m_tbFrequencyOffsetRx"));
				Assert.True(DemoApplication.Named<SuiLed8100>(page, "m_ledCurrentFrequencyRx").Value);
				Assert.False(DemoApplication.Named<SuiLed8100>(page, "m_ledCurrentLosRx").Value);
				// The timing port stands at no node of the test: a cleared test's global H stays dark.
				TestRunTests.Configuration(application).Clear();
				DemoApplication.Pump();
				Assert.False(DemoApplication.Named<SuiLed8100>(application.GetTopFolder(0), "m_ledHistoryGlobalStatus").Value);

				SystemTests.choose(sent, EExternalTimingInterfaceType.Sinusodial10Mhz);
				Assert.True(DemoApplication.Named<SuiLed8100>(page, "m_ledCurrentLosRx").Value);
				Assert.Equal("0", Text(page, "m_tbFrequencyRx"));
			});
		}
		#endregion
	}
}
