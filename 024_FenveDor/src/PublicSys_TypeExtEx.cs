/*
 * Collects small helpers: turning durations into clock text, testing and changing bit flags,
 * keeping a snapshot of label texts from a form, passing objects to a window through posted
 * messages, and saving or loading text lines. To pass an object, the sender stores it in a locked
 * dictionary under a new integer key and posts that key to a window handle. The window's handler
 * then gives the message's wParam to GetData, which returns the object and removes it. The
 * text-file helpers write and read with Encoding.Default and CRLF line ends, so SaveFileFromList
 * and LoadFileToList read each other's files.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace FenveDor
{
    public static class TjcFuncDateTime
    {
    
        /// <summary>
        /// 将毫秒格式化，格式：hh:mm:ss[.zzz]
        /// </summary>
        /// <param name="AMilliseconds"></param>
        /// <param name="Abms"></param>
        /// <returns></returns>
        public static string MyIntToStrTime(double AMilliseconds, bool Abms=false)
        {
            string result = "";
            // 3723456 ms splits into 1 hour, 2 minutes, 3 seconds and 456 ms, giving
            // "01:02:03.456" when Abms is true.
            int xHour   = (int)(AMilliseconds / 3600000);
            int xMinute = (int)((AMilliseconds%3600000) / 60000);
            int xSecond = (int)((AMilliseconds%3600000)%60000 / 1000);
            int xMS     = (int)((AMilliseconds%3600000)%60000 %1000);

            if (Abms)
            {
                result = string.Format("{0}:{1}:{2}.{3}",xHour.ToString("D2"),xMinute.ToString("D2"),xSecond.ToString("D2"),xMS.ToString("D3"));
            }
            else
            {
                // Without milliseconds, a remainder above 300 ms adds one second, so the same
                // value prints "01:02:04"; a remainder of 200 ms would just be dropped.
                if (xMS > 300)
                {
                    xSecond += 1;
                }
                result = string.Format("{0}:{1}:{2}", xHour.ToString("D2"), xMinute.ToString("D2"), xSecond.ToString("D2"));
            }
            return result;
        }

        public static string MyIntToStrTime_Sec(double ASeconds)
        {
            // Fractions are cut off by the int casts, and hours beyond 99 print more digits:
            // 3725.9 gives "01:02:05".
            int xHour = (int)(ASeconds / 3600);
            int xMinute = (int)((ASeconds % 3600) / 60);
            int xSecond = (int)((ASeconds % 3600) % 60);

            return string.Format("{0}:{1}:{2}", xHour.ToString("D2"), xMinute.ToString("D2"), xSecond.ToString("D2"));
        }

        public static string MyIntToStrTimeDay_Sec(double ASeconds)
        {
            // 90061 seconds is 1 day with 3661 seconds left over, giving "1d 01:01:01".
            int day = (int)(ASeconds / (1 * 24 * 3600));
            double temp = ASeconds % (1 * 24 * 3600);
            int xHour = (int)(temp / 3600);
            int xMinute = (int)((temp % 3600) / 60);
            int xSecond = (int)((temp % 3600) % 60);
            return string.Format("{0}d {1}:{2}:{3}", day.ToString(), xHour.ToString("D2"), xMinute.ToString("D2"), xSecond.ToString("D2"));
        }
    }
    public static class TjcFuncWinEx
    {
        #region _显示标记Flags操作系列_

        /// <summary>
        /// 查询是否有这个标签选项存在
        /// </summary>
        /// <param name="AFlags"></param>
        /// <param name="AFlagValue"></param>
        /// <returns></returns>
        public static bool CmpFlag(this int AFlags, int AFlagValue)
        {
            // True only when every bit of AFlagValue is set in AFlags. Flags 6 with value 2 gives
            // true, with value 3 false, and a value of 0 always gives true.
            return (AFlagValue & AFlags) == AFlagValue;
        }
        /// <summary>
        /// 新增模式
        /// </summary>
        /// <param name="AFlags"></param>
        /// <param name="AFlagValue"></param>
        /// <returns></returns>
        public static int IncludeFlag(int AFlags, int AFlagValue)
        {
            return AFlagValue | AFlags;
        }
        /// <summary>
        /// 排除标志
        /// </summary>
        /// <param name="AFlags"></param>
        /// <param name="AFlagValue"></param>
        /// <returns></returns>
        public static int ExcludeFlag(int AFlags, int AFlagValue)
        {
            // Clears only the given bits: 6 without 2 gives 4, and clearing bits that are not set
            // changes nothing.
            return AFlags & (~AFlagValue);
        }
        #endregion
    }

    /// <summary>
    /// 需要处理Hint的辅助类...
    /// </summary>
    public class TMgrLabelHint
    {

        /// <summary>
        /// One captured pair: a label's name and its text at the time of capture.
        /// </summary>
        private struct TLabelHint
        {
            public string CtrlName;
            public string Hint;
        }
        private List<TLabelHint> FLabelHintList;

        public TMgrLabelHint()
        {
            FLabelHintList = new List<TLabelHint>();
        }

        private void LoadLabelHint(System.Windows.Forms.Control ACtrl)
        {
            // Only controls without children are recorded, and of those only labels; containers
            // are walked depth-first in their Controls order.
            if (ACtrl.Controls.Count == 0)
            {
                if (ACtrl is System.Windows.Forms.Label)
                {
                    TLabelHint v_LabelHint;

                    v_LabelHint.CtrlName = (ACtrl as System.Windows.Forms.Label).Name;
                    v_LabelHint.Hint = (ACtrl as System.Windows.Forms.Label).Text;

                    FLabelHintList.Add(v_LabelHint);
                }
            }
            else
            {
                for (int v_I=0;v_I<ACtrl.Controls.Count;v_I++)
                {
                    LoadLabelHint(ACtrl.Controls[v_I]);
                }
            }
            
        }
        /// <summary>
        /// 加载某个窗体容器内的Labels的Hint信息
        /// </summary>
        /// <param name="ACtrl"></param>
        public void PutLabelHint(System.Windows.Forms.Control ACtrl)
        {
            // Clearing first makes each call a fresh snapshot of the given container, not an
            // addition to earlier ones.
            FLabelHintList.Clear();
            LoadLabelHint(ACtrl);
        }
        /// <summary>
        /// 获得某个控件的 Hint信息
        /// </summary>
        /// <param name="ACtrl"></param>
        /// <returns></returns>
        public string GetLabelHint(System.Windows.Forms.Control ACtrl)
        {
            string result = "";
            for (int v_I = 0; v_I < FLabelHintList.Count; v_I++)
            {
                // Looked up by control name, and the first match wins. A name that was not
                // captured yields "", and a label whose Text changed after capture yields the old
                // text.
                if (ACtrl.Name == FLabelHintList[v_I].CtrlName)
                {
                    result = FLabelHintList[v_I].Hint;
                    break;
                }
            }            
            return result;
        }
    }

        
    #region 系统消息扩展机制
    public class TMyMessage
    {
        /// <summary>
        /// 根据需要自行发挥定义
        /// </summary>
        public int Cmd
        {
            get;set;
        }

        public int ParamR
        {
            get;
            set;
        }
        public int ParamL
        {
            get;
            set;
        }
    }

    /// <summary>
    /// 对象传输辅助类...
    /// 解决非MFC程序消息传递大对象的问题.
    /// </summary>
    public class TMyWMDataTransfer
    {
        public int TestID
        {
            get;
            set;
        }
        public Object Data;
    }

    public static class TMyWMTransferDataHelper
    {
        /// <summary>
        /// 3025 equals PubTypes.WM_TransferData (2024 + 1001), the number the receiving window has
        /// to watch for.
        /// </summary>
        public const int WM_TransferData = 3025;
                
        private static System.Collections.Generic.Dictionary<int, TMyWMDataTransfer> datas;
        private static object objLock;
        /// <summary>
        /// Grows by one per transfer under the lock, giving each stored object a new key.
        /// </summary>
        private static int dataKey;

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void PostMessage(IntPtr hWnd, int wMsg, int wParam, int lParam);

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern void PostMessage(IntPtr hWnd, int wMsg, IntPtr wParam, IntPtr lParam);
        
        static TMyWMTransferDataHelper()
        {
            datas = new System.Collections.Generic.Dictionary<int, TMyWMDataTransfer>();
            objLock = new object();
        }

        /// <summary>
        /// 传递消息
        /// </summary>
        /// <param name="value"></param>
        /// <param name="formHandle"></param>
        public static void TransferData(TMyWMDataTransfer value, IntPtr formHandle)
        {
            // The increment, insert and post happen under one lock, so keys stay distinct across
            // threads and the entry is stored before the message can be handled.
            lock (objLock)
            {
                dataKey++;
                datas.Add(dataKey, value);
                // The key travels as wParam and lParam is 0; the object itself stays in the
                // dictionary.
                PostMessage(formHandle, WM_TransferData, dataKey, 0);
            }
        }
        /// <summary>
        /// 传递消息
        /// </summary>
        /// <param name="AObj"></param>
        public static void PostMessageObject(Object AObj)
        {
            // With no main window handle set, nothing is stored or posted and the object is
            // dropped.
            if (PublicSys.G_MainMessageHandle == IntPtr.Zero)
            {
                return;
            }
            // TestID 0 marks a transfer made without a test number.
            TransferData(new TMyWMDataTransfer(){Data = AObj,TestID=0}, PublicSys.G_MainMessageHandle);
        }

        public static void PostMessageObject(Object AObj , int ATestID)
        {
            if (PublicSys.G_MainMessageHandle == IntPtr.Zero)
            {
                return;
            }
            TransferData(new TMyWMDataTransfer() { Data = AObj, TestID = ATestID }, PublicSys.G_MainMessageHandle);
        }
        public static TMyWMDataTransfer GetData(int pickDataKey)
        {
            lock (objLock)
            {
                // Each key can be fetched only once, because the entry is removed. A second call
                // with the same key, or any unknown key, throws KeyNotFoundException from the
                // dictionary indexer.
                TMyWMDataTransfer result = datas[pickDataKey];
                datas.Remove(pickDataKey);
                return result;
            }
        }
    }

    #endregion
    /// <summary>
    /// 对象列表结构类型
    /// </summary>
    public class TObjectList : List<Object>{
    }
    /// <summary>
    /// 字符串列表
    /// </summary>
    public class TStringList : List<string>
    {        
        /// <summary>
        /// 导出字符列表；一般用于存储模块
        /// </summary>
        /// <param name="AFileName"></param>
        /// <param name="AList"></param>
        public static void SaveFileFromList(string AFileName, List<string> AList)
        {
            //删除原来的日志
            if (System.IO.File.Exists(AFileName))
            {
                // The old file is removed first, and every line, the last one included, gets a
                // CRLF.
                System.IO.File.Delete(AFileName);
            }
            using (FileStream fs = System.IO.File.Create(AFileName))
            {
                for (int v_I = 0; v_I < AList.Count; v_I++)
                {
                    AddText(fs, AList[v_I] + "\r\n");
                }
            }
        }
        /// <summary>
        /// 导出字符阵列；一般用于存储模块
        /// </summary>
        /// <param name="AFileName"></param>
        /// <param name="AList"></param>
        public static void SaveFileFromArray(string AFileName, string[] AList)
        {
            //删除原来的日志
            if (System.IO.File.Exists(AFileName))
            {
                System.IO.File.Delete(AFileName);
            }
            using (FileStream fs = System.IO.File.Create(AFileName))
            {
                for (int v_I = 0; v_I < AList.Length; v_I++)
                {
                    AddText(fs, AList[v_I] + "\r\n");
                }
            }
        }

        /// <summary>
        /// 对文本文件进行添加
        /// </summary>
        /// <param name="AFS"></param>
        /// <param name="AValue"></param>
        private static void AddText(FileStream AFS, string AValue)
        {
            // Encoding.Default is also what LoadFileToList decodes with, so saved files read back
            // the same way.
            byte[] info = Encoding.Default.GetBytes(AValue);
            AFS.Write(info, 0, info.Length);
        }
        /// <summary>
        /// 读取文件内容到一个 字符串列表中.
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public static List<string> LoadFileToList(string AFileName)
        {
            List<string> result = new List<string>();
            if (!System.IO.File.Exists(AFileName))
            {
                return result;
            }
            using (System.IO.FileStream fs = System.IO.File.OpenRead(AFileName))
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                byte[] b = new byte[1024];
                int r = 0;
                // Reads the whole file into memory in 1024-byte chunks before decoding it.
                while ((r = fs.Read(b, 0, b.Length)) > 0)
                {
                    ms.Write(b, 0, r);
                }
                //取出文件中的所有数据，写进result中，Encoding解码
                string[] xArr = Encoding.Default.GetString(ms.ToArray()).Split(new string[] { "\r\n" }, StringSplitOptions.None);
                int xCount = xArr.Length;
                // The CRLF after the last line leaves an empty final element, which is dropped. So
                // "a\r\nb\r\n" gives ["a", "b"], and an empty file gives an empty list. Text
                // separated only by a bare LF stays in one line.
                if (xCount > 0 && xArr[xCount - 1] == "")
                {
                    xCount--;
                }
                for (int xI = 0; xI < xCount; xI++)
                {
                    result.Add(xArr[xI]);                        
                }

            }

            return result;
        }

        /// <summary>
        /// 读取文件内容到一个 字符串列表中.
        /// </summary>
        /// <param name="AFileName"></param>
        /// <returns></returns>
        public static string[] LoadFileToArray(string AFileName)
        {
            List<string> xList = LoadFileToList(AFileName);
            string[] result = new string[xList.Count];
            for (int i = 0; i < xList.Count; i++)
            {
                result[i] = xList[i];
            }
            return result;
        }

        /// <summary>
        /// 当前列表导出到文件
        /// </summary>
        /// <param name="AFileName"></param>
        public void SaveToFile(string AFileName)
        {
            SaveFileFromList(AFileName, this);
        }
        public void LoadFromFile(string AFileName)
        {
            List<string> xList = LoadFileToList(AFileName);
            // Lines are added after whatever the list already holds; call Clear first to replace
            // them.
            this.AddRange(xList);
        }

        
    }
}
