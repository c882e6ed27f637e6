// Stand-in for DevExpress WinForms (not served by any registry): colours, font and text options; applied to the owning control when it has one.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        public static Font DefaultFont { get; set; } = Control.DefaultFont;

        private readonly Control FOwner;
        private Color FBackColor = Color.Empty, FForeColor = Color.Empty;
        private Font FFont;
        private float FFontSizeDelta;

        public AppearanceObject() { }
        public AppearanceObject(Control AOwner) { FOwner = AOwner; }

        /// <summary>
        /// TextOptions and Options are kept but never applied to the owner control here, unlike
        /// DevExpress, where TextOptions sets the alignment and wrapping of painted text.
        /// </summary>
        public TextOptions TextOptions { get; } = new TextOptions();
        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Color BackColor
        {
            get { return FBackColor; }
            set { FBackColor = value; Options.UseBackColor = true; if (FOwner != null) FOwner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return FForeColor; }
            set { FForeColor = value; Options.UseForeColor = true; if (FOwner != null) FOwner.ForeColor = value; }
        }

        public Font Font
        {
            get { return FFont ?? (FOwner != null ? FOwner.Font : DefaultFont); }
            set { FFont = value; Options.UseFont = true; if (FOwner != null && value != null) FOwner.Font = value; }
        }

        public float FontSizeDelta
        {
            get { return FFontSizeDelta; }
            set
            {
                Font f = Font;
                FFontSizeDelta = value;
                if (f != null) Font = new Font(f.FontFamily, System.Math.Max(1f, f.Size + value), f.Style);
            }
        }
    }
}
