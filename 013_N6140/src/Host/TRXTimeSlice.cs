/*
 * Carries one poll's readings for one channel: the raw values, the digit counts used for rounding,
 * mode and output state, status flags, and the mode-specific result objects. THostChl.ReadData
 * fills a new instance and posts it as a message. Assigned copies one slice into another and gives
 * the target its own copies of the result objects.
 */
using System;
using N6140.APIInstrument;
using FenveDor;

namespace N6140.Host
{
    class TRXTimeSlice
    {
        private TDevID FDevID;

        /// <summary>
        /// Voltage, current, power, resistance and temperature start at -99, so fields a failed
        /// read never set keep that value. The Q and T digit counts start at 3 and 1.
        /// </summary>
        public TRXTimeSlice()
        {
            VValue = -99;
            AValue = -99;
            PValue = -99;
            RValue = -99;
            TValue = -99;
            Qxsw = 3;
            Txsw = 1;
        }

        public TDevID DevID
        {
            get { return FDevID; }
        }

        /// <summary>
        /// The ID has no public setter, so it changes only here or in Assigned.
        /// </summary>
        public void PutDevID(TDevID AValue)
        {
            FDevID = AValue;
        }

        public DateTime SysTime
        {
            get;
            set;
        }

        public bool IsON
        {
            get;
            set;
        }

        public TDevModeFunc ModeFunc
        {
            get;
            set;
        }

        public TDevChlStates DevStates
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

        public double TValue
        {
            get;
            set;
        }

        //Qt时，电压小于结束电压时，此值一直为0,就要断电
        public double QValue
        {
            get;
            set;
        }

        public int Qxsw
        {
            get;
            set;
        }

        public int Txsw
        {
            get;
            set;
        }
        //Qt时运行时间
        public double OnTime
        {
            get;
            set;
        }
        /// <summary>
        /// 放电已经放出的马AH时
        /// </summary>
        public double DischargeAH
        {
            get;
            set;
        }

        public TZHRetSlice ZHRetOCP
        {
            get;
            set;
        }

        public TSEQRunItem SEQData
        {
            get;
            set;
        }

        /// <summary>
        /// 通道状态是否包含某状态位
        /// </summary>
        public bool InChlStates(TDevChlStates AFlag)
        {
            // Returns true only when every bit of AFlag is present. For example, if the slice
            // holds OV and OC, asking for OV gives true, while asking for OV together with OP
            // gives false.
            return (AFlag & DevStates) == AFlag;
        }

        /// <summary>
        /// Copies the fields into this slice; the result objects get fresh copies, and null
        /// results in the source leave this slice's results unchanged.
        /// </summary>
        public void Assigned(TRXTimeSlice ASource)
        {
            // The scalar fields are copied directly. The result objects are copied further down
            // through their own Assign methods.
            FDevID = ASource.FDevID;
            SysTime = ASource.SysTime;
            IsON = ASource.IsON;
            ModeFunc = ASource.ModeFunc;
            DevStates = ASource.DevStates;
            VValue = ASource.VValue;
            Vxsw = ASource.Vxsw;
            AValue = ASource.AValue;
            Axsw = ASource.Axsw;
            PValue = ASource.PValue;
            Pxsw = ASource.Pxsw;
            RValue = ASource.RValue;
            Rxsw = ASource.Rxsw;
            TValue = ASource.TValue;
            QValue = ASource.QValue;
            Qxsw = ASource.Qxsw;
            Txsw = ASource.Txsw;
            OnTime = ASource.OnTime;
            DischargeAH = ASource.DischargeAH;
            // The copy goes into a new object, so later changes to the source's result do not
            // reach this slice.
            if (ASource.ZHRetOCP != null)
            {
                ZHRetOCP = new TZHRetSlice();
                ZHRetOCP.Assign(ASource.ZHRetOCP);
            }
            if (ASource.SEQData != null)
            {
                SEQData = new TSEQRunItem();
                SEQData.Assign(ASource.SEQData);
            }
        }




    }
}
