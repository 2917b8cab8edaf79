/*
 * Builds a high-order test tree element on the TestElementHOPVCATMapping base. The constructor
 * loads two help texts from the translator using the Sts1v keys. SetAvailableIndex first stores
 * one index object for each of seven child node types in m_availableChildIndex. It then reads each
 * entry back and completes it through SetInformation. That call passes the node type, this
 * element's TestTreeNodeType and a set of numeric values.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	using System.Xml;
	using RalsanexMath;
	using Ralsanex.Kernos.Instrument.Api.Interop;
	using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
	using Ralsanex.Kernos.Kernos_Types.Interop;
	using Ralsanex.Kernos.Utilities.Interop;
	using Ralsanex.Kernos.UI.Controls.Win;
	using Ralsanex.Protocol.Design.Sui;
	using Ralsanex.Protocol.Services.Persistency;
	using Ralsanex.Protocol.Services.Presentation;
	using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
	using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

	/// <summary>
	/// Summary description for TestElementSTS1v.
	/// </summary>
	public class TestElementSTS1v : TestElementHOPVCATMapping
	{
		/// <summary>
		/// Test element constructor
		/// </summary>
		protected internal TestElementSTS1v(string prefix, string localname, string nsURI, XmlDocument doc, Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Sets the inherited property again after the base constructor, so it ends up holding
			// this argument.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			// The cast requires SuiBase.Instance to be an Application8100. No exception is caught
			// in this constructor.
			m_HelpString = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1v.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts1v.HelpStringWhenElementHasNoChild");
		}

		/// <summary>
		/// Define all possible index for every children depending on the selected context
		/// </summary>
		public override void SetAvailableIndex()
		{
			// The child types and constructor values are the same as in the STS12c element. The
			// difference is that here every entry is completed afterwards.
			ETestTreeNodeType nodeType;
			nodeType = ETestTreeNodeType.eJ0c;
			// J0c, C2c and LoTu3Vc3 use TestElementIndexKLM. Their first two constructor values
			// are repeated as the first two SetInformation values below, 7 and 4 in the case of
			// J0c.
			this.m_availableChildIndex[nodeType] = new TestElementIndexKLM(7, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC2c;
			this.m_availableChildIndex[nodeType] = new TestElementIndexKLM(7, 3, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eLoTu3Vc3;
			this.m_availableChildIndex[nodeType] = new TestElementIndexKLM(7, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eF2c;
			// F2c, O5c, C4c and H4c use TestSonetSDHElementIndex with 1 and 1. In their
			// SetInformation calls below the second value is -1 instead.
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eO5c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eH4c;
			// The SetInformation calls that follow read each entry back by key, so they must run
			// after all seven assignments. Each cast requires the stored object, including the KLM
			// ones, to be convertible to TestSonetSDHElementIndex.
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ0c]).SetInformation(7, 4, -1, -1, -1, ETestTreeNodeType.eJ0c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eC2c]).SetInformation(7, 3, -1, -1, -1, ETestTreeNodeType.eC2c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eLoTu3Vc3]).SetInformation(7, 1, -1, -1, -1, ETestTreeNodeType.eLoTu3Vc3, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eF2c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eF2c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eO5c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eO5c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eC4c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eC4c, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eH4c]).SetInformation(1, -1, -1, -1, -1, ETestTreeNodeType.eH4c, TestTreeNodeType);

		}
	}
}
