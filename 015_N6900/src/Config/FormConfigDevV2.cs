namespace N6900.Config {
    using System.Windows.Forms;

    using CPub;
    using CSTX;

    using N6900.APIInstrument;

    internal partial class FormConfigDevV2 : CPub.Config.FormPubConfigDevV2 {

        /// <summary>
        /// Initializes a new instance of the <see cref="FormConfigDevV2"/> class.
        /// </summary>
        public FormConfigDevV2() {
        }

        /// <summary>
        /// Supplies the device manager this dialog works with.
        /// </summary>
        protected override void CreateDevMgr() {
            this.FDevMgr = new TDevicesConfig();
        }

        /// <summary>
        /// The DoTXCheck
        /// </summary>
        /// <param name="ACard">The ACard<see cref="TN8KCard"/></param>
        /// <returns>The <see cref="bool"/></returns>
        protected override bool DoTXCheck(TN8KCard ACard) {
            bool result = false;

            // The port is created outside the try so the finally block can always free it.
            var txPort = new TNTXPort();
            try {
                // The card takes the dialog's mode before the port is opened with it.
                ACard.TXMode = TXMode;
                // A port that fails to open counts as a failed check rather than an exception.
                if (!TCustomDevicesConfig.OpenTXPort(ACard, txPort)) {
                    return result;
                }

                result = txPort.CheckSelf();
            }
            finally {
                // Runs on every path, including the early return and an exception from the
                // self-check.
                txPort.Free(false);
            }

            return result;
        }
    }
}
