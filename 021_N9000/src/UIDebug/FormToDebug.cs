using System;
using System.Windows.Forms;

namespace N9000.UIDebug
{
    /// <summary>
    /// 调试窗口: the debug page in a window of its own; OnMyClose tells the main window that it
    /// is gone (FrameMain.mID_ToDebug_Click).
    /// </summary>
    internal class FormToDebug : CPub.TCustomDlgFormV2
    {
        private FrameDebug FFraDebug;

        public event EventHandler OnMyClose;

        public FormToDebug()
        {
            this.Text = "Debug";
            this.Size = new System.Drawing.Size(640, 480);
            FFraDebug = new FrameDebug();
            FFraDebug.Parent = this;
            FFraDebug.Dock = DockStyle.Fill;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            base.OnFormClosed(e);
            OnMyClose?.Invoke(this, EventArgs.Empty);
        }
    }
}
