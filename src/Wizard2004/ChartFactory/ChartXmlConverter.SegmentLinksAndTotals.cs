/*
 * Writes and reads the segment-link, bar-total and grand-total parts of a bar chart policy: saving
 * goes through the class's shared xmlWriter, and loading goes through XPath navigators. On save,
 * each non-default segment link becomes one element holding two connection-point child elements,
 * and bar totals are written as attributes only where they differ from defaults. When every
 * bar-total setting is at its default, the bar-totals element is skipped entirely. On load, links
 * are rebuilt from those elements, and their connection points are resolved back to chart segments
 * by key. A loaded automatic link on a stacked chart replaces the equal automatic link already in
 * the chart.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using System.Xml;
using System.Xml.XPath;
using System.IO.Compression;
using Wizard2004;

namespace ChartFactory
{
	/// <summary>
	/// Contains functions to save and load parts of the chart policy from XML nodes.
	/// </summary>
	public partial class ChartXmlConverter
	{
		#region BarSegmentLinksSerializer

		/// <summary>
		/// Save bar segment links to xml
		/// </summary>
		/// <param name="barchart">Policy to save</param>
		private void SaveSegmentLinksep(BarChartPolicy barchart)
		{
			if (barchart.SegmentLinks.Count > 0)
			{
				foreach (SegmentLink link in barchart.SegmentLinks)
				{
					// automatic links with default style are not saved
					if (!link.ManualLink && !link.RemovedAutomaticLink && link.SegmentLinkStyle.IsDefault)
						continue;

					// Each kept link gets its own element under the BarChartSegmentLinks name,
					// which is the name ReadSegmentLinks selects on load.
					xmlWriter.WriteStartElement(ChartElementsString.Get(ChartElement.BarChartSegmentLinks));
					// Flags are written only in their non-default state: Removed only when true,
					// ManualLink only when false and Visible only when false. When an attribute is
					// absent, the loader leaves the value the SegmentLink constructor set.
					if (link.RemovedAutomaticLink)
						xmlWriter.WriteAttributeString(ChartElementsString.Get(ChartElement.BarSegmentLinkRemoved), XmlConvert.ToString(link.RemovedAutomaticLink));
					if (!link.ManualLink)
						xmlWriter.WriteAttributeString(ChartElementsString.Get(ChartElement.BarSegmentLinkManualLink), XmlConvert.ToString(link.ManualLink));
					if (!link.Visible)
						xmlWriter.WriteAttributeString(ChartElementsString.Get(ChartElement.BarSegmentLinkVisible), XmlConvert.ToString(link.Visible));

					// The order matters, because ReadSegmentLinks takes the first ConnectionPoint
					// child as the source and the second as the destination.
					SaveConnectionPoint(link.SourcePoint);
					SaveConnectionPoint(link.DestinationPoint);

					// The style is written under the name "SegmentLinkStyle", and
					// SetLineInfoFromXML reads it back under the same name.
					ApplyStreamPropToLine(link.SegmentLinkStyle, xmlWriter, "SegmentLinkStyle");

					xmlWriter.WriteEndElement();
				}
			}
		}

		/// <summary>
		/// Save connection point to xml.
		/// </summary>
		/// <param name="point">Connection point</param>
		private void SaveConnectionPoint(ConnectionPoint point)
		{
			xmlWriter.WriteStartElement(ChartElementsString.Get(ChartElement.ConnectionPointElement));
			// The rectangle is stored as four space-separated values (X Y Width Height, for
			// example "10 20 30 5") and the real point as two values. Both are read back through
			// XMLAttributesReader.
			xmlWriter.WriteAttributeString(ChartElementsString.Get(ChartElement.ConnectionPointRectangle), XmlConvert.ToString(point.Rectangle.X) + " " + XmlConvert.ToString(point.Rectangle.Y) + " " + XmlConvert.ToString(point.Rectangle.Size.Width) + " " + XmlConvert.ToString(point.Rectangle.Size.Height));
			xmlWriter.WriteAttributeString(ChartElementsString.Get(ChartElement.ConnectionPointRealPoint), XmlConvert.ToString(point.RealPoint.X) + " " + XmlConvert.ToString(point.RealPoint.Y));
			xmlWriter.WriteAttributeString("ColumnIndex", XmlConvert.ToString(point.ColumnIndex));
			// Enum values are stored as their integer values, not their names.
			xmlWriter.WriteAttributeString("SegmentSide", XmlConvert.ToString((Int32)point.SegmentSide));
			xmlWriter.WriteAttributeString("Location", XmlConvert.ToString((Int32)point.Location));
			// The parent segment's Key is the value LoadConnectionPoint matches against segment
			// keys, so ParentSegment must be set before saving.
			xmlWriter.WriteAttributeString("ParentSegmentNumber", point.ParentSegment.Key);
			xmlWriter.WriteEndElement();
		}
		#endregion BarSegmentLinksSerializer

		#region BarSegmentLinksDeserializer

		/// <summary>
		/// Read bar segment links from xml
		/// </summary>
		/// <param name="rdr">XmlReader</param>
		private void ReadSegmentLinks(XPathNavigator rdr)
		{
			// Only bar chart policies carry segment links, so any other chart type is left
			// untouched.
			BarChartPolicy barchart = chart as BarChartPolicy;
			if (barchart == null)
				return;

			// The select is taken from the document root, so link elements are located below the
			// chart's element regardless of where the navigator stood.
			rdr.MoveToRoot();

			XPathNodeIterator ni = rdr.Select("*/*/" + ChartElementsString.Get(ChartElement.BarChartSegmentLinks));

			while (ni.MoveNext())
			{
				// create new SegmentLink object, based on SegmentLinkLineStyle
				SegmentLink sl = new SegmentLink(barchart.SegmentLinksLineStyle);

				// segment Link Removed - load
				string val = ni.Current.GetAttribute(ChartElementsString.Get(ChartElement.BarSegmentLinkRemoved), String.Empty);
				// A Removed attribute forces ManualLink to false first, but a ManualLink attribute
				// read afterwards can still override it.
				if (val != String.Empty)
				{
					sl.ManualLink = false;
					sl.RemovedAutomaticLink = XmlConvert.ToBoolean(val);
				}

				// SegmentLinkManualLink - load
				val = ni.Current.GetAttribute(ChartElementsString.Get(ChartElement.BarSegmentLinkManualLink), String.Empty);
				if (val != String.Empty)
					sl.ManualLink = XmlConvert.ToBoolean(val);

				// SegmentLinkVisible - load
				val = ni.Current.GetAttribute(ChartElementsString.Get(ChartElement.BarSegmentLinkVisible), String.Empty);
				if (val != String.Empty)
					sl.Visible = XmlConvert.ToBoolean(val);

				// The style starts from the chart's SegmentLinksLineStyle, which the constructor
				// was given, and is then overlaid with whatever values were stored.
				SetLineInfoFromXML(sl.SegmentLinkStyle, ni.Current, "SegmentLinkStyle");

				// source point
				XPathNodeIterator et = ni.Current.SelectChildren(ChartElementsString.Get(ChartElement.ConnectionPointElement), String.Empty);
				// If a ConnectionPoint element is missing, that point keeps whatever the
				// SegmentLink constructor set.
				if (et.MoveNext())
				{
					sl.SourcePoint = new ConnectionPoint();
					LoadConnectionPoint(sl.SourcePoint, barchart, et.Current);
				}

				//dest point
				if (et.MoveNext())
				{
					sl.DestinationPoint = new ConnectionPoint();
					LoadConnectionPoint(sl.DestinationPoint, barchart, et.Current);
				}

				// links without parent segments are dropped
				if (sl.SourcePoint.ParentSegment == null || sl.DestinationPoint.ParentSegment == null)
					continue;

				// load correct Link if automatic (alignment or bar total links) - only for stacked barchart
				if (sl.ManualLink == false && barchart is StackedBarChartPolicy)
				{
					StackedBarChartPolicy sbc = barchart as StackedBarChartPolicy;
					// An existing automatic link equal to the loaded one is removed before the Add
					// below. This keeps a single link for that pair, and the loaded flags and
					// style win.
					SegmentLink eq = sbc.GetEqualAutomaticSegmentLink(sl);
					if (eq != null) // replace link
					{
						sbc.SegmentLinks.Remove(eq);
					}
				}

				// Manual links and automatic links with no equal are simply appended.
				barchart.SegmentLinks.Add(sl);
			}
		}

		/// <summary>
		/// Load connection point.
		/// </summary>
		/// <param name="point">ConnectionPoint object to load</param>
		/// <param name="policy">BarChartPolicy to search segment parent</param>
		/// <param name="rdr">XmlReader</param>
		private void LoadConnectionPoint(ConnectionPoint point, ChartPolicy policy, XPathNavigator rdr)
		{
			if (point == null)
				throw new ArgumentNullException("point", "ConnectionPoint is null within LoadConnectionPoint");
			if (rdr == null)
				throw new ArgumentNullException("Navigator", "Navigator is null within LoadConnectionPoint");

			XMLAttributesReader reader = new XMLAttributesReader(rdr);
			// Each property passes its current value as the fallback, so an absent attribute
			// leaves the property unchanged.
			point.Rectangle = reader.Get<RectangleF>(ChartElementsString.Get(ChartElement.ConnectionPointRectangle), point.Rectangle);
			point.RealPoint = reader.Get<PointF>(ChartElementsString.Get(ChartElement.ConnectionPointRealPoint), point.RealPoint);
			point.ColumnIndex = reader.Get<int>("ColumnIndex", point.ColumnIndex);
			point.SegmentSide = reader.Get<LinkSegmentSideEnum>("SegmentSide", point.SegmentSide);
			point.Location = reader.Get<RectPointEnum>("Location", point.Location);

			// Parent segment number
			string value;
			// Without a ParentSegmentNumber the parent segment stays as it was. If it remains
			// null, ReadSegmentLinks drops the link.
			if (!reader.Read("ParentSegmentNumber", out value))
				return;

			BarChartPolicy barchart = policy as BarChartPolicy;
			// Keys can only be resolved against a bar chart that has segments.
			if (barchart == null || barchart.Segments.Count <= 0)
				return;

			// look in clusters
			bool found = false;

			// Clusters are searched in display order. Within each cluster, SegmentList is searched
			// first and BarsSegmentsDisplayOrderAsList second. Only ISelectable segments are
			// compared by their BarSegment Key, the first match wins and ends the search, and with
			// no match ParentSegment is not changed.
			foreach (ClusterBar clu in barchart.BarsDisplayOrder)
			{
				foreach (Segment seg in clu.SegmentList.Values)
				{
					if ((seg is ISelectable) && ((BarSegment)seg).Key.Equals(value))
					{
						point.ParentSegment = (IBarSegment)seg;
						found = true;
						break;
					}
				}
				// The second collection is searched only when the cluster's SegmentList had no
				// match.
				if (found == false)
				{
					foreach (Segment seg in clu.BarsSegmentsDisplayOrderAsList.Values)
					{
						if (seg is ISelectable && ((BarSegment)seg).Key.Equals(value))
						{
							point.ParentSegment = (IBarSegment)seg;
							found = true;
							break;
						}
					}
				}
				// Stops at the first match, so a later segment with the same key is never taken.
				if (found == true)
					return;
			}
		}

		#endregion

		#region Bar Totals Serializer

		/// <summary>
		/// Save bar totals
		/// </summary>
		/// <param name="barchart">Policy to save</param>
		private void SaveBarTotalsProperties(IBarTotals barchart)
		{
			// Unlike the segment-link methods, this one throws on a null policy or a null writer
			// instead of returning quietly.
			if (barchart == null)
				throw new ArgumentNullException("barchart", "IBarTotals is null within Functions.SaveBarTotalsProperties");
			if (xmlWriter == null)
				throw new ArgumentNullException("xmlWriter", "xmlWriter is null within Functions.SaveBarTotalsProperties");

			IStackedBars stacked = barchart as IStackedBars;

			// Nothing is written when every setting is at its default: totals included, both
			// number formats equal to the factory default, zero totals hidden, and both stacked
			// flags false. For example, a chart that differs only by ShowZeroTotals = true
			// produces an element with just ShowZeroTotals="true".
			if (barchart.IncludeBarTotals == true &&
				barchart.BarTotalsNumberFormat.Equals(ChartComponentFactory.BarTotalsNumberFormat) &&
				barchart.BarTotalsY2NumberFormat.Equals(ChartComponentFactory.BarTotalsNumberFormat) &&
				barchart.ShowZeroTotals == false &&
				(stacked == null || (stacked.ShowTotalAsSumWithNegative == false && stacked.ShowNegativeTotalAbove == false)))
				return;

			// attributes are written only when they differ from their defaults to keep the file small

			xmlWriter.WriteStartElement("CalculatedValuesProperties");

			if (barchart.IncludeBarTotals == false)
			{
				xmlWriter.WriteAttributeString("IncludeBarTotals", XmlConvert.ToString(false));
			}

			// Only the non-default value of each flag is written. The loader treats a missing flag
			// as false, except IncludeBarTotals, which it leaves unchanged.
			if (barchart.ShowZeroTotals == true)
			{
				xmlWriter.WriteAttributeString("ShowZeroTotals", XmlConvert.ToString(true));
			}

			// The two negative-total flags exist only on stacked charts, so they are written only
			// when the policy implements IStackedBars.
			if (stacked != null)
			{
				if (stacked.ShowTotalAsSumWithNegative)
				{
					xmlWriter.WriteAttributeString("ShowTotalAsSumWithNegative", XmlConvert.ToString(true));
				}

				if (stacked.ShowNegativeTotalAbove)
				{
					xmlWriter.WriteAttributeString("ShowNegativeTotalAbove", (string)SaveBoolAsString(true));
				}
			}

			if (!barchart.BarTotalsNumberFormat.Equals(ChartComponentFactory.BarTotalsNumberFormat))
			{
				// The Y and Y2 formats are both compared against the same factory default
				// BarTotalsNumberFormat.
				WriteNumberFormat(barchart.BarTotalsNumberFormat, ChartComponentFactory.BarTotalsNumberFormat, "BarTotalsNumberFormat");
			}
			if (!barchart.BarTotalsY2NumberFormat.Equals(ChartComponentFactory.BarTotalsNumberFormat))
			{
				WriteNumberFormat(barchart.BarTotalsY2NumberFormat, ChartComponentFactory.BarTotalsNumberFormat, "BarTotalsY2NumberFormat");
			}
			xmlWriter.WriteEndElement();
		}
		#endregion

		#region Bar Totals Deserializer

		/// <summary>
		/// Read bat total calculation description
		/// </summary>
		/// <param name="barchart">Policy to fill</param>
		/// <param name="rdr">XML reader</param>
		private void LoadBarTotalsProperties(IBarTotals barchart, XPathNavigator rdr)
		{
			if (barchart == null)
				throw new ArgumentNullException("barchart", "barchart is null within ReadBarTotalsDescription");
			if (rdr == null)
				throw new ArgumentNullException("Navigator", "Navigator is null within ReadBarTotalsDescription");

			// A missing IncludeBarTotals attribute leaves the current value in place, whereas the
			// flags read below reset to false when absent.
			String val = rdr.GetAttribute("IncludeBarTotals", string.Empty);

			if (val != string.Empty)
				barchart.IncludeBarTotals = XmlConvert.ToBoolean(val);
			
			barchart.ShowZeroTotals = rdr.Get<bool>("ShowZeroTotals", false);

			IStackedBars stacked = barchart as IStackedBars;

			if (stacked != null)
			{
				// These flags are read only for stacked charts, matching what the save method
				// writes.
				stacked.ShowTotalAsSumWithNegative = rdr.Get<bool>("ShowTotalAsSumWithNegative", false);
				stacked.ShowNegativeTotalAbove = rdr.Get<bool>("ShowNegativeTotalAbove", false);
			}

			XPathNodeIterator ni;

			// The number-format child elements are optional. When one is present, it is read into
			// the policy's existing format object rather than replacing that object.
			ni = rdr.Select("BarTotalsNumberFormat");

			if (ni.MoveNext() && ni.Current != null)
			{
				ReadFormatProperties(barchart.BarTotalsNumberFormat, ni.Current);
			}
			
			ni = rdr.Select("BarTotalsY2NumberFormat");
			if (ni.MoveNext() && ni.Current != null)
			{
				ReadFormatProperties(barchart.BarTotalsY2NumberFormat, ni.Current);
			}
		}
		#endregion

		#region Grand Totals

		#region GrandTotalsDeserialize
		/// <summary>
		/// Read total calculation properties
		/// </summary>
		/// <param name="barchart">Policy to fill</param>
		/// <param name="rdr">XML reader</param>
		private void LoadGrandTotalsProperties(IGrandTotal barchart, ChartPolicy policy, XPathNavigator rdr)
		{
			if (barchart == null)
				throw new ArgumentNullException("barchart", "barchart is null within ReadGrandTotalsProperties");
			if (rdr == null)
				throw new ArgumentNullException("Navigator", "Navigator is null within ReadGrandTotalsProperties");


			// A missing IncludeGrandTotal attribute leaves the current value unchanged.
			String val = rdr.GetAttribute("IncludeGrandTotal", String.Empty);
			if (val != String.Empty)
				barchart.IncludeGrandTotal = XmlConvert.ToBoolean(val);
			// Only the first GrandTotalNumberFormat child is used, and its values are read into
			// the existing format object.
			XPathNodeIterator ni = rdr.Select("GrandTotalNumberFormat");
			if (ni.MoveNext() && ni.Current != null)
				ReadFormatProperties(barchart.GrandTotalNumberFormat, ni.Current);
		}
		#endregion

		#region

		/// <summary>
		/// Read all pivot tabular view grand total label properties
		/// </summary>
		/// <param name="barchart">Policy to fill</param>
		/// <param name="policy">Chart policy</param>
		/// <param name="p_Reader">XML reader</param>
		private void LoadGrandTotalsLabelProperties(IGrandTotal barchart, ChartPolicy policy, XPathNavigator p_Reader)
		{

			if (barchart == null)
				throw new ArgumentNullException("PivotTabularView (Grand Total)", "PivotTabularView is null within ReadPivotTabularViewGrandTotalLabelProperty");

			if (p_Reader == null)
				throw new ArgumentNullException("Navigator", "Reader is null within ReadPivotTabularViewGrandTotalLabelProperty");

			// The child whose Type attribute equals the label's current LabelType name is
			// selected; for a type named X the filter becomes [@Type = 'X']. Only the first match
			// is read, and with no match the label keeps its current properties.
			XPathNodeIterator ni = p_Reader.Select(string.Format("ViewGrandTotalLabelProperty[@Type = '{0}']", barchart.LabelGrandTotal.LabelType.ToString()));
			if (ni.MoveNext())
				InitializeGenericLabelFromXPath(barchart.LabelGrandTotal, ni.Current);
			
		}
		#endregion

		#endregion
	}
}
