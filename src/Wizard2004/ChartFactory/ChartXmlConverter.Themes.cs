/*
 * Moves chart styling between the application's current settings and theme files or XML. The
 * static loaders each create a fresh converter and lead to LoadThemeFromFile, which parses the
 * file into an xTheme and hands it to LoadWorkers. Saving works the other way: CopyWorkerToxTheme
 * takes a snapshot of palette colours, draw orders, Gantt colours, chart line colours and fonts
 * into an xTheme, which is then written to a file or an XmlWriter. Chart line colours are matched
 * to ChartLines by property name through reflection, in both SetTheme and CopyToChartLines.
 * WriteNumberFormat is a separate helper that writes one number format element through the
 * instance's xmlWriter.
 */
namespace ChartFactory
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Xml;
	using System.Xml.XPath;
	using System.Reflection;
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Xml converter of chart policies based on chart types
	/// </summary>
	public partial class ChartXmlConverter
	{
		/// <summary>
		/// Write a number format
		/// </summary>
		/// <param name="n">the number format to write</param>
		///  <param name="defn">default number format</param>
		///  <param name="useAuto">option about auto format</param>
		///  <param name="elementName">element name for number format</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void WriteNumberFormat(Wizard2004.NumberFormat n, Wizard2004.NumberFormat defn, bool useAuto, string elementName = "NumberFormat")
		{
			// Most attributes are written only when they differ from defn, so a reader must supply
			// defn's values for absent ones; for example, n.DecimalPlaces 2 against
			// defn.DecimalPlaces 2 writes no DecimalPlaces attribute. ShowAsPercentage and
			// ScaleDigits are written every time.
			xmlWriter.WriteStartElement(elementName);
			if (useAuto)
			{
				// When useAuto is true this attribute is written up front, and not a second time
				// from n.UseAutoFormat further down.
				xmlWriter.WriteAttributeString("UseAutoFormat", XmlConvert.ToString(useAuto));
			}
			xmlWriter.WriteAttributeString("ShowAsPercentage", XmlConvert.ToString(n.ShowAsPercentage));
			// When useAuto is true, n.UseAutoFormat is not consulted, so the element always
			// carries UseAutoFormat="true" in that case.
			if (!useAuto && n.UseAutoFormat != defn.UseAutoFormat) xmlWriter.WriteAttributeString("UseAutoFormat", XmlConvert.ToString(n.UseAutoFormat));
			if (n.UseThousandSeparator != defn.UseThousandSeparator) xmlWriter.WriteAttributeString("UseThousandSeparator", XmlConvert.ToString(n.UseThousandSeparator));
			if (n.DecimalPlaces != defn.DecimalPlaces) xmlWriter.WriteAttributeString("DecimalPlaces", XmlConvert.ToString(n.DecimalPlaces));
			if (n.ShowSign != defn.ShowSign) xmlWriter.WriteAttributeString("ShowSign", XmlConvert.ToString(n.ShowSign));
			if (n.ShowBrackets != defn.ShowBrackets) xmlWriter.WriteAttributeString("ShowBrackets", XmlConvert.ToString(n.ShowBrackets));
			if (n.NewLine != defn.NewLine) xmlWriter.WriteAttributeString("NewLine", XmlConvert.ToString(n.NewLine));
			if (n.TrimTrailingZeros != defn.TrimTrailingZeros) xmlWriter.WriteAttributeString("TrimTrailingZeros", XmlConvert.ToString(n.TrimTrailingZeros));
			// Unit and Currency are not compared with defn; each is written whenever it is set on
			// n.
			if (n.UnitInfo != null) xmlWriter.WriteAttributeString("Unit", n.UnitInfo.Text);
			if (n.CurrencyInfo != null) xmlWriter.WriteAttributeString("Currency", n.CurrencyInfo.Text);
			// ScaleDigits takes ActualScaleDigits and is written even when it matches the default.
			xmlWriter.WriteAttributeString("ScaleDigits", XmlConvert.ToString(n.ActualScaleDigits));
			xmlWriter.WriteEndElement();
		}
		/// <summary>
		/// Load theme based on template if possible; load the template itself as fallback
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool LoadThemeForTemplate(Wizard2004.IChartPolicy chartPolicy)
		{
			// A new converter per call means no instance state from an earlier load carries into
			// this one.
			return (new ChartXmlConverter()).LoadThemeForTemplate2(chartPolicy);
		}

		/// <summary>
		/// Load theme based on template if possible; load the template itself as fallback
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public bool LoadThemeForTemplate2(Wizard2004.IChartPolicy chartPolicy)
		{
			// The template name comes from the current session's presentation.
			var template = Wizard2004.Session.Presentation.Template;
			return this.LoadThemeForTemplate(template, chartPolicy);
		}


		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public bool LoadThemeForTemplate(string template, Wizard2004.IChartPolicy chartPolicy)
		{
			// A null or empty template returns false without any lookup. For example, template
			// "Blue" asks the theme settings for "Blue.template"; if GetFilePath returns null, the
			// result is false.
			if (!string.IsNullOrEmpty(template))
			{
				string filePath;
				var fileNameWOExtension = template + ".template";
				filePath = Wizard2004.Settings.Current.Themes.GetFilePath(fileNameWOExtension);
				if (filePath != null)
					return this.LoadThemeFromFile(filePath, chartPolicy);
			}
			return false;
		}


		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public bool LoadDefaultTheme()
		{
			// The default theme is applied with a null policy and noFontsAndSegmentBorders true,
			// so fonts and segment borders are not taken from it.
			if (string.IsNullOrEmpty(Wizard2004.Settings.Current.DefaultThemeFilePath)) return false;
				return this.LoadThemeFromFile(Wizard2004.Settings.Current.DefaultThemeFilePath, null, true);
		}


		/// <summary>
		/// Load chart policy from a theme/xml file
		/// </summary>
		/// <param name="fileName">file path of the theme/xml file</param>
		/// <param name="chartPolicy">the chart policy</param>
		/// <param name="noFontsAndSegmentBorders">if true: don't take fonts and segment border from theme</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static bool LoadTheme(string fileName, Wizard2004.IChartPolicy chartPolicy, bool noFontsAndSegmentBorders = false)
		{
			ChartXmlConverter converter = new ChartXmlConverter();
			return converter.LoadThemeFromFile(fileName, chartPolicy, noFontsAndSegmentBorders);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private bool LoadThemeFromFile(string fileName, Wizard2004.IChartPolicy chartPolicy, bool noFontsAndSegmentBorders = false)
		{
			bool bSucceed = false;
			try
			{
				// A missing file returns false without logging anything; only exceptions from
				// parsing or applying the theme are logged.
				if (File.Exists(fileName))
				{
					var theme = xTheme.FromXmlFile(fileName);
					LoadWorkers(theme, chartPolicy, noFontsAndSegmentBorders);
					bSucceed = true;
				}
			}
			catch (Exception e)
			{
				Wizard2004.Shell.Logger.LogError("Cannot load theme file: " + fileName, e);
				bSucceed = false;
			}
			return bSucceed;
		}


		/// <summary>
		/// Save theme to a file
		/// </summary>
		/// <param name="fileName">file path</param>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public bool SaveTheme(string fileName)
		{
			// Only the file write is inside the try; an exception raised while copying settings
			// into the theme reaches the caller.
			xTheme theme = new xTheme();
			CopyWorkerToxTheme(theme);
			bool bSucceed = false;
			try
			{
				theme.ToXmlFile(fileName, true);
				bSucceed = true;
			}
			catch (Exception e)
			{
				Wizard2004.Shell.Logger.LogError("Cannot save theme to file: " + fileName, e);
				bSucceed = false;
			}
			return bSucceed;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void SaveTheme(XmlWriter writer)
		{
			// Unlike the file overload, this one has no error handling, so writer or copy failures
			// go to the caller.
			xTheme theme = new xTheme();
			CopyWorkerToxTheme(theme);
			theme.ToXml(writer, true);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private bool LoadTheme(XPathNodeIterator nodes, bool noFontsAndSegmentBorders = false)
		{
			// Only the first node of the iterator is read. If it has no children, the method
			// returns false and applies nothing; otherwise the theme goes to the instance's chart
			// rather than a passed policy.
			nodes.MoveNext();
			if (!nodes.Current.HasChildren) return false;
			{
				xTheme theme = new xTheme();
				theme.FromXml(nodes.Current);
				LoadWorkers(theme, chart, noFontsAndSegmentBorders);
				return true;
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void CopyWorkerToxTheme(xTheme theme)
		{
			// Palette entries are stored by colour name, so a later colour with the same name
			// replaces an earlier one. Each black-and-white substitute is stored as its name, or
			// as null when it is absent.
			Wizard2004.WizColor[] palette = Wizard2004.WizColor.WizardColors.SortedItemList;
			for (int i = 0; i < palette.Length; i++)
			{

				var color = palette[i];
				xColor zxColor = new xColor(color.Name, color.DisplayOrderUI, color.Color, (xColor.ColorIntensityEnum)color.Intensity, color.IsHighlightColor,
					color.GroupID, color.SubPatternBW == null ? null : color.SubPatternBW.Name, color.SubBackgroundColorBW == null ? null : color.SubBackgroundColorBW.Name,
					color.SubForegroundColorBW == null ? null : color.SubForegroundColorBW.Name, color.SubLineColorBW == null ? null : color.SubLineColorBW.Name, color.SubLineStyleBW == null ? null : color.SubLineStyleBW.Name, color.SubLineWidthBW);
				theme.Palette[zxColor.Name] = zxColor;
			}

			// Shape and marker draw orders are turned into strings with InitToString. The line
			// no-shading orders below go through SetNoShading instead.
			theme.BarsAndBubbles.BW = InitToString(((Wizard2004.ShapesRegistryDrawOrder)Wizard2004.Settings.Current.ShapesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.ShapeBW]).Colors);
			theme.BarsAndBubbles.Color = InitToString(((Wizard2004.ShapesRegistryDrawOrder)Wizard2004.Settings.Current.ShapesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.ShapeColor]).Colors);
			theme.BarsAndBubbles.NoShading = Wizard2004.WizColor.NoShadingColor.Name;
			theme.BarsAndBubbles.BubblesNoShading = Wizard2004.WizColor.BubblesNoShadingColor.Name;

			theme.DataSetMarkers.BW = InitToString(((Wizard2004.MarkersRegistryDrawOrder)Wizard2004.Settings.Current.MarkersRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.MarkerBW]).Colors);
			theme.DataSetMarkers.Color = InitToString(((Wizard2004.MarkersRegistryDrawOrder)Wizard2004.Settings.Current.MarkersRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.MarkerColor]).Colors);
			theme.DataSetMarkers.NoShading = Wizard2004.WizColor.DataSetsNoShadingColor.Name;

			theme.LinesStyleOn.BW = InitToString(((Wizard2004.LinesRegistryDrawOrder)Wizard2004.Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesBW_StyleOn]).Colors);
			theme.LinesStyleOn.Color = InitToString(((Wizard2004.LinesRegistryDrawOrder)Wizard2004.Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesColor_StyleOn]).Colors);
			theme.LinesStyleOn.NoShading = SetNoShading(((Wizard2004.LinesRegistryDrawOrder)Wizard2004.Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesNoShading_StyleOn]).Colors);
			theme.LinesStyleOff.BW = InitToString(((Wizard2004.LinesRegistryDrawOrder)Wizard2004.Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesBW_StyleOff]).Colors);
			theme.LinesStyleOff.Color = InitToString(((Wizard2004.LinesRegistryDrawOrder)Wizard2004.Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesColor_StyleOff]).Colors);
			theme.LinesStyleOff.NoShading = SetNoShading(((Wizard2004.LinesRegistryDrawOrder)Wizard2004.Settings.Current.LinesRegistryDrawOrders[Wizard2004.RegistryDrawOrderEnum.LinesNoShading_StyleOff]).Colors);

			// Every Gantt colour slot starts with the no-shading colour's name; the slots the Gantt
			// appearance holds then take its colours, as GanttChartXmlConverter writes them.
			foreach (var en in Enum.GetValues(typeof(SYROREL.GanttColorsEnum)))
			{
				theme.Gantt[en.ToString()] = Wizard2004.WizColor.NoShadingColor.Name;
			}
			NewGantt.ChartAppearances ca = Wizard2004.Settings.Current.ChartAppearance.Gantt;
			theme.Gantt[SYROREL.GanttColorsEnum.HeaderBackground.ToString()] = ca.Header.BackColor.Name;
			// BorderAndLines comes from a global colour, not from the Gantt appearance.
			theme.Gantt[SYROREL.GanttColorsEnum.BorderAndLines.ToString()] = Wizard2004.WizColor.GanttBorderAndLinesColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.TaskList.ToString()] = ca.Task.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.TaskSeparators.ToString()] = ca.Task.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.TaskShading.ToString()] = ca.TaskZebra.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.TaskGridlines.ToString()] = ca.TaskZebra.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.TimePeriodHightlight.ToString()] = ca.PeriodZebra.BackColor.Name;
			// TimePeriodHightlight and TimeShading both take PeriodZebra.BackColor, so they are
			// always saved with the same colour.
			theme.Gantt[SYROREL.GanttColorsEnum.TimeShading.ToString()] = ca.PeriodZebra.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.TimeSeparators.ToString()] = ca.PeriodZebra.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.ProcessBackground.ToString()] = ca.Process.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.ProcessBorder.ToString()] = ca.Process.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.ProcessBackgroundAlt.ToString()] = ca.ProcessAlt.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.ProcessBorderAlt.ToString()] = ca.ProcessAlt.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.BarBackground.ToString()] = ca.Bar.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.BarBorder.ToString()] = ca.Bar.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.BarBackgroundAlt.ToString()] = ca.BarAlt.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.BarBorderAlt.ToString()] = ca.BarAlt.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.DateShading.ToString()] = ca.DateShading.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.DateShadingAlt.ToString()] = ca.DateShadingAlt.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.DateShadingBorder.ToString()] = ca.DateShading.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.DateShadingBorderAlt.ToString()] = ca.DateShadingAlt.BorderColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.Dateline.ToString()] = ca.DateLine.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.DatelineAlt.ToString()] = ca.DateLineAlt.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.Milestone.ToString()] = ca.Milestone.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.MilestoneAlt.ToString()] = ca.MilestoneAlt.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.LineBracket.ToString()] = ca.Line.BackColor.Name;
			theme.Gantt[SYROREL.GanttColorsEnum.LineBracketAlt.ToString()] = ca.LineAlt.BackColor.Name;

			theme.NetLineColor = chart.ChartAppearance.ChartLines.NetLineSeries.Color.Name;
			theme.AxesLinesColor = chart.ChartAppearance.ChartLines.ValueAxes.Color.Name;
			// SegmentBorderColor is taken from the categorical axes line colour.
			theme.SegmentBorderColor = chart.ChartAppearance.ChartLines.CategoricalAxes.Color.Name;

			theme.AdornmentLinesColor = chart.ChartAppearance.ChartLines.AverageLines.Color.Name;
			theme.ChartBorderColor = chart.ChartAppearance.ChartLines.ChartBorder.Color.Name;
			theme.BubblesScattersBackgroundColor = Wizard2004.WizColor.BubblesScattersChartBackgroundColor.Name;

			// Besides the named fields set above, every colour-bearing ChartLines property is also
			// recorded by name.
			SetTheme(theme, chart.ChartAppearance.ChartLines);
			theme.FontName = chart.DefaultFontName;
			theme.FarEastFontName = chart.DefaultAsianFontName;
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void SetTheme(xTheme theme, Wizard2004.ChartLines cl)
		{

			// Only properties whose value is a ChartLineStyle with a non-null Color are recorded;
			// any other property is skipped. Keys are the property names, which CopyToChartLines
			// later resolves against the same type.
			System.Reflection.PropertyInfo[] plist = typeof(Wizard2004.ChartLines).GetProperties();
			for (int i = 0; i < plist.Length; i++)
			{
				var property = plist[i];
				var val = property.GetValue(cl, null) as Wizard2004.ChartLineStyle;
				if (val != null && val.Color != null)
					theme.ChartLines[property.Name] = val.Color.Name;
			}
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		private void CopyToChartLines(Wizard2004.ChartLines cl, xTheme theme)
		{
			Type t = typeof(Wizard2004.ChartLines);
			System.Reflection.PropertyInfo pi = null;
			// Each key in the theme's chart line map is applied to the matching ChartLines
			// property of cl.
			foreach (var pair in theme.ChartLines.Keys)
			{
				// A key with no matching property is logged and skipped, and the remaining keys
				// are still applied.
				pi = t.GetProperty(pair);
				if (pi == null)
				{
					Wizard2004.Shell.Logger.LogError(
						"Themes error", pair + "' doesn't exist in current application version; style has not been loaded to Chart Policy.");
					continue;
				}
				Wizard2004.ChartLineStyle cls = pi.GetValue(cl, null) as Wizard2004.ChartLineStyle;
				// Properties that are not a ChartLineStyle, or that hold null, keep their current
				// state.
				if (cls == null) continue;
				Wizard2004.WizColor wzc;
				// An empty CategoryMajorGridlines entry becomes light gray directly instead of
				// going through the colour lookup.
				if (pair == "CategoryMajorGridlines" && theme.ChartLines[pair] == "")
				{
					wzc = new Wizard2004.WizColor(Color.LightGray);
				}
				else
				{
					// The stored name is resolved by getColorOrDefault, with FieldColor's name
					// passed as the default.
					wzc = getColorOrDefault(theme.ChartLines[pair], Wizard2004.WizColor.FieldColor.Name, true);
				}
				// A null colour from the lookup leaves the style's existing colour unchanged.
				if (wzc == null) continue;
				cls.Color = wzc;
			}
		}
	}
}
