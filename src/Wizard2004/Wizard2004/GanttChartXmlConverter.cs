/*
 * Converts a Gantt chart to and from an XML form, and loads and saves the color themes that go
 * with it. Reading builds a new chart from an XPathDocument in this order: root attributes, number
 * formats, currencies and units (held in the static NumberFormat state), an embedded theme, style
 * information, then a recalculation. When a BackgroundWorker is supplied it receives progress text
 * between stages and can cancel, which makes the read return null. Writing emits the same
 * attributes, the current theme, currencies, units and serialized style under one element, and may
 * append the stream's starting length. Themes pass through xTheme objects that are copied into and
 * out of Settings.Current, WizColor.WizardColors and the Gantt chart appearance, so theme loading
 * changes state shared by the whole session.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.XPath;
using SYROREL;
using NewGantt;
using ChartFactory;

namespace Wizard2004
{
    /// <summary>
    /// Each static entry point creates a fresh instance, so the instance fields hold the state of a
    /// single read, write or theme operation.
    /// </summary>
    public class GanttChartXmlConverter
    {
        /// <summary>
        /// Chart being read or written. ReadChart2 and WriteChart2 set it, and ReadStyle,
        /// WriteStyle, WriteTheme(xTheme) and the iterator overload of InitializeThemeFromXml read
        /// it. WriteTheme(xTheme) takes font names from it, so it must be set before SaveTheme or
        /// WriteTheme is called.
        /// </summary>
        NewGantt.AbsoluteGantChartPolicy_New ganttChart = null;
        /// <summary>
        /// Writer captured by WriteChart2 so that WriteStyle can append to the same element.
        /// </summary>
        XmlWriter xmlWriter;
        /// <summary>
        /// When true, the theme embedded in the document is skipped (unless
        /// Session.UpdateOnlyBorders is set), and PM settings are applied after the styles are
        /// read. ReadChart2 resets it to false once it has been acted on.
        /// </summary>
        public bool RefreshTheme = false;
        public string TemplateName = null;
        /// <summary>
        /// Optional worker. When it is null, progress reports are dropped and cancellation is never
        /// seen.
        /// </summary>
        public BackgroundWorker bwrk = null;
        /// <summary>
        /// Set at the end of ReadChartFromPPTorVDX to whether a theme file matching the
        /// presentation template was found and loaded.
        /// </summary>
        public static bool TemplateThemeIsLoaded;

        /// <summary>
        /// True only when a worker exists and has a pending cancellation. ReadChart2 polls it
        /// between stages and returns null as soon as it becomes true.
        /// </summary>
        private bool isBackgroundCancelled
        {
            get
            {
                if (bwrk != null && bwrk.CancellationPending)
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// The percentage is fixed at 0, and only the state text tells listeners which stage is
        /// running.
        /// </summary>
        private void BackgroundWorkerReportProgress(string state)
        {
            if (bwrk != null)
                bwrk.ReportProgress(0, state);
        }

        /// <summary>
        /// Copies the reading options into a new instance and runs the read on it. The result is
        /// null if the worker cancels.
        /// </summary>
        public static NewGantt.AbsoluteGantChartPolicy_New ReadChart(
                                XPathDocument chartDocument,
                                BackgroundWorker bw,
                                PresentationInfoX presentationInfo,
                                bool refreshTheme,
                                string templateName)
        {
            return new GanttChartXmlConverter()
                            {
                                RefreshTheme = refreshTheme,
                                TemplateName = templateName,
                                bwrk = bw
                            }.ReadChart2(chartDocument, presentationInfo);
        }

        /// <summary>
        /// Builds and returns a fully recalculated chart. It also publishes the chart to
        /// Session.GanttChartPolicy and rewrites the global NumberFormat separators, currencies and
        /// units. A non-null presentationInfo means the chart is being placed into a presentation:
        /// session presentation data and themes are set up first, and the chart size is derived
        /// from the presentation rather than from the stored Width and Height.
        /// </summary>
        public NewGantt.AbsoluteGantChartPolicy_New ReadChart2(XPathDocument chartDocument, PresentationInfoX presentationInfo)
        {
            XPathNavigator nav;
            XPathNodeIterator xpni;
            string data;
            string guidString;
            Guid guid;
            SizeF savedSize;
            SizeF chartSize;
            bool usePresentationNumberFormat;
            bool hasCustomSettings;
            bool isCustomSettings;
            bool usePresentationDateFormat;
            int dateCultureID;
            string dateFormatString;
            string currencyString;
            bool isBeforeNumber;
            int spaces;

            //presentationInfo is not null means VDX for visio 
            if (presentationInfo != null)
                ReadChartFromPPTorVDX(chartDocument, presentationInfo);

            // Most scalar settings are attributes of the first node matched by XpathConvertData.
            // The iterator is left on that node and reused for all the attribute reads below.
            nav = chartDocument.CreateNavigator();
            xpni = nav.Select(XMLFileFieldName.XpathConvertData);
            xpni.MoveNext();
            // An attribute that is missing or not a valid GUID, for example "abc", makes TryParse
            // fail, so the chart gets a new random GUID instead.
            guidString = xpni.Current.GetAttribute(XMLFileFieldName.GUID, string.Empty);
            if (guidString == string.Empty || !Guid.TryParse(guidString, out guid))
                guid = Guid.NewGuid();

            // The chart is published to the session before sizes, themes or styles are applied, so
            // code reached through Session during the rest of the read sees this chart.
            ganttChart = new NewGantt.AbsoluteGantChartPolicy_New(Settings.Current);
            ganttChart.GUID = guid;
            Session.GanttChartPolicy = ganttChart;

            // Missing Width or Height attributes fall back to the current field value, which is 0,
            // so a file without a size yields an empty 0x0 saved size.
            savedSize = new SizeF();
            savedSize.Width = NodeExt.Get<float>(xpni, XMLFileFieldName.Width, savedSize.Width);
            savedSize.Height = NodeExt.Get<float>(xpni, XMLFileFieldName.Height, savedSize.Height);

            // When placed into a presentation, the drawing size comes from the presentation
            // dimensions, and the stored size is kept only as SavedSize for later comparison.
            if (presentationInfo != null)
            {
                chartSize = Session.Presentation.CalculateChartSize(presentationInfo.Width, presentationInfo.Height);
                ganttChart.Size = chartSize;
                ganttChart.InitializeChartData();
                ganttChart.SavedSize = savedSize;
            }
            else
            {
                // For a standalone file the creation and modification dates and the output fonts
                // come from this node. In the presentation case ReadChartFromPPTorVDX has already
                // read them from the presentation-info node.
                data = xpni.Current.GetAttribute(XMLFileFieldName.DateCreated, string.Empty);
                if (data != string.Empty)
                    Session.Presentation.DateCreated = XmlConvert.ToDateTime(data, XmlDateTimeSerializationMode.Local);

                data = xpni.Current.GetAttribute(XMLFileFieldName.DateModified, string.Empty);
                if (data != string.Empty)
                    Session.Presentation.DateModified = XmlConvert.ToDateTime(data, XmlDateTimeSerializationMode.Local);

                data = xpni.Current.GetAttribute(XMLFileFieldName.OutputFontName, string.Empty);
                if (data != string.Empty)
                {
                    Session.Presentation.OutputFontName = data;                   
                }

                data = xpni.Current.GetAttribute(XMLFileFieldName.FarEastOutputFontName, string.Empty);
                if (data != string.Empty)
                    Session.Presentation.FarEastOutputFontName = data;

                // Standalone charts are drawn at exactly their stored size, so chart size and
                // saved size are the same value.
                chartSize = savedSize;
                ganttChart.Size = savedSize;
                ganttChart.InitializeChartData();
            }

            // The scale factor depends on the final height, so it is adjusted only after either
            // branch has set the size.
            Session.Presentation.AdjustChartScaleFactor(ganttChart.Size.Height);
            Settings.Current.GetFitTestParameters(ganttChart.GeneralizedType);

            data = xpni.Current.GetAttribute(XMLFileFieldName.CreatedVersion, string.Empty);
            if (data != string.Empty)
                ganttChart.CreatedVersion = data;

            data = xpni.Current.GetAttribute(XMLFileFieldName.ModifiedVersion, string.Empty);
            if (data != string.Empty)
                ganttChart.ModifiedVersion = data;

            // The style is set to MultiColor here whatever ChartStyle value the writer stored.
            ganttChart.ChartStyle = FormatChartStyleEnum.MultiColor;

            data = xpni.Current.GetAttribute(XMLFileFieldName.PaletteName, string.Empty);
            if (data != string.Empty)
                ganttChart.PaletteName = data;

            data = xpni.Current.GetAttribute(XMLFileFieldName.BackgroundTransparency, string.Empty);
            if (data != string.Empty)
                ganttChart.BackgroundTransparency = XmlConvert.ToDouble(data);

            // Each font setting that is missing from the file falls back to the matching
            // Settings.Current default. Custom flags default to false.
            ganttChart.DefaultFontName = NodeExt.Get<string>(xpni.Current, XMLFileFieldName.DefaultFontName, Settings.Current.OutputFontName);
            ganttChart.FontIsCustom = NodeExt.Get<bool>(xpni.Current, XMLFileFieldName.FontIsCustom, false);
            ganttChart.RotateAndFlipAsianCharacters = NodeExt.Get<bool>(xpni.Current, XMLFileFieldName.RotateAndFlipAsianCharacters, Settings.Current.RotateAndFlipEnabled);
            ganttChart.EnableAsianFont = NodeExt.Get<bool>(xpni.Current, XMLFileFieldName.EnableAsianFont, Settings.Current.FarEastFontDefined);
            ganttChart.AsianFontIsCustom = NodeExt.Get<bool>(xpni.Current, XMLFileFieldName.AsianFontIsCustom, false);
            ganttChart.DefaultAsianFontName = NodeExt.Get<string>(xpni.Current, XMLFileFieldName.DefaultAsianFontName, Settings.Current.FarEastOutputFontName);

            // A stored output format wins. Otherwise the configured default is used, replaced by
            // v7Style when charts are saved grouped. The writer omits this attribute when it
            // equals the default, so a default format round-trips through the else branch.
            data = xpni.Current.GetAttribute(XMLFileFieldName.OutputFormat_, string.Empty);
            if (data != string.Empty)
            {
                ganttChart.OutputFormat = data;
            }
            else
            {
                ganttChart.OutputFormat = Settings.Current.DefaultOutputFormat;
                if (Settings.Current.SaveChartAsGrouped)
                {
                    ganttChart.OutputFormat = XMLFileFieldName.v7Style;
                }
            }

            // True only when the chart goes into a presentation whose XmlNumberFormat text
            // includes the presentation-number-format marker. In that case the presentation's
            // separators can take priority over the file's.
            usePresentationNumberFormat = presentationInfo != null
                                          && presentationInfo.XmlNumberFormat != null
                                          && presentationInfo.XmlNumberFormat.Contains(XMLFileFieldName.PresentationNumberFormat);

            // hasCustomSettings records whether the attribute exists at all, and isCustomSettings
            // holds its value. The separator rules below need both facts.
            hasCustomSettings = false;
            data = xpni.Current.GetAttribute(XMLFileFieldName.IsCustomSettings, string.Empty);
            if (data != string.Empty)
                hasCustomSettings = true;
            isCustomSettings = NodeExt.Get<bool>(xpni, XMLFileFieldName.IsCustomSettings, false);
            ganttChart.NumberFormatSettings.IsCustomSettings = isCustomSettings;
            new ChartFactory.XMLAttributesReader(xpni.Current);

            data = xpni.Current.GetAttribute(XMLFileFieldName.DecimalSeparator, string.Empty);
            if (data != string.Empty)
            {
                // The file's separator is skipped only when the attribute says "not custom" and
                // the presentation supplies a number format. Example: hasCustomSettings true,
                // isCustomSettings false, usePresentationNumberFormat true gives false || false ||
                // false, so the presentation's separator stays. With no attribute at all the
                // separator is applied and the chart is marked custom.
                if (!hasCustomSettings || isCustomSettings || !usePresentationNumberFormat)
                {
                    NumberFormat.DecimalSeparator = data;
                    NumberFormat.CustomDecimalSeparator = true;
                    if (!hasCustomSettings || isCustomSettings)
                        ganttChart.NumberFormatSettings.IsCustomSettings = true;
                    ganttChart.NumberFormatSettings.DecimalSeparator = data;
                }
            }
            else
            {
                // With no separator stored, the global custom flag is cleared and the chart falls
                // back to the registry separator.
                NumberFormat.CustomDecimalSeparator = false;
                ganttChart.NumberFormatSettings.DecimalSeparator = NumberFormat.RegistryDecimalSeparator;
            }

            data = xpni.Current.GetAttribute(XMLFileFieldName.ThousandsSeparator, string.Empty);
            if (data != string.Empty)
            {
                // Same decision as for the decimal separator, applied to the thousands separator.
                if (!hasCustomSettings || isCustomSettings || !usePresentationNumberFormat)
                {
                    NumberFormat.ThousandSeparator = data;
                    NumberFormat.CustomThousandSeparator = true;
                    if (!hasCustomSettings || isCustomSettings)
                        ganttChart.NumberFormatSettings.IsCustomSettings = true;
                    ganttChart.NumberFormatSettings.ThousandSeparator = data;
                }
            }
            else
            {
                // A missing thousands separator falls back to the registry value, as the decimal
                // separator does.
                NumberFormat.CustomThousandSeparator = false;
                ganttChart.NumberFormatSettings.ThousandSeparator = NumberFormat.RegistryThousandSeparator;
            }

            // The negative number style is taken from the file unless the chart is not custom and
            // the presentation supplies the format. A missing attribute keeps the current global
            // style.
            if (isCustomSettings || !usePresentationNumberFormat)
            {
                NegativeNumberFormatStyleEnum negFormat = NodeExt.Get<NegativeNumberFormatStyleEnum>(xpni.Current, XMLFileFieldName.XpathNegativeNumberFormat, NumberFormat.NegativeNumberFormat);
                // The parentheses flag overrides the stored style with NoDash. This mirrors the
                // writer, which stores NoDash as DashBefore plus the flag.
                if (NodeExt.Get<bool>(xpni.Current, XMLFileFieldName.XpathUseParenthesesForNegativeNumbers, false))
                {
                    negFormat = NegativeNumberFormatStyleEnum.NoDash;
                }
                ganttChart.NumberFormatSettings.NegativeNumberFormat = NumberFormat.NegativeNumberFormat = negFormat;
            }

            // Any explicit IsCustomSettings attribute, true or false, marks both global separators
            // as custom after the per-separator logic has run.
            if (hasCustomSettings)
            {
                NumberFormat.CustomThousandSeparator = NumberFormat.CustomDecimalSeparator = true;
            }

            // The currency table is replaced as a whole. Items are gathered both from a
            // NumberFormatResource section and from direct children of the convert-data element.
            NumberFormat.CustomCurrencies = new NumberFormat.WizardCurrencies();
            xpni = nav.Select("//NumberFormatResource/NumberFormatItem | //" + XMLFileFieldName.ConvertData + "/" + XMLFileFieldName.NumberFormatItem);
            while (xpni.MoveNext())
            {
                currencyString = "";
                data = xpni.Current.GetAttribute(XMLFileFieldName.ID, string.Empty);
                // Items without an ID are skipped. For duplicate IDs the first item wins, because
                // later ones fail the ContainsKey check.
                if (data == string.Empty)
                    continue;

                currencyString = data;

                isBeforeNumber = false;
                data = xpni.Current.GetAttribute(XMLFileFieldName.IsBeforeNumber, string.Empty);
                if (data != string.Empty)
                    isBeforeNumber = XmlConvert.ToBoolean(data);

                // A missing Spaces attribute means no spaces between the currency text and the
                // number. A non-integer value makes XmlConvert throw.
                spaces = 0;
                data = xpni.Current.GetAttribute(XMLFileFieldName.Spaces, string.Empty);
                if (data != string.Empty)
                    spaces = XmlConvert.ToInt32(data);

                NumberFormat.Currency localCurrency = new NumberFormat.Currency(isBeforeNumber, spaces, currencyString);

                if (!NumberFormat.CustomCurrencies.ContainsKey(currencyString))
                    NumberFormat.CustomCurrencies.AddCurrency(localCurrency);
            }

            // The unit table is replaced as a whole, with the same skip and first-wins rules as
            // currencies. Note that the Unit constructor takes spacesAfter before spacesBefore.
            NumberFormat.CustomUnits = new NumberFormat.WizardUnits();
            xpni = nav.Select(XMLFileFieldName.XpathUnits);
            while (xpni.MoveNext())
            {
                string key = "";
                data = xpni.Current.GetAttribute(XMLFileFieldName.ID, string.Empty);
                if (data == string.Empty)
                    continue;

                key = data;
                int spacesBefore = 0;
                data = xpni.Current.GetAttribute(XMLFileFieldName.SpacesBefore, string.Empty);
                if (data != string.Empty)
                {
                    spacesBefore = XmlConvert.ToInt32(data);
                }
                int spacesAfter = 0;
                data = xpni.Current.GetAttribute(XMLFileFieldName.SpacesAfter, string.Empty);
                if (data != string.Empty)
                {
                    spacesAfter = XmlConvert.ToInt32(data);
                }

                NumberFormat.Unit localUnit = new NumberFormat.Unit(spacesAfter, spacesBefore, key);
                if (!NumberFormat.CustomUnits.ContainsKey(key))
                {
                    NumberFormat.CustomUnits.AddUnit(localUnit);
                }
            }

            // Cancelling here returns null after the session chart and the global number formats
            // have already been changed. Those changes are not rolled back.
            if (isBackgroundCancelled)
                return null;

            BackgroundWorkerReportProgress("...Loading Theme");
            // The embedded theme is applied unless a theme refresh was requested, though it is
            // still applied when only borders are being updated. The chart's settings are
            // reapplied only when a theme node was actually found.
            if (!RefreshTheme || Session.UpdateOnlyBorders)
            {
                if (InitializeThemeFromXml(nav.Select(XMLFileFieldName.XpathTheme), true))
                    ganttChart.ApplySettings(Settings.Current);
            }

            if (isBackgroundCancelled)
                return null;

            BackgroundWorkerReportProgress("...Loading Styles");

            // Same marker test as for number formats, this time for the presentation date format.
            usePresentationDateFormat = presentationInfo != null
                                        && presentationInfo.XmlNumberFormat != null
                                        && presentationInfo.XmlNumberFormat.Contains(XMLFileFieldName.PresentationDateFormat);

            // restore date culture
            dateCultureID = Settings.Current.DateCultureID;
            // The current date settings are captured before the styles are read, so the
            // presentation's values can be reapplied afterwards if the chart's own format is not
            // custom.
            dateFormatString = Settings.Current.DateFormatString;
            // Deserializes the stored style information into the chart and its style controller.
            ReadStyle(nav);

            // Only when the chart's date format is not custom and the presentation supplies one
            // are the captured values put back. Timeline labels are rebuilt both before and after
            // the format and culture change.
            if (!ganttChart.StyleController.DateFormatIsCustom && usePresentationDateFormat)
            {
                if (ganttChart.StyleController.DateFormat != dateFormatString || ganttChart.StyleController.CultureID != dateCultureID)
                {
                    ganttChart.UpdateTimelineLablesText();
                    ganttChart.StyleController.DateFormat = dateFormatString;
                    ganttChart.StyleController.CultureID = dateCultureID;
                    ganttChart.UpdateTimelineLablesText();
                }
            }

            if (isBackgroundCancelled)
                return null;

            BackgroundWorkerReportProgress("...Initializing Chart");
            // The size and saved size computed at the start are assigned again after themes and
            // styles have been applied.
            ganttChart.Size = chartSize;
            ganttChart.SavedSize = savedSize;

            if (isBackgroundCancelled)
                return null;

            // keep or update theme
            if ((RefreshTheme || Session.UpdateOnlyBorders))
            {
                // Both flags are one-shot: a refresh request is consumed here, and an only-borders
                // update is cleared for the next file without applying PM settings.
                RefreshTheme = false;
                if (Session.UpdateOnlyBorders)
                    Session.UpdateOnlyBorders = false; // reset for next file
                else
                    ganttChart.ApplyPMSettings(true);
            }

            if (isBackgroundCancelled)
                return null;

            BackgroundWorkerReportProgress("...Checking Label Plausibility");

            if (isBackgroundCancelled)
                return null;

            BackgroundWorkerReportProgress("...Recalculating Chart");
            // Layout is recalculated first, and the value range is then set from the recalculated
            // chart.
            ganttChart.RecalculateChart();
            ganttChart.SetMinimumAndMaximum();

            // The field is cleared so this instance no longer holds the chart once it has been
            // returned.
            NewGantt.AbsoluteGantChartPolicy_New result = ganttChart;
            ganttChart = null;
            return result;
        }

        private void ReadStyle(XPathNavigator nav)
        {
            // Fills both the chart and its style controller from the node at
            // XpathXMLStyleInformation.
            NewGantt.ObjectSerializer.DeserializeMeX(ganttChart, nav, XMLFileFieldName.XpathXMLStyleInformation, ganttChart.StyleController);
        }

        /// <summary>
        /// Prepares the session presentation from the document's presentation-info node, using
        /// pInfo for fallbacks, and then loads the default theme and the template theme. It runs
        /// before the chart itself is created.
        /// </summary>
        private void ReadChartFromPPTorVDX(XPathDocument chartDocument, PresentationInfoX pInfo)
        {
            XPathNodeIterator xpni;
            string data;
            string presentationType;
            string office;
            string paperSize;
            int langID;
            int bg;

            xpni = chartDocument.CreateNavigator().Select(XMLFileFieldName.XpathPresentationInfo);
            xpni.MoveNext();

            presentationType = xpni.Current.GetAttribute(XMLFileFieldName.PresentationType, string.Empty);
            office = xpni.Current.GetAttribute(XMLFileFieldName.Office, string.Empty);
            // A non-empty CreatedBy attribute forces the office value to v7Style and clears
            // pInfo.Office, so the later merge receives an empty office.
            if (xpni.Current.GetAttribute(XMLFileFieldName.CreatedBy, "").Length > 0)
            {
                office = XmlFileSettings.v7Style;
                pInfo.Office = "";
            }

            paperSize = xpni.Current.GetAttribute(XMLFileFieldName.PaperSize, string.Empty);
            // The language ID defaults to the presentation's value. A stored value that does not
            // parse is ignored by the empty catch, and the default is kept.
            langID = (int)pInfo.LLanguageID;
            bg = pInfo.BackgroundRGB;
            try
            {
                data = xpni.Current.GetAttribute(XMLFileFieldName.LangID, string.Empty);
                if (data != string.Empty)
                    langID = XmlConvert.ToInt32(data);
            }
            catch { }

            // An office missing from the file falls back to pInfo.Office. After the CreatedBy
            // branch the office is already v7Style, so no fallback happens.
            if (office == "")
            {
                office = pInfo.Office;
            }
            // The background intensity passed in is derived from the presentation background color
            // rather than read from the file.
            Session.InitNewChartInfoFromPPT(office,
                                            presentationType,
                                            paperSize,
                                            bg,
                                            WizColor.GetIntensity(bg).ToString(),
                                            pInfo.Width,
                                            pInfo.Height,
                                            langID, string.Empty, pInfo.XmlNumberFormat);

            data = xpni.Current.GetAttribute(XMLFileFieldName.DateCreated, string.Empty);
            if (data != string.Empty)
                Session.Presentation.DateCreated = XmlConvert.ToDateTime(data, XmlDateTimeSerializationMode.Local);

            data = xpni.Current.GetAttribute(XMLFileFieldName.DateModified, string.Empty);
            if (data != string.Empty)
                Session.Presentation.DateModified = XmlConvert.ToDateTime(data, XmlDateTimeSerializationMode.Local);

            data = xpni.Current.GetAttribute(XMLFileFieldName.OutputFontName, string.Empty);
            if (data != string.Empty)
            {
                Session.Presentation.OutputFontName = data;                   
            }

            data = xpni.Current.GetAttribute(XMLFileFieldName.FarEastOutputFontName, string.Empty);
            if (data != string.Empty)
                Session.Presentation.FarEastOutputFontName = data;

            // The presentation's own values are merged in after the file-based initialization.
            Session.MergeChartInfo(pInfo.Office,
                                   pInfo.PresentationType,
                                   pInfo.PaperSize,
                                   pInfo.BackgroundRGB,
                                   pInfo.BackgroundIntensity,
                                   pInfo.Width,
                                   pInfo.Height,
                                   pInfo.XmlNumberFormat);

            // The default theme is loaded first without fonts and segment borders, then the
            // template theme is loaded with fonts. Where both set a value, the template theme's
            // value remains.
            if (!String.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                LoadTheme(Settings.Current.DefaultThemeFilePath, null, true);

            Session.Presentation.Template = pInfo.Template;
            // With a null chart the template theme's fonts change only Settings.Current, because
            // no chart exists yet.
            TemplateThemeIsLoaded = LoadThemeForTemplate((IChartPolicyBase)null);
        }

        /// <summary>
        /// Writes the chart into wizData. It returns false if XML writing threw, with the error
        /// logged.
        /// </summary>
        public static bool WriteChart(IChartPolicyBase chart, MemoryStream wizData)
        {
            GanttChartXmlConverter gc = new GanttChartXmlConverter();
            return gc.writeChart3(chart, wizData);
        }

        private bool writeChart3(IChartPolicyBase chart, MemoryStream wizData)
        {
            // The stream length before writing is kept so it can be appended after the XML as a
            // trailer. Example: an empty stream records 0, and the trailer is the 8-byte long 0.
            long len = wizData.Length;

            XmlWriterSettings xws = new XmlWriterSettings();
            // Character checking is off, so text containing characters that are invalid in XML is
            // written as is instead of throwing.
            xws.CheckCharacters = false;
            XmlWriter XMLWriter = XmlWriter.Create(wizData, xws);

            try
            {
                // Goes through the static overload, so a second instance does the actual writing.
                WriteChart(chart, XMLWriter);
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Error saving as XML", ex);
                return false;
            }
            finally
            {
                // The writer is flushed even on failure, so all XML written so far reaches the
                // stream before the trailer.
                XMLWriter.Flush();
            }

            if (Settings.Current.SaveBinary == true) // if saved in WIZ or PPT
            {
                // The BinaryWriter is left undisposed because disposing it would also close
                // wizData.
                BinaryWriter bw = new BinaryWriter(wizData);
                bw.Write(len);
                bw.Flush();
            }

            ganttChart = null;

            return true;
        }

        public static void WriteChart(IChartPolicyBase chart, XmlWriter XMLWriter)
        {
            GanttChartXmlConverter gc = new GanttChartXmlConverter();
            gc.WriteChart2(chart, XMLWriter);
        }

        /// <summary>
        /// Writes one convert-data element. Most attributes come through the IChartPolicyBase
        /// interface, while the number format settings and the style come from the chart cast to
        /// the Gantt type.
        /// </summary>
        public void WriteChart2(IChartPolicyBase chart, XmlWriter XMLWriter)
        {
            ganttChart = chart as NewGantt.AbsoluteGantChartPolicy_New;
            xmlWriter = XMLWriter;

            xmlWriter.WriteStartElement(XMLFileFieldName.ConvertData);
            // Declares the schema namespace prefix on the root element.
            xmlWriter.WriteAttributeString(XMLFileFieldName.XmlnsPrefix, XMLFileFieldName.SchemaPrefix, null, XMLFileFieldName.SchemaNamespace);
            xmlWriter.WriteAttributeString(XMLFileFieldName.Version, Assembly.GetExecutingAssembly().GetName().Version.ToString());
            xmlWriter.WriteAttributeString(XMLFileFieldName.ChartType, XmlConvert.ToString((int)chart.ChartType));
            if (chart.GeneralizedType != GeneralizedType.None)
                xmlWriter.WriteAttributeString(XMLFileFieldName.GeneralizedType, chart.GeneralizedType.ToString());
            xmlWriter.WriteAttributeString(XMLFileFieldName.GUID, XmlConvert.ToString(chart.GUID));
            xmlWriter.WriteAttributeString(XMLFileFieldName.PresentationType, Session.Presentation.PresentationType);
            // Office is written empty.
            xmlWriter.WriteAttributeString(XMLFileFieldName.Office, "");
            xmlWriter.WriteAttributeString(XMLFileFieldName.CreatedBy, XMLFileFieldName.CreatedByValue);

            xmlWriter.WriteAttributeString(XMLFileFieldName.PaperSize, Session.Presentation.PaperSize);
            xmlWriter.WriteAttributeString(XMLFileFieldName.LangID, XmlConvert.ToString(Session.Presentation.LangID));
            xmlWriter.WriteAttributeString(XMLFileFieldName.BackgroundRGB, XmlConvert.ToString(Session.Presentation.WizardBackgroundColor.Color.ToArgb()));
            xmlWriter.WriteAttributeString(XMLFileFieldName.DateCreated, XmlConvert.ToString(Session.Presentation.DateCreated, XmlDateTimeSerializationMode.Local));
            // The modified time is written as local time and the accessed time as UTC, both taken
            // at the moment of writing.
            xmlWriter.WriteAttributeString(XMLFileFieldName.DateModified, XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Local));
            xmlWriter.WriteAttributeString(XMLFileFieldName.DateAccessed, XmlConvert.ToString(DateTime.Now, XmlDateTimeSerializationMode.Utc));
            xmlWriter.WriteAttributeString(XMLFileFieldName.OutputFontName, Session.Presentation.OutputFontName);
            xmlWriter.WriteAttributeString(XMLFileFieldName.FarEastOutputFontName, Session.Presentation.FarEastOutputFontName);

            // save the size (if present - since it may not be if converting from PPT)
            if (!chart.Size.IsEmpty)
            {
                // Width and height are written only for a non-empty size. The reader treats a
                // missing size as 0x0.
                xmlWriter.WriteAttributeString(XMLFileFieldName.Width, XmlConvert.ToString(chart.Size.Width));
                xmlWriter.WriteAttributeString(XMLFileFieldName.Height, XmlConvert.ToString(chart.Size.Height));
            }

            xmlWriter.WriteAttributeString(XMLFileFieldName.CreatedVersion, chart.CreatedVersion);
            if (chart.ModifiedVersion != string.Empty)
                xmlWriter.WriteAttributeString(XMLFileFieldName.ModifiedVersion, chart.ChartVersion);
            xmlWriter.WriteAttributeString(XMLFileFieldName.ChartStyle, XmlConvert.ToString((int)chart.ChartStyle));

            if (chart.PaletteName != "")
                xmlWriter.WriteAttributeString(XMLFileFieldName.PaletteName, chart.PaletteName);
            // save the background Transparency
            xmlWriter.WriteAttributeString(XMLFileFieldName.BackgroundTransparency, XmlConvert.ToString(chart.BackgroundTransparency));

            xmlWriter.WriteAttributeString(XMLFileFieldName.DefaultFontName, chart.DefaultFontName);
            xmlWriter.WriteAttributeString(XMLFileFieldName.FontIsCustom, XmlConvert.ToString(chart.FontIsCustom));
            xmlWriter.WriteAttributeString(XMLFileFieldName.DefaultAsianFontName, chart.DefaultAsianFontName);
            xmlWriter.WriteAttributeString(XMLFileFieldName.AsianFontIsCustom, XmlConvert.ToString(chart.AsianFontIsCustom));
            xmlWriter.WriteAttributeString(XMLFileFieldName.RotateAndFlipAsianCharacters, XmlConvert.ToString(chart.RotateAndFlipAsianCharacters));
            xmlWriter.WriteAttributeString(XMLFileFieldName.EnableAsianFont, XmlConvert.ToString(chart.EnableAsianFont));

            // save the number format settings
            if (chart.OutputFormat != Settings.Current.DefaultOutputFormat)
                xmlWriter.WriteAttributeString(XMLFileFieldName.OutputFormat_, chart.OutputFormat);

            // The flag and both separators are always written. On reading this means
            // hasCustomSettings is true, so both global separators become custom.
            xmlWriter.WriteAttributeString(XMLFileFieldName.IsCustomSettings, XmlConvert.ToString(this.ganttChart.NumberFormatSettings.IsCustomSettings));
            xmlWriter.WriteAttributeString(XMLFileFieldName.DecimalSeparator, this.ganttChart.NumberFormatSettings.DecimalSeparator);
            xmlWriter.WriteAttributeString(XMLFileFieldName.ThousandsSeparator, this.ganttChart.NumberFormatSettings.ThousandSeparator);

            // NoDash is stored as DashBefore plus a parentheses flag, which the reader turns back
            // into NoDash.
            NegativeNumberFormatStyleEnum negStyle = this.ganttChart.NumberFormatSettings.NegativeNumberFormat;
            if (this.ganttChart.NumberFormatSettings.NegativeNumberFormat == NegativeNumberFormatStyleEnum.NoDash)
            {
                negStyle = NegativeNumberFormatStyleEnum.DashBefore;
                xmlWriter.WriteAttributeString(XMLFileFieldName.UseParenthesesForNegativeNumbers, XmlConvert.ToString(true));
            }

            xmlWriter.WriteAttributeString(XMLFileFieldName.NegativeNumberFormat, "" + XmlConvert.ToString((int)negStyle));

            xmlWriter.WriteAttributeString(XMLFileFieldName.LabelsLocked, XmlConvert.ToString(chart.LabelsLocked));
            // Each fit-test value is written only when it differs from the defaults for the
            // chart's generalized type, so unchanged charts keep following the defaults.
            FitTestParameters defaultFitTest = Settings.Current.GetFitTestParameters(chart.GeneralizedType);

            if (chart.FitTestFontSizeDecrement != defaultFitTest.PointSizeDecrement)
                xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestFontDecrement, XmlConvert.ToString(chart.FitTestFontSizeDecrement));
            if (chart.FitTestFontSizeSpread != defaultFitTest.PointSizeRange)
                xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestFontSpread, XmlConvert.ToString(chart.FitTestFontSizeSpread));
            if (chart.FitTestMaximumFontSize != defaultFitTest.PointSizeBegin)
                xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestMaxFont, XmlConvert.ToString(chart.FitTestMaximumFontSize));
            if (chart.FitTestMinimumFontSize != defaultFitTest.PointSizeEnd)
                xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestMinFont, XmlConvert.ToString(chart.FitTestMinimumFontSize));
            if (chart.FitTestQuotient != defaultFitTest.Quotient)
                xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestDivisor, XmlConvert.ToString(chart.FitTestQuotient));

            if (chart.FitTestSmartPlaceMinimumFontSize != defaultFitTest.MinimumSmartPlacePointSize)
                xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestMinFontSmartPlace, XmlConvert.ToString(chart.FitTestSmartPlaceMinimumFontSize));

            xmlWriter.WriteAttributeString(XMLFileFieldName.FitTestFont, XmlConvert.ToString(chart.MaximumFontPoint));

            // CustomFitTest is written only when it is false.
            if (!chart.CustomFitTest)
                xmlWriter.WriteAttributeString(XMLFileFieldName.CustomFitTest, XmlConvert.ToString(chart.CustomFitTest));

            // The theme is written as a child element. It must come after the last attribute,
            // because XmlWriter accepts no attributes once child content has started.
            WriteTheme(xmlWriter);

            //write Currency
            foreach (NumberFormat.Currency c in NumberFormat.CustomCurrencies.GetCurrencies())
            {
                // Currencies with empty text are skipped, which matches the reader skipping items
                // without an ID.
                if (string.IsNullOrEmpty(c.Text))
                    continue;

                xmlWriter.WriteStartElement(XMLFileFieldName.NumberFormatItem);
                xmlWriter.WriteAttributeString(XMLFileFieldName.ID, c.Text);
                xmlWriter.WriteAttributeString(XMLFileFieldName.IsBeforeNumber, XmlConvert.ToString(c.IsBeforeNumber));
                xmlWriter.WriteAttributeString(XMLFileFieldName.Spaces, XmlConvert.ToString(c.Spaces));
                xmlWriter.WriteEndElement();
            }
            // write unit
            foreach (NumberFormat.Unit u in NumberFormat.CustomUnits.GetUnits())
            {
                // Units with empty text are skipped in the same way as currencies.
                if (string.IsNullOrEmpty(u.Text))
                    continue;

                xmlWriter.WriteStartElement(XMLFileFieldName.UnitsItem);
                xmlWriter.WriteAttributeString(XMLFileFieldName.ID, u.Text);
                xmlWriter.WriteAttributeString(XMLFileFieldName.SpacesAfter, XmlConvert.ToString(u.SpacesAfter));
                xmlWriter.WriteAttributeString(XMLFileFieldName.SpacesBefore, XmlConvert.ToString(u.SpacesBefore));
                xmlWriter.WriteEndElement();
            }

            // The style goes last and closes the convert-data element's content.
            WriteStyle();

            xmlWriter.WriteEndElement();
            ganttChart = null;
        }

        private void WriteStyle()
        {
            xmlWriter.WriteStartElement(XMLFileFieldName.XpathXMLStyleInformation);
            NewGantt.ObjectSerializer.SerializeMe(ganttChart, xmlWriter);
            xmlWriter.WriteEndElement();
        }


        #region theme loading stuff
        /// <summary>
        /// Loads the theme that belongs to the session presentation's template into the given
        /// chart, or only into global settings when the chart is null.
        /// </summary>
        public static bool LoadThemeForTemplate(IChartPolicyBase chartPolicy)
        {
            GanttChartXmlConverter gc = new GanttChartXmlConverter();
            return gc.LoadThemeForTemplate2(chartPolicy);
        }

        public bool LoadThemeForTemplate2(IChartPolicyBase chartPolicy)
        {
            return LoadThemeForTemplate(Session.Presentation.Template, chartPolicy);
        }

        /// <summary>
        /// Template "Blue" maps to "Blue.thme", which is resolved through the themes folder
        /// settings. It returns false when there is no template or no file is found, and otherwise
        /// the result of LoadTheme2.
        /// </summary>
        public bool LoadThemeForTemplate(string template, IChartPolicyBase chartPolicy)
        {
            string themeFileName;
            string themeFilePath;

            if (String.IsNullOrEmpty(template))
                return false;  // no template

            themeFileName = template + ".thme";
            themeFilePath = Settings.Current.Themes.GetFilePath(themeFileName);
            if (themeFilePath == null)
                return false;

            return LoadTheme2(themeFilePath, chartPolicy, false);
        }

        /// <summary>
        /// Loads the configured default theme without fonts and segment borders. It returns false
        /// when no default is configured.
        /// </summary>
        public bool LoadDefaultTheme()
        {
            if (string.IsNullOrEmpty(Settings.Current.DefaultThemeFilePath))
                return false;

            return LoadTheme2(Settings.Current.DefaultThemeFilePath, null, true);
        }

        /// <summary>
        /// noFontsAndSegmentBorders set to true keeps the current output fonts and skips the
        /// theme's font names.
        /// </summary>
        public static bool LoadTheme(string fileName, IChartPolicyBase chartPolicy, bool noFontsAndSegmentBorders = false)
        {
            GanttChartXmlConverter gc = new GanttChartXmlConverter();

            return gc.LoadTheme2(fileName, chartPolicy, noFontsAndSegmentBorders);
        }

        /// <summary>
        /// Returns false for a missing file or for any exception while parsing or applying, and the
        /// exception is logged. A partly applied theme is not rolled back.
        /// </summary>
        private bool LoadTheme2(string fileName, IChartPolicyBase chartPolicy, bool noFontsAndSegmentBorders = false)
        {
            try
            {
                if (File.Exists(fileName))
                {
                    xTheme theme = xTheme.FromXmlFile(fileName);
                    InitializeThemeFromXml(theme, chartPolicy, noFontsAndSegmentBorders);
                    return true;
                }
                else
                    return false;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Unable to load theme file: " + fileName, ex);
                return false;
            }
        }

        /// <summary>
        /// Builds a theme from the current global palette, draw orders and appearances, plus the
        /// fonts of ganttChart, and writes it to a file. Write errors are logged and return false.
        /// </summary>
        public bool SaveTheme(string fileName)
        {
            xTheme theme;

            theme = new xTheme();
            WriteTheme(theme);

            try
            {
                theme.ToXmlFile(fileName, true);
                return true;
            }
            catch (Exception ex)
            {
                Shell.Logger.LogError("Unable to save theme file: " + fileName, ex);

                return false;
            }
        }

        /// <summary>
        /// Builds the same theme snapshot as SaveTheme, but serializes it into the open writer as
        /// an element.
        /// </summary>
        private void WriteTheme(XmlWriter writer)
        {
            xTheme theme;
            theme = new xTheme();
            WriteTheme(theme);
            theme.ToXml(writer, true);
        }

        /// <summary>
        /// Uses only the first matched node and applies it to the chart being read. It returns
        /// false when the iterator is empty, which lets the caller skip ApplySettings.
        /// </summary>
        private bool InitializeThemeFromXml(XPathNodeIterator nav, bool noFontsAndSegmentBorders = false)
        {
            if (!nav.MoveNext()) return false;
            xTheme theme = new xTheme();
            theme.FromXml(nav.Current);
            InitializeThemeFromXml(theme, this.ganttChart, noFontsAndSegmentBorders);
            return true;
        }

        /// <summary>
        /// Captures fonts from the chart, and the palette, draw orders and Gantt appearance colors
        /// from global state. Colors are stored by name so the theme can be resolved again against
        /// a new palette.
        /// </summary>
        private void WriteTheme(xTheme xt)
        {
            xt.FontName = ganttChart.DefaultFontName;
            xt.FarEastFontName = ganttChart.DefaultAsianFontName;

            foreach (WizColor col in WizColor.WizardColors.SortedItemList)
            {
                // Each sub-reference is reduced to its name, or null when unset. The line width is
                // stored directly.
                ChartFactory.xColor xc = new ChartFactory.xColor(col.Name, col.DisplayOrderUI, col.Color,
                            (ChartFactory.xColor.ColorIntensityEnum)col.Intensity,
                            col.IsHighlightColor,
                            col.GroupID,
                            col.SubPatternBW == null ? null : col.SubPatternBW.Name,
                            col.SubBackgroundColorBW == null ? null : col.SubBackgroundColorBW.Name,
                            col.SubForegroundColorBW == null ? null : col.SubForegroundColorBW.Name,
                            col.SubLineColorBW == null ? null : col.SubLineColorBW.Name,
                            col.SubLineStyleBW == null ? null : col.SubLineStyleBW.Name,
                            col.SubLineWidthBW);

                // Palette entries are keyed by color name, so entries with the same name overwrite
                // one another.
                xt.Palette[xc.Name] = xc;
            }

            // Each draw order is converted from a SortedList of colors into key-to-name pairs.
            xt.BarsAndBubbles.BW = RegistryDrawOrder2DictConv(((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[RegistryDrawOrderEnum.ShapeBW]).Colors);
            xt.BarsAndBubbles.Color = RegistryDrawOrder2DictConv(((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[RegistryDrawOrderEnum.ShapeColor]).Colors);
            xt.BarsAndBubbles.NoShading = WizColor.NoShadingColor.Name;
            xt.BarsAndBubbles.BubblesNoShading = WizColor.BubblesNoShadingColor.Name;

            xt.DataSetMarkers.BW = RegistryDrawOrder2DictConv(((MarkersRegistryDrawOrder)Settings.Current.MarkersRegistryDrawOrders[RegistryDrawOrderEnum.MarkerBW]).Colors);
            xt.DataSetMarkers.Color = RegistryDrawOrder2DictConv(((MarkersRegistryDrawOrder)Settings.Current.MarkersRegistryDrawOrders[RegistryDrawOrderEnum.MarkerColor]).Colors);
            xt.DataSetMarkers.NoShading = WizColor.DataSetsNoShadingColor.Name;

            xt.LinesStyleOn.BW = RegistryDrawOrder2DictConv(((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesBW_StyleOn]).Colors);
            xt.LinesStyleOn.Color = RegistryDrawOrder2DictConv(((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesColor_StyleOn]).Colors);
            xt.LinesStyleOn.NoShading = GetNoShadingFromLinesRegistryDrawOrder(((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOn]).Colors);
            xt.LinesStyleOff.BW = RegistryDrawOrder2DictConv(((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesBW_StyleOff]).Colors);
            xt.LinesStyleOff.Color = RegistryDrawOrder2DictConv(((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesColor_StyleOff]).Colors);
            xt.LinesStyleOff.NoShading = GetNoShadingFromLinesRegistryDrawOrder(((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOff]).Colors);

            ChartAppearances ca = Settings.Current.ChartAppearance.Gantt;

            xt.Gantt[GanttColorsEnum.HeaderBackground.ToString()] = ca.Header.BackColor.Name;
            xt.Gantt[GanttColorsEnum.BorderAndLines.ToString()] = WizColor.GanttBorderAndLinesColor.Name;
            xt.Gantt[GanttColorsEnum.TaskList.ToString()] = ca.Task.BackColor.Name;
            xt.Gantt[GanttColorsEnum.TaskSeparators.ToString()] = ca.Task.BorderColor.Name;
            xt.Gantt[GanttColorsEnum.TaskShading.ToString()] = ca.TaskZebra.BackColor.Name;
            xt.Gantt[GanttColorsEnum.TaskGridlines.ToString()] = ca.TaskZebra.BorderColor.Name;

            // The period highlight and the time shading are both taken from the period zebra back
            // color. On reading, only TimeShading is applied back.
            xt.Gantt[GanttColorsEnum.TimePeriodHightlight.ToString()] = ca.PeriodZebra.BackColor.Name;
            xt.Gantt[GanttColorsEnum.TimeShading.ToString()] = ca.PeriodZebra.BackColor.Name;
            xt.Gantt[GanttColorsEnum.TimeSeparators.ToString()] = ca.PeriodZebra.BorderColor.Name;

            xt.Gantt[GanttColorsEnum.ProcessBackground.ToString()] = ca.Process.BackColor.Name;
            xt.Gantt[GanttColorsEnum.ProcessBorder.ToString()] = ca.Process.BorderColor.Name;
            xt.Gantt[GanttColorsEnum.ProcessBackgroundAlt.ToString()] = ca.ProcessAlt.BackColor.Name;
            xt.Gantt[GanttColorsEnum.ProcessBorderAlt.ToString()] = ca.ProcessAlt.BorderColor.Name;

            xt.Gantt[GanttColorsEnum.BarBackground.ToString()] = ca.Bar.BackColor.Name;
            xt.Gantt[GanttColorsEnum.BarBorder.ToString()] = ca.Bar.BorderColor.Name;
            xt.Gantt[GanttColorsEnum.BarBackgroundAlt.ToString()] = ca.BarAlt.BackColor.Name;
            xt.Gantt[GanttColorsEnum.BarBorderAlt.ToString()] = ca.BarAlt.BorderColor.Name;

            xt.Gantt[GanttColorsEnum.DateShading.ToString()] = ca.DateShading.BackColor.Name;
            xt.Gantt[GanttColorsEnum.DateShadingAlt.ToString()] = ca.DateShadingAlt.BackColor.Name;
            xt.Gantt[GanttColorsEnum.DateShadingBorder.ToString()] = ca.DateShading.BorderColor.Name;
            xt.Gantt[GanttColorsEnum.DateShadingBorderAlt.ToString()] = ca.DateShadingAlt.BorderColor.Name;

            xt.Gantt[GanttColorsEnum.Dateline.ToString()] = ca.DateLine.BackColor.Name;
            xt.Gantt[GanttColorsEnum.DatelineAlt.ToString()] = ca.DateLineAlt.BackColor.Name;
            xt.Gantt[GanttColorsEnum.Milestone.ToString()] = ca.Milestone.BackColor.Name;
            xt.Gantt[GanttColorsEnum.MilestoneAlt.ToString()] = ca.MilestoneAlt.BackColor.Name;
            xt.Gantt[GanttColorsEnum.LineBracket.ToString()] = ca.Line.BackColor.Name;
            xt.Gantt[GanttColorsEnum.LineBracketAlt.ToString()] = ca.LineAlt.BackColor.Name;
        }

        /// <summary>
        /// Applies a theme in a fixed order. Fonts come first, then the palette is rebuilt, then
        /// cross-references, draw orders and appearance colors are resolved by name against the new
        /// palette. Reversing this order would resolve names against the previous palette.
        /// </summary>
        private void InitializeThemeFromXml(xTheme xt, IChartPolicyBase chartPolicy, bool noFontsAndSegmentBorders)
        {
            // Font names update Settings.Current, and they update the chart only where its font is
            // not marked custom.
            if (!noFontsAndSegmentBorders)
            {
                if (xt.FontName != null)
                {
                    Settings.Current.OutputFontName = xt.FontName;
                    if (chartPolicy != null && !chartPolicy.FontIsCustom)
                        chartPolicy.DefaultFontName = xt.FontName;
                }
                if (xt.FarEastFontName != null)
                {
                    Settings.Current.FarEastOutputFontName = xt.FarEastFontName;                   
                    if (chartPolicy != null && !chartPolicy.AsianFontIsCustom)
                        chartPolicy.DefaultAsianFontName = xt.FarEastFontName;
                }
            }

            // The global palette is replaced. Theme entries whose conversion to WizColor yields
            // null are dropped.
            WizColor.WizardColors = new WizardColors(xt.Palette.Count); // reset the orig colors
            foreach (xColor xc in xt.Palette.Values)
            {
                WizColor col = (WizColor)xc;
                if (col != null)
                    WizColor.WizardColors.Add(col);
            }

            // now update the references
            foreach (WizColor wc in WizColor.WizardColors.SortedItemList)
            {
                // Colors converted from the theme still point at placeholder objects, so each
                // reference is replaced with the instance of the same name from the new palette or
                // pattern and line tables.
                if (wc.SubBackgroundColorBW != null)
                    wc.SubBackgroundColorBW = WizColor.WizardColors.GetByName(wc.SubBackgroundColorBW.Name);
                if (wc.SubForegroundColorBW != null)
                    wc.SubForegroundColorBW = WizColor.WizardColors.GetByName(wc.SubForegroundColorBW.Name);
                if (wc.SubPatternBW != null)
                    wc.SubPatternBW = PatternStyle.WizardPatterns.GetByName(wc.SubPatternBW.Name);
                if (wc.SubLineColorBW != null)
                    wc.SubLineColorBW = WizColor.WizardColors.GetByName(wc.SubLineColorBW.Name);
                if (wc.SubLineStyleBW != null)
                    wc.SubLineStyleBW = LineStyle.WizardLines.GetByName(wc.SubLineStyleBW.Name);
            }

            // BW orders are replaced only when the theme lists at least one entry. Color orders
            // are replaced whenever present, even when empty.
            if (xt.BarsAndBubbles.BW != null && xt.BarsAndBubbles.BW.Count > 0)
                ((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[RegistryDrawOrderEnum.ShapeBW]).Colors = RegistryDrawOrder2SortedListConv(xt.BarsAndBubbles.BW);
            if (xt.BarsAndBubbles.Color != null)
                ((ShapesRegistryDrawOrder)Settings.Current.ShapesRegistryDrawOrders[RegistryDrawOrderEnum.ShapeColor]).Colors = RegistryDrawOrder2SortedListConv(xt.BarsAndBubbles.Color);

            if (xt.DataSetMarkers.BW != null && xt.DataSetMarkers.BW.Count > 0)
                ((MarkersRegistryDrawOrder)Settings.Current.MarkersRegistryDrawOrders[RegistryDrawOrderEnum.MarkerBW]).Colors = RegistryDrawOrder2SortedListConv(xt.DataSetMarkers.BW);
            if (xt.DataSetMarkers.Color != null)
                ((MarkersRegistryDrawOrder)Settings.Current.MarkersRegistryDrawOrders[RegistryDrawOrderEnum.MarkerColor]).Colors = RegistryDrawOrder2SortedListConv(xt.DataSetMarkers.Color);

            if (xt.LinesStyleOn.BW != null && xt.LinesStyleOn.BW.Count > 0)
                ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesBW_StyleOn]).Colors = RegistryDrawOrder2SortedListConv(xt.LinesStyleOn.BW);
            if (xt.LinesStyleOff.BW != null && xt.LinesStyleOff.BW.Count > 0)
                ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesBW_StyleOff]).Colors = RegistryDrawOrder2SortedListConv(xt.LinesStyleOff.BW);

            if (xt.LinesStyleOn.Color != null)
                ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesColor_StyleOn]).Colors = RegistryDrawOrder2SortedListConv(xt.LinesStyleOn.Color);
            if (xt.LinesStyleOff.Color != null)
                ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesColor_StyleOff]).Colors = RegistryDrawOrder2SortedListConv(xt.LinesStyleOff.Color);

            // A no-shading name becomes a one-entry draw order, the inverse of
            // GetNoShadingFromLinesRegistryDrawOrder.
            if (xt.LinesStyleOn.NoShading != null)
                ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOn]).Colors = GetLinesRegistryDrawOrderFromNoShading(xt.LinesStyleOn.NoShading);
            if (xt.LinesStyleOff.NoShading != null)
                ((LinesRegistryDrawOrder)Settings.Current.LinesRegistryDrawOrders[RegistryDrawOrderEnum.LinesNoShading_StyleOff]).Colors = GetLinesRegistryDrawOrderFromNoShading(xt.LinesStyleOff.NoShading);

            NewGantt.ChartAppearances ca = Settings.Current.ChartAppearance.Gantt;

            // Each appearance color is changed only when the theme has its key. Unresolvable names
            // fall back to the lightest palette color.
            if (xt.Gantt.ContainsKey(GanttColorsEnum.HeaderBackground.ToString()))
                ca.Header.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.HeaderBackground.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.TaskShading.ToString()))
                ca.TaskZebra.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.TaskShading.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.TaskList.ToString()))
                ca.Task.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.TaskList.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.TaskGridlines.ToString()))
                ca.TaskZebra.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.TaskGridlines.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.TaskSeparators.ToString()))
                ca.Task.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.TaskSeparators.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.TimeShading.ToString()))
                ca.PeriodZebra.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.TimeShading.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.TimeSeparators.ToString()))
                ca.PeriodZebra.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.TimeSeparators.ToString()]);

            // Process and bar backgrounds have no default name and fall back to the darkest color
            // instead of the lightest.
            if (xt.Gantt.ContainsKey(GanttColorsEnum.ProcessBackground.ToString()))
                ca.Process.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.ProcessBackground.ToString()], "", false);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.ProcessBorder.ToString()))
                ca.Process.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.ProcessBorder.ToString()], XMLFileFieldName.DefaultProcessBorderColor, true);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.ProcessBackgroundAlt.ToString()))
                ca.ProcessAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.ProcessBackgroundAlt.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.ProcessBorderAlt.ToString()))
                ca.ProcessAlt.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.ProcessBorderAlt.ToString()], XMLFileFieldName.DefaultProcessBorderAltColor, true);

            if (xt.Gantt.ContainsKey(GanttColorsEnum.BarBackground.ToString()))
                ca.Bar.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.BarBackground.ToString()], "", false);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.BarBorder.ToString()))
                ca.Bar.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.BarBorder.ToString()], XMLFileFieldName.DefaultBarBorderColor, true);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.BarBackgroundAlt.ToString()))
                ca.BarAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.BarBackgroundAlt.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.BarBorderAlt.ToString()))
                ca.BarAlt.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.BarBorderAlt.ToString()], XMLFileFieldName.DefaultBarBorderAltColor, true);

            if (xt.Gantt.ContainsKey(GanttColorsEnum.DateShading.ToString()))
                ca.DateShading.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.DateShading.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.DateShadingAlt.ToString()))
                ca.DateShadingAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.DateShadingAlt.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.DateShadingBorder.ToString()))
                ca.DateShading.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.DateShadingBorder.ToString()]);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.DateShadingBorderAlt.ToString()))
                ca.DateShadingAlt.BorderColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.DateShadingBorderAlt.ToString()]);

            // One theme entry drives both line and bracket colors, and each has its own default
            // name.
            if (xt.Gantt.ContainsKey(GanttColorsEnum.LineBracket.ToString()))
            {
                ca.Line.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.LineBracket.ToString()], XMLFileFieldName.DefaultLineColor, true);
                ca.Bracket.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.LineBracket.ToString()], XMLFileFieldName.DefaultBracketColor, true);
            }
            if (xt.Gantt.ContainsKey(GanttColorsEnum.LineBracketAlt.ToString()))
            {
                ca.LineAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.LineBracketAlt.ToString()], XMLFileFieldName.DefaultLineAltColor, true);
                ca.BracketAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.LineBracketAlt.ToString()], XMLFileFieldName.DefaultBracketAltColor, true);
            }

            if (xt.Gantt.ContainsKey(GanttColorsEnum.Dateline.ToString()))
                ca.DateLine.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.Dateline.ToString()], XMLFileFieldName.DefaultDatelineColor, true);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.DatelineAlt.ToString()))
                ca.DateLineAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.DatelineAlt.ToString()], XMLFileFieldName.DefaultDatelineAltColor, true);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.Milestone.ToString()))
                ca.Milestone.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.Milestone.ToString()], XMLFileFieldName.DefaultMilestoneColor, true);
            if (xt.Gantt.ContainsKey(GanttColorsEnum.MilestoneAlt.ToString()))
                ca.MilestoneAlt.BackColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.MilestoneAlt.ToString()], XMLFileFieldName.DefaultMilestoneAltColor, true);

            // read borderAndLines
            if (xt.Gantt.ContainsKey(GanttColorsEnum.BorderAndLines.ToString()))
                WizColor.GanttBorderAndLinesColor = GetFromWizardColors(xt.Gantt[GanttColorsEnum.BorderAndLines.ToString()], XMLFileFieldName.DefaultBorderAndLinesColor, true);

            // Listeners are notified once, after all colors have been replaced.
            Session.OnColorPaletteChanged();
        }

        /// <summary>
        /// Returns the name of the color at index 0, which is the entry with the smallest key. It
        /// returns null when the list is null or empty, or when that entry is null. The loop body
        /// runs at most once.
        /// </summary>
        private string GetNoShadingFromLinesRegistryDrawOrder(SortedList sl)
        {
            while (true)
            {
                if (sl == null)
                    break;

                if (sl.Count == 0)
                    break;

                WizColor wc = (WizColor)sl.GetByIndex(0);
                if (wc != null)
                    return wc.Name;

                break;
            }
            return null;
        }

        /// <summary>
        /// Lookup order is the preferred name, then the default name, then the lightest or darkest
        /// palette color. Example: preferred "A" missing with default "" gives GetLightest() when
        /// retLightest is true. It returns null only when nothing matches and the palette is empty.
        /// </summary>
        private WizColor GetFromWizardColors(string preferredColorName, string defaultColorName = "", bool retLightest = true)
        {
            WizColor wc = null;

            wc = WizColor.WizardColors.GetByName(preferredColorName);

            if (wc == null)
                wc = WizColor.WizardColors.GetByName(defaultColorName);

            if (wc != null)
                return wc;

            // unable to get the requested color or a good default
            if (WizColor.WizardColors.Count <= 0)
                return null;

            if (retLightest == true)
                return WizColor.WizardColors.GetLightest();

            return WizColor.WizardColors.GetDarkest();
        }



        /// <summary>
        /// Each value must be a WizColor and each key a string. Any other type makes the casts
        /// throw.
        /// </summary>
        private Dictionary<string, string> RegistryDrawOrder2DictConv(SortedList sl)
        {
            var dic = new Dictionary<string, string>(sl.Count);

            foreach (var key in sl.Keys)
            {
                dic[(string)key] = ((WizColor)sl[key]).Name;
            }

            return dic;
        }

        /// <summary>
        /// Names not found in the current palette are dropped. Example: {"1":"A","2":"B"} with no
        /// color "B" yields a one-entry list.
        /// </summary>
        private SortedList RegistryDrawOrder2SortedListConv(Dictionary<string, string> dic)
        {
            SortedList sl = new SortedList(dic.Count);

            foreach (var key in dic.Keys)
            {
                WizColor wc = WizColor.WizardColors.GetByName(dic[(string)key]);
                if (wc != null)
                    sl[(string)key] = wc;
            }
            return sl;
        }

        /// <summary>
        /// The entry is stored under NoShadingKey even if the name is unknown. In that case its
        /// value is null, and GetNoShadingFromLinesRegistryDrawOrder returns null for it.
        /// </summary>
        private SortedList GetLinesRegistryDrawOrderFromNoShading(string namedColor)
        {
            WizColor wc = (WizColor)WizColor.WizardColors.GetByName(namedColor);

            SortedList tempList = new SortedList(1)
            {
                [XMLFileFieldName.NoShadingKey] = wc
            };

            return tempList;
        }
        #endregion
    }
}
