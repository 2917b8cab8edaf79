// Demo stand-in of the instrument: the objects that measure what the loopback carries (GFP
// traffic and overhead, service disruption, external timing), and the settings they read.
using System;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Instrument8100
{
	public partial class Instrument
	{
		/// <summary>
		/// The measuring object kept at a path (null for the other paths): the GFP statistics,
		/// counters and overhead, the service disruption injection and summary alarm, and the
		/// external timing port.
		/// </summary>
		private InstrumentObject CreateMeasuredObject(string path, string baseName)
		{
			if (path.IndexOf("/Gfp/") != -1)
			{
				if (baseName == "Counter")
					return new GfpCounter(this, path);
				if (path.EndsWith("/Gfp/Statistic"))
					return new GfpStatistic(this, path);
				if (baseName == "OhInjection")
					return new GfpOhInjection(this, path);
				if (baseName == "OhStatistic")
					return new GfpOhStatistic(this, path);
			}
			return null;
		}

		/// <summary>
		/// The value of a member of the object at a path as a number (an enum's value, 1 for
		/// true): what the program wrote, else the member's default.
		/// </summary>
		public int Setting(string path, string member)
		{
			InstrumentObject instrumentObject = FindObject(path);
			object value = instrumentObject.GetValue(member);
			if (value == null)
				value = instrumentObject.DefaultFor(member, typeof(int));
			return Convert.ToInt32(value);
		}
	}

	public partial class Loopback
	{
		/// <summary>
		/// The current state of an alarm the instrument measures itself rather than receives
		/// from a Tx object (the GFP client's link loss); null for the other alarms.
		/// </summary>
		private object MeasuredAlarm(string rxPath, string alarmName)
		{
			bool active;
			if (rxPath.EndsWith("/GfpFAdapter/ExternalEthernet/Statistic"))
				active = !new GfpLayer(this, rxPath).Delivers;
			else
				return null;
			if (active)
				GetCounter(rxPath, "Alarm", alarmName).History = true;
			return active;
		}
	}
}
