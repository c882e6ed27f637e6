/*
 * Reads and writes INI-style settings in one file through the GetPrivateProfileString and
 * WritePrivateProfileString functions exposed by ZJWinAPI. Each typed read and write goes through
 * ReadStr or WriteStr as text. Names and values first pass EncodeingProfileStr, which reshapes
 * UTF-8 bytes into default-encoding characters when EncodingID is 1, and reads undo this. The
 * section and key listings bypass ReadStr and split the raw byte buffer at zero bytes. Typed reads
 * fall back to the caller's default when the text does not convert.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace FenveDor
{
    /// <summary>
    /// INI文件封装
    /// </summary>
    public class TIniFile
    {
        /// <summary>
        /// INI文件名
        /// </summary>
        private string FFile;

        /// <summary>
        /// 构造函数，初始化INI文件
        /// </summary>
        /// <param name="AFile">INI文件名</param>
        public TIniFile(string AFile)
        {
            // The path is stored as given; nothing is opened or checked until a read, and ReadStr
            // returns defaults while the file does not exist.
            this.FFile = AFile;
        }

        /// <summary>
        /// 设置编码格式 0=使用不同系统支持的标准编码格式 1=使用UTF8编码格式
        /// </summary>
        public int EncodingID
        {
            // Only the value 1 switches to UTF-8 handling; 0, the value of an unset int, and any
            // other value leave text unchanged.
            get;
            set;
        }

        /// <summary>
        /// 辅助函数，布尔型转化为整型，因为INI文件一般保存的是字符串数据，布尔型不易保存
        /// </summary>
        /// <param name="AValue">bool:要转换的布尔数据</param>
        /// <returns>int:返回转化后的数据</returns>
        private static int MyBoolToInt(bool AValue)
        {
            // Pairs with MyIntToBool so booleans are stored as 1 and 0.
            if (AValue) { return 1; }
            return 0;
        }

        /// <summary>
        /// 辅助函数，整型转化为布尔型
        /// </summary>
        /// <param name="AValue">int:要转化的数据</param>
        /// <returns>bool:数据转化后返回</returns>
        private static bool MyIntToBool(int AValue)
        {
            // Any non-zero number counts as true, so a stored 2 or -1 reads back as true.
            if (AValue != 0) { return true; }
            return false;
        }

        /// <summary>
        /// 根据编码标志来决定是否返回UTF8格式的编码文件
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        private string EncodeingProfileStr(string AValue)
        {
            //EncodingID 取值： 0=使用标准编码格式，1=UTF8格式
            string Str = AValue;
            // The UTF-8 bytes of the text are decoded with the system default encoding, so a
            // character whose UTF-8 form is two bytes becomes two characters under a single-byte
            // code page. ReadStr reverses the step by encoding with the default encoding and
            // decoding as UTF-8.
            if (EncodingID == 1)
            {
                byte[] U = System.Text.Encoding.UTF8.GetBytes(AValue);
                Str = System.Text.Encoding.Default.GetString(U);
            }
            return Str;
        }

        /// <summary>
        /// 写入（保存）字符串
        /// </summary>
        /// <param name="ASession">INI文件中的Session项，类似于数据结构中的域字段</param>
        /// <param name="AKey">在某一个Session下对应的KeyName，类似于数据结构中的键值</param>
        /// <param name="AValue">在某一个Session下对应的KeyValue，类似于数据结构中的值</param>
        public void WriteStr(string ASession, string AKey, string AValue)
        {
            //判断EncodingID是否为编码文件
            string session = EncodeingProfileStr(ASession);
            string key = EncodeingProfileStr(AKey);
            string value = EncodeingProfileStr(AValue);

            //调用Windows API函数实现字符串写入INI格式的文件中
            ZJWinAPI.WritePrivateProfileString(session, key, value, this.FFile);
        }

        /// <summary>
        /// 读取字符串
        /// </summary>
        /// <param name="ASession">INI文件中的Session项，类似于数据结构中的域字段</param>
        /// <param name="AKey">在某一个Session下对应的KeyName，类似于数据结构中的键值</param>
        /// <param name="ADefaultValue">在某一个Session下对应的KeyValue为空值时给出的默认值</param>
        /// <returns></returns>
        public string ReadStr(string ASession, string AKey, string ADefaultValue = "")
        {
            // When the file is missing, the default comes back as given, without passing through
            // the encoding conversion.
            string Result = ADefaultValue;
            //检测是否存在当前文件
            if (File.Exists(this.FFile))
            {
                string session = EncodeingProfileStr(ASession);
                string key = EncodeingProfileStr(AKey);
                string defValue = EncodeingProfileStr(ADefaultValue);

                // The buffer holds 1024 characters, so a longer stored value comes back cut short.
                System.Text.StringBuilder s = new System.Text.StringBuilder(1024);

                ZJWinAPI.GetPrivateProfileString(session, key, defValue, s, 1024, this.FFile);

                Result = s.ToString();
                // The default also went through the conversion above, so this same step restores
                // it when the key is absent.
                if (EncodingID == 1)
                {
                    Result = System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(Result));
                }

            }
            return Result;

        }

        /// <summary>
        /// 写入整型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="sValue">在某一个Session下对应的KeyValue</param>
        public void WriteInt(string sSession, string sKey, int sValue)
        {
            WriteStr(sSession, sKey, Convert.ToString(sValue));
        }

        /// <summary>
        /// 写入布尔型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="sValue">在某一个Session下对应的KeyValue</param>
        public void WriteBool(string sSession, string sKey, bool sValue)
        {
            // Stored as 1 or 0, the form ReadBool parses through ReadInt.
            int v = sValue ? 1 : 0;
            WriteStr(sSession, sKey, v.ToString());
        }

        /// <summary>
        /// 写入小数型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="sValue">在某一个Session下对应的KeyValue</param>
        public void WriteFloat(string sSession, string sKey, Double sValue)
        {
            WriteStr(sSession, sKey, Convert.ToString(sValue));
        }

        /// <summary>
        /// 写入高精度小数
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="sValue">在某一个Session下对应的KeyValue</param>
        public void WriteDecimal(string sSession, string sKey, Decimal sValue) 
        {
            WriteStr(sSession, sKey, Convert.ToString(sValue));
        }

        /// <summary>
        /// 读出整型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="ADefault">在某一个Session下对应的KeyValue为空值时给出的默认值</param>
        /// <returns></returns>
        public int ReadInt(string sSession, string sKey, int ADefault)
        {
            // The default is passed as text, so an absent key returns it and it parses back. Text
            // that is empty or not an integer, such as abc or 12.5, raises inside Convert.ToInt32
            // and ADefault is returned.
            string strTemp = ReadStr(sSession, sKey, Convert.ToString(ADefault));
            try
            {
                return Convert.ToInt32(strTemp);
            }
            catch (Exception)
            {
                return ADefault;
            }
        }

        /// <summary>
        /// 读出布尔型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="ADefault">在某一个Session下对应的KeyValue为空值时给出的默认值</param>
        /// <returns></returns>
        public bool ReadBool(string sSession, string sKey, bool ADefault)
        {
            // Goes through ReadInt, so 0 gives false and 2 gives true, while text such as true
            // fails the integer parse and returns ADefault.
            return MyIntToBool(ReadInt(sSession, sKey, MyBoolToInt(ADefault)));
        }

        /// <summary>
        /// 读出小数（浮点型）型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="ADefault">在某一个Session下对应的KeyValue为空值时给出的默认值</param>
        /// <returns></returns>
        public float ReadFloat(string sSession, string sKey, float ADefault)
        {
            // As with ReadInt, text that does not convert leaves Result at ADefault.
            string strTemp = ReadStr(sSession, sKey, Convert.ToString(ADefault));
            float Result = ADefault;

            try
            {
                Result = Convert.ToSingle(strTemp);
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// 读小数数据（浮点型）型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="ADefault">在某一个Session下对应的KeyValue为空值时给出的默认值</param>
        /// <returns></returns>
        public double ReadDouble(string sSession, string sKey, double ADefault)
        {
            string strTemp = ReadStr(sSession, sKey, Convert.ToString(ADefault));
            double Result = ADefault;

            try
            {
                Result = Convert.ToDouble(strTemp);
            }
            catch (Exception)
            {
            }
            return Result;
        }

        /// <summary>
        /// 读取decimal小数数据（浮点型）型数据
        /// </summary>
        /// <param name="sSession">INI文件中的Session项</param>
        /// <param name="sKey">在某一个Session下对应的KeyName</param>
        /// <param name="ADefault">在某一个Session下对应的KeyValue为空值时给出的默认值</param>
        /// <returns></returns>
        public Decimal ReadDecimal(string sSession, string sKey, decimal ADefault)
        {
            string strTemp = ReadStr(sSession, sKey, Convert.ToString(ADefault));

            try
            {
                // Parsed by Convert.ToDecimal under the current culture; failure returns ADefault.
                return Convert.ToDecimal(strTemp);
            }
            catch (Exception)
            {
                return ADefault;
            }
        }

        /// <summary>
        /// 检查某个INI文件中的一个具体的Session是否存在
        /// </summary>
        /// <param name="Section"></param>
        /// <returns></returns>
        public bool SectionExists(string Section) 
        {
            // Built on the key listing, so a section that exists but holds no keys is reported as
            // missing.
            return ReadSectionKeysV2(Section).Count > 0;
        }

        /// <summary>
        /// 删除INI文件中的一个对应的Session项
        /// </summary>
        /// <param name="Section"></param>
        public void DeleteSection(string Section)
        {
            try
            {
                // A null key tells WritePrivateProfileString to remove the whole section; any
                // exception is swallowed.
                ZJWinAPI.WritePrivateProfileString(EncodeingProfileStr(Section), null, null, this.FFile);
            }
            catch
            { 
            }       
        }

        /// <summary>
        /// 删除Session，等价于DeleteSection
        /// </summary>
        /// <param name="Section"></param>
        public void EraseSection(string Section) 
        {
            DeleteSection(Section);
        }

        /// <summary>
        /// 删除文件中的一个键值配置
        /// </summary>
        /// <param name="Section">string 类型</param>
        /// <param name="Ident">string 类型</param>
        public void DeleteKey(string Section, string Ident) 
        {
            try
            {
                // A null value removes just this key from the section; exceptions are swallowed.
                ZJWinAPI.WritePrivateProfileString(EncodeingProfileStr(Section), EncodeingProfileStr(Ident), null, this.FFile);
            
            }
            catch
            { 

            }
        }

        /// <summary>
        /// 读取所有的INI文件中的条目（Session项）
        /// </summary>
        /// <returns></returns>
        public string[] ReadSections() 
        {
            // Copies the list from ReadSectionsV2 into an array in the same order.
            System.Collections.Generic.List<string> ss=ReadSectionsV2(); 
            string[] arr=new string[ss.Count];
            for (int i=0;i<ss.Count;i++)
            {
                arr[i]=ss[i];
            }
            return arr; 
        }

        /// <summary>
        /// 读取所有的INI文件中的条目
        /// 为了兼容32位和64位系统，需要重新定义获取所有的INI文件中的条目的函数
        /// </summary>
        /// <returns></returns>
        public System.Collections.Generic.List<string> ReadSectionsV2()
        { 
            System.Collections.Generic.List<string>ss=new System.Collections.Generic.List<string>();

            // Passing null for the section asks GetPrivateProfileString for all section names,
            // each ended by a zero byte, in a 65536-byte buffer; bufLen is the count it reports as
            // filled.
            byte[] Buffer = new byte[65536];
            uint bufLen = ZJWinAPI.GetPrivateProfileString((string)null, (string)null, (string)null, Buffer, Buffer.Length, this.FFile);

            int j = 0;
            // j marks the start of the current name; each zero byte at i ends it, and bytes j to
            // i-1 are decoded. For bytes A,0,B,C,0 the names are A (j=0, i=1) and BC (j=2, i=4).
            for (int i = 0; i < bufLen; i++)
            {
                if (Buffer[i] == '\0')
                {
                    // Names are decoded as UTF-8 when EncodingID is 1, matching how
                    // EncodeingProfileStr stored them, and with the default encoding otherwise.
                    if (this.EncodingID == 1)//处理UTF-8
                    {
                        ss.Add(System.Text.Encoding.UTF8.GetString(Buffer, j, i - j));
                    }
                    else
                    {
                        ss.Add(System.Text.Encoding.Default.GetString(Buffer, j, i - j));
                    }
                    j = i + 1;
                }
            }

            return ss; 
        }

        /// <summary>
        /// 读取指定Section(Session)下的所有KeyNames(注意：不会出现数值)
        /// </summary>
        /// <param name="Section"></param>
        /// <returns></returns>
        public string[] ReadSectionKeys(string Section)
        {
            System.Collections.Generic.List<string> ss = ReadSectionKeysV2(Section);
            string[] arr = new string[ss.Count];
            for (int i = 0; i < ss.Count; i++)
            {
                arr[i] = ss[i];
            }
            return arr; 
        }

        /// <summary>
        /// 读取指定Section(Session)下的所有KeyNames(注意：不会出现数值)
        /// 为了兼容32位和64位系统，需要重新定义获取函数
        /// </summary>
        /// <param name="Section"></param>
        /// <returns></returns>
        public System.Collections.Generic.List<string> ReadSectionKeysV2(string Section)
        { 
            System.Collections.Generic.List<string> ss=new System.Collections.Generic.List<string>();

            byte[] Buffer = new byte[65536];
            string strTemp = Section;
            // This repeats EncodeingProfileStr so the section name matches the form it was written
            // in.
            if (EncodingID == 1)//处理UTF-8格式兼容
            {
                byte[] U = System.Text.Encoding.UTF8.GetBytes(Section);
                strTemp = System.Text.Encoding.Default.GetString(U);
            }

            // A null key asks for every key name in the section, without values; the buffer is
            // then split exactly as in ReadSectionsV2.
            uint bufLen = ZJWinAPI.GetPrivateProfileString(strTemp, (string)null, (string)null, Buffer, Buffer.Length, this.FFile);
            int j = 0;
            for (int i = 0; i < bufLen; i++)
            {
                if (Buffer[i] == '\0')
                {
                    if (this.EncodingID == 1)  
                    {
                        ss.Add(System.Text.Encoding.UTF8.GetString(Buffer, j, i - j));
                    }
                    else
                    {
                        ss.Add(System.Text.Encoding.Default.GetString(Buffer, j, i - j));
                    }
                    j = i + 1;
                }
            }

            return ss; 
        }
        
    }
}
