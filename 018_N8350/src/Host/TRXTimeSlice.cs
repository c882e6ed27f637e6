/*
 * Holds one sampled reading of a channel: switch state, work and status flags, mode, meter values
 * with their decimal counts, sequence fields, discharge count and an optional extended result.
 * THostChl.ReadData fills one per cycle and posts it. Assigned copies another slice into this one
 * and gives it its own copy of the extended result.
 */
namespace N8350.Host
{
    using N8350.APIInstrument;
    using FenveDor;
    using System;
    /// <summary>
    /// 通道实时数据（上送的一个时间点）
    /// </summary>
    class TRXTimeSlice
    {
        TDevID FDevID;

        public TRXTimeSlice()
        {
            // -99 marks a value not read; RValue and the other numbers start at 0.
            VValue = -99D;
            AValue = -99D;
            PValue = -99D;
            TValue = -99D;
            SEQStep = -99;
        }

        /// <summary>
        /// 系统计算机时间（用于实时数据采集时间判定,每Slice的系统时间可能会不规律）
        /// </summary>
        public DateTime SysTime { get; set; }

        /// <summary>
        /// 所属通道ID
        /// </summary>
        public TDevID DevID { get { return FDevID; } }

        /// <summary>
        /// DevID has no public setter; ReadData sets it once here and Assigned copies it.
        /// </summary>
        public void PutDevID(TDevID AValue)
        {
            FDevID = AValue;
        }


        /// <summary>
        /// 通道工作开关状态:
        /// ON/OFF
        /// </summary>
        public bool IsON { get; set; }

        /// <summary>
        /// 机子工作状态
        /// </summary>
        public TDevChlWorkFunc WorkStates { get; set; }

        /// <summary>
        /// 模式功能函数
        /// </summary>
        public TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// 通道状态
        /// </summary>
        public TDevChlStates DevStates { get; set; }




        /// <summary>
        /// 表盘数据:类型+接线及范围:VAPT
        /// </summary>
        public int VRange { get; set; }

        public double VValue { get; set; }

        /// <summary>
        /// 表盘数据:Xsw
        /// </summary>
        public int Vxsw { get; set; }

        public double AValue { get; set; }
        /// <summary>
        /// 表盘数据:Xsw
        /// </summary>
        public int Axsw { get; set; }
        public double PValue { get; set; }
        /// <summary>
        /// 表盘数据:Xsw
        /// </summary>
        public int Pxsw { get; set; }



        public double RValue { get; set; }
        /// <summary>
        /// 表盘数据:Xsw
        /// </summary>
        public int Rxsw { get; set; }

        public double TValue { get; set; }
        public int Txsw { get; set; }



        public int SEQLoopNum { get; set; }
        public double SEQTime { get; set; }
        public int SEQStep { get; set; }
        public int SEQStepLoop { get; set; }
        public int SEQV3State { get; set; }


        /// <summary>
        /// 通道工作时间
        /// </summary>
        public double OnTime { get; set; }

        //通道放电AH计数
        public double DischargeAH { get; set; }
        /// <summary>
        /// 输出保护试验数据
        /// </summary>
        public TZHRetSlice ZHRetOCP { get; set; }

        /// <summary>
        /// 是否有对应的状态
        /// </summary>
        public bool InChlStates(TDevChlStates AFlag)
        {
            // True only when every bit of AFlag is set in DevStates; e.g. with OV and OC set,
            // asking OV gives true but OV with OP gives false. A flag value of 0 always gives
            // true.
            return (AFlag & DevStates) == AFlag;
        }

        public bool InWorkStates(TDevChlWorkFunc AFlag)
        {
            // Same all-bits rule as InChlStates, applied to WorkStates.
            return (AFlag & WorkStates) == AFlag;
        }

        public void Assigned(TRXTimeSlice ASource)
        {
            FDevID = ASource.FDevID;

            this.SysTime = ASource.SysTime;
            this.IsON = ASource.IsON;
            this.WorkStates = ASource.WorkStates;
            this.ModeFunc = ASource.ModeFunc;
            this.DevStates = ASource.DevStates;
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
            OnTime = ASource.OnTime;

            //序列功能的上送
            SEQLoopNum = ASource.SEQLoopNum;
            SEQTime = ASource.SEQTime;
            SEQStep = ASource.SEQStep;
            SEQStepLoop = ASource.SEQStepLoop;

            SEQV3State = ASource.SEQV3State;

            DischargeAH = ASource.DischargeAH;

            // A null source result leaves this slice's own ZHRetOCP as it was; otherwise a new
            // object is filled, so the two slices do not share it.
            if (ASource.ZHRetOCP != null)
            {
                ZHRetOCP = new TZHRetSlice();
                ZHRetOCP.Assign(ASource.ZHRetOCP);
            }
        }
    }
}
