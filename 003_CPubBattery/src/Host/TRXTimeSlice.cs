/*
 * Holds one sampled reading of a device channel: output switch state, mode, state flags, and
 * measured voltage, current, power, resistance, temperature, Ah and Wh values, each paired with a
 * decimal-place count, plus on-time, current range, delay, DVMV, AC/DC flag and an optional OCP
 * result. DevID is read-only from outside and changes only through PutDevID or Assign. Assign
 * copies another slice into this one field by field.
 */
using CPubBattery.APIInstrument;
using System;

namespace CPubBattery.Host
{
    public class TRXTimeSlice
    {

        /// <summary>
        /// Backing field for DevID, written only by PutDevID and Assign.
        /// </summary>
        FenveDor.TDevID FDevID;

        public TRXTimeSlice()
        {
            // Every measured value starts at -99 until a reading sets it; Vxsw, Axsw, Pxsw, Rxsw
            // and Txsw keep their default 0, while Ahxsw and Whxsw start at 3.
            this.VValue = -99;
            this.AValue = -99;
            this.PValue = -99;
            this.RValue = -99;
            this.TValue = -99;
            this.AhValue = -99;
            this.Ahxsw = 3;
            this.WhValue = -99;
            this.Whxsw = 3;
        }

        //系统时间
        public DateTime SysTime { get; set; }

        //设备
        public FenveDor.TDevID DevID
        {
            get
            {
                return this.FDevID;
            }
        }
        public void PutDevID(FenveDor.TDevID AValue)
        {
            this.FDevID = AValue;
        }

        /// <summary>
        /// 通道输出开关true打开 false关闭
        /// </summary>
        public bool IsON { get; set; }
        /// <summary>
        /// 电源模式类型
        /// </summary>
        public TDevModeFunc ModeFunc { get; set; }

        /// <summary>
        /// Combination of state flags that InChlStates tests against.
        /// </summary>
        public TDevChlStates DevStates { get; set; }

        /// <summary>
        /// 电压
        /// </summary>
        public double VValue { get; set; }
        /// <summary>
        /// 电压小数位数
        /// </summary>
        public int Vxsw { get; set; }

        /// <summary>
        /// 工作电流
        /// </summary>
        public double AValue { get; set; }
        /// <summary>
        /// 工作电流小数位数
        /// </summary>
        public int Axsw { get; set; }

        /// <summary>
        /// 功率
        /// </summary>
        public double PValue { get; set; }
        /// <summary>
        /// 功率小数位数
        /// </summary>
        public int Pxsw { get; set; }

        /// <summary>
        /// 电阻
        /// </summary>
        public double RValue { get; set; }
        /// <summary>
        /// 电阻小数位数
        /// </summary>
        public int Rxsw { get; set; }

        /// <summary>
        /// 温度
        /// </summary>
        public double TValue { get; set; }
        /// <summary>
        /// 温度小数位数
        /// </summary>
        public int Txsw { get; set; }

        /// <summary>
        /// 电流积分Ah
        /// </summary>
        public double AhValue { get; set; }
        /// <summary>
        /// 电流积分小数位数
        /// </summary>
        public int Ahxsw { get; set; }

        /// <summary>
        /// 电量积分Wh
        /// </summary>
        public double WhValue { get; set; }
        /// <summary>
        /// 电量积分小数位数
        /// </summary>
        public int Whxsw { get; set; }

        /// <summary>
        /// 输出ON时间(秒)
        /// </summary>
        public double OnTime { get; set; }
        /// <summary>
        /// 电流量程
        /// </summary>
        public int ARange { get; set; }
        /// <summary>
        /// 测试延时
        /// </summary>
        public int TestDelayVal { get; set; }
        /// <summary>
		/// DVMV
		/// 转换到[0, 10000]
		/// </summary>
		public double DVMV { get; set; }

        /// <summary>
        /// 0交流,1直流
        /// </summary>
        public double ACDC { get; set; }

        public CPub.Host.TPubZHRetSlice ZHRetOCP { get; set; } = null;


        /// <summary>
        /// Returns true only when every bit of AFlag is also set in DevStates; for example, with
        /// DevStates 0b0110, AFlag 0b0010 gives 0b0010 and true, while AFlag 0b0011 gives 0b0010
        /// and false. An AFlag of zero always returns true.
        /// </summary>
        public bool InChlStates(TDevChlStates AFlag)
        {
            return (AFlag & DevStates) == AFlag;
        }

        /// <summary>
        /// Copies the device ID and every property from ASource, which must not be null since its
        /// fields are read without a check.
        /// </summary>
        public void Assign(TRXTimeSlice ASource)
        {
            this.FDevID = ASource.FDevID;
            this.SysTime = ASource.SysTime;
            this.IsON = ASource.IsON;
            this.ModeFunc = ASource.ModeFunc;
            this.DevStates = ASource.DevStates;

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
            this.AhValue = ASource.AhValue;
            this.Ahxsw = ASource.Ahxsw;

            this.WhValue = ASource.WhValue;
            this.Whxsw = ASource.Whxsw;
            this.ARange = ASource.ARange;
            this.DVMV = ASource.DVMV;
            this.ACDC = ASource.ACDC;

            this.OnTime = ASource.OnTime;
            this.TestDelayVal = ASource.TestDelayVal;

            // When the source has no OCP result, this slice's current ZHRetOCP is kept as it was
            // rather than set to null.
            if (ASource.ZHRetOCP != null)
            {
                // A fresh object is created and filled through its own Assign, so the two slices
                // do not share one OCP result instance.
                this.ZHRetOCP = new CPub.Host.TPubZHRetSlice();
                this.ZHRetOCP.Assign(ASource.ZHRetOCP);
            }
        }
    }
}
