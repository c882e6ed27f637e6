// Stand-in for DevExpress WinForms (not served by any registry): a ButtonEdit holding a date (DateTime) value.
using System;
using System.Globalization;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class DateEdit : ButtonEdit
    {
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemDateEdit(); }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override string FormatEditValue(object AValue)
        {
            if (AValue is DateTime d)
            {
                string f = Properties.Mask.EditMask != "" ? Properties.Mask.EditMask : Properties.DisplayFormat.FormatString;
                return d.ToString(string.IsNullOrEmpty(f) ? "d" : f, CultureInfo.CurrentCulture);
            }
            return base.FormatEditValue(AValue);
        }

        protected override object ParseEditText(string AText)
        {
            DateTime d;
            if (DateTime.TryParse(AText, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)) return d;
            return null;
        }
    }
}
