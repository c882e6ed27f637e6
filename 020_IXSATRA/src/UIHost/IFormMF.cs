/*
 * Members a caller uses to set up a dialog with a device function and channels, then show it
 * modally.
 */
using System.Windows.Forms;
using CPubBattery.APIInstrument;

namespace IXSATRA.UIHost
{
    interface IFormMF
    {
        bool VisiblePortName { get; set; }
        void PutMF(TDevModeFunc AMF);
        void PutChl(Host.TChlPage AChl, Host.TChlPageList AList);
        DialogResult ShowDialog();
    }
}
