// Stand-in for DevExpress WinForms (not served by any registry): a TextEdit with buttons at its right; a click runs the editor's button action.
using System;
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

        /// <summary>What a click on the editor button AButton does.</summary>
        protected virtual void PerformClick(EditorButton AButton) { }

        private bool FOwnVisible = true;
        private readonly System.Collections.Generic.List<Button> FButtons = new System.Collections.Generic.List<Button>();

        /// <summary>Makes one WinForms button per visible editor button; they stand over the editor's
        /// right end in its parent (a TextBox does not show child controls under Mono).</summary>
        private void BuildButtons()
        {
            foreach (Button old in FButtons) { old.Parent?.Controls.Remove(old); old.Dispose(); }
            FButtons.Clear();
            foreach (EditorButton b in Properties.Buttons)
            {
                if (!b.Visible) continue;
                Button btn = new Button();
                btn.Tag = b;
                string glyph = b.Caption != "" ? b.Caption : ButtonText(b.Kind);
                btn.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, glyph, btn.Font, btn.ClientRectangle, btn.ForeColor,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding);
                btn.Image = b.Image;
                btn.Width = b.Width > 0 ? b.Width : 18;
                btn.TabStop = false;
                btn.Cursor = Cursors.Default;
                btn.Padding = Padding.Empty;
                EditorButton eb = b;
                btn.Click += (s, e) => { if (Enabled && eb.Enabled) PerformClick(eb); };
                FButtons.Add(btn);
            }
            PlaceButtons();
        }

        private void PlaceButtons()
        {
            int x = Right - 2;
            // A layout panel would give each button a cell of its own: there the keys open the editor.
            Control host = Parent is TableLayoutPanel || Parent is FlowLayoutPanel ? null : Parent;
            foreach (Button btn in FButtons)
            {
                if (btn.Parent != host) { btn.Parent?.Controls.Remove(btn); host?.Controls.Add(btn); }
                x -= btn.Width;
                btn.SetBounds(x, Top + 2, btn.Width, Math.Max(1, Height - 4));
                btn.Visible = FOwnVisible;
                btn.Enabled = Enabled && ((EditorButton)btn.Tag).Enabled;
                btn.Anchor = Anchor;
                btn.BringToFront();
            }
        }

        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); PlaceButtons(); }
        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); PlaceButtons(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); PlaceButtons(); }
        protected override void SetVisibleCore(bool value) { base.SetVisibleCore(value); FOwnVisible = value; PlaceButtons(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); PlaceButtons(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Button btn in FButtons) btn.Dispose();
            base.Dispose(disposing);
        }

        private static string ButtonText(ButtonPredefines AKind)
        {
            switch (AKind)
            {
                case ButtonPredefines.Combo: case ButtonPredefines.SpinDown: return "\u25BE";
                default: return "\u25B4";
            }
        }
    }
}
