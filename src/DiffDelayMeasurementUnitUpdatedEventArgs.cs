/*
 * Carries a differential delay measurement unit as event data. The value passed to the constructor
 * is stored once and returned unchanged by the read-only property, so every handler sees the same
 * unit.
 */
using Ralsanex.Protocol.SonetSdh.Instrument8100;
using System;

namespace Ralsanex.Protocol.SonetSdh.Sui8100
{
    public class DiffDelayMeasurementUnitUpdatedEventArgs : EventArgs
    {
        private DifferentialDelayMeasurementUnit m_differentialDelayMeasurementUnit;

        public DiffDelayMeasurementUnitUpdatedEventArgs(DifferentialDelayMeasurementUnit differentialDelayMeasurementUnit)
        {
            m_differentialDelayMeasurementUnit = differentialDelayMeasurementUnit;
        }

        public DifferentialDelayMeasurementUnit DifferentialDelayMeasurementUnit
        {
            get
            {
                return m_differentialDelayMeasurementUnit;
            }
        }
    }
}
