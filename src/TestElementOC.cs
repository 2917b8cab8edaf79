using System;
using System.Collections;
using System.Xml;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// The SONET line elements keep the places of their SDH line: each STS path takes the index
    /// table of the SDH path of the same size (STS-1 that of the AU-3 entry, STS-3c that of the
    /// AU-4 entry, and so on up to STS-48c).
    /// </summary>
    internal class SonetLineIndex
    {
        private static readonly ETestTreeNodeType[,] s_sonetPlaces = new ETestTreeNodeType[,] {
            { ETestTreeNodeType.ETestTreeNodeType_STM4, ETestTreeNodeType.TestTreeNodeTypeSTS1 },
            { ETestTreeNodeType.ETestTreeNodeType_AU4AIS, ETestTreeNodeType.TestTreeNodeTypeSTS3c },
            { ETestTreeNodeType.ETestTreeNodeType_AU4TUG, ETestTreeNodeType.TestTreeNodeTypeSTS6c },
            { ETestTreeNodeType.ETestTreeNodeType_AU4POINTER, ETestTreeNodeType.TestTreeNodeTypeSTS9c },
            { ETestTreeNodeType.ETestTreeNodeType_STM1, ETestTreeNodeType.TestTreeNodeTypeSTS12c },
            { ETestTreeNodeType.ETestTreeNodeType_VC4, ETestTreeNodeType.TestTreeNodeTypeSTS24c },
            { ETestTreeNodeType.ETestTreeNodeType_VC4TIM, ETestTreeNodeType.TestTreeNodeTypeSTS48c } };

        /// <summary>Adds the STS entries to the index tables of a line element.</summary>
        internal static void AddSonetPlaces(Hashtable availableChildIndex)
        {
            for (int i = 0; i < s_sonetPlaces.GetLength(0); i++)
            {
                if (availableChildIndex.Contains(s_sonetPlaces[i, 0]))
                    availableChildIndex[s_sonetPlaces[i, 1]] = availableChildIndex[s_sonetPlaces[i, 0]];
            }
        }

        /// <summary>
        /// Adds the places of the VCAT members of a line element: a member takes those of the path
        /// of its size (STS-1-v and AU-3-v those of the AU-3 entry, STS-3c-v and AU-4-v those of
        /// the AU-4 entry); the HOP-VCG itself takes no time slot.
        /// </summary>
        internal static void AddVcatPlaces(Hashtable availableChildIndex)
        {
            availableChildIndex[ETestTreeNodeType.TestTreeNodeTypeAU3v] = availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM4];
            availableChildIndex[ETestTreeNodeType.TestTreeNodeTypeSTS1Vcg] = availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_STM4];
            availableChildIndex[ETestTreeNodeType.TestTreeNodeTypeAU4v] = availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4AIS];
            availableChildIndex[ETestTreeNodeType.TestTreeNodeTypeSTS3cVcg] = availableChildIndex[ETestTreeNodeType.ETestTreeNodeType_AU4AIS];
            availableChildIndex[ETestTreeNodeType.TestTreeNodeTypeHOPvcg] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 0);
        }
    }

    /// <summary>
    /// OC-3 line: the SONET name of the STM-1 line, with the same child places.
    /// </summary>
    public class TestElementOC3 : TestElementSTM1
    {
        /// <summary>
        /// Called within testElementFactory when the instrument added an OC-3 node.
        /// </summary>
        protected internal TestElementOC3(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Oc3.HelpString");
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Oc3.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// The places of the STM line, for the STS paths too.
        /// </summary>
        public override void SetAvailableIndex()
        {
            base.SetAvailableIndex();
            SonetLineIndex.AddSonetPlaces(m_availableChildIndex);
        }
    }

    /// <summary>
    /// OC-12 line: the SONET name of the STM-4 line, with the same child places.
    /// </summary>
    public class TestElementOC12 : TestElementSTM4
    {
        /// <summary>
        /// Called within testElementFactory when the instrument added an OC-12 node.
        /// </summary>
        protected internal TestElementOC12(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Oc12.HelpString");
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Oc12.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// The places of the STM line, for the STS paths too.
        /// </summary>
        public override void SetAvailableIndex()
        {
            base.SetAvailableIndex();
            SonetLineIndex.AddSonetPlaces(m_availableChildIndex);
        }
    }

    /// <summary>
    /// OC-48 line: the SONET name of the STM-16 line, with the same child places.
    /// </summary>
    public class TestElementOC48 : TestElementSTM16
    {
        /// <summary>
        /// Called within testElementFactory when the instrument added an OC-48 node.
        /// </summary>
        protected internal TestElementOC48(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
            m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Oc48.HelpString");
            m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Oc48.HelpStringWhenElementHasNoChild");
        }

        /// <summary>
        /// The places of the STM line, for the STS paths too.
        /// </summary>
        public override void SetAvailableIndex()
        {
            base.SetAvailableIndex();
            SonetLineIndex.AddSonetPlaces(m_availableChildIndex);
        }
    }
}
