using System;
using System.Windows.Forms;

using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// The Tx and Rx pages of the layers: what a Tx page generates is looped back to the Rx page
	/// of the same layer and to the alarm summary.
	/// </summary>
	public class LayerTests
	{
		#region Helpers
		/// <summary>
		/// Builds a chain of nodes (each the first child of the one before, at position 1) in the
		/// instrument's test configuration, mounts it as the Test Setup page's Finish does and lets
		/// the folder build its pages.
		/// </summary>
		internal static void MountTree(Application8100 application, params ETestTreeNodeType[] types)
		{
			ITestConfiguration configuration = (ITestConfiguration)InstrumentInterface.Request(application.InstrumentInstance,
				ObjectPaths.Test1WithSlash + "Configuration").InterfaceInstance;
			configuration.Clear();
			configuration.ConfigureTestTree();
			ITestTreeNodeConfiguration node = configuration.RootTestTreeNode;
			foreach (ETestTreeNodeType type in types)
			{
				node.AddChild(type, 1, -1, -1, -1, -1);
				node = (ITestTreeNodeConfiguration)node.ActiveChildren[0];
			}
			configuration.Mount();
			for (int wait = 0; wait < 10; wait++)
				DemoApplication.Pump();
		}

		/// <summary>Mounts Optical / OC-3 / STS-1 and starts the test with the folder's Start button.</summary>
		internal static void StartOc3Test(Application8100 application)
		{
			MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3,
				ETestTreeNodeType.TestTreeNodeTypeSTS1);
			DemoApplication.StartTest(application);
		}

		/// <summary>Brings the tab of a page to the front, as a click on the tab does; returns the page.</summary>
		internal static T Show<T>(Application8100 application) where T : Control
		{
			T page = DemoApplication.Page<T>(application);
			DemoApplication.Show(application, page);
			Assert.True(page.Visible);
			return page;
		}

		/// <summary>Types a value in a keyboard box as its dialog passes it: through the box's validation.</summary>
		internal static ValidationArgs Enter(Control page, string box, string value)
		{
			SuiInputTextBox8100 textBox = DemoApplication.Named<SuiInputTextBox8100>(page, box);
			ValidationArgs args = new ValidationArgs(value);
			textBox.ValidationMethod(textBox, args);
			DemoApplication.Pump();
			return args;
		}

		/// <summary>Lets the instrument's seconds pass until the text box shows something else than text.</summary>
		private static void PumpWhile(TextBox textBox, string text)
		{
			for (int wait = 0; wait < 40 && textBox.Text == text; wait++)
				DemoApplication.Pump();
		}
		#endregion

		#region Jobs
		[Fact]
		public void AnAlarmSwitchedOnInATxPageShowsOnItsRxPageAndInTheAlarmSummary()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				StartOc3Test(application);
				PageSectionRsTx tx = Show<PageSectionRsTx>(application);
				PageSectionRsRx rx = DemoApplication.Page<PageSectionRsRx>(application);

				// The first alarm type offered is LOF.
				Button onOff = DemoApplication.Named<Button>(tx, "m_btnAlarmGenerationOnOff");
				onOff.PerformClick();
				DemoApplication.Pump();
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledCurrentLof").Value);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledHistoryLof").Value);
				Assert.False(DemoApplication.Named<SuiLed8100>(rx, "m_ledCurrentSef").Value);
				TextBox seconds = DemoApplication.Named<TextBox>(rx, "m_tbLofSeconds");
				PumpWhile(seconds, "0");
				Assert.NotEqual("0", seconds.Text);
				PageAlarmSummary summary = Show<PageAlarmSummary>(application);
				Assert.True(DemoApplication.Named<SuiLed8100>(summary, "m_ledCSectionRs").Value);
				Assert.False(DemoApplication.Named<SuiLed8100>(summary, "m_ledCLineMs").Value);

				// Off again: the history stays until it is reset.
				Show<PageSectionRsTx>(application);
				onOff.PerformClick();
				DemoApplication.Pump();
				Assert.False(DemoApplication.Named<SuiLed8100>(rx, "m_ledCurrentLof").Value);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledHistoryLof").Value);
				Show<PageAlarmSummary>(application);
				Assert.False(DemoApplication.Named<SuiLed8100>(summary, "m_ledCSectionRs").Value);
				Assert.True(DemoApplication.Named<SuiLed8100>(summary, "m_ledHSectionRs").Value);
			});
		}
		#endregion

		#region Rules
		[Fact]
		public void ManualErrorsSentFromATxPageAddUpOnItsRxPageAndAnAmountOutOfRangeIsRefused()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				StartOc3Test(application);
				PageLineMultiplexTx tx = Show<PageLineMultiplexTx>(application);
				PageLineMultiplexRx rx = DemoApplication.Page<PageLineMultiplexRx>(application);

				Assert.True(Enter(tx, "m_tbManualErrorInjectionAmount", "3").IsValid);
				ValidationArgs refused = Enter(tx, "m_tbManualErrorInjectionAmount", "5000");
				Assert.False(refused.IsValid);
				Assert.Equal("Invalid value, please try again.", refused.ErrorMessage);
				// An empty entry is refused the same way.
				Assert.Equal("Invalid value, please try again.", Enter(tx, "m_tbManualErrorInjectionAmount", "").ErrorMessage);

				// The first error type offered is B2; the refused amount left 3 in place.
				Button send = DemoApplication.Named<Button>(tx, "m_btnSend");
				send.PerformClick();
				send.PerformClick();
				DemoApplication.Pump();
				Assert.Equal("6", DemoApplication.Named<TextBox>(rx, "m_tbB2Count").Text);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledHistoryB2").Value);
				Assert.Equal("0", DemoApplication.Named<TextBox>(rx, "m_tbReiLCount").Text);
				TextBox erroredSeconds = DemoApplication.Named<TextBox>(rx, "m_tbB2Seconds");
				PumpWhile(erroredSeconds, "0");
				Assert.Equal("1", erroredSeconds.Text);

				// The path layer's Tx page refuses a fractional amount the same way.
				Assert.Equal("Invalid value, please try again.", Enter(Show<PageHighOrderPathTx>(application), "m_tbManualErrorInjectionAmount", "2.5").ErrorMessage);
			});
		}

		[Fact]
		public void PointerStepsSentFromTheTxPageMoveThePointerOnBothPages()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				StartOc3Test(application);
				PagePointerAdjustmentTx tx = Show<PagePointerAdjustmentTx>(application);
				PagePointerAdjustmentRx rx = DemoApplication.Page<PagePointerAdjustmentRx>(application);
				TextBox txPointer = DemoApplication.Named<TextBox>(tx, "m_tbCurrentValue");
				int pointer = int.Parse(txPointer.Text);

				Assert.True(Enter(tx, "m_tbIncrement", "3").IsValid);
				Assert.True(Enter(tx, "m_tbDecrement", "1").IsValid);
				DemoApplication.Named<Button>(tx, "m_btnSendIncrement").PerformClick();
				DemoApplication.Named<Button>(tx, "m_btnSendDecrement").PerformClick();
				DemoApplication.Pump();
				Assert.Equal((pointer + 2).ToString(), txPointer.Text);
				Assert.Equal((pointer + 2).ToString(), DemoApplication.Named<TextBox>(rx, "m_tbCurrentValue").Text);
				Assert.Equal("3", DemoApplication.Named<TextBox>(rx, "m_tbIncrementCount").Text);
				Assert.Equal("1", DemoApplication.Named<TextBox>(rx, "m_tbDecrementCount").Text);
				Assert.Equal("2", DemoApplication.Named<TextBox>(rx, "m_tbCumulativeOffset").Text);
			});
		}

		[Fact]
		public void EachConnectorAndLineRateGetsItsFilledLayerPages()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				// An electrical connector with its DS3: every page of both layers loads.
				MountTree(application, ETestTreeNodeType.TestTreeNodeTypeBnc, ETestTreeNodeType.TestTreeNodeTypeDS3);
				DemoApplication.Page<PageElectricalPortTx>(application);
				DemoApplication.Page<PageElectricalPortRx>(application);
				DemoApplication.Page<PageDs3Tx>(application);
				DemoApplication.Page<PageDs3Rx>(application);

				// An OC-3 carries three STS-1 timeslots: the section overhead pages offer each.
				MountTree(application, ETestTreeNodeType.TestTreeNodeTypeOptical, ETestTreeNodeType.TestTreeNodeTypeOc3);
				Assert.Empty(DemoApplication.Find<PageElectricalPortRx>(application.GetTopFolder(0)));
				Assert.Equal(3, DemoApplication.Named<ComboBox>(DemoApplication.Page<PageSectionRsOhTx>(application), "m_cbTimeslot").Items.Count);
				Assert.Equal(3, DemoApplication.Named<ComboBox>(DemoApplication.Page<PageSectionRsOhRx>(application), "m_cbTimeslot").Items.Count);
			});
		}
		#endregion
	}
}
