/*
 * Shows and applies three protection values, OVP, OCP and OPP, for one or more NB101 channel
 * pages. PutChl must run before the dialog is shown. It fills the edit boxes from the first
 * channel's saved INI values, then from live device reads. On OK, PutOK validates the boxes and
 * writes the three floats to each target channel's device under a port lock. It saves them to that
 * channel's INI store only after the writes succeed.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using FenveDor;
using CPub;
using CPubBattery.Config;
using CPubBattery.APIInstrument;
using N9000.Host;


namespace N9000.UIHost.NB101 {
    internal class FormMFDevProtect : CPub.TCustomDlgFormV2, IFormProp {

        /// <summary>
        /// Register numbers used both as ReadFloat/WriteFloat addresses and as INI keys, so one
        /// number ties a device value to its saved copy.
        /// </summary>
        private int FRegOCP;
        private int FRegOVP;
        private int FRegOPP;

        /// <summary>
        /// Index 0 alone seeds the edit boxes, while PutOK writes to every entry.
        /// </summary>
        private TChlPageList FChlList;

        public FormMFDevProtect() {
            InitializeComponent();
            btnApply.Visible = false;
            base.PutLabelHint();
            FChlList = new TChlPageList();
            lblOVP.Text = lblOVP.Text + G_AppGlobal.GetDWV(true);
            lblOCP.Text = lblOCP.Text + G_AppGlobal.GetDWA(true);
            lblOPP.Text = lblOPP.Text + G_AppGlobal.GetDWP(true);

            FRegOCP = 101;
            FRegOVP = 100;
            FRegOPP = 102;
        }
        /// <summary>
        /// Replaces the whole title, so it must run before PutChl, which appends the channel
        /// caption to it.
        /// </summary>
        public void PutMF(TDevPropFunc AMF) {
            Text = N8352.APIInstrument.NAPIConst.GetDevPropLongStr(AMF);
        }

        /// <summary>
        /// When both arguments are non-null the list wins, because its branch clears again after
        /// the page was added. When both are null the list keeps what it held, which for a new form
        /// is nothing, so no values are loaded.
        /// </summary>
        public void PutChl(TCustomChlPage AChl, TChlPageList AList) {
            if(AChl != null) {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if(AList != null) {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            // Only a single-target dialog names its channel, giving "<title>[<caption>]".
            if(FChlList.Count == 1) {
                Text = Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            
            // Saved values go in first; each live read from the device that succeeds then overwrites
            // its value, except in debug TX-run mode, where the saved values stay.
            if(FChlList.Count > 0) {
                MgrData(true, FChlList[0] as TChlPageNB101);
                if (!G_DebugInfo.DebugTXRun) {
                    ReadValueRange(FChlList[0] as TChlPageNB101);
                }
            }
        }


        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e) {
            if(!PutOK()) {
                return;
            }
            this.Close();
        }
        private void btnApply_Click(object sender, EventArgs e) {
            if(!PutOK()) {
                return;
            }
        }

        /// <summary>
        /// A failed read leaves the INI value loaded just before; each success is shown with two
        /// decimals, and finally releases the lock even if a read throws.
        /// </summary>
        private void ReadValueRange(TChlPageNB101 AChl) {
            AChl.HostChl.LockPort();
            try {
                double AValue;
                if (AChl.HostChl.ReadFloat(FRegOVP, out AValue))
                    TAppDevExpress.PutEditValue(AValue, edtOVP, 2);
                if (AChl.HostChl.ReadFloat(FRegOCP, out AValue))
                    TAppDevExpress.PutEditValue(AValue, edtOCP, 2);

                if (AChl.HostChl.ReadFloat(FRegOPP, out AValue))
                    TAppDevExpress.PutEditValue(AValue, edtOPP, 2);
            }
            finally {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// ARead true loads the boxes from INI, passing "0" as the default; false saves the boxes'
        /// raw text, not a parsed number.
        /// </summary>
        private void MgrData(bool ARead, TChlPageNB101 AChl) {
            if(ARead) {
                edtOVP.Text = AChl.INIMgr.ReadRegValue((int)FRegOVP, "0");
                edtOCP.Text = AChl.INIMgr.ReadRegValue((int)FRegOCP, "0");
                edtOPP.Text = AChl.INIMgr.ReadRegValue((int)FRegOPP, "0");

                return;
            }

            AChl.INIMgr.WriteRegValue((int)FRegOVP, edtOVP.Text);
            AChl.INIMgr.WriteRegValue((int)FRegOCP, edtOCP.Text);
            AChl.INIMgr.WriteRegValue((int)FRegOPP, edtOPP.Text);

        }

        //参数检查
        private bool CheckTJ() {
            bool Result = false;

            string AHint = "";
            if(!TryCheckTJ(ref AHint)) {
                PublicSys.InfMsg(AHint);
                return Result;
            }

            return true;
        }

        /// <summary>
        /// With DisableChkRange every value passes. Otherwise the first box below zero sets AHint
        /// and stops, so zero is accepted. The -99 argument is itself below zero, so if the helper
        /// returns it the check fails.
        /// </summary>
        private bool TryCheckTJ(ref string AHint) {
            if(AfxAppConfig.DisableChkRange) {
                return true;
            }

            bool Result = false;

            if(TAppDevExpress.GetEdtValue(edtOVP, -99) < 0) {
                AHint = GetLabelHint(lblOVP) + "," + TAppPublic.C_Error;
                return Result;
            }
            if(TAppDevExpress.GetEdtValue(edtOCP, -99) < 0) {
                AHint = GetLabelHint(lblOCP) + "," + TAppPublic.C_Error;
                return Result;
            }
            if(TAppDevExpress.GetEdtValue(edtOPP, -99) < 0) {
                AHint = GetLabelHint(lblOPP) + "," + TAppPublic.C_Error;
                return Result;
            }

            return true;
        }

        /// <summary>
        /// Writes in the check's order and stops at the first failed write, prefixing its error
        /// with that label's hint; earlier writes stay on the device, and finally keeps the early
        /// returns from leaving the port locked.
        /// </summary>
        private bool PutCmd(TChlPageNB101 AChl, out string AErrStr) {
            bool Result = false;
            AErrStr = "";

            AChl.HostChl.LockPort();
            try {
                if(!AChl.HostChl.WriteFloat((int)FRegOVP, TAppDevExpress.GetEdtValue(edtOVP, -99), out AErrStr)) {
                    AErrStr = GetLabelHint(lblOVP) + PubTypes.NewLines + AErrStr;
                    return Result;
                }
                if(!AChl.HostChl.WriteFloat((int)FRegOCP, TAppDevExpress.GetEdtValue(edtOCP, -99), out AErrStr)) {
                    AErrStr = GetLabelHint(lblOCP) + PubTypes.NewLines + AErrStr;
                    return Result;
                }
                if(!AChl.HostChl.WriteFloat((int)FRegOPP, TAppDevExpress.GetEdtValue(edtOPP, -99), out AErrStr)) {
                    AErrStr = GetLabelHint(lblOPP) + PubTypes.NewLines + AErrStr;
                    return Result;
                }

                Result = true;
            }
            finally {
                AChl.HostChl.UnlockPort();
            }

            return Result;
        }

        /// <summary>
        /// Channels run in list order inside one BeginCmd/EndCmd pair. A failed channel is not
        /// saved and stops the loop, e.g. with three channels failing on the second, the first is
        /// updated and the third untouched. FIsUpdate is set only when all succeed.
        /// </summary>
        private bool PutOK() {
            bool Result = false;

            if(!CheckTJ()) {
                return Result;
            }

            G_AppGlobal.AfxHostObj.BeginCmd();
            try {
                string AErrStr = "";
                for(int i = 0; i < FChlList.Count; i++) {
                    TChlPageNB101 AChl = FChlList[i] as TChlPageNB101;
                    if(!PutCmd(AChl, out AErrStr)) {
                        PublicSys.InfMsg(AChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + AErrStr);
                        return Result;
                    }
                    MgrData(false, AChl);
                }
            }
            finally {
                G_AppGlobal.AfxHostObj.EndCmd();
            }

            FIsUpdate = true;
            return true;
        }

        #region Windows 窗体设计器生成的代码

            protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevProtect));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtOCP = new DevExpress.XtraEditors.TextEdit();
            this.lblOCP = new DevExpress.XtraEditors.LabelControl();
            this.edtOVP = new DevExpress.XtraEditors.TextEdit();
            this.lblOVP = new DevExpress.XtraEditors.LabelControl();
            this.edtOPP = new DevExpress.XtraEditors.TextEdit();
            this.lblOPP = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOVP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPP.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.Name = "btnOK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Controls.Add(this.edtOCP);
            this.pnlWork.Controls.Add(this.lblOCP);
            this.pnlWork.Controls.Add(this.edtOVP);
            this.pnlWork.Controls.Add(this.lblOVP);
            this.pnlWork.Controls.Add(this.edtOPP);
            this.pnlWork.Controls.Add(this.lblOPP);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtOCP
            // 
            resources.ApplyResources(this.edtOCP, "edtOCP");
            this.edtOCP.Name = "edtOCP";
            // 
            // lblOCP
            // 
            resources.ApplyResources(this.lblOCP, "lblOCP");
            this.lblOCP.Name = "lblOCP";
            // 
            // edtOVP
            // 
            resources.ApplyResources(this.edtOVP, "edtOVP");
            this.edtOVP.Name = "edtOVP";
            // 
            // lblOVP
            // 
            resources.ApplyResources(this.lblOVP, "lblOVP");
            this.lblOVP.Name = "lblOVP";
            // 
            // edtOPP
            // 
            resources.ApplyResources(this.edtOPP, "edtOPP");
            this.edtOPP.Name = "edtOPP";
            // 
            // lblOPP
            // 
            resources.ApplyResources(this.lblOPP, "lblOPP");
            this.lblOPP.Name = "lblOPP";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // FormMFDevProtect
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFDevProtect";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOVP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPP.Properties)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblOVP;
        private DevExpress.XtraEditors.LabelControl lblOCP;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtOCP;
        private DevExpress.XtraEditors.TextEdit edtOVP;
        private DevExpress.XtraEditors.TextEdit edtOPP;
        private DevExpress.XtraEditors.LabelControl lblOPP;
        System.Windows.Forms.DialogResult IFormProp.ShowDialog() {
            return base.ShowDialog();
        }
    }




}
