// Stand-in for DevExpress WinForms (not served by any registry): a push button (WinForms Button) with appearance and image options.
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            ImageOptions = new SimpleButtonImageOptions(this);
            UseVisualStyleBackColor = true;
        }

        public new AppearanceObject Appearance { get; }
        public AppearanceObject AppearancePressed { get; } = new AppearanceObject();
        public SimpleButtonImageOptions ImageOptions { get; }
        public string ToolTip { get; set; } = "";

        protected override void OnHandleCreated(System.EventArgs e)
        {
            base.OnHandleCreated(e);
            // The image list may have been filled after the index was given.
            ImageOptions.ImageIndex = ImageOptions.ImageIndex;
        }
    }
}
