/*
 * Event data carrying one integer timeslot number, which stays zero until Timeslot is set.
 */
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class TimeslotDisplayModeEventArgs : EventArgs
	{
		private int m_timeslot=0;
		
		public TimeslotDisplayModeEventArgs()
		{
		}

		public int Timeslot
		{
			get
			{
				return m_timeslot;
			}
			set
			{
				m_timeslot = value;
			}
		}
	}
}
