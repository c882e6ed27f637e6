/*
 * Static helpers for .ndat files: open and save dialogs filtered to that extension, and starting a
 * viewer executable from the application folder with a quoted file path as its argument.
 */
using System.Windows.Forms;
using FenveDor;

namespace CPub.DataFile
{
    /// <summary>
    /// 带时标记录数据
    /// .ndat文件
    /// </summary>
    public class TNDATFile
    {

        //获取OpenNDAT,NDAT的窗口
        public static bool ShowOpenDlg_ndat(out string AFile)
        {
            // If the dialog is cancelled, AFile stays empty and the result is false.
            AFile = "";
            bool Result = false;

            OpenFileDialog LOpenDlg = new OpenFileDialog();
            LOpenDlg.Filter = "ndat|*.ndat";
            LOpenDlg.DefaultExt = @"ndat";
            if (LOpenDlg.ShowDialog() == DialogResult.OK)
            {
                AFile = LOpenDlg.FileName;
                Result = true;
            }
            return Result;
        }

        /// <summary>
        /// 展示另存为.ndat文件
        /// </summary>
        /// <param name="AFile"></param>
        /// <returns></returns>
        public static bool ShowSaveDlg_ndat(ref string AFile)
        {
            bool Result = false;

            SaveFileDialog LSaveDlg = new SaveFileDialog();
            LSaveDlg.Filter = "ndat|*.ndat";
            LSaveDlg.DefaultExt = @"ndat";
            // AFile carries the suggested name in and the chosen name out. On cancel it keeps the
            // value it came in with.
            LSaveDlg.FileName = AFile;
            if (LSaveDlg.ShowDialog() == DialogResult.OK)
            {
                AFile = LSaveDlg.FileName;
                Result = true;
            }
            return Result;
        }

        //展示波形文件
        public static bool LoadCapDataFile(string AFileName, string AEXEName = "")
        {
            bool Result = false;
            // Returns false without starting anything when the data file is missing. Whether the
            // executable exists is not checked here.
            if (System.IO.File.Exists(AFileName)) 
            {
                string LEXEFile;
                if (string.IsNullOrEmpty(AEXEName)) 
                {
                    // With no name given, PRIRODOR.exe in the application folder is used. A given
                    // name is appended to that same folder.
                    LEXEFile = FenveDor.PublicSys.afxGetAppPath() + "PRIRODOR.exe";
                }
                else
                {
                    LEXEFile = FenveDor.PublicSys.afxGetAppPath() + AEXEName;
                }
                // Quotes the path so a name with spaces arrives as one argument. For example,
                // C:\My Data\a.ndat becomes "C:\My Data\a.ndat".
                string LSrcFile = "\"" + AFileName + "\"";
                System.Diagnostics.Process.Start(LEXEFile, LSrcFile);
                Result = true;
            }
            return Result;
        }
    }
}
