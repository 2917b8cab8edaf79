/*
 * Wraps an injection interface so it can travel with an update event; the reference given to the
 * constructor is held and returned by the read-only property without any null check.
 */
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class VcgMemberInjectionUpdatedEventArgs : EventArgs
    {

        private IVcgMemberInjection m_vcgMemberInjection;

        public VcgMemberInjectionUpdatedEventArgs(IVcgMemberInjection vcgMemberInjection)
        {
            m_vcgMemberInjection = vcgMemberInjection;
        }

        /// <summary>
        /// Gets the vcgmemberinjection
        /// </summary>
        public IVcgMemberInjection VcgMemberInjection
        {
            get
            {
                return m_vcgMemberInjection;
            }
        }
    }
}
