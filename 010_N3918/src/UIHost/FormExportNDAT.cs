/*
 * Copies the data file currently being recorded into the application's Temp folder and opens the
 * copy with G_AppGlobal.LoadCapDataFile. PutRunPara must supply the recorder before the form is
 * shown. Load then enables tmrShowed, whose single tick runs DoExport and closes the form. While
 * the export runs, the form refuses to close.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CPub;
using FenveDor;
using N3918.DataFile;

namespace N3918.UIHost
{
    /// <summary>
    /// 通道数据: 将正在记录的数据文件拷贝到 Temp 目录后用 PRIRODOR 打开
    /// </summary>
    public class FormExportNDAT : TCustomDlgFormV2
    {
        private TProcessDBDetail FDBDetail;
        private bool FbBusy;

        private IContainer components;
        private Label lblWait;
        private SimpleButton btnClose;
        private Timer tmrShowed;

        public FormExportNDAT() : base()
        {
            InitializeComponent();
            FDBDetail = null;
        }

        private void FormExportNDAT_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The wait loop in DoExport calls Application.DoEvents, so a close request could
            // otherwise arrive mid-export.
            e.Cancel = FbBusy;
        }

        private void FormExportNDAT_Load(object sender, EventArgs e)
        {
            tmrShowed.Enabled = true;
        }

        /// <summary>
        /// Waits for the recorder to finish its current save, then copies the file with the
        /// recorder disabled so the file is not written during the copy.
        /// </summary>
        public bool DoExport(out string ADestFileName)
        {
            bool Result = false;
            ADestFileName = "";
            // Without a recorder nothing is copied, and the form closes without loading anything.
            if (FDBDetail == null)
                return Result;
            FbBusy = true;
            try
            {
                // Polls with DoEvents so the form keeps painting while the recorder finishes a
                // write.
                while (FDBDetail.IsBusy)
                {
                    System.Threading.Thread.Sleep(1);
                    Application.DoEvents();
                }
                //等待结束
                FDBDetail.Enabled = false;
                try
                {
                    string LSourceFile = FDBDetail.GetFile();
                    if (File.Exists(LSourceFile))
                    {
                        //拷贝文件到Temp目录  
                        string LDestFile = _GetTempdir() + @"\" + Path.GetFileName(LSourceFile);
                        // A source file named run.ndat is copied as run.ndat inside the Temp
                        // folder, overwriting any earlier copy of that name.
                        File.Copy(LSourceFile, LDestFile, true);
                        ADestFileName = LDestFile;
                        Result = true;
                    }
                }
                finally
                {
                    // Runs even if the copy throws, so recording resumes.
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
            // The folder is created on demand before File.Copy writes into it.
            PublicSys.ForceDirectories(Result);
            return Result;
        }

        public void PutRunPara(TProcessDBDetail ADBDetail)
        {
            FDBDetail = ADBDetail;
        }

        /// <summary>
        /// Runs once after the form is shown so the wait text appears before the blocking export;
        /// the form always closes afterwards.
        /// </summary>
        private void tmrShowed_Tick(object sender, EventArgs e)
        {
            tmrShowed.Enabled = false;
            bool LResult = false;
            // Close is disabled during the export. FbBusy is back to false before Close() below,
            // so that call is not cancelled.
            btnClose.Enabled = false;
            string LDestFile = "";
            try
            {
                LResult = DoExport(out LDestFile);
            }
            finally
            {
                btnClose.Enabled = true;
            }
            if (LResult)
            {
                G_AppGlobal.LoadCapDataFile(LDestFile);
            }
            Close();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lblWait = new Label();
            btnClose = new SimpleButton();
            tmrShowed = new Timer(components);
            SuspendLayout();
            // 
            // lblWait
            // 
            lblWait.Location = new System.Drawing.Point(12, 20);
            lblWait.Name = "lblWait";
            lblWait.Size = new System.Drawing.Size(336, 40);
            lblWait.Text = "正在导出数据，请稍候...";
            // 
            // btnClose
            // 
            btnClose.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnClose.Location = new System.Drawing.Point(273, 93);
            btnClose.Name = "btnClose";
            btnClose.Size = new System.Drawing.Size(75, 27);
            btnClose.Text = "关闭";
            btnClose.Click += new EventHandler(btnClose_Click);
            // 
            // tmrShowed
            // 
            tmrShowed.Tick += new EventHandler(tmrShowed_Tick);
            // 
            // FormExportNDAT
            // 
            ClientSize = new System.Drawing.Size(360, 130);
            Controls.Add(lblWait);
            Controls.Add(btnClose);
            Name = "FormExportNDAT";
            Text = "导出数据";
            FormClosing += new FormClosingEventHandler(FormExportNDAT_FormClosing);
            Load += new EventHandler(FormExportNDAT_Load);
            ResumeLayout(false);
        }
    }
}
