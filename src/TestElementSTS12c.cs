/*
 * Builds a high-order test tree element on the TestElementHOPMapping base. The constructor reads
 * two localized help texts from the SonetSdh translator of the running Application8100 instance.
 * SetAvailableIndex fills the inherited m_availableChildIndex map, keyed by ETestTreeNodeType,
 * with one index object for each child node type this element accepts.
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
	using Ralsanex.Protocol.Services.Presentation;
	using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
	using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

	/// <summary>
	/// Summary description for TestElementSTS12c.
	/// </summary>
	public class TestElementSTS12c : TestElementHOPMapping
	{
		/// <summary>
		/// Test element constructor
		/// </summary>
		protected internal TestElementSTS12c(string prefix, string localname, string nsURI, XmlDocument doc, Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Assigns the inherited property again after the base constructor has run, so the
			// value it holds afterwards is this argument.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			// The cast requires SuiBase.Instance to be an Application8100. Here there is no try
			// block, so an InvalidCastException or a failing lookup propagates out of the
			// constructor.
			m_HelpString = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts12c.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Sts12c.HelpStringWhenElementHasNoChild");
		}

		/// <summary>
		/// Define all possible index for every children depending on the selected context
		/// </summary>
		public override void SetAvailableIndex()
		{
			// Only the seven child types listed below get an entry. The first three use
			// TestElementIndexKLM objects and the other four use TestSonetSDHElementIndex objects,
			// all numbered top to bottom.
			ETestTreeNodeType nodeType;
			nodeType = ETestTreeNodeType.eJ0c;
			this.m_availableChildIndex[nodeType] = new TestElementIndexKLM(7, 4, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC2c;
			this.m_availableChildIndex[nodeType] = new TestElementIndexKLM(7, 3, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eLoTu3Vc3;
			this.m_availableChildIndex[nodeType] = new TestElementIndexKLM(7, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eF2c;
			// No SetInformation call follows any of these entries, so each one keeps only what its
			// constructor received.
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eO5c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eH4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

		}
	}
}
