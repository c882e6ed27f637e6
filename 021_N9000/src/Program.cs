using System;
using System.Windows.Forms;

namespace N9000
{
    /// <summary>
    /// The module's own start: the language, the settings of Option.ini, then the main window
    /// holding FrameMain (FormMain).
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            CPub.Lang.TNLangV2 lanObj = CPub.Lang.TNLangV2Func.CreateLanObjDefault();
            lanObj.ChangeCulture();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            CPub.TAppPublic.LoadObj();
            CPub.G_DebugInfo.LoadObj();
            Application.Run(new FormMain(lanObj));
        }
    }
}
