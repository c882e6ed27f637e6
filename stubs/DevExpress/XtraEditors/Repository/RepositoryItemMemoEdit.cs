// Stand-in for DevExpress WinForms (not served by any registry): the properties of a MemoEdit.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars FScrollBars;

        public bool WordWrap { get; set; } = true;

        public ScrollBars ScrollBars
        {
            get { return FScrollBars; }
            set { FScrollBars = value; if (OwnerEdit is TextBox t) t.ScrollBars = value; }
        }
    }
}
