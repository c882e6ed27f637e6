/*
 * An edit dialog for one sequence step item. One combo picks a mode function and shows the
 * matching parameter panel on the left; the other picks a check type and shows the matching check
 * panel on the right. The constructor fills each combo alongside a parallel list of enum IDs, so a
 * combo position maps to an ID, and then builds the panels. A caller loads a step with PutData,
 * shows the dialog, and after OK copies the edits back with GetData. GetData reads only from the
 * panels whose indices the two selection handlers last recorded.
 */
using CPub;
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace N6140.UIHost.SEQ
{
    internal partial class FormSEQEditItem : TCustomDlgFormV2
    {
        //定义数据集
        List<FramePnlSEQItem> FPnlList;
        //当前选择面板
        int FPnlPZIndex = -1;
        //检测面板集
        List<FramePnlSEQChkItem> FPnlChkList;
        //检测选择面板
        int FPnlChkIndex = -1;
        //模式IDList
        List<TSEQ_MF> FMFIDList;
        //检测条件ID列表
        List<TSEQ_CheckLB> FChkLBIDList;
        /// <summary>
        /// 构造函数
        /// </summary>
        public FormSEQEditItem()
        {
            InitializeComponent();
            // The ID lists must stay parallel to the combo items: entry i of FMFIDList is the ID
            // for combo item i. AddMFItem and AddChkLBItem keep them in step by always appending
            // to both.
            FMFIDList = new List<TSEQ_MF>();
            FChkLBIDList = new List<TSEQ_CheckLB>();
            FPnlPZIndex = -1;
            FPnlChkIndex = -1;
             //list
            FPnlChkList = new List<FramePnlSEQChkItem>();
            FPnlList = new List<FramePnlSEQItem>();
            // Items must be added before CreateUI builds the panels, because the panels are
            // matched to combo choices through these IDs. Item 0 of each combo (CC and OFF) is
            // what MgrData selects when it is given no item.
            AddMFItem(TSEQStepItem.CAFModeFunctionStr[0], TSEQ_MF.C_CC);
            AddMFItem(TSEQStepItem.CAFModeFunctionStr[1], TSEQ_MF.C_CV);
            AddMFItem(TSEQStepItem.CAFModeFunctionStr[2], TSEQ_MF.C_CR);
            AddMFItem(TSEQStepItem.CAFModeFunctionStr[3], TSEQ_MF.C_CP);
            AddMFItem(TSEQStepItem.CAFModeFunctionStr[4], TSEQ_MF.Rest);
            // The check combo offers four choices taken from positions 0, 1, 2 and 4 of the
            // caption array. The combo position does not equal the caption index past the third
            // entry, so ChkW sits at combo position 3.
            AddChkLBItem(TSEQStepItem.CAFCheckLBStr[0],TSEQ_CheckLB.OFF);
            AddChkLBItem(TSEQStepItem.CAFCheckLBStr[1],TSEQ_CheckLB.ChkV);
            AddChkLBItem(TSEQStepItem.CAFCheckLBStr[2],TSEQ_CheckLB.ChkA);
            AddChkLBItem(TSEQStepItem.CAFCheckLBStr[4], TSEQ_CheckLB.ChkW);
            CreateUI();
            CreateCheckUI();
        }
        /// <summary>
        /// 添加模式功能项
        /// </summary>
        /// <param name="AText"></param>
        /// <param name="AID"></param>
        private void AddMFItem(string AText, TSEQ_MF AID)
        {
            cbbMF.Properties.Items.Add(AText);
            FMFIDList.Add(AID);
        }
        /// <summary>
        /// 添加检测条件项
        /// </summary>
        /// <param name="AText"></param>
        /// <param name="AID"></param>
        private void AddChkLBItem(string AText, TSEQ_CheckLB AID)
        {
            cbbCheckFS.Properties.Items.Add(AText);
            FChkLBIDList.Add(AID);
        }
        /// <summary>
        /// 选择的模式功能
        /// </summary>
        private TSEQ_MF SelectedMF
        {
            set
            {
                // IndexOf returns -1 for an ID that is not in the list, so an unknown value sets
                // SelectedIndex to -1 and no item is selected.
                this.cbbMF.SelectedIndex = FMFIDList.IndexOf(value);
            }
            get
            {
                // A selection must exist here: with SelectedIndex at -1 the list indexer throws
                // ArgumentOutOfRangeException.
                return FMFIDList[this.cbbMF.SelectedIndex];
            }
        }
        /// <summary>
        /// 选择的检测条件
        /// </summary>
        private TSEQ_CheckLB SelectedChkLB
        {
            set
            {
                // IndexOf maps an ID to its combo position; ChkVOut, ChkAOut and ChkWOut are not
                // in FChkLBIDList, so they map to -1.
                this.cbbCheckFS.SelectedIndex = FChkLBIDList.IndexOf(value);
            }
            get
            {
                return FChkLBIDList[this.cbbCheckFS.SelectedIndex];
            }
        }
        /// <summary>
        /// 取消
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 确认
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // CheckTJ is the gate for accepting the edits; if it returns false the dialog stays
            // open and FIsUpdate is not set.
            bool tmpBool = CheckTJ();
            if (!tmpBool)
                return;

            // FIsUpdate is set only on this path; Cancel closes without touching it.
            FIsUpdate = true;
            this.Close();
        }
        /// <summary>
        /// 模式功能项切换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbCS_EditValueChanged(object sender, EventArgs e)
        {
            TSEQ_MF tmpmf = SelectedMF;
            // The handler resets the index first, so a mode with no matching panel leaves
            // FPnlPZIndex at -1 and GetPnlPZ returns null. For example, choosing CV (position 1)
            // shows only the second panel and sets FPnlPZIndex to 1.
            FPnlPZIndex = -1;
            for (int i = 0; i < FPnlList.Count; i++)
            {
                bool tmpbool = FPnlList[i].MF == tmpmf;
                FPnlList[i].Visible = tmpbool;
                if (tmpbool)
                    FPnlPZIndex = i;
            }
        }
        /// <summary>
        /// 检测内容改变
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cbbCheck_EditValueChanged(object sender, EventArgs e)
        {
            TSEQ_CheckLB tmpchk = SelectedChkLB;
            // There is no check panel for OFF, so choosing it hides every check panel and leaves
            // FPnlChkIndex at -1. GetData then leaves ChkMin, ChkMax and CheckErrDo unchanged.
            this.FPnlChkIndex = -1;
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                bool tmpbool = FPnlChkList[i].MF == tmpchk;
                FPnlChkList[i].Visible = tmpbool;
                if (tmpbool)
                    FPnlChkIndex = i;
            }
        }
        /// <summary>
        /// 写入工步项
        /// </summary>
        /// <param name="AItem"></param>
        public void PutData(TSEQStepItem AItem)
        {
            // PutData loads the item into the form; a null item loads defaults instead.
            MgrData(true, AItem);
        }
        /// <summary>
        /// 读取工步项
        /// </summary>
        /// <param name="AItem"></param>
        public void GetData(TSEQStepItem AItem)
        {
            // GetData copies the form back into the item; a null item is ignored.
            MgrData(false, AItem);
        }
        /// <summary>
        /// ARead true copies from AItem into the panels, and false copies from the panels into
        /// AItem. The mode section runs before the check section.
        /// </summary>
        private void MgrData(bool ARead, TSEQStepItem AItem)
        {
            //--ModeFunc & CS
            if (ARead)
            {
                if (AItem != null)
                {
                    // Setting the selection first fires the change handler, which shows the
                    // matching panel and records FPnlPZIndex. The values are then written to every
                    // panel, not just the visible one, so switching mode afterwards keeps the
                    // loaded values.
                    SelectedMF = AItem.ModeFunc;
                    for (int i = 0; i < FPnlList.Count; i++)
                    {
                        FPnlList[i].Range = AItem.Range;
                        FPnlList[i].SetValue = AItem.SetValue;
                        FPnlList[i].SetRate1 = AItem.Rate1;
                        FPnlList[i].SetRate2 = AItem.Rate2;
                        FPnlList[i].SetOnTime = AItem.OnTime;
                        FPnlList[i].RangeTwo = AItem.RangeTwo;
                    }
                        
                }
                else
                {
                    // With no item, the first mode (CC) is selected, and every panel gets set
                    // value 1, both rates 0 and on-time 1. Range and RangeTwo keep whatever the
                    // panels hold.
                    this.cbbMF.SelectedIndex = 0;
                    for (int i = 0; i < FPnlList.Count; i++)
                    {
                        FPnlList[i].SetValue = 1;
                        FPnlList[i].SetRate1 = 0;
                        FPnlList[i].SetRate2 = 0;
                        FPnlList[i].SetOnTime = 1;
                    }

                }
            }
            else
            {
                // Returning here exits the whole method, so the check section is skipped too when
                // writing to a null item.
                if (AItem == null)
                    return;

                AItem.ModeFunc = SelectedMF;
                // Values come only from the visible panel. If none is visible, only ModeFunc is
                // written and the other fields of AItem keep their old values.
                var tmpItem = GetPnlPZ();
                if (tmpItem != null)
                {
                    AItem.Range = tmpItem.Range;
                    AItem.SetValue = tmpItem.SetValue;
                    AItem.Rate1 = tmpItem.SetRate1;
                    AItem.Rate2 = tmpItem.SetRate2;
                    AItem.RangeTwo = tmpItem.RangeTwo;
                    AItem.OnTime = tmpItem.SetOnTime;
                }
            }
            //--Check mj
            if (ARead)
            {
                if (AItem != null)
                {
                    // As with the mode combo, the selection is set first so the handler records
                    // FPnlChkIndex before the values are spread to all check panels.
                    this.SelectedChkLB = AItem.ChkLB;
                    for (int i = 0; i < this.FPnlChkList.Count; i++)
                    {
                        FPnlChkList[i].SetMin = AItem.ChkMin;
                        FPnlChkList[i].SetMax = AItem.ChkMax;
                        FPnlChkList[i].ChkErrDo = AItem.CheckErrDo;
                    }
                }
                else
                {
                    // With no item, OFF is selected and min and max are zeroed on every check
                    // panel; ChkErrDo is not reset.
                    cbbCheckFS.SelectedIndex = 0;
                    for (int j = 0; j < FPnlChkList.Count; j++)
                    {
                        FPnlChkList[j].SetMin = 0;
                        FPnlChkList[j].SetMax = 0;
                    }
                }
            }
            else
            {
                if (AItem == null)
                    return;

                AItem.ChkLB = SelectedChkLB;
                // FPnlChkIndex is -1 when OFF or an unmatched type is selected. In that case only
                // ChkLB is written.
                if (FPnlChkIndex >= 0)
                {
                    var tmpItem = GetPnlChk();
                    if (tmpItem != null)
                    {
                        AItem.ChkMin = tmpItem.SetMin;
                        AItem.ChkMax = tmpItem.SetMax;
                        AItem.CheckErrDo = tmpItem.ChkErrDo;
                    }
                }
            }
        }
        private FramePnlSEQItem GetPnlPZ()
        {
            FramePnlSEQItem tmpResult = null;
            // -1 means no mode panel is currently visible.
            if (FPnlPZIndex < 0)
                return tmpResult;
            tmpResult = FPnlList[FPnlPZIndex];
            return tmpResult;
        }

        private FramePnlSEQChkItem GetPnlChk()
        {
            FramePnlSEQChkItem tmpResult = null;
            // -1 means no check panel is currently visible.
            if (FPnlChkIndex < 0)
                return tmpResult;
            tmpResult = FPnlChkList[FPnlChkIndex];
            return tmpResult;
        }
        /// <summary>
        /// 创建模式工步组
        /// </summary>
        private void CreateUI()
        {
            #region CC
            // The panel order here matches the mode combo order (CC, CV, CR, CP, Rest), although
            // the handlers match panels by MF and not by position.
            FramePnlSEQItem tmpMForm = new FramePnlSEQItem();
            // Unlike the others, the first panel's MF is not assigned here, so it carries the
            // FramePnlSEQItem default.
            FPnlList.Add(tmpMForm); //default CC
            tmpMForm.Name = " FrameSEQ_CC";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[A]", ""));
            tmpMForm.PutRateDW(FenveDor.PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            #endregion
            #region CV
            tmpMForm = new FramePnlSEQItem();
            FPnlList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQ_CV";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[V]", ""));
            tmpMForm.PutRateDW(FenveDor.PubTypes.PutReplaceDWCaption("[V]/[TMS]", ""));
            tmpMForm.MF = TSEQ_MF.C_CV;
            #endregion
            #region CR
            tmpMForm = new FramePnlSEQItem();
            FPnlList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQ_CR";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[R]", ""));
            tmpMForm.PutRateDW(FenveDor.PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            tmpMForm.MF = TSEQ_MF.C_CR;
            #endregion
            #region CP
            tmpMForm = new FramePnlSEQItem();
            FPnlList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQ_CP";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[W]", ""));
            tmpMForm.PutRateDW(FenveDor.PubTypes.PutReplaceDWCaption("[A]/[TMS]", ""));
            tmpMForm.MF = TSEQ_MF.C_CP;
            #endregion
            #region Rest
            // The Rest panel gets no value or rate unit captions.
            tmpMForm = new FramePnlSEQItem();
            FPnlList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQ_Rest";
            tmpMForm.MF = TSEQ_MF.Rest;
            #endregion
            // All panels share pnlCS and fill it, so only the Visible flag set by the mode handler
            // decides which one shows. The rate inputs appear only for modes where
            // TSEQStepItem.CheckSlopeEnabled returns true.
            for (int i = 0; i < FPnlList.Count; i++)
            {
                FPnlList[i].Parent = this.pnlCS;
                FPnlList[i].Dock = DockStyle.Fill;
                FPnlList[i].VisibleRate = TSEQStepItem.CheckSlopeEnabled(FPnlList[i].MF);
            }
            // InitShow runs in a second pass, after every panel has its parent, dock and rate
            // visibility.
            for (int i = 0; i < FPnlList.Count; i++)
            {
                FPnlList[i].InitShow();
            }
        }
        /// <summary>
        /// 创建检测工步项
        /// </summary>
        private void CreateCheckUI()
        {
            #region VFrame
            // Six check panels are built, one for each check type. The combo offers only V, A and
            // W (plus OFF), so the three Out panels are never matched by the check handler.
            FramePnlSEQChkItem tmpMForm = new FramePnlSEQChkItem();
            FPnlChkList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQCheck_V";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[V]", ""));
            tmpMForm.MF = TSEQ_CheckLB.ChkV;
            #endregion
            #region AFrame
            tmpMForm = new FramePnlSEQChkItem();
            FPnlChkList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQCheck_A";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[A]", ""));
            tmpMForm.MF = TSEQ_CheckLB.ChkA;
            #endregion
            #region WFrame
            tmpMForm = new FramePnlSEQChkItem();
            FPnlChkList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQCheck_W";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[W]", ""));
            tmpMForm.MF = TSEQ_CheckLB.ChkW;
            #endregion
            #region VFrame
            tmpMForm = new FramePnlSEQChkItem();
            FPnlChkList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQCheck_VOut";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[V]", ""));
            tmpMForm.MF = TSEQ_CheckLB.ChkVOut;
            #endregion
            #region AFrame
            tmpMForm = new FramePnlSEQChkItem();
            FPnlChkList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQCheck_AOut";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[A]", ""));
            tmpMForm.MF = TSEQ_CheckLB.ChkAOut;
            #endregion
            #region WFrame
            tmpMForm = new FramePnlSEQChkItem();
            FPnlChkList.Add(tmpMForm);
            tmpMForm.Name = " FrameSEQCheck_WOut";
            tmpMForm.PutValueDW(FenveDor.PubTypes.PutReplaceDWCaption("[W]", ""));
            tmpMForm.MF = TSEQ_CheckLB.ChkWOut;
            #endregion
            // As with the mode panels, every check panel fills pnlCheck and the selection handler
            // toggles Visible. InitShow runs only after all of them are parented and docked.
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                FPnlChkList[i].Parent = this.pnlCheck;
                FPnlChkList[i].Dock = DockStyle.Fill;
            }
            for (int i = 0; i < FPnlChkList.Count; i++)
            {
                FPnlChkList[i].InitShow();
            }
        }
        private bool CheckTJ()
        {
            // As shown, the result is always true, so OK always accepts the edits.
            bool Result = false;
            Result = true;
            return Result;
        }
    }
}
