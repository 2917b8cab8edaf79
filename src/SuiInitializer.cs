using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.InteropServices;
using Ralsanex.Protocol.Design.Sui;
using Ralsanex.Protocol.Services.Presentation.UI;
using Ralsanex.Protocol.Services.Script.Recorder;
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Kernos.Instrument.InstrumentDef.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// The SUI initializer class.
	/// This provides seperation of concern and simplifies the viewing of the 
	/// SUI initialization sequence.
	/// </summary>
	public class SuiInitializer : SuiInitializerBase
	{
		#region Constants

		/// <summary>
		/// The 50 percent progress value shown for Start and for the power-up validating stage.
		/// </summary>
		private const int HALF_PROGRESS_PERCENT = 50;
		
		/// <summary>
		/// Constant string used to define the XML tag that must be used for this particular Sui.
		/// </summary>
		private const string XML_TAG_NAME = "SonetSdhAnalyzer";

		#endregion

		#region Enums

		/// <summary>
		/// Different actions that are being executed by the Sui prior to 
		/// display the application's main window.
		/// </summary>
		public enum ProgressActivity
		{
			Help,
			LocalConnection,
			ManagementConnection,
			RemoteConnection,
			DemoModeConnection,
			SuiInitialization
		}

		/// <summary>
		/// Different action states that can be reported by the Sui prior to the
		/// display of the application's main window.
		/// </summary>
		public enum ProgressState
		{
			Start,
			FwUpdateInProgress,
			PowerUpInProgress,
			Finish,
			Error,
			Abort
		}

		#endregion

		#region Member variables

		/// <summary>
		/// The Splash Screen instance for this module.
		/// </summary>
		private PopupSplashScreen	m_splashScreen;

		/// <summary>
		/// Notification manager instance used to manage the instrument notifications.
		/// </summary>
		private NotificationManager	m_notificationManager;

		/// <summary>
		/// Current action being reported.
		/// </summary>
		private ProgressActivity	m_progressActivity;
		/// <summary>
		/// Current action state being reported.
		/// </summary>
		private ProgressState		m_progressState;

		/// <summary>
		/// Store the current percent complete of a firmware update or power up and restore,
		/// for reporting through the splash screen's progress bar.
		/// </summary>
		private int					m_percentComplete;
		/// <summary>
		/// Store the current power up and restore operation state, for reporting through
		/// the splash screen's progress bar.
		/// </summary>
		private EPowerUpOperationState	m_powerUpRestoreOperationState;

		#endregion

		#region AutoResetEvent member variables

		/// <summary>
		/// Auto-reset events raised from instrument callbacks; each Set wakes one WaitAny in the
		/// wait loop and then resets, so a state reported twice before the loop polls counts once.
		/// </summary>
		private AutoResetEvent m_fwUpdateInProgress			= new AutoResetEvent(false);
		private AutoResetEvent m_fwUpdateFailedHWFail		= new AutoResetEvent(false);
		private AutoResetEvent m_fwUpdateFailedCommTimeout	= new AutoResetEvent(false);
		private AutoResetEvent m_fwUpdateFailedMissingFile	= new AutoResetEvent(false);
		private AutoResetEvent m_fwUpdateCompleted			= new AutoResetEvent(false);

		/// <summary>
		/// Index order in the powerUpRestore array does not matter to the loop, which reads
		/// m_powerUpRestoreOperationState instead of the returned index.
		/// </summary>
		private AutoResetEvent m_powerUpRestoreInProgress	= new AutoResetEvent(false);
		private AutoResetEvent m_powerUpRestoreValidating	= new AutoResetEvent(false);
		private AutoResetEvent m_powerUpRestoreCompleted	= new AutoResetEvent(false);

		/// <summary>
		/// Ready is set only for eisLOADED; any other reported state sets defective, including
		/// intermediate ones.
		/// </summary>
		private AutoResetEvent m_instrumentReady			= new AutoResetEvent(false);
		private AutoResetEvent m_instrumentDefective		= new AutoResetEvent(false);

		#endregion

		#region Construction/Initialization

		public SuiInitializer()
		{
			// The splash screen must already exist on the application instance; UpdateProgress
			// tolerates null but StartSuiInitialization does not.
			m_splashScreen = ((Application8100) Application8100.Instance).SplashSrceen;
		}

		#endregion

		#region Implementation

		/// <summary>
		/// Start the initialization of the SUI.
		/// All the steps involved into the initialization of the SUI have to be done here.
		/// </summary>
		public void StartSuiInitialization()
		{
			m_cmdLineParser = CommandLineParser8100.Instance;
			if (m_cmdLineParser == null) 
			{
				// Raised before parsing, so no splash screen is shown for this failure.
				throw (new ApplicationException(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Initialization.ErrorMessage.InitializationFailed") 
					+ SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Initialization.ErrorMessage.CommandLineParsing")));
			}

			// Parse the commandline arguments
			m_cmdLineParser.ParseCommandLine();

			// Done before the splash screen appears so the shell is told the Sui is ready as early
			// as possible.
			if (m_cmdLineParser.IsShellPresent) 
			{
				// Notify PLC that the Sui is ready to respond
				// if the connection is remote this call will do nothing.
				NotifyPLC();
			}
			
			// Update the application name with the appropriate value:
			if (m_cmdLineParser.IsDemoModeEnabled)
			{
				m_splashScreen.ProductNameDisplay	= m_cmdLineParser.DemoApplicationName;
			}
			else
			{
				m_splashScreen.ProductNameDisplay	= m_cmdLineParser.ApplicationName;
			}

			// Display the splash screen Window
			m_splashScreen.DisplaySplashScreen();

			// Data folders are created before help or instrument connection, so they exist even
			// when the connection later fails.
			SetDataDir();

			// SetHelpFileName must be before ValidateDisplayCommandLineHelp
			SetHelpFileName();

			// This should be called prior to initializing the instrument so we can pop up the help without waiting...
			ValidateDisplayCommandLineHelp();

			// This operation should take the specified amount of time...
			InitializeInstrument();
			
			// Reached only after InitializeInstrument returns; any connection failure throws and
			// skips this step.
			UpdateProgress(ProgressActivity.SuiInitialization, ProgressState.Start);

			m_notificationManager = NotificationManager.Instance;
			((Application8100) Application8100.Instance).NotificationManager = m_notificationManager;

			// Set before preferences are created, which may depend on the XML tag.
			SuiBase.Instance.XMLApplicationTag	= XML_TAG_NAME;
			SuiBase.Instance.SuiPreferencesInstance	= new SuiPreferences8100();

			UpdateProgress(ProgressActivity.SuiInitialization, ProgressState.Finish);
		}

		/// <summary>
		/// Builds the splash text as activity, blank line, state and "...", and sets the bar
		/// percentage. Called from instrument event handlers too, so it may run on a non-UI thread.
		/// </summary>
		public void UpdateProgress(ProgressActivity progressActivity, ProgressState progressState)
		{
			m_progressActivity	= progressActivity;
			m_progressState		= progressState;

			string connectionActivity	= "";
			string connectionState		= "";
			string displayedMsg			= "";
			// Stays 0 for a power-up state outside the three handled values.
			int currentPercentage		= 0;
			
			switch(m_progressActivity)
			{
				case ProgressActivity.Help :
					connectionActivity	= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.SplashScreen.ProgressActivityHelp");
					break;
				case ProgressActivity.LocalConnection :
					connectionActivity	= String.Format(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.SplashScreen.ProgressActivityLocalConnection"),
						               m_cmdLineParser.SlotId);
					break;
				case ProgressActivity.ManagementConnection :
					connectionActivity	= String.Format(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.SplashScreen.ProgressActivityManagementConnection"),
						               m_cmdLineParser.IpAddress);
					break;
				case ProgressActivity.RemoteConnection :
					connectionActivity	= String.Format(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.SplashScreen.ProgressActivityRemoteConnection"),
						               m_cmdLineParser.IpAddress, m_cmdLineParser.UnitId, m_cmdLineParser.SlotId);
					break;
				case ProgressActivity.DemoModeConnection :
					connectionActivity	= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.SplashScreen.ProgressActivityDemoModeConnection");
					break;
				case ProgressActivity.SuiInitialization :
					connectionActivity	= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.SplashScreen.ProgressActivitySuiInitialization");
					break;
			}

			switch(m_progressState)
			{
				case ProgressState.Start :
					connectionState		= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.State.InProgress");
					// Start shows the bar at 50 percent, not 0.
					currentPercentage	= HALF_PROGRESS_PERCENT;
					break;
				case ProgressState.Finish :
					connectionState		= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Result.Complete");
					currentPercentage	= 100;
					break;
				case ProgressState.Error :
					connectionState		= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Result.ErrorOccured");
					currentPercentage	= 0;
					break;
				case ProgressState.Abort :
					connectionState		= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Result.Aborted");
					// Abort fills the bar to 100 like Finish, while Error drops it to 0.
					currentPercentage	= 100;
					break;
				case ProgressState.FwUpdateInProgress :
					// m_percentComplete must be set by the firmware handler before this state is
					// reported; it is shown unchanged, e.g. a Progress of 37 shows 37 percent.
					currentPercentage	= m_percentComplete;

					string fwUpdateProgressMsgFormat	= 
						SuiBase.Instance.ProtocolTranslator.GetString("Protocol.FwUpdate.Progress");

					connectionState		= String.Format(fwUpdateProgressMsgFormat, currentPercentage);
					break;
				case ProgressState.PowerUpInProgress :
					connectionState		= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.PowerUp.Progress");
					connectionState		+= "\n\n";

					switch(m_powerUpRestoreOperationState)
					{
						case EPowerUpOperationState.epuosCOMPLETED :
							connectionState		+= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Result.Complete");
							currentPercentage	= 100;
							break;
						case EPowerUpOperationState.epuosINPROGRESS :
							connectionState		+= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.State.InProgress");
							// Power-up stages map to fixed bar values: processing 50, in progress
							// 75, completed 100.
							currentPercentage	= 75;
							break;
						case EPowerUpOperationState.epuosPROCESSING :
							connectionState		+= SuiBase.Instance.ProtocolTranslator.GetString("Protocol.State.Validating");
							currentPercentage	= HALF_PROGRESS_PERCENT;
							break;
					}
					break;
			}

			displayedMsg = String.Format("{0}\n\n{1} ...", connectionActivity, connectionState);

			if (m_splashScreen != null)
			{
				m_splashScreen.UpdateProgress(currentPercentage);
				m_splashScreen.ProgressMessage	= displayedMsg;
			}
		}

		/// <summary>
		/// Display command line help if necessary.
		/// </summary>
		private void ValidateDisplayCommandLineHelp()
		{
			if (m_cmdLineParser.IsCommandLineHelpRequired)
			{
				UpdateProgress(ProgressActivity.Help, ProgressState.Start);
				PopupCmdLineHelpDlg();
				UpdateProgress(ProgressActivity.Help, ProgressState.Finish);
			}
		}

		/// <summary>
		/// Initialize the COM connection to the corresponding instrument.
		/// This call will stall until the instrument has fully initialized.
		/// </summary>
		private void InitializeInstrument()
		{
			// Stays empty in demo mode; the demo Instrument is built with an empty address.
			string instrumentComAddress			= String.Empty;
			RecorderProxy instrumentComProxy	= null;

			try
			{
				if (m_cmdLineParser.IsDemoModeEnabled)
				{
					// Create demo instance of the instrument ...
					UpdateProgress(ProgressActivity.DemoModeConnection, ProgressState.Start);

					// RecorderProxy wraps the instrument so calls go through the transparent proxy
					// stored on the application; later code uses that proxy, not the raw
					// Instrument.
					instrumentComProxy = new RecorderProxy(new Instrument(instrumentComAddress));

					((Application8100) Application8100.Instance).InstrumentInstance	= 
						(Instrument) instrumentComProxy.GetTransparentProxy();
				}
				else
				{
					if (m_cmdLineParser.InitializationMode == CommandLineParserBase.ConnectionMode.Local)
					{
						// Request access to remote instrument instance through remoting ...
						UpdateProgress(ProgressActivity.LocalConnection, ProgressState.Start);

						// The no_hosted suffix is the only difference between the two local
						// addresses; the four ids are placed in card, link, unit, slot order.
						if (m_cmdLineParser.IsNoHosted)
						{
							instrumentComAddress = 
								String.Format("DORLEREX.instrument:addr({0}.{1}.{2}.{3}!DORLEREX.Instrument8100.ComInstrument8100):no_hosted", 
									              m_cmdLineParser.CardId, m_cmdLineParser.LinkId, 
									              m_cmdLineParser.UnitId, m_cmdLineParser.SlotId); 
						}
						else
						{
							instrumentComAddress = 
								String.Format("DORLEREX.instrument:addr({0}.{1}.{2}.{3}!DORLEREX.Instrument8100.ComInstrument8100)", 
									              m_cmdLineParser.CardId, m_cmdLineParser.LinkId, 
									              m_cmdLineParser.UnitId, m_cmdLineParser.SlotId);
						}
					}
					else if (m_cmdLineParser.InitializationMode == CommandLineParserBase.ConnectionMode.Managed)
					{
						// Request access to remote instrument instance through remoting ...
						UpdateProgress(ProgressActivity.ManagementConnection, ProgressState.Start);
					
						if (m_cmdLineParser.IsNoHosted)
						{
							instrumentComAddress = String.Format("DORLEREX.instrument:svr(Instrument8100!DORLEREX.Instrument8100.ComInstrument8100):no_hosted:params(/IP:{0})", 
								m_cmdLineParser.IpAddress);
						}
						else
						{
							instrumentComAddress = String.Format("DORLEREX.instrument:svr(Instrument8100!DORLEREX.Instrument8100.ComInstrument8100):params(/IP:{0})", 
								m_cmdLineParser.IpAddress);
						}
					}
					else if (m_cmdLineParser.InitializationMode == CommandLineParserBase.ConnectionMode.Remote)
					{
						// Do not support remote connections from this COM instance of the instrument
						// It is not supported by the Instrument8100.COMInstrument8100 class.
						UpdateProgress(ProgressActivity.RemoteConnection, ProgressState.Start);
						// Remote mode always fails here; the COMException is caught below and
						// rewrapped as an ApplicationException.
						instrumentComAddress = String.Empty;
						throw new COMException(
							SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Initialization.ErrorMessage.RemoteUnsupported"));
					}
					else
					{
						// The command line parser must have failed...
						UpdateProgress(m_progressActivity, ProgressState.Error);
						// No Start was reported in this branch, so m_progressActivity still holds
						// the previous activity, possibly Help.
						throw new COMException(
							SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Initialization.ErrorMessage.InstrumentIdentificationFailed"));
					}

					// ... and initialized instance!
					instrumentComProxy	= new RecorderProxy(new Instrument(instrumentComAddress));


					((Application8100) Application8100.Instance).InstrumentInstance	= 
						(Instrument) instrumentComProxy.GetTransparentProxy();
				}

				// Blocks for at least the event polling; the instrument must already be stored on
				// the application because the wait reads it from there.
				WaitForInstrumentToInitialize();

				UpdateProgress(m_progressActivity, ProgressState.Finish);
			}
			catch (COMException e)
			{
				// Only COMException is wrapped; ApplicationException from the wait loop passes
				// through unchanged.
				UpdateProgress(m_progressActivity, ProgressState.Error);
				throw (new ApplicationException(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Initialization.ErrorMessage.InitializationFailed")
					+e.Message));
			}
		}

		/// <summary>
		/// Wait for the instrument to finish initializing its hardware.
		/// Can perform automatic firmware update if necessary.
		/// Can perform power up and restore if power was lost.
		/// Process these events in a loop so the SUI doesn't appear
		/// hung to the user during these long operations.
		/// </summary>
		private void WaitForInstrumentToInitialize()
		{
			// Hook-up the event handler of the instrument state.
			((Application8100) Application8100.Instance).InstrumentInstance.InstrumentEvStateChanged += 
				new InstrumentEvStateChangedEventHandler(InstrumentInstance_InstrumentEvStateChanged);
			((Application8100) Application8100.Instance).InstrumentInstance.InstrumentEvNotifyFwUpdateProgressChanged +=
				new InstrumentEvNotifyFwUpdateProgressChangedEventHandler(InstrumentInstance_InstrumentEvFwUpdateProgessChanged);
			((Application8100) Application8100.Instance).InstrumentInstance.InstrumentEvNotifyPwUpUpdateProgressChanged +=
				new InstrumentEvNotifyPwUpUpdateProgressChangedEventHandler(InstrumentInstance_InstrumentEvPwUpUpdateProgessChanged);

			// If the instrument's already ready, there's no need to wait...
			if(((Application8100) Application8100.Instance).InstrumentInstance.InstrumentState == EInstrumentState.eisINITIALIZING)
			{
				// The one-minute window restarts whenever a firmware update or power-up completes,
				// since those reset currentTime.
				TimeSpan initializationDelay	= new TimeSpan (0, 1, 0);	// 1.0 minute

				WaitHandle[] instrumentInit		= { m_instrumentReady, m_instrumentDefective };
				// Start value is a timeout, so the loop waits unless the instrument reports within
				// the first poll.
				int instrumentInitCompletedIdx	= WaitHandle.WaitTimeout;
				// Milliseconds per WaitAny; with two waits plus DoEvents each pass takes about 20
				// ms when idle.
				int instrumentInitWaitTimeout	= 10;

				WaitHandle[] fwUpdate			= {
													  m_fwUpdateCompleted, 
													  m_fwUpdateFailedCommTimeout,
													  m_fwUpdateFailedHWFail,
													  m_fwUpdateFailedMissingFile,
													  m_fwUpdateInProgress 
												  };

				WaitHandle[] powerUpRestore		= {
													  m_powerUpRestoreCompleted, 
													  m_powerUpRestoreValidating,
													  m_powerUpRestoreInProgress
												  };

				// Loop while an operation remains in progress...
				bool loop					= true;
				// These flags keep the loop running past ready or timeout while an operation is
				// still under way.
				bool fwUpdateOpInProgress	= false;
				bool powerUpOpInProgress	= false;
				DateTime currentTime		= DateTime.Now;

				// Exit needs both: a ready or defective event or the one-minute timeout, and no
				// firmware or power-up operation marked in progress.
				while(loop)
				{
					// Process instrument loaded events (non-blocking) ...
					instrumentInitCompletedIdx	= 
						(int) WaitHandle.WaitAny(instrumentInit, 0, false);


					// Process firmware update events ...
					int fwUpdateEvIdx		= (int) WaitHandle.WaitAny(fwUpdate, instrumentInitWaitTimeout, false);

					// Cases follow the order of the fwUpdate array; reordering the array changes
					// which branch each event takes.
					if(fwUpdateEvIdx != WaitHandle.WaitTimeout)
					{
						switch(fwUpdateEvIdx)
						{
							case 0:
								fwUpdateOpInProgress	= false;
								currentTime				= DateTime.Now;
								break;
							case 1:	// Communications with microcontroller timeout
								UpdateProgress(m_progressActivity, ProgressState.Error);
								// Thrown while the handlers are still attached, so they are not
								// detached on this path.
								throw(new ApplicationException(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.FwUpdate.ErrorMessage.CommTimeout")));
							case 2:	// The microcontroller reports an irreconcillable hardware failure
								UpdateProgress(m_progressActivity, ProgressState.Error);
								throw(new ApplicationException(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.FwUpdate.ErrorMessage.HwFailure")));
							case 3: // The firmware image file used to program the microcontroller cannot be found
								UpdateProgress(m_progressActivity, ProgressState.Error);
								throw(new ApplicationException(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.FwUpdate.ErrorMessage.MissingFile")));
							case 4: // Firmware update operation in progress, unless completion was reported since
								fwUpdateOpInProgress	= (m_percentComplete != 100);
								break;
						}
					}
					
					// Process power up and restore events ...
					int powerUpEvIdx	= (int) WaitHandle.WaitAny(powerUpRestore, instrumentInitWaitTimeout, false);

					if(powerUpEvIdx != WaitHandle.WaitTimeout)
					{
						// Uses the last state from the handler, not which event fired, so a late
						// in-progress event after completed still keeps the loop going.
						powerUpOpInProgress	= 
							(m_powerUpRestoreOperationState == EPowerUpOperationState.epuosCOMPLETED ? false : true);

						if(!powerUpOpInProgress)
							currentTime				= DateTime.Now;

						UpdateProgress(m_progressActivity, ProgressState.PowerUpInProgress);
					}
					
					// Pumps Windows messages so the splash screen repaints during long updates;
					// reentrant UI code may run here.
					System.Windows.Forms.Application.DoEvents();

					// Keep waiting while the instrument has not reported and the delay has not expired ...
					if(
						  (instrumentInitCompletedIdx == WaitHandle.WaitTimeout) 
						&&
						  (DateTime.Now.Subtract(currentTime).CompareTo(initializationDelay) <= 0)
					  )
						continue;
					
					// Immediately transition through this loop if a firmware
					// update or power up and restore operation is in-progess ...
					if(!fwUpdateOpInProgress && !powerUpOpInProgress)
						break;
				}
			}


			// Unhook all event handlers...
			((Application8100) Application8100.Instance).InstrumentInstance.InstrumentEvNotifyPwUpUpdateProgressChanged -=
				new InstrumentEvNotifyPwUpUpdateProgressChangedEventHandler(InstrumentInstance_InstrumentEvPwUpUpdateProgessChanged);
			((Application8100) Application8100.Instance).InstrumentInstance.InstrumentEvNotifyFwUpdateProgressChanged -=
				new InstrumentEvNotifyFwUpdateProgressChangedEventHandler(InstrumentInstance_InstrumentEvFwUpdateProgessChanged);
			((Application8100) Application8100.Instance).InstrumentInstance.InstrumentEvStateChanged -= 
				new InstrumentEvStateChangedEventHandler(InstrumentInstance_InstrumentEvStateChanged);

			// If the instrument's still not loaded, adios...
			if(((Application8100) Application8100.Instance).InstrumentInstance.InstrumentState != EInstrumentState.eisLOADED)
				throw (new ApplicationException(SuiBase.Instance.ProtocolTranslator.GetString("Protocol.Initialization.ErrorMessage.InstrumentInitializationFailed")));
		}

		/// <summary>
		/// Runs on the instrument event thread; only signals events for the wait loop.
		/// </summary>
		private void InstrumentInstance_InstrumentEvStateChanged(object sender, InstrumentEvStateChangedEventArgs e)
		{
			if (e.InstrumentState == EInstrumentState.eisLOADED) 
			{
				m_instrumentReady.Set();
			}
			else
			{
				m_instrumentDefective.Set();
			}
		}

		/// <summary>
		/// An unknown state throws inside the event callback, not in the wait loop.
		/// </summary>
		private void InstrumentInstance_InstrumentEvFwUpdateProgessChanged(object sender, 
			InstrumentEvNotifyFwUpdateProgressChangedEventArgs e)
		{
			switch(e.OperationState)
			{
				case EOperationState.eosINPROGRESS:
					// Stored before UpdateProgress so the splash shows the new percentage.
					m_percentComplete	= e.Progress;
					UpdateProgress(m_progressActivity, ProgressState.FwUpdateInProgress);
					m_fwUpdateInProgress.Set();

					break;
				case EOperationState.eosCOMPLETED:
					m_percentComplete	= 100;
					UpdateProgress(m_progressActivity, ProgressState.FwUpdateInProgress);
					m_fwUpdateCompleted.Set();

					break;
				case EOperationState.eosFAILEDCOMMTIMEOUT:
					UpdateProgress(m_progressActivity, ProgressState.Error);
					m_fwUpdateFailedCommTimeout.Set();
					break;
				case EOperationState.eosFAILEDHWFAILURE:
					UpdateProgress(m_progressActivity, ProgressState.Error);
					m_fwUpdateFailedHWFail.Set();
					break;
				case EOperationState.eosFAILEDMISSINGFILE:
					UpdateProgress(m_progressActivity, ProgressState.Error);
					m_fwUpdateFailedMissingFile.Set();
					break;
				default:
					throw(new ApplicationException("Unrecognized firmware udpate operation state received!"));
			}
		}

		/// <summary>
		/// State is stored before the event is set so the wait loop reads the matching value.
		/// </summary>
		private void InstrumentInstance_InstrumentEvPwUpUpdateProgessChanged(object sender, 
			InstrumentEvNotifyPwUpUpdateProgressChangedEventArgs e)
		{
			m_powerUpRestoreOperationState = e.PowerUpOperationState;

			switch(e.PowerUpOperationState)
			{
				case EPowerUpOperationState.epuosCOMPLETED:
					m_powerUpRestoreCompleted.Set();
					break;
				case EPowerUpOperationState.epuosPROCESSING:
					m_powerUpRestoreValidating.Set();
					break;
				case EPowerUpOperationState.epuosINPROGRESS:
					m_powerUpRestoreInProgress.Set();
					break;
				default:
					throw(new ApplicationException("Unrecognized power up and restore operation state received!"));
			}
		}

		private void SetHelpFileName()
		{
			// Nothing to do
		}

		/// <summary>
		/// Validates data directory is 
		/// 1) present or create it
		/// 2) check that subdirectory are present.
		/// </summary>
		private void SetDataDir()
		{
			// Get executable name
			string strExeName		= Assembly.GetExecutingAssembly().GetName().Name;
			
			SuiBase suiBase = SuiBase.Instance;

			// Set the application data directory ...
			string appDataPath =  Path.Combine (suiBase.ShellDataPath, strExeName);
			// CreateDirectory also makes missing parent folders; an existing folder is left as is.
			if (!Directory.Exists(appDataPath))
				Directory.CreateDirectory(appDataPath);

			// Inform global entity of change
			suiBase.AppDataPath = appDataPath;

			// Check for all sub-directories and re-create if necessary...
			string[] applicationDirectories = suiBase.ApplicationDataDirectories;
			
			// Only missing subfolders are made; an empty list adds none.
			foreach(string directory in applicationDirectories) 
			{
				string tempDir = Path.Combine(appDataPath, directory);
				if(!Directory.Exists(tempDir))
				{
					Directory.CreateDirectory(tempDir);
				}
			}

			// Set the configuration directory
			string configPath = Path.Combine (suiBase.ShellConfigPath, strExeName);
			// Configuration lives under the shell configuration path, apart from the data folder,
			// both named after the executing assembly.
			if(!Directory.Exists(configPath))
				Directory.CreateDirectory(configPath);

			// Notify configuration path
			suiBase.AppConfigurationPath = configPath;
		}

		#endregion
	}

}
