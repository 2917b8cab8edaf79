// Demo stand-in of the instrument: its software option configuration (the key being entered;
// every key is refused, see Instrument.OnAction).
using System;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	/// <summary>
	/// The software option configuration: its Key member is ORIGINAL while empty and CHANGED once
	/// a key was entered, so the key can be applied (and is refused).
	/// </summary>
	public class SoftwareOptionConfiguration : InstrumentObject
	{
		/// <summary>
		/// Configuration at the given path.
		/// </summary>
		public SoftwareOptionConfiguration(Instrument instrument, string path) : base(instrument, path)
		{
		}

		/// <summary>
		/// The state of the key: CHANGED when one was entered.
		/// </summary>
		protected override object MemberState(string member, Type type)
		{
			if (member == "Key")
				return Instrument.StateValue(type, string.Empty.Equals(GetMember("Key", typeof(string))) ? "ORIGINAL" : "CHANGED");
			return base.MemberState(member, type);
		}
	}
}
