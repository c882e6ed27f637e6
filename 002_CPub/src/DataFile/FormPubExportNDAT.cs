/*
 * Copies the data file that a processing object is writing into the application's Temp folder,
 * hands that copy to an external viewer process, and then closes. Before showing the form, the
 * caller passes the processing object through PutRunPara and can pass a viewer executable name
 * through PutPRIRODOR. Load starts a timer that fires once, so the copy runs after the form is on
 * screen. While the copy runs, the form refuses to close, the close button is disabled, and
 * automatic saving on the processing object is switched off.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;

namespace CPub.DataFile
{
    public partial class FormPubExportNDAT : CPub.TCustomDlgFormV2
    {
        /// <summary>
        /// Set by PutRunPara. When it is null, DoExport returns false and the form closes without
        /// launching anything.
        /// </summary>
        private TPubProcessDBDatFile FDBDetail;
        /// <summary>
        /// True only while DoExport runs. FormClosing reads it to cancel any close request.
        /// </summary>
        private bool FbBusy;
        private string FNTSDAName; //显示波形的Exe文件名,PRIRODOR.exe,NTCXDA.exe

        public FormPubExportNDAT()
        {
            InitializeComponent();
            FDBDetail = null;
        }

        private void FormExportNDAT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This also blocks closes that arrive through the DoEvents loop inside DoExport.
            e.Cancel = FbBusy;
        }

        private void FormExportNDAT_Load(object sender, EventArgs e)
        {
            // Running the export from the timer lets the form paint before the blocking work
            // starts.
            tmrShowed.Enabled = true;
        }

        /// <summary>
        /// 设置显示波形的EXE文件名
        /// </summary>
        /// <param name="AEXEName">显示波形的EXE文件名,如:PRIRODOR.exe,NTCXDA.exe</param>
        public void PutPRIRODOR(string AEXEName)
        {
            FNTSDAName = AEXEName;
        }

        public void PutRunPara(TPubProcessDBDatFile ADBDetail)
        {
            FDBDetail = ADBDetail;
        }

        /// <summary>
        /// Returns true only when the source file exists, with ADestFileName set to the copied
        /// path; otherwise it returns false with an empty name. Example: Data\X_12345.ndat is
        /// copied to &lt;app path&gt;Temp\X_12345.ndat, overwriting any earlier copy of the same
        /// name.
        /// </summary>
        private bool DoExport(out string ADestFileName)
        {
            bool Result = false;
            ADestFileName = "";
            if (FDBDetail == null)
            {
                return Result;
            }

            FbBusy = true;
            try
            {
                //加锁
                while (FDBDetail.IsBusy)
                {
                    // Waits for a save in progress to finish. DoEvents keeps the form responsive
                    // meanwhile, which is why FbBusy is set before this loop.
                    System.Threading.Thread.Sleep(1); //阻塞
                    Application.DoEvents();
                }


                // Keeps timer-driven saves from starting a new batch during the copy. The inner
                // finally turns saving back on even if the copy throws.
                FDBDetail.Enabled = false; //禁止自动存储
                try
                {
                    string LTempFile, LDatFile;
                    LDatFile = FDBDetail.GetFile();
                    if (System.IO.File.Exists(LDatFile))
                    {
                        LTempFile = _GetTempdir() + "\\" + System.IO.Path.GetFileName(LDatFile);
                        System.IO.File.Copy(LDatFile, LTempFile, true);
                        ADestFileName = LTempFile;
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
            string LResult = FenveDor.PublicSys.afxGetAppPath() + "Temp";
            FenveDor.PublicSys.ForceDirectories(LResult);
            return LResult;
        }


        private void tmrShowed_Tick(object sender, EventArgs e)
        {
            // Turned off first so the export runs only once for each showing of the form.
            tmrShowed.Enabled = false;
            bool LSuc;
            string LTempFile;
            btnClose.Enabled = false;
            try
            {
                LSuc = DoExport(out LTempFile);
            }
            finally
            {
                btnClose.Enabled = true;
            }

            //显示波形文件
            if (LSuc)
            {
                // An empty FNTSDAName makes LoadCapDataFile fall back to its default executable.
                TNDATFile.LoadCapDataFile(LTempFile, FNTSDAName);
            }
            // Closes whether or not the export succeeded.
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

    }
}
