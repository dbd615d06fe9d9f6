/*
 * Writes chart series into the chart XML through the shared xmlWriter. WriteVisualMaterial emits
 * one "serie" element per series. Its attributes are chosen by the series' runtime type and its
 * customisation flags. Nested output comes next: axis, border, labels, number format, segments and
 * font. WriteBarSerie collects the bars that need saving and wraps them in a single "series"
 * element. Every attribute write comes before the first child-producing call, because XmlWriter
 * only accepts attributes on an element before its content starts.
 */
using System;
using System.Collections;
using System.Xml;

using Wizard2004;

namespace ChartFactory
{
    /// <summary>
    /// chart.xmlファイルに情報をセットするユーティリティクラスです。
    /// </summary>
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// シリーズのフォント情報をxmlに追加します。デフォルト部分はスキップされます。
        /// </summary>
        /// <param name="series"></param>
        void WriteSerieFontInfo(Series series)
        {
            // フォント情報セット
            xmlWriter.WriteStartElement("font");
            // Each font property is written only when it differs from its unset value (null, or 0
            // for the style). An untouched font therefore yields a bare font element.
            if (series.CustomFont.WesternFontName != null)
                xmlWriter.WriteAttributeString("font", series.CustomFont.WesternFontName);
            if (series.CustomFont.AsianFontName != null)
                xmlWriter.WriteAttributeString("font_cjk", series.CustomFont.AsianFontName);
            if (series.CustomFont.FontColor != null)
                WriteColor(series.CustomFont.FontColor, "fore_color");
            if (series.CustomFont.FontStyle != 0)
                xmlWriter.WriteAttributeString("style", XmlConvert.ToString((int)series.CustomFont.FontStyle));
            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes one "serie" element for the given series, using the chart to decide line marking,
        /// axis output and the default number format.
        /// </summary>
        void WriteVisualMaterial(BarBubbleScatterChartPolicy chart, Series series)
        {
            xmlWriter.WriteStartElement("serie");
            xmlWriter.WriteAttributeString("name", series.Name);
            xmlWriter.WriteAttributeString("row_index", XmlConvert.ToString(series.RowIndex));
            // A negative CustomSortOrder means no custom order, so the attribute is omitted.
            if (series.CustomSortOrder >= 0)
                xmlWriter.WriteAttributeString("sort_order", XmlConvert.ToString(series.CustomSortOrder));
            // visible and is_total_include are written only when false, so a reader treats their
            // absence as true.
            if (!series.Visible)
                xmlWriter.WriteAttributeString("visible", XmlConvert.ToString(series.Visible));
            if (!series.IncludeInTotal)
                xmlWriter.WriteAttributeString("is_total_include", XmlConvert.ToString(series.IncludeInTotal));
            if (series.DataTableFormat != DataTableFormatEnum.NoDataTable)
                xmlWriter.WriteAttributeString("data_table", XmlConvert.ToString((int)series.DataTableFormat));
            // is_line needs both conditions: a LineSeries on a chart that does not implement
            // ISeriesDisplay gets no flag.
            if (chart is ISeriesDisplay && series is LineSeries)
                xmlWriter.WriteAttributeString("is_line", XmlConvert.ToString(true));
            if (series is NetLineSeries)
                xmlWriter.WriteAttributeString("is_net_line", XmlConvert.ToString(true));

            ISeriesAxis axisSeries = series as ISeriesAxis;
            // The Y axis is the default, so only other axis types are recorded, as their integer
            // enum value.
            if (axisSeries != null && axisSeries.Axis.Type() != AxisType.YAxis)
                xmlWriter.WriteAttributeString("axis_type", XmlConvert.ToString((int)axisSeries.Axis.Type()));

            OtherSeries other = series as OtherSeries;
            ICustomStyle style = series as ICustomStyle;

            // 面シリーズなら単色強制かをセット
            if (style != null)
            {
                // Colour and fill pattern are written independently, each only when flagged
                // custom. The fill is stored as the pattern's DisplayOrderUI value.
                if (style.Style.IsColorCustom)
                    WriteColor(((AreaStyle)style.Style).Color, "color");
                if (style.Style.IsPatternCustom)
                    xmlWriter.WriteAttributeString("fill", XmlConvert.ToString(style.Style.Pattern.DisplayOrderUI));
            }

            if (series is ISeriesLineStyle)
            {
                ISeriesLineStyle iseriesStyle = (ISeriesLineStyle)series;
                if (iseriesStyle.SeriesStyle.IsColorCustom)
                    WriteColor(iseriesStyle.SeriesStyle.Color, "line_color");
                if (iseriesStyle.SeriesStyle.IsLineStyleCustom)
                {
                    // Dash style, line type and width are written together whenever the line style
                    // is custom. The width is converted with Conv.ToHiMetrics first.
                    xmlWriter.WriteAttributeString("line_dashed", XmlConvert.ToString((Int32)iseriesStyle.SeriesStyle.LineDashStyle));
                    xmlWriter.WriteAttributeString("line_type", XmlConvert.ToString(ScatterInLine.WzLineStyleToChartFactory(iseriesStyle.SeriesStyle)));
                    xmlWriter.WriteAttributeString("line_width", XmlConvert.ToString(Wizard2004.Conv.ToHiMetrics(((ISeriesLineStyle)series).SeriesStyle.LineWidth)));
                }
                if (iseriesStyle.SeriesStyle.IsMarkerStyleCustom)
                {
                    xmlWriter.WriteAttributeString("marker_type", XmlConvert.ToString((int)iseriesStyle.SeriesStyle.MarkerType));
                    // marker_size is written only when it differs from the standard size for the
                    // chosen marker type, so a default-sized marker stores only its type.
                    if (iseriesStyle.SeriesStyle.MarkerSize != MarkerStyle.GetStandardMarkerSize(iseriesStyle.SeriesStyle.MarkerType))
                    {
                        xmlWriter.WriteAttributeString("marker_size", XmlConvert.ToString(iseriesStyle.SeriesStyle.MarkerSize));
                    }
                }
                // Unlike the custom values above, line_show is written for every ISeriesLineStyle
                // series.
                xmlWriter.WriteAttributeString("line_show", XmlConvert.ToString(iseriesStyle.SeriesStyle.ShowLine));

            }

            if (series is PieSeries)
            {
                xmlWriter.WriteAttributeString("is_explode", XmlConvert.ToString(((PieSeries)series).IsHighlighted));
            }

            DataPointSeries pointSeries = series as DataPointSeries;
            if (pointSeries != null)
            {
                // Both label flags are always written for any DataPointSeries.
                xmlWriter.WriteAttributeString("label_x_value", XmlConvert.ToString(pointSeries.LabelIncludeXValue));
                xmlWriter.WriteAttributeString("label_y_value", XmlConvert.ToString(pointSeries.LabelIncludeYValue));
            }

            // 積み上げ棒グラフ専用
            if (series is StackedBarSeries)
            {
                StackedBarSeries wz_series = (StackedBarSeries)series;
                // Stacked bars map ExcludedFromSortPosition to is_sorting_positive, IsOtherSeries
                // to is_outlier and UseAsBarWidths to is_unit.
                xmlWriter.WriteAttributeString("is_sorting_include", XmlConvert.ToString(wz_series.IncludeInSort));
                xmlWriter.WriteAttributeString("is_sorting_positive", XmlConvert.ToString(wz_series.ExcludedFromSortPosition));
                xmlWriter.WriteAttributeString("is_outlier", XmlConvert.ToString(wz_series.IsOtherSeries));
                xmlWriter.WriteAttributeString("is_unit", XmlConvert.ToString(wz_series.UseAsBarWidths));
            }
            // 分布図専用
            if (series is BubbleSeries)
            {
                BubbleSeries wz_series = (BubbleSeries)series;
                // Bubble series reuse the names is_sorting_include and is_outlier. They map
                // ExcludedFromSortPosition to is_use_position_by_index instead.
                xmlWriter.WriteAttributeString("is_sorting_include", XmlConvert.ToString(wz_series.IncludeInSort));
                xmlWriter.WriteAttributeString("is_use_position_by_index", XmlConvert.ToString(wz_series.ExcludedFromSortPosition));
                xmlWriter.WriteAttributeString("is_outlier", XmlConvert.ToString(wz_series.Outlier));
                xmlWriter.WriteAttributeString("is_company", XmlConvert.ToString(wz_series.IncludeInNormativeBand));
            }
            if (series is ScatterSeries)
            {
                xmlWriter.WriteAttributeString("item_en_name", ((ScatterSeries)series).DataSetKey);
            }

            // The total text is skipped only when it equals String.Empty.
            if (series.DataTableEntry.TotalText != String.Empty)
                xmlWriter.WriteAttributeString("entry_total_str", series.DataTableEntry.TotalText);

            // データテーブル全般
            if (series.DataTableEntry.AutoTotal)
                xmlWriter.WriteAttributeString("entry_total", XmlConvert.ToString(series.DataTableEntry.AutoTotal));

            //  Area Chart Specific
            if (series is AreaSeries)
            {
                // This is the first call made after the attribute writes have finished.
                this.WriteAxisProperties(chart.ChartType, ((AreaSeries)series).Axis);
            }

            if (style != null)
                SaveBorder(((AreaStyle)style.Style).Border);

            // データテーブルラベル特別対応
            ArrayList es = series.DataTableEntry.GetAllHeaderLabels();
            // Header labels are tagged by position rather than by label type. Index 0 is always
            // item_name, index 2 is always entry_total_label, and any index from 3 up keeps its
            // LabelTypeEnum name.
            for (int i = 0; i < es.Count; i++)
            {
                Wizard2004.IWizLabel label = (Wizard2004.IWizLabel)es[i];
                Wizard2004.LabelTypeEnum labelType = label.LabelType;
                string tagName = labelType.ToString();
                switch (i)
                {
                    // ファーストカラムはカテゴリーのこと
                    case 0:
                        tagName = "item_name";
                        break;
                    // 2カラム目(インデックス1)はカテゴリーであってもトータル側なら
                    case 1:
                        // Example: with 3 headers, index 1 becomes item_1year, or
                        // entry_total_label if AutoTotal is set. With 2 headers and ShowAsCagr, or
                        // with 4 or more headers, it becomes item_column2.
                        if (es.Count == 3 || (es.Count == 2 && !series.DataTableEntry.ShowAsCagr))
                        {
                            if (!series.DataTableEntry.AutoTotal)
                                tagName = "item_1year";
                            else
                                tagName = "entry_total_label";
                        }
                        else
                            tagName = "item_column2";
                        break;
                    // 3カラム目(インデックス2)はカテゴリーであってもトータル側
                    case 2:
                        tagName = "entry_total_label";
                        break;
                }
                ExportLabel(tagName, label);
            }
            // Value entries are tagged with the string form of their key.
            foreach (Wizard2004.DataTableEntry.DataTableValueEntry entry in series.DataTableEntry.GetAllValueEntries())
            {
                Wizard2004.IWizLabel label = entry.Label;
                ExportLabel(entry.Key.ToString(), label);
            }
            // The number format is saved only when a data table is shown. The chart's own
            // DataTableNumberFormat is passed alongside the series format and its custom flag.
            if (series.DataTableFormat != DataTableFormatEnum.NoDataTable)
                SaveNonVisualComponents(series.DataTableEntry.NumberFormat,
                                                   ((IDataTable)chart).DataTableNumberFormat,
                                                   series.DataTableEntry.IsCustomNumberFormat,
                                                   "number_format");

            if (other != null)
            {
                // ラベルに作用可能な要素を格納
                ArrayList showables = new ArrayList();
                // Only segments whose ShouldSerialize returns true are collected and then written
                // through SaveSegment. A series with none writes nothing here.
                foreach (Segment seg in other.DisplaySegments.Values)
                {
                    if (seg.ShouldSerialize())
                        showables.Add(seg);
                }
                if (showables.Count > 0)
                {
                    foreach (Segment seg in showables)
                    {
                        this.SaveSegment(seg);
                    }
                }
            }

            //  ラベル設定
            ISeriesLabel labelE = series as ISeriesLabel;
            // A series label is exported under a tag named after its LabelTypeEnum value.
            if (labelE != null)
            {
                Wizard2004.LabelTypeEnum labelType = ((Wizard2004.IWizLabel)labelE.Label).LabelType;
                ExportLabel(labelType.ToString(), ((Wizard2004.IWizLabel)labelE.Label));
            }


            // The font element is written last, just before the serie element is closed.
            WriteSerieFontInfo(series);

            xmlWriter.WriteEndElement();
        }

        /// <summary>
        /// Writes the bars of a bar chart as "serie" entries inside one "series" wrapper.
        /// </summary>
        void WriteBarSerie(BarChartPolicy chart)
        {
            bool shouldWrite = false;
            // With a Custom sort order, every bar is written even if ShouldSerialize reports
            // nothing to save. Otherwise only bars whose ShouldSerialize is true are kept.
            if (chart.BarSortOrder == Wizard2004.SortTypeEnum.Custom)
                shouldWrite = true;

            // serieタグは1つしか書かないのでListへ一時的に保持
            ArrayList list = new ArrayList();
            foreach (Bar ser in chart.Bars.Values)
            {
                if (ser.ShouldSerialize() != false || shouldWrite == true)
                    list.Add(ser);
            }
            // When no bar qualifies, the "series" wrapper itself is omitted.
            if (list.Count > 0)
            {
                xmlWriter.WriteStartElement("series");
                foreach (Bar ser in list)
                    SaveBar(ser, chart);
                xmlWriter.WriteEndElement();
            }
        }
    }
}
