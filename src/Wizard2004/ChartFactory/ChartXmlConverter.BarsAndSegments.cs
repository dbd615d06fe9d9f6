/*
 * Serializes chart bars and bar segments to XML and restores segment values, styles and labels
 * from it. On save, SaveBar writes one Bar element per bar, with type-specific attributes for
 * cluster, cascade, data-point and stacked bars. SaveBubble collects the segments that want saving
 * and writes each through SaveSegment. On load, LoadBar finds Bar elements by name and hands each
 * matching segment to LoadSegment, which reads back the Val, Text, In_Others, Col, Pat, Border and
 * LabelStatus data that SaveSegment wrote. Both directions share the xmlWriter, chart and
 * bb_scatChart members and the ExportLabel, WriteColor, ReadColor and border helpers.
 */
using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Configuration;
using System.Runtime.CompilerServices;

using Wizard2004;

#pragma warning disable 618,612

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
		#region Save methods

		/// <summary>
		/// Writes one Bar element for bar a. Most optional attributes are written only when they
		/// differ from the usual value, such as Visible only when false and IsPlaceholderBar only
		/// when true. The policy b decides whether DisplayOrder is written and supplies the data
		/// table's default number format.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveBar(Bar a, ChartPolicy b)
		{
			#region Implementation

			LabelTypeEnum labelType;

			this.xmlWriter.WriteStartElement("Bar");

			this.xmlWriter.WriteAttributeString("ColumnIndex", XmlConvert.ToString(a.ColumnIndex));
			//Save Name
			this.xmlWriter.WriteAttributeString("Name", a.Name);

			// DisplayOrder only matters when bars are sorted by a custom order, so it is saved
			// only for a bar chart policy whose BarSortOrder is Custom.
			if( b is BarChartPolicy && ((BarChartPolicy)b).BarSortOrder == SortTypeEnum.Custom )
				this.xmlWriter.WriteAttributeString("DisplayOrder", XmlConvert.ToString(a.DisplayOrder));

			if( !a.Visible ) 
				this.xmlWriter.WriteAttributeString("Visible", XmlConvert.ToString(a.Visible));

			ClusterBar cBar = a as ClusterBar;
			if( cBar != null )
			{
				if( cBar.IsPlaceholderBar)
					this.xmlWriter.WriteAttributeString("IsPlaceholderBar", XmlConvert.ToString(cBar.IsPlaceholderBar));

				// ExcludedFromSortPosition is written together with IncludeInSort=false, because
				// the position only applies to a bar that is left out of sorting.
				if( ! cBar.IncludeInSort)
				{
					this.xmlWriter.WriteAttributeString("IncludeInSort", XmlConvert.ToString(cBar.IncludeInSort));
					this.xmlWriter.WriteAttributeString("ExcludedFromSortPosition",	XmlConvert.ToString(cBar.ExcludedFromSortPosition));
				}

				this.xmlWriter.WriteAttributeString("Width", XmlConvert.ToString(cBar.Width));
				this.xmlWriter.WriteAttributeString("ShowBarSegmentLabels",
					XmlConvert.ToString(cBar.ShowBarSegmentLabels));
			}

			// The custom-style check is made on cBar, so colour and pattern are only written for
			// cluster bars that implement ICustomStyle. For any other bar, o is null.
			ICustomStyle o = cBar as ICustomStyle;
			if( o != null )
			{
				if (o.Style.IsColorCustom)
				{
					WriteColor(((AreaStyle) o.Style).Color, "Col");
				}
				if (o.Style.IsPatternCustom)
				{
					// The pattern is stored as its DisplayOrderUI number. LoadSegment turns that
					// number back into a pattern through GetByDisplayOrderUI.
					this.xmlWriter.WriteAttributeString(
						"Pat", XmlConvert.ToString(o.Style.Pattern.DisplayOrderUI));
				}
			}

			if( a is CascadeBar )
			{
				CascadeBar cascadeBar = a as CascadeBar;
				if( cascadeBar.IsTotalCascadeBar )
					this.xmlWriter.WriteAttributeString("IsTotalCascadeBar",
						XmlConvert.ToString(cascadeBar.IsTotalCascadeBar));
				// The previous bar is stored by its ColumnIndex rather than by name, and only when
				// one is set.
				if( cascadeBar.PreviousBar !=  null )
					this.xmlWriter.WriteAttributeString("PreviousBarColumnIndex",
						XmlConvert.ToString( cascadeBar.PreviousBar.ColumnIndex ) ) ;
				if( cascadeBar.RemovePreviousBar )
					this.xmlWriter.WriteAttributeString("RemovePreviousBar",
						XmlConvert.ToString(cascadeBar.RemovePreviousBar));
			}

			if( a is DataPointBar )
			{
				DataPointBar dPoint = a as DataPointBar;
				if( ! dPoint.IncludeBarLabel ) 
					this.xmlWriter.WriteAttributeString("IncludeBarLabel",
						XmlConvert.ToString(dPoint.IncludeBarLabel));

				// Data-table attributes and labels are written only when the bar has a data table
				// format other than NoDataTable and has an entry to describe.
				if( dPoint.DataTableFormat != DataTableFormatEnum.NoDataTable &&
					dPoint.DataTableEntry != null )
				{
					this.xmlWriter.WriteAttributeString("DataTable_Format", XmlConvert.ToString((int)dPoint.DataTableFormat));
					if( dPoint.DataTableEntry.TotalText != String.Empty )
						this.xmlWriter.WriteAttributeString("DataTable_TotalText_Value", dPoint.DataTableEntry.TotalText);

					if( dPoint.DataTableEntry.AutoTotal )
						this.xmlWriter.WriteAttributeString("DataTable_TotalText_Auto", XmlConvert.ToString(dPoint.DataTableEntry.AutoTotal));

					IDataTable dTable = b as IDataTable;
					if( (int)dPoint.DataTableFormat != 0 && dPoint.DataTableEntry.IsCustomNumberFormat )
						SaveNonVisualComponents(dPoint.DataTableEntry.NumberFormat, dTable.DataTableNumberFormat, true, "DataTable_NumberFormat");

					// Header labels are named by their position in the list rather than by their
					// own label type. Index 0 is the label, index 1 is either the total or the
					// CAGR, and index 2 is the CAGR label. Any later index keeps its LabelType
					// name.
					ArrayList list = dPoint.DataTableEntry.GetAllHeaderLabels();
					for( int i = 0; i < list.Count; ++i )
					{
						IWizLabel label = (IWizLabel) list[ i ];
						labelType = label.LabelType;
						string s = labelType.ToString();
						switch( i )
						{
							case 0: s = "DataTable_Label"; break;
							case 1:
								// With three labels, index 1 is always the total. With two, it is
								// the total unless ShowAsCagr is set. For example, a count of 2
								// with ShowAsCagr true gives DataTable_CAGR, and a count of 2 with
								// it false and AutoTotal true gives DataTable_Total.
								if( list.Count == 3 || ( list.Count == 2 && !dPoint.DataTableBarEntry.ShowAsCagr ) )
								{
									if( dPoint.DataTableBarEntry.AutoTotal )
										s = "DataTable_Total";
									else
										s = "DataTable_Total_Label";
								}
								else 
									s = "DataTable_CAGR";
								break;
							case 2: s = "DataTable_CagrLabel"; break;
						}
						ExportLabel(s, label);
					}
			
					// Each value label is exported under its entry Key, so the element names come
					// from the data and not from a fixed list.
					foreach( DataTableEntry.DataTableValueEntry entry in dPoint.DataTableEntry.GetAllValueEntries() )
					{
						IWizLabel label = entry.Label;
						ExportLabel(entry.Key.ToString(), label);
					}
				}
				
				labelType = dPoint.Label.LabelType;
				ExportLabel(labelType.ToString(), dPoint.Label);
			}


			StackedBar sBar = a as StackedBar;
			if( sBar != null )
			{
				// Stacked total labels are keyed as prefix plus label type. For the positive total
				// this gives "PosLabelTotal.Bar_Total_Label", which keeps the positive and
				// negative totals apart even though both use Bar_Total_Label.
				string formatString = "{0}.{1}";
				string label;

				if( sBar.IncludePositiveTotalLabel )
				{
					labelType = LabelTypeEnum.Bar_Total_Label;
					label = String.Format( formatString, "PosLabelTotal", labelType.ToString() );
					ExportLabel( label, sBar.LabelTotal );
				}

				if( sBar.IncludeNegativeTotalLabel )
				{ 
					labelType = LabelTypeEnum.Bar_Total_Label;
					label = String.Format( formatString, "NegLabelTotal", labelType.ToString() );
					ExportLabel( label, sBar.LabelNegTotal );
				}
			}

			this.xmlWriter.WriteEndElement();

			#endregion Implementation
		}

		/// <summary>
		/// Writes a Bar_Segments wrapper holding one Bar element per segment of the policy whose
		/// ShouldSerialize returns true. When no segment qualifies, no wrapper is written.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveBubble(BarBubbleScatterChartPolicy a)
		{
			#region Implementation

			ArrayList list = new ArrayList();

			#region Loop

			foreach( Segment segment in a.Segments.Values )
			{
				if( segment.ShouldSerialize() )
					list.Add( segment );
			}

			#endregion Loop

			if (list.Count > 0)
			{
				this.xmlWriter.WriteStartElement("Bar_Segments");

				foreach( Segment saved in list )
				{
					this.SaveSegment( saved );
				}

				this.xmlWriter.WriteEndElement();
			}

			#endregion Implementation
		}

		#endregion Save methods

		#region Setting Value and Text in segments

		/// <summary>
		/// Restores segment data when the current chart is a bar chart. The XPath "//Bar" selects
		/// Bar elements anywhere in the document under nav. Each element's Name is looked up in
		/// bb_scatChart.Segments, and names that are not found are skipped without error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadBar(XPathNavigator nav)
		{
			#region Implementation
			if( chart as BarChartPolicy == null)
				return;

			#region Loop

			XPathNodeIterator iterNodes = nav.Select("//Bar");
			
			while(iterNodes.MoveNext())
			{
				string key = iterNodes.Current.GetAttribute("Name", String.Empty);

				if( bb_scatChart.Segments.Contains(key) )
				{
					LoadSegment((Segment) bb_scatChart.Segments[key],
						bb_scatChart, iterNodes.Current);
				}
			}

			#endregion Loop

			#endregion Implementation
		}

		/// <summary>
		/// Applies one saved Bar element to an existing segment. It sets only the values present in
		/// nav: a missing or empty attribute leaves the segment's current value as it was. Both
		/// segment and nav must be non-null, or ArgumentNullException is thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void LoadSegment(Segment segment, ChartPolicy chart, XPathNavigator nav)
		{
			#region Implementation

			#region Preconditions

			if( null == segment )
				throw new ArgumentNullException("segment", "Precondition: segment object must not be null.");
			if( null == nav )
				throw new ArgumentNullException("nav", "Precondition: navigator must not be null.");

			#endregion Preconditions

			string attribute;

			#region Values/Text

			attribute = nav.GetAttribute("Val", String.Empty);
			if( attribute != String.Empty )
				segment.Value = XmlConvert.ToDouble(attribute); 

			attribute = nav.GetAttribute("Text", String.Empty);
			if( attribute != String.Empty )
				segment.Text = attribute;

			#endregion Values/Text


			#region Bar Segment

			BarSegment barSegment = segment as BarSegment;
			if( barSegment != null )
			{
				attribute = nav.GetAttribute("In_Others", String.Empty);
				if( attribute != String.Empty )
					barSegment.IsInOther = XmlConvert.ToBoolean(attribute);

				// Color
				WizColor barColor = ReadColor(nav, "Col");
				if( barColor != null )
				{
					// Colour and pattern changes are made on a cloned style that is then assigned
					// back, rather than on the style object the segment currently holds.
					AreaStyle style = (AreaStyle) barSegment.Style.Clone();
					style.SetColor( barColor, true );
					barSegment.Style = style;
				}

				// Pattern
				attribute  = (String) nav.GetAttribute("Pat", String.Empty);
				if( attribute != String.Empty )
				{
					AreaStyle style = (AreaStyle) barSegment.Style.Clone();
					
					style.SetPattern( PatternStyle.WizardPatterns.GetByDisplayOrderUI( 
						XmlConvert.ToInt32(attribute)
						), true );

					barSegment.Style = style;
				}

				

				// Each Border child is loaded into the segment's style border. The chart's segment
				// border width is passed in, so it is used where the XML gives no width.
				XPathNodeIterator iterNodes = nav.SelectChildren("Border", String.Empty);
				while(iterNodes.MoveNext())
					this.LoadBorder(barSegment.Style.Border, iterNodes.Current,
						chart.ChartAppearance.ChartLines.SegmentBorder.Width);
			}
			#endregion Bar segment

			#region Cluster Bar Segment

			ClusterBarSegment clusterSeg = segment as ClusterBarSegment;
			if( clusterSeg != null )
			{
				// The total label is located by its DisplayOrder attribute matching the
				// Bar_Total_Label name. Only the first match is used.
				XPathNodeIterator iterTotalLabel = nav.Select(String.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Bar_Total_Label.ToString()));
				if( iterTotalLabel.MoveNext() )
					this.InitializeGenericLabelFromXPath(clusterSeg.TotalLabel, iterTotalLabel.Current);
			}

			#endregion Cluster Bar Segment

			#region Data Point Segment

			DataPointSegment dataPointSeg = segment as DataPointSegment;
			if (dataPointSeg != null)
			{
				XPathNodeIterator iterLabelSegment =
					nav.Select(String.Format("LabelStatus[@DisplayOrder='{0}']", LabelTypeEnum.Segment_Label.ToString()));


				if (iterLabelSegment.MoveNext())
				{
					OtherSeries osc = segment.Series as OtherSeries;
					// For a segment in an OtherSeries whose label text is still empty, the text is
					// first generated from the chart's formats and display flags, and then the
					// saved label settings are applied over it.
					if (dataPointSeg.Label.Text.Length == 0 && osc != null)
					{
						ISegmentValues target = (ISegmentValues) chart;
						if (target != null)
						{
							ISeriesAxis line = dataPointSeg.Series as ISeriesAxis;
							NumberFormat formatColumnPercent =  (NumberFormat) (line != null 
								&& line.Axis.Type() == AxisType.Y2Axis ? target.SegmentPercentFormat
								: target.SegmentPercentFormat);
							NumberFormat formatColumnValue = line != null 
								&& line.Axis.Type() == AxisType.Y2Axis ? target.SegmentY2NumberFormat 
								: target.SegmentNumberFormat;

							// Bar segments use the overload that also takes the series, value,
							// part and percent display flags. Other data-point segments get only
							// the value format.
							if (barSegment != null)
								barSegment.SetLabelText(formatColumnValue, target.ShowSeriesTextLabels, 
									target.ShowValueLabels, target.ShowValuePartLabels, target.ShowPercentPartLabels,
									formatColumnPercent);
							else
								dataPointSeg.SetLabelText(formatColumnValue);
						}
					}
					
					this.InitializeGenericLabelFromXPath(dataPointSeg.Label, iterLabelSegment.Current);
				}
			}
			#endregion Data Point Segment

			#endregion Implementation
		}

		#endregion Setting Value and Text in segments

		#region Private members
		
		/// <summary>
		/// Writes one Bar element with Name, Val and Text, which are always present, followed by
		/// the style, border and label data that LoadSegment reads back. LoadSegment relies on
		/// these attribute names matching its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void SaveSegment(Segment s)
		{
			#region Implementation

			this.xmlWriter.WriteStartElement("Bar");
				
			this.xmlWriter.WriteAttributeString("Name", s.Key);
			this.xmlWriter.WriteAttributeString("Val", XmlConvert.ToString(s.Value));
			this.xmlWriter.WriteAttributeString("Text", s.Text);

			BarSegment barSegment = s as BarSegment;
			if( barSegment != null)
			{
				if(barSegment.IsInOther) 
					this.xmlWriter.WriteAttributeString("In_Others", XmlConvert.ToString(barSegment.IsInOther));
				if(barSegment.Style.IsColorCustom)
					WriteColor(barSegment.Style.Color, "Col");
				if(barSegment.Style.IsPatternCustom)
					this.xmlWriter.WriteAttributeString("Pat", barSegment.Style.Pattern.DisplayOrderUI.ToString());

				SaveBorder(barSegment.Style.Border);
			}


			ClusterBarSegment clusterSeg = s as ClusterBarSegment;
			// The cluster total label is exported under its own LabelType name. LoadSegment
			// searches for that name as Bar_Total_Label.
			if (clusterSeg != null)
				this.ExportLabel(clusterSeg.TotalLabel.LabelType.ToString(), clusterSeg.TotalLabel);

			DataPointSegment dpSeg = s as DataPointSegment;
			if( dpSeg != null)
			{
				LabelTypeEnum labelType = LabelTypeEnum.Segment_Label;
				this.ExportLabel(labelType.ToString(), dpSeg.Label);
			}
			
			this.xmlWriter.WriteEndElement();

			#endregion Implementation
		}

		#endregion Private members
	}
}
