// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System;
using System.IO;
using System.Text;
using System.Xml;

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
		/// The content of the file; IOException (e.g. FileNotFoundException) when it cannot be
		/// read or when it holds something other than an XML document (an empty file is read as
		/// empty).
		/// </summary>
		public string LoadFile(string fileName)
		{
			string data = File.ReadAllText(fileName, Encoding.UTF8);
			if (data.Length != 0)
			{
				try
				{
					XmlDocument document = new XmlDocument();
					document.XmlResolver = null;
					document.LoadXml(data);
				}
				catch (XmlException ex)
				{
					throw new IOException(fileName + " is not a valid persistency file: " + ex.Message, ex);
				}
			}
			return data;
		}
	}
}
