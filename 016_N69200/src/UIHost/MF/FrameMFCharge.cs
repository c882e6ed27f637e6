/*
 * Edits charge or discharge settings (a current, a voltage, an integer time and a sleep value) and
 * moves them between the form and fixed device registers. PutModeFunc appends the unit captions,
 * shows the sleep row and sets the register addresses, which are 0 before it runs. ReadValueRange
 * fills the editors once from the device. PutCmd writes the charge direction and then each value,
 * stopping at the first failed write.
 */
using CPub;
using N69200.APIInstrument;
using N69200.Host;
using FenveDor;
using System.Windows.Forms;
using static N69200.G_AppGlobal;

namespace N69200.UIHost.MF
{
    internal partial class FrameMFCharge : FrameCustomMF
    {
        // A
        private int FfRegSetI;
        // V
        private int FfRegSetU;
        /// <summary>
        /// Integer registers, each checked for a value above 0 in ReadValueRange before it is read.
        /// </summary>
        private int FnRegSetUTime;
        private int FnRegSleep;

        public FrameMFCharge(): base()
        {
            InitializeComponent();
            PutLabelHint();
        }

        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);
            // Unlike FrameMFCVCC, the unit token is appended to the existing caption instead of
            // being substituted inside it.
            lblSetI.Text += PubTypes.PutReplaceDWCaption("([A])", "");
            lblSetU.Text += PubTypes.PutReplaceDWCaption("([V])", "");
            lblSetUTime.Text += PubTypes.PutReplaceDWCaption("([TS])", "");
            lblCVSleep.Visible = true;
            edtCVSleep.Visible = true;

            // These addresses are the same for every mode; only PutCmd's direction write depends
            // on the mode.
            FfRegSetI = 0x77;
            FfRegSetU = 0x78;
            FnRegSetUTime = 0x79;
            FnRegSleep = 0x017e;
        }

        public override void MgrData(bool ARead)
        {
        }

        /// <summary>
        /// Runs only while FInitValueRange is clear and device reading is enabled. The flag is set
        /// last, so an early return lets a later call try again.
        /// </summary>
        public override void ReadValueRange()
        {
            if (FInitValueRange)
                return;

            if (!EnabledInitDevValue)
                return;

            double LValue = 0;
            int LInt = 0;
            // ---------------------------------

            ReadFloat(FfRegSetI, out LValue);
            PutEditValue(LValue, edtSetI, 2);
            ReadFloat(FfRegSetU, out LValue);
            PutEditValue(LValue, edtSetU, 2);
            if (this.FnRegSetUTime > 0)
            {
                ReadInt(FnRegSetUTime, out LInt);
                PutEditValue(LInt, edtSetUTime, -1);
            }

            if (this.FnRegSleep > 0)
            {
                ReadInt(FnRegSleep, out LInt);
                PutEditValue(LInt, edtCVSleep, -1);
            }
            // ---------------------------------
            FInitValueRange = true;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
        }

        /// <summary>
        /// Register 0x1D receives 1 for Charge and 0 for Discharge, and the result of that write is
        /// ignored. Other modes write nothing there. The values then go out in the order current,
        /// voltage, time and sleep, and the first failure shows a message and returns false.
        /// </summary>
        public override bool PutCmd()
        {
            bool Result = false;

            if (MF == TDevModeFunc.Charge)
                WriteInt(0x1D, 1);
            else
            if (MF == TDevModeFunc.Discharge)
                WriteInt(0x1d, 0);

            // ---------------------------------------------
            string LRet;
            if (!WriteFloat(FfRegSetI, GetEdtValue(edtSetI), out LRet))
            {
                _ChkRet(GetLabelHint(lblSetI) + PubTypes.NewLines + LRet);
                return Result;
            }

            if (!WriteFloat(FfRegSetU, GetEdtValue(edtSetU), out LRet))
            {
                _ChkRet(GetLabelHint(lblSetU) + PubTypes.NewLines + LRet);
                return Result;
            }

            if ((edtSetUTime.Visible) && (!WriteInt(FnRegSetUTime, GetEdtValueInt(edtSetUTime), out LRet)))
            {
                _ChkRet(GetLabelHint(lblSetUTime) + PubTypes.NewLines + LRet);
                return Result;
            }
            if (edtCVSleep.Visible)
            {
                int iValue = GetEdtValueInt(edtCVSleep);

                // One sleep value goes to three consecutive registers, 0x017e to 0x0180.
                // ReadValueRange reads it back from 0x017e only.
                if (!WriteInt(0x017e, iValue))
                {
                    _ChkRet(GetLabelHint(lblCVSleep) + PubTypes.NewLines + TAppPublic.C_Error);
                    return Result;
                }

                if (!WriteInt(0x017f, iValue))
                {
                    _ChkRet(GetLabelHint(lblCVSleep) + PubTypes.NewLines + TAppPublic.C_Error);
                    return Result;
                }

                if (!WriteInt(0x0180, iValue))
                {
                    _ChkRet(GetLabelHint(lblCVSleep) + PubTypes.NewLines + TAppPublic.C_Error);
                    return Result;
                }
            }
            // ---------------------------------------------

            MgrData(false);
            Result = true;
            return Result;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        /// <summary>
        /// Checks the current and the voltage, then the time and the sleep value when their editors
        /// are visible. It stops at the first failure and puts that field's label and range message
        /// in AHint.
        /// </summary>
        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            double LDouble;

            LDouble = GetEdtValue(edtSetI);
            if (!RangeConfig.InRangeA(LDouble, out string LS))
            {
                AHint = FmtLblHintB(GetLabelHint(lblSetI), LS);
                return Result;
            }

            LDouble = GetEdtValue(edtSetU);
            if (!RangeConfig.InRangeV(LDouble, out LS))
            {
                AHint = FmtLblHintB(GetLabelHint(lblSetU), LS);
                return Result;
            }

            if (edtSetUTime.Visible)
            {
                // The time is taken through GetEdtValueInt, the same reader PutCmd uses for the
                // write, so the value checked is the value sent.
                LDouble = GetEdtValueInt(edtSetUTime);
                if (!RangeConfig.InRangeChargeTime(LDouble, out LS))
                {
                    AHint = FmtLblHintB(GetLabelHint(lblSetUTime), LS);
                    return Result;
                }
            }

            if (edtCVSleep.Visible)
            {
                int iValue = GetEdtValueInt(edtCVSleep);
                if (!RangeConfig.InRangeCVSleep(iValue, out LS))
                {
                    AHint = FmtLblHintB(GetLabelHint(lblCVSleep), LS);
                    return Result;
                }
            }

            return true;
        }
    }
}
