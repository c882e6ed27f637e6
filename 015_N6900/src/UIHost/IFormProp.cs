/*
 * Contract for a modal property dialog that can take a device function or a channel page and its
 * list.
 */
using System.Windows.Forms;
using N6900.Host;
using N6900.APIInstrument;
namespace N6900.UIHost
    {
    interface IFormProp
        {
        DialogResult ShowDialog();
        void PutMF(TDevPropFunc AMF);
        void PutChl(TChlPage AChl, TChlPageList AList);
        }
    }
