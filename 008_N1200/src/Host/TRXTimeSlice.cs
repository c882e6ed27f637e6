/*
 * Holds one reading of one channel (device ID, time, value, digit count and unit kind) and,
 * separately, the error object that is posted to channels. Copy transfers every field, so a
 * reading can pass between the reader, the channel and the page without the slice instance itself
 * being shared.
 */
using System;
using FenveDor;
using CPub;

namespace N1200.Host
{
    //时间片数据;
    internal class TRXTimeSlice
    {
        private TDevID FDevID;
        public DateTime SysTime;
        /// <summary>
        /// Stays at -99 until a reading is stored.
        /// </summary>
        public double VValue = -99.0;
        public int Vxsw = 3;
        /// <summary>
        /// A value of 1 selects mA in GetDW; any other value selects mV.
        /// </summary>
        public int ValueLB;

        public TRXTimeSlice()
        {
        }

        public void Free()
        {
        }

        public TDevID DevID
        {
            get { return FDevID; }
            set { FDevID = value; }
        }
        public void Copy(TRXTimeSlice ASource)
        {
            this.FDevID = ASource.FDevID;
            this.SysTime = ASource.SysTime;
            this.VValue = ASource.VValue;
            this.Vxsw = ASource.Vxsw;
            this.ValueLB = ASource.ValueLB;
        }

        public string DTVValue(bool AShowDW = false)
        {
            //显示电压值
            string Result = "";
            Result = PubTypes.ShowNoneData(VValue, Vxsw);
            // The unit is added only on request, in the form without parentheses.
            if (AShowDW)
                Result += G_AppGlobal.GetDW(false, this.ValueLB);
            return Result;
        }
    }

    internal class TWMErrorObj
    {
        public TDevID DevID;
        public THostErrorFlag ErrorFlag;

        public TWMErrorObj()
        {
        }
    }
}
