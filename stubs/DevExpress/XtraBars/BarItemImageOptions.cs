// Stand-in for DevExpress WinForms (not served by any registry): the image of a bar item: its own, or one of the manager's lists by index.
using System.Drawing;

namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        private readonly BarItem FOwner;
        private Image FImage, FLargeImage;
        private int FImageIndex = -1, FLargeImageIndex = -1;

        public BarItemImageOptions(BarItem AOwner) { FOwner = AOwner; }

        public Image Image { get { return FImage; } set { FImage = value; FOwner.Changed(); } }
        public Image LargeImage { get { return FLargeImage; } set { FLargeImage = value; FOwner.Changed(); } }
        public int ImageIndex { get { return FImageIndex; } set { FImageIndex = value; FOwner.Changed(); } }
        public int LargeImageIndex { get { return FLargeImageIndex; } set { FLargeImageIndex = value; FOwner.Changed(); } }
    }
}
