using System;
using System.Windows.Forms;
using CPub;
using FenveDor;

namespace N9000
{
    /// <summary>
    /// 主窗体: places FrameMain and hands it the form's events (load, shown, closing, resize) and
    /// the worker threads' data (message 3025), as the main program's FormMain does for its host.
    /// </summary>
    public class FormMain : DevExpress.XtraEditors.XtraForm
    {
        private FrameMain FFraMain;

        public FormMain(CPub.Lang.TNLangV2 ALang)
        {
            this.Name = "FormMain";
            this.Text = "N9000";
            this.Size = new System.Drawing.Size(1200, 760);
            FFraMain = new FrameMain();
            FFraMain.SetLanguageMan(ALang);
            FFraMain.Parent = this;
            FFraMain.Dock = DockStyle.Fill;
            FFraMain.EventCloseForm += (sender, e) => Close();
            Load += FormMain_Load;
            Shown += FormMain_Shown;
            FormClosing += FFraMain.EvtFormClosing;
            Resize += (sender, e) => FFraMain.EvtFormResize();
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            // Worker threads post their data to this window (TMyWMTransferDataHelper).
            PublicSys.G_MainMessageHandle = this.Handle;
            FFraMain.EvtFormLoad(sender, e);
            FFraMain.EvtFormResize();
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            FFraMain.EvtFormShown(sender, e);
            FFraMain.DoShowed();
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == TMyWMTransferDataHelper.WM_TransferData)
            {
                FFraMain.ReceiveData(TMyWMTransferDataHelper.GetData(m.WParam.ToInt32()));
            }
            base.WndProc(ref m);
        }
    }
}
