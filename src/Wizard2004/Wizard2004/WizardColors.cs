using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Wizard2004
{
    public partial class WizardColors : WizardStylePalette
    {
        public WizardColors(int capacity)
            : base(capacity)
        {
        }

        public WizardColors(WizardColors other)
            : base(other)
        {
        }

        public object Clone()
        {
            return new WizardColors(this);
        }

        /// <summary>
        /// Adding pure black or pure white also replaces the shared dark or light colour held on
        /// WizColor. FieldColor follows it only while it still equals the old dark or light colour,
        /// so a background chosen by the user is kept.
        /// </summary>
        public void Add(WizColor item)
        {
            AddItem(item);

            if (item.CompareToSystemColor(Color.Black))
            {
                // Compare before reassigning WizDarkColor. Afterwards the old value is gone and
                // the check can no longer tell whether FieldColor pointed at it.
                if (WizColor.FieldColor.Equals(WizColor.WizDarkColor))
                    WizColor.FieldColor = item;

                WizColor.WizDarkColor = item;
            }
            else if (item.CompareToSystemColor(Color.White))
            {
                // Same ordering rule as the black branch, applied to the light colour.
                if (WizColor.FieldColor.Equals(WizColor.WizLightColor))
                    WizColor.FieldColor = item;

                WizColor.WizLightColor = item;
            }
        }

        /// <summary>
        /// An unknown name does nothing. A removal renumbers the display order so it stays 1..n
        /// with no gap.
        /// </summary>
        public void Remove(string colorName)
        {
            WizColor c = (WizColor)GetItem(colorName);
            if (null != c)
            {
                list.Remove(c);
                UpdateDisplayOrderUIs();
            }
        }

        /// <summary>
        /// Numbers the colours 1, 2, 3 … in sorted order. For example, removing the second of four
        /// turns orders 1,3,4 into 1,2,3.
        /// </summary>
        private void UpdateDisplayOrderUIs()
        {
            int i = 1;
            for (int j = 0; j < SortedItemList.Length; j++)
            {
                SortedItemList[j].DisplayOrderUI = i;
                i++;
            }
        }

        /// <summary>
        ///  return a color with a given index within the palette
        /// </summary>
        /// <param name="paletteIndex"> An index which we are looking for </param>
        /// <returns>THe color at that index</returns>
        public WizColor GetByIndex(int paletteIndex)
        {
            IPaletteItem item = GetItem(paletteIndex);
            if (item == null)
                return null;

            return (WizColor)item;
        }

        public void Update(WizColor item, string oldName)
        {
            int index = list.IndexOf(GetItem(oldName));
            list[index] = item;
        }

        /// <summary>
        /// Find a WizColor instance in the list by compare Red, Green, Blue
        /// </summary>
        public WizColor GetByRGB(WizColor color)
        {
            // Returns the first match in list order, so if two entries share an RGB value, the
            // earlier one wins.
            for (int i = 0; i < list.Count; i++)
            {
                WizColor wizColor = (WizColor)list[i];
                if (wizColor.CompareToSystemColor(color.Color))
                    return wizColor;
            }

            return null;
        }

        // Select a color with Red, Green and Blue values that match those of the specified color
        public WizColor GetByRGB(Color color)
        {
            for (int i = 0; i < list.Count; i++)
            {
                WizColor wizColor = (WizColor)list[i];
                if (wizColor.CompareToSystemColor(color))
                    return wizColor;
            }

            return null;
        }

        /// <summary>
        /// Returns a color with a given display order UI (The color order in Report | Edit Report Properties dialog). 
        /// </summary>
        public WizColor GetByDisplayOrderUI(int displayOrderUI)
        {
            return (WizColor)GetItemByDisplayOrderUI(displayOrderUI);
        }

        /// <summary>
        /// Returns a color with a given name.
        /// Used in the Reports Designer. 
        /// </summary>
        public WizColor GetByName(string name)
        {
            return (WizColor)GetItem(name);
        }

        // Get a color with brightness channel value bigger than the others
        public WizColor GetLightest()
        {
            // Sorts a copy by ascending brightness, so the palette's own order is left untouched.
            List<WizColor> colors = new List<WizColor>(SortedItemList);
            colors.Sort(delegate (WizColor color1, WizColor color2)
            {
                return color1.Color.GetBrightness().CompareTo(color2.Color.GetBrightness());
            });
            if (colors.Count > 1)
                return colors[colors.Count - 1];

            return colors.LastOrDefault();
        }

        // Get a color with brightness channel value smaller than the others
        public WizColor GetDarkest()
        {
            List<WizColor> colors = new List<WizColor>(SortedItemList);
            colors.Sort(delegate (WizColor color1, WizColor color2)
            {
                return color1.Color.GetBrightness().CompareTo(color2.Color.GetBrightness());
            });
            if (colors.Count > 1)
                return colors[0];

            return colors.FirstOrDefault();
        }

        /// <summary>
        /// Builds a fresh array on every read, sorted by WizColor's own comparison. Callers that
        /// loop over it pay for a copy and a sort on each access.
        /// </summary>
        public WizColor[] SortedItemList
        {
            get
            {
                WizColor[] all = (WizColor[])list.ToArray(typeof(WizColor));
                Array.Sort(all);
                return all;
            }
        }

        public int Count
        {
            get { return list.Count; }
        }
    }
}
