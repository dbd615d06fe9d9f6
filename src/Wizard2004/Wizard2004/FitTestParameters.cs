/*
 * Holds the point-size settings used to fit chart labels: one set of class-wide values plus a list
 * of per-size entries, kept sorted by maximum height and then width. setChartSize picks the first
 * listed entry whose maximum reaches to within one unit of the chart size and stores its index.
 * The point-size and smart-place getters then read from that entry, or from the class-wide values
 * when no entry is selected or the current Settings turn font resizing off. setParameters replaces
 * the class-wide values and clears the selection, so setChartSize must run again after it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Wizard2004
{
    [Serializable]
    public class FitTestParameters
    {
        public FitTestParameters()
        {
        }

        /// <summary>
        /// Class-wide values, used whenever no per-size entry is selected; the parameterless
        /// constructor keeps these defaults.
        /// </summary>
        private int pointSizeBegin = 18;
        private int pointSizeEnd = 8;
        private int pointSizeIncrement = 1;
        private int pointSizeRange = 3;
        private int minSmartPlacePointSize = 7;
        private double quotient = 0.9f;

        bool includeBarTotalLabels;
        /// <summary>
        /// Both AddSize and the copy constructor keep this list sorted by MaxSize height, then
        /// width, so setChartSize can take the first match.
        /// </summary>
        private List<FitTestParametersBySize> Sizes = new List<FitTestParametersBySize>();
        /// <summary>
        /// Index into Sizes chosen by setChartSize, or -1 for none; read it through SizeInUse,
        /// which also checks the resize setting.
        /// </summary>
        int sizeInUse = -1;

        /// <summary>
        /// The class-wide values as setParameters takes them, plus whether bar total labels are
        /// fit-tested too.
        /// </summary>
        public FitTestParameters(int pointSizeBegin, int pointSizeEnd, int pointSizeIncrement, int pointSizeRange, int minSmartPlacePointSize, double quotient, bool includeBarTotalLabels)
        {
            setParameters(pointSizeBegin, pointSizeEnd, pointSizeIncrement, pointSizeRange, minSmartPlacePointSize, quotient);
            this.includeBarTotalLabels = includeBarTotalLabels;
        }

        /// <summary>
        /// Copies the class-wide values, the flag and the size entries into a new list, so adding
        /// sizes to one object leaves the other's list unchanged; the selected index is not copied
        /// and starts at -1.
        /// </summary>
        public FitTestParameters(FitTestParameters p)
        {
            pointSizeBegin = p.pointSizeBegin;
            pointSizeEnd = p.pointSizeEnd;
            pointSizeIncrement = p.pointSizeIncrement;
            pointSizeRange = p.pointSizeRange;
            minSmartPlacePointSize = p.minSmartPlacePointSize;
            quotient = p.quotient;
            includeBarTotalLabels = p.includeBarTotalLabels;
            Sizes = new List<FitTestParametersBySize>();
            foreach (FitTestParametersBySize ftp in p.Sizes)
            {
                Sizes.Add(ftp);
            }
            Sizes = Sizes.OrderBy(ftp => ftp.MaxSize.Height).ThenBy(ftp => ftp.MaxSize.Width).ToList();
        }

        public void AddSize(FitTestParametersBySize theSize)
        {
            try
            {
                Sizes.Add(theSize);
                // Re-sorting after every add keeps the list ordered whatever order sizes arrive
                // in.
                Sizes = Sizes.OrderBy(ftp => ftp.MaxSize.Height).ThenBy(ftp => ftp.MaxSize.Width).ToList();
            }
            catch (Exception )
            {
            }
        }

        public void setChartSize(SizeF chartSize)
        {
            // Example: with converted maxima of 200x150 and 500x400 and a 400x300 chart, the first
            // fails because 300-150 is over 1, and the second passes because both differences are
            // negative, so index 1 is chosen.
            for (int sizeIndex = 0; sizeIndex < Sizes.Count; sizeIndex++)
            {
                // select the first size we find closest to the chart size
                if ((chartSize.Height - Conv.PixelToPixel(Sizes[sizeIndex].MaxSize.Height) <= 1) &&
                    (chartSize.Width - Conv.PixelToPixel(Sizes[sizeIndex].MaxSize.Width) <= 1))
                {
                    SizeInUse = sizeIndex;
                    return;
                }
            }
            // No entry is large enough, so the getters fall back to the class-wide values.
            SizeInUse = -1;
        }

        public int SizeInUse
        {
            // Reports -1 whenever font resizing is off in the current Settings, even if
            // setChartSize stored an index, so every getter below then uses the class-wide values.
            get { return ((Settings.Current.ResizeFontSize == true) ? sizeInUse : -1); }
            set { sizeInUse = value; }
        }

        public double Quotient
        {
            get {return quotient;}
        }

        public int MinimumSmartPlacePointSize
        {
            get 
            {
                if (SizeInUse == -1)
                {
                    return minSmartPlacePointSize;
                }
                else
                {
                    return Sizes[SizeInUse].minSmartPlacePointSize;
                }
            }
        }

        public int PointSizeBegin
        {
            get 
            {
                if (SizeInUse == -1)
                {
                    return pointSizeBegin;
                }
                else
                {
                    return Sizes[SizeInUse].pointSizeBegin;
                }
            }
            set { pointSizeBegin = value; }
        }

        public int PointSizeEnd
        {
            get 
            {
                if (SizeInUse == -1)
                {
                    return pointSizeEnd;
                }
                else
                {
                    return Sizes[SizeInUse].pointSizeEnd;
                }
            }
        }

        public int PointSizeDecrement
        {
            get {return pointSizeIncrement;}
        }

        public int PointSizeRange
        {
            get {return pointSizeRange;}
        }

        public bool IncludeBarTotalLabels
        {
            get { return includeBarTotalLabels; }
        }

        public void setParameters(int pointSizeBegin, int pointSizeEnd, int pointSizeIncrement, int pointSizeRange, int minSmartPlacePointSize, double quotient)
        {
            this.pointSizeBegin = pointSizeBegin;
            this.pointSizeEnd = pointSizeEnd;
            this.pointSizeIncrement = pointSizeIncrement;
            this.pointSizeRange = pointSizeRange;
            this.minSmartPlacePointSize = minSmartPlacePointSize;
            this.quotient = quotient;

            // Clears any selected size so the new class-wide values take effect until setChartSize
            // is called again.
            sizeInUse = -1;
        }
    }
}
