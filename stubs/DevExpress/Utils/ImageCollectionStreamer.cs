// Stand-in for DevExpress.Utils.ImageCollectionStreamer: the images a designer stores for an ImageCollection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;

namespace DevExpress.Utils
{
    [TypeConverter(typeof(ImageCollectionStreamerConverter))]
    public class ImageCollectionStreamer
    {
        internal List<Image> Images { get; } = new List<Image>();
    }

    /// <summary>Reads a stored image collection written as its image count ("n", or "n;width;height"): that many blank images.</summary>
    public class ImageCollectionStreamerConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string s = value as string;
            if (s == null)
                return base.ConvertFrom(context, culture, value);
            string[] parts = s.Split(';');
            int n = int.Parse(parts[0], CultureInfo.InvariantCulture);
            int w = parts.Length > 2 ? int.Parse(parts[1], CultureInfo.InvariantCulture) : 16;
            int h = parts.Length > 2 ? int.Parse(parts[2], CultureInfo.InvariantCulture) : 16;
            var streamer = new ImageCollectionStreamer();
            for (int i = 0; i < n; i++)
                streamer.Images.Add(new Bitmap(w, h));
            return streamer;
        }
    }
}
