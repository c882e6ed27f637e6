/*
 * Edits the setpoints for the device's Charge and Discharge functions and shows two result values.
 * PutModeFunc picks the register numbers and captions for the mode. After that, MgrData moves edit
 * text to and from the channel's INI store, ReadValueRange fills the edits from the device,
 * TryCheckTJ range-checks them and PutCmd writes them to the device. The three FReg fields hold
 * the state these methods share, so PutModeFunc must run before any of them. The time field is
 * shown and used only in Charge mode.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using CPub;
using FenveDor;
using N6900.Host;
using N6900.APIInstrument;

namespace N6900.UIHost
{
    /// <summary>
    /// 功能 - 充电
    /// </summary>
    internal partial class FrameMFCharge : FrameCustomMF
    {
        /// <summary>
        /// Register numbers for current, voltage and time. They stay 0 until PutModeFunc assigns
        /// them, and only the Charge branch assigns FRegSetUTime.
        /// </summary>
        int FRegSetI;
        int FRegSetU;
        int FRegSetUTime;

        public FrameMFCharge()
        {
            InitializeComponent();
            // Hints are set and the result labels emptied; the result group stays hidden until
            // PutVisibleZHRet shows it.
            PutLabelHint();
            ClearResult();
            grpZHRet.Visible = false;//暂时不显示这个对话框
        }

        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);

            // The time controls are hidden first, so every mode but Charge leaves them hidden.
            // MgrData, PutCmd and TryCheckTJ test this visibility to decide whether the time value
            // takes part.
            lblSetUTime.Visible = false;
            edtSetUTime.Visible = false;
            switch (this.MF)
            {
                case TDevModeFunc.Discharge:
                    {
                        lblSetI.Text = LangMRs.FrameMFDischarge_1 + PubTypes.PutReplaceDWCaption("([A])", "");
                        lblSetU.Text = LangMRs.FrameMFDischarge_2 + PubTypes.PutReplaceDWCaption("([V])", "");
                        // Discharge uses registers 117 and 118 and leaves FRegSetUTime as it was.
                        FRegSetI = 117;
                        FRegSetU = 118;
                    }
                    break;
                case TDevModeFunc.Charge:
                    {
                        lblSetI.Text = LangMRs.FrameMFCharge_1 + PubTypes.PutReplaceDWCaption("([A])", "");
                        lblSetU.Text = LangMRs.FrameMFCharge_2 + PubTypes.PutReplaceDWCaption("([V])", "");
                        lblSetUTime.Text = LangMRs.FrameMFCharge_3 + PubTypes.PutReplaceDWCaption("([TS])", "");
                        lblSetUTime.Visible = true;
                        edtSetUTime.Visible = true;

                        FRegSetI = 119;
                        FRegSetU = 120;
                        FRegSetUTime = 121;
                    }
                    break;
            }
        }

        public override void MgrData(bool ARead)
        {
            if (ARead)
            {
                // "0" is passed as the default text for each register read.
                edtSetI.Text = FChl.INIMgr.ReadRegValue(FRegSetI, "0");
                edtSetU.Text = FChl.INIMgr.ReadRegValue(FRegSetU, "0");
            }
            else
            {
                FChl.INIMgr.WriteRegValue(FRegSetI, edtSetI.Text);
                FChl.INIMgr.WriteRegValue(FRegSetU, edtSetU.Text);
            }
            // The time value is loaded or saved only while its edit is visible, that is after a
            // Charge PutModeFunc.
            if (edtSetUTime.Visible)
            {
                if (ARead)
                    edtSetUTime.Text = FChl.INIMgr.ReadRegValue(FRegSetUTime, "0");
                else
                    FChl.INIMgr.WriteRegValue(FRegSetUTime, edtSetUTime.Text);
            }
        }

        public override void ReadValueRange()
        {
            // Each edit is updated only when its read succeeds; otherwise it keeps its current
            // text.
            double I1;
            //读电流。
            if (base.ReadFloat(this.FRegSetI, out I1))
                PutEditValue(I1, this.edtSetI,  2);
            //读电压。
            if (base.ReadFloat(this.FRegSetU, out I1))
                PutEditValue(I1, this.edtSetU, 2);

            //读充电时间。
            if (this.FRegSetUTime > 0)
            {
                // This is guarded by the register number rather than by visibility. The field
                // starts at 0, so the time is read only once a Charge PutModeFunc has set it to
                // 121.
                int I2;
                if (base.ReadInt(this.FRegSetUTime, out I2))
                    PutEditValue(I2, this.edtSetUTime, -1);
            }
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);

            // Base handling runs for every slice, but the result labels update only for slices of
            // the same device function.
            if (!SameDevFunc(AObj))
                return;
            GetResult();
        }

        public override bool PutCmd()
        {
            bool Result = false;

            string StrRet;
            // Register 29 gets 1 for Charge and 0 for Discharge. It is written before any
            // setpoint, so a failed mode write sends no setpoints.
            if (this.MF == TDevModeFunc.Charge || this.MF == TDevModeFunc.Discharge)
            {
                if (!this.WriteInt(29, this.MF == TDevModeFunc.Charge ? 1 : 0, out StrRet))
                {
                    _ChkRet(StrRet);
                    return Result;
                }
            }
            // Writes stop at the first failure, which shows the label hint plus the device reply
            // and returns false. Values already written stay written, and nothing is saved.
            if (!this.WriteFloat(this.FRegSetI, this.GetEdtValue(this.edtSetI), out StrRet))
            {
                _ChkRet(this.GetLabelHint(this.lblSetI) + PubTypes.NewLines + StrRet);
                return Result;
            }
            if (!this.WriteFloat(this.FRegSetU, this.GetEdtValue(this.edtSetU), out StrRet))
            {
                _ChkRet(this.GetLabelHint(this.lblSetU) + PubTypes.NewLines + StrRet);
                return Result;
            }
            if (this.edtSetUTime.Visible)
            {
                if (!this.WriteInt(this.FRegSetUTime, this.GetEdtValueInt(this.edtSetUTime), out StrRet))
                {
                    _ChkRet(this.GetLabelHint(this.lblSetUTime) + PubTypes.NewLines + StrRet);
                    return Result;
                }
            }

            // Entered values reach the INI store only after every device write has succeeded.
            this.MgrData(false);
            return true;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            double A1;
            string StrRet;

            //充电电流//放电电流
            A1 = GetEdtValue(edtSetI);
            // Fields are checked in order: current, voltage, then time. The first failure fills
            // AHint with the label hint and range message and returns false, so later fields go
            // unchecked.
            if (!RangeConfig.InRangeA(A1, out StrRet))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetI), StrRet);
                return Result;
            }
            //充电电压//放电电压
            A1 = GetEdtValue(edtSetU);
            if (!RangeConfig.InRangeV(A1, out StrRet))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetU), StrRet);
                return Result;
            }
            if (this.edtSetUTime.Visible)
            {
                // The time is taken as an integer and widened to double for the range check.
                A1 = GetEdtValueInt(edtSetUTime);
                if (!RangeConfig.InRangeChargeTime(A1, out StrRet))
                {
                    AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetUTime), StrRet);
                    return Result;
                }
            }

            return true;
        }

        public override void PutVisibleZHRet(bool AValue)
        {
            grpZHRet.Visible = AValue;
        }

        private void ClearResult()
        {
            lblZHRet.Text = "";
            lblZHRet2.Text = "";
        }

        private void GetResult()
        {
            string StrRet;
            string StrVal;
            // Only the value strings of results 1 and 2 are shown; the StrRet outputs are not
            // used.
            this.FChl.DTRet(1, out StrRet, out StrVal);
            lblZHRet.Text = StrVal;
            this.FChl.DTRet(2, out StrRet, out StrVal);
            lblZHRet2.Text = StrVal;
        }

    }
}
