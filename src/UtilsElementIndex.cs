/*
 * Keeps up to five level numbers for each test tree element, stored per data path, and converts
 * between those multi-level positions and a single flat time-slot number. TestSonetSDHElementIndex
 * holds the current position, group sizes and node types in mutable fields. Every lookup
 * overwrites these fields before computing its result, so a later formatting call reads whatever
 * the last lookup or assignment left there. AssignIndexToNode fills the path table that the
 * data-path lookups read. TestElementIndexABCD overrides both conversions with fixed block sizes
 * of 12 and 3, chosen by a granularity value.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using Ralsanex.Kernos.UI.Controls.Win.XAppCommonLib.Interop ;

using Ralsanex.Protocol.Design.ReportGenerator ;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;

using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{	
	public class TestSonetSDHElementIndex : TestElementIndex
	{
		/// <summary>
		/// Maps a data path string to its Index record. AssignIndexToNode fills it and the
		/// FromDataPath methods read it; assigning the same path again replaces the earlier record.
		/// </summary>
		protected Hashtable childIndex = new Hashtable ();

		#region ITestTreeNodePosition wrap :

		protected string m_firstLiteralIndex;
		protected string m_secondLiteralIndex;
		protected string m_thirdLiteralIndex;
		protected string m_fourthLiteralIndex;
		protected string m_fifthLiteralIndex;
		public ComTestTreeNodePosition ComTestTreeNodePosition;
		protected ETestTreeNodeType m_testTreeNodeType = ETestTreeNodeType.NONE;
		protected ETestTreeNodeType m_parentTestTreeNodeType = ETestTreeNodeType.NONE;
		protected ETestTreeNodeType m_grandParentTestTreeNodeType = ETestTreeNodeType.NONE;
		/// <summary>
		/// -1 marks a level as unset; the ABCD numbering methods only print levels greater than
		/// zero, so -1 and 0 never appear in their output.
		/// </summary>
		protected int m_firstIndex = -1;
		protected int m_secondIndex = -1;
		protected int m_thirdIndex = -1;
		protected int m_fourthIndex = -1;
		protected int m_fifthIndex = -1;
		/// <summary>
		/// Group sizes are set together by SetInformation; the base flat-index calculation uses
		/// m_firstGroup as the number of entries per second-level step.
		/// </summary>
		protected int m_firstGroup = -1;
		protected int m_secondGroup = -1;
		protected int m_thirdGroup = -1;
		protected int m_fourthGroup = -1;
		protected int m_fifthGroup = -1;
		/// <summary>
		/// Stays 1 unless the sized constructor sets it to width*height or the property is written.
		/// </summary>
		protected int m_maxPossibleTimeSlot = 1;
		protected int m_weight = 1;
		public NUMEROTATION_DIRECTION NumerotationDirection = NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM;


		protected ArrayList m_columnHeaderStrings = new ArrayList ();
		protected ArrayList m_rowHeaderStrings = new ArrayList ();


		#endregion  

		#region constructor :
		public TestSonetSDHElementIndex()
			: base ()
		{
		}


		public TestSonetSDHElementIndex( int width, int height  , NUMEROTATION_DIRECTION numerotationDirection , int weight   )
			: base (width, height)
		{
			// For example, width 4 and height 3 give 12 possible time slots.
			m_maxPossibleTimeSlot = width*height; 
			NumerotationDirection = numerotationDirection ;
			m_weight = weight;
		}
		#endregion  
		#region ITestTreeNodePosition wrap :
		public ETestTreeNodeType TestTreeNodeType
		{
			get
			{
				return m_testTreeNodeType;
			}
			set
			{
				m_testTreeNodeType = value;
			}
		}

		public ETestTreeNodeType ParentTestTreeNodeType
		{
			get
			{
				return m_parentTestTreeNodeType;
			}
			set
			{
				m_parentTestTreeNodeType = value;
			}
		}

		public ETestTreeNodeType GrandParentTestTreeNodeType
		{
			get
			{
				return m_grandParentTestTreeNodeType;
			}
			set
			{
				m_grandParentTestTreeNodeType = value;
			}
		}

		public int MaxPossibleTimeSlot
		{
			get
			{
				return m_maxPossibleTimeSlot;
			}
			set
			{
				m_maxPossibleTimeSlot = value;
			}
		}

		public int Weight
		{
			get
			{
				return m_weight;
			}
			set
			{
				m_weight = value;
			}
		}

		public string FirstLiteralIndex
		{
			get
			{
				return m_firstLiteralIndex;
			}
			set
			{
				m_firstLiteralIndex = value;
			}
		}

		public string SecondLiteralIndex
		{
			get
			{
				return m_secondLiteralIndex;
			}
			set
			{
				m_secondLiteralIndex = value;
			}
		}

		public string ThirdLiteralIndex
		{
			get
			{
				return m_thirdLiteralIndex;
			}
			set
			{
				m_thirdLiteralIndex = value;
			}
		}

		public string FourthLiteralIndex
		{
			get
			{
				return m_fourthLiteralIndex;
			}
			set
			{
				m_fourthLiteralIndex = value;
			}
		}

		public string FifthLiteralIndex
		{
			get
			{
				return m_fifthLiteralIndex;
			}
			set
			{
				m_fifthLiteralIndex = value;
			}
		}

		public int FirstIndex
		{
			get
			{
				return m_firstIndex;
			}
			set
			{
				m_firstIndex = value;
			}
		}

		public int SecondIndex
		{
			get
			{
				return m_secondIndex;
			}
			set
			{
				m_secondIndex = value;
			}
		}

		public int ThirdIndex
		{
			get
			{
				return m_thirdIndex;
			}
			set
			{
				m_thirdIndex = value;
			}
		}

		public int FourthIndex
		{
			get
			{
				return m_fourthIndex;
			}
			set
			{
				m_fourthIndex = value;
			}
		}

		public int FifthIndex
		{
			get
			{
				return m_fifthIndex;
			}
			set
			{
				m_fifthIndex = value;
			}
		}


		public int FirstGroup
		{
			get
			{
				return m_firstGroup;

			}
			set
			{
				m_firstGroup = value;
			}
		}

		public int SecondGroup
		{
			get
			{
				return m_secondGroup;

			}
			set
			{
				m_secondGroup = value;
			}
		}

		public int ThirdGroup
		{
			get
			{
				return m_thirdGroup;

			}
			set
			{
				m_thirdGroup = value;
			}
		}

		public int FourthGroup
		{
			get
			{
				return m_fourthGroup;

			}
			set
			{
				m_fourthGroup = value;
			}
		}

		public int FifthGroup
		{
			get
			{
				return m_fifthGroup;

			}
			set
			{
				m_fifthGroup = value;
			}
		}





		#endregion  

		public ArrayList ColumnHeaderStringList
		{ 
			get
			{
				return m_columnHeaderStrings ;
			}
			set
			{
				m_columnHeaderStrings = value ;
			}
		}

		public ArrayList RowHeaderStringList
		{ 
			get
			{
				return m_rowHeaderStrings ;
			}
			set
			{
				m_rowHeaderStrings = value ;
			}
		}

		public string ExtractNumberingFromDataPath (string datapath )
		{
			 
			// Starts as one space; if anything below throws, that single space is what gets
			// returned.
			string format =""+ " ";



			try
			{

			// The cast throws if the current SuiBase instance is not an Application8100; the catch
			// below absorbs that too.
			datapath = DataPathBuilder.GetDisplayDataPath (datapath , ((Application8100)SuiBase.Instance).SDHApplication);

			// With no '[' in the display path, beginIndex is -1 and Substring throws, which falls
			// to the empty catch.
			int beginIndex = datapath.LastIndexOf ("[") ;
			int endIndex = datapath.LastIndexOf ("]") ;
 
  
			// Takes the text from the last '[' up to but not including the final character, after
			// one more space; a display path "X[2,1]" yields "  [2,1".
			format += " "+ datapath.Substring (beginIndex , datapath.Length -beginIndex-1) ;
			}
			catch
			{}
				

			return format ;
		}

		//virtual
		public virtual int GetGroupForTheGrid ()
		{
			// Returns -1 until SetInformation has supplied a second group size.
			return m_secondGroup;
		}

		//virtual
		protected virtual int calculateFlatIndexFromMultipleIndex()
		{
			int result=1;
			// Row-major flattening with m_firstGroup entries per second-level step: firstGroup 4,
			// secondIndex 2 and firstIndex 3 give (2-1)*4+3 = 7.
			result = (m_secondIndex-1)*m_firstGroup  +  m_firstIndex  ;

			return result;
		}

		public void SetUIAttribute( int width,int height , int weight  , NUMEROTATION_DIRECTION numerotationDirection )
		{
			// Unlike the sized constructor, this does not recompute m_maxPossibleTimeSlot from the
			// new width and height.
			Width = width;
			Height = height;
			NumerotationDirection= numerotationDirection;
			m_weight = weight;
		}


		//virtual
		public virtual void  TransformLinearIndexToMultipleIndex(int linearIndex,ref int firstIndex,ref int secondIndex,
			ref int thirdIndex,ref int fourthIndex,ref int fifthIndex
			)
		{
			// The base version only copies the linear index into the first level. The second and
			// third values are whatever the caller passed in, and they are stored into the fields;
			// the fourth and fifth fields are left as they were.
			firstIndex =linearIndex;


			m_firstIndex = firstIndex;
			m_secondIndex = secondIndex;
			m_thirdIndex = thirdIndex;


		}

		public override string GetIndexNumbering()
		{
			// The base class produces no numbering text; TestElementIndexABCD overrides this to
			// format the stored levels.
			string num="";

			return num;
		}


			//virtual 
		public virtual int GetIndex(ComTestTreeNodePosition comTestTreeNodePosition)
		{
			// All five stored levels are overwritten from the position, but the base version
			// returns only the first level rather than a flat index.
			m_firstIndex = comTestTreeNodePosition.FirstLevelNumber;
			m_secondIndex = comTestTreeNodePosition.SecondLevelNumber;
			m_thirdIndex = comTestTreeNodePosition.ThirdLevelNumber;
			m_fourthIndex = comTestTreeNodePosition.FourthLevelNumber;
			m_fifthIndex = comTestTreeNodePosition.FifthLevelNumber;
			return m_firstIndex;
		}
		public virtual int GetIndex(ITestTreeNodePosition comTestTreeNodePosition)
		{
			m_firstIndex = comTestTreeNodePosition.FirstLevelNumber;
			m_secondIndex = comTestTreeNodePosition.SecondLevelNumber;
			m_thirdIndex = comTestTreeNodePosition.ThirdLevelNumber;
			m_fourthIndex = comTestTreeNodePosition.FourthLevelNumber;
			m_fifthIndex = comTestTreeNodePosition.FifthLevelNumber;
			return m_firstIndex;
		}

		//virtual
		public virtual int GetIndexFromDataPath(string datapath)
		{
			Index myIndex = null;
			
			// The null test matters because Hashtable.Contains throws ArgumentNullException on a
			// null key. An unknown path leaves the current fields untouched before delegating to
			// the parameterless GetIndex.
			if ((datapath!=null)&&(childIndex.Contains(datapath)))
			{
				myIndex =(Index) childIndex[datapath] ;
				m_firstIndex = myIndex.FirstIndex;
				m_secondIndex = myIndex.SecondIndex;
				m_thirdIndex = myIndex.ThirdIndex;
				m_fourthIndex = myIndex.FourthIndex	;
				m_fifthIndex = myIndex.FifthIndex ;

			}
			return GetIndex();
		}

		//virtual 
		public virtual string GetIndexNumberingFromDataPath( string datapath)
		{
	
			Index myIndex = null;
			
			// Here there is no null test, so a null datapath makes Contains throw
			// ArgumentNullException.
			if(childIndex.Contains(datapath))
			{
				myIndex = (Index)childIndex [datapath];
				m_firstIndex =  myIndex.FirstIndex;
				m_secondIndex = myIndex.SecondIndex;
				m_thirdIndex =  myIndex.ThirdIndex;
				m_fourthIndex = myIndex.FourthIndex	;
				m_fifthIndex =  myIndex.FifthIndex ;
		
			}
     
			return GetIndexNumbering();
		}

		public void SetInformation( int firstGroup,int secondGroup,int thirdGroup,int fourthGroup,int fifthGroup , ETestTreeNodeType childNodeType , ETestTreeNodeType parentNodeType)
		{


			// The grandparent node type is not touched here and keeps its previous value.
			m_testTreeNodeType = childNodeType;
			m_parentTestTreeNodeType = parentNodeType;
			m_firstGroup = firstGroup;
			m_secondGroup = secondGroup;
			m_thirdGroup = thirdGroup;
			m_fourthGroup = fourthGroup;
			m_fifthGroup = fifthGroup;
		}

 

		public void AssignIndexToNode( string path , int firstIndex , int secondIndex ,  int thirdIndex ,   int fourthIndex , int fifthIndex    )
        {
		
            // A fresh Index is built on every call, so the stored record never shares state with
            // an earlier assignment.
            Index ndx = new Index();
            
			ndx.FirstIndex = firstIndex;
			ndx.SecondIndex = secondIndex ;
			ndx.ThirdIndex = thirdIndex;
			ndx.FourthIndex = fourthIndex;
			ndx.FifthIndex = fifthIndex ;

			// The current fields are also set, so an immediate numbering call reflects this node
			// without another lookup.
			m_firstIndex = firstIndex;
			m_secondIndex = secondIndex ;
			m_thirdIndex = thirdIndex;
			m_fourthIndex = fourthIndex;
			m_fifthIndex = fifthIndex ;

			// Contains is checked first because Hashtable.Add throws on a duplicate key; an
			// existing path is overwritten instead.
			if (childIndex.Contains (path))
			{
				childIndex[path] =ndx;
			}
			else
			{
				childIndex.Add(path ,ndx);
			}		
        }

		
	}

	/// <summary>
	/// Adds fixed three-level arithmetic in which each C block holds 12 time slots and each B block
	/// holds 3, so one C contains four Bs.
	/// </summary>
	public class TestElementIndexABCD  : TestSonetSDHElementIndex
	{
		/// <summary>
		/// Selects which levels a position carries. D and E have no branch in either conversion, so
		/// Transform leaves the ref values unchanged and the flat calculation returns 0.
		/// </summary>
		public enum GRANULARITY
		{
			CBA=0,
			CB=1,
			A=2,
			B=3,
			C=4,
			D=5,
			E=6,
			BA=7
		}
 
		/// <summary>
		/// Defaults to the full three-level C, B, A layout.
		/// </summary>
		GRANULARITY m_Granularity = GRANULARITY.CBA;

 

		public TestElementIndexABCD( int width, int height  , NUMEROTATION_DIRECTION numerotationDirection, int weight  )
			: base (width, height  , numerotationDirection, weight)
		{
		}

		public TestElementIndexABCD( int width, int height  , NUMEROTATION_DIRECTION numerotationDirection, int weight,
			GRANULARITY granularity)
			: base (width, height  , numerotationDirection , weight)
		{
			m_Granularity = granularity;
		}


		#region propertys

		public GRANULARITY Granularity
		{
			get
			{
				return m_Granularity;
			}
			set
			{
				m_Granularity = value;
			}
		}
		#endregion

		#region utils

		//overload
		public string GetIndexNumbering(string xPath)
		{
			// The xPath argument is ignored; levels 2,3,1,-1,-1 give " [2,3,1]". A skipped first
			// level with a positive second gives a leading comma, as in " [,3]".
			string num =" [";
			if (m_firstIndex >0)
			{
				num += m_firstIndex.ToString();
			}

			if (m_secondIndex >0)
			{
				num += "," + m_secondIndex.ToString();
			}

			if (m_thirdIndex >0)
			{
				num +="," + m_thirdIndex.ToString();
			}

			if (m_fourthIndex >0)
			{
				num +="," + m_fourthIndex.ToString();
			}
	
			if (m_fifthIndex >0)
			{
				num +="," + m_fifthIndex.ToString();
			}

			num +="]";  
			return num;
		}


		//overwrite
		public override void  TransformLinearIndexToMultipleIndex(int linearIndex,ref int firstIndex,ref int secondIndex,ref int thirdIndex,ref int fourthIndex,ref int fifthIndex)
		{
			// Unlike the base version, this override writes only the ref parameters and never
			// updates the stored fields.
			int cNumber=0;
			int bNumber=0;
			int aNumber=0;
			int NB_TS_PAR_STM = 12;
			int NB_TS_PAR_VC4 = 3;

			if (this.m_Granularity == TestElementIndexABCD.GRANULARITY.CBA)
			{
				// When the index is an exact multiple of 12, C is pulled back one so that slot 12
				// stays in the first block.
				cNumber = linearIndex/NB_TS_PAR_STM;
				if (linearIndex%NB_TS_PAR_STM==0)
					cNumber=cNumber-1;

				bNumber =((linearIndex-NB_TS_PAR_STM*cNumber)/ NB_TS_PAR_VC4)+1;
				aNumber = linearIndex-(NB_TS_PAR_STM*cNumber+NB_TS_PAR_VC4*(bNumber-1));

				// A zero remainder means the last A of the previous B. Linear 12 traces to c=0,
				// b=5, a=0, then a=3, b=4, and after the increment gives (1,4,3); linear 14 gives
				// (2,1,2).
				if (aNumber==0)
				{
					aNumber=NB_TS_PAR_VC4;
					bNumber--;
				}

				cNumber++;
				thirdIndex = aNumber;
				secondIndex =bNumber;
				firstIndex =cNumber;
				return;
			}
 			
			else if (m_Granularity == TestElementIndexABCD.GRANULARITY.CB)
			{
				// No exact-multiple correction is applied here: linear 9 through 11 give (1,4),
				// while linear 12 gives (2,1).
				cNumber = linearIndex/NB_TS_PAR_STM;
				bNumber =((linearIndex-NB_TS_PAR_STM*cNumber)/ NB_TS_PAR_VC4)+1;
				cNumber++;
				secondIndex =bNumber;
				firstIndex =cNumber; 
				return ;

			}
			else if (m_Granularity == TestElementIndexABCD.GRANULARITY.A)
			{
				
				aNumber = linearIndex ; 			
				firstIndex = aNumber;
				return ;
			}
			else if (m_Granularity == TestElementIndexABCD.GRANULARITY.B)
			{
				// For example, linear 2 gives 1 and linear 3 gives 2.
				bNumber = linearIndex/NB_TS_PAR_VC4 ; 	
				bNumber++;
				firstIndex =bNumber;
				return ;
			}


            else if (m_Granularity == TestElementIndexABCD.GRANULARITY.C)
			{
				 
				// For example, linear 11 gives 1 and linear 12 gives 2.
				cNumber = linearIndex/NB_TS_PAR_STM;

				cNumber++;
 
				firstIndex =cNumber;
				return ;
			}
			else if (m_Granularity == TestElementIndexABCD.GRANULARITY.BA)
			{

				// Linear 6 gives b=2 and a=0, corrected to a=3 and b=1, then incremented to (2,3);
				// linear 7 gives (3,1).
				bNumber = linearIndex/NB_TS_PAR_VC4;
				aNumber = linearIndex- NB_TS_PAR_VC4*bNumber;
				
				if (aNumber==0)
				{
					aNumber=NB_TS_PAR_VC4;
					bNumber--;
				}				
				bNumber++;
				firstIndex =bNumber;
				secondIndex = aNumber;
				return; 
			}
			// Reached only for D and E, leaving every ref parameter as the caller passed it.
			return;
		}
		//overwrite
		 
		protected override int calculateFlatIndexFromMultipleIndex()
		{
			int NB_TS_PAR_STM = 12;
			int NB_TS_PAR_VC4 = 3;

			int result=0;
			if(m_Granularity == TestElementIndexABCD.GRANULARITY.CBA)
			{
				// This is the inverse of the CBA split above: (2,1,2) gives 2+0+12 = 14.
				result =  (m_thirdIndex)+(m_secondIndex-1)*NB_TS_PAR_VC4  + (m_firstIndex-1)*NB_TS_PAR_STM ;
			}
			else if(m_Granularity == TestElementIndexABCD.GRANULARITY.CB)
			{
				// Returns the first slot of the B block: (1,4) gives 9+0+1 = 10.
				result =   (m_secondIndex-1)*NB_TS_PAR_VC4  + (m_firstIndex-1)*NB_TS_PAR_STM+1 ;
			}
			else if(m_Granularity == TestElementIndexABCD.GRANULARITY.C)
			{
				result =   (m_firstIndex-1)*NB_TS_PAR_STM+1  ;
			}
			else if(m_Granularity == TestElementIndexABCD.GRANULARITY.B)
			{
				result =  (m_firstIndex-1)*NB_TS_PAR_VC4+1 ; 
			}
			else if(m_Granularity == TestElementIndexABCD.GRANULARITY.A)
			{
				result =  m_firstIndex  ; 
			}
			else if(m_Granularity == TestElementIndexABCD.GRANULARITY.BA)
			{
				result =  (m_firstIndex-1)*NB_TS_PAR_VC4 + m_secondIndex ; 
			}
			return result;
		}
		#endregion
		public override int GetIndexFromDataPath(string datapath)
		{
		
			Index myIndex = null;
			
			// With no null test, a null path throws from Contains. An unknown path computes the
			// flat index from whatever the fields already hold.
			if(childIndex.Contains(datapath))
			{
				myIndex =(Index) childIndex[datapath] ;
				m_firstIndex = myIndex.FirstIndex;
				m_secondIndex = myIndex.SecondIndex;
				m_thirdIndex = myIndex.ThirdIndex;
				m_fourthIndex = myIndex.FourthIndex	;
				m_fifthIndex = myIndex.FifthIndex ;

			}
     
			int index =  calculateFlatIndexFromMultipleIndex();
			return index;
		}

		//overload
		public override string GetIndexNumbering()
		{
			// Non-positive levels are skipped, so a CBA position (1,4,3) with unset fourth and
			// fifth levels formats as " [1,4,3]".
			string num =" [";
			if (m_firstIndex >0)
			{
				num += m_firstIndex.ToString();
			}

			if (m_secondIndex >0)
			{
				num += "," + m_secondIndex.ToString();
			}

			if (m_thirdIndex >0)
			{
				num +="," + m_thirdIndex.ToString();
			}

			if (m_fourthIndex >0)
			{
				num +="," + m_fourthIndex.ToString();
			}
	
			if (m_fifthIndex >0)
			{
				num +="," + m_fifthIndex.ToString();
			}

			num +="]";
			return num;
		}

		//overload
		public override string GetIndexNumberingFromDataPath( string datapath)
		{
	
			Index myIndex = null;
			
			// The stored levels are loaded into the fields, but the returned text comes from the
			// data path itself via ExtractNumberingFromDataPath, not from these fields.
			if(childIndex.Contains(datapath))
			{
				myIndex = (Index)childIndex [datapath];
				m_firstIndex =  myIndex.FirstIndex;
				m_secondIndex = myIndex.SecondIndex;
				m_thirdIndex =  myIndex.ThirdIndex;
				m_fourthIndex = myIndex.FourthIndex	;
				m_fifthIndex =  myIndex.FifthIndex ;
		
			}
     
			return this.ExtractNumberingFromDataPath (datapath);
		}

		//overload
		public override int GetIndex(ComTestTreeNodePosition comTestTreeNodePosition)
		{
			m_firstIndex = comTestTreeNodePosition.FirstLevelNumber;
			m_secondIndex = comTestTreeNodePosition.SecondLevelNumber;
			m_thirdIndex = comTestTreeNodePosition.ThirdLevelNumber;
			m_fourthIndex = comTestTreeNodePosition.FourthLevelNumber;
			m_fifthIndex = comTestTreeNodePosition.FifthLevelNumber;
			// Returns the granularity-based flat index rather than the first level; a CBA position
			// (1,4,3) gives 3+9+0 = 12.
			int index =  calculateFlatIndexFromMultipleIndex();
			return index;
		}
		//overload
		public override int GetIndex(ITestTreeNodePosition comTestTreeNodePosition)
		{
			m_firstIndex = comTestTreeNodePosition.FirstLevelNumber;
			m_secondIndex = comTestTreeNodePosition.SecondLevelNumber;
			m_thirdIndex = comTestTreeNodePosition.ThirdLevelNumber;
			m_fourthIndex = comTestTreeNodePosition.FourthLevelNumber;
			m_fifthIndex = comTestTreeNodePosition.FifthLevelNumber;
			// Same as the overload above, for callers holding the interface rather than the COM
			// position type.
			int index =  calculateFlatIndexFromMultipleIndex();
			return index;
		}


	}
}
