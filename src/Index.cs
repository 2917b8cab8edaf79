/*
 * Holds five integer index slots, each starting at -1 and read or written only through its
 * matching property. No setter checks its value, so callers decide what -1 or any other number
 * means.
 */
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class Index
    {
        /// <summary>
        /// Each slot keeps -1 until its setter is called.
        /// </summary>
        protected int m_firstIndex = -1;
        protected int m_secondIndex = -1;
        protected int m_thirdIndex = -1;
        protected int m_fourthIndex = -1;
        protected int m_fifthIndex = -1;
        #region INDEX
        public int FirstIndex
        {
           get { return m_firstIndex; }
           set { m_firstIndex = value; }
        }
       public int SecondIndex
       {
           get { return m_secondIndex; }
           set { m_secondIndex = value; }
       }        
       public int ThirdIndex
       {
           get { return m_thirdIndex; }
           set { m_thirdIndex = value; }
       }
        public int FourthIndex
        {
            get { return m_fourthIndex; }
            set { m_fourthIndex = value; }
        }        
        public int FifthIndex
        {
            get { return m_fifthIndex; }
            set { m_fifthIndex = value; }
        }
        #endregion

    }
}
