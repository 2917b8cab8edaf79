using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Xunit;

namespace Ralsanex.Protocol.SonetSdh.Sui8100.Tests
{
	/// <summary>
	/// A VCAT group: built on the Test Setup page (line rate, HOP-VCG, members beside it), then
	/// Finish: the group Tx/Rx and differential delay pages list the members, and a member alarm
	/// switched on in the Tx page shows on its Rx row and on the group's LOM LED.
	/// </summary>
	public class VcatTests
	{
		#region Helpers
		/// <summary>
		/// Optical, the line rate (OC-48 or STM-16), Next, the HOP-VCG cell of the VCAT grid: the
		/// line is the current layer and offers the members.
		/// </summary>
		private static TestSonetSDHDocument BuildGroup(PageTestSetup page, ETestTreeNodeType line)
		{
			TestSonetSDHDocument document = DemoApplication.Document(page);
			DemoApplication.Add(page, ETestTreeNodeType.TestTreeNodeTypeOptical, 1);
			DemoApplication.Add(page, line, 1);
			DemoApplication.Press(page, "Next");
			DemoApplication.Click<TestSonetSDHVCATGridControl>(page, 1);
			Assert.NotNull(document.FindXMLNodeByTheNodeType(ETestTreeNodeType.ETreeNode_VCAT));
			return document;
		}

		/// <summary>
		/// Builds a group of two AU-4-v members on an STM-16 ([1,1] and [1,2]) and presses Finish;
		/// returns the group's Tx page.
		/// </summary>
		internal static PageVcatGroupTx FinishTwoMemberGroup(Application8100 application)
		{
			PageTestSetup page = DemoApplication.SetupPage(application);
			BuildGroup(page, ETestTreeNodeType.TestTreeNodeTypeStm16);
			DemoApplication.AddMember(page, ETestTreeNodeType.TestTreeNodeTypeAU4v, 1);
			DemoApplication.AddMember(page, ETestTreeNodeType.TestTreeNodeTypeAU4v, 4);
			DemoApplication.Finish(page);
			return DemoApplication.Page<PageVcatGroupTx>(application);
		}

		private static bool Invalid(VcgMemberInfoTx row)
		{
			return DemoApplication.Named<TextBox>(row, "m_tbSq").BackColor == Color.Red;
		}
		#endregion

		#region Jobs
		[Fact]
		public void AGroupBuiltNodeByNodeListsItsMembersAndAMemberAlarmShowsOnRx()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageVcatGroupTx tx = FinishTwoMemberGroup(application);
				PageVcatGroupRx rx = DemoApplication.Page<PageVcatGroupRx>(application);
				Assert.Equal(2, DemoApplication.Find<VcgMemberInfoTx>(tx).Count);
				Assert.Equal(2, DemoApplication.Find<VcgMemberInfoRx>(rx).Count);
				Assert.Equal(2, DemoApplication.Find<VcgMemberInfoDiffDelayRx>(DemoApplication.Page<PageVcatDiffDelayRx>(application)).Count);
				// Each Rx row receives the SQ its member's Tx side sends (0, 1).
				Assert.Equal("1", DemoApplication.Named<TextBox>(DemoApplication.Find<VcgMemberInfoRx>(rx)[1], "m_tbAcsq").Text);

				// The test runs (the laser on); the first member's alarm (LOM is the first type
				// offered) on.
				TestRunTests.SwitchLaser(application, true);
				DemoApplication.StartTest(application);
				DemoApplication.Show(application, tx);
				DemoApplication.Named<Button>(DemoApplication.Find<VcgMemberInfoTx>(tx)[0], "m_btnAlarmGenerationOnOff").PerformClick();
				for (int wait = 0; wait < 5; wait++)
					DemoApplication.Pump();
				Assert.True(DemoApplication.Named<SuiLed8100>(DemoApplication.Find<VcgMemberInfoRx>(rx)[0], "m_ledLomC").Value);
				Assert.False(DemoApplication.Named<SuiLed8100>(DemoApplication.Find<VcgMemberInfoRx>(rx)[1], "m_ledLomC").Value);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledLomC").Value);
				// It is the VCAT layer's alarm in the summary, logged under its own name.
				PageAlarmSummary summary = LayerTests.Show<PageAlarmSummary>(application);
				ListView logger = DemoApplication.Find<ListView>(summary)[0];
				Assert.True(MeasurementTests.PumpUntil(delegate { return logger.Items.Count > 0 && logger.Items[0].SubItems[3].Text == "LOM"; }, 30));
				Assert.True(DemoApplication.Named<SuiLed8100>(summary, "m_ledCVcat").Value);
				Assert.False(DemoApplication.Named<SuiLed8100>(summary, "m_ledHHop").Value);
			});
		}
		#endregion

		#region Rules
		/// <summary>
		/// Members take the places of the path of their size on the line rate (the group takes
		/// none); an STS-3c-v takes three STS-1 places.
		/// </summary>
		[Fact]
		public void EachMemberTakesItsPlacesOfTheLineRate()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageTestSetup page = DemoApplication.SetupPage(application);
				TestSonetSDHDocument document = BuildGroup(page, ETestTreeNodeType.TestTreeNodeTypeOc48);
				Assert.Equal(48, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg).Count);
				Assert.Equal(16, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg).Count);
				DemoApplication.AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg, 4);
				Assert.Equal(45, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg).Count);
				Assert.Equal(15, DemoApplication.Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg).Count);
			});
		}

		/// <summary>
		/// Members are numbered 0, 1, ... (valid); an SQ another member has makes both invalid
		/// until Resequence SQ numbers them again.
		/// </summary>
		[Fact]
		public void ASequenceIndicatorTakenTwiceIsInvalidUntilResequenced()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageVcatGroupTx tx = FinishTwoMemberGroup(application);
				DemoApplication.Show(application, tx);
				VcgMemberInfoTx first = DemoApplication.Find<VcgMemberInfoTx>(tx)[0];
				VcgMemberInfoTx second = DemoApplication.Find<VcgMemberInfoTx>(tx)[1];
				Assert.Equal("1", DemoApplication.Named<TextBox>(second, "m_tbSq").Text);
				Assert.False(Invalid(first) || Invalid(second));

				SuiInputTextBox8100 sq = DemoApplication.Named<SuiInputTextBox8100>(second, "m_tbSq");
				sq.ValidationMethod(sq, new Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs("0"));
				DemoApplication.Pump();
				Assert.True(Invalid(first) && Invalid(second));

				DemoApplication.Named<Button>(tx, "m_btnResequenceSq").PerformClick();
				DemoApplication.Pump();
				Assert.Equal("1", DemoApplication.Named<TextBox>(second, "m_tbSq").Text);
				Assert.False(Invalid(first) || Invalid(second));
			});
		}

		/// <summary>
		/// A member received with another SQ than it expects (the members' SQs swapped and
		/// applied) raises the group's SQ mismatch, counting its seconds while the test runs; Copy
		/// AcSQ makes each member expect the SQ it receives.
		/// </summary>
		[Fact]
		public void CopyAcSqMakesEachMemberExpectTheSqItReceives()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageVcatGroupTx tx = FinishTwoMemberGroup(application);
				PageVcatGroupRx rx = DemoApplication.Page<PageVcatGroupRx>(application);
				DemoApplication.StartTest(application);
				DemoApplication.Show(application, tx);
				SuiInputTextBox8100 sq = DemoApplication.Named<SuiInputTextBox8100>(DemoApplication.Find<VcgMemberInfoTx>(tx)[1], "m_tbSq");
				sq.ValidationMethod(sq, new Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs("0"));
				SuiInputTextBox8100 firstSq = DemoApplication.Named<SuiInputTextBox8100>(DemoApplication.Find<VcgMemberInfoTx>(tx)[0], "m_tbSq");
				firstSq.ValidationMethod(firstSq, new Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs("1"));
				DemoApplication.Named<Button>(tx, "m_btnApplySq").PerformClick();
				DemoApplication.Show(application, rx);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledSqmC").Value);
				TextBox seconds = DemoApplication.Named<TextBox>(DemoApplication.Find<VcgMemberInfoRx>(rx)[0], "m_tbSqmSeconds");
				MeasurementTests.PumpUntil(delegate { return seconds.Text != "0"; }, 30);
				Assert.NotEqual("0", seconds.Text);

				DemoApplication.Named<Button>(rx, "m_btnCopyAcsq").PerformClick();
				DemoApplication.Pump();
				Assert.False(DemoApplication.Named<SuiLed8100>(rx, "m_ledSqmC").Value);
			});
		}
		#endregion
	}
}
