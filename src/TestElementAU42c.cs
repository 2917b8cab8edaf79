/*
 * A test tree element that customizes only construction: it keeps the given node configuration and
 * fetches the Au4 help texts from the translator. All other behaviour, including child index
 * setup, is inherited from TestElementHOPMapping.
 */
using System.Xml;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Recorder;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Description : Class HOP, VC3, VC4 etc....
	/// </summary>
	public class TestElementAU42c : TestElementHOPMapping
	{
		protected internal TestElementAU42c (string prefix, string localname,
			string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{				
			this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			// The keys are identical to those in TestElementAU4 and TestElementAU416c; changing
			// them here changes only this element's help.
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpStringWhenElementHasNoChild");
						
			}

	}
}
