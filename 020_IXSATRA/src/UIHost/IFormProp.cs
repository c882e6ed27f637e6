/*
 * Interface for a dialog that receives a TDevPropFunc value and a channel page with its list
 * before ShowDialog.
 */
using System.Windows.Forms;

namespace IXSATRA.UIHost
{
    interface IFormProp
    {
        void PutMF(CPubBattery.APIInstrument.TDevPropFunc AMF);
        void PutChl(Host.TChlPage AChl, Host.TChlPageList AList);
        DialogResult ShowDialog();
    }
}
