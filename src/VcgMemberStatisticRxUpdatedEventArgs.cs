/*
 * Carries a received statistics interface as event data; the differential delay panel reads it
 * from the read-only property, which returns exactly the reference given to the constructor, with
 * no null check.
 */
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class VcgMemberStatisticRxUpdatedEventArgs : EventArgs
    {
        private IVcgMemberStatisticRx m_vcgMemberStatisticRx;

        public VcgMemberStatisticRxUpdatedEventArgs(IVcgMemberStatisticRx vcgMemberStatisticRx)
        {
            m_vcgMemberStatisticRx = vcgMemberStatisticRx;
        }

        /// <summary>
        /// Gets the vcgmemberstatisticrx
        /// </summary>
        public IVcgMemberStatisticRx VcgMemberStatisticRx
        {
            get
            {
                return m_vcgMemberStatisticRx;
            }
        }
    }
}
