/*
 * Base dialog for editing a device mode function on one or more channel pages. Callers pass the
 * mode function to PutMF and the channels to PutChl. PutChl fills the form from the first channel
 * through overridable read hooks. OK and Apply run PutOK, which sends each channel's command
 * through the PutCmd hook between host BeginCmd and EndCmd calls. It stops with a message at the
 * first failure and starts testing on every channel only when all succeed. Static helpers convert
 * between range captions, TDevCCRange values and integers.
 */
using CPub;
using CPubN611.APIInstrument;
using DevExpress.XtraEditors;
using N61100.Host;
using FenveDor;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace N61100.UIHost
{
    internal class FormCustomMF : TCustomDlgFormV2, IFormMF
    {
        private TChlPageList FChlList;

        private TDevModeFunc FMF;

        protected bool FLockCtrl;

        protected bool FVisiblePortName;

        public TChlPageList ChlList => FChlList;

        public TDevModeFunc MF => FMF;

        public FormCustomMF()
        {
            // The caption is set here so that PutChl can append the device caption to it.
            SuspendLayout();
            base.Name = "FormCustomMF";
            base.Text = LangMRs.FormCustomMF_Caption;
            ResumeLayout(false);
            FChlList = new TChlPageList();
        }

        public virtual void PutMF(TDevModeFunc AMF)
        {
            FMF = AMF;
        }

        public virtual bool VisiblePortName
        {
            get
            {
                return FVisiblePortName;
            }
            set
            {
                FVisiblePortName = value;
            }
        }

        /// <summary>
        /// When both arguments are given, AList wins because its branch clears the list again. The
        /// device suffix is added only when exactly one channel results. Subclass hooks read data
        /// and ranges from the first channel alone.
        /// </summary>
        public void PutChl(TChlPage AChl, TChlPageList AList)
        {
            if (AChl != null)
            {
                FChlList.Clear();
                FChlList.Add(AChl);
            }
            if (AList != null)
            {
                FChlList.Clear();
                FChlList.AddRange(AList);
            }
            if (FChlList.Count == 1)
            {
                base.Text = base.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
            }
            if (FChlList.Count > 0)
            {
                MgrData(ARead: true, FChlList[0]);
                ReadValueRange(FChlList[0]);
            }
        }

        protected virtual void MgrData(bool ARead, TChlPage AChl)
        {
        }

        protected virtual void ReadValueRange(TChlPage AChl)
        {
        }

        protected virtual bool CheckTJ()
        {
            return true;
        }

        /// <summary>
        /// Needs at least one channel from PutChl, or indexing the empty list throws.
        /// </summary>
        protected THostChlRange RangeConfig => FChlList[0].HostChl.RangeConfig;

        protected virtual bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            return false;
        }

        /// <summary>
        /// Returns false if CheckTJ fails or any channel's PutCmd fails. Channels before a failing
        /// one have already received their command and MgrData write, and these are not rolled
        /// back. FIsUpdate is set only after every channel succeeds.
        /// </summary>
        protected bool PutOK()
        {
            bool result = false;
            

            if (!CheckTJ())
            {
                return result;
            }

            
            // EndCmd sits in finally, so the early return on a failed channel still closes the
            // command bracket.
            G_AppGlobal.AfxHostObj.BeginCmd();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    TChlPage tChlPage = FChlList[i];
                    string AErrStr = "";
                    result = PutCmd(tChlPage, ref AErrStr);
                    if (!result)
                    {
                        TDevID dEVID = tChlPage.DevID;

                        PublicSys.InfMsg(dEVID.GetCaption() + CPub.TAppPublic.C_Error + PubTypes.NewLines + AErrStr);


                        return result;
                    }


                    // The mode function is pushed only to channels that are not on. MgrData then
                    // writes the form data to every channel that succeeded.
                    if (!tChlPage.IsON)
                    {
                        tChlPage.PutModeFunc(MF);
                    }
                    MgrData(ARead: false, tChlPage);
                }
            }
            finally
            {
                G_AppGlobal.AfxHostObj.EndCmd();
            }
            // Testing starts after EndCmd and only when every channel accepted its command.
            for (int j = 0; j < FChlList.Count; j++)
            {
                FChlList[j].StartTest();
            }
            FIsUpdate = true;
            return true;
        }

        protected void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// The dialog closes only on success, so the user can correct input after an error. Apply
        /// keeps the dialog open either way.
        /// </summary>
        protected void btnOK_Click(object sender, EventArgs e)
        {
            if (PutOK())
            {
                Close();
            }
        }

        protected void btnApply_Click(object sender, EventArgs e)
        {
            PutOK();
        }

        public static void LoadRangeStrList(TStringList AList)
        {
            AList.Add(LangMRs.C_RangeH);
            AList.Add(LangMRs.C_RangeL);
        }

        /// <summary>
        /// Matching is exact and case-sensitive. Text that matches neither caption gives 0, and
        /// null text throws.
        /// </summary>
        public static int GetRangeFormStr(string AText)
        {
            int result = 0;
            if (AText.Equals(LangMRs.C_RangeH))
            {
                result = NAPIConst.DevCCRangeToInt(TDevCCRange.H);
            }
            else if (AText.Equals(LangMRs.C_RangeL))
            {
                result = NAPIConst.DevCCRangeToInt(TDevCCRange.L);
            }
            return result;
        }

        /// <summary>
        /// Any value other than H or L falls back to the H caption.
        /// </summary>
        public static string GetTextFromRange(TDevCCRange AValue)
        {
            string result;
            if (AValue == TDevCCRange.H)
            {
                result = LangMRs.C_RangeH;
            }
            else if (AValue == TDevCCRange.L)
            {
                result = LangMRs.C_RangeL;
            }
            else
            {
                result = LangMRs.C_RangeH;
            }
            return result;
        }

        /// <summary>
        /// Unmatched text defaults to H rather than to an error value.
        /// </summary>
        public static TDevCCRange GetRangeFormStrB(string AText)
        {
            TDevCCRange result = TDevCCRange.H;
            if (AText.Equals(LangMRs.C_RangeH))
            {
                result = TDevCCRange.H;
            }
            else if (AText.Equals(LangMRs.C_RangeL))
            {
                result = TDevCCRange.L;
            }
            return result;
        }

        /// <summary>
        /// The error text from WriteInt is dropped, so callers only learn success or failure.
        /// </summary>
        public static bool WriteDevRange(TChlPage AChl, int ARegAddr, TDevCCRange AValue)
        {
            string AErrStr;
            return AChl.HostChl.WriteInt(ARegAddr, NAPIConst.DevCCRangeToInt(AValue), out AErrStr);
        }

        public double GetEdtValue(TextEdit ACtrl)
        {
            return TAppDevExpress.GetEdtValue(ACtrl, -99);
        }

        public int GetEdtValueInt(TextEdit ACtrl)
        {
            return TAppDevExpress.GetEdtValueInt(ACtrl, -99);
        }

        public void PutEditValue(double AValue, TextEdit ACtrl, int dXsw = -1)
        {
            TAppDevExpress.PutEditValue(AValue, ACtrl, dXsw);
        }

        private void InitializeComponent()
        {
            SuspendLayout();

            Appearance.Options.UseFont = true;
            ClientSize = new Size(284, 261);
            Name = "FormCustomMF";
            Text = "2";
            ResumeLayout(false);
        }

        /// <summary>
        /// Explicit interface implementation, so code holding an IFormMF can show this form
        /// modally.
        /// </summary>
        DialogResult IFormMF.ShowDialog()
        {
            return ShowDialog();
        }
    }
}
