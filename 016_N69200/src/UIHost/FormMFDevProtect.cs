/*
 * Shows a modal dialog for a set of device parameters on one or more channels, and writes the
 * edited values back to those channels. The constructor builds the controls and adds unit suffixes
 * to the labels. PutMF sets the title and decides whether the delay field is used. PutChl then
 * fills FChlList and loads the editors from the first channel. OK and Apply check every field
 * against the first channel's range limits, then write each channel in turn while its port is
 * locked. Call PutMF before PutChl, because PutChl appends to the title that PutMF replaces, and
 * reads the delay field only when PutMF has turned it on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N69200.UIHost
{

    internal class FormMFDevProtect : CPub.TCustomDlgFormV2, N69200.UIHost.IFormProp
    {

        /// <summary>
        /// Channels this dialog edits. The first entry supplies the values shown and the range
        /// limits used for checking. Every entry is written on OK or Apply.
        /// </summary>
        private N69200.Host.TChlPageList FChlList;

        /// <summary>
        /// 0: 无操作
        /// </summary>
        private int FRegAddrBHYS_n = 0;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private DevExpress.XtraEditors.LabelControl lblSetV;
        private DevExpress.XtraEditors.LabelControl lblSetA;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraEditors.TextEdit edtSetA;
        private DevExpress.XtraEditors.TextEdit edtSetV;
        private DevExpress.XtraEditors.TextEdit edtSetW;
        private DevExpress.XtraEditors.LabelControl lblSetW;
        private DevExpress.XtraEditors.TextEdit edtDLXD;
        private DevExpress.XtraEditors.LabelControl lblDLXD;
        private DevExpress.XtraEditors.TextEdit edtInputTime;
        private DevExpress.XtraEditors.LabelControl lblInputTime;
        private DevExpress.XtraEditors.TextEdit edtRKRG;
        private DevExpress.XtraEditors.LabelControl lblRKRG;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private DevExpress.XtraEditors.TextEdit edtBHYS;
        private DevExpress.XtraEditors.LabelControl lblBHYS;

        /// <summary>
        /// Each label gets its unit text appended once, here. lblDLXD takes the same unit as
        /// lblSetA. The delay label goes through a helper instead of "+=".
        /// </summary>
        public FormMFDevProtect() {
            InitializeComponent();
            FChlList = new N69200.Host.TChlPageList();
            this.PutLabelHint();
            lblSetV.Text += G_AppGlobal.GetDWV(true);
            lblSetA.Text += G_AppGlobal.GetDWA(true);
            lblSetW.Text += G_AppGlobal.GetDWP(true);
            lblDLXD.Text += G_AppGlobal.GetDWA(true);
            lblRKRG.Text += G_AppGlobal.GetRateA(true);
            lblInputTime.Text += G_AppGlobal.GetDWTs(true);
            CPub.TAppDevExpress.LabelTextAddStr(lblBHYS, G_AppGlobal.GetDWTms(true));

        }

        /// <param name="AMF">请求DevType</param>
        public void PutMF(N69200.APIInstrument.TDevPropFunc AMF) {
            this.Text = N69200.APIInstrument.NAPIConst.GetDevPropLongStr(AMF);
            // The delay address is reset on each call, so a reused dialog does not keep an earlier
            // setting. It becomes nonzero only when IsN69100 is true, and that alone turns the
            // delay field on for reading, checking and writing.
            FRegAddrBHYS_n = 0;
            if (G_AppGlobal.IsN69100) {
                FRegAddrBHYS_n = 409;
            }
            lblBHYS.Visible = VisibleBHYS;
            edtBHYS.Visible = VisibleBHYS;
        }

        /// <summary>
        /// 保护延时
        /// </summary>
        private bool VisibleBHYS { 
            // This is the single switch for the delay field. An address of 0 means the field stays
            // hidden and is never read or written.
            get { return FRegAddrBHYS_n > 0; }
        }

        /// <summary>
        /// 主要设置参数
        /// </summary>
        public void PutChl(N69200.Host.TChlPage AChl, N69200.Host.TChlPageList AList) {
            // When both arguments are given, AList wins because it clears the list after AChl was
            // added. For example, AChl = X and AList = [Y, Z] leaves [Y, Z]. When both are null,
            // the list keeps what it held before.
            if (AChl != null) {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null) {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }

            // The device caption is appended only when there is exactly one channel. Calling
            // PutChl again without PutMF appends it a second time.
            if (FChlList.Count == 1) {
                this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            // With an empty list nothing is loaded, and the editors keep their initial contents.
            if (FChlList.Count > 0) {
                MgrData(true, FChlList[0]);
                ReadValueRange(FChlList[0]);
            }
        }

        
        private void btnCancel_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// The dialog closes only when checking and every channel write succeed. On failure the
        /// message has already been shown and the form stays open.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e) {
            if (PutOK()) {
                this.Close();
            }
        }

        /// <summary>
        /// Same work as OK, but the form stays open whatever the outcome.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e) {
            PutOK();
        }
        #region -- Utils ---


        /// <summary>
        /// Fills each editor from a fixed address on the given channel: floats are shown with 2
        /// decimals, integers with precision -1. PutCmd writes the same editors to the same
        /// addresses, so a change to one list must be made in the other.
        /// </summary>
        private void ReadValueRange(N69200.Host.TChlPage AChl) {
            double lvFValue;
            AChl.HostChl.ReadFloat(53, out lvFValue);
            CPub.TAppDevExpress.PutEditValue(lvFValue, edtSetV, 2);
            AChl.HostChl.ReadFloat(54, out lvFValue);
            CPub.TAppDevExpress.PutEditValue(lvFValue, edtSetA, 2);
            AChl.HostChl.ReadFloat(55, out lvFValue);
            CPub.TAppDevExpress.PutEditValue(lvFValue, edtSetW, 2);
            AChl.HostChl.ReadFloat(17, out lvFValue);
            CPub.TAppDevExpress.PutEditValue(lvFValue, edtDLXD, 2);
            AChl.HostChl.ReadFloat(385, out lvFValue);
            CPub.TAppDevExpress.PutEditValue(lvFValue, edtRKRG, 2);

            int lvSData;
            AChl.HostChl.ReadInt(52, out lvSData);
            CPub.TAppDevExpress.PutEditValue((double)lvSData, edtInputTime, -1);
            // The delay value is read only when PutMF set a delay address.
            if (VisibleBHYS) {
                AChl.HostChl.ReadInt(FRegAddrBHYS_n, out lvSData);
                CPub.TAppDevExpress.PutEditValue((double)lvSData, edtBHYS, -1);
            }
        }

        /// <summary>
        ///  读取或更新参数到通道
        /// </summary>
        /// <param name="ARead">True:读取; False:写入</param>
        private void MgrData(bool ARead, N69200.Host.TChlPage AChl) {
        }


        /// <summary>
        /// Wraps TryCheckTJ and shows its hint to the user when a field fails.
        /// </summary>
        private bool CheckTJ() {
            string lvStr = "";
            bool Result = TryCheckTJ(ref lvStr);
            if (!Result) {
                FenveDor.PublicSys.InfMsg(lvStr);
            }
            return Result;
        }

        /// <summary>
        /// Checks the fields in a fixed order against the first channel's RangeConfig and stops at
        /// the first failure, which is reported as that field's label hint combined with the range
        /// message. An editor that yields no value gives -99 to the range check. Checking uses only
        /// FChlList[0], even when several channels will be written, and it needs at least one
        /// channel in the list.
        /// </summary>
        private bool TryCheckTJ(ref string AHint) {
            bool Result = false;
            double lvFValue;
            int lvSValue;
            string lvStr;

            N69200.Host.THostChlRange lvHostRangeAttr = this.FChlList[0].HostChl.RangeConfig;

            lvFValue = CPub.TAppDevExpress.GetEdtValue(edtSetV, -99f);
            if (!lvHostRangeAttr.InRangeV(lvFValue, out lvStr)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), lvStr);
                return Result;
            }

            lvFValue = CPub.TAppDevExpress.GetEdtValue(edtSetA, -99f);
            if (!lvHostRangeAttr.InRangeA(lvFValue, out lvStr)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetA), lvStr);
                return Result;
            }
            lvFValue = CPub.TAppDevExpress.GetEdtValue(edtSetW, -99f);
            if (!lvHostRangeAttr.InRangeP(lvFValue, out lvStr)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetW), lvStr);
                return Result;
            }
            lvFValue = CPub.TAppDevExpress.GetEdtValue(edtDLXD, -99f);
            // The second current field is checked with the same current range as lblSetA's field.
            if (!lvHostRangeAttr.InRangeA(lvFValue, out lvStr)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblDLXD), lvStr);
                return Result;
            }
            lvFValue = CPub.TAppDevExpress.GetEdtValue(edtRKRG, -99f);
            if (!lvHostRangeAttr.InRangeASLEW(lvFValue, out lvStr)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRKRG), lvStr);
                return Result;
            }
            lvSValue = CPub.TAppDevExpress.GetEdtValueInt(edtInputTime, -99);
            if (!lvHostRangeAttr.InRangeInputTime(lvSValue, out lvStr)) {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblInputTime), lvStr);
                return Result;
            }

            // The delay value is checked only while the field is on, using its own range test.
            if (VisibleBHYS) {
                lvSValue = CPub.TAppDevExpress.GetEdtValueInt(edtBHYS, -99);
                if (!lvHostRangeAttr.InBHYSTime(lvSValue, out lvStr)) {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblBHYS), lvStr);
                    return Result;
                }
            }

            return true;
        }

        /// <summary>
        /// Writes every editor value to one channel in a fixed order while the channel's port is
        /// locked, and stops at the first write that fails. Writes made before the failure are not
        /// undone. The error text is the field's label hint, a new line, then the device message.
        /// </summary>
        private bool PutCmd(N69200.Host.TChlPage AChl, out string AErrStr) {
            bool Result = false;
            AErrStr = "";
            AChl.HostChl.LockPort();
            try {
                string lvStr;
                Result = AChl.HostChl.WriteFloat(53,
                    CPub.TAppDevExpress.GetEdtValue(edtSetV, -99f), out  lvStr);
                if (!Result) {
                    AErrStr = this.GetLabelHint(lblSetV) + FenveDor.PubTypes.NewLines + lvStr;
                    return Result;
                }
                Result = AChl.HostChl.WriteFloat(54,
                    CPub.TAppDevExpress.GetEdtValue(edtSetA, -99f), out  lvStr);
                if (!Result) {
                    AErrStr = this.GetLabelHint(lblSetA) + FenveDor.PubTypes.NewLines + lvStr;
                    return Result;
                }
                Result = AChl.HostChl.WriteFloat(55,
                    CPub.TAppDevExpress.GetEdtValue(edtSetW, -99f), out  lvStr);
                if (!Result) {
                    AErrStr = this.GetLabelHint(lblSetW) + FenveDor.PubTypes.NewLines + lvStr;
                    return Result;
                }
                Result = AChl.HostChl.WriteFloat(17,
                    CPub.TAppDevExpress.GetEdtValue(edtDLXD, -99f), out  lvStr);
                if (!Result) {
                    AErrStr = this.GetLabelHint(lblDLXD) + FenveDor.PubTypes.NewLines + lvStr;
                    return Result;
                }
                Result = AChl.HostChl.WriteFloat(385,
                    CPub.TAppDevExpress.GetEdtValue(edtRKRG, -99f), out  lvStr);
                if (!Result) {
                    AErrStr = this.GetLabelHint(lblRKRG) + FenveDor.PubTypes.NewLines + lvStr;
                    return Result;
                }
                Result = AChl.HostChl.WriteInt(52,
                    CPub.TAppDevExpress.GetEdtValueInt(edtInputTime, -99), out  lvStr);
                if (!Result) {
                    AErrStr = this.GetLabelHint(lblInputTime) + FenveDor.PubTypes.NewLines + lvStr;
                    return Result;
                }

                // 保护延时
                if (VisibleBHYS) {
                    Result = AChl.HostChl.WriteInt(FRegAddrBHYS_n,
                        CPub.TAppDevExpress.GetEdtValueInt(edtBHYS, -99), out lvStr);
                    if (!Result) {
                        AErrStr = this.GetLabelHint(lblBHYS) + FenveDor.PubTypes.NewLines + lvStr;
                        return Result;
                    }
                }


                // This is reached only after every write has succeeded.
                Result = true;
            } finally {
                // Runs on every exit, including the early returns and exceptions, so the port is
                // never left locked.
                AChl.HostChl.UnlockPort();
            }
            return Result;
        }

        /// <summary>
        /// Checks once, then writes the channels in list order. The first failing channel stops the
        /// loop: earlier channels keep their new values and later ones are not touched. The message
        /// names the failing channel by its caption.
        /// </summary>
        private bool PutOK() {
            bool Result = false;
            if (!CheckTJ()) {
                return Result;
            }
            for (int i = 0; i < this.FChlList.Count; i++) {
                N69200.Host.TChlPage lvChl = this.FChlList[i];
                {
                    string lvErrStr;

                    bool lvR = PutCmd(lvChl, out lvErrStr);
                    if (!lvR) {
                        FenveDor.PublicSys.InfMsg(lvChl.DevID.GetCaption() + CPub.TAppPublic.C_Error + FenveDor.PubTypes.NewLines + lvErrStr);
                        return Result;
                    }
                }
                MgrData(false, lvChl);
            }
            // FIsUpdate is set only after every channel has been written.
            FIsUpdate = true;
            return true;
        }
        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and applies their properties from the form's resources. It places
        /// each label and editor in the table by column and row, and connects the OK, Cancel and
        /// Apply click handlers. The delay pair sits at columns 2 and 3 of row 1.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevProtect));
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.edtInputTime = new DevExpress.XtraEditors.TextEdit();
            this.lblInputTime = new DevExpress.XtraEditors.LabelControl();
            this.edtRKRG = new DevExpress.XtraEditors.TextEdit();
            this.lblRKRG = new DevExpress.XtraEditors.LabelControl();
            this.edtDLXD = new DevExpress.XtraEditors.TextEdit();
            this.lblDLXD = new DevExpress.XtraEditors.LabelControl();
            this.edtSetA = new DevExpress.XtraEditors.TextEdit();
            this.lblSetA = new DevExpress.XtraEditors.LabelControl();
            this.edtSetV = new DevExpress.XtraEditors.TextEdit();
            this.lblSetV = new DevExpress.XtraEditors.LabelControl();
            this.edtSetW = new DevExpress.XtraEditors.TextEdit();
            this.lblSetW = new DevExpress.XtraEditors.LabelControl();
            this.btnApply = new DevExpress.XtraEditors.SimpleButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.edtBHYS = new DevExpress.XtraEditors.TextEdit();
            this.lblBHYS = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtInputTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRKRG.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDLXD.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetW.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtBHYS.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.tableLayoutPanel1);
            this.pnlWork.Name = "pnlWork";
            // 
            // edtInputTime
            // 
            resources.ApplyResources(this.edtInputTime, "edtInputTime");
            this.edtInputTime.Name = "edtInputTime";
            // 
            // lblInputTime
            // 
            resources.ApplyResources(this.lblInputTime, "lblInputTime");
            this.lblInputTime.Name = "lblInputTime";
            // 
            // edtRKRG
            // 
            resources.ApplyResources(this.edtRKRG, "edtRKRG");
            this.edtRKRG.Name = "edtRKRG";
            // 
            // lblRKRG
            // 
            resources.ApplyResources(this.lblRKRG, "lblRKRG");
            this.lblRKRG.Name = "lblRKRG";
            // 
            // edtDLXD
            // 
            resources.ApplyResources(this.edtDLXD, "edtDLXD");
            this.edtDLXD.Name = "edtDLXD";
            // 
            // lblDLXD
            // 
            resources.ApplyResources(this.lblDLXD, "lblDLXD");
            this.lblDLXD.Name = "lblDLXD";
            // 
            // edtSetA
            // 
            resources.ApplyResources(this.edtSetA, "edtSetA");
            this.edtSetA.Name = "edtSetA";
            // 
            // lblSetA
            // 
            resources.ApplyResources(this.lblSetA, "lblSetA");
            this.lblSetA.Name = "lblSetA";
            // 
            // edtSetV
            // 
            resources.ApplyResources(this.edtSetV, "edtSetV");
            this.edtSetV.Name = "edtSetV";
            // 
            // lblSetV
            // 
            resources.ApplyResources(this.lblSetV, "lblSetV");
            this.lblSetV.Name = "lblSetV";
            // 
            // edtSetW
            // 
            resources.ApplyResources(this.edtSetW, "edtSetW");
            this.edtSetW.Name = "edtSetW";
            // 
            // lblSetW
            // 
            resources.ApplyResources(this.lblSetW, "lblSetW");
            this.lblSetW.Name = "lblSetW";
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lblBHYS, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtBHYS, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lblSetW, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.edtSetW, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblRKRG, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtRKRG, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblInputTime, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.edtInputTime, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lblSetV, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.edtSetV, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblDLXD, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.edtDLXD, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lblSetA, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.edtSetA, 1, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // edtBHYS
            // 
            resources.ApplyResources(this.edtBHYS, "edtBHYS");
            this.edtBHYS.Name = "edtBHYS";
            // 
            // lblBHYS
            // 
            resources.ApplyResources(this.lblBHYS, "lblBHYS");
            this.lblBHYS.Name = "lblBHYS";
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
            ((System.ComponentModel.ISupportInitialize)(this.edtInputTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRKRG.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtDLXD.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetA.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetV.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetW.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtBHYS.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #region IFormProp 成员

        /// <summary>
        /// Implements IFormProp by passing the call on to the form's own modal ShowDialog.
        /// </summary>
        DialogResult IFormProp.ShowDialog() {
            return this.ShowDialog();
        }

        #endregion

    }
}
