// Demo stand-in of the instrument: its fixed object paths and the reading of its data paths
// (/Instrument8100/Test[@id='1']/Tx/Optical[@id='1']/Oc48[@id='1']/STS1[@id='2,1,3']/).
using System;
using System.Text;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// Fixed paths of the instrument's objects.
	/// </summary>
	public class ObjectPaths
	{
		/// <summary>The instrument unit (System pages).</summary>
		public const string UnitPrefix				= "/Instrument8100/";
		/// <summary>The module, parent of FaultMonitoring.</summary>
		public const string ModulePath				= "/Instrument8100/";
		/// <summary>Test 1.</summary>
		public const string Test1					= "/Instrument8100/Test[@id='1']";
		/// <summary>Test 1, ready for an object name.</summary>
		public const string Test1WithSlash			= Test1 + "/";
		/// <summary>The software options of the instrument.</summary>
		public const string SoftwareOptionStatistic	= "/Instrument8100/SoftwareOptionStatistic";
	}

	/// <summary>
	/// Reads the instrument's data paths: SONET or SDH, the connector, display forms.
	/// </summary>
	public class DataPathBuilder
	{
		private static readonly string[] s_sdhSteps		= new string[] { "stm", "au", "tu", "vc" };
		private static readonly string[] s_sonetSteps	= new string[] { "oc", "sts", "vt" };

		/// <summary>
		/// True when the path goes through an SDH layer (STM-N, AU, TU, VC).
		/// </summary>
		public static bool IsSdh(string dataPath)
		{
			foreach (string step in Steps(dataPath))
			{
				if (StartsWithAny(step, s_sdhSteps))
					return true;
			}
			return false;
		}

		/// <summary>
		/// True when the path's own node is an SDH layer.
		/// </summary>
		public static bool IsSdhNode(string dataPath)
		{
			string[] steps = Steps(dataPath);
			return steps.Length != 0 && StartsWithAny(steps[steps.Length - 1], s_sdhSteps);
		}

		/// <summary>
		/// True when the path's own node is a SONET layer.
		/// </summary>
		public static bool IsSonetNode(string dataPath)
		{
			string[] steps = Steps(dataPath);
			return steps.Length != 0 && StartsWithAny(steps[steps.Length - 1], s_sonetSteps);
		}

		/// <summary>
		/// The connector and the interface on it, e.g. "Bnc/E3" or "Optical/Oc48".
		/// </summary>
		public static string GetInterfaceConnector(string dataPath)
		{
			string[] steps = Steps(dataPath);
			if (steps.Length == 0)
				return string.Empty;
			return steps.Length == 1 ? StepName(steps[0]) : StepName(steps[0]) + "/" + StepName(steps[1]);
		}

		/// <summary>
		/// Name of a VCAT member from its path: its place, e.g. "[1,1,3]" (the group's label names
		/// the member type; the member rows are narrow).
		/// </summary>
		public static string GetVcatMemberName(string dataPath)
		{
			string[] steps = Steps(dataPath);
			if (steps.Length == 0)
				return dataPath;
			string last = steps[steps.Length - 1];
			return "[" + StepIndex(last) + "]";
		}

		/// <summary>
		/// Display form of a test-tree path, e.g. "Tx Optical / OC48 / STS1 [2,1,3] " (ready for
		/// a page title to follow); other paths are returned as they are (they start with "/").
		/// </summary>
		public static string GetDisplayDataPath(string dataPath, bool sdhApplication)
		{
			string[] steps = Steps(dataPath);
			if (steps.Length == 0)
				return dataPath;
			return Direction(dataPath) + " " + Display(steps) + " ";
		}

		/// <summary>
		/// Display form of a test-tree path for the Test Setup page (without direction).
		/// </summary>
		public static string GetDisplayTestSetupDataPath(string dataPath, ETestMode testMode, bool sdhApplication)
		{
			string[] steps = Steps(dataPath);
			if (steps.Length == 0)
				return string.Empty;
			return Display(steps) + " ";
		}

		#region Path reading

		/// <summary>
		/// The test-tree steps of a path (after Tx/ or Rx/); empty for other paths.
		/// </summary>
		private static string[] Steps(string dataPath)
		{
			if (dataPath == null)
				return new string[0];
			int start = dataPath.IndexOf("/Tx/");
			if (start == -1)
				start = dataPath.IndexOf("/Rx/");
			if (start == -1)
				return new string[0];
			string rest = dataPath.Substring(start + 4).Trim('/');
			if (rest.Length == 0)
				return new string[0];
			string[] steps = rest.Split('/');
			// An object name after the last node (Configuration, Statistic...) is no step.
			if (steps[steps.Length - 1].IndexOf('[') == -1)
			{
				string[] nodes = new string[steps.Length - 1];
				Array.Copy(steps, nodes, nodes.Length);
				return nodes;
			}
			return steps;
		}

		private static string Direction(string dataPath)
		{
			return dataPath.IndexOf("/Rx/") != -1 ? "Rx" : "Tx";
		}

		private static string Display(string[] steps)
		{
			StringBuilder text = new StringBuilder();
			for (int i = 0; i < steps.Length; i++)
			{
				if (i != 0)
					text.Append(" / ");
				text.Append(StepName(steps[i]));
				if (i == steps.Length - 1)
					text.Append(" [" + StepIndex(steps[i]) + "]");
			}
			return text.ToString();
		}

		private static string StepName(string step)
		{
			int open = step.IndexOf('[');
			return open == -1 ? step : step.Substring(0, open);
		}

		private static string StepIndex(string step)
		{
			int open = step.IndexOf("='");
			// A step without an index (Gfp) is the only node of its kind there, numbered 1 as
			// the test tree numbers a node without indices.
			if (open == -1)
				return "1";
			return step.Substring(open + 2, step.IndexOf('\'', open + 2) - open - 2);
		}

		private static bool StartsWithAny(string step, string[] prefixes)
		{
			string name = StepName(step).ToLower();
			foreach (string prefix in prefixes)
			{
				if (name.StartsWith(prefix))
					return true;
			}
			return false;
		}

		#endregion
	}
}
