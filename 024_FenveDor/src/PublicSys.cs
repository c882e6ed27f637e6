/*
 * Gathers static helpers for the desktop program. They cover the application folder and command
 * line, folder creation, opening Explorer and help files, message boxes, settings kept in INI
 * files, number and date conversion, and range checks. Every path helper starts from
 * afxGetAppPath, which ends with a separator so names can be appended directly. The INI readers
 * and writers call ZJWinAPI.GetPrivateProfileString and WritePrivateProfileString on one of three
 * files: Option.ini or Share.ini in the application folder, or a file passed in. Typed values are
 * written as text and parsed back, falling back to the caller's default. G_MainMessageHandle must
 * hold a window handle before TMyWMTransferDataHelper.PostMessageObject posts anything.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace FenveDor
{
    /// <summary>
    /// 公共模块的系统类，主要是文件、folder操作、Ini文件操作、文本格式等
    /// </summary>
    public static class PublicSys
    {
        public static bool G_AppExit;

        /// <summary>
        /// Window that receives objects posted by TMyWMTransferDataHelper.PostMessageObject; while
        /// it is IntPtr.Zero those posts are dropped.
        /// </summary>
        public static IntPtr G_MainMessageHandle;

        public static void LoadObj()
        {

        }

        public static void FreeObj()
        {

        }

        /// <summary>
        /// 获得APP所在的路径；末部带斜线
        /// </summary>
        /// <returns></returns>
        public static string afxGetAppPath()
        {
            // Command-line argument 0 is the program's own path, so its directory is the
            // application folder.
            string result = Path.GetDirectoryName(PublicSys.ParamStr(0));
            // GetDirectoryName drops the trailing separator except at a drive root such as "C:\",
            // so the system's separator is added only when it is missing. Callers then append file
            // names directly.
            if (result[result.Length-1] != Path.DirectorySeparatorChar)
            {
                result += Path.DirectorySeparatorChar;
            }
            return result;
        }
        /// <summary>
        /// 获得启动参数数量
        /// </summary>
        /// <returns></returns>
        public static int ParamCount()
        {
            // The count includes the program path at index 0, so a run with two user arguments
            // returns 3.
            return Environment.GetCommandLineArgs().Length;
        }
        /// <summary>
        /// 获取 启动参数值
        /// </summary>
        /// <param name="AIndex"></param>
        /// <returns></returns>
        public static string ParamStr(int AIndex)
        {
            string result = "";
            string[] arr = Environment.GetCommandLineArgs();
            // An index past the end gives an empty string instead of throwing, so ParamStr(1) with
            // no user arguments returns "".
            if (AIndex < arr.Length)
            {
                result = arr[AIndex];               
            }
            return result;
        }
        /// <summary>
        /// 强制创建Dir
        /// </summary>
        /// <param name="Dir"></param>
        public static void ForceDirectories(string Dir)
        {
            // Directory.CreateDirectory also creates any missing parent folders, so a nested path
            // needs only one call.
            if (!Directory.Exists(Dir))
            {
                Directory.CreateDirectory(Dir);
            }
        }
        /// <summary>
        /// 打开文件位置
        /// </summary>
        /// <param name="AfileName"></param>
        public static void LauncherFilePosition(string AfileName)
        {
            //explorer /select，C:\Windows
            string V_Arg = "/n,/select," + AfileName;
            // Explorer's "/n,/select," arguments open a new window on the containing folder with
            // the given item highlighted.
            System.Diagnostics.Process.Start("explorer", V_Arg);
        }

        /// <summary>
        /// Settings file name used by GetSettingIniFileName; PubTypes has its own constant with the
        /// same text, but only this one decides where settings are read and written.
        /// </summary>
        public const string C_Ini_Setting = "Option.ini";
        /// <summary>
        /// 打开Help关键文件；位置/Help/*.*
        /// </summary>
        /// <param name="AFileName"></param>        
        public static bool OpenHelpFile(string AFileName)
        {
            bool isPdf = false;
            string v_File = "";
            // Help files live in a Help folder under the application folder. For "Manual" the
            // probe order is Manual.txt, .chm, .doc, then .pdf, and the first file that exists is
            // opened.
            string v_Path = PublicSys.afxGetAppPath() + @"Help\";

            v_File = v_Path + AFileName + ".txt";
            if (!File.Exists(v_File))
            {
                v_File = v_Path + AFileName + ".chm";
            }
            if (!File.Exists(v_File))
            {
                v_File = v_Path + AFileName + ".doc";
            }
            if (!File.Exists(v_File))
            {
                v_File = v_Path + AFileName + ".pdf";
                // isPdf is set as soon as the PDF name is tried; if that file is missing too, the
                // method returns false before the flag is used.
                isPdf = true;
            }
            if (!File.Exists(v_File))
            {
                return false;
            }
            if (isPdf)
            {//pdf需要外部工具的支持
                // A PDF is handed to a reader program expected in the Tools folder, with the
                // quoted path and its switches. The other types go to the shell's default handler
                // instead.
                string v_ExeFile = PublicSys.afxGetAppPath()+"Tools\\FoxitReader.exe";
                string v_Params = "-NoRegister " + "\"" + v_File + "\"" + " -z 1";
                ZJWinAPI.ShellExecute(IntPtr.Zero, "open", v_ExeFile, v_Params, "", ZWin_ShowCommands.SW_SHOWNORMAL);
            }
            else
            {
                ZJWinAPI.ShellExecute(IntPtr.Zero, "open", v_File, "", "", ZWin_ShowCommands.SW_SHOWNORMAL);
            }
            // ShellExecute's result is not examined, so true means only that a help file was found
            // and a launch was requested.
            return true;
        }
        /// <summary>
        /// 打开APP所在的文件夹
        /// </summary>
        public static void LauncherAppDir()
        {
            // Environment.CurrentDirectory is the process working directory, which can differ from
            // afxGetAppPath; Explorer opens its parent with that folder selected.
            LauncherFilePosition(Environment.CurrentDirectory);
        }

        /// <summary>
        /// 消息框
        /// </summary>
        /// <param name="AMsg"></param>
        public static void InfMsg(string AMsg)
        {
            // Null or empty text shows no box at all.
            if (!string.IsNullOrEmpty(AMsg))
            {
                MessageBox.Show(AMsg);
            }            
        }
        /// <summary>
        /// Each part goes on its own line through AppendLine, so ("A", "B") shows two lines. A null
        /// array shows nothing, and a single string argument binds to the overload above instead.
        /// </summary>
        public static void InfMsg(params string[] AMsg)
        {
            if (AMsg == null)
                return;
            StringBuilder sb = new StringBuilder();
            for(int i = 0;i<AMsg.Length;i++)
            {
                sb.AppendLine(AMsg[i]);
            }
            InfMsg(sb.ToString());
        }
        /// <summary>
        /// 警告消息框
        /// </summary>
        /// <param name="AMsg"></param>
        public static void ErrorMsg(string AMsg)
        {
            if (!string.IsNullOrEmpty(AMsg))
            {
                // Same empty-text rule as InfMsg, but with an empty caption, an OK button and the
                // warning icon.
                MessageBox.Show(AMsg,"",
                    MessageBoxButtons.OK,MessageBoxIcon.Warning);
            }
            
        }
        public static void ErrorMsg(params string[] AMsg)
        {
            if (AMsg == null)
                return;
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < AMsg.Length; i++)
            {
                sb.AppendLine(AMsg[i]);
            }
            ErrorMsg(sb.ToString());
        }
        /// <summary>
        /// 确认窗口，OK/Cancel
        /// </summary>
        /// <param name="AMsg"></param>
        /// <returns></returns>
        public static bool ConfirmMsg(string AMsg)
        {
            // Closing the box or pressing Cancel both give false; only OK gives true.
            return MessageBox.Show(AMsg, "", MessageBoxButtons.OKCancel) == DialogResult.OK;
        }

        /// <summary>
        /// 获得本项目 Ini文件名
        /// </summary>
        /// <returns></returns>
        public static string GetSettingIniFileName()
        {
            return PublicSys.afxGetAppPath() + PublicSys.C_Ini_Setting;
        }
        /// <summary>
        /// 读取Ini文件
        /// </summary>
        /// <param name="ASession"></param>
        /// <param name="AKey"></param>
        /// <param name="ADefaultValue"></param>
        /// <returns></returns>
        public static string ReadIni(String ASession, String AKey, String ADefaultValue)
        {
            string result = ADefaultValue;
            string v_FileName = GetSettingIniFileName();
            // When the file is missing, the profile call is skipped and ADefaultValue comes back
            // unchanged.
            if (File.Exists(v_FileName))
            {
                StringBuilder temp = new StringBuilder(1024);
                ZJWinAPI.GetPrivateProfileString(ASession, AKey, ADefaultValue, temp, 1024, v_FileName);
                result = temp.ToString();
            }
            return result;
        }
        public static string ReadIni(String ASession, String AKey, String ADefaultValue,string AFileName)
        {
            string result = ADefaultValue;
            if (File.Exists(AFileName))
            {
                StringBuilder temp = new StringBuilder(1024);
                ZJWinAPI.GetPrivateProfileString(ASession, AKey, ADefaultValue, temp, 1024, AFileName);
                result = temp.ToString();
            }
            return result;
        }
        public static decimal ReadIni(String ASession, String AKey, decimal ADefaultValue)
        {
            // The default is turned into text, read as a string, then parsed back. An entry that
            // does not parse, such as "abc", makes Convert throw, and the catch returns
            // ADefaultValue. Both the ToString and the parse use the current culture.
            string xStr = ReadIni(ASession, AKey, ADefaultValue.ToString());
            try
            {
                return Convert.ToDecimal(xStr);
            }
            catch (Exception)
            {
                return ADefaultValue;
            }
        }
        public static double ReadIni(String ASession, String AKey, double ADefaultValue)
        {
            string xStr = ReadIni(ASession, AKey, ADefaultValue.ToString());
            try
            {
                return Convert.ToDouble(xStr);
            }
            catch (Exception)
            {
                return ADefaultValue;
            }
        }
        public static int ReadIni(String ASession, String AKey, int ADefaultValue)
        {
            string xStr = ReadIni(ASession, AKey, ADefaultValue.ToString());
            try
            {
                return Convert.ToInt32(xStr);
            }
            catch (Exception)
            {
                return ADefaultValue;
            }
        }

        public static string ReadIniStr(String ASession, String AKey, String ADefaultValue="")
        {
            return ReadIni(ASession, AKey, ADefaultValue);
        }

        public static string ReadIniStr(String ASession, String AKey, String ADefaultValue, string AFileName)
        {
            return ReadIni(ASession, AKey, ADefaultValue, AFileName);
        }
        public static int ReadIniInt(String ASession, String AKey, int ADefaultValue)
        {
            // Same steps as the int ReadIni overload above.
            string xStr = ReadIni(ASession, AKey, Convert.ToString(ADefaultValue));
            try
            {
                return Convert.ToInt32(xStr);
            }
            catch (Exception)
            {
                return ADefaultValue;
            }
        }
        public static double ReadIniDouble(String ASession, String AKey, double ADefaultValue)
        {
            string xStr = ReadIni(ASession, AKey,Convert.ToString(ADefaultValue));
            try
            {
                return Convert.ToDouble(xStr);
            }
            catch (Exception)
            {
                return ADefaultValue;
            }
        }
        public static double ReadIniFloat(String ASession, String AKey, double ADefaultValue)
        {
            return ReadIniDouble(ASession, AKey, ADefaultValue);
        }
        /// <summary>
        /// 强制从ini文件获得 bool值 （1,0）,其它根据对应的默认值(ADefaultValue)
        /// </summary>
        /// <param name="ASession"></param>
        /// <param name="AKey"></param>
        /// <param name="ADefaultValue"></param>
        /// <returns></returns>
        public static bool ReadIniBool(String ASession, String AKey, bool ADefaultValue)
        {
            // The default travels as 1 or 0. Any stored integer other than 0 reads as true, so "5"
            // gives true, while text that is not an integer, such as "yes", gives the default.
            return MyIntToBool(ReadIniInt(ASession, AKey, MyBoolToInt(ADefaultValue)));
        }
        //写入
        public static void WriteIni(String ASession, String AKey, String AValue)
        {
            // Unlike ReadIni, writing does not first check that the file exists.
            String v_FileName = GetSettingIniFileName();
            ZJWinAPI.WritePrivateProfileString(ASession, AKey, AValue, v_FileName);
        }        

        public static void WriteIni(String ASession, String AKey, decimal AValue)
        {
            WriteIni(ASession, AKey, AValue.ToString());
        }
        public static void WriteIni(String ASession, String AKey, int AValue)
        {
            WriteIni(ASession, AKey, AValue.ToString());
        }
        public static void WriteIni(String ASession, String AKey, double AValue)
        {
            // Numbers are written with ToString in the current culture, matching the parse done by
            // the typed ReadIni overloads.
            WriteIni(ASession, AKey, AValue.ToString());
        }

        /// <summary>
        /// 写入指定的文件
        /// </summary>
        /// <param name="ASession"></param>
        /// <param name="AKey"></param>
        /// <param name="AValue"></param>
        /// <param name="AFileName"></param>
        public static void WriteIni(String ASession, String AKey, String AValue,string AFileName)
        {
            ZJWinAPI.WritePrivateProfileString(ASession, AKey, AValue, AFileName);
        }

        public static void WriteIniStr(String ASession, String AKey, String AValue)
        {
            WriteIni(ASession, AKey, AValue);
        }
        public static void WriteIniStr(String ASession, String AKey, String AValue, string AFileName)
        {
            WriteIni(ASession, AKey, AValue, AFileName);
        }

        public static void WriteIniInt(String ASession, String AKey, int AValue)
        {
            WriteIni(ASession, AKey, Convert.ToString(AValue));
        }
        public static void WriteIniDouble(String ASession, String AKey, double AValue)
        {
            WriteIni(ASession, AKey, Convert.ToString(AValue));
        }
        public static void WriteIniFloat(String ASession, String AKey, double AValue)
        {
            WriteIni(ASession, AKey, Convert.ToString(AValue));
        }
        public static void WriteIniBool(String ASession, String AKey, bool AValue)
        {
            // Stored as 1 or 0 so that ReadIniBool can read it back.
            WriteIniInt(ASession, AKey, MyBoolToInt(AValue));
        }
        //Share
        public static string GetShareIniFileName()
        {
            // A second settings file beside Option.ini, used only by ReadShareIni and
            // WriteShareIni; reading it follows the same missing-file rule as ReadIni.
            return PublicSys.afxGetAppPath() + "Share.ini";
        }
        public static string ReadShareIni(String ASession, String AKey, String ADefaultValue)
        {
            string result = ADefaultValue;
            string v_FileName = GetShareIniFileName();
            if (File.Exists(v_FileName))
            {
                StringBuilder temp = new StringBuilder(1024);
                ZJWinAPI.GetPrivateProfileString(ASession, AKey, ADefaultValue, temp, 1024, v_FileName);
                result = temp.ToString();
            }
            return result;
        }

        public static void WriteShareIni(String ASession, String AKey, String AValue)
        {
            String v_FileName = GetShareIniFileName();
            ZJWinAPI.WritePrivateProfileString(ASession, AKey, AValue, v_FileName);
        }
    
      
        #region 类型转换

        public static int MyBoolToInt(this bool AValue)
        {
            if (AValue)
            { return 1; }
            else
            {
                return 0;
            }
        }
        public static bool MyIntToBool(int AValue)
        {
            if (AValue != 0)
            { return true; }
            else
            {
                return false;
            }
        }
        public static string MyFormatFloat(this double AValue, int AXSW=3)
        {
            string result = "";
            // Place counts 0 through 7 each get a fixed pattern, and anything else gets one
            // decimal. So 1.23456 gives "1.235" with 3 places, and "1.2" with 9 or -1.
            switch(AXSW)
            {
                case 0:
                    result = AValue.ToString("0");
                    break;
                case 1:
                    result = AValue.ToString("0.0");
                    break;
                case 2:
                    result = AValue.ToString("0.00");
                    break;
                case 3:
                    result = AValue.ToString("0.000");
                    break;
                case 4:
                    result = AValue.ToString("0.0000");
                    break;
                case 5:
                    result = AValue.ToString("0.00000");
                    break;
                case 6:
                    result = AValue.ToString("0.000000");
                    break;
                case 7:
                    result = AValue.ToString("0.0000000");
                    break;
                default:
                    result = AValue.ToString("0.0");
                    break;
            }
            return result;
        }
        #endregion

        #region 数字转换系列
        public static int StrToInt(String AStr)
        {           
            // Convert.ToInt32 gives 0 for a null string and throws for text that is not an integer
            // or is out of range; StrToIntDef below returns a default instead.
            return Convert.ToInt32(AStr);
        }
        public static int StrToIntDef(String AStr, int ADefault)
        {
            // Null is handled before Convert because Convert.ToInt32 would turn it into 0 rather
            // than into ADefault.
            if (AStr == null)
            { return ADefault; }
            try
            {
                // Empty text, non-numeric text and values outside the int range all throw here and
                // return ADefault.
                return Convert.ToInt32(AStr);
            }
            catch (Exception)
            {
                return ADefault;
            }
        }

        public static double StrToFloat(String AStr)
        {
            return Convert.ToDouble(AStr);
        }
        public static double StrToFloatDef(String AStr, double ADefault)
        {
            if (AStr == null)
            { return ADefault; }
            try
            {
                return Convert.ToDouble(AStr);
            }
            catch (Exception)
            {
                return ADefault;
            }
        }
        #region object To 数字
        public static int ToIntDef(object  AStr, int ADefault)
        {
            if (AStr == null)
            { return ADefault; }
            try
            {
                // The object is converted according to its own type. A double is rounded to even,
                // so 2.5 gives 2 and 3.5 gives 4, and DBNull.Value or an unconvertible object
                // returns ADefault.
                return Convert.ToInt32(AStr);
            }
            catch (Exception)
            {
                return ADefault;
            }
        }
        public static double ToFloatDef(object AStr, double ADefault)
        {
            if (AStr == null)
            { return ADefault; }
            try
            {
                return Convert.ToDouble(AStr);
            }
            catch (Exception)
            {
                return ADefault;
            }
        }
        #endregion
        /// <summary>
        /// 日期格式化显示
        /// </summary>
        /// <param name="AValue"></param>
        /// <param name="AFmt"></param>
        /// <returns></returns>
        public static string FormatDateTime(DateTime AValue, string AFmt = "yyyy-MM-dd HH:mm:ss")
        {
            return AValue.ToString(AFmt);           
        }
        /// <summary>
        /// 日期格式化显示，默认时间后带毫秒字节长度
        /// </summary>
        /// <param name="AValue"></param>
        /// <param name="AFmt"></param>
        /// <returns></returns>
        public static string FormatDateTime_ZZZ(DateTime AValue, string AFmt="yyyy-MM-dd HH:mm:ss.fff")
        {
            return AValue.ToString(AFmt);
        }
        /// <summary>
        /// 获得当前日期
        /// </summary>
        /// <param name="Alag"></param>
        /// <returns></returns>
        public static DateTime NowEx(int Alag = 0)
        {
            return DateTime.Now;
        }
        public static string NowExStr(string AFmt = "yyyy-MM-dd HH:mm:ss")
        {
            return DateTime.Now.ToString(AFmt);
        }
        #endregion

        #region _范围检查处理系列_
        public static bool InRange(double AValue , double AMin ,double AMax)
        {
            // Both ends are inclusive; if AMin is greater than AMax, no value is in range.
            return (AValue >= AMin) && (AValue <= AMax);
        }
        public static bool InRange(int AValue, int AMin, int AMax)
        {
            return (AValue >= AMin) && (AValue <= AMax);
        }
        public static bool InRange(uint AValue, uint AMin, uint AMax)
        {
            return (AValue >= AMin) && (AValue <= AMax);
        }
        public static bool InRange(long AValue, long AMin, long AMax)
        {
            return (AValue >= AMin) && (AValue <= AMax);
        }
        /// <summary>
        /// 格式化范围显示
        /// </summary>
        /// <param name="AMin"></param>
        /// <param name="AMax"></param>
        /// <param name="AFix"></param>
        /// <returns></returns>
        public static string FmtRange(double AMin, double AMax, string AFix = null)
        {
            // Bounds print with their default ToString, so FmtRange(0, 10, "V") gives "V(0~10)".
            string result = string.Format("({0}~{1})", AMin, AMax);
            if (!string.IsNullOrEmpty(AFix))
            {
                result = AFix + result;
            }
            return result;
        }
        public static string FmtRange(int AMin, int AMax, string AFix = null)
        {
            string result = string.Format("({0}~{1})", AMin, AMax);
            if (!string.IsNullOrEmpty(AFix))
            {
                result = AFix + result;
            }
            return result;
        }
        public static double EnsureRange(double AValue, double AMin, double AMax)
        {
            double result = AValue;
            // The minimum is checked first: EnsureRange(15, 0, 10) gives 10 and EnsureRange(-3, 0,
            // 10) gives 0. If AMin exceeds AMax, a value below AMin gets AMin.
            if (AValue < AMin)
            {
                result = AMin;
            }
            else if (AValue > AMax)
            {
                result = AMax;
            }
            return result;
        }
        public static int EnsureRange(int AValue, int AMin, int AMax)
        {
            int result = AValue;
            if (AValue < AMin)
            {
                result = AMin;
            }
            else if (AValue > AMax)
            {
                result = AMax;
            }
            return result;
        }
        public static uint EnsureRange(uint AValue, uint AMin, uint AMax)
        {
            uint result = AValue;
            if (AValue < AMin)
            {
                result = AMin;
            }
            else if (AValue > AMax)
            {
                result = AMax;
            }
            return result;
        }
        public static long EnsureRange(long AValue, long AMin, long AMax)
        {
            long result = AValue;
            if (AValue < AMin)
            {
                result = AMin;
            }
            else if (AValue > AMax)
            {
                result = AMax;
            }
            return result;
        }
        #endregion
    }    
}
