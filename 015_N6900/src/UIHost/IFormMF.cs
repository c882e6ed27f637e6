using System.Windows.Forms;
using N6900.Host;
using N6900.APIInstrument;
using N6900.UIHost;

namespace N6900.UIHost
{
    /// <summary>
    /// Dialog 的接口交互
    /// </summary>
    interface IFormMF
    {
        /// <summary>
        /// 显示功能的数据内容
        /// </summary>
        void PutMF(TDevModeFunc AMF);
        /// <summary>
        /// 显示设备通道的数据内容
        /// </summary>
        void PutChl(TChlPage AChl,TChlPageList AList);

        DialogResult ShowDialog();
    }
}
