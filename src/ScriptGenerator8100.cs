/*
 * Script generator that registers five instrument interop, report-generator and persistency
 * assemblies before producing the base class's header lines. The assemblies are looked for in the
 * folder that holds the running assembly.
 */
using Ralsanex.Protocol.Services.Script.Recorder;
using System.Reflection;
using System.IO;
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	/// <summary>
	/// Summary description for ScriptGenerator8100.
	/// </summary>
	public class ScriptGenerator8100 : ScriptGenerator
	{
		public ScriptGenerator8100() : base("Ralsanex.SonetSdh.Script")
		{
		}

		public override string GenerateHeaderLines(string languagePack)
		{
			// get the path assembly is running from
			string fileName = Assembly.GetExecutingAssembly().Location;
			// Cuts the location at its last directory separator. "C:\App\Sui.dll" gives "C:\App".
			string path = fileName.Substring(0, fileName.LastIndexOf(System.IO.Path.DirectorySeparatorChar));

			// add the interop dll
			AddReferenceAssembly(path + Path.DirectorySeparatorChar + "Ralsanex.Protocol.SonetSdh.Instrument8100.Interop.dll");
			AddReferenceAssembly(path + Path.DirectorySeparatorChar + "Ralsanex.Kernos.Instrument.InstrumentDef.Interop.dll");
			AddReferenceAssembly(path + Path.DirectorySeparatorChar + "Ralsanex.Protocol.Design.ReportGenerator.dll");
			AddReferenceAssembly(path + Path.DirectorySeparatorChar + "Ralsanex.Protocol.SonetSdh.ReportGenerator8100.dll");
			AddReferenceAssembly(path + Path.DirectorySeparatorChar + "Ralsanex.Protocol.Services.Persistency.dll");

			// The references are added before this base call produces the header lines.
			return base.GenerateHeaderLines (languagePack);
		}

	}
}
