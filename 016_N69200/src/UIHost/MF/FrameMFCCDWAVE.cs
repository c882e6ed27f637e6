/*
 * Edits the settings of a waveform output (wave type, range, file number, frequency, two
 * amplitudes and on-time) that live in device registers, and shows one measured result.
 * PutModeFunc must run first: it fixes the register numbers that ReadValueRange and PutCmd use.
 * ReadValueRange loads the registers into the editors once, PutCmd writes them back after
 * TryCheckTJ has passed, and DoCapData shows the result for this panel's device function. The file
 * editor is enabled only for the custom wave when the device reports at least one custom file.
 */
using N69200.APIInstrument;
using System;
using System.Windows.Forms;
using FenveDor;
using N69200.Host;

namespace N69200.UIHost.MF
{
    internal partial class FrameMFCCDWAVE : FrameCustomMF
    {
        /// <summary>
        /// Register numbers set in PutModeFunc; until then they are zero. The _n fields are read
        /// and written as integers and the _f fields as floats.
        /// </summary>
        private int FRegRange_n;
        private int FRegLX_n;
        private int FRegFreq_f;
        private int FRegA1_f;
        private int FRegOnTime_f;
        private int FRegA2_f;
        private int FRegFile_n;

        /// <summary>
        /// Must match the last cbbLX item exactly, because UpdatEnabledEditFile compares cbbLX.Text
        /// against it.
        /// </summary>
        private const string CLX_CustomWave = "custom";
        /// <summary>
        /// Read from register 367 in ReadValueRange; while it stays 0 the file editor remains
        /// disabled whatever wave type is chosen.
        /// </summary>
        private int FCustomFileCount = 0;

        public FrameMFCCDWAVE()
        {
            this.InitializeComponent();
            // The item order is the register encoding: SelectedIndex is written to FRegLX_n as is,
            // and the value read back is used as the index, so 0 means sine and 4 means custom.
            cbbLX.Properties.Items.Clear();
            cbbLX.Properties.Items.Add("sine");
            cbbLX.Properties.Items.Add("square");
            cbbLX.Properties.Items.Add("triangular");
            cbbLX.Properties.Items.Add("sawtooth");
            cbbLX.Properties.Items.Add(CLX_CustomWave);
            cbbLX.SelectedIndex = 0;

            cbbRange.Properties.Items.Clear();
            TStringList X_S = new TStringList();
            LoadRangeStrList(X_S);
            for (int i = 0; i < X_S.Count; i++)
                cbbRange.Properties.Items.Add(X_S[i]);
            cbbRange.SelectedIndex = 0;
            btnVI_Put.Click += new EventHandler(this.btnVI_Put_Click);
            ClearResult();
        }

        /// <summary>
        /// Units are appended after PutLabelHint has set the label texts.
        /// </summary>
        public override void PutModeFunc(TDevModeFunc AValue)
        {
            base.PutModeFunc(AValue);
            PutLabelHint();
            lblFreq.Text += "(Hz)";
            lblA1.Text += "(A)";
            lblA2.Text += "(A)";
            lblOnTime.Text += "(s)";
            FRegLX_n = 304;
            FRegRange_n = 303;
            FRegFile_n = 369;
            FRegFreq_f = 305;
            FRegA1_f = 306;
            FRegA2_f = 308;
            FRegOnTime_f = 307;
        }

        private void btnVI_Put_Click(object sender, EventArgs e)
        {
            if (!CheckTJ()) return;
            PutCmd();
        }

        public override void ReadValueRange()
        {
            // Loads the device values only once per frame, and only when device reading is
            // enabled; FInitValueRange is set only at the end.
            if (FInitValueRange) return;
            if (!EnabledInitDevValue) return;

            int X_Value;
            double X_FValue;
            ReadInt(FRegLX_n, out X_Value);
            cbbLX.SelectedIndex = X_Value;

            ReadInt(FRegRange_n, out X_Value);
            TDevCCRange X_DCRange = NAPIConst.IntToDevCCRange(X_Value);
            // Range is selected by its display text, so GetTextFromRange must yield a string that
            // is in the list built by LoadRangeStrList.
            cbbRange.Text = GetTextFromRange(X_DCRange);

            ReadInt(FRegFile_n, out X_Value);
            PutEditValue(X_Value, edtFile, -1);

            ReadInt(367, out X_Value); // Custom file count reg
            FCustomFileCount = X_Value;

            ReadFloat(FRegFreq_f, out X_FValue);
            PutEditValue(X_FValue, edtFreq, 2);

            ReadFloat(FRegA1_f, out X_FValue);
            PutEditValue(X_FValue, edtA1, 2);

            ReadFloat(FRegA2_f, out X_FValue);
            PutEditValue(X_FValue, edtA2, 2);

            ReadFloat(FRegOnTime_f, out X_FValue);
            PutEditValue(X_FValue, edtOnTime, 2);

            // Setting cbbLX.SelectedIndex above already fired the change handler, but before
            // FCustomFileCount was read, so the enabled state is evaluated again here.
            UpdatEnabledEditFile();
            FInitValueRange = true;
        }

        public override void DoCapData(TRXTimeSlice AObj)
        {
            base.DoCapData(AObj);
            // Ignores time slices that belong to another device function.
            if (!SameDevFunc(AObj)) return;
            GetResult(AObj);
        }

        /// <summary>
        /// Writes the registers in a fixed order and stops at the first failed write, showing the
        /// field label with the device hint and returning false; writes that already succeeded are
        /// not undone. MgrData runs only once every write has succeeded.
        /// </summary>
        public override bool PutCmd()
        {
            bool X_Ret = false;
            string X_HintStr;

            if (!WriteInt(FRegLX_n, cbbLX.SelectedIndex, out X_HintStr))
            {
                _ChkRet(GetLabelHint(lblLX) + PubTypes.NewLines + X_HintStr); return X_Ret;
            }

            int X_IValue = GetRangeFormStr(cbbRange.Text);
            if (!WriteInt(FRegRange_n, X_IValue, out X_HintStr))
            {
                _ChkRet(GetLabelHint(lblRange) + PubTypes.NewLines + X_HintStr); return X_Ret;
            }

            // The file number is written only while the editor is enabled, so for built-in waves
            // the device keeps its stored file number.
            if (edtFile.Enabled)
            {
                if (!WriteInt(FRegFile_n, GetEdtValueInt(edtFile), out X_HintStr))
                {
                    _ChkRet(GetLabelHint(lblFile) + PubTypes.NewLines + X_HintStr); return X_Ret;
                }
            }

            if (!WriteFloat(FRegFreq_f, GetEdtValue(edtFreq), out X_HintStr))
            {
                _ChkRet(GetLabelHint(lblFreq) + PubTypes.NewLines + X_HintStr); return X_Ret;
            }

            if (!WriteFloat(FRegA1_f, GetEdtValue(edtA1), out X_HintStr))
            {
                _ChkRet(GetLabelHint(lblA1) + PubTypes.NewLines + X_HintStr); return X_Ret;
            }

            if (!WriteFloat(FRegA2_f, GetEdtValue(edtA2), out X_HintStr))
            {
                _ChkRet(GetLabelHint(lblA2) + PubTypes.NewLines + X_HintStr); return X_Ret;
            }

            if (!WriteFloat(FRegOnTime_f, GetEdtValue(edtOnTime), out X_HintStr))
            {
                _ChkRet(GetLabelHint(lblOnTime) + PubTypes.NewLines + X_HintStr); return X_Ret;
            }

            MgrData(false);
            return true;
        }

        private void _ChkRet(string A1)
        {
            PublicSys.InfMsg(A1);
        }

        /// <summary>
        /// Uses the same field order as PutCmd and reports the first invalid field. Only negative
        /// numbers fail, so 0 Hz or 0 A passes; a file number is checked only while its editor is
        /// enabled.
        /// </summary>
        public override bool TryCheckTJ(ref string AHint)
        {
            bool X_Ret = false;
            if (cbbLX.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblLX) + PubTypes.NewLines + PubTypes.C_Error;
                return X_Ret;
            }

            if (cbbRange.SelectedIndex < 0)
            {
                AHint = GetLabelHint(lblRange) + PubTypes.NewLines + PubTypes.C_Error;
                return X_Ret;
            }

            if (edtFile.Enabled)
            {
                if (GetEdtValueInt(edtFile) < 0)
                {
                    AHint = GetLabelHint(lblFile) + PubTypes.NewLines + PubTypes.C_Error;
                    return X_Ret;
                }
            }

            if (GetEdtValue(edtFreq) < 0)
            {
                AHint = GetLabelHint(lblFreq) + PubTypes.NewLines + PubTypes.C_Error;
                return X_Ret;
            }

            if (GetEdtValue(edtA1) < 0)
            {
                AHint = GetLabelHint(lblA1) + PubTypes.NewLines + PubTypes.C_Error;
                return X_Ret;
            }

            if (GetEdtValue(edtA2) < 0)
            {
                AHint = GetLabelHint(lblA2) + PubTypes.NewLines + PubTypes.C_Error;
                return X_Ret;
            }

            if (GetEdtValue(edtOnTime) < 0)
            {
                AHint = GetLabelHint(lblOnTime) + PubTypes.NewLines + PubTypes.C_Error;
                return X_Ret;
            }

            return true;
        }

        public override void PutVisiblePutBtn(bool AValue)
        {
            btnVI_Put.Visible = AValue;
        }

        // 自定义文件时，才启用文件编辑
        private void UpdatEnabledEditFile()
        {
            // For example, with custom selected but a file count of 0 the editor stays disabled,
            // and it is likewise disabled for any built-in wave whatever the count.
            edtFile.Enabled = ((FCustomFileCount > 0) && (cbbLX.Text.Equals(CLX_CustomWave)));
        }

        private void cbbLX_Properties_EditValueChanged(object sender, EventArgs e)
        {
            UpdatEnabledEditFile();
        }

        private void ClearResult()
        {
            lblZHRet.Text = "";
        }

        // 显示测试结果
        private void GetResult(TRXTimeSlice AObj)
        {
            string X_Ret;
            string X_Unit;
            // Shows the value text of result 1 only; the returned unit is not displayed.
            FChl.DTRet(1, out X_Ret, out X_Unit);
            lblZHRet.Text = X_Ret;
        }
    }
}
