/*
 * Reads a stored axis description from XML onto an existing chart axis, and writes a line style
 * out as an XML element. ApplyLegacyTemplateOnAxis passes each property's current value as the
 * fallback when reading its attribute. It then applies settings for linear axes and for
 * categorical axes. Linear axes have their scale and tick marks rebuilt before tick labels are
 * matched. The order of steps matters: the scale-computed flag gates the stored limits, and axis
 * breaks force a second scale pass. ApplyStreamPropToLine writes a line style's width, colour and
 * pattern, each with its own default flag.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
		/// <summary>
		/// Returns the axis to use afterwards, which can be a new LogAxis rather than the one
		/// passed in, so callers must keep the return value. Both arguments must be non-null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private Axis ApplyLegacyTemplateOnAxis(Axis axis, System.Xml.XPath.XPathNavigator axisNavigator)
		{
			if (axis == null)
			{
				throw new ArgumentNullException("axis", "Hp3NYkKPAQ");
			}
			if (axisNavigator == null)
			{
				throw new ArgumentNullException("axisNavigator", "7bC+52rNfg");
			}
			// Every attribute read below through this reader passes the property's current value
			// as its fallback.
			XMLAttributesReader attributes = new XMLAttributesReader(axisNavigator);
			LinearAxis linearAxis = axis as LinearAxis;
			if (linearAxis != null && attributes.ValueIsTrue("logScale"))
			{
				// The log axis is built from the linear one and its number format. linearAxis is
				// then re-read with "as", so if LogAxis is not a LinearAxis, every linear-only
				// step below is skipped.
				axis = new LogAxis(linearAxis, linearAxis.NumberFormat);
				linearAxis = axis as LinearAxis;
			}
			axis.SwapSide = attributes.Get<bool>("SwapAxis", axis.SwapSide);
			axis.Visible = attributes.Get<bool>("Visible", axis.Visible);
			// GetAttribute returns an empty string when the attribute is missing, so Index is only
			// changed when "index" is present. XmlConvert.ToInt32 throws on text that is not an
			// integer.
			string xmlAttribute = axisNavigator.GetAttribute("index", string.Empty);
			if (xmlAttribute != string.Empty)
			{
				axis.Index = XmlConvert.ToInt32(xmlAttribute);
			}
			axis.AreTickMarksHidden = attributes.Get<bool>("TickMarksHidden", axis.AreTickMarksHidden);
			axis.IsLineHidden = attributes.Get<bool>("LineHidden", axis.IsLineHidden);
			axis.Title = attributes.Get<string>("Title", axis.Title);
			axis.Dimension = attributes.Get<DimensionEnum>("D_Alignment", axis.Dimension);
			axis.MajorTickMarkPosition = attributes.Get<TickMarkPositionEnum>("MajorTickPosition", axis.MajorTickMarkPosition);
			axis.MinorTickMarkPosition = attributes.Get<TickMarkPositionEnum>("MinorTickPosition", axis.MinorTickMarkPosition);
			axis.TickMarkLabelPosition = attributes.Get<TickMarkLabelPositionEnum>("TickLabelPosition", axis.TickMarkLabelPosition);
			axis.LineStyle = attributes.Get<LineStyleEnum>("LineStyle", axis.LineStyle);
			axis.MajorGridLines = attributes.Get<bool>("MajorGridLines", axis.MajorGridLines);
			if (linearAxis != null)
			{
				linearAxis.GlobalDataScalePow = attributes.Get<int>("ScaleDataScalePow", linearAxis.GlobalDataScalePow);
				linearAxis.IsZeroLineVisible = attributes.Get<bool>("AreZeroLineVisible", linearAxis.IsZeroLineVisible);
				// AreScaleValuesComputed is read before the limits because it decides whether the
				// stored limits and intervals are loaded at all.
				linearAxis.IsScaleComputed = attributes.Get<bool>("AreScaleValuesComputed", linearAxis.IsScaleComputed);
				linearAxis.IsScaleReversed = attributes.Get<bool>("IsReversed", linearAxis.IsScaleReversed);
				if (!linearAxis.IsScaleComputed)
				{
					linearAxis.ScaleMaxValue = attributes.Get<double>("ScaleMaxValue", linearAxis.ScaleMaxValue);
					linearAxis.ScaleMinValue = attributes.Get<double>("ScaleMinValue", linearAxis.ScaleMinValue);
					linearAxis.MajorScaleInterval = attributes.Get<double>("Increment", linearAxis.MajorScaleInterval);
					linearAxis.MinorScaleInterval = attributes.Get<double>("MinorScaleInterval", linearAxis.MinorScaleInterval);
				}
				// The scale and tick marks are built here, after the limits are loaded. Average
				// lines, axis breaks and the tick-label loop at the end all run against this tick
				// set.
				linearAxis.CalculateAxisScale();
				linearAxis.CreateTickMarks();
				linearAxis.ScaleNumberDisplay = attributes.Get<ScaleNumberDisplayEnum>("NumberDisplay", linearAxis.ScaleNumberDisplay);
				linearAxis.ZeroLineStyle = attributes.Get<LineStyleEnum>("ZeroLineStyle", linearAxis.ZeroLineStyle);
				linearAxis.HasSeriesAssigned = attributes.Get<bool>("HasSeriesAssigned", linearAxis.HasSeriesAssigned);
				linearAxis.IsHundredPercent = attributes.Get<bool>("IsHundredPercent", linearAxis.IsHundredPercent);
				linearAxis.EnableTickLabels = attributes.Get<bool>("EnableTickLabels", linearAxis.EnableTickLabels);
				System.Xml.XPath.XPathNodeIterator xpathIterator = axisNavigator.Select("NumberFormat");
				if (xpathIterator.MoveNext() && xpathIterator.Current != null)
				{
					this.ReadFormatProperties(linearAxis.NumberFormat, xpathIterator.Current);
				}
				System.Xml.XPath.XPathNodeIterator xpathIterator_doInline_0 = axisNavigator.Select("AverageMarks/*");
				// For this chart type the chart picture is calculated before any average line is
				// created from the stored marks.
				BarBubbleScatterChartPolicy barBubbleScatterChartPolicy = chart as BarBubbleScatterChartPolicy;
				if (barBubbleScatterChartPolicy != null)
				{
					barBubbleScatterChartPolicy.CalculateChartPicture();
				}
				// Each child of AverageMarks becomes a new AverageLine that is populated and
				// appended, so existing lines are kept.
				while (xpathIterator_doInline_0.MoveNext())
				{
					AverageLine averageLine = new AverageLine(chart, false);
					this.PopulateAverageLine(averageLine, xpathIterator_doInline_0.Current);
					linearAxis.AverageLines.Add(averageLine);
				}
				System.Xml.XPath.XPathNodeIterator xpathIterator_3 = axisNavigator.Select("AxisBreaks/*");
				while (xpathIterator_3.MoveNext())
				{
					// Each break starts from the chart's default break style, which requires chart
					// to implement IAxisBreak whenever break elements exist.
					AxisBreak axisBreak = new AxisBreak(linearAxis, (chart as IAxisBreak).GetDefaultAxisBreakStyle());
					this.ReadAxisBreak(axisBreak, chart, xpathIterator_3.Current);
					linearAxis.AxisBreaks.Add(axisBreak);
				}
				// Breaks change the drawn range, so the scale and tick marks are rebuilt a second
				// time, but only when at least one break was loaded.
				if (linearAxis.AxisBreaks.Count > 0)
				{
					linearAxis.CalculateAxisScale();
					linearAxis.CreateTickMarks();
				}
				linearAxis.AxisBreakLinesStyle = WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle(chart.ChartAppearance.ChartLines.AxisBreakLines);
				linearAxis.IsGridLinesVisible = attributes.Get<bool>("AreGridLinesVisible", linearAxis.IsGridLinesVisible);
				// The raw attribute is parsed again with XmlConvert.ToBoolean, which accepts
				// "true", "false", "1" or "0" and throws on anything else.
				xmlAttribute = axisNavigator.GetAttribute("AreGridLinesVisible", string.Empty);
				bool isGridLinesVisible;
				if (xmlAttribute != string.Empty)
				{
					isGridLinesVisible = XmlConvert.ToBoolean(xmlAttribute);
				}
				else
				{
					isGridLinesVisible = linearAxis.IsGridLinesVisible;
				}
				linearAxis.IsGridLinesVisible = isGridLinesVisible;
				linearAxis.GridLinesStyle = WizDrawingExtensions.GetDarkColorSubstituteWizLineStyle(chart.ChartAppearance.ChartLines.GridLines);
				// The gridline style is reset from the chart appearance first, then overridden by
				// any stored "AxisGridlinesLineStyle" values.
				this.SetLineInfoFromXML(linearAxis.GridLinesStyle, axisNavigator, "AxisGridlinesLineStyle");
			}
			// This check does not depend on the linear branch above. Any axis that is a
			// CategoricalAxis gets these settings.
			CategoricalAxis categoricalAxis = axis as CategoricalAxis;
			if (categoricalAxis != null)
			{
				categoricalAxis.IsReversed = attributes.Get<bool>("IsReversed", categoricalAxis.IsReversed);
				categoricalAxis.BarGapType = attributes.Get<BarWidthTypeEnum>("BarGapType", categoricalAxis.BarGapType);
				categoricalAxis.BarGapWidthPercent = attributes.Get<float>("BarGapWidthPercent", categoricalAxis.BarGapWidthPercent);
				categoricalAxis.AllowShowTickMarks = attributes.Get<bool>("AllowShowTickMarks", categoricalAxis.AllowShowTickMarks);
				categoricalAxis.ClusterByCount = attributes.Get<int>("ClusterByCount", categoricalAxis.ClusterByCount);
				categoricalAxis.ShowEveryNthTickMark = attributes.Get<bool>("ShowEveryNthTickMark", categoricalAxis.ShowEveryNthTickMark);
				string xmlAttribute_3 = axisNavigator.GetAttribute("GapsPlaceholders", string.Empty);
				if (xmlAttribute_3 != string.Empty)
				{
					// GapsPlaceholders is a comma-separated list of integers, e.g. "1,4" gives [1, 4].
					// int.Parse throws on an empty entry such as "1,,4".
					categoricalAxis.GapsPlaceholders = (from i in xmlAttribute_3.Split(',') select int.Parse(i)).ToList();
				}
				// Each verticalLine element creates a new VerticalLine on the chart, fills it, and
				// adds it to the axis.
				System.Xml.XPath.XPathNodeIterator xpathIterator_5 = axisNavigator.Select("VerticalLines/verticalLine");
				while (xpathIterator_5.MoveNext())
				{
					VerticalLine verticalLine = new VerticalLine(chart);
					this.GetVerticalLine(verticalLine, xpathIterator_5.Current);
					categoricalAxis.AddVerticalLine(verticalLine);
				}
			}
			// The axis line style applies to every axis type, after the type-specific settings.
			this.SetLineInfoFromXML(axis.AxisLineStyle, axisNavigator, "AxisLineStyle");
			// Only the first LabelStatus whose DisplayOrder is "AxisLabel" is used. SetLabelText
			// runs before the stored label properties, so the stored values win over whatever it
			// sets.
			System.Xml.XPath.XPathNodeIterator xpathIterator_2 = axisNavigator.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", "AxisLabel"));
			if (xpathIterator_2.MoveNext())
			{
				axis.SetLabelText();
				this.InitializeGenericLabelFromXPath(axis.Label, xpathIterator_2.Current);
			}
			// Tick labels are matched by position to labels named TickMarks0TickLabel,
			// TickMarks1TickLabel, and so on. Ticks without a label are skipped, and so are ticks
			// with no matching element.
			for (int ind_tick = 0; ind_tick < axis.TickMarks.Length; ind_tick++)
			{
				IWizLabel tickLabel = axis.TickMarks[ind_tick].Label;
				if (tickLabel != null)
				{
					string tickName = string.Format("TickMarks{0}TickLabel", ind_tick);
					System.Xml.XPath.XPathNodeIterator tickIterator = axisNavigator.Select(string.Format("LabelStatus[@DisplayOrder='{0}']", tickName));
					if (tickIterator.MoveNext())
					{
						this.InitializeGenericLabelFromXPath(tickLabel, tickIterator.Current);
					}
				}
			}
			return axis;
		}

		/// <summary>
		/// Writes one element named by prop, holding the line style's attributes, and closes it.
		/// The writer must be at a point where a new element may start. The width is written twice,
		/// as its raw value and converted by Conv.ToHiMetrics.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void ApplyStreamPropToLine(WizLineStyle lineStyle, XmlWriter ws, string prop)
		{
			ws.WriteStartElement(prop);
			ws.WriteAttributeString("EqOqsHioS0YQ2KdGWUL", XmlConvert.ToString(lineStyle.Width.IsDefault));
			ws.WriteAttributeString("v9Yvbr8Rgrfzt30IVnu", XmlConvert.ToString(lineStyle.Width.Value));
			ws.WriteAttributeString("SmE3WUlwbyI0bphsWgX", XmlConvert.ToString(Conv.ToHiMetrics(lineStyle.Width.Value)));
			ws.WriteAttributeString("fRLwMhfKRtzTVW757pr", XmlConvert.ToString(lineStyle.Color.IsDefault));
			// The colour is only written out when it is not the default. Its default flag is
			// always written.
			if (!lineStyle.Color.IsDefault)
			{
				this.WriteColor(lineStyle.Color.Value, Constants.sMkXmlNodeItemColor);
			}
			ws.WriteAttributeString("xgYdceTIfjCHsFcAl2S", XmlConvert.ToString(lineStyle.Style.IsDefault));
			// The style is stored as its underlying integer value, not its name.
			ws.WriteAttributeString("Js52006RNADBBm7v8vp", XmlConvert.ToString((int)lineStyle.Style.Value));
			ws.WriteEndElement();
		}
	}
}
