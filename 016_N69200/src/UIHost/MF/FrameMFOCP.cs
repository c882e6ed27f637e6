/*
 * Shows and edits the settings of a stepped overcurrent (OCP) or overpower (OPP) test and shows
 * its result. PutModeFunc picks the label captions, the unit text and the set of register numbers
 * for the mode, and the other methods use those numbers. ReadValueRange reads the device values
 * into the editors once. TryCheckTJ checks the editor values against the configured ranges, and
 * PutCmd writes them to the device and arms FbMeasure. DoCapData then passes each capture of the
 * same mode to GetResult, which shows one final result and disarms FbMeasure.
 */
using FenveDor;
using N69200.APIInstrument;
using CPub;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using N69200.Host;
using System.Drawing;

namespace N69200.UIHost.MF
{
    internal partial class FrameMFOCP : FrameCustomMF
    {
        /// <summary>
        /// Set by a successful PutCmd and cleared by GetResult once a failure or a result has been
        /// shown, so only one result is shown per start.
        /// </summary>
        private bool FbMeasure;
        /// <summary>
        /// The result label's designer color, which a passing result gets back after a red failure.
        /// </summary>
        private Color dPassColor;
        /// <summary>
        /// Register numbers for the current mode. They are set only by PutModeFunc, so they keep
        /// their previous values if the mode is neither OCP nor OPP.
        /// </summary>
        private int FRegInitI, FRegStepI, FRegJZDY, FRegJZDL, FRegStepTime;
        private int FRegZHRet;
        /// <summary>
        /// The unit text added after the result value, "A" for OCP and "W" for OPP.
        /// </summary>
        private string FZHRetDW;

        public FrameMFOCP()
        {
            InitializeComponent();
            PutLabelHint();
            // This runs before any result is shown, so it captures the designer's color and not
            // the red used for a failure.
            dPassColor = this.lblZHRet.ForeColor;
            ClearResult();
        }

        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);
            if (AValue == TDevModeFunc.OCP)
            {
                this.lblInitI.Text = LangMRs.FrameMFOCP_Init;
                this.lblStepI.Text = LangMRs.FrameMFOCP_StepI;
                this.lblJZDY.Text = LangMRs.FrameMFOCP_JZDY;
                this.lblJZDL.Text = LangMRs.FrameMFOCP_JZDL;
                this.lblStepTime.Text = LangMRs.FrameMFOCP_StepTime;
                PutLabelHint();
				// PutLabelHint has already run on the plain captions above, and only then is the
				// unit text put into each caption.
				this.lblInitI.Text = PubTypes.PutReplaceDWCaption(this.lblInitI.Text, "([A])");
				this.lblStepI.Text = PubTypes.PutReplaceDWCaption(this.lblStepI.Text, "([A])");
                this.lblJZDY.Text = PubTypes.PutReplaceDWCaption(this.lblJZDY.Text, "([V])");
                this.lblJZDL.Text = PubTypes.PutReplaceDWCaption(this.lblJZDL.Text, "([A])");
                this.lblStepTime.Text = PubTypes.PutReplaceDWCaption(this.lblStepTime.Text, "([TS])");
                FZHRetDW = "A";
            }
            else if (AValue == TDevModeFunc.OPP)
            {
                this.lblInitI.Text = LangMRs.FrameMFOPP_Init;
                this.lblStepI.Text = LangMRs.FrameMFOPP_StepI;
                this.lblJZDY.Text = LangMRs.FrameMFOPP_JZDY;
                this.lblJZDL.Text = LangMRs.FrameMFOPP_JZDL;
                this.lblStepTime.Text = LangMRs.FrameMFOCP_StepTime;
                PutLabelHint();
				this.lblInitI.Text = PubTypes.PutReplaceDWCaption(this.lblInitI.Text, "([W])");
				this.lblStepI.Text = PubTypes.PutReplaceDWCaption(this.lblStepI.Text, "([W])");
                this.lblJZDY.Text = PubTypes.PutReplaceDWCaption(this.lblJZDY.Text, "([V])");
                this.lblJZDL.Text = PubTypes.PutReplaceDWCaption(this.lblJZDL.Text, "([W])");
                this.lblStepTime.Text = PubTypes.PutReplaceDWCaption(this.lblStepTime.Text, "([TS])");
                FZHRetDW = "W";
            }
            if (AValue == TDevModeFunc.OCP)
            {
                // OCP and OPP use separate register numbers for the same settings. ReadValueRange,
                // PutCmd and GetResult all use whichever set was stored last.
                FRegInitI = 122;
                FRegStepI = 123;
                FRegJZDY = 125;
                FRegJZDL = 329;
                FRegStepTime = 124;
                FRegZHRet = 127;
            }
            else if (AValue == TDevModeFunc.OPP)
            {
                FRegInitI = 330;
                FRegStepI = 331;
                FRegJZDY = 334;
                FRegJZDL = 333;
                FRegStepTime = 332;
                FRegZHRet = 336;
            }
        }

        public override void MgrData(bool ARead)
        {
        }

        public override void ReadValueRange()
        {
            // Runs only once per frame. A later call does nothing until FInitValueRange is cleared
            // elsewhere, so the editors are not refilled from the device after the user has edited
            // them.
            if (FInitValueRange) return;
            if (!EnabledInitDevValue) return;

            {
                //初始模式电流
                double s0 = 0;
                this.ReadFloat(FRegInitI, out s0);
                this.PutEditValue(s0, this.edtInitI, 2);
            }

            {
                //步进电流
                double s0 = 0;
                this.ReadFloat(FRegStepI, out s0);
                this.PutEditValue(s0, this.edtStepI, 2);
            }

            {
                //截止电压
                double s0 = 0;
                this.ReadFloat(FRegJZDY, out s0);
                this.PutEditValue(s0, this.edtJZDY, 2);
            }

            {
                //截止负载值
                double s0 = 0;
                this.ReadFloat(FRegJZDL, out s0);
                this.PutEditValue(s0, this.edtJZDL, 2);
            }

            {
                //步进电流间隔
                double s0 = 0;
                this.ReadFloat(FRegStepTime, out s0);
                // The step time is shown with 1 decimal and the other values with 2.
                this.PutEditValue(s0, this.edtStepTime, 1);
            }

            FInitValueRange = true;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);
            // 工作模式不同则返回
            if (!SameDevFunc(AObj)) return;
            // GetResult acts only while FbMeasure is set, so captures that arrive before PutCmd,
            // or after a result has been shown, change nothing.
            GetResult(AObj);
        }

        public override bool PutCmd()
        {
            bool Result = false;
            string sErr;
            {
                // The writes run in a fixed order and stop at the first one that fails. Values
                // written before the failure stay on the device, and FbMeasure is not set.
                if (!this.WriteFloat(FRegInitI, this.GetEdtValue(this.edtInitI), out sErr))
                {
                    _ChkRet(GetLabelHint(this.lblInitI) + PubTypes.NewLines + sErr);
                    return Result;
                }
            }

            {
                if (!this.WriteFloat(FRegStepI, this.GetEdtValue(this.edtStepI), out sErr))
                {
                    _ChkRet(GetLabelHint(this.lblStepI) + PubTypes.NewLines + sErr);
                    return Result;
                }
            }

            {
                if (!this.WriteFloat(FRegJZDY, this.GetEdtValue(this.edtJZDY), out sErr))
                {
                    _ChkRet(GetLabelHint(this.lblJZDY) + PubTypes.NewLines + sErr);
                    return Result;
                }
            }

            {
                if (!this.WriteFloat(FRegJZDL, this.GetEdtValue(this.edtJZDL), out sErr))
                {
                    _ChkRet(GetLabelHint(this.lblJZDL) + PubTypes.NewLines + sErr);
                    return Result;
                }
            }

            {
                if (!this.WriteFloat(FRegStepTime, this.GetEdtValue(this.edtStepTime), out sErr))
                {
                    _ChkRet(GetLabelHint(this.lblStepTime) + PubTypes.NewLines + sErr);
                    return Result;
                }
            }
            MgrData(false);
            // From here on, DoCapData may show a result.
            FbMeasure = true;
            Result = true;
            return Result;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        public override bool TryCheckTJ(ref string AHint)
        {
            bool Result = false;
            // Checks run in the same order as the writes in PutCmd, and the first value out of
            // range fills AHint and returns false. The initial, step and cut-off load values are
            // checked against the current or the power range, depending on the mode.
            double A1 = this.GetEdtValue(this.edtInitI);
            string sErr;
            if (!InRangeSetI(A1, out sErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblInitI), sErr);
                return Result;
            }
            A1 = this.GetEdtValue(this.edtStepI);
            if (!InRangeSetI(A1, out sErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepI), sErr);
                return Result;
            }
            A1 = this.GetEdtValue(this.edtJZDY);
            if (!RangeConfig.InRangeV(A1, out sErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblJZDY), sErr);
                return Result;
            }
            A1 = this.GetEdtValue(this.edtJZDL);
            if (!InRangeSetI(A1, out sErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblJZDL), sErr);
                return Result;
            }
            A1 = this.GetEdtValue(this.edtStepTime);
            if (!RangeConfig.InRangeOCPStepTime(A1, out sErr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblStepTime), sErr);
                return Result;
            }

            Result = true;
            return Result;
        }

        private bool InRangeSetI(double AValue, out string AErr)
        {
            AErr = "";
            // For a mode other than OCP or OPP, this returns false with an empty error text, so
            // TryCheckTJ fails.
            if (this.MF == TDevModeFunc.OCP)
            {
                return RangeConfig.InRangeA(AValue, out AErr);
            }
            else if (this.MF == TDevModeFunc.OPP)
            {
                return RangeConfig.InRangeP(AValue, out AErr);
            }
            return false;
        }

        public override void PutVisibleZHRet(bool AValue)
        {
            this.grpZHRet.Visible = AValue;
        }

        private void ClearResult()
        {
            this.lblZHRet.Text = "";
        }

        private void GetResult(TRXTimeSlice AObj)
        {
            if (FbMeasure)
            {
                // The OCP result slice is also used in OPP mode. A null slice leaves FbMeasure
                // set, so a later capture can still give the result.
                TZHRetSlice s0 = AObj.ZHRetOCP;
                if (s0 == null) return;

                bool bTest = s0.State.CmpFlag(1);
                // Flag 2 is checked before flag 1, so when both are set the result is shown as a
                // failure in red.
                if (s0.State.CmpFlag(2))
                {
                    _SetLbl(LangMRs.DTRet_Failed, Color.Red);
                    FbMeasure = false;  // 工作状态停止后,显示最后结果
                    return;
                }
                else if (bTest)
                {
                    string sRet;
                    {
                        double s1;
                        // The result value is read from the device register and not taken from the
                        // slice. It is shown with 2 decimals and the unit, for example 5.3 in OCP
                        // mode gives "5.30A". If the read fails, "---" is shown instead.
                        if (ReadFloat(FRegZHRet, out s1))
                        {
                            sRet = PubTypes.ShowNoneData(s1, 2) + FZHRetDW;
                        }
                        else
                            sRet = "---";
                    }
                    _SetLbl(sRet, dPassColor);
                    FbMeasure = false;  // 工作状态停止后,显示最后结果
                }
            }
        }

        private void _SetLbl(string ACaption, Color AFontColor)
        {
            this.lblZHRet.ForeColor = AFontColor;
            this.lblZHRet.Text = ACaption;
        }

    }

}
