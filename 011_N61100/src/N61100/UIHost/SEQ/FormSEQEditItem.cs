/*
 * A dialog for one sequence step. A mode combo picks which of eight parameter panels is shown, and
 * a check combo picks one of three limit panels or none. All panels of a kind fill the same
 * parent; the combo change handlers make the matching panel visible and record its index, or -1
 * when none matches. PutData copies the step into every panel and selects the combos, while
 * GetData reads back only from the shown panels. OK runs CheckTJ on the shown panels and sets
 * FIsUpdate only if both pass.
 */
using CPub;
using FenveDor;
using N61100.Host;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N61100.UIHost.SEQ
{
    internal class FormSEQEditItem : TCustomDlgFormV2
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SimpleButton btnCancel;
        private DevExpress.XtraEditors.SimpleButton btnOK;
        private Panel pnlWork;
        private DevExpress.XtraEditors.GroupControl grpCheck;
        private DevExpress.XtraEditors.GroupControl grpCS;
        private DevExpress.XtraEditors.LabelControl lblHint;
        private Panel pnlCheck;
        private DevExpress.XtraEditors.ComboBoxEdit cbbCheckFS;
        private Panel pnlCS;
        private DevExpress.XtraEditors.ComboBoxEdit cbbMF;

        /// <summary>
        /// Index into FPnlList of the panel shown for the chosen mode, or -1. It is set by
        /// cbbCS_EditValueChanged and read through GetPnlPZ.
        /// </summary>
        int FPnlPZIndex;
        /// <summary>
        /// The same for FPnlChkList; it stays -1 while the check combo is on OFF, which has no
        /// panel.
        /// </summary>
        int FPnlChkIndex;
        List<FramePnlSEQItem> FPnlList;
        List<FramePnlSEQChkItem> FPnlChkList;

        /// <summary>
        /// These wrap the two combos so that items carry an int ID. The IDs are the enum values
        /// that the change handlers compare with each panel's MF.
        /// </summary>
        TPubComboBoxIDList FcbbMF;
        TPubComboBoxIDList FcbbCheckFS;
        TChlPage FChl;



        public FormSEQEditItem()
        {
            InitializeComponent();
            // The combo wrappers and both panel lists must exist before CreateUI and
            // CreateCheckUI, which fill them.
            FcbbMF = new TPubComboBoxIDList();
            FcbbMF.Control = cbbMF;
            FcbbCheckFS = new TPubComboBoxIDList();
            FcbbCheckFS.Control = cbbCheckFS;
            // No panel counts as shown until a combo change handler runs.
            FPnlPZIndex = -1;
            FPnlChkIndex = -1;
            FPnlChkList = new List<FramePnlSEQChkItem>();
            FPnlList = new List<FramePnlSEQItem>();
            CreateUI();
            CreateCheckUI();
        }




        /// <summary>
        /// Setting the channel pushes it to every panel, whether shown or hidden.
        /// </summary>
        public TChlPage Chl
        {
            set
            {
                FChl = value;
                for (int i = 0; i < FPnlChkList.Count; i++)
                {
                    FPnlChkList[i].Chl = FChl;
                }
                for (int i = 0; i < FPnlList.Count; i++)
                {
                    FPnlList[i].Chl = FChl;
                }
            }
            get
            {
                return FChl;
            }
        }



        /* *** event ui *** */

        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Invalid input leaves the dialog open with FIsUpdate unchanged.
            if (!CheckTJ()) return;
            FIsUpdate = true;
            Close();
        }

        private void cbbCS_EditValueChanged(object sender, EventArgs e)
        {
            TSEQ_MF tVal;
            // Each mode gets only one panel, so at most one matches; any other ID hides all panels
            // and leaves the index at -1.
            tVal = (TSEQ_MF)FcbbMF.GetSelectedID();
            FPnlPZIndex = -1;
            for (int i = 0; i < FPnlList.Count; i++)
            {
                bool b = FPnlList[i].MF == tVal;
                FPnlList[i].Visible = b;
                if (b)
                {
                    FPnlPZIndex = i;
                }
            }
        }

        private void cbbCheck_EditValueChanged(object sender, EventArgs e)
        {
            TSEQ_CheckLB tVal;
            // OFF has no panel, so choosing it hides every check panel and leaves the index at -1.
            tVal = (TSEQ_CheckLB)FcbbCheckFS.GetSelectedID();
            FPnlChkIndex = -1;
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                bool b = FPnlChkList[i].MF == tVal;
                FPnlChkList[i].Visible = b;
                if (b)
                {
                    FPnlChkIndex = i;
                }
            }
        }



        /* *** open save library *** */

        public void PutData(TSEQStepItem AItem)
        {
            MgrData(true, AItem);
        }

        public void GetData(TSEQStepItem AItem)
        {
            MgrData(false, AItem);
        }

        /// <summary>
        /// ARead true copies the item into the controls, and false copies the controls back. In
        /// both directions the mode part runs before the check part.
        /// </summary>
        void MgrData(bool ARead, TSEQStepItem AItem)
        {
            /* cs */
            if (ARead)
            {
                if (AItem != null)
                {
                    FcbbMF.PutSelectedID(AItem.GetModeFuncToInt());
                    // Every panel gets the same values, so switching mode afterwards keeps the
                    // step's set value, rates, on-time and sleep.
                    for (int i = 0; i < FPnlList.Count; i++)
                    {
                        FPnlList[i].SetValue = AItem.SetValue;
                        FPnlList[i].SetRate1 = AItem.Rate1;
                        FPnlList[i].SetRate2 = AItem.Rate2;
                        FPnlList[i].SetOnTime = AItem.OnTimeObj.DTValueFloat();
                        FPnlList[i].SetOnTimeDW = AItem.OnTimeObj.ShowFS;
                        FPnlList[i].CVSleep = AItem.CVSleep;
                    }
                }
                else
                {
                    // With no item, the first entry is selected; CreateUI adds CCH first.
                    cbbMF.SelectedIndex = 0;
                }
            }
            else
            {
                // A null item returns here, so the check part below is skipped as well.
                if (AItem == null) return;
                AItem.ModeFunc = (TSEQ_MF)FcbbMF.GetSelectedID();
                FramePnlSEQItem tPnl;
                // Values come only from the shown panel. With none shown, the mode is still stored
                // but the other fields keep their old values.
                tPnl = GetPnlPZ();
                if (tPnl != null)
                {
                    AItem.SetValue = tPnl.SetValue;
                    AItem.Rate1 = tPnl.SetRate1;
                    AItem.Rate2 = tPnl.SetRate2;
                    // On-time is stored as a value plus the unit chosen in the panel, the same
                    // pair that PutData fills from DTValueFloat and ShowFS.
                    AItem.OnTimeObj.PutValue(tPnl.SetOnTime, tPnl.SetOnTimeDW);
                    AItem.CVSleep = tPnl.CVSleep;
                }
            }
            /* chk */
            if (ARead)
            {
                if (AItem != null)
                {
                    FcbbCheckFS.PutSelectedID(AItem.GetChkLBInt());
                    // As with the mode panels, every check panel gets the same limits.
                    for (int i = 0; i < FPnlChkList.Count; i++)
                    {
                        FPnlChkList[i].SetMin = AItem.ChkMin;
                        FPnlChkList[i].SetMax = AItem.ChkMax;
                    }
                }
                else
                {
                    // Index 0 is OFF, the entry CreateCheckUI adds first.
                    cbbCheckFS.SelectedIndex = 0;
                }
            }
            else
            {
                if (AItem == null) return;
                // The check type is stored even for OFF. In that case no panel is shown, so ChkMin
                // and ChkMax keep their values.
                AItem.ChkLB = (TSEQ_CheckLB)FcbbCheckFS.GetSelectedID();
                if (FPnlChkIndex >= 0)
                {
                    FramePnlSEQChkItem tPnl;
                    tPnl = GetPnlChk();
                    if (tPnl != null)
                    {
                        AItem.ChkMin = tPnl.SetMin;
                        AItem.ChkMax = tPnl.SetMax;
                    }
                }
            }
        }

        FramePnlSEQItem GetPnlPZ()
        {
            FramePnlSEQItem Result = null;
            // Returns null while no mode panel is shown; callers then skip reading and validation.
            if (FPnlPZIndex < 0) return Result;
            Result = FPnlList[FPnlPZIndex];
            return Result;
        }

        FramePnlSEQChkItem GetPnlChk()
        {
            FramePnlSEQChkItem result = null;
            if (FPnlChkIndex < 0) return result;
            result = FPnlChkList[FPnlChkIndex];
            return result;
        }



        /* *** private *** */

        void CreateUI()
        {
            // Builds eight panels in pairs, each pair taking its value unit from GetDWA, GetDWV,
            // GetDWR or GetDWP. The GetDWV pair takes rates from GetRateV and shows CVSleep; the
            // other six use GetRateA and show the rate fields.
            FramePnlSEQItem tPnl;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CCH";
            tPnl.PutValueDW(G_AppGlobal.GetDWA(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateA(false));
            tPnl.MF = TSEQ_MF.CCH;
            tPnl.VisibleRate = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CCL";
            tPnl.PutValueDW(G_AppGlobal.GetDWA(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateA(false));
            tPnl.MF = TSEQ_MF.CCL;
            tPnl.VisibleRate = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CVH";
            tPnl.PutValueDW(G_AppGlobal.GetDWV(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateV(false));
            tPnl.MF = TSEQ_MF.CVH;
            tPnl.VisibleCVSleep = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CVL";
            tPnl.PutValueDW(G_AppGlobal.GetDWV(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateV(false));
            tPnl.MF = TSEQ_MF.CVL;
            tPnl.VisibleCVSleep = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CRH";
            tPnl.PutValueDW(G_AppGlobal.GetDWR(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateA(false));
            tPnl.MF = TSEQ_MF.CRH;
            tPnl.VisibleRate = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CRL";
            tPnl.PutValueDW(G_AppGlobal.GetDWR(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateA(false));
            tPnl.MF = TSEQ_MF.CRL;
            tPnl.VisibleRate = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CPH";
            tPnl.PutValueDW(G_AppGlobal.GetDWP(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateA(false));
            tPnl.MF = TSEQ_MF.CPH;
            tPnl.VisibleRate = true;
            tPnl = new FramePnlSEQItem();
            FPnlList.Add(tPnl);
            tPnl.Name = " FrameSEQ_CPL";
            tPnl.PutValueDW(G_AppGlobal.GetDWP(false));
            tPnl.PutRateDW(G_AppGlobal.GetRateA(false));
            tPnl.MF = TSEQ_MF.CPL;
            tPnl.VisibleRate = true;

            for (int i = 0; i < FPnlList.Count; i++)
            { // urut sesuai dengan Add diatas
                // All panels fill pnlCS on top of each other; Visible, set by the combo handler,
                // decides which one is seen.
                FPnlList[i].Parent = pnlCS;
                FPnlList[i].Dock = DockStyle.Fill;
            }
            for (int i = 0; i < FPnlList.Count; i++)
            { // urut sesuai dengan Add diatas
                // The Chl setter later passes the channel to every panel again.
                FPnlList[i].Chl = Chl;
                FPnlList[i].InitShow();
            }
            FcbbMF.ClearItems();
            for (int i = 0; i < FPnlList.Count; i++)
            {
                TSEQ_MF tMF = FPnlList[i].MF;
                // Each entry's ID is the panel's mode cast to int, the value
                // cbbCS_EditValueChanged casts back and compares.
                FcbbMF.AddItem(TPubSEQ.CAFModeFunctionStr(tMF), (int)tMF);
            }
        }

        void CreateCheckUI()
        {
            // Three check panels, whose units come from GetDWV, GetDWA and GetDWP respectively.
            FramePnlSEQChkItem tPnl;
            tPnl = new FramePnlSEQChkItem();
            FPnlChkList.Add(tPnl);
            tPnl.Name = " FrameSEQCheck_V";
            tPnl.PutValueDW(G_AppGlobal.GetDWV(false));
            tPnl.MF = TSEQ_CheckLB.ChkV;
            tPnl = new FramePnlSEQChkItem();
            FPnlChkList.Add(tPnl);
            tPnl.Name = " FrameSEQCheck_A";
            tPnl.PutValueDW(G_AppGlobal.GetDWA(false));
            tPnl.MF = TSEQ_CheckLB.ChkA;
            tPnl = new FramePnlSEQChkItem();
            FPnlChkList.Add(tPnl);
            tPnl.Name = " FrameSEQCheck_W";
            tPnl.PutValueDW(G_AppGlobal.GetDWP(false));
            tPnl.MF = TSEQ_CheckLB.ChkP;

            for (int i = 0; i < FPnlChkList.Count; i++)
            { // urut sesuai dengan Add diatas
                FPnlChkList[i].Parent = pnlCheck;
                FPnlChkList[i].Dock = DockStyle.Fill;
            }
            for (int i = 0; i < FPnlChkList.Count; i++)
            { // urut sesuai dengan Add diatas
                FPnlChkList[i].Chl = Chl;
            }
            FcbbCheckFS.ClearItems();
            TSEQ_CheckLB tMF;
            tMF = TSEQ_CheckLB.OFF;
            // OFF is added before the panel entries, so it sits at index 0 and has no panel.
            FcbbCheckFS.AddItem(TPubSEQ.CAFCheckLBStr(tMF), (int)tMF);
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                tMF = FPnlChkList[i].MF;
                FcbbCheckFS.AddItem(TPubSEQ.CAFCheckLBStr(tMF), (int)tMF);
            }
        }

        bool CheckTJ()
        {
            // Validates the shown mode panel, then the shown check panel. The first failure's
            // message is shown and false is returned; a part with no shown panel passes.
            bool Result = false;
            string ms = "";
            FramePnlSEQItem tPnl;
            tPnl = GetPnlPZ();
            if (tPnl != null && !tPnl.TryCheckTJ(ref ms))
            {
                PublicSys.InfMsg(ms);
                return Result;
            }
            FramePnlSEQChkItem tPnlLB;
            tPnlLB = GetPnlChk();
            if (tPnlLB != null)
            {
                // Cleared so that the message shown comes only from this check.
                ms = "";
                if (!tPnlLB.TryCheckTJ(ref ms))
                {
                    PublicSys.InfMsg(ms);
                    return Result;
                }
            }
            return true;
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Disposes the designer components container, then the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout and text come from the form's resources. This also wires both buttons and both
        /// combos' EditValueChanged handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSEQEditItem));
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new System.Windows.Forms.Panel();
            this.grpCheck = new DevExpress.XtraEditors.GroupControl();
            this.pnlCheck = new System.Windows.Forms.Panel();
            this.cbbCheckFS = new DevExpress.XtraEditors.ComboBoxEdit();
            this.grpCS = new DevExpress.XtraEditors.GroupControl();
            this.pnlCS = new System.Windows.Forms.Panel();
            this.cbbMF = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblHint = new DevExpress.XtraEditors.LabelControl();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpCheck)).BeginInit();
            this.grpCheck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).BeginInit();
            this.grpCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.grpCheck);
            this.pnlWork.Controls.Add(this.grpCS);
            this.pnlWork.Name = "pnlWork";
            // 
            // grpCheck
            // 
            this.grpCheck.Controls.Add(this.pnlCheck);
            this.grpCheck.Controls.Add(this.cbbCheckFS);
            resources.ApplyResources(this.grpCheck, "grpCheck");
            this.grpCheck.Name = "grpCheck";
            // 
            // pnlCheck
            // 
            resources.ApplyResources(this.pnlCheck, "pnlCheck");
            this.pnlCheck.Name = "pnlCheck";
            // 
            // cbbCheckFS
            // 
            resources.ApplyResources(this.cbbCheckFS, "cbbCheckFS");
            this.cbbCheckFS.Name = "cbbCheckFS";
            this.cbbCheckFS.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbCheckFS.Properties.Buttons"))))});
            this.cbbCheckFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbCheckFS.EditValueChanged += new System.EventHandler(this.cbbCheck_EditValueChanged);
            // 
            // grpCS
            // 
            this.grpCS.Controls.Add(this.pnlCS);
            this.grpCS.Controls.Add(this.cbbMF);
            resources.ApplyResources(this.grpCS, "grpCS");
            this.grpCS.Name = "grpCS";
            // 
            // pnlCS
            // 
            resources.ApplyResources(this.pnlCS, "pnlCS");
            this.pnlCS.Name = "pnlCS";
            // 
            // cbbMF
            // 
            resources.ApplyResources(this.cbbMF, "cbbMF");
            this.cbbMF.Name = "cbbMF";
            this.cbbMF.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbMF.Properties.Buttons"))))});
            this.cbbMF.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbbMF.EditValueChanged += new System.EventHandler(this.cbbCS_EditValueChanged);
            // 
            // lblHint
            // 
            this.lblHint.Appearance.Options.UseTextOptions = true;
            this.lblHint.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this.lblHint, "lblHint");
            this.lblHint.Name = "lblHint";
            // 
            // FormSEQEditItem
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.lblHint);
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormSEQEditItem";
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpCheck)).EndInit();
            this.grpCheck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbCheckFS.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpCS)).EndInit();
            this.grpCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cbbMF.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
