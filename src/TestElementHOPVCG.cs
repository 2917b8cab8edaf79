using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Xml;

using Ralsanex.Kernos.UI.Controls.Win;

using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Design.Sui;

using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Test-tree element for a virtual concatenation group: shows the LCAS state and finds the
	/// member elements.
	/// </summary>
	public class TestElementHOPVCG : TestSonetSDHElement
	{

		#region Members
		private InstrumentInterface m_vcgConfigurationTx      = null;
		private TestSonetSDHAttribute m_chkEnableLcas       = null;
		#endregion

		#region Constructors and Destructors
		protected internal TestElementHOPVCG (string prefix, string localname, string nsURI, System.Xml.XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
				base( prefix, localname, nsURI, doc )
		{
			try
			{
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
				m_HelpString = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.HopVcg.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.HopVcg.HelpStringWhenElementHasNoChild");
				UITestElementName = ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeHOPvcg");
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

		#region Methods
		/// <summary>
		/// A null object leaves the shown text unchanged.
		/// </summary>
		private void setVcgConfigurationTx(IVcgConfigurationTx vcgConfigurationTx)
		{
			try
			{
				if (vcgConfigurationTx != null)
				{
					m_chkEnableLcas.InnerText = vcgConfigurationTx.LcasStatus .ToString();;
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
			catch {/*An undefined decimal value in a DB creates test element problems and then crashes Test Expert.*/}
		}

		/// <summary>
		/// Used to show the instrument value again after a write was refused.
		/// </summary>
		private void updateVcgConfigurationTx(IVcgConfigurationTx vcgConfigurationTx)
		{
			try
			{
				setVcgConfigurationTx(vcgConfigurationTx);
			}
			catch (System.Runtime.InteropServices.COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch {/*An undefined decimal value in a DB creates test element problems and then crashes Test Expert.*/}
		}

		#region SetAttributes
		/// <summary>
		/// When the instrument rejects the value, the attribute is reset to what the instrument
		/// holds. A text that is not "true" or "false" makes Boolean.Parse throw, and the error is
		/// only logged.
		/// </summary>
		public override void SetAttribute(int index, string value)
		{
			try
			{
				IVcgConfigurationTx vcgConfigurationTx = (IVcgConfigurationTx) m_vcgConfigurationTx.InterfaceInstance;

				try
				{
					vcgConfigurationTx.LcasStatus = Boolean.Parse( value );
				}
				catch(COMException)
				{
					updateVcgConfigurationTx(vcgConfigurationTx);
				}
			}
			catch(COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch {/*An undefined decimal value in a DB creates test element problems and then crashes Test Expert.*/}


		}
		#endregion
	
		/// <summary>
		/// The null check covers a notification that comes in after Detach has released the object.
		/// </summary>
		private void m_vcgConfigurationTx_NotifyObjectChanged(object sender, EventArgs e)
		{
			try
			{
				if (m_vcgConfigurationTx != null)
				{
					updateVcgConfigurationTx((IVcgConfigurationTx) this.m_vcgConfigurationTx.InterfaceInstance);
				}
			}
			catch(COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}

		}
		#region Overridden Attach/Detach
		/// <summary>
		/// Unlike the other elements, Attach has no try block, so a failed Request goes up to the
		/// caller.
		/// </summary>
		public override void Attach()
		{
			// First remove all the attributes from this TestElementHOPVCG
			this.Attributes.RemoveAll();

			// then add the corresponding attributes from this TestElementHOPVCG

			// The attribute is retrieved "manually" in order to Request the instrument regardless the ObjectState of the instrument
			ITestTreeNodeDataPath datapath = (ITestTreeNodeDataPath) ((ITestTreeNodeDataPathList) ((ITestTreeNodeInformation) CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[2];
			string                  datapath_string = datapath.DataPath;

 			// this is tricky here. 
			// We don't want a TestElementHOPVCG to be bound to an Instrument 'VcgConfiguration' because
			// the 'enabled' parameter is defined in two places : the 'VcgConfiguration' and at the CHU level the C2 path signal label.
			// So don't attach the attributes of the VcgConfiguration to the test element (they will not follow the changes
			// brought from Rs232 but rather they will follow then ones from the GUI.
 

				// We use the path that refer to Same but with adjacentBottomLayer and not te datapath itself, because we need the tElementIndex
			m_vcgConfigurationTx = InstrumentInterface.Request(((Application8100) SuiBase.Instance).InstrumentInstance, datapath_string + "Configuration");
			// The attribute is read-only in the UI; its text is updated only by notifications and
			// by a refused write, never at attach.
			m_vcgConfigurationTx.NotifyObjectChanged += new EventHandler(this.m_vcgConfigurationTx_NotifyObjectChanged);

			// Validation for the data added in the element
			m_chkEnableLcas = new TestSonetSDHAttribute("", "EnableLCAS", "", OwnerTestDocument);
			m_chkEnableLcas.UITestAttributeName		= ((Application8100) SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.Vcat.Group.EnableLcas"); 
			m_chkEnableLcas.InnerText = System.Boolean.FalseString;
			m_chkEnableLcas.AttributeType = TestAttribute.ATTRIBUT_TYPE.TYPE_BOOL;
			// Active state with editing disabled.
			m_chkEnableLcas.Enabled = false;
			m_chkEnableLcas.ObjectState = EObjectState.eActive;
			SetAttributeNode(m_chkEnableLcas);

			base.Attach();
		}

		public override void Detach()
		{
			try
			{
				if (m_vcgConfigurationTx != null)
				{
					m_vcgConfigurationTx.NotifyObjectChanged -= new EventHandler(m_vcgConfigurationTx_NotifyObjectChanged);

					InstrumentInterface.Release(m_vcgConfigurationTx);
					m_vcgConfigurationTx = null;
				}
			}
			catch(COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch(Exception exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			base.Detach();
		}
		#endregion

		/// <summary>
		/// Returns an empty list when the group has no members, and also when a member has no
		/// matching element. Returns null only if building the list itself throws; an error while
		/// reading members leaves a partial list.
		/// </summary>
		public ArrayList GetAllVCATMemberAndChild() 
		{
			ArrayList returnedValue = null;

			try 
			{
				// get the Vcg Members
				returnedValue = new ArrayList();

				// Request the Membership List
				IVcgConfigurationTx vcgConfigurationTx = (IVcgConfigurationTx) m_vcgConfigurationTx.InterfaceInstance;
				IVcgMemberList memberList = vcgConfigurationTx.GetMembers();

				for (int i=0; i < memberList.Count; i++)
				{
					// Retrieve the instrument xPath from the instrument
					string v = memberList[i];

					// Find the corresponding TestElement and add it to the returned list
					TestSonetSDHElement te = ((TestSonetSDHDocument) OwnerTestDocument).GetInstrumentNodeByInstrumentXPath(v);
					
					if (te != null) 
					{
						returnedValue.Add(te);
					}
				}
			} 
			catch(COMException exception)
			{
				OwnerTestDocument.LogError(exception);
			}
			catch (Exception exception) 
			{
				OwnerTestDocument.LogError(exception);
			}

			return returnedValue;
		}

		/// <summary>
		/// VC4 and TU12 children both start at index 1, numbered from left to right.
		/// </summary>
		public override void SetAvailableIndex()
		{
			ETestTreeNodeType childType = ETestTreeNodeType.eVC4;
			// prepare the initial TestSonetSDHElementIndex			
			m_availableChildIndex[childType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);
			
			childType = ETestTreeNodeType.eTu12;
			// prepare the initial TestSonetSDHElementIndex			
			m_availableChildIndex[childType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT, 1);
			
			// Define data for the eVCat group of TU12
			// Changed for VC4-6c (VCAT 1)
			// The available nbr of index are calculated in AvailableIndexList.cs on 
			// AvailableChildceIndexList.CreateIndexListOfVcathopTu12()
			// the INDEX are set here accordingly to VCG 1, 2, 3 options
			((TestSonetSDHElementIndex) m_availableChildIndex[childType]).SetInformation( 1, -1, -1, -1, -1, childType, TestTreeNodeType);
			// Define data for the eVC4
			((TestSonetSDHElementIndex) m_availableChildIndex[ETestTreeNodeType.eVC4]).SetInformation( 1, -1, -1, -1, -1, ETestTreeNodeType.eVC4, TestTreeNodeType);
		}
		#endregion


	}
}
