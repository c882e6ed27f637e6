/*
 * Process-wide helpers: load and free hooks, a host object created on first use, a device-type
 * check and an error-hint formatter. LoadObj runs three loaders in a fixed order, and FreeObj
 * releases only the instrument constants.
 */
using FenveDor;

namespace N6140
{
    static class G_AppGlobal
    {
        static Host.THostObj G_Host;

        public static void LoadObj()
        {
            Config.AfxAppConfig.LoadObj();
            APIInstrument.NAPIConst.LoadObj();
            UIHost.SEQ.TSEQStepItem.LoadObj();
        }

        public static void FreeObj()
        {
            APIInstrument.NAPIConst.FreeObj();

        }

        public static Host.THostObj AfxHostObj
        {
            get
            {
                // Created on the first read and reused on every later read.
                if (G_Host == null)
                {
                    G_Host = new Host.THostObj();
                }
                return G_Host;
            }
        }

        public static bool IsN8091
        {
            // True only when DevLX is exactly 8091.
            get { return CPub.TAppPublic.DevLX == 8091; }
        }

        //格式化标签提示
        public static string FmtLblHintB(string ALabelText, string ARangeStr)
        {
            // With an empty range this gives "label,<error>"; otherwise the range follows on a new
            // line.
            if (string.IsNullOrEmpty(ARangeStr))
            {
                return ALabelText + "," + CPub.TAppPublic.C_Error;
            }
            else
            {
                return ALabelText + "," + CPub.TAppPublic.C_Error+ PubTypes.NewLines + ARangeStr;
            }
        }
    }
}
