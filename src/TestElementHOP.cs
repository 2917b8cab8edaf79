/*
 * Holds two test tree elements. TestElementAU3 loads its own Au3 help texts and, in
 * SetAvailableIndex, fills m_availableChildIndex with one descriptor per child node type, giving
 * the VC3, VC3-TUG2 and TUG2 descriptors seven translated TUG-2 column labels and no row labels.
 * TestElementHOP is the base that TestElementHOPVCATMapping builds on; its constructor hands the
 * XML naming arguments to TestSonetSDHElement.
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
	public class TestElementAU3 : TestElementHOPMapping
	{
		/// <summary>
		/// Stores the configuration and then fetches the two help texts; the cast of
		/// SuiBase.Instance throws InvalidCastException when the application is not an
		/// Application8100.
		/// </summary>
		protected internal TestElementAU3 (string prefix, string localname,
			string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{				
			this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			// The keys here are the Au3 ones, unlike the Au4 keys used by TestElementAU4.
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au3.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au3.HelpStringWhenElementHasNoChild");			}

		#region AvailableIndex
		/// <summary>
		/// Permet de déterminer les index disponible
		/// </summary>
		public override void SetAvailableIndex()
		{
			// Unlike the TestElementAU4 version, this one keys Sts3c and the VC3 chain types in
			// place of the Vc4 ones and adds only column labels. After all entries exist, the loop
			// with i = 1..7 gives the three TUG-2-based descriptors labels ending " [1]" through "
			// [7]". SetInformation then takes 7 as first argument for those three, matching that
			// label count, 3 for TU3 and 1 for each single-entry type.
			ETestTreeNodeType typeTug2 = ETestTreeNodeType.ETestTreeNodeTypeTug2;   //21
			ETestTreeNodeType typeVC3Tug2 = ETestTreeNodeType.ETestTreeNodeTypeVC3Tug2;   //22
			ETestTreeNodeType typeVC3 = ETestTreeNodeType.ETestTreeNodeTypeVC3;  //23
			ETestTreeNodeType typeTU3 = ETestTreeNodeType.ETestTreeNodeTypeTU3;  //20
            ETestTreeNodeType typeVc3 = ETestTreeNodeType.ETestTreeNodeTypeVc3;   //44
			ETestTreeNodeType typeSts3c = ETestTreeNodeType.ETestTreeNodeTypeSts3c; //26
			ETestTreeNodeType typeVc3_Vc3_Vc3 = ETestTreeNodeType.ETestTreeNodeTypeVC3_VC3_VC3;       //49
			ETestTreeNodeType typeVC3_Vc3_Tug2_Vc3 = ETestTreeNodeType.ETestTreeNodeTypeVC3_VC3_Tug2_VC3;  //46
			
            //les numéros doivent se suivre selon un ordre décroissant ou croissant avec des sauts de 1 au maximum
			m_availableChildIndex[typeVC3] = new TestElementIndexKLM(7,4,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM,1);	// [7] [4]
			m_availableChildIndex[typeVC3Tug2] = new TestElementIndexKLM(7,3,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1); // [7] [3]
			m_availableChildIndex[typeTug2] = new TestElementIndexKLM(7, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  // [7]
			// TU3 is built with a 1 by 1 KLM descriptor, while its SetInformation call further
			// down passes 3 as the first argument.
			m_availableChildIndex[typeTU3] = new TestElementIndexKLM(1, 1, 
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]
            m_availableChildIndex[typeVc3] = new TestSonetSDHElementIndex(1, 1,
                NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			m_availableChildIndex[typeSts3c] = new TestSonetSDHElementIndex(1, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			m_availableChildIndex[typeVc3_Vc3_Vc3] = new TestSonetSDHElementIndex(1, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			m_availableChildIndex[typeVC3_Vc3_Tug2_Vc3] = new TestSonetSDHElementIndex(1, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
            //---------------------------------------------
            //Gestion du nom des colonnes
            string titleTug2 = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeTug2") + " [{0}]";
			//Gestion des colonne pour VC3-TUG2-TUG2
			for (int i=1;i<8;i++)
			{
				((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3]).ColumnHeaderStringList.Add(string.Format(titleTug2,i));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3Tug2]).ColumnHeaderStringList.Add(string.Format(titleTug2,i));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeTug2]).ColumnHeaderStringList.Add(string.Format(titleTug2,i));
			}

			((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3]).SetInformation( 7,4,-1,-1,-1,typeVC3,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3Tug2]).SetInformation(7,3,-1,-1,-1,typeVC3Tug2,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeTug2]).SetInformation(7,-1,-1,-1,-1,typeTug2,TestTreeNodeType);

			((TestSonetSDHElementIndex)m_availableChildIndex[typeTU3]).SetInformation(3,-1,-1,-1,-1,typeTU3,TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[typeVc3]).SetInformation(1, -1,-1,-1,-1, typeVc3 ,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeSts3c]).SetInformation(1,-1,-1,-1,-1,typeSts3c,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeVc3_Vc3_Vc3]).SetInformation(1,-1,-1,-1,-1,typeVc3_Vc3_Vc3,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3_Vc3_Tug2_Vc3]).SetInformation(1,-1,-1,-1,-1,typeVC3_Vc3_Tug2_Vc3,TestTreeNodeType);

		}
		#endregion

	}

	/// <summary>
	/// Description : Class HOP
	/// </summary>
	public class TestElementHOP : TestSonetSDHElement
	{
		/// <summary>
		/// Only the first four arguments reach TestSonetSDHElement; the subclasses shown assign
		/// CurTestTreeNodeConfiguration in their own constructors.
		/// </summary>
		protected internal TestElementHOP (string prefix, string localname,
			string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base (prefix, localname, nsURI, doc)
		{
		}
	}
}
