using System;
using System.Xml;
using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    #region TestSONETSDHAttribute
    #region Summary
    ///<summary>
    /// <para>       This class manages the TestSonetSDHAttribute.</para>
    ///</summary>
    #endregion
	public class TestSonetSDHAttribute : TestAttribute
	{
        #region Constructors
        #region Summary
        /// <summary>
        /// TestSonetSDH Attribute constructor version 1
        /// </summary>
        /// <param name="prefix">Represents the namespace prefix.</param>
        /// <param name="localname">Represents the name of the node without the namespace.</param>
        /// <param name="nsURI">Represents the namespace.</param>
        /// <param name="doc">Represents the XML document.</param>
        /// <param name="enumValue">Represents the enum value.</param>
        /// <param name="listValue">Represents an enumerration.</param>
        /// <param name="languageTranslattor">Represents the language translator based on Ralsanex Kernos library.</param>
        /// <param name="translator">Represents a culture specific strings.</param>
        #endregion Summary
        public TestSonetSDHAttribute(string prefix, string localname, string nsURI, XmlDocument doc,
            Enum enumValue, System.Collections.IEnumerable listValue, string languageTranslattor, Translator translator)
			: base (prefix, localname, nsURI, doc)
        {
        }
        #region Summary
        /// <summary>
        /// TestSonetSDH Attribute constructor version 2
        /// </summary>
        ///<param name="prefix">Represents the namespace prefix.</param>
        ///<param name="localname">Represents the name of the node without the namespace.</param>
        ///<param name="nsURI">Represents the namespace.</param>
        ///<param name="doc">Represents the XML document.</param>
        #endregion
        public TestSonetSDHAttribute(string prefix, string localname, string nsURI, XmlDocument doc)
            : base (prefix, localname, nsURI, doc)
        {
        }
        #endregion
        #region Variables
        #region Summary
        /// <summary>
        /// The state of object, which can be taken by the EObjectState type.
        /// </summary>
        #endregion Summary
        protected EObjectState m_objectState = EObjectState.OS_READ_WRITE;
        #endregion
        #region Accessors
        #region Summary
        /// <summary>
        /// Represents the GetSet accessor to the ObjectState.
        /// <para>       </para>
        /// <para> -Reads the value of the object state (OS_READ_WRITE, OS_READ_ONLY, OS_PENDING, OS_NOT_AVAILABLE or OS_NON_SETTABLE).</para>
        /// <para> -Sets the value of the object state.</para>
        /// </summary>
        #endregion Summary            
        public virtual EObjectState ObjectState
        {
            // Setting the state also updates Visible and Enabled, so callers should set
            // ObjectState rather than those flags directly.
            get
            {
                return m_objectState;
            }
            set
            {
                // The state is stored after the switch, so OS_PENDING is never kept.
                switch (value)
                {
                    // Every state except pending keeps the attribute visible; only read-write
                    // leaves it enabled.
                    case EObjectState.OS_READ_WRITE:
                        Visible = true;
                        Enabled = true;
                        break;
                    case EObjectState.OS_READ_ONLY:
                        Visible = true;
                        Enabled = false;
                        break;
                    case EObjectState.OS_PENDING:
                        // OS_PENDING is rejected before it is stored.
                        throw new NotSupportedException("Pending state is not valid for a SUI Combo Box");
                    case EObjectState.OS_NON_SETTABLE:
                        Visible = true;
                        Enabled = false;
                        break;
                    case EObjectState.OS_NOT_AVAILABLE:
                        Visible = true;
                        Enabled = false;
                        break;

                }
                m_objectState = value;
            }
        }
        #region Summary
        /// <summary>
        /// Represents the GetSet accessor to "Enabled" attribute.
        ///<pararam name="value">Represents the value to set.</pararam>
        /// <para>       </para>
        /// <para> -Reads the value of the "Enabled" attribute.</para>
        /// <para> -Sets the value to the "Enabled" attribute.</para>
        /// </summary>
        #endregion Summary
        public override bool Enabled
        {
            get
            {
                // Reapplies the state before reading, so Enabled always matches ObjectState. A
                // value assigned directly to Enabled is overwritten here.
                ObjectState = m_objectState;
                return m_Enabled;
            }
            set
            {
                m_Enabled = value;
            }
        }
        #endregion
    }
    #endregion
    #region class TestSonetSDHBooleanAttribute
    #region Summary
    ///<summary>
    /// <para>       This class manages the TestSonetSDHBooleanAttribute.</para>
    ///</summary>
    #endregion
    public class TestSonetSDHBooleanAttribute : TestSonetSDHAttribute
	{
        #region Constructors
        #region Summary
        /// <summary>
        /// TestSonetSDH Boolean Attribute constructor
        /// </summary>
        ///<param name="prefix">Represents the namespace prefix.</param>
        ///<param name="localname">Represents the name of the node without the namespace.</param>
        ///<param name="nsURI">Represents the namespace.</param>
        ///<param name="doc">Represents the XML document.</param>
        #endregion Summary
        public TestSonetSDHBooleanAttribute(string prefix, string localname, string nsURI, XmlDocument doc)
            : base(prefix, localname, nsURI, doc)
        {
        }
        #endregion
    }

	#endregion 
}
