/*
 * Modal form contract receiving a mode function, a channel with its list, and port-name
 * visibility.
 */
using System.Windows.Forms;
using CPubN611.APIInstrument;
using N61100.Host;

namespace N61100.UIHost
{
    interface IFormMF
    {
        void PutMF(TDevModeFunc AMF);

        bool VisiblePortName { get; set; }

        void PutChl(N61100.Host.TChlPage AChl, N61100.Host.TChlPageList AList);

        DialogResult ShowDialog();

    }
}
