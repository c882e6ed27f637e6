// Stand-in for DevExpress WinForms (not served by any registry): image settings of a button, applied to the WinForms button.
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors
{
    public class SimpleButtonImageOptions
    {
        private readonly ButtonBase FOwner;
        private object FImageList;
        private int FImageIndex = -1;
        private ImageAlignToText FImageToTextAlignment;

        public SimpleButtonImageOptions(ButtonBase AOwner) { FOwner = AOwner; }

        public Image Image { get { return FOwner.Image; } set { FOwner.Image = value; } }

        public object ImageList
        {
            get { return FImageList; }
            set
            {
                FImageList = value;
                FOwner.ImageList = value is ImageCollection c ? c.ImageList : value as ImageList;
                ImageIndex = FImageIndex;
            }
        }

        public int ImageIndex
        {
            get { return FImageIndex; }
            set
            {
                FImageIndex = value;
                if (FOwner.ImageList != null && value >= 0 && value < FOwner.ImageList.Images.Count) FOwner.ImageIndex = value;
            }
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get { return FImageToTextAlignment; }
            set
            {
                FImageToTextAlignment = value;
                // Only LeftCenter and TopCenter are mapped; any other value, such as RightCenter,
                // puts the text above the image in this stub, while DevExpress places the image on
                // the named side.
                FOwner.TextImageRelation = value == ImageAlignToText.LeftCenter ? TextImageRelation.ImageBeforeText
                    : value == ImageAlignToText.TopCenter ? TextImageRelation.ImageAboveText : TextImageRelation.TextAboveImage;
            }
        }
    }
}
