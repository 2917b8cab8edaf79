using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Threading;
using System.Text;
using System.Runtime.InteropServices;

// Interop Projects
using XAppCommonLib;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.SonetSdh.ReportGenerator8100;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Design.ReportGenerator;
using Ralsanex.Kernos.UI.VirtualKeyboard;
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;
using Ralsanex.Kernos.UI.Controls.Win;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Test top folder: test controls, global alarm LEDs and report generation.
	/// </summary>
	public class TopFolderTest8100 : Ralsanex.Protocol.Design.Sui.TopFolderTest
	{
		#region DELEGATES
		/// <summary>
		/// Signature of UpdateGlobalAlarms, so a call from a non-UI thread can be posted back to
		/// the UI thread with BeginInvoke.
		/// </summary>
		public delegate void UpdateGlobalAlarmsDelegate( IAlarmSummary alarmSummary );
		public delegate void SetTestDescriptionDelegate( string testDescriptionDisplay );
		public delegate void SetTestNameDelegate( string testName );
		public delegate void EnableTestControlsDelegate( ETestState curTestState );
		#endregion
		#region PROPERTIES
		public string TestDescription
		{
			set
			{
				this.m_testDescription.Text = value;
			}
		}
		#endregion
		#region FIELDS
		/// <summary>
		/// Instrument this folder talks to.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.Instrument		m_Instrument				= null;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components			= null;
		/// <summary>
		///			Notification manager of the application.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.NotificationManager m_notifyMgr;
		/// <summary>
		///			Instrument interface for the test injection.
		/// </summary>
		private Ralsanex.Protocol.SonetSdh.Instrument8100.InstrumentInterface	m_notifyTestInjection;
		/// <summary>
		///			Test injection used to start, stop and reset the test.
		/// </summary>
		private ITestInjection m_testInjection;
		protected SuiLed8100 m_ledHistoryGlobalStatus;
		protected SuiLed8100 m_ledCurrentGlobalStatus;
		#endregion
		#region CONSTRUCTORS
		public TopFolderTest8100() : base()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Base constructor used at run time. It builds the folder manager and pages first, then
		/// binds to the instrument's test injection.
		/// </summary>
		public TopFolderTest8100( int itabNumber ): 
			base( itabNumber )
		{
			m_Instrument							= null;
			components								= null;

			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// The folder manager has to exist before the description is read and before
			// displayAllActivePages runs, since both go through it.
			m_hdlFolderManager = new FolderManagerTest8100( this );
			if ( m_hdlFolderManager != null )
				((FolderManagerTest)m_hdlFolderManager).ActivePagesChanged += new System.EventHandler( TopFolderTest_ActivePagesChanged );		

			// Both this line and line 101 assume the manager is a FolderManagerTest8100; another
			// type throws InvalidCastException.
			this.m_testDescription.Text = ((FolderManagerTest8100)m_hdlFolderManager).GetTestDescription();
			
			// After display pages initialization
			displayAllActivePages();

            // The application singleton has to be an Application8100, otherwise this cast throws.
            Application8100 app = (Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance;
			m_Instrument = app.InstrumentInstance;
			m_notifyMgr	= app.NotificationManager;
			// The injection interface lives under the folder manager's data path with "Injection"
			// appended. Start, stop and the reset buttons all go through it.
			m_notifyTestInjection = InstrumentInterface.Request(m_Instrument, ((FolderManagerTest8100)m_hdlFolderManager).DataPath + "Injection");
			m_testInjection = (ITestInjection)m_notifyTestInjection.InterfaceInstance;
		}
		#endregion
		#region METHODS
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
				((FolderManagerTest8100)m_hdlFolderManager).Dispose();
				// Gives back the interface requested in the constructor, which balances that
				// Request.
				InstrumentInterface.Release( m_notifyTestInjection );
			}


			base.Dispose( disposing );
		}

		#region Form Caller Methods
		/// <summary>
		///	<para>Update the test description field.</para>
		/// <para>Warning: may be called by non-main threads, and may be called
		/// before the form is displayed or after it is closed.</para>
		/// </summary>
		/// <param name="testDescriptionDisplay">
		///	<para>The description of the test.</para>
		/// </param>
		public void SetTestDescription( string testDescriptionDisplay )
		{
			// Posted calls can arrive after the form has closed. This check keeps a disposed form
			// from being touched or invoked.
			if ( !IsDisposed )
			{
				if( InvokeRequired )
				{
					SetTestDescriptionDelegate SetTestDescDelegate = new SetTestDescriptionDelegate( SetTestDescription );
					// BeginInvoke returns at once, so the caller's thread never waits on the UI
					// thread. The update then re-enters this method on the UI thread.
					this.BeginInvoke( SetTestDescDelegate, new object[] { testDescriptionDisplay } );
				}
				else
				{
					TestDescription = testDescriptionDisplay;
				}
			}
		}

		/// <summary>
		///	<para>Set the name of the current test and the top folder tab.</para>
		/// <para>Warning: may be called by non-main threads, and may be called
		/// before the form is displayed or after it is closed.</para>
		/// </summary>
		/// <param name="testName">
		///	<para>The name of the test.</para>
		/// </param>
		public void SetTestName( string testName )
		{
			if ( !IsDisposed )
			{
				if( InvokeRequired )
				{
					SetTestNameDelegate SetTestTabNameDelegate = new SetTestNameDelegate( SetTestName );
					this.BeginInvoke( SetTestTabNameDelegate, new object[] { testName } );
				}
				else
				{
					XTabButton instTabButton = Ralsanex.Protocol.Design.Sui.SuiBase.Instance.GetButtonTopFolder( TopFolderNumber );
					// The tab text is only written when it actually changes, which avoids needless
					// repaints.
					if ( instTabButton != null && instTabButton.Text != testName )
					{
						instTabButton.Text = testName;					
					}
				}
			}
		}

		/// <summary>
		///	<para>Update the history and current global alarms.</para>
		/// <para>Warning: may be called by non-main threads, and may be called
		/// before the form is displayed or after it is closed.</para>
		/// </summary>
		/// <param name="alarmSummary">
		///	<para>Per sonet and per sdh alarm information.</para>
		/// </param>
		public void UpdateGlobalAlarms(IAlarmSummary alarmSummary)
		{
			if ( !IsDisposed )
			{
				if(this.InvokeRequired)
				{
					UpdateGlobalAlarmsDelegate UpdateDelegate = new UpdateGlobalAlarmsDelegate( UpdateGlobalAlarms );
					this.BeginInvoke( UpdateDelegate, new object[] { alarmSummary } );
				}
				else
				{
					// Both LEDs share the same object state, taken from the "GlobalAlarm" member.
					// Only their on/off states differ, history versus current.
					EObjectState eState = alarmSummary.GetMemberState( "GlobalAlarm" );
					IAlarm globalAlarm = alarmSummary.GetGlobalAlarm();
					m_ledHistoryGlobalStatus.LedState = globalAlarm.HistoryState;
					m_ledHistoryGlobalStatus.ObjectState = eState;
					m_ledCurrentGlobalStatus.LedState = globalAlarm.CurrentState;
					m_ledCurrentGlobalStatus.ObjectState = eState;
				}
			}
		}

		/// <summary>
		///	<para>Update the enable-ness of all the buttons on this folder.</para>
		/// <para>Warning: may be called by non-main threads, and may be called
		/// before the form is displayed or after it is closed.</para>
		/// </summary>
		/// <param name="curTestState">
		///	<para>The current state of the test.</para>
		/// </param>
		public void EnableTestControls( ETestState curTestState )
		{
			if ( !IsDisposed )
			{
				if( InvokeRequired )
				{
					EnableTestControlsDelegate EnableControlsDelegate = new EnableTestControlsDelegate( EnableTestControls );
					this.BeginInvoke( EnableControlsDelegate, new object[] { curTestState } );
				}
				else
				{
					// The folder stays locked only while monitoring runs. Every other state
					// unlocks it.
					TopFolderIsLocked = curTestState == ETestState.TestStateMonitoringStarted;

					// If this folder is locked and it's not displaying its constant display tab, switch to the constant display tab
					if ( TopFolderIsLocked && m_currentDisplayTab != 0 )
					{
						// A locked folder must show tab 0, so any other tab gets forced back to it
						// before the pages are redrawn.
						m_currentDisplayTab = 0;
						m_pageFolderTab.SelectedIndex = m_currentDisplayTab;
						ShowPages( true );
					}

					// Disable scrolling while the test is running
					m_pageFolderTab.EnableMouseWheel = ( curTestState != ETestState.TestStateMonitoringStarted );

					// Update the buttons
					m_bttnHistoryReset.Enabled = ( curTestState == ETestState.TestStateMonitoringStopped );
					m_bttnReset.Enabled        = ( curTestState == ETestState.TestStateMonitoringStopped );
					m_bttnReport.Enabled       = ( curTestState == ETestState.TestStateAnalysisStopped );
					m_bttnSave.Enabled         = ( curTestState == ETestState.TestStateAnalysisStopped );
					// Checked is true only when monitoring is stopped. Line 474 copies it into the
					// test setup button, so setup is only allowed while stopped.
					m_bttnStart.Checked        = ( curTestState == ETestState.TestStateMonitoringStopped );
					// Start stays usable in both stopped states and while monitoring runs, so the
					// test can be stopped. It is disabled in every other state.
					m_bttnStart.Enabled        = ( curTestState == ETestState.TestStateMonitoringStopped ) ||
											     ( curTestState == ETestState.TestStateMonitoringStarted ) ||
											     ( curTestState == ETestState.TestStateAnalysisStopped );
				}
			}
		}
		#endregion

		#region Page Layout Methods
		public override Ralsanex.Protocol.Design.Sui.IPageLayoutIterator GetPageLayoutIterator( ArrayList pageLayoutMap )
		{
			return new PageLayoutTestIterator( pageLayoutMap, this );
		}
		#endregion

		#region Report Generator Methods
		/// <summary>
		/// Adds a report section for every activated page of this test folder,
		/// in page priority order. A page whose section cannot be queried gets an error section.
		/// </summary>
		/// <param name="lstReportSection">The list the report sections are appended to.</param>
		/// <param name="currentDoc">The report document.</param>
		public override void GetAvailableSection( ref ArrayList lstReportSection, XmlDocument currentDoc )
		{
			ReportSectionFactory8100 reportSectionFactory = ReportSectionFactory8100.Instance();
			PageInventory pgInventory = (PageInventory)PageInventory.Instance();
			PagesAvailableContainer pageContainer = PagesAvailable;
			Hashtable lstAvailablePages = pageContainer.PageAvailableInfo;
			ArrayList priorityMap = InstFolderManager.PagePriorityMap;
			int pagePriority;
			// Pages are walked in the order of the priority map, which makes the report sections
			// follow page priority. Priorities with no available pages are skipped.
			for( int i = 0; i < priorityMap.Count; i++ )
			{
				pagePriority = (int)priorityMap[i];
				if ( lstAvailablePages.ContainsKey( pagePriority ) )
				{
					ArrayList pageList = (ArrayList)lstAvailablePages[ pagePriority ];
					PageIdentifier pageIdentfier = null;
					Report8100Section reportSection;
					for( int j = 0; j < pageList.Count; j++ )
					{
						pageIdentfier = (PageIdentifier)pageList[j];
						// Only activated pages contribute a section. An available page that is not
						// activated is left out of the report.
						if ( pgInventory.IsPageActivated( this, pageIdentfier ) )
						{
							try
							{
								reportSection = reportSectionFactory.CreateReportSection( currentDoc, pageIdentfier, getKeySettingsPagePath( pageIdentfier ) );
							}
							catch(QueryException)
							{
                                // We need to append a report section so that we are still able to generate a report
                                string pageNameError = ((PageInventory)PageInventory.Instance()).GetDisplayPath(pageIdentfier.PagePath) + ((PageInventory)PageInventory.Instance()).GetPageTitleString(pageIdentfier);
                                // The error section is named by display path plus page title. A
                                // failed page then still shows up in the report instead of
                                // cancelling it.
                                reportSection = new Report8100SectionError(currentDoc, pageNameError);
							}
							// The factory may return null for a page type, and such pages add no
							// section.
							if (reportSection != null)
							{
								lstReportSection.Add( reportSection );
							}
						}
					} // for pageList
				} // if
			} // for priorityMap
		}
		#endregion
		/// <summary>
		/// Maps a page to its help context id. On a non-SDH path, an "_SDHNode_" topic is swapped
		/// for the topic whose name has "_SONETNode_" instead.
		/// </summary>
		protected override int getValidPageContextId( PageIdentifier pgIdentifier )
		{
			int contextId = HelpTopicIdFactoryBase.Instance().GetContextId( pgIdentifier.PageType.ToString() );
			HelpTopicIdFactory.HelpTopicID HelpTopicId = (HelpTopicIdFactory.HelpTopicID)contextId;
			string strHelpTopicID = HelpTopicId.ToString();
			string strMatchString = "_SDHNode_";
			string strNewString = "_SONETNode_";
		
			// The swap only happens when the topic name holds the SDH marker and the page path is
			// not SDH.
			if ( strHelpTopicID.IndexOf( strMatchString ) != -1 && !DataPathBuilder.IsSdh( pgIdentifier.PagePath ) )
			{
				strHelpTopicID = strHelpTopicID.Replace( strMatchString, strNewString );
				System.Array arrValues = System.Enum.GetValues( typeof( HelpTopicIdFactory.HelpTopicID ) );
				string[] arrNames = System.Enum.GetNames( typeof( HelpTopicIdFactory.HelpTopicID ) );
				// Looks up the swapped name among the enum names. When no name matches, the
				// original SDH context id is returned unchanged.
				for(int i = 0; i < arrNames.Length; i++ ) 
				{
					if(arrNames[i] == strHelpTopicID)
					{
						contextId = (int)arrValues.GetValue(i);
						break;
					}
				}
			}
			return contextId;			
		}
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_ledHistoryGlobalStatus = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.m_ledCurrentGlobalStatus = new Ralsanex.Protocol.SonetSdh.Sui8100.SuiLed8100();
			this.SuspendLayout();
			// 
			// m_bttnStart
			// 
			this.m_bttnStart.Name = "m_bttnStart";
			this.m_bttnStart.Click += new System.EventHandler(this.m_bttnStart_Click);
			// 
			// m_ledHistoryGlobalStatus
			// 
			this.m_ledHistoryGlobalStatus.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledHistoryGlobalStatus.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledHistoryGlobalStatus.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledHistoryGlobalStatus.Location = new System.Drawing.Point(152, 545);
			this.m_ledHistoryGlobalStatus.Name = "m_ledHistoryGlobalStatus";
			this.m_ledHistoryGlobalStatus.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledHistoryGlobalStatus.OnColor = System.Drawing.Color.Red;
			this.m_ledHistoryGlobalStatus.Size = new System.Drawing.Size(16, 16);
			this.m_ledHistoryGlobalStatus.TabIndex = 35;
			// 
			// m_ledCurrentGlobalStatus
			// 
			this.m_ledCurrentGlobalStatus.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.m_ledCurrentGlobalStatus.LedBorder = System.Windows.Forms.BorderStyle.Fixed3D;
			this.m_ledCurrentGlobalStatus.LedShape = Ralsanex.Kernos.UI.Controls.Win.XLedShape.Circular;
			this.m_ledCurrentGlobalStatus.Location = new System.Drawing.Point(176, 545);
			this.m_ledCurrentGlobalStatus.Name = "m_ledCurrentGlobalStatus";
			this.m_ledCurrentGlobalStatus.OffColor = System.Drawing.Color.FromArgb(((System.Byte)(64)), ((System.Byte)(64)), ((System.Byte)(64)));
			this.m_ledCurrentGlobalStatus.OnColor = System.Drawing.Color.Lime;
			this.m_ledCurrentGlobalStatus.Size = new System.Drawing.Size(16, 16);
			this.m_ledCurrentGlobalStatus.TabIndex = 34;
			// 
			// m_bttnReset
			// 
			this.m_bttnReset.Name = "m_bttnReset";
			this.m_bttnReset.Click += new System.EventHandler(this.m_bttnReset_Click);
			// 
			// m_bttnSave
			// 
			this.m_bttnSave.Name = "m_bttnSave";
			// 
			// m_testDescription
			// 
			this.m_testDescription.Name = "m_testDescription";
			// 
			// m_bttnHistoryReset
			// 
			this.m_bttnHistoryReset.Name = "m_bttnHistoryReset";
			this.m_bttnHistoryReset.Click += new System.EventHandler(this.m_bttnHistoryReset_Click);
			// 
			// m_bttnReport
			// 
			this.m_bttnReport.Name = "m_bttnReport";
			this.m_bttnReport.Click += new System.EventHandler(this.m_bttnReport_Click);
			// 
			// m_pageFolderTab
			// 
			this.m_pageFolderTab.Name = "m_pageFolderTab";
			// 
			// TopFolderTest8100
			// 
			this.Controls.Add(this.m_ledHistoryGlobalStatus);
			this.Controls.Add(this.m_ledCurrentGlobalStatus);
			this.Name = "TopFolderTest8100";
			this.Controls.SetChildIndex(this.m_ledCurrentGlobalStatus, 0);
			this.Controls.SetChildIndex(this.m_ledHistoryGlobalStatus, 0);
			this.ResumeLayout(false);

		}
		#endregion

		#region EventHandlers
		/// <summary>
		/// Opens the report generator as a modal dialog. Any failure ends in a message box and no
		/// report.
		/// </summary>
		private void m_bttnReport_Click(object sender, System.EventArgs e)
		{
			Cursor.Current=Cursors.WaitCursor;
			try
			{
				m_popupReportGenerator = new PopupReportGenerator( this );
				m_popupReportGenerator.ShowDialog();
				// Dispose and null are only reached when ShowDialog returns normally. After an
				// exception the dialog stays referenced.
				m_popupReportGenerator.Dispose();
				m_popupReportGenerator = null;
			}
			catch
			{
				MessageBox.Show("An error occurred in the report generation process.  The report was not generated.");
			}
			finally
			{
				Cursor.Current=Cursors.Default;
			}

		}

		/// <summary>
		/// Toggles the test run. While the toggle is in progress every button is disabled, and
		/// EnableTestControls enables them again once the new test state comes back.
		/// </summary>
		private void m_bttnStart_Click(object sender, System.EventArgs e)
		{
			try
			{
				// Checked before acting, so a click that arrives after the controls were disabled
				// changes nothing.
				if ( m_bttnStart.Enabled )
				{
					Cursor.Current=Cursors.WaitCursor;
					m_bttnSave.Enabled = false;
					m_bttnReport.Enabled = false;
					m_bttnHistoryReset.Enabled = false;
					m_bttnReset.Enabled = false;
					m_bttnStart.Enabled = false;

					// The new running state is the inverse of the instrument's current one, so one
					// button both starts and stops.
					bool start = !m_testInjection.RunningStatus;
					m_testInjection.RunningStatus = start;

					if ( start )
					{
						// Records a script step that polls every 100 ms until monitoring has
						// started. A replayed script then waits for the instrument before going
						// on.
						StringBuilder sCode = new StringBuilder();
						sCode.Append( "testStatistic = CType(myInstrument.GetInterfaceInstance(\"/Instrument8100/Test[@id='1']/Statistic\"), Ralsanex.Protocol.SonetSdh.Instrument8100.TestStatistic)" );
						sCode.Append( Environment.NewLine );
						sCode.Append( "            While testStatistic.TestState <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState.TestStateMonitoringStarted" );
						sCode.Append( Environment.NewLine );
						sCode.Append( "              System.Threading.Thread.Sleep( 100 )" );
						sCode.Append( Environment.NewLine );
						sCode.Append( "            End While" );
						Ralsanex.Protocol.Services.Script.Recorder.ScriptRecorder.InsertCodeSnippet( sCode.ToString() );
					}
					else
					{
						// The stop step mirrors the start step and waits until monitoring is
						// stopped.
						StringBuilder sCode = new StringBuilder();
						sCode.Append( "testStatistic = CType(myInstrument.GetInterfaceInstance(\"/Instrument8100/Test[@id='1']/Statistic\"), Ralsanex.Protocol.SonetSdh.Instrument8100.TestStatistic)" );
						sCode.Append( Environment.NewLine );
						sCode.Append( "            While testStatistic.TestState <> Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.ETestState.TestStateMonitoringStopped" );
						sCode.Append( Environment.NewLine );
						sCode.Append( "              System.Threading.Thread.Sleep( 100 )" );
						sCode.Append( Environment.NewLine );
						sCode.Append( "            End While" );
						Ralsanex.Protocol.Services.Script.Recorder.ScriptRecorder.InsertCodeSnippet( sCode.ToString() );
					}

					// The setup button only exists once the test setup page has been created,
					// hence the two null checks.
					if ( ((PageInventory)PageInventory.Instance()).m_PageTestSetup != null &&
						((PageInventory)PageInventory.Instance()).m_PageTestSetup.m_bttnSetup != null)
					{
						((PageInventory)PageInventory.Instance()).m_PageTestSetup.m_bttnSetup.Enabled = m_bttnStart.Checked;      
					}
				}
			}
			catch ( System.Runtime.InteropServices.COMException ) 
			{
			} 
			finally
			{
				Cursor.Current=Cursors.Default;
			}
		}

		/// <summary>
		/// Clears the statistics through the test injection. This button is only enabled while
		/// monitoring is stopped.
		/// </summary>
		private void m_bttnReset_Click(object sender, System.EventArgs e)
		{
			Cursor.Current=Cursors.WaitCursor;
			
			m_testInjection.ResetStatistics();

			Cursor.Current=Cursors.Default;
		}

		/// <summary>
		/// Clears the alarm histories through the test injection. Like Reset, it is only enabled
		/// while monitoring is stopped.
		/// </summary>
		private void m_bttnHistoryReset_Click(object sender, System.EventArgs e)
		{
			Cursor.Current=Cursors.WaitCursor;
			
			m_testInjection.ResetHistories();

			Cursor.Current=Cursors.Default;
		}
		#endregion
		#endregion
	}
}
