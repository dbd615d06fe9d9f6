/*
 * Writes and reads the XML for a scatter chart's line settings: growth-share line values, the list
 * of data lines, each line's regression line, and the regression number format. Writers emit
 * through the shared xmlWriter field; readers take an XPathNavigator on the element to read.
 * SerializeLinePolicy emits a "lines" element whose "line" children come from SerializeDataSet,
 * each nesting one "regressionLine"; DeserializeDataSet reads one line and hands its first
 * regressionLine child to DeserializeSingleRegressionLine. Most style attributes are written only
 * when flagged custom, and reading one back sets the matching custom flag again, so a round trip
 * keeps the flag.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;
using static Wizard2004.DataSets;

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
		/// <summary>
		/// Writes a "growthShare" element with an attribute only for each value that differs from
		/// its fixed comparison value, so an axis holding all three of those values produces an
		/// empty element.
		/// </summary>
		private void SerializeAxis( IGrowthShare axis )
		{
			if ( axis == null )
			{
				throw new ArgumentNullException( "axis", "axis argument was null" );
			}
			if ( xmlWriter == null )
			{
				throw new ArgumentNullException( "writer", "writer was null" );
			}
			xmlWriter.WriteStartElement( "growthShare" );
			// Exact double comparison: a value of 1.0000001 differs and is written, while exactly
			// 1.0 is left out.
			if ( axis.CompetitiveLineValue != 1.0 )
			{
				// Written in XmlConvert's invariant form, as the reader parses it.
				xmlWriter.WriteAttributeString( "competitiveLineValue", XmlConvert.ToString( axis.CompetitiveLineValue ) );
			}
			if ( axis.GrowthLineValue != 0.1 )
			{
				xmlWriter.WriteAttributeString( "growthLineValue", XmlConvert.ToString( axis.GrowthLineValue ) );
			}
			if ( axis.ShareLineValue != 1.5 )
			{
				xmlWriter.WriteAttributeString( "shareLineValue", XmlConvert.ToString( axis.ShareLineValue ) );
			}
			xmlWriter.WriteEndElement();
		}

		private void SerializeLinePolicy( ScatterChartPolicy policy )
		{
			// Lines are collected first so that no empty "lines" element is written when no data
			// set asks to be serialized.
			ArrayList arrayList = new ArrayList();
			foreach ( DataSet dataSet in policy.DataSets )
			{
				if ( dataSet.ShouldSerialize() )
				{
					arrayList.Add( dataSet );
				}
			}
			if ( arrayList.Count > 0 )
			{
				xmlWriter.WriteStartElement( "lines" );
				// The connection type is cast to DataSetLineEnum and written by its enum name
				// rather than its number.
				xmlWriter.WriteAttributeString( "connectionType", ( (DataSetLineEnum)policy.DataSetConnectionType ).ToString() );
				foreach ( DataSet dataSet2 in arrayList )
				{
					SerializeDataSet( dataSet2 );
				}
				xmlWriter.WriteEndElement();
			}
		}

		private void SerializeRegressionPolicy( ScatterChartPolicy axes )
		{
			xmlWriter.WriteStartElement( "regressionPolicy" );
			// The factory's regression number format is passed along with the property's value
			// under the attribute name "labelFormat".
			WriteNumberFormat( axes.RegressionNumberFormat, ChartComponentFactory.RegressionLinesValuesNumberFormat, "labelFormat" );
			xmlWriter.WriteEndElement();
		}

		private void DeserializeRegressionPolicy( ScatterChartPolicy axes, XPathNavigator navigator )
		{
			XPathNodeIterator xPathNodeIterator = navigator.Select( "regressionPolicy" );
			// Starts from the factory's regression format and overlays whatever the first
			// "regressionPolicy" child supplies; with no such child the policy simply receives the
			// factory format.
			NumberFormat numberFormat = ChartComponentFactory.RegressionLinesValuesNumberFormat;
			if ( xPathNodeIterator.MoveNext() && xPathNodeIterator.Current != null )
			{
				ReadFormatProperties( numberFormat, xPathNodeIterator.Current );
			}
			axes.RegressionNumberFormat = numberFormat;
		}

		private void SerializeSingleRegressionLine( RegressionLine line )
		{
			xmlWriter.WriteStartElement( "regressionLine" );
			// Visibility and label flags are always written, unlike the colour and style
			// attributes that follow.
			xmlWriter.WriteAttributeString( "visible", XmlConvert.ToString( line.Visible ) );
			xmlWriter.WriteAttributeString( "showLabels", XmlConvert.ToString( line.ShowLabels ) );
			if ( line.LineStyleInfo.IsColorCustom )
			{
				WriteColor( line.LineStyleInfo.Color, "color" );
			}
			if ( line.LineStyleInfo.IsCustom )
			{
				// The dash style goes out as its integer value; Enum.Parse on the reader side
				// accepts that numeric string as well as a name.
				xmlWriter.WriteAttributeString( "dashStyle", XmlConvert.ToString( (int)( (DataLineStyle)line.LineStyleInfo ).DashStyle ) );
				xmlWriter.WriteAttributeString( "width", XmlConvert.ToString( line.LineStyleInfo.Width ) );
				// Width is written twice, in pixels and in HiMetric units; the reader prefers
				// "width" and only falls back to "widthInHiMetrics" when "width" is absent.
				xmlWriter.WriteAttributeString( "widthInHiMetrics", XmlConvert.ToString( Conv.ToHiMetrics( line.LineStyleInfo.Width ) ) );
			}
			ExportLabel( "labelIntercept", line.LabelIntercept );
			// LabelNumOfObs is stored under the element name "labelEquation", and the reader maps
			// that name back to the same label.
			ExportLabel( "labelEquation", line.LabelNumOfObs );
			ExportLabel( "labelR2", line.LabelR2 );
			ExportLabel( "labelSlope", line.LabelSlope );
			xmlWriter.WriteEndElement();
		}

		/// <summary>
		/// ds and axes are used only when the label-location XPath matches, to recompute the
		/// regression before its labels are read.
		/// </summary>
		private void DeserializeSingleRegressionLine( RegressionLine regressionLine, DataSet ds, ScatterChartPolicy axes, XPathNavigator child )
		{
			if ( regressionLine == null )
			{
				throw new ArgumentNullException( "regressionLine", "regressionLine argument was null" );
			}
			if ( child == null )
			{
				throw new ArgumentNullException( "navigator", "navigator argument was null" );
			}
			string attribute = child.GetAttribute( "visible", string.Empty );
			// Absent attributes leave the line's current value untouched, so defaults set before
			// this call survive.
			if ( attribute != string.Empty )
			{
				regressionLine.Visible = XmlConvert.ToBoolean( attribute );
			}
			attribute = child.GetAttribute( "showLabels", string.Empty );
			if ( attribute != string.Empty )
			{
				regressionLine.ShowLabels = XmlConvert.ToBoolean( attribute );
			}
			WizColor wizColor = ReadColor( child, "color" );
			if ( wizColor != null )
			{
				// Setting the custom flag keeps the colour written out again on the next save,
				// since the writer emits colour only when the flag is set.
				regressionLine.LineStyleInfo.IsColorCustom = true;
				regressionLine.LineStyleInfo.Color = wizColor;
			}
			attribute = child.GetAttribute( "dashStyle", string.Empty );
			if ( attribute != string.Empty )
			{
				regressionLine.LineStyleInfo.DashStyle = (DashStyle)Enum.Parse( typeof( DashStyle ), attribute );
				regressionLine.LineStyleInfo.IsCustom = true;
			}
			attribute = child.GetAttribute( "width", string.Empty );
			if ( attribute != string.Empty )
			{
				// Parsed with XmlConvert, the invariant form the writer uses.
				regressionLine.LineStyleInfo.Width = XmlConvert.ToSingle( attribute );
				regressionLine.LineStyleInfo.IsCustom = true;
			}
			else
			{
				attribute = child.GetAttribute( "widthInHiMetrics", string.Empty );
				if ( attribute != string.Empty )
				{
					regressionLine.LineStyleInfo.Width = Conv.HiMetricsToPixel( XmlConvert.ToSingle( attribute ) );
					regressionLine.LineStyleInfo.IsCustom = true;
				}
			}
			// Any match recomputes the regression from both axes and refreshes the label text
			// first; the log flag is true only when both axes are LogAxis, so a log Y with a
			// linear X passes false.
			XPathNodeIterator xPathNodeIterator = child.Select( GetHiMetricsLocationVerticalAlignXpath() );
			if ( xPathNodeIterator.Count > 0 )
			{
				ds.CalculateRegressionLine( axes.XAxis, axes.YAxis );
				regressionLine.SetLabelText( axes.RegressionNumberFormat, axes.YAxis.NumberFormat, axes.YAxis is LogAxis && axes.XAxis is LogAxis );
			}
			// Each label is read from its first matching child only; a missing child leaves that
			// label as it was.
			xPathNodeIterator = (XPathNodeIterator)child.Evaluate( "labelIntercept" );
			if ( xPathNodeIterator.MoveNext() )
			{
				InitializeGenericLabelFromXPath( regressionLine.LabelIntercept, xPathNodeIterator.Current );
			}
			xPathNodeIterator = child.Select( "labelEquation" );
			if ( xPathNodeIterator.MoveNext() )
			{
				InitializeGenericLabelFromXPath( regressionLine.LabelNumOfObs, xPathNodeIterator.Current );
			}
			xPathNodeIterator = child.Select( "labelR2" );
			if ( xPathNodeIterator.MoveNext() )
			{
				InitializeGenericLabelFromXPath( regressionLine.LabelR2, xPathNodeIterator.Current );
			}
			xPathNodeIterator = child.Select( "labelSlope" );
			if ( xPathNodeIterator.MoveNext() )
			{
				InitializeGenericLabelFromXPath( regressionLine.LabelSlope, xPathNodeIterator.Current );
			}
		}

		private void SerializeDataSet( DataSet line )
		{
			xmlWriter.WriteStartElement( "line" );
			// The name is always written, even when it is empty.
			xmlWriter.WriteAttributeString( "name", line.Name );
			// showConnectionLine is written only when true; on reading, its absence leaves the
			// property unchanged rather than forcing false.
			if ( line.ShowConnectionLine )
			{
				xmlWriter.WriteAttributeString( "showConnectionLine", XmlConvert.ToString( line.ShowConnectionLine ) );
			}
			if ( line.SeriesStyle.IsColorCustom )
			{
				WriteColor( line.SeriesStyle.Color, "color" );
			}
			if ( line.SeriesStyle.IsMarkerStyleCustom )
			{
				xmlWriter.WriteAttributeString( "markerSize", XmlConvert.ToString( line.SeriesStyle.MarkerSize ) );
				xmlWriter.WriteAttributeString( "markerType", XmlConvert.ToString( (int)line.SeriesStyle.MarkerType ) );
			}
			if ( line.SeriesStyle.IsLineStyleCustom )
			{
				// Dash style is written as an integer, and line width in both pixels and HiMetric
				// units, matching the fallback order in DeserializeDataSet.
				xmlWriter.WriteAttributeString( "lineDashStyle", XmlConvert.ToString( (int)( (SeriesLineStyle)line.SeriesStyle ).LineDashStyle ) );
				xmlWriter.WriteAttributeString( "lineWidth", XmlConvert.ToString( line.SeriesStyle.LineWidth ) );
				xmlWriter.WriteAttributeString( "lineWidthInHimetrics", XmlConvert.ToString( Conv.ToHiMetrics( line.SeriesStyle.LineWidth ) ) );
			}
			// showLine is always written, whether or not any style is custom.
			xmlWriter.WriteAttributeString( "showLine", XmlConvert.ToString( line.SeriesStyle.ShowLine ) );
			// Every line carries exactly one nested regressionLine element, written even when the
			// regression line is hidden.
			SerializeSingleRegressionLine( line.RegressionLine );
			xmlWriter.WriteEndElement();
		}

		private void DeserializeDataSet( DataSet line, ScatterChartPolicy axes, XPathNavigator node )
		{
			if ( line == null )
			{
				throw new ArgumentNullException( "line", "line argument was null" );
			}
			if ( node == null )
			{
				throw new ArgumentNullException( "node", "node argument was null" );
			}
			string attribute = node.GetAttribute( "showConnectionLine", string.Empty );
			if ( attribute != string.Empty )
			{
				line.ShowConnectionLine = XmlConvert.ToBoolean( attribute );
			}
			WizColor wizColor = ReadColor( node, "color" );
			if ( wizColor != null )
			{
				line.SeriesStyle.IsColorCustom = true;
				line.SeriesStyle.Color = wizColor;
			}
			// Either marker attribute alone sets IsMarkerStyleCustom, so a file holding only
			// markerType still marks the marker style custom.
			attribute = node.GetAttribute( "markerSize", string.Empty );
			if ( attribute != string.Empty )
			{
				( (SeriesLineStyle)line.SeriesStyle ).IsMarkerStyleCustom = true;
				line.SeriesStyle.MarkerSize = XmlConvert.ToSingle( attribute );
			}
			attribute = node.GetAttribute( "markerType", string.Empty );
			if ( attribute != string.Empty )
			{
				( (SeriesLineStyle)line.SeriesStyle ).IsMarkerStyleCustom = true;
				( (SeriesLineStyle)line.SeriesStyle ).MarkerType = (MarkerStyleEnum)Enum.Parse( typeof( MarkerStyleEnum ), attribute );
			}
			attribute = node.GetAttribute( "lineDashStyle", string.Empty );
			if ( attribute != string.Empty )
			{
				line.SeriesStyle.IsLineStyleCustom = true;
				line.SeriesStyle.LineDashStyle = (DashStyle)Enum.Parse( typeof( DashStyle ), attribute );
			}
			// Pixel width wins over the HiMetric attribute; for example, a file with only
			// lineWidthInHimetrics has that value converted to pixels by Conv.HiMetricsToPixel.
			attribute = node.GetAttribute( "lineWidth", string.Empty );
			if ( attribute != string.Empty )
			{
				line.SeriesStyle.IsLineStyleCustom = true;
				( (SeriesLineStyle)line.SeriesStyle ).LineWidth = XmlConvert.ToSingle( attribute );
			}
			else
			{
				attribute = node.GetAttribute( "lineWidthInHimetrics", string.Empty );
				if ( attribute != string.Empty )
				{
					line.SeriesStyle.IsLineStyleCustom = true;
					( (SeriesLineStyle)line.SeriesStyle ).LineWidth = Conv.HiMetricsToPixel( XmlConvert.ToSingle( attribute ) );
				}
			}
			attribute = node.GetAttribute( "showLine", string.Empty );
			if ( attribute != string.Empty )
			{
				line.SeriesStyle.ShowLine = XmlConvert.ToBoolean( attribute );
			}
			// Only the first regressionLine child is read; any further ones are ignored.
			XPathNodeIterator xPathNodeIterator = (XPathNodeIterator)node.Evaluate( "regressionLine" );
			if ( xPathNodeIterator.MoveNext() )
			{
				DeserializeSingleRegressionLine( line.RegressionLine, line, axes, xPathNodeIterator.Current );
			}
		}
	}
}
