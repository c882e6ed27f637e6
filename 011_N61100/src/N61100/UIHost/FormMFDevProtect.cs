/*
 * Edits three float settings (OCP, OVP, OPP) for one or more channels, held both in each channel's
 * INIMgr store and in device registers reached through HostChl. A caller sets the caption with
 * PutMF, then passes the channels to PutChl, which loads saved values and then live device values
 * from the first channel only. OK and Apply run PutOK. PutOK validates with CheckTJ, then writes
 * every channel inside the host's BeginCmd/EndCmd bracket, each under that channel's port lock. A
 * channel's INIMgr copy is updated only after the device accepted its values.
 */
using CPub;
using CPubN611.APIInstrument;
using FenveDor;
using N61100.Host;
using System;
using System.CodeDom;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N61100.UIHost
{
    internal class FormMFDevProtect : TCustomDlgFormV2, IFormProp
    {
        #region  && Constructors && Destructor &&

        public FormMFDevProtect()
        {
            InitializeComponent();
            PutLabelHint();
            FChlList = new TChlPageList();
            lblOCP.Text = lblOCP.Text + G_AppGlobal.GetDWA(true);
            lblOVP.Text = lblOVP.Text + G_AppGlobal.GetDWV(true);
            lblOPP.Text = lblOPP.Text + G_AppGlobal.GetDWP(true);
            // These numbers serve as both the HostChl register addresses and the INIMgr keys, so
            // changing one moves both the saved and the device value.
            FRegSet_f_OCP = 152;
            FRegSet_f_OVP = 151;
            FRegSet_f_OPP = 150;
        }
        #endregion
        #region  && interface definitions && eg. public FindValue(ID: Integer): Boolean &&
        #endregion
        #region  && class methods && mark Startup &&
        public void PutMF(TDevPropFunc AMF)
        {
            // Replaces the whole caption, so it must run before PutChl; called afterwards it would
            // drop the channel suffix PutChl appends.
            this.Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                // A non-null AList is applied after AChl and clears the list again, so it wins:
                // AChl = X with AList = [Y, Z] leaves [Y, Z]. With both null the previous list is
                // kept.
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            if (FChlList.Count == 1)
            {
                // Only a single channel gets its device caption appended; with [Y, Z] the caption
                // stays as PutMF set it.
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }

            if (FChlList.Count > 0)
            {
                // Saved INIMgr values go in first, then ReadRange overwrites each edit whose
                // device read succeeds, so a failed read leaves the saved text. Only the first
                // channel is read, even when several will be written.
                MgrData(true, FChlList[0]);
                ReadRange(FChlList[0]);
            }
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        private bool CheckTJ()
        {
            bool result = false;
            // With the global IgoreCheckTJ flag set, validation is skipped and PutCmd writes
            // whatever GetEdtValue returns.
            if (G_AppGlobal.IgoreCheckTJ) return true;
            // A negative entry fails, as does the -99 fallback when GetEdtValue returns it;
            // checking stops at the first bad field, so only one message shows.
            if (TAppDevExpress.GetEdtValue(edtOCP, -99)<0) 
            {
                PublicSys.InfMsg(GetLabelHint(lblOCP) + "," + TAppPublic.C_Error);
                return result;
            }
            if (TAppDevExpress.GetEdtValue(edtOVP, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblOVP) + "," + TAppPublic.C_Error);
                return result;
            }
            if (TAppDevExpress.GetEdtValue(edtOPP, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblOPP) + "," + TAppPublic.C_Error);
                return result;
            }
            return true;
        }

        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // Stores raw text, passing "0" as the default when INIMgr has no entry; the write
                // path saves the edit text unparsed.
                edtOCP.Text = AChl.INIMgr.ReadRegValue(FRegSet_f_OCP, "0");
                edtOVP.Text = AChl.INIMgr.ReadRegValue(FRegSet_f_OVP, "0");
                edtOPP.Text = AChl.INIMgr.ReadRegValue(FRegSet_f_OPP, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSet_f_OCP, edtOCP.Text);
                AChl.INIMgr.WriteRegValue(FRegSet_f_OVP, edtOVP.Text);
                AChl.INIMgr.WriteRegValue(FRegSet_f_OPP, edtOPP.Text);
            }
        }

        private void ReadRange(TChlPage AChl)
        {
            AChl.HostChl.LockPort();
            try
            {
                double d;
                if (AChl.HostChl.ReadFloat(this.FRegSet_f_OCP, out d))
                    TAppDevExpress.PutEditValue(d, this.edtOCP, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSet_f_OVP, out d))
                    TAppDevExpress.PutEditValue(d, this.edtOVP, 2);
                if (AChl.HostChl.ReadFloat(this.FRegSet_f_OPP, out d))
                    TAppDevExpress.PutEditValue(d, this.edtOPP, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            bool ok = false;
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                string sErr;
                // Writes go in the order OCP, OVP, OPP and stop at the first failure, so earlier
                // registers keep their new values; the label hint is prefixed to the device error
                // so the message names the field.
                ok = AChl.HostChl.WriteFloat(this.FRegSet_f_OCP, TAppDevExpress.GetEdtValue(this.edtOCP, -99), out sErr, "");
                if (!ok)
                {
                    AErrStr = GetLabelHint(this.lblOCP) + PubTypes.NewLines + sErr;
                    return ok;
                }
                ok = AChl.HostChl.WriteFloat(this.FRegSet_f_OVP, TAppDevExpress.GetEdtValue(this.edtOVP, -99), out sErr, "");
                if (!ok)
                {
                    AErrStr = GetLabelHint(this.lblOVP) + PubTypes.NewLines + sErr;
                    return ok;
                }
                ok = AChl.HostChl.WriteFloat(this.FRegSet_f_OPP, TAppDevExpress.GetEdtValue(this.edtOPP, -99), out sErr, "");
                if (!ok)
                {
                    AErrStr = GetLabelHint(this.lblOPP) + PubTypes.NewLines + sErr;
                    return ok;
                }
                ok = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return ok;
        }

        private bool PutOK()
        {
            bool result = false;
            if (!CheckTJ())
            {
                return result;
            }
            // BeginCmd/EndCmd wrap the whole loop once, and EndCmd runs even when a failing
            // channel returns early.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int d = 0; d < FChlList.Count; d++)
                {
                    string sErr;
                    TChlPage chl = this.FChlList[d];
                    // With three channels where the second fails, the first is written and saved,
                    // the second shows a message and returns false, the third is never touched,
                    // and FIsUpdate is not set.
                    if (!PutCmd(chl, out sErr))
                    {
                        PublicSys.InfMsg(chl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + sErr);
                        return result;
                    }
                    else
                    {
                        // Runs only after a successful PutCmd, so INIMgr is not updated for a
                        // channel whose write failed.
                        MgrData(false, chl);
                    }
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            // Reached only when every channel was written and saved; with an empty list the loop
            // is skipped and this still returns true.
            FIsUpdate = true;
            return true;
        }
        #endregion
        #region  && class properties &&
        #endregion
        #region  && class variables &&
        private TChlPageList FChlList;
        private int FRegSet_f_OCP;
        private int FRegSet_f_OVP;
        private int FRegSet_f_OPP;
        #endregion

        #region  && GUI + Event && 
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevProtect));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.lblOVP = new DevExpress.XtraEditors.LabelControl();
            this.edtOVP = new DevExpress.XtraEditors.TextEdit();
            this.edtOPP = new DevExpress.XtraEditors.TextEdit();
            this.lblOPP = new DevExpress.XtraEditors.LabelControl();
            this.edtOCP = new DevExpress.XtraEditors.TextEdit();
            this.lblOCP = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtOVP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPP.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCP.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.lblOVP);
            this.pnlWork.Controls.Add(this.edtOVP);
            this.pnlWork.Controls.Add(this.edtOPP);
            this.pnlWork.Controls.Add(this.lblOPP);
            this.pnlWork.Controls.Add(this.edtOCP);
            this.pnlWork.Controls.Add(this.lblOCP);
            this.pnlWork.Name = "pnlWork";
            // 
            // lblOVP
            // 
            resources.ApplyResources(this.lblOVP, "lblOVP");
            this.lblOVP.Name = "lblOVP";
            // 
            // edtOVP
            // 
            resources.ApplyResources(this.edtOVP, "edtOVP");
            this.edtOVP.Name = "edtOVP";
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
            ((System.ComponentModel.ISupportInitialize)(this.edtOVP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOPP.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtOCP.Properties)).EndInit();
            this.ResumeLayout(false);

        }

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
        System.Windows.Forms.DialogResult IFormProp.ShowDialog()
        {
            return this.ShowDialog();
        }
        #endregion
    }
}
