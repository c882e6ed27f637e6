/*
 * Same dialog contract as IFormMF, but keyed by a property function and without the port-name
 * toggle.
 */
using System.Windows.Forms;
using N69200.Host;
using N69200.APIInstrument;
using SymeRel;
using N69200.UIHost.SEQ;

namespace N69200.UIHost
{
    internal interface IFormProp
    {
        void PutMF(TDevPropFunc AMF);
        DialogResult ShowDialog();
        void PutChl(TChlPage AChl, TChlPageList AList);
    }
}
