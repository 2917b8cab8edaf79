/*
 * Runs the test-setup page of a top folder. It binds one test document to the page's tree,
 * data-path selector and property views, and switches the page between a compact layout and a full
 * layout. The compact layout shows only the setup button; the full layout shows every view and a
 * column of buttons. On load it requests the test's configuration and statistic instrument
 * interfaces under the folder's data path and listens to both. The statistic handler follows the
 * test state and sets the setup button's label and the Clear and Load Configuration buttons to
 * match. Setup and Clear lock the document while the instrument works; sync events, the statistic
 * handler or the error paths unlock it again.
 */
using System;
using System.Drawing;
using System.Text;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Kernos.Instrument;
using Ralsanex.Kernos.UI.Controls.Win;
using Ralsanex.Protocol.Design;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Persistency;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// The top-folder handler, the title separator, the page info and the m_bttnPanelConfig and
	/// m_SepTitle controls come from the base page.
	/// </summary>
	public class PageTestSetup : PageBase8100
	{
		#region FIELDS

		/// <summary>
		/// Notifying wrapper around the configuration interface; its NotifyObjectChanged drives the
		/// setup button, and Dispose releases it.
		/// </summary>
		private InstrumentInterfaceTestConfiguration m_notifyTestConfiguration = null;
        /// <summary>
        /// Typed view of the wrapper's InterfaceInstance, used for Mount, Clear, member states and
        /// the test mode.
        /// </summary>
        private ITestConfiguration m_testConfiguration = null;
        private ApplicationMessageBox m_ApplicationMessageBox = null;
        private ITestStatistic m_testStatistic = null;
        /// <summary>
        /// Last test state the statistic handler acted on. It starts as NotMounted, so the first
        /// Ready or traffic state it sees counts as a change.
        /// </summary>
        private ETestState m_TestState = ETestState.TestStateNotMounted;
        private InstrumentInterface m_notifyTestStatistic = null;        
						
		/// <summary>
		/// Set from a confirmed configuration load until the SYNC_GUI sync event. While it is set,
		/// each inserted node sets the wait cursor again.
		/// </summary>
		private bool m_inLoadConfig = false;
		PopupOpenSave m_popupOpenSave = null;		
		TestDocument m_TestDocument = null;

        /// <summary>
        /// Together with the next field and m_clearButtonStateBeforeMove, these hold the Setup,
        /// Clear and Load Configuration enable states saved when a node move begins, restored when
        /// it ends.
        /// </summary>
        private bool m_loadButtonState = false;
        /// <summary>
        /// Set by a confirmed Clear. While it is true, the unlock handler leaves the page disabled.
        /// The statistic handler resets it on NotMounted, and a failing Clear resets it too.
        /// </summary>
        private bool m_clearButtonState = false;
        private bool m_setupButtonState = false;
        private bool m_clearButtonStateBeforeMove = false;
        /// <summary>
        /// Product of every scale factor passed to ScaleCore; scaled() applies it to design
        /// positions.
        /// </summary>
        private SizeF m_scale = new SizeF(1f, 1f);
		
		#endregion
		#region CONSTRUCTION

		public PageTestSetup(TopFolder topFolderInstance, UInt32 PagePosIndex)
			: base(topFolderInstance, PagePosIndex)
		{	
			// Creates the child views first, so the document can be handed to them below.
			InitializeComponent();

			// Create the document element
			m_TestDocument = new TestSonetSDHDocument(this.m_topFolderHandler.TopFolderNumber);
			// Assigning through the property subscribes the page's handlers to the document's
			// events. The three views then share this same document.
			TestDocument = m_TestDocument;

			m_TestDataPathSelector.TestDocument = m_TestDocument;
			m_TestTogglerGridTree.TestDocument = m_TestDocument;
			m_TestPropertyGridView.TestDocument = m_TestDocument;
		}

		#endregion
		#region METHODS

		/// <summary>
		/// Write-only. Each assignment attaches the page's handlers to the given document's lock,
		/// sync, node and move events.
		/// </summary>
		public TestDocument TestDocument
		{
			set
			{
				m_TestDocument = value;
				m_TestDocument.TestSyncChanged += new TestDocumentChangedEventHandler(m_TestDocument_TestSyncChanged);
				m_TestDocument.TestNodeRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeRemoved);
				m_TestDocument.LockDocument += new TestDocumentChangedEventHandler(m_TestDocument_LockDocument);
				m_TestDocument.UnLockDocument += new TestDocumentChangedEventHandler(m_TestDocument_UnLockDocument);
				m_TestDocument.CurrentLayerPositionChanged += new TestDocumentChangedEventHandler(m_TestDocument_TestDocumentChangedEventHandler);
				m_TestDocument.TestNodeInserted += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeInserted);
				m_TestDocument.TestNodeRemoved += new TestXmlNodeChangedEventHandler(m_TestDocument_NodeDeleted);
				m_TestDocument.BeginTestNodeMoved += new TestDocumentChangedEventHandler(m_TestDocument_BeginTestNodeMoved);
				m_TestDocument.EndTestNodeMoved += new TestDocumentChangedEventHandler(m_TestDocument_EndTestNodeMoved);
			}
		}

		/// <summary>
		/// The whole page is disabled while the document is locked, so no edits reach it during an
		/// instrument operation.
		/// </summary>
		private void m_TestDocument_LockDocument(object sender, TestElementChangedEventArgs e)
		{
			Enabled = false;
		}

		/// <summary>
		/// A pending Clear keeps the page disabled even after the unlock. The statistic handler
		/// enables it when the test reaches NotMounted.
		/// </summary>
		private void m_TestDocument_UnLockDocument(object sender, TestElementChangedEventArgs e)
		{
			if (!m_clearButtonState)
			{
				Enabled = true;
			}
		}

		/// <summary>
		/// Attached only when a SYNC_GRIDTREE sync event arrives. Results mode hides the data-path
		/// selector, setup mode shows it, and other modes leave it as it is.
		/// </summary>
		private void m_TestTogglerGridTree_TestTogglerSlidedEvent(object sender, TestTogglerSlidedEventArgs e)
		{
			if (e.Mode == Modes.RESULTS)
			{
				m_TestDataPathSelector.Visible = false;
				return;
			}

			if (e.Mode == Modes.SETUP)
			{
				m_TestDataPathSelector.Visible = true;
			}
		}

		protected override void Page_Load(object sender, EventArgs e)
		{
            // The application instance must be the 8100 application, because the instrument handle
            // comes from it.
            Application8100 theApplication = (Application8100) SuiBase.Instance;

            // Both interfaces are addressed as the folder manager's data path plus "Configuration"
            // or "Statistic".
            this.m_notifyTestConfiguration = InstrumentInterfaceTestConfiguration.Request(theApplication.InstrumentInstance, ((FolderManagerTest8100)this.m_topFolderHandler.InstFolderManager).DataPath + "Configuration");
            this.m_testConfiguration = (ITestConfiguration)m_notifyTestConfiguration.InterfaceInstance;

            this.m_notifyTestStatistic = InstrumentInterface.Request(theApplication.InstrumentInstance, ((FolderManagerTest8100)this.m_topFolderHandler.InstFolderManager).DataPath + "Statistic");
            this.m_testStatistic = (ITestStatistic)m_notifyTestStatistic.InterfaceInstance;

            m_bttnSetup.Visible = true;
            m_bttnSmartMode.Visible = false;
            m_bttnSmartMode.Enabled = true;
            m_bttnLoadConfig.Visible = false;
            m_bttnLoadConfig.Enabled = false;

            // Starts in the compact layout. The full layout comes later, from sync events handled
            // in m_TestDocument_TestSyncChanged.
            MaximumSize();
            this.m_TestDocument.Sync();

            // Loading a configuration is allowed only while no test is mounted.
            m_bttnLoadConfig.Enabled = (m_testStatistic.TestState == ETestState.TestStateNotMounted);
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState objectState = this.m_testConfiguration.GetMemberState("Mount");
            // Setup is enabled exactly when the configuration's "Mount" member is in the
            // eObjectClear state; the configuration handler keeps this rule afterwards.
            m_bttnSetup.Enabled = objectState == Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.eObjectClear;

            // Subscribed only after the initial state has been read; Dispose removes both handlers
            // before releasing the interfaces.
            this.m_notifyTestConfiguration.NotifyObjectChanged += new EventHandler(m_notifyTestConfiguration_NotifyObjectChanged);
            this.m_notifyTestStatistic.NotifyObjectChanged += new EventHandler(m_notifyTestStatistic_NotifyObjectChanged);	
		}

		/// <summary>
		/// Asks for a .cfg file in the configuration data path and, if the user confirms, loads it
		/// into the top folder. A progress box shows while the load runs.
		/// </summary>
		private void m_bttnLoadConfig_Click(object sender, EventArgs e)
		{	
			m_popupOpenSave = new PopupOpenSave();
			Translator translator = SuiBase.Instance.ProtocolTranslator;
			m_popupOpenSave.ButtonCancel = translator.GetString("Protocol.Presentation.Cancel");
			m_popupOpenSave.ButtonOpen = translator.GetString("Protocol.Presentation.Open");
			m_popupOpenSave.CreatePrompt = false;			
			String strFilter = "*.cfg";
			m_popupOpenSave.Filter = translator.GetString("Protocol.Presentation.Message.SaveConfiguration.TestConfiguration") + " (*.cfg)|*.cfg||";											
			m_popupOpenSave.DefExt = "cfg";
			m_popupOpenSave.DialogTitleOpen = translator.GetString("Protocol.Presentation.Message.LoadConfiguration");			

			SuiBase suiBase = SuiBase.Instance;
			m_popupOpenSave.FolderName = suiBase.ConfigurationDataPath;
			// Putting the filter pattern in as the file name makes the dialog list only *.cfg
			// files at first.
			m_popupOpenSave.FileName = strFilter;            

            m_popupOpenSave.EditLabel = translator.GetString("Protocol.InputDialog.EditFileName.EnterFileName");
            m_popupOpenSave.InputDialogTitle = translator.GetString("Protocol.Presentation.Message.LoadConfiguration");

			// The dialog takes window handles as ints by reference. The parent is this page, and
			// the dialog handle is zero.
			IntPtr intParentHWND = new IntPtr(this.Handle.ToInt32());
			int parentHWND;
			bool result;
            IntPtr intDialogHWND = (IntPtr.Zero);	// No requesting application so plug a 0 value in the handle
			int dialogHWND = intDialogHWND.ToInt32();
			string strPathFilenameConfiguration = String.Empty;	
			
			try
			{
				parentHWND = intParentHWND.ToInt32();
				
				result = m_popupOpenSave.ShowOpenDlg( ref parentHWND, ref dialogHWND );			
					
                // The path is built before the dialog object is dropped on the next line. The
                // OpenSaveException message below uses it.
                strPathFilenameConfiguration = Path.Combine(m_popupOpenSave.FolderName, m_popupOpenSave.FileName);

				m_popupOpenSave = null;
				
				// IP Address Entry may change "invisible" directories
				SuiBase suibase = SuiBase.Instance;
				suibase.Refresh();
				Cursor.Current = Cursors.WaitCursor;													

				// Only a confirmed dialog loads anything; a declined one falls through to the
				// outer finally.
				if(result == true)
				{				
					// Refresh this directory (if still expanded)									
					m_inLoadConfig = true;
					// The progress box is created only if none is open. The outer finally closes
					// it whether the load succeeds, fails or throws.
					if( m_ApplicationMessageBox == null )
					{
						m_ApplicationMessageBox	= new ApplicationMessageBox();
						m_ApplicationMessageBox.Show(SuiBase.Instance, 
							string.Format(translator.GetString("Protocol.Presentation.Message.OperationMakeTakeSomeTime"), "\n"), 
							translator.GetString("Protocol.Presentation.Message.Title.LoadConfigurationProgress"));
					}
					suibase.Refresh();

					// On success m_inLoadConfig stays true until the SYNC_GUI event clears it.
					try
					{					
						((TopFolderTest)this.m_topFolderHandler).LoadConfiguration(strPathFilenameConfiguration);
					}
					catch(SuiException suix)
					{
						m_inLoadConfig = false;
						Cursor.Current = Cursors.Default;

						// The exception's table key selects the translated error text. The flag is
						// cleared here because no sync event is expected to clear it.
						Translator trans = SuiBase.Instance.ProtocolTranslator;
						MessageBox.Show(trans.GetString(suix.TableKey), 
										trans.GetString("Protocol.LoadConfigurationError"), 
										MessageBoxButtons.OK, 
										MessageBoxIcon.Error);						
					}
					finally
					{
						Cursor.Current = Cursors.Arrow;
					}										
				}			
			}
			catch(NullReferenceException)
			{
				// Dialog was cancelled but FolderName and FileName are still valid from previous user selection.
			}
			catch(OpenSaveException ex)
			{				
				// The exception message becomes the suffix of a resource key. For example, a
				// message "X" looks up "Protocol.OpenFile.X" and formats it with the application
				// name and the chosen path.
				Translator translatorInst = ((Application8100)SuiBase.Instance).ApplicationTranslator;

				string strErrDetail = string.Format(translator.GetString( "Protocol.OpenFile." + ex.Message), 
					translatorInst.GetString("Application8100.Name"), 
					strPathFilenameConfiguration );

				MessageBox.Show(strErrDetail, 
					translatorInst.GetString("Application8100.Name"), 
					MessageBoxButtons.OK, 
					MessageBoxIcon.Information);					
			}
			finally
			{
				// Runs on every path, including a declined dialog, so the progress box never
				// outlives the click.
				this.Cursor = Cursors.Arrow;				
				if( m_ApplicationMessageBox != null )
				{
					m_ApplicationMessageBox.CloseDialog();
				    m_ApplicationMessageBox	= null;			       
				}
			}
		}

		private void m_bttnScript_Click(object sender, EventArgs e)
		{			
		}

		/// <summary>
		/// The button has two roles, chosen by its label. "Setup", set by the statistic handler
		/// once traffic runs, returns the folder to wizard mode with the full layout. Any other
		/// label, such as "Finish" from the designer or the Ready state, mounts the test.
		/// </summary>
		private void m_bttnSetup_Click(object sender, System.EventArgs e)
		{
			try
			{
				this.Cursor = Cursors.WaitCursor;

				m_TestDocument.LockTheDocument();

                if (m_bttnSetup.Text == "Setup")
                {
                    if (this.m_topFolderHandler != null)
                    {
                        // Set InstFolderManager into wizard mode
                        ((FolderManagerTest8100)this.m_topFolderHandler.InstFolderManager).SetWizardMode();
                    }

                    // The wizard branch needs no instrument round trip, so it unlocks and restores
                    // the cursor itself before returning.
                    MinimumSize();
                    m_TestDocument.UnLockTheDocument();
                    this.Cursor = Cursors.Arrow;
                    return;
                }

                // Clear stays off, and node deletion stays blocked, until the SYNC_GUI event or a
                // failure below turns deletion back on.
                m_bttnClear.Enabled = false;

				((TestSonetSDHDocument)m_TestDocument).AllowDeleteNode = false;

				if(this.m_topFolderHandler != null)
				{
					// Disable front panel controls before setup playout
					((TopFolderTest8100)this.m_topFolderHandler).EnableTestControls(ETestState.TestStateReady);
				}
				// The document stays locked after Mount. It is unlocked by the SYNC_GUI sync event
				// or by the Ready state in the statistic handler, or below when Mount fails.
				m_testConfiguration.Mount();
                                               

				//Force test script state correspond to test mounted
				StringBuilder code0 = new StringBuilder();
				// The recorded snippet fetches the statistic interface of test 1 and polls its
				// state every 100 ms until it reads TestStateMonitoringStopped, so a replayed
				// script waits for the mount to settle.
				code0.Append("testStatistic = CType(myInstrument.GetInterfaceInstance(\"/Instrument8100/Test[@id='1']/Statistic\"), Ralsanex.Protocol.SonetSdh.Instrument8100.TestStatistic)");
				code0.Append(Environment.NewLine);
				code0.Append("            While testStatistic.TestState <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState.TestStateMonitoringStopped");
				code0.Append(Environment.NewLine);
				code0.Append("              System.Threading.Thread.Sleep( 100 )");
				code0.Append(Environment.NewLine);
				code0.Append("            End While");
				ScriptRecorder.InsertCodeSnippet(code0.ToString());
			}			
			
			catch(COMException comEx)
			{
				// No sync event follows a failed mount: the page is unlocked here.
				((TestSonetSDHDocument)m_TestDocument).AllowDeleteNode = true;
				m_TestDocument.UnLockTheDocument();
				this.Cursor = Cursors.Arrow;
				m_TestDocument.LogError(comEx);
			}
			catch(Exception ex)
			{
				((TestSonetSDHDocument)m_TestDocument).AllowDeleteNode = true;
				m_TestDocument.UnLockTheDocument();
				this.Cursor = Cursors.Arrow;
				m_TestDocument.LogError(ex);
			}
		}

		/// <summary>
		/// Clears the test after a yes/no question. On "No" only the cursor changes. On "Yes" the
		/// page stays disabled until the statistic handler sees NotMounted.
		/// </summary>
		private void m_bttnClear_Click(object sender, EventArgs e)
		{	
			try
			{				
				String strQuestion = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Presentation.Message.Clear");
				String strTitle = SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Title.TestSetup");

                DialogResult result = MessageBox.Show(this, strQuestion, strTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);            

				this.Cursor = Cursors.WaitCursor;

				if (result == DialogResult.Yes)
				{                   

					m_TestDocument.LockTheDocument();
					Enabled = false;
					// The unlock handler checks this flag, so the page stays disabled even if the
					// document is unlocked before the test reaches NotMounted.
					m_clearButtonState = true;

					this.m_testConfiguration.Clear();					
                    
					//Script recorder					
					StringBuilder code0 = new StringBuilder();
					// The recorded snippet polls test 1's statistic every 100 ms until it reads
					// TestStateNotMounted, mirroring the wait the page itself does.
					code0.Append("testStatisticClear = CType(myInstrument.GetInterfaceInstance(\"/Instrument8100/Test[@id='1']/Statistic\"), Ralsanex.Protocol.SonetSdh.Instrument8100.TestStatistic)");
					code0.Append(Environment.NewLine);
					code0.Append("            While testStatisticClear.TestState <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState.TestStateNotMounted");
					code0.Append(Environment.NewLine);
					code0.Append("              System.Threading.Thread.Sleep( 100 )");
					code0.Append(Environment.NewLine);
					code0.Append("            End While");
					ScriptRecorder.InsertCodeSnippet( code0.ToString());					
				}
			}			
			catch(Exception ex)
			{
				//Refresh interface in case of problems on clearing
				m_clearButtonState = false;
				m_TestDocument.UnLockTheDocument();
				m_TestDocument.LogError(ex);
				return;
			}
			finally
			{
				this.Cursor = Cursors.Arrow;
			}
		}

		/// <summary>
		/// Dispatches on the sync action. Each matching branch returns, and an action not listed is
		/// ignored.
		/// </summary>
		private void m_TestDocument_TestSyncChanged(object sender, TestElementChangedEventArgs e)
		{			
			// SYNC_GUI ends a mount or configuration load: it unlocks the document, drops the load
			// flag and allows node deletion again.
			if(e.Action == TestElementChangedAction.SYNC_GUI)
			{				
				m_TestDocument.UnLockTheDocument();
				this.Cursor = Cursors.Arrow;
				m_inLoadConfig = false;		

				((TestSonetSDHDocument)m_TestDocument).AllowDeleteNode = true;
				return;
			}

			if(e.Action == TestElementChangedAction.SYNC_MIN_SIZE)
			{
				MinimumSize();
				// MinimumSize disables Smart Mode, so it has to be re-enabled after that call.
				m_bttnSmartMode.Enabled = true;
				return;
			}

			if(e.Action == TestElementChangedAction.SYNC_MAX_SIZE)
			{
				MinimumSize();
				return;
			}

			if(e.Action == TestElementChangedAction.SYNC_GRIDTREE)
			{				
				m_TestTogglerGridTree.TestTogglerSlidedEvent += new TestTogglerSlidedEventHandler(m_TestTogglerGridTree_TestTogglerSlidedEvent);
				return;
			}

            // These two actions only toggle the Smart Mode button.
            if (e.Action == TestElementChangedAction.DISABLE_SMARTMODE)
            {
                m_bttnSmartMode.Enabled = false;
                return;
            }

            if (e.Action == TestElementChangedAction.ENABLE_SMARTMODE)
            {
                m_bttnSmartMode.Enabled = true;
                return;
            }
		}

		/// <summary>
		/// Compact layout: all three views are hidden, and the setup button sits alone near the
		/// middle. Positions are design units scaled by m_scale. For example, at a scale of 1.25
		/// the setup button lands at (280, 300).
		/// </summary>
		void MaximumSize()
		{			
			m_TestDataPathSelector.Visible = false;			
			m_TestPropertyGridView.Visible = false;
			m_TestTogglerGridTree.Visible = false;

			m_bttnSetup.Visible = true;
			m_bttnSmartMode.Visible = false;
			m_bttnSmartMode.Enabled = true;
			m_bttnLoadConfig.Visible = false;
			m_bttnSetup.Location = scaled(224, 240);
			m_bttnSmartMode.Location = scaled(428, 240);
			m_bttnLoadConfig.Location = scaled(492, 200);
		}

		/// <summary>
		/// Full layout: the views are shown, and the buttons form a column at x 644 with y 365,
		/// 401, 436 and 471, in the order Smart Mode, Setup, Load Configuration, Clear. Smart Mode
		/// starts disabled.
		/// </summary>
		void MinimumSize()
		{
			m_bttnSetup.Visible = true;
			m_bttnSmartMode.Enabled = false;
			m_bttnLoadConfig.Visible = true;
			m_bttnSmartMode.Location = scaled(644, 365);
			m_bttnSetup.Location = scaled(644, 401);
			m_bttnLoadConfig.Location = scaled(644, 436);
            m_bttnClear.Location = scaled(644, 471);

			m_TestDataPathSelector.Visible = true;			
			m_TestPropertyGridView.Visible = true;
			m_TestTogglerGridTree.Visible = true;		
		}

		/// <summary>
		/// The window scales its controls when its font is not the one it was laid out for; the
		/// page keeps the scale for the button positions it sets later.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			// Successive factors multiply. For example, 1.25 followed by 0.8 gives a scale of 1.0
			// again.
			m_scale = new SizeF(m_scale.Width * dx, m_scale.Height * dy);
			base.ScaleCore(dx, dy);
		}

		/// <summary>A position of the page's design at the page's scale.</summary>
		private Point scaled(int x, int y)
		{
			// Products are truncated. For example, y 365 at a scale of 1.25 gives 456.25, which
			// becomes 456.
			return new Point((int)(x * m_scale.Width), (int)(y * m_scale.Height));
		}

		/// <summary>
		/// Handlers are detached before their interfaces are released, so no notification reaches a
		/// half-disposed page. Each pair is released only if Page_Load has set both of its fields.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{	
				if( m_notifyTestConfiguration != null && m_testConfiguration != null )
                {
                    this.m_notifyTestConfiguration.NotifyObjectChanged -= new EventHandler(m_notifyTestConfiguration_NotifyObjectChanged);
                    InstrumentInterface.Release( m_notifyTestConfiguration );
                    m_testConfiguration = null;
                    m_notifyTestConfiguration = null;
                }

                if (m_notifyTestStatistic != null && m_testStatistic != null)
                {
                    m_notifyTestStatistic.NotifyObjectChanged -= new EventHandler(m_notifyTestStatistic_NotifyObjectChanged);
                    InstrumentInterface.Release( m_notifyTestStatistic );
                    m_testStatistic = null;
                    m_notifyTestStatistic = null;
                }

                if (m_ApplicationMessageBox != null)
                {
                    m_ApplicationMessageBox.CloseDialog();
                    m_ApplicationMessageBox = null;
                }

				// Release the TestDocument
				m_TestDocument.Dispose();
			
				if( m_Component != null )
				{
					m_Component.Dispose();
				}			
			}
			// The base page is disposed last, after everything this page owns.
			base.Dispose( disposing );
		}		

		/// <summary>
		/// Builds the title from the page inventory entry. If the current layer has a tree-node
		/// configuration, the display form of the data path at index 1 of its list is put in front.
		/// That form depends on the test mode and the SDH setting. Errors are logged, and the title
		/// built so far is returned, which is empty if the inventory lookup failed.
		/// </summary>
		private String getTestSetupTitle()
		{
			String strRetVal = "";
			String strDataPath = "";

			try
			{                
				PageInventoryBase pageInv = PageInventoryBase.Instance();
				strRetVal = pageInv.GetPageTitleString(this.PageInfo);

				//Append Instrument/Layer/Stage informations
				TestSonetSDHElement currentLayerElement = (TestSonetSDHElement)this.m_TestDocument.CurrentLayerTestElement;				
				ITestTreeNodeConfiguration testTreeNodeConfiguration = currentLayerElement.CurTestTreeNodeConfiguration;
				if(testTreeNodeConfiguration != null)
				{
					ITestTreeNodeDataPathList dataPathList = testTreeNodeConfiguration.NodeInformation.DatapathList;					
					ITestTreeNodeDataPath pathNodeVC = (ITestTreeNodeDataPath)dataPathList[1];

					strDataPath = pathNodeVC.DataPath;

                    strRetVal = DataPathBuilder.GetDisplayTestSetupDataPath(strDataPath, this.m_testConfiguration.TestMode, ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).SDHApplication) + strRetVal;  
				}
			}			
			catch(COMException comEx)
			{
				m_TestDocument.LogError(comEx);
			}
			catch(Exception ex)
			{
				m_TestDocument.LogError(ex);
			}

			return strRetVal;
		}

		private void m_TestDocument_NodeRemoved(object sender, TestXmlNodeChangedEventArgs e)
		{
		}

        /// <summary>
        /// Saves and disables the three action buttons for the length of a node move. Any change
        /// the statistic handler makes to them before the end event is overwritten by the restore.
        /// </summary>
        protected virtual void m_TestDocument_BeginTestNodeMoved(object sender, TestElementChangedEventArgs e)
        {
            m_setupButtonState = this.m_bttnSetup.Enabled;
            // Kept apart from m_clearButtonState, which the unlock handler uses to keep the page
            // disabled after Clear.
            m_clearButtonStateBeforeMove = this.m_bttnClear.Enabled;
            m_loadButtonState = this.m_bttnLoadConfig.Enabled;
            this.m_bttnSetup.Enabled = false;
            this.m_bttnClear.Enabled = false;
            this.m_bttnLoadConfig.Enabled = false;
        }

        /// <summary>
        /// Puts back exactly the states saved when the move began.
        /// </summary>
        protected virtual void m_TestDocument_EndTestNodeMoved(object sender, TestElementChangedEventArgs e)
        {
            this.m_bttnSetup.Enabled = m_setupButtonState;
            this.m_bttnClear.Enabled = m_clearButtonStateBeforeMove;
            this.m_bttnLoadConfig.Enabled = m_loadButtonState;
        }

		#endregion
		#region code engineered automatically

		private IContainer components;

        /// <summary>
        /// The designer positions are replaced by MaximumSize and MinimumSize once the page loads.
        /// Setup starts labelled "Finish", and Load Configuration, Clear and Smart Mode start
        /// disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_bttnSmartMode = new Ralsanex.Kernos.UI.Controls.Win.XButton();
            this.m_bttnLoadConfig = new Ralsanex.Kernos.UI.Controls.Win.XButton();
            this.m_bttnSetup = new Ralsanex.Kernos.UI.Controls.Win.XButton();
            this.m_bttnClear = new Ralsanex.Kernos.UI.Controls.Win.XButton();
            this.m_TestTogglerGridTree = new Ralsanex.Protocol.SonetSdh.Sui8100.TestSonetSDHTogglerGridTree();
            this.m_TestDataPathSelector = new Ralsanex.Protocol.SonetSdh.Sui8100.TestSonetSDHDataPathSelectorView();
            this.m_TestPropertyGridView = new Ralsanex.Protocol.SonetSdh.Sui8100.TestSonetSDHPropertyGridView();
            this.SuspendLayout();
            // 
            // m_bttnPanelConfig
            // 
            this.m_bttnPanelConfig.Name = "m_bttnPanelConfig";
            // 
            // m_SepTitle
            // 
            this.m_SepTitle.Name = "m_SepTitle";
            // 
            // m_bttnSmartMode
            // 
            this.m_bttnSmartMode.Enabled = false;
            this.m_bttnSmartMode.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnSmartMode.Location = new System.Drawing.Point(644, 356);
            this.m_bttnSmartMode.Name = "m_bttnSmartMode";
            this.m_bttnSmartMode.Size = new System.Drawing.Size(120, 24);
            this.m_bttnSmartMode.TabIndex = 9;
            this.m_bttnSmartMode.Text = "Smart Mode";
            this.m_bttnSmartMode.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            // 
            // m_bttnLoadConfig
            // 
            this.m_bttnLoadConfig.Enabled = false;
            this.m_bttnLoadConfig.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnLoadConfig.Location = new System.Drawing.Point(644, 464);
            this.m_bttnLoadConfig.Name = "m_bttnLoadConfig";
            this.m_bttnLoadConfig.Size = new System.Drawing.Size(120, 24);
            this.m_bttnLoadConfig.TabIndex = 7;
            this.m_bttnLoadConfig.Text = "Load Configuration";
            this.m_bttnLoadConfig.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnLoadConfig.Click += new System.EventHandler(this.m_bttnLoadConfig_Click);
            // 
            // m_bttnSetup
            // 
            this.m_bttnSetup.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnSetup.Location = new System.Drawing.Point(644, 380);
            this.m_bttnSetup.Name = "m_bttnSetup";
            this.m_bttnSetup.Size = new System.Drawing.Size(120, 24);
            this.m_bttnSetup.TabIndex = 6;
            this.m_bttnSetup.Text = "Finish";
            this.m_bttnSetup.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnSetup.Click += new System.EventHandler(this.m_bttnSetup_Click);
            // 
            // m_bttnClear
            // 
            this.m_bttnClear.Enabled = false;
            this.m_bttnClear.ImageMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnClear.Location = new System.Drawing.Point(644, 428);
            this.m_bttnClear.Name = "m_bttnClear";
            this.m_bttnClear.Size = new System.Drawing.Size(120, 24);
            this.m_bttnClear.TabIndex = 19;
            this.m_bttnClear.Text = "Clear Test";
            this.m_bttnClear.TextMargins = new System.Drawing.Printing.Margins(0, 0, 0, 0);
            this.m_bttnClear.Click += new System.EventHandler(this.m_bttnClear_Click);
            // 
            // m_TestTogglerGridTree
            // 
            this.m_TestTogglerGridTree.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_TestTogglerGridTree.Location = new System.Drawing.Point(0, 26);
            this.m_TestTogglerGridTree.Mode = Ralsanex.Protocol.Design.Sui.Modes.SETUP;
            this.m_TestTogglerGridTree.Name = "m_TestTogglerGridTree";
            this.m_TestTogglerGridTree.Size = new System.Drawing.Size(624, 390);
            this.m_TestTogglerGridTree.TabIndex = 4;
            this.m_TestTogglerGridTree.TestDocument = null;
            // 
            // m_TestDataPathSelector
            // 
            this.m_TestDataPathSelector.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_TestDataPathSelector.Location = new System.Drawing.Point(0, 417);
            this.m_TestDataPathSelector.Name = "m_TestDataPathSelector";
            this.m_TestDataPathSelector.Size = new System.Drawing.Size(624, 80);
            this.m_TestDataPathSelector.TabIndex = 18;
            this.m_TestDataPathSelector.TestDocument = null;
            // 
            // m_TestPropertyGridView
            // 
            this.m_TestPropertyGridView.BorderColor = System.Drawing.SystemColors.ControlDarkDark;
            this.m_TestPropertyGridView.Location = new System.Drawing.Point(628, 26);
            this.m_TestPropertyGridView.Name = "m_TestPropertyGridView";
            this.m_TestPropertyGridView.Size = new System.Drawing.Size(150, 325);
            this.m_TestPropertyGridView.TabIndex = 17;
            this.m_TestPropertyGridView.TestDocument = null;
            // 
            // PageTestSetup
            // 
            this.Controls.Add(this.m_bttnClear);
            this.Controls.Add(this.m_TestDataPathSelector);
            this.Controls.Add(this.m_TestPropertyGridView);
            this.Controls.Add(this.m_bttnSmartMode);
            this.Controls.Add(this.m_bttnLoadConfig);
            this.Controls.Add(this.m_bttnSetup);
            this.Controls.Add(this.m_TestTogglerGridTree);
            this.Name = "PageTestSetup";
            this.Size = new System.Drawing.Size(782, 500);
            this.Controls.SetChildIndex(this.m_TestTogglerGridTree, 0);
            this.Controls.SetChildIndex(this.m_bttnSetup, 0);
            this.Controls.SetChildIndex(this.m_bttnLoadConfig, 0);
            this.Controls.SetChildIndex(this.m_bttnSmartMode, 0);
            this.Controls.SetChildIndex(this.m_TestPropertyGridView, 0);
            this.Controls.SetChildIndex(this.m_TestDataPathSelector, 0);
            this.Controls.SetChildIndex(this.m_SepTitle, 0);
            this.Controls.SetChildIndex(this.m_bttnPanelConfig, 0);
            this.ResumeLayout(false);

		}

		#endregion code engineered automatically

		#region - test_setup

		private XButton m_bttnSmartMode = null;
		private XButton m_bttnLoadConfig = null;
		public XButton m_bttnSetup = null;		
		
		TestTogglerGridTree m_TestTogglerGridTree = null;
		private XButton m_bttnClear;
		private TestSonetSDHDataPathSelectorView m_TestDataPathSelector;
		private TestSonetSDHPropertyGridView m_TestPropertyGridView;
				
		IContainer m_Component = null;		

		/// <summary>
		/// Off the UI thread, it posts the document-changed handler with BeginInvoke and null
		/// arguments. That handler calls this method again on the UI thread, where the title is
		/// set.
		/// </summary>
		private void updateTitle()
		{
			if (this.InvokeRequired == true)
			{
				TestDocumentChangedEventHandler documentEventHandler = new TestDocumentChangedEventHandler(this.m_TestDocument_TestDocumentChangedEventHandler);
				BeginInvoke( documentEventHandler, new object[] { this, null } );			
			}
			else
			{
				this.SeparatorTitle.Text = this.getTestSetupTitle();
			}						
		}

		/// <summary>
		/// Fires on a change of the current layer position, so the title follows the selected
		/// layer.
		/// </summary>
		private void m_TestDocument_TestDocumentChangedEventHandler(object sender, TestElementChangedEventArgs e)
		{
			this.updateTitle();
		}
		
		protected void m_TestDocument_NodeDeleted(object sender, TestXmlNodeChangedEventArgs e)
		{				
		}
        
		/// <summary>
		/// Refreshes the title after each inserted node. During a configuration load it sets the
		/// wait cursor again, because inserts can arrive while the load is still building the
		/// document.
		/// </summary>
		protected void m_TestDocument_NodeInserted(object sender, TestXmlNodeChangedEventArgs e)
		{
			this.updateTitle();
			if(m_inLoadConfig == true)
			{
				this.Cursor = Cursors.WaitCursor;
			}
		}

		#endregion - test_setup

		#region INSTRUMENT_INTERFACE
			
		private void m_notifyTestConfiguration_NotifyObjectChanged(object sender, EventArgs e)
		{
            // Applies the same rule as Page_Load: Setup is enabled only while "Mount" is
            // eObjectClear.
            Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState objectState = this.m_testConfiguration.GetMemberState("Mount");
            if (objectState == Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.EObjectState.eObjectClear)
			{
				this.m_bttnSetup.Enabled = true;
			}
			else
			{
				this.m_bttnSetup.Enabled = false;
			}
		}

        /// <summary>
        /// Follows the test state. Only NotMounted, Ready, TrafficPresent and LossOfClockReference
        /// are taken up; any other state leaves m_TestState as it is, so nothing changes.
        /// </summary>
        private void m_notifyTestStatistic_NotifyObjectChanged(object sender, EventArgs e)
        {
            try
            {
                // Notifications can still arrive after the page is disposed; those are ignored.
                if (!IsDisposed)
                {
                    this.m_testStatistic = (ITestStatistic)m_notifyTestStatistic.InterfaceInstance;

                    if (this.m_testStatistic != null)
                    {
                        ETestState testStatistic = this.m_testStatistic.TestState;
                        ETestState tempState = this.m_TestState;

                        if (testStatistic == ETestState.TestStateNotMounted ||
                            testStatistic == ETestState.TestStateReady ||
                            testStatistic == ETestState.TestStateTrafficPresent ||
                            testStatistic == ETestState.TestStateLossOfClockReference)
                        {
                            tempState = testStatistic;
                        }

                        if (this.m_TestState != tempState)
                        {
                            // Ready means the mount finished. The label goes back to "Finish",
                            // Clear becomes available, and the unlock ends the lock taken by the
                            // setup click.
                            if (tempState == ETestState.TestStateReady)
                            {
                                this.m_bttnSetup.Text = "Finish";
                                this.m_bttnClear.Enabled = true;
                                this.m_bttnLoadConfig.Enabled = false;
                                this.m_TestState = tempState;

                                //To enable the scripting with no test setup
                                m_TestDocument.SetDocumentState(DOCUMENT_STATE.WORKING);

                                //Just to enable scripting menu and buttons                                
                                m_TestDocument.UnLockTheDocument();
                            }
                            else if (this.m_TestState != tempState && tempState == ETestState.TestStateNotMounted)
                            {
                                // NotMounted means the test was cleared. The document is emptied
                                // under a lock, set to WORKING, and the page is re-enabled with
                                // the Clear flag reset.
                                this.m_bttnClear.Enabled = false;
                                this.m_bttnLoadConfig.Enabled = true;

                                m_TestDocument.LockTheDocument();
                                m_TestDocument.Clear();

                                //To enable the scripting with no test setup
                                m_TestDocument.SetDocumentState(DOCUMENT_STATE.WORKING);

                                //Just to enable scripting menu and buttons
                                m_TestDocument.UnLockTheDocument();

                                this.m_TestState = tempState;
                                this.Enabled = true;
                                this.m_clearButtonState = false;
                            }
                            else if (this.m_TestState != tempState)
                            {
                                // Traffic counts only when coming from NotMounted or Ready. For
                                // example, Ready then TrafficPresent sets the label to "Setup" and
                                // the document to RUNNING. A later LossOfClockReference changes
                                // nothing, because m_TestState is then TrafficPresent.
                                if (tempState == ETestState.TestStateTrafficPresent || tempState == ETestState.TestStateLossOfClockReference)
                                {
                                    if (this.m_TestState == ETestState.TestStateNotMounted || this.m_TestState == ETestState.TestStateReady)
                                    {
                                        this.m_bttnSetup.Text = "Setup";
                                        this.m_bttnClear.Enabled = false;
                                        this.m_bttnLoadConfig.Enabled = false;

                                        m_TestDocument.LockTheDocument();
                                        m_TestDocument.SetDocumentState(DOCUMENT_STATE.RUNNING);
                                        m_TestDocument.UnLockTheDocument();

                                        this.m_TestState = tempState;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (NullReferenceException)
            {
            }
        }		
		#endregion
	}
}
