/*
 * Subclass of TestSonetSDHAttribute that adds no members of its own; its constructor only hands
 * prefix, local name, namespace URI and owning XmlDocument to the base.
 */
using System;
using System.Xml;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.SonetSdh;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class TestSonetSDHDoubleAttribute : TestSonetSDHAttribute
    {
        public TestSonetSDHDoubleAttribute(String prefix, String localname, String nsURI, XmlDocument doc) : base(prefix, localname, nsURI, doc)
        {
        }
    }
}
