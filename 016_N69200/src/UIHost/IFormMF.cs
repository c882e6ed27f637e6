/*
 * Contract for a modal dialog that receives a mode function and a channel page with its list, and
 * can show or hide the port name.
 */
using System.Windows.Forms;
using N69200.Host;
using N69200.APIInstrument;
using SymeRel;
using N69200.UIHost.SEQ;

namespace N69200.UIHost
{
    internal interface IFormMF
    {
        void PutMF(TDevModeFunc AMF);
        bool VisiblePortName { get; set; }
        DialogResult ShowDialog();
        void PutChl(TChlPage AChl, TChlPageList AList);
    }
}
