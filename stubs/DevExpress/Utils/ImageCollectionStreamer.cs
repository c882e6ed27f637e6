// Stand-in for DevExpress WinForms (not served by any registry): the stored images of an ImageCollection. The resources give
// only their count (the images themselves are blank placeholders), read through its TypeConverter.
using System;
using System.ComponentModel;
using System.Globalization;

namespace DevExpress.Utils
{
    [TypeConverter(typeof(ImageCollectionStreamer.Converter))]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer(int ACount) { Count = ACount; }

        /// <summary>How many images the collection holds.</summary>
        public int Count { get; }

        public class Converter : TypeConverter
        {
            public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
            {
                return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
            }

            public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            {
                if (value is string s) return new ImageCollectionStreamer(int.Parse(s.Trim(), CultureInfo.InvariantCulture));
                return base.ConvertFrom(context, culture, value);
            }
        }
    }
}
