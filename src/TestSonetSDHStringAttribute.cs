/*
 * Holds a string-valued attribute of an SDH element together with its own input text box, whose
 * keyboard type, mask and limits the property grid view copies onto its text box. Setting
 * ObjectState sets visibility, enabled state, read-only mode and text for the new state. The
 * previous state is kept so the mask can be saved when the attribute enters the not-implemented
 * state and put back when it leaves.
 */
using Ralsanex.Kernos.UI.VirtualKeyboard;
using System.Xml;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// A test string attribute is an element attribute whose value has
	/// to be represented by some text.
	/// </summary>
	public class TestSonetSDHStringAttribute : TestSonetSDHAttribute
	{
		private SuiInputTextBox8100 m_TestStringAttribute = new SuiInputTextBox8100 ();		// the text box used by the view
		/// <summary>
		/// Holds the mask that was in use before the attribute entered eAPINotImplemented, where
		/// "--" is shown with no mask; it is restored on a change to any other state.
		/// </summary>
		private string m_maskStringPendingBackup = "";
		private EObjectState m_previousObjectState = EObjectState.eNone;

        public TestSonetSDHStringAttribute(string prefix, string localname, string nsURI, XmlDocument doc, KeyboardType keyboardType) : base(prefix, localname, nsURI, doc)
		{
			// By default, there's no mask
            ((XMaskTextbox)m_TestStringAttribute).MaskString = string.Empty;
			m_TestStringAttribute.KeyboardType = keyboardType;
		} // TestStringAttribute

		public SuiInputTextBox8100 TestStringAttribute
		{
			get
			{
				return m_TestStringAttribute;
			} //get
			set
			{
				m_TestStringAttribute = value;
			} //set
		} // TestStringAttribute

        public override EObjectState ObjectState
		{
            set
            {
                // The previous state is recorded first, so both the restore check and the backup
                // check compare against the state being left.
                m_previousObjectState = m_objectState;
                m_objectState = value;

                // Restore the mask once the string leaves the "not implemented" state
                if (m_previousObjectState == EObjectState.eAPINotImplemented && m_objectState != EObjectState.eAPINotImplemented)
                    ((XMaskTextbox)m_TestStringAttribute).MaskString = m_maskStringPendingBackup;

                switch (m_objectState)
                {
                    case EObjectState.eWriteable:
                        Visible = true;
                        Enabled = true;
                        ((XMaskTextbox)m_TestStringAttribute).ReadOnly = false;
                        break;

                    case EObjectState.eReadonly:
                        Visible = true;
                        Enabled = false;
                        ((XMaskTextbox)m_TestStringAttribute).ReadOnly = true;
                        break;

                    case EObjectState.eAPINotImplemented:
                        // The mask is saved only on first entry, so setting this state again does
                        // not overwrite the saved mask with the empty one.
                        if (m_previousObjectState != EObjectState.eAPINotImplemented)
                            m_maskStringPendingBackup = ((XMaskTextbox)m_TestStringAttribute).MaskString;
                        ((XMaskTextbox)m_TestStringAttribute).MaskString = string.Empty;
                        Visible = true;
                        Enabled = false;
                        ((XMaskTextbox)m_TestStringAttribute).ReadOnly = true;
                        this.InnerText = "--";
                        break;

                    case EObjectState.eNotSet:
                        Visible = true;
                        m_TestStringAttribute.Text = "";
                        this.InnerText = "";
                        Enabled = false;
                        ((XMaskTextbox)m_TestStringAttribute).ReadOnly = true;
                        break;

                    case EObjectState.eNone:
                        Visible = false;
                        break;
                } //switch
            } //set
		} //ObjectState
	} //TestSonetSDHStringAttribute
} //Namespace TestSonetSDH8100
