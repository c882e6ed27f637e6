/*
 * Exposes the `NTXPort` of the channel held in `FChl` through the base class's `NTXPort` property.
 */
using System.Windows.Forms;
using FenveDor;
using CPub;

namespace N61100.Host {
	class THostChlRange : CPubN611.TPubCustomHostChlRange {
		public THostChl FChl;

        public override CPubN611.APIInstrument.TNTXPort NTXPort { get { return FChl.NTXPort;  } }

    }
}
