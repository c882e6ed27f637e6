// Stand-in for NTXProp2020.NTXProperty2020, the instrument maker's device-configuration component,
// which no registry serves. It holds only the members that CSTX.TTXCSProp calls. Its dialog lists,
// adds, edits and deletes devices (network: IP, port, SysID; serial: COM port, baud rate, parity,
// SysID) and saves them to LocalDeviceConfigFileName() in the layout that
// CPub.TCustomDevicesConfig reads back: ROOT/Head/ItemCount and ROOT/Items/Item0..ItemN-1.
// It does not talk to devices: the register settings (SysID address, address version) and the
// dialogs' AOPFlag are only kept or accepted.
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace NTXProp2020
{
  /// <summary>
  /// 设备配置（替身）
  /// </summary>
  public class NTXProperty2020
  {
    private const string C_FileName = "DeviceConfig.xml";

    private string FLocalPath = "";
    private int FLangID;
    private string FLangSection = "";
    private int FOnlyTXBoardEditIP;
    private int FDefaultLanPort = 7000;
    private int FVisibleSysIDEdit = 1;
    private string FDestLB = "";
    private int FSystemRegAddrVer;
    private int FSysIDRegAddrR;
    private int FSysIDRegAddrW;
    private string FSelIP = "";

    public int LoadObj()
    {
      return 1;
    }

    public int FreeObj()
    {
      return 1;
    }

    public int PutLocalPath(string AValue)
    {
      FLocalPath = AValue ?? "";
      return 1;
    }

    /// <summary>
    /// 设备配置文件名（LocalPath下）
    /// </summary>
    public string LocalDeviceConfigFileName()
    {
      string S = FLocalPath;
      if (S.Length > 0 && !S.EndsWith("\\") && !S.EndsWith("/")) S += "\\";
      return S + C_FileName;
    }

    /// <summary>
    /// The dialog text is English; the language id and section are kept.
    /// </summary>
    public int UseLang(int ALangID, string ASection)
    {
      FLangID = ALangID;
      FLangSection = ASection;
      return 1;
    }

    public void PutSDD_OnlyTXBoardEditIP(int AValue) { FOnlyTXBoardEditIP = AValue; }

    public void PutSDD_DefaultLanPort(int AValue) { FDefaultLanPort = AValue; }

    public void PutSDD_UI_VisibleSysIDEdit(int AValue) { FVisibleSysIDEdit = AValue; }

    public void PutSDD_DestLB(string AValue) { FDestLB = AValue ?? ""; }

    public void PutSDD_SystemRegAddrVer(int AValue) { FSystemRegAddrVer = AValue; }

    public void PutSDD_SysID(int AReadRegAddr, int AWriteRegAddr)
    {
      FSysIDRegAddrR = AReadRegAddr;
      FSysIDRegAddrW = AWriteRegAddr;
    }

    /// <summary>
    /// 网口设备配置，确认保存返回1，取消返回0
    /// </summary>
    public int ShowDlgDeviceConfig(int ATXLB, int AOPFlag)
    {
      return ShowDlg(ATXLB, 0);
    }

    /// <summary>
    /// 串口设备配置，确认保存返回1，取消返回0
    /// </summary>
    public int ShowDlgDeviceConfig_COMPort(int ATXLB, int AOPFlag)
    {
      return ShowDlg(ATXLB, 1);
    }

    /// <summary>
    /// IP of the row selected when the dialog was confirmed.
    /// </summary>
    public string GetSDD_SelIP()
    {
      return FSelIP;
    }

    private int ShowDlg(int ATXLB, int ATXMode)
    {
      DataTable T = NewTable(ATXMode);
      string S = LocalDeviceConfigFileName();
      if (File.Exists(S)) LoadFile(T, S);

      using (FormDeviceConfig F = new FormDeviceConfig(T, ATXMode, FVisibleSysIDEdit != 0, FOnlyTXBoardEditIP == 1))
      {
        F.Text = string.Format("Devices {0} ({1})", FDestLB, ATXLB);
        if (F.ShowDialog() != DialogResult.OK) return 0;
        FSelIP = F.SelIP;
      }
      SaveFile(T, S);
      return 1;
    }

    private DataTable NewTable(int ATXMode)
    {
      DataTable T = new DataTable("Items");
      T.Columns.Add("TXMode", typeof(int)).DefaultValue = ATXMode;
      T.Columns.Add("SystemID", typeof(int)).DefaultValue = 1;
      T.Columns.Add("LanIP", typeof(string)).DefaultValue = "";
      T.Columns.Add("LanPort", typeof(int)).DefaultValue = FDefaultLanPort > 0 ? FDefaultLanPort : 7000;
      T.Columns.Add("ComName", typeof(string)).DefaultValue = "COM1";
      T.Columns.Add("Comboudrate", typeof(int)).DefaultValue = 115200;
      T.Columns.Add("ComCheck", typeof(int)).DefaultValue = 0;
      T.Columns.Add("MAC", typeof(string)).DefaultValue = "";
      T.Columns.Add("Version", typeof(string)).DefaultValue = "";
      T.Columns.Add("TXBoard", typeof(bool)).DefaultValue = false;
      return T;
    }

    private static void LoadFile(DataTable T, string AFileName)
    {
      XmlDocument D = new XmlDocument();
      D.Load(AFileName);
      XmlNode H = D.SelectSingleNode("ROOT/Head/ItemCount");
      XmlNode Items = D.SelectSingleNode("ROOT/Items");
      if (H == null || Items == null) return;
      int N = Convert.ToInt32(H.InnerText);
      for (int i = 0; i < N; i++)
      {
        XmlNode X = Items.SelectSingleNode("Item" + i);
        if (X == null) continue;
        DataRow R = T.NewRow();
        foreach (DataColumn C in T.Columns)
        {
          XmlNode V = X.SelectSingleNode(C.ColumnName);
          if (V != null && V.InnerText.Length > 0) R[C] = Convert.ChangeType(V.InnerText, C.DataType);
        }
        T.Rows.Add(R);
      }
    }

    private static void SaveFile(DataTable T, string AFileName)
    {
      XmlDocument D = new XmlDocument();
      D.AppendChild(D.CreateXmlDeclaration("1.0", "utf-8", null));
      XmlElement Root = D.CreateElement("ROOT");
      D.AppendChild(Root);
      XmlElement Head = D.CreateElement("Head");
      Root.AppendChild(Head);
      XmlElement Items = D.CreateElement("Items");
      Root.AppendChild(Items);
      int N = 0;
      foreach (DataRow R in T.Rows)
      {
        if (R.RowState == DataRowState.Deleted) continue;
        XmlElement X = D.CreateElement("Item" + N);
        Items.AppendChild(X);
        foreach (DataColumn C in T.Columns)
        {
          if (R.IsNull(C)) continue;
          XmlElement V = D.CreateElement(C.ColumnName);
          string LText = R[C].ToString();
          if (LText.Length > 0) V.InnerText = LText;
          X.AppendChild(V);
        }
        N++;
      }
      XmlElement E = D.CreateElement("ItemCount");
      E.InnerText = N.ToString();
      Head.AppendChild(E);
      D.Save(AFileName);
    }
  }
}
