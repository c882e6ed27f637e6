/*
 * Edits the device settings for this test function and shows the single result value it returns.
 * PutModeFunc fixes six register numbers, 85 to 90, and adds unit captions to two labels. After
 * that, MgrData saves or restores the controls through the channel's INI store, ReadValueRange
 * loads them from the device, TryCheckTJ range-checks them and PutCmd writes them. The current
 * range chosen in cbbRange decides whether the set value goes to the H or the L set register. The
 * test-range and waveform combos are exchanged as bare item indexes, so the item order built in
 * the constructor is the value sent to the device.
 */
using System.Windows.Forms;
using FenveDor;
using N6900.APIInstrument;
using N6900.Host;
using CPub;

namespace N6900.UIHost
{
    /// <summary>
    /// 功能 - 电池内阻测试
    /// </summary>
    internal partial class FrameMFESR : FrameCustomMF
    {
        /// <summary>
        /// Register numbers, all 0 until PutModeFunc assigns them. The set value has separate
        /// registers for the H and L current ranges.
        /// </summary>
        int FRegRange;
        int FRegSetA_H;
        int FRegSetA_L;
        int FRegFunc;
        int FRegCLRange;
        int FRegONTime;

        /// <summary>
        /// 初始化。
        /// </summary>
        public FrameMFESR()
        {
            InitializeComponent();

            //
            PutLabelHint();
            //
            cbbRange.Properties.Items.Clear();
            // Range captions come from LoadRangeStrList. ReadValueRange and PutCmd convert between
            // cbbRange.Text and a range, so these captions and those conversions must match.
            TStringList Lst1 = new TStringList();
            LoadRangeStrList(Lst1);
            for (int i = 0; i < Lst1.Count; i++)
            {
                cbbRange.Properties.Items.Add(Lst1[i]);
            }
            //电池测试范围。
            cbbCLRange.Properties.Items.Clear();

            // Item order is the encoding, because PutCmd writes SelectedIndex to FRegCLRange: 1000
            // sends 0, 100 sends 1 and 10 sends 2. Reordering these items changes what the device
            // receives.
            cbbCLRange.Properties.Items.Add(PubTypes.PutReplaceDWCaption("1000", "[MV]"));
            cbbCLRange.Properties.Items.Add(PubTypes.PutReplaceDWCaption("100", "[MV]"));
            cbbCLRange.Properties.Items.Add(PubTypes.PutReplaceDWCaption("10", "[MV]"));

            cbbCLFS.Properties.Items.Clear();
            // Likewise, Square is index 0 and N-ms is index 1 for FRegFunc.
            cbbCLFS.Properties.Items.Add("Square");
            cbbCLFS.Properties.Items.Add("N-ms");

            ClearResult();
        }

        /// <summary>
        /// 设置模式、功能。
        /// </summary>
        /// <param name="AValue"></param>
        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);

            // Unit captions are added to the labels' current text.
            lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([A])");
            lblOnTime.Text = PubTypes.PutReplaceDWCaption(lblOnTime.Text, "([TMS])");
            // These numbers are the same whatever mode value is passed in.
            FRegRange = 85;
            FRegSetA_H = 86;
            FRegSetA_L = 87;
            FRegFunc = 88;
            FRegCLRange = 89;
            FRegONTime = 90;
        }

        public override void MgrData(bool ARead)
        {
            if (ARead)
            {
                // Combo positions are restored as indexes, defaulting to 0. The set value is
                // stored under the H register key whichever range is selected, and the on time
                // defaults to "10".
                this.cbbRange.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegRange, 0);
                edtSetVal.Text = FChl.INIMgr.ReadRegValue(FRegSetA_H, "0");

                this.cbbCLRange.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegCLRange, 0);
                this.cbbCLFS.SelectedIndex = FChl.INIMgr.ReadRegValueInt(FRegFunc, 0);
                edtOnTime.Text = FChl.INIMgr.ReadRegValue(FRegONTime, "10");
            }
            else
            {
                // Writes mirror the reads: indexes for the combos and raw text for the edits.
                FChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
                FChl.INIMgr.WriteRegValue(FRegSetA_H, edtSetVal.Text);


                FChl.INIMgr.WriteRegValue(FRegCLRange, cbbCLRange.SelectedIndex);
                FChl.INIMgr.WriteRegValue(FRegFunc, cbbCLFS.SelectedIndex);
                FChl.INIMgr.WriteRegValue(FRegONTime, edtOnTime.Text);
            }
        }

        /// <summary>
        /// 读范围。
        /// 设置控件的取值范围。
        /// </summary>
        public override void ReadValueRange()
        {
            double F1 = 0;
            int I1;
            // A failed read keeps the saved value in its edit or combo.
            bool RangeOk, SetOk = true;
            // The range is read directly through the host channel rather than through
            // base.ReadInt.
            RangeOk = this.FChl.HostChl.ReadInt(this.FRegRange, out I1);
            // The integer is converted even when the read failed; only RangeOk decides whether
            // cbbRange is updated.
            TDevCCRange R1 = NAPIConst.IntToDevCCRange(I1);
            // The set value is read from the register matching the device's range. For a range
            // that is neither H nor L, no read happens, SetOk stays true and F1 stays 0, so the
            // edit is set to 0.
            switch (R1)
            {
                case TDevCCRange.H:
                    SetOk = base.ReadFloat(this.FRegSetA_H, out F1);
                    break;
                case TDevCCRange.L:
                    SetOk = base.ReadFloat(this.FRegSetA_L, out F1);
                    break;
            }
            //
            if (RangeOk) this.cbbRange.Text = FrameCustomMF.GetTextFromRange(R1);
            if (SetOk) PutEditValue(F1, this.edtSetVal, 2);
            // The combo indexes and the on time are taken from the device as raw integers, each
            // only when its read succeeds.
            if (base.ReadInt(this.FRegCLRange, out I1))
                this.cbbCLRange.SelectedIndex = I1;
            if (base.ReadInt(this.FRegFunc, out I1))
                this.cbbCLFS.SelectedIndex = I1;
            if (base.ReadInt(this.FRegONTime, out I1))
                PutEditValue(I1, this.edtOnTime, -1);
        }

        /// <summary>
        /// FrameCapAccept。
        /// </summary>
        /// <param name="AObj"></param>
        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);

            // The result label updates only for slices of the same device function.
            if (!SameDevFunc(AObj))
                return;
            GetResult(AObj);
        }
        /// <summary>
        /// 发送命令。
        /// </summary>
        /// <returns></returns>
        public override bool PutCmd()
        {

            bool Result = false;
            string StrRet;
            int vRegSetVal = 0;

            // The range is recovered from the combo text. A text mapping to neither H nor L
            // returns false with no message, before any write.
            TDevCCRange R1 = FrameCustomMF.GetRangeFormStrB(this.cbbRange.Text);
            switch (R1)
            {
                case TDevCCRange.H:
                    vRegSetVal = this.FRegSetA_H;
                    break;

                case TDevCCRange.L:
                    vRegSetVal = this.FRegSetA_L;
                    break;

                default:
                    return Result;

            }
            //范围。
            if ((this.cbbRange.Enabled) && (!this.WriteInt(this.FRegRange, NAPIConst.DevCCRangeToInt(R1))))
            {
                _ChkRet(this.GetLabelHint(this.lblRange) + PubTypes.NewLines);
                return Result;
            }
            //
            if (!this.WriteFloat(vRegSetVal, this.GetEdtValue(this.edtSetVal), out StrRet))
            {
                _ChkRet(this.GetLabelHint(this.lblSetVal) + PubTypes.NewLines + StrRet);
                return Result;
            }

            //测试范围
            if (!this.WriteInt(this.FRegCLRange, this.cbbCLRange.SelectedIndex))
            {
                _ChkRet(this.GetLabelHint(this.lblCLRange) + PubTypes.NewLines);
                return Result;
            }
            //功能
            if (!this.WriteInt(this.FRegFunc, this.cbbCLFS.SelectedIndex))
            {
                _ChkRet(this.GetLabelHint(this.lblCLFS) + PubTypes.NewLines);
                return Result;
            }
            //导通时间
            if (!this.WriteInt(this.FRegONTime, this.GetEdtValueInt(this.edtOnTime)))
            {
                _ChkRet(this.GetLabelHint(this.lblOnTime) + PubTypes.NewLines);
                return Result;
            }

            // Values are saved only after every write has succeeded.
            this.MgrData(false);
            return true;
        }

        /// <summary>
        /// 显示内阻值对话框。
        /// </summary>
        /// <param name="AValue"></param>
        public override void PutVisibleZHRet(bool AValue)
        {
            grpZHRet.Visible = AValue;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        /// <summary>
        /// 检查参数，返回检查结果。
        /// </summary>
        /// <param name="AHint"></param>
        /// <returns></returns>
        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            //范围.
            if (this.cbbRange.SelectedIndex < 0)
            {
                AHint = this.GetLabelHint(this.lblRange) + "," + TAppPublic.C_Error;
                return Result;
            }
            //
            double A1;
            string StrRet;
            TDevCCRange R1 = FrameCustomMF.GetRangeFormStrB(this.cbbRange.Text);
            //设置值
            A1 = GetEdtValue(this.edtSetVal);
            // The set current is checked against the limits of the selected range R1.
            if (!RangeConfig.InRangeA(R1, A1, out StrRet))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), StrRet);
                return Result;
            }
            //测试范围
            if (this.cbbCLRange.SelectedIndex < 0)
            {
                AHint = this.GetLabelHint(this.lblCLRange) + "," + TAppPublic.C_Error;
                return Result;
            }
            if (this.cbbCLFS.SelectedIndex < 0)
            {
                AHint = this.GetLabelHint(this.lblCLFS) + "," + TAppPublic.C_Error;
                return Result;
            }
            //测试时间
            A1 = GetEdtValue(this.edtOnTime);
            if (!RangeConfig.InRangeESRTime(A1, out StrRet))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblOnTime), StrRet);
                return Result;
            }
            return true;
        }

        private void ClearResult()
        {
            this.lblZHRet.Text = "";
        }

        private void GetResult(TRXTimeSlice AObj)
        {
            string StrRet;
            string StrVal;
            // Only the value string of result 1 is shown.
            FChl.DTRet(1, out StrRet, out StrVal);
            this.lblZHRet.Text = StrVal;
        }

    }
}
