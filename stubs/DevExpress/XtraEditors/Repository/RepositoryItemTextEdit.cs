// Stand-in for DevExpress WinForms (not served by any registry): the properties of a TextEdit.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int FMaxLength;

        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public FormatInfo EditFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public string NullValuePrompt { get; set; } = "";
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public char PasswordChar { get; set; }
        public CharacterCasing CharacterCasing { get; set; }

        public int MaxLength
        {
            get { return FMaxLength; }
            set { FMaxLength = value; if (OwnerEdit is TextBox t) t.MaxLength = value > 0 ? value : 32767; }
        }

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; if (OwnerEdit is TextBoxBase t) t.ReadOnly = value || (this is RepositoryItemButtonEdit b && b.TextEditStyle != Controls.TextEditStyles.Standard); }
        }
    }
}
