using System;
using System.Collections;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// Writes one "chart" element with its attributes first, then child elements. Attributes
        /// must all be written before the first child element starts, so new attributes belong
        /// above the currency loop.
        /// </summary>
        public void WriteChart2(IChartPolicyBase chart, XmlWriter XMLWriter)
        {
            // The cast throws InvalidCastException unless the chart is a ChartPolicy. The field is
            // cleared at the end, so it only holds a value while this method runs.
            P8ZSAiOhUd = (ChartPolicy)chart;

            qU8SVQUvt4 = XMLWriter;
            qU8SVQUvt4.WriteStartElement("chart");
            // Sets xml:space="preserve" so readers keep leading, trailing and repeated whitespace
            // in text such as labels.
            qU8SVQUvt4.WriteAttributeString("xml", "space", null, "preserve");
            qU8SVQUvt4.WriteAttributeString("engineversion", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            qU8SVQUvt4.WriteAttributeString("charttype", XmlConvert.ToString((int)chart.ChartType));
            if (chart.GeneralizedType != GeneralizedType.None)
                qU8SVQUvt4.WriteAttributeString("generalizedtype", chart.GeneralizedType.ToString());
            qU8SVQUvt4.WriteAttributeString("orientation", chart.ChartOrientation.ToString());
            qU8SVQUvt4.WriteAttributeString("guid", XmlConvert.ToString(chart.GUID));
            qU8SVQUvt4.WriteAttributeString("presentationtype", ((Presentation)Settings.Current.ActivePresentation).PresentationType);
            // Always written empty, and locale is always "default".
            qU8SVQUvt4.WriteAttributeString("presentationlanguage", "");
            qU8SVQUvt4.WriteAttributeString("locale", "default");
            qU8SVQUvt4.WriteAttributeString("papersize", Wizard2004.Session.Presentation.PaperSize);
            qU8SVQUvt4.WriteAttributeString("language", XmlConvert.ToString(Wizard2004.Session.Presentation.LangID));
            qU8SVQUvt4.WriteAttributeString("backcolor", XmlConvert.ToString(Wizard2004.Session.Presentation.WizardBackgroundColor.Color.ToArgb()));
            // Local mode writes the time with the machine's UTC offset. The pair below records the
            // same save moment as local time and as UTC.
            qU8SVQUvt4.WriteAttributeString("datecreated", XmlConvert.ToString(Wizard2004.Session.Presentation.DateCreated, XmlDateTimeSerializationMode.Local));
            qU8SVQUvt4.WriteAttributeString("lastmodified", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
            qU8SVQUvt4.WriteAttributeString("lastmodifiedutc", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Utc));
            qU8SVQUvt4.WriteAttributeString("outputfontname", Wizard2004.Session.Presentation.OutputFontName);
            qU8SVQUvt4.WriteAttributeString("fareastoutputfontname", Wizard2004.Session.Presentation.FarEastOutputFontName);
            // An empty size writes no width or height, so the reader has to handle both being
            // absent.
            if (!chart.Size.IsEmpty)
            {
                qU8SVQUvt4.WriteAttributeString("width", XmlConvert.ToString(chart.Size.Width));
                qU8SVQUvt4.WriteAttributeString("height", XmlConvert.ToString(chart.Size.Height));
            }
            qU8SVQUvt4.WriteAttributeString("createdversion", chart.CreatedVersion);
            // The test is on ModifiedVersion, but the value written is ChartVersion.
            if (chart.ModifiedVersion != String.Empty)
                qU8SVQUvt4.WriteAttributeString("chartversion", chart.ChartVersion);
            qU8SVQUvt4.WriteAttributeString("chartstyle", XmlConvert.ToString((int)chart.ChartStyle));
            qU8SVQUvt4.WriteAttributeString("patternalgorithm", XmlConvert.ToString((int)P8ZSAiOhUd.PatternAlgorithm));
            if (chart.PaletteName != "")
                qU8SVQUvt4.WriteAttributeString("palettename", chart.PaletteName);

            qU8SVQUvt4.WriteAttributeString("backgroundtransparency", XmlConvert.ToString(chart.BackgroundTransparency));
            // usebackgroundcolor is written only when a background color object exists.
            if (P8ZSAiOhUd.ChartBackgroundColor != null)
                qU8SVQUvt4.WriteAttributeString("usebackgroundcolor", XmlConvert.ToString(P8ZSAiOhUd.UseBackgroundColor));
            qU8SVQUvt4.WriteAttributeString("defaultfontname", chart.DefaultFontName);
            qU8SVQUvt4.WriteAttributeString("fontiscustom", XmlConvert.ToString(chart.FontIsCustom));
            qU8SVQUvt4.WriteAttributeString("defaultasianfontname", chart.DefaultAsianFontName);
            qU8SVQUvt4.WriteAttributeString("asianfontiscustom", XmlConvert.ToString(chart.AsianFontIsCustom));
            qU8SVQUvt4.WriteAttributeString("rotateandflipasiancharacters", chart.RotateAndFlipAsianCharacters.ToString());
            qU8SVQUvt4.WriteAttributeString("fittestuserfontislarger", XmlConvert.ToString(chart.FitTestUserFontIsLarger));
            if (chart.OutputFormat != Settings.Current.DefaultOutputFormat)
                qU8SVQUvt4.WriteAttributeString("outputformat", chart.OutputFormat);

            // Tick-label and vertical-title settings apply only to charts with a linear Y or Y2
            // axis.
            if (P8ZSAiOhUd is Wizard2004.ILinearYAxis || P8ZSAiOhUd is Wizard2004.ILinearY2Axis)
            {
                qU8SVQUvt4.WriteAttributeString("formatoutertics", XmlConvert.ToString(P8ZSAiOhUd.FormatOuterTicLabelsOnly));
                qU8SVQUvt4.WriteAttributeString("verticaltitleorientation", P8ZSAiOhUd.VerticalAxisTitleOrientation.ToString());
            }

            // A negative index means no segment border color is set, and then the attribute is
            // left out.
            if (P8ZSAiOhUd.SegmentBorderColor.Index >= 0)
            {
                qU8SVQUvt4.WriteAttributeString("segmentbordercolor", P8ZSAiOhUd.SegmentBorderColor.Name);
            }


            if (P8ZSAiOhUd is Wizard2004.BarChartPolicy)
            {
                Wizard2004.BarChartPolicy bcpc = P8ZSAiOhUd as Wizard2004.BarChartPolicy;
                // The border width is stored in HiMetric units.
                qU8SVQUvt4.WriteAttributeString("segmentborderwidth", XmlConvert.ToString(Wizard2004.Conv.ToHiMetrics(bcpc.SegmentBorderWidth)));
                qU8SVQUvt4.WriteAttributeString("plotwidth", XmlConvert.ToString(bcpc.PlotWidth));
            }

            if (P8ZSAiOhUd is Wizard2004.BubbleChartPolicy)
            {
                Wizard2004.BubbleChartPolicy bcpc = P8ZSAiOhUd as Wizard2004.BubbleChartPolicy;
                // The HiMetric bubble border width is written under the name "bubblebordercolor".
                // It uses culture-dependent ToString rather than XmlConvert.
                qU8SVQUvt4.WriteAttributeString("bubblebordercolor", Wizard2004.Conv.ToHiMetrics(bcpc.BubbleBorderWidth).ToString());
                qU8SVQUvt4.WriteAttributeString("bubblemaxdiameter", XmlConvert.ToString(bcpc.MaxBubbleDiameter));
            }
            if (chart.ExcelDataSourceName != String.Empty)
                qU8SVQUvt4.WriteAttributeString("name", chart.ExcelDataSourceName);
            if (chart.ExcelDataSourceRange != String.Empty)
                qU8SVQUvt4.WriteAttributeString("range", chart.ExcelDataSourceRange);
            if (chart.ExcelDataSourceRangeAddress != String.Empty)
                qU8SVQUvt4.WriteAttributeString("address", chart.ExcelDataSourceRangeAddress);
            if (chart.ExcelDataSourceRangeGUID != String.Empty)
                qU8SVQUvt4.WriteAttributeString("guid", chart.ExcelDataSourceRangeGUID);
            if (chart.ExcelDataSourceRangeTime != String.Empty)
                qU8SVQUvt4.WriteAttributeString("time", chart.ExcelDataSourceRangeTime);
            // All three flags share the attribute name Settings.AttrConst_ExcelData. If more than
            // one is true, the writer sees a duplicate attribute and throws.
            if (chart.ExcelDataSourceAutoUpdate)
                qU8SVQUvt4.WriteAttributeString(Settings.AttrConst_ExcelData, Settings.AttrConst_AutoUpdate);
            if (chart.ExcelDataSourceDataOverwritten)
                qU8SVQUvt4.WriteAttributeString(Settings.AttrConst_ExcelData, Settings.AttrConst_DataOverwritten);
            if (chart is SYROREL.Charts.XY.ScatterChartPolicy && ((SYROREL.Charts.XY.ScatterChartPolicy)chart).AddEndPointPerSeries)
                qU8SVQUvt4.WriteAttributeString(Settings.AttrConst_ExcelData, Settings.AttrConst_AddLabelIfLineChart);

            qU8SVQUvt4.WriteAttributeString("iscustomnumbersettings", XmlConvert.ToString(P8ZSAiOhUd.NumberFormatSettings.IsCustomSettings));
            qU8SVQUvt4.WriteAttributeString("decimalseparator", P8ZSAiOhUd.NumberFormatSettings.DecimalSeparator);
            qU8SVQUvt4.WriteAttributeString("thousandseparator", P8ZSAiOhUd.NumberFormatSettings.ThousandSeparator);
            Wizard2004.NegativeNumberFormatStyleEnum negopt = P8ZSAiOhUd.NumberFormatSettings.NegativeNumberFormat;
            // NoDash is stored as DashBefore plus DropMinus="true". For example, NoDash is written
            // as negativenumbers=(int)DashBefore together with DropMinus="true". When DropMinus is
            // absent, the format is taken from negativenumbers alone.
            if (P8ZSAiOhUd.NumberFormatSettings.NegativeNumberFormat == Wizard2004.NegativeNumberFormatStyleEnum.NoDash)
            {
                negopt = Wizard2004.NegativeNumberFormatStyleEnum.DashBefore;
                qU8SVQUvt4.WriteAttributeString("DropMinus", XmlConvert.ToString(true));
            }
            qU8SVQUvt4.WriteAttributeString("negativenumbers", XmlConvert.ToString((int)negopt));

            qU8SVQUvt4.WriteAttributeString("locklabels", XmlConvert.ToString(chart.LabelsLocked));

            // Decrement, spread and quotient are written only when they differ from this chart
            // type's defaults. A reader must fall back to those same defaults when they are
            // missing.
            Wizard2004.FitTestParameters fitParams = Settings.Current.GetFitTestParameters(GMConvert.ToChartType(chart));
            if (chart.FitTestFontSizeDecrement != fitParams.PointSizeDecrement)
                qU8SVQUvt4.WriteAttributeString("decrement", XmlConvert.ToString(chart.FitTestFontSizeDecrement));
            if (chart.FitTestFontSizeSpread != fitParams.PointSizeRange)
                qU8SVQUvt4.WriteAttributeString("spread", XmlConvert.ToString(chart.FitTestFontSizeSpread));
            if (chart.FitTestQuotient != fitParams.Quotient)
                qU8SVQUvt4.WriteAttributeString("fittestquotient", XmlConvert.ToString(chart.FitTestQuotient));
            qU8SVQUvt4.WriteAttributeString("fittestmaximumfontsize", XmlConvert.ToString(chart.FitTestMaximumFontSize));
            qU8SVQUvt4.WriteAttributeString("fittestminimumfontsize", XmlConvert.ToString(chart.FitTestMinimumFontSize));
            qU8SVQUvt4.WriteAttributeString("fittestsmartplaceminimumfontsize", XmlConvert.ToString(chart.FitTestSmartPlaceMinimumFontSize));
            qU8SVQUvt4.WriteAttributeString("maximumfontpoint", XmlConvert.ToString(chart.MaximumFontPoint));
            // Only the false value is written, so a missing attribute means a custom fit test.
            if (!chart.CustomFitTest)
                qU8SVQUvt4.WriteAttributeString("customfittest", XmlConvert.ToString(chart.CustomFitTest));

            // WriteFitTestSettings writes to the writer passed in here. It may add child content,
            // so attributes are not safe after this call.
            WriteFitTestSettings(qU8SVQUvt4);

            // The currencies written come from the global custom list, not from the chart. Entries
            // with null or empty text are skipped.
            foreach (Wizard2004.NumberFormat.Currency c in Wizard2004.NumberFormat.CustomCurrencies.GetCurrencies())
            {
                if (String.IsNullOrEmpty(c.Text))
                    continue;
                qU8SVQUvt4.WriteStartElement("currency");
                qU8SVQUvt4.WriteAttributeString("text", c.Text);
                qU8SVQUvt4.WriteAttributeString("isbeforenumber", XmlConvert.ToString(c.IsBeforeNumber));
                qU8SVQUvt4.WriteAttributeString("spaces", XmlConvert.ToString(c.Spaces));
                qU8SVQUvt4.WriteEndElement();
            }

            // As with currencies, the global custom units are written and entries without text are
            // skipped.
            foreach (Wizard2004.NumberFormat.Unit u in Wizard2004.NumberFormat.CustomUnits.GetUnits())
            {
                if (String.IsNullOrEmpty(u.Text))
                    continue;
                qU8SVQUvt4.WriteStartElement("unit");
                qU8SVQUvt4.WriteAttributeString("text", u.Text);
                qU8SVQUvt4.WriteAttributeString("spacesafter", XmlConvert.ToString(u.SpacesAfter));
                qU8SVQUvt4.WriteAttributeString("spacesbefore", XmlConvert.ToString(u.SpacesBefore));
                qU8SVQUvt4.WriteEndElement();
            }

            ArrayList convHist = chart.GetConversionHistory();
            // The conversionhistory element is omitted when there are no entries, and each string
            // becomes its own history element.
            if (convHist.Count > 0)
            {
                qU8SVQUvt4.WriteStartElement("conversionhistory");
                foreach (string confline in convHist)
                    qU8SVQUvt4.WriteElementString("history", confline);

                qU8SVQUvt4.WriteEndElement();
            }

            WriteChartComponents();

            if (P8ZSAiOhUd.ChartLayout != null)
            {
                // The last argument is true only when a border exists and its top or right side is
                // visible.
                WriteChartLayout(chart.ChartType, P8ZSAiOhUd.ChartLayout, P8ZSAiOhUd.ChartBorder != null && (P8ZSAiOhUd.ChartBorder.Top.Visible || P8ZSAiOhUd.ChartBorder.Right.Visible));
            }
            WriteChartType();

            // The checks are exclusive. A chart that is both types gets only the
            // bar/bubble/scatter output.
            if (chart is Wizard2004.BarBubbleScatterChartPolicy)
            {
                WriteBarBubbleScatterChartPolicy();
            }
            else if (chart is SYROREL.Charts.Gantt.GanttChartPolicy)
            {
                WriteGantChartPolicy();
            }

            // Closes the "chart" element. Every child writer above must close its own elements, or
            // this closes the wrong one.
            qU8SVQUvt4.WriteEndElement();

            // Fields are reset so the converter holds no reference to the chart after writing.
            AQnSq6ku03 = null;

            P8ZSAiOhUd = null;
        }

        /// <summary>
        /// Reads on a new converter each time, so no state is shared between reads.
        /// </summary>
        public static ChartPolicy ReadChart(XPathDocument chartDocument, PresentationInfoX presentationInfo, bool refreshTheme, string templateName)
        {
            ChartXmlConverter chconv = new ChartXmlConverter();
            chconv.RefreshTheme = refreshTheme;
            chconv.TemplateName = templateName;
            return chconv.ReadChart2(chartDocument, presentationInfo);
        }

        /// <summary>
        /// Same as the overload above, but it also passes a BackgroundWorker to ReadChart2 through
        /// the bwrk field.
        /// </summary>
        public static ChartPolicy ReadChart(XPathDocument chartDocument, System.ComponentModel.BackgroundWorker bw, PresentationInfoX presentationInfo, bool refreshTheme, string templateName)
        {
            ChartXmlConverter chconv = new ChartXmlConverter();
            chconv.RefreshTheme = refreshTheme;
            chconv.TemplateName = templateName;
            chconv.bwrk = bw;
            return chconv.ReadChart2(chartDocument, presentationInfo);
        }
    }
}
