/*
 * Shows incoming log records in a details ListView, newest first. Debug records are dropped unless
 * debug mode is on, and a record can also raise a message box with its text.
 */
using System.Windows.Forms;
using FenveDor;

namespace CPub
{
    /// <summary>
    /// 日志页：列出主窗口收到的日志记录（TWXLogItem），最新的一条在最前。
    /// </summary>
    public class FrameLog : UserControl
    {
        private ListView lvLog;

        public FrameLog()
        {
            this.lvLog = new ListView();
            this.lvLog.View = View.Details;
            this.lvLog.FullRowSelect = true;
            this.lvLog.Dock = DockStyle.Fill;
            this.lvLog.Columns.Add("时间", 150);
            this.lvLog.Columns.Add("类型", 60);
            this.lvLog.Columns.Add("内容", 400);
            this.lvLog.Columns.Add("描述", 400);
            this.Controls.Add(this.lvLog);
            this.Name = "FrameLog";
        }

        /// <summary>
        /// 显示一条日志。调试记录（IsDebug）只在调试模式下显示；AShowMsg 为 true 时另弹出提示。
        /// </summary>
        public void PutShowLog(TWXLogItem AItem, bool AShowMsg)
        {
            if (AItem.IsDebug && !G_DebugInfo.DebugMode)
                return;
            // The type is looked up by the numeric value of FType, so this array must list the
            // texts in the same order as the enum.
            string[] TypeStr = { "错误", "提示", "异常" };//与 TWXLogTypes 的次序一致
            ListViewItem LItem = new ListViewItem(new string[] {
                AItem.iDate.ToString("yyyy-MM-dd HH:mm:ss"), TypeStr[(int)AItem.FType], AItem.Msg, AItem.Desc });
            // Inserting at index 0 instead of appending keeps the latest record at the top.
            this.lvLog.Items.Insert(0, LItem);
            if (AShowMsg)
                PublicSys.InfMsg(AItem.Msg);
        }
    }
}
