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
		/// <summary>The free places (1-based) the current layer offers for a child type.</summary>
		private static ArrayList Offered(TestSonetSDHDocument document, ETestTreeNodeType type)
		{
			return (ArrayList)document.CurrentLayerTestElement.ListOfAvailableTestElement[document.GetNodeName(type)];
		}

		/// <summary>
		/// Optical, OC-48, Next, the HOP-VCG cell of the VCAT grid: the OC-48 is the current layer
		/// and offers the members.
		/// </summary>
		private static TestSonetSDHDocument BuildGroup(PageTestSetup page)
		{
			TestSonetSDHDocument document = DemoApplication.Document(page);
			DemoApplication.Press(page, "Next");
			DemoApplication.Press(page, document.GetNodeName(ETestTreeNodeType.TestTreeNodeTypeOptical));
			DemoApplication.Click<TestSonetSDHGridControlComposite>(page, 0);
			DemoApplication.Press(page, "Next");
			DemoApplication.Press(page, document.GetNodeName(ETestTreeNodeType.TestTreeNodeTypeOc48));
			DemoApplication.Click<TestSonetSDHGridControlComposite>(page, 0);
			DemoApplication.Press(page, "Next");
			DemoApplication.Click<TestSonetSDHVCATGridControl>(page, 1);
			Assert.NotNull(document.FindXMLNodeByTheNodeType(ETestTreeNodeType.ETreeNode_VCAT));
			return document;
		}

		/// <summary>The member type's button, then the grid cell of the place (1-based).</summary>
		private static void AddMember(PageTestSetup page, ETestTreeNodeType type, int place)
		{
			DemoApplication.Press(page, DemoApplication.Document(page).GetNodeName(type));
			DemoApplication.Click<TestSonetSDHGridControlComposite>(page, place - 1);
		}

		/// <summary>
		/// Builds a group of two STS-1-v members (places 2 and 3) and presses Finish; returns the
		/// group's Tx page.
		/// </summary>
		private static PageVcatGroupTx FinishTwoMemberGroup(Application8100 application)
		{
			PageTestSetup page = DemoApplication.SetupPage(application);
			BuildGroup(page);
			AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg, 2);
			AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg, 3);
			page.m_bttnSetup.PerformClick();
			for (int wait = 0; wait < 5; wait++)
				DemoApplication.Pump();
			return DemoApplication.Page<PageVcatGroupTx>(application);
		}

		/// <summary>Brings the tab of a page to the front, as a click on the tab does.</summary>
		private static void Show(Application8100 application, Control page)
		{
			DemoApplication.Named<TabControl>(application.GetTopFolder(0), "m_pageFolderTab").SelectedTab = (TabPage)page.Parent;
			DemoApplication.Pump();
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

				// The test runs; the first member's alarm (LOM is the first type offered) on.
				Button start = DemoApplication.Named<Button>(application.GetTopFolder(0), "m_bttnStart");
				start.PerformClick();
				DemoApplication.Pump();
				for (int wait = 0; wait < 40 && !start.Enabled; wait++)
					DemoApplication.Pump();
				Show(application, tx);
				DemoApplication.Named<Button>(DemoApplication.Find<VcgMemberInfoTx>(tx)[0], "m_btnAlarmGenerationOnOff").PerformClick();
				for (int wait = 0; wait < 5; wait++)
					DemoApplication.Pump();
				Assert.True(DemoApplication.Named<SuiLed8100>(DemoApplication.Find<VcgMemberInfoRx>(rx)[0], "m_ledLomC").Value);
				Assert.False(DemoApplication.Named<SuiLed8100>(DemoApplication.Find<VcgMemberInfoRx>(rx)[1], "m_ledLomC").Value);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledLomC").Value);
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
				TestSonetSDHDocument document = BuildGroup(page);
				Assert.Equal(48, Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg).Count);
				Assert.Equal(16, Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg).Count);
				AddMember(page, ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg, 4);
				Assert.Equal(45, Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg).Count);
				Assert.Equal(15, Offered(document, ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg).Count);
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
				Show(application, tx);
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
		/// A member received with another SQ than it expects raises the group's SQ mismatch; Copy
		/// AcSQ makes each member expect the SQ it receives.
		/// </summary>
		[Fact]
		public void CopyAcSqMakesEachMemberExpectTheSqItReceives()
		{
			DemoApplication.Run(delegate(Application8100 application)
			{
				PageVcatGroupTx tx = FinishTwoMemberGroup(application);
				PageVcatGroupRx rx = DemoApplication.Page<PageVcatGroupRx>(application);
				Show(application, tx);
				SuiInputTextBox8100 sq = DemoApplication.Named<SuiInputTextBox8100>(DemoApplication.Find<VcgMemberInfoTx>(tx)[1], "m_tbSq");
				sq.ValidationMethod(sq, new Ralsanex.Kernos.UI.VirtualKeyboard.ValidationArgs("0"));
				Show(application, rx);
				Assert.True(DemoApplication.Named<SuiLed8100>(rx, "m_ledSqmC").Value);

				DemoApplication.Named<Button>(rx, "m_btnCopyAcsq").PerformClick();
				DemoApplication.Pump();
				Assert.False(DemoApplication.Named<SuiLed8100>(rx, "m_ledSqmC").Value);
			});
		}
		#endregion
	}
}
