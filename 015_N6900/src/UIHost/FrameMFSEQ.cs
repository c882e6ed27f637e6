/*
 * Lets the user pick one of a channel's sequence files, send its 1-based number to the device, and
 * open the sequence editor, while showing step, cycle and result readouts. PutModeFunc sets the
 * register number that every later read and write uses. ReadValueRange and MgrData(true) fill the
 * combo box from the device register or the channel's INI settings, and PutCmd writes the choice
 * to the register and then to the INI. DoCapData locks the inputs while the channel is on and
 * refreshes the readouts from the channel for matching time slices.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using FenveDor;
using N6900.APIInstrument;
using N6900.Host;
using N6900.UIHost.SEQ;

namespace N6900.UIHost
{
    /// <summary>
    /// 序列文件
    /// </summary>
    internal class FrameMFSEQ : FrameCustomMF
    {
        /// <summary>
        /// Colour that lblZHRetVal had after InitializeComponent, saved before GetResult starts
        /// recolouring that label.
        /// </summary>
        private Color dPassColor;

        /// <summary>
        /// Holds 0 until PutModeFunc assigns 116, so PutModeFunc must run before ReadValueRange,
        /// MgrData or PutCmd touch the register.
        /// </summary>
        private int FRegRunFileBH;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpZHRet;
        private DevExpress.XtraEditors.ComboBoxEdit cbbSEQFile;
        private DevExpress.XtraEditors.SimpleButton BtnSEQ_Edit;
        private DevExpress.XtraEditors.LabelControl lblZHRetVal;
        private DevExpress.XtraEditors.LabelControl lblZHRetStepVal;
        private DevExpress.XtraEditors.LabelControl lblZHRetCycleVal;
        private DevExpress.XtraEditors.LabelControl lblZHRetCycleValA;
        private DevExpress.XtraEditors.LabelControl lblZHRetStepValA;

        public FrameMFSEQ()
            : base()
        {
            this.InitializeComponent();
            base.PutLabelHint();

            dPassColor = lblZHRetVal.ForeColor;

            // FFileFlag is set through the type, so this item-name prefix is shared by every user
            // of TSEQFile and not just by this frame.
            TSEQFile.FFileFlag = LangMRs.TSEQFile_FileName;
            ClearResult();
        }

        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);
            FRegRunFileBH = 116;
        }

        private void BtnSEQ_Edit_Click(object sender, EventArgs e)
        {
            THostPageOP op = new THostPageOP();

            op.PutChl(Chl);
            // Passes the current 1-based choice so that the editor opens on the file already
            // selected here.
            op.EditSEQ(GetFileRunBH());

            // The list is rebuilt after editing, and LoadSEQFileList resets the selection to 0, so
            // the earlier index is saved and then restored.
            int tmpIndex = cbbSEQFile.SelectedIndex;
            LoadSEQFileList();
            cbbSEQFile.SelectedIndex = tmpIndex;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);

            // While the channel is on, neither the file choice nor the editor can be changed.
            BtnSEQ_Edit.Enabled = !AObj.IsON;
            cbbSEQFile.Enabled = !AObj.IsON;

            // Readouts are refreshed only for time slices that belong to this frame's device
            // function.
            if (SameDevFunc(AObj))
            {
                GetResult(AObj);
            }
        }

        private void LoadSEQFileList()
        {
            TSEQMgr AMgr = new TSEQMgr();

            AMgr.LoadFormChl(FChl.DevID.GetCaption());

            cbbSEQFile.Properties.Items.Clear();
            for (int i = 0; i < AMgr.List.Count; i++)
            {
                // Items hold only numbered names, the prefix plus the 1-based position, so three
                // files give the prefix followed by 1, 2 and 3.
                cbbSEQFile.Properties.Items.Add(
                  String.Format("{0}{1}", TSEQFile.FFileFlag, i + 1)
                  );
            }
            cbbSEQFile.SelectedIndex = 0;
        }

        public override void ReadValueRange()
        {
            LoadSEQFileList();

            int tmpInt;

            ReadInt(FRegRunFileBH, out tmpInt);

            // The register stores a 1-based number, so a stored 3 selects index 2; a stored 0
            // gives -1, which the next line turns into the first file.
            cbbSEQFile.SelectedIndex = tmpInt - 1;
            if (cbbSEQFile.SelectedIndex < 0) { cbbSEQFile.SelectedIndex = 0; }
        }

        public override void MgrData(bool ARead)
        {
            if (ARead)
            {
                int tmpInt;

                tmpInt = FChl.INIMgr.ReadRegValueInt(FRegRunFileBH, 1);

                // Same 1-based mapping as ReadValueRange, applied to the INI value.
                cbbSEQFile.SelectedIndex = tmpInt - 1;
                if (cbbSEQFile.SelectedIndex < 0) { cbbSEQFile.SelectedIndex = 0; }
            }
            else
            {
                // Saves the 1-based number of the current selection to the channel's INI settings.
                FChl.INIMgr.WriteRegValue(FRegRunFileBH, GetFileRunBH());
            }
        }

        public override bool PutCmd()
        {
            Boolean Result = false;

            ClearResult();

            string AMsg;
            // If the register write fails, the device message is shown under the file-name caption
            // and the INI settings are left unchanged.
            if (!WriteInt(FRegRunFileBH, GetFileRunBH(), out AMsg))
            {
                _ChkRet(LangMRs.C_SEQFileName + PubTypes.NewLines + AMsg);
                return Result;
            }

            //--->数据管理
            MgrData(false);
            return true;
        }

        private void _ChkRet(String A1)
        {
            PublicSys.InfMsg(A1);
        }

        public override bool TryCheckTJ(ref string AHint)
        {
            Boolean Result = false;

            // The check fails only when nothing is selected, that is, when the index is -1.
            if (cbbSEQFile.SelectedIndex < 0)
            {
                AHint = String.Format("{0},{1}", LangMRs.C_SEQFileName, CPub.TAppPublic.C_Error);
                return Result;
            }

            return true;
        }

        public override void PutVisibleZHRet(Boolean AValue)
        {
            grpZHRet.Visible = AValue;
        }

        private void ClearResult()
        {
            // Empties every Label and LabelControl in the result group, and other control types
            // are left alone.
            for (int i = 0; i < grpZHRet.Controls.Count; i++)
            {
                if (grpZHRet.Controls[i] is System.Windows.Forms.Label)
                {
                    (grpZHRet.Controls[i] as System.Windows.Forms.Label).Text = "";
                }
                else if (grpZHRet.Controls[i] is DevExpress.XtraEditors.LabelControl)
                {
                    (grpZHRet.Controls[i] as DevExpress.XtraEditors.LabelControl).Text = "";
                }
            }
        }

        private void GetResult(TRXTimeSlice AObj)
        {
            String sType = "";
            String sValue = "";

            // Query 1 fills the step readout and query 2 the cycle readout; sType and sValue are
            // reused and overwritten by the second call.
            FChl._DTRetSEQ(1, ref sType, ref sValue);
            lblZHRetStepValA.Text = sType;
            lblZHRetStepVal.Text = sValue;

            FChl._DTRetSEQ(2, ref sType, ref sValue);
            lblZHRetCycleValA.Text = sType;
            lblZHRetCycleVal.Text = sValue;

            Color tmpC;
            String tmpS;
            // Both the text and the colour of the overall result come from the channel.
            FChl.DTRetSEQColor(out tmpS, out tmpC);
            lblZHRetVal.ForeColor = tmpC;
            lblZHRetVal.Text = tmpS;
        }

        /// <summary>
        /// 获取当前选中运行的序列号
        /// </summary>
        /// <returns></returns>
        private int GetFileRunBH()
        {
            // Index 0 maps to file 1, and an empty selection (-1) maps to 0.
            return cbbSEQFile.SelectedIndex + 1;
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFSEQ));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.BtnSEQ_Edit = new DevExpress.XtraEditors.SimpleButton();
            this.cbbSEQFile = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpZHRet = new DevExpress.XtraEditors.GroupControl();
            this.lblZHRetCycleValA = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRetStepValA = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRetCycleVal = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRetVal = new DevExpress.XtraEditors.LabelControl();
            this.lblZHRetStepVal = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbSEQFile.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).BeginInit();
            this.grpZHRet.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.BtnSEQ_Edit);
            this.pnlWork.Controls.Add(this.cbbSEQFile);
            this.pnlWork.Controls.Add(this.grpZHRet);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // BtnSEQ_Edit
            // 
            resources.ApplyResources(this.BtnSEQ_Edit, "BtnSEQ_Edit");
            this.BtnSEQ_Edit.Name = "BtnSEQ_Edit";
            this.BtnSEQ_Edit.Click += new System.EventHandler(this.BtnSEQ_Edit_Click);
            // 
            // cbbSEQFile
            // 
            resources.ApplyResources(this.cbbSEQFile, "cbbSEQFile");
            this.cbbSEQFile.Name = "cbbSEQFile";
            this.cbbSEQFile.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbSEQFile.Properties.Buttons"))))});
            this.cbbSEQFile.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // grpZHRet
            // 
            this.grpZHRet.Controls.Add(this.lblZHRetCycleValA);
            this.grpZHRet.Controls.Add(this.lblZHRetStepValA);
            this.grpZHRet.Controls.Add(this.lblZHRetCycleVal);
            this.grpZHRet.Controls.Add(this.lblZHRetVal);
            this.grpZHRet.Controls.Add(this.lblZHRetStepVal);
            resources.ApplyResources(this.grpZHRet, "grpZHRet");
            this.grpZHRet.Name = "grpZHRet";
            // 
            // lblZHRetCycleValA
            // 
            resources.ApplyResources(this.lblZHRetCycleValA, "lblZHRetCycleValA");
            this.lblZHRetCycleValA.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetCycleValA.Appearance.Font")));
            this.lblZHRetCycleValA.Appearance.Options.UseFont = true;
            this.lblZHRetCycleValA.Name = "lblZHRetCycleValA";
            // 
            // lblZHRetStepValA
            // 
            resources.ApplyResources(this.lblZHRetStepValA, "lblZHRetStepValA");
            this.lblZHRetStepValA.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetStepValA.Appearance.Font")));
            this.lblZHRetStepValA.Appearance.Options.UseFont = true;
            this.lblZHRetStepValA.Name = "lblZHRetStepValA";
            // 
            // lblZHRetCycleVal
            // 
            resources.ApplyResources(this.lblZHRetCycleVal, "lblZHRetCycleVal");
            this.lblZHRetCycleVal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetCycleVal.Appearance.Font")));
            this.lblZHRetCycleVal.Appearance.Options.UseFont = true;
            this.lblZHRetCycleVal.Name = "lblZHRetCycleVal";
            // 
            // lblZHRetVal
            // 
            resources.ApplyResources(this.lblZHRetVal, "lblZHRetVal");
            this.lblZHRetVal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetVal.Appearance.Font")));
            this.lblZHRetVal.Appearance.Options.UseFont = true;
            this.lblZHRetVal.Appearance.Options.UseTextOptions = true;
            this.lblZHRetVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblZHRetVal.Name = "lblZHRetVal";
            // 
            // lblZHRetStepVal
            // 
            resources.ApplyResources(this.lblZHRetStepVal, "lblZHRetStepVal");
            this.lblZHRetStepVal.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("lblZHRetStepVal.Appearance.Font")));
            this.lblZHRetStepVal.Appearance.Options.UseFont = true;
            this.lblZHRetStepVal.Name = "lblZHRetStepVal";
            // 
            // FrameMFSEQ
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameMFSEQ";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbSEQFile.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpZHRet)).EndInit();
            this.grpZHRet.ResumeLayout(false);
            this.grpZHRet.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
