using System.Windows.Forms;
using CPubBattery.APIInstrument;
using N8330.Host;

namespace N8330.UIHost
{
    /// <summary>
    /// 不同模式的窗体需要实现的接口
    /// </summary>
    interface IFormMF
    {
        /// <summary>
        /// 放入工作模式
        /// </summary>
        /// <param name="AMF">当前的工作模式</param>
        void PutMF(TDevModeFunc AMF);
        /// <summary>
        /// 放入通道信息数据
        /// </summary>
        /// <param name="AChl">通道实例，如果是对比界面，则传入的是列表中的第一个通道</param>
        /// <param name="AList">通道实例列表</param>
        void PutChl(TChlPage AChl, TChlPageList AList);
        /// <summary>
        /// 通过接口调用第三方窗口必须的显示方式，该方式返回 DialogResult
        /// </summary>
        /// <returns></returns>
        DialogResult ShowDialog();
    }
}
