/*
 * Edits a range selection plus nine float settings (SetAMin through DNSlew) for a channel by
 * overriding FormCustomMF's MgrData, ReadValueRange, CheckTJ and PutCmd. MgrData copies values
 * between the edits and the channel's INIMgr store. ReadValueRange fills the edits from device
 * registers under the port lock, and CheckTJ validates every field in form order. PutCmd writes
 * the range and then the floats in that same order, stopping at the first failure. Each register
 * number set in the constructor is both a device register and an INIMgr key; a range register of 0
 * or less switches off loading, saving and reading of the range.
 */
using System.Windows.Forms;
using CPub;
using CPubN611;
using DevExpress.XtraEditors.Repository;
using CPubN611.APIInstrument;
using FenveDor;
using N61100.Host;

namespace N61100.UIHost
{
    /// <summary>
    /// High Performance Dynamic Sweep 
    /// </summary>
    internal partial class FormMFDynScan : FormCustomMF
    {
        public FormMFDynScan()
        {
            InitializeComponent();
            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;

            PutLabelHint();
            // Each label gets a unit suffix from G_AppGlobal; both slew labels use the same
            // GetRateA text.
            lblSetAMin.Text += G_AppGlobal.GetDWA(true);
            lblSetAMax.Text += G_AppGlobal.GetDWA(true);
            lblSetFStart.Text += G_AppGlobal.GetDWHz(true);
            lblSetFEnd.Text += G_AppGlobal.GetDWHz(true);
            lblSetFStep.Text += G_AppGlobal.GetDWHz(true);
            lblDwell.Text += G_AppGlobal.GetDWTs(true);
            lblDuty.Text += G_AppGlobal.GetDWBFB(true);
            lblUPSlew.Text += G_AppGlobal.GetRateA(true);
            lblDNSlew.Text += G_AppGlobal.GetRateA(true);

            // The range uses register 933 and the floats use 920 to 928 in form order; the same
            // numbers index the INIMgr entries.
            FRegRange = 933;
            FRegSetAMin_f = 920;
            FRegSetAMax_f = 921;
            FRegSetFStart_f = 922;
            FRegSetFEnd_f = 923;
            FRegSetFStep_f = 924;
            FRegSetDwell_f = 925;
            FRegSetDuty_f = 926;
            FRegSetUPSlew_f = 927;
            FRegSetDNSlew_f = 928;
            // Items come from the shared range list in its order, so a combo index equals a list
            // position; MgrData saves that index, so reordering LoadRangeStrList would remap saved
            // ranges.
            cbbRange.Properties.Items.Clear();
            TStringList lList = new TStringList();
            LoadRangeStrList(lList);
            for (int i = 0; i < lList.Count; i++)
            {
                cbbRange.Properties.Items.Add(lList[i]);
            }
        }


        /// <summary>
        /// Register and INIMgr key for the range; 0 or less skips range handling in MgrData and
        /// ReadValueRange.
        /// </summary>
        int FRegRange;
        /// <summary>
        /// Register numbers for the float edits, each also the INIMgr key for its edit's text.
        /// </summary>
        int FRegSetAMin_f;
        int FRegSetAMax_f;
        int FRegSetFStart_f;
        int FRegSetFEnd_f;
        int FRegSetFStep_f;
        int FRegSetDwell_f;
        int FRegSetDuty_f;
        int FRegSetUPSlew_f;
        int FRegSetDNSlew_f;

        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (FRegRange > 0)
            {
                if (ARead)
                {
                    // The saved value is an item index with a default of 0, the first entry of the
                    // range list.
                    cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, 0);
                }
                else
                {
                    AChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
                }
            }
            // Float fields are kept as raw edit text, with "0" as the default when no entry
            // exists.
            if (ARead)
            {
                edtSetAMin.Text = AChl.INIMgr.ReadRegValue(FRegSetAMin_f, "0");
                edtSetAMax.Text = AChl.INIMgr.ReadRegValue(FRegSetAMax_f, "0");
                edtSetFStart.Text = AChl.INIMgr.ReadRegValue(FRegSetFStart_f, "0");
                edtSetFEnd.Text = AChl.INIMgr.ReadRegValue(FRegSetFEnd_f, "0");
                edtSetFStep.Text = AChl.INIMgr.ReadRegValue(FRegSetFStep_f, "0");
                edtDwell.Text = AChl.INIMgr.ReadRegValue(FRegSetDwell_f, "0");
                edtDuty.Text = AChl.INIMgr.ReadRegValue(FRegSetDuty_f, "0");
                edtUPSlew.Text = AChl.INIMgr.ReadRegValue(FRegSetUPSlew_f, "0");
                edtDNSlew.Text = AChl.INIMgr.ReadRegValue(FRegSetDNSlew_f, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegSetAMin_f, edtSetAMin.Text);
                AChl.INIMgr.WriteRegValue(FRegSetAMax_f, edtSetAMax.Text);
                AChl.INIMgr.WriteRegValue(FRegSetFStart_f, edtSetFStart.Text);
                AChl.INIMgr.WriteRegValue(FRegSetFEnd_f, edtSetFEnd.Text);
                AChl.INIMgr.WriteRegValue(FRegSetFStep_f, edtSetFStep.Text);
                AChl.INIMgr.WriteRegValue(FRegSetDwell_f, edtDwell.Text);
                AChl.INIMgr.WriteRegValue(FRegSetDuty_f, edtDuty.Text);
                AChl.INIMgr.WriteRegValue(FRegSetUPSlew_f, edtUPSlew.Text);
                AChl.INIMgr.WriteRegValue(FRegSetDNSlew_f, edtDNSlew.Text);
            }
        }

        protected override void ReadValueRange(TChlPage AChl)
        {
            double lRet = 0;
            AChl.HostChl.LockPort();
            try
            {
                int l;
                // With FRegRange at 0 or less this default range stays, and its text replaces
                // whatever the combo held.
                TDevCCRange lDevRang = default(TDevCCRange);
                if (FRegRange > 0)
                {
                    // A failed read keeps the saved range in its box.
                    lDevRang = GetRangeFormStrB(cbbRange.Text);
                    if (AChl.HostChl.ReadInt(FRegRange, out l))
                        lDevRang = NAPIConst.IntToDevCCRange(l);
                }
                cbbRange.Text = GetTextFromRange(lDevRang);
                // Each float read is independent, so a failed read leaves that edit with the text
                // MgrData loaded. PutEditValue gets 3 as its last argument for the A-min and A-max
                // edits and 2 for the rest.
                if (AChl.HostChl.ReadFloat(FRegSetAMin_f, out lRet))
                    PutEditValue(lRet, edtSetAMin, 3);
                if (AChl.HostChl.ReadFloat(FRegSetAMax_f, out lRet))
                    PutEditValue(lRet, edtSetAMax, 3);
                if (AChl.HostChl.ReadFloat(FRegSetFStart_f, out lRet))
                    PutEditValue(lRet, edtSetFStart, 2);
                if (AChl.HostChl.ReadFloat(FRegSetFEnd_f, out lRet))
                    PutEditValue(lRet, edtSetFEnd, 2);
                if (AChl.HostChl.ReadFloat(FRegSetFStep_f, out lRet))
                    PutEditValue(lRet, edtSetFStep, 2);
                if (AChl.HostChl.ReadFloat(FRegSetDwell_f, out lRet))
                    PutEditValue(lRet, edtDwell, 2);
                if (AChl.HostChl.ReadFloat(FRegSetDuty_f, out lRet))
                    PutEditValue(lRet, edtDuty, 2);
                if (AChl.HostChl.ReadFloat(FRegSetUPSlew_f, out lRet))
                    PutEditValue(lRet, edtUPSlew, 2);
                if (AChl.HostChl.ReadFloat(FRegSetDNSlew_f, out lRet))
                    PutEditValue(lRet, edtDNSlew, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }


        protected override bool CheckTJ()
        {
            bool lRet = false;
            // Checked only while the combo is visible, matching PutCmd, which writes the range
            // only when the combo is visible and enabled.
            if (cbbRange.Visible && cbbRange.SelectedIndex < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblRange) + "," + TAppPublic.C_Error);
                return lRet;
            }

            // A-min and A-max only need to be non-negative; a -99 fallback from GetEdtValue fails
            // here too.
            if (TAppDevExpress.GetEdtValue(edtSetAMin, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetAMin) + "," + TAppPublic.C_Error);
                return lRet;
            }
            if (TAppDevExpress.GetEdtValue(edtSetAMax, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblSetAMax) + "," + TAppPublic.C_Error);
                return lRet;
            }
            string lErrorStr;
            // Start, end and step share one frequency range check; FmtLblHintB merges its error
            // text with the label hint so the message names the field.
            if (!TPubCustomHostChlRange.InRangeSweepFREQ(TAppDevExpress.GetEdtValue(edtSetFStart, -99), out lErrorStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetFStart), lErrorStr));
                return lRet;
            }
            if (!TPubCustomHostChlRange.InRangeSweepFREQ(TAppDevExpress.GetEdtValue(edtSetFEnd, -99), out lErrorStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetFEnd), lErrorStr));
                return lRet;
            }
            if (!TPubCustomHostChlRange.InRangeSweepFREQ(TAppDevExpress.GetEdtValue(edtSetFStep, -99), out lErrorStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetFStep), lErrorStr));
                return lRet;
            }
            // Dwell and duty use their own checks, InRangeTime001_6W and InRangePercent0_100, with
            // the same message format.
            if (!TPubCustomHostChlRange.InRangeTime001_6W(TAppDevExpress.GetEdtValue(edtDwell, -99), out lErrorStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblDwell), lErrorStr));
                return lRet;
            }
            if (!TPubCustomHostChlRange.InRangePercent0_100(TAppDevExpress.GetEdtValue(edtDuty, -99), out lErrorStr))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblDuty), lErrorStr));
                return lRet;
            }
            // Both slews only need to be non-negative.
            if (TAppDevExpress.GetEdtValue(edtUPSlew, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblUPSlew) + "," + TAppPublic.C_Error);
                return lRet;
            }
            if (TAppDevExpress.GetEdtValue(edtDNSlew, -99) < 0)
            {
                PublicSys.InfMsg(GetLabelHint(lblDNSlew) + "," + TAppPublic.C_Error);
                return lRet;
            }

            // Reaching here means every field passed; any earlier failure showed one message and
            // returned false.
            return true;
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool lRet = false;
            // The range is parsed from the combo text before the port is locked, and written only
            // when the combo is both visible and enabled.
            TDevCCRange lRang = GetRangeFormStrB(cbbRange.Text);
            AChl.HostChl.LockPort();
            try
            {
                if (cbbRange.Visible && cbbRange.Enabled)
                {
                    // A range write failure carries no device error text, so the generic error
                    // string follows the label hint.
                    lRet = WriteDevRange(AChl, FRegRange, lRang);
                    if (!lRet)
                    {
                        AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
                        return lRet;
                    }
                }
                string lErrorStr;
                // Floats are written in form order from A-min to DN slew. A failure returns at
                // once, leaving earlier registers written and later ones unchanged, and AErrStr
                // names the failing field with the device error.
                lRet = AChl.HostChl.WriteFloat(FRegSetAMin_f, TAppDevExpress.GetEdtValue(edtSetAMin, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblSetAMin) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetAMax_f, TAppDevExpress.GetEdtValue(edtSetAMax, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblSetAMax) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetFStart_f, TAppDevExpress.GetEdtValue(edtSetFStart, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblSetFStart) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetFEnd_f, TAppDevExpress.GetEdtValue(edtSetFEnd, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblSetFEnd) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetFStep_f, TAppDevExpress.GetEdtValue(edtSetFStep, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblSetFStep) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetDwell_f, TAppDevExpress.GetEdtValue(edtDwell, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblDwell) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetDuty_f, TAppDevExpress.GetEdtValue(edtDuty, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblDuty) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetUPSlew_f, TAppDevExpress.GetEdtValue(edtUPSlew, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblUPSlew) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                lRet = AChl.HostChl.WriteFloat(FRegSetDNSlew_f, TAppDevExpress.GetEdtValue(edtDNSlew, -99), out lErrorStr,
                    string.Empty);
                if (!lRet)
                {
                    AErrStr = GetLabelHint(lblDNSlew) + PubTypes.NewLines + lErrorStr;
                    return lRet;
                }
                // Set explicitly after the last successful write, so true comes back only when
                // every step succeeded.
                lRet = true;
            }
            finally
            {
                // Runs on every early return as well, so a failed write does not leave the port
                // locked.
                AChl.HostChl.UnlockPort();
            }
            return lRet;
        }
    }
}
