/*
 * Builds a high-order test tree element on the TestElementHOPVCATMapping base. The constructor
 * reads its help texts from the Sts1v translator keys inside a try block that logs failures.
 * SetAvailableIndex allows the O5c, C4c and H4c child node types. Each gets a
 * TestSonetSDHElementIndex numbered top to bottom, which SetInformation then completes with this
 * element's TestTreeNodeType.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	using System;
	using System.Xml;
	using RalsanexMath;
	using Ralsanex.Kernos.Instrument.Api.Interop;
	using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
	using Ralsanex.Kernos.Kernos_Types.Interop;
	using Ralsanex.Kernos.Utilities.Interop;
	using Ralsanex.Kernos.UI.Controls.Win;
	using Ralsanex.Protocol.Design.Sui;
	using Ralsanex.Protocol.Services.Presentation;
	using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
	using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

	/// <summary>
	/// Summary description for TestElementSTS3cv.
	/// </summary>
	public class TestElementSTS3cv : TestElementHOPVCATMapping
	{
		/// <summary>
		/// Test element constructor
		/// </summary>
		protected internal TestElementSTS3cv(string prefix, string localname, string nsURI, XmlDocument doc, Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Any exception in this block is logged and swallowed, so the element is still
			// constructed.
			try
			{
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
				// The help texts are read from the Sts1v keys, the same keys the STS1v element
				// uses.
				m_HelpString = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1v.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1v.HelpStringWhenElementHasNoChild");
			}
		    catch (Exception exc)
		    {
                // The single catch for Exception also covers COM exceptions and a failed
                // Application8100 cast.
                base.OwnerTestDocument.LogError(exc);
            }
		}

		/// <summary>
		/// Define all possible index for every children depending on the selected context
		/// </summary>
		public override void SetAvailableIndex()
		{
			// The three child types and their constructor values match the STS24c element.
			ETestTreeNodeType nodeType;
			nodeType = ETestTreeNodeType.eO5c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eH4c;
			// The SetInformation calls below read these entries back by key, so they must run
			// after all three assignments. Each passes 1 and four values of -1.
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eH4c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eH4c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eO5c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eO5c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eC4c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eC4c, TestTreeNodeType);
		}
	}
}
