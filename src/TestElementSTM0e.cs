/*
 * Represents an electrical STM-0 element built on the high-order path element. It declares which
 * child node types may sit beneath it and with what index. Its electrical interface attributes are
 * delegated to a TestSonetSdhElementElectricAttribute helper that exists from Attach to Detach.
 * Attach and Detach wrap the helper around the base element's own attach and detach, and enum
 * edits go to the helper while it exists.
 */
using System;
using System.Text;
using Ralsanex.Kernos.Globalization.Presentation;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.Presentation;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.Presentation.Constraints;
using System.Runtime.InteropServices;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using System.Xml;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Class used to represent an electrical STM-0 test element.
    /// </summary>
    public class TestElementSTM0e : TestElementHOP
    {
        // *** Member Variables ***
        private TestSonetSdhElementElectricAttribute m_testElementElectricAttribute=null;
        
        // *** Constructors and destructors ***
        protected internal TestElementSTM0e(String prefix, String localname, string nsURI, XmlDocument doc,
                                        ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            try
            {
                // Stored here in addition to being passed to the base constructor.
                CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;

                
                // Both help texts come from the SonetSdh translator; a failed lookup is logged
                // rather than aborting construction.
                m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpString");
                m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpStringWhenElementHasNoChild");
            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
        }

        //*** Private methods ***
        
        public override void SetAvailableIndex()
        {
            ETestTreeNodeType TTNT_HOP_Path = ETestTreeNodeType.ttnt_ETestTreeNodeType_HOP_Path;
            ETestTreeNodeType TTNT_LOP_Path = ETestTreeNodeType.ttnt_ETestTreeNodeType_LOP_Path;
            ETestTreeNodeType TTNT_VC2 = ETestTreeNodeType.ttnt_ETestTreeNodeType_VC2;

            // Each allowed child type maps to an index descriptor built with 1, 1, left-to-right
            // numbering and 1. The HOP and LOP paths use the ABCD index with granularity A, and
            // VC2 uses the plain SONET/SDH index.
            m_availableChildIndex[TTNT_HOP_Path] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);
            m_availableChildIndex[TTNT_LOP_Path] = new TestElementIndexABCD(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1, TestElementIndexABCD.GRANULARITY.A);
            m_availableChildIndex[TTNT_VC2] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);
            ((TestElementIndexABCD)m_availableChildIndex[TTNT_HOP_Path]).SetInformation(1, 1, -1, -1, -1, TTNT_HOP_Path, this.TestTreeNodeType);
            ((TestElementIndexABCD)m_availableChildIndex[TTNT_LOP_Path]).SetInformation(1, 1, -1, -1, -1, TTNT_LOP_Path, this.TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[TTNT_VC2]).SetInformation(1, 1, -1, -1, -1, TTNT_VC2, this.TestTreeNodeType);

        }

        // *** Eventhandlers ***
        
        public override void Attach()
        {
            try
            {
                // A new helper is created on each Attach and attached before base.Attach; if
                // either step throws, the exception is logged and base.Attach may be skipped.
                m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
                m_testElementElectricAttribute.Attach();
                base.Attach();
            }
            catch (COMException exception)
            {
                m_TestOwnerDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                m_TestOwnerDocument.LogError(ex);
            }
        }

        public override void Detach()
        {

            try
            {
                // The helper is detached before base.Detach and the field is cleared, so later
                // SetAttribute calls do nothing and a second Detach skips this block.
                if (m_testElementElectricAttribute != null)
                {
                    m_testElementElectricAttribute.Detach();
                    m_testElementElectricAttribute = null;
                }
            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
            // Placed outside the try, so the base element always detaches.
            base.Detach();
        }

        public override void SetAttribute(Int32 index, Enum value)
        {
            try
            {
                // Enum edits reach the helper only while it is attached; otherwise the value is
                // dropped without an error.
                if (m_testElementElectricAttribute != null)
                {
                    m_testElementElectricAttribute.SetAttribute(index, value);
                }
            }
            catch (COMException exception)
            {
                base.OwnerTestDocument.LogError(exception);
            }
            catch (Exception ex)
            {
                base.OwnerTestDocument.LogError(ex);
            }
        }                
    }
}
