using System;
using System.Drawing;
using System.Text;
using FenveDor;
using N3410.APIInstrument;

namespace N3410.Host
{
    /// <summary>
    /// Channel view model: it pairs a hardware channel with its latest measurement, the samples
    /// not yet plotted, its error flag and its auto-reconnect countdown.
    /// </summary>
    class TChlPage
    {
        /// <summary>
        /// MC硬件通道指针
        /// </summary>
        public THostChl FHostChl;

        /// <summary>
        /// 通道当前数据
        /// </summary>
        private TRXTimeSlice FCapData;

        /// <summary>
        /// 实时曲线用,尚未显示的数据
        /// </summary>
        private TRXTimeSliceList FCapDataBuffer;

        /// <summary>
        /// 通道故障处理
        /// </summary>
        private TChlPageTXErr FTXErrObj;

        /// <summary>
        /// 通道控制选项
        /// </summary>
        private TChlPageZTOptions FZTOption;

        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
            FCapDataBuffer = new TRXTimeSliceList();
            FTXErrObj = new TChlPageTXErr();
            FTXErrObj.PutOnwer(this);
        }

        public void Free()
        {
            FCapDataBuffer.ClearAndFree();
        }

        /// <summary>
        /// Position of this page in the page list of its port.
        /// </summary>
        public int BindIndex { get; set; }

        /// <summary>
        /// DevID and the register methods use the hardware channel, so FHostChl must be set first.
        /// </summary>
        public TDevID DevID
        { get { return FHostChl.DevID; } }

        public THostChl HostChl
        { get { return FHostChl; } }

        public TRXTimeSlice CapData
        { get { return FCapData; } }

        public TRXTimeSliceList CapDataBuffer
        { get { return FCapDataBuffer; } }

        public TChlPageTXErr TXErrObj
        { get { return FTXErrObj; } }

        #region 工作过程数据
        public bool CompareZTOption(TChlPageZTOptions AFlag)
        {
            return (FZTOption & AFlag) == AFlag;
        }

        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }

        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption &= ~AFlag;
        }

        /// <summary>
        /// A new measurement clears the error flag and is kept for the live plot as a copy.
        /// </summary>
        public void DoCapData(TRXTimeSlice AObj)
        {
            FCapData.Assign(AObj);
            RemoveZTOption(TChlPageZTOptions.TXError);
            TRXTimeSlice vSlice = new TRXTimeSlice();
            vSlice.Assign(AObj);
            FCapDataBuffer.Add(vSlice);
        }

        /// <summary>
        /// Only a stop error marks the channel; other flags leave its state unchanged.
        /// </summary>
        public void DoError(TWMErrorObj AObj)
        {
            if (AObj.ErrorFlag == THostErrorFlag.Stop)
            {
                AddZTOption(TChlPageZTOptions.TXError);
            }
        }

        /// <summary>
        /// 清除在线错误
        /// </summary>
        public void ClearTXErr()
        {
            HostChl.ClearTXError();
        }
        #endregion

        #region 通道参数
        /// <summary>
        /// Values are kept in the settings file under a section named by the channel NID, with
        /// the register address as the key.
        /// </summary>
        public decimal ReadRegValue(int ARegAddr, decimal ADefault = 0)
        {
            return Convert.ToDecimal(PublicSys.ReadIniDouble(DevID.NID, Convert.ToString(ARegAddr), decimal.ToDouble(ADefault)));
        }

        public void WriteRegValue(int ARegAddr, decimal AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, Convert.ToString(ARegAddr), decimal.ToDouble(AValue));
        }
        #endregion

        public void StartTest()
        {
            FHostChl.PutInput(1);
        }

        /// <summary>
        /// While the channel shows a communication error no off command is sent.
        /// </summary>
        public void StopTest(bool AbOFF)
        {
            if (IsWarning())
                return;
            if (AbOFF)
            {
                FHostChl.PutInput(0);
            }
        }

        #region Dis
        public bool IsInput()
        {
            return FCapData.IsInput;
        }

        public bool IsWarning()
        {
            return CompareZTOption(TChlPageZTOptions.TXError);
        }

        public string DTVValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }

        public string DTAValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.AValue, FCapData.Axsw);
        }

        public string DTPValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(GetCapPValue(), FCapData.Pxsw);
        }

        /// <summary>
        /// The poll reads voltage and current only; power is their product.
        /// </summary>
        public double GetCapPValue()
        {
            if (PubTypes.CheckIsNoneData(FCapData.VValue) || PubTypes.CheckIsNoneData(FCapData.AValue))
            {
                return PubTypes.C_NoneData;
            }
            return FCapData.VValue * FCapData.AValue;
        }

        public string DTModeFunc()
        {
            return NAPIConst.DevFuncToStr(FCapData.FuncMode);
        }

        /// <summary>
        /// 保护状态, e.g. "OVP,OCP"; empty when no protection has tripped.
        /// </summary>
        public string DTDevState()
        {
            StringBuilder vBuild = new StringBuilder();
            if (FCapData.IncludeWorkStates(TDevRegStates.OVP)) vBuild.Append(",OVP");
            if (FCapData.IncludeWorkStates(TDevRegStates.OCP)) vBuild.Append(",OCP");
            if (FCapData.IncludeWorkStates(TDevRegStates.OPP)) vBuild.Append(",OPP");
            if (FCapData.IncludeWorkStates(TDevRegStates.OTP)) vBuild.Append(",OTP");
            if (FCapData.IncludeWorkStates(TDevRegStates.LTP)) vBuild.Append(",LTP");
            string s = vBuild.ToString();
            if (s != "")
            {
                s = s.Remove(0, 1);
            }
            return s;
        }

        /// <summary>
        /// Error overrides ON or OFF.
        /// </summary>
        public void DTOnColor(out Color AColor, out string AText)
        {
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
            if (IsInput())
            {
                AColor = PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }
            if (IsWarning())
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }
        #endregion
    }
}
