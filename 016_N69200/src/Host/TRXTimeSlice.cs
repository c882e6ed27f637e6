/*
 * Holds one poll's readings for a channel together with the decimal places used to show them. The
 * slice is posted to the window layer, and Assign makes a separate copy. Ah and Wh come either
 * from the device's direct Ah/Wh block or, when that block was not read, from the capacity field
 * and voltage. Mode-specific results sit in an optional TZHRetSlice.
 */
using CPub;
using NSDK2020;
using FenveDor;
using System;
using N69200.APIInstrument;

namespace N69200.Host
{
    /// <summary>
    /// 外部消息类
    /// </summary>
    internal class TRXTimeSlice
    {
        public TRXTimeSlice()
        {
            // The -99 values are the defaults that stay when the values are not filled in. RValue
            // and QValue start at 0.
            VValue = -99;
            AValue = -99;
            PValue = -99;
            TValue = -99;
            CapAhV2 = -99;
            CapWhV2 = -99;
            Ahxsw = G_AppGlobal.C_DW_Ah_WS;
            Whxsw = G_AppGlobal.C_DW_Wh_WS;
        }

        public TDevID FDevID;

        /// <summary>
        /// 设备ID
        /// </summary>
        public TDevID DevID => FDevID;

        public DateTime SysTime { get; set; }

        public double VValue { get; set; }

        public int Vxsw { get; set; }

        public double AValue { get; set; }

        public int Axsw { get; set; }

        public double PValue { get; set; }

        public int Pxsw { get; set; }

        public double RValue { get; set; }

        public int Rxsw { get; set; }

        public double TValue { get; set; }

        public int Txsw { get; set; }

        public double QValue { get; set; }

        public double OnTime { get; set; }

        public bool IsON { get; set; }

        public TDevModeFunc ModeFunc { get; set; }

        public TDevChlStates States { get; set; }

        public bool EnabledCapAhV2 { get; set; }

        public double CapAhV2 { get; set; }

        public double CapWhV2 { get; set; }

        public int Ahxsw { get; set; }

        public int Whxsw { get; set; }

        /// <summary>
        /// Debug runs always give 0. Otherwise the directly read value is used when available, else
        /// capacity divided by 3600. For example, QValue 7200 gives 2.
        /// </summary>
        public double Ah
        {
            get
            {
                if (G_DebugInfo.DebugTXRun)
                {
                    return 0;
                }
                if (EnabledCapAhV2)
                {
                    return CapAhV2;
                }
                return Math.Round(QValue / 3600.0, Ahxsw);
            }
        }

        /// <summary>
        /// Without the direct value this is Ah times voltage, for example 2 Ah at 12.5 V gives 25.
        /// It therefore also gives 0 in debug runs.
        /// </summary>
        public double Wh
        {
            get
            {
                if (EnabledCapAhV2)
                {
                    return CapWhV2;
                }
                return Math.Round(Ah * VValue, Whxsw);
            }
        }

        public TZHRetSlice ZHRetOCP { get; set; }

        /// <summary>
        /// Flags of a result's state word: 1 the measurement passed its limit, 2 it failed.
        /// </summary>
        [Flags]
        public enum TZHRetState
        {
            zrsLimit = 1,
            zrsError = 2
        }

        /// <summary>
        /// True only when every bit of AFlag is set in States. A flag of None always gives true.
        /// </summary>
        public bool InChlStates(TDevChlStates AFlag)
        {
            return (AFlag & States) == AFlag;
        }

        public void Assign(TRXTimeSlice ASource)
        {
            FDevID = ASource.FDevID;
            SysTime = ASource.SysTime;
            IsON = ASource.IsON;
            ModeFunc = ASource.ModeFunc;
            States = ASource.States;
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
            QValue = ASource.QValue;
            OnTime = ASource.OnTime;
            EnabledCapAhV2 = ASource.EnabledCapAhV2;
            CapAhV2 = ASource.CapAhV2;
            CapWhV2 = ASource.CapWhV2;
            Ahxsw = ASource.Ahxsw;
            Whxsw = ASource.Whxsw;
            // A source with no result leaves this slice's existing ZHRetOCP as it was. Otherwise a
            // new object is created, so the two slices share no result object.
            if (ASource.ZHRetOCP != null)
            {
                ZHRetOCP = new TZHRetSlice();
                ZHRetOCP.Assign(ASource.ZHRetOCP);
            }
        }
    }
}
