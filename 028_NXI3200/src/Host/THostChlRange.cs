/*
 * Channel range whose NTX port is taken from the THostChl held in FChl.
 */
using CPub;
using CPubN611;
using CSTX;
using FenveDor;
using FenveDor.DB;
using NXI3200.UIHost.SEQ;

namespace NXI3200.Host
{
    class THostChlRange : TPubCustomHostChlRange
    {
        public THostChl FChl;
        /// <summary>
        /// FChl is read on each access, so it must be set before this property is used.
        /// </summary>
        public override CPubN611.APIInstrument.TNTXPort NTXPort { get => FChl.NTXPort; }
    }    
}
