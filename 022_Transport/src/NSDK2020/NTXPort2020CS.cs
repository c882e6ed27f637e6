/*
 * Wraps a single transport (TCP, the UDP-named channel, or a serial port) behind a register-style
 * API that reads and writes values by device number and channel address. The Open methods create
 * the transport in FPort, load the retry count and read timeout from the ini file, and connect.
 * Each register read or write then builds a request through FrameCodec or ProtocolCodec and sends
 * it with FPort.Read up to FSendNum times. The reply is checked and its values decoded. Error
 * replies to writes are stored in FErrList, which GetWErrRange later searches and drains. DebugRun
 * short-circuits the connection check and the framed exchanges with dummy success, while the SCPI
 * and pass-through methods send ASCII or raw bytes over the same port with the same retry count.
 */
namespace NSDK2020;

using System;
using System.Collections.Generic;
using Transport.Core;
using Transport.Tcp;
using Transport.Serial;
using Transport.Endpoint;
using UdpTransport;
using Protocol;
using BinaryCodec;
using TextConversion;
using Interop;

/// <summary>
/// 通讯类
/// </summary>
public class NTXPort2020CS
{
    /// <summary>
    /// The one active transport. It is null before the first Open and after FreeObj, and is
    /// replaced only when an Open runs while not connected. It stays assigned even when Connect
    /// fails, so Close and GetLanIP still see it.
    /// </summary>
    private TransportBase FPort;

    /// <summary>
    /// Default device number used by every overload that takes no ASysID. It is set by the Open
    /// methods before they connect, so it changes even when the connection attempt fails.
    /// </summary>
    private int FSysID;

    /// <summary>
    /// Number of tries for each exchange. It starts at 3 and is reloaded from the ini file on each
    /// Open, with the current value as fallback. DoParamSendNum can change it, and CheckRegAddress
    /// overrides it for one call. With 0 no loop body runs, and every exchange returns 0.
    /// </summary>
    private int FSendNum = 3;

    /// <summary>
    /// Error frames recorded by DoWriteData and DoRTUWrite, read and removed by GetWErrRange.
    /// Before each add, a list holding more than 10 entries is cleared, so it never holds more than
    /// 11.
    /// </summary>
    private List<FrameBuffer> FErrList = new List<FrameBuffer>();

    /// <summary>
    /// When true, IsPortConnected reports a connection and the framed read and write helpers return
    /// success without any I/O.
    /// </summary>
    private bool FDebugRun = false;

    /// <summary>
    /// Terminator that AsciiText adds when encoding SCPI commands and uses when decoding replies.
    /// It is null until SCPIEndChar is set.
    /// </summary>
    private string FSCPIEndChar;

    /// <summary>
    /// Holds the transport's error text after a failed Connect. A later successful open does not
    /// reset it.
    /// </summary>
    protected string FLastError = "";

    /// <summary>
    /// Setting this to true also makes the Open methods return 1 at once, because IsPortConnected
    /// then reports true before any port is created.
    /// </summary>
    public bool DebugRun
    {
        get { return FDebugRun; }

        set { FDebugRun = value; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    /// <returns>正常为1</returns>
    public virtual int LoadObj()
    {
        // Needs no setup and always returns 1. Overrides may add their own initialisation.
        return 1;
    }

    /// <summary>
    /// 释放
    /// </summary>
    /// <returns>正常为1</returns>
    public virtual int FreeObj()
    {
        // Drops the recorded write errors first, so GetWErrRange cannot return an entry left over
        // from the previous connection.
        ClearErrList();
        if (FPort != null)
        {
            // Shuts the transport down and then drops the reference, so HasPort and
            // IsPortConnected both report false afterwards.
            FPort.Shutdown();
        }

        FPort = null;
        DebugLog.Noop();
        return 1;
    }

    /// <summary>
    /// Checks only that a port object exists. It ignores DebugRun and the connection state, which
    /// is why GetRXString and GetTXString still work after a failed connect.
    /// </summary>
    private bool HasPort() => FPort != null;

    private void ClearErrList()
    {
        FErrList.Clear();
    }

    /// <summary>
    /// 设置日志主文件夹路径
    /// </summary>
    /// <param name="AValue">路径参数</param>
    /// <returns></returns>
    public int PutLocalPath(string AValue)
    {
        // Stores the folder in IniFile.BaseDirectory, which GetLocalPath reads back. It always
        // returns 1.
        IniFile.BaseDirectory = AValue;
        return 1;
    }

    public string GetLocalPath() => IniFile.BaseDirectory;

    /// <summary>
    /// 获取版本信息
    /// </summary>
    /// <returns></returns>
    public string GetLibVer() => EncodedStrings.Get(413864737 ^ 413864737);

    /// <summary>
    /// 打开TCP或UDP
    /// </summary>
    /// <param name="ALanIP">IP</param>
    /// <param name="ALanPort">端口</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    public virtual int Open(string ALanIP, int ALanPort, int AID) => OpenEx(ALanIP, ALanPort, AID);

    /// <summary>
    /// 打开TCP或UDP，UDP为虚接，实际为TCP
    /// </summary>
    /// <param name="ALanIP">IP</param>
    /// <param name="ALanPort">端口</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    public virtual int OpenEx(string ALanIP, int ALanPort, int AID) => OpenLAN(false, ALanIP, ALanPort, AID);

    /// <summary>
    /// 打开TCP
    /// </summary>
    /// <param name="ALanIP">IP</param>
    /// <param name="ALanPort">端口</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    public virtual int OpenTCP(string ALanIP, int ALanPort, int AID) => OpenLAN(true, ALanIP, ALanPort, AID);

    /// <summary>
    /// 打开UDP，为虚接有效，但实际为TCP
    /// </summary>
    /// <param name="ALanIP">IP</param>
    /// <param name="ALanPort">端口</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    public virtual int OpenUDP(string ALanIP, int ALanPort, int AID) => OpenLAN(false, ALanIP, ALanPort, AID);

    /// <summary>
    /// 打开TCP或UDP
    /// </summary>
    /// <param name="AIsTCP">TCP</param>
    /// <param name="ALanIP">IP</param>
    /// <param name="ALanPort">端口</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    protected int OpenLAN(bool AIsTCP, string ALanIP, int ALanPort, int AID)
    {
        // If a connection already exists, or DebugRun is on, this returns 1 without creating a new
        // port. A second Open with another host or port keeps the first link, so the port has to
        // be disconnected before switching.
        var result = 0;
        if (IsPortConnected())
        {
            result = 1;
            return result;
        }

        int Num1;
        Num1 = ALanPort;
        // A port number of 0 selects 7000. Any other value is used unchanged.
        if (Num1 == 0)
        {
            Num1 = 7000;
        }

        // True builds a TcpTransport and false builds a UdpChannel. Both get the same host and
        // port before connecting.
        if (AIsTCP)
        {
            FPort = new TcpTransport();
            ((TcpTransport)FPort).SetHost(ALanIP);
            ((TcpTransport)FPort).SetPort(Num1);
        }
        else
        {
            FPort = new UdpChannel();
            ((UdpChannel)FPort).SetHost(ALanIP);
            ((UdpChannel)FPort).SetPort(Num1);
        }

        // The device number is stored before Connect, so a failed open still changes the default
        // device.
        FSysID = AID;
        // The stored count is the fallback for the ini lookup. If the entry is missing, the first
        // open keeps 3 and later opens keep whatever count was in effect.
        FSendNum = IniFile.ReadIniInt(EncodedStrings.Get(-805097861 ^ -805097895), EncodedStrings.Get(unchecked(-335423641 + 2119146404) ^ 1783722791), FSendNum);
        // The read timeout uses the same fallback rule: the transport's current ReadTimeout is
        // kept when the ini holds no value.
        FPort.ReadTimeout = IniFile.ReadIniInt(EncodedStrings.Get(~1938616175 ^ -1938616142), EncodedStrings.Get(-1395780880 ^ -1395780942),
            FPort.ReadTimeout);
        // Timing stays on, so GetRXString and GetTXString append the last read and write
        // durations.
        FPort.SetTimingEnabled(true);
        // On failure, the transport's error text is copied into FLastError and 0 is returned. The
        // half-built port stays in FPort.
        if (!FPort.Connect())
        {
            FLastError = FPort.LastError();
            return result;
        }

        // Debug log settings are loaded only after a successful connect, so WriteErrLog only
        // writes for an open link.
        DebugLog.LoadSettings();

        result = 1;

        return result;
    }

    /// <summary>
    /// 打开串口
    /// </summary>
    /// <param name="AComName">端口名</param>
    /// <param name="ABaudrate">波特率</param>
    /// <param name="ACheck">校验位</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    public int OpenCOM(string AComName, int ABaudrate, int ACheck, int AID) => OpenCOMEx(AComName, ABaudrate, ACheck, AID);

    /// <summary>
    /// 打开串口
    /// </summary>
    /// <param name="AComName">端口名</param>
    /// <param name="ABaudrate">波特率</param>
    /// <param name="ACheck">校验位</param>
    /// <param name="AID">设备号</param>
    /// <returns>正常为1</returns>
    public int OpenCOMEx(string AComName, int ABaudrate, int ACheck, int AID)
    {
        // Same early return as OpenLAN: an existing connection is kept and reported as success.
        var result = 0;
        if (IsPortConnected())
        {
            result = 1;
            return result;
        }

        // ACheck is passed to SetParityCode unchanged, and the baud rate is taken as given.
        FPort = new SerialTransport();
        ((SerialTransport)FPort).SetPortName(AComName);
        ((SerialTransport)FPort).SetBaudRate(ABaudrate);
        ((SerialTransport)FPort).SetParityCode(ACheck);
        FSysID = AID;
        // Retry count and read timeout come from the ini file, with the current values as
        // fallback, as in OpenLAN.
        FSendNum = IniFile.ReadIniInt(EncodedStrings.Get(-226818429 ^ -226818399), EncodedStrings.Get(~1818039897 ^ -1818039926), FSendNum);
        FPort.ReadTimeout = IniFile.ReadIniInt(EncodedStrings.Get(-1296123318 ^ -853650516 ^ 2141252036), EncodedStrings.Get(1449577812 << 5 ^ -858150182),
            FPort.ReadTimeout);
        FPort.SetTimingEnabled(true);
        // A failed serial connect records the error text and returns 0 while keeping FPort
        // assigned.
        if (!FPort.Connect())
        {
            FLastError = FPort.LastError();
            return result;
        }

        DebugLog.LoadSettings();

        result = 1;
        return result;
    }

    /// <summary>
    /// 关闭通讯端口
    /// </summary>
    /// <returns></returns>
    public virtual int Close()
    {
        // Only disconnects. Unlike FreeObj, the port object and the recorded write errors are
        // kept, and the result is always 1.
        if (FPort != null)
        {
            FPort.Disconnect();
        }

        return 1;
    }

    /// <summary>
    /// 端口当前连接状态
    /// </summary>
    private bool IsPortConnected()
    {
        var result = false;
        // DebugRun reports a connection even when FPort is null.
        if (DebugRun)
        {
            result = true;
            return result;
        }

        if (FPort != null)
        {
            // Without DebugRun, the answer comes from the transport itself. A null port counts as
            // not connected.
            result = FPort.IsConnected();
        }

        return result;
    }

    /// <summary>
    /// Integer form of IsPortConnected: 1 when connected or in DebugRun, otherwise 0.
    /// </summary>
    public int Connected
    {
        get
        {
            int result;
            if (IsPortConnected())
            {
                result = 1;
            }
            else
            {
                result = 0;
            }

            return result;
        }
    }

    /// <summary>
    /// 获取IP
    /// </summary>
    /// <param name="ALanIP">输出IP</param>
    /// <param name="ALanPort">输出端口</param>
    public void GetLanIP(out string ALanIP, out int ALanPort)
    {
        // Both outputs keep null and 0 unless the port is an EndpointTransport, which covers a
        // serial port or no port at all.
        ALanIP = null;
        ALanPort = 0;
        if (FPort is EndpointTransport)
        {
            ALanIP = ((EndpointTransport)FPort).Host();
            ALanPort = ((EndpointTransport)FPort).Port();
        }
    }

    /// <summary>
    /// Changing this redirects every later overload that has no device argument, and GetWErrRange
    /// lookups too.
    /// </summary>
    public int SysID
    {
        get { return FSysID; }

        set { FSysID = value; }
    }

    /// <summary>
    /// Same as assigning SysID.
    /// </summary>
    public void PutSysID(int AValue) => SysID = AValue;

    /// <summary>
    /// Returns the text saved by the last failed connect, or "" if no connect has failed yet.
    /// </summary>
    public string GetLastError() => FLastError;

    /// <summary>
    /// 接收包裹内容
    /// </summary>
    /// <returns>包裹内容</returns>
    public virtual string GetRXString()
    {
        // Builds the hex text of the last received frame. When timing is on, a separator from
        // EncodedStrings and the last read duration follow it.
        if (HasPort())
        {
            System.Text.StringBuilder Str1;
            Str1 = new System.Text.StringBuilder();
            Str1.Append(FPort.LastReceivedHex());
            if (FPort.IsTimingEnabled())
            {
                Str1.Append(EncodedStrings.Get(1449577812 << 5 ^ -858150158));
                Str1.Append(FPort.LastReadDuration());
            }

            return Str1.ToString();
        }
        else
        {
            // With no port object there is nothing to show, so an empty string is returned.
            return "";
        }
    }

    /// <summary>
    /// 发送包裹内容
    /// </summary>
    /// <returns>包裹内容</returns>
    public virtual string GetTXString()
    {
        // Same layout as GetRXString, but for the last sent frame and the last write duration.
        if (HasPort())
        {
            System.Text.StringBuilder Str1;
            Str1 = new System.Text.StringBuilder();
            Str1.Append(FPort.LastSentHex());
            if (FPort.IsTimingEnabled())
            {
                Str1.Append(EncodedStrings.Get(-505414038 ^ -505414120));
                Str1.Append(FPort.LastWriteDuration());
            }

            return Str1.ToString();
        }
        else
        {
            return "";
        }
    }

    /// <summary>
    /// These two always return an empty string. They are virtual, so subclasses can supply text.
    /// </summary>
    public virtual string GetJTRXString() => "";

    public virtual string GetJTTXString() => "";

    /// <summary>
    /// 记录日志
    /// </summary>
    /// <param name="AStr">文本内容</param>
    /// <param name="AData">数据内容</param>
    /// <param name="ADataLen">长度</param>
    /// <param name="EI">重试号</param>
    /// <param name="AID">设备号</param>
    /// <param name="AAddr">通道号</param>
    private void WriteErrLog(string AStr, byte[] AData, int ADataLen, int EI, int AID = -1, int AAddr = -1)
    {
        // Nothing is logged unless the debug ini file exists, so failed tries cost no file I/O
        // when logging is off.
        if (!DebugLog.IniFileExists())
        {
            return;
        }

        // Writes one block: a header line, the optional text, the try index EI, the bytes, then
        // the optional AID and AAddr lines and a closing line.
        DebugLog.WriteLine(EncodedStrings.Get(-1068656892 >> 2 ^ -267164231));
        if (!string.IsNullOrEmpty(AStr))
        {
            DebugLog.WriteLine(AStr);
        }

        DebugLog.WriteLine(EncodedStrings.Get(942137982 ^ 942138056) + EI);
        DebugLog.WriteBytes(AData, ADataLen, EncodedStrings.Get(592363301 ^ 592363489));
        // A negative AID or AAddr (the default -1) leaves out that line.
        if (AID >= 0)
        {
            DebugLog.WriteLine(EncodedStrings.Get(-1827865625 ^ 713582561 ^ -1182491434) + AID);
        }

        if (AAddr >= 0)
        {
            DebugLog.WriteLine(EncodedStrings.Get(-1720144133 ^ -1720144353) + AAddr);
        }

        DebugLog.WriteLine(EncodedStrings.Get(unchecked(-(-1765935147)) ^ 1765935327));
    }

    /// <summary>
    /// 获取通道量程，此方法获取的量程为上一次写入命令以此检查期内的通道量程。
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="ARegLB">值类型:0→float类型;1→double类型;</param>
    /// <param name="AMin">最小值</param>
    /// <param name="AMax">最大值</param>
    /// <returns>返回1表示成功</returns>
    public int GetWErrRange(int ARegAddr, int ARegLB, out double AMin, out double AMax) => GetWErrRange(FSysID, ARegAddr, ARegLB, out AMin, out AMax);

    /// <summary>
    /// 获取通道量程，此方法获取的量程为上一次写入命令以此检查期内的通道量程。
    /// </summary>
    /// <param name="ASysID">设备编号,如果为255，则为广播发送命令在当前该串口上挂的所有设备</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="ARegLB">值类型:0→float类型;1→double类型;</param>
    /// <param name="AMin">最小值</param>
    /// <param name="AMax">最大值</param>
    /// <returns>返回1表示成功</returns>
    public int GetWErrRange(int ASysID, int ARegAddr, int ARegLB, out double AMin, out double AMax)
    {
        // Returns 0 when no entry matches. The outputs stay -99 unless values are decoded further
        // down.
        var result = 0;
        AMin = -99;
        AMax = -99;

        FrameBuffer LErr1;
        LErr1 = null;
        // Takes the first entry whose ExtendedId equals the channel address and whose Channel
        // equals the device number, which is the order DoRTUWrite fills them in.
        for (int i7 = 0; i7 < FErrList.Count; i7++)
        {
            var Erritem = FErrList[i7];
            if ((Erritem.ExtendedId == ARegAddr) && (Erritem.Channel == ASysID))
            {
                LErr1 = Erritem;
                break;
            }
        }

        if (LErr1 == null)
        {
            return result;
        }

        // A nonzero Count is the device's error code. The result is 90000 plus that code, so code
        // 5 gives 90005. The entry is not removed, so a repeat call returns the same code.
        if (LErr1.Count != 0)
        {
            result = 90000 + LErr1.Count;
            return result;
        }

        // ARegLB 0 decodes WordA and WordB with ReadUInt32, and ARegLB 1 decodes them with
        // ReadFloat. Any other ARegLB leaves both at -99, yet the entries are still removed and 1
        // is returned.
        if (ARegLB == 0)
        {
            AMin = FrameCodec.ReadUInt32(ref LErr1.WordA, 0, 0u);
            AMax = FrameCodec.ReadUInt32(ref LErr1.WordB, 0, 0u);
        }
        else if (ARegLB == 1)
        {
            AMin = FrameCodec.ReadFloat(ref LErr1.WordA, 0, -99f);
            AMax = FrameCodec.ReadFloat(ref LErr1.WordB, 0, -99f);
        }

        // Every matching entry is removed, not just the one read. The loop runs backwards so
        // removals do not shift the indexes still to be visited.
        for (int i6 = FErrList.Count - 1; i6 >= 0; i6--)
        {
            var Erritem = FErrList[i6];
            if ((Erritem.ExtendedId == ARegAddr) && (Erritem.Channel == ASysID))
            {
                FErrList.Remove(Erritem);
            }
        }

        return 1;
    }

    /// <summary>
    /// Reads raw bytes: it requests AValueLen registers and returns the byte count of the extracted
    /// payload, or 0. In DebugRun it returns 1 with a 1024-byte zero buffer.
    /// </summary>
    private int DoReadBuffer(int ASysID, int Atag, int AValueLen, out byte[] OutData)
    {
        var result = 0;
        OutData = null;
        if (DebugRun)
        {
            OutData = new byte[1024];
            result = 1;
            return result;
        }

        if (!IsPortConnected())
        {
            return result;
        }

        byte[] WData1;
        int WDataLen;
        WDataLen = FrameCodec.BuildFrame(ASysID, Atag, AValueLen, out WData1);
        {
            byte[] RData1;
            int RDataLen;
            // Each try sends the frame and waits for the reply through FPort.Read. A missing reply
            // or a negative ValidateFrame result is logged, and the next try starts.
            for (int EI = 0; EI < FSendNum; EI++)
            {
                RDataLen = FPort.Read(WData1, WDataLen, out RData1, -1);
                if (RDataLen <= 0)
                {
                    WriteErrLog(EncodedStrings.Get(144787152 ^ 144787426), WData1, WDataLen, EI,
                        Atag, ASysID);
                    continue;
                }

                var j = FrameCodec.ValidateFrame(ASysID, Atag, ref RData1, RDataLen);
                if (j < 0)
                {
                    WriteErrLog(EncodedStrings.Get(-1827865625 ^ 713582561 ^ -1182491284), RData1, RDataLen, EI,
                        Atag, ASysID);
                    continue;
                }

                // The payload is extracted before j is checked. When j is 0, the loop tries again
                // without logging, so after the last try OutData can hold bytes while the result
                // is still 0.
                FrameCodec.ExtractRawData(ref RData1, out OutData);
                if (j > 0)
                {
                    // The success value is the byte count, so an empty payload reads as failure.
                    // Callers test for a result above 0.
                    result = OutData.Length;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same retry loop as DoReadBuffer, but it decodes ADataLen values of kind ADataIndex and
    /// returns 1 on success. In DebugRun it returns 1 with zeros.
    /// </summary>
    private int DoReadValue(int ASysID, int Atag, ValueKind ADataIndex, out double[] OutDataValue,
        int ADataLen)
    {
        var result = 0;
        OutDataValue = null;
        if (DebugRun)
        {
            OutDataValue = new double[ADataLen];
            result = 1;
            return result;
        }

        if (!IsPortConnected())
        {
            return result;
        }

        byte[] WData1;
        int WDataLen;
        WDataLen =
            FrameCodec.BuildFrame(ASysID, Atag, ADataLen, out WData1);
        {
            byte[] RData1;
            int RDataLen;
            for (int EI = 0; EI < FSendNum; EI++)
            {
                RDataLen = FPort.Read(WData1, WDataLen, out RData1, -1);
                if (RDataLen <= 0)
                {
                    WriteErrLog(EncodedStrings.Get(1957371215 ^ 1957371133), WData1, WDataLen, EI,
                        Atag, ASysID);
                    continue;
                }

                var j = FrameCodec.ValidateFrame(ASysID, Atag, ref RData1, RDataLen);
                if (j < 0)
                {
                    WriteErrLog(EncodedStrings.Get(~-1592702692 ^ 1592702781), RData1, RDataLen, EI,
                        Atag, ASysID);
                    continue;
                }

                // Values are parsed before j is checked. When j is 0, the loop retries without
                // logging, and OutDataValue keeps the last parse.
                FrameCodec.ParseValues(ref RData1, ADataIndex, out OutDataValue);
                if (j > 0)
                {
                    result = 1;
                    break;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// 读浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadDouble(int ARegAddr, out double AValue) => ReadDouble(FSysID, ARegAddr, out AValue);

    /// <summary>
    /// 读浮点通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadDouble(int ASysID, int ARegAddr, out double AValue)
    {
        AValue = 0;
        double[] data1;
        int i1;
        var WIndex1 = ValueKind.IDX_Float;
        // Requests one float register. The decoded value arrives as a double in data1[0].
        i1 = DoReadValue(ASysID, ARegAddr, WIndex1, out data1, 1);
        if (i1 == 1)
        {
            // A NaN reading is turned into -99, and the result is still 1, so callers see success
            // with the value -99.
            if (double.IsNaN(data1[0]))
            {
                AValue = -99;
                return i1;
            }

            AValue = data1[0];
        }

        return i1;
    }

    /// <summary>
    /// 读浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadValueDouble(int ARegAddr, out double AValue) => ReadDouble(ARegAddr, out AValue);

    /// <summary>
    /// 读无符号整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadUINT(int ARegAddr, out uint AValue) => ReadUINT(FSysID, ARegAddr, out AValue);

    /// <summary>
    /// 读无符号整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadUINT(int ASysID, int ARegAddr, out uint AValue)
    {
        AValue = 0;
        double[] data1;
        int i1;
        var WIndex1 = ValueKind.IDX_UINT;
        i1 = DoReadValue(ASysID, ARegAddr, WIndex1, out data1, 1);
        if (i1 == 1)
        {
            // Convert.ToUInt32 rounds to the nearest integer, with halves going to the even one,
            // so 2.5 becomes 2. It throws OverflowException for values below 0 or above
            // 4294967295.
            AValue = System.Convert.ToUInt32(data1[0]);
        }

        return i1;
    }

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadInt(int ARegAddr, out int AValue) => ReadInt(FSysID, ARegAddr, out AValue);

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadInt(int ASysID, int ARegAddr, out int AValue)
    {
        AValue = 0;
        double[] data1;
        int i1;
        // ReadInt also requests the unsigned kind and reinterprets the 32 bits, so a reading of
        // 4294967295 becomes -1.
        var WIndex1 = ValueKind.IDX_UINT;
        i1 = DoReadValue(ASysID, ARegAddr, WIndex1, out data1, 1);
        if (i1 == 1)
        {
            var UData1 = System.Convert.ToUInt32(data1[0]);
            AValue = unchecked((int)UData1);
        }

        return i1;
    }

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int ReadValueInt(int ARegAddr, out int AValue) => ReadInt(ARegAddr, out AValue);

    /// <summary>
    /// 读Buffer数据
    /// </summary>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AValue">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadBuffer(int ARegAddr, int ARegCount, out byte[] AValue) => ReadBuffer(FSysID, ARegAddr, ARegCount, out AValue);

    /// <summary>
    /// 读Buffer数据
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AValue">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadBuffer(int ASysID, int ARegAddr, int ARegCount, out byte[] AValue) => DoReadBuffer(ASysID, ARegAddr, ARegCount, out AValue);

    /// <summary>
    /// 读Buffer数据
    /// </summary>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AOutData">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadBuffer2(int ARegAddr, int ARegCount, out object AOutData) => ReadBuffer2(FSysID, ARegAddr, ARegCount, out AOutData);

    /// <summary>
    /// 读Buffer数据
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AValue">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadBuffer2(int ASysID, int ARegAddr, int ARegCount, out object AValue)
    {
        AValue = null;
        byte[] data1;
        int i1;
        i1 = DoReadBuffer(ASysID, ARegAddr, ARegCount, out data1);
        // AValue is set only when at least one byte was read. The byte[] is returned boxed as
        // object.
        if (i1 > 0)
        {
            AValue = data1;
        }

        return i1;
    }

    /// <summary>
    /// 读字符串数据
    /// </summary>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AValue">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadString(int ARegAddr, int ARegCount, out string AValue) => ReadString(FSysID, ARegAddr, ARegCount, out AValue);

    /// <summary>
    /// 读字符串数据
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AValue">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadString(int ASysID, int ARegAddr, int ARegCount, out string AValue)
    {
        var result = 0;
        AValue = "";
        byte[] data1;
        // Bytes are decoded as ASCII, where any byte above 127 becomes '?'. A read of zero bytes
        // counts as failure.
        if (DoReadBuffer(ASysID, ARegAddr, ARegCount, out data1) > 0)
        {
            AValue = System.Text.Encoding.ASCII.GetString(data1);
            result = 1;
        }

        return result;
    }

    /// <summary>
    /// 读字符串数据
    /// </summary>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">读取的数量</param>
    /// <param name="AValue">读到数据</param>
    /// <returns>返回1表示成功</returns>
    public int ReadValueString(int ARegAddr, int ARegCount, out string AValue) => ReadString(ARegAddr, ARegCount, out AValue);

    /// <summary>
    /// 读端口上设备的通道总数
    /// </summary>
    /// <returns>设备的通道总数，当为0时，返回值表示读取失败。</returns>
    public int ReadChannelCount()
    {
        // The channel count is read as an int at address 0 of the default device. On failure this
        // returns 0, which cannot be told apart from a real count of 0.
        var result = 0;
        int IP1;
        if (ReadInt(FSysID, 0, out IP1) == 1)
        {
            result = IP1;
        }

        return result;
    }

    /// <summary>
    /// 读设备信息
    /// </summary>
    /// <returns>返回NTXCS软件信息格式的字符串</returns>
    public string ReadDevVersionStr()
    {
        var result = "";
        string SS01;
        // Reads 9 registers from 0xF800 of the default device as ASCII text. It returns "" on
        // failure.
        if (ReadString(0xF800, 9, out SS01) > 0)
        {
            result = SS01;
        }

        return result;
    }

    /// <summary>
    /// 读设备版本
    /// </summary>
    /// <returns>读设备版本,4位浮点</returns>
    public double ReadDevVersionFloat()
    {
        double FF01;
        // Reads one float at 0xF9D0. Failure gives 0, and a NaN reading gives -99 through
        // ReadDouble.
        if (ReadDouble(0xF9D0, out FF01) > 0)
        {
            return FF01;
        }
        else
        {
            return 0;
        }
    }

    /// <summary>
    /// 检测通道地址是否存在，NGI通讯中，注册表中能读取通道信息后，此函数都返回1。
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AResendNum">重试次数</param>
    /// <returns>返回1表示成功</returns>
    public int CheckRegAddress(int ARegAddr, int AResendNum = 1) => CheckRegAddress(FSysID, ARegAddr, AResendNum);

    /// <summary>
    /// 检测通道地址是否存在，NGI通讯中，注册表中能读取通道信息后，此函数都返回1。
    /// </summary>
    /// <param name="ASysID">设备ID</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AResendNum">重试次数</param>
    /// <returns>返回1表示成功</returns>
    public int CheckRegAddress(int ASysID, int ARegAddr, int AResendNum = 1)
    {
        var result = 0;

        // The retry count and read timeout are saved before the probe, and the finally block
        // restores them even if ReadInt throws.
        var SendNumT = FSendNum;
        var rdTimeOut = FPort.ReadTimeout;
        try
        {
            FSendNum = AResendNum;
            // The probe uses AResendNum tries with a 100 ms timeout. With the default of 1 try, a
            // missing channel costs about one 100 ms wait instead of the normal retries and
            // timeout.
            FPort.ReadTimeout = 100;
            int i1;
            // ReadInt returns 1 when the channel answered. The value read is discarded.
            result = ReadInt(ASysID, ARegAddr, out i1);
        }
        finally
        {
            FSendNum = SendNumT;
            FPort.ReadTimeout = rdTimeOut;
        }


        return result;
    }

    public int ReadRangeDouble(int ASysID, int ARegAddr, out double AMin, out double AMax)
    {
        int result;
        AMin = 0;
        AMax = 0;
        result = 0;
        return result;
    }

    public int ReadRangeInt(int ASysID, int ARegAddr, out int AMin, out int AMax)
    {
        int result;
        AMin = 0;
        AMax = 0;
        result = 0;
        return result;
    }

    public int ReadRangeUINT(int ASysID, int ARegAddr, out uint AMin, out uint AMax)
    {
        int result;
        AMin = 0;
        AMax = 0;
        result = 0;
        return result;
    }

    /// <summary>
    /// Sends ARegCount registers of payload to one device. It returns 1 on acknowledgement, -1 when
    /// ParseExtendedFrame reports -4, and otherwise 0. In DebugRun it returns 1 at once.
    /// </summary>
    private int DoWriteData(int ASysID, int Atag, int ARegCount, byte[] ADataValue, int ADataLen)
    {
        var result = 0;
        if (DebugRun)
        {
            return 1;
        }

        if (!IsPortConnected())
        {
            return result;
        }

        byte[] WData1;
        int WDataLen;

        FrameBuffer LErr1 = null;

        WDataLen = FrameCodec.BuildDataFrame(ASysID, Atag, ARegCount, ADataValue, ADataLen, out WData1);
        // Device 255 is a broadcast, so no reply is read. Each try is a plain Write, the first
        // successful write returns 1, and no error entry is recorded.
        if (ASysID == 255)
        {
            for (int EI = 0; EI < FSendNum; EI++)
            {
                if (FPort.Write(WData1, WDataLen))
                {
                    result = 1;
                    break;
                }
            }

            return result;
        }

        {
            byte[] RData1;
            int RDataLen;
            for (int EI = 0; EI < FSendNum; EI++)
            {
                RDataLen = FPort.Read(WData1, WDataLen, out RData1, -1);
                if (RDataLen <= 0)
                {
                    WriteErrLog(EncodedStrings.Get(-740735107 ^ -1183150096 ^ 1789119127), WData1, WDataLen, EI,
                        Atag, ASysID);
                    continue;
                }

                // -4 stops at once with -1. Any other negative value is logged and retried. A
                // positive value means success, and 0 is retried without logging. LErr1 is set
                // again on every parsed reply, so the last one wins.
                var WChk1 = FrameCodec.ParseExtendedFrame(ASysID, Atag, RData1, RDataLen, out LErr1);
                if (WChk1 == -4)
                {
                    result = -1;
                    break;
                }

                if (WChk1 < 0)
                {
                    WriteErrLog(EncodedStrings.Get(-513141899 ^ -513142467), RData1, RDataLen, EI,
                        Atag, ASysID);
                    continue;
                }

                if (WChk1 > 0)
                {
                    result = 1;
                    break;
                }
            }
        }

        // The error entry is added whatever the result. When the list already holds more than 10,
        // it is emptied first, so older errors are lost at that point.
        if (LErr1 != null)
        {
            if (FErrList.Count > 10)
            {
                ClearErrList();
            }

            FErrList.Add(LErr1);
        }

        return result;
    }

    /// <summary>
    /// 写浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteDouble(int ARegAddr, double AValue) => WriteDouble(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写浮点通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteDouble(int ASysID, int ARegAddr, double AValue)
    {
        // The double is narrowed to a 4-byte float before sending, so 0.1 goes out as about
        // 0.100000001490116.
        byte[] data1 = new byte[4];
        FrameCodec.WriteFloat(System.Convert.ToSingle(AValue), ref data1, 0);
        return DoWriteData(ASysID, ARegAddr, 1, data1, data1.Length);
    }

    /// <summary>
    /// 写浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteValueDouble(int ARegAddr, double AValue) => WriteDouble(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写无符号整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteUINT(int ARegAddr, uint AValue) => WriteUINT(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写无符号整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteUINT(int ASysID, int ARegAddr, uint AValue)
    {
        byte[] data1 = new byte[4];
        // The unsigned value fills the 4-byte payload as one register.
        FrameCodec.WriteUInt32(AValue, ref data1, 0);
        return DoWriteData(ASysID, ARegAddr, 1, data1, data1.Length);
    }

    /// <summary>
    /// 写整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteInt(int ARegAddr, int AValue) => WriteInt(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteInt(int ASysID, int ARegAddr, int AValue)
    {
        byte[] data1 = new byte[4];
        // The signed value is packed by WriteInt32 into the same 4-byte, one-register payload.
        FrameCodec.WriteInt32(AValue, ref data1, 0);
        return DoWriteData(ASysID, ARegAddr, 1, data1, data1.Length);
    }

    /// <summary>
    /// 写整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int WriteValueInt(int ARegAddr, int AValue) => WriteInt(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写字符串
    /// </summary>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">写入的字符串长度</param>
    /// <param name="AValue">发送的字符串内容</param>
    /// <returns>返回1表示成功</returns>
    public int WriteString(int ARegAddr, int ARegCount, string AValue) => WriteString(FSysID, ARegAddr, ARegCount, AValue);

    /// <summary>
    /// 写字符串
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">写入的字符串长度</param>
    /// <param name="AValue">发送的字符串内容</param>
    /// <returns>返回1表示成功</returns>
    public int WriteString(int ASysID, int ARegAddr, int ARegCount, string AValue) => 0;

    /// <summary>
    /// 写缓冲
    /// </summary>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">写入数量</param>
    /// <param name="AData">发送的数据</param>
    /// <param name="ADataCount">发送的数量</param>
    /// <returns>返回1表示成功</returns>
    public int WriteBuffer(int ARegAddr, int ARegCount, byte[] AData, int ADataCount) => WriteBuffer(FSysID, ARegAddr, ARegCount, AData, ADataCount);

    /// <summary>
    /// 写缓冲
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道起始地址</param>
    /// <param name="ARegCount">写入数量</param>
    /// <param name="AData">发送的数据</param>
    /// <param name="ADataCount">发送的数量</param>
    /// <returns>返回1表示成功</returns>
    public int WriteBuffer(int ASysID, int ARegAddr, int ARegCount, byte[] AData, int ADataCount) => DoWriteData(ASysID, ARegAddr, ARegCount, AData, ADataCount);

    /// <summary>
    /// SCPI通讯中常用的截尾字符，一般为\n或\r
    /// </summary>
    public string SCPIEndChar
    {
        // The value is read at each SCPIWrite and SCPIWriteAndRead call, so changing it affects
        // the next command.
        get { return FSCPIEndChar; }

        set { FSCPIEndChar = value; }
    }

    /// <summary>
    /// 读数据，不建议调用，会等到超时。
    /// </summary>
    /// <param name="AValue">读到的数据</param>
    /// <returns>正常为1</returns>
    public int SCPIRead(out string AValue)
    {
        AValue = "";

        return 0;
    }

    /// <summary>
    /// 写命令成功，不会返回执行命令过程中的错误值。
    /// </summary>
    /// <param name="AValue">写入数据</param>
    /// <returns>正常为1</returns>
    public int SCPIWrite(string AValue)
    {
        // Only a connection is required. DebugRun counts as connected here, but no shortcut is
        // taken, so the port must still exist.
        var result = 0;
        if (!IsPortConnected())
        {
            return result;
        }

        byte[] WData1;
        int WDataLen;
        // The ASCII bytes of AValue and the end character form the whole frame, with no device or
        // channel framing.
        WDataLen = AsciiText.EncodeAscii(AValue, FSCPIEndChar, out WData1);
        // Like the other send loops the first successful write ends the retries, so at most
        // FSendNum tries are made, e.g. three with the default of 3.
        for (int EI = 0; EI < FSendNum; EI++)
        {
            if (FPort.Write(WData1, WDataLen))
            {
                result = 1;
                break;
            }
        }

        return result;
    }

    /// <summary>
    /// 通过通讯写命令，并等待结果返回。家目前比较推荐使用此函数，兼容性允许好些。
    /// </summary>
    /// <param name="AInStr">写入数据</param>
    /// <param name="ARetStr">返回结果字符串，不包含结束符及返回值前的内容。</param>
    /// <param name="AWaitMS">等待时间</param>
    /// <returns>正常为1</returns>
    public int SCPIWriteAndRead(string AInStr, out string ARetStr, int AWaitMS)
    {
        // Sends the command and keeps the first reply that decodes to text. It returns 1, or 0
        // after FSendNum tries.
        ARetStr = "";
        var result = 0;
        if (!IsPortConnected())
        {
            return result;
        }

        // The wait time is set on the port and not restored, so it applies to later calls as well.
        // A negative AWaitMS leaves the current wait unchanged.
        DoParamReadWait(AWaitMS);

        byte[] WData1;
        byte[] RData2;
        int WDataLen;
        int RDataLen;
        WDataLen = AsciiText.EncodeAscii(AInStr, FSCPIEndChar, out WData1);
        for (int EI = 0; EI < FSendNum; EI++)
        {
            RDataLen = FPort.Read(WData1, WDataLen, out RData2, -1);
            string SRet2;
            // A try succeeds only when bytes arrived and DecodeAscii returned more than 0.
            // Otherwise the command is sent again.
            if (RDataLen > 0 && AsciiText.DecodeAscii(RData2, FSCPIEndChar, out SRet2) > 0)
            {
                ARetStr = SRet2;
                result = 1;
                break;
            }
        }

        return result;
    }

    protected void DoSCPIParamFlushBuffers(int AValue)
    {
    }

    protected void DoSCPIParamUseEndChar(int AValue)
    {
    }

    /// <summary>
    /// Ignored when no port exists. Negative values leave the port's ReadWaitTime unchanged, while
    /// 0 and above replace it.
    /// </summary>
    protected void DoSCPIParamReadWait(int AValue)
    {
        if (FPort == null)
        {
            return;
        }

        if (AValue >= 0)
        {
            FPort.ReadWaitTime = AValue;
        }
    }

    protected void DoParamSendNum(int AValue)
    {
        // Any value is accepted. 0 or a negative count makes every retry loop run zero times, so
        // each exchange returns 0 until the count is set again.
        FSendNum = AValue;
    }

    /// <summary>
    /// Same rule as DoSCPIParamReadWait: no port or a negative value changes nothing.
    /// </summary>
    protected void DoParamReadWait(int AValue)
    {
        if (FPort == null)
        {
            return;
        }

        if (AValue >= 0)
        {
            FPort.ReadWaitTime = AValue;
        }
    }

    /// <summary>
    /// SCPI合规通讯参数
    /// </summary>
    /// <param name="AParamStr"></param>
    public void PutSCPITXParam(string AParamStr)
    {
        // AParamStr holds items separated by ';'. Each item is upper-cased and matched by
        // substring against fixed keys, and the text after its first '=' is parsed with 0 as the
        // default.
        if (string.IsNullOrEmpty(AParamStr))
        {
            return;
        }

        string SParam1;
        var AStrSplit = AParamStr.Split(new[] { ';' });
        foreach (var S2 in AStrSplit)
        {
            var SR1 = S2.ToUpper();

            // The else-if chain means an item that contains more than one key only triggers the
            // first key in this order.
            if (ContainsKey(EncodedStrings.Get(unchecked(1183973982 - 2092149991) ^ -908175361), SR1))
            {
                GetParamValue(SR1, out SParam1);
                DoParamSendNum(IniFile.ParseIntOrDefault(SParam1, 0));
            }
            else if (ContainsKey(EncodedStrings.Get(592363301 ^ 592362939), SR1))
            {
                GetParamValue(SR1, out SParam1);
                DoSCPIParamFlushBuffers(IniFile.ParseIntOrDefault(SParam1, 0));
            }
            else if (ContainsKey(EncodedStrings.Get(unchecked(-(-389168940)) ^ 389168534), SR1))
            {
                GetParamValue(SR1, out SParam1);
                DoSCPIParamUseEndChar(IniFile.ParseIntOrDefault(SParam1, 0));
            }
            else if (ContainsKey(EncodedStrings.Get(1899268408 ^ 1899269098), SR1) ||
                     ContainsKey(EncodedStrings.Get(1672913548 ^ 1672912992), SR1))
            {
                GetParamValue(SR1, out SParam1);
                DoSCPIParamReadWait(IniFile.ParseIntOrDefault(SParam1, 0));
            }
        }
    }

    public void PutNGITXParam(string AParamStr)
    {
        if (string.IsNullOrEmpty(AParamStr))
        {
            return;
        }

        string SValue1;

        var AStrSplit = AParamStr.Split(new[] { ';' });
        foreach (var S2 in AStrSplit)
        {
            var S3 =
                S2.ToUpper();

            // Empty items, such as the one after a trailing ';', are skipped.
            if (string.IsNullOrEmpty(S3))
            {
                continue;
            }

            // Only the send count and read wait keys are recognised here. Unmatched items are
            // ignored without error.
            if (ContainsKey(EncodedStrings.Get(unchecked(1568740408 - -1815487459) ^ -910738797), S3))
            {
                GetParamValue(S3, out SValue1);
                DoParamSendNum(IniFile.ParseIntOrDefault(SValue1, 0));
            }
            else if (ContainsKey(EncodedStrings.Get(583255858 << 2 ^ -1961943526), S3) ||
                     ContainsKey(EncodedStrings.Get(-1549580580 ^ -1549581264), S3))
            {
                GetParamValue(S3, out SValue1);
                DoParamReadWait(IniFile.ParseIntOrDefault(SValue1, 0));
            }
        }
    }

    /// <summary>
    /// RTU parameters use exactly the same keys and handling as NGI parameters.
    /// </summary>
    public void PutRTUTXParam(string AParamStr) => PutNGITXParam(AParamStr);

    private bool ContainsKey(string AKey, string AStr)
    {
        // The comparison ignores case and matches anywhere in the item, so a key that appears
        // inside the value text also matches.
        var SStr = AStr.ToUpper();
        var SKey = AKey.ToUpper();
        return SStr.IndexOf(SKey) >= 0;
    }

    private void GetParamValue(string AStr5, out string SValue2)
    {
        SValue2 = "";
        if (string.IsNullOrEmpty(AStr5))
        {
            return;
        }

        string[] pp1;
        // The value is the text between the first and second '='. "K=12" gives "12", "K=1=2" gives
        // "1", and an item with no '=' gives "".
        pp1 = AStr5.Split(new[] { '=' });
        if (pp1.Length > 1)
        {
            SValue2 = pp1[1];
        }
    }

    #region 二代通讯格式读写操作

    /// <summary>
    /// Single-value read in the second protocol. It switches the port to RTU read mode, and
    /// optionally to ARTUTimeOutMS, for this exchange only.
    /// </summary>
    private int DoRTURead(int ASysID, int Atag, ValueKind ADataIndex, out double[] OutDataValue,
        int ADataLen, int ARTUTimeOutMS)
    {
        var result = 0;
        OutDataValue = null;
        if (DebugRun)
        {
            OutDataValue = new double[ADataLen];
            result = 1;
            return result;
        }

        if (!IsPortConnected())
        {
            return result;
        }

        byte[] WData1;
        byte[] RData1;
        int WDataLen;
        int RDataLen;
        WDataLen = ProtocolCodec.BuildRequest(ASysID, Atag, ADataLen, out WData1);
        // The current mode and wait time are saved so the finally block can restore them. Later
        // calls then use whatever mode was active before, even after an exception.
        var OldCmdMode = FPort.CurrentReadMode();
        var OldRTOut = FPort.ReadWaitTime;
        try
        {
            FPort.SetReadMode(ChannelLockState.MODE_RTU);
            // A timeout of 0 or less keeps the port's current wait time.
            if (ARTUTimeOutMS > 0)
                FPort.ReadWaitTime = ARTUTimeOutMS;
            for (int EI = 0; EI < FSendNum; EI++)
            {
                RDataLen = FPort.Read(WData1, WDataLen, out RData1, -1);
                if (RDataLen <= 0)
                {
                    WriteErrLog(EncodedStrings.Get(-1676857178 >> 2 ^ -419213535), WData1, WDataLen,
                        EI, Atag, ASysID);
                    continue;
                }

                // A negative result is logged and retried. A result of 0 still runs TryParseSingle
                // but retries without logging.
                var j = ProtocolCodec.ValidateResponse(ASysID, Atag, ref RData1, RDataLen);
                if (j < 0)
                {
                    WriteErrLog(EncodedStrings.Get(-159481061 ^ -159481823), RData1, RDataLen,
                        EI, Atag, ASysID);
                    continue;
                }

                ProtocolCodec.TryParseSingle(ref RData1, ADataIndex, out OutDataValue);
                if (j > 0)
                {
                    result = 1;
                    break;
                }
            }
        }
        finally
        {
            FPort.SetReadMode(OldCmdMode);
            FPort.ReadWaitTime = OldRTOut;
        }
        return result;
    }

    /// <summary>
    /// Like DoRTURead, but ADataIndex gives a kind for each value. The success result is the number
    /// of parsed values, not 1.
    /// </summary>
    private int DoRTUReadBuffer(int ASysID, int Atag, ValueKind[] ADataIndex,
        out double[] OutDataValue, int ADataLen, int ARTUTimeOutMS)
    {
        var result = 0;
        OutDataValue = null;
        if (DebugRun)
        {
            OutDataValue = new double[ADataLen];
            result = 1;
            return result;
        }

        if (!IsPortConnected())
        {
            return result;
        }

        byte[] WData1;
        byte[] RData1;
        int WDataLen;
        int RDataLen;
        WDataLen = ProtocolCodec.BuildRequest(ASysID, Atag, ADataLen, out WData1);
        var OldCmdMode = FPort.CurrentReadMode();
        var OldRTOut = FPort.ReadWaitTime;
        try
        {
            FPort.SetReadMode(ChannelLockState.MODE_RTU);
            if (ARTUTimeOutMS > 0)
                FPort.ReadWaitTime = ARTUTimeOutMS;
            for (int EI = 0; EI < FSendNum; EI++)
            {
                RDataLen = FPort.Read(WData1, WDataLen, out RData1, -1);
                if (RDataLen <= 0)
                {
                    WriteErrLog(EncodedStrings.Get(512118530 ^ 512117886), WData1, WDataLen,
                        EI, Atag,
                        ASysID);
                    continue;
                }

                var j = ProtocolCodec.ValidateResponse(ASysID, Atag, ref RData1, RDataLen);
                if (j < 0)
                {
                    WriteErrLog(EncodedStrings.Get(723982224 >> 5 ^ 22625038), RData1, RDataLen, EI, Atag,
                        ASysID);
                    continue;
                }

                ProtocolCodec.TryParseValues(ref RData1, ADataIndex, out OutDataValue);
                if (j > 0)
                {
                    // The count comes from the parsed array, so a reply with no values counts as
                    // failure even when j is positive.
                    result = OutDataValue.Length;
                    break;
                }
            }
        }
        finally
        {
            FPort.SetReadMode(OldCmdMode);
            FPort.ReadWaitTime = OldRTOut;
        }

        return result;
    }

    /// <summary>
    /// 二代RTU通讯模式下的写入功能
    /// </summary>
    /// <returns></returns>
    private int DoRTUWrite(int ASysID, int Atag, ValueKind[] ADataIndex, double[] ADataValue,
        int ADataLen, int ARTUTimeOutMS)
    {
        // Packs ADataLen values into a payload, sends it with ProtocolCodec.BuildCommand, and
        // returns 1, -1 or 0. A device error reply is kept for GetWErrRange.
        var result = 0;

        if (DebugRun)
        {
            return 1;
        }

        if (!IsPortConnected())
        {
            return result;
        }

        int i1, j1 = 0;
        double di1;
        // The 100-byte scratch buffer holds 25 values at 4 bytes each. j1 is the write offset,
        // advanced by the value each writer returns.
        var LData1 = new byte[100];
        byte[] WData2;
        byte[] RData2;
        int WDataLen;
        int WDataLen2, RDataLen2;
        ushort ErrCode1;
        FrameBuffer LErr1 = null;

        for (i1 = 0; i1 < ADataLen; i1++)
        {
            di1 = ADataValue[i1];
            switch (ADataIndex[i1])
            {
                case ValueKind.IDX_INT:
                    // Int values are sent as their 32-bit two's-complement pattern, so negative
                    // numbers are written as well.
                    j1 = ProtocolCodec.WriteUInt32(unchecked((uint)System.Convert.ToInt32(di1)), ref LData1, j1);
                    break;
                case ValueKind.IDX_UINT:
                    // Convert.ToUInt32 throws OverflowException for negative doubles, so unsigned
                    // writes need a non-negative value.
                    j1 = ProtocolCodec.WriteUInt32(System.Convert.ToUInt32(di1), ref LData1, j1);
                    break;
                case ValueKind.IDX_Float:
                    j1 = ProtocolCodec.WriteSingle(System.Convert.ToSingle(di1), ref LData1, j1);
                    break;
            }
        }

        // The payload length is fixed at 4 bytes per value, so 3 values give 12 bytes, whatever
        // kinds were packed.
        WDataLen2 = 4 * ADataLen;
        WDataLen = ProtocolCodec.BuildCommand(ASysID, Atag, ADataLen, LData1, WDataLen2, out WData2);
        // Broadcast to device 255 only writes, without RTU mode or a reply, and returns 1 on the
        // first successful write.
        if (ASysID == 255)
        {
            for (int EI = 0; EI < FSendNum; EI++)
            {
                if (FPort.Write(WData2, WDataLen))
                {
                    result = 1;
                    break;
                }
            }

            return result;
        }

        // RTU mode and the optional wait time are set only for the acknowledged exchange, and the
        // finally block restores them.
        var OldCmdMode = FPort.CurrentReadMode();
        var OldRTOut = FPort.ReadWaitTime;
        try
        {
            FPort.SetReadMode(ChannelLockState.MODE_RTU);
            if (ARTUTimeOutMS > 0)
                FPort.ReadWaitTime = ARTUTimeOutMS;
            {
                for (int EI = 0; EI < FSendNum; EI++)
                {
                    RDataLen2 = FPort.Read(WData2, WDataLen, out RData2, -1);
                    if (RDataLen2 <= 0)
                    {
                        WriteErrLog(EncodedStrings.Get(unchecked(-335423641 + 2119146404) ^ 1783722227), WData2,
                            WDataLen, EI, Atag, ASysID);
                        continue;
                    }

                    var WChk2 = ProtocolCodec.ValidateCommandReply(ASysID, Atag, RData2, RDataLen2, out ErrCode1);
                    // -2 means the device answered with an error code. The code is stored under
                    // this device and channel, and -1 is returned, so GetWErrRange later reports
                    // 90000 plus the code; code 3 gives 90003.
                    if (WChk2 == -2)
                    {
                        LErr1 = new FrameBuffer();
                        LErr1.Channel = ASysID;
                        LErr1.ExtendedId = Atag;
                        LErr1.Count = ErrCode1;
                        result = -1;
                        break;
                    }

                    // -4 also ends with -1 but records no error entry.
                    if (WChk2 == -4)
                    {
                        result = -1;
                        break;
                    }

                    // Other negative results are logged and retried. Positive means acknowledged,
                    // and 0 is retried without logging.
                    if (WChk2 < 0)
                    {
                        WriteErrLog(EncodedStrings.Get(unchecked(-183467209 - -2142859413) ^ 1959393248), RData2,
                            RDataLen2, EI, Atag, ASysID);
                        continue;
                    }

                    if (WChk2 > 0)
                    {
                        result = 1;
                        break;
                    }
                }
            }
        }
        finally
        {
            FPort.SetReadMode(OldCmdMode);
            FPort.ReadWaitTime = OldRTOut;
        }


        // Same size rule as DoWriteData: a list holding more than 10 entries is emptied before the
        // new one is added.
        if (LErr1 != null)
        {
            if (FErrList.Count > 10)
            {
                ClearErrList();
            }

            FErrList.Add(LErr1);
        }

        return result;
    }
    #endregion 二代通讯格式读写操作

    #region 二代通讯格式下读写. 带超时时间.

    /// <summary>
    /// 写浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteDouble(int ARegAddr, double AValue) => RTUWriteDouble(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteDouble2(int ARegAddr, double AValue, int AWaitMS) => RTUWriteDouble(FSysID, ARegAddr, AValue, AWaitMS);

    /// <summary>
    /// 写浮点通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteDouble(int ASysID, int ARegAddr, double AValue, int AWaitMS = 0)
    {
        // Wraps the single value in one-element arrays tagged IDX_Float. AWaitMS 0 keeps the
        // port's current wait time.
        int LDataLen1;
        LDataLen1 = 1;
        double[] data1 = new double[LDataLen1];
        ValueKind[] IndexD1 = new ValueKind[LDataLen1];
        data1[0] = AValue;
        IndexD1[0] = ValueKind.IDX_Float;
        return DoRTUWrite(ASysID, ARegAddr, IndexD1, data1, LDataLen1, AWaitMS);
    }

    /// <summary>
    /// 写无符号整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteUINT(int ARegAddr, uint AValue) => RTUWriteUINT(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写无符号整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteUINT2(int ARegAddr, uint AValue, int AWaitMS) => RTUWriteUINT(FSysID, ARegAddr, AValue, AWaitMS);

    /// <summary>
    /// 写无符号整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteUINT(int ASysID, int ARegAddr, uint AValue, int AWaitMS = 0)
    {
        // One value tagged IDX_UINT. Because the double holds the uint exactly, the conversion in
        // DoRTUWrite gives back the same number.
        int LDataLen1;
        LDataLen1 = 1;
        double[] data1 = new double[LDataLen1];
        ValueKind[] IndexD1 = new ValueKind[LDataLen1];
        data1[0] = AValue;
        IndexD1[0] = ValueKind.IDX_UINT;
        return DoRTUWrite(ASysID, ARegAddr, IndexD1, data1, LDataLen1, AWaitMS);
    }

    /// <summary>
    /// 写整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteInt(int ARegAddr, int AValue) => RTUWriteInt(FSysID, ARegAddr, AValue);

    /// <summary>
    /// 写整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteInt2(int ARegAddr, int AValue, int AWaitMS) => RTUWriteInt(FSysID, ARegAddr, AValue, AWaitMS);

    /// <summary>
    /// 写整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUWriteInt(int ASysID, int ARegAddr, int AValue, int AWaitMS = 0)
    {
        // Tagged IDX_INT, so negative values are sent as their 32-bit pattern, with -1 going out
        // as 0xFFFFFFFF.
        var LDataLen1 = 1;
        double[] ADataValue1 = new double[LDataLen1];
        ValueKind[] ADataIndex1 = new ValueKind[LDataLen1];
        ADataValue1[0] = AValue;
        ADataIndex1[0] = ValueKind.IDX_INT;
        return DoRTUWrite(ASysID, ARegAddr, ADataIndex1, ADataValue1, LDataLen1, AWaitMS);
    }

    /// <summary>
    /// 读浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadDouble(int ARegAddr, out double AValue) => RTUReadDouble(FSysID, ARegAddr, out AValue);

    /// <summary>
    /// 读浮点通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadDouble2(int ARegAddr, out double AValue, int AWaitMS) => RTUReadDouble(FSysID, ARegAddr, out AValue, AWaitMS);

    /// <summary>
    /// 读浮点通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadDouble(int ASysID, int ARegAddr, out double AValue, int AWaitMS = 0)
    {
        int LDataLen1;
        double[] data1;
        int i1;
        LDataLen1 = 1;
        AValue = 0;
        var WIndex1 = ValueKind.IDX_Float;
        // A reply of NaN is reported as -99 with result 1, as in ReadDouble.
        i1 = DoRTURead(ASysID, ARegAddr, WIndex1, out data1, LDataLen1, AWaitMS);
        if (i1 == 1)
        {
            if (double.IsNaN(data1[0]))
            {
                AValue = -99;
                return i1;
            }

            AValue = data1[0];
        }

        return i1;
    }

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadUINT(int ARegAddr, out uint AValue) => RTUReadUINT(FSysID, ARegAddr, out AValue);

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadUINT2(int ARegAddr, out uint AValue, int AWaitMS) => RTUReadUINT(FSysID, ARegAddr, out AValue, AWaitMS);

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadUINT(int ASysID, int ARegAddr, out uint AValue, int AWaitMS = 0)
    {
        int LDataLen1;
        double[] data1;
        int i1;
        LDataLen1 = 1;
        AValue = 0;
        var WIndex1 = ValueKind.IDX_UINT;
        // Rounds to the nearest integer and throws OverflowException if the decoded value falls
        // outside the uint range.
        i1 = DoRTURead(ASysID, ARegAddr, WIndex1, out data1, LDataLen1, AWaitMS);
        if (i1 == 1)
        {
            AValue = System.Convert.ToUInt32(data1[0]);
        }

        return i1;
    }

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadInt(int ARegAddr, out int AValue) => RTUReadInt(FSysID, ARegAddr, out AValue);

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadInt2(int ARegAddr, out int AValue, int AWaitMS) => RTUReadInt(FSysID, ARegAddr, out AValue, AWaitMS);

    /// <summary>
    /// 读整数通道
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="AValue">通道值</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadInt(int ASysID, int ARegAddr, out int AValue, int AWaitMS = 0)
    {
        int LDataLen1;
        double[] data1;
        int i1;
        LDataLen1 = 1;
        AValue = 0;
        // The signed read requests the unsigned kind and reinterprets the bits, so 4294967295
        // becomes -1.
        var WIndex1 = ValueKind.IDX_UINT;
        i1 = DoRTURead(ASysID, ARegAddr, WIndex1, out data1, LDataLen1, AWaitMS);
        if (i1 == 1)
        {
            var UData1 = System.Convert.ToUInt32(data1[0]);
            AValue = unchecked((int)UData1);
        }

        return i1;
    }

    /// <summary>
    /// 读Buffer
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="ARegCount">读取数量</param>
    /// <param name="ADataMode">读取数据类型，0为int数据，1为uint数据，10为浮点数据</param>
    /// <param name="ADataValue">读取的数据</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadBuffer(int ARegAddr, int ARegCount, int[] ADataMode, out double[] ADataValue) => RTUReadBuffer(FSysID, ARegAddr, ARegCount, ADataMode, out ADataValue);

    /// <summary>
    /// 读Buffer
    /// </summary>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="ARegCount">读取数量</param>
    /// <param name="ADataMode">读取数据类型，0为int数据，1为uint数据，10为浮点数据</param>
    /// <param name="ADataValue">读取的数据</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadBuffer2(int ARegAddr, int ARegCount, int[] ADataMode, out double[] ADataValue, int AWaitMS) => RTUReadBuffer(FSysID, ARegAddr, ARegCount, ADataMode, out ADataValue, AWaitMS);

    /// <summary>
    /// 读Buffer
    /// </summary>
    /// <param name="ASysID">设备号</param>
    /// <param name="ARegAddr">通道地址</param>
    /// <param name="ARegCount">读取数量</param>
    /// <param name="ADataMode">读取数据类型，0为int数据，1为uint数据，10为浮点数据</param>
    /// <param name="ADataValue">读取的数据</param>
    /// <param name="AWaitMS">通讯接收超时时间</param>
    /// <returns>返回1表示成功</returns>
    public int RTUReadBuffer(int ASysID, int ARegAddr, int ARegCount, int[] ADataMode, out double[] ADataValue, int AWaitMS = 0)
    {
        // ARegCount sets both the number of kinds and the number of values requested. ADataMode
        // entries map 0 to int, 1 to uint and 10 to float.
        ADataValue = null;
        var LDataValue1 = new ValueKind[ARegCount];

        for (int i1 = 0; i1 < LDataValue1.Length; i1++)
        {
            // A position past the end of ADataMode, or a mode other than 0, 1 or 10, keeps
            // default(ValueKind) for that value.
            if (i1 < ADataMode.Length)
            {
                if (ADataMode[i1] == 0)
                    LDataValue1[i1] = ValueKind.IDX_INT;
                else if (ADataMode[i1] == 1)
                    LDataValue1[i1] = ValueKind.IDX_UINT;
                else if (ADataMode[i1] == 10)
                    LDataValue1[i1] = ValueKind.IDX_Float;
            }
        }

        return DoRTUReadBuffer(ASysID, ARegAddr, LDataValue1, out ADataValue, ARegCount, AWaitMS);
    }

    #endregion 二代通讯格式下读写. 带超时时间.

    #region 透传通讯函数

    // 透传通讯函数
    /// <summary>
    /// 发送数据
    /// </summary>
    /// <param name="ABuffer">要发送的数据</param>
    /// <param name="ABufferSize">要发送的数据大小</param>
    /// <returns>返回1表示成功</returns>
    public int TXDataWrite(byte[] ABuffer, int ABufferSize)
    {
        // Writes the caller's bytes as they are, with no framing, connection check or DebugRun
        // shortcut. It returns 1 on the first successful write.
        var result = 0;
        {
            for (int iRetry = 0; iRetry < FSendNum; iRetry++)
            {
                if (FPort.Write(ABuffer, ABufferSize))
                {
                    result = 1;
                    break;
                }
            }
        }

        return result;
    }

    /// <summary>
    /// 此函数未实现
    /// </summary>
    public void TXDataRead()
    {
    }

    /// <summary>
    /// 发送数据并接收返回数据
    /// </summary>
    /// <param name="ABuffer">要发送的数据</param>
    /// <param name="ABufferSize">要发送的数据大小</param>
    /// <param name="AOutData">返回读到的数据</param>
    /// <returns>读到的字节数</returns>
    public int TXDataWriteAndRead(byte[] ABuffer, int ABufferSize, out byte[] AOutData)
    {
        // Returns the byte count of the first non-empty reply. AOutData holds whatever the last
        // Read produced, even when all tries fail and the result is 0.
        var result = 0;
        AOutData = null;

        for (int i1 = 0; i1 < FSendNum; i1++)
        {
            var ri1 = FPort.Read(ABuffer, ABufferSize, out AOutData, -1);
            if (ri1 > 0)
            {
                result = ri1;

                break;
            }
        }

        return result;
    }

    #endregion 透传通讯函数
}
