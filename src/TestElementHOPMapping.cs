/*
 * Gives this node type its own class; all of its behavior is inherited from TestSonetSDHElement.
 */
using System;
using System.Xml ;
using Ralsanex.Protocol.Services.Presentation ;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop ;
using Ralsanex.Protocol.Services.Script.Recorder;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for TestElementHOPMapping.
	/// </summary>
	public class TestElementHOPMapping : TestSonetSDHElement
	{

		/// <summary>
		/// Passes the XML naming arguments on to the base constructor, which fetches the instrument
		/// and the notification manager.
		/// </summary>
		protected internal TestElementHOPMapping(String prefix, String localname, String nsURI, XmlDocument doc,ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:base(prefix, localname, nsURI, doc)
		{
		}
	}
}
