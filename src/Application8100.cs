/*
 * Hosts the SONET/SDH analyzer window. Main allows only one instance per "/URL:" argument by
 * holding a named mutex, then builds the form. The form's constructor loads translators, starts
 * SUI initialization, reads software option states to choose SONET, SDH or both, and builds the
 * tabs and top folders before showing itself. Two instrument objects stay subscribed for the
 * form's lifetime: an option change recomputes the application type, and a high-temperature alarm
 * stops and saves the tests, then clears their configuration. Serialization walks the top folder
 * array that createTopFolder fills. Helper types supply constants, the command-line parser
 * singleton and a log record list keyed by identifier.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Resources;
using System.Threading;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Text;

using Ralsanex.Kernos.Globalization;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Persistency;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Sui8100.Definitions;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    #region Application8100
    [ComVisible(false)]
    	public class Application8100 : SuiBase , ISerializableDataContainer
		{
			#region Sonet Sdh Contructor
				/// <summary>
				/// Only ApplicationException is caught during setup. It shows the message, closes
				/// the splash screen, marks the application as exiting and disposes the form, so
				/// Main skips Application.Run. Any other exception reaches the caller.
				/// </summary>
				public Application8100(string[] commandLineargs)
				{
					// Required for Windows Form Designer support
					InitializeComponent();
					
					// With NB_TEST = 1 and MAX_TAB = 4 the form has one test top folder followed
					// by three other folders, and createTopFolder relies on exactly these two
					// counts.
					MaxTestTopFolderAvailable = AppConstants8100.NB_TEST;
					MaxTopFolderAvailable = MAX_TAB;

					createApplicationTranslators();

					m_commandLineArgs = commandLineargs; // Save the commandLine args for any request from other modules
					// Publishes this form as the shared instance before anything below casts
					// Instance back to Application8100, such as the software option request.
					SuiBase.s_instance = this;

					m_splashScreen = new PopupSplashScreen(); // To display important message during construction of module
					try 
					{
						// Must be run in the STA space in order for the required interop assemblies to be included.
						m_suiInitializer = new SuiInitializer();
						if (null != m_suiInitializer)
						{
							m_suiInitializer.StartSuiInitialization();
						}
						// Must be defined only after the SuiInitializer has been good to go.
						m_helpResolver.HelpfileURL = Path.Combine(m_helpPath, AppConstants8100.AppHelpFileName);
						m_instrumentHelpFileName = Path.Combine(m_helpPath, AppConstants8100.InstrumentHelpFileName);

						#region Sonet Sdh
						PageInventory.CreateInstance();
						// Instrument objects are requested only when an Instrument is already
						// assigned. With none, the type stays Both and no change handlers are
						// attached.
						if(InstrumentInstance != null)
						{
							m_softwareOptionStatistic = InstrumentInterface.Request(((Application8100)Instance).InstrumentInstance,
																					ObjectPaths.SoftwareOptionStatistic);
							// Reads the current option states once before subscribing, so the type
							// is right even if no change notification ever arrives.
							setApplicationType();
							m_softwareOptionStatistic.NotifyObjectChanged += new EventHandler(m_softwareOptionStatistic_NotifyObjectChanged);

							// The path is ModulePath followed by the fault monitoring node and its
							// statistic child. A null result leaves high-temperature handling
							// unsubscribed.
							m_faultMonitoringStatistic = InstrumentInterface.Request(InstrumentInstance, 
								string.Format("{0}{1}/{2}", ObjectPaths.ModulePath, TreeNodeName.FaultMonitoring, TreeNodeName.Statistic));
							if(m_faultMonitoringStatistic != null)
							{
								m_faultMonitoringStatistic.NotifyObjectChanged += new EventHandler(m_faultMonitoringStatistic_NotifyObjectChanged);
							}
						}
						#endregion

						// The tab buttons must exist first because createTopFolder writes each
						// folder's title into m_bttnTopFolder.
						createTabButton();		// Create the Tabs
						createTopFolder();

						if (m_bttnTopFolder[(int)AppConstants8100.FolderIndex.Test0] != null)
							m_bttnTopFolder[(int)AppConstants8100.FolderIndex.Test0].Select();

						// Sending the main panel and toolbar to the back keeps the top folders
						// that were added as controls in front of them.
						m_mainPanel.SendToBack();
						m_toolBar.SendToBack();

						CommandLineParserBase commandLine = CommandLineParserBase.Instance;

						// The title is the translated company prefix followed directly by the
						// command-line label, with no separator.
						Text = string.Concat(this.ProtocolTranslator.GetString(AppConstants8100.CompanyNamePrefix), commandLine.ApplicationLabel);
						// Platform time display initialization
						m_platformTime.Text = DateTime.Now.ToString(CultureInfo.InvariantCulture);

						m_curSelectionTab = 0;
						showTab(m_curSelectionTab);

						// Runs after the folders exist because power-up restore walks m_topFolder.
						// The splash screen closes only after the form is shown and activated.
						createSuiPowerupManager();
						Show();
						Activate();
						displayBattery();

						m_splashScreen.Close();
					}
					catch (ApplicationException ex)
					{
						MessageBox.Show(ex.Message, "Application Exception", MessageBoxButtons.OK, MessageBoxIcon.Error);
						if (null != m_suiInitializer)
						{	
							m_suiInitializer = null;
						}
						if(m_splashScreen != null)
						{
							Activate();
							m_splashScreen.Close();
							m_splashScreen = null;
						}
						// Flags the exit so that Main, which checks IsApplicationExiting, does not
						// start the message loop on a disposed form.
						m_isApplicationExiting = true;
						Dispose(true);
					}
				}

				#region Private Data Member
					/// <summary>
					/// Instrument proxies obtained in the constructor. Dispose unsubscribes and
					/// releases each one.
					/// </summary>
					private InstrumentInterface m_softwareOptionStatistic = null;
					private InstrumentInterface m_faultMonitoringStatistic = null;
					private SuiInitializer m_suiInitializer = null;
					private Translator m_sonetSdhTranslator = null;
					private NotificationManager m_notificationManager = null;
					private Instrument m_instrument = null;
					/// <summary>
					/// Starts as Both and stays so unless setApplicationType finds exactly one of
					/// the two options enabled.
					/// </summary>
					private SonetSdhType m_applicationType = SonetSdhType.Both;
	
				#endregion
			#endregion

			#region Constants
			/// <summary>
			/// Software option names, compared by exact, case-sensitive string equality in
			/// setApplicationType.
			/// </summary>
			public const string SK_SONET     = "SK-SONET";
			public const string SK_SDH       = "SK-SDH";
			private const int MAX_TEST = 1;
			private const int MAX_TAB = 4;
			public enum AppTopFolderType:int
			{
				Sync = 5
			}
			public enum SonetSdhType:int
			{
				SONET = 0,
				SDH = 1,
				Both = 2
			}
			#endregion

			#region Private Variable
				private System.ComponentModel.Container components = null;
			#endregion

			#region Component Designer generated code
			/// <summary>
			/// Required method for Designer support - do not modify
			/// the contents of this method with the code editor.
			/// </summary>
			private void InitializeComponent()
			{
				AppSettingsReader configAppSettings = new AppSettingsReader();
				this.SuspendLayout();

				System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Application8100));

				this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
				this.BackColor = System.Drawing.SystemColors.Control;
				this.ClientSize = new System.Drawing.Size(800, 557);
				this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
				this.Name = "Application8100";
				this.RightToLeft = System.Windows.Forms.RightToLeft.No;

				m_bttnMinimize.BackColor = Color.FromArgb(117, 166, 240);
				m_bttnCloseApplication.BackColor = Color.FromArgb(117, 166, 240);
				m_battery.BackColor = Color.FromArgb(117, 166, 240);
				m_platformTime.BackColor = Color.FromArgb(117, 166, 240);

				m_helpResolver.HelpfileURL = AppConstants8100.AppHelpFileName;
				m_helpResolver.RelationshipXml = "";
				this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
				this.BackColor = System.Drawing.SystemColors.Control;
				this.ClientSize = new System.Drawing.Size(800, 600);


				this.Name = "m_application8100";
				this.RightToLeft = System.Windows.Forms.RightToLeft.No;

				this.ResumeLayout(false);
			}
			#endregion

			#region Sonet Sdh Properties
			/// <summary>
			/// True only when the type is SDH alone. It returns false when the type is Both.
			/// </summary>
			public bool SDHApplication
			{
				get {return (SonetSdhType.SDH == m_applicationType); }
			}

			public SonetSdhType ApplicationType
			{
				get {return m_applicationType; }
			}

			public NotificationManager NotificationManager
			{
				get { return m_notificationManager; }
				set { m_notificationManager = value; }
			}
			
			public Instrument InstrumentInstance
			{
				get { return m_instrument; }
				set { m_instrument = value; }
			}

			public Translator SonetSdhTranslator
			{
				get { return m_sonetSdhTranslator; }
				set { m_sonetSdhTranslator = value; }
			}

			#endregion

			#region Dispose of Resources Inside.
			/// <summary>
			/// Clean up any resources being used.
			/// </summary>
			protected override void Dispose( bool disposing )
			{
				// The instrument proxies are released on every Dispose call, whatever the value of
				// disposing, and set to null so a repeated call skips them.
				if (null != m_softwareOptionStatistic)
				{
					m_softwareOptionStatistic.NotifyObjectChanged -= new EventHandler(m_softwareOptionStatistic_NotifyObjectChanged);
					InstrumentInterface.Release(m_softwareOptionStatistic);
					m_softwareOptionStatistic = null;
				}
				
				if (null != m_faultMonitoringStatistic)
				{
					m_faultMonitoringStatistic.NotifyObjectChanged -= new EventHandler(m_faultMonitoringStatistic_NotifyObjectChanged);
					InstrumentInterface.Release(m_faultMonitoringStatistic);
					m_faultMonitoringStatistic = null;
				}

				if( disposing )
				{
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );

				// The notification manager and instrument are disposed after the base form, again
				// regardless of the disposing flag.
				if(m_notificationManager != null)
					m_notificationManager.Dispose();
				if(m_instrument != null)
					m_instrument.Dispose();

				// We must disable the GC when the form was closed yet has still present 
				// some SuiPowerUpWidget not yet terminated.
				GC.SuppressFinalize(this);
			}
			#endregion

			#region ISerializableDataContainer
			/// <summary>
			/// A test folder is written only when its bit in TestRelationFlags is set, with bit i
			/// selecting folder i; every non-test folder is written unconditionally. Each Serialize
			/// call sits before the &amp;&amp; so one failure does not skip the remaining folders,
			/// and the result is false if any folder failed. Example: flags 0 with one test folder
			/// writes only System, Tools and About.
			/// </summary>
			public bool Serialize(DataModelWriter dataModel)
			{
				bool isSuccessful = true;

				PersistencyCommonDef.TestRelationFlags testRelationFlags = dataModel.TestRelationFlags;
				uint currentTestId = (uint)testRelationFlags & 0x01;

				for (int i = 0; (i < MaxTestTopFolderAvailable); i++)
				{
					currentTestId = ((uint)testRelationFlags >> i) & 0x00000001;
					if (0 == currentTestId)
						continue;

					// A folder that is not a TopFolderTest8100 is skipped without affecting the
					// result.
					TopFolderTest8100 topFolderSync = GetTopFolder((uint)i) as TopFolderTest8100;

					if (null != topFolderSync)
					{
						isSuccessful = topFolderSync.Serialize(dataModel) && isSuccessful;
					}
				}

				// Serialize other top folder of our ApplicationType
				// Has been initialized
				for (int i = MaxTestTopFolderAvailable; i < MaxTopFolderAvailable; i++)
				{
					TopFolder topFolder = GetTopFolder((uint)i);
					if (null!=topFolder)
					{
						isSuccessful = topFolder.Serialize(dataModel) && isSuccessful;
					}

				}

				return isSuccessful;
			}
	
			/// <summary>
			/// Every created folder is deserialized in array order, test folders included. The
			/// folders' results are not inspected, and the normal mode is returned in every case.
			/// </summary>
			public ushort Deserialize(DataModelReader dataModel)
			{
				for(int i = 0; i < m_topFolder.Length; i++)
				{
					if (null != m_topFolder[i])
					{
						m_topFolder[i].Deserialize(dataModel);
					}
				}

				return (ushort)PersistencyCommonDef.DeserializeMode.DeserializeNormal;
			}
			#endregion

			#region ISerializableDataContainer Methods
			//--------------------------------------------------------------------------------
			/// <summary>
			/// The container must return a suitable PersistencyMgr.
			/// </summary>
			public override SuiPersistencyMgr RequestSuiPersistencyMgr()
			{
				// Builds a new manager on each call, carrying this form's instrument and XML
				// application path. The high-temperature handler uses this to save the test
				// configuration.
				SuiPersistencyMgr pers = new SuiPersistencyMgr8100(this);
				((SuiPersistencyMgr8100)pers).InstrumentInstance = this.InstrumentInstance;
				pers.XMLApplicationPath = XMLApplicationPath;
				return pers;
			}
			#endregion

			#region private methods

			/// <summary>
			/// The array length equals MaxTopFolderAvailable; the test folders fill its first
			/// MaxTestTopFolderAvailable slots, followed by System, Tools and About. With the
			/// constructor's counts of 1 and 4 the indices are 0 test, 1 System, 2 Tools and 3
			/// About, which fills the array exactly. Raising the test count without raising the
			/// total would index past the end.
			/// </summary>
			protected override void createTopFolder()
			{
				m_topFolder = new TopFolder[MaxTopFolderAvailable];

				for (int i = 0; i < MaxTestTopFolderAvailable; i++)
				{
					m_topFolder[i] = new TopFolderTest8100(i);
					m_topFolder[i].Location = new Point(AppConstants8100.MainContainerStartX, AppConstants8100.MainContainerStartY);
					m_topFolder[i].Visible = false;
					Controls.Add(m_topFolder[i]);
					// Test titles are numbered from 1, so folder index 0 is passed to the
					// translated format as 1.
					m_bttnTopFolder[i].Text = String.Format(this.ProtocolTranslator.GetString(AppConstants8100.TestTitle),
															i + 1);
				}

				// Each following folder takes the next index after the tests, and its constructor
				// receives that same index.
				int iCompt = MaxTestTopFolderAvailable;
				m_topFolder[iCompt] = new TopFolderSystem(iCompt);
				m_topFolder[iCompt].Location = new Point(AppConstants8100.MainContainerStartX, AppConstants8100.MainContainerStartY);
				m_topFolder[iCompt].Visible = false;
				Controls.Add(m_topFolder[iCompt]);
				m_bttnTopFolder[iCompt].Text = this.ProtocolTranslator.GetString(AppConstants8100.SystemTitle);

				iCompt++;
				m_topFolder[iCompt] = new TopFolderTools8100(iCompt);
				m_topFolder[iCompt].Location = new Point(AppConstants8100.MainContainerStartX, AppConstants8100.MainContainerStartY);
				m_topFolder[iCompt].Visible = false;
				Controls.Add(m_topFolder[iCompt]);
				m_bttnTopFolder[iCompt].Text = this.ProtocolTranslator.GetString(AppConstants8100.ToolsTitle);

				iCompt++;
				m_topFolder[iCompt] = new TopFolderAbout(iCompt);
				m_topFolder[iCompt].Location = new Point(AppConstants8100.MainContainerStartX, AppConstants8100.MainContainerStartY);
				m_topFolder[iCompt].Visible = false;
				Controls.Add(m_topFolder[iCompt]);
				m_bttnTopFolder[iCompt].Text = this.ProtocolTranslator.GetString(AppConstants8100.AboutTitle);
			}

			/// <summary>
			/// Scans the instrument's software option list; when an option name appears more than
			/// once, the last entry wins. Example: SK-SDH on and SK-SONET off gives SDH, while both
			/// on or both off gives Both. Call this only after m_softwareOptionStatistic has been
			/// requested.
			/// </summary>
			private void setApplicationType()
			{
				ISoftwareOptionStatistic softwareOptionStatistic1 = (ISoftwareOptionStatistic)m_softwareOptionStatistic.InterfaceInstance;
				ISoftwareOptionList swo = softwareOptionStatistic1.SoftwareOptionList;
				bool sdh = false;
				bool sonet = false;
				for(int i = 0; i < swo.Count; i++)
				{
					ISoftwareOption sw = (ISoftwareOption)swo[i];
					if(sw.Name == SK_SONET)
					{
						sonet = sw.State;
					}
					if(sw.Name == SK_SDH)
					{
						sdh = sw.State;
					}
				}

				if(sdh && !sonet)
				{
					m_applicationType = SonetSdhType.SDH;
				}
				else if(sonet && !sdh)
				{
					m_applicationType = SonetSdhType.SONET;
				}
				else
				{
					m_applicationType = SonetSdhType.Both;
				}
			}
			/// <summary>
			/// Acts only when the command line reports a shell. Otherwise no power-up manager is
			/// created and nothing is restored.
			/// </summary>
			private void createSuiPowerupManager()
			{
				// Check if the SUI software is launch within a multishell.
				CommandLineParserBase cmdLine = CommandLineParserBase.Instance;
				if ((null!=cmdLine) && (cmdLine.IsShellPresent))
				{
					// Must disconnect telemetryConsumers at the start of persistencyPowerOnManager.
					// Telemetry consumers MUST be released during the RegisterForTelemetry.
					for (int i = 0; i < MaxTestTopFolderAvailable; i++)
					{
						TopFolderTest8100 topFold = m_topFolder[i] as TopFolderTest8100;
						
						if (null!=topFold)
						{
							// Puts each test folder in power-up load mode before the persistency
							// manager is built. The same folders leave that mode below, after
							// their data model is updated.
							topFold.ActivatePowerUpLoad(true);
						}
					}

					// The manager is identified by the card, link, unit and slot ids from the
					// command line, together with the configuration and XML paths.
					SuiPowerUpPersistMgr = new SuiPowerUpPersistencyMgr(this, 
						AppConfigurationPath,
						cmdLine.CardId,
						cmdLine.LinkId,
						cmdLine.UnitId,
						cmdLine.SlotId,
						XMLApplicationPath);
					
					// Now that we actually have telemetry consumers connected to the 
					// PersistencyMgr, we can restore the device configuration.

					for (int i = 0; i < MaxTestTopFolderAvailable; i++)
					{
						TopFolderTest8100 topFold = m_topFolder[i] as TopFolderTest8100;

						if(null != topFold)
						{
							// Running tests are restored with their running state, then shown on
							// the test summary page.
							SuiPowerUpPersistMgr.UpdateDataModel(topFold, topFold.IsTestRunning());
							if (topFold.IsTestRunning())
							{
								topFold.ShowPage((int)PageType.TestSummary, true);
							}

							topFold.ActivatePowerUpLoad(false);
						}
					}
				}
			}	

			/// <summary>
			/// Both translators use the Windows Forms current culture. The application language
			/// name becomes "Ralsanex.Protocol.SonetSdh.Sui8100.Language.Application8100Language".
			/// </summary>
			private void createApplicationTranslators()
			{
				string dictionaryFileName      = Path.Combine(m_dictPath, AppConstants8100.AppDictionaryFileName);
				string applicationLanguageName = AppConstants8100.ApplicationModuleName + ".Language." + AppConstants8100.ApplicationTranslatorName;
				string dictionarySonetSdhFileName = Path.Combine(m_dictPath, AppConstants8100.SonetSdhDictionaryFileName);
				string applicationSonetSdhLanguageName = AppConstants8100.SonetSdhDictionaryName + ".SonetSdhLanguage";

				ApplicationTranslator = new Translator(dictionaryFileName,
					applicationLanguageName,
					System.Windows.Forms.Application.CurrentCulture);
				SonetSdhTranslator = new Translator(dictionarySonetSdhFileName,
					applicationSonetSdhLanguageName,
					System.Windows.Forms.Application.CurrentCulture);
			}

			/// <summary>
			/// Looks up the datapath node in test 1's configuration tree and maps its node type to
			/// a timeslot count, with 0 for any unlisted type. Example: an eDS3 or eE3 node returns
			/// 12. The configuration proxy is released in the finally block even when the lookup or
			/// a cast throws; that exception still reaches the caller.
			/// </summary>
			public static int GetNumberOfTimeslotsFromDatapath(string datapath)
			{
				InstrumentInterfaceTestConfiguration testConfig = InstrumentInterfaceTestConfiguration.Request(
					((Application8100)Instance).InstrumentInstance, ObjectPaths.Test1WithSlash + "Configuration");
				int numberOfTs = 0;
				try
				{
					ETestTreeNodeType nodeType =
						((ITestTreeNodeInformation)((ITestTreeNodeConfiguration)((ITestConfiguration)((InstrumentInterface)
						testConfig).InterfaceInstance).GetTestTreeNode(datapath)).NodeInformation).NodeType;

					switch (nodeType)
					{
						case ETestTreeNodeType.eDS1:
							case ETestTreeNodeType.eE1:
							numberOfTs = 48;
							break;
						case ETestTreeNodeType.eDS3:
						case ETestTreeNodeType.eE3:
							numberOfTs = 12;
							break;
						case ETestTreeNodeType.eVT15:
							case ETestTreeNodeType.eVC11:
							case ETestTreeNodeType.eVC11byTUG3:
							case ETestTreeNodeType.eVC11byTUG32Oct:
							numberOfTs = 3;
							break;
						case ETestTreeNodeType.eVC31bySTM1:
							case ETestTreeNodeType.eVC31byTUG32:
							case ETestTreeNodeType.eVC31:
							numberOfTs = 1;
							break;
						default:
							numberOfTs = 0;
							break;
					}
				}
				finally
				{
					InstrumentInterface.Release(testConfig);
				}

				return numberOfTs;
			}

			#endregion

			#region Message Handling
			/// <summary>
			/// Recomputes the application type whenever the software option statistic reports a
			/// change.
			/// </summary>
			private void m_softwareOptionStatistic_NotifyObjectChanged(object sender, EventArgs e)
			{
				setApplicationType();
			}

			/// <summary>
			/// Acts only when the high-temperature alarm is currently raised; any other state of
			/// that alarm is ignored.
			/// </summary>
			private void m_faultMonitoringStatistic_NotifyObjectChanged(object sender, EventArgs e)
			{
				IAlarm alarm = ((IFaultMonitoringStatistic)m_faultMonitoringStatistic.InterfaceInstance).GetAlarm(EFaultMonitoringAlarmType.eHighTemperature);
				if(alarm.CurrentState == EAlarmState.eAlarmed)
				{
					// The finally block resets the wait cursor, so an exception while stopping or
					// saving does not leave it showing.
					this.Cursor = Cursors.WaitCursor;
					try
					{
						for(int i = 0; i < MaxTestTopFolderAvailable; i++)
						{
							InstrumentInterface injection;
							if(InstrumentInstance != null)
							{	
								// Tests are addressed by 1-based id, so folder index i maps to
								// Test[@id='i+1'].
								injection = InstrumentInterface.Request(InstrumentInstance, string.Format("/Instrument8100/Test[@id='{0}']", i + 1) + "/Injection", false);
								InstrumentInterface statistic = InstrumentInterface.Request(InstrumentInstance, string.Format("/Instrument8100/Test[@id='{0}']", i + 1) + "/Statistic", false);
								try
								{
									// A test whose injection or statistic proxy is missing is left
									// running, but both proxies are still released below.
									if (injection != null && injection.InterfaceInstance != null && statistic != null)
									{
										ITestInjection testInjection = (ITestInjection)injection.InterfaceInstance;
										ITestStatistic testStatistic = (ITestStatistic)statistic.InterfaceInstance;

										if(testInjection.RunningStatus)
										{
											// Clearing RunningStatus requests the stop. The loop
											// then polls TestState every 100 ms.
											testInjection.RunningStatus = false;
											// Blocks the UI thread, at most ten seconds, until the
											// instrument reports the test stopped.
											for(int wait = 0; wait < 100 && testStatistic.TestState != ETestState.eStopped; wait++)
											{
												Thread.Sleep(100);
											}
										}
									}
								}
								finally
								{
									// Release the Test consumer
									InstrumentInterface.Release(statistic);
									InstrumentInterface.Release(injection);
								}
							}
						}

							// The snapshot is saved before any configuration is cleared, and only
							// the ObjectPaths.Test1 tree is saved. Date fields are not
							// zero-padded, so day 3 at 9:05:07 contributes _3_9_5_7 to the name.
							string fileName = Path.Combine(ConfigurationDataPath, string.Format("hightemperature_{0}_{1}_{2}_{3}_{4}_{5}.cfg", DateTime.Now.Year, DateTime.Now.Month, 
								DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second));
							RequestSuiPersistencyMgr().Save(fileName, ObjectPaths.Test1);

							for(int i = 0; i < MaxTestTopFolderAvailable; i++)
							{
								if(InstrumentInstance != null)
								{	
									// Each test's tree is reconfigured and then cleared. The proxy
									// is released whether or not this succeeds.
									InstrumentInterface configuration = InstrumentInterface.Request(InstrumentInstance, string.Format("/Instrument8100/Test[@id='{0}']", i + 1) + "/Configuration", false);
									try
									{
										if (configuration != null && configuration.InterfaceInstance != null)
										{
											((ITestConfiguration)configuration.InterfaceInstance).ConfigureTestTree();
											((ITestConfiguration)configuration.InterfaceInstance).Clear();
										}
									}
									finally
									{
										// Release the Test consumer
										InstrumentInterface.Release(configuration);
									}
								}
							}
							this.Cursor = Cursors.Default;
							// The warning text receives a line break and the saved file name as
							// its two format arguments.
							string s = String.Format(this.ProtocolTranslator.GetString(AppConstants8100.WarningHighTemperatureMessage),
													Environment.NewLine, fileName);
							MessageBox.Show(this, s, this.ProtocolTranslator.GetString(AppConstants8100.WarningHighTemperatureTitle), MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
			}

			#endregion

			#region Application Entry Point
		
			/// <summary>
			/// Windows Forms needs a single-threaded apartment for the message loop and the COM
			/// interop that the constructor sets up.
			/// </summary>
			[STAThread]
		static void Main(string[] args) 
		{
			Mutex mutex = null;
			try
			{
				bool existing = false;

				// With no /URL: argument the mutex is skipped entirely, so any number of such
				// instances may run.
				string mutexName = getMutexName(args);

				if (!mutexName.Equals(string.Empty))
				{
					// The out flag is true when this call created the mutex, so a true value means
					// no other instance holds it. The mutex name is the /URL: argument plus _8100.
					mutex = new Mutex(true, getMutexName(args) + "_8100", out existing);
				}

				if ((existing == true) || (mutexName.Equals(string.Empty)))
				{
					OperatingSystem os = Environment.OSVersion;
					// Visual styles are enabled only on Win32NT platforms that report major
					// version 5 with a minor version other than 0.
					if ((os.Platform == PlatformID.Win32NT) && ((os.Version.Major == 5) && (os.Version.Minor != 0)))
					{
						Application.EnableVisualStyles();
					}

					Application.DoEvents();

					Application8100 application = new Application8100(args);
					// Skips the message loop when construction failed and flagged the application
					// as exiting.
					if( (null != application) && !application.IsApplicationExiting)
					{
						Application.Run(application);
					}
				}
				else
				{
					MessageBox.Show("An instance of this application has already been started.");
				}
			}
			finally
			{
				// The mutex stays referenced until Application.Run returns, so the single-instance
				// lock lasts for the form's lifetime.
				if ((mutex != null))
				{
					mutex.Close();
					mutex = null;
				}
			}
		}

		/// <summary>
		/// Returns the first argument that starts with /URL:, prefix included, or an empty string.
		/// Example: {"/A", "/URL:x"} gives "/URL:x". The prefix match is case-sensitive.
		/// </summary>
		private static string getMutexName(string[] args)
		{
			for(int i = 0; i < args.Length; i++)
			{
				if (args[i].StartsWith("/URL:"))
				{
					return args[i];
				}
			}
			return string.Empty;
		}
	#endregion
		}
	#endregion

	#region Application8100 Constants
	/// <summary>
	/// Constants list use internally by Application8100
	/// </summary>
	internal class AppConstants8100
	{
		/// <summary>
		/// Number of test top folders. It also bounds the test loops in Serialize, power-up restore
		/// and the high-temperature handler.
		/// </summary>
		internal const int NB_TEST = 1;
	
		internal const string WarningHighTemperatureMessage = "Protocol.Warning.HighTemperature";
		internal const string WarningHighTemperatureTitle = "Protocol.Warning.HighTemperature.Title";
		internal const string SystemTitle			= "Protocol.Title.System";
		internal const string ToolsTitle			= "Protocol.Title.Tools";
		internal const string AboutTitle			= "Protocol.Title.About";
		internal const string TestTitle				= "Protocol.Title.Test";
		internal const string CompanyNamePrefix		= "Protocol.CompanyNamePrefix";

		internal enum FolderIndex:int
		{
			Test0 = 0,
			System,
			Tools,
			Sync,
			Emulation,
			About
		}
			
		internal const string AppHelpFileName			= "SonetSdhAnalyzer8100.chm";
		internal const string InstrumentHelpFileName	= "Instrument8100.chm";

		internal const string	ApplicationModuleName = "Ralsanex.Protocol.SonetSdh.Sui8100";
		/// <summary>
		/// Top-left pixel position where every top folder is placed.
		/// </summary>
		internal const int		MainContainerStartX = 6;
		internal const int		MainContainerStartY = 33;

		internal const string AppDictionaryFileName			= ApplicationModuleName + ".Language.dll";
		internal const string ApplicationTranslatorName		= "Application8100Language";
		internal const string SonetSdhDictionaryName		= "Ralsanex.Protocol.SonetSdh.Language";
		internal const string SonetSdhDictionaryFileName	= SonetSdhDictionaryName + ".dll";
	}
	#endregion

	#region CommandLineParser
	public class CommandLineParser8100 : CommandLineParserBase
	{
		/// <summary>
		/// Protected, so the Instance property below is the only way to obtain a parser.
		/// </summary>
		protected CommandLineParser8100():base()
		{
			m_demoArgument		= "/APPLICATION8100";
			m_moduleNameArgument= "/SONETSDHANALYZER8100:";
		}

		public override string ApplicationName
		{
			get	
			{
				// FIP_ConnectedViaGETS mode uses the abbreviated application name; every other
				// mode uses the full name.
				if(InitializationMode == ConnectionMode.FIP_ConnectedViaGETS)
				{
					return Application8100.Instance.ApplicationTranslator.GetString("Application8100.AbbreviatedName");
				}
				else
				{
					return Application8100.Instance.ApplicationTranslator.GetString("Application8100.Name");
				}
			}
		}

		public override string DemoApplicationName
		{
			get	
			{
				// The full application name with the protocol demo suffix appended.
				return Application8100.Instance.ApplicationTranslator.GetString("Application8100.Name") +
					Application8100.Instance.ProtocolTranslator.GetString("Protocol.DemoModeSuffix");
			}
		}

		/// <summary>
		/// Hides the base Instance and creates a CommandLineParser8100 only when s_instance is
		/// still null. Later calls return whatever object s_instance then holds.
		/// </summary>
		public static new CommandLineParserBase Instance
		{
			get
			{
				if (s_instance == null) s_instance = new CommandLineParser8100();
				return s_instance;
			}
		}
	}
	#endregion

	#region FilteredLogRecordList
	/// <summary>
	/// SortedList of log records keyed by Identifier, so records are enumerated in key order.
	/// </summary>
	public class FilteredLogRecordList : SortedList
	{
		public FilteredLogRecordList() : base()
		{
		}

		public FilteredLogRecordList(IComparer comparer) : base(comparer)
		{
		}

		/// <summary>
		/// Adding two records with the same Identifier throws, because SortedList rejects duplicate
		/// keys.
		/// </summary>
		public void Add(ILogRecord logRecord)
		{
			Add(logRecord.Identifier, logRecord);
		}

		/// <summary>
		/// Returns a new list of the records the filter accepts, visited in this list's key order.
		/// The filter receives each record by reference, so a replacement it returns is stored
		/// under that replacement's Identifier. The new list uses the default comparer, not any
		/// comparer given to this list, and entries that are not ILogRecord are skipped.
		/// </summary>
		public FilteredLogRecordList Filter(ILogRecordFilter filterToApply)
		{
			FilteredLogRecordList filteredList = new FilteredLogRecordList();

			for (int curIndex = 0; curIndex < Count; ++curIndex)
			{
				ILogRecord curRecord = GetByIndex(curIndex) as ILogRecord;

				if (null != curRecord && filterToApply.Filter(ref curRecord))
				{
						lock (SyncRoot)
						{
							filteredList.Add(curRecord.Identifier, curRecord);
                        }
					}
				}

				return filteredList;
			}
		}
	#endregion
}
