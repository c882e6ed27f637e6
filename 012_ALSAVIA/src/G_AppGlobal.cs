/*
 * Holds process-wide state for the ALSAVIA module: flags read from the ini file, the language
 * object, and lazily created host and autotest singletons. LoadObj reads the Common ini flags and
 * loads the module config and SEQV3 constants. It then builds the language object, then loads step
 * items and channel pages. FreeObj releases the language object and the SEQV3 constants.
 * AfxHostObj and AfxAutotest create their instance on first read and reuse it afterwards. Small
 * helpers build the sequence file path and a label hint string.
 */
using CPub;
using CPub.Lang;
using CPub.Config;
using FenveDor;

namespace ALSAVIA
{
    /// <summary>
    /// Process-wide state for the ALSAVIA module; LoadObj must run before Lang, IsALSAVIA_BYDSEQ or
    /// MultiPort are read, since they stay default until then.
    /// </summary>
    internal static class G_AppGlobal
    {
        /// <summary>
        /// Set by LoadObj from the ini key PRIRALOR_SEQ, where only the value 1 counts as true; it
        /// is read together with the device type in IsALSAVIA_BYDSEQ.
        /// </summary>
        private static bool FBYDSEQ;
        private static TNLang G_Lang = null;
        private static ALSAVIA.Host.THostObj G_Host = null;
        private static string C_ModName = "ALSAVIA";
        private const string C_SEQFile = "N6112SEQFile.xml";
        private static ALSAVIA.HostAutotest.TAutotest G_Autotest = null;

        public static string GetModName()
        {
           return C_ModName;
        }

        /// <summary>
        /// Runs once per G_Lang lifetime. The TNLang object is always created, but InitObj is
        /// called only when the ini value uselang is above zero, so with uselang 0 Lang is non-null
        /// but InitObj has not been called on it.
        /// </summary>
        private static void InitLang(string AEXEName)
        {
            if (G_Lang == null)
            {
                G_Lang = new TNLang();
                if (PublicSys.ReadIniInt("Common", "uselang", 0) > 0)
                {
                    TNLIniData vIni = new TNLIniData();
                    vIni.WriteForm = true;
                    vIni.EXEName = AEXEName;
                    vIni.LangID = PublicSys.ReadIniInt("Languages", "ID", 0);
                    vIni.AppPath = PublicSys.afxGetAppPath();
                    G_Lang.InitObj(vIni);
                }
            }
        }

        /// <summary>
        /// The ini flags are read first. The language object is built after the config and SEQV3
        /// constants and before the step item and channel page loads.
        /// </summary>
        public static void LoadObj()
        {
            FBYDSEQ = PublicSys.ReadIniInt("Common", "PRIRALOR_SEQ", 0) == 1;
            MultiPort = PublicSys.ReadIniInt("Common","MultiPort",0)==1;
            ALSAVIA.Config.AfxAppConfig.LoadObj();
            ALSAVIA.APIInstrument.NAPIConst_SEQV3.LoadObj();
            InitLang(G_AppGlobal.C_ModName);
            ALSAVIA.UIHost.SEQV3.TSEQStepItem.LoadObj();
            ALSAVIA.Host.TChlPage.LoadObj();
        }
        /// <summary>
        /// Only the language object and the SEQV3 constants are released; the host and autotest
        /// instances stay cached.
        /// </summary>
        public static void FreeObj()
        {
            if (G_Lang != null)
            {
                G_Lang.Free();
            }
            G_Lang = null;
            ALSAVIA.APIInstrument.NAPIConst_SEQV3.FreeObj();
        }

        public static TNLang Lang
        {
            get { return G_Lang; }
        }
        public static ALSAVIA.Host.THostObj AfxHostObj
        {
            get 
            {
                if (G_Host == null)
                {
                    G_Host = new ALSAVIA.Host.THostObj();
                }
                return G_Host; 
            }
        }

        public static string GetSEQFile()
        {
            return PublicSys.afxGetAppPath() + G_AppGlobal.C_SEQFile;
        }

        public static ALSAVIA.HostAutotest.TAutotest AfxAutotest
        {
            get
            {
                if (G_Autotest == null)
                {
                    G_Autotest = new ALSAVIA.HostAutotest.TAutotest();
                }
                return G_Autotest;
            }
        }

        /// <summary>
        /// True only when TAppPublic.DevLX is 6112 and PRIRALOR_SEQ was exactly 1 at the last
        /// LoadObj; a value of 2 gives false.
        /// </summary>
        public static bool IsALSAVIA_BYDSEQ {
            get { return TAppPublic.DevLX == 6112 && FBYDSEQ; }
        }

        public static bool MultiPort { get; set; }
        /// <summary>
        /// Writes only the ini value; the MultiPort property keeps its current value until it is
        /// set directly or LoadObj reads the ini again.
        /// </summary>
        public static void PutMultiPort(bool AValue) {
            PublicSys.WriteIniInt("Common", "MultiPort", PublicSys.MyBoolToInt(AValue));
        }
        /// <summary>
        /// Example: label Voltage with range 0~30 gives Voltage, a comma, C_Error, a line break and
        /// 0~30; a null or empty range drops both the line break and the range.
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr)
		{
			if (string.IsNullOrEmpty(ARangeStr))
			{
				return ALabelText + "," + TAppPublic.C_Error;
			}
			return ALabelText + "," + TAppPublic.C_Error + PubTypes.NewLines + ARangeStr;
		}
	}
}
