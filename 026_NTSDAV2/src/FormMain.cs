/*
 * Hosts one of two frame implementations, chosen by TAppPublic.DevLX, docked inside pnlDisplay,
 * and routes the frame's exit and file-open events back to the form. On load the form sets its
 * title and size, restores the maximized state from the ini file, centers the quick-button and
 * wait panels, and starts tmrShowed. On its single tick the timer opens the first command-line
 * path. While the frame opens a file, its before and after events show and hide the wait panel. On
 * closing, the frame handles the event first, then the window state is saved and the shared
 * objects are freed. Without a frame, the quick buttons are hidden and the frame calls are
 * skipped.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using CPub;
using N1200;
using N3410;
using FenveDor;
using DevExpress.UserSkins.MySkin;

namespace NTSDAV2
{
    public partial class FormMain : DevExpress.XtraEditors.XtraForm
    {
        private TCustomFrameFXMainV2 FFraFX;

        public FormMain()
        {
            InitializeComponent();
            // Paired with AfxPRIRODOR.FreeObj at the end of FormMain_FormClosing.
            AfxPRIRODOR.LoadObj();
            FFraFX = null;
            // Only DevLX values 1200 and 3410 create a frame; any other value leaves FFraFX null.
            if (IsN1200)
            {
                FFraFX = new N1200.FrameFXMain();
            }
            else if (IsN3410)
            {
                FFraFX = new N3410.FrameFXMain();
            }
            if (FFraFX != null)
            {
                TAppPublic.LangID = AfxPRIRODOR.GetLangID();

                FFraFX.Parent = pnlDisplay;
                FFraFX.Dock = DockStyle.Fill;

                FFraFX.OnMyExit += EvtExit_Click;
                FFraFX.OnOpenFileBefore += EvtOpenFileBefore;
                FFraFX.OnOpenFileAfter += EvtOpenFileAfter;
            }
        }

        private void FormMain_Load(object sender, EventArgs e)
        {
            Text = LangPRIRODOR.C_AppTitle;

            Width = 1280;
            Height = 748;
            TCustomDlgFormV2.AfxSetFormShowCenter(this);

            // Reads the same section and key that FormMain_FormClosing writes, defaulting to 0
            // when absent.
            if (PublicSys.MyIntToBool(PublicSys.ReadIniInt("PRIRODOR", "WindowState", 0)))
            {
                WindowState = FormWindowState.Maximized;
            }

            PublicSys.G_MainMessageHandle = Handle;

            // With pnlQBtn parented to picBak, its transparent BackColor shows the picture instead
            // of pnlDisplay.
            pnlQBtn.Parent = picBak;
            pnlWait.Visible = false;
            // PutQBtn attaches the click handlers with +=, so it must run only once; a second call
            // would make each click run EvtBtnQ_Click twice.
            PutQBtn();
            DoResizePnlQBtn();

            // The tick disables the timer first, so the command-line file is opened at most once
            // and only after Load has finished.
            tmrShowed.Enabled = true;
        }

        private void FormMain_Shown(object sender, EventArgs e)
        {
            if (FFraFX != null)
            {
                FFraFX.EvtFormShown(sender, e);
            }
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (FFraFX != null)
            {
                FFraFX.EvtFormClosing(sender, e);
            }

            // Only maximized or not is stored, so a minimized window is saved the same as a normal
            // one.
            bool FullScreen = (WindowState == FormWindowState.Maximized);
            PublicSys.WriteIniInt("PRIRODOR", "WindowState", PublicSys.MyBoolToInt(FullScreen));

            AfxPRIRODOR.FreeObj();
        }

        public bool IsN1200
        {
            get { return (TAppPublic.DevLX == 1200); }
        }
        public bool IsN3410
        {
            get { return (TAppPublic.DevLX == 3410); }
        }
        public bool IsN3300
        {
            get { return (TAppPublic.DevLX == 3300) || (TAppPublic.DevLX == 3600); }
        }
        public bool IsN6900
        {
            get { return (TAppPublic.DevLX == 6900); }
        }
        public bool IsN69200
        {
            get { return (TAppPublic.DevLX == 69200); }
        }
        public bool IsN38100
        {
            get { return (TAppPublic.DevLX == 38100); }
        }
        public bool IsN38300
        {
            get { return (TAppPublic.DevLX == 38300); }
        }
        public bool IsN35200
        {
            get { return (TAppPublic.DevLX == 35200); }
        }

        private void PutQBtn()
        {
            bool bVisible = FFraFX != null;
            btnQ1.Visible = bVisible;
            btnQ2.Visible = bVisible;

            btnQ1.Text = LangPRIRODOR.barBtnOpen;
            btnQ1.Click += new EventHandler(this.EvtBtnQ_Click);

            btnQ2.Text = LangPRIRODOR.barBtnExit;
            btnQ2.Click += new EventHandler(this.EvtBtnQ_Click);
        }

        private void EvtBtnQ_Click(object sender, EventArgs e)
        {
            if (sender == btnQ1)
            {
                // No null check is needed because btnQ1 is visible only when PutQBtn found FFraFX
                // non-null.
                FFraFX.OpenDlgFile();
            }
            else if (sender == btnQ2)
            {
                Close();
            }
        }

        private void EvtExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void DoResizePnlQBtn()
        {
            Size s = pnlDisplay.ClientSize;
            // Integer division centers each panel; for example, a client width of 1000 and a panel
            // width of 200 give Left = 400.
            pnlQBtn.Left = (s.Width - pnlQBtn.Width) / 2;
            pnlQBtn.Top = (s.Height - pnlQBtn.Height) / 2;
            pnlWait.Left = (s.Width - pnlWait.Width) / 2;
            pnlWait.Top = (s.Height - pnlWait.Height) / 2;
        }

        private void FormMain_Resize(object sender, EventArgs e)
        {
            DoResizePnlQBtn();
        }

        private void tmrShowed_Tick(object sender, EventArgs e)
        {
            tmrShowed.Enabled = false;
            string FileName = "";
            // With no arguments, FileName stays empty, File.Exists returns false, and nothing is
            // opened.
            if (AfxPRIRODOR.ParamStr.Length > 0)
            {
                FileName = AfxPRIRODOR.ParamStr[0];
            }
            if (File.Exists(FileName) && (FFraFX != null))
            {
                FFraFX.OpenFile(FileName);
            }
        }

        private void BeginWait()
        {
            pnlWait.Visible = true;
            pnlWait.BringToFront();
            // DoEvents lets the wait panel paint before the frame's file-open work holds the UI
            // thread.
            Application.DoEvents();
        }
        private void EndWait()
        {
            pnlWait.Visible = false;
        }

        private void EvtOpenFileBefore(object sender, EventArgs e)
        {
            BeginWait();
        }

        private void EvtOpenFileAfter(object sender, EventArgs e)
        {
            EndWait();
        }
    }
}
