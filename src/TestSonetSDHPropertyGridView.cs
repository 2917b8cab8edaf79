/*
 * Shows the attributes of the test element being edited as a column of property controls and
 * writes user edits back into that element. displayProperty fills one control for each visible
 * attribute, in attribute order, and picks a combo box, check box, on/off button, text box or
 * label from the attribute type. The click, commit and text-changed handlers take the edited
 * control's position among the view's children, map it through getAttributeIndexFromVisibleIndex
 * to the attribute's position, and call SetAttribute on the document's current edit element. Each
 * of these methods catches COM and other exceptions and logs them through the document, so a
 * failure ends that call without leaving the method.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Xml;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    /// <summary>
    /// Summary description for PropertyGridView.
    /// </summary>
    public class TestSonetSDHPropertyGridView : Ralsanex.Protocol.Design.Sui.TestPropertyGridView
    {
        /// <summary>
        /// Builds the controls, then hides and disables every child so that only the controls
        /// displayProperty fills become visible. For each property control it also empties the
        /// combo box and subscribes the commit handler, which displayProperty later detaches and
        /// attaches again around each fill.
        /// </summary>
        public TestSonetSDHPropertyGridView()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            try
            {
                //hide controls in View
                for (int i = 0; i < Controls.Count; i++)
                {
                    Control curControl = Controls [i];
                    curControl.Visible = false;
                    curControl.Enabled = false;
                    if (curControl is TestPropertyGridControl)
                    {
                        (curControl as TestPropertyGridControl).ComboBox.Items.Clear();
                        (curControl as TestPropertyGridControl).ComboBox.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
        } //PropertyGridView

        /// <summary>
        /// Assigns the SDH-specific control type to the eight inherited control fields before the
        /// base InitializeComponent runs, so the base setup is given these instances already in
        /// place.
        /// </summary>
        public override void InitializeComponent()
        {
            m_ComboBox1 = new TestSonetSDHPropertyGridControl ();
            m_ComboBox2 = new TestSonetSDHPropertyGridControl ();
            m_ComboBox3 = new TestSonetSDHPropertyGridControl ();
            m_ComboBox4 = new TestSonetSDHPropertyGridControl ();
            testPropertyGridControl1 = new TestSonetSDHPropertyGridControl ();
            testPropertyGridControl2 = new TestSonetSDHPropertyGridControl ();
            testPropertyGridControl3 = new TestSonetSDHPropertyGridControl ();
            testPropertyGridControl4 = new TestSonetSDHPropertyGridControl ();

            base.InitializeComponent ();
        }

        /// <summary>
        /// Selecting an element position only re-enables the view and does not redraw the
        /// properties.
        /// </summary>
        protected override void m_TestDocument_SelectElementPosition(object sender, TestElementChangedEventArgs e)
        {
            Enabled = true;
        }

        /// <summary>
        /// Writes the check box state into the matching attribute of the current edit element as
        /// bool text, "True" or "False", which is what displayProperty compares against when it
        /// reads the value back.
        /// </summary>
        protected override void CheckBox_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                CheckBox checkBox = sender as CheckBox;
                TestPropertyGridControl propertyControl = checkBox.Parent as TestPropertyGridControl;
                // The control's position among the view's children counts visible attributes only,
                // so it is mapped to the matching attribute position.
                int index = getAttributeIndexFromVisibleIndex(this.Controls.GetChildIndex(propertyControl));
                String newCurValue = propertyControl.CheckBox.Checked.ToString();
                TestSonetSDHElement sonetsdhElement = m_TestDocument.CurrentEditTestElement as TestSonetSDHElement;
                sonetsdhElement.SetAttribute(index, newCurValue);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
            finally
            {
                // Resetting the cursor in finally returns it to the arrow even when the lookup or
                // the write throws and is logged.
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Follows the same path as CheckBox_Click but takes the value from the button's LedValue.
        /// displayProperty reads this text back with bool.Parse, so the stored text has to be one
        /// that bool.Parse accepts.
        /// </summary>
        protected override void OnOffButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                SuiLedButton8100 onOffButton = sender as SuiLedButton8100;
                TestPropertyGridControl propertyControl = onOffButton.Parent as TestPropertyGridControl;
                int index = getAttributeIndexFromVisibleIndex(this.Controls.GetChildIndex(propertyControl));
                String newCurValue = propertyControl.OnOffButton.LedValue.ToString();
                TestSonetSDHElement sonetsdhElement = m_TestDocument.CurrentEditTestElement as TestSonetSDHElement;
                sonetsdhElement.SetAttribute(index, newCurValue);
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        }

        /// <summary>
        /// Rebuilds the view for one element. Every control is hidden first and the title is set,
        /// then the attributes are walked in order and each visible one is given the next free
        /// control slot. Each edit handler is detached while its control is filled and attached
        /// again afterwards, so a control keeps exactly one subscription however often the view is
        /// redrawn. Detaching matters most for the text box, whose TextChanged event fires when its
        /// Text is set.
        /// </summary>
        protected override void displayProperty(TestElement curTestElement)
        {
            int currentAttributeIndex;
            try
            {
                int threadID = Thread.CurrentThread.GetHashCode();
                TestSonetSDHElement curParentElement;
                //hide controls
                HideControls();

                if (curTestElement != null)
                {
                    curParentElement = curTestElement.ParentNode as TestSonetSDHElement;
                    TestSonetSDHElementIndex curIndex = null;
                    m_TitleLabel.Text = (curTestElement as TestSonetSDHElement).UITestElementName;
                    if (curParentElement != null)
                    {
                        // The parent keeps one index for each child node type, and numbering is
                        // added to the title only when such an index exists for this element's
                        // type. The title then reads as the element name, the numbering taken from
                        // its data path, and " Config".
                        if (curParentElement.AvailableChildIndex.Contains(((TestSonetSDHElement)curTestElement).TestTreeNodeType))
                        {
                            curIndex = (TestSonetSDHElementIndex)(curParentElement.AvailableChildIndex[((TestSonetSDHElement)curTestElement).TestTreeNodeType]);
                        }
                    }
                    if (curIndex != null)
                    {
                        m_TitleLabel.Text += curIndex.GetIndexNumberingFromDataPath(((TestSonetSDHElement)curTestElement).DataPath);
                    }

                    m_TitleLabel.Text += " Config";
                    m_TitleLabel.Visible = true;
                    m_TitleLabel.Enabled = true;
                    this.Visible = true;
                    XmlAttributeCollection al = curTestElement.Attributes;
                    // currentAttributeIndex is the control slot and moves on only for visible
                    // attributes, so hidden attributes leave no gap. Example: with attributes A
                    // (visible), B (hidden) and C (visible), A fills Controls[0] and C fills
                    // Controls[1].
                    currentAttributeIndex = 0;

                    for (int i = 0; i < al.Count; i++)
                    {
                        TestSonetSDHAttribute testAttribute = (TestSonetSDHAttribute)al[i];
                        // An attribute whose slot does not hold an SDH property control is passed
                        // over, and the slot is not used up. If there are more visible attributes
                        // than controls, indexing past the end throws; the exception is logged and
                        // the remaining attributes are not shown.
                        if (Controls[currentAttributeIndex] is TestSonetSDHPropertyGridControl)
                        {
                            if (testAttribute.Visible)
                            { //only If visible Attribute in Tree 
                                TestSonetSDHPropertyGridControl curPropGridControl = (TestSonetSDHPropertyGridControl)(Controls[currentAttributeIndex]);
                                curPropGridControl.BorderColor = System.Drawing.Color.Transparent;
                                curPropGridControl.Visible = testAttribute.Visible;
                                curPropGridControl.Enabled = testAttribute.Enabled;
                                curPropGridControl.Label.Text = testAttribute.UITestAttributeName;
                                curPropGridControl.Label.Enabled = true;
                                switch (testAttribute.AttributeType)
                                {
                                    case TestAttribute.ATTRIBUT_TYPE.ListAttribute:
                                        TestSonetSDHListAttribute testSonetSdhListAttribute = testAttribute as TestSonetSDHListAttribute;
                                        // Detached so that filling and selecting items below
                                        // cannot write a value back into the element.
                                        curPropGridControl.ComboBox.SelectionChangeCommitted -= new EventHandler(ComboBox_SelectionChangeCommitted);
                                        curPropGridControl.PropertyControlType = TestPropertyGridControl.PROPERTY_CONTROL_TYPE.SUIComboBox;
                                        // Sorting is turned off so the items keep the order of the
                                        // attribute's list, and the item positions follow that
                                        // list.
                                        curPropGridControl.ComboBox.Sorted = false;
                                        curPropGridControl.ComboBox.Enabled = testAttribute.Enabled;
                                        SuiComboBox8100 XMLComboBox = (SuiComboBox8100)curPropGridControl.ComboBox;
                                        String szTemporarySelectedString;

                                        // The attribute's text (the instrument's value, also after a
                                        // loaded configuration) picks the item; the combo box's own
                                        // selection, left from another attribute or value, only when
                                        // the attribute has no text.
                                        if (testAttribute.InnerText.Length == 0 && XMLComboBox.SelectedEnumValue != null)
                                        {
                                            // The enum value is turned into display text using the
                                            // attribute's translator and language, so it can be
                                            // matched against the item texts after the box has
                                            // been refilled.
                                            szTemporarySelectedString = Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue
                                                (testSonetSdhListAttribute.Enum.GetType(),
                                                Convert.ToInt64(XMLComboBox.SelectedEnumValue),
                                                testSonetSdhListAttribute.Translator,
                                                testSonetSdhListAttribute.Language);
                                        }
                                        else
                                        {
                                            szTemporarySelectedString = testAttribute.InnerText;
                                        }
                                        XMLComboBox.FillFromList(testSonetSdhListAttribute.Enumerable,
                                            testSonetSdhListAttribute.Enum.GetType(),
                                            testSonetSdhListAttribute.Translator,
                                            testSonetSdhListAttribute.Language);

                                        // When the list is empty, nothing is selected and the
                                        // commit handler stays detached for this control.
                                        if (XMLComboBox.Items.Count > 0)
                                        {
                                            try
                                            {
                                                // FindStringExact returns -1 when nothing matches, which
                                                // the next check turns into the first item.
                                                XMLComboBox.SelectedIndex = XMLComboBox.FindStringExact(szTemporarySelectedString);
                                            }
                                            catch (Exception)
                                            {
                                                // This is only the fallback for a throwing lookup; a
                                                // lookup that finds no match is handled by the check
                                                // below.
                                                XMLComboBox.SelectedIndex = 0;
                                            }
                                            if (XMLComboBox.SelectedIndex < 0)
                                            {
                                                XMLComboBox.SelectedIndex = 0;
                                            }
                                            curPropGridControl.ComboBox.SelectionChangeCommitted += new EventHandler(ComboBox_SelectionChangeCommitted);
                                        }

                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.CheckboxAttribute:
                                        curPropGridControl.CheckBox.Click -= new EventHandler(CheckBox_Click);
                                        curPropGridControl.PropertyControlType = TestPropertyGridControl.PROPERTY_CONTROL_TYPE.CheckBox;
                                        // Only the exact texts that bool.ToString produces are
                                        // parsed. Any other text leaves the check box in the state
                                        // it was already in, which may have been set for a
                                        // different attribute.
                                        if (testAttribute.InnerText == false.ToString() || testAttribute.InnerText == true.ToString())
                                        {
                                            curPropGridControl.CheckBox.Checked = bool.Parse(testAttribute.InnerText);
                                        }
                                        curPropGridControl.CheckBox.Click += new EventHandler(CheckBox_Click);
                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.OnOffButtonAttribute:
                                        curPropGridControl.OnOffButton.Click -= new EventHandler(OnOffButton_Click);
                                        curPropGridControl.PropertyControlType = TestPropertyGridControl.PROPERTY_CONTROL_TYPE.OnOffButton;
                                        // There is no check before parsing here. Text that is not
                                        // a bool throws FormatException, which the outer handler
                                        // logs, and the attributes that follow are then not shown.
                                        curPropGridControl.OnOffButton.LedValue = bool.Parse(testAttribute.InnerText);
                                        curPropGridControl.OnOffButton.Click += new EventHandler(OnOffButton_Click);
                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.StringAttribute:
                                        TestSonetSDHStringAttribute testSonetSdhStringAttribute = (TestSonetSDHStringAttribute)testAttribute;
                                        curPropGridControl.TextBox.TextChanged -= new EventHandler(TextBox_TextChanged);
                                        curPropGridControl.PropertyControlType = TestPropertyGridControl.PROPERTY_CONTROL_TYPE.TextBox;

                                        if (testAttribute is TestSonetSDHStringAttribute)
                                        {
                                            // Copies the keyboard type, mask, limits, labels and
                                            // validation method from the attribute's own text box
                                            // onto the view's text box, so one view control can
                                            // serve attributes that have different input rules.
                                            curPropGridControl.TextBox.KeyboardType = testSonetSdhStringAttribute.TestStringAttribute.KeyboardType;
                                            ((XMaskTextbox)curPropGridControl.TextBox).MaskString = ((XMaskTextbox)testSonetSdhStringAttribute.TestStringAttribute).MaskString;
                                            curPropGridControl.TextBox.MinCharCount = testSonetSdhStringAttribute.TestStringAttribute.MinCharCount;
                                            curPropGridControl.TextBox.MinValue = testSonetSdhStringAttribute.TestStringAttribute.MinValue;
                                            curPropGridControl.TextBox.MaxValue = testSonetSdhStringAttribute.TestStringAttribute.MaxValue;
                                            curPropGridControl.TextBox.EditLabel = testSonetSdhStringAttribute.TestStringAttribute.EditLabel;
                                            curPropGridControl.TextBox.InputDialogTitle = testSonetSdhStringAttribute.TestStringAttribute.InputDialogTitle;
                                            curPropGridControl.TextBox.ValidationMethod = testSonetSdhStringAttribute.TestStringAttribute.ValidationMethod;
                                            // The text is set while TextChanged is detached, so
                                            // showing the stored value does not write it back.
                                            curPropGridControl.TextBox.Text = testSonetSdhStringAttribute.InnerText;
                                        }

                                        curPropGridControl.TextBox.TextChanged += new EventHandler(TextBox_TextChanged);
                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.ReadOnlyAttribute:
                                        // No edit handler is attached, so nothing in this row can
                                        // change the attribute.
                                        curPropGridControl.PropertyControlType = TestPropertyGridControl.PROPERTY_CONTROL_TYPE.Label;
                                        // No editor shows a read-only value: the label carries it.
                                        curPropGridControl.Label.Text += ": " + testAttribute.InnerText;
                                        break;
                                }
                                currentAttributeIndex++;
                            }
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
        } //displayProperty

        /// <summary>
        /// Puts the values of the document's current edit element back into controls that have
        /// already been set up, without changing control types or handlers. Unlike displayProperty,
        /// the slot counter i moves on with every attribute, visible or hidden, so the attribute at
        /// position n is paired with Controls[n].
        /// </summary>
        protected void setCurrentValue(TestElement curTestElement)
        {
            int i;
            try
            {
                if (m_TestDocument.CurrentEditTestElement != null)
                {
                    XmlAttributeCollection al = m_TestDocument.CurrentEditTestElement.Attributes;
                    i = 0;
                    for (int ai = 0; ai < al.Count; ai++, i++)
                    {
                        TestAttribute testAttribute = (TestAttribute)al[ai];
                        if (Controls[i] is TestPropertyGridControl)
                        {
                            if (testAttribute.Visible)
                            { //only If visible Attribute in Tree 
                                TestPropertyGridControl curPropGridControl = (TestPropertyGridControl)(Controls[i]);
                                curPropGridControl.Visible = testAttribute.Visible;
                                curPropGridControl.Enabled = testAttribute.Enabled;
                                curPropGridControl.Label.Text = testAttribute.UITestAttributeName;
                                switch (testAttribute.AttributeType)
                                {
                                    case TestAttribute.ATTRIBUT_TYPE.OnOffButtonAttribute:
                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.ListAttribute:
                                        SuiComboBox8100 XMLComboBox = (SuiComboBox8100)curPropGridControl.ComboBox;
                                        String szTemporarySelectedString = null;
                                        if (XMLComboBox.SelectedEnumValue != null)
                                        {
                                            // The text comes from the attribute's current enum
                                            // value rather than the combo box selection.
                                            szTemporarySelectedString = Ralsanex.Protocol.Services.Presentation.StringManipulations.GetStringFromEnumValue
                                                (((TestSonetSDHListAttribute)testAttribute).Enum.GetType(),
                                                ((TestSonetSDHListAttribute)testAttribute).CurrentEnumValue,
                                                ((TestSonetSDHListAttribute)testAttribute).Translator,
                                                ((TestSonetSDHListAttribute)testAttribute).Language);
                                        }
                                        else
                                        {
                                            szTemporarySelectedString = testAttribute.InnerText;
                                        }
                                        try
                                        {
                        	                // When nothing matches, FindStringExact returns -1,
                        	                // which clears the selection rather than throwing; the
                        	                // catch handles only a throwing lookup.
                        	                XMLComboBox.SelectedIndex = XMLComboBox.FindStringExact(szTemporarySelectedString, 0);
                                        }
                                        catch (Exception)
                                        {
                        	                XMLComboBox.SelectedIndex = 0;
                                        }
                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.CheckboxAttribute:
                                        // bool.Parse throws on any text that is not a bool. The
                                        // outer handler logs it, and the later attributes are not
                                        // refreshed.
                                        curPropGridControl.CheckBox.Checked = bool.Parse(testAttribute.InnerText);
                                        break;
                                    case TestAttribute.ATTRIBUT_TYPE.StringAttribute:
                                        curPropGridControl.TextBox.Text = testAttribute.InnerText;
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
        } //setCurrentValue

        //self defined event handling
        protected override void m_TestDocument_NodeChanged(object sender, TestXmlNodeChangedEventArgs e)
        {
            // Any node change in the document redraws the whole view for the current edit element.
            // With no element being edited, the view is left as it is.
            try
            {
                if (m_TestDocument.CurrentEditTestElement != null)
                {
                    displayProperty(m_TestDocument.CurrentEditTestElement);
                } //if
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
        } //TestDocument_NodeChanged

        protected override void ComboBox_SelectionChangeCommitted(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                ComboBox comboBox = sender as ComboBox;
                TestPropertyGridControl propertyControl = comboBox.Parent as TestPropertyGridControl;
                // The child index of the edited control counts visible attributes only, so it is
                // mapped to the matching attribute position, which is both read and written.
                int index = getAttributeIndexFromVisibleIndex(this.Controls.GetChildIndex(propertyControl));
                // The selected item's text is read for every attribute type but is used only for
                // string attributes.
                String newCurValue = (propertyControl.ComboBox.SelectedItem).ToString();
                TestAttribute testAttribute = (TestAttribute)m_TestDocument.CurrentEditTestElement.Attributes[index];
                switch (testAttribute.AttributeType)
                {
                    case TestAttribute.ATTRIBUT_TYPE.ListAttribute:
                        SuiComboBox8100 XMLComboBox = (SuiComboBox8100)propertyControl.ComboBox;
                        // For list attributes the enum value itself is stored through the SDH
                        // element's overload, not the translated text shown in the box.
                        Enum selectedEnumValue = (Enum)XMLComboBox.SelectedEnumValue;
                        ((TestSonetSDHElement)m_TestDocument.CurrentEditTestElement).SetAttribute(index, selectedEnumValue);
                        break;
                    case TestAttribute.ATTRIBUT_TYPE.StringAttribute:
                        m_TestDocument.CurrentEditTestElement.SetAttribute(index, newCurValue);
                        break;
                    case TestAttribute.ATTRIBUT_TYPE.OnOffButtonAttribute:
                        // On/off and other attribute types are not written from a combo box
                        // commit.
                        break;
                }
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        } //ComboBox_SelectionChangeCommitted

        /// <summary>
        /// Returns the attribute position of the visibleIndex-th visible attribute of the current
        /// edit element. Example: with A (visible), B (hidden) and C (visible), visibleIndex 1
        /// passes A (count becomes 1), skips B and stops at C, returning 2. If there are fewer
        /// visible attributes than needed, visibleIndex is returned unchanged. A current edit
        /// element must exist; otherwise the call throws inside the caller's try block.
        /// </summary>
        private int getAttributeIndexFromVisibleIndex(int visibleIndex)
        {
            XmlAttributeCollection al = m_TestDocument.CurrentEditTestElement.Attributes;
            int visibleCount = 0;
            for (int i = 0; i < al.Count; i++)
            {
                if (((TestAttribute)al[i]).Visible)
                {
                    if (visibleCount == visibleIndex)
                    {
                        return i;
                    }
                    visibleCount++;
                }
            }
            return visibleIndex;
        }

        /// <summary>
        /// Writes the whole text into the attribute on every change, which displayProperty's
        /// detaching limits to user edits. Senders that are not InputDialogTextBox instances are
        /// ignored.
        /// </summary>
        protected override void TextBox_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                if (sender is InputDialogTextBox)
                {
                    InputDialogTextBox inputDialogTextBox = sender as InputDialogTextBox;
                    TestPropertyGridControl propertyControl = inputDialogTextBox.Parent as TestPropertyGridControl;
                    int index = getAttributeIndexFromVisibleIndex(this.Controls.GetChildIndex(propertyControl));
                    String newCurValue = (propertyControl.TextBox.Text).ToString();
                    TestSonetSDHElement sonetsdhElement = m_TestDocument.CurrentEditTestElement as TestSonetSDHElement;
                    sonetsdhElement.SetAttribute(index, newCurValue);
                }
            }
            catch (System.Runtime.InteropServices.COMException exc)
            {
                m_TestDocument.LogError(exc);
            }
            catch (Exception exc)
            {
                m_TestDocument.LogError(exc);
            }
            finally
            {
                this.Cursor = Cursors.Arrow;
            }
        } //TextBox_TextChanged

    }   //TestSonetSDHPropertyGridView
} //Namespace TestSonetSDH8100
