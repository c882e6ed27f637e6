/*
 * Holds three independent helpers. TConvData packs and unpacks little-endian numbers in byte
 * buffers and sums bytes into a 16-bit checksum. TCSVFile loads a comma-separated file into a
 * DataTable and writes one back. OpenFile first opens the file on its own to guess the text
 * encoding from its bytes, then reopens it to read lines in that encoding, while SaveFile writes
 * UTF-8. TJJWaitTime needs RecordStart before CheckOver can report anything but true, and Init to
 * arm it again.
 */
namespace FenveDor;

using System;
using System.Data;
using System.IO;
using System.Linq;

public static class TConvData {
  /// <summary>
  /// 从AStart到ALenght（不含）的字节之和
  /// </summary>
  /// <param name="ABuffer">用于计算的缓冲区</param>
  /// <returns></returns>
  public static ushort CalCheckSum16(ref byte[] ABuffer, int AStart, int ALenght) {
    // The end index is exclusive and the sum is cut to 16 bits on return: bytes 0xFF,0xFF,0x02
    // from 0 to 3 give 512, and a running total of 70000 becomes 4464.
    int mValue = 0;
    for (int i = AStart; i < ALenght; i++) {
      mValue += ABuffer[i];
    }

    return (ushort)mValue;
  }

  #region Byte Parse
  /// <summary>
  /// 解析WORD
  /// </summary>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，接收2个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <param name="ADefaultValue">接收失败时的默认值</param>
  /// <returns>返回转换后的WORD值</returns>
  public static UInt16 ParseWord(ref byte[] ABuffer, int AStartPos, bool ALitter = true, UInt16 ADefaultValue = 0) {
    UInt16 mValue = ADefaultValue;
    if (ABuffer == null) return mValue;

    // Bytes are read low byte first, and on a big-endian host they are reversed so BitConverter
    // still sees that order; bytes 0x34,0x12 give 0x1234 (4660). A null buffer returns the
    // default, but fewer than 2 bytes after the start make Array.Copy throw.
    int iLen = 2;
    byte[] rBuffer = new byte[iLen];
    Array.Copy(ABuffer, AStartPos, rBuffer, 0, iLen);
    if (!BitConverter.IsLittleEndian) {
      Array.Reverse(rBuffer);
    }
    mValue = BitConverter.ToUInt16(rBuffer, 0);
    return mValue;
  }

  /// <summary>
  /// 填充WORD
  /// </summary>
  /// <param name="AValue">数值</param>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，填充2个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <returns>数值保存后，后面空闲Buffer的起始地址</returns>
  public static int FillWord(UInt16 AValue, ref byte[] ABuffer, int AStartPos, bool ALitter = true) {
    int i = 2;

    byte[] rBuffer = BitConverter.GetBytes(AValue);
    if (!BitConverter.IsLittleEndian) {
      Array.Reverse(rBuffer);
    }
    Array.Copy(rBuffer, 0, ABuffer, AStartPos, i);

    // The return value is the next free offset, so writes chain: FillWord at 4 returns 6, and a
    // FillFloat placed there returns 10.
    return (AStartPos + i);
  }

  /// <summary>
  /// 解析Float
  /// </summary>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，接收4个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <param name="ADefaultValue">接收失败时的默认值</param>
  /// <returns>返回转换后的Float值</returns>
  public static float ParseFloat(ref byte[] ABuffer, int AStartPos, bool ALitter = true, float ADefaultValue = (-99)) {
    float mValue = ADefaultValue;
    if (ABuffer == null) {
      return mValue;
    }

    // Same little-endian rule as ParseWord over 4 bytes, decoded as an IEEE 754 single: 00 00 80
    // 3F gives 1.0.
    byte[] rBuffer = new byte[4];
    Array.Copy(ABuffer, AStartPos, rBuffer, 0, 4);
    if (!BitConverter.IsLittleEndian)
      Array.Reverse(rBuffer);

    mValue = BitConverter.ToSingle(rBuffer, 0);

    return mValue;
  }

  /// <summary>
  /// 将Float值填充到Buffer
  /// </summary>
  /// <param name="AValue">数值</param>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，转换4个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <returns>数值保存后，后面空闲Buffer的起始地址</returns>
  public static int FillFloat(float AValue, ref byte[] ABuffer, int AStartPos, bool ALitter = true) {
    int i = 4;

    byte[] rBuffer = BitConverter.GetBytes(AValue);
    if (!BitConverter.IsLittleEndian)
      Array.Reverse(rBuffer);
    Array.Copy(rBuffer, 0, ABuffer, AStartPos, i);

    return (AStartPos + i);
  }

  /// <summary>
  /// 解析int
  /// </summary>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，接收4个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <param name="ADefaultValue">接收失败时的默认值</param>
  /// <returns>返回转换后的int值</returns>
  public static int ParseInt(ref byte[] ABuffer, int AStartPos, bool ALitter = true, int ADefaultValue = (-99)) {
    int mValue = ADefaultValue;
    if (ABuffer == null) {
      return mValue;
    }

    byte[] rBuffer = new byte[4];
    Array.Copy(ABuffer, AStartPos, rBuffer, 0, 4);
    if (!BitConverter.IsLittleEndian)
      Array.Reverse(rBuffer);

    // Signed read: FF FF FF FF gives -1 here but 4294967295 through ParseUINT.
    mValue = BitConverter.ToInt32(rBuffer, 0);

    return mValue;
  }

  /// <summary>
  /// 将int值填充到Buffer
  /// </summary>
  /// <param name="AValue">数值</param>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，转换4个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <returns>数值保存后，后面空闲Buffer的起始地址</returns>
  public static int FillInt(int AValue, ref byte[] ABuffer, int AStartPos, bool ALitter = true) {
    int i = 4;

    byte[] rBuffer = BitConverter.GetBytes(AValue);
    if (!BitConverter.IsLittleEndian)
      Array.Reverse(rBuffer);
    Array.Copy(rBuffer, 0, ABuffer, AStartPos, i);

    return (AStartPos + i);
  }

  /// <summary>
  /// 解析uint
  /// </summary>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，接收4个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <param name="ADefaultValue">接收失败时的默认值</param>
  /// <returns>返回转换后的uint值</returns>
  public static uint ParseUINT(ref byte[] ABuffer, int AStartPos, bool ALitter = true, uint ADefaultValue = 0) {
    uint mValue = ADefaultValue;
    if (ABuffer == null) {
      return mValue;
    }

    int iLen = 4;
    byte[] rBuffer = new byte[iLen];
    Array.Copy(ABuffer, AStartPos, rBuffer, 0, iLen);
    if (!BitConverter.IsLittleEndian)
      Array.Reverse(rBuffer);

    mValue = BitConverter.ToUInt32(rBuffer, 0);

    return mValue;
  }

  /// <summary>
  /// 将uint值填充到Buffer
  /// </summary>
  /// <param name="AValue">数值</param>
  /// <param name="ABuffer">用于转换的缓冲区</param>
  /// <param name="AStartPos">从该位置开始，转换4个字节</param>
  /// <param name="ALitter">未使用，始终按低位在前处理</param>
  /// <returns>数值保存后，后面空闲Buffer的起始地址</returns>
  public static int FillUINT(uint AValue, ref byte[] ABuffer, int AStartPos, bool ALitter = true) {
    int i = 4;

    byte[] rBuffer = BitConverter.GetBytes(AValue);
    if (!BitConverter.IsLittleEndian)
      Array.Reverse(rBuffer);
    Array.Copy(rBuffer, 0, ABuffer, AStartPos, i);

    return (AStartPos + i);
  }
  #endregion
}// class TConvData

public static class TCSVFile {
  public static System.Data.DataTable OpenFile(string AFileName, bool AFirstHead = true) {
    System.Text.Encoding encoding = GetType(AFileName);
    System.Data.DataTable dt = new DataTable();

    StreamReader reader = null;
    // Encoding detection has already opened and closed the file, so its bytes are read twice.
    FileStream fs = new FileStream(AFileName, FileMode.Open, FileAccess.Read);
    reader = new StreamReader(fs, encoding);
    try {
      string[] tableHead = null;
      int iRow = 0;
      string strLine = "";
      while ((strLine = reader.ReadLine()) != null) {
        // The first line always names the columns, even when AFirstHead is false; in that case it
        // is also added as the first data row.
        if (iRow == 0) { //表头
          tableHead = strLine.Split(',');
          for (int i=0; i<tableHead.Length; i++) {
            // Duplicate header names make Columns.Add throw; an empty name is replaced by a
            // generated ColumnN name.
            DataColumn dc = new DataColumn(tableHead[i]);
            dt.Columns.Add(dc);
          }
          if (!AFirstHead) {
            _AddDataRow(strLine, dt);
          }
        } else {
          _AddDataRow(strLine, dt);
        }
        iRow++;
      }
    } finally {
      reader.Close();
      fs.Close();
    }
    return dt;
  }//OpenFile

  private static void _AddDataRow(string strLine, DataTable dt) {
    // Fields are taken by position up to the column count, all as strings: extra fields are
    // dropped, and a line shorter than the header throws IndexOutOfRangeException.
    string[] aryLine = strLine.Split(',');
    DataRow dr = dt.NewRow();
    for (int j = 0; j < dt.Columns.Count; j++) {
      dr[j] = aryLine[j];
    }
    dt.Rows.Add(dr);
  }

  /// <summary>
  /// 将DataTable保存为CSV文件
  /// </summary>
  /// <param name="dt">要保存的数据</param>
  /// <param name="fullPath">文件的完整路径</param>
  public static void SaveFile(DataTable dt, string fullPath, bool AFirstHead = true) {
    //创建文件目录
    var FI = new FileInfo(fullPath);
    // Missing parent folders are created first; FileMode.Create then truncates any existing file.
    if (FI.Directory.Exists == false) FI.Directory.Create();

    FileStream fs = new FileStream(fullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write);
    // Encoding.UTF8 writes a byte-order mark, which GetType recognizes when the file is opened
    // again.
    StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
    string data = "";

    try {
      //写出列名称
      if (AFirstHead) {
        for (int i = 0; i < dt.Columns.Count; i++) {
          data += dt.Columns[i].ColumnName.ToString();
          if (i < dt.Columns.Count - 1) {
            data += ",";
          }
        }
        sw.WriteLine(data);
      }
      //写出各行数据
      for (int i = 0; i < dt.Rows.Count; i++) {
        data = "";
        for (int j = 0; j < dt.Columns.Count; j++) {
          string str = dt.Rows[i][j].ToString();
          // Quotes are doubled before the wrap test, so a value a"b is written as "a""b" and a,b
          // as "a,b".
          str = str.Replace("\"", "\"\"");//替换半角引号

          //含分隔符（半角逗号）或 含半角引号 或 含换行符 则使用半角引号将该列值包围起来
          if (str.Contains(',') || str.Contains('"') || str.Contains('\r') || str.Contains('\n')) {
            str = string.Format("\"{0}\"", str);
          }

          data += str;
          if (j < dt.Columns.Count - 1) {
            data += ",";
          }
        }
        sw.WriteLine(data);
      }
    }
    finally {
      sw.Close();
      fs.Close();
    }

  }//SaveFile

  private static System.Text.Encoding GetType(string FILE_NAME) {
    FileStream fs = new FileStream(FILE_NAME, FileMode.Open, FileAccess.Read);
    System.Text.Encoding r = GetType(fs);
    fs.Close();
    return r;
  }

  private static System.Text.Encoding GetType(FileStream fs) {
    // The whole file is read into memory; a length beyond int range leaves TheNum at 0, so nothing
    // is read.
    System.Text.Encoding reVal = System.Text.Encoding.Default;
    System.IO.BinaryReader r = new BinaryReader(fs, System.Text.Encoding.Default);
    int TheNum;
    int.TryParse(fs.Length.ToString(), out TheNum);
    byte[] ss = r.ReadBytes(TheNum);
    // UTF-8 validity is tested before any BOM check, so plain ASCII and unmarked UTF-8 count as
    // UTF-8, and an empty file passes IsUTF8Bytes before any byte is indexed. Otherwise a UTF-16
    // mark picks big- or little-endian Unicode, and anything else falls back to Encoding.Default.
    if (IsUTF8Bytes(ss) || (ss[0] == 0xEF && ss[1] == 0xBB && ss[2] == 0xBF)) {
      reVal = System.Text.Encoding.UTF8;
    } else if (ss[0] == 0xFE && ss[1] == 0xFF && ss[2] == 0x00) {
      reVal = System.Text.Encoding.BigEndianUnicode;
    } else if (ss[0] == 0xFF && ss[1] == 0xFE) {
      reVal = System.Text.Encoding.Unicode;
    }
    r.Close();
    return reVal;

  }

  private static bool IsUTF8Bytes(byte[] data) {
    int charByteCounter = 1;　 //计算当前正分析的字符应还有的字节数     
    byte curByte; //当前分析的字节.     
    for (int i = 0; i < data.Length; i++) {
      curByte = data[i];
      if (charByteCounter == 1) {
        // The number of leading 1 bits in a lead byte gives the sequence length: 0xE4 (11100100)
        // shifts to 0xC8, then 0x90, then 0x20, which leaves the counter at 3, so two continuation
        // bytes must follow.
        if (curByte >= 0x80) {
          //判断当前     
          while (((curByte <<= 1) & 0x80) != 0) {
            charByteCounter++;
          }
          //标记位首位若为非0 则至少以2个1开始 如:110XXXXX...........1111110X　     
          if (charByteCounter == 1 || charByteCounter > 6) {
            // A lone continuation byte such as 0x80 leaves the counter at 1, and 0xFE or 0xFF push
            // it to 7 or 8, so both are rejected; a UTF-16 FF FE mark fails here.
            return false;
          }
        }
      } else {
        //若是UTF-8 此时第一位必须为1     
        if ((curByte & 0xC0) != 0x80) {
          return false;
        }
        charByteCounter--;
      }
    }
    // When the data ends in the middle of a multi-byte sequence, this returns false.
    if (charByteCounter > 1) {
      return false;
    }
    return true;
  }
}

/// <summary>
/// 等待时间
/// </summary>
public class TJJWaitTime {
  /// <summary>
  /// 持续时间,0-不用等待(ms)
  /// </summary>
  public Double OnTime { get; set; }

  /// <summary>
  /// Set only while no start is recorded, so repeated RecordStart calls keep the first time until
  /// Init clears FRecStart.
  /// </summary>
  private DateTime FStartTime;
  private Boolean FRecStart;

  /// <summary>
  /// 初始化状态
  /// </summary>
  public void Init() {
    FRecStart = false;
  }

  public bool IsRecord {
    get { return FRecStart; }
  }

  /// <summary>
  /// 外部使用
  /// </summary>
  /// <param name="ATime">起始时间</param>
  public void RecordStart(DateTime ATime) {
    //记录起始时间
    if (!IsRecord) {
      FStartTime = ATime;
      FRecStart = true;
    }
  }

  /// <summary>
  /// 检查是否已到时间
  /// </summary>
  /// <param name="ATime"></param>
  /// <param name="ATip">超时是否是提示、其他操作也用到该结果时，可以不用提示</param>
  /// <returns>已到时间返回true</returns>
  public bool CheckOver(DateTime ATime, bool ATip = false) {
    // An OnTime of 0 means no wait, so the check passes even when nothing was recorded.
    if (OnTime == 0) {
      return true;
    }

    bool r;
    // The deadline is the recorded start plus OnTime milliseconds, compared with the current
    // clock: with OnTime 500 and a start at t, the result turns true from t + 500 ms. Without a
    // recorded start the check also reports true.
    if (IsRecord) {
      //过期时间起始时间+时长
      r = (System.DateTime.Now >= FStartTime.AddMilliseconds(OnTime));
    } else {
      r = true;
    }

    return r;
  }
}
