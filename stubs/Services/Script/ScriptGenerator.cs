// Small working replacement of the absent Ralsanex.Protocol.Services.Script.Recorder framework, written from this program's calls.
using System;
using System.Collections;
using System.Text;

namespace Ralsanex.Protocol.Services.Script.Recorder
{
	/// <summary>
	/// Writes the VB script of what the ScriptRecorder queued: header lines (references,
	/// options, imports), then a module whose Main runs the recorded lines.
	/// </summary>
	public class ScriptGenerator
	{
		/// <summary>Namespace of the generated script.</summary>
		protected string m_scriptNamespace;
		/// <summary>Assemblies the script references (paths).</summary>
		protected ArrayList m_referenceAssemblies = new ArrayList();

		/// <summary>
		/// Generator of scripts in the given namespace.
		/// </summary>
		public ScriptGenerator(string scriptNamespace)
		{
			m_scriptNamespace = scriptNamespace;
		}

		/// <summary>
		/// Adds an assembly the script references (once).
		/// </summary>
		public void AddReferenceAssembly(string assemblyPath)
		{
			if(!m_referenceAssemblies.Contains(assemblyPath))
				m_referenceAssemblies.Add(assemblyPath);
		}

		/// <summary>
		/// The header of the script: one "'#Reference" comment per referenced assembly, the VB
		/// options (variables are assigned without declaration) and the imports.
		/// </summary>
		public virtual string GenerateHeaderLines(string languagePack)
		{
			StringBuilder header = new StringBuilder();
			header.Append("' Script language: " + languagePack + Environment.NewLine);
			foreach(string assemblyPath in m_referenceAssemblies)
				header.Append("'#Reference " + assemblyPath + Environment.NewLine);
			header.Append("Option Strict Off" + Environment.NewLine);
			header.Append("Option Explicit Off" + Environment.NewLine);
			header.Append("Imports System" + Environment.NewLine);
			return header.ToString();
		}

		/// <summary>
		/// The whole script: the header, then the recorded lines in the Main of a module.
		/// </summary>
		public string GenerateScript(string languagePack)
		{
			StringBuilder script = new StringBuilder(GenerateHeaderLines(languagePack));
			script.Append(Environment.NewLine);
			script.Append("Namespace " + m_scriptNamespace + Environment.NewLine);
			script.Append("Module Script" + Environment.NewLine);
			script.Append("\tSub Main()" + Environment.NewLine);
			foreach(string line in ScriptRecorder.GetRecordedLines())
				script.Append("\t\t" + line + Environment.NewLine);
			script.Append("\tEnd Sub" + Environment.NewLine);
			script.Append("End Module" + Environment.NewLine);
			script.Append("End Namespace" + Environment.NewLine);
			return script.ToString();
		}
	}
}
