// Stand-in for DevExpress.Utils.Images: the image list inside an ImageCollection, with a key name per image.
using System.Collections.Generic;
using System.Drawing;

namespace DevExpress.Utils
{
    public class Images
    {
        readonly List<Image> images = new List<Image>();
        readonly List<string> keys = new List<string>();

        public int Count { get { return images.Count; } }

        public Image this[int index] { get { return index >= 0 && index < images.Count ? images[index] : null; } }

        public void SetKeyName(int index, string name)
        {
            while (keys.Count <= index)
                keys.Add(string.Empty);
            keys[index] = name;
        }

        internal int IndexOfKey(string name) { return keys.IndexOf(name); }

        internal void Add(Image image, string key = null)
        {
            images.Add(image);
            if (key != null)
                SetKeyName(images.Count - 1, key);
        }

        internal void Insert(int index, Image image, string key)
        {
            index = System.Math.Max(0, System.Math.Min(index, images.Count));
            images.Insert(index, image);
            while (keys.Count < index)
                keys.Add(string.Empty);
            keys.Insert(index, key ?? string.Empty);
        }

        internal void Clear() { images.Clear(); keys.Clear(); }
    }
}
