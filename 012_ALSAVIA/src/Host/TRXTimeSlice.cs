/*
 * Holds one reading of one channel: measured values with their decimal-place counts, status flags,
 * mode and mode-specific results. THostChl.ReadData fills a new instance on each poll and posts it
 * as a message. Assigned copies every field into another instance and gives it its own copy of
 * ZHRetOCP instead of sharing the source's object.
 */
using System;
using ALSAVIA.APIInstrument;
using FenveDor;

namespace ALSAVIA.Host
{
    class TRXTimeSlice
    {
        public DateTime SysTime { get; set; }

        /// <summary>
        /// -99 marks a value not yet read. ParseCapData overwrites V, A, P and T, and it writes -99
        /// into T again for temperatures outside 0 to 100. SEQStep keeps -99 unless the V2 SEQ
        /// registers are read.
        /// </summary>
        public TRXTimeSlice()
        {
            VValue = -99;
            AValue = -99;
            PValue = -99;
            TValue = -99;
            SEQStep = -99;
        }

        private TDevID FDevID;
        public TDevID DevID
        {
            get { return FDevID; }
        }
        /// <summary>
        /// DevID has no setter, so the ID is set only here or copied by Assigned.
        /// </summary>
        public void PutDevID(TDevID AValue)
        {
            FDevID = AValue;
        }

        public bool IsON { get; set; }

        /// <summary>
        /// 当前装置的状态，CC/CV/CP/CR/SENSE，这里表示组合状态
        /// </summary>
        public TDevChlWorkFunc WorkStates { get; set; }

        /// <summary>
        /// 当前装置的模式
        /// </summary>
        public APIInstrument.TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// 当前装置的工作状态，如OC/OV/OP/OT/RV/RC/OVP/OCP/OPP
        /// </summary>
        public TDevChlStates DevStates { get; set; }

        public int VRange { get; set; }

        public double VValue { get; set; }

        // 这里每个值都附带一个小数点的位数
        public int Vxsw { get; set; }

        public double AValue { get; set; }

        public int Axsw { get; set; }

        public double PValue { get; set; }

        public int Pxsw { get; set; }

        /// <summary>
        /// Unlike V, A and P, this value is not rounded by ReadData.
        /// </summary>
        public double RValue { get; set; }

        public int Rxsw { get; set; }

        public double TValue { get; set; }

        public int Txsw { get; set; }

        // SEQ模式下存储当前运行的循环次数
        public int SEQLoopNum { get; set; }

        // SEQ模式下存储当前运行的时间
        public double SEQTime { get; set; }
        
        // SEQ模式下存储当前运行的步数
        public int SEQStep { get; set; }

        // SEQ模式下存储当前运行的步数的次数
        public int SEQStepLoop { get; set; }

        // SEQ模式下存储当前运行的单步状态
        public int SEQV3State { get; set; }

        // 当前的运行时间
        public double OnTime { get; set; }

        // 当前输出的放电数值
        public double DischargeAH { get; set; }

        // 当前记录的中和反馈数据，里面包含了多种不同的数据
        public TZHRetSlice ZHRetOCP { get; set; }


        /// <summary>
        /// 返回该通道当前是否包含指定的状态
        /// </summary>
        /// <param name="AFlag"></param>
        /// <returns></returns>
        public bool InChlStates(TDevChlStates AFlag)
        {
            // True only when every bit of AFlag is set. OV|OC against a state holding only OV
            // gives false, and None always gives true.
            return (AFlag & DevStates) == AFlag;
        }

        /// <summary>
        /// Same all-bits test for the work-mode flags.
        /// </summary>
        public bool InWorkStates(TDevChlWorkFunc AFlag)
        {
            return (AFlag & WorkStates) == AFlag;
        }

        /// <summary>
        /// When the source has no ZHRetOCP, this instance keeps whatever ZHRetOCP it already had
        /// rather than becoming null.
        /// </summary>
        public void Assigned(TRXTimeSlice ASource)
        {
            this.FDevID = ASource.FDevID;
            this.SysTime = ASource.SysTime;
            this.IsON = ASource.IsON;
            this.WorkStates = ASource.WorkStates;
            this.ModeFunc = ASource.ModeFunc;
            this.DevStates = ASource.DevStates;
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
            this.SEQStepLoop = ASource.SEQStepLoop;
            this.SEQV3State = ASource.SEQV3State;
            this.DischargeAH = ASource.DischargeAH;
            if (ASource.ZHRetOCP != null)
            {
                ZHRetOCP = new TZHRetSlice();
                ZHRetOCP.Assign(ASource.ZHRetOCP);
            }
            
        }
    }
}
