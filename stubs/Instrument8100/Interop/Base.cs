// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// Base interfaces shared by the instrument objects, and the alarm, error and counter results.

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>Result of one alarm: its current and history states and the seconds it was raised.</summary>
	public interface IAlarm
	{
		EAlarmState CurrentState { get; }
		EAlarmState HistoryState { get; }
		long AlarmedSeconds { get; }
	}

	/// <summary>Common part of the injection (transmit) objects; the pages set their keyboards' limits through it.</summary>
	public interface IBaseInjection : IBaseObject
	{
	}

	/// <summary>Common part of the instrument objects: the state of the object and of each of its members (by member name), and the limits of a member's value.</summary>
	public interface IBaseObject
	{
		EObjectState GetObjectState();
		EObjectState GetMemberState(string memberName);
		object GetMemberMinValue(string memberName);
		object GetMemberMaxValue(string memberName);
	}

	/// <summary>Result of one counter: total count and the count of the last second.</summary>
	public interface ICounter
	{
		long TotalCount { get; }
		double LastSecondCount { get; }
	}

	/// <summary>Result of one error: count, rate, errored seconds and its current and history states.</summary>
	public interface IError
	{
		long Count { get; }
		double Rate { get; }
		long ErroredSeconds { get; }
		EAlarmState CurrentState { get; }
		EAlarmState HistoryState { get; }
	}
}
