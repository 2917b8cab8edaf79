// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// Lists the instrument returns: the available values of a setting, and lists of objects.

using System.Collections;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>List of alarm summary layer values or items the instrument offers.</summary>
	public interface IAlarmSummaryLayerList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		IAlarmSummaryLayer this[int index] { get; }
	}

	/// <summary>List of alarm type values or items the instrument offers.</summary>
	public interface IAlarmTypeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps architecture values or items the instrument offers.</summary>
	public interface IApsArchitectureList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps bridge request values or items the instrument offers.</summary>
	public interface IApsBridgeRequestList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps channel values or items the instrument offers.</summary>
	public interface IApsChannelList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps node id values or items the instrument offers.</summary>
	public interface IApsNodeIdList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps operation mode values or items the instrument offers.</summary>
	public interface IApsOperationModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps request values or items the instrument offers.</summary>
	public interface IApsRequestList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of aps switching mode values or items the instrument offers.</summary>
	public interface IApsSwitchingModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of backplane synchronization clock mode values or items the instrument offers.</summary>
	public interface IBackplaneSynchronizationClockModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of clock mode values or items the instrument offers.</summary>
	public interface IClockModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of device values or items the instrument offers.</summary>
	public interface IDeviceList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		IDevice this[int index] { get; }
	}

	/// <summary>List of error type values or items the instrument offers.</summary>
	public interface IErrorTypeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of external ethernet signal interface values or items the instrument offers.</summary>
	public interface IExternalEthernetSignalInterfaceList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of external ethernet signal rate values or items the instrument offers.</summary>
	public interface IExternalEthernetSignalRateList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of external timing clock mode values or items the instrument offers.</summary>
	public interface IExternalTimingClockModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of external timing interface type values or items the instrument offers.</summary>
	public interface IExternalTimingInterfaceTypeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of framing values or items the instrument offers.</summary>
	public interface IFramingList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of gfp cdf upi values or items the instrument offers.</summary>
	public interface IGfpCdfUpiList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of gfp channel cmf upi values or items the instrument offers.</summary>
	public interface IGfpChannelCmfUpiList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of gfp exi values or items the instrument offers.</summary>
	public interface IGfpExiList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of hardware option values or items the instrument offers.</summary>
	public interface IHardwareOptionList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		IHardwareOption this[int index] { get; }
	}

	/// <summary>List of laser wavelength values or items the instrument offers.</summary>
	public interface ILaserWavelengthList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of lbo values or items the instrument offers.</summary>
	public interface ILboList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of line coding values or items the instrument offers.</summary>
	public interface ILineCodingList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of log record values or items the instrument offers.</summary>
	public interface ILogRecordList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		ILogRecord this[int index] { get; }
	}

	/// <summary>List of module description values or items the instrument offers.</summary>
	public interface IModuleDescriptionList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		IModuleDescription this[int index] { get; }
	}

	/// <summary>List of path signal label values or items the instrument offers.</summary>
	public interface IPathSignalLabelList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of pattern values or items the instrument offers.</summary>
	public interface IPatternList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of pdh background values or items the instrument offers.</summary>
	public interface IPdhBackgroundList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of sdh background values or items the instrument offers.</summary>
	public interface ISdhBackgroundList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of sdt layer values or items the instrument offers.</summary>
	public interface ISdtLayerList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of sdt trigger values or items the instrument offers.</summary>
	public interface ISdtTriggerList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of software option values or items the instrument offers.</summary>
	public interface ISoftwareOptionList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		ISoftwareOption this[int index] { get; }
	}

	/// <summary>List of software package values or items the instrument offers.</summary>
	public interface ISoftwarePackageList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		ISoftwarePackage this[int index] { get; }
	}

	/// <summary>List of ss bits values or items the instrument offers.</summary>
	public interface ISsBitsList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of synch status message values or items the instrument offers.</summary>
	public interface ISynchStatusMessageList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of termination mode values or items the instrument offers.</summary>
	public interface ITerminationModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of test mode values or items the instrument offers.</summary>
	public interface ITestModeList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of test tree node configuration values or items the instrument offers.</summary>
	public interface ITestTreeNodeConfigurationList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Item at the index, counted from 0.</summary>
		ITestTreeNodeConfiguration this[int index] { get; }
	}

	/// <summary>List of test tree node data path values or items the instrument offers.</summary>
	public interface ITestTreeNodeDataPathList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Data path at the index, counted from 1 to Count.</summary>
		ITestTreeNodeDataPath this[int index] { get; }
	}

	/// <summary>List of trace format values or items the instrument offers.</summary>
	public interface ITraceFormatList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Value at the index, counted from 0, as a long (the list enumerates the enumeration values themselves).</summary>
		long this[int index] { get; }
	}

	/// <summary>List of vcg member values or items the instrument offers.</summary>
	public interface IVcgMemberList : IEnumerable
	{
		/// <summary>Number of items.</summary>
		int Count { get; }
		/// <summary>Data path of the member at the index, counted from 0.</summary>
		string this[int index] { get; }
	}
}
