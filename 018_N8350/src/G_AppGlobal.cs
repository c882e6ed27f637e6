/*
 * Process-wide state for the N8350 module: the module name, the language object, a lazily created
 * host object and the MultiPort flag. LoadObj reads that flag from the ini file and then loads the
 * configuration, sequence constants, language, step items and channel pages in that order. FreeObj
 * releases the language object and the sequence constants.
 */
using CPub;
using CPub.Host;
using CPub.Lang;

using FenveDor;

using N8350.Config;
using N8350.APIInstrument;
using N8350.Host;
using N8350.UIHost.SEQ;

namespace N8350
{
    static class G_AppGlobal
    {
        static string C_ModName = "N8350";
        public static string GetModName()
        {
            return C_ModName;
        }
        static private TNLang G_Lang;        
        static THostObj G_Host;

        /// <summary>
        /// Creates the language object only once; when the ini key Common/uselang is zero or
        /// missing, the object exists but InitObj is never called on it.
        /// </summary>
        static private void InitLang(string AEXEName)
        {
            if (G_Lang == null)
            {
                G_Lang = new TNLang();
                if (PublicSys.ReadIniInt("Common", "uselang", 0) > 0)
                {
                    TNLIniData AIniData = new TNLIniData();
                    AIniData.WriteForm = true;
                    AIniData.EXEName = AEXEName;
                    AIniData.LangID = PublicSys.ReadIniInt("Languages", "ID", 0);
                    AIniData.AppPath = PublicSys.afxGetAppPath();
                    G_Lang.InitObj(AIniData);
                }
            }       
        }

        public static void LoadObj()
        {
            // MultiPort is read from the ini file only here, so a value written later by
            // PutMultiPort takes effect at the next LoadObj.
            MultiPort = PublicSys.ReadIniInt("Common", "MultiPort", 0) == 1;

            AfxAppConfig.LoadObj();
            NAPIConst_SEQ.LoadObj();
            InitLang(C_ModName);
            TSEQStepItem.LoadObj();
            TChlPage.LoadObj();
        }

        public static void FreeObj()
        {
            if (G_Lang != null)
                G_Lang.Free();
            G_Lang = null;
            NAPIConst_SEQ.FreeObj();
        }

        public static TNLang Lang
        {
            get { return G_Lang; }
        }

        /// <summary>
        /// Created on first access, so every caller shares one host object for the life of the
        /// process.
        /// </summary>
        public static THostObj AfxHostObj
        {
            get 
            {
                if (G_Host == null)
                    G_Host = new THostObj();
                return G_Host; 
            }
        }

        public static bool MultiPort { get; set; }
        public static void PutMultiPort(bool AValue)
        {
            // Writes the ini value only; the MultiPort property itself is left unchanged.
            PublicSys.WriteIniInt("Common", "MultiPort", PublicSys.MyBoolToInt(AValue));
        }

        /// <summary>
        /// For example, label "Volt" with range "0-10" gives "Volt," plus the error text, a line
        /// break and "0-10"; an empty or null range leaves off the line break and the range.
        /// </summary>
        public static string FmtLblHintB(string ALabelText, string ARangeStr)
        {
            if (string.IsNullOrEmpty(ARangeStr))
                return ALabelText + "," + TAppPublic.C_Error;
            else
                return ALabelText + "," + TAppPublic.C_Error + PubTypes.NewLines + ARangeStr;
        }
    }
}
