// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// DS1, DS3, E1 to E4 and pattern interfaces.

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>Receive configuration of the DS1 signal.</summary>
	public interface IDs1ConfigurationRx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EDs1Framing Framing { get; set; }
	}

	/// <summary>Transmit configuration of the DS1 signal.</summary>
	public interface IDs1ConfigurationTx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EDs1Framing Framing { get; set; }
	}

	/// <summary>Generation on the DS1 signal: alarms, errors and the values sent.</summary>
	public interface IDs1Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EDs1AlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EDs1ErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EDs1ErrorType ds1ErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the DS1 signal.</summary>
	public interface IDs1StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EDs1AlarmType ds1AlarmType);
		IError GetError(EDs1ErrorType ds1ErrorType);
	}

	/// <summary>Receive configuration of the DS3 signal.</summary>
	public interface IDs3ConfigurationRx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EDs3Framing Framing { get; set; }
	}

	/// <summary>Transmit configuration of the DS3 signal.</summary>
	public interface IDs3ConfigurationTx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EDs3Framing Framing { get; set; }
	}

	/// <summary>Generation on the DS3 signal: alarms, errors and the values sent.</summary>
	public interface IDs3Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EDs3AlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EDs3ErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EDs3ErrorType ds3ErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the DS3 signal.</summary>
	public interface IDs3StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EDs3AlarmType ds3AlarmType);
		IError GetError(EDs3ErrorType ds3ErrorType);
	}

	/// <summary>Receive configuration of the E1 signal.</summary>
	public interface IE1ConfigurationRx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE1Framing Framing { get; set; }
	}

	/// <summary>Transmit configuration of the E1 signal.</summary>
	public interface IE1ConfigurationTx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE1Framing Framing { get; set; }
	}

	/// <summary>Generation on the E1 signal: alarms, errors and the values sent.</summary>
	public interface IE1Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EE1AlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EE1ErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		int SpareBitSa4 { get; set; }
		int SpareBitSa4Mask { get; }
		int SpareBitSa5 { get; set; }
		int SpareBitSa5Mask { get; }
		int SpareBitSa6 { get; set; }
		int SpareBitSa6Mask { get; }
		int SpareBitSa7 { get; set; }
		int SpareBitSa7Mask { get; }
		int SpareBitSa8 { get; set; }
		int SpareBitSa8Mask { get; }
		int SpareBitSi0 { get; set; }
		int SpareBitSi0Mask { get; }
		int SpareBitSi1 { get; set; }
		int SpareBitSi1Mask { get; }
		int SpareBitTs16 { get; set; }
		int SpareBitTs16Mask { get; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EE1ErrorType e1ErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the E1 signal.</summary>
	public interface IE1StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EE1AlarmType e1AlarmType);
		IError GetError(EE1ErrorType e1ErrorType);
		int SpareBitSa4 { get; }
		int SpareBitSa4Mask { get; }
		int SpareBitSa5 { get; }
		int SpareBitSa5Mask { get; }
		int SpareBitSa6 { get; }
		int SpareBitSa6Mask { get; }
		int SpareBitSa7 { get; }
		int SpareBitSa7Mask { get; }
		int SpareBitSa8 { get; }
		int SpareBitSa8Mask { get; }
		int SpareBitSi0 { get; }
		int SpareBitSi0Mask { get; }
		int SpareBitSi1 { get; }
		int SpareBitSi1Mask { get; }
		int SpareBitTs16 { get; }
		int SpareBitTs16Mask { get; }
	}

	/// <summary>Receive configuration of the E2 signal.</summary>
	public interface IE2ConfigurationRx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE2Framing Framing { get; set; }
	}

	/// <summary>Transmit configuration of the E2 signal.</summary>
	public interface IE2ConfigurationTx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE2Framing Framing { get; set; }
	}

	/// <summary>Generation on the E2 signal: alarms, errors and the values sent.</summary>
	public interface IE2Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EE2AlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EE2ErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		int SpareBitG742 { get; set; }
		int SpareBitG742Mask { get; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EE2ErrorType e2ErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the E2 signal.</summary>
	public interface IE2StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EE2AlarmType e2AlarmType);
		IError GetError(EE2ErrorType e2ErrorType);
		int SpareBitG742 { get; }
		int SpareBitG742Mask { get; }
	}

	/// <summary>Receive configuration of the E3 signal.</summary>
	public interface IE3ConfigurationRx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE3Framing Framing { get; set; }
	}

	/// <summary>Transmit configuration of the E3 signal.</summary>
	public interface IE3ConfigurationTx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE3Framing Framing { get; set; }
	}

	/// <summary>Generation on the E3 signal: alarms, errors and the values sent.</summary>
	public interface IE3Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EE3AlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EE3ErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		int SpareBitG751 { get; set; }
		int SpareBitG751Mask { get; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EE3ErrorType e3ErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the E3 signal.</summary>
	public interface IE3StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EE3AlarmType e3AlarmType);
		IError GetError(EE3ErrorType e3ErrorType);
		int SpareBitG751 { get; }
		int SpareBitG751Mask { get; }
	}

	/// <summary>Receive configuration of the E4 signal.</summary>
	public interface IE4ConfigurationRx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE4Framing Framing { get; set; }
	}

	/// <summary>Transmit configuration of the E4 signal.</summary>
	public interface IE4ConfigurationTx : IBaseObject
	{
		IFramingList GetAvailableFramings();
		EE4Framing Framing { get; set; }
	}

	/// <summary>Generation on the E4 signal: alarms, errors and the values sent.</summary>
	public interface IE4Injection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EE4AlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EE4ErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		int SpareBitG751 { get; set; }
		int SpareBitG751Mask { get; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EE4ErrorType e4ErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the E4 signal.</summary>
	public interface IE4StatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EE4AlarmType e4AlarmType);
		IError GetError(EE4ErrorType e4ErrorType);
		int SpareBitG751 { get; }
		int SpareBitG751Mask { get; }
	}

	/// <summary>Receive configuration of the test pattern.</summary>
	public interface IPatternConfigurationRx : IBaseObject
	{
		IPatternList GetAvailablePatterns();
		EPattern Pattern { get; set; }
		int CurrentUserPatternIndex { get; set; }
		bool ReceiveLiveStatus { get; set; }
		bool InvertedPatternStatus { get; set; }
	}

	/// <summary>Transmit configuration of the test pattern.</summary>
	public interface IPatternConfigurationTx : IBaseObject
	{
		IPatternList GetAvailablePatterns();
		EPattern Pattern { get; set; }
		bool InvertedPatternStatus { get; set; }
		int CurrentUserPatternIndex { get; set; }
	}

	/// <summary>Generation on the test pattern: alarms, errors and the values sent.</summary>
	public interface IPatternInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EPatternAlarmType AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		int AmountOfManualErrors { get; set; }
		EPatternErrorType GetErrorType(EErrorGenerationMode errorGenerationMode);
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EPatternErrorType patternErrorType);
		void SendManualError();
	}

	/// <summary>Receive results of the test pattern.</summary>
	public interface IPatternStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EPatternAlarmType patternAlarmType);
		IError GetError(EPatternErrorType patternErrorType);
	}

	/// <summary>The user patterns, by number.</summary>
	public interface IUserPatternConfiguration : IBaseObject
	{
		int GetUserPattern(int patternNumber);
		void SetUserPattern(int patternNumber, int pattern);
	}
}
