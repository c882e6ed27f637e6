 /*
  * Carries one capture of a channel's readings from THostChl.ReadData to the UI. It holds each
  * value's decimal places, the state flags and an optional mode-specific result block. Amp-hour
  * and watt-hour figures are computed on read from QValue and VValue. Assigned copies a slice and
  * duplicates its result block. TWMErrorObj is the message posted when a channel's communication
  * fails.
  */
 using System;

using FenveDor;
using CPub;
using N6900.APIInstrument;

namespace N6900.Host
{
    /// <summary>
    /// TRXTimeSlice-收集一次数据
    /// </summary>
    class TRXTimeSlice
    {
        /// <summary>
        /// QValue and OnTime are not preset and start at 0. The Ah and Wh decimal places come from
        /// the application constants.
        /// </summary>
        public TRXTimeSlice()
        {
            this.VValue=-99;
            this.AValue=-99;
            this.PValue=-99;
            this.RValue=-99;
            this.TValue=-99;
            this.Ahxsw=G_AppGlobal.C_DW_Ah_WS;
            this.Whxsw=G_AppGlobal.C_DW_Wh_WS;
        }

        public DateTime SysTime { get; set; }
        TDevID FDevID;
        public TDevID DevID { get { return FDevID; } }

        public void PutDevID(TDevID AValue)
        {
            FDevID = AValue;
        }
        public Boolean IsON { get; set; }
        public TDevModeFunc ModeFunc { get; set; }

        //0518
        public TDevChlStates States { get; set; }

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
        public int Ahxsw { get; set; }
        public int Whxsw { get; set; }
        
        /// <summary>
        /// Returns 0 in debug mode. Otherwise it returns QValue/3600, rounded with the constant
        /// C_DW_Ah_WS rather than the Ahxsw field: QValue 7200 gives 2.
        /// </summary>
        public double Ah {
            get{
                if(G_DebugInfo.DebugTXRun)
                    return 0;
                else
                    return Math.Round(this.QValue/3600, G_AppGlobal.C_DW_Ah_WS);
            }
        }
        public double Wh
        {
            get
            {
                // Multiplies the already rounded Ah by VValue and rounds again: Ah 2 and VValue
                // 12.5 give 25. In debug mode Ah is 0, so this is 0 too.
                return Math.Round(this.Ah*this.VValue, G_AppGlobal.C_DW_Wh_WS);
            }
        }

        public TZHRetSlice ZHRetOCP { get; set; }

        public bool InChlStates(TDevChlStates AFlag)
        {
            // True only when every bit of AFlag is set in States, so passing None returns true.
            return ((AFlag & this.States)==AFlag);
        }

        public void Assigned(TRXTimeSlice ASource)
        {
            this.FDevID = ASource.FDevID;
            this.SysTime = ASource.SysTime;
            this.IsON = ASource.IsON;
            this.ModeFunc = ASource.ModeFunc;
            this.States = ASource.States;
            this.VValue= ASource.VValue;
            this.Vxsw = ASource.Vxsw;
            this.AValue= ASource.AValue;
            this.Axsw = ASource.Axsw;
            this.PValue= ASource.PValue;
            this.Pxsw = ASource.Pxsw;
            this.RValue= ASource.RValue;
            this.Rxsw = ASource.Rxsw;
            this.TValue= ASource.TValue;
            this.Txsw = ASource.Txsw;
            this.QValue= ASource.QValue;

            this.OnTime= ASource.OnTime;
            this.Ahxsw = ASource.Ahxsw;
            this.Whxsw = ASource.Whxsw;

            // The result block is duplicated rather than shared. When the source has none, this
            // slice keeps whatever block it already had.
            if(ASource.ZHRetOCP!=null)
            {
                ZHRetOCP = new TZHRetSlice();
                this.ZHRetOCP.Assign(ASource.ZHRetOCP);
            }

        }
    }

    /// <summary>
    /// WPF通讯的消息
    /// </summary>
    public class TWMErrorObj
    {
        public TDevID DevID { get; set; }
        public THostErrorFlag ErrorFlag { get; set; }

    }

    /// <summary>
    /// Mode-specific result block. State and Mode start at 0, and each of the five values starts at
    /// -99 with 3 decimal places until a reader fills it.
    /// </summary>
    class TZHRetSlice
    {
        public TZHRetSlice()
        {
            this.Value1 = -99;
            this.Xsw1 = 3;
            this.Value2 = -99;
            this.Xsw2 = 3;
            this.Value3 = -99;
            this.Xsw3 = 3;
            this.Value4 = -99;
            this.Xsw4 = 3;
            this.Value5 = -99;
            this.Xsw5 = 3;
        }
        public int     State { get; set; }
        public int     Mode { get; set; }
        //2013-05-17 添加存储电阻值的参数
        public double  Value1 { get; set; }
        public Int32   Xsw1 { get; set; }
        public double  Value2 { get; set; }
        public Int32   Xsw2 { get; set; }
        public double  Value3 { get; set; }
        public Int32   Xsw3 { get; set; }
        public double  Value4 { get; set; }
        public Int32   Xsw4 { get; set; }
        public double  Value5 { get; set; }
        public Int32   Xsw5 { get; set; }

        public void Assign(TZHRetSlice ASource)
        {
            this.State = ASource.State;
            this.Mode = ASource.Mode;
            this.Value1 = ASource.Value1;
            this.Value2 = ASource.Value2;
            this.Value3 = ASource.Value3;
            this.Value4 = ASource.Value4;
            this.Value5 = ASource.Value5;
            this.Xsw1 = ASource.Xsw1;
            this.Xsw2 = ASource.Xsw2;
            this.Xsw3 = ASource.Xsw3;
            this.Xsw4 = ASource.Xsw4;
            this.Xsw5 = ASource.Xsw5;
        }
    }
}
