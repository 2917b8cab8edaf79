// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// Property panel of the test tree: one labelled control per attribute of the edited element.
using System;
using System.Drawing;
using System.Windows.Forms;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.Design.Sui
{
	#region TestBorderedControl
	/// <summary>
	/// User control drawing a one-pixel border in BorderColor.
	/// </summary>
	public class TestBorderedControl : UserControl
	{
		private Color m_borderColor = Color.Transparent;

		public Color BorderColor
		{
			get { return m_borderColor; }
			set
			{
				m_borderColor = value;
				Invalidate();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (m_borderColor != Color.Transparent)
			{
				using (Pen pen = new Pen(m_borderColor))
					e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
			}
		}
	}
	#endregion

	#region TestPropertyGridControl
	/// <summary>
	/// One property of the property panel: a label above a combo box, check box, on/off button,
	/// text box, or nothing (read-only), as PropertyControlType says.
	/// </summary>
	public class TestPropertyGridControl : TestBorderedControl
	{
		public enum PROPERTY_CONTROL_TYPE
		{
			Label,
			SUIComboBox,
			CheckBox,
			OnOffButton,
			TextBox
		}

		protected ComboBox m_ComboBox = null;
		protected CheckBox m_CheckBox = null;
		protected XLedButton m_OnOffButton = null;
		protected InputDialogTextBox m_TextBox = null;
		protected Label m_Label = null;
		private PROPERTY_CONTROL_TYPE m_propertyControlType = PROPERTY_CONTROL_TYPE.Label;

		public TestPropertyGridControl()
		{
			InitializeComponent();
		}

		/// <summary>Builds the label and the four editors (a derived class may set m_ComboBox first).</summary>
		public virtual void InitializeComponent()
		{
			if (m_ComboBox == null)
				m_ComboBox = new ComboBox();
			m_CheckBox = new CheckBox();
			m_OnOffButton = new XLedButton();
			m_TextBox = new InputDialogTextBox();
			m_Label = new Label();
			Size = new Size(146, 38);
			m_Label.SetBounds(2, 0, 142, 16);
			m_ComboBox.SetBounds(2, 16, 142, 21);
			m_ComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			m_CheckBox.SetBounds(2, 16, 142, 20);
			m_OnOffButton.SetBounds(2, 16, 60, 20);
			m_TextBox.SetBounds(2, 16, 142, 20);
			Controls.Add(m_Label);
			Controls.Add(m_ComboBox);
			Controls.Add(m_CheckBox);
			Controls.Add(m_OnOffButton);
			Controls.Add(m_TextBox);
			PropertyControlType = PROPERTY_CONTROL_TYPE.Label;
		}

		public ComboBox ComboBox
		{
			get { return m_ComboBox; }
		}

		public CheckBox CheckBox
		{
			get { return m_CheckBox; }
		}

		public XLedButton OnOffButton
		{
			get { return m_OnOffButton; }
		}

		public InputDialogTextBox TextBox
		{
			get { return m_TextBox; }
		}

		public Label Label
		{
			get { return m_Label; }
		}

		/// <summary>Which editor shows; the others hide.</summary>
		public PROPERTY_CONTROL_TYPE PropertyControlType
		{
			get { return m_propertyControlType; }
			set
			{
				m_propertyControlType = value;
				m_ComboBox.Visible = (value == PROPERTY_CONTROL_TYPE.SUIComboBox);
				m_CheckBox.Visible = (value == PROPERTY_CONTROL_TYPE.CheckBox);
				m_OnOffButton.Visible = (value == PROPERTY_CONTROL_TYPE.OnOffButton);
				m_TextBox.Visible = (value == PROPERTY_CONTROL_TYPE.TextBox);
			}
		}
	}
	#endregion

	#region TestPropertyGridView
	/// <summary>
	/// Property panel of the edited element: a title, then the eight property controls, in
	/// attribute order. Changes are written through the element's SetAttribute.
	/// </summary>
	public class TestPropertyGridView : TestBorderedControl
	{
		protected TestDocument m_TestDocument = null;
		protected Label m_TitleLabel = null;
		protected TestPropertyGridControl m_ComboBox1 = null;
		protected TestPropertyGridControl m_ComboBox2 = null;
		protected TestPropertyGridControl m_ComboBox3 = null;
		protected TestPropertyGridControl m_ComboBox4 = null;
		protected TestPropertyGridControl testPropertyGridControl1 = null;
		protected TestPropertyGridControl testPropertyGridControl2 = null;
		protected TestPropertyGridControl testPropertyGridControl3 = null;
		protected TestPropertyGridControl testPropertyGridControl4 = null;

		/// <summary>
		/// Places the eight property controls (child indices 0 to 7, the attribute order) under
		/// the title label.
		/// </summary>
		public virtual void InitializeComponent()
		{
			TestPropertyGridControl[] controls = new TestPropertyGridControl[] {
				m_ComboBox1, m_ComboBox2, m_ComboBox3, m_ComboBox4,
				testPropertyGridControl1, testPropertyGridControl2, testPropertyGridControl3, testPropertyGridControl4 };
			for (int i = 0; i < controls.Length; i++)
			{
				if (controls[i] == null)
					controls[i] = new TestPropertyGridControl();
				controls[i].Location = new Point(2, 22 + i * 38);
				Controls.Add(controls[i]);
			}
			m_ComboBox1 = controls[0];
			m_ComboBox2 = controls[1];
			m_ComboBox3 = controls[2];
			m_ComboBox4 = controls[3];
			testPropertyGridControl1 = controls[4];
			testPropertyGridControl2 = controls[5];
			testPropertyGridControl3 = controls[6];
			testPropertyGridControl4 = controls[7];
			m_TitleLabel = new Label();
			m_TitleLabel.SetBounds(2, 2, 146, 18);
			m_TitleLabel.Font = new Font(Font, FontStyle.Bold);
			Controls.Add(m_TitleLabel);
		}

		public virtual TestDocument TestDocument
		{
			get { return m_TestDocument; }
			set
			{
				if (value == m_TestDocument)
					return;
				m_TestDocument = value;
				if (value != null)
				{
					value.CurrentEditPositionChanged += new TestDocumentChangedEventHandler(onCurrentEditPositionChanged);
					value.TestNodeChanged += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeChanged);
					value.TestNodeRemoved += new TestXmlNodeChangedEventHandler(onNodeRemoved);
				}
			}
		}

		/// <summary>Hides the title and every property control.</summary>
		protected virtual void HideControls()
		{
			foreach (Control control in Controls)
				control.Visible = false;
		}

		/// <summary>Shows the attributes of curTestElement (nothing when null).</summary>
		protected virtual void displayProperty(TestElement curTestElement)
		{
			HideControls();
		}

		private void onCurrentEditPositionChanged(object sender, TestElementChangedEventArgs e)
		{
			m_TestDocument_SelectElementPosition(sender, e);
			displayProperty(m_TestDocument.CurrentEditTestElement);
		}

		private void onNodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			if (e.Node == m_TestDocument.CurrentEditTestElement)
				HideControls();
		}

		#region Handlers
		protected virtual void m_TestDocument_SelectElementPosition(object sender, TestElementChangedEventArgs e)
		{
		}

		protected virtual void m_TestDocument_NodeChanged(object sender, TestXmlNodeChangedEventArgs e)
		{
			displayProperty(m_TestDocument.CurrentEditTestElement);
		}

		protected virtual void CheckBox_Click(object sender, EventArgs e)
		{
		}

		protected virtual void OnOffButton_Click(object sender, EventArgs e)
		{
		}

		protected virtual void ComboBox_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}

		protected virtual void TextBox_TextChanged(object sender, EventArgs e)
		{
		}
		#endregion
	}
	#endregion
}
