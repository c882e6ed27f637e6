/*
 * Defines what a mode form must offer: accept a device mode and a channel with its list, toggle
 * port name visibility, and show modally.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Runtime.Remoting.Messaging;

using N8350.Host;
using N8350.APIInstrument;


namespace N8350.UIHost
{
    interface IFormMFInterface 
    {
        // 设备加载方式
        void PutMF(TDevModeFunc AMF);
        bool VisiblePortName { set; get; }
        void PutChl(TChlPage AChl, TChlPageList AList);
        DialogResult ShowDialog();
    }

   
}
