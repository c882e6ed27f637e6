// Stand-in for DevExpress WinForms (not served by any registry): a list of images (ImageList) that designer files fill by index and key.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList FList = new ImageList();

        public ImageCollection() { FList.ColorDepth = ColorDepth.Depth32Bit; }
        public ImageCollection(IContainer AContainer) : this() { AContainer?.Add(this); }

        public void BeginInit() { }
        public void EndInit() { }

        public ImageList.ImageCollection Images { get { return FList.Images; } }
        public ImageList ImageList { get { return FList; } }
        private ImageCollectionStreamer FImageStream;
        /// <summary>Adds the streamer's blank placeholder images, of ImageSize, to the list.</summary>
        public ImageCollectionStreamer ImageStream
        {
            get { return FImageStream; }
            set
            {
                FImageStream = value;
                for (int i = 0; value != null && i < value.Count; i++)
                    FList.Images.Add(new Bitmap(FList.ImageSize.Width, FList.ImageSize.Height));
            }
        }
        public Size ImageSize { get { return FList.ImageSize; } set { FList.ImageSize = value; } }
    }
}
