/*
 * Dialog that edits three protection limits (voltage, current and power) for one or more channels.
 * PutChl picks the channels and fills the editors from the first one. The INI store supplies the
 * values first, and values read back from the instrument then replace them. OK and Apply both run
 * PutOK. PutOK validates the editors, then for each channel writes the three limits to the
 * instrument under its port lock, and only after that saves them to that channel's INI store.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CPub;
using CSTX;
using FenveDor;
using IXSATRA.APIInstrument;
using IXSATRA.Host;
using CPubBattery.APIInstrument;
using DevExpress.XtraEditors;

namespace IXSATRA.UIHost
{
    /// <summary>
    /// 内部 器件过压保护 过流保护 过功率保护 三合一设置
    /// </summary>
    internal partial class FormMFDevProtect : TCustomDlgFormV2, IFormProp
    {
        /// <summary>
        /// Channels the settings are applied to. PutChl fills this list, and its first entry also
        /// supplies the values shown.
        /// </summary>
        TChlPageList FChlList;

        /// <summary>
        /// 过流保护
        /// </summary>
        int FRegOCP;

        /// <summary>
        /// 过压保护
        /// </summary>
        int FRegOVP;

        /// <summary>
        /// 过功率保护
        /// </summary>
        int FRegOPP;

        public FormMFDevProtect()
        {
            InitializeComponent();
            PutLabelHint();
            this.FChlList = new TChlPageList();
            // Unit text from the application globals is appended to each label caption once, at
            // construction.
            lblSetV.Text += G_AppGlobal.GetDWV(true);
            lblSetA.Text += G_AppGlobal.GetDWA(true);
            lblSetW.Text += G_AppGlobal.GetWDW_m(true);
            // These register numbers go unchanged to both HostChl.ReadFloat/WriteFloat and
            // INIMgr.ReadRegValue/WriteRegValue. Changing one moves both the instrument register
            // and the stored INI key.
            FRegOCP = 101;
            FRegOVP = 100;
            FRegOPP = 102;
        }

        public void PutMF(TDevPropFunc AMF)
        {
            this.Text = NAPIConst.GetDevPropLongStr(AMF);
        }

        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            // When both arguments are given, AList replaces the single channel that was just
            // added.
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            // The channel caption is added to the title only when there is exactly one channel.
            // With several channels the title stays as set by PutMF.
            if (FChlList.Count == 1)
            {
                this.Text += "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            // Values come from the first channel only. The stored INI values are shown first and
            // are then overwritten by each limit the instrument returns.
            if (FChlList.Count > 0)
            {
                MgrData(true, FChlList[0]);
                ReadValueRange(FChlList[0]);
            }
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // OK closes only when every channel was written. On failure the dialog stays open, and
            // PutOK has already shown the message.
            if (PutOK())
            {
                this.Close();
            }
        }

        private void btnApply_Click(object sender, EventArgs e)
        {
            // Apply runs the same path but leaves the dialog open whatever the result.
            PutOK();
        }


        private void ReadValueRange(TChlPage AChl)
        {
            // The port stays locked for all three reads. UnlockPort in finally runs even if a read
            // throws.
            AChl.HostChl.LockPort();
            try
            {
                double vRV;
                // A failed read leaves the INI value already in the editor. Successful reads are
                // shown with two decimals.
                if (AChl.HostChl.ReadFloat(FRegOVP, out vRV))
                    TAppDevExpress.PutEditValue(vRV, edtSetV, 2);

                if (AChl.HostChl.ReadFloat(FRegOCP, out vRV))
                    TAppDevExpress.PutEditValue(vRV, edtSetA, 2);

                if (AChl.HostChl.ReadFloat(FRegOPP, out vRV))
                    TAppDevExpress.PutEditValue(vRV, edtSetW, 2);

            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }
        private void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // Missing INI entries show as "0". On write, the raw editor text is stored, not a
                // parsed number.
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegOVP, "0");
                edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegOCP, "0");
                edtSetW.Text = AChl.INIMgr.ReadRegValue(FRegOPP, "0");
            }
            else
            {
                AChl.INIMgr.WriteRegValue(FRegOVP, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegOCP, edtSetA.Text);
                AChl.INIMgr.WriteRegValue(FRegOPP, edtSetW.Text);
            }
        }

        private bool CheckTJ()
        {
            bool vRst = false;
            string vS = "";
            if (!TryCheckTJ(ref vS))
            {
                // The user sees the hint naming the first bad field before false is returned.
                PublicSys.InfMsg(vS);
                return vRst;
            }
            else
            {
                return true;
            }
        }
        private bool TryCheckTJ(ref string AHint)
        {
            bool vRst = false;

            // Each editor must yield zero or more, so 0 is accepted. -99 is the fallback passed
            // in, so if the editor falls back to it the check fails. Checks run in V, A, W order
            // and stop at the first failure.
            if (TAppDevExpress.GetEdtValue(this.edtSetV, -99) < 0)
            {
                AHint = GetLabelHint(lblSetV) + "," + TAppPublic.C_Error;
                return vRst;
            }
            if (TAppDevExpress.GetEdtValue(this.edtSetA, -99) < 0)
            {
                AHint = GetLabelHint(lblSetA) + "," + TAppPublic.C_Error;
                return vRst;
            }
            if (TAppDevExpress.GetEdtValue(this.edtSetW, -99) < 0)
            {
                AHint = GetLabelHint(lblSetW) + "," + TAppPublic.C_Error;
                return vRst;
            }

            return true;
        }


        private bool PutCmd(TChlPage AChl, out string AErrStr)
        {
            bool vRst = false;
            AErrStr = "";
            AChl.HostChl.LockPort();
            try
            {
                string vInf;
                // Writes go in the order OVP, OCP, OPP and stop at the first refused one. Limits
                // already written before it stay on the instrument. The error text is that field's
                // label hint, a line break, then the instrument's message.
                vRst = AChl.HostChl.WriteFloat(FRegOVP, TAppDevExpress.GetEdtValue(this.edtSetV, -99), out vInf);
                if (!vRst)
                {
                    AErrStr = GetLabelHint(lblSetV) + PubTypes.NewLines + vInf;
                    return vRst;
                }

                vRst = AChl.HostChl.WriteFloat(FRegOCP, TAppDevExpress.GetEdtValue(this.edtSetA, -99), out vInf);
                if (!vRst)
                {
                    AErrStr = GetLabelHint(lblSetA) + PubTypes.NewLines + vInf;
                    return vRst;
                }

                vRst = AChl.HostChl.WriteFloat(FRegOPP, TAppDevExpress.GetEdtValue(this.edtSetW, -99), out vInf);
                if (!vRst)
                {
                    AErrStr = GetLabelHint(lblSetW) + PubTypes.NewLines + vInf;
                    return vRst;
                }

                vRst = true;

            }
            finally
            {
                // The port is released here on early returns as well.
                AChl.HostChl.UnlockPort();
            }
            return vRst;
        }
        private bool PutOK()
        {
            bool vRst = false;

            if (!CheckTJ())
            {
                return vRst;
            }

            // BeginCmd and EndCmd bracket the whole loop, and EndCmd runs in finally even when a
            // channel fails part way.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage vChl = FChlList[i];
                    string vInf;
                    // Channels are handled in list order and the loop stops at the first failure.
                    // Earlier channels keep their new limits and INI values, and later ones are
                    // not touched.
                    if (!PutCmd(vChl, out vInf))
                    {
                        PublicSys.InfMsg(vChl.DevID.GetCaption() + TAppPublic.C_Error + PubTypes.NewLines + vInf);
                        return vRst;
                    }
                    // The INI store is saved only after all three instrument writes for this
                    // channel succeeded.
                    MgrData(false, vChl);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }

            // FIsUpdate is set only when every channel succeeded.
            this.FIsUpdate = true;
            return true;
        }


        #region IFormProp 成员

        DialogResult IFormProp.ShowDialog()
        {
            return this.ShowDialog();
        }
        #endregion
    }
}
