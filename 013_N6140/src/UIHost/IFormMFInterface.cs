/*
 * Contract for mode-function dialogs: the caller passes a channel page with its list and a mode
 * function, then shows the dialog modally.
 */
namespace N6140.UIHost
{
    using N6140.APIInstrument;
    using N6140.Host;
    using System.Windows.Forms;

    internal interface IFormMFInterface
    {
        void PutChl(TChlPage AChl, TChlPageList AList);
        void PutMF(TDevModeFunc AMF);
        DialogResult ShowDialog();

        bool VisiblePortName { get; set; }
    }
}
