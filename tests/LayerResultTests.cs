/*
 * Checks that each layer's Rx page reflects what was set on its Tx page, and on the Rx page for
 * expected values. Every test starts a fresh application through DemoApplication.Run and mounts a
 * tree with LayerTests.MountTree. It then shows the Tx page with LayerTests.Show, fetches the Rx
 * page with DemoApplication.Page, and reads LEDs and text boxes after each step. The helpers
 * Choose, Commit and Tick drive controls through their protected event methods, so the pages'
 * handlers run as for a user's pick or click. DemoApplication.Pump follows each action before
 * anything is read back.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// What the Rx pages of the port, SONET/SDH, PDH and pattern layers show follows what was set
	/// on the Tx pages (and, for the expected values, on the Rx pages).
	/// </summary>
	public class LayerResultTests
	{
		#region Helpers
		/// <summary>Picks a value in a page's combo box as the user does.</summary>
		private static void Choose(Control page, string combo, object value)
		{
			EnumComboBox box = DemoApplication.Named<EnumComboBox>(page, combo);
			box.SelectedEnumValue = value;
			// Fails at once if the combo does not offer the value, instead of later on an
			// unrelated LED.
			Assert.Equal(value, box.SelectedEnumValue);
			Commit(box);
		}

		/// <summary>What a combo box raises when the user picks its selected item.</summary>
		internal static void Commit(ComboBox box)
		{
			// Setting SelectedIndex or SelectedItem in code does not raise
			// SelectionChangeCommitted, which WinForms raises only for a user's pick, so the
			// protected OnSelectionChangeCommitted is invoked through reflection.
			typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
			DemoApplication.Pump();
		}

		/// <summary>Clicks a page's check box as the user does (the click ticks it).</summary>
		private static void Tick(Control page, string name)
		{
			CheckBox box = DemoApplication.Named<CheckBox>(page, name);
			// The method is looked up on Control but invoked on a CheckBox, so the call dispatches
			// to CheckBox.OnClick, which toggles Checked before raising Click.
			typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
			DemoApplication.Pump();
		}

		private static bool Led(Control page, string name)
		{
			return DemoApplication.Named<SuiLed8100>(page, name).Value;
		}
		#endregion

		[Fact]
		public void EachE1AlarmGeneratedLightsItsOwnRxRowOnly()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBantam, ETestTreeNodeType.TestTreeNodeTypeE1);
				PageE1Tx tx = LayerTests.Show<PageE1Tx>(application);
				PageE1Rx rx = DemoApplication.Page<PageE1Rx>(application);

				Choose(tx, "m_cbAlarmType", EE1AlarmType.eE1_ALARM_TYPE_LOS_MFRAME);
				DemoApplication.Named<Button>(tx, "m_btnAlarmGenerationOnOff").PerformClick();
				DemoApplication.Pump();
				// Only the chosen multiframe LOS may light; the neighbouring multiframe rows must
				// stay off.
				Assert.True(Led(rx, "m_ledCurrentLosMframe"));
				Assert.False(Led(rx, "m_ledCurrentRaiMframe"));
				Assert.False(Led(rx, "m_ledCurrentLosCrcMframe"));

				// Generation is still on, so picking another type replaces the generated alarm:
				// AIS lights and the earlier multiframe LOS goes out.
				Choose(tx, "m_cbAlarmType", EE1AlarmType.eE1_ALARM_TYPE_AIS);
				Assert.True(Led(rx, "m_ledCurrentAis"));
				Assert.False(Led(rx, "m_ledCurrentTs16Ais"));
				Assert.False(Led(rx, "m_ledCurrentLosMframe"));
			});
		}

		[Fact]
		public void SpareBitsSetOnAPdhTxPageOfferTheirFieldsValuesAndShowOnItsRxPage()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBantam, ETestTreeNodeType.TestTreeNodeTypeE1);
				PageE1Tx tx = LayerTests.Show<PageE1Tx>(application);
				PageE1Rx rx = DemoApplication.Page<PageE1Rx>(application);
				ComboBox sa6 = DemoApplication.Named<ComboBox>(tx, "m_cbSa6");
				// Sixteen items for the four-bit Sa6 field (2^4) and two for the single Si0 bit.
				Assert.Equal(16, sa6.Items.Count);
				Assert.Equal(2, DemoApplication.Named<ComboBox>(tx, "m_cbSi0").Items.Count);
				// The items show the bits reversed: "0011" is the value 12, shown alike on the Rx page.
				sa6.SelectedIndex = sa6.FindStringExact("0011");
				Commit(sa6);
				Assert.Equal("0011", DemoApplication.Named<TextBox>(rx, "m_tbSa6").Text);
				// Sa5 was not touched, so it shows all zeros.
				Assert.Equal("0000", DemoApplication.Named<TextBox>(rx, "m_tbSa5").Text);

				// E4 (G.751) has three spare bits, 14 to 16.
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBnc, ETestTreeNodeType.TestTreeNodeTypeE4);
				// Three bits give 2^3 = 8 values.
				Assert.Equal(8, DemoApplication.Named<ComboBox>(DemoApplication.Page<PageE4Tx>(application), "m_cbG751Bit141516").Items.Count);
			});
		}

		[Fact]
		public void ATraceOrSignalLabelOtherThanExpectedRaisesTimOrPlmWhenItsMonitoringIsEnabled()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeStm1,
					ETestTreeNodeType.TestTreeNodeTypeAU4);
				PageSectionRsTx rsTx = LayerTests.Show<PageSectionRsTx>(application);
				PageSectionRsRx rsRx = DemoApplication.Page<PageSectionRsRx>(application);
				Assert.True(LayerTests.Enter(rsTx, "m_tbMessageEntry", "RALSANEX-J0").IsValid);
				Assert.True(LayerTests.Enter(rsRx, "m_tbExpectedMessageEntry", "OTHER-J0").IsValid);
				// The trace differs but TIM monitoring is still off, so no alarm yet.
				Assert.False(Led(rsRx, "m_ledCurrentTims"));
				Tick(rsRx, "m_chkTimsEnable");
				Assert.True(Led(rsRx, "m_ledCurrentTims"));
				Assert.True(LayerTests.Enter(rsRx, "m_tbExpectedMessageEntry", "RALSANEX-J0").IsValid);
				// The current LED clears once the expected trace matches again, while the history
				// LED keeps the earlier mismatch.
				Assert.False(Led(rsRx, "m_ledCurrentTims"));
				Assert.True(Led(rsRx, "m_ledHistoryTims"));

				PageHighOrderPathOhTx ohTx = LayerTests.Show<PageHighOrderPathOhTx>(application);
				PageHighOrderPathOhRx ohRx = DemoApplication.Page<PageHighOrderPathOhRx>(application);
				PageHighOrderPathRx hopRx = DemoApplication.Page<PageHighOrderPathRx>(application);
				Choose(ohTx, "m_cbPathSignalLabel", EPathSignalLabelSdh.LockedTu);
				// A label other than the expected one is sent, but PLM stays off until its
				// monitoring check box is ticked.
				Assert.False(Led(hopRx, "m_ledCurrentPlmP"));
				Tick(ohRx, "m_chkPlmpUneqp");
				Assert.True(Led(hopRx, "m_ledCurrentPlmP"));
				Assert.False(Led(hopRx, "m_ledCurrentUneqP"));
				// Nothing sent but another label expected: unequipped.
				Choose(ohTx, "m_cbPathSignalLabel", EPathSignalLabelSdh.Unequipped);
				Choose(ohRx, "m_cbExpectedPathSignalLabel", EPathSignalLabelSdh.AsyncC4);
				Assert.False(Led(hopRx, "m_ledCurrentPlmP"));
				Assert.True(Led(hopRx, "m_ledCurrentUneqP"));
			});
		}

		[Fact]
		public void APatternOrInversionOtherThanSentGivesLssAndUserPatternsTakeTheir32Bits()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBantam, ETestTreeNodeType.TestTreeNodeTypeDS1,
					ETestTreeNodeType.TestTreeNodeTypePattern);
				PagePatternTx tx = LayerTests.Show<PagePatternTx>(application);
				PagePatternRx rx = DemoApplication.Page<PagePatternRx>(application);
				// Nothing has been changed yet, so the Rx starts without loss of sequence
				// synchronisation.
				Assert.False(Led(rx, "m_ledCurrentLss"));
				Choose(tx, "m_cbTestPattern", EPattern.ePattern_ITU_PRBS_2exp9_1_SP);
				Tick(tx, "m_chkInvert");
				Choose(rx, "m_cbTestPattern", EPattern.ePattern_ITU_PRBS_2exp15_1_SP);
				Assert.True(Led(rx, "m_ledCurrentLss"));
				// A running test counts its seconds.
				DemoApplication.StartTest(application);
				TextBox seconds = DemoApplication.Named<TextBox>(rx, "m_tbLssSeconds");
				// Waits up to 40 pumps for the LSS seconds counter to leave "0".
				for (int wait = 0; wait < 40 && seconds.Text == "0"; wait++)
					DemoApplication.Pump();
				Assert.NotEqual("0", seconds.Text);
				Choose(rx, "m_cbTestPattern", EPattern.ePattern_ITU_PRBS_2exp9_1_SP);
				// Both now use PRBS 2^9-1, but only the Tx inverts, so LSS stays current.
				Assert.True(Led(rx, "m_ledCurrentLss"));
				Tick(rx, "m_chkInvert");
				Assert.False(Led(rx, "m_ledCurrentLss"));
				// Matching the inversion clears the current LED; the history LED keeps the earlier
				// loss.
				Assert.True(Led(rx, "m_ledHistoryLss"));

				// The user patterns are numbered 1 to 10 and hold any 32 bits.
				Choose(tx, "m_cbTestPattern", EPattern.ePattern_UserPattern);
				// Choosing the user pattern selects pattern number 1 first.
				Assert.Equal("1", Convert.ToString(DemoApplication.Named<ComboBox>(tx, "m_cbPatternNb").SelectedItem));
				SuiInputTextBox8100 value = DemoApplication.Named<SuiInputTextBox8100>(tx, "m_tbValue");
				Assert.Equal("FFFFFFFF", value.MaxValue.ToString().Replace(" ", string.Empty));
				Assert.True(LayerTests.Enter(tx, "m_tbValue", "FFFFFFFE").IsValid);
				Assert.Equal("FFFFFFFE", value.Text.Replace(" ", string.Empty));
				// Both sides on user patterns: LSS when their 32 bits differ.
				Choose(rx, "m_cbTestPattern", EPattern.ePattern_UserPattern);
				// With the Rx also on user patterns and the bits matching, no LSS is raised.
				Assert.False(Led(rx, "m_ledCurrentLss"));
				ComboBox number = DemoApplication.Named<ComboBox>(tx, "m_cbPatternNb");
				number.SelectedItem = "3";
				Commit(number);
				// Moving the Tx to user pattern 3 changes the bits sent, so LSS lights.
				Assert.True(Led(rx, "m_ledCurrentLss"));
			});
		}

		[Fact]
		public void AutomatedErrorsAreCountedAtTheBitRateOfTheirLayer()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBantam, ETestTreeNodeType.TestTreeNodeTypeDS1);
				// The test is started before errors are switched on, so the Rx counter starts
				// counting from the first injection.
				DemoApplication.StartTest(application);
				PageDs1Tx tx = LayerTests.Show<PageDs1Tx>(application);
				PageDs1Rx rx = DemoApplication.Page<PageDs1Rx>(application);
				Assert.True(LayerTests.Enter(tx, "m_tbAutoErrorInjectionRate", "1E-3").IsValid);
				DemoApplication.Named<Button>(tx, "m_btnAutoErrorInjectionOnOff").PerformClick();
				TextBox count = DemoApplication.Named<TextBox>(rx, "m_tbCrc6Count");
				// Up to 40 pumps are allowed for the CRC-6 count to leave "0".
				for (int wait = 0; wait < 40 && count.Text == "0"; wait++)
					DemoApplication.Pump();
				// 1544 errors a second at 1E-3 of 1.544 Mb/s.
				long errors = long.Parse(System.Text.RegularExpressions.Regex.Replace(count.Text, "[^0-9]", string.Empty));
				// Requiring a multiple of 1544 checks that the count grows in whole seconds: for
				// example 1544 after one second and 3088 after two. The shown text is passed as
				// the failure message.
				Assert.True(errors > 0 && errors % 1544 == 0, count.Text);
			});
		}

		[Fact]
		public void AnApsSetOnTheMsOverheadTxPageKeepsAndShowsDecodedOnItsRxPage()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3);
				PageLineMultiplexOhTx tx = LayerTests.Show<PageLineMultiplexOhTx>(application);
				PageLineMultiplexOhRx rx = DemoApplication.Page<PageLineMultiplexOhRx>(application);
				Choose(tx, "m_cbRequest", EApsLinearRequest._MENU8_APS_LINEAR_REQUEST_SD);
				Choose(tx, "m_cbChannel", EApsLinearChannelId._MENU8_APS_LINEAR_CHID_1);
				Assert.Equal(EApsLinearRequest._MENU8_APS_LINEAR_REQUEST_SD, DemoApplication.Named<EnumComboBox>(tx, "m_cbRequest").SelectedEnumValue);
				Assert.Equal(EApsLinearChannelId._MENU8_APS_LINEAR_CHID_1, DemoApplication.Named<EnumComboBox>(tx, "m_cbChannel").SelectedEnumValue);
				// The Rx shows the APS decoded as the same text the Tx combo displays, not a raw
				// code.
				Assert.Equal(DemoApplication.Named<ComboBox>(tx, "m_cbRequest").Text, DemoApplication.Named<TextBox>(rx, "m_tbRequest").Text);
				Assert.Equal(DemoApplication.Named<ComboBox>(tx, "m_cbChannel").Text, DemoApplication.Named<TextBox>(rx, "m_tbChannel").Text);

				// A ring APS, read in ring mode.
				Choose(tx, "m_cbSwitchingMode", EApsSwitchingMode.Ring);
				// Both pages are switched to ring mode before the request is chosen; only then
				// does m_cbRequest accept a ring request value, as the assertion in Choose
				// confirms.
				Choose(rx, "m_cbSwitchingMode", EApsSwitchingMode.Ring);
				Choose(tx, "m_cbRequest", EApsRingRequest._MENU8_APS_RING_REQUEST_SF_R);
				Assert.Equal(EApsRingRequest._MENU8_APS_RING_REQUEST_SF_R, DemoApplication.Named<EnumComboBox>(tx, "m_cbRequest").SelectedEnumValue);
				Assert.Equal(DemoApplication.Named<ComboBox>(tx, "m_cbRequest").Text, DemoApplication.Named<TextBox>(rx, "m_tbRequest").Text);
			});
		}

		[Fact]
		public void TheElectricalPortRxReceivesTheLevelAndPresenceItsTxSends()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBantam, ETestTreeNodeType.TestTreeNodeTypeDS1);
				PageElectricalPortTx tx = LayerTests.Show<PageElectricalPortTx>(application);
				PageElectricalPortRx rx = DemoApplication.Page<PageElectricalPortRx>(application);
				TextBox amplitude = DemoApplication.Named<TextBox>(rx, "m_tbAmplitude");
				// DS1 pulses of 3 V into 100 ohms.
				Assert.Equal("6.00", amplitude.Text);
				Assert.Equal("19.5", DemoApplication.Named<TextBox>(rx, "m_tbPowerLevel").Text);
				Choose(rx, "m_cbTerminationMode", ETerminationMode.TERM_MODE_MONITOR);
				// In monitor termination the shown amplitude drops tenfold, from 6.00 to 0.60.
				Assert.Equal("0.60", amplitude.Text);

				// The first alarm type offered is LOS: nothing is sent any more.
				SuiPresenceLed8100 presence = DemoApplication.Named<SuiPresenceLed8100>(rx, "m_ledInputPresence");
				Assert.True(presence.Value);
				DemoApplication.Named<Button>(tx, "m_btnAlarmOnOff").PerformClick();
				DemoApplication.Pump();
				// With LOS generated, presence goes out on both ends and the amplitude reads zero.
				Assert.False(presence.Value);
				Assert.False(DemoApplication.Named<SuiPresenceLed8100>(tx, "m_ledOutputPresence").Value);
				Assert.Equal("0.00", amplitude.Text);
			});
		}

		[Fact]
		public void TheOpticalPortRxReceivesNothingAndShowsLosWhileItsLaserIsOffOrItsTxSendsLos()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3);
				PageOpticalPortTx tx = LayerTests.Show<PageOpticalPortTx>(application);
				PageOpticalPortRx rx = DemoApplication.Page<PageOpticalPortRx>(application);
				SuiPresenceLed8100 presence = DemoApplication.Named<SuiPresenceLed8100>(rx, "m_ledInputPresence");
				// The laser is off by default, so the Rx starts with no input and a current LOS.
				Assert.False(presence.Value);
				Assert.True(Led(rx, "m_ledCurrentLos"));
				// The alarm summary's current LEDs show the LOS the Rx sees, as a generated one.
				PageAlarmSummary summary = LayerTests.Show<PageAlarmSummary>(application);
				// Folder 0 carries the global status LEDs, which follow the summary's current
				// alarms.
				Control folder = application.GetTopFolder(0);
				DemoApplication.Pump();
				Assert.True(Led(summary, "m_ledCPhysLos") && Led(folder, "m_ledCurrentGlobalStatus"));
				Tick(tx, "m_chkLaserOn");
				Assert.True(presence.Value);
				Assert.False(Led(rx, "m_ledCurrentLos"));
				// Turning the laser on clears the summary's current LOS and the global status
				// together.
				Assert.False(Led(summary, "m_ledCPhysLos") || Led(folder, "m_ledCurrentGlobalStatus"));
				Assert.True(Led(summary, "m_ledHPhysLos"));
				// Button.PerformClick does nothing unless the button can be selected, so the Tx
				// page is shown again before its alarm button is pressed.
				LayerTests.Show<PageOpticalPortTx>(application);

				// The first alarm type offered is LOS: nothing is sent any more.
				DemoApplication.Named<Button>(tx, "m_btnAlarmGenerationOnOff").PerformClick();
				DemoApplication.Pump();
				Assert.False(presence.Value);
				Assert.Equal("0.0", DemoApplication.Named<TextBox>(rx, "m_tbPowerLevel").Text);
				Assert.True(Led(rx, "m_ledCurrentLos"));
			});
		}

		/// <summary>
		/// The summary's port and pattern rows follow their own alarm or errors: a frequency alarm
		/// lights Frequency, not LOS; bit errors received light Bit Error while they arrive, and its
		/// history after.
		/// </summary>
		[Fact]
		public void TheSummaryRowsOfThePortAndThePatternFollowTheirOwnAlarmOrErrors()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3,
					ETestTreeNodeType.TestTreeNodeTypeSTS1, ETestTreeNodeType.TestTreeNodeTypePattern);
				PageOpticalPortTx port = LayerTests.Show<PageOpticalPortTx>(application);
				// The laser is turned on first, so the only alarm generated is the frequency one.
				Tick(port, "m_chkLaserOn");
				Choose(port, "m_cbAlarmType", EOpticalConnAlarmTypeRx.EOpticalConnAlarmTypeRxFrequency);
				DemoApplication.Named<Button>(port, "m_btnAlarmGenerationOnOff").PerformClick();
				DemoApplication.StartTest(application);
				PageAlarmSummary summary = LayerTests.Show<PageAlarmSummary>(application);
				DemoApplication.Pump();
				Assert.True(Led(summary, "m_ledCPhysFreq"));
				// LOS must light neither its current nor its history LED, because the laser was on
				// before the test started.
				Assert.False(Led(summary, "m_ledCPhysLos") || Led(summary, "m_ledHPhysLos"));

				// Show brings the pattern Tx page to the front, so PerformClick on its Send button
				// takes effect.
				DemoApplication.Named<Button>(LayerTests.Show<PagePatternTx>(application), "m_btnSend").PerformClick();
				summary = LayerTests.Show<PageAlarmSummary>(application);
				Assert.True(MeasurementTests.PumpUntil(delegate { return Led(summary, "m_ledCPatternBer"); }, 30));
				// The current BER LED must light and then go out again within the allowed pumps,
				// while the history LED stays lit.
				Assert.True(MeasurementTests.PumpUntil(delegate { return !Led(summary, "m_ledCPatternBer"); }, 30));
				Assert.True(Led(summary, "m_ledHPatternBer"));
			});
		}

		/// <summary>
		/// A node removed takes its counts and histories with it: after Clear Test the global
		/// history LED is off, also when a page still open on the removed port reads its LOS once
		/// more, and the optical port made again starts from zero.
		/// </summary>
		[Fact]
		public void AnOpticalPortMadeAgainAfterClearTestStartsFromZero()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3);
				PageOpticalPortRx rx = LayerTests.Show<PageOpticalPortRx>(application);
				DemoApplication.StartTest(application);
				// The laser is off: the Rx counts LOS seconds.
				Assert.True(MeasurementTests.PumpUntil(delegate { return DemoApplication.Named<TextBox>(rx, "m_tbLosSeconds").Text != "0"; }, 30));
				Control folder = application.GetTopFolder(0);
				TestRunTests.Configuration(application).Clear();
				// Requests the removed port's statistic interface by path, as a page still open on
				// it would, and its LOS must now read Off.
				InstrumentInterface late = InstrumentInterface.Request(application.InstrumentInstance, rx.PageInfo.PagePath + "Statistic");
				Assert.Equal(EAlarmState.Off, ((IOpticalConnectorStatisticRx)late.InterfaceInstance).GetAlarm(EOpticalConnAlarmTypeRx.EOpticalConnAlarmTypeRxLos).CurrentState);
				// A few pumps let any late reads reach the folder before the history LED is
				// checked.
				for (int wait = 0; wait < 5; wait++)
					DemoApplication.Pump();
				Assert.False(Led(folder, "m_ledHistoryGlobalStatus"));
				LayerTests.MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3);
				// The port mounted again under the same path shows zero LOS seconds, so no count
				// survives from the removed node.
				Assert.Equal("0", DemoApplication.Named<TextBox>(DemoApplication.Page<PageOpticalPortRx>(application), "m_tbLosSeconds").Text);
			});
		}

		[Fact]
		public void TheElectricalPortOfADs3NodeOffersLineCodingLboAndTerminationInTestSetup()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeBnc, 1);
				DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeDS3, 1);
				System.Collections.Generic.List<string> settings = new System.Collections.Generic.List<string>();
				// Only visible grid rows count, so settings hidden for this node type do not
				// satisfy the assertions.
				foreach (TestPropertyGridControl control in DemoApplication.Find<TestPropertyGridControl>(page))
				{
					if (control.Visible)
						settings.Add(control.Label.Text);
				}
				Assert.Contains("Framing", settings);
				Assert.Contains("Lbo", settings);
				Assert.Contains("Line Coding", settings);
				Assert.Contains("Termination Mode", settings);
			});
		}
	}
}
