// Demo stand-in of the instrument's interop enumerations, written from this program's uses.
// Where the program spells one member several ways, every spelling is given with the value of the
// first (canonical) spelling, so one state read from the instrument matches all of them.

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	#region EObjectState
	/// <summary>
	/// State of an instrument object or of one of its members, as GetObjectState and GetMemberState
	/// report it: read-write, read-only, forced off (the value cannot be shown now), unavailable
	/// (greyed), unsupported (hidden), deactivated (the object is not part of the test), and the three
	/// states of a software option key. The controls spell the states several ways; the spellings of
	/// one state share its value.
	/// </summary>
	public enum EObjectState
	{
		OBJECT_STATE_READ_WRITE = 0,
		OBJECT_STATE_READ_ONLY = 1,
		OBJECT_STATE_FORCED_OFF = 2,
		OBJECT_STATE_UNAVAILABLE = 3,
		OBJECT_STATE_UNSUPPORTED = 4,
		DEACTIVATED = 5,
		CHANGED = 6,
		VALUE_TOO_SMALL = 7,
		VALUE_TOO_LARGE = 8,
		/// <summary>Writable, with no value to read yet (PageElectricalPortRx tells it from PutMemory and Memory).</summary>
		Put = 9,
		EObjectState_Active = OBJECT_STATE_READ_WRITE,
		objAvailable = OBJECT_STATE_READ_WRITE,
		OS_READ_WRITE = OBJECT_STATE_READ_WRITE,
		eWriteable = OBJECT_STATE_READ_WRITE,
		osReadWrite = OBJECT_STATE_READ_WRITE,
		Available = OBJECT_STATE_READ_WRITE,
		Enabled = OBJECT_STATE_READ_WRITE,
		ObjectStateEnabled = OBJECT_STATE_READ_WRITE,
		Valid = OBJECT_STATE_READ_WRITE,
		osValid = OBJECT_STATE_READ_WRITE,
		eActive = OBJECT_STATE_READ_WRITE,
		Changeable = OBJECT_STATE_READ_WRITE,
		PutMemory = OBJECT_STATE_READ_WRITE,
		Reset = OBJECT_STATE_READ_WRITE,
		ORIGINAL = OBJECT_STATE_READ_WRITE,
		VisibleWithAttributes = OBJECT_STATE_READ_WRITE,
		FRESH = OBJECT_STATE_READ_WRITE,
		eObjectState_Hardware = OBJECT_STATE_READ_WRITE,
		eObjectClear = OBJECT_STATE_READ_WRITE,
		objReadOnly = OBJECT_STATE_READ_ONLY,
		OS_READ_ONLY = OBJECT_STATE_READ_ONLY,
		eReadonly = OBJECT_STATE_READ_ONLY,
		osReadOnly = OBJECT_STATE_READ_ONLY,
		EObjectStateReadOnly = OBJECT_STATE_READ_ONLY,
		Memory = OBJECT_STATE_READ_ONLY,
		Get = OBJECT_STATE_READ_ONLY,
		eObjectState_Software = OBJECT_STATE_READ_ONLY,
		EObjectState_Pending = OBJECT_STATE_FORCED_OFF,
		objOutOfRange = OBJECT_STATE_FORCED_OFF,
		OS_PENDING = OBJECT_STATE_FORCED_OFF,
		eAPINotImplemented = OBJECT_STATE_FORCED_OFF,
		AWAITING_TEST_RESULT = OBJECT_STATE_FORCED_OFF,
		UNSPECIFIED = OBJECT_STATE_FORCED_OFF,
		Locked = OBJECT_STATE_FORCED_OFF,
		Visible = OBJECT_STATE_FORCED_OFF,
		Dynamic = OBJECT_STATE_FORCED_OFF,
		EObjectState_Disabled_NotHighly = OBJECT_STATE_UNAVAILABLE,
		objNotAvaible = OBJECT_STATE_UNAVAILABLE,
		NotAvailable = OBJECT_STATE_UNAVAILABLE,
		OBJECT_STATE_NOT_AVAILABLE = OBJECT_STATE_UNAVAILABLE,
		OS_NOT_AVAILABLE = OBJECT_STATE_UNAVAILABLE,
		eNotSet = OBJECT_STATE_UNAVAILABLE,
		Greyed = OBJECT_STATE_UNAVAILABLE,
		NOT_AVAILABLE = OBJECT_STATE_UNAVAILABLE,
		DISABLED = OBJECT_STATE_UNAVAILABLE,
		Disabled = OBJECT_STATE_UNAVAILABLE,
		NotAllowed = OBJECT_STATE_UNAVAILABLE,
		NOT_ACCESSIBLE = OBJECT_STATE_UNAVAILABLE,
		StateUnAvailable = OBJECT_STATE_UNAVAILABLE,
		OBJECT_NOT_AVAILABLE = OBJECT_STATE_UNAVAILABLE,
		VisibleInactive = OBJECT_STATE_UNAVAILABLE,
		EObjectState_Hidden = OBJECT_STATE_UNSUPPORTED,
		objInvisible = OBJECT_STATE_UNSUPPORTED,
		NotSupported = OBJECT_STATE_UNSUPPORTED,
		eNone = OBJECT_STATE_UNSUPPORTED,
		Null = OBJECT_STATE_UNSUPPORTED,
		OS_NotSupported = OBJECT_STATE_UNSUPPORTED,
		UNSUPPORTED = OBJECT_STATE_UNSUPPORTED,
		NotRelevant = OBJECT_STATE_UNSUPPORTED,
		EObjectState_Disabled_Highly = DEACTIVATED,
		OS_NON_SETTABLE = DEACTIVATED,
		OFF = DEACTIVATED,
		RESERVED = DEACTIVATED,
		Expired = DEACTIVATED,
		Invalid = DEACTIVATED,
		OBJECT_INVALID = DEACTIVATED
	}
	#endregion

	#region EAlarmState
	/// <summary>
	/// State of an alarm or error indicator: off, monitored without alarm (green), or alarm raised
	/// (red).
	/// </summary>
	public enum EAlarmState
	{
		Off = 0,
		alarmActivated = 1,
		alarmTriggered = 2,
		AlarmStateInactive = Off,
		eAlarmStateOff = Off,
		eALARM_STATE_OK = Off,
		eAlarmNotRaised = Off,
		eAsOff = Off,
		eAlarmOff = Off,
		_Off = Off,
		EAS_Off = Off,
		ALARM_NO_ALARM = Off,
		eNotAvailable = Off,
		eNoAlarmDetected = Off,
		eStableNoAlarm = Off,
		Inactive = Off,
		asNone = Off,
		Cleared = Off,
		alarmDeactivated = Off,
		NotActive = Off,
		NotAvailable = Off,
		eAlarmed = alarmTriggered,
		AlarmEventHappened = alarmTriggered,
		ALARM_ST_FLAPPING = alarmTriggered
	}
	#endregion

	#region ETestState
	/// <summary>
	/// State of the test, as ITestStatistic.TestState reports it: not mounted (no test tree, after
	/// Clear), ready (test tree being edited), mounted and stopped, running, stopped after a run
	/// (results kept for the report).
	/// </summary>
	public enum ETestState
	{
		TestStateNotMounted = 0,
		TestStateReady = 1,
		TestStateMonitoringStopped = 2,
		TestStateMonitoringStarted = 3,
		TestStateAnalysisStopped = 4,
		TestStateLossOfClockReference = 5,
		Off = TestStateNotMounted,
		Idle = TestStateReady,
		eTestInitialized = TestStateReady,
		TestStateTrafficPresent = TestStateMonitoringStopped,
		Complete = TestStateMonitoringStopped,
		eStopped = TestStateAnalysisStopped,
		Wait = TestStateAnalysisStopped
	}
	#endregion

	#region ETestMode
	/// <summary>
	/// Mode of the test.
	/// </summary>
	public enum ETestMode
	{
		TestModeMonitor = 0,
		eBert = 1,
		Concatenated = 2
	}
	#endregion

	#region ETestTreeNodeDirection
	/// <summary>
	/// Direction of a test tree node path.
	/// </summary>
	public enum ETestTreeNodeDirection
	{
		edirTx = 0,
		edirRx = 1,
		edirCFP = 2
	}
	#endregion

	#region ETraceFormat
	/// <summary>
	/// Length of a path or section trace.
	/// </summary>
	public enum ETraceFormat
	{
		Format16 = 0,
		Format64 = 1,
		Tx16 = Format16,
		e16Byte = Format16,
		Trace16 = Format16,
		trace16Bytes = Format16,
		tf16 = Format16,
		TraceFormat16Bytes = Format16,
		SdhTti16 = Format16,
		tf64 = Format64,
		TraceFormat64Bytes = Format64,
		SdhTtiPhysicalSection = Format64
	}
	#endregion

	#region EErrorGenerationMode
	/// <summary>
	/// Error generation mode: a manual burst or an automated rate.
	/// </summary>
	public enum EErrorGenerationMode
	{
		Manual = 0,
		Automated = 1,
		eManual = Manual,
		MANUAL = Manual,
		errorGenerationModeManual = Manual,
		gmManual = Manual,
		eEGMmanual = Manual,
		eeManualGeneration = Manual,
		EErrorGenerationMode_Manual = Manual,
		GEM_Manual = Manual,
		eErrorGenerationManual = Manual,
		EManual = Manual,
		eErrorGenerationModeManual = Manual,
		emManual = Manual,
		eAutomatic = Automated,
		AUTOMATED = Automated,
		errorGenerationModeAutomated = Automated,
		gmAutomated = Automated,
		eEGMautomatic = Automated,
		eeAutomatedGeneration = Automated,
		EErrorGenerationMode_Auto = Automated,
		EErrorGenerationMode_Automated = Automated,
		GEM_Automatic = Automated,
		eErrorGenerationAutomatic = Automated,
		EAutomated = Automated,
		eErrorGenerationModeAutomated = Automated,
		emAutomated = Automated
	}
	#endregion

	#region EAlarmSummaryLayer
	/// <summary>
	/// Layer of the alarm summary.
	/// </summary>
	public enum EAlarmSummaryLayer
	{
		Physical = 0,
		PhysicalErrors = 1,
		Frequency = 2,
		PatternBer = 3,
		PatternLss = 4,
		SectionRs = 5,
		LineMs = 6,
		Hop = 7,
		Lop = 8,
		Tcm = 9,
		Vcat = 10,
		Gfp = 11,
		GfpLinkLoss = 12,
		Laps = 13,
		Ds1 = 14,
		Ds3 = 15,
		E1 = 16,
		E2 = 17,
		E3 = 18,
		E4 = 19
	}
	#endregion

	#region ELogRecordType
	/// <summary>
	/// Type of a test logger record.
	/// </summary>
	public enum ELogRecordType
	{
		Alarm = 0,
		Counter = 1,
		Instant = 2
	}
	#endregion

	#region ETestAlarms
	/// <summary>
	/// Alarms of the whole test.
	/// </summary>
	public enum ETestAlarms
	{
		ClockSyncLOC = 0
	}
	#endregion

	#region EFaultMonitoringAlarmType
	/// <summary>
	/// Alarms of the module fault monitoring.
	/// </summary>
	public enum EFaultMonitoringAlarmType
	{
		eHighTemperature = 0
	}
	#endregion

	#region EVCGNumber
	/// <summary>
	/// Virtual concatenation group of a path.
	/// </summary>
	public enum EVCGNumber
	{
		ENone = 0,
		EVCG1 = 1,
		EVCG2 = 2,
		EVCG3 = 3,
		EVCG4 = 4
	}
	#endregion

	#region EDeviceType
	/// <summary>
	/// Type of a pluggable device.
	/// </summary>
	public enum EDeviceType
	{
		SFP = 0
	}
	#endregion

	#region EClockMode
	/// <summary>
	/// Transmit clock source.
	/// </summary>
	public enum EClockMode
	{
		eInternalClock = 0,
		eLineClock = 1,
		eExternalClock = 2
	}
	#endregion

	#region ELbo
	/// <summary>
	/// Line build out of an electrical interface.
	/// </summary>
	public enum ELbo
	{
		LBO_0_133_FT = 0,
		LBO_133_266_FT = 1,
		LBO_266_399_FT = 2,
		LBO_399_533_FT = 3,
		LBO_533_655_FT = 4
	}
	#endregion

	#region ELineCoding
	/// <summary>
	/// Line coding of an electrical interface.
	/// </summary>
	public enum ELineCoding
	{
		LINE_CODING_AMI = 0,
		LINE_CODING_B8ZS = 1,
		LINE_CODING_HDB3 = 2,
		LINE_CODING_B3ZS = 3,
		LINE_CODING_CMI = 4,
		LINE_CODING_E3_G751 = 5
	}
	#endregion

	#region ETerminationMode
	/// <summary>
	/// Termination of an electrical receiver.
	/// </summary>
	public enum ETerminationMode
	{
		TERM_MODE_AC = 0,
		TERM_MODE_DC = 1,
		TERM_MODE_MONITOR = 2,
		TERM_MODE_BRIDGED = 3
	}
	#endregion

	#region EInputStatus
	/// <summary>
	/// Status of an input signal.
	/// </summary>
	public enum EInputStatus
	{
		InputStatusNoSignal = 0,
		InputStatusSignalPresent = 1
	}
	#endregion

	#region ELaserWavelength
	/// <summary>
	/// Wavelength of the optical laser.
	/// </summary>
	public enum ELaserWavelength
	{
		Wavelength1310nm = 0,
		Wavelength1550nm = 1
	}
	#endregion

	#region EOpticalConnAlarmType
	/// <summary>
	/// Alarms of the optical connector.
	/// </summary>
	public enum EOpticalConnAlarmType
	{
		AlarmLos = 0,
		AlarmFrequency = 1
	}
	#endregion

	#region EOpticalConnAlarmTypeRx
	/// <summary>
	/// Receive alarms of the optical connector.
	/// </summary>
	public enum EOpticalConnAlarmTypeRx
	{
		EOpticalConnAlarmTypeRxLos = 0,
		EOpticalConnAlarmTypeRxFrequency = 1
	}
	#endregion

	#region EOpticalConnConfigurationRxOpByte
	/// <summary>
	/// Receive configuration members of a connector.
	/// </summary>
	public enum EOpticalConnConfigurationRxOpByte
	{
		TerminationMode = 0,
		LineCoding = 1
	}
	#endregion

	#region EElectricalConnAlarmType
	/// <summary>
	/// Alarms of the electrical connector.
	/// </summary>
	public enum EElectricalConnAlarmType
	{
		AlarmLos = 0,
		AlarmFrequency = 1
	}
	#endregion

	#region EElectricalConnAlarmTypeRx
	/// <summary>
	/// Receive alarms of the electrical connector.
	/// </summary>
	public enum EElectricalConnAlarmTypeRx
	{
		Los = 0,
		Frequency = 1
	}
	#endregion

	#region EElectricalConnErrorType
	/// <summary>
	/// Errors of the electrical connector.
	/// </summary>
	public enum EElectricalConnErrorType
	{
		ErrorBpv = 0,
		ErrorExz = 1
	}
	#endregion

	#region ERegeneratorSectionAlarmType
	/// <summary>
	/// Regenerator section alarms.
	/// </summary>
	public enum ERegeneratorSectionAlarmType
	{
		rsaLof = 0,
		rsaSef = 1,
		rsaTims = 2,
		rsaLos = 3
	}
	#endregion

	#region ERegeneratorSectionErrorType
	/// <summary>
	/// Regenerator section errors.
	/// </summary>
	public enum ERegeneratorSectionErrorType
	{
		rseB1 = 0,
		rseFas = 1
	}
	#endregion

	#region ERegeneratorSectionOhByte
	/// <summary>
	/// Regenerator section overhead bytes.
	/// </summary>
	public enum ERegeneratorSectionOhByte
	{
		kRegeneratorSectionOhByteA1 = 0,
		kRegeneratorSectionOhByteA2 = 1,
		kRegeneratorSectionOhByteJ0 = 2,
		kRegeneratorSectionOhByteB1 = 3,
		kRegeneratorSectionOhByteE1 = 4,
		kRegeneratorSectionOhByteF1 = 5,
		kRegeneratorSectionOhByteD1 = 6,
		kRegeneratorSectionOhByteD2 = 7,
		kRegeneratorSectionOhByteD3 = 8,
		EReg_SectionOhA1 = kRegeneratorSectionOhByteA1,
		EReg_SectionOhA2 = kRegeneratorSectionOhByteA2,
		EReg_SectionOhJ0Z0 = kRegeneratorSectionOhByteJ0,
		EReg_SectionOhB1 = kRegeneratorSectionOhByteB1,
		EReg_SectionOhE1 = kRegeneratorSectionOhByteE1,
		EReg_SectionOhF1 = kRegeneratorSectionOhByteF1,
		EReg_SectionOhD1 = kRegeneratorSectionOhByteD1,
		EReg_SectionOhD2 = kRegeneratorSectionOhByteD2,
		EReg_SectionOhD3 = kRegeneratorSectionOhByteD3
	}
	#endregion

	#region EMultiplexSectionAlarmType
	/// <summary>
	/// Multiplex section alarms.
	/// </summary>
	public enum EMultiplexSectionAlarmType
	{
		MsAlarmTypeAis = 0,
		MsAlarmTypeRdi = 1
	}
	#endregion

	#region EMultiplexSectionErrorType
	/// <summary>
	/// Multiplex section errors.
	/// </summary>
	public enum EMultiplexSectionErrorType
	{
		MsErrorTypeB2 = 0,
		MsErrorTypeRei = 1
	}
	#endregion

	#region EMultiplexSectionOhByte
	/// <summary>
	/// Multiplex section overhead bytes.
	/// </summary>
	public enum EMultiplexSectionOhByte
	{
		OhByteH1 = 0,
		OhByteH2 = 1,
		OhByteH3 = 2,
		OhByteB2 = 3,
		OhByteK1 = 4,
		OhByteK2 = 5,
		OhByteD4 = 6,
		OhByteD5 = 7,
		OhByteD6 = 8,
		OhByteD7 = 9,
		OhByteD8 = 10,
		OhByteD9 = 11,
		OhByteD10 = 12,
		OhByteD11 = 13,
		OhByteD12 = 14,
		OhByteZ1S1 = 15,
		OhByteZ2M0M1 = 16,
		OhByteE2 = 17,
		emOhH1 = OhByteH1,
		eMsOhByteH1Rx = OhByteH1,
		emOhH2 = OhByteH2,
		eMsOhByteH2Rx = OhByteH2,
		emOhH3 = OhByteH3,
		eMsOhByteH3Rx = OhByteH3,
		emOhB2 = OhByteB2,
		eMsOhByteB2Rx = OhByteB2,
		emOhK1 = OhByteK1,
		eMsOhByteK1Rx = OhByteK1,
		emOhK2 = OhByteK2,
		eMsOhByteK2Rx = OhByteK2,
		emOhD4 = OhByteD4,
		eMsOhByteD4Rx = OhByteD4,
		emOhD5 = OhByteD5,
		eMsOhByteD5Rx = OhByteD5,
		emOhD6 = OhByteD6,
		eMsOhByteD6Rx = OhByteD6,
		emOhD7 = OhByteD7,
		eMsOhByteD7Rx = OhByteD7,
		emOhD8 = OhByteD8,
		eMsOhByteD8Rx = OhByteD8,
		emOhD9 = OhByteD9,
		eMsOhByteD9Rx = OhByteD9,
		emOhD10 = OhByteD10,
		eMsOhByteD10Rx = OhByteD10,
		emOhD11 = OhByteD11,
		eMsOhByteD11Rx = OhByteD11,
		emOhD12 = OhByteD12,
		eMsOhByteD12Rx = OhByteD12,
		emOhS1 = OhByteZ1S1,
		eMsOhByteS1zOrszRx = OhByteZ1S1,
		emOhM1 = OhByteZ2M0M1,
		eMsOhByteM0M1orZ2Rx = OhByteZ2M0M1,
		emOhE2 = OhByteE2,
		eMsOhByteE2Rx = OhByteE2
	}
	#endregion

	#region ESynchStatusMessage
	/// <summary>
	/// Synchronization status message (S1).
	/// </summary>
	public enum ESynchStatusMessage
	{
		SsmQualityUnknown = 0,
		SsmG811 = 1,
		SsmG812Transit = 2,
		SsmG812Local = 3,
		SsmG813 = 4,
		SsmDoNotUse = 5
	}
	#endregion

	#region ESsBits
	/// <summary>
	/// SS bits of the H1 byte.
	/// </summary>
	public enum ESsBits
	{
		SsBitsSonet = 0,
		SsBitsSdh = 1
	}
	#endregion

	#region EApsSwitchingMode
	/// <summary>
	/// APS switching mode.
	/// </summary>
	public enum EApsSwitchingMode
	{
		Linear = 0,
		Ring = 1,
		emOhApsModeLinear = Linear,
		EApsSwitchingModeLinear = Linear,
		emOhApsModeRing = Ring,
		EApsSwitchingModeRing = Ring
	}
	#endregion

	#region EApsLinearRequest
	/// <summary>
	/// Linear APS request (K1).
	/// </summary>
	public enum EApsLinearRequest
	{
		_MENU8_APS_LINEAR_REQUEST_NR = 0,
		_MENU8_APS_LINEAR_REQUEST_DNF = 1,
		_MENU8_APS_LINEAR_REQUEST_RR = 2,
		_MENU8_APS_LINEAR_REQUEST_EXER = 3,
		_MENU8_APS_LINEAR_REQUEST_WTR = 4,
		_MENU8_APS_LINEAR_REQUEST_MS = 5,
		_MENU8_APS_LINEAR_REQUEST_SD = 6,
		_MENU8_APS_LINEAR_REQUEST_SF = 7,
		_MENU8_APS_LINEAR_REQUEST_FS = 8,
		_MENU8_APS_LINEAR_REQUEST_LP = 9
	}
	#endregion

	#region EApsLinearChannelId
	/// <summary>
	/// Linear APS channel (K1).
	/// </summary>
	public enum EApsLinearChannelId
	{
		_MENU8_APS_LINEAR_CHID_0 = 0,
		_MENU8_APS_LINEAR_CHID_1 = 1,
		_MENU8_APS_LINEAR_CHID_15 = 2
	}
	#endregion

	#region EApsLinearArchitecture
	/// <summary>
	/// Linear APS architecture (K2).
	/// </summary>
	public enum EApsLinearArchitecture
	{
		emOhApsLinearArch1plus1 = 0,
		emOhApsLinearArch1to1 = 1
	}
	#endregion

	#region EApsLinearOperationMode
	/// <summary>
	/// Linear APS operation mode (K2).
	/// </summary>
	public enum EApsLinearOperationMode
	{
		_MENU8_OPERATION_MODE_UNIDIRECTIONAL = 0,
		_MENU8_OPERATION_MODE_BIDIRECTIONAL = 1
	}
	#endregion

	#region EApsRingRequest
	/// <summary>
	/// Ring APS bridge request (K1).
	/// </summary>
	public enum EApsRingRequest
	{
		_MENU8_APS_RING_REQUEST_NO = 0,
		_MENU8_APS_RING_REQUEST_RR_R = 1,
		_MENU8_APS_RING_REQUEST_EXER_R = 2,
		_MENU8_APS_RING_REQUEST_WTR = 3,
		_MENU8_APS_RING_REQUEST_MS_R = 4,
		_MENU8_APS_RING_REQUEST_SF_R = 5,
		_MENU8_APS_RING_REQUEST_FS_R = 6,
		_MENU8_APS_RING_REQUEST_LP_S = 7
	}
	#endregion

	#region EApsRingNodeId
	/// <summary>
	/// Ring APS node identifier.
	/// </summary>
	public enum EApsRingNodeId
	{
		_MENU8_APS_RING_NODEID_0 = 0,
		_MENU8_APS_RING_NODEID_1 = 1,
		_MENU8_APS_RING_NODEID_2 = 2,
		_MENU8_APS_RING_NODEID_3 = 3
	}
	#endregion

	#region EApsRingBridgeRequest
	/// <summary>
	/// Ring APS bridge request code (K2).
	/// </summary>
	public enum EApsRingBridgeRequest
	{
		emOhApsRingBridgeNot2fBridgeRequest = 0,
		emOhApsRingBridgeShortPath = 1,
		emOhApsRingBridgeLongPath = 2
	}
	#endregion

	#region EApsRingOperationMode
	/// <summary>
	/// Ring APS status (K2).
	/// </summary>
	public enum EApsRingOperationMode
	{
		emOhApsRingOpModeIdle = 0,
		emOhApsRingOpModeTwoFiber = 1,
		emOhApsRingOpModeBridged = 2,
		emOhApsRingOpModeRdiL = 3,
		emOhApsRingOpModeAisL = 4
	}
	#endregion

	#region EPathAlarmType
	/// <summary>
	/// High order path alarms.
	/// </summary>
	public enum EPathAlarmType
	{
		Ais = 0,
		Lop = 1,
		Rdi = 2,
		ErdiPsd = 3,
		ErdiPcd = 4,
		ErdiPpd = 5,
		Uneq = 6,
		Plm = 7,
		Tim = 8,
		Lom = 9,
		Pdi = 10,
		PathAis = Ais,
		PathLop = Lop,
		PathRdi = Rdi,
		PathErdiPsd = ErdiPsd,
		PathErdiPcd = ErdiPcd,
		PathErdiPpd = ErdiPpd,
		PathUneq = Uneq,
		PathPlm = Plm,
		PathTim = Tim,
		PathLom = Lom,
		PathPdi = Pdi
	}
	#endregion

	#region EPathErrorType
	/// <summary>
	/// High order path errors.
	/// </summary>
	public enum EPathErrorType
	{
		B3 = 0,
		Rei = 1,
		PathB3 = B3,
		PathRei = Rei
	}
	#endregion

	#region EPathOhByte
	/// <summary>
	/// High order path overhead bytes.
	/// </summary>
	public enum EPathOhByte
	{
		EPathOhByteJ1 = 0,
		EPathOhByteB3 = 1,
		EPathOhByteC2 = 2,
		EPathOhByteG1 = 3,
		EPathOhByteF2 = 4,
		EPathOhByteH4 = 5,
		EPathOhByteZ3 = 6,
		EPathOhByteZ4 = 7,
		EPathOhByteZ5 = 8,
		enPathJ1 = EPathOhByteJ1,
		ePAYHP_OhByteJ1 = EPathOhByteJ1,
		ePathOb_J1 = EPathOhByteJ1,
		J1 = EPathOhByteJ1,
		enPathB3 = EPathOhByteB3,
		ePAYHP_OhByteB3 = EPathOhByteB3,
		ePathOb_B3 = EPathOhByteB3,
		B3 = EPathOhByteB3,
		enPathC2 = EPathOhByteC2,
		ePAYHP_OhByteC2 = EPathOhByteC2,
		ePathOb_C2 = EPathOhByteC2,
		C2 = EPathOhByteC2,
		enPathG1 = EPathOhByteG1,
		ePAYHP_OhByteG1 = EPathOhByteG1,
		ePathOb_G1 = EPathOhByteG1,
		G1 = EPathOhByteG1,
		enPathF2 = EPathOhByteF2,
		ePAYHP_OhByteF2 = EPathOhByteF2,
		ePathOb_F2 = EPathOhByteF2,
		F2 = EPathOhByteF2,
		enPathH4 = EPathOhByteH4,
		ePAYHP_OhByteH4 = EPathOhByteH4,
		ePathOb_H4 = EPathOhByteH4,
		H4 = EPathOhByteH4,
		enPathZ3 = EPathOhByteZ3,
		ePAYHP_OhByteZ3 = EPathOhByteZ3,
		ePathOb_Z3 = EPathOhByteZ3,
		Z3 = EPathOhByteZ3,
		enPathZ4 = EPathOhByteZ4,
		ePAYHP_OhByteZ4 = EPathOhByteZ4,
		ePathOb_Z4 = EPathOhByteZ4,
		Z4 = EPathOhByteZ4,
		enPathZ5 = EPathOhByteZ5,
		ePAYHP_OhByteZ5 = EPathOhByteZ5,
		ePathOb_Z5 = EPathOhByteZ5,
		Z5 = EPathOhByteZ5
	}
	#endregion

	#region EPathSignalLabelSdh
	/// <summary>
	/// High order path signal label (C2).
	/// </summary>
	public enum EPathSignalLabelSdh
	{
		Unequipped = 0,
		Equipped = 1,
		TuStructure = 2,
		LockedTu = 3,
		AsyncC3 = 4,
		AsyncC4 = 5,
		Atm = 6,
		Mapos = 7,
		Gfp = 8,
		TestSignal = 9,
		Vcat = 10,
		Ais = 11
	}
	#endregion

	#region ELopAlarmType
	/// <summary>
	/// Low order path alarms.
	/// </summary>
	public enum ELopAlarmType
	{
		LopAlarmTypeAis = 0,
		LopAlarmTypeLop = 1,
		LopAlarmTypeRdi = 2,
		LopAlarmTypeErdiVsd = 3,
		LopAlarmTypeErdiVcd = 4,
		LopAlarmTypeErdiVpd = 5,
		LopAlarmTypeRfi = 6,
		LopAlarmTypeUneq = 7,
		LopAlarmTypePlm = 8,
		LopAlarmTypeTim = 9
	}
	#endregion

	#region ELopErrorType
	/// <summary>
	/// Low order path errors.
	/// </summary>
	public enum ELopErrorType
	{
		LopErrorTypeBip = 0,
		LopErrorTypeRei = 1
	}
	#endregion

	#region ELowOrderOhByte
	/// <summary>
	/// Low order path overhead bytes.
	/// </summary>
	public enum ELowOrderOhByte
	{
		OhByteV5 = 0,
		OhByteJ2 = 1,
		OhByteZ6N2 = 2,
		OhByteZ7Z4 = 3,
		LOP_OH_BYTE_V5 = OhByteV5,
		ELowOrderOhByte_V5 = OhByteV5,
		LOP_OH_BYTE_J2 = OhByteJ2,
		ELowOrderOhByte_J2 = OhByteJ2,
		LOP_OH_BYTE_Z6 = OhByteZ6N2,
		ELowOrderOhByte_Z6 = OhByteZ6N2,
		LOP_OH_BYTE_Z7 = OhByteZ7Z4,
		ELowOrderOhByte_Z7 = OhByteZ7Z4
	}
	#endregion

	#region EVtSignalLabelSdh
	/// <summary>
	/// Low order path signal label (V5).
	/// </summary>
	public enum EVtSignalLabelSdh
	{
		Unequipped = 0,
		Reserved = 1,
		Asynchronous = 2,
		BitSynchronous = 3,
		ByteSynchronous = 4,
		Extended = 5,
		TestSignal = 6,
		Ais = 7
	}
	#endregion

	#region EDs1Framing
	/// <summary>
	/// DS1 framing.
	/// </summary>
	public enum EDs1Framing
	{
		SON1_04_10_G704 = 0,
		Sf = 1,
		Unframed = 2
	}
	#endregion

	#region EDs1AlarmType
	/// <summary>
	/// DS1 alarms.
	/// </summary>
	public enum EDs1AlarmType
	{
		Ds1AlarmTypeAis = 0,
		Ds1AlarmTypeOof = 1,
		Ds1AlarmTypeRai = 2
	}
	#endregion

	#region EDs1ErrorType
	/// <summary>
	/// DS1 errors.
	/// </summary>
	public enum EDs1ErrorType
	{
		Ds1ErrorTypeCrc6 = 0,
		Ds1ErrorTypeFBit = 1
	}
	#endregion

	#region EDs3Framing
	/// <summary>
	/// DS3 framing.
	/// </summary>
	public enum EDs3Framing
	{
		DS3_FRM_C_BIT = 0,
		DS3_FRM_M13 = 1,
		DS3_FRM_UNFRAMED = 2
	}
	#endregion

	#region EDs3AlarmType
	/// <summary>
	/// DS3 alarms.
	/// </summary>
	public enum EDs3AlarmType
	{
		eDs3AlarmTypeAis = 0,
		eDs3AlarmTypeOof = 1,
		eDs3AlarmTypeRai = 2,
		eDs3AlarmTypeIdle = 3
	}
	#endregion

	#region EDs3ErrorType
	/// <summary>
	/// DS3 errors.
	/// </summary>
	public enum EDs3ErrorType
	{
		eDs3ErrorTypeFBit = 0,
		eDs3ErrorTypePBit = 1,
		eDs3ErrorTypeCBit = 2,
		eDs3ErrorTypeFebe = 3
	}
	#endregion

	#region EE1Framing
	/// <summary>
	/// E1 framing.
	/// </summary>
	public enum EE1Framing
	{
		E1_FRM_PCM30CRC4 = 0,
		E1_FRM_PCM30 = 1,
		E1_FRM_PCM31CRC4 = 2,
		E1_FRM_PCM31 = 3,
		E1_FRM_UNFRAMED = 4
	}
	#endregion

	#region EE1AlarmType
	/// <summary>
	/// E1 alarms.
	/// </summary>
	public enum EE1AlarmType
	{
		eE1_ALARM_TYPE_AIS = 0,
		eE1_ALARM_TYPE_LOF = 1,
		eE1_ALARM_TYPE_RAI = 2,
		eE1_ALARM_TYPE_LOS_MFRAME = 3,
		eE1_ALARM_TYPE_RAI_MFRAME = 4,
		eE1_ALARM_TYPE_LOS_CRC_MFRAME = 5,
		eE1_ALARM_TYPE_TS16_AIS = 6
	}
	#endregion

	#region EE1ErrorType
	/// <summary>
	/// E1 errors.
	/// </summary>
	public enum EE1ErrorType
	{
		eE1_ERROR_TYPE_FAS = 0,
		eE1_ERROR_TYPE_CRC4 = 1,
		eE1_ERROR_TYPE_EBIT = 2
	}
	#endregion

	#region EE2Framing
	/// <summary>
	/// E2 framing.
	/// </summary>
	public enum EE2Framing
	{
		EE2_FRM = 0,
		EE2_UNFRAMED = 1
	}
	#endregion

	#region EE2AlarmType
	/// <summary>
	/// E2 alarms.
	/// </summary>
	public enum EE2AlarmType
	{
		eE2AlarmTypeAis = 0,
		eE2AlarmTypeLof = 1,
		eE2AlarmTypeRai = 2
	}
	#endregion

	#region EE2ErrorType
	/// <summary>
	/// E2 errors.
	/// </summary>
	public enum EE2ErrorType
	{
		eE2ErrorTypeFas = 0
	}
	#endregion

	#region EE3Framing
	/// <summary>
	/// E3 framing.
	/// </summary>
	public enum EE3Framing
	{
		e3Framing_G751 = 0,
		e3Framing_Atm = 1,
		e3Framing_Unframed = 2
	}
	#endregion

	#region EE3AlarmType
	/// <summary>
	/// E3 alarms.
	/// </summary>
	public enum EE3AlarmType
	{
		eE3AlarmTypeAis = 0,
		eE3AlarmTypeLof = 1,
		eE3AlarmTypeRai = 2
	}
	#endregion

	#region EE3ErrorType
	/// <summary>
	/// E3 errors.
	/// </summary>
	public enum EE3ErrorType
	{
		eE3ErrorTypeFas = 0
	}
	#endregion

	#region EE4Framing
	/// <summary>
	/// E4 framing.
	/// </summary>
	public enum EE4Framing
	{
		e4Framing_G751 = 0,
		e4Framing_Llc = 1,
		e4Framing_Unframed = 2
	}
	#endregion

	#region EE4AlarmType
	/// <summary>
	/// E4 alarms.
	/// </summary>
	public enum EE4AlarmType
	{
		eE4AlarmAis = 0,
		eE4AlarmLof = 1,
		eE4AlarmRai = 2
	}
	#endregion

	#region EE4ErrorType
	/// <summary>
	/// E4 errors.
	/// </summary>
	public enum EE4ErrorType
	{
		eE4ErrorFas = 0
	}
	#endregion

	#region EPattern
	/// <summary>
	/// Test pattern.
	/// </summary>
	public enum EPattern
	{
		ePattern_ITU_PRBS_2exp9_1_SP = 0,
		ePattern_ITU_PRBS_2exp11_1_SP = 1,
		ePattern_ITU_PRBS_2exp15_1_SP = 2,
		ePattern_ITU_PRBS_2exp20_1_SP1 = 3,
		ePattern_ITU_PRBS_2exp20_1_SP2 = 4,
		ePattern_ITU_PRBS_2exp23_1_SP = 5,
		ePattern_ITU_CRPAT = 6,
		ePattern_ITU_CRPAT_2exp15_1 = 7,
		ePattern_ITU_CSPAT = 8,
		PATTERN_FILL = 9,
		PATTERN_ALL_1 = 10,
		PATTERN_ALL_0 = 11,
		PATTERN_SD1_SD2 = 12,
		PATTERN_CLOCK = 13,
		PATTERN_INVERTED_SDH_SIGNAL = 14,
		PATTERN_STDG_707_FOR_POINTERS = 15,
		PATTERN_BERT_SPAN = 16,
		PATTERN_RAMP = 17,
		ePattern_UserPattern = 18,
		PATTERN_USER_PROGRAMMABLE = ePattern_UserPattern
	}
	#endregion

	#region EPatternAlarmType
	/// <summary>
	/// Pattern alarms.
	/// </summary>
	public enum EPatternAlarmType
	{
		eAlarmTypeLss = 0,
		eAlarmTypeAllZeros = 1,
		eAlarmTypeAllOnes = 2
	}
	#endregion

	#region EPatternErrorType
	/// <summary>
	/// Pattern errors.
	/// </summary>
	public enum EPatternErrorType
	{
		eErrorTypeBitError = 0
	}
	#endregion

	#region EExternalTimingInterfaceType
	/// <summary>
	/// Interface of the external timing port.
	/// </summary>
	public enum EExternalTimingInterfaceType
	{
		Ds1 = 0,
		E1 = 1,
		Sinusodial2Mhz = 2,
		Sinusodial5Mhz = 3,
		Sinusodial10Mhz = 4
	}
	#endregion

	#region EExternalTimingFraming
	/// <summary>
	/// Framing of the external timing signal.
	/// </summary>
	public enum EExternalTimingFraming
	{
		Unframed = 0,
		Framed = 1
	}
	#endregion

	#region EExternalTimingClockMode
	/// <summary>
	/// Clock mode of the external timing port.
	/// </summary>
	public enum EExternalTimingClockMode
	{
		Internal = 0,
		External = 1
	}
	#endregion

	#region EExternalTimingAlarmTypeTx
	/// <summary>
	/// Transmit alarms of the external timing port.
	/// </summary>
	public enum EExternalTimingAlarmTypeTx
	{
		UnstableInputLocking = 0
	}
	#endregion

	#region EExternalTimingAlarmTypeRx
	/// <summary>
	/// Receive alarms of the external timing port.
	/// </summary>
	public enum EExternalTimingAlarmTypeRx
	{
		Los = 0,
		Lof = 1,
		Ais = 2,
		UnstableFrequency = 3
	}
	#endregion

	#region EBackplaneSynchronizationClockMode
	/// <summary>
	/// Clock mode of the backplane synchronization.
	/// </summary>
	public enum EBackplaneSynchronizationClockMode
	{
		Internal = 0,
		Backplane = 1
	}
	#endregion

	#region EBackplaneSynchronizationAlarmTypeTx
	/// <summary>
	/// Transmit alarms of the backplane synchronization.
	/// </summary>
	public enum EBackplaneSynchronizationAlarmTypeTx
	{
		SyncLoc = 0
	}
	#endregion

	#region EPdhBackgrounds
	/// <summary>
	/// Background payload of the PDH signals.
	/// </summary>
	public enum EPdhBackgrounds
	{
		AllOnes = 0,
		AllZeros = 1,
		Prbs = 2
	}
	#endregion

	#region ESdhBackgrounds
	/// <summary>
	/// Background payload of the SDH signals.
	/// </summary>
	public enum ESdhBackgrounds
	{
		Unequipped = 0,
		AllOnes = 1,
		Prbs = 2
	}
	#endregion

	#region ESdtLayer
	/// <summary>
	/// Layer watched by the service disruption measurement.
	/// </summary>
	public enum ESdtLayer
	{
		SectionRs = 0,
		LineMs = 1,
		Hop = 2,
		Lop = 3,
		Ds1 = 4,
		Ds3 = 5,
		E1 = 6,
		E3 = 7,
		E4 = 8
	}
	#endregion

	#region ESdtTrigger
	/// <summary>
	/// Defect that triggers the service disruption measurement.
	/// </summary>
	public enum ESdtTrigger
	{
		Ais = 0,
		Los = 1,
		Lof = 2,
		Lop = 3,
		Rdi = 4
	}
	#endregion

	#region ESdtAlarmType
	/// <summary>
	/// Alarms of the service disruption measurement.
	/// </summary>
	public enum ESdtAlarmType
	{
		SDT_ALARM_SERVICEDISRUPTION = 0
	}
	#endregion

	#region EVcgAlarmType
	/// <summary>
	/// Virtual concatenation group alarms.
	/// </summary>
	public enum EVcgAlarmType
	{
		EVGAT_Lom = 0,
		EVGAT_Oom1 = 1,
		EVGAT_Oom2 = 2,
		EVGAT_Sqm = 3,
		EVGAT_Path = 4,
		eVcgAlarmLOA = 5
	}
	#endregion

	#region EVcgMemberAlarmType
	/// <summary>
	/// Virtual concatenation member alarms.
	/// </summary>
	public enum EVcgMemberAlarmType
	{
		_AlarmLom = 0,
		_AlarmOom1 = 1,
		_AlarmOom2 = 2,
		_AlarmSqm = 3,
		_AlarmPathSummary = 4
	}
	#endregion

	#region EVcgMemberType
	/// <summary>
	/// Type of a virtual concatenation member.
	/// </summary>
	public enum EVcgMemberType
	{
		Sts1 = 0,
		Sts3c = 1,
		Vc3 = 2,
		Vc4 = 3,
		Vt15 = 4,
		Vc12 = 5
	}
	#endregion

	#region EExternalEthernetSignalInterface
	/// <summary>
	/// Interface of the external Ethernet signal.
	/// </summary>
	public enum EExternalEthernetSignalInterface
	{
		eExternalEthernet_802_3 = 0
	}
	#endregion

	#region EExternalEthernetSignalRate
	/// <summary>
	/// Rate of the external Ethernet signal.
	/// </summary>
	public enum EExternalEthernetSignalRate
	{
		e10Mbps = 0,
		e100Mbps = 1,
		e1000Mbps = 2
	}
	#endregion

	#region EExternalEthernetAlarmTypeRx
	/// <summary>
	/// Receive alarms of the external Ethernet port.
	/// </summary>
	public enum EExternalEthernetAlarmTypeRx
	{
		EXT_ETH_ALARM_LINK_LOSS = 0
	}
	#endregion

	#region EGfpCdfUpi
	/// <summary>
	/// User payload identifier of the GFP client data frames.
	/// </summary>
	public enum EGfpCdfUpi
	{
		eCudfUpiDisable = 0,
		eCudfUpiFrameMappedEthernet = 1,
		eCudfUpiTransparentGbE = 2
	}
	#endregion

	#region EGfpExi
	/// <summary>
	/// Extension header identifier of the GFP frames.
	/// </summary>
	public enum EGfpExi
	{
		eCeiExiNormal = 0,
		eCeiExiLinear = 1,
		eCeiExiRing = 2
	}
	#endregion

	#region EGfpChannelCmfUpi
	/// <summary>
	/// User payload identifier of the GFP client management frames.
	/// </summary>
	public enum EGfpChannelCmfUpi
	{
		eCmfUpiLossOfSignal = 0,
		eCmfUpiLossOfSync = 1,
		eCmfUpiFdi = 2,
		eCmfUpiRdi = 3
	}
	#endregion

	#region EGfpFAdapterCounterTypeTx
	/// <summary>
	/// Transmit counters of the GFP-F adapter.
	/// </summary>
	public enum EGfpFAdapterCounterTypeTx
	{
		GFCT_DiscardedPacket = 0
	}
	#endregion

	#region EGfpFAdapterCounterTypeRx
	/// <summary>
	/// Receive counters of the GFP-F adapter.
	/// </summary>
	public enum EGfpFAdapterCounterTypeRx
	{
		GFP_COUNTER_DISCARDED_FRAME = 0
	}
	#endregion

	#region EGfpChannelErrorTypeTx
	/// <summary>
	/// Transmit errors of a GFP channel.
	/// </summary>
	public enum EGfpChannelErrorTypeTx
	{
		eChTxErrorEHecCorrectable = 0,
		eChTxErrorTHecCorrectable = 1
	}
	#endregion

	#region EGfpChannelErrorTypeRx
	/// <summary>
	/// Receive errors of a GFP channel.
	/// </summary>
	public enum EGfpChannelErrorTypeRx
	{
		eChRxErrorEHecCorrectable = 0,
		eChRxErrorTHecCorrectable = 1
	}
	#endregion

	#region EGfpChannelAlarmTypeRx
	/// <summary>
	/// Receive alarms of a GFP channel.
	/// </summary>
	public enum EGfpChannelAlarmTypeRx
	{
		eChRxLOSyncAlarm = 0,
		eChRxCmfOtherCmfAlarm = 1
	}
	#endregion

	#region EGfpChannelCounterTypeTx
	/// <summary>
	/// Transmit counters of a GFP channel.
	/// </summary>
	public enum EGfpChannelCounterTypeTx
	{
		CDF = 0,
		CMF = 1,
		FRAMES_CDF = 2,
		FRAMES_CMF = 3,
		PAYLOAD_BYTES = 4
	}
	#endregion

	#region EGfpChannelCounterTypeRx
	/// <summary>
	/// Receive counters of a GFP channel.
	/// </summary>
	public enum EGfpChannelCounterTypeRx
	{
		eGfpChannelCounterTypeRxFramesCdf = 0,
		eGfpChannelCounterTypeRxBytesCdf = 1,
		eGfpChannelCounterTypeRxPayloadBytesCdf = 2,
		eGfpChannelCounterTypeRxFramesCmf = 3,
		eGfpChannelCounterTypeRxBytesCmf = 4,
		eGfpChannelCounterTypeRxReservedPtiFrames = 5,
		eGfpChannelCounterTypeRxReservedPtiBytes = 6,
		eGfpChannelCounterTypeRxPfiMismatchFrames = 7
	}
	#endregion

	#region EGfpAlarmTypeTx
	/// <summary>
	/// Transmit alarms of the GFP framing.
	/// </summary>
	public enum EGfpAlarmTypeTx
	{
		eTxLFD = 0
	}
	#endregion

	#region EGfpAlarmTypeRx
	/// <summary>
	/// Receive alarms of the GFP framing.
	/// </summary>
	public enum EGfpAlarmTypeRx
	{
		eLFD = 0
	}
	#endregion

	#region EGfpErrorTypeTx
	/// <summary>
	/// Transmit errors of the GFP framing.
	/// </summary>
	public enum EGfpErrorTypeTx
	{
		eGfpTxErrorCHecCorrectable = 0,
		eGfpTxErrorCHecUncorrectable = 1
	}
	#endregion

	#region EGfpErrorTypeRx
	/// <summary>
	/// Receive errors of the GFP framing.
	/// </summary>
	public enum EGfpErrorTypeRx
	{
		eErrorCHecCorrectable = 0,
		eErrorCHecUncorrectable = 1,
		eGfpRxErrorTHecUncorrectable = 2,
		eGfpRxErrorEHecUncorrectable = 3,
		eGfpRxErrorPFcs = 4
	}
	#endregion

	#region EGfpCounterTypeTx
	/// <summary>
	/// Transmit counters of the GFP framing.
	/// </summary>
	public enum EGfpCounterTypeTx
	{
		E_GFP_COUNTER_TYPE_TX_TOTAL_FRAMES = 0,
		E_GFP_COUNTER_TYPE_TX_TOTAL_BYTE = 1,
		E_GFP_COUNTER_TYPE_TX_DATA_FRAMES = 2,
		E_GFP_COUNTER_TYPE_TX_DATA_BYTES = 3,
		E_GFP_COUNTER_TYPE_TX_PAYLOAD_BYTES = 4,
		E_GFP_COUNTER_TYPE_TX_MNGMNT_FRAMES = 5,
		E_GFP_COUNTER_TYPE_TX_MNGMNT_BYTES = 6,
		E_GFP_COUNTER_TYPE_TX_CONTROL_FRAMES = 7
	}
	#endregion

	#region EGfpCounterTypeRx
	/// <summary>
	/// Receive counters of the GFP framing.
	/// </summary>
	public enum EGfpCounterTypeRx
	{
		kGfpCounterTotalFrame = 0,
		kGfpCounterTotalByte = 1,
		kGfpCounterCdf = 2,
		kGfpCounterGfpCdf = 3,
		kGfpCounterPayloadByteCdf = 4,
		kGfpCounterCmf = 5,
		kGfpCounterGfpCmf = 6,
		kGfpCounterIdleFrame = 7,
		kGfpCounterReservedControlFrame = 8,
		kGfpCounterDiscardedFrame = 9,
		kGfpCounterInvalidFrame = 10,
		kGfpCounterCidMismatch = 11,
		kGfpCounterUpiMismatch = 12,
		kGfpCounterExiMismatch = 13
	}
	#endregion

	#region EGfpOhFrameType
	/// <summary>
	/// Type of the GFP frame whose overhead is shown.
	/// </summary>
	public enum EGfpOhFrameType
	{
		edt = 0,
		ecmf = 1,
		erpf = 2
	}
	#endregion

	#region EInstrumentTestID
	/// <summary>
	/// Test of the instrument a saved configuration belongs to (eBerTest is the test folder 0).
	/// </summary>
	public enum EInstrumentTestID
	{
		eBerTest = 0,
		eSafeBerTest = 1
	}
	#endregion

	#region ETestTreeNodeType
	/// <summary>
	/// Type of a node of the test tree. The TestTreeNodeType* names are the types the instrument
	/// reports; the other spellings the program uses get the value of the type they name, or a value of
	/// their own.
	/// eDS1, eE1, eDS3, eE3, eVT15, eVC11, eVC11byTUG3/32Oct and eVC31bySTM1/byTUG32 are read only
	/// where the program counts the STS-1 timeslots of a line rate (48, 12, 3, 1): they name the line
	/// rates.
	/// </summary>
	public enum ETestTreeNodeType
	{
		TestTreeNodeTypeUnknown = 0,
		TestRootNode = 1,
		TestTreeNodeTypeDS1 = 2,
		TestTreeNodeTypeDS3 = 3,
		TestTreeNodeTypeE1 = 4,
		TestTreeNodeTypeE2 = 5,
		TestTreeNodeTypeE3 = 6,
		TestTreeNodeTypeE4 = 7,
		TestTreeNodeTypeAU3 = 8,
		TestTreeNodeTypeTu3VcgLegacy = 9,
		TestTreeNodeTypeStm1 = 10,
		TestTreeNodeTypeStm4 = 11,
		TestTreeNodeTypeStm16 = 12,
		TestTreeNodeTypeOc3 = 13,
		TestTreeNodeTypeOc12 = 14,
		TestTreeNodeTypeOc48 = 15,
		TestTreeNodeTypeAU3v = 16,
		TestTreeNodeTypeAU4 = 17,
		TestTreeNodeTypeAU4v = 18,
		TestTreeNodeTypeAU42c = 19,
		TestTreeNodeTypeAU43c = 20,
		TestTreeNodeTypeAU44c = 21,
		TestTreeNodeTypeAU48c = 22,
		TestTreeNodeTypeAu416c = 23,
		TestTreeNodeTypeSTS1 = 24,
		TestTreeNodeTypeSTS3c = 25,
		TestTreeNodeTypeSTS6c = 26,
		TestTreeNodeTypeSTS9c = 27,
		TestTreeNodeTypeSTS12c = 28,
		TestTreeNodeTypeSTS24c = 29,
		TestTreeNodeTypeSTS48c = 30,
		TestTreeNodeTypePattern = 31,
		TestTreeNodeTypeOptical = 32,
		TestTreeNodeTypeGfpFramming = 33,
		TestTreeNodeTypeExternalEthernet = 34,
		TestTreeNodeTypeSTS3cVcg = 35,
		TestTreeNodeTypeSTS1Vcg = 36,
		TestTreeNodeTypeTu11 = 37,
		TestTreeNodeTypeTu12 = 38,
		TestTreeNodeTypeTu2 = 39,
		TestTreeNodeTypeTu3 = 40,
		TestTreeNodeTypeVT15 = 41,
		TestTreeNodeTypeVT2 = 42,
		TestTreeNodeTypeVT6 = 43,
		TestTreeNodeTypeHOPvcg = 44,
		TestTreeNodeTypeBantam = 45,
		TestTreeNodeTypeBnc = 46,
		TestTreeNodeTypeSTS1e = 47,
		TestTreeNodeTypeSTS3ce = 48,
		TestTreeNodeTypeSTM0e = 49,
		TestTreeNodeTypeSTM1e = 50,
		TestTreeNodeTypeMapping = 51,
		ttnTC = 52,
		aAUG1 = 53,
		eTT_TF_Pointer_Generator_POH = 54,
		ETestTreeNodeTypeVc3 = 55,
		ETestTreeNodeTypeVc4 = 56,
		ETestTreeNodeTypeVc4_Vc3 = 57,
		ETestTreeNodeTypeVc4_Vc3_Tug2_Vc3 = 58,
		eAu4_3_c = 59,
		eAu4_4_c = 60,
		eAu4_7_c = 61,
		eAu4_16_c = 62,
		eTu3_1_v = 63,
		eTug2_1_1_v = 64,
		evc3_1 = 65,
		evc4_1 = 66,
		eTu3_3 = 67,
		eBip5 = 68,
		eVc3_7 = 69,
		eVc3_8 = 70,
		eVc3_5 = 71,
		eVc3_6 = 72,
		eTu3_1 = 73,
		eTu3_2 = 74,
		NodeTypeOtu1 = 75,
		NodeTypeOduNk = 76,
		ettnTestSequence = 77,
		ettnClockSource = 78,
		ettnClockCar = 79,
		ettnSectionTerminatedSettings = 80,
		ettnReceptAdapter = 81,
		eJ0c = 82,
		eC2c = 83,
		eLoTu3Vc3 = 84,
		eF2c = 85,
		eO5c = 86,
		eC4c = 87,
		eH4c = 88,
		TREE_NODE_TYPE_DS2 = 89,
		TREE_NODE_TYPE_VT2_TU3 = 90,
		TREE_NODE_TYPE_GENERIC_2M_1_to_1_1 = 91,
		ttnt_ETestTreeNodeType_HOP_Path = 92,
		ttnt_ETestTreeNodeType_LOP_Path = 93,
		ttnt_ETestTreeNodeType_VC2 = 94,
		eJ1 = 95,
		eJ1b = 96,
		eJ2 = 97,
		eJ2b = 98,
		eSPE = 99,
		EElectricalGenericPathOverlookIsdb = 100,
		EElectricalGenericPathOverlookIsdbMux = 101,
		EElectricalGenericPathOverlookG703PCMMux = 102,
		EElectricalGenericPathOverlookPdh = 103,
		EElectricalGenericPathOverlookPdhMux = 104,
		EElectricalGenericPathOverlookPdhMuxNf = 105,
		eVC11byTUG3 = TestTreeNodeTypeSTM1e,
		eVC11byTUG32Oct = TestTreeNodeTypeSTS3ce,
		eVC31bySTM1 = TestTreeNodeTypeSTM0e,
		eVC31byTUG32 = TestTreeNodeTypeSTS1e,
		eVC31 = 110,
		eOverheadOH1 = 111,
		eMappingLOP1 = 112,
		ePayloadPP1 = 113,
		eSTSId1 = 114,
		eTransportOverheadTOH1 = 115,
		eHigherOrderPath1 = 116,
		eOverheadLOO1 = 117,
		eMappingTU1 = 118,
		eOverheadLOP1 = 119,
		VT15Undefined = 120,
		VT15TUAL = 121,
		VT2Undefined = 122,
		eVC4 = 123,
		ETestTreeNodeType_AU4 = 124,
		ETestTreeNodeType_STS1 = 125,
		ETestTreeNodeType_STS3 = 126,
		ETestTreeNodeType_STS9 = 127,
		ETestTreeNodeType_STS12 = 128,
		eF3c = 129,
		NONE = TestTreeNodeTypeUnknown,
		ettnDS1Sts1PathTerminated = TestRootNode,
		ettnPdhPort = TestTreeNodeTypeDS1,
		eDS1 = TestTreeNodeTypeOc48,
		ettnPathStatus = TestTreeNodeTypeDS3,
		eDS3 = TestTreeNodeTypeOc12,
		ettnPathFiltering = TestTreeNodeTypeE1,
		eE1 = TestTreeNodeTypeStm16,
		ettnIpOhFiltering = TestTreeNodeTypeE2,
		ettnSectionOhFiltering = TestTreeNodeTypeE3,
		eE3 = TestTreeNodeTypeStm4,
		ettnOhByteInsertion = TestTreeNodeTypeE4,
		ettnSdhTs = TestTreeNodeTypeAU3,
		ETestTreeNodeType_STM4 = TestTreeNodeTypeAU3,
		ettnE3CbrMapping = TestTreeNodeTypeStm1,
		ettnJ2CbrMapping = TestTreeNodeTypeStm4,
		ettnE4CbrMapping = TestTreeNodeTypeStm16,
		ettnDS1CbrMapping = TestTreeNodeTypeOc3,
		ettnE1CbrMapping = TestTreeNodeTypeOc12,
		ettnDS3CbrMapping = TestTreeNodeTypeOc48,
		ettnPerlParsing = TestTreeNodeTypeAU3v,
		ettnSdhTug2 = TestTreeNodeTypeAU4,
		ETestTreeNodeType_AU4AIS = TestTreeNodeTypeAU4,
		ettnScriptStepComment = TestTreeNodeTypeAU4v,
		ettnJ0Notification = TestTreeNodeTypeAU42c,
		ETestTreeNodeType_AU4TUG = TestTreeNodeTypeAU42c,
		ettnNotification = TestTreeNodeTypeAU43c,
		ETestTreeNodeType_AU4POINTER = TestTreeNodeTypeAU43c,
		ettnJ1PathTraceDetectorHo = TestTreeNodeTypeAU44c,
		ETestTreeNodeType_STM1 = TestTreeNodeTypeAU44c,
		ettnHoRei = TestTreeNodeTypeAU48c,
		ETestTreeNodeType_VC4 = TestTreeNodeTypeAU48c,
		ettnServerSignalFail = TestTreeNodeTypeAu416c,
		ETestTreeNodeType_VC4TIM = TestTreeNodeTypeAu416c,
		ttnVC4_16C = TestTreeNodeTypeAu416c,
		ettnClientSignal = TestTreeNodeTypeSTS1,
		ETestTreeNodeType_AigAlarm = TestTreeNodeTypeSTS1,
		ettnSdhTu = TestTreeNodeTypeSTS3c,
		ETestTreeNodeType_AU4LOP = TestTreeNodeTypeSTS3c,
		ETestTreeNodeTypeSts3c = TestTreeNodeTypeSTS3c,
		ettnSdhTug3 = TestTreeNodeTypeSTS6c,
		ettnGfpClientSignal = TestTreeNodeTypeSTS9c,
		ettnEth_Port = TestTreeNodeTypeSTS12c,
		ettnEth_1GPort = TestTreeNodeTypeSTS24c,
		ettnEth_10GPort = TestTreeNodeTypeSTS48c,
		ettnGfpFAdapter = TestTreeNodeTypePattern,
		ettnHoSomsDetector = TestTreeNodeTypeOptical,
		ettnGfp = TestTreeNodeTypeGfpFramming,
		ettnGfpF = TestTreeNodeTypeExternalEthernet,
		ettnBitErrorRateEx = TestTreeNodeTypeSTS3cVcg,
		ettnUserIdentifier = TestTreeNodeTypeSTS1Vcg,
		ettnAuSDHMultiplexSection = TestTreeNodeTypeTu11,
		ETestTreeNodeTypeVC3 = TestTreeNodeTypeTu11,
		eVC11 = TestTreeNodeTypeStm1,
		ettnAu3SpePointerDetector = TestTreeNodeTypeTu12,
		ETestTreeNodeTypeVC3Tug2 = TestTreeNodeTypeTu12,
		eTu12 = TestTreeNodeTypeTu12,
		ettnAu4SpePointerDetector = TestTreeNodeTypeTu2,
		ETestTreeNodeTypeTug2 = TestTreeNodeTypeTu2,
		ettnAlarmSignalHoPath = TestTreeNodeTypeTu3,
		ETestTreeNodeTypeTU3 = TestTreeNodeTypeTu3,
		ettnStsPointerCalc = TestTreeNodeTypeVT15,
		ETestTreeNodeType_VT1_5Rx = TestTreeNodeTypeVT15,
		eVT15 = TestTreeNodeTypeOc3,
		ettnStsMultiplexSection = TestTreeNodeTypeVT2,
		ETestTreeNodeType_VT2_6Rx = TestTreeNodeTypeVT2,
		ettnAuPointerCalc = TestTreeNodeTypeVT6,
		ETestTreeNodeType_VT3Rx = TestTreeNodeTypeVT6,
		ettnRsFec = TestTreeNodeTypeHOPvcg,
		ETestTreeNodeType_STM16 = TestTreeNodeTypeHOPvcg,
		ETreeNode_VCAT = TestTreeNodeTypeHOPvcg,
		ettnVt15_2CbrMapping = TestTreeNodeTypeBantam,
		ettnClockPort = TestTreeNodeTypeBnc,
		ettnCbrDetector = TestTreeNodeTypeSTS1e,
		ettnPayloadInd_PTEDetector = TestTreeNodeTypeSTS3ce,
		ettnAU3SpeManagement = TestTreeNodeTypeSTM0e,
		ettnAU4SpeManagement = TestTreeNodeTypeSTM1e,
		ETestTreeNodeTypeVC3_VC3_VC3 = ETestTreeNodeTypeVc4_Vc3,
		ETestTreeNodeTypeVC3_VC3_Tug2_VC3 = ETestTreeNodeTypeVc4_Vc3_Tug2_Vc3
	}
	#endregion
}
