/*
 * Builds a high-order test tree element on the TestElementHOP base that also owns an electrical
 * attribute helper. Attach creates and attaches the helper before the base attaches. Detach
 * releases it before the base detaches. SetAttribute forwards attribute changes to the helper only
 * while it is attached. SetAvailableIndex registers O5c, C4c and H4c, two J1 and two J2 variants,
 * and SPE. It then completes the J and SPE entries through SetInformation.
 */
namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	using System;
	using System.Xml;
	using Ralsanex.Kernos.Instrument.Api.Interop;
	using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
	using Ralsanex.Kernos.Kernos_Types.Interop;
	using Ralsanex.Kernos.Utilities.Interop;
	using Ralsanex.Kernos.UI.Controls.Win;
	using Ralsanex.Protocol.Design.Sui;
	using Ralsanex.Protocol.Services.Presentation;
	using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
	using RalsanexMath;
	using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
	using Ralsanex.Kernos.Globalization;
	using Ralsanex.Protocol.Services.Script.Recorder;
	using Ralsanex.Kernos.Kernos_Manager;

	/// <summary>
	/// Description r閟um閑 de TestElementSTS3ce.
	/// </summary>
	public class TestElementSTS3ce : TestElementHOP
	{
		/// <summary>
		/// Electrical attribute class
		/// </summary>
		private TestSonetSdhElementElectricAttribute m_testElementElectricAttribute = null;

		/// <summary>
		/// Test element constructor
		/// </summary>
		protected internal TestElementSTS3ce(string prefix, string localname, string nsURI, XmlDocument doc, Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Any exception, COM or not, is logged to the owner test document and not rethrown.
			try
			{
				// The element starts outside any VCAT group.
				VCATGroup = 0;
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
				// The help texts come from the Optical keys, the same keys the STS1e element
				// reads.
				m_HelpString = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpStringWhenElementHasNoChild");
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				base.OwnerTestDocument.LogError(exc);
			}
			catch (Exception exc)
			{
				base.OwnerTestDocument.LogError(exc);
			}
		}

		/// <summary>
		/// Define all possible index for every children depending on the selected context
		/// </summary>
		public override void SetAvailableIndex()
		{
			// O5c uses a TestLowOrderElementIndex while C4c and H4c use TestSonetSDHElementIndex.
			ETestTreeNodeType nodeType;
			nodeType = ETestTreeNodeType.eO5c;
			this.m_availableChildIndex[nodeType] = new TestLowOrderElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eH4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

			nodeType = ETestTreeNodeType.eJ1;
			// J1 and J2 are created with 3, 1 and last value 1. J1b and J2b are created with 1, 1
			// and last value 3. All four are numbered left to right with granularity BA.
			this.m_availableChildIndex[nodeType] = new TestElementIndexABCD(3, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.BA);
			nodeType = ETestTreeNodeType.eJ1b;
			// The J1b SetInformation call below passes 1 and 1, while the J1 call passes 1 and 3.
			// The J2 pair follows the same pattern.
			this.m_availableChildIndex[nodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.BA);
			nodeType = ETestTreeNodeType.eJ2;
			this.m_availableChildIndex[nodeType] = new TestElementIndexABCD(3, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.BA);
			nodeType = ETestTreeNodeType.eJ2b;
			this.m_availableChildIndex[nodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 3, TestElementIndexABCD.GRANULARITY.BA);

			nodeType = ETestTreeNodeType.eSPE;
			// The SetInformation calls that follow read back the four J entries and SPE by key, so
			// they must stay after these assignments. Their casts require each stored object to be
			// convertible to TestSonetSDHElementIndex.
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ1]).SetInformation(1, 3, -1, -1, -1, ETestTreeNodeType.eJ1, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ1b]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.eJ1b, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ2]).SetInformation(1, 3, -1, -1, -1, ETestTreeNodeType.eJ2, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ2b]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.eJ2b, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eSPE]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.eSPE, TestTreeNodeType);
		}
		#region SUI methods
		#region Base class overload
		/// <summary>
		/// Nested testcase overload - Attach
		/// </summary>
		public override void Attach()
		{
			// If the helper's Attach throws, the error is logged and base.Attach does not run.
			try
			{
				// Each Attach call builds a fresh helper bound to this element.
				m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
				m_testElementElectricAttribute.Attach();

				// The base attaches only after the helper has attached.
				base.Attach();
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				m_TestOwnerDocument.LogError(exc);
			}
			catch (Exception exc)
			{
				m_TestOwnerDocument.LogError(exc);
			}
		}


		/// <summary>
		/// Nested testcase overload - Detach
		/// </summary>
		public override void Detach()
		{
			// The null check makes Detach harmless when no helper is attached, for example before
			// Attach or on a second call.
			try
			{
				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.Detach();
					// If the helper's Detach throws, this line is skipped and the field still
					// refers to the helper.
					m_testElementElectricAttribute = null;
				}
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				base.OwnerTestDocument.LogError(exc);
			}
			catch (Exception exc)
			{
				base.OwnerTestDocument.LogError(exc);
			}

			// This call is outside the try block, so the base detaches even when the helper's
			// Detach failed.
			base.Detach();
		}
		#endregion
		#region Test tree sui methods
		/// <summary>
		/// Replaces the base behaviour completely: the base SetAttribute is never called from here.
		/// </summary>
		public override void SetAttribute(int index, Enum value)
		{
			try
			{
				// Before Attach or after Detach the helper is null and the attribute change is
				// silently dropped.
				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.SetAttribute(index, value);
				}
			}
			catch (System.Runtime.InteropServices.COMException exc)
			{
				base.OwnerTestDocument.LogError(exc);
			}
			catch (Exception exc)
			{
				base.OwnerTestDocument.LogError(exc);
			}
		}
		#endregion
		#endregion
	}
}
