using System.Windows.Forms;
using N3918.Host;

namespace N3918.UIHost
{
    /// <summary>
    /// Contract for the output dialogs: PutChl supplies the channels before ShowDialog.
    /// </summary>
    interface IFormMFInterface
    {
        void PutChl(TChlPage AChl, TChlPageList AList);
        DialogResult ShowDialog();
    }
}
