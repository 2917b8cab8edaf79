// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// Virtual concatenation, GFP and external Ethernet interfaces.

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>Receive configuration of the external Ethernet client.</summary>
	public interface IExternalEthernetConfigurationRx : IBaseObject
	{
		IExternalEthernetSignalInterfaceList GetAvailableSignalInterfaces();
		IExternalEthernetSignalRateList GetAvailableSignalRates();
		EExternalEthernetSignalRate SignalRate { get; set; }
		EExternalEthernetSignalInterface SignalInterface { get; set; }
	}

	/// <summary>Transmit configuration of the external Ethernet client.</summary>
	public interface IExternalEthernetConfigurationTx : IBaseObject
	{
		IExternalEthernetSignalInterfaceList GetAvailableSignalInterfaces();
		IExternalEthernetSignalRateList GetAvailableSignalRates();
		EExternalEthernetSignalRate SignalRate { get; set; }
		EExternalEthernetSignalInterface SignalInterface { get; set; }
	}

	/// <summary>Receive results of the external Ethernet client.</summary>
	public interface IExternalEthernetStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EExternalEthernetAlarmTypeRx externalEthernetAlarmTypeRx);
	}

	/// <summary>Receive configuration of the GFP channel.</summary>
	public interface IGfpChannelConfigurationRx : IBaseObject
	{
		int Cid { get; set; }
		bool ClientDataPfiGenerationStatus { get; set; }
		bool ClientMgtPfiGenerationStatus { get; set; }
	}

	/// <summary>Transmit configuration of the GFP channel.</summary>
	public interface IGfpChannelConfigurationTx : IBaseObject
	{
		int Cid { get; set; }
		bool ClientDataPfiGenerationStatus { get; set; }
		bool ClientMgtPfiGenerationStatus { get; set; }
	}

	/// <summary>Generation on the GFP channel: alarms, errors and the values sent.</summary>
	public interface IGfpChannelInjection : IBaseInjection
	{
		IGfpChannelCmfUpiList GetAvailableChannelCmfUpis();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EGfpChannelCmfUpi ManagementFrameUpiValue { get; set; }
		bool ManagementFrameStatus { get; set; }
		int ManagementFrameInterval { get; set; }
		int ManagementFrameUserDefinedUpiValue { get; set; }
		EGfpChannelErrorTypeTx GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		bool ManualErrorGenerationStatus { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EGfpChannelErrorTypeTx gfpChannelErrorTypeTx);
	}

	/// <summary>Overhead bytes sent on the GFP channel.</summary>
	public interface IGfpChannelOhInjection : IBaseInjection
	{
		int Cid { get; set; }
		int Exi { get; set; }
		int Pfi { get; set; }
		int Pti { get; set; }
		int Spare { get; set; }
		int Upi { get; set; }
		void RestoreToConfiguredOh();
	}

	/// <summary>Receive results of the GFP channel.</summary>
	public interface IGfpChannelStatisticRx : IBaseObject
	{
		ICounter GetCounter(EGfpChannelCounterTypeRx gfpChannelCounterTypeRx);
		IAlarm GetAlarm(EGfpChannelAlarmTypeRx gfpChannelAlarmTypeRx);
		IError GetError(EGfpChannelErrorTypeRx gfpChannelErrorTypeRx);
	}

	/// <summary>Transmit results of the GFP channel.</summary>
	public interface IGfpChannelStatisticTx : IBaseObject
	{
		ICounter GetCounter(EGfpChannelCounterTypeTx gfpChannelCounterTypeTx);
	}

	/// <summary>Receive configuration of the GFP framing.</summary>
	public interface IGfpConfigurationRx : IBaseObject
	{
		IGfpCdfUpiList GetAvailableCdfUpis();
		IGfpExiList GetAvailableExtensionModes();
		EGfpExi ExtensionMode { get; set; }
		EGfpCdfUpi CdfUpi { get; set; }
	}

	/// <summary>Transmit configuration of the GFP framing.</summary>
	public interface IGfpConfigurationTx : IBaseObject
	{
		IGfpCdfUpiList GetAvailableCdfUpis();
		IGfpExiList GetAvailableExtensionModes();
		EGfpExi ExtensionMode { get; set; }
		EGfpCdfUpi CdfUpi { get; set; }
	}

	/// <summary>Transmit configuration of the GFP-F adapter.</summary>
	public interface IGfpFAdapterConfigurationTx : IBaseObject
	{
		int InternalPacketSize { get; set; }
	}

	/// <summary>Receive results of the GFP-F adapter.</summary>
	public interface IGfpFAdapterStatisticRx : IBaseObject
	{
		ICounter GetCounter(EGfpFAdapterCounterTypeRx gfpFAdapterCounterTypeRx);
	}

	/// <summary>Transmit results of the GFP-F adapter.</summary>
	public interface IGfpFAdapterStatisticTx : IBaseObject
	{
		ICounter GetCounter(EGfpFAdapterCounterTypeTx gfpFAdapterCounterTypeTx);
	}

	/// <summary>Generation on the GFP framing: alarms, errors and the values sent.</summary>
	public interface IGfpInjection : IBaseInjection
	{
		IAlarmTypeList GetAvailableAlarmTypes();
		IErrorTypeList GetAvailableErrorTypes(EErrorGenerationMode errorGenerationMode);
		EGfpAlarmTypeTx AlarmType { get; set; }
		bool AlarmGenerationStatus { get; set; }
		EGfpErrorTypeTx GetErrorType(EErrorGenerationMode errorGenerationMode);
		int AmountOfManualErrors { get; set; }
		double AutomatedErrorRate { get; set; }
		bool AutomatedErrorContinuousModeStatus { get; set; }
		bool AutomatedErrorGenerationStatus { get; set; }
		void SendManualError();
		void SetErrorType(EErrorGenerationMode errorGenerationMode, EGfpErrorTypeTx gfpErrorTypeTx);
	}

	/// <summary>Overhead bytes received on the GFP framing.</summary>
	public interface IGfpOhStatisticRx : IBaseObject
	{
		int CHec { get; }
		int Cid { get; }
		int EHec { get; }
		int Exi { get; }
		int Pfi { get; }
		int Pli { get; }
		int Pti { get; }
		int Spare { get; }
		int THec { get; }
		int Upi { get; }
	}

	/// <summary>Receive results of the GFP framing.</summary>
	public interface IGfpStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EGfpAlarmTypeRx gfpAlarmTypeRx);
		IError GetError(EGfpErrorTypeRx gfpErrorTypeRx);
		ICounter GetCounter(EGfpCounterTypeRx gfpCounterTypeRx);
		double BandwidthUsage { get; }
		double MappingEfficiency { get; }
	}

	/// <summary>Transmit results of the GFP framing.</summary>
	public interface IGfpStatisticTx : IBaseObject
	{
		ICounter GetCounter(EGfpCounterTypeTx gfpCounterTypeTx);
		double BandwidthUsage { get; }
		double MappingEfficiency { get; }
	}

	/// <summary>Receive configuration of the virtual concatenation group.</summary>
	public interface IVcgConfigurationRx : IBaseObject
	{
		EVcgMemberType GroupType { get; }
		int GroupSize { get; }
		bool LcasStatus { get; set; }
		IVcgMemberList GetMembers();
	}

	/// <summary>Transmit configuration of the virtual concatenation group.</summary>
	public interface IVcgConfigurationTx : IBaseObject
	{
		bool LcasStatus { get; set; }
		IVcgMemberList GetMembers();
		EVcgMemberType GroupType { get; }
		int GroupSize { get; }
	}

	/// <summary>Generation on the virtual concatenation group: alarms, errors and the values sent.</summary>
	public interface IVcgInjection : IBaseInjection
	{
		void ApplyNewSequenceIndicator();
		void RenumberSequenceIndicator();
	}

	/// <summary>Receive settings of the virtual concatenation group (expected values and monitoring).</summary>
	public interface IVcgInjectionRx : IBaseObject
	{
		void ApplyNewExpectedSequenceIndicator();
		void RenumberExpectedSequenceIndicator();
		void SynchronizeExpectedWithAcceptedSequenceIndicators();
		int LoaThreshold { get; set; }
		bool AutomaticDiffDelayReferenceMemberStatus { get; set; }
		string ManualDiffDelayReferenceMember { get; set; }
	}

	/// <summary>Generation on the virtual concatenation group member: alarms, errors and the values sent.</summary>
	public interface IVcgMemberInjection : IBaseInjection
	{
		int SequenceIndicator { get; set; }
		IAlarmTypeList GetAvailableAlarmTypes();
		bool AlarmGenerationStatus { get; set; }
		EVcgMemberAlarmType AlarmType { get; set; }
		bool SequenceIndicatorValidity { get; }
	}

	/// <summary>Receive settings of the virtual concatenation group member (expected values and monitoring).</summary>
	public interface IVcgMemberInjectionRx : IBaseObject
	{
		int ExpectedSequenceIndicator { get; set; }
		bool ExpectedSequenceIndicatorValidity { get; }
	}

	/// <summary>Receive results of the virtual concatenation group member.</summary>
	public interface IVcgMemberStatisticRx : IBaseObject
	{
		double DifferentialDelay { get; }
		int AcceptedSequenceIndicator { get; }
		IAlarm GetAlarm(EVcgMemberAlarmType vcgMemberAlarmType);
	}

	/// <summary>Receive results of the virtual concatenation group.</summary>
	public interface IVcgStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EVcgAlarmType vcgAlarmType);
		string DiffDelayReferenceMember { get; }
		double MaximumDifferentialDelay { get; }
		string SlowestDifferentialDelayMember { get; }
		string FastestDifferentialDelayMember { get; }
	}
}
