/*
 * Edits module registers 201, 211 and 212 for the device of a host page. LoadData first fills the
 * spin editors from INI values keyed by the device's NID, then overwrites them with values read
 * from the module over the host port. On OK, PutOK validates the editors and writes the three
 * registers in order. Only after every write succeeds does it save the values to the INI and set
 * FIsUpdate, which btnOK_Click uses to decide whether to close.
 */
using System;

using CPub;
using CSTX;
using FenveDor;

namespace N1200.Config
{
    /// <summary>
    /// 串口参数选件
    /// </summary>
    internal partial class FormDevOption : TCustomDlgFormV2
    {
        #region 变量
        /// <summary>
        /// Set by LoadData and dereferenced by the data, port and OK paths, so LoadData must run
        /// before OK is pressed.
        /// </summary>
        private Host.TModPage FMod;

        #endregion

        public FormDevOption(): base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 加载数据
        /// </summary>
        public void LoadData(Host.TModPage ACtrlPage)
        {
            FMod = ACtrlPage;
            // INI values go in first so that any register the following port read does not reach
            // keeps a stored value or the fallback of 200, 1000 or 9600.
            MgrData(true);
            string vStr;
            PutCmd(true, out vStr); //读取模块数据
        }

        /// <summary>
        /// 数据读写
        /// </summary>
        /// <param name="ARead"></param>
        private void MgrData(bool ARead)
        {
            if (ARead == true)
            {
                edtReg201.Value = PublicSys.ReadIniInt(FMod.DevID.NID, "Reg201", 200);
                edtReg211.Value = PublicSys.ReadIniInt(FMod.DevID.NID, "Reg211", 1000);
                edtReg212.Value = PublicSys.ReadIniInt(FMod.DevID.NID, "Reg212", 9600);
            }
            else
            {
                // Runs only after all three register writes have succeeded, so the INI holds what
                // was sent to the module.
                PublicSys.WriteIniInt(FMod.DevID.NID, "Reg201", edtReg201.SpinEditToInt());
                PublicSys.WriteIniInt(FMod.DevID.NID, "Reg211", edtReg211.SpinEditToInt());
                PublicSys.WriteIniInt(FMod.DevID.NID, "Reg212", edtReg212.SpinEditToInt());
            }
        }

        /// <summary>
        /// 检查条件
        /// </summary>
        private bool CheckTJ()
        {
            bool Result = false;
            // Reg201 must be above zero and Reg211 may be zero, while Reg212 is not checked. A
            // failing value only moves focus to its editor, with no message.
            if (edtReg201.Value <= 0)
            {
                edtReg201.Focus();
                return Result;
            }
            if (edtReg211.Value < 0)
            {
                edtReg211.Focus();
                return Result;
            }
            Result = true;
            return Result;
        }

        #region 串口操作
        //模块写寄存器
        private bool _WInt(int ARegAddr, int AValue, out string AErr)
        {
            bool Result = false;
            AErr = "";
            Result = FMod.Host.NTXPort.WriteInteger(ARegAddr, AValue, out AErr);
            if (!Result)
            {
                // The register address is prepended to the port's error text so the message names
                // the write that failed.
                AErr = "RegAdr=" + ARegAddr.ToString() + PubTypes.NewLines + AErr;
            }
            return Result;
        }

        //模块读取寄存器
        private bool _RInt(int ARegAddr, out int AValue, out string AErr)
        {
            AErr = "";
            // ReadInteger gives no error text here, so the message is built from the address
            // alone.
            bool Result = FMod.Host.NTXPort.ReadInteger(ARegAddr, out AValue);
            if (!Result)
            {
                AErr = "Read Error " + PubTypes.NewLines + "RegAddr=" + ARegAddr.ToString();
            }
            return Result;
        }


        //模块读写
        private bool PutCmd(bool ARead, out string AErr)
        {
            bool Result = false;
            AErr = "";
            if (ARead == true)
            {
                // Reading stops at the first failing register. For example, if 211 fails, the 201
                // editor shows the module value while the 211 and 212 editors keep their earlier
                // values.
                if (!_RInt(201, out int vInt, out AErr))
                {
                    return Result;
                }
                edtReg201.Value = vInt;
                if (!_RInt(211, out vInt, out AErr))
                {
                    return Result;
                }
                edtReg211.Value = vInt;
                if (!_RInt(212, out vInt, out AErr))
                {
                    return Result;
                }
                edtReg212.Value = vInt;
            }
            else
            {
                // Writes also stop at the first failure. If 212 fails, 201 and 211 are already
                // changed in the module while the INI is left as it was.
                if (!_WInt(201, edtReg201.SpinEditToInt(), out AErr))
                {
                    return Result;
                }
                if (!_WInt(211, edtReg211.SpinEditToInt(), out AErr))
                {
                    return Result;
                }
                if (!_WInt(212, edtReg212.SpinEditToInt(), out AErr))
                {
                    return Result;
                }
            }
            Result = true;
            return Result;
        }

        public void PutOK()
        {
            // A failed check returns without a message and leaves FIsUpdate as it was.
            if (!CheckTJ())
            {
                return;
            }
            //写模块数据
            if (!PutCmd(false, out string vErr))
            {
                PublicSys.InfMsg(LangMRs.FormDevOption_PutOK + PubTypes.NewLines + vErr);
                return;
            }
            MgrData(false);
            // Tells btnOK_Click that the write succeeded, so the form may close.
            FIsUpdate = true;
        }
        #endregion

        private void btnOK_Click(object sender, EventArgs e)
        {
            // The form stays open when the check or a write fails. A write error has already been
            // reported by PutOK.
            bool vOld = FIsUpdate;
            // Clearing the flag first means only a success from this call can set it, and the
            // earlier value is put back on failure.
            FIsUpdate = false;
            PutOK();
            if (!FIsUpdate)
            {
                FIsUpdate = vOld;
                return;
            }
            this.Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing to the module or the INI.
            this.Close();
        }
    }
}
