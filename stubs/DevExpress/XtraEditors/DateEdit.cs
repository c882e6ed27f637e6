// Stand-in for DevExpress WinForms (not served by any registry): a ButtonEdit holding a date (DateTime) value.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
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

        protected override void PerformClick(EditorButton AButton)
        {
            if (AButton.Kind == ButtonPredefines.Combo) ShowPopup();
        }

        /// <summary>Shows a calendar under the editor; picking a day makes it the value (time of day kept).</summary>
        private void ShowPopup()
        {
            // The DevExpress calendar popup is replaced here by a WinForms MonthCalendar in a
            // ToolStripDropDown; picking a day keeps the old time of day, or midnight when there
            // was no date.
            MonthCalendar cal = new MonthCalendar();
            cal.MaxSelectionCount = 1;
            if (EditValue is DateTime d) cal.SetDate(d);
            ToolStripDropDown drop = new ToolStripDropDown();
            drop.Items.Add(new ToolStripControlHost(cal));
            cal.DateSelected += (s, e) =>
            {
                DateTime old = EditValue is DateTime o ? o : DateTime.MinValue;
                DateTime = e.Start.Date + old.TimeOfDay;
                drop.Close();
            };
            drop.Show(this, 0, Height);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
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
