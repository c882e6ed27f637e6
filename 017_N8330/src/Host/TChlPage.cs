/*
 * Keeps one channel's display and test state on top of its THostChl, which is a public field that
 * the constructor does not set and must be assigned before DevID, Enabled, StartTest or DTChkPDA
 * run. Incoming slices reach DoCapData, which stores the slice, clears the warning state and
 * writes it to the channel's record file. DoError sets that warning again for communication
 * errors. The DT* methods format the stored slice for display. Detection results are cloned into
 * FZHRetList, which drives IsNG and NGCount, and StartTest empties that list after each successful
 * start.
 */
using System.Linq;
using System.Collections.Generic;
using System.Text;
using FenveDor;
using FenveDor.DB;
using CPub;
using CPubBattery.Config;
using CPubBattery.Host;
using N8330.APIInstrument;
using CPub.Host;

namespace N8330.Host
{
    /// <summary>
    /// 单工工作站通道类
    /// </summary>
    internal class TChlPage : TPubChlPage
    {
        /// <summary>
        /// 通道对象
        /// </summary>
        public THostChl FHostChl;

        /// <summary>
        /// Record-file writer for this channel; the constructor passes it this page, and DoCapData
        /// writes every received slice through it.
        /// </summary>
        private TRecordDAT_V2 FRecordDAT;
        private TPubChlPageTXErr FTXErrObj;

        #region 采集运行变量。当生成设备列表时，按通道权重进行优先级排列

        /// <summary>
        /// 采集数据暂存
        /// </summary>
        private TRXTimeSlice FCapData;

        private TPubChlPageINI_V2 FINIMgr;

        /// <summary>
        /// Unit text read once at construction and appended after the limits in DTChkPDA, so a
        /// later unit change is not picked up by an existing page.
        /// </summary>
        private string FIdw;

        #endregion

        //点检测结果[每日第一条数据为合格,其后记录异常]
        protected List<TSliceZHRet> FZHRetList;

        /// <summary>
        /// Each helper is given a reference back to this page before use; FHostChl is still null
        /// when this returns.
        /// </summary>
        public TChlPage()
        {
            FCapData = new TRXTimeSlice();
            FTXErrObj = new TPubChlPageTXErr();
            FTXErrObj.PutOwner(this);
            FRecordDAT = new TRecordDAT_V2();
            FRecordDAT.PutChlPage(this);
            FINIMgr = new TPubChlPageINI_V2();
            FINIMgr.PutChlPage(this);
            FZHRetList = new List<TSliceZHRet>();
            FIdw = G_AppGlobal.GetDWA(false);
        }

        /// <summary>
        /// Only the result list is cleared; the host channel, record file and captured slice are
        /// left as they are.
        /// </summary>
        public void Free()
        {
            FZHRetList.Clear();
        }

        /// <summary>
        /// 设备ddi
        /// </summary>
        override public TDevID DevID
        {
            get
            {
                return FHostChl.DevID;
            }
        }

        public bool Enabled
        {
            get { return FHostChl.Enabled; }
        }

        /// <summary>
        /// 通道管理器
        /// </summary>
        public TPubChlPageINI_V2 INIMgr
        {
            get { return FINIMgr; }
        }

        public THostChl HostChl
        {
            get
            {
                return FHostChl;
            }
        }

        public TRXTimeSlice CapData
        {
            get
            {
                return FCapData;
            }
        }

        /// <summary>
        /// 记录数据文件
        /// </summary>
        public TRecordDAT_V2 RecordDAT
        {
            get
            {
                return FRecordDAT;
            }
        }

        public TCustomPubChlPageTXErr TXErrObj
        {
            get
            {
                return FTXErrObj;
            }
        }

        /// <summary>
        /// 接收数据
        /// </summary>
        /// <param name="AObj"></param>
        public void DoCapData(TRXTimeSlice AObj)
        {
            // Fresh data means the link is working, so the warning raised by DoError is removed
            // before the slice is recorded.
            FCapData.Assign(AObj);
            RemoveZTOption(TPubChlPageZTOptions.ZT_WARNING);
            FRecordDAT.WriteData(AObj);
        }

        public void DoError(TPubWMErrorObj AObj)
        {
            // Only WEF_TX errors raise the warning; other error flags are ignored here, and the
            // warning stays until the next DoCapData.
            if (AObj.ErrorFlag == TPubHostErrorFlag.WEF_TX)
            {
                AddZTOption(TPubChlPageZTOptions.ZT_WARNING);
            }
        }

        /// <summary>
        /// 清除通讯异常
        /// </summary>
        public override void ClearTXErr()
        {
            HostChl.ClearTXError();
        }

        public void ClearDevErr() { }

        /// <summary>
        /// 开启测试
        /// </summary>
        /// <param name="UseCmd"></param>
        public void StartTest(bool UseCmd = true)
        {
            // A channel in communication error gets no command, and its result list is not cleared
            // either.
            if (IsTXError)
            {
                return;
            }
            // UseCmd true sends the ON command; false drives the input to 1 instead.
            if (UseCmd)
            {
                FHostChl.PutONCmd();
            }
            else
            {
                FHostChl.PutInput(1);
            }
            // Results are cleared only after the start request, so NGCount and IsNG count from
            // this test onward.
            ClearNG();
        }

        /// <summary>
        /// 结束测试
        /// </summary>
        /// <param name="UseCmd"></param>
        public void StopTest(bool UseCmd = true)
        {
            // Stopping leaves the result list untouched, so counts from the finished test stay
            // readable.
            if (IsTXError)
            {
                return;
            }
            if (UseCmd)
            {
                FHostChl.PutOFFCmd();
            }
            else
            {
                FHostChl.PutInput(0);
            }
        }

        public bool IsON
        {
            get
            {
                return FCapData.IsON;
            }
        }

        public string DTVValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
        }

        public string DTAValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(CapData.AValue, CapData.Axsw);
        }

        public string DTPValue(bool AShowDW = false)
        {
            return PubTypes.ShowNoneData(CapData.PValue, CapData.Pxsw);
        }

        public string DTOnTime()
        {
            return "";
        }

        public string DTARangeTwo()
        {
            string TTC = "";
            // Range codes 0 and 1 both display as "H", 2 as "L", and any other code as an empty
            // string.
            switch (FCapData.ARange)
            {
                case 0:
                case 1:
                    TTC = "H";
                    break;
                case 2:
                    TTC = "L";
                    break;
            }
            return TTC;
        }

        public string DTChkPDA()
        {
            string TTC = "";
            // Text appears only when the config flag is on and the channel has limits; with AMin
            // 0.5 and AMax 2 it reads "上下限:0.5~2" followed by the unit text.
            if (CPubBattery.Config.AfxAppConfig.CheckPDAEnabled)
            {
                if (HostChl.ChkZHRet != null)
                {
                    TTC = string.Format("上下限:{0}~{1}{2}", HostChl.ChkZHRet.AMin, HostChl.ChkZHRet.AMax, FIdw);
                }
            }
            return TTC;
        }

        public string DTDevState()
        {
            // Under IsBRIVALIOCode the state column shows the error count in place of the state
            // text.
            if (G_AppGlobal.IsBRIVALIOCode)
            {
                return _GetErrorTickCount();
            }
            return _GetStateStr(FCapData);
        }

        public string _GetStateStr(TRXTimeSlice AObj)
        {
            string Dest = new StringBuilder().ToString();
            if (Dest != "")
            {
                Dest = Dest.Remove(0, 1);
            }
            return Dest;
        }

        /// <summary>
        /// 获取错误次数
        /// </summary>
        /// <returns></returns>
        public string _GetErrorTickCount()
        {
            // With no stored results this is empty; with three it gives "错误次数:3".
            if (NGCount > 0)
            {
                return string.Format("错误次数:{0}", NGCount);
            }
            return "";
        }

        public string DTModeFunc()
        {
            return N8330.APIInstrument.NAPIConst.GetDevFuncStr(FCapData.ModeFunc);
        }

        public void DTOnColor(out System.Drawing.Color AColor, out string AText)
        {
            // The warning check runs after the ON check, so a channel that is ON and in warning
            // shows "Error" in the warning color.
            AColor = PubTypes.C_OnZT_Color_None;
            AText = "OFF";
            if (this.IsON)
            {
                AColor = PubTypes.C_OnZT_Color_Running;
                AText = "ON";
            }
            if (IsWarning)
            {
                AColor = PubTypes.C_OnZT_Color_Warning;
                AText = "Error";
            }
        }

        /// <summary>
        /// 识别数数据列表
        /// </summary>
        public List<TSliceZHRet> ZHRetList
        {
            get
            {
                return FZHRetList;
            }
        }

        public void ClearNG()
        {
            FZHRetList.Clear();
        }

        /// <summary>
        /// 是否异常
        /// </summary>
        public bool IsNG
        {
            get
            {
                bool ANG = false;
                // An empty list gives false; otherwise only the last result's Detect value
                // decides, and earlier entries are ignored.
                if (FZHRetList.Count > 0)
                {
                    ANG = FZHRetList.Last().Detect;
                }
                return ANG;
            }
        }

        /// <summary>
        /// 累计异常次数
        /// </summary>
        public int NGCount
        {
            // Counts every stored entry whatever its Detect value.
            get { return FZHRetList.Count; }
        }

        public void DoZHRet(TSliceZHRet AObj)
        {
            // The clone is stored, not AObj itself.
            var ANewObj = AObj.Clone();
            FZHRetList.Add(ANewObj);
        }
    }

    /// <summary>
    /// 通道类列表
    /// </summary>
    internal class TChlPageList : List<TChlPage>
    {
        /// <summary>
        /// Linear search by DevID.Compare that returns the first match, or null when no channel
        /// matches.
        /// </summary>
        public TChlPage FindItem(TDevID AdevID)
        {
            TChlPage TTC = null;
            for (int i = 0; i < Count; i++)
            {
                if (this[i].DevID.Compare(AdevID))
                {
                    TTC = this[i];
                    break;
                }
            }
            return TTC;
        }
    }
}
