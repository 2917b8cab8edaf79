// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// Clock synchronization, module information, software options, logger, performance monitoring and service disruption interfaces.

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>Transmit configuration of the backplane synchronization.</summary>
	public interface IBackplaneSynchronizationConfigurationTx : IBaseObject
	{
		IBackplaneSynchronizationClockModeList GetAvailableClockModes();
		EBackplaneSynchronizationClockMode ClockMode { get; }
		bool BackplaneDropStatus { get; }
	}

	/// <summary>Transmit results of the backplane synchronization.</summary>
	public interface IBackplaneSynchronizationStatisticTx : IBaseObject
	{
		IAlarm GetAlarm(EBackplaneSynchronizationAlarmTypeTx backplaneSynchronizationAlarmTypeTx);
	}

	/// <summary>A pluggable device of a hardware option.</summary>
	public interface IDevice
	{
		string HostingModuleShortName { get; }
		string PartNumber { get; }
		string SerialNumber { get; }
		string Revision { get; }
	}

	/// <summary>Receive results of the error performance monitoring.</summary>
	public interface IEpmsStatisticRx : IBaseObject
	{
		long As { get; }
		long Bbe { get; }
		double Bber { get; }
		long Ec { get; }
		long Efs { get; }
		long Es { get; }
		double Esr { get; }
		long Ses { get; }
		double Sesr { get; }
		long Uas { get; }
		long Dm { get; }
		long Sep { get; }
		double Sepi { get; }
	}

	/// <summary>Receive configuration of the external timing port.</summary>
	public interface IExternalTimingConfigurationRx : IBaseObject
	{
		IExternalTimingInterfaceTypeList GetAvailableInterfaceTypes();
		ILineCodingList GetAvailableLineCodings();
		IFramingList GetAvailableFramings();
		ITerminationModeList GetAvailableTerminationModes();
		EExternalTimingFraming Framing { get; set; }
		EExternalTimingInterfaceType InterfaceType { get; set; }
		ELineCoding LineCoding { get; set; }
		ETerminationMode TerminationMode { get; set; }
	}

	/// <summary>Transmit configuration of the external timing port.</summary>
	public interface IExternalTimingConfigurationTx : IBaseObject
	{
		IExternalTimingInterfaceTypeList GetAvailableInterfaceTypes();
		ILineCodingList GetAvailableLineCodings();
		IFramingList GetAvailableFramings();
		IExternalTimingClockModeList GetAvailableClockModes();
		ILboList GetAvailableLbos();
		EExternalTimingFraming Framing { get; set; }
		EExternalTimingInterfaceType InterfaceType { get; set; }
		ELbo Lbo { get; set; }
		ELineCoding LineCoding { get; set; }
		EExternalTimingClockMode ClockMode { get; set; }
	}

	/// <summary>Receive results of the external timing port.</summary>
	public interface IExternalTimingStatisticRx : IBaseObject
	{
		IAlarm GetAlarm(EExternalTimingAlarmTypeRx externalTimingAlarmTypeRx);
		long Frequency { get; }
		long FrequencyOffset { get; }
		long NominalFrequency { get; }
	}

	/// <summary>Transmit results of the external timing port.</summary>
	public interface IExternalTimingStatisticTx : IBaseObject
	{
		IAlarm GetAlarm(EExternalTimingAlarmTypeTx externalTimingAlarmTypeTx);
	}

	/// <summary>Fault monitoring of the module (temperature alarm).</summary>
	public interface IFaultMonitoringStatistic
	{
		IAlarm GetAlarm(EFaultMonitoringAlarmType faultMonitoringAlarmType);
	}

	/// <summary>A hardware option of the module and its pluggable devices.</summary>
	public interface IHardwareOption
	{
		EDeviceType DeviceType { get; }
		IDeviceList DeviceList { get; }
		string DeviceName { get; }
	}

	/// <summary>One record of the test logger.</summary>
	public interface ILogRecord
	{
		EAlarmState Status { get; }
		int Identifier { get; }
		double Time { get; }
		string Source { get; }
		string Field { get; }
		ELogRecordType Type { get; }
		long Count { get; }
		double Rate { get; }
	}

	/// <summary>Description of one module: name, revision, serial number and calibration date (null when unknown).</summary>
	public interface IModuleDescription
	{
		string ModuleShortName { get; }
		string Revision { get; }
		string SerialNumber { get; }
		object CalibrationDate { get; }
	}

	/// <summary>What the module is made of: hardware options, module descriptions and software packages.</summary>
	public interface IModuleInventory
	{
		IHardwareOptionList HardwareOptionList { get; }
		IModuleDescriptionList ModuleDescriptionList { get; }
		ISoftwarePackageList SoftwarePackageList { get; }
	}

	/// <summary>Receive settings of the service disruption measurement (expected values and monitoring).</summary>
	public interface ISdtInjectionRx : IBaseObject
	{
		bool MeasurementStatus { get; set; }
	}

	/// <summary>An SFP device.</summary>
	public interface ISfpDevice : IDevice
	{
		string PortNumber { get; }
		string Vendor { get; }
		string ConnectorType { get; }
		string Speed { get; }
		string ReachType { get; }
		string Wavelength { get; }
		string FiberMode { get; }
	}

	/// <summary>One software option and whether it is enabled.</summary>
	public interface ISoftwareOption
	{
		string Category { get; }
		string Name { get; }
		bool State { get; }
	}

	/// <summary>Applies a software option key.</summary>
	public interface ISoftwareOptionConfiguration : IBaseObject
	{
		void ApplySoftwareOptionKey(string key);
		/// <summary>The key being entered (CHANGED once it differs from the empty original).</summary>
		string Key { get; set; }
	}

	/// <summary>The installed software options.</summary>
	public interface ISoftwareOptionStatistic
	{
		ISoftwareOptionList SoftwareOptionList { get; }
	}

	/// <summary>An installed software package: name and version.</summary>
	public interface ISoftwarePackage
	{
		string Name { get; }
		string Version { get; }
	}
}
