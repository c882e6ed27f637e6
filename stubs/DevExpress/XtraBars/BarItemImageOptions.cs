// Stand-in for DevExpress WinForms (not served by any registry): the image of a bar item: one of the manager's lists by index.
namespace DevExpress.XtraBars
{
    public class BarItemImageOptions
    {
        private readonly BarItem FOwner;
        private int FImageIndex = -1, FLargeImageIndex = -1;

        public BarItemImageOptions(BarItem AOwner) { FOwner = AOwner; }

        public int ImageIndex { get { return FImageIndex; } set { FImageIndex = value; FOwner.Changed(); } }
        public int LargeImageIndex { get { return FLargeImageIndex; } set { FLargeImageIndex = value; FOwner.Changed(); } }
    }
}
