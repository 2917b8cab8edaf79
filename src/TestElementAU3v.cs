/*
 * A test tree element that takes all of its behaviour from TestElementHOPVCATMapping and only
 * forwards its constructor arguments to it.
 */
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Recorder;
using Ralsanex.Protocol.Services.Persistency;
using System.Xml;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Description : Class AU3
	/// </summary>
	public class TestElementAU3v : TestElementHOPVCATMapping
	{
		protected internal TestElementAU3v (string prefix, string localname,
			string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{				
			// Repeats the assignment the base constructor already makes, so the stored
			// configuration is this argument either way.
			this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
		}	
	}
}
