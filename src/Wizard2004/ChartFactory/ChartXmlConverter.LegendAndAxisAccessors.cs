/*
 * Static helpers that take chart-model objects typed as object, cast each one to a single concrete
 * type, and then read or write one member or forward one call. Callers that hold only untyped
 * references use them to reach timeline, label, legend, axis, number-format, theme and color data.
 * None of them checks its argument first, so an object of another type makes the cast throw
 * InvalidCastException. Besides their arguments, some reach static members: the WizColor colors
 * written by the last two setters, the session notified by RaiseColorPaletteChanged, and the shell
 * logger.
 */
#region Using Directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;

using Wizard2004;
#endregion

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
        #region Timeline accessors

        /// <summary>
        /// The color is cast to WizColor before the assignment, so a color object of any other type
        /// throws instead of being stored on the time period.
        /// </summary>
        internal static void SetTimePeriodBackgroundColor(object timePeriod, object color)
        {
            ((WizTimePeriod)timePeriod).BackgroundColor = (WizColor)color;
        }

        /// <summary>
        /// The period collection comes back as object, so the caller must cast it to its concrete
        /// type before enumerating it; the level 2 getter below works the same way.
        /// </summary>
        internal static object GetLevel1TimePeriods(object header)
        {
            return ((WizHeader)header).Level1TimePeriods;
        }

        internal static object GetLevel2TimePeriods(object header)
        {
            return ((WizHeader)header).Level2TimePeriods;
        }

        /// <summary>
        /// Forwards to the Settings instance, where the id chooses which time heading's format is
        /// returned.
        /// </summary>
        internal static object GetTimePeriodFormat(object settings, IDTimeHeadingEnum id)
        {
            return ((Settings)settings).GetTimePeriodFormat(id);
        }

        internal static object GetDateDisplayFormat(object header)
        {
            return ((WizHeader)header).DateDisplayFormat;
        }

        /// <summary>
        /// Forwards to the header's Recalculate method, which returns nothing, so any effect shows
        /// only in the header's members read afterward.
        /// </summary>
        internal static void RecalculateHeader(object header)
        {
            ((WizHeader)header).Recalculate();
        }

        internal static object GetTimeLineEndDateLabel(object timeLine)
        {
            return ((WizTimeLine)timeLine).EndDateLabel;
        }

        internal static object GetMilestoneStartDateLabel(object milestone)
        {
            return ((WizMilestone)milestone).StartDateLabel;
        }

        internal static object GetMilestoneCustomLabel(object milestone)
        {
            return ((WizMilestone)milestone).CustomLabel;
        }

        /// <summary>
        /// isCustom is passed unchanged to SetColor together with the color; IsMarkerColorCustom
        /// reads the marker style's IsColorCustom property.
        /// </summary>
        internal static void SetMarkerStyleColor(object markerStyle, object color, bool isCustom)
        {
            ((DataMarkerStyle)markerStyle).SetColor((WizColor)color, isCustom);
        }

        internal static object GetTimeLineStyle(object timeLine)
        {
            return ((WizTimeLine)timeLine).TimeLineStyle;
        }

        internal static object GetMilestoneStartMarkerStyle(object milestone)
        {
            return ((WizMilestone)milestone).StartMarkerStyle;
        }

        internal static bool IsMarkerColorCustom(object markerStyle)
        {
            return ((DataMarkerStyle)markerStyle).IsColorCustom;
        }

        /// <summary>
        /// Returns the enum value directly, so the caller does not need the cast that the
        /// object-returning getters require.
        /// </summary>
        internal static MarkerStyleEnum GetMarkerType(object markerStyle)
        {
            return ((DataMarkerStyle)markerStyle).MarkerType;
        }

        #endregion

        #region Text and font accessors

        /// <summary>
        /// A null text passes the string cast and then throws NullReferenceException on Length; an
        /// empty string returns 0.
        /// </summary>
        internal static int GetStringLength(object text)
        {
            return ((string)text).Length;
        }

        /// <summary>
        /// Font.Size is given in the font's own Unit, so a font created as 12 points returns 12.0f,
        /// not a pixel count.
        /// </summary>
        internal static float GetFontSize(object font)
        {
            return ((Font)font).Size;
        }

        /// <summary>
        /// FontStyle is a flags enum, so a bold italic font returns Bold | Italic (value 3); test
        /// bits with a mask or HasFlag rather than with equality.
        /// </summary>
        internal static FontStyle GetFontStyle(object font)
        {
            return ((Font)font).Style;
        }

        /// <summary>
        /// The name is cast to string and passed to Localization, and the localized result is
        /// returned as object.
        /// </summary>
        internal static object GetLocalizedFontName(object fontName)
        {
            return Localization.GetLocalizedFontName((string)fontName);
        }

        #endregion

        #region Label accessors

        /// <summary>
        /// Label accessors that cast to the IWizLabel interface accept any label implementing it.
        /// IsWizLabelVisible and SetWizLabelType cast to the concrete WizLabel instead, so any
        /// other implementation throws InvalidCastException there.
        /// </summary>
        internal static void SetLabelVisible(object label, bool value)
        {
            ((IWizLabel)label).Visible = value;
        }

        internal static LabelStatusEnum GetLabelStatus(object label)
        {
            return ((IWizLabel)label).Status;
        }

        internal static object GetLabelColor(object label)
        {
            return ((IWizLabel)label).Color;
        }

        internal static object GetLabelParent(object label)
        {
            return ((IWizLabel)label).Parent;
        }

        internal static object GetSeriesCustomFont(object series)
        {
            return ((ISeries)series).CustomFont;
        }

        /// <summary>
        /// Takes the label type rather than a label, so the default rotation can be looked up
        /// before any label object exists.
        /// </summary>
        internal static int GetDefaultLabelRotation(LabelTypeEnum type)
        {
            return LabelFactory.GetDefaultRotation(type);
        }

        internal static Bullet GetBullet(object bulletLabel)
        {
            return ((WizBulletLabel)bulletLabel).Bullet;
        }

        /// <summary>
        /// Casts to WizLabel, not IWizLabel, so it accepts fewer objects than the other visibility
        /// and status getters.
        /// </summary>
        internal static bool IsWizLabelVisible(object label)
        {
            return ((WizLabel)label).Visible;
        }

        internal static bool IsLabelUnderlined(object label)
        {
            return ((IWizLabel)label).Underline;
        }

        internal static void SetWizLabelType(object label, LabelTypeEnum value)
        {
            ((WizLabel)label).LabelType = value;
        }

        /// <summary>
        /// The size goes through the label's SetFontSize method rather than through a property
        /// setter.
        /// </summary>
        internal static void SetLabelFontSize(object label, float fontSize)
        {
            ((IWizLabel)label).SetFontSize(fontSize);
        }

        internal static bool IsManualLabel(object label)
        {
            return ((IWizLabel)label).IsManualLabel;
        }

        internal static LabelTypeEnum GetLabelType(object label)
        {
            return ((IWizLabel)label).LabelType;
        }

        #endregion

        #region Legend accessors

        /// <summary>
        /// The int is stored as given; this accessor does no range check.
        /// </summary>
        internal static void SetLegendFitTestFixedFont(object legend, int value)
        {
            ((Legend)legend).FitTestFixedFont = value;
        }

        internal static void SetLegendHasBorder(object legend, bool value)
        {
            ((Legend)legend).HasBorder = value;
        }

        internal static void SetLegendItemOrder(object legend, LegendItemOrderEnum value)
        {
            ((Legend)legend).LegendItemOrder = value;
        }

        internal static void SetLegendIsColorChanged(object legend, bool value)
        {
            ((Legend)legend).IsColorChanged = value;
        }

        /// <summary>
        /// A null fontFamily passes the string cast and is stored as null. Setting the family does
        /// not set IsCJKVFamilyChanged; that flag has its own setter.
        /// </summary>
        internal static void SetLegendCJKVFontFamily(object legend, object fontFamily)
        {
            ((Legend)legend).CJKVFontFamily = (string)fontFamily;
        }

        internal static void SetLegendIsCJKVFamilyChanged(object legend, bool value)
        {
            ((Legend)legend).IsCJKVFamilyChanged = value;
        }

        internal static HorizontalAnchorEnum GetLegendHorizontalAnchor(object legend)
        {
            return ((Legend)legend).HorizontalAnchor;
        }

        internal static void SetLegendHorizontalAnchor(object legend, HorizontalAnchorEnum value)
        {
            ((Legend)legend).HorizontalAnchor = value;
        }

        internal static float GetLegendAutomaticItemSpacing(object legend)
        {
            return ((Legend)legend).AutomaticItemSpacing;
        }

        /// <summary>
        /// PointF is a value type, so the legend receives a copy, and changing the caller's PointF
        /// afterward does not move the legend.
        /// </summary>
        internal static void SetLegendLocation(object legend, PointF value)
        {
            ((Legend)legend).Location = value;
        }

        /// <summary>
        /// Returns a copy of the location, so assigning to its X or Y leaves the legend where it
        /// is; use SetLegendLocation to move it.
        /// </summary>
        internal static PointF GetLegendLocation(object legend)
        {
            return ((Legend)legend).Location;
        }

        /// <summary>
        /// Item accessors cast to the nested Legend.LegendItem type, so passing the Legend itself
        /// throws InvalidCastException.
        /// </summary>
        internal static int GetLegendItemDisplayIndex(object legendItem)
        {
            return ((Legend.LegendItem)legendItem).DisplayIndex;
        }

        internal static PointF GetLegendItemLocation(object legendItem)
        {
            return ((Legend.LegendItem)legendItem).Location;
        }

        internal static bool IsLegendVisible(object legend)
        {
            return ((Legend)legend).Visible;
        }

        /// <summary>
        /// A static lookup keyed by chart subtype; it needs no legend instance.
        /// </summary>
        internal static LegendItemOrderEnum GetDefaultLegendOrder(ChartSubTypeEnum chartType)
        {
            return ChartComponentFactory.DefaultLegendOrder(chartType);
        }

        internal static bool LegendHasBorder(object legend)
        {
            return ((Legend)legend).HasBorder;
        }

        internal static bool IsLegendSizeAutomatic(object legend)
        {
            return ((Legend)legend).AutomaticLegendSize;
        }

        internal static LegendDefaultPositionEnum GetLegendDefaultPosition(object legend)
        {
            return ((Legend)legend).DefaultPosition;
        }

        internal static bool IsLegendUnderlined(object legend)
        {
            return ((Legend)legend).Underline;
        }

        internal static object GetLegendItemParent(object legendItem)
        {
            return ((Legend.LegendItem)legendItem).Parent;
        }

        #endregion

        #region Axis accessors

        /// <summary>
        /// Setters and getters that cast to the Axis base accept any axis. The scale accessors cast
        /// to LinearAxis and the reversal getter casts to CategoricalAxis, so an axis of another
        /// derived type passed to them throws InvalidCastException.
        /// </summary>
        internal static void SetAxisLabelsHidden(object axis, bool value)
        {
            ((Axis)axis).AreLabelsHidden = value;
        }

        internal static void SetAxisTickMarksHidden(object axis, bool value)
        {
            ((Axis)axis).AreTickMarksHidden = value;
        }

        internal static void SetAxisMajorTickMarkPosition(object axis, TickMarkPositionEnum value)
        {
            ((Axis)axis).MajorTickMarkPosition = value;
        }

        internal static void SetAxisScaleComputed(object axis, bool value)
        {
            ((LinearAxis)axis).IsScaleComputed = value;
        }

        internal static void SetAxisScaleReversed(object axis, bool value)
        {
            ((LinearAxis)axis).IsScaleReversed = value;
        }

        /// <summary>
        /// Only assigns the property; CalculateAxisScale, which forwards to the axis's own
        /// calculation, is a separate call.
        /// </summary>
        internal static void SetAxisScaleMinValue(object axis, double value)
        {
            ((LinearAxis)axis).ScaleMinValue = value;
        }

        internal static void CalculateAxisScale(object axis)
        {
            ((LinearAxis)axis).CalculateAxisScale();
        }

        internal static bool AxisHasSeriesAssigned(object axis)
        {
            return ((LinearAxis)axis).HasSeriesAssigned;
        }

        /// <summary>
        /// The average-line collection is returned as object and must be cast back by the caller.
        /// </summary>
        internal static object GetAxisAverageLines(object axis)
        {
            return ((LinearAxis)axis).AverageLines;
        }

        internal static bool IsCategoricalAxisReversed(object axis)
        {
            return ((CategoricalAxis)axis).IsReversed;
        }

        internal static bool AreAxisTickMarksHidden(object axis)
        {
            return ((Axis)axis).AreTickMarksHidden;
        }

        internal static DimensionEnum GetAxisDimension(object axis)
        {
            return ((Axis)axis).Dimension;
        }

        internal static bool IsAxisScaleComputed(object axis)
        {
            return ((LinearAxis)axis).IsScaleComputed;
        }

        /// <summary>
        /// Returned as double exactly as the axis holds it, with no rounding or formatting.
        /// </summary>
        internal static double GetAxisMinorScaleInterval(object axis)
        {
            return ((LinearAxis)axis).MinorScaleInterval;
        }

        internal static ScaleNumberDisplayEnum GetAxisScaleNumberDisplay(object axis)
        {
            return ((LinearAxis)axis).ScaleNumberDisplay;
        }

        #endregion

        #region Number format accessors

        /// <summary>
        /// The thousand-separator flag has both a setter and a getter here; decimal places, new
        /// line, currency info and plus sign can only be read.
        /// </summary>
        internal static void SetNumberFormatUseThousandSeparator(object numberFormat, bool value)
        {
            ((NumberFormat)numberFormat).UseThousandSeparator = value;
        }

        internal static void SetNumberFormatTrimTrailingZeros(object numberFormat, bool value)
        {
            ((NumberFormat)numberFormat).TrimTrailingZeros = value;
        }

        internal static bool GetNumberFormatUseThousandSeparator(object numberFormat)
        {
            return ((NumberFormat)numberFormat).UseThousandSeparator;
        }

        internal static int GetNumberFormatDecimalPlaces(object numberFormat)
        {
            return ((NumberFormat)numberFormat).DecimalPlaces;
        }

        internal static bool GetNumberFormatNewLine(object numberFormat)
        {
            return ((NumberFormat)numberFormat).NewLine;
        }

        /// <summary>
        /// The currency info is returned as object, so the caller casts it to whatever type the
        /// number format stores.
        /// </summary>
        internal static object GetNumberFormatCurrencyInfo(object numberFormat)
        {
            return ((NumberFormat)numberFormat).CurrencyInfo;
        }

        internal static bool GetNumberFormatShowPlusSign(object numberFormat)
        {
            return ((NumberFormat)numberFormat).ShowPlusSign;
        }

        #endregion

        #region Theme and color accessors

        /// <summary>
        /// The converter is cast back to ChartXmlConverter, so this static wrapper runs an instance
        /// method of whichever converter is passed. The theme must implement IChartPolicy, and the
        /// bool from LoadThemeForTemplate2 is returned unchanged.
        /// </summary>
        internal static bool ApplyThemeToPolicy(object converter, object theme)
        {
            return ((ChartXmlConverter)converter).LoadThemeForTemplate2((IChartPolicy)theme);
        }

        /// <summary>
        /// The file name is cast to string, and IncludeFonts is passed through as given.
        /// </summary>
        internal static void WriteThemeToXmlFile(object theme, object filename, bool IncludeFonts)
        {
            ((xTheme)theme).ToXmlFile((string)filename, IncludeFonts);
        }

        internal static void SetThemeFarEastFontName(object theme, object fontName)
        {
            ((xTheme)theme).FarEastFontName = (string)fontName;
        }

        internal static int GetColorGroupID(object color)
        {
            return ((WizColor)color).GroupID;
        }

        /// <summary>
        /// The value is stored as a string, so a non-string object throws on the cast and null is
        /// stored as null.
        /// </summary>
        internal static void SetChartGroupNoShading(object groupColors, object noShading)
        {
            ((xTheme.ChartGroupColors)groupColors).NoShading = (string)noShading;
        }

        /// <summary>
        /// Array.GetEnumerator gives a non-generic IEnumerator. On a 2×2 array it visits [0,0],
        /// [0,1], [1,0], [1,1], with the last index changing fastest. It starts before the first
        /// element, so MoveNext must be called before Current is read.
        /// </summary>
        internal static object GetArrayEnumerator(object array)
        {
            return ((Array)array).GetEnumerator();
        }

        internal static object GetSegmentBorder(object chartLines)
        {
            return ((ChartLines)chartLines).SegmentBorder;
        }

        /// <summary>
        /// Reads a static WizColor member, so it takes no argument.
        /// </summary>
        internal static object GetBubblesScattersChartBackgroundColor()
        {
            return WizColor.BubblesScattersChartBackgroundColor;
        }

        internal static object GetLogger()
        {
            return Shell.Logger;
        }

        internal static void SetLineStyleColor(object lineStyle, object color)
        {
            ((ChartLineStyle)lineStyle).Color = (WizColor)color;
        }

        internal static object GetThemeFontName(object theme)
        {
            return ((xTheme)theme).FontName;
        }

        /// <summary>
        /// Casts to Dictionary&lt;string, xColor&gt;, so a Dictionary&lt;string, string&gt; fails
        /// here and must go through GetStringDictionaryCount instead; an empty dictionary returns
        /// 0.
        /// </summary>
        internal static int GetColorDictionaryCount(object colors)
        {
            return ((Dictionary<string, xColor>)colors).Count;
        }

        /// <summary>
        /// Takes no arguments and forwards to Session.OnColorPaletteChanged.
        /// </summary>
        internal static void RaiseColorPaletteChanged()
        {
            Session.OnColorPaletteChanged();
        }

        internal static object GetWizardColors()
        {
            return WizColor.WizardColors;
        }

        internal static object GetSubForegroundColorBW(object color)
        {
            return ((WizColor)color).SubForegroundColorBW;
        }

        /// <summary>
        /// The name is cast to string and looked up through the patterns collection's GetByName;
        /// the match comes back as object.
        /// </summary>
        internal static object GetPatternByName(object patterns, object name)
        {
            return ((WizardPatterns)patterns).GetByName((string)name);
        }

        internal static object GetSubLineStyleBW(object color)
        {
            return ((WizColor)color).SubLineStyleBW;
        }

        internal static object GetThemeBarsAndBubbles(object theme)
        {
            return ((xTheme)theme).BarsAndBubbles;
        }

        /// <summary>
        /// colors must be a non-generic System.Collections.SortedList; a generic
        /// SortedList&lt;TKey, TValue&gt; fails the cast.
        /// </summary>
        internal static void SetShapesRegistryColors(object drawOrder, object colors)
        {
            ((ShapesRegistryDrawOrder)drawOrder).Colors = (SortedList)colors;
        }

        internal static object GetMarkersRegistryDrawOrders(object settings)
        {
            return ((Settings)settings).MarkersRegistryDrawOrders;
        }

        internal static int GetStringDictionaryCount(object dictionary)
        {
            return ((Dictionary<string, string>)dictionary).Count;
        }

        internal static object GetThemeLinesStyleOff(object theme)
        {
            return ((xTheme)theme).LinesStyleOff;
        }

        /// <summary>
        /// Writes a static WizColor member, so every later reader of WizColor.NoShadingColor sees
        /// the new color, not only one chart.
        /// </summary>
        internal static void SetNoShadingColor(object color)
        {
            WizColor.NoShadingColor = (WizColor)color;
        }

        /// <summary>
        /// Also writes a static WizColor member, so the new data-set no-shading color is seen by
        /// every later reader of WizColor.DataSetsNoShadingColor.
        /// </summary>
        internal static void SetDataSetsNoShadingColor(object color)
        {
            WizColor.DataSetsNoShadingColor = (WizColor)color;
        }

        #endregion
    }
}
