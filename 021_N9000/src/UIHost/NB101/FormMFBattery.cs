/*
 * Edits one set of battery-test parameters, moving each value between the form controls, a
 * per-channel saved store (INIMgr) and numbered device registers on the channel's host. PutMF
 * fills the fixed combo lists, appends units to labels and assigns the register numbers the other
 * methods use, so it has to run before MgrData, ReadValueRange or PutCmd touch a register. MgrData
 * saves or restores the values locally, ReadValueRange loads them from the device, CheckTJ
 * validates the selections, and PutCmd writes each value to the device in a fixed order. Cycle
 * mode is stored as its combo index plus one, the dead-line value as the plain index, and the
 * range as the FRangeList entry at the selected index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using CPubBattery.APIInstrument;
using CPub;
using N9000.Host;
using FenveDor;
using DevExpress.XtraEditors;

namespace N9000.UIHost.NB101
{
    /// <summary>
    /// UI封装
    /// </summary>
    internal class FormMFBattery : FormCustomMF
    {
        /// <summary>
        /// Register numbers for each parameter, all 0 until PutMF sets them; MgrData and
        /// ReadValueRange skip the range register while it is 0. Fields ending in _f go through
        /// ReadFloat/WriteFloat, while those ending in _n and FRegRange go through
        /// ReadInt/WriteInt.
        /// </summary>
        private int FRegRES_f;
        private int FRegCycleMode_n;
        private int FRegRange;
        private int FRegStartV_f;
        private int FRegIncV_f;
        private int FRegEndV_f;
        private int FRegSetAIn_f;
        private int FRegSetAOut_f;
        private int FRegEndA_f;
        private int FRegDeadLine_n;
        private int FRegStepTime_f;

        /// <summary>
        /// Device range values in the same order as the cbbRangeTwo items, so item index i stands
        /// for FRangeList[i]; ReadValueRange maps value to index with IndexOf and PutCmd maps index
        /// to value.
        /// </summary>
        private List<int> FRangeList;

        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private LabelControl lblEndV;
        private LabelControl lblStartV;
        private TextEdit edtStartV;
        private TextEdit edtEndV;
        private TextEdit edtSetAIn;
        private LabelControl lblSetAIn;
        private TextEdit edtIncV;
        private LabelControl lblIncV;
        private TextEdit edtEndA;
        private TextEdit edtRes;
        private TextEdit edtSetAOut;
        private LabelControl lblRangeTwo;
        private LabelControl lblCycleMode;
        private LabelControl lblStepTime;
        private LabelControl lblDeadLine;
        private LabelControl lblEndA;
        private LabelControl lblRes;
        private LabelControl lblSetAOut;
        private ComboBoxEdit cbbRangeTwo;
        private ComboBoxEdit cbbCycleMode;
        private TextEdit edtStepTime;
        private ComboBoxEdit cbbDeadLine;

        /// <summary>
        /// 构造函数
        /// </summary>
        public FormMFBattery()
        {
            InitializeComponent();

            btnCancel.Click += new EventHandler(this.btnCancel_Click);
            btnOK.Click += new EventHandler(this.btnOK_Click);

            // Starts empty; LoadRangeList fills it, and PutCmd indexes it, so it must be loaded
            // before a range is sent.
            FRangeList = new List<int>();
        }

        /// <summary>
        /// 构造下拉列表量程
        /// </summary>
        /// <param name="AChl"></param>
        protected override void LoadRangeList(TChlPageNB101 AChl)
        {
            // Both lists are cleared together so the combo items and FRangeList stay index-aligned
            // after LoadDLRangeTwo fills the text list and the value list side by side.
            this.FRangeList.Clear();
            this.cbbRangeTwo.Properties.Items.Clear();
            TStringList rstrList = new TStringList();
            // The last argument is true when ChlList holds more than one channel.
            AChl.HostChl.LoadDLRangeTwo(rstrList, this.FRangeList, ChlList.Count > 1);
            for (int i = 0; i < rstrList.Count; i++)
            {
                this.cbbRangeTwo.Properties.Items.Add(rstrList[i]);
            }
        }

        /// <summary>
        /// 赋值
        /// </summary>
        /// <param name="AMF"></param>
        public override void PutMF(TDevModeFunc AMF)
        {
            base.PutMF(AMF);

            base.PutLabelHint();

            // The dead-line SelectedIndex (0, 1 or 2) is the raw value written to FRegDeadLine_n,
            // so reordering these items changes what is sent to the device.
            this.cbbDeadLine.Properties.Items.Clear();
            this.cbbDeadLine.Properties.Items.Add(LangMRs.MFBattery_DeadLine0);
            this.cbbDeadLine.Properties.Items.Add(">=");
            this.cbbDeadLine.Properties.Items.Add("<=");
            cbbDeadLine.SelectedIndex = 0;

            // With two entries, GetValueReg90 turns these into register values 1 and 2.
            this.cbbCycleMode.Properties.Items.Clear();
            this.cbbCycleMode.Properties.Items.Add(LangMRs.MFBattery_Cycle0);
            this.cbbCycleMode.Properties.Items.Add(LangMRs.MFBattery_Cycle1);
            cbbCycleMode.SelectedIndex = 0;

            // Each call appends the unit suffix to the current label text rather than replacing
            // it.
            this.lblRes.Text += G_AppGlobal.GetInRDW(true);
            this.lblStartV.Text += G_AppGlobal.GetDWV(true);
            this.lblIncV.Text += G_AppGlobal.GetDWV(true);
            this.lblEndV.Text += G_AppGlobal.GetDWV(true);
            this.lblSetAIn.Text += G_AppGlobal.GetDWA(true);
            this.lblSetAOut.Text += G_AppGlobal.GetDWA(true);
            this.lblEndA.Text += G_AppGlobal.GetDWA(true);
            this.lblStepTime.Text += G_AppGlobal.GetDWTms(true);
            this.lblRangeTwo.Text += G_AppGlobal.GetDWA(true);

            // The eleven parameter registers are consecutive, 2089 through 2099, with the range at
            // 2091.
            this.FRegRES_f = 2089;
            this.FRegCycleMode_n = 2090;
            this.FRegRange = 2091;
            this.FRegStartV_f = 2092;
            this.FRegIncV_f = 2093;
            this.FRegEndV_f = 2094;
            this.FRegSetAIn_f = 2095;
            this.FRegSetAOut_f = 2096;
            this.FRegEndA_f = 2097;
            this.FRegDeadLine_n = 2098;
            this.FRegStepTime_f = 2099;
        }

        /// <summary>
        /// 保存和恢复
        /// </summary>
        /// <param name="ARead"></param>
        /// <param name="AChl"></param>
        protected override void MgrData(bool ARead, TChlPageNB101 AChl)
        {
            // ARead true restores from the store, false saves to it; the range entry is handled
            // only when a range register is set.
            if (FRegRange > 0)
            {
                if (ARead)
                {
                    // The default is the last item index; for example with three range items it is
                    // 2, and with an empty list it is -1, leaving nothing selected.
                    cbbRangeTwo.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, cbbRangeTwo.Properties.Items.Count - 1);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegRange, cbbRangeTwo.SelectedIndex);
                }
            }

            // Text edits round-trip as their literal strings with "0" as default, so no number
            // formatting happens here.
            if (ARead)
            {
                edtRes.Text = AChl.INIMgr.ReadRegValue(FRegRES_f, "0");
                // Cycle mode is stored as the register value; the default 0 becomes index -1
                // inside PutValueReg90 and is clamped to the first entry.
                PutValueReg90(AChl.INIMgr.ReadRegValueInt(FRegCycleMode_n, 0));
                edtStartV.Text = AChl.INIMgr.ReadRegValue(FRegStartV_f, "0");
                edtIncV.Text = AChl.INIMgr.ReadRegValue(FRegIncV_f, "0");
                edtEndV.Text = AChl.INIMgr.ReadRegValue(FRegEndV_f, "0");
                edtSetAIn.Text = AChl.INIMgr.ReadRegValue(FRegSetAIn_f, "0");
                edtSetAOut.Text = AChl.INIMgr.ReadRegValue(FRegSetAOut_f, "0");
                edtEndA.Text = AChl.INIMgr.ReadRegValue(FRegEndA_f, "0");
                // The dead-line index is restored as stored, with no clamping here.
                cbbDeadLine.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegDeadLine_n, 0);
                edtStepTime.Text = AChl.INIMgr.ReadRegValue(FRegStepTime_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegRES_f, edtRes.Text);
                AChl.INIMgr.WriteRegValue(FRegCycleMode_n, GetValueReg90());
                AChl.INIMgr.WriteRegValue(FRegStartV_f, edtStartV.Text);
                AChl.INIMgr.WriteRegValue(FRegIncV_f, edtIncV.Text);
                AChl.INIMgr.WriteRegValue(FRegEndV_f, edtEndV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetAIn_f, edtSetAIn.Text);
                AChl.INIMgr.WriteRegValue(FRegSetAOut_f, edtSetAOut.Text);
                AChl.INIMgr.WriteRegValue(FRegEndA_f, edtEndA.Text);
                AChl.INIMgr.WriteRegValue(FRegDeadLine_n, cbbDeadLine.SelectedIndex);
                AChl.INIMgr.WriteRegValue(FRegStepTime_f, edtStepTime.Text);
            }
        }

        /// <summary>
        /// 显示参数
        /// </summary>
        /// <param name="AChl"></param>
        protected override void ReadValueRange(TChlPageNB101 AChl)
        {
            // The port stays locked for the whole batch of reads, and the finally block releases
            // it even when a read throws.
            AChl.HostChl.LockPort();
            try
            {
                double v_float;
                int v_int;

                if (FRegRange > 0)
                {
                    // A failed read keeps the saved value in its edit or combo.
                    bool ok = AChl.HostChl.ReadInt(FRegRange, out v_int);
                    // IndexOf gives -1 when the device value is not in FRangeList; for example a
                    // value of 5 against [1, 2] selects -1 and then falls back to the first item
                    // below.
                    int idx = this.FRangeList.IndexOf(v_int);
                    if (ok) this.cbbRangeTwo.SelectedIndex = idx;
                    if (this.cbbRangeTwo.SelectedIndex < 0)
                    {
                        this.cbbRangeTwo.SelectedIndex = 0;
                    }
                }

                // Each edit is overwritten only on a successful read; resistances, currents and
                // step time show 2 decimals, voltages 4.
                if (AChl.HostChl.ReadFloat(FRegRES_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtRes, 2);
                if (AChl.HostChl.ReadInt(FRegCycleMode_n, out v_int))
                    PutValueReg90(v_int);
                if (AChl.HostChl.ReadFloat(FRegStartV_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtStartV, 4);
                if (AChl.HostChl.ReadFloat(FRegIncV_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtIncV, 4);
                if (AChl.HostChl.ReadFloat(FRegEndV_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtEndV, 4);
                if (AChl.HostChl.ReadFloat(FRegSetAIn_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtSetAIn, 2);
                if (AChl.HostChl.ReadFloat(FRegSetAOut_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtSetAOut, 2);
                if (AChl.HostChl.ReadFloat(FRegEndA_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtEndA, 2);
                // The device integer is used directly as the combo index.
                if (AChl.HostChl.ReadInt(FRegDeadLine_n, out v_int))
                    cbbDeadLine.SelectedIndex = v_int;
                // Out-of-range device values or an empty selection fall back to the first
                // dead-line entry.
                if (this.cbbDeadLine.SelectedIndex < 0)
                {
                    this.cbbDeadLine.SelectedIndex = 0;
                }
                if (AChl.HostChl.ReadFloat(FRegStepTime_f, out v_float))
                    TAppDevExpress.PutEditValue(v_float, this.edtStepTime, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// 检查参数合法性
        /// </summary>
        /// <returns></returns>
        protected override bool CheckTJ()
        {
            // Stops at the first failing check, shows a message built from that field's label hint
            // and returns false; only the combos and step time are checked.
            bool result = false;

            // The range selection is required only when its combo is visible.
            if (cbbRangeTwo.Visible && (this.cbbRangeTwo.SelectedIndex < 0))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblRangeTwo), ""));
                return result;
            }

            if (cbbCycleMode.SelectedIndex < 0)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblCycleMode), ""));
                return result;
            }

            if (cbbDeadLine.SelectedIndex < 0)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblDeadLine), ""));
                return result;
            }

            // Step time must be 0 or more; a reading below zero, including the -99 fallback, is
            // rejected.
            if (TAppDevExpress.GetEdtValue(edtStepTime, -99) < 0)
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(this.lblStepTime), ""));
                return result;
            }
            return true;
        }

        /// <summary>
        /// 发送数据到硬件
        /// </summary>
        /// <param name="AChl"></param>
        /// <param name="AErrStr"></param>
        /// <returns></returns>
        protected override bool PutCmd(TChlPageNB101 AChl, ref string AErrStr)
        {
            // Writes run in a fixed order under one port lock and stop at the first failure, so
            // registers written before it keep their new values.
            bool result = false;

            AChl.HostChl.LockPort();
            try
            {
                string rst;
                // The range is sent only when its combo is both visible and enabled; for example
                // with FRangeList [10, 20] and index 1, the value 20 is written.
                if (cbbRangeTwo.Visible && cbbRangeTwo.Enabled)
                {
                    int rangeType = this.FRangeList[this.cbbRangeTwo.SelectedIndex];
                    result = AChl.HostChl.WriteInt(this.FRegRange, rangeType, out rst);
                    if (!result)
                    {
                        // Integer write failures report the generic error text, while float write
                        // failures below append the device's own reply text in rst.
                        AErrStr = GetLabelHint(this.lblRangeTwo) + PubTypes.NewLines + TAppPublic.C_Error;
                        return result;
                    }
                }

                result = AChl.HostChl.WriteFloat(FRegRES_f, TAppDevExpress.GetEdtValue(edtRes, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblRes) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteInt(FRegCycleMode_n, GetValueReg90(), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblCycleMode) + PubTypes.NewLines + TAppPublic.C_Error;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegStartV_f, TAppDevExpress.GetEdtValue(edtStartV, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblStartV) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegIncV_f, TAppDevExpress.GetEdtValue(edtIncV, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblIncV) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegEndV_f, TAppDevExpress.GetEdtValue(edtEndV, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblEndV) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegSetAIn_f, TAppDevExpress.GetEdtValue(edtSetAIn, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblSetAIn) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegSetAOut_f, TAppDevExpress.GetEdtValue(edtSetAOut, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblSetAOut) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegEndA_f, TAppDevExpress.GetEdtValue(edtEndA, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblEndA) + PubTypes.NewLines + rst;
                    return result;
                }

                result = AChl.HostChl.WriteInt(FRegDeadLine_n, this.cbbDeadLine.SelectedIndex, out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblDeadLine) + PubTypes.NewLines + TAppPublic.C_Error;
                    return result;
                }

                result = AChl.HostChl.WriteFloat(FRegStepTime_f, TAppDevExpress.GetEdtValue(edtStepTime, -99), out rst);
                if (!result)
                {
                    AErrStr = GetLabelHint(this.lblStepTime) + PubTypes.NewLines + rst;
                    return result;
                }
                // Reached only after every write has succeeded.
                result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return result;
        }

        /// <summary>
        /// 界面到寄存器值
        /// </summary>
        /// <returns></returns>
        private int GetValueReg90()
        {
            // Index 0 maps to 1 and index 1 to 2; with nothing selected (-1) the result is 0.
            return this.cbbCycleMode.SelectedIndex + 1;
        }

        /// <summary>
        /// 寄存器值到界面
        /// </summary>
        /// <param name="AValue"></param>
        private void PutValueReg90(int AValue)
        {
            // Inverse of GetValueReg90: value 2 selects index 1, and values of 0 or less fall back
            // to the first entry.
            this.cbbCycleMode.SelectedIndex = AValue - 1;
            if (this.cbbCycleMode.SelectedIndex < 0)
            {
                this.cbbCycleMode.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Disposes the designer component container when present, then lets the base form release
        /// the rest.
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
        /// Layout, texts and positions come from the form's resource file; the three combos use
        /// DisableTextEditor, so their SelectedIndex can only come from list items, never typed
        /// text.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormMFBattery));
            this.btnOK = new SimpleButton();
            this.btnCancel = new SimpleButton();
            this.pnlWork = new PanelControl();
            this.lblStepTime = new LabelControl();
            this.edtStepTime = new TextEdit();
            this.lblSetAOut = new LabelControl();
            this.edtSetAOut = new TextEdit();
            this.edtRes = new TextEdit();
            this.lblRes = new LabelControl();
            this.lblEndA = new LabelControl();
            this.edtEndA = new TextEdit();
            this.cbbCycleMode = new ComboBoxEdit();
            this.lblCycleMode = new LabelControl();
            this.lblDeadLine = new LabelControl();
            this.cbbDeadLine = new ComboBoxEdit();
            this.lblRangeTwo = new LabelControl();
            this.cbbRangeTwo = new ComboBoxEdit();
            this.edtIncV = new TextEdit();
            this.lblIncV = new LabelControl();
            this.edtSetAIn = new TextEdit();
            this.lblSetAIn = new LabelControl();
            this.edtStartV = new TextEdit();
            this.lblStartV = new LabelControl();
            this.edtEndV = new TextEdit();
            this.lblEndV = new LabelControl();
            ((ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((ISupportInitialize)(this.edtStepTime.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtSetAOut.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtRes.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtEndA.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbCycleMode.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbDeadLine.Properties)).BeginInit();
            ((ISupportInitialize)(this.cbbRangeTwo.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtIncV.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtSetAIn.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtStartV.Properties)).BeginInit();
            ((ISupportInitialize)(this.edtEndV.Properties)).BeginInit();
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
            this.pnlWork.Controls.Add(this.lblStepTime);
            this.pnlWork.Controls.Add(this.edtStepTime);
            this.pnlWork.Controls.Add(this.lblSetAOut);
            this.pnlWork.Controls.Add(this.edtSetAOut);
            this.pnlWork.Controls.Add(this.edtRes);
            this.pnlWork.Controls.Add(this.lblRes);
            this.pnlWork.Controls.Add(this.lblEndA);
            this.pnlWork.Controls.Add(this.edtEndA);
            this.pnlWork.Controls.Add(this.cbbCycleMode);
            this.pnlWork.Controls.Add(this.lblCycleMode);
            this.pnlWork.Controls.Add(this.lblDeadLine);
            this.pnlWork.Controls.Add(this.cbbDeadLine);
            this.pnlWork.Controls.Add(this.lblRangeTwo);
            this.pnlWork.Controls.Add(this.cbbRangeTwo);
            this.pnlWork.Controls.Add(this.edtIncV);
            this.pnlWork.Controls.Add(this.lblIncV);
            this.pnlWork.Controls.Add(this.edtSetAIn);
            this.pnlWork.Controls.Add(this.lblSetAIn);
            this.pnlWork.Controls.Add(this.edtStartV);
            this.pnlWork.Controls.Add(this.lblStartV);
            this.pnlWork.Controls.Add(this.edtEndV);
            this.pnlWork.Controls.Add(this.lblEndV);
            this.pnlWork.Name = "pnlWork";
            // 
            // lblStepTime
            // 
            resources.ApplyResources(this.lblStepTime, "lblStepTime");
            this.lblStepTime.Name = "lblStepTime";
            // 
            // edtStepTime
            // 
            resources.ApplyResources(this.edtStepTime, "edtStepTime");
            this.edtStepTime.Name = "edtStepTime";
            this.edtStepTime.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // lblSetAOut
            // 
            resources.ApplyResources(this.lblSetAOut, "lblSetAOut");
            this.lblSetAOut.Name = "lblSetAOut";
            // 
            // edtSetAOut
            // 
            resources.ApplyResources(this.edtSetAOut, "edtSetAOut");
            this.edtSetAOut.Name = "edtSetAOut";
            this.edtSetAOut.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // edtRes
            // 
            resources.ApplyResources(this.edtRes, "edtRes");
            this.edtRes.Name = "edtRes";
            this.edtRes.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // lblRes
            // 
            resources.ApplyResources(this.lblRes, "lblRes");
            this.lblRes.Name = "lblRes";
            // 
            // lblEndA
            // 
            resources.ApplyResources(this.lblEndA, "lblEndA");
            this.lblEndA.Name = "lblEndA";
            // 
            // edtEndA
            // 
            resources.ApplyResources(this.edtEndA, "edtEndA");
            this.edtEndA.Name = "edtEndA";
            this.edtEndA.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // cbbCycleMode
            // 
            resources.ApplyResources(this.cbbCycleMode, "cbbCycleMode");
            this.cbbCycleMode.Name = "cbbCycleMode";
            this.cbbCycleMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbCycleMode.Properties.Buttons"))});
            this.cbbCycleMode.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            this.cbbCycleMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblCycleMode
            // 
            resources.ApplyResources(this.lblCycleMode, "lblCycleMode");
            this.lblCycleMode.Name = "lblCycleMode";
            // 
            // lblDeadLine
            // 
            resources.ApplyResources(this.lblDeadLine, "lblDeadLine");
            this.lblDeadLine.Name = "lblDeadLine";
            // 
            // cbbDeadLine
            // 
            resources.ApplyResources(this.cbbDeadLine, "cbbDeadLine");
            this.cbbDeadLine.Name = "cbbDeadLine";
            this.cbbDeadLine.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbDeadLine.Properties.Buttons"))});
            this.cbbDeadLine.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            this.cbbDeadLine.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRangeTwo
            // 
            resources.ApplyResources(this.lblRangeTwo, "lblRangeTwo");
            this.lblRangeTwo.Name = "lblRangeTwo";
            // 
            // cbbRangeTwo
            // 
            resources.ApplyResources(this.cbbRangeTwo, "cbbRangeTwo");
            this.cbbRangeTwo.Name = "cbbRangeTwo";
            this.cbbRangeTwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbRangeTwo.Properties.Buttons"))});
            this.cbbRangeTwo.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            this.cbbRangeTwo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // edtIncV
            // 
            resources.ApplyResources(this.edtIncV, "edtIncV");
            this.edtIncV.Name = "edtIncV";
            this.edtIncV.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // lblIncV
            // 
            resources.ApplyResources(this.lblIncV, "lblIncV");
            this.lblIncV.Name = "lblIncV";
            // 
            // edtSetAIn
            // 
            resources.ApplyResources(this.edtSetAIn, "edtSetAIn");
            this.edtSetAIn.Name = "edtSetAIn";
            this.edtSetAIn.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // lblSetAIn
            // 
            resources.ApplyResources(this.lblSetAIn, "lblSetAIn");
            this.lblSetAIn.Name = "lblSetAIn";
            // 
            // edtStartV
            // 
            resources.ApplyResources(this.edtStartV, "edtStartV");
            this.edtStartV.Name = "edtStartV";
            this.edtStartV.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // lblStartV
            // 
            resources.ApplyResources(this.lblStartV, "lblStartV");
            this.lblStartV.Name = "lblStartV";
            // 
            // edtEndV
            // 
            resources.ApplyResources(this.edtEndV, "edtEndV");
            this.edtEndV.Name = "edtEndV";
            this.edtEndV.Properties.ShowNullValuePrompt = ShowNullValuePromptOptions.EditorReadOnly | ShowNullValuePromptOptions.EmptyValue;
            // 
            // lblEndV
            // 
            resources.ApplyResources(this.lblEndV, "lblEndV");
            this.lblEndV.Name = "lblEndV";
            // 
            // FormMFBattery
            // 
            this.Appearance.Options.UseFont = true;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Name = "FormMFBattery";
            ((ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((ISupportInitialize)(this.edtStepTime.Properties)).EndInit();
            ((ISupportInitialize)(this.edtSetAOut.Properties)).EndInit();
            ((ISupportInitialize)(this.edtRes.Properties)).EndInit();
            ((ISupportInitialize)(this.edtEndA.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbCycleMode.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbDeadLine.Properties)).EndInit();
            ((ISupportInitialize)(this.cbbRangeTwo.Properties)).EndInit();
            ((ISupportInitialize)(this.edtIncV.Properties)).EndInit();
            ((ISupportInitialize)(this.edtSetAIn.Properties)).EndInit();
            ((ISupportInitialize)(this.edtStartV.Properties)).EndInit();
            ((ISupportInitialize)(this.edtEndV.Properties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
