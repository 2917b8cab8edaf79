// Small working replacement of the absent Ralsanex.Protocol.Design.Sui framework, written from this program's calls.
// Button strip of the test setup page: child types to append, Delete, Move, Next and a help line.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

namespace Ralsanex.Protocol.Design.Sui
{
	/// <summary>
	/// Offers the child types the current layer accepts (one button each: choosing one shows
	/// its free places in the grid), deletes or moves the edited element, goes one layer down
	/// (Next), and shows the help text of the edited element.
	/// </summary>
	public class TestDataPathSelectorView : TestBorderedControl
	{
		#region Fields
		protected TestDocument m_TestDocument = null;
		protected Button m_bttnDelete = null;
		protected Button m_bttnMove = null;
		protected Button m_bttnNext = null;
		protected Label m_lbInformation = null;
		private FlowLayoutPanel m_typePanel = null;
		#endregion

		public TestDataPathSelectorView()
		{
			m_typePanel = new FlowLayoutPanel();
			m_typePanel.SetBounds(2, 2, 440, 52);
			m_typePanel.AutoScroll = true;
			m_bttnDelete = new Button();
			m_bttnDelete.Text = "Delete";
			m_bttnDelete.SetBounds(446, 4, 56, 24);
			m_bttnDelete.Click += new EventHandler(m_bttnDelete_Click);
			m_bttnMove = new Button();
			m_bttnMove.Text = "Move";
			m_bttnMove.SetBounds(504, 4, 56, 24);
			m_bttnMove.Click += new EventHandler(m_bttnMove_Click);
			m_bttnNext = new Button();
			m_bttnNext.Text = "Next";
			m_bttnNext.SetBounds(562, 4, 56, 24);
			m_bttnNext.Click += new EventHandler(m_bttnNext_Click);
			m_lbInformation = new Label();
			m_lbInformation.SetBounds(4, 54, 614, 24);
			Controls.Add(m_typePanel);
			Controls.Add(m_bttnDelete);
			Controls.Add(m_bttnMove);
			Controls.Add(m_bttnNext);
			Controls.Add(m_lbInformation);
			m_bttnDelete.Enabled = false;
			m_bttnMove.Enabled = false;
			m_bttnNext.Enabled = false;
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
					value.TestSyncChanged += new TestDocumentChangedEventHandler(onDocumentChanged);
					value.CurrentLayerPositionChanged += new TestDocumentChangedEventHandler(onDocumentChanged);
					value.CurrentEditPositionChanged += new TestDocumentChangedEventHandler(onDocumentChanged);
					value.SelectElementType += new TestDocumentChangedEventHandler(onDocumentChanged);
					value.TestNodeInserted += new TestXmlNodeChangedEventHandler(onNodeInserted);
					value.TestNodeRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeRemoved);
					value.TestNodeAfterRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_TestNodeAfterRemoved);
					value.TestNodeAfterRemoved += new TestXmlNodeChangedEventHandler(onNodeInserted);
				}
			}
		}

		#region Buttons
		/// <summary>Deletes the edited element (the instrument removes it, then the document).</summary>
		protected virtual void m_bttnDelete_Click(object sender, EventArgs e)
		{
			TestElement element = m_TestDocument.CurrentEditTestElement;
			TestElement layer = m_TestDocument.CurrentLayerTestElement;
			if (element == null || layer == null)
				return;
			m_TestDocument.LockTheDocument();
			layer.DeleteChild(element);
		}

		/// <summary>
		/// Asks for the new place of the edited element: the grid shows the free places of its
		/// type, the chosen one receives it.
		/// </summary>
		private void m_bttnMove_Click(object sender, EventArgs e)
		{
			TestElement element = m_TestDocument.CurrentEditTestElement;
			if (element == null)
				return;
			m_TestDocument.MovingNode = true;
			m_TestDocument.SelectElementTypeToAppend(element.Name);
		}

		/// <summary>Goes one layer down: the edited element becomes the current layer.</summary>
		private void m_bttnNext_Click(object sender, EventArgs e)
		{
			TestElement element = m_TestDocument.CurrentEditTestElement;
			if (element == null)
				return;
			m_TestDocument.MovingNode = false;
			m_TestDocument.CurrentLayerTestElement = element;
			m_TestDocument.CurrentEditTestElement = element.FirstChild as TestElement;
		}

		private void onTypeClick(object sender, EventArgs e)
		{
			m_TestDocument.MovingNode = false;
			m_TestDocument.SelectElementTypeToAppend((string)((Button)sender).Tag);
		}

		/// <summary>One button per child type the current layer accepts now.</summary>
		private void refreshTypeButtons()
		{
			m_typePanel.Controls.Clear();
			TestElement layer = m_TestDocument.CurrentLayerTestElement;
			if (layer == null)
				return;
			ArrayList names = new ArrayList(layer.ListOfAvailableTestElement.Keys);
			names.Sort();
			foreach (string name in names)
			{
				if (((ArrayList)layer.ListOfAvailableTestElement[name]).Count == 0)
					continue;
				Button button = new Button();
				button.Text = name;
				button.Tag = name;
				button.AutoSize = true;
				button.Height = 24;
				button.Margin = new Padding(1);
				if (name == layer.AppendingChildName && layer.AddingNode)
					button.BackColor = SystemColors.Highlight;
				button.Click += new EventHandler(onTypeClick);
				m_typePanel.Controls.Add(button);
			}
		}

		/// <summary>Enables the buttons for the current layer and edited element.</summary>
		protected void EnableDisableButton()
		{
			EnableDisableDeleteButton();
			EnableDisableMoveButton();
			m_bttnNext.Enabled = (m_TestDocument.CurrentEditTestElement != null && m_TestDocument.CurrentEditTestElement != m_TestDocument.CurrentLayerTestElement);
		}

		protected virtual void EnableDisableDeleteButton()
		{
			TestElement element = m_TestDocument.CurrentEditTestElement;
			m_bttnDelete.Enabled = (element != null && element != m_TestDocument.TestCaseElement && element != m_TestDocument.RootTestElement && m_TestDocument.DocumentState != DOCUMENT_STATE.RUNNING);
		}

		protected virtual void EnableDisableMoveButton()
		{
			m_bttnMove.Enabled = false;
		}

		/// <summary>Shows the help text of testElement.</summary>
		protected virtual void refreshInformationLabel(TestElement testElement)
		{
			if (testElement != null)
				m_lbInformation.Text = testElement.ChildNodes.Count == 0 ? testElement.HelpStringWhenElementHasNoChild : testElement.HelpString;
		}
		#endregion

		#region Document handlers
		private void onDocumentChanged(object sender, TestElementChangedEventArgs e)
		{
			refreshAll();
		}

		private void onNodeInserted(object sender, TestXmlNodeChangedEventArgs e)
		{
			refreshAll();
		}

		private void refreshAll()
		{
			try
			{
				refreshTypeButtons();
				EnableDisableButton();
				TestElement element = m_TestDocument.CurrentEditTestElement;
				refreshInformationLabel(element != null ? element : m_TestDocument.CurrentLayerTestElement);
			}
			catch (Exception ex)
			{
				m_TestDocument.LogError(ex);
			}
		}

		protected virtual void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			EnableDisableButton();
		}

		protected virtual void m_TestDocument_TestNodeAfterRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			m_TestDocument.UnLockTheDocument();
		}
		#endregion
	}
}
