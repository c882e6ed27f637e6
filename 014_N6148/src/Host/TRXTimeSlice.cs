/*
 * Holds one reading of one channel: device ID, time, mode, status flags, measured values with
 * their decimal-place counts, and optional OCP results. THostChl.ReadData fills one slice per poll
 * and posts it, and Assign copies another slice field by field.
 */
namespace N6148.Host
{
    using FenveDor;
    using N6148.APIInstrument;

    internal class TRXTimeSlice
    {
        TDevID FDevID;

        public TDevID DevID
        {
            get => this.FDevID;
        }

        public System.DateTime SysTime
        {
            get;
            set;
        }

        public TDevModeFunc ModeFunc
        {
            get;
            set;
        }

        //寄存器返回原状态
        public TDevChlStates RegStates
        {
            get;
            set;
        }

        public bool IsON
        {
            get;
            set;
        }

        public int VRange
        {
            get;
            set;
        }

        public double VValue
        {
            get;
            set;
        }
        public int Vxsw
        {
            get;
            set;
        }

        public double AValue
        {
            get;
            set;
        }
        public int Axsw
        {
            get;
            set;
        }

        //测得功率，简略
        public double PValue
        {
            get;
            set;
        }
        public int Pxsw
        {
            get;
            set;
        }

        //测得电阻，简略
        public double RValue
        {
            get;
            set;
        }
        public int Rxsw
        {
            get;
            set;
        }

        //温度
        public double TValue
        {
            get;
            set;
        }
        public int Txsw
        {
            get;
            set;
        }

        public double OnTime
        {
            get;
            set;
        }

        public int SEQLoopNum
        {
            get;
            set;
        }

        public double SEQTime
        {
            get;
            set;
        }

        public int SEQStep
        {
            get;
            set;
        }

        public TZHRetSliceOCP ZHRetOCP
        {
            get;
            set;
        }

        /// <summary>
        /// True only when every bit of AFlag is present. With RegStates OV, asking for OV gives
        /// true, but OV | OC gives false. An AFlag with no bits set always gives true.
        /// </summary>
        public bool CompareRegStates(TDevChlStates AFlag)
        {
            return (AFlag & this.RegStates) == AFlag;
        }

        /// <summary>
        /// Voltage, current, power and temperature start at -99, the same value THostChl.GetCapData
        /// passes to its parse calls; resistance and on-time start at 0.
        /// </summary>
        public TRXTimeSlice()
        {
            this.VValue = -99;
            this.AValue = -99;
            this.PValue = -99;
            this.TValue = -99;
        }

        public void PutDevID(TDevID AValue)
        {
            this.FDevID = AValue;
        }

        /// <summary>
        /// ZHRetOCP is copied into a new object when the source has one. When the source has none,
        /// this slice keeps whatever ZHRetOCP it already had.
        /// </summary>
        public void Assign(TRXTimeSlice ASource)
        {
            this.FDevID = ASource.FDevID;

            this.SysTime = ASource.SysTime;
            this.IsON = ASource.IsON;
            this.ModeFunc = ASource.ModeFunc;
            this.RegStates = ASource.RegStates;
            this.VRange = ASource.VRange;
            this.VValue = ASource.VValue;
            this.Vxsw = ASource.Vxsw;
            this.AValue = ASource.AValue;
            this.Axsw = ASource.Axsw;
            this.PValue = ASource.PValue;
            this.Pxsw = ASource.Pxsw;

            this.RValue = ASource.RValue;
            this.Rxsw = ASource.Rxsw;
            this.TValue = ASource.TValue;
            this.Txsw = ASource.Txsw;
            this.OnTime = ASource.OnTime;
            this.SEQLoopNum = ASource.SEQLoopNum;
            this.SEQTime = ASource.SEQTime;
            this.SEQStep = ASource.SEQStep;
            if(ASource.ZHRetOCP != null)
            {
                this.ZHRetOCP = new TZHRetSliceOCP();
                this.ZHRetOCP.Assign(ASource.ZHRetOCP);
            }
        }
    }
}
