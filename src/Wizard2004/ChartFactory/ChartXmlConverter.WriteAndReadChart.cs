/*
 * Writes a chart policy out as one XML "chart" element and offers static entry points that read a
 * chart back through a fresh converter. WriteChart2 stores the chart and writer in instance fields
 * and writes every scalar setting as an attribute of the root element. It then adds child content
 * in a fixed order: theme, custom currencies and units, conversion history, sheet, layout, sheet
 * control settings and type-specific parts. Finally it closes the element and clears the chart
 * references. Each ReadChart overload sets RefreshTheme, TemplateName and optionally a background
 * worker on a new instance before calling ReadChart2.
 */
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
        /// Writes exactly one element at the writer's current position and neither flushes nor
        /// closes the writer, which stays owned by the caller. The parameterless helpers called
        /// later get no chart or writer passed in, so the two fields are set first.
        /// </summary>
        public void WriteChart2(IChartPolicyBase chartBase, XmlWriter XMLWriter)
        {
            // A direct cast, so passing an IChartPolicyBase that is not a ChartPolicy throws
            // InvalidCastException before anything is written.
            this.chart = (ChartPolicy)chartBase;

            xmlWriter = XMLWriter;
            xmlWriter.WriteStartElement("chart");
            // xml:space="preserve" tells XML readers to keep whitespace in text content, such as
            // the history strings written further down.
            xmlWriter.WriteAttributeString("xml", "space", null, "preserve");
            // The version recorded is that of the assembly containing this converter, not of the
            // caller.
            xmlWriter.WriteAttributeString("engineversion", System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString());
            // Enums such as ChartType, ChartStyle and PatternAlgorithm are stored as their integer
            // values, so renaming a member leaves saved files unchanged but renumbering one does
            // not.
            xmlWriter.WriteAttributeString("ChartType", XmlConvert.ToString((int)chart.ChartType));
            // When the generalized type is None the attribute is left out entirely rather than
            // written as "None".
            if (chart.GeneralizedType != GeneralizedType.None)
                xmlWriter.WriteAttributeString("generalizedtype", chart.GeneralizedType.ToString());
            xmlWriter.WriteAttributeString("orientation", chart.ChartOrientation.ToString());
            xmlWriter.WriteAttributeString("guid", XmlConvert.ToString(chart.GUID));
            xmlWriter.WriteAttributeString("presentationtype", Wizard2004.Session.Presentation.PresentationType);
            xmlWriter.WriteAttributeString("presentationlanguage", "");
            xmlWriter.WriteAttributeString("locale", "default");
            xmlWriter.WriteAttributeString("papersize", Wizard2004.Session.Presentation.PaperSize);
            xmlWriter.WriteAttributeString("language", XmlConvert.ToString(Wizard2004.Session.Presentation.LangID));
            xmlWriter.WriteAttributeString("backcolor", XmlConvert.ToString(Wizard2004.Session.Presentation.WizardBackgroundColor.Color.ToArgb()));
            // Dates go through XmlConvert; Local mode includes the local offset, and the Utc mode
            // below converts to UTC. The two DateTime.Now calls read the clock separately.
            xmlWriter.WriteAttributeString("datecreated", XmlConvert.ToString(Wizard2004.Session.Presentation.DateCreated, XmlDateTimeSerializationMode.Local));
            xmlWriter.WriteAttributeString("lastmodified", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
            xmlWriter.WriteAttributeString("lastmodifiedutc", XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Utc));
            xmlWriter.WriteAttributeString("outputfontname", Wizard2004.Session.Presentation.OutputFontName);
            xmlWriter.WriteAttributeString("fareastoutputfontname", Wizard2004.Session.Presentation.FarEastOutputFontName);
            // Width and height are written together or not at all; an empty Size leaves out both.
            if (!chart.Size.IsEmpty)
            {
                xmlWriter.WriteAttributeString("width", XmlConvert.ToString(chart.Size.Width));
                xmlWriter.WriteAttributeString("height", XmlConvert.ToString(chart.Size.Height));
            }
            xmlWriter.WriteAttributeString("createdversion", chart.CreatedVersion);
            if (chart.ModifiedVersion != String.Empty)
                xmlWriter.WriteAttributeString("chartversion", chart.ChartVersion);
            xmlWriter.WriteAttributeString("chartstyle", XmlConvert.ToString((int)chart.ChartStyle));
            xmlWriter.WriteAttributeString("patternalgorithm", XmlConvert.ToString((int)chart.PatternAlgorithm));
            if (chart.PaletteName != "")
                xmlWriter.WriteAttributeString("palettename", chart.PaletteName);

            xmlWriter.WriteAttributeString("backgroundtransparency", XmlConvert.ToString(chart.BackgroundTransparency));
            if (chart.ChartBackgroundColor != null)
                xmlWriter.WriteAttributeString("usebackgroundcolor", XmlConvert.ToString(chart.UseBackgroundColor));
            xmlWriter.WriteAttributeString("defaultfontname", chart.DefaultFontName);
            xmlWriter.WriteAttributeString("fontiscustom", XmlConvert.ToString(chart.FontIsCustom));
            xmlWriter.WriteAttributeString("defaultasianfontname", chart.DefaultAsianFontName);
            xmlWriter.WriteAttributeString("asianfontiscustom", XmlConvert.ToString(chart.AsianFontIsCustom));
            xmlWriter.WriteAttributeString("rotateandflipasiancharacters", chart.RotateAndFlipAsianCharacters.ToString());
            xmlWriter.WriteAttributeString("fittestuserfontislarger", XmlConvert.ToString(chart.FitTestUserFontIsLarger));
            // A chart using the current default output format gets no attribute, so the file does
            // not pin whichever default was in force at save time.
            if (chart.OutputFormat != Settings.Current.DefaultOutputFormat)
                xmlWriter.WriteAttributeString("outputformat", chart.OutputFormat);

            // Both axis attributes are written only for charts implementing at least one of the
            // two linear Y axis interfaces.
            if (chart is Wizard2004.ILinearYAxis || chart is Wizard2004.ILinearY2Axis)
            {
                xmlWriter.WriteAttributeString("formatoutertics", XmlConvert.ToString(chart.FormatOuterTicLabelsOnly));
                xmlWriter.WriteAttributeString("verticaltitleorientation", chart.VerticalAxisTitleOrientation.ToString());
            }

            // The border color name is written only when its Index is zero or more; a negative
            // Index leaves the attribute out.
            if (chart.SegmentBorderColor.Index >= 0)
            {
                xmlWriter.WriteAttributeString("segmentbordercolor", chart.SegmentBorderColor.Name);
            }


            if (chart is Wizard2004.BarChartPolicy)
            {
                Wizard2004.BarChartPolicy bcpc = chart as Wizard2004.BarChartPolicy;
                // The border width is converted with Conv.ToHiMetrics before writing, while the
                // plot width is written as stored.
                xmlWriter.WriteAttributeString("segmentborderwidth", XmlConvert.ToString(Wizard2004.Conv.ToHiMetrics(bcpc.SegmentBorderWidth)));
                xmlWriter.WriteAttributeString("plotwidth", XmlConvert.ToString(bcpc.ChartPlotAreaRect.Width));
            }

            if (chart is Wizard2004.BubbleChartPolicy)
            {
                Wizard2004.BubbleChartPolicy bcpc = chart as Wizard2004.BubbleChartPolicy;
                xmlWriter.WriteAttributeString("bubblebordercolor", Wizard2004.Conv.ToHiMetrics(bcpc.BubbleBorderWidth).ToString());
                xmlWriter.WriteAttributeString("bubblemaxdiameter", XmlConvert.ToString(bcpc.ReferenceBubble.Size));
            }
            // Each of the Excel source strings below gets an attribute only when it differs from
            // String.Empty.
            if (chart.ExcelDataSourceName != String.Empty)
                xmlWriter.WriteAttributeString("name", chart.ExcelDataSourceName);
            if (chart.ExcelDataSourceRange != String.Empty)
                xmlWriter.WriteAttributeString("range", chart.ExcelDataSourceRange);
            if (chart.ExcelDataSourceRangeAddress != String.Empty)
                xmlWriter.WriteAttributeString("address", chart.ExcelDataSourceRangeAddress);
            if (chart.ExcelDataSourceRangeGUID != String.Empty)
                xmlWriter.WriteAttributeString("ExcelDataSourceRangeGUID", chart.ExcelDataSourceRangeGUID);
            if (chart.ExcelDataSourceRangeTime != String.Empty)
                xmlWriter.WriteAttributeString("time", chart.ExcelDataSourceRangeTime);
            // Each link flag has an attribute of its own, so any of them can be set together.
            if (chart.ExcelDataSourceAutoUpdate)
                xmlWriter.WriteAttributeString("ExcelDataSourceAutoUpdate", XmlConvert.ToString(true));
            if (chart.ExcelDataSourceDataOverwritten)
                xmlWriter.WriteAttributeString("ExcelDataSourceDataOverwritten", XmlConvert.ToString(true));
            if (chart is ScatterChartPolicy && ((ScatterChartPolicy)chart).AddEndPointPerSeries)
                xmlWriter.WriteAttributeString(Settings.AttrConst_ExcelData, Settings.AttrConst_AddLabelIfLineChart);

            xmlWriter.WriteAttributeString("iscustomnumbersettings", XmlConvert.ToString(chart.NumberFormatSettings.IsCustomSettings));
            xmlWriter.WriteAttributeString("decimalseparator", chart.NumberFormatSettings.DecimalSeparator);
            xmlWriter.WriteAttributeString("thousandseparator", chart.NumberFormatSettings.ThousandSeparator);
            Wizard2004.NegativeNumberFormatStyleEnum negopt = chart.NumberFormatSettings.NegativeNumberFormat;
            // NoDash has no negativenumbers value of its own in the output. It is written as
            // DashBefore plus DropMinus="true"; for example, a NoDash setting produces
            // negativenumbers=(int)DashBefore and DropMinus="true", while any other style is
            // written unchanged with no DropMinus.
            if (chart.NumberFormatSettings.NegativeNumberFormat == Wizard2004.NegativeNumberFormatStyleEnum.NoDash)
            {
                negopt = Wizard2004.NegativeNumberFormatStyleEnum.DashBefore;
                xmlWriter.WriteAttributeString("DropMinus", XmlConvert.ToString(true));
            }
            xmlWriter.WriteAttributeString("negativenumbers", XmlConvert.ToString((int)negopt));

            xmlWriter.WriteAttributeString("locklabels", XmlConvert.ToString(chart.LabelsLocked));

            // Fit-test defaults depend on the generalized type, and decrement, spread and quotient
            // are written only when they differ from those defaults. The four size limits after
            // them are always written.
            Wizard2004.FitTestParameters fitParams = Settings.Current.GetFitTestParameters(chart.GeneralizedType);
            if (chart.FitTestFontSizeDecrement != fitParams.PointSizeDecrement)
                xmlWriter.WriteAttributeString("decrement", XmlConvert.ToString(chart.FitTestFontSizeDecrement));
            if (chart.FitTestFontSizeSpread != fitParams.PointSizeRange)
                xmlWriter.WriteAttributeString("spread", XmlConvert.ToString(chart.FitTestFontSizeSpread));
            if (chart.FitTestQuotient != fitParams.Quotient)
                xmlWriter.WriteAttributeString("fittestquotient", XmlConvert.ToString(chart.FitTestQuotient));
            xmlWriter.WriteAttributeString("fittestmaximumfontsize", XmlConvert.ToString(chart.FitTestMaximumFontSize));
            xmlWriter.WriteAttributeString("fittestminimumfontsize", XmlConvert.ToString(chart.FitTestMinimumFontSize));
            xmlWriter.WriteAttributeString("fittestsmartplaceminimumfontsize", XmlConvert.ToString(chart.FitTestSmartPlaceMinimumFontSize));
            xmlWriter.WriteAttributeString("maximumfontpoint", XmlConvert.ToString(chart.MaximumFontPoint));
            // Only a false value is written; a true CustomFitTest leaves the attribute out.
            if (!chart.CustomFitTest)
                xmlWriter.WriteAttributeString("customfittest", XmlConvert.ToString(chart.CustomFitTest));

            // SaveTheme writes the theme to the writer passed in here. It adds child content,
            // so attributes are not safe after this call.
            SaveTheme(xmlWriter);

            // Each custom currency becomes a child "currency" element; entries whose Text is null
            // or empty are skipped so no blank symbols are saved.
            foreach (Wizard2004.NumberFormat.Currency c in Wizard2004.NumberFormat.CustomCurrencies.GetCurrencies())
            {
                if (String.IsNullOrEmpty(c.Text))
                    continue;
                xmlWriter.WriteStartElement("currency");
                xmlWriter.WriteAttributeString("text", c.Text);
                xmlWriter.WriteAttributeString("isbeforenumber", XmlConvert.ToString(c.IsBeforeNumber));
                xmlWriter.WriteAttributeString("spaces", XmlConvert.ToString(c.Spaces));
                xmlWriter.WriteEndElement();
            }

            // Units follow the same rule as currencies: empty or null Text is skipped, and each
            // remaining unit records spaces before and after.
            foreach (Wizard2004.NumberFormat.Unit u in Wizard2004.NumberFormat.CustomUnits.GetUnits())
            {
                if (String.IsNullOrEmpty(u.Text))
                    continue;
                xmlWriter.WriteStartElement("unit");
                xmlWriter.WriteAttributeString("text", u.Text);
                xmlWriter.WriteAttributeString("spacesafter", XmlConvert.ToString(u.SpacesAfter));
                xmlWriter.WriteAttributeString("spacesbefore", XmlConvert.ToString(u.SpacesBefore));
                xmlWriter.WriteEndElement();
            }

            // The conversionhistory wrapper is written only when there is at least one entry, with
            // one history element per line. The foreach casts each item to string, so a non-string
            // entry would throw.
            ArrayList convHist = chart.GetConversionHistory();
            if (convHist.Count > 0)
            {
                xmlWriter.WriteStartElement("conversionhistory");
                foreach (string confline in convHist)
                    xmlWriter.WriteElementString("history", confline);

                xmlWriter.WriteEndElement();
            }

            // From here on all output is child content, written in this order after the
            // currencies, units and history.
            WriteSheet();

            if (chart.ChartLayout != null)
            {
                // The third argument is true only when a border exists and its top or right edge
                // is visible; a null ChartLayout skips layout output.
                WriteChartLayout(chart.ChartType, chart.ChartLayout, chart.ChartBorder != null && (chart.ChartBorder.Top.Visible || chart.ChartBorder.Right.Visible));
            }
            ExportSheetControlSettings();

            // The checks form an else-if chain: a chart is written either as bar, bubble or
            // scatter or as Gantt, with the first test winning, and other types get neither
            // section.
            if (chart is Wizard2004.BarBubbleScatterChartPolicy)
            {
                WriteBarBubbleScatterChartPolicy();
            }
            else if (chart is SYROREL.Charts.Gantt.GanttChartPolicy)
            {
                WriteGanttChart();
            }

            // Closes the "chart" element opened at the start; the helpers above must leave their
            // own elements closed for this to match.
            xmlWriter.WriteEndElement();

            // Both chart references are cleared so the converter does not hold this chart after
            // writing; xmlWriter still refers to the caller's writer.
            bb_scatChart = null;

            chart = null;
        }

        /// <summary>
        /// A new converter per call means no chart, theme flag or template name left over from an
        /// earlier use can affect this read.
        /// </summary>
        public static ChartPolicy ReadChart(XPathDocument chartDocument, PresentationInfoX presentationInfo, bool refreshTheme, string templateName)
        {
            ChartXmlConverter chconv = new ChartXmlConverter();
            chconv.RefreshTheme = refreshTheme;
            chconv.TemplateName = templateName;
            return chconv.ReadChart2(chartDocument, presentationInfo);
        }

        /// <summary>
        /// Same as the other overload, except that the supplied BackgroundWorker is stored in bwrk
        /// for ReadChart2 to use.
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
