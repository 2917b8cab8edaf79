/*
 * Provides XML-backed test-tree element classes: four high-order mapping elements, a
 * concatenated-mapping element, two electrical connector elements and a DS1 element. Constructors
 * store the node configuration and load localized help strings through the translator on the
 * application singleton. SetAvailableIndex overrides fill m_availableChildIndex with one index
 * object per allowed child node type, then call SetInformation on each entry, so every entry must
 * exist before its SetInformation call. The DS1 element binds to an instrument configuration
 * object in Attach, shows its framing as a list attribute kept current by a change event, and
 * forwards other attribute indices to an optional electrical attribute; Detach undoes that
 * binding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Xml;
using System.Windows.Forms;

using CINT = System.Int32;
using INDEX = System.Int32;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.Services.Presentation;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	#region TestElementAU43c
	/// <summary>
	/// Summary description for TestElementAU43c.
	/// </summary>
	public class TestElementAU43c : TestElementHOPMapping
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementAU43c(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// The cast of SuiBase.Instance to Application8100 throws InvalidCastException if the
			// running application is of another type, and unlike the electrical and DS1
			// constructors further down, nothing in this constructor catches it.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			// All four AU4 mapping elements in this file read the same two Au4 translator keys, so
			// changing these keys changes the help text for all of them.
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpStringWhenElementHasNoChild");
			// Only AU43c and AU448c assign m_AppendingChildIndex; AU44c and AU48c keep whatever
			// value the base class gives it.
			m_AppendingChildIndex = 4;  
		}
		#endregion
	}
	#endregion

	#region TestElementAU448c
	/// <summary>
	/// Summary description for TestElementAU448c.
	/// </summary>
	public class TestElementAU448c : TestElementHOPMapping
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementAU448c(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Same body as TestElementAU43c, including the value 4 for m_AppendingChildIndex
			// below.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpStringWhenElementHasNoChild");
			m_AppendingChildIndex = 4;  
		}
		#endregion
	}
	#endregion

	#region TestElementAU44c
	/// <summary>
	/// Summary description for TestElementAU44c.
	/// </summary>
	public class TestElementAU44c : TestElementHOPMapping
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementAU44c(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Unlike AU43c and AU448c, this constructor leaves m_AppendingChildIndex at its
			// inherited value.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpStringWhenElementHasNoChild");
		}
		#endregion
	}
	#endregion

	#region TestElementAU48c
	/// <summary>
	/// Summary description for TestElementAU48c.
	/// </summary>
	public class TestElementAU48c : TestElementHOPMapping
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementAU48c(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Same help-string setup as TestElementAU44c, with no m_AppendingChildIndex
			// assignment.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpStringWhenElementHasNoChild");
		}
		#endregion
	}
	#endregion

	#region TestElementAU4v
	/// <summary>
	/// Summary description for TestElementAU4v.
	/// </summary>
	public class TestElementAU4v : TestElementHOPVCATMapping
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementAU4v(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// TestTreeNodeType must be set here because SetAvailableIndex passes it as the last
			// argument of every SetInformation call; the cast throws if NodeInformation is not an
			// ITestTreeNodeInformation.
			CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			TestTreeNodeType = ((ITestTreeNodeInformation)curTestTreeNodeConfiguration.NodeInformation).NodeType;

			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au3v.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au3v.HelpStringWhenElementHasNoChild");
		}
		#endregion
		#region SetAvailableIndex
		/// <summary>
		/// SetAvailableIndex
		/// </summary>
		public override void SetAvailableIndex()
		{
			// Eight child types get an index object, and each receives SetInformation.
			ETestTreeNodeType au4_3c    = ETestTreeNodeType.eAu4_3_c;
			ETestTreeNodeType au4_4c    = ETestTreeNodeType.eAu4_4_c;
			ETestTreeNodeType au4_7c    = ETestTreeNodeType.eAu4_7_c;
			ETestTreeNodeType au4_16c   = ETestTreeNodeType.eAu4_16_c;
			ETestTreeNodeType tu3_1v    = ETestTreeNodeType.eTu3_1_v;
			ETestTreeNodeType tug2_1_1v = ETestTreeNodeType.eTug2_1_1_v;
			ETestTreeNodeType vc3_1     = ETestTreeNodeType.evc3_1;
			ETestTreeNodeType vc4_1     = ETestTreeNodeType.evc4_1;
			
			// The four concatenated AU4 child types get TestElementIndexABCD objects, but the
			// SetInformation calls below cast every entry to TestSonetSDHElementIndex, so
			// TestElementIndexABCD has to derive from it or those casts throw
			// InvalidCastException.
			this.m_availableChildIndex[(object)(au4_3c)]      = new TestElementIndexABCD((INDEX)7, (INDEX)3, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			this.m_availableChildIndex[(object)(au4_4c)]      = new TestElementIndexABCD((INDEX)7, (INDEX)4, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			this.m_availableChildIndex[(object)(au4_7c)]      = new TestElementIndexABCD((INDEX)7, (INDEX)1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			this.m_availableChildIndex[(object)(au4_16c)]     = new TestElementIndexABCD((INDEX)1, (INDEX)1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			// The four single-level child types use plain TestSonetSDHElementIndex objects with
			// every constructor value set to 1 and top-to-bottom numbering.
			this.m_availableChildIndex[(object)(tu3_1v)]      = new TestSonetSDHElementIndex((INDEX)1, (INDEX)1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			this.m_availableChildIndex[(object)(tug2_1_1v)]   = new TestSonetSDHElementIndex((INDEX)1, (INDEX)1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			this.m_availableChildIndex[(object)(vc3_1)]       = new TestSonetSDHElementIndex((INDEX)1, (INDEX)1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			// Each SetInformation call below looks its entry up by the same key used here, so the
			// entry has to be stored first or the lookup yields null and the call throws.
			this.m_availableChildIndex[(object)(vc4_1)]       = new TestSonetSDHElementIndex((INDEX)1, (INDEX)1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, (INDEX)1);
			
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(au4_3c)]).SetInformation(3,7,4,-1,-1,au4_3c,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(au4_4c)]).SetInformation(3,4,3,-1,-1,au4_4c,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(au4_7c)]).SetInformation(3,7,-1,-1,-1,au4_7c,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(au4_16c)]).SetInformation(3,-1,-1,-1,-1,au4_16c,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(tu3_1v)]).SetInformation(1,-1,-1,-1,-1,tu3_1v,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(tug2_1_1v)]).SetInformation(1,-1,-1,-1,-1,tug2_1_1v,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(vc3_1)]).SetInformation(1,-1,-1,-1,-1,vc3_1,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(vc4_1)]).SetInformation(1,-1,-1,-1,-1,vc4_1,TestTreeNodeType);
		}
		#endregion
	}
	#endregion

	#region TestElementElectric
	/// <summary>
	/// the interface for test element electric
	/// </summary>
	public class TestElementElectric : TestSonetSDHElement
	{
		#region Private member

		//Private Enum TestElementElectric
		private enum TEST_ELEMENT_ELECTRIC
		{
			/// <summary>
			/// Implicit values are LBO 0, TERMINATION_MODE 1 and LINE_CODING 2.
			/// </summary>
			LBO,
			TERMINATION_MODE,
			LINE_CODING
		}
		#endregion
		#region Constructor
		/// <summary>
		/// constructor of a test element electrical
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementElectric(string prefix, 
			string localname, 
			string nsURI, 
			XmlDocument doc,
			ITestTreeNodeConfiguration curTestTreeNodeConfiguration
			): base(prefix, localname, nsURI, doc)
		{
			// The base constructor here receives no configuration, so this assignment is the only
			// place the electrical element stores it. COMException is caught before
			// System.Exception because it derives from it; putting the clauses the other way round
			// would not compile.
			try
			{
			  CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			  // TestElementBantam and TestElementBnc set no help strings of their own, so they
			  // show the strings loaded here.
			  m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpString");
			  m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Optical.HelpStringWhenElementHasNoChild");
			}
			catch(COMException e )
			{
				OwnerTestDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				OwnerTestDocument.LogError(e);
			}
		}
		#endregion Constructor
	}
	#endregion TestElementElectric

	#region TestElementBantam
	/// <summary>
	/// Interface TestElementBantam
	/// </summary>
	public class TestElementBantam : TestElementElectric
	{
		#region Constructor
		/// <summary>
		/// constructor of a test element Bantam
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementBantam(string prefix, 
			string localname, 
			string nsURI, 
			XmlDocument doc,
			ITestTreeNodeConfiguration curTestTreeNodeConfiguration
			) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Repeats the assignment already made by the TestElementElectric constructor; the try
			// block follows the same pattern, so any error is logged rather than thrown.
			try
			{
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			}
			catch(COMException e )
			{
				OwnerTestDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				OwnerTestDocument.LogError(e);
			}
		}
		#endregion
		#region SetAvailableIndex
		/// <summary>
		/// SetAvailableIndex
		/// </summary>
		public override void SetAvailableIndex()
		{
			// Two child types are allowed here, both with all constructor values 1 and
			// top-to-bottom numbering.
			ETestTreeNodeType tu3_3 = ETestTreeNodeType.eTu3_3;  
			m_availableChildIndex[(object)(tu3_3)]  = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM,(INDEX)1);
			
			ETestTreeNodeType bip5 = ETestTreeNodeType.eBip5;  
			// SetInformation for bip5 runs before the one for tu3_3; each call touches only its
			// own entry, so their order does not matter as long as both entries are stored first.
			m_availableChildIndex[(object)(bip5)]  = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM,(INDEX)1);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(bip5)]).SetInformation(1,-1,-1,-1,-1,bip5,TestTreeNodeType);
			
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(tu3_3)]).SetInformation(1,-1,-1,-1,-1,tu3_3,TestTreeNodeType);
			

		}
		#endregion
	}
	#endregion TestElementBantam

	#region TestElementBnc
	/// <summary>
	/// Interface TestElementBnc
	/// </summary>
	public class TestElementBnc : TestElementElectric
	{
		#region Constructor
		/// <summary>
		/// constructor of a test element Bnc
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementBnc(string prefix, 
			string localname, 
			string nsURI, 
			XmlDocument doc,
			ITestTreeNodeConfiguration curTestTreeNodeConfiguration
			) : base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
			// Same pattern as TestElementBantam: the configuration is stored again, and any
			// failure is logged instead of stopping construction.
			try
			{
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			}
			catch(COMException e )
			{
				OwnerTestDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				OwnerTestDocument.LogError(e);
			}
		}
		#endregion
		#region SetAvailableIndex
		/// <summary>
		/// SetAvailableIndex
		/// </summary>
		public override void SetAvailableIndex()
		{
			
			// Nine child types are allowed under this connector element; unlike the AU4v and
			// Bantam indices, these number left to right.
			ETestTreeNodeType VC3_7 = ETestTreeNodeType.eVc3_7;
			ETestTreeNodeType VC3_8 = ETestTreeNodeType.eVc3_8;
			ETestTreeNodeType VC3_5 = ETestTreeNodeType.eVc3_5;
			ETestTreeNodeType VC3_6 = ETestTreeNodeType.eVc3_6;
			ETestTreeNodeType TU3_1V = ETestTreeNodeType.eTu3_1_v;
			ETestTreeNodeType TU3P3 = ETestTreeNodeType.eTu3_3;
			ETestTreeNodeType TU3P1 = ETestTreeNodeType.eTu3_1;
			ETestTreeNodeType TU3P2 = ETestTreeNodeType.eTu3_2;
			ETestTreeNodeType TUG2_1_1V = ETestTreeNodeType.eTug2_1_1_v;

			// Every entry uses constructor values of 1, so the nine index objects differ only in
			// the node type they are stored under.
			this.m_availableChildIndex[(object)(VC3_7)] = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(VC3_8)] = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(VC3_5)] = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(VC3_6)] = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(TU3_1V)] = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(TU3P3)]  = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(TU3P1)]  = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			this.m_availableChildIndex[(object)(TU3P2)]  = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);
			// After this last entry, each of the nine gets SetInformation with a first argument of
			// 1 and the four following numeric slots set to -1, the same pattern used for the
			// single-level children of TestElementAU4v.
			this.m_availableChildIndex[(object)(TUG2_1_1V)] = new TestSonetSDHElementIndex((INDEX)1,(INDEX)1,NUMEROTATION_DIRECTION.NUMBERING_FROM_LEFT_TO_RIGHT,(INDEX)1);

			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(VC3_7)]).SetInformation(1,-1,-1,-1,-1,VC3_7,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(VC3_8)]).SetInformation(1,-1,-1,-1,-1,VC3_8,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(VC3_5)]).SetInformation(1,-1,-1,-1,-1,VC3_5,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(VC3_6)]).SetInformation(1,-1,-1,-1,-1,VC3_6,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(TU3_1V)]).SetInformation(1,-1,-1,-1,-1,TU3_1V,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(TU3P3)]).SetInformation(1,-1,-1,-1,-1,TU3P3,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(TU3P1)]).SetInformation(1,-1,-1,-1,-1,TU3P1,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(TU3P2)]).SetInformation(1,-1,-1,-1,-1,TU3P2,TestTreeNodeType);
			((TestSonetSDHElementIndex)this.m_availableChildIndex[(object)(TUG2_1_1V)]).SetInformation(1,-1,-1,-1,-1,TUG2_1_1V,TestTreeNodeType);
		}
		#endregion
	}
	#endregion TestElementBnc

	#region TestElementLOP
	/// <summary>
	/// TestElementLOP
	/// </summary>
	public class TestElementLOP : TestSonetSDHElement
	{
		#region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
		protected internal TestElementLOP(string prefix, 
			string localname, 
			string nsURI, 
			XmlDocument doc,
			ITestTreeNodeConfiguration curTestTreeNodeConfiguration
			):base(prefix, localname, nsURI, doc)
		{
		}
		#endregion
	}
	#endregion

	#region TestElementDS1
    /// <summary>
    /// Represents test element DS1  
    /// </summary>
    public class TestElementDS1 : TestElementLOP
    {
		#region Private member
        /// <summary>
        /// Handle returned by InstrumentInterface.Request in Attach; it stays null until Attach
        /// succeeds and is reset to null by Detach, whose release step checks for it.
        /// </summary>
        private InstrumentInterface m_ds1ConfigurationRx = null;
        /// <summary>
        /// List attribute for the framing, created in Attach; setFraming refreshes its text and
        /// object state from the instrument.
        /// </summary>
        private TestSonetSDHListAttribute m_framingTestAttribute = null;
		/// <summary>
		/// Typed view of m_ds1ConfigurationRx through InterfaceInstance; setFraming reads and
		/// writes Framing through it.
		/// </summary>
		private IDs1ConfigurationRx m_interfaceDs1ConfigurationRx = null;
		/// <summary>
		/// Created only when the connector name contains "Ds1"; SetAttribute forwards every index
		/// past Framing to it.
		/// </summary>
		TestSonetSdhElementElectricAttribute m_testElementElectricAttribute=null;
			
		/// <summary>
		/// Framing is 0 and Max is 1; Max marks where indices meant for the electrical attribute
		/// begin.
		/// </summary>
		private enum TestElementDS1Attribute
		{
			Framing,
			Max
		}
		#endregion Private member

        #region Constructor
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="prefix"></param>
		/// <param name="localname"></param>
		/// <param name="nsURI"></param>
		/// <param name="doc"></param>
		/// <param name="curTestTreeNodeConfiguration"></param>
        protected internal TestElementDS1(string prefix, 
			string localname, 
			string nsURI, 
			XmlDocument doc,
			ITestTreeNodeConfiguration curTestTreeNodeConfiguration
			): base(prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
        {
			try
			{
				// TestElementLOP's constructor drops the configuration argument, so this
				// assignment is the only place a DS1 element gets it; Attach later reads its
				// data-path list.
				CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
				m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Ds1.HelpString");
				m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Ds1.HelpStringWhenElementHasNoChild");
			}
			catch(COMException e )
			{
				OwnerTestDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				OwnerTestDocument.LogError(e);
			}
		}
        #endregion
#region SetAttribute

		/// <summary>
		/// Works in two directions. With setInTheInstrument false, it ignores value and copies the
		/// instrument's current framing into the attribute's text and object state. With true, it
		/// writes value to the instrument and leaves the attribute untouched. Before Attach, or
		/// after a failed Attach, the interface field is null, and the resulting
		/// NullReferenceException is caught and logged.
		/// </summary>
		private void setFraming(Enum value, bool setInTheInstrument)
		{
            try
            {
                if (!setInTheInstrument)
                {
					m_interfaceDs1ConfigurationRx.GetAvailableFramings();
                    // The framing enum is widened to long and turned into a translated display
                    // string using the SonetSdh.Framing.Ds1 string and the application translator.
                    m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(
						typeof(EDs1Framing), (long)m_interfaceDs1ConfigurationRx.Framing,
                        ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.Ds1");
					// Copies the instrument object's state onto the attribute along with its text.
					m_framingTestAttribute.ObjectState = m_interfaceDs1ConfigurationRx.GetObjectState();
                }
                else
                {
					// value is converted with an unboxing cast before it is written to the
					// instrument; any exception from the cast or the write is logged by the catch
					// clauses below.
					m_interfaceDs1ConfigurationRx.Framing = (EDs1Framing)value;
                }
            }
            catch (COMException e)
            {
                m_TestOwnerDocument.LogError(e);
            }
            catch (System.Exception e)
            {
                m_TestOwnerDocument.LogError(e);
            }
		}
		/// <summary>
		/// SetAttribute
		/// </summary>
		/// <param name="index">index of the attribute</param>
		/// <param name="value">the value of the attribute</param>
		public override void SetAttribute (INDEX index, Enum value)
		{
			try
			{
				// Index 0 selects the framing. Any other index is shifted down by Max before it is
				// forwarded; for example, index 3 reaches the electrical attribute as 2, and a
				// negative index is passed on as that index minus 1.
				switch(index)
				{
					case (int)TestElementDS1Attribute.Framing:
						// Writes to the instrument only; the attribute text is not refreshed on
						// this path.
						setFraming(value, true);
						break;
					// When no electrical attribute was created, indices past Framing are dropped
					// with no error.
					default:
					//	value als intended for one of the electric for one of the electric
						if (m_testElementElectricAttribute!=null) 
							m_testElementElectricAttribute.SetAttribute(index-(int)TestElementDS1Attribute.Max, value);
						break;
				}
			}
			   
			catch(COMException e )
			{
				OwnerTestDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				OwnerTestDocument.LogError(e);
			}
		}
#endregion
        #region CallBack

        /// <summary>
        /// Runs when the instrument object reports a change. The enum argument is ignored because
        /// this is the read path, so the attribute always ends up showing the instrument's current
        /// framing; only after that is the document notified of an attribute-scoped change.
        /// </summary>
        void m_Ds1ConfigurationRx_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
				setFraming(EDs1Framing.SON1_04_10_G704, false);	// Default Value
                OwnerTestDocument.AttributeChanged(this, AttributeChangedScope.attribute);
            }

            catch (COMException comE)
            {
                OwnerTestDocument.LogError(comE);
            }
            catch (System.Exception exp)
            {
                OwnerTestDocument.LogError(exp);
            }
        }
        #endregion CallBack
        
		#region Attach/Detach		
		/// <summary>
		/// Attach
		/// </summary>
		public override void Attach()
        {
			try
			{
                // Uses the data path at index 1 of the node's data-path list. If a cast or the
                // indexer throws, Attach stops with a logged error, and base.Attach at the end of
                // the try block is skipped.
                ITestTreeNodeDataPath curDatapath = (ITestTreeNodeDataPath)((ITestTreeNodeDataPathList)((ITestTreeNodeInformation)CurTestTreeNodeConfiguration.NodeInformation).DatapathList)[1];
				string datapathValue = curDatapath.DataPath;
				// The instrument object requested is named by the data path followed by
				// "Configuration"; for a path p, the request is for p + "Configuration".
				m_ds1ConfigurationRx = InstrumentInterface.Request(((Application8100)SuiBase.Instance).InstrumentInstance, datapathValue+"Configuration");
                // Detach removes this handler, so each Attach needs exactly one matching Detach; a
                // second Attach without one would add a second subscription and replace the stored
                // handle.
                m_ds1ConfigurationRx.NotifyObjectChanged += new EventHandler(m_Ds1ConfigurationRx_NotifyObjectChanged);
				m_interfaceDs1ConfigurationRx = (IDs1ConfigurationRx)m_ds1ConfigurationRx.InterfaceInstance;
				// The available framings serve both as the attribute's list of choices and as the
				// source of its first text.
				IFramingList framingList = m_interfaceDs1ConfigurationRx.GetAvailableFramings();
				m_framingTestAttribute =
					(TestSonetSDHListAttribute)(((TestSonetSDHDocument)OwnerTestDocument)).CreateAttribute("", "Framing", "",
					EDs1Framing.SON1_04_10_G704, (IEnumerable)framingList, "SonetSdh.Framing.Ds1", 
					((Application8100)SuiBase.Instance).SonetSdhTranslator);
				
				// This provisional text comes from the first available framing and assumes the
				// list holds at least one entry.
				m_framingTestAttribute.InnerText = StringManipulations.GetStringFromEnumValue(typeof(EDs1Framing), (long)framingList[0], ((Application8100)SuiBase.Instance).SonetSdhTranslator, "SonetSdh.Framing.Ds1");
                m_framingTestAttribute.AttributeType = TestAttribute.ATTRIBUT_TYPE.ATTRIBUT_TYPE_DEFINITION;
                // The attribute is put on the element before setFraming runs, so the refresh below
                // updates the attribute that is already attached.
                this.SetAttributeNode(m_framingTestAttribute);
				// Replaces the provisional text from framingList[0] with the framing the
				// instrument reports now; the enum argument has no effect because
				// setInTheInstrument is false.
				setFraming(EDs1Framing.SON1_04_10_G704, false);	// Default Value

				// Hierarchical attributes
				string connectorValue = DataPathBuilder.GetInterfaceConnector(datapathValue);
				// Case-sensitive substring test on the connector taken from the data path. If it
				// fails, m_testElementElectricAttribute stays null, and SetAttribute ignores
				// indices beyond Framing.
				if (connectorValue.IndexOf("Ds1")!=-1)
				{
					m_testElementElectricAttribute = new TestSonetSdhElementElectricAttribute(this);
					m_testElementElectricAttribute.Attach();	
				}
				//TestElement base
				base.Attach();
			}
			catch(COMException e )
			{
				m_TestOwnerDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				m_TestOwnerDocument.LogError(e);
			}
		}

		/// <summary>
		/// Detach
		/// </summary>
		public override void Detach()
		{
			try
			{
				// The null check makes a repeated Detach, or one after a failed Attach, skip the
				// release step.
				if (null!=m_ds1ConfigurationRx )
				{
					// A new delegate can remove the one added in Attach because delegates compare
					// equal when they have the same target and method.
					m_ds1ConfigurationRx.NotifyObjectChanged -= new EventHandler(m_Ds1ConfigurationRx_NotifyObjectChanged);
					InstrumentInterface.Release(m_ds1ConfigurationRx);
					// Cleared so the next Detach skips this block and a later Attach starts from a
					// fresh handle.
					m_ds1ConfigurationRx = null;
				}
				if (m_testElementElectricAttribute!=null)
				{
					// Detached and cleared for the same reason, so SetAttribute stops forwarding
					// indices until Attach creates the electrical attribute again.
					m_testElementElectricAttribute.Detach();
					m_testElementElectricAttribute=null;
				}
			}
			catch(COMException e )
			{
				OwnerTestDocument.LogError(e);
			}
			catch(System.Exception e )
			{
				OwnerTestDocument.LogError(e);
			}
			// Placed outside the try, so the base detach still runs after a release failure has
			// been caught and logged.
			base.Detach ();
		}
		#endregion Attach/Detach
	}


	#endregion
}
