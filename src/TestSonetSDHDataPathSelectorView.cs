/*
 * A SONET/SDH variant of the data-path selector view that changes deletion, delete and move button
 * enabling, and the information label. Deleting a TestElementHOPVCG removes each of its VCAT
 * members and children from the group's parent while the document is locked. m_nodesToDelete is
 * shared by the click handler and the after-removed event handler, both under its SyncRoot. The
 * click handler fills the list, and each removal event drops one entry until the list is empty and
 * the document is unlocked.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;
using  Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for TestSonetSDHDataPathSelectorView.
	/// </summary>
	public class TestSonetSDHDataPathSelectorView : TestDataPathSelectorView
	{
        /// <summary>
        /// Nodes still waiting for their removal event. While the list is not empty, the document
        /// stays locked and the cursor stays busy.
        /// </summary>
        private ArrayList m_nodesToDelete = new ArrayList();

		public TestSonetSDHDataPathSelectorView() : base()
		{
		}

		protected override void m_bttnDelete_Click(object sender, EventArgs e)
		{
			// When the document does not allow node deletion, the click does nothing and no
			// confirmation is shown.
			if (((TestSonetSDHDocument)(this.TestDocument)).AllowDeleteNode)
			{
			ParentForm.Cursor = Cursors.WaitCursor;
			string messageBoxText = string.Format(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Message.DeleteNode"), CommandLineParserBase.Instance.ApplicationName);
			string messageBoxCaption = string.Format(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Title.TestSetup"));
			DialogResult result = MessageBox.Show(this, messageBoxText, messageBoxCaption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (result == DialogResult.Yes)
			{
				try
				{
                    TestSonetSDHElement currentTestElement = (TestSonetSDHElement)((TestSonetSDHDocument)(m_TestDocument)).CurrentEditTestElement;
					if(currentTestElement is TestElementHOPVCG)
					{
						m_TestDocument.LockTheDocument();
						lock (m_nodesToDelete.SyncRoot)
						{
							this.m_nodesToDelete.Clear();
							// The list is replaced by the group's VCAT members and children, so
							// its length is the number of removal events expected.
							this.m_nodesToDelete = ((TestElementHOPVCG)currentTestElement).GetAllVCATMemberAndChild();
							m_TestDocument.CurrentEditTestElement = null;
							for(int i=0; i< m_nodesToDelete.Count;i++)
							{
								TestSonetSDHElement node = (TestSonetSDHElement)m_nodesToDelete[i];
								// Each node is deleted from the parent of the VCG element, not
								// from the VCG element itself.
								TestSonetSDHElement parentNode = (TestSonetSDHElement)currentTestElement.ParentNode;
								parentNode.DeleteChild(node);
							}
							// An empty group removes nothing, so no removal event would unlock.
							if (m_nodesToDelete.Count == 0)
							{
								m_TestDocument.UnLockTheDocument();
								ParentForm.Cursor = Cursors.Arrow;
							}
						}
					}
					else
					base.m_bttnDelete_Click(sender, e);
				}
				catch(Exception err)
				{
					// On failure the error is logged and the document is unlocked, so the view is
					// not left locked with a busy cursor.
					this.m_TestDocument.LogError(err);
					m_TestDocument.UnLockTheDocument();
					ParentForm.Cursor = Cursors.Arrow;
				}
			}
			else
				ParentForm.Cursor = Cursors.Arrow;

			}
		}

        /// <summary>
        /// Each removal event drops the first pending entry, whichever node was actually removed.
        /// For example, with 3 pending nodes the third event brings the count to 0, which unlocks
        /// the document. With no pending nodes, such as after a base-class deletion, the event
        /// simply unlocks.
        /// </summary>
        protected override void m_TestDocument_TestNodeAfterRemoved(object sender, TestXmlNodeChangedEventArgs e)
        {
            lock (m_nodesToDelete.SyncRoot)
            {
                if (m_nodesToDelete.Count > 0)
                {
                    this.m_nodesToDelete.Remove(m_nodesToDelete[0]);
                    if (m_nodesToDelete.Count == 0)
                    {
                        m_TestDocument.UnLockTheDocument();
                        ParentForm.Cursor = Cursors.Arrow;
                    }
                    else
                    {
                        ParentForm.Cursor = Cursors.WaitCursor;
                        this.m_TestDocument.LockTheDocument();
                    }
                }
                else
                {
                    m_TestDocument.UnLockTheDocument();
                    ParentForm.Cursor = Cursors.Arrow;
                }
            }
        }

		protected override void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
			// Buttons are refreshed only when the removed node is a TestElement.
			if(e.Node is TestElement)
			{
				EnableDisableButton();
			}
		}

		protected override void EnableDisableDeleteButton()
		{
			// True when the tree holds a pointer generator POH node.
			bool b = (((TestSonetSDHDocument)(m_TestDocument)).FindXMLNodeByTheNodeType(Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestTreeNodeType.eTT_TF_Pointer_Generator_POH) != null);

			// At a HOP layer with that node present, delete is enabled only if the tree has a VCAT
			// node type, the layer is not "RootNode", an element is being edited, and the document
			// is not in the eSTOP state.
			if (b && (m_TestDocument.CurrentLayerTestElement is TestElementHOP))
			{
				(m_bttnDelete).Enabled = false;
				bool value = ((TestSonetSDHDocument)(m_TestDocument)).IsVCATNodeTypeInTheTree();
				if (value && ((m_TestDocument.CurrentLayerTestElement).Name != "RootNode") && (!(m_TestDocument.CurrentEditTestElement == null)) && (m_TestDocument.DocumentState != DOCUMENT_STATE.eSTOP))
					(m_bttnDelete).Enabled = true;
			}
			else
				base.EnableDisableDeleteButton();
		}

		protected override void EnableDisableMoveButton()
		{
			(m_bttnMove).Enabled = false;
			// Move is enabled only at a HOP layer that has children, while an element is being
			// edited.
			if((m_TestDocument.CurrentLayerTestElement is TestElementHOP) && (m_TestDocument.CurrentLayerTestElement.ChildNodes.Count > 0) && (!(m_TestDocument.CurrentEditTestElement == null)))
				(m_bttnMove).Enabled = true;
		}

		protected override void refreshInformationLabel(TestElement testElement)
		{
			if (testElement != null)
			{
				string helpString = testElement.HelpString;
				XmlNodeList childNodes = testElement.ChildNodes;
				this.Enabled = true;
				// A VCAT group uses the VCG help text, or its no-child variant when it has exactly
				// one child node. The "then press next" hint is added only while Next is enabled.
				if (testElement.VCATGroup == 1)
				{
					helpString = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.TestElement.VCGSelected.HelpString");
					if(testElement != null && testElement.ChildNodes.Count == 1)
					{
						// For SonetSdhTest elements without childs
						helpString = ((Application8100)(SuiBase.Instance)).SonetSdhTranslator.GetString("SonetSdh.TestElement.VCGSelected.HelpStringWhenElementHasNoChild");
					}
					if (this.m_bttnNext.Enabled)
						helpString += (" " + SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.ThenPressNext"));
				}
				else if (childNodes.Count == 0)
				{
					// An element with no children uses its own no-child text and gets no "then
					// press next" hint.
					helpString = testElement.HelpStringWhenElementHasNoChild;
				}
				else
				{
					if (this.m_bttnNext.Enabled)
						helpString += (" " + SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.ThenPressNext"));

				}
				this.m_lbInformation.Text = helpString;
			}
		}
	}
}
