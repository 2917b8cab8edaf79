/*
 * Gives a panel member access to the transmit-side injection object of one VCG member and turns
 * that object's change notifications into a typed update event. The instrument object at the
 * member's path plus "VcatInjection" is requested only when the first handler subscribes and is
 * released when the last one unsubscribes, so the VcgMemberInjection property is usable only in
 * between. A path must be supplied through the string constructor before anyone subscribes.
 * Dispose releases the object if subscribers still hold it.
 */
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using Ralsanex.Protocol.SonetSdh.Instrument8100.Interop;
using Ralsanex.Protocol.Services.Presentation.UI;
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{

    public class VcgMemberDataTx : IDynamicPanelMemberData, IDisposable
    {
        /// <summary>
        /// Taken from the application singleton when each instance is created; if it is null,
        /// subscribing throws.
        /// </summary>
        Instrument m_instrumentInstance = ((Application8100)Ralsanex.Protocol.Design.Sui.SuiBase.Instance).InstrumentInstance;
        string m_vcgMemberPath = string.Empty;
        InstrumentInterface m_vcgMemberInjection;
        #region Constructors
        public VcgMemberDataTx()
        {
        }
        public VcgMemberDataTx(string vcgMemberPath)
            : this()
        {
            m_vcgMemberPath = vcgMemberPath;
        }

        #endregion

        /// <summary>
        /// Releases the instrument object if a subscription created one and still holds it.
        /// </summary>
        public void Dispose()
        {
            if (m_vcgMemberInjection != null)
            {
                // Removing a freshly created delegate works because delegates compare equal by
                // target and method.
                m_vcgMemberInjection.NotifyObjectChanged -= new EventHandler(m_vcgMemberInjection_NotifyObjectChanged);
                InstrumentInterface.Release(m_vcgMemberInjection);
            }


        }
        /// <summary>
        /// Gets the IVcgMemberInjection object.
        /// </summary>
        public IVcgMemberInjection VcgMemberInjection
        {
            get
            {
                return (IVcgMemberInjection)m_vcgMemberInjection.InterfaceInstance;
            }
        }

        /// <summary>
        /// Gets the 8100 data path for the VCG member
        /// </summary>
        public string VcgMemberPath
        {
            get
            {
                return m_vcgMemberPath;
            }
        }


        #region Events

        public event VcgMemberInjectionUpdatedEventHandler VcgMemberInjectionUpdated
        {
            add
            {
                // the first time through create the instrument object reference
                if (onVcgMemberInjectionUpdated == null)
                {
                    // Both an instrument and a non-empty path are required, so an instance made
                    // with the parameterless constructor always throws here.
                    if (m_instrumentInstance != null && !m_vcgMemberPath.Equals(String.Empty))
                    {
                        m_vcgMemberInjection = InstrumentInterface.Request(m_instrumentInstance, m_vcgMemberPath + "VcatInjection");
                        m_vcgMemberInjection.NotifyObjectChanged += new EventHandler(m_vcgMemberInjection_NotifyObjectChanged);
                    }
                    else
                        throw new InvalidOperationException("Can't register to VcgMemberInjectionUpdated while the VcgMemberDataTx is not initialized");
                }
                onVcgMemberInjectionUpdated += value;
            }
            remove
            {
                onVcgMemberInjectionUpdated -= value;
                // Once the last handler is gone the instrument object is released and the field
                // cleared, so a later subscription requests it again.
                if (onVcgMemberInjectionUpdated == null)
                {
                    m_vcgMemberInjection.NotifyObjectChanged -= new EventHandler(m_vcgMemberInjection_NotifyObjectChanged);
                    InstrumentInterface.Release(m_vcgMemberInjection);
                    m_vcgMemberInjection = null;
                }
            }
        }

        private event VcgMemberInjectionUpdatedEventHandler onVcgMemberInjectionUpdated;

        #region Callbacks

        private void m_vcgMemberInjection_NotifyObjectChanged(object sender, EventArgs e)
        {
            // Any NullReferenceException, whether from a cleared reference or from a handler, is
            // swallowed and that notification is dropped.
            try
            {
                if (onVcgMemberInjectionUpdated != null)
                {
                    // The argument carries the interface instance read at notification time rather
                    // than one kept from the subscription.
                    onVcgMemberInjectionUpdated(this, new VcgMemberInjectionUpdatedEventArgs((IVcgMemberInjection)m_vcgMemberInjection.InterfaceInstance));
                }
            }
            catch (NullReferenceException)
            {
            }
        }
        #endregion

        #endregion

    }
}
