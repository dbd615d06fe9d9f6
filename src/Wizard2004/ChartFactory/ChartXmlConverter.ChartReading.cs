/*
 * Builds a chart object from a saved chart XML document, optionally as part of a presentation, and
 * returns it. ReadChart2 reads the root chart element's attributes in a fixed order: type and
 * identity first, then size, appearance, Excel source links, number formatting, currencies and
 * units. After that come layout, theme, axes and data. The partially built chart lives in the
 * converter's chart field, which helper methods such as ReadChartData, ToChartPolicy and LoadBar
 * work on. Several steps also write shared state in Session.Presentation, Settings.Current and the
 * static NumberFormat members. HandleConvertException is checked between steps and ends the load
 * early with null.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Wizard2004;
using SYROREL.Charts.Gantt;

namespace ChartFactory
{
    public partial class ChartXmlConverter
    {
        /// <summary>
        /// Reads the chart element's attributes and child elements into a new chart policy, running
        /// layout, recalculation and fit-test steps along the way. Returns null when
        /// HandleConvertException reports a problem between steps, and throws
        /// InvalidChartTypeException for Unknown or WizardNet types. With no presentationInfo, the
        /// file's dates, fonts and size are written into Session.Presentation. With
        /// presentationInfo, GetInfo runs first and the chart is sized from the presentation.
        /// NoInlining keeps the JIT from inlining this method into its callers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ChartPolicy ReadChart2(XPathDocument chartDocument, PresentationInfoX presentationInfo)
        {
            XPathNavigator iterator;
			XPathNodeIterator chartIterator;
			string value;
			string excelSourceName = "";
			bool isCustomSettings;
			XPathNodeIterator patternIterator;
			ArrayList conversionHistory;
			SizeF imageSize;
            SizeF savedSize;
			string currencyName;
			bool useWinRegionalSymbols;
			string unitName;
			int decimalPlaces;
			NumberFormat.Unit unit;

            // A chart inside a presentation reads its presentation first; a standalone file has none.
            if (presentationInfo != null)
                this.GetInfo(chartDocument, presentationInfo);

            iterator = chartDocument.CreateNavigator();
			chartIterator = iterator.Select("chart");
			chartIterator.MoveNext();

			// Enum.Parse throws ArgumentException when ChartType is missing or isn't a member
			// name, so a file without a valid ChartType never gets past this line.
			ChartSubTypeEnum chartSubType = (ChartSubTypeEnum)Enum.Parse(typeof(ChartSubTypeEnum), chartIterator.Current.GetAttribute("ChartType", string.Empty));

			// The chart field is cleared before the throw, so a rejected type leaves no chart
			// behind in the converter.
			if (chartSubType == ChartSubTypeEnum.Unknown || chartSubType == ChartSubTypeEnum.WizardNet)
			{
				this.chart = null;
				throw new InvalidChartTypeException(chartSubType);
			}

			string attrib = chartIterator.Current.GetAttribute("guid", string.Empty);

			Guid chartGuid;
			// A missing or malformed guid doesn't stop the load: the chart gets a fresh Guid
			// instead, so it has a new identity each time it is read.
			if (string.IsNullOrEmpty(attrib) || !Guid.TryParse(attrib, out chartGuid))
			{
				chartGuid = Guid.NewGuid();
			}

			// When generalizedtype is present it takes precedence over the ChartType subtype for
			// creating the policy. Orientation is read only in that case and defaults to Vertical.
			GeneralizedType type = NodeExt.Get<GeneralizedType>(chartIterator, "generalizedtype", GeneralizedType.Unknown);
			if (type == GeneralizedType.Unknown)
			{
				this.chart = (ChartPolicy)ChartPolicyFactory.CreateNewChart(chartSubType);
			}
			else
			{
				this.chart = (ChartPolicy)ChartPolicyFactory.CreateNewChart(type);
				this.chart.ChartOrientation = NodeExt.Get<ChartOrientation>(chartIterator, "orientation", ChartOrientation.Vertical);
			}

			this.chart.GUID = chartGuid;

			this.CreateEnginePalette(this.chart);

			// Standalone path: dates and fonts from the file go into Session.Presentation, and the
			// chart size comes from width/height, with each missing attribute left at 0.
			// InitializeChartData runs after Size is set in both branches.
			if (presentationInfo == null)
			{
				attrib = chartIterator.Current.GetAttribute("datecreated", string.Empty);
				if (attrib != string.Empty)
					Session.Presentation.DateCreated = XmlConvert.ToDateTime(attrib, XmlDateTimeSerializationMode.Local);

				attrib = chartIterator.Current.GetAttribute("lastmodified", string.Empty);
				if (attrib != string.Empty)
					Session.Presentation.DateModified = XmlConvert.ToDateTime(attrib, XmlDateTimeSerializationMode.Local);

				attrib = chartIterator.Current.GetAttribute("outputfontname", string.Empty);
				if (attrib != string.Empty)
					Session.Presentation.OutputFontName = attrib;
				attrib = chartIterator.Current.GetAttribute("fareastoutputfontname", string.Empty);
				if (attrib != string.Empty)
					Session.Presentation.FarEastOutputFontName = attrib;

				imageSize = new SizeF();
				attrib = chartIterator.Current.GetAttribute("width", string.Empty);
				if (attrib != string.Empty)
					imageSize.Width = XmlConvert.ToSingle(attrib);

				attrib = chartIterator.Current.GetAttribute("height", string.Empty);
				if (attrib != string.Empty)
					imageSize.Height = XmlConvert.ToSingle(attrib);

				this.chart.Size = imageSize;
				this.chart.InitializeChartData();
			}
			else
			{
				// Inside a presentation the working size comes from the presentation's dimensions.
				// The saved width/height are kept only as SavedSize, for example width="400" gives
				// SavedSize.Width 400 while Size follows the presentation.
				this.chart.Size = Session.Presentation.CalculateChartSize(presentationInfo.Width, presentationInfo.Height);
				this.chart.InitializeChartData();

				savedSize = new SizeF();
				value = chartIterator.Current.GetAttribute("width", string.Empty);
				if (value != string.Empty)
					savedSize.Width = XmlConvert.ToSingle(value);

				value = chartIterator.Current.GetAttribute("height", string.Empty);
				if (value != string.Empty)
					savedSize.Height = XmlConvert.ToSingle(value);

				this.chart.SavedSize = savedSize;
			}

			// The scale factor depends on the final height from either branch, so it must come
			// after Size is assigned.
			Session.Presentation.AdjustChartScaleFactor(this.chart.Size.Height);

			Settings.Current.GetFitTestParameters(ChartPolicy.GeneralizedType);

			if (this.chart is BubbleChartPolicy)
				(this.chart as BubbleChartPolicy).ReferenceBubble.AdjustReferenceBubleSize(this.chart.Size.Height);

			attrib = chartIterator.Current.GetAttribute("createdversion", string.Empty);
			if (attrib != string.Empty)
				this.chart.CreatedVersion = attrib;

			attrib = chartIterator.Current.GetAttribute("DateFormat", string.Empty);
			if (attrib != string.Empty)
				this.chart.DateFormat = attrib;

			// Gantt charts always use MultiColor and ignore any saved chartstyle. Other charts use
			// the saved style or fall back to DefaultChartStyle.
			if (this.chart is GanttChartPolicy)
				ChartPolicy.ChartStyle = FormatChartStyleEnum.MultiColor;
			else
			{
				attrib = chartIterator.Current.GetAttribute("chartstyle", string.Empty);
				if (attrib != string.Empty)
					ChartPolicy.ChartStyle = (FormatChartStyleEnum)Enum.Parse(typeof(FormatChartStyleEnum), attrib);
				else
					ChartPolicy.ChartStyle = ChartPolicy.DefaultChartStyle;
			}

			attrib = chartIterator.Current.GetAttribute("patternalgorithm", string.Empty);
			if (attrib != string.Empty)
			{
				this.chart.PatternAlgorithm = (PatternAlgorithmEnum)Enum.Parse(typeof(PatternAlgorithmEnum), attrib);
			}
			else
			{
				this.chart.PatternAlgorithm = Settings.Current.PatternAlgorithm;
			}

			attrib = chartIterator.Current.GetAttribute("palettename", string.Empty);
			if (attrib != string.Empty)
				this.chart.PaletteName = attrib;

			attrib = chartIterator.Current.GetAttribute("backgroundtransparency", string.Empty);
			if (attrib != string.Empty)
				this.chart.BackgroundTransparency = XmlConvert.ToDouble(attrib);

			attrib = chartIterator.Current.GetAttribute("usebackgroundcolor", string.Empty);
			if (attrib != string.Empty)
				this.chart.UseBackgroundColor = XmlConvert.ToBoolean(attrib);

            this.chart.DefaultFontName = chartIterator.Current.Get("defaultfontname", Settings.Current.OutputFontName);
			this.chart.FontIsCustom = chartIterator.Current.Get("fontiscustom", false);
			this.chart.RotateAndFlipAsianCharacters = chartIterator.Current.Get("rotateandflipasiancharacters", Settings.Current.RotateAndFlipEnabled);
			this.chart.EnableAsianFont = chartIterator.Current.Get("FarEastFont", Settings.Current.FarEastFontDefined);
			this.chart.AsianFontIsCustom = chartIterator.Current.Get("asianfontiscustom", false);
			this.chart.DefaultAsianFontName = chartIterator.Current.Get("defaultasianfontname", Settings.Current.FarEastOutputFontName);

			// A saved output format wins. Otherwise the settings default is used, replaced by
			// GroupedPPT2007 when SaveChartAsGrouped is on.
			value = chartIterator.Current.GetAttribute("outputformat", string.Empty);
			if (value != string.Empty)
				this.chart.OutputFormat = value;
			else
			{
				this.chart.OutputFormat = Settings.Current.DefaultOutputFormat;
				if (Settings.Current.SaveChartAsGrouped)
					this.chart.OutputFormat = "GroupedPPT2007";
			}

			// These two axis-formatting attributes only apply to charts with a linear Y or Y2
			// axis.
			if (this.chart is ILinearYAxis ||
				this.chart is ILinearY2Axis)
			{
				this.chart.FormatOuterTicLabelsOnly = NodeExt.Get<bool>(chartIterator, "formatoutertics", Settings.Current.FeaturesList.FormatOuterTicLabelsOnly);
				this.chart.VerticalAxisTitleOrientation = NodeExt.Get<OrientationEnum>(chartIterator, "verticaltitleorientation", Settings.Current.VerticalAxisTitleOrientation);
			}

			if (this.chart is BarChartPolicy)
				(this.chart as BarChartPolicy).DrawSegmentBorders = NodeExt.Get<bool>(chartIterator, "DrawSegmentBorders", WizBorder.defaultBorderStyle != -1);
			if (this.chart is BubbleChartPolicy)
				(this.chart as BubbleChartPolicy).DrawBubbleBorder = NodeExt.Get<bool>(chartIterator, "DrawBubbleBorder", true);

			// Missing Excel source attributes come back as empty strings.
			excelSourceName = chartIterator.Current.GetAttribute("name", string.Empty);
			this.chart.ExcelDataSourceName = excelSourceName;
			excelSourceName = chartIterator.Current.GetAttribute("range", string.Empty);
			this.chart.ExcelDataSourceRange = excelSourceName;
			excelSourceName = chartIterator.Current.GetAttribute("ExcelDataSourceRangeGUID", string.Empty);
			this.chart.ExcelDataSourceRangeGUID = excelSourceName;
			// A range GUID is filled in only when the chart has a source name or range but no
			// saved GUID. This keeps a linked chart from having an empty GUID.
			if (this.chart.ExcelDataSourceRangeGUID == "")
			{
				if (this.chart.ExcelDataSourceName != "" || this.chart.ExcelDataSourceRange != "")
					this.chart.ExcelDataSourceRangeGUID = new Guid().ToString();
			}
			excelSourceName = chartIterator.Current.GetAttribute("time", string.Empty);
			this.chart.ExcelDataSourceRangeTime = excelSourceName;
			excelSourceName = chartIterator.Current.GetAttribute("address", string.Empty);
			this.chart.ExcelDataSourceRangeAddress = excelSourceName;
			excelSourceName = chartIterator.Current.GetAttribute("ExcelDataSourceAutoUpdate", string.Empty);
			// These three flags are true only for the exact text "true". Values such as "True" or
			// "1" read as false, unlike the XmlConvert.ToBoolean reads elsewhere.
			this.chart.ExcelDataSourceAutoUpdate = excelSourceName == "true";
			excelSourceName = chartIterator.Current.GetAttribute("ExcelDataSourceDataOverwritten", string.Empty);
			this.chart.ExcelDataSourceDataOverwritten = excelSourceName == "true";
			excelSourceName = chartIterator.Current.GetAttribute("ExcelDataSourceUpdateOnOpen", string.Empty);
			this.chart.ExcelDataSourceUpdateOnOpen = excelSourceName == "true";

			// Maps each saved range Name to its Address. SortedList.Add throws on a repeated Name.
			// When the chart's range name appears in the list, that address replaces the "address"
			// attribute read above.
			SortedList rangeAddresses = new SortedList();
			patternIterator = iterator.Select("*/exceldatasourceranges/range");
			if (patternIterator != null)
			{
				while (patternIterator.MoveNext())
				{
					rangeAddresses.Add(patternIterator.Current.GetAttribute("Name", string.Empty), patternIterator.Current.GetAttribute("Address", string.Empty));
				}
			}
			if (rangeAddresses.Count > 0 && rangeAddresses.ContainsKey(this.chart.ExcelDataSourceRange))
				this.chart.ExcelDataSourceRangeAddress = (string)rangeAddresses[this.chart.ExcelDataSourceRange];

            // True only inside a presentation whose XmlNumberFormat text contains
            // THOUSANDSEPARATOR. With no presentation it is always false.
            bool isThousandSeparatorSetting = (presentationInfo != null && presentationInfo.XmlNumberFormat != null && presentationInfo.XmlNumberFormat.Contains("THOUSANDSEPARATOR"));
            bool isDecimalSeparatorSetting = false;
            value = chartIterator.Current.GetAttribute("decimalseparator", string.Empty);

            if (value != string.Empty)
               isDecimalSeparatorSetting = true;

            isCustomSettings = NodeExt.Get<bool>(chartIterator, "iscustomnumbersettings", false);
            this.chart.NumberFormatSettings.IsCustomSettings = isCustomSettings;

			value = chartIterator.Current.GetAttribute("decimalseparator", string.Empty);
			if (value != string.Empty)
			{
                // In this branch the decimalseparator attribute is present, so the test reduces to
                // isCustomSettings or no presentation THOUSANDSEPARATOR. For example, a non-custom
                // chart in such a presentation skips this block, so its separator does not change
                // NumberFormat.
                if ((!isDecimalSeparatorSetting | isCustomSettings) || !(isCustomSettings || isThousandSeparatorSetting))
				{
					NumberFormat.DecimalSeparator = value;
					NumberFormat.CustomDecimalSeparator = true;
                    if (!isDecimalSeparatorSetting | isCustomSettings)
					{
						this.chart.NumberFormatSettings.IsCustomSettings = true;
					}

					this.chart.NumberFormatSettings.DecimalSeparator = value;
				}
			}
			else
			{
				// With no saved separator, the registry value is used and the custom flag is
				// cleared.
				NumberFormat.CustomDecimalSeparator = false;
				this.chart.NumberFormatSettings.DecimalSeparator = NumberFormat.RegistryDecimalSeparator;
			}

			value = chartIterator.Current.GetAttribute("thousandseparator", string.Empty);
			if (value != string.Empty)
			{
                // Here isDecimalSeparatorSetting depends on the decimal attribute. If
                // decimalseparator is absent, the first clause is true, so any saved
                // thousandseparator is applied and IsCustomSettings becomes true.
                if ((!isDecimalSeparatorSetting | isCustomSettings) || !(isCustomSettings || isThousandSeparatorSetting))
				{
					NumberFormat.ThousandSeparator = value;
					NumberFormat.CustomThousandSeparator = true;
                    if (!isDecimalSeparatorSetting | isCustomSettings)
					{
						this.chart.NumberFormatSettings.IsCustomSettings = true;
					}

					this.chart.NumberFormatSettings.ThousandSeparator = value;
				}
			}
			else
			{
				NumberFormat.CustomThousandSeparator = false;
				this.chart.NumberFormatSettings.ThousandSeparator = NumberFormat.RegistryThousandSeparator;
			}

			// The negative-number style is read only for custom settings or when the presentation
			// has no THOUSANDSEPARATOR. DropMinus="true" overrides it with NoDash, and the result
			// goes to both the chart settings and the static NumberFormat.
			if (isCustomSettings || !isThousandSeparatorSetting)
			{
				NegativeNumberFormatStyleEnum negNumFormat = NodeExt.Get<NegativeNumberFormatStyleEnum>(chartIterator.Current, "negativenumbers", NumberFormat.NegativeNumberFormat);
				bool useMinus = NodeExt.Get<bool>(chartIterator.Current, "DropMinus", false);
				if (useMinus)
					negNumFormat = NegativeNumberFormatStyleEnum.NoDash;
				NumberFormatSettings settings = (NumberFormatSettings)this.chart.NumberFormatSettings;
				NegativeNumberFormatStyleEnum negStyle;
				negStyle = settings.NegativeNumberFormat = negNumFormat;
				NumberFormat.NegativeNumberFormat = negStyle;
			}

			// Whenever the file has a decimalseparator, both static custom flags end up true, even
			// if the blocks above skipped applying it.
			if (isDecimalSeparatorSetting)
				NumberFormat.CustomThousandSeparator = NumberFormat.CustomDecimalSeparator = true;

			// The static currency and unit collections are replaced on each load, so entries from
			// an earlier chart do not carry over. Entries without text are skipped, and for a
			// repeated name the first entry is kept.
			NumberFormat.CustomCurrencies = new NumberFormat.WizardCurrencies();
			patternIterator = iterator.Select("*/currency");
			while (patternIterator.MoveNext())
			{
				currencyName = "";
				value = patternIterator.Current.GetAttribute("text", string.Empty);
				if (value == string.Empty)
					continue;
				currencyName = value;

				useWinRegionalSymbols = false;
				value = patternIterator.Current.GetAttribute("isbeforenumber", string.Empty);
				if (value != string.Empty)
					useWinRegionalSymbols = XmlConvert.ToBoolean(value);

				// Absent numeric attributes default to 0.
				decimalPlaces = 0;
				value = patternIterator.Current.GetAttribute("spaces", string.Empty);
				if (value != string.Empty)
					decimalPlaces = XmlConvert.ToInt32(value);

				NumberFormat.Currency currency = new NumberFormat.Currency(useWinRegionalSymbols, decimalPlaces, currencyName);
				if (!NumberFormat.CustomCurrencies.ContainsKey(currencyName))
					NumberFormat.CustomCurrencies.AddCurrency(currency);
			}

			NumberFormat.CustomUnits = new NumberFormat.WizardUnits();
			patternIterator = iterator.Select("*/unit");
			while (patternIterator.MoveNext())
			{
				unitName = "";
				value = patternIterator.Current.GetAttribute("text", string.Empty);
				if (value == string.Empty)
					continue;
				unitName = value;

				int unitMultiplier = 0;
				value = patternIterator.Current.GetAttribute("spacesafter", string.Empty);
				if (value != string.Empty)
					unitMultiplier = XmlConvert.ToInt32(value);

				decimalPlaces = 0;
				value = patternIterator.Current.GetAttribute("spacesbefore", string.Empty);
				if (value != string.Empty)
					decimalPlaces = XmlConvert.ToInt32(value);

				unit = new NumberFormat.Unit(decimalPlaces, unitMultiplier, unitName);
				if (!NumberFormat.CustomUnits.ContainsKey(unitName))
					NumberFormat.CustomUnits.AddUnit(unit);
			}

			// Sheet-control settings and the chart layout are read before the attributes below.
			// The reader's defaults are the chart's current values, so a missing attribute keeps
			// whatever these steps or creation set.
			ImportSheetControlSettings(iterator);
			ReadChartLayout(this.chart.ChartLayout, iterator);
			// The fit-test values are attributes of the chart element. chartIterator.Current then
			// refers to it, and the zone inset read below uses that same node.
			chartIterator = iterator.Select("chart");
			chartIterator.MoveNext();

			XMLAttributesReader atrReader = new XMLAttributesReader(chartIterator.Current);
			this.chart.LabelsLocked = atrReader.Get("locklabels", this.chart.LabelsLocked);
			this.chart.FitTestMaximumFontSize = atrReader.Get("fittestmaximumfontsize", this.chart.FitTestMaximumFontSize);
			this.chart.FitTestMinimumFontSize = atrReader.Get("fittestminimumfontsize", this.chart.FitTestMinimumFontSize);
			this.chart.FitTestSmartPlaceMinimumFontSize = atrReader.Get("fittestsmartplaceminimumfontsize", this.chart.FitTestSmartPlaceMinimumFontSize);
			this.chart.MaximumFontPoint = atrReader.Get("maximumfontpoint", this.chart.MaximumFontPoint);
			// History entries are collected as text in document order.
			patternIterator = iterator.Select("*/conversionhistory/history");
			conversionHistory = new ArrayList();
			while (patternIterator.MoveNext())
			{
				conversionHistory.Add(patternIterator.Current.Value);
			}
			this.chart.SetConversionHistory(conversionHistory);

			if (this.HandleConvertException())
				return null;

			this.SetLoadingStep("Reading Labels");
			// The saved theme is loaded unless a theme refresh is pending; UpdateOnlyBorders
			// forces the load anyway. The chart's appearance then comes from Settings.Current,
			// which LoadTheme has just updated.
			if (!this.RefreshTheme || Session.UpdateOnlyBorders)
			{
				this.LoadTheme(iterator.Select("*/Theme"), true);
				this.chart.ChartAppearance = Settings.Current.ChartAppearance.Clone();
				this.chart.UpdateCustomColors();
			}

			if (this.HandleConvertException())
				return null;

			this.SetLoadingStep("Reading Zone Insets");
			// Only bar, bubble and scatter policies read number formats from the chart element
			// here.
			if (this.chart is BarBubbleScatterChartPolicy)
				this.FillInNumberFormat(chartIterator.Current);

			if (this.HandleConvertException())
				return null;

			this.SetLoadingStep("Reading Axis Info");

			if (this.HandleConvertException())
				return null;

			this.SetLoadingStep("Load Y Axis");
			// The Y axis is read for any policy with a linear Y axis. The X axis is read only when
			// the policy has one and it isn't null.
			if (this.chart is BarBubbleScatterChartPolicy)
			{
				ILinearYAxis linearY = this.chart as ILinearYAxis;
				if (linearY != null)
				{
					GetAxis(linearY.YAxis, iterator);
				}

				ILinearXAxis linearX = this.chart as ILinearXAxis;
				if (linearX != null)
				{
					if (linearX.XAxis != null)
						GetAxis(linearX.XAxis, iterator);
				}
			}

			// The finally block always sets the flag back, including on an early return of null
			// inside the try.
			this.chart.AutoSmartPlaceAllUnplacedReady = false;
			try
			{
				// Default font families are set right after the data is read, falling back to the
				// settings output fonts when the chart names none.
				this.ReadChartData(iterator);
				value = !string.IsNullOrEmpty(this.chart.DefaultFontName) ? this.chart.DefaultFontName : Settings.Current.OutputFontName;
				this.chart.LabelManager.SetDefaultFontFamily(value, value);

				value = !string.IsNullOrEmpty(this.chart.DefaultAsianFontName) ? this.chart.DefaultAsianFontName : Settings.Current.DefaultFarEastOutputFontName;
				this.chart.LabelManager.SetDefaultAsianFontFamily(value);

				if (this.HandleConvertException())
					return null;

				this.SetLoadingStep("Layout Chart");
				// Layout is read per chart family. Policies that are neither BarBubbleScatter nor
				// Gantt get no layout step here.
				if (this.chart is BarBubbleScatterChartPolicy)
					this.ToChartPolicy(iterator);
				else if (this.chart is GanttChartPolicy)
					this.ReadGanttChart(iterator); 
				if (this.HandleConvertException())
					return null;

				// Both flags are cleared here, so a refresh runs once per load. The border-only
				// case sets segment borders to the named Black color, or Color.Black if no named
				// color exists. Otherwise a manual redraw is triggered.
				if (this.RefreshTheme || Session.UpdateOnlyBorders)
				{
					this.RefreshTheme = false;
					WizColor color;
					if (Session.UpdateOnlyBorders)
					{
						Session.UpdateOnlyBorders = false;
						color = WizColor.WizardColors.GetByName("Black");
						if (color == null)
							color = new WizColor(Color.Black);
						ChartPolicy p = ChartPolicy;
						// The appearance and the default border each receive their own Clone of
						// the color, and the chart's SegmentBorderColor is then set to the
						// default's instance.
						p.ChartAppearance.ChartLines.SegmentBorder.Color = (WizColor)color.Clone();
						p.DefaultSegmentBorderColor = (WizColor)color.Clone();
						this.chart.SegmentBorderColor = p.DefaultSegmentBorderColor;
					}
					else
						CP.Controller.TriggerManualRedraw();
				}

				if (this.HandleConvertException())
					return null;

				this.SetLoadingStep("Apply Fonts");
				if (this.HandleConvertException())
					return null;

				this.SetLoadingStep("Default and Runtime labels");
				// Default fonts are applied again after the label collection is refreshed, so
				// labels created during layout get the same families.
				this.chart.LabelManager.RefreshAllLabelsCollection();
				value = !string.IsNullOrEmpty(this.chart.DefaultFontName) ? this.chart.DefaultFontName : Settings.Current.OutputFontName;
				this.chart.LabelManager.SetDefaultFontFamily(value, value);
				value = !string.IsNullOrEmpty(this.chart.DefaultAsianFontName) ? this.chart.DefaultAsianFontName : Settings.Current.DefaultFarEastOutputFontName;
				this.chart.LabelManager.SetDefaultAsianFontFamily(value);
				if (this.HandleConvertException())
					return null;
			}
			finally
			{
				this.chart.AutoSmartPlaceAllUnplacedReady = true;
			}

			this.SetLoadingStep("Recalc");
			// Recalculation runs after the finally block has set AutoSmartPlaceAllUnplacedReady
			// back to true.
			this.chart.RecalculateChart();

			if (this.HandleConvertException())
				return null;

			this.SetLoadingStep("Read Chart Data");
			// Bar charts load their bar data after the first recalculation and then recalculate
			// again.
			if (this.chart is BarChartPolicy)
			{
				this.LoadBar(iterator);
				this.chart.RecalculateChart();
			}

			//fit test must happen after chart data is loaded to have proper minimum font size for labels
			ChartPolicy.AdjustResizedChart();
			// Y and Y2 axis title labels with text that hasn't been partly edited are marked
			// unchanged, and their text is pushed to the parent axis when that parent is a
			// LinearAxis.
			foreach(IWizLabel label in this.chart.GetChartLabels())
			{
				if (label.LabelType == LabelTypeEnum.Y_Axis_Title_Label || label.LabelType == LabelTypeEnum.Y2_Axis_Title_Label)
				{
					if (!string.IsNullOrEmpty(label.Text) && !label.IsLabelPartiallyEdited) 
					{
						label.IsTextChanged = false;
						LinearAxis axis = label.Parent as LinearAxis;
						if (axis != null)
						{
							axis.SetAxisTitle(label.Text);
						}
					}
				}
			}
			// Settings.Current takes a clone of this chart's line settings.
			Settings.Current.ChartAppearance.ChartLines = (ChartLines)this.chart.ChartAppearance.ChartLines.Clone();

			this.exceptionIterator = null;

			// On success the chart field is cleared, so the converter keeps no reference to the
			// returned chart.
			ChartPolicy result = this.chart;
			this.chart = null;
            return result;
        }
    }
}
