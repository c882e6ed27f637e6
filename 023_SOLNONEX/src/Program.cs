/*
 * Lets only one copy of the application run: a named mutex and a lock on the first byte of a file
 * in the temp folder decide whether this process is the first. Only then are the DevExpress skins
 * registered, the language object created and its culture applied, and the application settings
 * loaded and the skin set before the main form runs. A second copy only shows a message.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace SOLNONEX
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {           

            bool createdNew;
            string appGUID = AfxNTS.GetAppGUID();
            using (var mutex = new System.Threading.Mutex(true, appGUID, out createdNew))
            // Under Mono a named mutex is seen only inside its own process; a lock on a file named
            // after it in the temp folder keeps a second process out as well.
            using (var lockFile = new System.IO.FileStream(System.IO.Path.Combine(System.IO.Path.GetTempPath(), appGUID + ".lock"), System.IO.FileMode.OpenOrCreate, System.IO.FileAccess.ReadWrite, System.IO.FileShare.ReadWrite))
            {
                // Lock throws IOException when another process already holds byte 0, so that copy
                // is treated as not new; both locks last until Application.Run returns and the
                // using blocks end.
                try { lockFile.Lock(0, 1); } catch (System.IO.IOException) { createdNew = false; }
                if (createdNew)
                {
                    CreateNewFormDevExpress();  
                }
                else
                {
                    // A nonzero language ID gets the fixed English text; zero uses the localized
                    // string.
                    if (CPub.Lang.TNLangV2Func.GetLangID() != 0)
                    {
                        MessageBox.Show("The application is running!");
                    }
                    else MessageBox.Show(LangSOLNONEX.C_HintExistApp);
                }
            }

           
        }

        private static void CreateNewFormDevExpress()
        {
            System.Reflection.Assembly assembly = typeof(DevExpress.UserSkins.MySkin.SkinBRIMERIO2023).Assembly;
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(assembly);
            CPub.Lang.TNLangV2 lanObj = CPub.Lang.TNLangV2Func.CreateLanObjDefault();
            lanObj.ChangeCulture();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CPub.TAppPublic.LoadObj();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = CPub.TAppPublic.GetAppSkinName();

            // Set before FormMain is constructed, so the language manager is in place while the
            // form is built.
            AfxNTS.SetLanguageMan(lanObj);


            Application.Run(new FormMain());
        }

        /// <summary>
        /// Registers the bonus skins instead of the custom skin assembly, and sets no culture,
        /// language or stored skin.
        /// </summary>
        private static void CreateNewFormStd()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            DevExpress.UserSkins.BonusSkins.Register();
            Application.Run(new FormMain());
        }

        /// <summary>
        /// Registers the same skin assembly as CreateNewFormDevExpress each time an instance is
        /// constructed.
        /// </summary>
        public class SkinRegistration : Component
        {
            public SkinRegistration()
            {
                DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.MySkin.SkinBRIMERIO2023).Assembly);
            }
        }        
    }
}
