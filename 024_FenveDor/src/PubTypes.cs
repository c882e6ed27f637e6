/*
 * Holds the program's shared constants. These cover file and folder names, sentinel numbers that
 * stand for missing or overflowing readings and the text shown for them, unit strings, date
 * formats and window message numbers. The helper methods check and display those sentinels, build
 * folder paths under the application folder through PublicSys, and expand bracketed unit
 * placeholders in captions. ShowNoneData passes real values to PublicSys.MyFormatFloat. GetDir
 * relies on PublicSys.afxGetAppPath ending with a separator.
 */
using System;
using System.Text;
using System.Drawing;

namespace FenveDor
{
    public static class PubTypes
    {
        #region 常量系列

        /// <summary>
        /// 系统工程的标识符
        /// </summary>
        public const string C_SystemProectCaption= "NGIProject";
                
        /// <summary>
        /// PublicSys declares the same name with the same text, and its INI helpers use that copy,
        /// so changing only this one does not move the settings file.
        /// </summary>
        public const string C_Ini_Setting = "Option.ini";

        public const string C_MainDB = "MgrMeasure.db";

        public const string C_DataFileModule = "Data.fmdb";

        /// <summary>
        /// Folder names that GetDir joins to the application folder; only Temp, Data and ConfigInfo
        /// have getters in this class.
        /// </summary>
        public const string C_Dir_Data = "Data";
        public const string C_Dir_Temp = "Temp";
        public const string C_Dir_Export = "Export";

        public const string C_Dir_SEQFile = "SEQFile";
        public const string C_Dir_ConfigInfo = "ConfigInfo";
        public const string C_Dir_Group = "Group";

        /// <summary>
        /// 测试过程中的数据存储扩展名
        /// </summary>
        public const string C_Ext_Data = "ndat";


        /// <summary>
        /// 无效数据;空数据 - 数据库存储的索引
        /// </summary>
        public const int C_NoneData = -99;

        /// <summary>
        /// 无效数据;空数据 - 缩箫形饭
        /// </summary>
        public const int C_NoneDataNAN = -88;
        /// <summary>
        /// 无效数据展现方式
        /// </summary>
        public const string C_NoneDataStr = "---";
        /// <summary>
        /// /
        /// </summary>
        public const string C_NoneDataStr2 = "/";

        /// <summary>
        /// 数据溢出/超出设备的最大值...
        /// </summary>
        public const int C_DataOverflow = -98;

        public const int C_DataOverflow88 = -77;

        /// <summary>
        /// Display text paired with the overflow sentinels; no helper in this class returns it, so
        /// callers have to pick it themselves.
        /// </summary>
        public const string C_DataOverflowStr = "OL";

        public const string C_Default_Font = "Tahoma";
        public const int C_Default_FontSize = 9;
        public const int C_Default_FontSize_EN = 8;

        #region ___________单位系列___________

        public const string C_DW_TimeH = "h";
        public const string C_DW_TimeM = "m";
        public const string C_DW_TimeS = "s";
        public const string C_DW_TimeMS = "ms";

        public const string C_DW_V = "V";
        public const string C_DW_mV = "mV";
        public const string C_DW_A = "A";
        public const string C_DW_mA = "mA";
        public const string C_DW_W = "W";
        public const string C_DW_mW = "mW";
        public const int C_DW_W_WS = 3;


        /// <summary>
        /// 温度单位
        /// </summary>
        public const string C_DW_Tempperature = "℃";
        /// <summary>
        /// 温度的绝对误差C
        /// </summary>
        public const int C_DW_Tempperature_WS = 1;

        public const string C_DW_Ah = "Ah";
        public const string C_DW_mAh = "mAh";

        public const string C_DW_Wh = "Wh";
        public const string C_DW_mWh = "mWh";

        /// <summary>
        /// 法拉
        /// </summary>
        public const string C_DW_Fara = "F";

        /// <summary>
        /// 电阻单位
        /// </summary>
        public const string C_DW_Res = "Ω";
        public const string C_DW_InR = "mΩ";
        #endregion
        #region 格式转换
        /// <summary>
        /// These patterns match the default arguments of PublicSys.FormatDateTime,
        /// FormatDateTime_ZZZ and NowExStr, which repeat them as literals.
        /// </summary>
        public const string C_Fmt_DateTime = "yyyy-MM-dd HH:mm:ss";
        public const string C_Fmt_Date = "yyyy-MM-dd";
        public const string C_Fmt_Time = "HH:mm:ss";
        public const string C_Fmt_Time_ZZZ = "HH:mm:ss.fff";
        public const string C_Fmt_DateTime_ZZZ = "yyyy-MM-dd HH:mm:ss.fff";
        #endregion

        #endregion
        #region _常量3_消息定义系列
        /// <summary>
        /// Win32 defines WM_USER as the first message number free for private use; the program's
        /// own messages start 1000 above it, at 2024.
        /// </summary>
        private const int WM_USER = 0x0400;//参考;
        private const int WM_NGI = WM_USER + 1000;//1024+1000=2024          

        /// <summary>
        /// 数据通过消息发送;
        /// </summary>
        public const int WM_TransferData = WM_NGI + 1001;

        /// <summary>
        /// WM_TransferData above works out to 2024 + 1001 = 3025, the same number
        /// TMyWMTransferDataHelper posts, while these run from 2025 to 2030 and so stay apart from
        /// it.
        /// </summary>
        public const int WM_MsgTest = WM_NGI + 1 			;
        public const int WM_MsgLog = WM_NGI + 2 				;
        public const int WM_MeasureInfo = WM_NGI + 3 			;
        public const int WM_XMObject = WM_NGI + 4             ;
        public const int WM_Error = WM_NGI + 5 ;

        /// <summary>
        /// 操作趸
        /// </summary>
        public const int WM_SelectedChannel = WM_NGI + 6;
       
        #endregion

        #region 无效数据统一处理
        /// <summary>
        /// 检查数据，-99,88都表示无效数据
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static bool CheckIsNoneData(this double AValue)
        {
            // Only the two storage sentinels count here; the overflow value -98 is not treated as
            // missing by this overload.
            if ((AValue == C_NoneData) ||(AValue == C_NoneDataNAN))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// 检查数据是否是无效的，包溢出
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static bool CheckIsNoneData(double AValue ,bool AIncludeOverFlow = true)
        {
            // Unlike the extension overload above, this one treats -99 and, when AIncludeOverFlow
            // is true, -98 as invalid, but not -88. A call with one argument binds to the
            // extension overload, because C# prefers the candidate that needs no default value, so
            // this body runs only when the flag is passed.
            bool result = AValue == C_NoneData;
            if (!result&& AIncludeOverFlow)
            {
                result = AValue == C_DataOverflow;
            }
            return result;
        }
        /// <summary>
        /// 显示无效数据...
        /// </summary>
        /// <param name="AValue"></param>
        /// <param name="AWS">小数位数</param>
        /// <returns></returns>
        public static string ShowNoneData(this double AValue , int AWS=-1)
        {
            // NaN is tested on its own because it compares unequal to every value, including
            // itself, so the sentinel test below would not catch it and it would print as "NaN".
            if (Double.IsNaN(AValue))
            {
                return C_NoneDataStr;
            }
            if ((AValue == C_NoneData) ||(AValue == C_NoneDataNAN))
            {
                return C_NoneDataStr;
            }
            // A negative place count means plain ToString, so 3.14159 prints unchanged.
            if (AWS < 0)
            {
                return AValue.ToString();
            }
            // Counts above six fall back to whole numbers: 3.14159 with AWS 9 gives "3", while AWS
            // 2 gives "3.14". The overflow value -98 also reaches this point and prints as a
            // number.
            if (AWS > 6)
            {
                AWS = 0;
            }
            return PublicSys.MyFormatFloat(AValue, AWS);   
        }
        /// <summary>
        /// 系统在计算中存在 NAN数据,
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public static double CheckFloatNAN(double AValue)
        {
            // Maps NaN to the -99 storage sentinel so the result can be kept and later recognised
            // by CheckIsNoneData and ShowNoneData.
            if (Double.IsNaN(AValue))
            {
                return C_NoneData;
            }
            return AValue;
        }
        #endregion
        #region Root System Base-Dir

        private static string GetDir(string ADirName, bool ANoExistCreate)
        {
            // afxGetAppPath already ends with a separator, so the name is joined directly; with
            // the program in C:\App the Temp folder becomes "C:\App\Temp\".
            string xDir = PublicSys.afxGetAppPath()+ ADirName;
            if (ANoExistCreate)
            {
                // When ANoExistCreate is false the path is returned even if the folder does not
                // exist.
                PublicSys.ForceDirectories(xDir);
            }
            return xDir + "\\";//需要强制增加1个\\
        }
        public static string GetTempDir(bool ANoExistCreate = true)
        {
            return GetDir(C_Dir_Temp, ANoExistCreate);
        }

        public static string GetDataDir(bool ANoExistCreate = true)
        {
            return GetDir(C_Dir_Data, ANoExistCreate);
        }
        public static string GetDirConfig(bool ANoExistCreate = true)
        {
            return GetDir(C_Dir_ConfigInfo, ANoExistCreate);
        }
        #endregion
        #region._解威廉字符标识符_

        /// <summary>
        /// 占位符说明:"[V]","[mV]","[A","[mA]"","[W]","[mW]"","[R","[mR]",
        /// "[AH]","[mAH]","[WH","[mWH]","[F]"",[TEMP]",
        /// "[TH","[TM]","[TS]","[TMS]"
        /// </summary>
        /// <param name="ACaption"></param>
        /// <param name="ADWStr"></param>
        /// <returns></returns>
        public static string ReplaceDWCaption(string ACaption, string ADWStr="")
        {
            String result = ACaption;
            if (ADWStr != "")
            {
                result = result + ADWStr;
            }
            // The replacements run on the caption with the optional unit suffix appended, so
            // placeholders in either part are expanded: "Current" with "([mA])" becomes
            // "Current(mA)". Replace is case-sensitive, which is why both the lower and upper case
            // milli forms are listed. Each placeholder includes its closing bracket, so "[TM]"
            // never matches inside "[TMS]", and the order below does not change the output.
            StringBuilder v_sb = new StringBuilder();
            v_sb.Append(ACaption);
            if (ADWStr != "")
            {
                v_sb.Append(ADWStr);
            }
            //V			
            v_sb.Replace("[V]", C_DW_V);
            v_sb.Replace("[mV]", C_DW_mV);//[MV]
            v_sb.Replace("[MV]", C_DW_mV);//[MV]

            v_sb.Replace("[A]", C_DW_A);
            v_sb.Replace("[mA]", C_DW_mA);//[MA]
            v_sb.Replace("[MA]", C_DW_mA);//[MA]

            v_sb.Replace("[W]", C_DW_W);
            v_sb.Replace("[mW]", C_DW_mW);
            v_sb.Replace("[MW]", C_DW_mW);

            //R#
            v_sb.Replace("[R]", C_DW_Res);
            v_sb.Replace("[mR]", C_DW_InR);//[MR]
            v_sb.Replace("[MR]", C_DW_InR);//[MR]

            v_sb.Replace("[AH]", C_DW_Ah);
            v_sb.Replace("[MAH]", C_DW_mAh);
            v_sb.Replace("[mAH]", C_DW_mAh);

            v_sb.Replace("[WH]", C_DW_Wh);
            v_sb.Replace("[mWH]", C_DW_mWh);
            v_sb.Replace("[MWH]", C_DW_mWh);

            v_sb.Replace("[F]", C_DW_Fara);
            v_sb.Replace("[TEMP]", C_DW_Tempperature);

            v_sb.Replace("[TH]", C_DW_TimeH);
            v_sb.Replace("[TM]", C_DW_TimeM);
            v_sb.Replace("[TS]", C_DW_TimeS);
            v_sb.Replace("[TMS]", C_DW_TimeMS);

            result = v_sb.ToString();
            return result;
        }
        /// <summary>
        /// Extension form of ReplaceDWCaption, so a caption can be expanded as
        /// caption.PutReplaceDWCaption().
        /// </summary>
        public static string PutReplaceDWCaption(this string ACaption, string ADWStr = "")
        {
            return ReplaceDWCaption(ACaption, ADWStr);
        }
        #endregion
        /// <summary>
        /// 在线试验的终端显示颜色
        /// 银色，未安装新建工装
        /// 翠绿/绿宝石色，已安装，启动权限新建未完成-等待新建或新建中
        /// 绿色：试验正在运行
        /// 红色：等待新建或新建中出现异常
        /// 黄色：试验已终止（非正常）          
        /// </summary>
        public static Color C_OnZT_Color_None = Color.Silver;
        /// <summary>
        /// Like the None colour above, these are writable static fields rather than constants, so a
        /// change made anywhere affects every later reader.
        /// </summary>
        public static Color C_OnZT_Color_Running = Color.Lime;
        public static Color C_OnZT_Color_Wait = Color.Green;
        public static Color C_OnZT_Color_Warning = Color.Red;
        public static Color C_OnZT_Color_Finish = Color.Yellow;
        
        /// <summary>
        /// 回车换行符
        /// </summary>
        public static string NewLines = "\r\n";
        /// <summary>
        /// 错误
        /// </summary>
        public static string C_Error = "错误";
    }
}
