namespace FenveDor;

using System;
using System.Windows.Forms;

/// <summary>
/// 系统日志记录类型
/// </summary>
public enum TWXLogTypes {
  wltError, //错误信息
  wltHint,  //提示信息
  wltException, //异常信息

  // 021_N9000 names the plain type (PostMainLog's default) so
  WXLT_None = wltHint,
}

/// <summary>
/// 记录信息
/// </summary>
public class TWXLogItem {
  public Boolean IsDebug;//是否调试模式下显示
  public TWXLogTypes FType;//提示 、错误
  public DateTime iDate;//记录时间
  public String Title;//标题
  public String Msg;//提示或错误内容
  public String Desc;//描述
  public Object QTData;

  public TWXLogItem() {
    FType = TWXLogTypes.wltHint;
  }

  /// <summary>
  /// 创建主日志记录
  /// </summary>
  /// <param name="AMsg">提示或报错时的消息内容</param>
  /// <param name="ADesc">详细内容（一般为发生错误时得到的错误信息）</param>
  /// <param name="AType">类型（提示，警告，错误）</param>
  /// <param name="ADebug">是否为调试提示</param>
  /// <returns>新建的日志记录</returns>
  public static TWXLogItem CreateMainLOG(String AMsg, String ADesc = "", TWXLogTypes AType = TWXLogTypes.wltHint, bool ADebug = false) {
    TWXLogItem Item = new TWXLogItem() {
      IsDebug = ADebug,
      FType = AType,
      Msg = AMsg,
      Title = "",
      Desc = ADesc,
      iDate = DateTime.Now
    };
    return Item;
  }

  /// <summary>
  /// 发送主窗口消息，记录日志
  /// </summary>
  /// <param name="AMsg">提示或报错时的消息内容</param>
  /// <param name="ADesc">详细内容（一般为发生错误时得到的错误信息）</param>
  /// <param name="AType">类型（提示，警告，错误）</param>
  /// <param name="ADebug">是否为调试提示</param>
  public static void PostMainLog(String AMsg, String ADesc = "", TWXLogTypes AType = TWXLogTypes.wltHint, bool ADebug = false) {
    // Empty messages are dropped. A null AMsg is not equal to "" and continues on.
    if (AMsg == "")
      return;

    // Nothing is sent until the main window handle has been set.
    if (PublicSys.G_MainMessageHandle == System.IntPtr.Zero)
      return;

    // The log item is handed to the main window through TMyWMTransferDataHelper. This method does
    // not write the log itself.
    TWXLogItem Item = CreateMainLOG(AMsg, ADesc, AType, ADebug);
    TMyWMDataTransfer aData = new TMyWMDataTransfer();
    aData.Data = Item;
    TMyWMTransferDataHelper.TransferData(aData, PublicSys.G_MainMessageHandle);
  }

  public static void PostErrorLog(String AMsg, String ADesc = "", bool ADebug = false) {
    PostMainLog(AMsg, ADesc, TWXLogTypes.wltError, ADebug);
  }
}

/// <summary>
/// A static shortcut that forwards to the TWXLogItem posting methods.
/// </summary>
public static class uWXLog {
  public static void PostMainLog(String AMsg, String ADesc = "", TWXLogTypes AType = TWXLogTypes.wltHint, bool ADebug = false) {
    TWXLogItem.PostMainLog(AMsg, ADesc, AType, ADebug);
  }

  public static void PostErrorLog(String AMsg, String ADesc = "", bool ADebug = false) {
    TWXLogItem.PostErrorLog(AMsg, ADesc, ADebug);
  }
}
