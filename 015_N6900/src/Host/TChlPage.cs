using System;
using CPub;
using N6900.APIInstrument;
using FenveDor;
using CSTX;

namespace N6900.Host
{
    /// <summary>
    /// 【1/1】 特定表面的错误
    /// </summary>
    [Flags]
    public enum TChlPageZTOptions : int
    {
        /// <summary>
        /// 没有错误
        /// </summary>
        None = 0x00,
        ///<summary>
        ///【0001/0001】 ErrorMeasData exception surface
        /// </summary>
        szoErrorMeasData = 0x01,
    }

    /// <summary>
    /// 通道错误的标志
    /// </summary>
    [Flags]
    public enum THostErrorFlag : int
    {
        /// <summary>
        /// 没有错误
        /// </summary>
        None = 0x00,
        /// <summary>
        /// 因异常而结束
        /// </summary>
        eofStop = 0x01,
        /// <summary>
        /// 通讯失败
        /// </summary>
        TXFaied = 0x02,
    }

    /// <summary>
    /// 界面的量纲类型
    /// </summary>
    public enum THostChlRangeLB : int
    {
        /// <summary>
        /// 未知
        /// </summary>
        None,
        /// <summary>
        /// 电压 V
        /// </summary>
        V,
        /// <summary>
        /// 电流 A
        /// </summary>
        A,
        /// <summary>
        /// 功率 P
        /// </summary>
        P,
        /// <summary>
        /// 阻值 R
        /// </summary>
        R,
        /// <summary>
        /// 斜率 A/us 界面严格显示。
        /// </summary>
        SlewA,
        /// <summary>
        /// 降低斜率控制显示
        /// </summary>
        SlewV,
    }

}
