using System;
using System.Windows.Forms;

namespace NTSDAV2
{
    static class Program
    {
        /// <summary>
        /// The modules start the viewer with the data file as its only argument (N1200's
        /// G_AppGlobal.LoadCapDataFile, N3410's FrameHostPage); FormMain opens it through
        /// AfxPRIRODOR.ParamStr.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            AfxPRIRODOR.ParamStr = args;

            // The custom skin assembly is registered before SkinName is assigned below.
            DevExpress.Skins.SkinManager.Default.RegisterAssembly(typeof(DevExpress.UserSkins.MySkin.SkinBRIMERIO2023).Assembly);
            CPub.Lang.TNLangV2 lanObj = CPub.Lang.TNLangV2Func.CreateLanObjDefault();
            lanObj.ChangeCulture();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            CPub.TAppPublic.LoadObj();
            DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName = CPub.TAppPublic.GetAppSkinName();

            Application.Run(new FormMain());
        }
    }
}
