// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// Connector, section, line, path, overhead and pointer interfaces of the SONET/SDH layers.

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>Receive configuration of the electrical port.</summary>
	public interface IElectricalConnectorConfigurationRx : IBaseObject
	{
		ITerminationModeList GetAvailableTerminationModes();
		ELineCoding LineCoding { get; set; }
		ETerminationMode TerminationMode { get; set; }
		ILineCodingList GetAvailableLineCodings();
	}

	/// <summary>Transmit configuration of the electrical port.</summary>
	public interface IElectricalConnectorConfigurationTx : IBaseObject
	{
		ILboList GetAvailableLbos();
		ILineCodingList GetAvailableLineCodings();
		ELbo Lbo { get; set; }
		ELineCoding LineCoding { get; set; }
	}

	/// <summary>Generation on the electrical port: alarms, errors and the values sent.</summary>
	public interface IElectricalConnectorInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EElectricalConnAlarmTypeRx AlarmType { get; set; }
		EElectricalConnErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AlarmGenerationStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EElectricalConnErrorType electricalConnErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the electrical port.</summary>
	public interface IElectricalConnectorStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EElectricalConnAlarmTypeRx electricalConnAlarmTypeRx);
		IError GetError(EElectricalConnErrorType electricalConnErrorType);
		EInputStatus InputStatus { get; }
		double PowerLevel { get; }
		double Amplitude { get; }
		long Frequency { get; }
		long FrequencyOffset { get; }
		long FrequencyPositiveOffset { get; }
		long FrequencyNegativeOffset { get; }
		long NominalFrequency { get; }
	}

	/// <summary>Transmit results of the electrical port.</summary>
	public interface IElectricalConnectorStatisticTx : IBaseObject
	{
		bool OutputStatus { get; }
	}

	/// <summary>Overhead bytes sent on the high order path.</summary>
	public interface IHighOrderOhInjection : IBaseInjection
	{
		IPathSignalLabelList GetAvailablePathSignalLabels();
		int GetOhByte(EPathOhByte pathOhByte);
		EPathSignalLabelSdh PathSignalLabel { get; set; }
		void SetOhByte(EPathOhByte pathOhByte, int value);
	}

	/// <summary>Overhead bytes received on the high order path.</summary>
	public interface IHighOrderOhStatisticRx : IBaseObject
	{
		int GetOhByte(EPathOhByte pathOhByte);
	}

	/// <summary>Generation on the high order path: alarms, errors and the values sent.</summary>
	public interface IHopInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		ITraceFormatList GetAvailableTraceFormats();
		EPathAlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EPathErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		string GetTrace(ETraceFormat traceFormat);
		ETraceFormat TraceFormat { get; set; }
		bool TraceStatus { get; set; }
		void SendManualError();
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EPathErrorType pathErrorType);
		void SetTrace(ETraceFormat traceFormat, string value);
	}

	/// <summary>Receive settings of the high order path (expected values and monitoring).</summary>
	public interface IHopInjectionRx : IBaseObject
	{
		IPathSignalLabelList GetAvailablePathSignalLabels();
		bool PlmMonitoringStatus { get; set; }
		EPathSignalLabelSdh PathSignalLabel { get; set; }
		ITraceFormatList GetAvailableTraceFormats();
		ETraceFormat ExpectedTraceFormat { get; set; }
		string GetExpectedTrace(ETraceFormat traceFormat);
		bool TimMonitoringStatus { get; set; }
		void SetExpectedTrace(ETraceFormat traceFormat, string traceValue);
	}

	/// <summary>Receive results of the high order path.</summary>
	public interface IHopStatisticRx : IBaseObject
	{
		EPathSignalLabelSdh PathSignalLabel { get; }
		IAlarm GetAlarm(EPathAlarmType pathAlarmType);
		IError GetError(EPathErrorType pathErrorType);
		ETraceFormat TraceFormat { get; }
		string Trace { get; }
	}

	/// <summary>Generation on the low order path: alarms, errors and the values sent.</summary>
	public interface ILopInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		ITraceFormatList GetAvailableTraceFormats();
		ELopAlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		ELopErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		string GetTrace(ETraceFormat traceFormat);
		ETraceFormat TraceFormat { get; set; }
		bool TraceStatus { get; set; }
		void SendManualError();
		void SetErrorType(EErrorGenerationMode errorGenerationMode, ELopErrorType lopErrorType);
		void SetTrace(ETraceFormat traceFormat, string value);
	}

	/// <summary>Receive settings of the low order path (expected values and monitoring).</summary>
	public interface ILopInjectionRx : IBaseObject
	{
		IPathSignalLabelList GetAvailablePathSignalLabels();
		bool PlmMonitoringStatus { get; set; }
		EVtSignalLabelSdh PathSignalLabel { get; set; }
		ITraceFormatList GetAvailableTraceFormats();
		ETraceFormat ExpectedTraceFormat { get; set; }
		string GetExpectedTrace(ETraceFormat traceFormat);
		bool TimMonitoringStatus { get; set; }
		void SetExpectedTrace(ETraceFormat traceFormat, string value);
	}

	/// <summary>Receive results of the low order path.</summary>
	public interface ILopStatisticRx : IBaseObject
	{
		EVtSignalLabelSdh PathSignalLabel { get; }
		IAlarm GetAlarm(ELopAlarmType lopAlarmType);
		IError GetError(ELopErrorType lopErrorType);
		ETraceFormat TraceFormat { get; }
		string Trace { get; }
	}

	/// <summary>Overhead bytes sent on the low order path.</summary>
	public interface ILowOrderOhInjection : IBaseInjection
	{
		IPathSignalLabelList GetAvailablePathSignalLabels();
		int GetOhByte(ELowOrderOhByte lowOrderOhByte);
		EVtSignalLabelSdh PathSignalLabel { get; set; }
		void SetOhByte(ELowOrderOhByte lowOrderOhByte, int value);
	}

	/// <summary>Overhead bytes received on the low order path.</summary>
	public interface ILowOrderOhStatisticRx : IBaseObject
	{
		int GetOhByte(ELowOrderOhByte lowOrderOhByte);
	}

	/// <summary>Generation on the multiplex section: alarms, errors and the values sent.</summary>
	public interface IMultiplexSectionInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EMultiplexSectionAlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EMultiplexSectionErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SendManualError();
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EMultiplexSectionErrorType multiplexSectionErrorType);
	}

	/// <summary>Overhead bytes sent on the multiplex section.</summary>
	public interface IMultiplexSectionOhInjection : IBaseInjection
	{
		EApsSwitchingMode ApsSwitchingMode { get; }
		ISynchStatusMessageList GetAvailableSynchStatusMessages();
		ISsBitsList GetAvailableSsBits();
		IApsSwitchingModeList GetAvailableApsSwitchingModes();
		IApsRequestList GetAvailableApsLinearRequests();
		IApsChannelList GetAvailableApsChannels();
		IApsChannelList GetAvailableApsProtectedChannels();
		IApsArchitectureList GetAvailableApsArchitectures();
		IApsOperationModeList GetAvailableApsLinearOperationModes();
		IApsRequestList GetAvailableApsRingRequests();
		IApsNodeIdList GetAvailableApsDestinationNodeIds();
		IApsNodeIdList GetAvailableApsSourceNodeIds();
		IApsBridgeRequestList GetAvailableApsBridgeRequests();
		IApsOperationModeList GetAvailableApsRingOperationModes();
		EApsLinearArchitecture ApsArchitecture { get; }
		EApsLinearChannelId ApsChannel { get; }
		EApsLinearOperationMode ApsLinearOperationMode { get; }
		EApsLinearChannelId ApsProtectedChannel { get; }
		EApsLinearRequest ApsLinearRequest { get; }
		EApsRingBridgeRequest ApsBridgeRequest { get; }
		EApsRingNodeId ApsDestinationNodeId { get; }
		EApsRingOperationMode ApsRingOperationMode { get; }
		EApsRingNodeId ApsSourceNodeId { get; }
		EApsRingRequest ApsRingRequest { get; }
		ESynchStatusMessage SynchStatusMessage { get; set; }
		ESsBits SsBits { get; set; }
		int GetOhByte(EMultiplexSectionOhByte multiplexSectionOhByte);
		void SetOhByte(EMultiplexSectionOhByte multiplexSectionOhByte, int value);
		void SetLinearAps(EApsLinearRequest request, EApsLinearChannelId channel, EApsLinearChannelId protectedChannel, EApsLinearArchitecture architecture, EApsLinearOperationMode operationMode);
		void SetRingAps(EApsRingRequest request, EApsRingNodeId destinationNodeId, EApsRingNodeId sourceNodeId, EApsRingBridgeRequest bridgeRequest, EApsRingOperationMode operationMode);
	}

	/// <summary>Receive settings of the multiplex section overhead: the APS switching mode the K1/K2 bytes are read in.</summary>
	public interface IMultiplexSectionOhInjectionRx : IBaseObject
	{
		IApsSwitchingModeList GetAvailableApsSwitchingModes();
		EApsSwitchingMode ApsSwitchingMode { get; set; }
	}

	/// <summary>Overhead bytes received on the multiplex section.</summary>
	public interface IMultiplexSectionOhStatisticRx : IBaseObject
	{
		ESynchStatusMessage SynchStatusMessage { get; }
		ESsBits SsBits { get; }
		EApsLinearArchitecture ApsArchitecture { get; }
		EApsLinearChannelId ApsChannel { get; }
		EApsLinearOperationMode ApsLinearOperationMode { get; }
		EApsLinearChannelId ApsProtectedChannel { get; }
		EApsLinearRequest ApsLinearRequest { get; }
		EApsRingBridgeRequest ApsBridgeRequest { get; }
		EApsRingNodeId ApsDestinationNodeId { get; }
		EApsRingOperationMode ApsRingOperationMode { get; }
		EApsRingNodeId ApsSourceNodeId { get; }
		EApsRingRequest ApsRingRequest { get; }
		int GetOhByte(EMultiplexSectionOhByte multiplexSectionOhByte);
	}

	/// <summary>Receive results of the multiplex section.</summary>
	public interface IMultiplexSectionStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EMultiplexSectionAlarmType multiplexSectionAlarmType);
		IError GetError(EMultiplexSectionErrorType multiplexSectionErrorType);
	}

	/// <summary>Transmit configuration of the optical port.</summary>
	public interface IOpticalConnectorConfigurationTx : IBaseObject
	{
		bool LaserStatus { get; set; }
		ILaserWavelengthList GetAvailableLaserWavelengths();
	}

	/// <summary>Generation on the optical port: alarms, errors and the values sent.</summary>
	public interface IOpticalConnectorInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		EOpticalConnAlarmTypeRx AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
	}

	/// <summary>Receive results of the optical port.</summary>
	public interface IOpticalConnectorStatisticRx : IBaseObject
	{
		bool InputStatus { get; }
		double PowerLevel { get; }
		IAlarm GetAlarm(EOpticalConnAlarmTypeRx opticalConnAlarmTypeRx);
		long Frequency { get; }
		long FrequencyOffset { get; }
		long FrequencyPositiveOffset { get; }
		long FrequencyNegativeOffset { get; }
		long NominalFrequency { get; }
	}

	/// <summary>Transmit results of the optical port.</summary>
	public interface IOpticalConnectorStatisticTx : IBaseObject
	{
		bool OutputStatus { get; }
		ELaserWavelength LaserWavelengthDetected { get; }
	}

	/// <summary>Generation on the pointer adjustment: alarms, errors and the values sent.</summary>
	public interface IPointerAdjustmentInjection : IBaseInjection
	{
		int PointerIncrementCount { get; set; }
		int PointerDecrementCount { get; set; }
		int NewPointerValue { get; set; }
		bool NewDataFlagStatus { get; set; }
		void SendPointerIncrement();
		void SendPointerDecrement();
		void SendNewPointerValue();
	}

	/// <summary>Receive results of the pointer adjustment.</summary>
	public interface IPointerAdjustmentStatisticRx : IBaseObject
	{
		int CumulativePointerOffset { get; }
		int CurrentPointerValue { get; }
		long PointerDecrementCount { get; }
		long PointerDecrementSeconds { get; }
		long PointerIncrementCount { get; }
		long PointerIncrementSeconds { get; }
		long PointerWithNDFCount { get; }
		long PointerWithNDFSeconds { get; }
		long PointerWithNormalNDFCount { get; }
		long PointerWithNormalNDFSeconds { get; }
	}

	/// <summary>Transmit results of the pointer adjustment.</summary>
	public interface IPointerAdjustmentStatisticTx : IBaseObject
	{
		int CurrentPointerValue { get; }
	}

	/// <summary>Generation on the regenerator section: alarms, errors and the values sent.</summary>
	public interface IRegeneratorSectionInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		ITraceFormatList GetAvailableTraceFormats();
		ERegeneratorSectionAlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		ERegeneratorSectionErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		bool AutomatedErrorGenerationStatus { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		double AutomatedErrorRate { get; set; }
		int AmountOfManualErrors { get; set; }
		ETraceFormat TraceFormat { get; set; }
		string GetTrace(ETraceFormat traceFormat);
		bool TraceStatus { get; set; }
		void SendManualError();
		void SetErrorType(EErrorGenerationMode errorGenerationMode, ERegeneratorSectionErrorType regeneratorSectionErrorType);
		void SetTrace(ETraceFormat traceFormat, string value);
	}

	/// <summary>Receive settings of the regenerator section (expected values and monitoring).</summary>
	public interface IRegeneratorSectionInjectionRx : IBaseObject
	{
		ITraceFormatList GetAvailableTraceFormats();
		string GetExpectedTrace(ETraceFormat traceFormat);
		ETraceFormat ExpectedTraceFormat { get; set; }
		bool TimMonitoringStatus { get; set; }
		void SetExpectedTrace(ETraceFormat traceFormat, string value);
	}

	/// <summary>Overhead bytes sent on the regenerator section.</summary>
	public interface IRegeneratorSectionOhInjection : IBaseInjection
	{
		int GetOhByte(ERegeneratorSectionOhByte regeneratorSectionOhByte);
		void SetOhByte(ERegeneratorSectionOhByte regeneratorSectionOhByte, int value);
	}

	/// <summary>Overhead bytes received on the regenerator section.</summary>
	public interface IRegeneratorSectionOhStatisticRx : IBaseObject
	{
		int GetOhByte(ERegeneratorSectionOhByte regeneratorSectionOhByte);
	}

	/// <summary>Receive results of the regenerator section.</summary>
	public interface IRegeneratorSectionStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(ERegeneratorSectionAlarmType regeneratorSectionAlarmType);
		IError GetError(ERegeneratorSectionErrorType regeneratorSectionErrorType);
		ETraceFormat TraceFormat { get; }
		string Trace { get; }
	}

	/// <summary>Generation on the TU-3 low order path: alarms, errors and the values sent.</summary>
	public interface ITu3Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		ITraceFormatList GetAvailableTraceFormats();
		EPathAlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EPathErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		string GetTrace(ETraceFormat traceFormat);
		ETraceFormat TraceFormat { get; set; }
		bool TraceStatus { get; set; }
		void SendManualError();
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EPathErrorType pathErrorType);
		void SetTrace(ETraceFormat traceFormat, string value);
	}

	/// <summary>Receive settings of the TU-3 low order path (expected values and monitoring).</summary>
	public interface ITu3InjectionRx : IBaseObject
	{
		ITraceFormatList GetAvailableTraceFormats();
		ETraceFormat ExpectedTraceFormat { get; set; }
		string GetExpectedTrace(ETraceFormat traceFormat);
		bool TimMonitoringStatus { get; set; }
		void SetExpectedTrace(ETraceFormat traceFormat, string newExpectedMessage);
		IPathSignalLabelList GetAvailablePathSignalLabels();
		bool PlmMonitoringStatus { get; set; }
		EPathSignalLabelSdh PathSignalLabel { get; set; }
	}

	/// <summary>Overhead bytes sent on the TU-3 low order path.</summary>
	public interface ITu3OhInjection : IBaseInjection
	{
		IPathSignalLabelList GetAvailablePathSignalLabels();
		int GetOhByte(EPathOhByte pathOhByte);
		EPathSignalLabelSdh PathSignalLabel { get; set; }
		void SetOhByte(EPathOhByte pathOhByte, int value);
	}

	/// <summary>Overhead bytes received on the TU-3 low order path.</summary>
	public interface ITu3OhStatisticRx : IBaseObject
	{
		int GetOhByte(EPathOhByte pathOhByte);
	}

	/// <summary>Receive results of the TU-3 low order path.</summary>
	public interface ITu3StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EPathAlarmType pathAlarmType);
		IError GetError(EPathErrorType pathErrorType);
		ETraceFormat TraceFormat { get; }
		string Trace { get; }
		EPathSignalLabelSdh PathSignalLabel { get; }
	}
}
