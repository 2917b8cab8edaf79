// Small working replacement of the absent Ralsanex.Protocol.Services.Script.Recorder framework, written from this program's calls.
using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Text;
using Ralsanex.Protocol.Services.Presentation;

namespace Ralsanex.Protocol.Services.Script.Recorder
{
	/// <summary>
	/// Builds the VB script of what the user does while recording: object creations, object
	/// assignments, code snippets and the calls made through RecorderProxy objects. Property
	/// reads and Get* calls are left out unless their output is used by the next call.
	/// </summary>
	public sealed class ScriptRecorder
	{
		#region Members
		private static readonly object s_lock = new object();
		private static ArrayList s_lines = new ArrayList();
		private static Hashtable s_names = new Hashtable();
		private static int s_counter = 0;
		private static bool s_isRecording = false;
		// Input parameter (1-based) the output of the next recorded call goes to.
		private static int s_outputParameter = 0;
		// Variable holding an output and the input parameter of the next call it replaces.
		private static string s_outputVariable = null;
		private static int s_outputVariableParameter = 0;
		#endregion

		private ScriptRecorder()
		{
		}

		#region Recording state
		/// <summary>
		/// Starts recording, after what is already queued (see ClearQueue).
		/// </summary>
		public static void StartRecording()
		{
			s_isRecording = true;
		}

		/// <summary>
		/// Stops recording; the queue is kept for the script generator.
		/// </summary>
		public static void StopRecording()
		{
			s_isRecording = false;
		}

		/// <summary>
		/// Empties the queue and forgets the names given to objects.
		/// </summary>
		public static void ClearQueue()
		{
			lock(s_lock)
			{
				s_lines.Clear();
				s_names.Clear();
				s_counter = 0;
				s_outputParameter = 0;
				s_outputVariable = null;
			}
		}

		/// <summary>
		/// The recorded lines, in order.
		/// </summary>
		public static string[] GetRecordedLines()
		{
			lock(s_lock)
			{
				return (string[])s_lines.ToArray(typeof(string));
			}
		}
		#endregion

		#region Generation
		/// <summary>
		/// Records the creation of the proxied object with the given constructor parameters; an
		/// empty name gives it a generated one.
		/// </summary>
		public static void GenerateObjectInstantiation(RecorderProxy proxy, string name, params object[] ctorParameters)
		{
			GenerateObjectInstantiation(proxy, name, false, ctorParameters);
		}

		/// <summary>
		/// Records the creation of the proxied object; force records it even when not recording
		/// (the objects that exist when recording starts).
		/// </summary>
		public static void GenerateObjectInstantiation(RecorderProxy proxy, string name, bool force, object[] ctorParameters)
		{
			lock(s_lock)
			{
				if(proxy == null || !(s_isRecording || force))
					return;
				if(name != null && name.Length > 0)
					s_names[proxy] = name;
				s_lines.Add(nameOf(proxy) + " = New " + typeName(proxy.GetProxiedType()) +
					"(" + formatParameters(ctorParameters) + ")");
			}
		}

		/// <summary>
		/// Records that the object of proxy is obtained by calling method on the object of
		/// sourceProxy, e.g. node = testConfiguration.GetTestTreeNode(path).
		/// </summary>
		public static void GenerateObjectAssignment(RecorderProxy proxy, RecorderProxy sourceProxy, string method, params object[] parameters)
		{
			GenerateObjectAssignment(proxy, sourceProxy, false, method, parameters);
		}

		/// <summary>
		/// As above; force records it even when not recording.
		/// </summary>
		public static void GenerateObjectAssignment(RecorderProxy proxy, RecorderProxy sourceProxy, bool force, string method, params object[] parameters)
		{
			lock(s_lock)
			{
				if(proxy == null || sourceProxy == null || !(s_isRecording || force))
					return;
				s_lines.Add(nameOf(proxy) + " = CType(" + nameOf(sourceProxy) + "." + method +
					"(" + formatParameters(parameters) + "), " + typeName(proxy.GetProxiedType()) + ")");
			}
		}

		/// <summary>
		/// Adds code written by the caller, as it is.
		/// </summary>
		public static void InsertCodeSnippet(string codeSnippet)
		{
			InsertCodeSnippet(codeSnippet, false);
		}

		/// <summary>
		/// Adds code written by the caller; force adds it even when not recording.
		/// </summary>
		public static void InsertCodeSnippet(string codeSnippet, bool force)
		{
			lock(s_lock)
			{
				if(s_isRecording || force)
					s_lines.Add(codeSnippet.TrimEnd());
			}
		}

		/// <summary>
		/// The output of the next recorded call becomes input parameter parameterIndex (from 1)
		/// of the recorded call after it.
		/// </summary>
		public static void UseOutputForNextInputParameter(int parameterIndex)
		{
			lock(s_lock)
			{
				if(s_isRecording)
					s_outputParameter = parameterIndex;
			}
		}

		/// <summary>
		/// Records a call made through a RecorderProxy (called by RecorderProxy.Invoke).
		/// </summary>
		internal static void RecordCall(RecorderProxy proxy, IMethodCallMessage call, object returnValue)
		{
			lock(s_lock)
			{
				if(!s_isRecording)
					return;
				MethodInfo method = call.MethodBase as MethodInfo;
				string methodName = call.MethodName;
				bool hasOutput = method != null && method.ReturnType != typeof(void);
				bool keepOutput = s_outputParameter > 0 && hasOutput;
				if(!keepOutput && isLeftOut(methodName))
					return;

				assignFromSource(proxy);
				string[] parameters = formatValues(call.Args);
				if(s_outputVariable != null && s_outputVariableParameter <= parameters.Length)
				{
					parameters[s_outputVariableParameter - 1] = s_outputVariable;
					s_outputVariable = null;
				}

				string expression;
				if(methodName.StartsWith("set_") && parameters.Length > 0)
				{
					string index = parameters.Length > 1 ? "(" + String.Join(", ", parameters, 0, parameters.Length - 1) + ")" : string.Empty;
					expression = nameOf(proxy) + "." + methodName.Substring(4) + index + " = " + parameters[parameters.Length - 1];
				}
				else if(methodName.StartsWith("get_"))
				{
					expression = nameOf(proxy) + "." + methodName.Substring(4) +
						(parameters.Length > 0 ? "(" + String.Join(", ", parameters) + ")" : string.Empty);
				}
				else
				{
					expression = nameOf(proxy) + "." + methodName + "(" + String.Join(", ", parameters) + ")";
				}

				if(keepOutput)
				{
					s_outputVariable = "output" + (++s_counter);
					s_outputVariableParameter = s_outputParameter;
					s_outputParameter = 0;
					expression = s_outputVariable + " = " + expression;
				}
				s_lines.Add(expression);
			}
		}
		#endregion

		#region Helpers
		// Property reads, event subscriptions, Get* queries and object housekeeping.
		private static bool isLeftOut(string methodName)
		{
			return methodName.StartsWith("get_") || methodName.StartsWith("add_") || methodName.StartsWith("remove_") ||
				methodName.StartsWith("Get") || methodName == "ToString" || methodName == "Equals" ||
				methodName == "InitializeLifetimeService" || methodName == "CreateObjRef";
		}

		// Script name of a proxied object, generated from its type when it has none.
		private static string nameOf(RecorderProxy proxy)
		{
			string name = (string)s_names[proxy];
			if(name == null)
			{
				string type = proxy.GetProxiedType().Name;
				name = Char.ToLowerInvariant(type[0]) + type.Substring(1) + (++s_counter);
				s_names[proxy] = name;
			}
			return name;
		}

		// An object the recording uses before any line named it gets the line assigning it
		// from the named object it comes from (see RecorderProxy.GetSource).
		private static void assignFromSource(RecorderProxy proxy)
		{
			if(s_names.Contains(proxy))
				return;
			string method;
			object[] parameters;
			object source = proxy.GetSource(out method, out parameters);
			foreach(RecorderProxy named in new ArrayList(s_names.Keys))
			{
				if(source != null && named.Target == source)
				{
					s_lines.Add(nameOf(proxy) + " = CType(" + nameOf(named) + "." + method +
						"(" + formatParameters(parameters) + "), " + typeName(proxy.GetProxiedType()) + ")");
					return;
				}
			}
		}

		private static string typeName(Type type)
		{
			return type.FullName.Replace('+', '.');
		}

		private static string formatParameters(object[] parameters)
		{
			return String.Join(", ", formatValues(parameters));
		}

		private static string[] formatValues(object[] parameters)
		{
			string[] values = new string[parameters == null ? 0 : parameters.Length];
			for(int i = 0; i < values.Length; i++)
				values[i] = formatValue(parameters[i]);
			return values;
		}

		// A value as a VB expression.
		private static string formatValue(object value)
		{
			if(value == null)
				return "Nothing";
			if(value is ObjectInstantiationParameter)
				return ((ObjectInstantiationParameter)value).Expression;
			if(RemotingServices.IsTransparentProxy(value))
			{
				RecorderProxy proxy = RemotingServices.GetRealProxy(value) as RecorderProxy;
				if(proxy != null)
				{
					assignFromSource(proxy);
					return nameOf(proxy);
				}
			}
			if(value is string)
				return "\"" + ((string)value).Replace("\"", "\"\"") + "\"";
			if(value is bool)
				return (bool)value ? "True" : "False";
			if(value is Enum)
			{
				// The first name the enum gives the value, not one of its aliases.
				string member = StringManipulations.MemberName(value.GetType(), Convert.ToInt64(value));
				if(Char.IsDigit(member[0]) || member[0] == '-' || member.IndexOf(',') >= 0)
					return "CType(" + Convert.ToInt64(value).ToString(CultureInfo.InvariantCulture) + ", " + typeName(value.GetType()) + ")";
				return typeName(value.GetType()) + "." + member;
			}
			if(value is DateTime)
				return "#" + ((DateTime)value).ToString("MM/dd/yyyy HH:mm:ss", CultureInfo.InvariantCulture) + "#";
			if(value is IFormattable)
				return ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture);
			return "\"" + value.ToString().Replace("\"", "\"\"") + "\"";
		}
		#endregion
	}
}
