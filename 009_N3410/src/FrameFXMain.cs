/*
 * Opens a saved data file into a table tab and a plot tab. _OpenFile passes the path to
 * TFXDataMgr. Execute then calls EvtDataMgr_Execute, which fills both frames from the manager's
 * channels and samples. Only after that does _OpenFile record the file name and show the frame.
 * The data manager is the state that both views read.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using N3410.DataFX;

namespace N3410
{
    /// <summary>
    /// Viewer for a saved data file (NTSDAV2): the samples of the file's channels as a table and as
    /// one V/A plot per channel.
    /// </summary>
    public class FrameFXMain : CPub.TCustomFrameFXMainV2
    {
        TFXDataMgr FDataMgr;
        FrameFXDataView FFraData;
        FrameFXPlot FFraPlot;

        IContainer components;
        Panel pnlToolbar;
        SimpleButton btnOpen;
        SimpleButton btnExit;
        Label lblStatusFileName;
        XtraTabControl pgcMain;
        XtraTabPage tbsData;
        XtraTabPage tbsPlot;

        public FrameFXMain()
        {
            InitializeComponent();
            // Stays hidden until a file opens, so an empty viewer is never shown.
            base.Visible = false;

            FDataMgr = new TFXDataMgr();
            // The callback is set in the constructor, so the views are filled during the very
            // first Execute.
            FDataMgr.OnExecute = EvtDataMgr_Execute;

            FFraData = new FrameFXDataView();
            FFraData.Parent = tbsData;
            FFraData.Dock = DockStyle.Fill;

            FFraPlot = new FrameFXPlot();
            FFraPlot.Parent = tbsPlot;
            FFraPlot.Dock = DockStyle.Fill;
        }

        protected override bool _OpenFile(string AFileName)
        {
            // A missing file returns false and leaves the earlier file and views unchanged.
            if (!System.IO.File.Exists(AFileName)) return false;
            FDataMgr.DatFileName = AFileName;
            // Execute loads channels and samples, then raises OnExecute, which fills both views.
            FDataMgr.Execute();
            // FDatFileName is set after Execute, so it still holds the previous name during the
            // callback.
            FDatFileName = AFileName;
            lblStatusFileName.Text = FDatFileName;
            base.Visible = true;
            base.BringToFront();
            return true;
        }

        void EvtDataMgr_Execute(object sender, EventArgs e)
        {
            FFraData.LoadData(FDataMgr);
            // EndUpdate is in the finally block, so the plot resumes drawing even if adding lines
            // throws.
            FFraPlot.BeginUpdate();
            try
            {
                FFraPlot.ClearData();
                FFraPlot.UpdateYRange();
                // The X axis spans the earliest to the latest record time in the file.
                FFraPlot.SetXAxisMinMax(FDataMgr.MinDRTime, FDataMgr.MaxDRTime);
                // The plot has three channel tabs; further channels are in the table only.
                int vChlCount = Math.Min(FDataMgr.ChlList.Count, 3);
                for (int i = 0; i < FDataMgr.SampItems.Count; i++)
                {
                    TFXDItemSamp vSamp = FDataMgr.SampItems[i];
                    for (int j = 0; j < vChlCount; j++)
                    {
                        // j indexes VValue and AValue. With 5 channels, only j = 0, 1 and 2 are
                        // plotted for each sample.
                        FFraPlot.AddLine(j, vSamp.SysTime, vSamp.VValue[j], vSamp.AValue[j]);
                    }
                }
            }
            finally
            {
                FFraPlot.EndUpdate();
            }
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            OpenDlgFile();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit is left to whoever subscribed to OnMyExit. If there is no subscriber, nothing
            // happens.
            if (OnMyExit != null) OnMyExit(sender, new EventArgs());
        }

        #region ......Designer代码......
        protected override void Dispose(bool disposing)
        {
            // components holds the components the designer creates.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnlToolbar = new System.Windows.Forms.Panel();
            this.btnOpen = new DevExpress.XtraEditors.SimpleButton();
            this.btnExit = new DevExpress.XtraEditors.SimpleButton();
            this.lblStatusFileName = new System.Windows.Forms.Label();
            this.pgcMain = new DevExpress.XtraTab.XtraTabControl();
            this.tbsData = new DevExpress.XtraTab.XtraTabPage();
            this.tbsPlot = new DevExpress.XtraTab.XtraTabPage();
            this.pnlToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlToolbar
            // 
            this.pnlToolbar.Controls.Add(this.lblStatusFileName);
            this.pnlToolbar.Controls.Add(this.btnExit);
            this.pnlToolbar.Controls.Add(this.btnOpen);
            this.pnlToolbar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlToolbar.Name = "pnlToolbar";
            this.pnlToolbar.Size = new System.Drawing.Size(800, 32);
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(4, 4);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 24);
            this.btnOpen.Text = "打开";
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(84, 4);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 24);
            this.btnExit.Text = "退出";
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblStatusFileName
            // 
            this.lblStatusFileName.AutoSize = true;
            this.lblStatusFileName.Location = new System.Drawing.Point(170, 9);
            this.lblStatusFileName.Name = "lblStatusFileName";
            // 
            // pgcMain
            // 
            this.pgcMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pgcMain.Name = "pgcMain";
            this.pgcMain.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tbsData,
            this.tbsPlot});
            // 
            // tbsData
            // 
            this.tbsData.Name = "tbsData";
            this.tbsData.Text = "数据";
            // 
            // tbsPlot
            // 
            this.tbsPlot.Name = "tbsPlot";
            this.tbsPlot.Text = "曲线";
            // 
            // FrameFXMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pgcMain);
            this.Controls.Add(this.pnlToolbar);
            this.Name = "FrameFXMain";
            this.Size = new System.Drawing.Size(800, 600);
            this.pnlToolbar.ResumeLayout(false);
            this.pnlToolbar.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
