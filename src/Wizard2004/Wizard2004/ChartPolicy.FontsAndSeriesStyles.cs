/*
 * Reads merged font and line or area style settings from a selection of labels or chart series,
 * and writes edited settings back to them. The Get methods build a multiselect object from the
 * first item and then merge every item into it. The Apply methods copy over only those properties
 * whose nullable fields on the multiselect object are non-null, so a null field means "leave as
 * is". SelectedSeries and SelectedBars are derived on each read from the shared selectedSegments
 * field. ApplyFontToSeries ends with a single UpdateChartObjects call after all series are
 * changed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Permissions;
using System.Drawing.Printing;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows;
using System.Windows.Media;

namespace Wizard2004
{
    /// <summary>
    /// Description of ChartPolicy.
    /// </summary>
	public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase, IChartPolicy, IDisposable, IChartLayout, ISerializable, ICloneable
	{
        /// <summary>
        /// Returns font for the given label list.
        /// Null if label list is null or there is no any label.
        /// </summary>
        public FontMultiselect GetFont(List<IWizLabel> labelsList)
        {
            // A null or empty list yields null rather than an empty font, so callers must handle a
            // null result.
            if (labelsList == null || labelsList.Count == 0)
                return null;

            // The font is seeded from the first label, and the loop below merges every label, the
            // first one included.
            FontMultiselect f = new FontMultiselect(labelsList[0], DefaultFontName, DefaultAsianFontName, EnableAsianFont);

            foreach (IWizLabel l in labelsList)
            {
                f.Merge(l);
            }

            return f;
        }

        /// <summary>
        /// Returns list of the selected series.
        /// </summary>
        public ArrayList GetSelectedSegments()
        {
            // The field itself is returned, not a new list, so changes the caller makes to it
            // change this policy's selection.
            return selectedSegments;
        }

        public void ApplyLatinFont(List<IWizLabel> labelsList, FontMultiselect font)
        {
            foreach (IWizLabel l in labelsList)
            {
                // A non-null WesternFontIsAuto marks the western font as set in the dialog;
                // SetFontFamily is called only when the label's current family differs from
                // WesternFontName.
                if (font.WesternFontIsAuto != null && l.FontFamily != font.WesternFontName)
                    l.SetFontFamily(font.WesternFontName);
            }
        }

        public void ApplyAsianFont(List<IWizLabel> labelsList, FontMultiselect font)
        {
            foreach (IWizLabel l in labelsList)
            {
                // This mirrors ApplyLatinFont for the CJKV family, gated on AsianFontIsAuto, and
                // again calls the setter only when the name differs.
                if (font.AsianFontIsAuto != null && l.CJKVFontFamily != font.AsianFontName)
                    l.SetCJKVFontFamily(font.AsianFontName);
            }
        }

        /// <summary>
        /// Apply bold, italic and underline atributes to the labels.
        /// </summary>
        public void ApplyFontStyle(List<IWizLabel> labelsList, FontMultiselect font)
        {
            foreach (IWizLabel l in labelsList)
            {
                // A null Bold, Italic or Underline means the selection was mixed or untouched, so
                // that attribute is skipped; each setter runs only when the label's value differs
                // from the requested one.
                if (font.Bold != null)
                {
                    if(!l.Bold.Equals(font.Bold))
                        l.SetBold((bool)font.Bold);
                }
                if (font.Italic != null)
                {
                    if(!l.Italic.Equals(font.Italic))
                        l.SetItalic((bool)font.Italic);
                }
                if (font.Underline != null)
                {
                    if(!l.Underline.Equals(font.Underline))
                        l.SetUnderline((bool)font.Underline);
                }
            }
        }

        /// <summary>
        /// Apply text color to the labels.
        /// </summary>
        public void ApplyFontColor(List<IWizLabel> labelsList, FontMultiselect font)
        {
            foreach (IWizLabel l in labelsList)
            {
                // A null ColorIsAuto leaves the label colour alone; otherwise font.Color is
                // applied whenever it differs from the label's colour.
                if (font.ColorIsAuto != null && (l.Color != font.Color))
                    l.SetColor(font.Color);
            }
        }

        /// <summary>
        /// Returns merged style of the selected series.
        /// </summary>
        public object GetSelectedSeriesStyle()
        {
            // The guard tests the raw selection, but SelectedSeries can still come back empty, for
            // example when only bars whose series are not ICustomStyle are selected;
            // GetSeriesStyle then returns null for the empty list.
            if (selectedSegments == null || selectedSegments.Count == 0)
                return null;

            return GetSeriesStyle(this.SelectedSeries);
        }

        /// <summary>
        /// Returns merged style of the selected series.
        /// </summary>
        public object GetSeriesStyle(ArrayList series)
        {
            // The list must not be null, because Count is read without a null check.
            if (series.Count == 0)
                return null;

            // The first element decides the branch, and the foreach below casts every element, so
            // all elements must share that kind or the cast throws InvalidCastException.
            if (series[0] is ICustomStyle)
            {
                AreaStyleMuliselect mAreaStyle = new AreaStyleMuliselect(((ICustomStyle)series[0]).Style);

                foreach (ICustomStyle style in series)
                {
                    mAreaStyle.Merge(style.Style);
                }

                return mAreaStyle;
            }
            else if(series[0] is LineSeries)
            {
                // Left null so the first LineSeries seeds the multiselect and only the later ones
                // are merged; here the first style is not merged into itself.
                SeriesLineStyleMultiselect mSeriesStyle = null;
                
                foreach (LineSeries series_tmp in series)
                {
                 
                    if (mSeriesStyle == null)
                        mSeriesStyle = new SeriesLineStyleMultiselect(series_tmp.SeriesStyle);
                    else
                        mSeriesStyle.Merge(series_tmp.SeriesStyle);
                }

                return mSeriesStyle;
            }
            // Series of any other kind produce no style.
            return null;
        }

        /// <summary>
        /// Returns merged font of selected series.
        /// </summary>
        public FontMultiselect GetSelectedSeriesFont()
        {
           if (selectedSegments == null || selectedSegments.Count == 0)
               return null;
           return GetSeriesFont(this.SelectedSeries);
        }

        /// <summary>
        /// Returns merged font of series.
        /// </summary>
        public FontMultiselect GetSeriesFont(ArrayList series)
        {
            if (series == null || series.Count == 0)
                return null;
 
            // Every element must be an ISeries, since the foreach casts each one.
            FontMultiselect f = new FontMultiselect(((ISeries)series[0]).CustomFont, DefaultFontName, DefaultAsianFontName, EnableAsianFont);

            foreach (ISeries s in series)
            {
                f.Merge(s.CustomFont);
            }
            return f;
        }

        /// <summary>
        /// Applies new font settings to all selected series.
        /// </summary>
        public void ApplyFontToSelectedSeries(FontMultiselect font)
        {
            ApplyFontToSeries(this.SelectedSeries, font);
        }

        /// <summary>
        /// Applies new font settings to all selected series.
        /// </summary>
        public void ApplyFontToSeries(ArrayList seriesSet, FontMultiselect newFont)
        {
            foreach (ISeries series in seriesSet)
            {
                // CustomFont must hold a DefaultFontWithAttributes, or this cast throws.
                DefaultFontWithAttributes font = (DefaultFontWithAttributes)series.CustomFont;

                // Each setting is three-state: null leaves it, true clears it to null so the
                // automatic value is used, and false copies the explicit value. Here
                // WesternFontName must be non-null, because Equals is called on it; an empty name
                // leaves the current one in place.
                if (newFont.WesternFontIsAuto != null)
                {
                    if (newFont.WesternFontIsAuto.Value)
                        font.WesternFontName = null;
                    else if (!newFont.WesternFontName.Equals(String.Empty))
                        font.WesternFontName = newFont.WesternFontName;
                }

                if (newFont.AsianFontIsAuto != null)
                {
                    // The Asian name uses IsNullOrEmpty, so a null or empty name keeps the current
                    // font.
                    if (newFont.AsianFontIsAuto.Value)
                        font.AsianFontName = null;
                    else if (!String.IsNullOrEmpty(newFont.AsianFontName))
                        font.AsianFontName = newFont.AsianFontName;
                }

                if (newFont.ColorIsAuto != null)
                {
                    // A non-auto colour is copied only when Color is non-null.
                    if (newFont.ColorIsAuto.Value)
                        font.FontColor = null;
                    else if (newFont.Color != null)
                        font.FontColor = newFont.Color;
                }
                
                // Style flags are toggled bit by bit so the other attributes survive; for example,
                // Bold|Italic with Bold set to false becomes (Bold|Italic) & ~Bold = Italic.
                if (newFont.Bold != null)
                {
                    if (newFont.Bold.Value)
                        font.FontStyle |= System.Drawing.FontStyle.Bold;
                    else
                        font.FontStyle = font.FontStyle & ~System.Drawing.FontStyle.Bold;
                }
                if (newFont.Italic != null)
                {
                    if (newFont.Italic.Value)
                        font.FontStyle |= System.Drawing.FontStyle.Italic;
                    else
                        font.FontStyle &= ~System.Drawing.FontStyle.Italic;
                }
                if (newFont.Underline != null)
                {
                    if (newFont.Underline.Value)
                        font.FontStyle = font.FontStyle | System.Drawing.FontStyle.Underline;
                    else
                        font.FontStyle &= ~System.Drawing.FontStyle.Underline;
                }

                // Label fonts are reset for every series type except pie. Line series also reset
                // their series-level label, and then each data point segment's label is reset to
                // the new font.
                if (!(series is PieSeries))
                {
                    if (series is LineSeries)
                        ((LineSeries)series).Label.ResetLabelFontAndAttributes(font);

                       foreach (DataPointSegment segment in series.SegmentList.Values)
                        {
                            segment.Label.ResetLabelFontAndAttributes(font);
                            segment.ToString();
                        }
                }
            }

            // Called once after all series are updated, not once per series.
            UpdateChartObjects();
        }

        /// <summary>
        /// Gets selected series.
        /// </summary>
        public ArrayList SelectedSeries
        {
            get
            {
                // A new list is built on each read, so repeated reads walk selectedSegments again
                // and give separate lists.
                ArrayList series = new ArrayList();

                foreach (ISelectable item in selectedSegments)
                {
                    if (item is IBarSegment)
                    {
                        IBarSegment segment = (IBarSegment)item;
                        // A selected bar segment adds its owning series only when that series is
                        // ICustomStyle and not yet listed; two segments of one series give one
                        // entry. Items that are series themselves are added without that duplicate
                        // check.
                        if (segment.Series is ICustomStyle && !series.Contains(segment.Series))
                            series.Add(segment.Series);
                    }
                    else if (item is ISeries)
                    {
                        series.Add(item);
                    }
                }
                return series;

            }
        }

        /// <summary>
        /// Gets selected bars.
        /// </summary>
        public ArrayList SelectedBars
        {
            get
            {
                ArrayList bars = new ArrayList();

                foreach (ISelectable item in selectedSegments)
                {
                    if (item is IBarSegment)
                    {
                        IBarSegment segment = (IBarSegment)item;
                        // Segments add their bar once each. Items that are bars themselves are
                        // added without a duplicate check.
                        if (bars.Contains(segment.Bar))
                            continue;
                        bars.Add(segment.Bar);
                    }
                    else if (item is IBar)
                    {
                        bars.Add(item);
                    }
                }
                return bars;

            }
        }

        /// <summary>
        /// Determines wether selected linear series exist.
        /// </summary>
        private bool LinearSeriesSelected
        {
            get
            {
                // Only the first selected series is type-checked; SelectedSeries is rebuilt for
                // each access in this expression.
                return SelectedSeries != null && SelectedSeries.Count > 0 && SelectedSeries[0] is LineSeries;
            }
        }

        private bool IsLinearSeries(ArrayList seriesList)
        {
            return seriesList != null && seriesList.Count > 0 && seriesList[0] is LineSeries;
        }

        public void ApplyAutoStyleToSelected()
        {
            // Returns quietly unless the first selected series is a LineSeries; the loop then
            // casts every selected series to LineSeries.
            if (!this.LinearSeriesSelected)
                return;

            foreach (LineSeries series in this.SelectedSeries)
            {
                series.SeriesStyle.SetAutoLine();
                series.SeriesStyle.SetAutoColor();
                series.SeriesStyle.SetAutoMarker();
            }
        }

        /// <summary>
        /// Applies style to selected series.
        /// </summary>
        public void ApplyStyleToSelectedSeries(SeriesLineStyleMultiselect style, ApplyStyleOptions options)
        {
            ApplyStyleToSeries(this.SelectedSeries, style, options);
        }

        /// <summary>
        /// Applies style to selected series.
        /// </summary>
        public void ApplyStyleToSeries(ArrayList seriesList, SeriesLineStyleMultiselect style, ApplyStyleOptions options)
        {

            // Only the first element is checked, yet the loop casts each element to LineSeries.
            if (!IsLinearSeries(seriesList))
                return;

            foreach (LineSeries series in seriesList)
            {
                // The auto options take precedence in this order: full auto, line auto, then
                // marker auto. Each of these skips the explicit options below through continue.
                if ((options & ApplyStyleOptions.ApplyAutoStyle) == ApplyStyleOptions.ApplyAutoStyle)
                {
                    series.SeriesStyle.SetAutoLine();
                    series.SeriesStyle.SetAutoColor();
                    series.SeriesStyle.SetAutoMarker();
                    continue;
                }
                else if ((options & ApplyStyleOptions.ApplyLineAutoStyle) == ApplyStyleOptions.ApplyLineAutoStyle)
                {
                    series.SeriesStyle.SetAutoLine();
                    continue;
                }
                else if ((options & ApplyStyleOptions.ApplyMarkerAutoStyle) == ApplyStyleOptions.ApplyMarkerAutoStyle)
                {
                    series.SeriesStyle.SetAutoMarker();
                    continue;
                }
                else if ((options & ApplyStyleOptions.ApplyAutoColor) == ApplyStyleOptions.ApplyAutoColor)
                {
                    series.SeriesStyle.SetAutoColor();
                }

                if ((options & ApplyStyleOptions.UseLineStyle) == ApplyStyleOptions.UseLineStyle)
                {
                    // UseLineStyle passes both the style and the width flags to SetLine. If
                    // UseLineWidth is also set, SetLine is called a second time with only the
                    // width flag.
                    series.SetLine(style.Line, ApplyStyleOptions.UseLineStyle | ApplyStyleOptions.UseLineWidth);
                }
                if ((options & ApplyStyleOptions.UseLineWidth) == ApplyStyleOptions.UseLineWidth)
                {
                    series.SetLine(style.Line, ApplyStyleOptions.UseLineWidth);
                }

                if ((options & ApplyStyleOptions.UseMarkerStyle) == ApplyStyleOptions.UseMarkerStyle)
                    {
                        // The marker handling follows the same pattern: the style option also
                        // applies the size, and UseMarkerSize alone applies only the size.
                        series.SetMarker(style.Marker, ApplyStyleOptions.UseMarkerStyle | ApplyStyleOptions.UseMarkerSize);
                    }
                    if ((options & ApplyStyleOptions.UseMarkerSize) == ApplyStyleOptions.UseMarkerSize)
                    {
                        series.SetMarker(style.Marker, ApplyStyleOptions.UseMarkerSize);
                    }
                
                // Handled last, so an explicit colour overrides an automatic colour set earlier
                // for the same series.
                if ((options & ApplyStyleOptions.UseColor) == ApplyStyleOptions.UseColor)
                {
                    // When the colour is not custom, UseColor falls back to the automatic colour.
                    // Color is read only when ColorIsCustom is true.
                    if (style.ColorIsCustom)
                    {
                        series.SeriesStyle.SetColor((WizColor)style.Color);
                    }
                    else
                    {
                        series.SeriesStyle.SetAutoColor();
                    }
                }
              }
        }

        /// <summary>
        /// Returns default top header rows.
        /// </summary>
        public virtual int PredefinedHeaderRows { get { return 0; } }

        #region IChartPolicy Members
        /// <summary>
        /// Gets chart background color.
        /// </summary>
        public virtual WizColor ChartBackgroundColor
        {
            // The base policy reports no background colour; because this is virtual, a derived
            // policy can override it.
            get { return null; }
        }

        /// <summary>
        /// Gets or sets wether the chart background color should be used.
        /// </summary>
        public virtual bool UseBackgroundColor { get { return false; } set { } }

        #endregion
	}
}
