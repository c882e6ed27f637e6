// Stand-in for DevExpress WinForms (not served by any registry): a text editor (WinForms TextBox) holding an EditValue that follows its Text.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class TextEdit : TextBox
    {
        private object FEditValue;
        private bool FUpdating;

        public TextEdit()
        {
            Properties = CreateProperties();
            Properties.SetOwner(this);
        }

        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }

        public RepositoryItemTextEdit Properties { get; }

        public event EventHandler EditValueChanged;

        /// <summary>The value the editor holds; setting it shows its text.</summary>
        public virtual object EditValue
        {
            get { return FEditValue; }
            set
            {
                FEditValue = value;
                FUpdating = true;
                try { base.Text = FormatEditValue(value); }
                finally { FUpdating = false; }
                RaiseEditValueChanged();
            }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>The text shown for AValue.</summary>
        protected virtual string FormatEditValue(object AValue)
        {
            return Properties.DisplayFormat.GetDisplayText(AValue);
        }

        /// <summary>The value that typed text stands for.</summary>
        protected virtual object ParseEditText(string AText) { return AText; }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (FUpdating) return;
            FEditValue = ParseEditText(base.Text);
            RaiseEditValueChanged();
        }

        private void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }
    }
}
