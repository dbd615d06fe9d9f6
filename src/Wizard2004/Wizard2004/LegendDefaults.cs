using Wizard2004.Attributes;
using System;
using System.Collections.Generic;
using System.Security.Policy;
using System.Windows.Media.Converters;
using System.Xml.Linq;

namespace Wizard2004
{
    /// <summary>
    /// Represents a collection of default legend settings for a chart, allowing customization of column spacing and individual legend positions.
    /// </summary>
    public class LegendDefaults
    {
        /// <summary>
        /// At most one entry per legend position, because addDefaults removes any existing entry
        /// before adding the new one.
        /// </summary>
        private System.Collections.Generic.Dictionary<LegendDefaultPositionEnum, LegendDefault> _DefaultLegendPositions;
        private float _ColSpacing;

        /// <summary>
        /// Gets or sets the spacing between columns in the legend.
        /// </summary>
        /// <remarks>
        /// This property specifies the distance between columns in the legend, affecting the layout when the legend is displayed.
        /// </remarks>
        public float ColSpacing
        {
            get { return _ColSpacing; }
            set { _ColSpacing = value; }
        }

        /// <summary>
        /// Add's default legend settings to the legend defaults collection
        /// </summary>
        /// <param name="DefaultsType">The default type</param>
        /// <param name="vals">The default values</param>
        /// <returns></returns>
        public bool addDefaults(string DefaultsType, System.Collections.Generic.Dictionary<string, string> vals)
        {
            // This value is replaced by the parse below; when parsing fails the method returns
            // first, so Bottom is never stored by mistake.
            LegendDefaultPositionEnum legendDefaultPosition = LegendDefaultPositionEnum.Bottom;
            try
            {
                // Enum.Parse also accepts numeric strings, so "3" is turned into whatever position
                // has that value, even one that is not defined.
                legendDefaultPosition = (LegendDefaultPositionEnum)Enum.Parse(typeof(LegendDefaultPositionEnum), DefaultsType);
            }
            catch
            {
                // An unknown position name rejects the whole set of overrides, and nothing is
                // stored.
                return false;
            }

            // Overrides start from the plain defaults, not from any entry already stored for this
            // position, so keys left out of vals go back to the defaults.
            LegendDefault legendDef = this.getDefaults();

            // For each key, a value that is missing or fails to parse keeps the default and is
            // skipped silently; only the position name can make the call fail.
            if (vals.ContainsKey("VAlignment"))
            {
                try
                {
                    legendDef.VAlignment = (LegendItemsVAlignment)Enum.Parse(typeof(LegendItemsVAlignment), vals["VAlignment"]);
                }
                catch
                {
                }
            }

            if (vals.ContainsKey("HAlignment"))
            {
                try
                {
                    legendDef.HAlignment = (LegendItemsHAlignment)Enum.Parse(typeof(LegendItemsHAlignment), vals["HAlignment"]);
                }
                catch
                {
                }
            }

            if (vals.ContainsKey("DisplayOrder"))
            {
                try
                {
                    legendDef.DisplayOrder = (LegendDisplayOrder)Enum.Parse(typeof(LegendDisplayOrder), vals["DisplayOrder"]);
                }
                catch
                {
                }
            }

            if (vals.ContainsKey("FitMethod"))
            {
                try
                {
                    legendDef.FitMethod = (LegendFitMethod)Enum.Parse(typeof(LegendFitMethod), vals["FitMethod"]);
                }
                catch
                {
                }
            }

            if (vals.ContainsKey("ItemOrder"))
            {
                try
                {
                    legendDef.ItemOrder = (LegendItemOrderEnum)Enum.Parse(typeof(LegendItemOrderEnum), vals["ItemOrder"]);
                }
                catch
                {
                }
            }

            // Removing before adding means a repeated position replaces the earlier entry instead
            // of making Add throw.
            if (_DefaultLegendPositions.ContainsKey(legendDefaultPosition))
            {
                _DefaultLegendPositions.Remove(legendDefaultPosition);
            }
            _DefaultLegendPositions.Add(legendDefaultPosition, legendDef);
            return true;
        }

        /// <summary>
        /// Retrieves the specific legend default settings for a given position, defaulting to predefined values if needed.
        /// </summary>
        /// <param name="l">The legend position for which to retrieve the settings. Must be one of the predefined legend default positions.</param>
        /// <returns>The <see cref="LegendDefault"/> settings corresponding to the specified position. If the position does not have specific settings, default values are returned.</returns>
        /// <remarks>
        /// This method is used to fetch legend settings for a specific position.
        ///
        /// When the collection exists, the CAGR position always gets its fixed settings. Otherwise, if the specified position has pre-defined settings, those are returned; the Right1 position without explicit settings gets a middle horizontal and top vertical alignment.
        /// </remarks>
        public LegendDefault GetLegendDefaultsForPosition(LegendDefaultPositionEnum l)
        {
            LegendDefault legendDefault = default(LegendDefault);
            // CAGR ignores any stored overrides whenever the dictionary exists. When the
            // dictionary is null, CAGR gets the plain defaults below instead.
            if (this._DefaultLegendPositions != null && l == LegendDefaultPositionEnum.CAGR)
            {
                legendDefault.FitMethod = LegendFitMethod.CAGR;
                legendDefault.DisplayOrder = LegendDisplayOrder.HorisontalVertical;
                legendDefault.HAlignment = LegendItemsHAlignment.Left;
                legendDefault.VAlignment = LegendItemsVAlignment.CAGR;
                legendDefault.ItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;
                return legendDefault;
            }
            // Stored entries win over the built-in Right1 adjustment below.
            if (this._DefaultLegendPositions != null && this._DefaultLegendPositions.ContainsKey(l))
            {
                return this._DefaultLegendPositions[l];
            }
            legendDefault = this.getDefaults();
            // Right1 uses middle horizontal and top vertical alignment only when nothing is stored
            // for that position.
            if (l == LegendDefaultPositionEnum.Right1)
            {
                legendDefault.HAlignment = LegendItemsHAlignment.Middle;
                legendDefault.VAlignment = LegendItemsVAlignment.Top;
            }
            return legendDefault;
        }

        /// <summary>
        /// Gets the default LegendDefault object with predefined default values.
        /// </summary>
        /// <returns>A new <see cref="LegendDefault"/> with default settings.</returns>
        /// <remarks>
        /// This method is used to get a new LegendDefault object with its default settings.
        /// </remarks>
        private LegendDefault getDefaults()
        {
            // This is a fresh struct on each call, so changes made by callers never affect later
            // defaults.
            LegendDefault result = default(LegendDefault);
            result.FitMethod = LegendFitMethod.OneColumn;
            result.DisplayOrder = LegendDisplayOrder.HorisontalVertical;
            result.HAlignment = LegendItemsHAlignment.Left;
            result.VAlignment = LegendItemsVAlignment.Bottom;
            result.ItemOrder = LegendItemOrderEnum.ReversedSpreadSheetOrder;
            return result;
        }
    }
}
