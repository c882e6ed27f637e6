/*
 * Drives a two-channel CAN device through an SDK port base class and a separate TCP data
 * connection (`sdkc`), and adds a TCP reachability probe, a background worker, debug logging and
 * INI/Win32 helpers. Channel settings are plain 32-bit registers read and written through the base
 * class, with each address computed as a base number plus the channel. Outgoing frames are packed
 * into a block of 32-bit words and sent over `sdkc`, and incoming frames are taken from its packet
 * queue and unpacked. `LoadObj` must run before any member that touches `sdkc`, and `OpenEx` opens
 * the LAN port before joining the data node. `DebugLog` and `IniFile` take their file names,
 * sections and format strings from `StringTable` lookups.
 */
using System;
using System.Threading;
using System.Net.Sockets;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Runtime.InteropServices;
using Raize.CodeSiteLogging;
using NSDK2020;
using TcpNetwork;
using PacketModels;
using Protocol;
using Interop;

namespace Device.Can
{
    public class CanPort : NTXPort2020CS
    {
        public const Int32 CWM_OnReadData = 3066;
        /// <summary>
        /// Static probe state shared by every CanPort instance: `DoCheckTCP` clears it,
        /// `TCPCallBack` fills it, and `TCPDone` wakes the waiting caller.
        /// </summary>
        private static Boolean TCPConnected = false;
        private static Exception TCPException;
        private static ManualResetEvent TCPDone = new ManualResetEvent(false);
        /// <summary>
        /// Maximum data bytes per frame; `ReceiveData` clamps the decoded count to this value
        /// before allocating its output array.
        /// </summary>
        public const Int32 C_DataFixLen = 8;

        /// <summary>
        /// Data connection created in `LoadObj` and dropped in `FreeObj`; the members that use it
        /// without a null check throw if it is absent.
        /// </summary>
        private TcpConnection sdkc;

        /// <summary>
        /// The base result is ignored and 1 is always returned, and an existing connection object
        /// is reused rather than replaced.
        /// </summary>
        public override Int32 LoadObj()
        {
            Int32 result = base.LoadObj();
            if (sdkc == null) sdkc = new TcpConnection();
            return 1;
        }

        /// <summary>
        /// The connection is reset and released before the base object is freed. As with `LoadObj`,
        /// 1 is returned whatever the base reports.
        /// </summary>
        public override Int32 FreeObj()
        {
            if (sdkc != null) sdkc.Reset();
            sdkc = null;
            Int32 result = base.FreeObj();
            return 1;
        }

        /// <summary>
        /// In debug mode no hardware is touched and 1 is returned. Otherwise the data node is
        /// joined only when `OpenLAN` returns 1, and the result of whichever step ran last is
        /// passed back.
        /// </summary>
        public override Int32 OpenEx(String ALanIP, Int32 ALanPort, Int32 AID)
        {
            Int32 result;
            if (!DebugRun)
            {
                result = OpenLAN(false, ALanIP, ALanPort, AID);
                if (result == 1)
                    result = EntryDataNode(ALanIP, ALanPort, AID);
            }
            else
                result = 1;
            return result;
        }

        /// <summary>
        /// TCP opening is not supported by this port and always reports 0.
        /// </summary>
        public override Int32 OpenTCP(String ALanIP, Int32 ALanPort, Int32 AID)
        {
            return 0;
        }

        public override Int32 OpenUDP(String ALanIP, Int32 ALanPort, Int32 AID)
        {
            return OpenLAN(false, ALanIP, ALanPort, AID);
        }

        /// <summary>
        /// Leaves the data node (which clears register 80) before the base port closes, so the
        /// register write still has an open port.
        /// </summary>
        public override Int32 Close()
        {
            LeaveDataNode();
            if (sdkc != null) sdkc.Disconnect();
            return base.Close();
        }

        /// <summary>
        /// Falls back to an empty string when no connection object exists; `GetJTRXString` follows
        /// the same pattern for received data.
        /// </summary>
        public override String GetJTTXString()
        {
            if (sdkc != null)
                return sdkc.FormatLastSent();
            else
                return "";
        }

        public override String GetJTRXString()
        {
            if (sdkc != null)
                return sdkc.FormatLastReceived();
            else
                return "";
        }

        private Int32 PutUINTEx(Int32 AAddr, UInt32 AValue)
        {
            return WriteUINT(AAddr, AValue);
        }

        /// <summary>
        /// Returns 8888 when the register read does not report 1. Callers cannot tell that result
        /// from a register that really holds 8888.
        /// </summary>
        private UInt32 GetUINTEx(Int32 AAddr)
        {
            UInt32 AValue;
            if (ReadUINT(AAddr, out AValue) == 1)
                return Convert.ToUInt32(AValue);
            else
                return 8888;
        }

        /// <summary>
        /// Register map: baud rates sit at 3+Chn, filter IDs at 5+Chn, read state at 7+Chn, the TX
        /// timeout at 9, RX error counts at 10+Chn and TX error counts at 12+Chn. With channels 0
        /// and 1, baud uses 3 and 4 and the filter IDs use 5 and 6.
        /// </summary>
        public Int32 PutBaud(Int32 Chn, UInt32 AValue)
        {
            return PutUINTEx(3 + Chn, AValue);
        }

        public UInt32 GetBaud(Int32 Chn)
        {
            return GetUINTEx(3 + Chn);
        }

        public Int32 PutFiltID(Int32 Chn, UInt32 AValue)
        {
            return PutUINTEx(5 + Chn, AValue);
        }

        public UInt32 GetFiltID(Int32 Chn)
        {
            return GetUINTEx(5 + Chn);
        }

        public Int32 PutRState(Int32 Chn, UInt32 AValue)
        {
            return PutUINTEx(7 + Chn, AValue);
        }

        public UInt32 GetRState(Int32 Chn)
        {
            return GetUINTEx(7 + Chn);
        }

        public Int32 PutTXTimeout(UInt32 AValue)
        {
            return PutUINTEx(9, AValue);
        }

        public UInt32 GetTXTimeout()
        {
            return GetUINTEx(9);
        }

        /// <summary>
        /// Returns -1 on a failed read. A register value above Int32.MaxValue makes Convert.ToInt32
        /// throw, and this method does not catch that.
        /// </summary>
        public Int32 GetRXErrCount(Int32 Chn)
        {
            UInt32 AValue;
            Int32 AAddr = 10 + Chn;
            if (ReadUINT(AAddr, out AValue) == 1)
                return Convert.ToInt32(AValue);
            else
                return -1;
        }

        public Int32 GetTXErrCount(Int32 Chn)
        {
            UInt32 AValue;
            Int32 AAddr = 12 + Chn;
            if (ReadUINT(AAddr, out AValue) == 1)
                return Convert.ToInt32(AValue);
            else
                return -1;
        }

        /// <summary>
        /// Applies the same baud rate and read-state flag to both channels, sets each filter ID to
        /// all bits set, and then sets one shared TX timeout. Each write's result is discarded.
        /// </summary>
        public void InitQConfig(Int32 ABoud, Boolean RStateEnabled)
        {
            UInt32 DRStateValue;

            if (RStateEnabled)
                DRStateValue = 1;
            else
                DRStateValue = 0;

            for (Int32 icc = 0; icc <= 1; icc++)
            {
                this.PutBaud(icc, Convert.ToUInt32(ABoud));
                this.PutFiltID(icc, 0xFFFFFFFF);
                this.PutRState(icc, DRStateValue);
            }
            this.PutTXTimeout(1000000);
        }

        /// <summary>
        /// Builds a 14-word block (registers 15 through 28, 56 bytes) and sends it over the data
        /// connection. Returns the send result, 1 in debug mode, or -88 with `FLastError` set if
        /// anything throws.
        /// </summary>
        public Int32 SendData(Int32 Chn, UInt32 RTXID, Int32 IDE, Int32 RTR, Byte[] AData, Int32 DataCount)
        {
            Int32 result = 0;
            try
            {
                Int32 sAddr = 15;
                // Items = 28 - 15 + 1 = 14, so TestCount = 56. That covers 5 header values, 8 data
                // slots and 1 trailing value.
                Int32 Items = 28 - sAddr + 1;
                Int32 TestCount = Items * 4;
                Byte[] vData = new Byte[TestCount];
                Int32 pw = 0;
                pw = FrameCodec.WriteInt32(Chn, ref vData, pw);
                pw = FrameCodec.WriteUInt32(RTXID, ref vData, pw);
                pw = FrameCodec.WriteInt32(IDE, ref vData, pw);
                pw = FrameCodec.WriteInt32(RTR, ref vData, pw);
                Int32 sCount = DataCount;
                // Only the stored count is clamped. For example, DataCount 12 is stored as 8,
                // while a negative DataCount is stored unchanged.
                if (sCount > 8) sCount = 8;
                pw = FrameCodec.WriteInt32(sCount, ref vData, pw);
                // Exactly 8 slots are always written, one byte per 32-bit word, and slots past the
                // end of AData (or all of them when AData is null) are filled with zero. The count
                // written above is taken from DataCount and not from AData.Length.
                for (Int32 ic = 0; ic < 8; ic++)
                {
                    Byte vbyte = 0x00;
                    if (AData != null)
                        if (ic < AData.Length)
                            vbyte = AData[ic];
                    pw = FrameCodec.WriteUInt32(vbyte, ref vData, pw);
                }
                // Final word of the block, always written as 1 after the data slots.
                pw = FrameCodec.WriteUInt32(1, ref vData, pw);
                // In normal mode `sdkc` must be non-null here. If it is null, the resulting
                // exception is caught below and reported as -88.
                if (!DebugRun)
                    result = sdkc.SendBuffer(sAddr, Items, vData, TestCount);
                else
                    result = 1;
            }
            catch (Exception e)
            {
                FLastError = e.Message;
                result = -88;
            }
            return result;
        }

        /// <summary>
        /// The capture buffer size is read from and stored in the connection's `Mode` property.
        /// </summary>
        public Int32 GetCapBufSize()
        {
            return sdkc.Mode;
        }

        public void PutCapBufSize(Int32 AValue)
        {
            sdkc.Mode = AValue;
        }

        public void SetMsgHandle(IntPtr AHnd)
        {
            sdkc.WindowHandle = AHnd;
        }

        /// <summary>
        /// Returns 1 at once if the connection is already up, -20 for an empty address, and 0 if
        /// `Connect` does not return 1. In that failing case registers 80 and 14 have already been
        /// written 0.
        /// </summary>
        private Int32 EntryDataNode(String ALanIP, Int32 ALanPort, Int32 AID)
        {
            Int32 result = 0;
            if (sdkc.IsConnected)
            {
                result = 1;
                return result;
            }
            if (String.IsNullOrEmpty(ALanIP))
            {
                FLastError = "@@(Property is null or empty.)";
                result = -20;
                return result;
            }
            if (!DebugRun)
            {
                // Both registers are cleared through the port before the data connection is
                // opened. The connection then re-enables function 80 through its own command
                // channel once its client id is set.
                WriteUINT(80, 0); //1=打开功能 0=停止功能
                WriteUINT(14, 0);
                if (sdkc.Connect(ALanIP, ALanPort) != 1)
                    return result;
                sdkc.ClientId = AID;
                sdkc.SendCommandWithValue(80, 1);
            }
            result = 1;
            return result;
        }

        /// <summary>
        /// The data connection is dropped first, then register 80 is cleared through the port. In
        /// debug mode nothing is done, and 1 is always returned.
        /// </summary>
        private Int32 LeaveDataNode()
        {
            if (!DebugRun)
            {
                if (sdkc != null) sdkc.Disconnect();
                WriteUINT(80, 0);  //停止功能
            }
            return 1;
        }

        /// <summary>
        /// Only 1 sends the enable command. Any other value, such as 2 or -1, sends 0.
        /// </summary>
        public Int32 PutCapEnable(Int32 AEnable)
        {
            Int32 result;

            if (!DebugRun)
            {
                if (AEnable == 1)
                    result = sdkc.SendCommandWithValue(80, 1);
                else
                    result = sdkc.SendCommandWithValue(80, 0);
            }
            else
                result = 1;
            return result;
        }


        /// <summary>
        /// Number of received packets still queued on the data connection and not yet taken by
        /// `ReceiveData`.
        /// </summary>
        public Int32 GetCapDataCount()
        {
            return sdkc.ReceivedPackets.Count;
        }

        /// <summary>
        /// Takes one packet off the queue. Returns 0 when the queue is empty or the payload is
        /// empty, 1 when decoding succeeds, and -88 with `FLastError` set if decoding throws.
        /// </summary>
        public Int32 ReceiveData(out UInt32 APacketItem, out Int32 AChn, out UInt32 ARTXID, out Int32 AIDE, out Int32 ARTR, out Byte[] AData, out Int32 ADataCount)
        {
            Int32 result = 0;

            APacketItem = 0;
            AChn = 0;
            ARTXID = 0;
            AIDE = 0;
            ARTR = 0;
            ADataCount = 0;
            AData = null;

            ReceivedPacket pb = sdkc.DequeuePacket();
            // All out values are already zeroed, so an empty queue leaves them at zero and AData
            // null.
            if (pb == null) return result;

            AChn = pb.Kind;
            APacketItem = pb.Id;

            // Channel and packet id are filled before this check, so a zero-length packet still
            // reports them even though 0 is returned.
            if (pb.PayloadLength <= 0) return result;
            var TempData = new Byte[pb.PayloadLength];
            pb.Payload.CopyTo(TempData, 0);

            try
            {
                // The payload is read as 32-bit words. Words 0 to 2 are skipped, and the frame ID,
                // IDE, RTR and data count follow at byte offsets 12, 16, 20 and 24. Data words
                // then start at byte offset 28.
                Int32 pos = 0;
                pos += 4;
                pos += 4;
                pos += 4;
                ARTXID = FrameCodec.ReadUInt32(ref TempData, pos, 0);
                pos += 4;
                AIDE = FrameCodec.ReadInt32(ref TempData, pos, -99);
                pos += 4;
                ARTR = FrameCodec.ReadInt32(ref TempData, pos, -99);
                pos += 4;
                ADataCount = FrameCodec.ReadInt32(ref TempData, pos, -99);
                pos += 4;
                // A count of 12 becomes 8. A negative count makes the array allocation throw,
                // which is reported as -88.
                if (ADataCount > C_DataFixLen) ADataCount = C_DataFixLen;
                AData = new Byte[ADataCount];
                Int32 apos = 0;
                UInt32 vValue;
                for (Int32 i = 0; i < ADataCount; i++)
                {
                    // Each data byte comes from its own 32-bit word. A word above 255 makes
                    // Convert.ToByte throw, and the whole call then returns -88 with the partly
                    // filled outputs.
                    vValue = FrameCodec.ReadUInt32(ref TempData, pos, 0);
                    AData[apos] = Convert.ToByte(vValue);
                    apos++;
                    pos += 4;
                }
                result = 1;
            }
            catch (Exception e)
            {
                result = -88;
                FLastError = e.Message;
            }
            return result;
        }

        /// <summary>
        /// Returns true without probing when the port is already connected or in debug mode, and
        /// false for an empty address. Port 0 is replaced by 8000. The wait is AWaitSecond × 1000
        /// ms, so 5 gives 5000, while 0 or a negative value falls back to 3000.
        /// </summary>
        public Boolean CheckTCP(String ALanIP, Int32 ALanPort, Int32 AWaitSecond = 5)
        {
            Boolean vResult = false;
            if (Connected == 1) { vResult = true; return vResult; }
            if (String.IsNullOrEmpty(ALanIP)) return vResult;
            if (DebugRun) { vResult = true; return vResult; }
            Int32 vPort = ALanPort;
            if (vPort == 0) vPort = 8000;
            Int32 vWaitMS = AWaitSecond * 1000;
            if (vWaitMS <= 0) vWaitMS = 3000;
            vResult = DoCheckTCP(ALanIP, vPort, vWaitMS);
            return vResult;
        }

        /// <summary>
        /// Starts an asynchronous connect and waits on the shared event. The result is true only if
        /// the callback signals within the wait and recorded a successful `EndConnect`. On success
        /// or timeout the probe client is closed, and any exception is swallowed, giving false.
        /// </summary>
        private Boolean DoCheckTCP(String AIP, Int32 APort, Int32 AWaitTime)
        {
            Boolean result = false;
            // The shared event and error are cleared before each probe, so a previous probe's
            // signal is not mistaken for this one.
            TCPDone.Reset();
            TCPException = null;
            TcpClient tmptc = new TcpClient();
            try
            {
                tmptc.BeginConnect(AIP, APort, TCPCallBack, tmptc);
                if (TCPDone.WaitOne(AWaitTime, false))
                {
                    if (TCPConnected) result = true;
                    tmptc.Close();
                }
                else
                    tmptc.Close();
            }
            catch { }
            tmptc = null;
            return result;
        }

        /// <summary>
        /// Runs on a thread-pool thread when the connect attempt ends. `EndConnect` throws if the
        /// connection failed, and the exception is stored in `TCPException` with the flag left
        /// false.
        /// </summary>
        private static void TCPCallBack(IAsyncResult state)
        {
            try
            {
                TCPConnected = false;
                TcpClient OldClient = state.AsyncState as TcpClient;
                if (OldClient.Client != null)
                {
                    OldClient.EndConnect(state);
                    TCPConnected = true;
                }
            }
            catch (Exception err)
            {
                TCPConnected = false;
                TCPException = err;
            }
            finally
            {
                // The event is always set, on success or failure, so the waiting caller in
                // `DoCheckTCP` wakes before its timeout.
                TCPDone.Set();
            }
        }
    }
}

namespace Workers
{
    /// <summary>
    /// Runs `DoWork` on a background thread, which does not keep the process alive, and raises
    /// `Tick` after it. Subclasses override `DoWork` and can poll `IsStopped` to end their own
    /// loops.
    /// </summary>
    internal class PeriodicWorker
    {
        protected System.DateTime lastTick;
        protected System.Threading.Thread workerThread;
        protected Boolean stopped;
        protected Int32 intervalMs;
        protected Int32 priority;
        public event System.EventHandler Tick;
        public Boolean IsStopped
        {
            get
            {
                return stopped;
            }
        }
        public PeriodicWorker()
        {
        }
        public Int32 Priority
        {
            get
            {
                return priority;
            }
            set
            {
                priority = value;
            }
        }
        /// <summary>
        /// Runs on the worker thread, so `Tick` handlers are called there and not on the thread
        /// that called `Start`.
        /// </summary>
        protected void OnTick()
        {
            DoWork();
            if (Tick != null)
                Tick(this, new EventArgs());
        }
        protected virtual void DoWork()
        {
        }
        /// <summary>
        /// Each call creates and starts a new thread running `OnTick`, replacing the stored
        /// reference without touching any previous thread.
        /// </summary>
        public void Start()
        {
            stopped = false;
            workerThread = new System.Threading.Thread(OnTick);
            workerThread.IsBackground = true;
            workerThread.Start();
        }
        /// <summary>
        /// The flag is set before the thread is aborted, so a `DoWork` loop that checks `IsStopped`
        /// sees it.
        /// </summary>
        public void Stop()
        {
            stopped = true;
            if (workerThread != null)
                workerThread.Abort();
            workerThread = null;
        }
        protected void SleepMs(Int32 milliseconds)
        {
            System.Threading.Thread.Sleep(milliseconds);
        }
        protected void SleepOneMs()
        {
            System.Threading.Thread.Sleep(1);
        }
    }
}

/// <summary>
/// Debug output switches plus writers that send text to CodeSite, to Trace, or to both, depending
/// on those switches.
/// </summary>
internal static class DebugLog
{
    private static Boolean logEnabled;
    public static Boolean LogEnabled
    {
        get
        {
            return logEnabled;
        }
        set
        {
            logEnabled = value;
        }
    }
    private static Boolean verboseEnabled;
    public static Boolean VerboseEnabled
    {
        get
        {
            return verboseEnabled;
        }
        set
        {
            verboseEnabled = value;
        }
    }
    private static Boolean winDebugView;
    public static Boolean WinDebugView
    {
        get
        {
            return winDebugView;
        }
        set
        {
            winDebugView = value;
        }
    }
    private static Boolean codeSiteEnabled;
    public static Boolean CodeSiteEnabled
    {
        get
        {
            return codeSiteEnabled;
        }
        set
        {
            codeSiteEnabled = value;
        }
    }
    /// <summary>
    /// Looks for a settings file in the base directory resolved by `IniFile.GetBaseDirectory`.
    /// </summary>
    public static Boolean IniFileExists()
    {
        return File.Exists(IniFile.GetBaseDirectory() + StringTable.Get(-226818429 ^ -226819535));
    }
    public static void LoadSettings()
    {
        // Each switch is on only when its INI value parses to exactly 1. A missing file, missing
        // key or unparsable value falls back to 0, which means off.
        WinDebugView = IniFile.ReadIniIntValue(StringTable.Get(1115678941 ^ 472669189 ^ 1582542896), StringTable.Get(~112620 ^ -111343), 0) == 1;
        CodeSiteEnabled = IniFile.ReadIniIntValue(StringTable.Get(1957371215 ^ 1957370279), StringTable.Get(~-312560238 ^ 312561523), 0) == 1;
    }
    public static void Noop()
    {
    }
    /// <summary>
    /// `force` sends to both CodeSite and Trace regardless of the switches. Without it, each target
    /// is used only when its own switch is on.
    /// </summary>
    public static void Write(String message, Boolean force = false)
    {
        if (force)
        {
            CodeSite.SendMsg(message);
            Trace.WriteLine(message);
            return;
        }
        if (CodeSiteEnabled)
            CodeSite.SendMsg(message);
        if (WinDebugView)
            Trace.WriteLine(message);
    }

    public static void WriteLine(String message)
    {
        Write(message, false);
    }

    /// <summary>
    /// Formats the first `count` bytes, each followed by a separator, and writes the text through
    /// the unforced path. A null array writes nothing, and `count` must not exceed data.Length.
    /// </summary>
    public static void WriteBytes(Byte[] data, Int32 count, String caption = "")
    {
        if (data == null) return;
        StringBuilder sb = new StringBuilder();
        String tmpstr = "";
        for (Int32 i = 0; i < count; i++)
        {
            sb.Append(data[i].ToString(StringTable.Get(1006143643 >> 6 ^ 15722066)));
            sb.Append(StringTable.Get(1668859538 ^ 1668858792));
        }
        // A non-empty caption is joined to the hex text with a separator string. An empty caption
        // writes the hex text alone.
        if (caption != "")
        {
            tmpstr = caption + StringTable.Get(-1846813513 ^ -1846814217) + sb.ToString();
        }
        else
        {
            tmpstr = sb.ToString();
        }
        Write(tmpstr, false);
    }
}

/// <summary>
/// Plain holder for frame fields. Both byte arrays are allocated at 4 bytes each on construction,
/// and the other fields start at their defaults.
/// </summary>
internal class FrameBuffer
{
    public Byte[] WordA, WordB;
    public bool RemoteRequest;
    public Int32 Channel, ExtendedId;
    public int Count;
    public FrameBuffer()
    {
        WordA = new byte[4];
        WordB = new byte[4];
    }
}

namespace Interop
{
    /// <summary>
    /// Win32 imports plus helpers for reading and writing one INI file in the base directory, and
    /// for converting between text, numbers and booleans.
    /// </summary>
    internal static class IniFile
    {
        [DllImport("kernel32", EntryPoint = "WritePrivateProfileString")]
        public static extern long WritePrivateProfileString(String section, String key, String value, String filePath);
        [DllImport("kernel32", EntryPoint = "GetPrivateProfileString")]
        public static extern long GetPrivateProfileString(String section, String key, String defaultValue, StringBuilder retVal, Int32 size, String filePath);
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
        public static extern void PostMessage(IntPtr hWnd, Int32 msg, Int32 wParam, Int32 lParam);
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = CharSet.Unicode)]
        public static extern void PostMessage(IntPtr hWnd, Int32 msg, IntPtr wParam, IntPtr lParam);
        [DllImport("shell32.dll", EntryPoint = "ShellExecute")]
        public static extern IntPtr ShellExecute(IntPtr hwnd, String operation, String file, String parameters, String directory, FenveDor.ZWin_ShowCommands showCmd);
        public static Boolean IsEnabled = false;
        public static IntPtr MainHandle = new IntPtr(0);
        public static String BaseDirectory = "";

        /// <summary>
        /// An empty `BaseDirectory` means the process's current directory is used. The result
        /// always ends in a backslash, so a file name can be appended directly.
        /// </summary>
        public static String GetBaseDirectory()
        {
            String vResult;
            if (BaseDirectory == "")
                vResult = System.Environment.CurrentDirectory;
            else
                vResult = BaseDirectory;
            if (vResult[vResult.Length - 1] != '\\')
                vResult = vResult + StringTable.Get(-1846813513 ^ -1846814223);
            return vResult;
        }

        private static String GetIniFileName()
        {
            return GetBaseDirectory() + StringTable.Get(~1699905342 ^ -1699904115);
        }

        /// <summary>
        /// When the file does not exist, `defaultValue` is returned without calling the API. Values
        /// longer than the 1024-character buffer are truncated by `GetPrivateProfileString`.
        /// </summary>
        public static String ReadIniString(String section, String key, String defaultValue)
        {
            String value, fileName;
            value = defaultValue;
            fileName = GetIniFileName();
            if (File.Exists(fileName))
            {
                StringBuilder buffer = new StringBuilder(1024);
                GetPrivateProfileString(section, key, defaultValue, buffer, 1024, fileName);
                value = buffer.ToString();
            }
            return value;
        }

        /// <summary>
        /// The default is passed through as text, so a missing key yields it. Stored text that does
        /// not parse as an Int32, such as "12a", also returns `defaultValue`. `ReadIniIntValue`
        /// behaves identically.
        /// </summary>
        public static Int32 ReadIniInt(String section, String key, Int32 defaultValue)
        {
            String value;
            value = ReadIniString(section, key, Convert.ToString(defaultValue));
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception err)
            {
                return defaultValue;
            }
        }

        public static Int32 ReadIniIntValue(String section, String key, Int32 defaultValue)
        {
            String value;
            value = ReadIniString(section, key, Convert.ToString(defaultValue));
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception err)
            {
                return defaultValue;
            }
        }

        public static Double ReadIniDouble(String section, String key, Double defaultValue)
        {
            return Convert.ToDouble(ReadIniString(section, key, Convert.ToString(defaultValue)));
        }

        public static Double ReadIniDoubleSafe(String section, String key, Double defaultValue)
        {
            String value;
            value = ReadIniString(section, key, Convert.ToString(defaultValue));
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception err)
            {
                return defaultValue;
            }
        }

        /// <summary>
        /// The INI file name always comes from `GetIniFileName`, and `WritePrivateProfileString`
        /// creates the file if it is absent. The Int and Double writers all format with
        /// Convert.ToString and pass the text through here.
        /// </summary>
        public static void WriteIniString(String section, String key, String value)
        {
            String fileName;
            fileName = GetIniFileName();
            WritePrivateProfileString(section, key, value, fileName);
        }

        public static void WriteIniInt(String section, String key, Int32 value)
        {
            WriteIniString(section, key, Convert.ToString(value));
        }

        public static void WriteIniInteger(String section, String key, Int32 value)
        {
            WriteIniString(section, key, Convert.ToString(value));
        }

        public static void WriteIniDouble(String section, String key, Double value)
        {
            WriteIniString(section, key, Convert.ToString(value));
        }

        public static void WriteIniDoubleValue(String section, String key, Double value)
        {
            WriteIniString(section, key, Convert.ToString(value));
        }

        public static Int32 BoolToInt(Boolean value)
        {
            if (value)
                return 1;
            else
                return 0;
        }

        public static Boolean IntToBool(Int32 value)
        {
            if (value != 0)
                return true;
            else
                return false;
        }

        public static Int32 ParseInt(String value)
        {
            return Convert.ToInt32(value);
        }

        public static Int32 ObjectToInt(Object value)
        {
            return Convert.ToInt32(value);
        }

        /// <summary>
        /// The explicit null check matters because Convert.ToInt32 turns a null string into 0,
        /// whereas here null yields `defaultValue`. Unparsable text also yields `defaultValue`.
        /// </summary>
        public static Int32 ParseIntOrDefault(String value, Int32 defaultValue)
        {
            if (value == null) return defaultValue;
            try
            {
                return Convert.ToInt32(value);
            }
            catch (Exception err)
            {
                return defaultValue;
            }
        }

        public static Double ParseDouble(String value)
        {
            return Convert.ToDouble(value);
        }

        public static Double ObjectToDouble(Object value)
        {
            return Convert.ToDouble(value);
        }

        /// <summary>
        /// Null and unparsable text return `defaultValue`. Parsing follows the current culture, so
        /// "1.5" and "1,5" can be read differently depending on locale settings.
        /// </summary>
        public static Double ParseDoubleOrDefault(String value, Double defaultValue)
        {
            if (value == null) return defaultValue;
            try
            {
                return Convert.ToDouble(value);
            }
            catch (Exception err)
            {
                return defaultValue;
            }
        }
    }
}
