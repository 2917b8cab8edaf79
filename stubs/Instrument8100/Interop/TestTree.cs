// Demo stand-in of the instrument's interop interfaces, written from this program's calls.
// Test configuration, test tree, test statistic, injection, preferences and alarm summary interfaces.

using System;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100.Interop
{
	/// <summary>Alarm summary of a test: global, SDT, logger-full and loss-of-clock alarms, and one entry per layer.</summary>
	public interface IAlarmSummary : IBaseObject
	{
		IAlarm GetGlobalAlarm();
		IAlarm GetSdtAlarm();
		IAlarm GetLogFullAlarm();
		IAlarm GetLocAlarm();
		IAlarmSummaryLayerList Layers { get; }
	}

	/// <summary>One layer of the alarm summary, with its current and history states.</summary>
	public interface IAlarmSummaryLayer
	{
		EAlarmSummaryLayer LayerId { get; }
		EAlarmState History { get; }
		EAlarmState Current { get; }
	}

	/// <summary>Configuration of a test: name, description, mode, clock, the test tree (root node, node by data path), and its mount, clear and report data.</summary>
	public interface ITestConfiguration : IBaseObject
	{
		ITestTreeNodeConfiguration GetTestTreeNode(string dataPath);
		void Mount();
		void Clear();
		ETestMode TestMode { get; set; }
		ITestTreeNodeConfiguration RootTestTreeNode { get; }
		IClockModeList GetAvailableClockModes();
		ITestModeList GetAvailableTestModes();
		string TestName { get; set; }
		EClockMode ClockMode { get; set; }
		string TestDescription { get; set; }
		void ConfigureTestTree();
		byte[] GenerateReportData();
	}

	/// <summary>Test control: start and stop (RunningStatus), reset of the statistics and histories.</summary>
	public interface ITestInjection
	{
		bool RunningStatus { get; set; }
		void ResetStatistics();
		void ResetHistories();
	}

	/// <summary>Preferences of a test: backgrounds of the unused payloads and the STS-1 stuff columns.</summary>
	public interface ITestPreferences : IBaseObject
	{
		IPdhBackgroundList GetAvailablePdhBackground();
		ISdhBackgroundList GetAvailableSdhHopBackground();
		ISdhBackgroundList GetAvailableSdhLopBackground();
		bool Sts1StuffColumnStatus { get; set; }
		EPdhBackgrounds PdhBackground { get; set; }
		ESdhBackgrounds SdhHopBackground { get; set; }
		ESdhBackgrounds SdhLopBackground { get; set; }
	}

	/// <summary>Statistic of a test: its state, start time, running time and test alarms.</summary>
	public interface ITestStatistic : IBaseObject
	{
		ETestState TestState { get; }
		IAlarm GetAlarm(ETestAlarms testAlarms);
		DateTime StartTime { get; }
		long RunningTimer { get; }
	}

	/// <summary>Node of the test tree: what it is, its parent and active children; children are added and removed by type and position.</summary>
	public interface ITestTreeNodeConfiguration
	{
		ITestTreeNodeInformation NodeInformation { get; }
		ITestTreeNodeConfiguration Parent { get; }
		ITestTreeNodeConfigurationList ActiveChildren { get; }
		void RemoveChild(ETestTreeNodeType nodeType, int firstLevel, int secondLevel, int thirdLevel, int fourthLevel, int fifthLevel);
		ETestTreeNodeType[] GetAvailableChildTypes();
		void AddChild(ETestTreeNodeType testTreeNodeType, int firstIndex, int secondIndex, int thirdIndex, int fourhtIndex, int fifthIndex);
	}

	/// <summary>One data path of a node (Tx or Rx side), ending with '/'.</summary>
	public interface ITestTreeNodeDataPath
	{
		string DataPath { get; }
		ETestTreeNodeDirection Direction { get; }
	}

	/// <summary>Description of a test tree node: type, position and the data paths of its objects.</summary>
	public interface ITestTreeNodeInformation
	{
		ITestTreeNodeDataPathList DatapathList { get; }
		ETestTreeNodeType NodeType { get; }
		ITestTreeNodePosition NodePosition { get; }
	}

	/// <summary>Position of a node under its parent, on up to five levels (-1 where a level is not used).</summary>
	public interface ITestTreeNodePosition
	{
		int FirstLevelNumber { get; }
		int SecondLevelNumber { get; }
		int ThirdLevelNumber { get; }
		int FourthLevelNumber { get; }
		int FifthLevelNumber { get; }
	}
}
