// Stand-in for DevExpress WinForms (not served by any registry): a ButtonEdit picking one of Properties.Items; its drop-down button lists them.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class ComboBoxEdit : ButtonEdit
    {
        private int FSelectedIndex = -1;

        public ComboBoxEdit()
        {
            Properties.Items.CollectionChanged += (s, e) => SyncIndex();
        }

        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemComboBox(); }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged;

        public int SelectedIndex
        {
            get { return FSelectedIndex; }
            set
            {
                if (value < -1 || value >= Properties.Items.Count) value = -1;
                EditValue = value >= 0 ? Properties.Items[value] : null;
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            SyncIndex();
        }

        /// <summary>Finds the item that the shown value is and raises the selection events when it moves.</summary>
        private void SyncIndex()
        {
            int n = -1;
            object v = EditValue;
            for (int i = 0; i < Properties.Items.Count && n < 0; i++)
            {
                object it = Properties.Items[i];
                if (Equals(it, v) || (it != null && v != null && it.ToString() == v.ToString())) n = i;
            }
            if (n == FSelectedIndex) return;
            FSelectedIndex = n;
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void PerformClick(EditorButton AButton)
        {
            if (AButton.Kind == ButtonPredefines.Combo) ShowPopup();
        }

        /// <summary>Shows the items under the editor; picking one makes it the value.</summary>
        private void ShowPopup()
        {
            // The list is a WinForms context menu that marks the current item with a check mark,
            // in place of the DevExpress popup list form.
            ContextMenuStrip menu = new ContextMenuStrip();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                int n = i;
                ToolStripMenuItem mi = new ToolStripMenuItem(Convert.ToString(Properties.Items[i]));
                mi.Checked = i == FSelectedIndex;
                mi.Click += (s, e) => SelectedIndex = n;
                menu.Items.Add(mi);
            }
            menu.Show(this, 0, Height);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (Properties.TextEditStyle != TextEditStyles.Standard && Enabled && !Properties.ReadOnly) ShowPopup();
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.F4 || (e.Alt && e.KeyCode == Keys.Down)) ShowPopup();
        }
    }
}
