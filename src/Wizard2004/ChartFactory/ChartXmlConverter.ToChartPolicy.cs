/*
 * Restores a bar, bubble or scatter chart policy from a saved chart XML document by reading one
 * section after another and applying each to the shared chart and bb_scatChart fields. Files that
 * ModifiedBefore reports as older than "ChartSaveControlVersion" take a conversion path: line
 * widths are rescaled, border colors are rebuilt and dash styles are reset. Newer files mostly
 * take their stored values as they are. The stages run in a fixed order: lines and borders,
 * series, bars, recalculation, segments, sorting, growth and comparison lines, legend, options,
 * extras, data sets, segment links and layout. Between stages the method checks for cancellation
 * and reports progress, so a cancelled load leaves all later sections unapplied.
 */
#region Directives

using System;
using System.Xml;
using System.Linq;
using System.Xml.XPath;
using System.Reflection;
using System.Drawing.Drawing2D;
using System.Collections.Generic;
using Microsoft.Win32;

using Wizard2004;

#endregion

namespace ChartFactory
{
	public partial class ChartXmlConverter
	{
		#region ToChartPolicy

		/// <summary>
		/// Needs chart to be set to a BarBubbleScatterChartPolicy before it runs. Apart from the
		/// clone v, every XPath query is relative to the root or to a node that navigator was moved
		/// to, so the MoveToRoot and MoveTo calls decide which node each attribute is read from.
		/// </summary>
		private void ToChartPolicy( XPathNavigator navigator )
		{
			string sValue ;
			XPathNodeIterator iter ;

			// The field is set here and then passed to many helpers. If chart is not a
			// BarBubbleScatterChartPolicy, it is null and the ChartLines access below throws.
			bb_scatChart = chart as BarBubbleScatterChartPolicy ;
			// Null for bubble and scatter charts; later this gates the per-bar table loading.
			BarChartPolicy barPolicy = bb_scatChart as BarChartPolicy ;

			navigator.MoveToRoot() ;
			// The clone stays at the root while navigator is later moved with MoveTo, so the
			// helpers given v (Convert, ReadSegmentLinks, ReadChartLayout) always start from the
			// root.
			XPathNavigator v = navigator.Clone() ;

			//-----Chart Lines

			ChartLinesController.LoadFromXml( bb_scatChart.ChartAppearance.ChartLines, v, "ChartLines" ) ;
			// A reference to the chart's own ChartLines, already filled by LoadFromXml. Every
			// width or color set through lines changes the chart's appearance directly.
			ChartLines lines = bb_scatChart.ChartAppearance.ChartLines ;

			// Legacy path. It converts the older attribute layout and rescales widths into the
			// current units.
			if ( ModifiedBefore( "ChartSaveControlVersion" ) )
			{
				iter = v.Select( "chart" ) ;
				iter.MoveNext() ;

				// Default used when the file stores no width: 1.5 divided by CHART_SCALE_FACTOR.
				float segmentBorderWidth = 1.5f / WizDrawingUtilities.CHART_SCALE_FACTOR ;

				if ( bb_scatChart is BarChartPolicy )
				{
					BarChartPolicy barChartPolicy = bb_scatChart as BarChartPolicy ;
					// A stored value is converted from HiMetric to pixels with no division by the
					// scale factor, unlike the default above.
					string sSegmentBorderWidth = iter.Current.GetAttribute( "segmentborderwidth", string.Empty ) ;

					if ( sSegmentBorderWidth != string.Empty )
						segmentBorderWidth = Conv.HiMetricsToPixel( XmlConvert.ToSingle( sSegmentBorderWidth ) ) ;

					barChartPolicy.SegmentBorderWidth = segmentBorderWidth ;
				}
				else
				if ( bb_scatChart is BubbleChartPolicy )
				{
					BubbleChartPolicy bubbleChartPolicy = bb_scatChart as BubbleChartPolicy ;
					// Bubble charts take their border width from the "bubblebordercolor"
					// attribute, which is parsed as a float in the same way as the bar attribute.
					string sSegmentBorderWidth = iter.Current.GetAttribute( "bubblebordercolor", string.Empty ) ;

					if ( sSegmentBorderWidth != string.Empty )
						segmentBorderWidth = Conv.HiMetricsToPixel( XmlConvert.ToSingle( sSegmentBorderWidth ) ) ;

					bubbleChartPolicy.BubbleBorderWidth = segmentBorderWidth ;
				}

				// Both ChartLines borders get the chosen width for every chart type. A chart that
				// is neither bar nor bubble keeps the scaled default.
				lines.SegmentBorder.Width = lines.ReferenceBubbleBorder.Width = segmentBorderWidth ;

				// Both colors are seeded from the ChartLines segment border. The file values read
				// below replace them only where present.
				chart.SegmentBorderColor = chart.DefaultSegmentBorderColor = (WizColor)lines.SegmentBorder.Color.Clone() ;

				iter = v.Select( "SegmentBorderColor" ) ;
				if ( iter.MoveNext() )
				{
					WizColor wizColor = ReadColor( iter.Current, "Color" ) ;
					if ( wizColor != null )
						bb_scatChart.SegmentBorderColor = (WizColor)wizColor.Clone() ;

					// The default follows the current color unless a separate DefaultColor is
					// stored. A null ReadColor result keeps the color seeded above.
					bb_scatChart.DefaultSegmentBorderColor = (WizColor)bb_scatChart.SegmentBorderColor.Clone() ;

					wizColor = ReadColor( iter.Current, "DefaultColor" ) ;
					if ( wizColor != null )
						bb_scatChart.DefaultSegmentBorderColor = (WizColor)wizColor.Clone() ;
				}
				else
				{
					// Fallback when no SegmentBorderColor element exists: a color name is looked
					// up in WizardColors. The current name is passed as the fallback value, and an
					// unknown name leaves the current color in place.
					iter = v.Select( "ChartPolicyCharacteristics" ) ;
					iter.MoveNext() ;

					string colorName = NodeExt.Get<string>( iter, "SegmentBorderColor", chart.SegmentBorderColor.Name ) ;
					WizColor namedColor = WizColor.WizardColors.GetByName( colorName ) ;

					chart.SegmentBorderColor = namedColor != null ? (WizColor)namedColor.Clone() : chart.SegmentBorderColor ;
					chart.DefaultSegmentBorderColor = (WizColor)chart.SegmentBorderColor.Clone() ;
				}

				// The ChartLines segment border is reset to the default color so that the line
				// style and the chart agree.
				lines.SegmentBorder.Color = (WizColor)chart.DefaultSegmentBorderColor.Clone() ;

				iter = v.Select( "ChartLines" ) ;

				if ( iter.MoveNext() )
				{
					// Chart border width
					string sBorderWidth = iter.Current.GetAttribute( "ReferenceBubbleBorderWidth", string.Empty ) ;
					if ( sBorderWidth != string.Empty )
					{
						// The chart border width comes from the ReferenceBubbleBorderWidth
						// attribute, converted to pixels and then divided by the scale factor.
						lines.ChartBorder.Width = Conv.HiMetricsToPixel( System.Xml.XmlConvert.ToSingle( sBorderWidth ) ) / WizDrawingUtilities.CHART_SCALE_FACTOR ;
					}
				}

				iter = v.Select( "ChartPolicyCharacteristics" ) ;
				if ( iter.MoveNext() )
				{
					// Fallback width is the loaded value-axis width divided by the scale factor. A
					// ValueLinesWidth attribute replaces it with an unscaled pixel value.
					float width = lines.ValueAxes.Width / WizDrawingUtilities.CHART_SCALE_FACTOR ;

					string sBorder = iter.Current.GetAttribute( "ValueLinesWidth", string.Empty ) ;
					if ( sBorder != string.Empty )
					{
						width = Conv.HiMetricsToPixel( System.Xml.XmlConvert.ToSingle( sBorder ) ) ;
					}

					float value ;
					ChartLineStyle style01 = lines.ValueAxes ;
					ChartLineStyle style02 = lines.CategoricalAxes ;
					ChartLineStyle style03 = lines.LineBelowDataColumn ;
					lines.LegendBorder.Width = lines.LineBelowDataColumn.Width = width ;
					ChartLineStyle style04 = lines.GridLines ;
					ChartLineStyle style05 = lines.GrowthGrowthLines ;
					ChartLineStyle style06 = lines.GrowthShareLines ;
					ChartLineStyle style07 = lines.NormativeBandLines ;
					ChartLineStyle style08 = lines.QuadrantLines ;
					ChartLineStyle style09 = lines.SegmentLinks ;
					// The chained assignment gives width to styles 03 to 09 and to value, and the
					// next line copies it to both axis styles. The nine styles and the legend
					// border therefore end up equal. SegmentLinks (style09) is divided again
					// below, so it ends at width / CHART_SCALE_FACTOR.
					style09.Width = style08.Width = style07.Width = style06.Width = style05.Width = style04.Width = style03.Width = value = width ;
					style01.Width = style02.Width = value ;
				}

				ChartLineStyle style10 = lines.AnnotationLines ;
				// Annotation and segment-comparison projecting lines are fixed at 1 /
				// CHART_SCALE_FACTOR whatever the file stores.
				lines.SegmentComparisonProjectingLines.Width = style10.Width = 1f / WizDrawingUtilities.CHART_SCALE_FACTOR ;

				// These widths are divided in place. Each pass through this branch scales them
				// once more, so the branch must run only once per load.
				lines.LineSeries.Width /= WizDrawingUtilities.CHART_SCALE_FACTOR ;
				lines.NetLineSeries.Width /= WizDrawingUtilities.CHART_SCALE_FACTOR ;
				lines.SegmentLinks.Width /= WizDrawingUtilities.CHART_SCALE_FACTOR ;
				lines.DataSetRegressionLines.Width /= WizDrawingUtilities.CHART_SCALE_FACTOR ;

				var attributeAttachedNames = new List<string> { "AttributesAttachedToSegments", "AttributesAttachedToBubbles", "AttributesAttachedToLines", "AttributesAttachedToTextAreas", "AttributesAttachedToXTicks" } ;

				// Reflection over every public property of ChartLines. Each ChartLineStyle-typed
				// property gets Dash if its name is in the list above and Solid otherwise. This
				// replaces any dash style LoadFromXml read for legacy files.
				PropertyInfo[] objects = lines.GetType().GetProperties() ;
				for ( int i = 0 ; i < objects.Length ; i++ )
				{
					PropertyInfo objectProperty = objects[ i ] ;
					if ( objectProperty.PropertyType == typeof ( ChartLineStyle ) )
					{
						ChartLineStyle lineStyle = objectProperty.GetValue( lines, null ) as ChartLineStyle ;
						if ( null != lineStyle )
						{
							lineStyle.DashStyle = attributeAttachedNames.Any( s => s == objectProperty.Name ) ? DashStyle.Dash : DashStyle.Solid ;
						}
					}
				}
			}
			else
			{
				// Newer files: the default segment border color is taken from the loaded
				// ChartLines.
				bb_scatChart.DefaultSegmentBorderColor = (WizColor)lines.SegmentBorder.Color.Clone() ;

				iter = v.Select( "chart" ) ;
				iter.MoveNext() ;

				if ( bb_scatChart is BarChartPolicy )
				{
					BarChartPolicy barChartPolicy = bb_scatChart as BarChartPolicy ;
					string sSegmentBorderWidth = iter.Current.GetAttribute( "segmentborderwidth", string.Empty ) ;

					if ( sSegmentBorderWidth != string.Empty )
					{
						barChartPolicy.SegmentBorderWidth = Conv.HiMetricsToPixel( XmlConvert.ToSingle( sSegmentBorderWidth ) ) ;
					}
					else
					{
						// No stored width, so the bar border falls back to the ChartLines segment
						// border width, which is already in current units.
						barChartPolicy.SegmentBorderWidth = lines.SegmentBorder.Width ;
					}
				}
				else
				if ( bb_scatChart is BubbleChartPolicy )
				{
					BubbleChartPolicy bubbleChartPolicy = bb_scatChart as BubbleChartPolicy ;
					string sSegmentBorderWidth = iter.Current.GetAttribute( "bubblebordercolor", string.Empty ) ;

					if ( sSegmentBorderWidth != string.Empty )
					{
						bubbleChartPolicy.BubbleBorderWidth = Conv.HiMetricsToPixel( XmlConvert.ToSingle( sSegmentBorderWidth ) ) ;
					}
					else
					{
						bubbleChartPolicy.BubbleBorderWidth = lines.SegmentBorder.Width ;
					}
				}
			}

			// WizBorder.defaultBorderStyle is set through the type, not an instance, so the value
			// chosen here applies beyond this chart. Legacy files always get 0.
			if(ModifiedBefore("ChartSaveControlVersion"))
			{
				WizBorder.defaultBorderStyle = 0 ;
			}
			else
			{
				bool drawSegmentBorder = true ;

				if ( chart is BarChartPolicy ) 
				{
					drawSegmentBorder = ( chart as BarChartPolicy ).DrawSegmentBorders ;
				}
				else
					if ( chart is BubbleChartPolicy ) 
				{
					drawSegmentBorder = ( chart as BubbleChartPolicy ).DrawBubbleBorder ;
				}

				// The value is -1 when the bar or bubble border flag is off; otherwise it is the
				// segment border dash style cast to int. Charts that are neither bar nor bubble
				// keep drawSegmentBorder true.
				WizBorder.defaultBorderStyle = drawSegmentBorder
					? (int) chart.ChartAppearance.ChartLines.SegmentBorder.DashStyle
					: -1 ;
			}

			// We are very explicit here to make sure that we don't configure other kinds of charts which we did not intend to use this code with.
			var bubbleChart = bb_scatChart as BubbleChartPolicy ;
			if ( bubbleChart != null )
			{
				// The reference bubble's default border style is derived from the ChartLines
				// reference bubble border before any saved attributes are applied over it.
				bubbleChart.ReferenceBubble.DefaultBorderStyle = bb_scatChart.ChartAppearance.ChartLines.ReferenceBubbleBorder.GetDarkColorSubstitute() ;

				iter = navigator.Select( "ChartPolicy/ReferenceBubble" ) ;
				if ( iter.MoveNext() )
				{
					// The saved writeable attributes of the ReferenceBubble node are applied on
					// top of the default style set above.
					this.GetAndSetRefVertLineWriteableAttributes( bubbleChart.ReferenceBubble, bb_scatChart, iter.Current ) ;
				}
			}

			// Colors are refreshed only after the segment border colors and widths above are
			// settled.
			if ( chart is BarChartPolicy )
			{
				( chart as BarChartPolicy ).UpdateColors() ;
			}
			else
			if ( chart is BubbleChartPolicy )
			{
				BubbleChartPolicy bubbleChartPolicy = chart as BubbleChartPolicy ;
				bubbleChartPolicy.UpdateBordersColors() ;

				// A reference bubble border the user did not customise follows the ChartLines
				// reference bubble border width.
				if ( !bubbleChartPolicy.ReferenceBubble.IsBubbleBorderCustom() )
				{
					bubbleChartPolicy.ReferenceBubble.SetBubbleBorderWidth( bb_scatChart.ChartAppearance.ChartLines.ReferenceBubbleBorder.Width ) ;
				}
			}

			// The MoveNext result is ignored, so the attributes below are read from whatever node
			// Current gives.
			iter = navigator.Select( "AttributesAttachedToSegments/LineControl" ) ;
			iter.MoveNext() ;

			sValue = iter.Current.GetAttribute( "UseColorsFromSpreadsheet", string.Empty ) ;
			if ( sValue != string.Empty )
				bb_scatChart.UseColorsFromSpreadsheet = XmlConvert.ToBoolean( sValue ) ;

			// Convert(v) runs between the two reads from the LineControl node. iter is not
			// reassigned, so the 100% attributes below still come from that node.
			this.Convert( v ) ;

			sValue = iter.Current.GetAttribute( "UserSerie100PercentColumn", string.Empty ) ;
			string sRow = iter.Current.GetAttribute( "UserSerie100PercentRow", string.Empty ) ;

			// For Mekko charts the stored column index goes to SetUserBarWidthRow. The bars and
			// labels are then recomputed so that they reflect the new width row.
			if ( sValue != string.Empty )
			{
				BarMekkoChartPolicy mekkoPolicy = bb_scatChart as BarMekkoChartPolicy ;
				if ( mekkoPolicy != null )
				{
					mekkoPolicy.SetUserBarWidthRow( XmlConvert.ToInt32( sValue ), false ) ;
					mekkoPolicy.GetBarsForDisplay() ;
					mekkoPolicy.LabelManager.CalculateLabels() ;
				}
			}

			BarChartPolicy barChart = bb_scatChart as BarChartPolicy ;
			if ( barChart != null )
			{
				// A stored row takes precedence. Serie100PercentType is checked only when no row
				// is stored, and only GrandTotal is applied; Computed is the fallback, so any
				// other value leaves the property unchanged.
				if ( sRow != string.Empty )
				{
					barChart.SetUserSerie100PercentRow( XmlConvert.ToInt32( sRow ) ) ;
					barChart.GetBarsForDisplay() ;
					barChart.LabelManager.CalculateLabels() ;
				}
				else
				if ( NodeExt.Get<Serie100PercentTypeEnum>( iter, "Serie100PercentType", Serie100PercentTypeEnum.Computed ) == Serie100PercentTypeEnum.GrandTotal )
				{
					barChart.Serie100PercentType = Serie100PercentTypeEnum.GrandTotal ;
				}
			}

			ScatterChartPolicy scatterPolicy = bb_scatChart as ScatterChartPolicy ;
			if ( scatterPolicy != null )
			{
				// Selects elements two levels below the root that have a regressionPolicy child.
				// Only the first match is used.
				iter = navigator.Select( "*/*[regressionPolicy]" ) ;
				iter.MoveNext() ;

				if ( iter.Current != null )
					this.DeserializeRegressionPolicy( scatterPolicy, iter.Current ) ;

				XPathNodeIterator dataSetIter = navigator.Select( "*/*/lines" ) ;
				if ( dataSetIter.MoveNext() )
				{
					sValue = dataSetIter.Current.GetAttribute( "connectionType", string.Empty ) ;
					if ( sValue != string.Empty )
						scatterPolicy.DataSetConnectionType = (DataSetLineEnum)Enum.Parse( typeof ( DataSetLineEnum ), sValue ) ;

					// Only data sets that already exist under the stored name are updated. Each
					// one is removed and added again, so updated sets move to the end in file
					// order. Unnamed and unknown entries are skipped.
					XPathNodeIterator setIter = dataSetIter.Current.Select( "line" ) ;

					DataSets dataSets = (DataSets)scatterPolicy.DataSets ;
					if ( dataSets == null )
						dataSets = new DataSets() ;

					while ( setIter.MoveNext() )
					{
						sValue = setIter.Current.GetAttribute( "name", string.Empty ) ;
						DataSets.DataSet dataSet = null ;

						if ( sValue != string.Empty )
						{
							dataSet = dataSets.GetDataSet( sValue ) ;
							dataSets.Remove( sValue ) ;
						}

						if ( dataSet != null )
						{
							this.DeserializeDataSet( dataSet, scatterPolicy, setIter.Current ) ;
							dataSets.Add( dataSet.Name, dataSet ) ;
						}
					}

					// dataSets cannot be null here. The policy is replaced only when at least one
					// set remains.
					if ( dataSets != null && dataSets.Count > 0 )
						scatterPolicy.DataSets = dataSets ;
				}
			}

			iter = navigator.Select( "OtherSeries" ) ;
			iter.MoveNext() ;

			// Charts that implement IOtherSeries add the stored number of other series. Other
			// chart types ignore the attribute.
			sValue = iter.Current.GetAttribute( "Number", string.Empty ) ;
			if ( sValue != string.Empty )
			{
				IOtherSeries otherSeries = bb_scatChart as IOtherSeries ;
				if ( otherSeries != null )
					otherSeries.AddOtherSeries( XmlConvert.ToInt32( sValue ) ) ;
			}

			// Legacy charts get a fixed 1.5 solid border that is marked custom, so the non-custom
			// branches below leave it alone.
			if ( ModifiedBefore( "ChartSaveControlVersion" ) )
			{
				chart.DefaultCharBorderColor = (WizColor)WizColor.FieldColor.Clone() ;

				if ( chart.ChartBorder != null )
				{
					chart.ChartBorder.Color = (WizColor)chart.DefaultCharBorderColor.Clone() ;
					chart.ChartBorder.Width = 1.5f ;
					chart.ChartBorder.Style = DashStyle.Solid ;
					chart.ChartBorder.IsCustom = true ;
				}
			}

			string sChartBorderWidth = string.Empty ;
			iter = navigator.Select( "ChartBorder" ) ;

			if ( iter != null && iter.Count > 0 && iter.MoveNext() )
			{
				sChartBorderWidth = iter.Current.GetAttribute( "Width", string.Empty ) ;
				WizColor borderColor = ReadColor( iter.Current, "Color" ) ;

				// Without a stored Color, the default chart border color comes from the ChartLines
				// chart border.
				chart.DefaultCharBorderColor = borderColor != null ? borderColor : bb_scatChart.ChartAppearance.ChartLines.ChartBorder.Color ;

				if ( chart.ChartBorder != null && !chart.ChartBorder.IsCustom )
					chart.ChartBorder.Color = (WizColor)chart.DefaultCharBorderColor.Clone() ;

				// iter now points at the Border children of the ChartBorder node. The stored Width
				// string is kept for use after the second Border load.
				iter = iter.Current.Select( "Border" ) ;
				if ( iter.MoveNext() )
					this.LoadBorder( chart.ChartBorder, iter.Current, bb_scatChart.ChartAppearance.ChartLines.ChartBorder.Width ) ;
			}

			// bb_scatChart and chart are the same object, so this second Border match, two levels
			// below the root, can overwrite the border loaded just above.
			iter = navigator.Select( "*/*/Border" ) ;

			if ( iter != null && iter.Count > 0 && iter.MoveNext() )
				this.LoadBorder( bb_scatChart.ChartBorder, iter.Current, bb_scatChart.ChartAppearance.ChartLines.ChartBorder.Width ) ;

			// Width and style are applied only to a border that is not custom. Width comes from
			// the ChartBorder element if one was stored, and the style always follows ChartLines.
			if ( bb_scatChart.ChartBorder != null && !bb_scatChart.ChartBorder.IsCustom )
			{
				if ( sChartBorderWidth != string.Empty )
					bb_scatChart.ChartBorder.Width = Conv.HiMetricsToPixel( XmlConvert.ToSingle( sChartBorderWidth ) ) ;

				bb_scatChart.ChartBorder.Style = bb_scatChart.ChartAppearance.ChartLines.ChartBorder.DashStyle ;
			}

			IDataTable iChartPolicy = bb_scatChart as IDataTable ;
			if ( iChartPolicy != null )
			{
				iter = navigator.Select( "DataTableNumberFormat" ) ;
				NumberFormat numberFormat = ChartComponentFactory.DataTableNumberFormat ;

				// Saved format properties are read into the factory-provided NumberFormat, which
				// is assigned whether or not any were found.
				if ( iter.MoveNext() && iter.Current != null )
				{
					this.ReadFormatProperties( numberFormat, iter.Current ) ;
				}

				iChartPolicy.DataTableNumberFormat = numberFormat ;
			}

			// Cancellation checkpoint. Returning here skips every later stage, including layout.
			if ( this.IsLoadingCancelled() )
				return ;

			this.ReportProgress( "Lines" ) ;

			iter = navigator.Select( "*/*/*/serie" ) ;
			bool updateChartObjects = false ;

			while ( iter.MoveNext() )
			{
				// row_index selects the series. XmlConvert.ToInt32 throws on a missing attribute,
				// and an index outside Series throws on lookup.
				int lineNumber = ( XmlConvert.ToInt32( iter.Current.GetAttribute( "row_index", string.Empty ) ) ) ;
				if ( this.DeserializeSeries( bb_scatChart, (Series)bb_scatChart.Series[ lineNumber ], iter.Current ) )
					updateChartObjects = true ;
			}

			// UpdateChartObjects runs once, and only if at least one DeserializeSeries call
			// returned true.
			if ( updateChartObjects )
				chart.UpdateChartObjects() ;

			if ( this.IsLoadingCancelled() )
				return ;

			this.ReportProgress( "Bars" ) ;

			iter = navigator.Select( "AttributesAttachedToBars" ) ;
			iter.MoveNext() ;

			sValue = iter.Current.GetAttribute( "BarSortOrder", string.Empty ) ;
			if ( sValue != string.Empty )
			{
				IBarSorting barSorting = bb_scatChart as IBarSorting ;
				// Enum.Parse needs a SortTypeEnum member name and throws ArgumentException on any
				// other text.
				if ( barSorting != null )
					barSorting.BarSortOrder = (SortTypeEnum)Enum.Parse( typeof ( SortTypeEnum ), sValue ) ;
			}

			if ( barPolicy != null )
			{
				iter = navigator.Select( "*/*/series/Bar" ) ;

				while ( iter.MoveNext() )
				{
					// ColumnIndex selects the bar and is read the same way as row_index for
					// series.
					int barNumber = XmlConvert.ToInt32( iter.Current.GetAttribute( "ColumnIndex", string.Empty ) ) ;
					this.DataTableFromXML( (Bar)barPolicy.Bars[ barNumber ], bb_scatChart, iter.Current ) ;
				}
			}

			if ( this.IsLoadingCancelled() )
				return ;

			this.ReportProgress( "Chart" ) ;

			// The chart is recalculated before base colors, segments and sort orders are applied,
			// so those steps work on computed series and segments.
			bb_scatChart.RecalculateChart() ;

			// The later Select paths are resolved relative to the document root.
			navigator.MoveToRoot() ;

			iter = navigator.Select( "ChartPolicyCharacteristics/SegmentBaseColor" ) ;
			if ( iter.MoveNext() )
			{
				WizColor wizColor = ReadColor( iter.Current, "Name" ) ;
				if ( wizColor != null )
				{
					// New feature:  This will be the new chart-wide base color
					bb_scatChart.SetBaseColor( (WizColor)wizColor.Clone() ) ;
				}
			}

			iter = navigator.Select( "AttributesAttachedToSegments" ) ;

			while ( iter.MoveNext() )
			{
				// Every AttributesAttachedToSegments element must carry a SeriesNumber that
				// indexes an existing series.
				int seriesNumber = System.Xml.XmlConvert.ToInt32( iter.Current.GetAttribute( "SeriesNumber", string.Empty ) ) ;
				this.DeserializeOtherSeriesSegments( bb_scatChart, (Series)bb_scatChart.Series[ seriesNumber ], iter.Current ) ;
			}

			iter = navigator.Select( "*/*/Bar_Segments/Bar" ) ;

			while ( iter.MoveNext() )
			{
				string sName = iter.Current.GetAttribute( "Name", string.Empty ) ;

				// Saved segments whose name is not in the chart are skipped.
				if ( bb_scatChart.Segments.Contains( sName ) )
				{
					this.LoadSegment( (Segment)bb_scatChart.Segments[ sName ], bb_scatChart, iter.Current ) ;
				}
			}

			if ( this.IsLoadingCancelled() )
				return ;

			this.ReportProgress( "Segments" ) ;

			iter = navigator.Select( "AttributesAttachedToSegments/SeriesSortOrder" ) ;
			iter.MoveNext() ;
			// navigator now sits on the SeriesSortOrder node, so the GetAttribute calls below,
			// including PositiveNumbersReversedOrder, read from that node.
			navigator.MoveTo( iter.Current ) ;

			sValue = navigator.GetAttribute( "AttachedSeriesSortOrder", string.Empty ) ;

			ISeriesSorting sorting = bb_scatChart as ISeriesSorting ;
			if ( sValue != string.Empty && sorting != null )
			{
				sorting.SeriesSortOrder = (SortTypeEnum)Enum.Parse( typeof ( SortTypeEnum ), sValue ) ;
			}

			// For charts that support sorting, None is replaced with BiggestOnLeftBottom, so a
			// sortable chart never ends this stage unsorted.
			if ( sorting != null && sorting.SeriesSortOrder == SortTypeEnum.None )
			{
				sorting.SeriesSortOrder = SortTypeEnum.BiggestOnLeftBottom ;
			}

			if ( bb_scatChart is BarChartPolicy )
			{
				string sStyle = navigator.GetAttribute( "PositiveNumbersReversedOrder", string.Empty ) ;
				if ( sStyle != string.Empty )
					( bb_scatChart as BarChartPolicy ).PositiveNumbersReversedOrder = XmlConvert.ToBoolean( sStyle ) ;

				Type barType = bb_scatChart.GetType() ;
				// Invokes the property setter with the value read above, looked up by reflection on
				// the runtime type. The lookup returns null and nothing runs when the type exposes no
				// public setter.
				MethodInfo setMethod = barType.GetMethod( "set_UseColorsFromSpreadsheet" ) ;
				if ( setMethod != null )
				{
					setMethod.Invoke( bb_scatChart, new object[] { bb_scatChart.UseColorsFromSpreadsheet } ) ;
				}
			}

			// Returns to the root after the MoveTo above so that the relative paths below resolve
			// correctly.
			navigator.MoveToRoot() ;

			if ( bb_scatChart is IGrowthLines )
			{
				// Display orders are rebuilt from the loaded data before the growth lines are
				// read.
				bb_scatChart.GetSeriesForDisplay() ;

				if ( bb_scatChart is BarChartPolicy )
					( bb_scatChart as BarChartPolicy ).GetBarsForDisplay() ;

				IGrowthLines growthLines = bb_scatChart as IGrowthLines ;
				this.LoadGrowthLines( growthLines, navigator ) ;

				iter = navigator.Select( "*/*/Lines/GrowthLine" ) ;
				while ( iter.MoveNext() )
				{
					// Each saved GrowthLine creates a new line that is appended. Existing entries
					// in the collection are not cleared here.
					WizardGrowthLine growthLine = new WizardGrowthLine( bb_scatChart ) ;
					this.LoadGrowthLine( growthLine, bb_scatChart, iter.Current ) ;
					growthLines.GrowthLines.Add( growthLine ) ;
				}
			}

			if ( bb_scatChart is BarChartPolicy )
			{
				iter = navigator.Select( "SegmentLinks" ) ;
				if ( iter.MoveNext() )
					this.SetLineInfoFromXML( ( bb_scatChart as BarChartPolicy ).SegmentLinksLineStyle, iter.Current, "SegmentLinks" ) ;
			}

			if ( bb_scatChart is IBarComparisonLines )
			{
				if ( bb_scatChart is BarChartPolicy )
					( bb_scatChart as BarChartPolicy ).GetBarsForDisplay() ;

				IBarComparisonLines barComparisonLines = bb_scatChart as IBarComparisonLines ;
				// Bar display order is rebuilt just above, before the comparison-line settings and
				// the saved lines are read.
				this.ExtractBarComparisonLinesFromXml( barComparisonLines, navigator ) ;

				iter = navigator.Select( "*/*/BarComparisonLines/BarComparisonLine" ) ;
				while ( iter.MoveNext() )
				{
					BarComparisonLine comparisonLine = new BarComparisonLine( bb_scatChart ) ;
					this.ReadBarComparisonLineParametersBarSpecific( comparisonLine, bb_scatChart, iter.Current ) ;
					barComparisonLines.BarComparisonLines.Add( comparisonLine ) ;
				}
			}

			if ( bb_scatChart is ISegmentComparisonLines )
			{
				bb_scatChart.GetSeriesForDisplay() ;

				if ( bb_scatChart is BarChartPolicy )
					( bb_scatChart as BarChartPolicy ).GetBarsForDisplay() ;

				if ( chart is LineChartPolicy )
				{
					// Line charts sort their line segments for display. Other charts are treated
					// as bar charts and rebuild cluster segments, taking DisplayOtherSeriesFirst
					// into account.
					foreach ( DataPointBar dataPointBar in ( bb_scatChart as LineChartPolicy ).BarsDisplayOrder )
						dataPointBar.SortLineSegmentsForDisplay() ;
				}
				else
				{
					BarChartPolicy segmentBarPolicy = bb_scatChart as BarChartPolicy ;
					foreach ( ClusterBar clusterBar in segmentBarPolicy.BarsDisplayOrder )
						clusterBar.GetBarSegmentsForDisplay( segmentBarPolicy.DisplayOtherSeriesFirst ) ;
				}

				ISegmentComparisonLines segmentComparisonLines = bb_scatChart as ISegmentComparisonLines ;
				this.readUnderfill( segmentComparisonLines, navigator ) ;

				iter = navigator.Select( "*/*/segmentComparisonLines/segmentComparisonLine" ) ;
				while ( iter.MoveNext() )
				{
					SegmentComparisonLine comparisonLine = new SegmentComparisonLine( bb_scatChart ) ;
					this.ExtractSegmentComparisonLineFromXml( comparisonLine, bb_scatChart, iter.Current ) ;
					segmentComparisonLines.SegmentComparisonLines.Add( comparisonLine ) ;
				}
			}

			iter = navigator.Select( "*/*/Legend" ) ;
			if ( iter.MoveNext() )
			{
				// If a Legend element exists, the legend is initialised and shown. An existing
				// legend is restored and fit-tested first, then the XML properties are applied,
				// and the layout is adjusted to the legend last.
				bb_scatChart.InitializeLegend() ;
				bb_scatChart.Legend.Visible = true ;

				if ( !bb_scatChart.Legend.newLegend )
				{
					bb_scatChart.Legend.Restore() ;
					bb_scatChart.CalculateChartLegend() ;
					bb_scatChart.LabelManager.FitTestLegend( true ) ;
				}

				this.ProvideAdditionalLegendProperties( bb_scatChart, bb_scatChart.Legend, iter.Current ) ;
				this.InitializeLegendFromXPath( bb_scatChart, bb_scatChart.Legend, iter.Current ) ;
				bb_scatChart.ChartLayout.AdjustToLegend( bb_scatChart.Legend ) ;
			}

			if ( this.IsLoadingCancelled() )
				return ;

			this.ReportProgress( "Options" ) ;

			iter = navigator.Select( "ExternalAttributes/ChartProperties" ) ;
			iter.MoveNext() ;
			// navigator moves onto ChartProperties. Each GetAttribute call up to the next
			// MoveToRoot reads from this node.
			navigator.MoveTo( iter.Current ) ;

			sValue = navigator.GetAttribute( "ShowComparisonLines", string.Empty ) ;
			if ( sValue != string.Empty )
			{
				ISeriesComparisonLines seriesComparisonLines = bb_scatChart as ISeriesComparisonLines ;
				if ( seriesComparisonLines != null )
					seriesComparisonLines.ShowComparisonLines = XmlConvert.ToBoolean( sValue ) ;
			}

			sValue = navigator.GetAttribute( "IncludeNetLineValues", string.Empty ) ;
			if ( sValue != string.Empty )
			{
				ISeriesAsNetLine seriesAsNetLine = bb_scatChart as ISeriesAsNetLine ;
				if ( seriesAsNetLine != null )
					seriesAsNetLine.IncludeNetLineValues = XmlConvert.ToBoolean( sValue ) ;
			}

			sValue = navigator.GetAttribute( "UseLineStyles", string.Empty ) ;
			if ( sValue != string.Empty )
			{
				ILineChart iLine_chart = bb_scatChart as ILineChart ;
				if ( iLine_chart != null )
					iLine_chart.UseLineStyles = XmlConvert.ToBoolean( sValue ) ;
			}

			sValue = navigator.GetAttribute( "UseMarkersOnly", string.Empty ) ;
			if ( sValue != string.Empty )
			{
				ILineChart iLine_chart = bb_scatChart as ILineChart ;
				if ( iLine_chart != null )
					iLine_chart.UseMarkersOnly = XmlConvert.ToBoolean( sValue ) ;
			}

			string attributeValue1 = navigator.GetAttribute( "ClusterByCount", string.Empty ) ;
			if ( attributeValue1 != string.Empty )
			{
				IStackedClusterBarGaps stacked = bb_scatChart as IStackedClusterBarGaps ;
				if ( stacked != null )
					stacked.ClusterByCount = XmlConvert.ToInt32( attributeValue1 ) ;
			}

			attributeValue1 = navigator.GetAttribute( "BarGap", string.Empty ) ;
			if ( attributeValue1 != string.Empty )
			{
				IBarGaps barGaps = bb_scatChart as IBarGaps ;
				if ( barGaps != null )
				{
					// Any stored BarGap switches the gap type to UserSpecified before the value is
					// assigned.
					barGaps.BarGapType = BarWidthTypeEnum.UserSpecified ;
					barGaps.BarGapValue = XmlConvert.ToSingle( attributeValue1 ) ;
				}
			}

			navigator.MoveToRoot() ;

			IQuadrantLines iQuadrant = bb_scatChart as IQuadrantLines ;

			if ( iQuadrant != null )
			{
				iter = navigator.Select( "ExternalAttributes/LineControl" ) ;

				if ( iter.MoveNext() )
				{
					this.GetQuadrantLinesFromFile( iQuadrant, iter.Current ) ;
				}
			}

			iter = navigator.Select( "*/*/growthShare" ) ;
			if ( iter.MoveNext() )
			{
				IGrowthShare growthShare = bb_scatChart as IGrowthShare ;
				if ( growthShare != null )
					this.GetGrowthShareFromFile( growthShare, iter.Current ) ;
			}

			iter = navigator.Select( "NormativeBand" ) ;
			if ( iter.MoveNext() && bb_scatChart is INormativeBand )
			{
				this.GetNormativeBandFromFile( bb_scatChart as INormativeBand, iter.Current ) ;
			}

			IGrandTotal iGrandTotal = bb_scatChart as IGrandTotal ;
			if ( iGrandTotal != null )
			{
				iter = navigator.Select( "*/*/GrandTotals" ) ;

				if ( iter.MoveNext() )
				{
					// Check to see whether the actual grand total changed.  If so, then we need to re-
					// set the grand total text so that the number picks up the new formatting.

					double d = iGrandTotal.GrandTotal ;
					// The total is recomputed from the loaded data and compared with the value
					// held before the load.
					iGrandTotal.CalculateGrandTotal() ;

					if ( d != iGrandTotal.GrandTotal )
					{
						iGrandTotal.SetGrandTotalText() ;
					}
					this.LoadGrandTotalsLabelProperties( iGrandTotal, bb_scatChart, iter.Current ) ;
				}
				else
				{
					// Without a GrandTotals element, the label falls back to the default grand
					// total label.
					iGrandTotal.LabelGrandTotal = iGrandTotal.GrandTotalDefaultLabel ;
				}
			}

			if ( bb_scatChart is BubbleChartPolicy )
			{
				iter = navigator.Select( "DataSets" ) ;

				if ( iter.MoveNext() )
				{
					// Same update pattern as the scatter data sets, but with the "Name" attribute
					// and ReadDataSet. Only existing named sets are updated and moved to the end.
					XPathNodeIterator setIter = iter.Current.Select( "DataSet" ) ;

					DataSets dataSets = ( bb_scatChart as BubbleChartPolicy ).dataSets ;
					if ( dataSets == null )
						dataSets = new DataSets() ;

					while ( setIter.MoveNext() )
					{
						sValue = setIter.Current.GetAttribute( "Name", string.Empty ) ;
						DataSets.DataSet dataSet = null ;

						if ( sValue != string.Empty )
						{
							dataSet = dataSets.GetDataSet( sValue ) ;
							dataSets.Remove( sValue ) ;
						}

						if ( dataSet != null )
						{
							this.ReadDataSet( dataSet, setIter.Current ) ;
							dataSets.Add( dataSet.Name, dataSet ) ;
						}
					}

					if ( dataSets != null && dataSets.Count > 0 )
						( bb_scatChart as BubbleChartPolicy ).dataSets = dataSets ;
				}
			}

			// Segment links and layout are read from the root clone as the last stages.
			this.ReadSegmentLinks( v ) ;

			if ( this.IsLoadingCancelled() )
				return ;

			this.ReportProgress( "Layout" ) ;

			// Layout is read last, after the legend and other objects that affect it have been
			// restored.
			this.ReadChartLayout( chart.ChartLayout, v ) ;
		}

		#endregion
	}
}
