// Stand-in for DevExpress WinForms (not served by any registry): a ButtonEdit holding a decimal Value; Up and Down step it by Properties.Increment.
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

        public event EventHandler ValueChanged;

        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (v == null || v is DBNull) return 0m;
                try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch (FormatException) { return 0m; }
            }
            set { EditValue = Properties.CheckRange(Properties.IsFloatValue ? value : Math.Round(value)); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                base.EditValue = value is string s ? ParseEditText(s) : value;
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public override void PerformClick(EditorButton AButton)
        {
            if (!Properties.ReadOnly && (AButton.Kind == ButtonPredefines.SpinUp || AButton.Kind == ButtonPredefines.Up || AButton.Kind == ButtonPredefines.Plus))
                Value = Value + Properties.Increment;
            else if (!Properties.ReadOnly && (AButton.Kind == ButtonPredefines.SpinDown || AButton.Kind == ButtonPredefines.Down || AButton.Kind == ButtonPredefines.Minus))
                Value = Value - Properties.Increment;
            base.PerformClick(AButton);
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
            if (e.KeyCode == Keys.Up) { Value = Value + Properties.Increment; e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { Value = Value - Properties.Increment; e.Handled = true; }
        }
    }
}
