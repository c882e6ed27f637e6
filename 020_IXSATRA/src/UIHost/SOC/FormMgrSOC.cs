/*
 * A dialog that edits an SOC step sequence held in a TSOCMgr and writes it to the lower-level
 * devices of one or more channels. PutChl fills the channel list, loads the manager from the first
 * channel's device caption and shows the manager's first entry in the step editor. On OK, the
 * editor's check runs first. The manager is then saved per channel and each channel's test is
 * stopped. The sequence is written channel by channel under a port lock with a progress panel, and
 * tests restart only if every write succeeds. Import and export move the manager's contents to and
 * from an XML file, and PutMF supplies the model info handed to each channel before writing.
 */
using System;
using System.Collections.Generic;
using FenveDor;
using CSTX;
using CPub;
using CPub.LangV2;
using CPubBattery;
using CPubBattery.APIInstrument;
using IXSATRA.UIHost.SOC;
using IXSATRA.Host;

namespace IXSATRA.UIHost.SOC
{
    /// <summary>提供SOC维护的界面控制。
    /// </summary>
    internal class FormMgrSOC : TCustomDlgFormV2, IFormMF
    {
        /// <summary>位通道列表。
        /// </summary>
        private TChlPageList FChlList;
        /// <summary>步次编辑控件。
        /// </summary>
        private FrameSOCStepEditor FFraStepEditor;
        /// <summary>参数管理器。
        /// </summary>
        private TSOCMgr FMgr;
        /// <summary>仪器型号。
        /// </summary>
        private TDevModeFunc FMF;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpStepList;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnImport;
        private DevExpress.XtraEditors.PanelControl pnlWait;
        private DevExpress.XtraEditors.LabelControl lblWait;
        private DevExpress.XtraEditors.LabelControl lblWaitCount;
        private System.Windows.Forms.ProgressBar prbWaitCount;
        private System.Windows.Forms.ErrorProvider errorProvider1;

        /// <summary>初始化控件。
        /// </summary>
        public FormMgrSOC()
        {
            // Controls are created here, so pnlWait can only be hidden after this call.
            InitializeComponent();
            pnlWait.Visible = false;
            FChlList = new TChlPageList();
            FMgr = new TSOCMgr();
            //
            FFraStepEditor = new FrameSOCStepEditor();
            // Parenting to grpStepList with Fill docking makes the editor take the whole step
            // group box.
            FFraStepEditor.Parent = grpStepList;
            FFraStepEditor.Dock = System.Windows.Forms.DockStyle.Fill;
        }

        /// <summary>根据通道初始化界面数据。
        /// </summary>
        /// <param name="AChl">指定通道。</param>
        public void PutChl(TChlPage AChl, TChlPageList AChlList)
        {
            if (AChl != null)
            {
                this.FChlList.Clear();
                this.FChlList.Add(AChl);
            }
            // When both arguments are given, this second branch clears the list again, so the list
            // argument wins over the single channel.
            if (AChlList != null)
            {
                this.FChlList.Clear();
                this.FChlList.AddRange(AChlList);
            }
            // With an empty list the manager is not loaded and VisibleFileBH keeps its previous
            // value, but UpdateSEQUI still runs.
            if (FChlList.Count > 0)
            {
                // Only the first channel decides whether the file BH part is shown, and WriteSEQ
                // later applies that choice to every channel.
                this.FFraStepEditor.VisibleFileBH = this.FChlList[0].HostChl.EnabledSOCFileBH();
                FMgr.LoadFormChl(FChlList[0].DevID.GetCaption());
            }
            UpdateSEQUI();
        }

        /// <summary>提供型号信息。
        /// </summary>
        /// <param name="AMF">型号范围。</param>
        public void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
        }

        /// <summary>是否显示串口号。
        /// </summary>
        public virtual bool VisiblePortName { get; set; }

        /// <summary>根据内容更新界面。
        /// </summary>
        private void UpdateSEQUI()
        {
            grpStepList.Text = CPub.LangV2.CommonRs.C_Step;
            // Only the first entry of the manager's list is shown, so the list must hold at least
            // one entry here.
            FFraStepEditor.LoadData(FMgr.List[0]);
            FFraStepEditor.UpdateCtrl(true);
        }

        /// <summary>将SEQ写入通道下位机。
        /// </summary>
        /// <param name="AChl">指定通道。</param>
        /// <param name="AErr">记录错误信息。</param>
        /// <returns>是否写入成功。</returns>
        private bool WriteSEQ(TChlPage AChl, out string AErr)
        {
            AErr = "";
            bool rResult = false;
            TSOCWriteDev rWrite = new TSOCWriteDev();
            // The host command bracket and the port lock are both released in the finally block,
            // whether the write succeeds, fails early or throws.
            G_AppGlobal.AfxHostObj.BeginCmd();
            AChl.HostChl.LockPort();
            try
            {
                rWrite.EnabledFileBH = this.FFraStepEditor.VisibleFileBH;
                rWrite.PutChl(AChl);
                // Every entry's file BH is written before any SEQ file, and WriteSEQEnd is reached
                // only when all SEQ files succeed.
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    rWrite.WriteFileBH(FMgr.List[i]);
                }
                for (int i = 0; i < FMgr.List.Count; i++)
                {
                    if (!rWrite.WriteSEQFile(FMgr.List[i]))
                    {
                        // The writer's last error is handed back so btnOK_Click can prefix it with
                        // the channel caption.
                        AErr = rWrite.LastError;
                        return rResult;
                    }
                }
                rWrite.WriteSEQEnd();
                rResult = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            return rResult;
        }

        /// <summary>开始等待操作。
        /// </summary>
        private void BeginWait()
        {
            // Centers the wait panel over the form using the form's current size.
            pnlWait.Location = new System.Drawing.Point((Width - pnlWait.Width) / 2, (Height - pnlWait.Height) / 2);
            lblWait.Font = new System.Drawing.Font(lblWait.Font.Name, 12);
            lblWait.Text = LangMRs.BeginWait;
            pnlWait.Visible = true;
            pnlWait.BringToFront();
            // DoEvents lets the panel paint before the blocking write loop starts.
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>更新等待的进度信息。
        /// </summary>
        /// <param name="AValue">进度值。</param>
        private void UpdateWaitProgress(int AValue)
        {
            // Called with the index before that channel is written, so with 3 channels the label
            // reads 0/3, 1/3, then 2/3 before EndWait hides it.
            prbWaitCount.Value = AValue;
            lblWaitCount.Text = string.Format("{0}/{1}",
                AValue, prbWaitCount.Maximum);
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>结束等待。
        /// </summary>
        private void EndWait()
        {
            pnlWait.Visible = false;
        }

        /// <summary>检查是否已可写通道。
        /// </summary>
        private bool CheckTJ()
        {
            bool rResult = false;
            string err = "";
            // TryCheckTJ fills err on failure; the message is shown and false is returned so no
            // channel is touched.
            if (!FFraStepEditor.TryCheckTJ(ref err))
            {
                PublicSys.InfMsg(err);
                return rResult;
            }
            else
            {
                return true;
            }
        }

        /// <summary>确认并关闭窗体。
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                return;
            }
            //编辑步次合法化处理
            FFraStepEditor.UpdateCtrl(false);
            // Saving happens after UpdateCtrl(false), so each channel stores the normalized steps
            // under its own device caption.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FMgr.SaveToChl(FChlList[i].DevID.GetCaption());
            }
            // Every channel's test is stopped before any device write begins.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StopTest(true);
            }
            bool vResult = true;
            string err = "";
            BeginWait();
            try
            {
                prbWaitCount.Maximum = FChlList.Count;
                prbWaitCount.Minimum = 0;
                prbWaitCount.Value = 0;
                for (int i = 0; i < FChlList.Count; i++)
                {
                    UpdateWaitProgress(i);
                    TChlPage rChl = FChlList[i];
                    // The model info from PutMF is handed to the channel before its sequence is
                    // written.
                    rChl.HostChl.PutModeFunc(FMF);
                    vResult = WriteSEQ(rChl, out err);
                    // The first failure stops the loop. Earlier channels keep the new sequence,
                    // later ones are not written, and the method returns before StartTest, so no
                    // channel is restarted.
                    if (!vResult)
                    {
                        err = rChl.DevID.GetCaption() + PubTypes.NewLines + LangMRs.SEQ_PutSaveError + PubTypes.NewLines + err;
                        break;
                    }
                }
            }
            finally
            {
                EndWait();
            }
            if (!vResult)
            {
                PublicSys.InfMsg(err);
                return;
            }
            // Tests are restarted only when every channel was written successfully.
            for (int i = 0; i < FChlList.Count; i++)
            {
                FChlList[i].StartTest();
            }
            // Set only on the full success path, just before the dialog closes.
            FIsUpdate = true;
            this.Close();
        }

        /// <summary>不执行任何操作并关闭窗体。
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closing here writes nothing to the channels, even after an import.
            this.Close();
        }

        /// <summary>将当SEQ写出到磁盘中。
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog rDlg = new System.Windows.Forms.SaveFileDialog();
            rDlg.Filter = "SEQFile|*.xml";
            rDlg.DefaultExt = "xml";
            if (rDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Writes the manager's current contents to the chosen XML file.
                FMgr.SaveToXMLFile(rDlg.FileName);
            }
        }

        /// <summary>将磁盘中的SEQ导入系统中。
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog rDlg = new System.Windows.Forms.OpenFileDialog();
            rDlg.Filter = "SEQFile|*.xml";
            rDlg.DefaultExt = "xml";
            if (rDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Replaces the manager's contents from the file, then reloads the editor so it
                // shows the imported first entry.
                FMgr.LoadFormXMLFile(rDlg.FileName);
                UpdateSEQUI();
            }
        }

        /// <summary>释放使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here, and base cleanup always follows.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>初始化界面控件。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMgrSOC));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpStepList = new DevExpress.XtraEditors.GroupControl();
            this.btnExport = new DevExpress.XtraEditors.SimpleButton();
            this.btnImport = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWait = new DevExpress.XtraEditors.PanelControl();
            this.lblWaitCount = new DevExpress.XtraEditors.LabelControl();
            this.prbWaitCount = new System.Windows.Forms.ProgressBar();
            this.lblWait = new DevExpress.XtraEditors.LabelControl();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpStepList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).BeginInit();
            this.pnlWait.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.SuspendLayout();
            //
            // btnCancel
            //
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            //
            // btnOK
            //
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // pnlWork
            //
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.grpStepList);
            this.pnlWork.Name = "pnlWork";
            //
            // grpStepList
            //
            resources.ApplyResources(this.grpStepList, "grpStepList");
            this.grpStepList.Name = "grpStepList";
            //
            // btnExport
            //
            resources.ApplyResources(this.btnExport, "btnExport");
            this.btnExport.Name = "btnExport";
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            //
            // btnImport
            //
            resources.ApplyResources(this.btnImport, "btnImport");
            this.btnImport.Name = "btnImport";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            //
            // pnlWait
            //
            this.pnlWait.Controls.Add(this.lblWaitCount);
            this.pnlWait.Controls.Add(this.prbWaitCount);
            this.pnlWait.Controls.Add(this.lblWait);
            resources.ApplyResources(this.pnlWait, "pnlWait");
            this.pnlWait.Name = "pnlWait";
            //
            // lblWaitCount
            //
            resources.ApplyResources(this.lblWaitCount, "lblWaitCount");
            this.lblWaitCount.Name = "lblWaitCount";
            //
            // prbWaitCount
            //
            resources.ApplyResources(this.prbWaitCount, "prbWaitCount");
            this.prbWaitCount.Name = "prbWaitCount";
            this.prbWaitCount.Value = 50;
            //
            // lblWait
            //
            this.lblWait.Appearance.Options.UseTextOptions = true;
            this.lblWait.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblWait.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            resources.ApplyResources(this.lblWait, "lblWait");
            this.lblWait.Name = "lblWait";
            //
            // errorProvider1
            //
            this.errorProvider1.ContainerControl = this;
            //
            // FormMgrSOC
            //
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWait);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnExport);
            this.Controls.Add(this.btnImport);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMgrSOC";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpStepList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWait)).EndInit();
            this.pnlWait.ResumeLayout(false);
            this.pnlWait.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.ResumeLayout(false);
        }

        #region 接口方法定义

        /// <summary>
        /// The explicit interface member forwards to the form's own modal ShowDialog and returns
        /// its result.
        /// </summary>
        System.Windows.Forms.DialogResult IFormMF.ShowDialog()
        {
            return this.ShowDialog();
        }

        #endregion

    }
}
