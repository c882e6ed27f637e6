/*
 * Contract for a modal form that is given a property function and a channel page with its list,
 * then shown with ShowDialog.
 */
using System.Windows.Forms;

namespace N9000.UIHost
{
    interface IFormProp
    {
        void PutMF(CPubBattery.APIInstrument.TDevPropFunc AMF);
        void PutChl(N9000.Host.TCustomChlPage AChl, N9000.Host.TChlPageList AList);
        DialogResult ShowDialog();
    }
}
