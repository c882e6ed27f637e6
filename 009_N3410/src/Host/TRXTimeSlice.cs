/*
 * Carries one poll's readings for a device: values, decimal-place counts, mode flags, protection
 * states and a timestamp. The measured values start at -99. ReadData fills only the V and A
 * values, so P and R stay at -99 on that path.
 */
using System;
using CSTX;
using FenveDor;
using N3410.APIInstrument;



namespace N3410.Host
{
    class TRXTimeSlice
    {
        public TDevID FDevID;

        // 1: IsInput

        // 2: Mode
        public TDevModeFunc FuncMode;

        // 3: Vsel
        public int VRange;
        // 4: VValue
        public double VValue=-99;
        public int Vxsw;

        // 5: AValue
        public double AValue=-99;
        public int Axsw;

        // 6: PValue
        public double PValue=-99;
        public int Pxsw;

        // 7: RValue
        public double RValue=-99;
        public int Rxsw;
        // W5
        public bool IsInput { get;set; }
        // 8
        public bool ModePara { get; set; }
        // 9
        public bool ModeSerize { get; set; }
        // 10
        public bool ModeTrace { get; set; }
        // 12
        public TDevRegStates WorkStates;
        public DateTime SysTime;

        // SEQ 相应的参数
        public int SEQLoopNum;
        public double SEQTime;
        public int SEQStep;

        /// <summary>
        /// True only if every bit of AFlag is set, and None always gives true. Example: with
        /// WorkStates OVP|OCP, OVP gives true and OVP|OTP gives false.
        /// </summary>
        public bool IncludeWorkStates(TDevRegStates AFlag)
        {
            return (AFlag & WorkStates) == AFlag;
        }
        public TDevID DevID { get { return FDevID; } }
        /// <summary>
        /// Copies every field and property one by one, so any new member needs a line here too.
        /// </summary>
        public void Assign (TRXTimeSlice ASource)
        {
            this.FDevID = ASource.FDevID;
            this.FuncMode = ASource.FuncMode;
            this.IsInput = ASource.IsInput;
            this.VRange = ASource.VRange;
            this.VValue = ASource.VValue;
            this.Vxsw = ASource.Vxsw;
            this.AValue = ASource.AValue;
            this.Axsw = ASource.Axsw;
            this.PValue = ASource.PValue;
            this.Pxsw = ASource.Pxsw;
            this.RValue = ASource.RValue;
            this.Rxsw = ASource.Rxsw;
            this.WorkStates = ASource.WorkStates;
            this.SysTime = ASource.SysTime;
            this.SEQLoopNum = ASource.SEQLoopNum;
            this.SEQTime = ASource.SEQTime;
            this.SEQStep = ASource.SEQStep;

            this.ModePara = ASource.ModePara;
            this.ModeSerize = ASource.ModeSerize;
            this.ModeTrace = ASource.ModeTrace;
        }
    }
}
