// Stand-in for DevExpress WinForms (not served by any registry): a text label (WinForms Label) that sizes itself to its text unless told otherwise.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class LabelControl : Label
    {
        private LabelAutoSizeMode FAutoSizeMode;

        public LabelControl()
        {
            Appearance = new AppearanceObject(this);
            AutoSize = true;
        }

        public AppearanceObject Appearance { get; }
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();

        public LabelAutoSizeMode AutoSizeMode
        {
            get { return FAutoSizeMode; }
            set
            {
                FAutoSizeMode = value;
                AutoSize = false;
            }
        }
    }
}
