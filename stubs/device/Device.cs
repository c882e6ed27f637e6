// Stand-in for an instrument (devices are not rebuilt, see README): a loopback device on
// 127.0.0.1 that speaks the register protocol of 022_Transport, framed (FrameCodec: read 0x1A ->
// 0x8A, write 0x1B -> 0x8B, 16-bit byte-sum checksum, trailer 0A 0D) and RTU (ProtocolCodec: read
// 0x03, write 0x10, CRC-16). It keeps a register table per SysID, loaded from a text file,
// answers each read with the stored values and stores each write.
// Usage: mono Device.exe <udp|tcp> [port, default 7000] [register file, default Registers.txt]
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using NSDK2020;

namespace Device
{
  /// <summary>
  /// 32-bit registers by SysID and address; a float is kept as its bit pattern, text as ASCII
  /// bytes in wire order. A register never written reads as 0; a write to SysID 255 (broadcast)
  /// goes to every SysID that the table holds.
  /// </summary>
  public class TRegisterTable
  {
    private readonly Dictionary<int, Dictionary<int, uint>> FTables = new Dictionary<int, Dictionary<int, uint>>();

    public uint Get(int ASysID, int ARegAddr)
    {
      lock (FTables)
      {
        Dictionary<int, uint> LTable;
        uint LValue;
        if (FTables.TryGetValue(ASysID, out LTable) && LTable.TryGetValue(ARegAddr, out LValue))
          return LValue;
        return 0;
      }
    }

    public void Put(int ASysID, int ARegAddr, uint AValue)
    {
      lock (FTables)
      {
        if (ASysID == 255)
        {
          foreach (var LEach in FTables.Values) LEach[ARegAddr] = AValue;
          return;
        }
        Dictionary<int, uint> LTable;
        if (!FTables.TryGetValue(ASysID, out LTable))
          FTables[ASysID] = LTable = new Dictionary<int, uint>();
        LTable[ARegAddr] = AValue;
      }
    }

    /// <summary>
    /// Lines "SysID Register Value"; '#' starts a comment. Value: an integer, a number with a
    /// point (a float), or "text" over consecutive registers.
    /// </summary>
    public void LoadFromFile(string AFileName)
    {
      foreach (var SLine in File.ReadAllLines(AFileName))
      {
        var S1 = SLine.Trim();
        if (S1 == "" || S1.StartsWith("#")) continue;
        var SParts = S1.Split(new[] { ' ', '\t' }, 3, StringSplitOptions.RemoveEmptyEntries);
        var LSysID = ParseInt(SParts[0]);
        var LAddr = ParseInt(SParts[1]);
        var SValue = SParts[2].Trim();
        if (SValue.StartsWith("\""))
        {
          var LText = Encoding.ASCII.GetBytes(SValue.Trim('"'));
          for (var i = 0; i < LText.Length; i += 4)
          {
            var LWord = new byte[4];
            Array.Copy(LText, i, LWord, 0, Math.Min(4, LText.Length - i));
            Put(LSysID, LAddr + i / 4, BitConverter.ToUInt32(LWord, 0));
          }
        }
        else if (SValue.Contains("."))
          Put(LSysID, LAddr, BitConverter.ToUInt32(BitConverter.GetBytes(float.Parse(SValue, CultureInfo.InvariantCulture)), 0));
        else
          Put(LSysID, LAddr, unchecked((uint)ParseInt(SValue)));
      }
    }

    private static int ParseInt(string AValue)
    {
      if (AValue.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
        return int.Parse(AValue.Substring(2), NumberStyles.HexNumber);
      return int.Parse(AValue, CultureInfo.InvariantCulture);
    }
  }

  /// <summary>
  /// Listens on 127.0.0.1 (UDP or TCP) and answers each request from Registers.
  /// </summary>
  public class TLoopbackDevice
  {
    public readonly TRegisterTable Registers = new TRegisterTable();
    private UdpClient FUdp;
    private TcpListener FTcp;
    private volatile bool FStopped;

    /// <summary>
    /// Starts listening; port 0 takes a free port. Returns the port listened on.
    /// </summary>
    public int Start(bool AIsTCP, int APort)
    {
      FStopped = false;
      var LEndPoint = new IPEndPoint(IPAddress.Loopback, APort);
      Thread LThread;
      if (AIsTCP)
      {
        FTcp = new TcpListener(LEndPoint);
        FTcp.Start();
        APort = ((IPEndPoint)FTcp.LocalEndpoint).Port;
        LThread = new Thread(AcceptLoop);
      }
      else
      {
        FUdp = new UdpClient(LEndPoint);
        APort = ((IPEndPoint)FUdp.Client.LocalEndPoint).Port;
        LThread = new Thread(UdpLoop);
      }
      LThread.IsBackground = true;
      LThread.Start();
      return APort;
    }

    public void Stop()
    {
      FStopped = true;
      if (FUdp != null) FUdp.Close();
      if (FTcp != null) FTcp.Stop();
    }

    private void UdpLoop()
    {
      while (!FStopped)
      {
        try
        {
          var LRemote = new IPEndPoint(IPAddress.Any, 0);
          var LRequest = FUdp.Receive(ref LRemote);
          var LReply = Answer(LRequest, LRequest.Length);
          if (LReply != null) FUdp.Send(LReply, LReply.Length, LRemote);
        }
        catch (Exception)
        {
          // A closed socket ends the loop through FStopped; a client gone away is ignored.
        }
      }
    }

    private void AcceptLoop()
    {
      while (!FStopped)
      {
        try
        {
          var LClient = FTcp.AcceptTcpClient();
          var LThread = new Thread(() => TcpLoop(LClient));
          LThread.IsBackground = true;
          LThread.Start();
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// The client sends one request and waits for its reply, so each read is one request.
    /// </summary>
    private void TcpLoop(TcpClient AClient)
    {
      using (AClient)
      {
        var LStream = AClient.GetStream();
        var LBuffer = new byte[1024];
        int LCount;
        try
        {
          while (!FStopped && (LCount = LStream.Read(LBuffer, 0, LBuffer.Length)) > 0)
          {
            var LReply = Answer(LBuffer, LCount);
            if (LReply != null) LStream.Write(LReply, 0, LReply.Length);
          }
        }
        catch (Exception)
        {
        }
      }
    }

    /// <summary>
    /// The reply to one request, or null when nothing is answered (a frame that fails its check,
    /// or a broadcast write to SysID 255).
    /// </summary>
    public byte[] Answer(byte[] ARequest, int ALength)
    {
      var LRequest = new byte[ALength];
      Array.Copy(ARequest, LRequest, ALength);
      if (ALength >= 11 && (LRequest[0] == 26 || LRequest[0] == 27) && NTXConvData.ParseWord(ref LRequest, 1) == ALength
          && LRequest[ALength - 2] == 10 && LRequest[ALength - 1] == 13)
        return AnswerFrame(LRequest, ALength);
      if (ALength >= 8 && Crc16(LRequest, ALength - 2) == (LRequest[ALength - 2] | LRequest[ALength - 1] << 8))
        return AnswerRTU(LRequest, ALength);
      return null;
    }

    private static ushort Checksum(byte[] AFrame)
    {
      var LSum = 0;
      foreach (var B in AFrame) LSum += B;
      return (ushort)LSum;
    }

    /// <summary>
    /// Framed: start, length(2), SysID, register(2), count(2), one byte, 4 bytes a register from
    /// byte 9, checksum(2) over the frame with the checksum zeroed, then 10, 13.
    /// </summary>
    private byte[] AnswerFrame(byte[] ARequest, int ALength)
    {
      var LChecksum = NTXConvData.ParseWord(ref ARequest, ALength - 4);
      ARequest[ALength - 4] = 0;
      ARequest[ALength - 3] = 0;
      if (Checksum(ARequest) != LChecksum) return null;
      var LSysID = ARequest[3];
      var LAddr = NTXConvData.ParseWord(ref ARequest, 4);
      var LCount = NTXConvData.ParseWord(ref ARequest, 6);
      var LIsWrite = ARequest[0] == 27;
      if (LIsWrite)
      {
        for (var i = 0; i < LCount && 9 + i * 4 + 4 <= ALength - 4; i++)
          Registers.Put(LSysID, LAddr + i, NTXConvData.ParseUINT(ref ARequest, 9 + i * 4));
        if (LSysID == 255) return null;
      }
      var LDataCount = LIsWrite ? 0 : LCount;
      var LReply = new byte[13 + LDataCount * 4];
      LReply[0] = (byte)(LIsWrite ? 139 : 138);
      NTXConvData.FillWord((ushort)LReply.Length, ref LReply, 1);
      LReply[3] = LSysID;
      NTXConvData.FillWord(LAddr, ref LReply, 4);
      NTXConvData.FillWord(LCount, ref LReply, 6);
      for (var i = 0; i < LDataCount; i++)
        NTXConvData.FillUINT(Registers.Get(LSysID, LAddr + i), ref LReply, 9 + i * 4);
      LReply[LReply.Length - 2] = 10;
      LReply[LReply.Length - 1] = 13;
      NTXConvData.FillWord(Checksum(LReply), ref LReply, LReply.Length - 4);
      return LReply;
    }

    /// <summary>
    /// RTU: SysID, function (0x03 read, 0x10 write), register(2), 16-bit register count(2), for
    /// a write a byte count and the data, then the CRC low byte first. Big-endian words.
    /// </summary>
    private byte[] AnswerRTU(byte[] ARequest, int ALength)
    {
      var LSysID = ARequest[0];
      var LFunction = ARequest[1];
      var LAddr = NTXConvData.RTUParseWord(ref ARequest, 2);
      var LCount = NTXConvData.RTUParseWord(ref ARequest, 4) / 2;
      byte[] LReply;
      if (LFunction == 0x03)
      {
        LReply = new byte[5 + LCount * 4];
        LReply[2] = (byte)(LCount * 4);
        for (var i = 0; i < LCount; i++)
          NTXConvData.RTUFillUINT(Registers.Get(LSysID, LAddr + i), ref LReply, 3 + i * 4);
      }
      else if (LFunction == 0x10)
      {
        for (var i = 0; i < LCount && 7 + i * 4 + 4 <= ALength - 2; i++)
          Registers.Put(LSysID, LAddr + i, NTXConvData.RTUParseUINT(ref ARequest, 7 + i * 4));
        if (LSysID == 255) return null;
        LReply = new byte[8];
        NTXConvData.RTUFillWord(LAddr, ref LReply, 2);
        NTXConvData.RTUFillWord((ushort)(LCount * 2), ref LReply, 4);
      }
      else
        return null;
      LReply[0] = LSysID;
      LReply[1] = LFunction;
      var LCrc = Crc16(LReply, LReply.Length - 2);
      LReply[LReply.Length - 2] = (byte)LCrc;
      LReply[LReply.Length - 1] = (byte)(LCrc >> 8);
      return LReply;
    }

    /// <summary>
    /// CRC-16 of the RTU form: initial 0xFFFF, reflected polynomial 0xA001.
    /// </summary>
    private static int Crc16(byte[] AData, int ACount)
    {
      var LCrc = 0xFFFF;
      for (var i = 0; i < ACount; i++)
      {
        LCrc ^= AData[i];
        for (var LBit = 0; LBit < 8; LBit++)
          LCrc = (LCrc & 1) != 0 ? (LCrc >> 1) ^ 0xA001 : LCrc >> 1;
      }
      return LCrc;
    }

    public static int Main(string[] args)
    {
      if (args.Length < 1 || (args[0] != "udp" && args[0] != "tcp"))
      {
        Console.WriteLine("Usage: Device.exe <udp|tcp> [port, default 7000] [register file, default Registers.txt]");
        return 1;
      }
      var LDevice = new TLoopbackDevice();
      var LFile = args.Length > 2 ? args[2] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Registers.txt");
      LDevice.Registers.LoadFromFile(LFile);
      var LPort = LDevice.Start(args[0] == "tcp", args.Length > 1 ? int.Parse(args[1]) : 7000);
      Console.WriteLine("Loopback device on 127.0.0.1:" + LPort + " (" + args[0] + "), registers from " + LFile);
      Thread.Sleep(Timeout.Infinite);
      return 0;
    }
  }
}
