/*
 * Builds the test tree element whose children are numbered with labels made from the translated
 * TUG-3 and TUG-2 names. The constructor sets its own translated help texts. GetSubDivisionSize
 * maps the name of the child being appended in the document's current layer to a count.
 * SetAvailableIndex fills the m_availableChildIndex table, keyed by child node type, with index
 * descriptors, header labels and grid sizes.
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
	public class TestElementAU4 : TestElementHOPMapping
	{
		/// <summary>
		/// Stores the configuration, then reads both Au4 help texts once from the translator at
		/// construction time.
		/// </summary>
		protected internal TestElementAU4 (string prefix, string localname,
			string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			:
			base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{				
			this.CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
			// The cast throws InvalidCastException if the running SuiBase instance is not an
			// Application8100.
			m_HelpString = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpString");
			m_HelpStringWhenElementHasNoChild = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Au4.HelpStringWhenElementHasNoChild");
						
			}

		/// <summary>
		/// Permet de récupérer depuis le document de résultats à la structure actuel du document les éléments intermédiaires: Division TUG-3
		/// </summary>
		public override int GetSubDivisionSize()
		{
			// Starts at -1, the result for any name not matched below, including a null name,
			// since string == with null compares unequal.
			int riRetValue = -1;
	
			// Each test compares the whole name with ordinal, case-sensitive equality, so "tu-12"
			// or "TU-12 " falls through to -1; for example "TU-11" skips this branch and yields 28
			// in the next.
			if (OwnerTestDocument.CurrentLayerTestElement.AppendingChildName == "TU-12")
			{
				riRetValue = 21;
			}
			else
				if (OwnerTestDocument.CurrentLayerTestElement.AppendingChildName == "TU-11")
				{
					riRetValue = 28;
				}
				else
					if (OwnerTestDocument.CurrentLayerTestElement.AppendingChildName == "TU-3")
					{
						riRetValue = 1;
					}
					else
						if (OwnerTestDocument.CurrentLayerTestElement.AppendingChildName == "TU-2")
						{
							riRetValue = 7;
						}
						else
						{
							// Reached for any other name, keeping -1.
							riRetValue = -1;
						}
			
			return riRetValue;
		}

		#region AvailableIndex
		/// <summary>
		/// Permet de déterminer les index disponible
		/// </summary>
		public override void SetAvailableIndex()
		{
			// The eight node types below serve only as keys into m_availableChildIndex, and each
			// key is assigned a newly constructed descriptor on every call.
			ETestTreeNodeType typeTug2 = ETestTreeNodeType.ETestTreeNodeTypeTug2;   //21
			ETestTreeNodeType typeVC3Tug2 = ETestTreeNodeType.ETestTreeNodeTypeVC3Tug2;   //22
			ETestTreeNodeType typeVC3 = ETestTreeNodeType.ETestTreeNodeTypeVC3;  //23
			ETestTreeNodeType typeTU3 = ETestTreeNodeType.ETestTreeNodeTypeTU3;  //20
            ETestTreeNodeType typeVc3 = ETestTreeNodeType.ETestTreeNodeTypeVc3;   //44
			ETestTreeNodeType typeVc4 = ETestTreeNodeType.ETestTreeNodeTypeVc4; //25
			ETestTreeNodeType typeVc4_Vc3 = ETestTreeNodeType.ETestTreeNodeTypeVc4_Vc3;       //49
			ETestTreeNodeType typeVc4_Vc3_Tug2_Vc3 = ETestTreeNodeType.ETestTreeNodeTypeVc4_Vc3_Tug2_Vc3;  //46
			
            //les numéros doivent se suivre selon un ordre décroissant ou croissant avec des sauts de 1 au maximum
			m_availableChildIndex[typeVC3] = new TestElementIndexKLM(7,4,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM,1);	// [7] [4]
			m_availableChildIndex[typeVC3Tug2] = new TestElementIndexKLM(7,3,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1); // [7] [3]
			m_availableChildIndex[typeTug2] = new TestElementIndexKLM(7, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  // [7]
			// The first four entries are TestElementIndexKLM objects, yet the code below casts
			// them to TestSonetSDHElementIndex, so that cast succeeds only because
			// TestElementIndexKLM is assignable to it.
			m_availableChildIndex[typeTU3] = new TestElementIndexKLM(1, 1, 
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]
            m_availableChildIndex[typeVc3] = new TestSonetSDHElementIndex(1, 1,
                NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			m_availableChildIndex[typeVc4] = new TestSonetSDHElementIndex(1, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			m_availableChildIndex[typeVc4_Vc3] = new TestSonetSDHElementIndex(1, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			m_availableChildIndex[typeVc4_Vc3_Tug2_Vc3] = new TestSonetSDHElementIndex(1, 1,
				NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);  //[]	
			
			//---------------------------------------------
			string titleTug2 = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeTug2") + " [{0}]";
			// Each label is a translated name followed by " [{0}]", and the loops below fill that
			// slot, so for i = 3 a column label is the TUG-2 name plus " [3]". The column loop
			// runs i = 1..7, giving seven labels to the VC3, VC3-TUG2 and TUG2 descriptors; the
			// row loop runs j = 1..3, giving three labels to those three plus TU3. The first two
			// SetInformation arguments, 3 and 7, match these row and column counts.
			string titleTug3 = ((Application8100)SuiBase.Instance).SonetSdhTranslator.GetString("SonetSdh.NodeName.TestTreeNodeTypeTug3") + " [{0}]";
			
			//Gestion des colonne pour VC3-TUG2-TUG2
			for (int i=1;i<8;i++)
			{
				((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3]).ColumnHeaderStringList.Add(string.Format(titleTug2,i));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3Tug2]).ColumnHeaderStringList.Add(string.Format(titleTug2,i));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeTug2]).ColumnHeaderStringList.Add(string.Format(titleTug2,i));
			}
			//Gestion des lignes pour Tug3-xx
			for (int j=1;j<=3;j++)
			{
				((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3]).RowHeaderStringList.Add(string.Format(titleTug3,j));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3Tug2]).RowHeaderStringList.Add(string.Format(titleTug3,j));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeTug2]).RowHeaderStringList.Add(string.Format(titleTug3,j));
				((TestSonetSDHElementIndex)m_availableChildIndex[typeTU3]).RowHeaderStringList.Add(string.Format(titleTug3,j));
			}

			((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3]).SetInformation(3, 7,4,-1,-1,typeVC3,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeVC3Tug2]).SetInformation(3,7,3,-1,-1,typeVC3Tug2,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeTug2]).SetInformation(3,7,-1,-1,-1,typeTug2,TestTreeNodeType);

			((TestSonetSDHElementIndex)m_availableChildIndex[typeTU3]).SetInformation(3,-1,-1,-1,-1,typeTU3,TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[typeVc3]).SetInformation(1, -1,-1,-1,-1, typeVc3 ,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeVc4]).SetInformation(1,-1,-1,-1,-1,typeVc4,TestTreeNodeType);
			((TestSonetSDHElementIndex)m_availableChildIndex[typeVc4_Vc3]).SetInformation(1,-1,-1,-1,-1,typeVc4_Vc3,TestTreeNodeType);
		}
		#endregion

	}
}
