using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using System;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    #region TestLowOrderElementIndex
    #region Summary
    ///<summary>
    /// <para>       This class inherits from the TestSonetSDHElementIndex class and
    /// handles the LOP mapping index.</para>
    ///</summary>
    #endregion
    public class TestLowOrderElementIndex : TestSonetSDHElementIndex
    {
        #region Constructor
        /// <summary>
        /// Leaves capacity, direction and weight at their base defaults.
        /// </summary>
        public TestLowOrderElementIndex()
        {
        }

        #region Summary
        /// <summary>
        /// Constructor setting the width, the height, the width first and the weight occupied by this index.
        /// Once the index has been instanciated, the user must call SetInformation method to really create the index.
        /// </summary>
        ///<param name="height">Represents the height</param>
        ///<param name="numerotationDirection">represents widthfirst or heightfirst</param>
        ///<param name="weight">Represents the weight</param>
        ///<param name="width">Represents the width</param>
        #endregion Summary
        public TestLowOrderElementIndex(int width, int height, NUMEROTATION_DIRECTION numerotationDirection, int weight)
            : base(width, height, numerotationDirection, weight)
        {
            // Capacity is width times height; for example, a 3 by 7 grid gives 21 time slots.
            m_maxPossibleTimeSlot = width * height;
            NumerotationDirection = numerotationDirection;
            m_weight = weight;
        }
        #endregion

        #region Public Methods
        #region summary
        /// <summary>
        /// This method returns the identifier string from the indexes alignement
        /// </summary>
        ///<param name="datapath">Represents the data path</param> 
        ///<returns>m_firstIndex</returns>
        #endregion summary
        public override int GetIndexFromDataPath(string datapath)
        {
            // An unknown data path leaves the previous indexes in place, so the result is the
            // value from the last successful lookup.
            Index lowOrderIndex = null;
            if (childIndex.Contains(datapath))
            {
                lowOrderIndex = (Index)childIndex[datapath];
                m_firstIndex = lowOrderIndex.FirstIndex;
                m_secondIndex = lowOrderIndex.SecondIndex;
                m_thirdIndex = lowOrderIndex.ThirdIndex;
                m_fourthIndex = lowOrderIndex.FourthIndex;
                m_fifthIndex = lowOrderIndex.FifthIndex;
            }
            return m_firstIndex;
        }

        #region summary
        /// <summary>
        /// This method returns the identifier string from the indexes alignement
        /// </summary>
        ///<param name="datapath">Represents the data path</param> 
        ///<returns> String representing a decimal</returns>
        #endregion summary
        public override string GetIndexNumberingFromDataPath(string datapath)
        {
            // Same lookup as GetIndexFromDataPath; an unknown data path keeps the previous values.
            Index lowOrderIndex = null;
            if (childIndex.Contains(datapath))
            {
                lowOrderIndex = (Index)childIndex[datapath];
                m_firstIndex = lowOrderIndex.FirstIndex;
                m_secondIndex = lowOrderIndex.SecondIndex;
                m_thirdIndex = lowOrderIndex.ThirdIndex;
                m_fourthIndex = lowOrderIndex.FourthIndex;
                m_fifthIndex = lowOrderIndex.FifthIndex;
            }
            return GetIndexNumbering();
        }

        #region summary
        /// <summary>
        /// This method gets the index numbering
        /// </summary>
        ///<returns> String representing a decimal</returns>
        #endregion
        public override string GetIndexNumbering()
        {
            // Only the first index is shown. Example: first index 5 gives " [5]", with a leading
            // space.
            return " [" + m_firstIndex.ToString() + "]";
        }
        #endregion 
    }

    #endregion
}
