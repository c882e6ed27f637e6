// Stand-in for DevExpress WinForms (not served by any registry): a TextEdit with buttons at its right; a click raises ButtonClick.
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ButtonEdit : TextEdit
    {
        public ButtonEdit()
        {
            Properties.Buttons.CollectionChanged += (s, e) => BuildButtons();
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick
        {
            add { Properties.ButtonClick += value; }
            remove { Properties.ButtonClick -= value; }
        }

        public event ButtonPressedEventHandler ButtonPressed
        {
            add { Properties.ButtonPressed += value; }
            remove { Properties.ButtonPressed -= value; }
        }

        /// <summary>Presses the editor button AButton, as a click on it does.</summary>
        public virtual void PerformClick(EditorButton AButton)
        {
            Properties.RaiseButtonClick(this, AButton);
        }

        private void BuildButtons()
        {
            for (int i = Controls.Count - 1; i >= 0; i--)
                if (Controls[i].Tag is EditorButton) Controls.RemoveAt(i);
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                Button btn = new Button();
                btn.Tag = b;
                btn.Text = b.Caption != "" ? b.Caption : ButtonText(b.Kind);
                btn.Enabled = b.Enabled;
                btn.Dock = DockStyle.Right;
                btn.Width = b.Width > 0 ? b.Width : 18;
                btn.TabStop = false;
                btn.Cursor = Cursors.Default;
                btn.FlatStyle = FlatStyle.Flat;
                btn.FlatAppearance.BorderSize = 0;
                EditorButton eb = b;
                btn.Click += (s, e) => PerformClick(eb);
                Controls.Add(btn);
            }
        }

        private static string ButtonText(ButtonPredefines AKind)
        {
            switch (AKind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.Down: case ButtonPredefines.DropDown: return "v";
                case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "^";
                case ButtonPredefines.Plus: return "+";
                case ButtonPredefines.Minus: return "-";
                case ButtonPredefines.Close: case ButtonPredefines.Delete: case ButtonPredefines.Clear: return "x";
                case ButtonPredefines.OK: return "ok";
                case ButtonPredefines.Glyph: return "";
                default: return "...";
            }
        }
    }
}
