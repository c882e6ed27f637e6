/*
 * Base user control for a file view. OpenFile checks that the file exists, raises
 * OnOpenFileBefore, hands the work to the overridable _OpenFile and then raises OnOpenFileAfter.
 * The base _OpenFile loads nothing and returns false, and the form event hooks are empty virtual
 * methods, so a derived class supplies the behaviour.
 */
using CPub.DataFile;
using CSTX;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace CPub {
    /// <summary>
    /// FX 主界面，仅为父类，请勿实列
    /// </summary>
    public class TCustomFrameFXMainV2 : UserControl {
        public TCustomFrameFXMainV2() {
            this.InitComponent();
        }

        private void InitComponent() {
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "TCustomFrameFXMain";
            this.ResumeLayout(false);

        }


        protected string FDatFileName;

        public EventHandler OnMyExit;
        public virtual void EvtFormLoad(object sender, EventArgs e) {
        }

        public virtual void EvtFormClosing(object sender, FormClosingEventArgs e) {
        }

        public virtual void EvtFormShown(object sender, EventArgs e) {
        }

        public virtual void EvtFormResize() {
        }

        /// <summary>
        /// If the dialog reports no selection, nothing is opened.
        /// </summary>
        public void OpenDlgFile() {
            string LFileName;
            if (!TNDATFile.ShowOpenDlg_ndat(out LFileName)) {
                return;
            }
            this.OpenFile(LFileName);
        }

        public EventHandler OnOpenFileBefore;
        public EventHandler OnOpenFileAfter;

        /// <summary>
        /// A missing file returns false without raising either handler. OnOpenFileAfter sits in
        /// finally, so it runs even when _OpenFile throws, and the exception still propagates.
        /// </summary>
        public bool OpenFile(string AFileName) {
            bool Result = false;
            if (!File.Exists(AFileName)) {
                return Result;
            }

            if (this.OnOpenFileBefore != null) {
                this.OnOpenFileBefore(this, new EventArgs());
            }
            try {
                Result = this._OpenFile(AFileName);
            } finally {
                if (this.OnOpenFileAfter != null) {
                    this.OnOpenFileAfter(this, new EventArgs());
                }
            }
            return Result;
        }

        /// <summary>
        /// Returns 1 when the file exists and 0 otherwise, without opening it.
        /// </summary>
        public virtual int ChkOpenFile(string AFileName) {
            int Result = 0;
            if (File.Exists(AFileName)) {
                Result = 1;
            }
            return Result;
        }

        protected virtual bool _OpenFile(string AFileName) {
            return false;
        }

        /// <summary>
        /// Selects in Explorer whatever path FDatFileName holds at the time of the call.
        /// </summary>
        public void DoLocalFile() {
            ProcessStartInfo startInfo = new ProcessStartInfo("Explorer.exe");
            string path = FDatFileName;
            startInfo.Arguments = " /select," + path;//打开文件所在文件夹并选中该文件
            Process.Start(startInfo);
        }



    }
}
