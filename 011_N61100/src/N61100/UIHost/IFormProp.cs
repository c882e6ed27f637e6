/*
 * Modal form contract receiving a property function and a channel with its list.
 */
using System.Windows.Forms;

namespace N61100.UIHost
{
    internal interface IFormProp
    {
        void PutMF(CPubN611.APIInstrument.TDevPropFunc AMF);

        void PutChl(N61100.Host.TChlPage AChl, N61100.Host.TChlPageList AList);

        DialogResult ShowDialog();

    }

 
  
}
