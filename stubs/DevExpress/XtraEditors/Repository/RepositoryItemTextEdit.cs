// Stand-in for DevExpress WinForms (not served by any registry): the properties of a TextEdit.
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTextEdit : RepositoryItem
    {
        public MaskProperties Mask { get; } = new MaskProperties();
        public MaskSettings MaskSettings { get; } = new MaskSettings();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public string NullText { get; set; } = "";
        public ShowNullValuePromptOptions ShowNullValuePrompt { get; set; }

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; if (OwnerEdit is TextBoxBase t) t.ReadOnly = value || (this is RepositoryItemButtonEdit b && b.TextEditStyle != Controls.TextEditStyles.Standard); }
        }
    }
}
