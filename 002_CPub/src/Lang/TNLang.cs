/*
 * Translates UI text by looking each string up in a language file and falling back to the text
 * given in code. InitObj fixes the file and turns lookups on. Free turns them off again, after
 * which every read returns its default and ReadForm does nothing. All reads go through ReadText,
 * which treats an empty stored value like a missing key. When WriteForm is set, ReadText records
 * the default so the file collects the texts still to be translated. ReadForm walks the whole
 * control tree under a single section.
 */
using System.Windows.Forms;
using FenveDor;

namespace CPub.Lang
{
    /// <summary>
    /// 多语言：界面文字保存在语言文件（INI 格式），节为窗体名或 Hint/Common，键为控件名或提示名。
    /// 未 InitObj 时，各读取函数返回代码中的默认文字；语言号与 TNLangV2 一样取自 lan1.txt。
    /// </summary>
    public class TNLang
    {
        private const string C_SecHint = "Hint";
        private const string C_SecCommon = "Common";

        private bool FActive;
        private TNLIniData FIniData;

        /// <summary>
        /// LangFile 为空时使用 AppPath 下的 EXEName_LangID.lng，例如 N8350_1.lng。
        /// </summary>
        public void InitObj(TNLIniData AIniData)
        {
            FIniData = AIniData;
            if (string.IsNullOrEmpty(FIniData.LangFile))
            {
                // AppPath is joined without adding a separator, so it is expected to end with one.
                FIniData.LangFile = FIniData.AppPath + FIniData.EXEName + "_" + FIniData.LangID.ToString() + ".lng";
            }
            FActive = true;
        }

        public void Free()
        {
            FActive = false;
        }

        public int GetLanID()
        {
            if (FActive)
            {
                return FIniData.LangID;
            }
            // Before InitObj or after Free, the language number comes from TNLangV2Func instead of
            // FIniData.
            return TNLangV2Func.GetLangID();
        }

        /// <summary>
        /// A text missing from the language file gives ADefault; with WriteForm the default is
        /// written into the file, so that it can be translated there.
        /// </summary>
        private string ReadText(string ASection, string AKey, string ADefault, bool AWrite = true)
        {
            if (!FActive)
            {
                return ADefault;
            }
            string Result = PublicSys.ReadIni(ASection, AKey, "", FIniData.LangFile);
            // An entry that exists but is empty counts as missing, so it yields the default and
            // may be written again.
            if (Result == "")
            {
                // AWrite lets ReadForm read a form without adding missing entries to the file.
                if (FIniData.WriteForm && AWrite)
                {
                    PublicSys.WriteIni(ASection, AKey, ADefault, FIniData.LangFile);
                }
                Result = ADefault;
            }
            return Result;
        }

        public string ReadHint(string AKey, string ADefault)
        {
            return ReadText(C_SecHint, AKey, ADefault);
        }

        public string ReadCommonName(string AKey, string ADefault)
        {
            return ReadText(C_SecCommon, AKey, ADefault);
        }

        public string ReadName(string AFormName, string ACtrlName, string ADefault)
        {
            return ReadText(AFormName, ACtrlName, ADefault);
        }

        public void InfMsg(string AKey, string ADefault)
        {
            PublicSys.InfMsg(ReadHint(AKey, ADefault));
        }

        public bool ConfirmMsg(string AKey, string ADefault)
        {
            return PublicSys.ConfirmMsg(ReadHint(AKey, ADefault));
        }

        /// <summary>
        /// 读取窗体的文字：窗体标题及其中的标签、按钮、分组框。AFormName 为空时用窗体的 Name 作节名；
        /// AWrite 为 false 时，缺少的文字不写入语言文件。
        /// </summary>
        public void ReadForm(Control AForm, string AFormName = "", bool AWrite = true)
        {
            if (!FActive)
            {
                return;
            }
            string vSection = AFormName;
            if (vSection == "")
            {
                vSection = AForm.Name;
            }
            // The form's own caption is stored under the fixed key "Text" in the form's section.
            AForm.Text = ReadText(vSection, "Text", AForm.Text, AWrite);
            ReadControls(AForm, vSection, AWrite);
        }

        private void ReadControls(Control AParent, string ASection, bool AWrite)
        {
            foreach (Control vCtrl in AParent.Controls)
            {
                // Only labels, button types (which in WinForms include check boxes and radio
                // buttons) and group boxes that have both a name and a text are translated. The
                // key is the control name, so controls with the same name in one form share an
                // entry.
                if ((vCtrl is Label || vCtrl is ButtonBase || vCtrl is GroupBox) && vCtrl.Name != "" && vCtrl.Text != "")
                {
                    vCtrl.Text = ReadText(ASection, vCtrl.Name, vCtrl.Text, AWrite);
                }
                // Recursion goes into every child whatever its type, so labels inside panels are
                // reached too.
                ReadControls(vCtrl, ASection, AWrite);
            }
        }
    }
}
