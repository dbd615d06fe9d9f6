/*
 * Writes and reads chart adornment line styles and growth line settings as XML, writing through
 * the shared xmlWriter field and reading from XPathNavigator nodes. WriteXmlElement and
 * ReadXmlElement handle a line's color, dash style and width. Average and vertical lines keep the
 * dash style under a different attribute name, and both methods pick it by the same type test.
 * SaveGrowthLines and LoadGrowthLines handle the chart-wide value and percentage number formats,
 * and LoadGrowthLines sets GrowthLinesNumberFormatNeedsConversion when the percentage format is
 * absent. LoadGrowthLine restores one growth line and clones those chart-wide formats from the
 * policy, so they must already be set when it runs.
 */
using System.Xml;
using System.Xml.XPath;
using System.Diagnostics.CodeAnalysis;

using System;
using System.Collections;
using System.Drawing.Drawing2D;

using Wizard2004;
using System.Drawing;
using System.Xml.Xsl;
namespace ChartFactory
{
	/// <summary>
	/// This class is used to save and load the chart settings to xml.
	/// </summary>
	public partial class ChartXmlConverter
	{
		/// <summary>
		/// Performs ToString like wizLine.
		/// </summary>
		private void WriteXmlElement(WizardAdornmentLine line)
		{
			// The color attribute is written only when the line overrides its default color, while
			// the default color is written every time.
			if (line.Style.Color.IsDefault == false)
			{
				WriteColor(line.Style.Color.Value, XmlTag.COLOR);
			}

			WriteColor(line.Style.Color.DefaultValue, XmlTag.DEFAULT_COLOR);

			if (line.Style.Style.IsDefault == false)
			{
				// Average and vertical lines store the dash style under IS_USING_DEFAULT_STYLE
				// instead of LINE_STYLE, and ReadXmlElement uses the same type test to choose the
				// attribute, so the two places must change together.
				if (line is AverageLine || line is VerticalLine)
				{
					xmlWriter.WriteAttributeString(XmlTag.IS_USING_DEFAULT_STYLE, XmlConvert.ToString((int)line.Style.Style.Value));
				}
				else
				{
					xmlWriter.WriteAttributeString(XmlTag.LINE_STYLE, XmlConvert.ToString((int)line.Style.Style.Value));
				}
			}

			// Width and default width are written in HiMetric units through Conv.ToHiMetrics,
			// whereas STYLE_PIXEL below holds the unconverted Value.
			xmlWriter.WriteAttributeString(XmlTag.STYLE_WIDTH, XmlConvert.ToString(Conv.ToHiMetrics(line.Style.Width.Value)));
			xmlWriter.WriteAttributeString(XmlTag.DEFAULT_STYLE_WIDTH, XmlConvert.ToString(Conv.ToHiMetrics(line.Style.Width.DefaultValue)));

			// This flag is always written here, so files from this writer take the STYLE_PIXEL
			// path in ReadXmlElement; the HiMetric STYLE_WIDTH path there applies only to
			// documents without the flag.
			xmlWriter.WriteAttributeString(XmlTag.IS_USING_DEFAULT_WIDTH, XmlConvert.ToString(line.Style.Width.IsDefault));

			if (line.Style.Width.IsDefault == false)
			{
				xmlWriter.WriteAttributeString(XmlTag.STYLE_PIXEL, XmlConvert.ToString(line.Style.Width.Value));
			}
		}

		/// <summary>
		/// Translate string to line. Performs wizLine.Parse().
		/// </summary>
		private void ReadXmlElement(WizardAdornmentLine line, XPathNavigator node)
		{
			string value = string.Empty;

			// When ReadColor returns null the line keeps its current color.
			WizColor colorTemp = ReadColor(node, XmlTag.COLOR);
			if (colorTemp != null)
			{
				line.Style.Color.Value = colorTemp;
			}

			if (line is AverageLine || line is VerticalLine)
			{
				value = node.GetAttribute(XmlTag.IS_USING_DEFAULT_STYLE, string.Empty);
			}
			else
			{
				value = node.GetAttribute(XmlTag.LINE_STYLE, string.Empty);
			}

			if (value != string.Empty)
			{
				// Enum.Parse accepts the integer string written by WriteXmlElement, so "1" becomes
				// DashStyle.Dash; an unparsable value throws.
				line.Style.Style.Value = (DashStyle)Enum.Parse(typeof(DashStyle), value);
			}

			// When the flag is present and true the width is left unchanged; when false,
			// STYLE_PIXEL is taken as a pixel value with no unit conversion.
			value = node.GetAttribute(XmlTag.IS_USING_DEFAULT_WIDTH, string.Empty);
			if (value != string.Empty)
			{
				if (XmlConvert.ToBoolean(value) == false)
				{
					value = node.GetAttribute(XmlTag.STYLE_PIXEL, string.Empty);
					if (value != string.Empty && value != null)
					{
						line.Style.Width.Value = XmlConvert.ToSingle(value);
					}
				}
			}
			else
			{
				// Without the flag, STYLE_WIDTH is read as HiMetric and the default width is read
				// as well.
				value = node.GetAttribute(XmlTag.STYLE_WIDTH,string.Empty);
				if (value != string.Empty && value != null)
				{
					float width = XmlConvert.ToSingle(value);

					// For average and vertical lines, a stored width below 1524 /
					// CHART_SCALE_FACTOR is divided by the scale factor instead of being converted
					// from HiMetric to pixels.
					if ((line is AverageLine || line is VerticalLine) &&
						width < (1524 / WizDrawingUtilities.CHART_SCALE_FACTOR))
					{
						line.Style.Width.Value = width / WizDrawingUtilities.CHART_SCALE_FACTOR;
					}
					else
						line.Style.Width.Value = Conv.HiMetricsToPixel(width);
				}

				// The default width is only restored in this branch, through NodeExt.Get with an
				// empty fallback.
				value = NodeExt.Get<string>(node, XmlTag.DEFAULT_STYLE_WIDTH,string.Empty);
				if (value!= null && value != string.Empty)
				{
					line.Style.Width.DefaultValue = Conv.HiMetricsToPixel(XmlConvert.ToSingle(value));
				}
			}
		}

		/// <summary>
		/// Saves the growth lines to xml.
		/// </summary>
		private void SaveGrowthLines(IGrowthLines gl)
		{
			// Write Values Format Number.

			if (gl.GrowthLinesFormatNumber != null)
			{
				// Each format element is written only when its format is non-null, and the factory
				// default format is passed along to WriteNumberFormat.
				xmlWriter.WriteStartElement(XmlTag.GROWTH_VALUE_FORMAT_NUMBER);

				this.WriteNumberFormat(gl.GrowthLinesFormatNumber,
					ChartComponentFactory.GrowthLinesValuesNumberFormat, XmlTag.GROWTH_VALUE_FORMAT_NUMBER);

				// Close Node
				xmlWriter.WriteEndElement();
			}

			// Custom Growth Percentage Format Number.

			if (gl.GrowthLinesPercentNumberFormat != null)
			{
				xmlWriter.WriteStartElement(XmlTag.GROWTH_PERCENT_FORMAT_NUMBER);

				// Write the Format Number.

				this.WriteNumberFormat(gl.GrowthLinesPercentNumberFormat,
					ChartComponentFactory.GrowthLinesPercentValuesNumberFormat, XmlTag.GROWTH_PERCENT_FORMAT_NUMBER);

				// Close Node
				xmlWriter.WriteEndElement();
			}
		}

		/// <summary>
		/// Loads growth lines from xml.
		/// </summary>
		private void LoadGrowthLines(IGrowthLines gl, XPathNavigator nav)
		{
			// Growth Values/Percentages : Format Number (1st Option).
			// Start from the default values format number.

			NumberFormat gfn = ChartComponentFactory.GrowthLinesValuesNumberFormat;

			// Growth % FormatNumber(2nd Option).
			// Start from the default percentage format number.

			NumberFormat gpfn = ChartComponentFactory.GrowthLinesPercentValuesNumberFormat;

			// Now load the chart values

			XPathNodeIterator it = nav.Select("*/*/" + XmlTag.GROWTH_VALUE_FORMAT_NUMBER);

			// isnull and percentMissing together decide the conversion flag and format swap at the
			// end of the method.
			bool isnull = true;
			bool percentMissing = false;

			// Load the Growth Values : Format Number. (1st Option)

			it.MoveNext();

			if (it.Current != null)
			{
				// Select into the child Format Number Tag.

				it = it.Current.Select(XmlTag.GROWTH_VALUE_FORMAT_NUMBER);
				it.MoveNext();

				// isnull stays true when the value element is missing or has no number format
				// child.
				isnull = (it.Count == 0) ? true : false;

				// Now do a check to see if the Child FormatNumber Exists.

				if (it.Current != null)
				{
					// Load the Number Format

					ReadFormatProperties(gfn, it.Current);
				}
			}

			// Growth Percentage: Format Number(2nd Option) .

			it = nav.Select("*/*/" + XmlTag.GROWTH_PERCENT_FORMAT_NUMBER);

			// percentMissing is set only when no percentage element exists at all; an element
			// without a format child leaves gpfn at its factory default and percentMissing false.
			if (it.Count <= 0)
			{
				percentMissing = true;
			}
			else
			{
				it.MoveNext();

				if (it.Current != null)
				{
					// Select into Format Number.

					it = it.Current.Select(XmlTag.GROWTH_PERCENT_FORMAT_NUMBER);
					it.MoveNext();

					if (it.Current != null)
					{
						ReadFormatProperties(gpfn, it.Current);
					}
				}
			}

			// Worked cases when the percentage format is missing: a value format with
			// ShowAsPercentage true sets the flag, moves a clone into gpfn and resets gfn to the
			// factory default; a missing value format sets the flag and keeps both defaults; any
			// other value format clears the flag. When the percentage element exists, the flag is
			// not touched.
			if (percentMissing)
			{
				if (isnull || gfn.ShowAsPercentage == true)
				{
					gl.GrowthLinesNumberFormatNeedsConversion = true;

					if (gfn.ShowAsPercentage == true)
					{
						gpfn = (NumberFormat)gfn.Clone();
						gfn = ChartComponentFactory.GrowthLinesValuesNumberFormat;
					}
				}
				else
				{
					gl.GrowthLinesNumberFormatNeedsConversion = false;
				}
			}

			// Both formats are assigned every time, even when nothing was read from the document.
			gl.GrowthLinesFormatNumber = gfn;
			gl.GrowthLinesPercentNumberFormat = gpfn;
		}

		#region Load growth line

		/// <summary>
		/// Loads growth line from chart.
		/// </summary>
		private void LoadGrowthLine(WizardGrowthLine gl, IChartPolicy cp, XPathNavigator node)
		{
			// Attributes 

			string att = string.Empty;
			PointF pf;
			bool isGrowthPercentOverridden;

			// The paramName passed to each exception is the method name rather than the argument
			// name.
			if (cp == null)
				throw new ArgumentNullException("LoadGrowthLine", "Chart policy is null");

			if (gl == null)
				throw new ArgumentNullException("LoadGrowthLine", "Instance of growth line is null");

			if (node == null)
				throw new ArgumentNullException("LoadGrowthLine", "Xml node is null");

			// The shared color, dash style and width are read first through ReadXmlElement.
			this.ReadXmlElement(gl, node);

			att = node.GetAttribute(XmlTag.GROWTH_ARROW_HEIGHT, string.Empty);
			// Each property gets its default before the attribute is read, so an absent attribute
			// resets it instead of keeping the previous value.
			gl.ArrowSize = 4f;
			if (att != string.Empty)
			{
				gl.ArrowSize = XmlConvert.ToSingle(att);
			}

			att = node.GetAttribute(XmlTag.GROWTH_LINE_STATUS, string.Empty);

			gl.LineStatus = AdornmentLineStatus.Automatic;
			if (att != string.Empty)
			{
				gl.LineStatus = (AdornmentLineStatus)Enum.Parse(typeof(AdornmentLineStatus), att);
			}

			pf = PointF.Empty;
			// ForcedOffset is reset here and is read back only when the status is Manual.
			gl.ForcedOffset = 0f;
			att = node.GetAttribute(XmlTag.GROWTH_LINE_DELTA_X, string.Empty);
			if (att != string.Empty)
			{
				pf.X = XmlConvert.ToSingle(att);
			}

			att = node.GetAttribute(XmlTag.GROWTH_LINE_DELTA_Y, string.Empty);
			if (att != string.Empty)
			{
				pf.Y = XmlConvert.ToSingle(att);
			}

			// The offset is assigned only when at least one coordinate is non-zero. Otherwise
			// MovedMidPoint keeps its current value.
			if (pf.IsEmpty == false)
			{
				gl.MovedMidPoint = new PointF(pf.X, pf.Y);
			}

			// A stored label offset is ignored unless LineStatus is Manual.
			if (gl.LineStatus == AdornmentLineStatus.Manual)
			{
				att = node.GetAttribute(XmlTag.GROWTH_LABEL_OFFSET, string.Empty);
				if (att != string.Empty)
				{
					gl.ForcedOffset = XmlConvert.ToSingle(att);
				}
			}

			att = node.GetAttribute(XmlTag.GROWTH_START_BAR_NUMBER, string.Empty);

			if (att != string.Empty)
			{
				// The stored number is matched against Bar.ColumnIndex, not the position in
				// BarsDisplayOrder, and the first match wins; with no match StartBar is left as it
				// was. A policy that is not an IBarChartPolicy makes the cast throw.
				int barNumber = XmlConvert.ToInt32(att);
				IEnumerator e = ((IBarChartPolicy)cp).BarsDisplayOrder.GetEnumerator();
				try
				{
					while (e.MoveNext())
					{
						Bar b = (Bar)e.Current;
						if (barNumber == b.ColumnIndex)
						{
							gl.StartBar = b;
							break;
						}
					}
				}
				finally
				{
					// The finally block disposes the enumerator when it implements IDisposable, as
					// foreach would.
					IDisposable disposable = e as IDisposable;
					if (disposable != null)
					{ 
						disposable.Dispose(); 
					}
				}
			}

			att = node.GetAttribute(XmlTag.GROWTH_END_BAR_NUMBER, string.Empty);

			if (att != string.Empty)
			{
				int EndBarNumber = XmlConvert.ToInt32(att);
				// The end bar lookup also casts BarsDisplayOrder to ArrayList, so any other
				// collection type throws here.
				IEnumerator e = ((ArrayList)((IBarChartPolicy)cp).BarsDisplayOrder).GetEnumerator();
				try
				{
					while (e.MoveNext())
					{
						Bar b = (Bar)e.Current;
						if (EndBarNumber == b.ColumnIndex)
						{
							gl.EndBar = b;
							break;
						}
					}
				}
				finally
				{
					IDisposable disposable = e as IDisposable;
					if (disposable != null)
					{ 
						disposable.Dispose(); 
					}
				}
			}

			// Segments are restored only for non-stacked lines whose start and end bars are both
			// set.
			if (gl.IsStacked == false && gl.StartBar != null && gl.EndBar != null)
			{
				att = node.GetAttribute(XmlTag.GROWTH_START_CHART_NUMBER, string.Empty);
				if (att != string.Empty)
				{
					int segmentNumber = XmlConvert.ToInt32(att);
					// Line charts index the DataPointBar visible segments, and other charts index
					// the ClusterBar segments including the other segments, so the casts require
					// the bar type to match IsLineChart.
					if (gl.IsLineChart == true)
					{
						// An index outside the visible segments is ignored, so the segment
						// is left unset when fewer segments are visible now than when the file was
						// saved.
						if (segmentNumber >= 0 && segmentNumber < ((DataPointBar)gl.StartBar).VisibleSegmentsCount)
						{
							gl.StartSegment = (DataPointSegment)((DataPointBar)gl.StartBar).VisibleSegments[segmentNumber];
						}
					}
					else
					{
						// The same bounds rule applies here: an index outside the list leaves
						// StartSegment unset.
						if (segmentNumber >= 0 && segmentNumber < (gl.StartBar as ClusterBar).VisibleBarSegmentsAndOtherSegments.Count)
						{
							gl.StartSegment = (ClusterBarSegment)(gl.StartBar as ClusterBar).VisibleBarSegmentsAndOtherSegments[segmentNumber];
						}
					}
				}

				att = node.GetAttribute(XmlTag.GROWTH_END_CHART_NUMBER, string.Empty);
				if (att != string.Empty)
				{
					int endSegmentNumber = XmlConvert.ToInt32(att);
					if (gl.IsLineChart == true)
					{
						if (endSegmentNumber >= 0 && endSegmentNumber < ((DataPointBar)gl.EndBar).VisibleSegmentsCount)
						{
							gl.EndSegment = (DataPointSegment)((DataPointBar)gl.EndBar).VisibleSegments[endSegmentNumber];
						}
					}
					else
					{
						if (endSegmentNumber >= 0 && endSegmentNumber < ((ClusterBar)gl.EndBar).VisibleBarSegmentsAndOtherSegments.Count)
						{
							gl.EndSegment = (ClusterBarSegment)((ClusterBar)gl.EndBar).VisibleBarSegmentsAndOtherSegments[endSegmentNumber];
						}
					}
				}
			}

			// The defaults are ShowCAGR false, UseBarsAsYears false, and TitleInLabelText and
			// ValueInLabelText true.
			gl.ShowCAGR = false;
			att = node.GetAttribute(XmlTag.GROWTH_CAGR, string.Empty);
			if (att != string.Empty)
			{
				gl.ShowCAGR = XmlConvert.ToBoolean(att);
			}

			gl.UseBarsAsYears = false;
			att = node.GetAttribute(XmlTag.GROWTH_YEAR, string.Empty);
			if (att != string.Empty)
			{
				gl.UseBarsAsYears = XmlConvert.ToBoolean(att);
			}

			gl.TitleInLabelText = true;
			att = node.GetAttribute(XmlTag.GROWTH_TITLE_IN_LABEL, string.Empty);
			if (att != string.Empty)
			{
				gl.TitleInLabelText = XmlConvert.ToBoolean(att);
			}

			gl.ValueInLabelText = true;
			att = node.GetAttribute(XmlTag.GROWTH_VALUE_IN_LABEL, string.Empty);
			if (att != string.Empty)
			{
				gl.ValueInLabelText = XmlConvert.ToBoolean(att);
			}

			// REPLACE_LABEL_TEXT, when present, overrides the value read from
			// GROWTH_VALUE_IN_LABEL; otherwise that value is kept.
			gl.ValueInLabelText = NodeExt.Get<bool>(node, XmlTag.REPLACE_LABEL_TEXT, gl.ValueInLabelText);
			gl.NumberFormatFollowsDefaults = true;

			isGrowthPercentOverridden = false;
			// An absent GROWTH_PERCENT_CALCULATION leaves the choice between percent and number
			// calculation open, and it is settled further down from the value format or from the
			// chart's conversion flag.
			att = node.GetAttribute(XmlTag.GROWTH_PERCENT_CALCULATION, string.Empty);
			if (att != string.Empty)
			{
				gl.ShowPercentCalculation = XmlConvert.ToBoolean(att);
			}
			else
			{
				isGrowthPercentOverridden = true;
			}

			// Load the Growth Line Label Title.

			gl.Title = string.Empty;
			// The title is read through NodeExt.Get, and an empty result keeps the empty default.
			att = NodeExt.Get<string>(node, XmlTag.GROWTH_TITLE, string.Empty);
			if (att != string.Empty)
			{
				gl.Title = att;
			}

			// Load the percentage format number of the line.

			gl.PercentNumberFormatFollowsDefaults = true;
			// The line starts from a clone of the chart-wide percentage format, so editing it does
			// not alter the chart's format. Custom properties are read only when the
			// follows-defaults attribute is present and false.
			gl.PercentNumberFormat = (NumberFormat)((IGrowthLines)cp).GrowthLinesPercentNumberFormat.Clone();

			XPathNodeIterator percentNode = node.Select(XmlTag.GROWTH_PERCENT_NUMBER_FORMAT);
			if (percentNode.MoveNext() && percentNode.Current != null)
			{
				att = percentNode.Current.GetAttribute(XmlTag.PERCENT_FORMAT_FOLLOWS_DEFAULTS, string.Empty);
				if (att != string.Empty)
				{
					gl.PercentNumberFormatFollowsDefaults = XmlConvert.ToBoolean(att);
					if (gl.PercentNumberFormatFollowsDefaults == false)
					{
						XPathNodeIterator percentFormat = percentNode.Current.Select("GrowthLinePercentFormat");
						if (percentFormat.MoveNext() && percentFormat.Current != null)
						{
							ReadFormatProperties(gl.PercentNumberFormat, percentFormat.Current);
						}
					}
				}
			}

			// Load the value format number of the line.

			gl.NumberFormatFollowsDefaults = true;
			// Unlike the percentage flag, which sits on a child element, the value
			// follows-defaults flag is an attribute of the line node itself.
			gl.ValueNumberFormat = (NumberFormat)((IGrowthLines)cp).GrowthLinesFormatNumber.Clone();

			att = node.GetAttribute(XmlTag.VALUE_FORMAT_FOLLOWS_DEFAULTS, string.Empty);
			if (att != string.Empty)
			{
				gl.NumberFormatFollowsDefaults = XmlConvert.ToBoolean(att);
				if (gl.NumberFormatFollowsDefaults == false)
				{
					XPathNodeIterator valueFormat = node.Select("GrowthLineValueFormat");
					if (valueFormat.MoveNext() && valueFormat.Current != null)
					{
						ReadFormatProperties(gl.ValueNumberFormat, valueFormat.Current);
					}

					// Example: with no percent calculation attribute and a custom value format
					// showing percentages, that format becomes the percentage format, the value
					// format goes back to the chart clone, and number calculation is turned off.
					if (isGrowthPercentOverridden == true)
					{
						if (gl.ValueNumberFormat.ShowAsPercentage)
						{
							// On display convert to percent
							gl.PercentNumberFormat = (NumberFormat)gl.ValueNumberFormat.Clone();
							gl.ValueNumberFormat = (NumberFormat)((IGrowthLines)cp).GrowthLinesFormatNumber.Clone();
							gl.NumberFormatFollowsDefaults = true;
							gl.ShowNumberCalculation = false;
						}
						else
						{
							gl.ShowPercentCalculation = false;
							gl.ShowNumberCalculation = true;
						}
					}
				}
			}

			// Handle the case when the value choice was overridden
			// and the value format number follows the defaults.

			if (isGrowthPercentOverridden == true && gl.NumberFormatFollowsDefaults == true)
			{
				// When the choice is still open and the value format follows defaults, the chart's
				// flag decides: true selects percent calculation and false selects number
				// calculation; a null flag leaves both unchanged.
				if (((IGrowthLines)cp).GrowthLinesNumberFormatNeedsConversion.HasValue)
				{
					gl.ShowPercentCalculation = ((IGrowthLines)cp).GrowthLinesNumberFormatNeedsConversion.Value;
					gl.ShowNumberCalculation = !((IGrowthLines)cp).GrowthLinesNumberFormatNeedsConversion.Value;
				}
			}

			// These calls come after the bars, segments and formats are loaded, so they see the
			// restored state.
			gl.CheckIfLineFromBeginToEnd((ArrayList)((IBarChartPolicy)cp).BarsDisplayOrder, false);

			gl.UpdateLine(cp, (ArrayList)((IBarChartPolicy)cp).BarsDisplayOrder, false);

			// The label element is found by formatting CHART_LABEL with the growth label type
			// name, and only the first match is used.
			XPathNodeIterator xpni = node.Select(string.Format(XmlTag.CHART_LABEL,
				LabelTypeEnum.Growth_Line_Label.ToString()));

			if (xpni.MoveNext() && xpni.Current != null)
			{
				InitializeGenericLabelFromXPath(gl.Label, (XPathNavigator)xpni.Current);
			}
		}

		#endregion
	}
}
