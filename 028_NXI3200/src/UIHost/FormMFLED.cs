/*
 * Edits three device registers (980, 981, 982), labelled voltage, current and resistance, for a
 * channel page. Stored values are loaded and saved as plain text through the channel's INI
 * manager. Live values are read from the device as floats, checked against range rules, and
 * written back as floats. Every device access holds the channel port lock and releases it in a
 * finally block. Current is shown in a different unit than the register holds: ATomA converts on
 * read and mAToA converts on write.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using FenveDor;
using NXI3200.Host;
using C = CPub;

namespace NXI3200.UIHost
{
    internal partial class FormMFLED : FormCustomMF
    {
        /// <summary>
        /// Register numbers are assigned in the constructor. Each one serves as both the INI key
        /// and the device register address.
        /// </summary>
        private int FRegSetV_f;
        private int FRegSetA_f;
        private int FRegSetR_f;

        public FormMFLED() : base()
        {
            InitializeComponent();

            btnCancel.Click += btnCancel_Click;
            btnOK.Click += btnOK_Click;
            btnApply.Click += btnApply_Click;

            PutLabelHint();
            // Appends the strings from GetDWV and GetDWA to the voltage and current labels. The
            // resistance label gets no suffix.
            lblSetV.Text = lblSetV.Text + G_AppGlobal.GetDWV(true);
            lblSetA.Text = lblSetA.Text + G_AppGlobal.GetDWA(true);

            // 寄存器设定
            FRegSetV_f = 980;
            FRegSetA_f = 981;
            FRegSetR_f = 982;
        }

        /// <summary>
        /// When ARead is true, fills the edits from stored values, passing "0" as the default. When
        /// false, saves the edit text as typed, without parsing or range checks.
        /// </summary>
        protected override void MgrData(bool ARead, TChlPage AChl)
        {
            if (ARead)
            {
                // Read
                edtSetV.Text = AChl.INIMgr.ReadRegValue(FRegSetV_f, "0");
                edtSetA.Text = AChl.INIMgr.ReadRegValue(FRegSetA_f, "0");
                edtSetR.Text = AChl.INIMgr.ReadRegValue(FRegSetR_f, "0");
            }
            else
            {
                // Write
                AChl.INIMgr.WriteRegValue(FRegSetV_f, edtSetV.Text);
                AChl.INIMgr.WriteRegValue(FRegSetA_f, edtSetA.Text);
                AChl.INIMgr.WriteRegValue(FRegSetR_f, edtSetR.Text);
            }
        }

        protected override void ReadValueRange(TChlPage AChl)
        {
            double dblValue;
            // 锁定通道
            AChl.HostChl.LockPort();
            try
            {
                // 电压
                if (AChl.HostChl.ReadFloat(FRegSetV_f, out dblValue))
                    PutEditValue(dblValue, edtSetV, 3);
                // 电流
                if (AChl.HostChl.ReadFloat(FRegSetA_f, out dblValue))
                {
                    // Converts the register value to the unit the current edit shows. PutCmd
                    // reverses this with mAToA before writing.
                    dblValue = G_AppGlobal.ATomA(dblValue);
                    PutEditValue(dblValue, edtSetA, 3);
                }
                // 电阻
                if (AChl.HostChl.ReadFloat(FRegSetR_f, out dblValue))
                    PutEditValue(dblValue, edtSetR, 2);
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
        }

        /// <summary>
        /// Checks voltage, current and resistance in that order and reports only the first failure
        /// in a message. An edit that cannot be read as a number yields -99, which is then
        /// range-checked. Current is checked in its displayed unit. Resistance uses the static
        /// InRangeLED_R instead of RangeConfig.
        /// </summary>
        protected override bool CheckTJ()
        {
            bool Result = false;
            double dblValue;
            string s;
            // 范围检查
            THostChlRange ctrRange = base.RangeConfig;
            dblValue = C.TAppDevExpress.GetEdtValue(edtSetV, -99);
            if (!ctrRange.InRangeV(dblValue, out s))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetV), s));
                return Result;
            }
            dblValue = C.TAppDevExpress.GetEdtValue(edtSetA, -99);
            if (!ctrRange.InRangeA(dblValue, out s))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetA), s));
                return Result;
            }
            dblValue = C.TAppDevExpress.GetEdtValue(edtSetR, -99);
            if (!CPubN611.TPubCustomHostChlRange.InRangeLED_R(dblValue, ref s))
            {
                PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetR), s));
                return Result;
            }
            Result = true;
            return Result;
        }

        /// <summary>
        /// Writes voltage, then current, then resistance, and stops at the first failed write, so
        /// registers written before it keep their new values. AErrStr holds the label hint, a line
        /// break and the device message.
        /// </summary>
        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            bool Result = false;
            double dblValue;
            string s;
            AErrStr = "";
            // 锁定通道
            AChl.HostChl.LockPort();
            try
            {
                // 电压
                Result = AChl.HostChl.WriteFloat(FRegSetV_f, C.TAppDevExpress.GetEdtValue(edtSetV, -99), out s, "");
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetV) + PubTypes.NewLines + s;
                    return Result;
                }
                // 电流
                dblValue = C.TAppDevExpress.GetEdtValue(edtSetA, -99);
                dblValue = G_AppGlobal.mAToA(dblValue);
                Result = AChl.HostChl.WriteFloat(FRegSetA_f, dblValue, out s, "");
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetA) + PubTypes.NewLines + s;
                    return Result;
                }
                // 电阻
                Result = AChl.HostChl.WriteFloat(FRegSetR_f, C.TAppDevExpress.GetEdtValue(edtSetR, -99), out s, "");
                if (!Result)
                {
                    AErrStr = GetLabelHint(lblSetR) + PubTypes.NewLines + s;
                    return Result;
                }
                Result = true;
            }
            finally
            {
                AChl.HostChl.UnlockPort();
            }
            return Result;
        }
    }
}
