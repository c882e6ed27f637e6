using System;
using N8350.Host;
using CSTX;

namespace N8350.APIInstrument
{
    /// <summary>
    /// 负载状态
    /// </summary>
    public enum TDevChlStates
    {
        None = 0,
        OV = 0x0001, // 过压(OVP)
        OC = 0x0002, //过流(OCP)
        OP = 0x0004,  // 过载(OPP)
        OT = 0x0008,//温度过高(OTP)

        RV = 0x0010, // 反向电压(RevVolt)
        RC = 0x0020, // 反向电流(RevCurr)
        OVP = 0x0040,
        OCP = 0x0080,
        OPP = 0x0100,
        OTP = 0x0200,
        Err = 0x0400,
        /// <summary>
        /// chesMax is Err plus one, used only as an upper bound, not as a state bit.
        /// </summary>
        chesMax = 0x0401,

    }

    /// <summary>
    /// 负载工作方式
    /// </summary>
    [Flags]
    public enum TDevChlWorkFunc
    {
        None = 0,
        CC = 0x0001,
        CV = 0x0002,
        CP = 0x0004,
        CR = 0x0008,
        SENSE = 0x0010,
        chesMax = 0x0011

    }

    /// <summary>
    /// 通道工作方式。
    /// </summary>
    public enum TDevModeFunc
    {
        None = 0,

        CC = 1,
        CV = 2,
        CP = 3,
        CR = 4,

        CCD = 5,
        CVD = 6,
        CPD = 7,
        CRD = 8,

        SEQ = 9,  //list Mode 129
        OCP = 10, //OCP测试
        OVP = 11, //OVP测试
        OPP = 12, //OPP测试
        shortTest = 13,// 短路测试 104
        LoadEffect = 14, //负载效应
        DynScan = 15,   // 动态加载 105
        TimeTest = 16,  // 时间测量
        Von = 17,   //108
        Discharge = 18, // 放电 109

    }





}
