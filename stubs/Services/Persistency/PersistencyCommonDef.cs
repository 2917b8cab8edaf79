// Small working replacement of the absent Ralsanex.Protocol.Services.Persistency framework, written from this program's calls.
using System;

namespace Ralsanex.Protocol.Services.Persistency
{
	/// <summary>
	/// Definitions shared by the persistency managers and the data model.
	/// </summary>
	public class PersistencyCommonDef
	{
		/// <summary>
		/// Kinds of data a persistency operation writes.
		/// </summary>
		[Flags]
		public enum PersistencyTypeFlags
		{
			/// <summary>Settings of the test folders (the screens).</summary>
			testFile = 0x01,
			/// <summary>Configuration of the instrument test.</summary>
			testConfigurationFile = 0x02
		}

		/// <summary>
		/// Test folders taking part in a persistency operation: bit i selects test folder i.
		/// </summary>
		[Flags]
		public enum TestRelationFlags
		{
			/// <summary>No test folder: only the other folders are written.</summary>
			NoAssociatedConfiguration = 0x00,
			/// <summary>The first test folder.</summary>
			Tss2 = 0x01,
			/// <summary>The second test folder.</summary>
			Tss3 = 0x02
		}

		/// <summary>
		/// Result of a container's Deserialize.
		/// </summary>
		public enum DeserializeMode
		{
			/// <summary>The data model was read as usual.</summary>
			DeserializeNormal = 0
		}
	}
}
