using System.Xml;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.Instrument8100;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	#region class TestElementVT15

    #region Summary
    ///<summary>
    /// <para>       This class manages the TestElementVT1.5.</para>
    ///</summary>
    #endregion
    public class TestElementVT15    : TestElementLOPMapping    
    {
		#region Constructors
        #region Summary
        ///<summary>
        /// Test Element VT15 Constructor.
        ///</summary>
        ///<param name="prefix">Represents the namespace prefix.</param>
        ///<param name="localname">Represents the name of the node without the namespace.</param>
        ///<param name="nsURI">Represents the namespace.</param>
        ///<param name="doc">Represents the XML document.</param>
        ///<param name="curTestTreeNodeConfiguration">Represents the current test tree node configuration.</param>
        #endregion Summary
        protected internal TestElementVT15(string prefix, string localname, string nsURI, XmlDocument doc,ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
            // The base constructor also receives this configuration; it is assigned again here so
            // the property holds it once construction of this element is complete.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            // Help texts come from the SonetSdh translator of the running application, so the
            // application instance must exist before any test element is built.
            m_HelpString = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Vt15.HelpString");
            m_HelpStringWhenElementHasNoChild = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Vt15.HelpStringWhenElementHasNoChild");
        }
        #endregion
        #region Public Methods
        #region Summary
        /// <summary>This method sets available index.
        /// </summary>
        #endregion Summary
        public override void SetAvailableIndex()
        {
            // A VT1.5 element offers exactly two child slots: one of undefined type and one of the
            // TU-AL type.
            ETestTreeNodeType vt15undeqType = ETestTreeNodeType.VT15Undefined;
            ETestTreeNodeType vt15alType = ETestTreeNodeType.VT15TUAL;

            // Each slot is a 1 by 1 grid numbered top to bottom with weight 1, so it can hold only
            // a single child.
            m_availableChildIndex[vt15undeqType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
            // SetInformation must follow each construction; until it runs the index holds no child
            // information. The first argument is 1 and the four -1 values leave the remaining
            // positions unused.
            m_availableChildIndex[vt15alType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            ((TestSonetSDHElementIndex)m_availableChildIndex[vt15undeqType]).SetInformation(1, -1, -1, -1, -1, vt15undeqType, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[vt15alType]).SetInformation(1, -1, -1, -1, -1, vt15alType, TestTreeNodeType);
        }
        #endregion
    }

	#endregion 

    #region class TestElementVT2

    #region Summary
    ///<summary>
    /// <para>       This class manages the TestElementVT2.</para>
    ///</summary>
    #endregion
    public class TestElementVT2 : TestElementLOPMapping
    {
        #region Constructors
        #region Summary
        ///<summary>
        /// Test Element VT2 Constructor.
        ///</summary>
        ///<param name="prefix">Represents the namespace prefix.</param>
        ///<param name="localname">Represents the name of the node without the namespace.</param>
        ///<param name="nsURI">Represents the namespace.</param>
        ///<param name="doc">Represents the XML document.</param>
        ///<param name="curTestTreeNodeConfiguration">Represents the current test tree node configuration.</param>
        #endregion Summary
        protected internal TestElementVT2(string prefix, string localname, string nsURI, XmlDocument doc, ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
            : base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
            // Same layout as the VT1.5 element; only the help text keys differ.
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            m_HelpString = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Vt2.HelpString");
            m_HelpStringWhenElementHasNoChild = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Vt2.HelpStringWhenElementHasNoChild");
        }
        #endregion
        #region Public Methods

        #region Summary
        /// <summary>This method sets available index.
        /// </summary>
        #endregion Summary
        public override void SetAvailableIndex()
        {
            // The second slot uses the VT15TUAL node type, as the VT1.5 element does, and the
            // first slot is VT2Undefined.
            ETestTreeNodeType vt2undeqType = ETestTreeNodeType.VT2Undefined;
            ETestTreeNodeType vt2alType = ETestTreeNodeType.VT15TUAL;

            // Two single-cell slots, each numbered top to bottom with weight 1, as in the VT1.5
            // element.
            m_availableChildIndex[vt2undeqType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
            m_availableChildIndex[vt2alType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            ((TestSonetSDHElementIndex)m_availableChildIndex[vt2undeqType]).SetInformation(1, -1, -1, -1, -1, vt2undeqType, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[vt2alType]).SetInformation(1, -1, -1, -1, -1, vt2alType, TestTreeNodeType);
        }
        #endregion
    }
    
    #endregion
    #region class TestElementVT6

    #region Summary
    ///<summary>
    /// <para>      Class TestElementVT6</para>
    /// <para>		This class manages the TestElementVT6.</para>
    ///</summary>
    #endregion
    public class TestElementVT6    : TestElementLOPMapping    
    {
		#region Constructors
        #region Summary
        ///<summary>
        /// Test Element VT6 Constructor.
        ///</summary>
        ///<param name="prefix">Represents the namespace prefix.</param>
        ///<param name="localname">Represents the name of the node without the namespace.</param>
        ///<param name="nsURI">Represents the namespace.</param>
        ///<param name="doc">Represents the XML document.</param>
        ///<param name="curTestTreeNodeConfiguration">Represents the current test tree node configuration.</param>
        #endregion Summary
        protected internal TestElementVT6(string prefix, string localname, string nsURI, XmlDocument doc,ITestTreeNodeConfiguration curTestTreeNodeConfiguration)
			: base (prefix, localname, nsURI, doc, curTestTreeNodeConfiguration)
		{
            CurTestTreeNodeConfiguration = curTestTreeNodeConfiguration;
            m_HelpString = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Vt6.HelpString");
            m_HelpStringWhenElementHasNoChild = ((Application8100)Application8100.Instance).SonetSdhTranslator.GetString("SonetSdh.TestElement.Vt6.HelpStringWhenElementHasNoChild");
		}
		#endregion

        #region Public Methods

        #region Summary
        /// <summary>This method sets available index.
        /// </summary>
        #endregion Summary
        public override void SetAvailableIndex()
        {
            // The VT6 element reuses the VT2Undefined and VT15TUAL child types, so its two slots
            // are keyed the same way as those of the VT2 element.
            ETestTreeNodeType vt6undeqType = ETestTreeNodeType.VT2Undefined;
            ETestTreeNodeType vt6alType = ETestTreeNodeType.VT15TUAL;

            // Each slot is a single cell with weight 1, the same as in the other VT elements.
            m_availableChildIndex[vt6undeqType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);
            m_availableChildIndex[vt6alType] = new TestSonetSDHElementIndex(1, 1, NUMEROTATION_DIRECTION.NUMBERING_FROM_TOP_TO_BOTTOM, 1);

            ((TestSonetSDHElementIndex)m_availableChildIndex[vt6undeqType]).SetInformation(1, -1, -1, -1, -1, vt6undeqType, TestTreeNodeType);
            ((TestSonetSDHElementIndex)m_availableChildIndex[vt6alType]).SetInformation(1, -1, -1, -1, -1, vt6alType, TestTreeNodeType);
        }
        #endregion
	}

	#endregion    

}
