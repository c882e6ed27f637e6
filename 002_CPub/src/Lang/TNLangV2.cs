/*
 * Keeps the current language as a culture name. The constructor reads that name from a text file
 * in the application folder and falls back to zh-CN when the file is missing, empty,
 * whitespace-only or unreadable. ToEn and ToChZh change only the in-memory value. SaveChange
 * writes the value back to the same file, and ChangeCulture applies it to the current thread's
 * culture settings.
 */
using System;
using System.IO;
using System.Threading;
using System.Globalization;
using System.Windows.Forms;
using FenveDor;

namespace CPub.Lang
{
    /// <summary>
    /// 双语
    /// </summary>
    public class TNLangV2
    {
        public TNLangV2(string fileName)
        {
            LanStr = "zh-CN";
            string s1 = PublicSys.afxGetAppPath();

            //文件不存在则默认中文
            try
            {
                string s2 = s1 + "//" + fileName;
                if (File.Exists(s2))
                {
                    using (StreamReader sr = new StreamReader(s2))
                    {  //StreamReader ->内存
                        string s3 = sr.ReadToEnd().Trim();
                        if (!string.IsNullOrWhiteSpace(s3))
                        {
                            LanStr = s3;
                        }
                    }
                }
            }
            catch
            {
            }

            _fileName = fileName;
        }

        public string LanStr
        {
            get; set;
        }

        public int GetLangID()
        {
            int Result = 0;
            // Matching is by substring, checked in order: "en-US" gives 1, "ru-RU" gives 2, and
            // anything else, including "zh-CN", gives 0.
            if (LanStr.IndexOf("en") >= 0)
            {
                Result = 1;
            }
            else if (LanStr.IndexOf("ru") >= 0)
            {
                Result = 2;
            }

            return Result;
        }

        public void ToEn()
        {
            LanStr = "en";
        }

        public void ToChZh()
        {
            LanStr = "zh-CN";
        }

        public void SaveChange()
        {
            string s1 = PublicSys.afxGetAppPath();
            // StreamWriter truncates an existing file, so the saved file holds only the current
            // code.
            using (StreamWriter sw = new StreamWriter(s1 + "//" + _fileName))
            {
                sw.Flush();
                sw.Write(LanStr);
            }
        }

        string _fileName;
        //~ Functions
        //---------------------------------------------------------------------------
        public void ChangeCulture()
        {
            if (!string.IsNullOrEmpty(LanStr))
            {
                // The CultureInfo constructor throws for a name it does not recognize, such as
                // text read unchanged from the file.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo(LanStr);
                Thread.CurrentThread.CurrentCulture = new CultureInfo(LanStr);
            }
        }
    }
}
