/*
 * Accepts a log record only when its Status equals one of the alarm states given at construction.
 * With no states given, every record is rejected.
 */
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
	public class LogRecordStatusFilter : ILogRecordFilter
	{
		private EAlarmState[] m_acceptableValues;
		public LogRecordStatusFilter(params EAlarmState[] acceptableValues)
		{
			// Copying means later changes to a caller's array don't alter this filter.
			m_acceptableValues = new EAlarmState[acceptableValues.Length];
			for (int i = 0; i < acceptableValues.Length; ++i)
			{
				m_acceptableValues[i] = acceptableValues[i];
			}
		}

		public bool Filter(ref ILogRecord logRecordToFilter)
		{
			bool isAcceptableValue = false;
			for (int i = 0; i < m_acceptableValues.Length && !isAcceptableValue; ++i)
			{
				if (logRecordToFilter.Status == m_acceptableValues[i])
				{
					isAcceptableValue = true;
				}
			}

			return isAcceptableValue;
		}
	}
}
