/*
 * Keeps the application's settings in static properties and moves them between those properties
 * and the "Config" and "AppConfig" sections through PublicSys. MgrCS handles both directions from
 * one flag: LoadObj and ReadCS call it to read, and WriteCS calls it to write. Each read line is
 * paired with a write line that uses the same section and key, so a key renamed on one side must
 * be renamed on the other. Booleans are stored as integers.
 */
using FenveDor;

namespace CPubBattery.Config;


/// <summary>
/// 应用程序配置, 静态类
/// </summary>
public static class AfxAppConfig
{
    /// <summary>
    /// 最新数据保存周期(毫秒)
    /// </summary>
    public const int SaveDataTimeMin = 1000;


    /// <summary>
    /// 初始化
    /// </summary>
    public static void LoadObj()
    {
        // Loading only reads. FreeObj writes nothing, so edited settings are kept only if WriteCS
        // is called.
        MgrCS(true);
    }
    /// <summary>
    /// 释放
    /// </summary>
    public static void FreeObj()
    {
    }


    /// <summary>
    /// 芯弛发送错误时通道打开
    /// </summary>
    public static int TXErrChlON { get; set; }
    /// <summary>
    /// 保存数据天数
    /// </summary>
    public static int DataSaveDay { get; set; } = 180;
    /// <summary>
    /// 最差数据保存周期（毫秒）
    /// </summary>
    public static int SaveDataTime { get; set; } = SaveDataTimeMin;
    /// <summary>
    /// 数据文件长度（Mb）
    /// </summary>
    public static int DataFileLen { get; set; } = 24;
    /// <summary>
    /// 是否禁用检查量程
    /// </summary>
    public static bool DisableChkRange { get; set; }
    /// <summary>
    /// 自定义文件存储路径
    /// </summary>
    public static string CustomDirData { get; set; }

    /// <summary>
    /// 是否启用检查A量程
    /// </summary>
    public static bool CheckPDAEnabled { get; set; }
    /// <summary>
    /// 检查判定A下限
    /// </summary>
    public static double DetectA_Min { get; set; }
    /// <summary>
    /// 检查判定A上限
    /// </summary>
    public static double DetectA_Max { get; set; }
    /// <summary>
    /// 启用检查V量程
    /// </summary>
    public static bool CheckPDVEnabled { get; set; }
    /// <summary>
    /// 检查判定V下限
    /// </summary>
    public static double DetectV_Min { get; set; }
    /// <summary>
    /// 检查判定V上限
    /// </summary>
    public static double DetectV_Max { get; set; }
    /// <summary>
    /// 检查休眠时间
    /// </summary>
    public static int CheckPDSleep { get; set; }
    /// <summary>
    /// 检查停止放电设置
    /// </summary>
    public static TCheckPZStopFS CheckStopFS { get; set; }


    /// <summary>
    /// N8330系列均值查询数量
    /// </summary>
    public static int RDAvgInterval { get; set; }


    /// <summary>
    /// 存取数据
    /// </summary>
    /// <param name="ARead"></param>
    public static void MgrCS(bool ARead)
    {
        if (ARead)
        {
            // Each of these four reads passes the property's current value as its third argument.
            // On a first load that value is the initializer, for example 180 for DataSaveDay or
            // 1000 for SaveDataTime.
            TXErrChlON = PublicSys.ReadIniInt("Config", "TXErrChlON", TXErrChlON);
            DataSaveDay = PublicSys.ReadIniInt("Config", "DataSaveDay", DataSaveDay);
            SaveDataTime = PublicSys.ReadIniInt("Config", "SaveDataTime", SaveDataTime);
            DataFileLen = PublicSys.ReadIniInt("Config", "DataFileLen", DataFileLen);
            // Unlike the reads around it, this read passes no current value. The property is
            // stored under the key "DirData", not under its own name.
            CustomDirData = PublicSys.ReadIniStr("Config", "DirData");
            // Only a stored 1 gives true. A 0, a 2 or any other number leaves range checking
            // enabled.
            DisableChkRange = PublicSys.ReadIniInt("Config", "DisableChkRange", 0) == 1;
        }
        else
        {
            PublicSys.WriteIniInt("Config", "TXErrChlON", TXErrChlON);
            PublicSys.WriteIniInt("Config", "DataSaveDay", DataSaveDay);
            PublicSys.WriteIniInt("Config", "SaveDataTime", SaveDataTime);
            PublicSys.WriteIniInt("Config", "DataFileLen", DataFileLen);
            PublicSys.WriteIniStr("Config", "DirData", CustomDirData);
            // MyBoolToInt turns the flag into the integer that the read side compares with 1.
            PublicSys.WriteIniInt("Config", "DisableChkRange", PublicSys.MyBoolToInt(DisableChkRange));
        }

        if (ARead)
        {
            // This reads from the "Config" section under a key with an N8330 prefix. Its third
            // argument is 0, not the current value.
            RDAvgInterval = PublicSys.ReadIniInt("Config", "N8330_RDAvgInterval", 0);
        }
        else
        {
            PublicSys.WriteIniInt("Config", "N8330_RDAvgInterval", RDAvgInterval);
        }

        if (ARead)
        {
            // The key "CheckAEnabled" differs from the property name. The third argument is 1, so
            // the current check starts enabled, while the voltage check below has 0 and starts
            // disabled.
            CheckPDAEnabled = PublicSys.ReadIniInt("AppConfig", "CheckAEnabled", 1) == 1;
            DetectA_Min = PublicSys.ReadIniDouble("AppConfig", "DetectA_Min", 90);
            DetectA_Max = PublicSys.ReadIniDouble("AppConfig", "DetectA_Max", 110);

            CheckPDVEnabled = PublicSys.ReadIniInt("AppConfig", "CheckPDVEnabled", 0) == 1;
            DetectV_Min = PublicSys.ReadIniDouble("AppConfig", "DetectV_Min", 90);
            DetectV_Max = PublicSys.ReadIniDouble("AppConfig", "DetectV_Max", 110);

            // The setting is stored under "CheckSleep", not "CheckPDSleep". Renaming either key
            // would leave existing files unread.
            CheckPDSleep = PublicSys.ReadIniInt("AppConfig", "CheckSleep", 1);
            // The stored integer is cast straight to the enum, with no check that it is defined.
            // For example, 0 gives StopTest and 1 gives NoSTop.
            CheckStopFS = (TCheckPZStopFS)PublicSys.ReadIniInt("AppConfig", "CheckStopFS", 0);
        }
        else
        {
            PublicSys.WriteIniInt("AppConfig", "CheckAEnabled", PublicSys.MyBoolToInt(CheckPDAEnabled));
            PublicSys.WriteIniDouble("AppConfig", "DetectA_Min", DetectA_Min);
            PublicSys.WriteIniDouble("AppConfig", "DetectA_Max", DetectA_Max);

            PublicSys.WriteIniInt("AppConfig", "CheckPDVEnabled", PublicSys.MyBoolToInt(CheckPDVEnabled));
            PublicSys.WriteIniDouble("AppConfig", "DetectV_Min", DetectV_Min);
            PublicSys.WriteIniDouble("AppConfig", "DetectV_Max", DetectV_Max);

            PublicSys.WriteIniInt("AppConfig", "CheckSleep", CheckPDSleep);
            // The enum is written back as its integer value, which matches the cast on the read
            // side.
            PublicSys.WriteIniInt("AppConfig", "CheckStopFS", (int)CheckStopFS);
        }
    }
    /// <summary>
    /// 读取数据
    /// </summary>
    public static void ReadCS()
    {
        MgrCS(true);
    }
    /// <summary>
    /// 写入数据
    /// </summary>
    public static void WriteCS()
    {
        MgrCS(false);
    }
}
