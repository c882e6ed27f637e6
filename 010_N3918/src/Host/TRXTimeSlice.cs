/*
 * Holds one sample from a device: its ID, its relative and system time, and its output state. It
 * also holds voltage, current, power and other values, each with its decimal-digit count, plus SEQ
 * statistics. New slices start with -99 in the main values so unfilled ones can be told apart.
 * Copy duplicates another slice field by field.
 */
using System;
using N3918.APIInstrument;
using FenveDor;

namespace N3918.Host
{
    public class TRXTimeSlice
    {
        // 调试变量
        public string Test;
        // 基本属性
        private TDevID FDevID;       // 设备编号
        public DateTime SysTime { get; set; }   // 客户机系统时间

        // 状态
        public bool IsON { get; set; }

        // 施加的输出值（修正档位）,数据覆盖时会引发施加输出值的覆盖，所以采样时记录施加值很重要     
        public int VRange { get; set; }
        public double VValue { get; set; }
        public int Vxsw { get; set; }
        public double AValue { get; set; }
        public int Axsw { get; set; }
        public double PValue { get; set; }
        public int Pxsw { get; set; }

        // 采集到的实际值  
        public double RValue { get; set; }
        public int Rxsw { get; set; }
        public double TValue { get; set; }
        public int Txsw { get; set; }
        public double Time { get; set; }

        // 关于SEQ模式的一些统计输出
        public int SEQLoopNum { get; set; }
        public double SEQTime { get; set; }
        public int SEQStep { get; set; }

        /// <summary>
        /// The parameterless form builds its own ID with TDevID.MakeDevID instead of taking one.
        /// </summary>
        public TRXTimeSlice() : base()
        {
            FDevID = TDevID.MakeDevID("", "");
            InitValue();
        }

        public TRXTimeSlice(TDevID ADevID) : base()
        {
            FDevID = ADevID;
            InitValue();
        }

        /// <summary>
        /// Only VValue, AValue, PValue and TValue get -99; RValue and all digit counts keep their
        /// default of 0.
        /// </summary>
        public void InitValue()
        {
            //新数据的值赋 -99， 就不会与 -1 （短路）导致冲突
            VValue = -99;
            AValue = -99;
            PValue = -99;
            TValue = -99;
        }


        public void Free()
        {

        }

        public TDevID DevID { get => FDevID; }

        /// <summary>
        /// Copies the device ID and every property from ASource; the debug field Test is not
        /// copied.
        /// </summary>
        public void Copy(TRXTimeSlice ASource)
        {
            FDevID = ASource.FDevID;
            Time = ASource.Time;
            IsON = ASource.IsON;
            VRange = ASource.VRange;
            VValue = ASource.VValue;
            Vxsw = ASource.Vxsw;
            AValue = ASource.AValue;
            Axsw = ASource.Axsw;
            PValue = ASource.PValue;
            Pxsw = ASource.Pxsw;
            RValue = ASource.RValue;
            Rxsw = ASource.Rxsw;
            TValue = ASource.TValue;
            Txsw = ASource.Txsw;
            SysTime = ASource.SysTime;
            SEQLoopNum = ASource.SEQLoopNum;
            SEQTime = ASource.SEQTime;
            SEQStep = ASource.SEQStep;
        }
    }
}
