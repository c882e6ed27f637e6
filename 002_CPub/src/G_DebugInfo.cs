/*
 * Holds process-wide debug switches and NG threshold values as static properties, and sends
 * diagnostic text and byte dumps to the CodeSite logger. LoadObj fills the switches from the
 * application INI file. The sub-options under the DebugOption section are read only when
 * Common/Debug is true. MyOutputDebugData turns a byte buffer into hex text and logs it through
 * the same path as plain messages.
 */
using FenveDor;
using CSTX;
using System.Text;

namespace CPub
{
    public static class G_DebugInfo
    {
        public static bool DebugMode { get; set; }
        public static bool InnerMode { get; set; }
        public static bool DebugTXRun { get; set; }
        public static bool MNTXError { get; set; }

        public static double NGDZValueI { get; set; }
        public static bool MNIsNGI { get; set; }

        public static double NGDZValueV { get; set; }
        public static bool MNIsNGV { get; set; }

        public static double NGDZValueT { get; set; }
        public static bool MNIsNGT { get; set; }
        

        /// <summary>
        /// 装入调试信息
        /// 【千万注意】 本函数包含了装入调试模式的逻辑信息. 改动时必须与调试模式执行过程完全统一.
        /// </summary>
        public static void LoadObj()
        {
            DebugMode = PublicSys.ReadIniBool("Common", "Debug", false);
            // DebugTXRun and InnerMode are read only in debug mode; otherwise they keep their
            // current values, which start as false.
            if (DebugMode)
            {
                DebugTXRun = PublicSys.ReadIniBool("DebugOption", "DebugRun", false);
                InnerMode = PublicSys.ReadIniBool("DebugOption", "InnerMode", false);
            }
        }

        public static void FreeObj()
        {
        }

        public static void DebugOutputString(string AMg)
        {
            Raize.CodeSiteLogging.CodeSite.SendMsg(AMg);
        }

        /// <summary>
        /// 输出调试信息
        /// </summary>
        public static void MyDebugOutputString(string AMg)
        {
            DebugOutputString(AMg);
        }

        public static void MyOutputDebugData(byte[] ABuff, int ABuffCount, string AHeadStr = "")
        {
            if (ABuff == null)
                return;
           
            StringBuilder tmpStr = new StringBuilder();
            string tmpS = "";
            // Only the first ABuffCount bytes are formatted as uppercase two-digit hex, each
            // followed by a space; e.g. bytes 0x0A,0xFF with count 2 give "0A FF ".
            for (int i = 0; i < ABuffCount; i++)
            {
                tmpStr.Append(((int)(ABuff[i])).ToString("X2"));
                tmpStr.Append(" ");
            }

            // With a header such as "RX" the logged text becomes "RX:0A FF "; an empty header logs
            // the hex alone.
            if (AHeadStr != "")
            {
                tmpS = AHeadStr + ":" + tmpStr.ToString();
            }
            else
            {
                tmpS = tmpStr.ToString();
            }
            DebugOutputString(tmpS);
        }
    }
}
