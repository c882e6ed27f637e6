// Stand-in for DevExpress WinForms (not served by any registry): a ButtonEdit holding a decimal Value; Up and Down step it by 1.
using System;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class SpinEdit : ButtonEdit
    {
        public SpinEdit() { EditValue = 0m; }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemSpinEdit(); }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (v == null || v is DBNull) return 0m;
                try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch (FormatException) { return 0m; }
            }
            set { EditValue = Properties.IsFloatValue ? value : Math.Round(value); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value is string s ? ParseEditText(s) : value; }
        }

        protected override void PerformClick(EditorButton AButton)
        {
            if (Properties.ReadOnly) return;
            // Buttons and arrow keys step by a fixed 1 here, with no bounds; DevExpress steps by
            // Properties.Increment and keeps the value within MinValue and MaxValue when set.
            if (AButton.Kind == ButtonPredefines.SpinUp) Value = Value + 1;
            else if (AButton.Kind == ButtonPredefines.SpinDown) Value = Value - 1;
        }

        protected override object ParseEditText(string AText)
        {
            decimal d;
            if (decimal.TryParse(AText, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) return d;
            return AText;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (Properties.ReadOnly) return;
            if (e.KeyCode == Keys.Up) { Value = Value + 1; e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Value = Value - 1; e.Handled = true; }
        }
    }
}
