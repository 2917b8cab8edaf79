using System;
using System.Xml;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Design.Sui;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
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
    }
}
