/*
 * Dialog that, once shown, copies the data file of a TProcessDBDetail into the application's Temp
 * folder, opens the copy in the external viewer, then closes. PutRunPara must be called before the
 * form is shown, otherwise nothing is exported. A timer starts the work after loading so that the
 * form is visible first, and closing is refused while the export runs.
 */
namespace N1200.UIHost
{
    using System;
    using System.Windows.Forms;
    using System.IO;
    using CPub;
    using FenveDor;
    using N1200.DataFile;

    public partial class FormExportNDAT : TCustomDlgFormV2
    {
        private N1200.DataFile.TProcessDBDetail FDBDetail;
        private bool FbBusy;

        public FormExportNDAT() : base()
        {
            InitializeComponent();
            FDBDetail = null;
        }

        private void FormExportNDAT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is blocked, including from the close button, while DoExport is running.
            e.Cancel = FbBusy;
        }

        private void FormExportNDAT_Load(object sender, EventArgs e)
        {
            // The tick runs the export once the message loop is running, after Load has returned.
            tmrShowed.Enabled = true;
        }

        private bool DoExport(out string ADestFileName)
        {
            bool Result = false;
            ADestFileName = "";
            if (FDBDetail == null)
                return Result;
            FbBusy = true;
            try
            {
                // Waits for the detail object's current work while DoEvents keeps the UI
                // responsive.
                while (FDBDetail.IsBusy)
                {
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }
                //等待结束
                FDBDetail.Enabled = false;
                // Enabled is restored in the finally block even if the copy throws.
                try
                {
                    string LSourceFile = FDBDetail.GetFile();
                    if (File.Exists(LSourceFile))
                    {
                        //拷贝文件到Temp目录  
                        string LDestFile = this._GetTempdir() + @"\" + Path.GetFileName(LSourceFile);
                        // Overwrite is allowed, so an earlier export with the same file name is
                        // replaced.
                        File.Copy(LSourceFile, LDestFile, true);
                        ADestFileName = LDestFile;
                        // A missing source file returns false with an empty name, and nothing is
                        // opened.
                        Result = true;
                    }
                }
                finally
                {
                    FDBDetail.Enabled = true;
                }
            }
            finally
            {
                FbBusy = false;
            }
            return Result;
        }

        private string _GetTempdir()
        {
            string Result = PublicSys.afxGetAppPath() + "Temp";
            PublicSys.ForceDirectories(Result);
            return Result;
        }

        public void PutRunPara(TProcessDBDetail ADBDetail)
        {
            FDBDetail = ADBDetail;
        }

        private void tmrShowed_Tick(object sender, EventArgs e)
        {
            // The timer is disabled first so that the tick runs only once.
            tmrShowed.Enabled = false;
            bool LResult = false;
            btnClose.Enabled = false;
            string LDestFile;
            try {
                LResult = this.DoExport(out LDestFile);
            } finally
            {
                btnClose.Enabled = true;
            }
            if (LResult)
            {
                G_AppGlobal.LoadCapDataFile(LDestFile);
            }
            // The form closes whether or not the export succeeded.
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
