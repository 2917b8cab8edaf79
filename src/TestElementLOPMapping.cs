using System;
using System.Xml ;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop ;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Base of the low order path mapping elements (TU-11, TU-12, TU-2, TU-3, VT1.5, VT2, VT6).
	/// </summary>
	public class TestElementLOPMapping : TestSonetSDHElement
	{
		/// <summary>
		/// The configuration argument is not stored; it must be assigned through
		/// CurTestTreeNodeConfiguration, as the derived constructors do.
		/// </summary>
		protected internal TestElementLOPMapping(String prefix, String localname, String nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:base(prefix, localname, nsURI, doc)
		{
		}
	}
}
