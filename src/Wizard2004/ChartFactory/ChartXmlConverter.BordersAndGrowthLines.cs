/*
 * Writes parts of a chart to XML through the shared xmlWriter field, and reads border settings
 * back from XPath nodes. Grand totals, borders and growth lines each become an element. Their
 * optional attributes are written only when ShouldSerialize checks or comparisons with defaults
 * call for them, so a chart at its defaults produces little XML. Borders round-trip: SaveBorder
 * writes the border-wide attributes and then one child element per side (All, Bottom, Left, Right,
 * Top), and LoadBorder reads the same attributes and then calls ReadXmlBorderLine for each of
 * those child names. Widths are saved both in pixels and in HiMetric units; loading prefers the
 * pixel Width, then WidthInHiMetrics, then the caller's default.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.XPath;

using Wizard2004;

namespace ChartFactory {
  public partial class ChartXmlConverter {
    /// <summary>
    /// Writes a GrandTotals element, or nothing when every grand-total setting is at its default.
    /// Both the argument and the xmlWriter field must be non-null, or an ArgumentNullException is
    /// thrown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToXmlGrandTotals(IGrandTotal lines) {
      if (lines == null) {
        throw new ArgumentNullException("lines", "ChartFactory.ChartXmlConverter.ToXmlGrandTotals() value cannot be null.");
      }
      if (this.xmlWriter == null) {
        throw new ArgumentNullException("writer", "ChartFactory.ChartXmlConverter.ConvertToPriravio() value cannot be null.");
      }
      // The condition reduces to three tests: the grand total is included, the label needs no
      // serialization, and the format equals the factory default. Only when all three hold is the
      // element skipped, so IncludeGrandTotal being false is enough on its own to write it.
      if (!(!lines.IncludeGrandTotal || (lines.LabelGrandTotal.ShouldSerialize() || !((NumberFormat)lines.GrandTotalNumberFormat).Equals(ChartComponentFactory.GrandTotalNumberFormat)))) {
        return;
      }
      this.xmlWriter.WriteStartElement("GrandTotals");
      // IncludeGrandTotal is written only when false, so a missing attribute stands for true.
      if (!lines.IncludeGrandTotal) {
        this.xmlWriter.WriteAttributeString("IncludeGrandTotal", XmlConvert.ToString(false));
      }
      // Once the element is open, the label is always exported, with its label type name passed as
      // the first argument.
      this.ExportLabel(((IWizLabel)lines.LabelGrandTotal).LabelType.ToString(), (IWizLabel)lines.LabelGrandTotal);
      // The number format is written only when it differs from the factory default, which is
      // passed along for comparison.
      if (!lines.GrandTotalNumberFormat.Equals(ChartComponentFactory.GrandTotalNumberFormat)) {
        this.WriteNumberFormat(lines.GrandTotalNumberFormat, ChartComponentFactory.GrandTotalNumberFormat, "GrandTotalNumberFormat");
      }
      this.xmlWriter.WriteEndElement();
    }
    /// <summary>
    /// Writes a Border element when the border reports it should be serialized. The border-wide
    /// attributes come first, because an XmlWriter cannot add attributes to an element after a
    /// child element has started; each side then follows as its own child.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void SaveBorder(WizBorder border) {
      if (!border.ShouldSerialize()) {
        return;
      }
      this.xmlWriter.WriteStartElement("Border");
      this.xmlWriter.WriteAttributeString("IsCustom", XmlConvert.ToString(border.IsCustom));
      // Enums are written as their integer values, and Enum.Parse on the load side accepts those
      // numeric strings.
      this.xmlWriter.WriteAttributeString("BorderType", XmlConvert.ToString((int)border.BorderType));
      this.xmlWriter.WriteAttributeString("AllowPartialBorder", XmlConvert.ToString(border.AllowPartialBorder));
      this.WriteColor(border.Color, "Color");
      this.xmlWriter.WriteAttributeString("DashStyle", XmlConvert.ToString((int)border.Style));
      // Width is stored twice, once in pixels and once converted to HiMetric units; on load the
      // pixel value wins when it is present.
      this.xmlWriter.WriteAttributeString("Width", XmlConvert.ToString((float)border.Width));
      this.xmlWriter.WriteAttributeString("WidthInHiMetrics", XmlConvert.ToString((float)Conv.ToHiMetrics(border.Width)));
      if (border.All.ShouldSerialize("All")) {
        this.ToXmlBorderLine("All", border.All);
      }
      if (border.Bottom.ShouldSerialize("Bottom")) {
        this.ToXmlBorderLine("Bottom", border.Bottom);
      }
      if (border.Left.ShouldSerialize("Left")) {
        this.ToXmlBorderLine("Left", border.Left);
      }
      if (border.Right.ShouldSerialize("Right")) {
        this.ToXmlBorderLine("Right", border.Right);
      }
      if (border.Top.ShouldSerialize("Top")) {
        this.ToXmlBorderLine("Top", border.Top);
      }
      this.xmlWriter.WriteEndElement();
    }
    /// <summary>
    /// Writes one side of a border as a child element named by name. The element appears only if
    /// the side's color or style should be serialized, so a differing width alone does not produce
    /// it. Once the element exists, BorderType is always written.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToXmlBorderLine(string name, BorderLine line) {
      if (!line.ShouldSerializeColor(name) && !line.ShouldSerializeStyle(name)) {
        return;
      }
      this.xmlWriter.WriteStartElement(name);
      this.xmlWriter.WriteAttributeString("BorderType", ((int)line.BorderType).ToString());
      if (line.ShouldSerializeColor(name)) {
        this.WriteColor(line.Color, "Color");
      }
      // Angle travels with the dash style, so it is saved only when the style is.
      if (line.ShouldSerializeStyle(name)) {
        this.xmlWriter.WriteAttributeString("DashStyle", XmlConvert.ToString((int)line.Style));
        this.xmlWriter.WriteAttributeString("Angle", XmlConvert.ToString(line.Angle));
      }
      if (line.ShouldSerializeWidth(name)) {
        this.xmlWriter.WriteAttributeString("Width", XmlConvert.ToString((float)line.Width));
        this.xmlWriter.WriteAttributeString("WidthInHiMetrics", XmlConvert.ToString((float)Conv.ToHiMetrics(line.Width)));
      }
      this.xmlWriter.WriteEndElement();
    }
    /// <summary>
    /// Reads the first node that name selects under parent into line. It returns false and leaves
    /// line untouched when no such node exists. Each attribute is applied only when present and
    /// non-empty, so a missing attribute keeps the line's current value, except for the width.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool ReadXmlBorderLine(string name, BorderLine line, XPathNavigator parent, float defaultWidth) {
      if (line == null) {
        throw new ArgumentNullException("border", "ChartFactory.ChartXmlConverter.ReadXmlBorderLine() Border is null.");
      }
      if (parent == null) {
        throw new ArgumentNullException("parent", "ChartFactory.ChartXmlConverter.ReadXmlBorderLine() Parent is null.");
      }
      XPathNodeIterator xPathNodeIterator = parent.Select(name);
      if (!xPathNodeIterator.MoveNext()) {
        return false;
      }
      WizColor wizColor = this.ReadColor(xPathNodeIterator.Current, "Color");
      if (wizColor != null) {
        line.Color = wizColor;
      }
      string text = xPathNodeIterator.Current.GetAttribute("BorderType", string.Empty);
      if (text != string.Empty) {
        // Enum.Parse accepts the integer text the writer stores, and throws on text that is
        // neither a member name nor a number.
        line.BorderType = (WizBorderType)Enum.Parse(typeof(WizBorderType), text);
      }
      text = xPathNodeIterator.Current.GetAttribute("DashStyle", string.Empty);
      if (text != string.Empty) {
        line.Style = (DashStyle)Enum.Parse(typeof(DashStyle), text);
      }
      text = xPathNodeIterator.Current.GetAttribute("OverrideDefaultStyle", string.Empty);
      if (text != string.Empty) {
        line.OverrideDefaultStyle = XmlConvert.ToBoolean(text);
      }
      // Width is reset to defaultWidth before reading, so a side element with neither Width nor
      // WidthInHiMetrics ends up with the caller's default rather than its previous width.
      line.Width = defaultWidth;
      text = xPathNodeIterator.Current.GetAttribute("Width", string.Empty);
      if (text != string.Empty) {
        line.Width = XmlConvert.ToSingle(text);
      } else {
        // WidthInHiMetrics is read only when Width is absent, so an element carrying both keeps
        // the pixel Width.
        text = xPathNodeIterator.Current.GetAttribute("WidthInHiMetrics", string.Empty);
        if (text != string.Empty) {
          line.Width = Conv.HiMetricsToPixel(XmlConvert.ToSingle(text));
        }
      }
      return true;
    }
    /// <summary>
    /// Restores a border from the attributes on parent, then restores each side from its child
    /// elements. Both arguments must be non-null. Missing attributes keep their existing values,
    /// except Width, which falls back to defaultWidth.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void LoadBorder(WizBorder border, XPathNavigator parent, float defaultWidth) {
      if (border == null) {
        throw new ArgumentNullException("border", "ChartFactory.ChartXmlConverter.LoadBorder() Border is null.");
      }
      if (parent == null) {
        throw new ArgumentNullException("parent", "ChartFactory.ChartXmlConverter.LoadBorder() Parent is null.");
      }
      string @string = parent.GetAttribute("IsCustom", string.Empty);
      if (@string != string.Empty) {
        border.IsCustom = XmlConvert.ToBoolean(@string);
      }
      @string = parent.GetAttribute("BorderType", string.Empty);
      if (@string != string.Empty) {
        border.BorderType = (WizBorderType)Enum.Parse(typeof(WizBorderType), @string);
      }
      @string = parent.GetAttribute("AllowPartialBorder", string.Empty);
      if (@string != string.Empty) {
        border.AllowPartialBorder = XmlConvert.ToBoolean(@string);
      }
      WizColor wizColor = this.ReadColor(parent, "Color");
      if (wizColor != null) {
        border.Color = wizColor;
      }
      @string = parent.GetAttribute("DashStyle", string.Empty);
      if (@string != string.Empty) {
        border.Style = (DashStyle)Enum.Parse(typeof(DashStyle), @string);
      }
      border.Width = defaultWidth;
      @string = parent.GetAttribute("Width", string.Empty);
      if (@string != string.Empty) {
        border.Width = XmlConvert.ToSingle(@string);
      } else {
        @string = parent.GetAttribute("WidthInHiMetrics", string.Empty);
        if (@string != string.Empty) {
          border.Width = Conv.HiMetricsToPixel(XmlConvert.ToSingle(@string));
        }
      }
      // Sides are read under the same names SaveBorder writes them with. A side absent from the
      // XML stays fully unchanged, including its width, because ReadXmlBorderLine returns before
      // resetting it.
      this.ReadXmlBorderLine("All", border.All, parent, defaultWidth);
      this.ReadXmlBorderLine("Bottom", border.Bottom, parent, defaultWidth);
      this.ReadXmlBorderLine("Left", border.Left, parent, defaultWidth);
      this.ReadXmlBorderLine("Right", border.Right, parent, defaultWidth);
      this.ReadXmlBorderLine("Top", border.Top, parent, defaultWidth);
    }
    /// <summary>
    /// Writes a Lines element holding one GrowthLine child per growth line, in collection order; an
    /// empty collection writes nothing at all.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToXmlGrowthLines(IGrowthLines growthLines) {
      if (growthLines.GrowthLines.Count <= 0) {
        return;
      }
      this.xmlWriter.WriteStartElement("Lines");
      foreach (WizardGrowthLine line in growthLines.GrowthLines) {
        this.ToXmlGrowthLine(line);
      }
      this.xmlWriter.WriteEndElement();
    }
    /// <summary>
    /// Writes a single growth line. All of its attributes come before the PercentNumberFormat child
    /// and the label export, because an XmlWriter rejects attributes once child content has begun.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ToXmlGrowthLine(WizardGrowthLine lines) {
      this.xmlWriter.WriteStartElement("GrowthLine");
      this.WriteXmlElement(lines);
      if (lines.ShouldSerializeArrowSize()) {
        this.xmlWriter.WriteAttributeString("ArrowSize", XmlConvert.ToString(lines.ArrowSize));
      }
      this.xmlWriter.WriteAttributeString("LineStatus", XmlConvert.ToString((int)lines.LineStatus));
      // The midpoint offset is omitted when it equals PointF.Empty. For example, a moved midpoint
      // of (3, 0) writes OffSetX 3 and OffSetY 0, while (0, 0) writes neither.
      if (!lines.MovedMidPoint.Equals(PointF.Empty)) {
        this.xmlWriter.WriteAttributeString("OffSetX", XmlConvert.ToString(lines.MovedMidPoint.X));
        this.xmlWriter.WriteAttributeString("OffSetY", XmlConvert.ToString(lines.MovedMidPoint.Y));
      }
      // ForcedOffset is written only for Manual lines.
      if (lines.LineStatus == AdornmentLineStatus.Manual) {
        this.xmlWriter.WriteAttributeString("ForcedOffset", XmlConvert.ToString(lines.ForcedOffset));
      }
      // Bars are referenced by their ColumnIndex rather than written out themselves.
      if (lines.StartBar != null) {
        this.xmlWriter.WriteAttributeString("StartBar", XmlConvert.ToString(lines.StartBar.ColumnIndex));
      }
      if (lines.EndBar != null) {
        this.xmlWriter.WriteAttributeString("EndBar", XmlConvert.ToString(lines.EndBar.ColumnIndex));
      }
      // For lines that are not stacked, the start and end segments are stored as positions in the
      // bar's list of visible segments. Line charts use DataPointBar.VisibleSegments, and other
      // charts use ClusterBar.VisibleBarSegmentsAndOtherSegments; stacked lines write no segment
      // positions.
      if (!lines.IsStacked) {
        if (lines.IsLineChart) {
          this.xmlWriter.WriteAttributeString("StartBarSegmentWalkingDirection", XmlConvert.ToString(((DataPointBar)lines.StartBar).VisibleSegments.IndexOf(lines.StartSegment)));
          this.xmlWriter.WriteAttributeString("EndBarSegmentWalkingDirection", XmlConvert.ToString(((DataPointBar)lines.EndBar).VisibleSegments.IndexOf(lines.EndSegment)));
        } else {
          this.xmlWriter.WriteAttributeString("StartBarSegmentWalkingDirection", ((ClusterBar)lines.StartBar).VisibleBarSegmentsAndOtherSegments.IndexOf(lines.StartSegment).ToString());
          this.xmlWriter.WriteAttributeString("EndBarSegmentWalkingDirection", XmlConvert.ToString(((ClusterBar)lines.EndBar).VisibleBarSegmentsAndOtherSegments.IndexOf(lines.EndSegment)));
        }
      }
      this.xmlWriter.WriteAttributeString("ShowCAGR", XmlConvert.ToString(lines.ShowCAGR));
      this.xmlWriter.WriteAttributeString("UseBarsAsYears", XmlConvert.ToString(lines.UseBarsAsYears));
      this.xmlWriter.WriteAttributeString("Title", lines.Title);
      this.xmlWriter.WriteAttributeString("IncludeTitleInLabelText", XmlConvert.ToString(lines.TitleInLabelText));
      this.xmlWriter.WriteAttributeString("IncludeValueInLabelText", XmlConvert.ToString(lines.ValueInLabelText));
      this.xmlWriter.WriteAttributeString("ShowNumberCalculation", XmlConvert.ToString(lines.ShowNumberCalculation));
      this.xmlWriter.WriteAttributeString("ShowPercentCalculation", XmlConvert.ToString(lines.ShowPercentCalculation));
      // The value format is written only when it no longer follows the defaults. It is compared
      // against the growth-line default held on chart.
      if (!lines.NumberFormatFollowsDefaults) {
        // The flag is written only in its false state, so its absence means the value format
        // follows the defaults.
        this.xmlWriter.WriteAttributeString("NumberFormatFollowsDefaults", XmlConvert.ToString(lines.NumberFormatFollowsDefaults));
        this.WriteNumberFormat(lines.ValueNumberFormat, ((IGrowthLines)this.chart).GrowthLinesFormatNumber, "GrowthLineValueFormat");
      }
      // Unlike the value format, the percent format goes into its own PercentNumberFormat child
      // element and is compared with the chart's growth-line percent default.
      if (!lines.PercentNumberFormatFollowsDefaults) {
        this.xmlWriter.WriteStartElement("PercentNumberFormat");
        this.xmlWriter.WriteAttributeString("PercentNumberFormatFollowsDefaults", XmlConvert.ToString(lines.PercentNumberFormatFollowsDefaults));
        this.WriteNumberFormat((NumberFormat)lines.PercentNumberFormat, ((IGrowthLines)this.chart).GrowthLinesPercentNumberFormat, "GrowthLinePercentFormat");
        this.xmlWriter.WriteEndElement();
      }
      // The label is exported last, after the PercentNumberFormat element has been closed, and
      // then GrowthLine itself is closed.
      this.ExportLabel(lines.Label.LabelType.ToString(), lines.Label);
      this.xmlWriter.WriteEndElement();
    }
  }
}
