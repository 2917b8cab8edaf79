// Demo stand-in of the instrument: the instrument-definition states (Kernos.Instrument.InstrumentDef.Interop)
// that the program reads while it waits for the instrument, written from this program's calls.
namespace Ralsanex.Kernos.Instrument.InstrumentDef.Interop
{
	/// <summary>
	/// State of the instrument (Instrument.InstrumentState, InstrumentEvStateChangedEventArgs).
	/// The script template spells two of them InitializeInProgress and Defective.
	/// </summary>
	public enum EInstrumentState
	{
		eisINITIALIZING			= 0,
		InitializeInProgress	= 0,
		eisLOADED				= 1,
		eisDEFECTIVE			= 2,
		Defective				= 2,
		eisUNLOADED				= 3
	}

	/// <summary>
	/// Progress of a firmware update (InstrumentEvNotifyFwUpdateProgressChangedEventArgs).
	/// </summary>
	public enum EOperationState
	{
		eosINPROGRESS			= 0,
		eosCOMPLETED			= 1,
		eosFAILEDCOMMTIMEOUT	= 2,
		eosFAILEDHWFAILURE		= 3,
		eosFAILEDMISSINGFILE	= 4
	}

	/// <summary>
	/// Progress of the power-up restore (InstrumentEvNotifyPwUpUpdateProgressChangedEventArgs).
	/// </summary>
	public enum EPowerUpOperationState
	{
		epuosPROCESSING			= 0,
		epuosINPROGRESS			= 1,
		epuosCOMPLETED			= 2
	}
}
