/*
 * Represents an electrical high-order path test element whose attribute work is done by a
 * TestSonetSdhElementElectricAttribute helper. The helper is created and attached in Attach,
 * detached in Detach, and receives every enum SetAttribute call.
 */
using System;
using System.Runtime.InteropServices;
using System.Xml;

using Ralsanex.Kernos.UI.Controls.Win;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class TestElementHOPElectric : TestSonetSDHElement
	{
		#region Attributes
		private TestSonetSdhElementElectricAttribute m_testElementElectricAttribute	= null;		
		#endregion

		#region Constructors and Destructors
		protected internal TestElementHOPElectric (string prefix, string localname, string nsURI, System.Xml.XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
				base( prefix, localname, nsURI, doc )
		{
		}
		#endregion 

		#region Methods

		public override void Attach()
		{
			try
			{
				// A new helper bound to this element is created on every Attach.
				m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);				
				m_testElementElectricAttribute.Attach();
					
				// Inside the try block, so the base attach is skipped if the helper's attach
				// throws, whereas Detach always calls its base.
				base.Attach();
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				m_TestOwnerDocument.LogError(exception);
			}
		}

		public override void Detach()
		{
			try
			{
				// The null check makes a Detach before Attach, or a second Detach, do nothing
				// beyond the base call.
				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.Detach(); 
					m_testElementElectricAttribute = null;
				}
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}

			base.Detach();
		}
		public override void SetAttribute(int index, System.Enum value)
		{
			try
			{
				// Calls made while no helper exists are ignored rather than failing.
				if (m_testElementElectricAttribute != null)
				{
					m_testElementElectricAttribute.SetAttribute(index,value);
				}
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}		
		}
		#endregion
	}
}
