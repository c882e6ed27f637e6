/*
 * Turns a step's run state into the Chinese status text shown for it.
 */
using System;

namespace ALSAVIA.HostAutotest
{
    static class TAutotestFunc
    {
        public static string GetXMObjectRunZTStr(TXMObjectRunZT AValue)
        {
            string ret = "";
            // A state with no case, such as None, which THostSEQItem.Reset sets, yields an empty
            // string.
            switch (AValue)
            {
                case TXMObjectRunZT.Begin:
                    ret = "开始";
                    break;
                case TXMObjectRunZT.Running:
                    ret = "进行中...";
                    break;
                case TXMObjectRunZT.End:
                    ret = "结束";
                    break;
                case TXMObjectRunZT.Stop:
                    ret = "停止";
                    break;
                case TXMObjectRunZT.Exception:
                    ret = "异常";
                    break;
            }

            return ret;
        }
    }
}
