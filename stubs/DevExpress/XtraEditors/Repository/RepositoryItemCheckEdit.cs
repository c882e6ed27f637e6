// Stand-in for DevExpress WinForms (not served by any registry): the properties of a CheckEdit: caption and checked/unchecked values.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string FCaption = "";

        public string Caption
        {
            get { return FCaption; }
            set { FCaption = value; if (OwnerEdit != null) OwnerEdit.Text = value; }
        }

        public override bool ReadOnly
        {
            get { return base.ReadOnly; }
            set { base.ReadOnly = value; if (OwnerEdit is CheckBox c) c.AutoCheck = !value; }
        }
    }
}
