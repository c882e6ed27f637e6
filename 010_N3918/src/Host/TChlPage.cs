/*
 * Wraps one hardware channel for display and test control. A TChlPage holds the latest measured
 * slice, a set of flag options, a recording buffer and an error-recovery helper, and it keeps
 * register values in an INI section named by the channel's device ID. PutMeasureData clears the
 * error flag and DoError sets it; the display methods and StopTest read that flag. TChlPageTXErr
 * polls its owner's warning state and, after a countdown, asks the channel to clear the hardware
 * error. TChlPageList finds a page by device ID, and THostChlMNData computes power from stored
 * voltage and current.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FenveDor;
using System.Drawing;
using System.Windows.Forms;
using N3918.DataFile;

namespace N3918.Host
{
    /// <summary>
    /// 通道控制选项
    /// </summary>
    [Flags]
    public enum TChlPageZTOptions : int
    {
        /// <summary>
        /// 测量数据错误
        /// </summary>
        szoErrorMeasData = 0x01,
        /// <summary>
        /// 记录数据
        /// </summary>
        szoSaveDat = 0x02

    }

    public class TChlPage
    {
        /// <summary>
        /// 通道过程数据
        /// </summary>
        private TProcessDBDetail FDBDetail;
        /// <summary>
        /// MC硬件通道指针
        /// </summary>
        private THostChl FHostChl;

        /// <summary>
        /// 2014.6.29新增-通道记录缓存区
        /// </summary>
        private TChlPageRecordDAT FRecordDAT;
        /// <summary>
        /// 2015.08.25
        /// 通道故障处理
        /// </summary>
        private TChlPageTXErr FTXErrObj;


        /// <summary>
        /// 通道当前数据
        /// </summary>
        private TRXTimeSlice FCapData;


        /// <summary>
        /// 通道控制选项
        /// </summary>
        private TChlPageZTOptions FZTOption;

        /// <summary>
        /// Only the helpers are created here. FHostChl stays null until PutHost, so DevID, Enabled,
        /// StartTest, StopTest, ClearTXErr and the register methods must wait for that call. The
        /// error helper and the record buffer both get this page as owner, and recording is active
        /// from the start.
        /// </summary>
        public TChlPage()
        {
            FDBDetail = new TProcessDBDetail();
            FCapData = new TRXTimeSlice();
            FTXErrObj = new TChlPageTXErr();
            FTXErrObj.PutOnwer(this);

            //2014.6.29
            FRecordDAT = new TChlPageRecordDAT();

            FRecordDAT.FOnwer = this;
            FRecordDAT.Active = true;

        }

        public void Free()
        {
            // Releases only the current-data slice; the other helpers are left as they are.
            FCapData.Free();
        }

        public TDevID DevID
        { get { return FHostChl.DevID; } }

        public bool Enabled
        { get { return FHostChl.Enabled; } }

        public THostChl HostChl
        { get { return FHostChl; } }
        public TChlPageZTOptions ZTOption
        {
            get { return FZTOption; }
            set { FZTOption = value; }
        }

        public TProcessDBDetail DBDetail
        { get { return FDBDetail; } }

        public TRXTimeSlice CapData
        { get { return FCapData; } }

        public TChlPageRecordDAT RecordDAT
        { get { return FRecordDAT; } }

        /// <summary>
        /// 2015.08.25
        /// 
        /// </summary>
        public TChlPageTXErr TXErrObj
        { get { return FTXErrObj; } }

        /// <summary>
        /// 2016.2.26
        /// </summary>
        /// <param name="AValue"></param>
        public void PutHost(THostChl AValue)
        {
            FHostChl = AValue;
        }

        #region 工作过程数据
        /// <summary>
        /// 比较通道工作选项
        /// </summary>
        /// <param name="AFlag"></param>
        /// <returns></returns>
        public bool CompareZTOption(TChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is set. For example, with options 0x03, asking for
            // 0x01 gives 0x03 & 0x01 = 0x01, which is true. A zero flag always matches.
            return ((FZTOption & (AFlag)) == AFlag);
        }
        public void AddZTOption(TChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }
        public void RemoveZTOption(TChlPageZTOptions AFlag)
        {
            // Clears only the bits in AFlag and leaves the other options as they were.
            FZTOption = FZTOption & (~AFlag);
        }

        public void PutMeasureData(TRXTimeSlice  AObj)
        {
            // The slice is handed to FCapData.Copy, so the display reads FCapData rather than the
            // caller's object. New data clears the error flag set by DoError, and the same slice
            // then goes to the record buffer.
            FCapData.Copy(AObj);

            RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);
            //记录数据
            FRecordDAT.WriteData(AObj);
        }

        /// <summary>
        /// 2018.10.08
        /// </summary>
        /// <param name="AObj"></param>
        public void  DoError(TWMErrorObj AObj)
        {
            // Only a stop error marks the channel; other error flags leave the options unchanged.
            // The mark stays until the next PutMeasureData.
            if (AObj.ErrorFlag == THostErrorFlag.eofStop)
            {
                AddZTOption(TChlPageZTOptions.szoErrorMeasData);
            }

        }


        #endregion

        #region 通道参数偏差调整
        /// <summary>
        /// 清除在线错误
        /// </summary>
        public void ClearTXErr()
        {
            HostChl.ClearTXError();
        }

        public decimal ReadRegValue(int ARegAddr, decimal ADefault=0)
        {
            // Each register is a key in the INI section named after the channel NID, and the key
            // is the address in decimal, so address 40 reads key "40". The decimal default and the
            // result pass through double, so digits beyond double precision are lost.
            return Convert.ToDecimal(PublicSys.ReadIniDouble(DevID.NID, Convert.ToString(ARegAddr), decimal.ToDouble(ADefault)));
        }

        public string ReadRegValue(int ARegAddr, string ADefault)
        {
            return PublicSys.ReadIniStr(DevID.NID, Convert.ToString(ARegAddr), ADefault);
        }

        public double ReadRegValueDouble(int ARegAddr, double ADefault=0)
        {
            return PublicSys.ReadIniDouble(DevID.NID, Convert.ToString(ARegAddr), ADefault);
        }
        public int ReadRegValueInt(int ARegAddr, int ADefault=0)
        {
            return PublicSys.ReadIniInt(DevID.NID, Convert.ToString(ARegAddr), ADefault);
        }


        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        public void WriteRegValue(int ARegAddr, int AValue)
        {
            // Writes use the same section and key scheme as the readers, so a value written here
            // is what ReadRegValue returns for that address.
            PublicSys.WriteIniInt(DevID.NID, Convert.ToString(ARegAddr), AValue);
        }

        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        public void WriteRegValue(int ARegAddr, decimal AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, Convert.ToString(ARegAddr), decimal.ToDouble(AValue));
        }

        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        public void WriteRegValue(int ARegAddr, string AValue)
        {
            PublicSys.WriteIniStr(DevID.NID, Convert.ToString(ARegAddr), AValue);
        }

        /// <param name="ARegAddr"></param>
        /// <param name="AValue"></param>
        public void WriteRegValue(int ARegAddr, double AValue)
        {
            PublicSys.WriteIniDouble(DevID.NID, Convert.ToString(ARegAddr), AValue);
        }
        #endregion

        public void StartTest()
        {
            // Puts 1 on the hardware channel input; StopTest puts 0.
            FHostChl.PutInput(1);
        }

        /// <param name="AbOFF"></param>
        public void StopTest(bool AbOFF)
        {
            // While the error flag is set, the input is left untouched. Even without the flag, the
            // input is cleared only when AbOFF is true.
            if (CompareZTOption(TChlPageZTOptions.szoErrorMeasData))
                return;

            if (AbOFF)
            {
                FHostChl.PutInput(0);
            }
        }

        #region Dis
        public bool IsInput()
        {
            // The ON state comes from the last measured slice, not from what StartTest sent.
            return FCapData.IsON;
        }
        public bool IsWarning()
        {
            return CompareZTOption(TChlPageZTOptions.szoErrorMeasData);
        }
        public string DTVValue(bool AShowDW=false)
        {
            // Formats the voltage with the decimal-place count carried in the same slice.
            return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }
        public string DTAValue(bool AShowDW = false)
        {
            // Current and power each use their own decimal-place count from the slice.
            int tempDW = CapData.Axsw;
            return PubTypes.ShowNoneData(GetCapAValue(), tempDW);
        }
        public double GetCapAValue()
        {
            return FCapData.AValue;
        }

        public string DTPValue(bool AShowDW = false)
        {
            int tempDW = CapData.Pxsw;
            return PubTypes.ShowNoneData(GetCapPValue(), tempDW);
        }
        public double GetCapPValue()
        {
            return FCapData.PValue;
        }

        public string DTOnTime()
        {
            return "";
        }

        /// <summary>
        /// 2017-05-11
        /// 获取开机状态
        /// </summary>
        /// <returns></returns>
        public string DTDevState()
        {
            return _GetStateStr(FCapData);
        }

        public string _GetStateStr(TRXTimeSlice AObj)
        {
            string s = new StringBuilder().ToString();
            if (s != "")
            {
                s = s.Remove(0, 1);
            }

            return s; 
        }

        /// <summary>
        /// 获取V档数
        /// </summary>
        /// <returns></returns>
        public string DTModeFunc()
        {
            return "";
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="AColor"></param>
        /// <param name="AText"></param>
        public void DTOnColor(out Color AColor, out string AText)
        {
            // Later checks override earlier ones. The state starts as OFF, becomes ON if the input
            // is on, and the error state wins over both, so a channel that is on and flagged shows
            // Error.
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

        /// <param name="AS1"></param>
        /// <param name="AS2"></param>
        public void DTRet(int AIndex, out string AS1, out string AS2)
        {
            AS1 = "";
            AS2 = "";
        }


        /// <returns></returns>
        public string DTRetToLine()
        {
            string s1;
            string s2;
            // Each of the three entries is added as name=value; only when its value is non-empty.
            // For example, entries (A,1), (B,"") and (C,3) give "A=1;C=3;".
            StringBuilder tmpStr = new StringBuilder();

            DTRet(0, out s1, out s2);
            if (s2 != "")
            {
                tmpStr.Append(s1 + '=' + s2 + ';');
            }
            DTRet(1, out s1, out s2);
            if (s2 != "")
            {
                tmpStr.Append(s1 + '=' + s2 + ';');
            }
            DTRet(2, out s1, out s2);
            if (s2 != "")
            {
                tmpStr.Append(s1 + '=' + s2 + ';');
            }

            return tmpStr.ToString();
        }

        #endregion

    }

    /// <summary>
    /// 通道业务类
    /// 通道总控=0~N(设备编号)
    /// </summary>
    public class TChlPageList : List<TChlPage>
    {
        
        /// <summary>
        /// AdevID<>自身m_addr关系+
        /// </summary>
        /// <param name="AdevID"></param>
        /// <returns></returns>
        public TChlPage FindItem(TDevID AdevID)
        {
            // A linear search that returns the first page whose device ID matches, or null when
            // none matches or the list is empty.
            TChlPage Result = null;
            for (int i = 0; i < Count;i++ )
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }

    }



    /// <summary>
    /// 硬件通道故障反馈
    /// AOnwer=通道或机架+
    /// Listener检测到通道故障后...
    /// </summary>
    public class TChlPageTXErr
    {
        /// <summary>
        /// The owner is held as an object; the listener reads and clears errors only when it is a
        /// TChlPage.
        /// </summary>
        private Object FOnwer;
        /// <summary>
        /// FEnabled is the current warning state and FEnabled2 the state seen on the previous call;
        /// comparing them detects a change.
        /// </summary>
        private bool FEnabled;
        private bool FEnabled2;

        /// <summary>
        /// FbRecTxTime marks that the countdown in FRecTxTime has been armed for the current
        /// warning.
        /// </summary>
        private bool FbRecTxTime;
        private int FRecTxTime;



        public TChlPageTXErr()
        {
        }

        public void PutOnwer(Object AOnwer)
        {
            FOnwer = AOnwer;
        }

        /// <summary>
        /// Meant to be called repeatedly; each call is one tick of the countdown.
        /// </summary>
        public void Listener()
        {
            if (FOnwer is TChlPage)
            {
                FEnabled = (FOnwer as TChlPage).IsWarning();
            }

            // A change from no warning to warning arms the countdown at 10, and a change back
            // disarms it.
            if (FEnabled != FEnabled2)
            {
                if (FEnabled == true)
                {
                    if (!FbRecTxTime)
                    {
                        FRecTxTime = 5*2;
                        FbRecTxTime = true;
                    }
                }
                else
                {
                    FbRecTxTime = false;
                }
                FEnabled2 = FEnabled;
            }

            // Trace: the first warning call sets 10 and decrements it to 9, and later calls give
            // 8, 7 and so on. The ninth consecutive call reaches 1 and asks the channel to clear
            // the error. Resetting FEnabled2 and FbRecTxTime means a warning still present on the
            // next call counts as a new change and restarts the countdown at 10.
            if (FEnabled == true)
            {
                //=1时已到时，将自动连接...
                FRecTxTime--;
                if (FRecTxTime <= 1)
                {
                    if (FOnwer is TChlPage)
                    {
                        (FOnwer as TChlPage).ClearTXErr();
                    }
                    FEnabled2 = false;
                    FbRecTxTime = false;
                }
            }
        }

        /// <returns></returns>
        public string ShowWaitTime()
        {
            string result="";
            if (Enabled)
            {
                // Shows the remaining ticks only while a warning is active; otherwise returns an
                // empty string.
                result = string.Format("等待自动连接 {0}", FRecTxTime);
            }
            return result;
        }

        public bool Enabled
        {
            get { return FEnabled; }
        }

    }


    /// <summary>
    /// 2014.07.22
    /// </summary>
    class  THostChlMNData
    {
        public bool FInput;
        public double FUValue;
        public double FIValue;

        /// <returns></returns>
        public double GetPValue()
        {
            // Power is the magnitude of voltage times current, so U=-5 and I=2 give 10.
            return Math.Abs(FUValue*FIValue);
        }

    }

}
