/*
 * Declares P/Invoke entry points in user32, kernel32 and shell32 for posting window messages,
 * reading and writing INI-style profile strings and launching files, plus the show-window values
 * that ShellExecute takes.
 */
namespace FenveDor;

using System;
using System.Runtime.InteropServices;
using System.Text;

public static class ZJWinAPI {
  //简易的DLL调用

  #region POST MESSAGE to DESKTOP WINDOW

  [DllImport("user32.dll", CharSet = CharSet.Unicode)]
  public static extern void PostMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

  [DllImport("user32.dll", CharSet = CharSet.Unicode)]
  public static extern void PostMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
  #endregion

  #region 对应的C声明：
  [DllImport("kernel32")]
  public static extern long WritePrivateProfileString(string section, string key,
      string val, string filePath);

  [DllImport("kernel32")]
  public static extern long GetPrivateProfileString(string section,
      string key, string def, StringBuilder retVal,
      int size, string filePath);

  /// <summary>
  /// With no CharSet set, the byte[] overload receives ANSI bytes, and the return value is the
  /// count of characters copied, excluding the terminating null.
  /// </summary>
  [DllImport("kernel32")]
  public static extern uint GetPrivateProfileString(string section,
      string key, string def, byte[] retVal,
      int size, string filePath);
  #endregion

  [DllImport("shell32.dll")]
  public static extern IntPtr ShellExecute(
   IntPtr hwnd,
   string lpOperation,
   string lpFile,
   string lpParameters,
   string lpDirectory,
   ZWin_ShowCommands nShowCmd);
}

/// <summary>
/// 窗口的显示方式（用于ShellExecute）
/// </summary>
public enum ZWin_ShowCommands {
  SW_HIDE = 0,
  /// <summary>
  /// Several names share one value, as SW_SHOWNORMAL and SW_NORMAL do, so converting a value back
  /// to a name can give either name.
  /// </summary>
  SW_SHOWNORMAL = 1,
  SW_NORMAL = 1,
  SW_SHOWMINIMIZED = 2,
  SW_SHOWMAXIMIZED = 3,
  SW_MAXIMIZE = 3,
  SW_SHOWNOACTIVATE = 4,
  SW_SHOW = 5,
  SW_MINIMIZE = 6,
  SW_SHOWMINNOACTIVE = 7,
  SW_SHOWNA = 8,
  SW_RESTORE = 9,
  SW_SHOWDEFAULT = 10,
  SW_FORCEMINIMIZE = 11,
  SW_MAX = 11
}
