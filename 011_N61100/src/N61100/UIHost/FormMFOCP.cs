/*
 * Edits five over-current settings for one channel and moves them between the channel's INI store
 * (MgrData), the live device registers (ReadValueRange and PutCmd) and the form's text edits. Each
 * setting is keyed by one register number held in a field, and that same number is used for both
 * the INI entry and the device register. ReadValueRange and PutCmd hold the channel port lock for
 * their whole batch of reads or writes and release it in finally. CheckTJ validates the edits, and
 * PutCmd writes them in a fixed order and stops at the first failure. Set1, Set2 and Set5 pass
 * through ATomA when read and mAToA when written, while the step time and Set4 go through
 * unchanged.
 */
using System;
using FenveDor;
using CPub;
using CPubN611;
using N61100.Host;

namespace N61100.UIHost
{
    internal class FormMFOCP : FormCustomMF
    {
        /// <summary>
        /// Register numbers, assigned in the constructor, key each setting in both the INI store
        /// and the device. A setting's edit, label and register must stay matched across all four
        /// overridden methods.
        /// </summary>
        private int FRegSet1_f;
        private int FRegSet2_f;
        private int FRegSetStepTime_f;
        private int FRegSet4_f;
        private int FRegSet5_f;
        public FormMFOCP()
        {
            InitializeComponent();
            btnCancel.Click += new System.EventHandler(btnCancel_Click);
            btnOK.Click += new System.EventHandler(btnOK_Click);
            btnApply.Click += new System.EventHandler(btnApply_Click);
            PutLabelHint();
            // Unit captions are appended to the label text after PutLabelHint has run. Set1, Set2
            // and Set5 get the GetDWA suffix, the step time gets GetDWTs and Set4 gets GetDWV.
            lblSet1.Text += G_AppGlobal.GetDWA();
            lblSet2.Text += G_AppGlobal.GetDWA();
            lblSetStepTime.Text += G_AppGlobal.GetDWTs();
            lblSet4.Text += G_AppGlobal.GetDWV();
            lblSet5.Text += G_AppGlobal.GetDWA();
            // The five registers are consecutive, 820 through 824, one per edit.
            FRegSet1_f = 820;
            FRegSet2_f = 821;
            FRegSetStepTime_f = 822;
            FRegSet4_f = 823;
            FRegSet5_f = 824;
        }
        /// <summary>
        /// 读取或设置数据
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            // On read, each edit gets the stored text, with "0" passed as the default. On write,
            // the edit text is stored as typed, with no unit conversion and no validation.
            if (ARead)
            {
                edtSet1.Text = AChl.INIMgr.ReadRegValue(FRegSet1_f, "0");
                edtSet2.Text = AChl.INIMgr.ReadRegValue(FRegSet2_f, "0");
                edtSetStepTime.Text = AChl.INIMgr.ReadRegValue(FRegSetStepTime_f, "0");
                edtSet4.Text = AChl.INIMgr.ReadRegValue(FRegSet4_f, "0");
                edtSet5.Text = AChl.INIMgr.ReadRegValue(FRegSet5_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSet1_f, edtSet1.Text);
                AChl.INIMgr.WriteRegValue(FRegSet2_f, edtSet2.Text);
                AChl.INIMgr.WriteRegValue(FRegSetStepTime_f, edtSetStepTime.Text);
                AChl.INIMgr.WriteRegValue(FRegSet4_f, edtSet4.Text);
                AChl.INIMgr.WriteRegValue(FRegSet5_f, edtSet5.Text);
            }
        }
        /// <summary>
        /// 读通道需要的值及量限
        /// </summary>
        protected override void ReadValueRange(TChlPage AChl)
        {
            // The port stays locked across all five reads so they run as one batch, and finally
            // releases it even if a read throws.
            AChl.HostChl.LockPort();
            try
            {
                double V1 = 0.0;
                // A failed read leaves that edit untouched, so the field keeps its previous value
                // while the others update. V1 is reused for every read.
                if (AChl.HostChl.ReadFloat(FRegSet1_f, out V1)) // 设置过流阈值 (A)
                {
                    // Readings for this register pass through ATomA before display, and PutCmd
                    // applies mAToA to the same register on the way back. The two calls must stay
                    // paired for the same fields.
                    V1 = G_AppGlobal.ATomA(V1);
                    PutEditValue(V1, edtSet1, 3);
                }
                if (AChl.HostChl.ReadFloat(FRegSet2_f, out V1))
                {
                    V1 = G_AppGlobal.ATomA(V1);
                    PutEditValue(V1, edtSet2, 3);
                }
                if (AChl.HostChl.ReadFloat(FRegSetStepTime_f, out V1))
                    PutEditValue(V1, edtSetStepTime, 2);
                if (AChl.HostChl.ReadFloat(FRegSet4_f, out V1))
                    PutEditValue(V1, edtSet4, 2);
                if (AChl.HostChl.ReadFloat(FRegSet5_f, out V1))
                {
                    V1 = G_AppGlobal.ATomA(V1);
                    PutEditValue(V1, edtSet5, 2);
                }
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        } 
        /// <summary>
        /// 检查输入数据，如果通过，返回true，否则返回false
        /// </summary>
        protected override bool CheckTJ()
        {
            // Checks run in field order and stop at the first bad field: one message is shown and
            // false is returned. Set1, Set2, Set4 and Set5 need only be non-negative, and if
            // GetEdtValue yields its -99 fallback, the same test rejects it.
            Boolean Result = false;
            if (TAppDevExpress.GetEdtValue(edtSet1, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSet1)+","+TAppPublic.C_Error);
                return Result ;
            }
            if (TAppDevExpress.GetEdtValue(edtSet2, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSet2) + "," + TAppPublic.C_Error);
                return Result;
            }
            string lvErr;
            // The step time instead goes through a range check that supplies its own error text,
            // which FmtLblHintB joins to the label hint.
            if (!TPubCustomHostChlRange.InRangeOCPStepTime(TAppDevExpress.GetEdtValue(edtSetStepTime, -99), out lvErr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetStepTime), lvErr));
                return Result;
            }
            if (TAppDevExpress.GetEdtValue(edtSet4, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSet4) + "," + TAppPublic.C_Error);
                return Result;
            }
            if (TAppDevExpress.GetEdtValue(edtSet5, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSet5) + "," + TAppPublic.C_Error);
                return Result;
            }
            return true ;
        }
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            Boolean Result = false;
            AErrStr = "";
            // This unit caption is passed with the three current writes; the step time and Set4
            // writes omit it.
            string vsDW = PubTypes.ReplaceDWCaption("[A]", "");
            // Writes run in a fixed order under one port lock. The first failed write puts the
            // label hint, a line break and the device error into AErrStr and returns false. Writes
            // already made are not undone, and finally unlocks the port on every return path.
            AChl.HostChl.LockPort();
            try
            {
                string vsErr;
                // The edit value is converted with mAToA before writing, mirroring the ATomA call
                // that ReadValueRange applies to this register.
                double V1 = TAppDevExpress.GetEdtValue(edtSet1, -99);
                V1 = G_AppGlobal.mAToA(V1);
                Result = AChl.HostChl.WriteFloat(FRegSet1_f, V1, out vsErr, vsDW);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSet1) + PubTypes.NewLines + vsErr;
                    return Result;
                }
                V1 = TAppDevExpress.GetEdtValue(edtSet2, -99);
                V1 = G_AppGlobal.mAToA(V1);
                Result = AChl.HostChl.WriteFloat(FRegSet2_f, V1, out vsErr, vsDW);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSet2) + PubTypes.NewLines + vsErr;
                    return Result;
                }
                Result = AChl.HostChl.WriteFloat(FRegSetStepTime_f, TAppDevExpress.GetEdtValue(edtSetStepTime, -99), out vsErr);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetStepTime) + PubTypes.NewLines + vsErr;
                    return Result;
                }
                Result = AChl.HostChl.WriteFloat(FRegSet4_f, TAppDevExpress.GetEdtValue(edtSet4, -99), out vsErr);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSet4) + PubTypes.NewLines + vsErr;
                    return Result;
                }
                V1 = TAppDevExpress.GetEdtValue(edtSet5, -99);
                V1 = G_AppGlobal.mAToA(V1);
                Result = AChl.HostChl.WriteFloat(FRegSet5_f, V1, out vsErr, vsDW);
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSet5) + PubTypes.NewLines + vsErr;
                    return Result;
                }
                // Reached only when all five writes have succeeded.
                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }    
            return Result;
        }
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, before the base
            // form releases its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFOCP));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtSet5 = new DevExpress.XtraEditors.TextEdit();
            this.lblSet5 = new DevExpress.XtraEditors.LabelControl();
            this.edtSet4 = new DevExpress.XtraEditors.TextEdit();
            this.lblSet4 = new DevExpress.XtraEditors.LabelControl();
            this.edtSetStepTime = new DevExpress.XtraEditors.TextEdit();
            this.lblSetStepTime = new DevExpress.XtraEditors.LabelControl();
            this.edtSet2 = new DevExpress.XtraEditors.TextEdit();
            this.edtSet1 = new DevExpress.XtraEditors.TextEdit();
            this.lblSet2 = new DevExpress.XtraEditors.LabelControl();
            this.lblSet1 = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetStepTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtSet5);
            this.pnlWork.Controls.Add(this.lblSet5);
            this.pnlWork.Controls.Add(this.edtSet4);
            this.pnlWork.Controls.Add(this.lblSet4);
            this.pnlWork.Controls.Add(this.edtSetStepTime);
            this.pnlWork.Controls.Add(this.lblSetStepTime);
            this.pnlWork.Controls.Add(this.edtSet2);
            this.pnlWork.Controls.Add(this.edtSet1);
            this.pnlWork.Controls.Add(this.lblSet2);
            this.pnlWork.Controls.Add(this.lblSet1);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtSet5
            // 
            resources.ApplyResources(this.edtSet5, "edtSet5");
            this.edtSet5.Name = "edtSet5";
            // 
            // lblSet5
            // 
            resources.ApplyResources(this.lblSet5, "lblSet5");
            this.lblSet5.Name = "lblSet5";
            // 
            // edtSet4
            // 
            resources.ApplyResources(this.edtSet4, "edtSet4");
            this.edtSet4.Name = "edtSet4";
            // 
            // lblSet4
            // 
            resources.ApplyResources(this.lblSet4, "lblSet4");
            this.lblSet4.Name = "lblSet4";
            // 
            // edtSetStepTime
            // 
            resources.ApplyResources(this.edtSetStepTime, "edtSetStepTime");
            this.edtSetStepTime.Name = "edtSetStepTime";
            // 
            // lblSetStepTime
            // 
            resources.ApplyResources(this.lblSetStepTime, "lblSetStepTime");
            this.lblSetStepTime.Name = "lblSetStepTime";
            // 
            // edtSet2
            // 
            resources.ApplyResources(this.edtSet2, "edtSet2");
            this.edtSet2.Name = "edtSet2";
            // 
            // edtSet1
            // 
            resources.ApplyResources(this.edtSet1, "edtSet1");
            this.edtSet1.Name = "edtSet1";
            // 
            // lblSet2
            // 
            resources.ApplyResources(this.lblSet2, "lblSet2");
            this.lblSet2.Name = "lblSet2";
            // 
            // lblSet1
            // 
            resources.ApplyResources(this.lblSet1, "lblSet1");
            this.lblSet1.Name = "lblSet1";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // FormMFOCP
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFOCP";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetStepTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSet1.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSet2;
        private DevExpress.XtraEditors.LabelControl lblSet1;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        /// <summary>
        /// MgrData stores the text of these edits, and CheckTJ and PutCmd read their numeric
        /// values. Each edit pairs with the label of the same suffix, whose hint names the field in
        /// error messages.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit edtSet1;
        private DevExpress.XtraEditors.TextEdit edtSet2;
        private DevExpress.XtraEditors.TextEdit edtSetStepTime;
        private DevExpress.XtraEditors.LabelControl lblSetStepTime;
        private DevExpress.XtraEditors.TextEdit edtSet5;
        private DevExpress.XtraEditors.LabelControl lblSet5;
        private DevExpress.XtraEditors.TextEdit edtSet4;
        private DevExpress.XtraEditors.LabelControl lblSet4;
        #endregion
    }
}
