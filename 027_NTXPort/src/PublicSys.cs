/*
 * Reads and writes settings in INI files through the profile-string calls on ZJWinAPI. Unless a
 * file name is given, the file is Option.ini beside the program. Integers, booleans and doubles
 * are stored as text. Each typed reader turns its default into a string, reads that key through
 * ReadIniStr, and parses the result. Each typed writer converts its value to a string before
 * writing, with booleans kept as 1 or 0.
 */
using System;
using System.Text;
using FenveDor;

namespace NTXPort
{
    public static class PublicSys
    {
        public const string C_Ini_Setting = "Option.ini";

        //系统路径
        public static string afxGetAppPath()
        {
            // Uses the application's base directory, so the options file stays beside the program
            // regardless of the current directory.
            string WorkPath = System.AppDomain.CurrentDomain.BaseDirectory;
            // Appends a backslash only when one is missing, so file names can be joined directly;
            // for example "C:\App" becomes "C:\App\".
            if (WorkPath[WorkPath.Length - 1] != '\\')
                WorkPath = WorkPath + "\\";
            return WorkPath;
        }

        public static string GetSettingIniFileName()
        {
            return PublicSys.afxGetAppPath() + C_Ini_Setting;
        }

        //读写Ini数据
        public static string ReadIniStr(string sSession, string sKey, string sDefaultValue)
        {
            string strRet = sDefaultValue;
            string SettingFileName = PublicSys.GetSettingIniFileName();
            // When the file does not exist, the default is returned without calling the API.
            if (System.IO.File.Exists(SettingFileName))
            {
                // The read value is limited by the 1024-character capacity passed along with this
                // buffer.
                StringBuilder tmpSB = new StringBuilder(1024);
                ZJWinAPI.GetPrivateProfileString(sSession, sKey, sDefaultValue, tmpSB, 1024, SettingFileName);
                strRet = tmpSB.ToString();
            }
            return strRet;
        }

        public static string ReadIniStr(string sSession, string sKey, string sDefaultValue, string AFileName)
        {
            string strRet = sDefaultValue;
            // Same as the overload above, but the caller supplies the full file path instead of
            // Option.ini.
            if (System.IO.File.Exists(AFileName))
            {
                StringBuilder tmpSB = new StringBuilder(1024);
                ZJWinAPI.GetPrivateProfileString(sSession, sKey, sDefaultValue, tmpSB, 1024, AFileName);
                strRet = tmpSB.ToString();
            }
            return strRet;
        }

        public static void WriteIniStr(string sSession, string sKey, string sValue)
        {
            string SettingFileName = PublicSys.GetSettingIniFileName();
            ZJWinAPI.WritePrivateProfileString(sSession, sKey, sValue, SettingFileName);
        }

        public static void WriteIniStr(string sSession, string sKey, string sValue, string AFileName)
        {
            ZJWinAPI.WritePrivateProfileString(sSession, sKey, sValue, AFileName);
        }

        public static int ReadIniInt(string sSession, string sKey, int sDefaultValue)
        {
            // The default goes in as text, so a missing key parses back to it. A stored
            // non-numeric value makes Convert.ToInt32 throw a FormatException.
            return Convert.ToInt32(PublicSys.ReadIniStr( sSession,  sKey,  Convert.ToString(sDefaultValue)));
        }

        public static bool ReadIniBool(string sSession, string sKey, bool sDefaultValue)
        {
            // The default becomes 1 or 0 before the read, and any nonzero stored integer reads
            // back as true.
            return PublicSys.MyIntToBool(PublicSys.ReadIniInt(sSession, sKey, PublicSys.MyBoolToInt(sDefaultValue)));
        }

        public static double ReadIniFloat(string sSession, string sKey, double sDefaultValue)
        {
            // Both conversions use the current culture, so the decimal separator written and
            // expected follows the machine's locale.
            return Convert.ToDouble(ReadIniStr(sSession, sKey, Convert.ToString(sDefaultValue)));
        }

        public static void WriteIniInt(string sSession, string sKey, int sValue)
        {
            PublicSys.WriteIniStr(sSession, sKey, Convert.ToString(sValue));
        }

        public static void WriteIniBool(string sSession, string sKey, bool sValue)
        {
            PublicSys.WriteIniInt(sSession, sKey, PublicSys.MyBoolToInt(sValue));
        }

        public static void WriteIniFloat( string sSession, string sKey, double sValue ) 
        {
            PublicSys.WriteIniStr( sSession, sKey, Convert.ToString(sValue ));
        }

        //数据类型转换
        //int与bool
        public static int MyBoolToInt(bool AValue)
        {
            if (AValue)
                return 1;
            else
                return 0;
        }

        public static bool MyIntToBool(int AValue)
        {
            // Any nonzero value, negatives included, maps to true; for example, -1 gives true.
            if (AValue != 0)
                return true;
            else
                return false;
        }
    }
}
