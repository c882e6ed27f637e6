// Stand-in for DevExpress WinForms (not served by any registry): a text editor (WinForms TextBox) holding an EditValue that follows its Text.
using System;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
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
        public AppearanceObject Appearance { get { return Properties.Appearance; } }
        public bool EnterMoveNextControl { get; set; }
        public bool IsModified { get { return Modified; } set { Modified = value; } }

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;

        /// <summary>The value the editor holds; setting it shows its text.</summary>
        public virtual object EditValue
        {
            get { return FEditValue; }
            set
            {
                if (!RaiseChanging(value)) return;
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
            object v = ParseEditText(base.Text);
            if (!RaiseChanging(v)) return;
            FEditValue = v;
            RaiseEditValueChanged();
        }

        protected bool RaiseChanging(object ANewValue)
        {
            if (EditValueChanging == null) return true;
            ChangingEventArgs e = new ChangingEventArgs(FEditValue, ANewValue);
            EditValueChanging(this, e);
            return !e.Cancel;
        }

        protected void RaiseEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseEditValueChanged(this);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (EnterMoveNextControl && e.KeyCode == Keys.Enter && Parent != null)
                Parent.SelectNextControl(this, true, true, true, true);
        }
    }
}
