// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System;
using System.IO;
using System.Text;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Writes and reads persistency files. A MarshalByRefObject, so the script recorder can
	/// record its calls through a RecorderProxy.
	/// </summary>
	public class ValidFileAccess : MarshalByRefObject
	{
		/// <summary>
		/// Writes the data into the file (UTF-8), creating its folder; IOException on failure.
		/// </summary>
		public void Save(string fileName, string data)
		{
			string folder = Path.GetDirectoryName(Path.GetFullPath(fileName));
			Directory.CreateDirectory(folder);
			File.WriteAllText(fileName, data, Encoding.UTF8);
		}

		/// <summary>
		/// The content of the file; IOException (e.g. FileNotFoundException) when it cannot be read.
		/// </summary>
		public string LoadFile(string fileName)
		{
			return File.ReadAllText(fileName, Encoding.UTF8);
		}
	}
}
