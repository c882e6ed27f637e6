// Stand-in for DevExpress WinForms (not served by any registry): a button shown at the right of a ButtonEdit.
using System.Drawing;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class EditorButton
    {
        public EditorButton(ButtonPredefines AKind) { Kind = AKind; }

        public EditorButton(ButtonPredefines AKind, string ACaption, int AWidth, bool AEnabled, bool AVisible, bool AIsLeft,
            ImageLocation AImageLocation, Image AImage, KeyShortcut AShortcut) : this(AKind)
        {
            Caption = ACaption;
            Width = AWidth;
            Enabled = AEnabled;
            Visible = AVisible;
            Image = AImage;
        }

        public ButtonPredefines Kind { get; set; }
        public string Caption { get; set; } = "";
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
        public int Width { get; set; } = -1;
        public Image Image { get; set; }
    }
}
