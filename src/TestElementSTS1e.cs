/*
 * Builds a high-order test tree element on the TestElementHOP base that also carries an electrical
 * attribute helper. Attach creates and attaches that helper before the base attaches. Detach
 * releases it before the base detaches. SetAttribute forwards attribute changes to the helper only
 * while one is attached. SetAvailableIndex registers the allowed child node types in
 * m_availableChildIndex and then completes the J1, J2 and SPE entries through SetInformation.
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
	/// Description r閟um閑 de TestElementSTS1e.
	/// </summary>
	public class TestElementSTS1e : TestElementHOP
	{
		/// <summary>
		/// Electrical attribute class
		/// </summary>
		private TestSonetSdhElementElectricAttribute m_testElementElectricAttribute = null;

		/// <summary>
		/// Test element constructor
		/// </summary>
		protected internal TestElementSTS1e(string prefix, string localname, string nsURI, XmlDocument doc, Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// A failure anywhere in this block is logged to the owner test document and not
			// rethrown, so construction still completes with whichever fields were set before the
			// failure.
			try
			{
				// Starts the element outside any VCAT group. A value of 0 is set explicitly rather
				// than left to the base.
				VCATGroup = 0;

				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
				// Both help texts are read from the Optical keys of the translator.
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

		#region Base class overload
		/// <summary>
		/// Surchage de Attach
		/// </summary>
		public override void Attach()
		{
			// Whatever the helper's Attach throws is logged here, and in that case base.Attach is
			// skipped.
			try
			{
				// A new helper is created on every Attach call. It is bound to this element.
				m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
				m_testElementElectricAttribute.Attach();

				// The base attaches only after the helper is in place.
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
		/// Surcharge de Detach
		/// </summary>
		public override void Detach()
		{
			try
			{
				// The null check lets Detach run before Attach or twice without touching a helper.
				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.Detach();
					// If the helper's Detach throws, this assignment is skipped and the field
					// keeps the helper.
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

			// This call sits outside the try block, so the base always detaches, even after a
			// logged helper failure.
			base.Detach();
		}
		#endregion

		#region Test tree sui methods
		public override void SetAttribute(int index, Enum value)
		{
			// Forwards to the helper only and does not call the base implementation. Before Attach
			// or after Detach the call does nothing.
			try
			{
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

		/// <summary>
		/// Define all possible index for every children depending on the selected context
		/// </summary>
		public override void SetAvailableIndex()
		{
			// O5c uses a TestLowOrderElementIndex while C4c and H4c use TestSonetSDHElementIndex,
			// all numbered top to bottom.
			ETestTreeNodeType nodeType;
			nodeType = ETestTreeNodeType.eO5c;
			this.m_availableChildIndex[nodeType] = new TestLowOrderElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eC4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
			nodeType = ETestTreeNodeType.eH4c;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

			// J1 and J2 use TestElementIndexABCD numbered left to right with granularity A.
			nodeType = ETestTreeNodeType.eJ1;
			this.m_availableChildIndex[nodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);
			nodeType = ETestTreeNodeType.eJ2;
			this.m_availableChildIndex[nodeType] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);

			// The SetInformation calls below read back the J1, J2 and SPE entries by key, so they
			// must stay after these assignments. Their casts require each stored object to be
			// convertible to TestSonetSDHElementIndex.
			nodeType = ETestTreeNodeType.eSPE;
			this.m_availableChildIndex[nodeType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);

			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ1]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.eJ1, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eJ2]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.eJ2, TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[ETestTreeNodeType.eSPE]).SetInformation(1, 1, -1, -1, -1, ETestTreeNodeType.eSPE, TestTreeNodeType);

		}
		#endregion
	}
}
