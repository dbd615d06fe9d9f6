/*
 * Moves charts between their stored forms and live chart policy objects. It reads chart XML from a
 * stream or file, writes it to a file or memory stream, restores charts and data arrays from
 * workbook byte payloads, builds new charts from a type enum, and converts a chart from one type
 * to another. The XML loaders hand parsing to ChartFactory.ChartXmlConverter. When the global
 * custom unit or currency list is over the configured maximum, they then read the same XML again
 * and keep only the entries named on worksheet elements. The binary loader must read a version
 * number, an optional data block, the session state and then the chart from one stream, in that
 * order.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Xml.XPath;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;
using System.Linq;

namespace Wizard2004
{
	public class ChartPolicyFactory
	{
		/// <summary>
		/// Default label and line-segment display flags; because these are const fields, their
		/// values are compiled into any code that reads them, so a change needs those callers
		/// rebuilt.
		/// </summary>
		public const bool DefaultShowLabelValues = false;
		public const bool DefaultShowLabelSeriesText = true;
		public const bool DefaultShowLabelValuePart = true;
		public const bool DefaultShowLabelPercentPart = false;
		public const bool DefaultShowLineSegmentValues = false;

        /// <summary>
        /// Passes isSetBackgroundWorker as true, so the ReadChart overload that takes a worker is
        /// chosen even when bw is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IChartPolicy LoadChartFromXml(Stream xmlStream, bool refreshTheme,
                                                    string templateName,
													BackgroundWorker bw, PresentationInfoX presentationInfo)
		{
			return LoadChartFromXml(xmlStream, refreshTheme, templateName, presentationInfo, true, bw);
		}

	    /// <summary>
	    /// Main stream loader. XPath errors and any other failure are shown to the user and give
	    /// null. InvalidChartTypeException alone reaches the caller.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    public static IChartPolicy LoadChartFromXml(Stream xmlStream, bool refreshTheme, 
			string templateName, PresentationInfoX presentationInfo, bool isSetBackgroundWorker = false, BackgroundWorker bw = null)
		{
			// The current flag is saved so the finally block can put it back whether loading
			// succeeds, fails or rethrows.
			bool ignoreOnLabel = Session.IgnoreOnLabelsChanged;
			try
			{
				// Label-change handling stays suppressed for the whole parse and the units pass
				// that follows it.
				Session.IgnoreOnLabelsChanged = true;
				XPathDocument doc = new XPathDocument(new XmlTextReader(xmlStream), XmlSpace.Preserve);
			    // The isSetBackgroundWorker flag, not whether bw is null, picks which ReadChart
			    // overload runs.
			    IChartPolicy chartPolicy = isSetBackgroundWorker ? ChartFactory.ChartXmlConverter.ReadChart(doc, bw, presentationInfo, refreshTheme, templateName) :
			                                                       ChartFactory.ChartXmlConverter.ReadChart(doc, presentationInfo, refreshTheme, templateName);
			    // This runs only after ReadChart succeeds, and it may rewind the same stream, so
			    // the stream must support seeking whenever the units or currencies limit is
			    // exceeded.
			    UpdateCustomUnitsCurrencies(xmlStream);
			    return chartPolicy;
			}
			catch (XPathException xpEx)
			{
				Shell.SysMessage.DisplayErrorMessage(xpEx.ToString());
				return null;
			}
			catch (InvalidChartTypeException)
			{
				// Rethrown before the general catch below can turn it into a message and a null
				// result, so callers can react to an unsupported chart type themselves.
				throw;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.ToString());
				return null;
			}
			finally
			{
				Session.IgnoreOnLabelsChanged = ignoreOnLabel;
			}
		}

		/// <summary>
		/// Builds the XPathDocument before the try, so a missing file or unreadable XML at that
		/// point propagates to the caller instead of being shown as a message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IChartPolicy LoadChartFromXml(string filename)
		{
			XPathDocument doc = new XPathDocument(new XmlTextReader(filename), XmlSpace.Preserve);
			try
			{
				// No presentation info, no theme refresh and no template name are passed for file
				// loads.
				IChartPolicy chartPolicy = ChartFactory.ChartXmlConverter.ReadChart(doc, null, false, null);
				// Reopens the file by name for the custom units and currencies pass, after the
				// chart has been read.
				ReadFile(filename);
				return chartPolicy;
			}
			catch (XPathException xpEx)
			{
				Shell.SysMessage.DisplayErrorMessage(xpEx.ToString());
				return null;
			}
			catch (InvalidChartTypeException)
			{
				throw;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.ToString());
				return null;
			}
			finally { doc = null; }
		}

		/// <summary>
		/// Writes indented XML with character checking turned off, so text containing characters
		/// that are not valid in XML is written out instead of raising an error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteChartToXml(ChartPolicy chart, string filename)
		{
			XmlWriterSettings settings;
			XmlWriter writer;
			settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.CheckCharacters = false;
			// Creating the writer is outside the try, so a bad path throws to the caller rather
			// than showing a message.
			writer = XmlWriter.Create(filename, settings);
			try
			{
				ChartFactory.ChartXmlConverter.WriteChart(chart, writer);
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.ToString());
			}
			finally
			{
				// Flushes and closes even when WriteChart fails, so the file keeps whatever was
				// written before the failure.
				writer.Flush();
				writer.Close();
			}
		}

		/// <summary>
		/// CloseOutput stays at its default of false, so closing the writer leaves the MemoryStream
		/// open; its position is at the end, and the caller must rewind it before reading.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void WriteChartToXml(ChartPolicy chart, MemoryStream stream)
		{
			XmlWriterSettings settings = new XmlWriterSettings();
			settings.Indent = true;
			settings.CheckCharacters = false;
			XmlWriter writer = XmlWriter.Create(stream, settings);
			try
			{
				ChartFactory.ChartXmlConverter.WriteChart(chart, writer);
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.ToString());
			}
			finally
			{
				writer.Flush();
				writer.Close();
			}
		}

		/// <summary>
		/// Parses from the stream's current position, which LoadChartDataArray depends on when the
		/// XML starts partway through a payload. Any failure is shown to the user and gives null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object[,] LoadDataArrayFromXml(Stream xmlStream)
		{
			try
			{
                XPathDocument doc = new XPathDocument(xmlStream);
			    return ChartFactory.ChartXmlConverter.ReadDataArray(doc.CreateNavigator());
			}
			catch (XPathException xpEx)
			{
				Shell.SysMessage.DisplayErrorMessage(xpEx.ToString());
				return null;
			}
			catch (Exception ex)
			{
				Shell.SysMessage.DisplayErrorMessage(ex.ToString());
				return null;
			}
		}

        /// <summary>
        /// Runs the filtering pass only when either global list is over the limit. For example,
        /// with a maximum of 50, 60 units and 10 currencies, the pass runs and both lists are
        /// replaced.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadFile(string filename)
        {
            if (NumberFormat.CustomUnits.Count > Settings.Current.MaxNumberofCustomUnitsOrCurrencies ||
                NumberFormat.CustomCurrencies.Count > Settings.Current.MaxNumberofCustomUnitsOrCurrencies)
            {
                // read customUnitsCurrencies
                XmlReaderSettings settings = new XmlReaderSettings();
                // Character checking is off to match the writers, so files saved with such
                // characters can still be read back.
                settings.CheckCharacters = false;
                ReadCustomUnitsCurrencies(XmlReader.Create(filename, settings));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void UpdateCustomUnitsCurrencies(Stream xmlStream)
        {
            if (NumberFormat.CustomUnits.Count > Settings.Current.MaxNumberofCustomUnitsOrCurrencies ||
                NumberFormat.CustomCurrencies.Count > Settings.Current.MaxNumberofCustomUnitsOrCurrencies)
            {
                // ReadChart has already read the stream to its end, so it is rewound before a
                // second parse.
                xmlStream.Seek(0, SeekOrigin.Begin);
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.CheckCharacters = false;
                ReadCustomUnitsCurrencies(XmlReader.Create(xmlStream, settings));
            }
        }

		/// <summary>
		/// Read Custom Units and Currencies
		/// </summary>
		/// <param name="reader">reader over the chart xml</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ReadCustomUnitsCurrencies(XmlReader reader)
		{
			// Skips the declaration and leading whitespace so the reader sits on the root element
			// before XDocument.Load.
			reader.MoveToContent();
			NumberFormat.WizardUnits units = new NumberFormat.WizardUnits();
			NumberFormat.WizardCurrencies currencies = new NumberFormat.WizardCurrencies();
            #region " Read using LINQ "
		    // Matches on LocalName only, so WizardWorkSheet elements are found at any depth and
		    // under any namespace prefix.
		    var descendants = from element in XDocument.Load(reader).Descendants()
		                      where element.Name.LocalName == "WizardWorkSheet"
		                      select element;
		    // Attributes(name) over the element sequence yields one value per worksheet that has
		    // the attribute, and nothing for worksheets without it. Repeated names do no harm,
		    // because the lists are only used for Contains checks.
		    var customUnits = (from a in descendants.Attributes(MSWorkSheet.CustomUnitsType) select a.Value).ToList();
		    var customCurrencies = (from a in descendants.Attributes(MSWorkSheet.CustomCurrenciesType) select a.Value).ToList();
		    
            #endregion

            // Select all units which occur in the chart xml file
		    foreach (NumberFormat.Unit unitInChart in NumberFormat.CustomUnits.GetUnits())
		    {
		        // An exact, case-sensitive match on Text: a unit whose Text is "kg" is kept only
		        // if some worksheet attribute value is exactly "kg".
		        if (customUnits.Contains(unitInChart.Text))
		            units.AddUnit(unitInChart);
		    }

            // Select all currencies which occur in the chart xml file
            foreach (NumberFormat.Currency currencyInChart in NumberFormat.CustomCurrencies.GetCurrencies())
		    {
		        if (customCurrencies.Contains(currencyInChart.Text))
		            currencies.AddCurrency(currencyInChart);
		    }
			// Both global lists are replaced even if only one was over the limit. If the XML has
			// no worksheet elements, both become empty.
			NumberFormat.CustomCurrencies = currencies;
			NumberFormat.CustomUnits = units;
		}

		#region WIZSPEC & Workbook Converters
		/// <summary>
		/// Generate the binary stream which can be persisted on the active excel sheet
		/// </summary>
		/// <returns>[binaryData]</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] GenerateWizSpec(ChartPolicy chartPolicy)
		{
			// Unlike the other members this is an instance method. It returns an empty array when
			// no legacy converter is registered on the session.
			return Session.LegacyConverter == null ? new byte[0] : Session.LegacyConverter.CreateNew().GenerateWizSpec(chartPolicy);
		}

		/// <summary>
		/// Load existing chart data from binary stream saved in a workbook
		/// </summary>
		/// <param name="inputData">byte array [inputData]</param>
		/// <param name="office">string [office]</param>
		/// <param name="width">float [width]</param>
		/// <param name="height">float [height]</param>
		/// <returns>IChartPolicy</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IChartPolicy LoadExistingChart(byte[] inputData, string office, string presentationType,
									string paperSize, int backgroundRGB, string backgroundIntensity,
									float width, float height, long lLanguageID, string fullName, string template,
									string xmlNumberFormat)
		{

			// The payload is read with one formatter from one stream: an int version, then an
			// object[,] data block when the version is above 1, then session state, then the
			// chart. Reading these in any other order would misalign every later read.
			IChartPolicy chart = null;

			Shell.Logger.LogVerbose("ChartPolicyFactory", "LoadExistingChart");
			DebugControl.performanceMonitor.StartWatch("Load Existing Chart: Deserialization");
			MemoryStream memStream = new MemoryStream(inputData);
			System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
				new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
			// The binder controls which types deserialization resolves to. The surrogate selector
			// stands in the local Comparer for System.Collections.Comparer across all streaming
			// contexts.
			var binder = new global::ChartWizardSerializationBinder();
			var surrogateSelector = new System.Runtime.Serialization.SurrogateSelector();
			surrogateSelector.AddSurrogate(typeof(System.Collections.Comparer), new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All), new Comparer());
			formatter.SurrogateSelector = surrogateSelector;
			formatter.Binder = binder;
			// Version 1 has no data block. Version 2 has a block and needs chart data rebuilt
			// below. Version 3 and above has a block and uses the chart data as stored.
			int version = (int)formatter.Deserialize(memStream); // version #
			if (version > 1)
			{
				DebugControl.performanceMonitor.StartWatch("Load Existing Chart: Deserialization wsData");
				// Read only to move the stream past the block; the array is not used here.
				object[,] wsData1 = (object[,])formatter.Deserialize(memStream);
				DebugControl.performanceMonitor.StopWatchAndLog("Load Existing Chart: Deserialization wsData");
			}
			DebugControl.performanceMonitor.StartWatch("Load Existing Chart: Deserialization session");
			// The session must be restored before MergeChartInfo, which then overlays the current
			// office, paper, background, size and number format values.
			Session.Deserialize(formatter, memStream);
			DebugControl.performanceMonitor.StopWatchAndLog("Load Existing Chart: Deserialization session");

			DebugControl.performanceMonitor.StartWatch("Load Existing Chart: Merge Chart");
			Session.MergeChartInfo(office, presentationType, paperSize,
									backgroundRGB, backgroundIntensity,
									width, height, xmlNumberFormat);
			// intialize the theme for the template 
			if (!string.IsNullOrEmpty(template))
			{
				// The template is set before the theme is reloaded and before the chart object is
				// read from the stream.
				Session.Presentation.Template = template;
				// refresh the chart theme 
				ChartFactory.ChartXmlConverter.LoadThemeForTemplate(null);
			}
			DebugControl.performanceMonitor.StopWatchAndLog("Load Existing Chart: Merge Chart");
			DebugControl.performanceMonitor.StartWatch("Load Existing Getting Chart Restored");
			chart = (IChartPolicy)formatter.Deserialize(memStream);
			
			DebugControl.performanceMonitor.StopWatchAndLog("Load Existing Getting Chart Restored");
			// The size comes from the merged presentation and the width and height passed in, not
			// from what was stored with the chart.
			chart.Size = Session.Presentation.CalculateChartSize(width, height);
			// Payloads older than version 3 need their chart data rebuilt after loading.
			if (version < 3)
				chart.SetChartData();
			// A subtype missing from the chart type catalog throws InvalidChartTypeException
			// carrying that subtype, and no chart is returned.
			if (!IsValidChartType(chart.ChartType))
			{
				ChartSubTypeEnum type = chart.ChartType;
				chart = null;
				throw new InvalidChartTypeException(type);
			}
			// Gantt charts get their border colors recalculated once they are loaded.
			if (chart is SYROREL.Charts.Gantt.GanttChartPolicy)
			{
				(chart as SYROREL.Charts.Gantt.GanttChartPolicy).UpdateBorderColors();
			}
			DebugControl.performanceMonitor.StopWatchAndLog("Load Existing Chart: Deserialization");
			return chart;
		}

		// This method returns object[,]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static object[,] LoadChartDataArray(byte[] inputData, string office, string presentationType,
									string paperSize, int backgroundRGB, string backgroundIntensity,
									long width, long height)
		{

			// Detects one of three layouts. The payload may be XML from the first byte. It may be
			// a payload whose last 8 bytes hold an Int64 offset to the XML, with the marker string
			// just before them. Otherwise it is a binary payload with a version and a data block.
			// For a 1000-byte payload with the 10-character marker, the marker is read from byte
			// 982 and the offset from byte 992.
			object[,] wsData = null;
			bool isXml = false;
			using (MemoryStream memStream = new MemoryStream(inputData, 0, inputData.Length))
			{
				StreamReader reader = new StreamReader(memStream);
				char[] sig = new char[13];
				reader.Read(sig, 0, 13);
				// Compares the first 13 characters read with the literal XML declaration prefix.
				if (new string(sig) == "<?xml version") // 10.8.0: New Saving Scheme
				{
					// StreamReader reads ahead in blocks, so the stream position is past the 13
					// characters and must be reset before the XML is parsed.
					memStream.Position = 0;
					isXml = true;
				}
				else if (!Settings.Current.DeserializationModeIsBinary)
				{
					string metaDataString = "Wizarddata";
					StreamReader string_reader = new StreamReader(memStream, System.Text.Encoding.UTF8);
					// Moves back past the 8-byte offset and the marker, so the reader that follows
					// starts at the marker.
					memStream.Seek(-(metaDataString.Length + 8), SeekOrigin.End);
					char[] metasignature = new char[metaDataString.Length];
					string_reader.Read(metasignature, 0, metaDataString.Length);
					String readSignature = new string(metasignature);
					if (readSignature == metaDataString) // 10.8.0: New Saving Scheme
					{
						long xmlOffset = 0;
						memStream.Seek(-8, SeekOrigin.End);

						BinaryReader read = new BinaryReader(memStream);
						xmlOffset = read.ReadInt64();
						// Cuts the 8-byte offset off the stream before parsing.
						memStream.SetLength(memStream.Length - 8);
						// Positions the stream at the XML start. LoadDataArrayFromXml parses from
						// the current position.
						memStream.Seek(xmlOffset, SeekOrigin.Begin);
						isXml = true;
					}
				}
				if (isXml)
				{
					wsData = LoadDataArrayFromXml(memStream);
				}
				else
				{
					// Deserialize Binary File
					MemoryStream memStream1 = new MemoryStream(inputData);
					// The binary path uses a new stream over the whole array. A version 1 payload
					// has no data block, so the result stays null. The same happens when reading
					// the block fails.
					System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter =
						new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
					var binder = new global::ChartWizardSerializationBinder();
					var surrogateSelector = new System.Runtime.Serialization.SurrogateSelector();
					surrogateSelector.AddSurrogate(typeof(System.Collections.Comparer), new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All), new Comparer());
					formatter.Binder = binder;
					int version = (int)formatter.Deserialize(memStream1);	// version #
					if (version > 1)
					{
						try
						{
							wsData = (object[,])formatter.Deserialize(memStream1);
						}
						catch (Exception)
						{

						}
					}
				}
			}
			// Null when no data was found or it could not be read. Otherwise it is the array
			// parsed from XML or read from the binary block.
			return wsData;
		}
		#endregion

		/// <summary>
		/// Return whether the chart type is valid or not
		/// </summary>
		/// <param name="chartType">[chart type]</param>
		/// <returns>true/false</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool IsValidChartType(ChartSubTypeEnum chartType)
		{
			// Rebuilds the chart type catalog on every call and looks for the subtype as a key in
			// any class's subtypes. The break leaves only the inner loop, but found stays true
			// once it is set.
			bool found = false;
			foreach (ChartClass typeClass in ChartType.CreateChartTypes().Values)
			{
				foreach (ChartType type in typeClass.ClassTypes.Values)
				{
					if (type.ClassSubTypes.ContainsKey(chartType))
					{
						found = true;
						break;
					}
				}
			}
			return found;
		}

		#region CreateNewChart
        /// <summary>
        /// Unlike the subtype overload, an unmapped generalized type throws here instead of falling
        /// back to a default chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static IChartPolicy CreateNewChart(GeneralizedType type)
		{
		    switch (type)
			{
				case GeneralizedType.BarPriravio:
					return new BarMekkoChartPolicy();
                case GeneralizedType.Marimekko:
                    return new MarimekkoChartPolicy();
                case GeneralizedType.Area:
					return new AreaChartPolicy();
				case GeneralizedType.HundredPctArea:
					return new HundredPctAreaChartPolicy();
                case GeneralizedType.Pie:
					return new PieChartPolicy();
				case GeneralizedType.ClusterBar:
					return new CascadeBarChartPolicy();
				case GeneralizedType.BarLine:
					return new TwoYStackedBarLineChartPolicy();
				case GeneralizedType.PctStackedBar:
					return new HundredPctStackedBarChartPolicy();
				case GeneralizedType.Line:
					return new TwoYLineChartPolicy();
				case GeneralizedType.TwoYClusterBarLine:
					return new TwoYClusterBarLineChartPolicy();
				case GeneralizedType.XYBubble:
					return new XYBubbleChartPolicy();
				case GeneralizedType.GrowthGrowthBubble:
					return new GrowthGrowthBubbleChartPolicy();
				case GeneralizedType.GrowthShareBubble:
					return new GrowthShareBubbleChartPolicy();
				case GeneralizedType.RosRoavsRmsBubble:
					return new ROSROAvsRMSBubbleChartPolicy();
				case GeneralizedType.Scatter:
					return new ScatterChartPolicy();
				case GeneralizedType.AbsoluteGantt:
					return new SYROREL.Charts.Gantt.AbsoluteGanttChart();
				case GeneralizedType.RelativeGantt:
					return new SYROREL.Charts.Gantt.RelativeGanttChart();
				default:
					throw new Exception("Unknown chart type reference. Type: " + type.ToString());

			}
		}
        #endregion

		/// <summary>
		/// Many subtypes share one policy class. The horizontal variants set ChartOrientation to
		/// Horizontal with CategoricalIsReverse false, and the log variants set XisLog and YisLog.
		/// Any subtype with no case gets a MarimekkoChartPolicy.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static IChartPolicy CreateNewChart(ChartSubTypeEnum type)
		{
		    switch (type)
			{
				case ChartSubTypeEnum.BarPriravio:
					return new BarMekkoChartPolicy();
				case ChartSubTypeEnum.Marimekko:
				case ChartSubTypeEnum.stbMachx:
					return new MarimekkoChartPolicy();
				case ChartSubTypeEnum.Area:
				case ChartSubTypeEnum.stbArea:
				case ChartSubTypeEnum.stbArea3d:
                    return new AreaChartPolicy();
                case ChartSubTypeEnum.HundredPctArea:
					return new HundredPctAreaChartPolicy();
				case ChartSubTypeEnum.Pie:
				case ChartSubTypeEnum.stbPie:
				case ChartSubTypeEnum.stbPie3d:
				case ChartSubTypeEnum.stbPie2d:
				case ChartSubTypeEnum.stbDoubleRing:
				case ChartSubTypeEnum.stbPieOfPie:
				case ChartSubTypeEnum.stbDoughnut:
				case ChartSubTypeEnum.stbDoughnut3d:
					return new PieChartPolicy();
				case ChartSubTypeEnum.ClusterBar:
					return new CascadeBarChartPolicy();
				case ChartSubTypeEnum.BarClusteredColumn:
					return new CascadeBarChartPolicy()
					{
						ChartOrientation = ChartOrientation.Horizontal,
						CategoricalIsReverse = false
					};
				case ChartSubTypeEnum.TwoYOverlaidBar:
				case ChartSubTypeEnum.TwoYBarLine:
				case ChartSubTypeEnum.TwoYStackedColumn:
				case ChartSubTypeEnum.stbColumnLineComboDual:
				case ChartSubTypeEnum.stbCol2dStacked:
				case ChartSubTypeEnum.stbCol3dStacked:
					return new TwoYStackedBarLineChartPolicy();      
				case ChartSubTypeEnum.TwoYStackedBar:
				case ChartSubTypeEnum.stbBar2dStack:
					return new TwoYStackedBarLineChartPolicy()
					{
						ChartOrientation = ChartOrientation.Horizontal,
						CategoricalIsReverse = false
					};           
				case ChartSubTypeEnum.PctStackedBar:
					return new HundredPctStackedBarChartPolicy();
				case ChartSubTypeEnum.Line:
				case ChartSubTypeEnum.TwoYLine:
				case ChartSubTypeEnum.stbLine:
				case ChartSubTypeEnum.stbLine2dStacked:
					return new TwoYLineChartPolicy();
				case ChartSubTypeEnum.TwoYOverlaidBarLine:
				case ChartSubTypeEnum.TwoYClusteredColumn:
				case ChartSubTypeEnum.ClosedColumnLine:
				case ChartSubTypeEnum.TwoYClusterBarLine:
				case ChartSubTypeEnum.stbCol:
				case ChartSubTypeEnum.stbCol3d:
					return new TwoYClusterBarLineChartPolicy();
				case ChartSubTypeEnum.TwoYClusteredBar:
				case ChartSubTypeEnum.stbBar2d:
					return new TwoYClusterBarLineChartPolicy()
					{
						ChartOrientation = ChartOrientation.Horizontal,
						CategoricalIsReverse = false
					};

				case ChartSubTypeEnum.GrowthGrowthBubble:
					return new GrowthGrowthBubbleChartPolicy();
				case ChartSubTypeEnum.GrowthShareBubble:
					return new GrowthShareBubbleChartPolicy();
				case ChartSubTypeEnum.RosRoavsRmsBubble:
					return new ROSROAvsRMSBubbleChartPolicy();
				case ChartSubTypeEnum.XLogYLinearBubble:
					// For example, XLogYLinearBubble gives an XYBubbleChartPolicy with a
					// logarithmic X axis and a linear Y axis.
					return new XYBubbleChartPolicy() { XisLog = true };
				case ChartSubTypeEnum.XLinearYLinearBubble:
				case ChartSubTypeEnum.stbBubble:
				case ChartSubTypeEnum.stbBubble3d:
				case ChartSubTypeEnum.stbBubbleShaded:
				case ChartSubTypeEnum.stbBubble3dShaded:
					return new XYBubbleChartPolicy();
				case ChartSubTypeEnum.XLogYLogBubble:
					return new XYBubbleChartPolicy() { XisLog = true, YisLog = true };
				case ChartSubTypeEnum.XLinearYLogBubble:
					return new XYBubbleChartPolicy() { YisLog = true };

				case ChartSubTypeEnum.Scatter:
				case ChartSubTypeEnum.stbXyScatter:
				case ChartSubTypeEnum.stbXySmoothLine:
				case ChartSubTypeEnum.stbXyLine:
				case ChartSubTypeEnum.stbXyScatterFilled:
				case ChartSubTypeEnum.stbXySmoothScatterFilled:
				case ChartSubTypeEnum.stbXySmoothLineFilled:
				case ChartSubTypeEnum.stbXyLineMarerd:
					return new ScatterChartPolicy();
				case ChartSubTypeEnum.XLogScatter:
					return new ScatterChartPolicy() { XisLog = true };
				case ChartSubTypeEnum.YLogScatter:
					return new ScatterChartPolicy() { YisLog = true };
				case ChartSubTypeEnum.XLogYLogScatter:
					ScatterChartPolicy ch = new ScatterChartPolicy();
					ch.XisLog = true;
					ch.YisLog = true;
					return ch;

				case ChartSubTypeEnum.Radar:
					return new RadarChartPolicy();

				case ChartSubTypeEnum.StockHL:
					return new RadarChartPolicy();

				case ChartSubTypeEnum.AbsoluteGantt:
					return new SYROREL.Charts.Gantt.AbsoluteGanttChart();

				case ChartSubTypeEnum.RelativeGantt:
					return new SYROREL.Charts.Gantt.RelativeGanttChart();
				default:
					return new MarimekkoChartPolicy();
			}
		}

        #region Convert Chart To Type
        /// <summary>
        /// Two types can be converted field by field only when settings put them in the same chart
        /// group. Otherwise ConvertExistingChart has to build a fresh chart.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool CanConvert(GeneralizedType oldChartType, GeneralizedType newChartType)
		{
			return (Settings.GetChartGroup(oldChartType) == Settings.GetChartGroup(newChartType));
		}
        #endregion

        /// <summary>
        /// Maps a generalized type to its policy class for WizConverter, using the same pairs as
        /// CreateNewChart. It returns null for an unmapped type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Type ObjectTypeFromGeneralizedType(GeneralizedType generalizedType)
		{
			switch (generalizedType)
			{
				case GeneralizedType.Area:
					return typeof(AreaChartPolicy);
				case GeneralizedType.HundredPctArea:
					return typeof(HundredPctAreaChartPolicy);
				case GeneralizedType.Pie:
					return typeof(PieChartPolicy);
				case GeneralizedType.BarPriravio:
					return typeof(BarMekkoChartPolicy);
				case GeneralizedType.Marimekko:
					return typeof(MarimekkoChartPolicy);
				case GeneralizedType.ClusterBar:
					return typeof(CascadeBarChartPolicy);
				case GeneralizedType.TwoYClusterBarLine:
					return typeof(TwoYClusterBarLineChartPolicy);
				case GeneralizedType.BarLine:
					return typeof(TwoYStackedBarLineChartPolicy);
				case GeneralizedType.PctStackedBar:
					return typeof(HundredPctStackedBarChartPolicy);
				case GeneralizedType.Line:
					return typeof(TwoYLineChartPolicy);
				case GeneralizedType.XYBubble:
					return typeof(XYBubbleChartPolicy);
				case GeneralizedType.GrowthGrowthBubble:
					return typeof(GrowthGrowthBubbleChartPolicy);
				case GeneralizedType.GrowthShareBubble:
					return typeof(GrowthShareBubbleChartPolicy);
				case GeneralizedType.RosRoavsRmsBubble:
					return typeof(ROSROAvsRMSBubbleChartPolicy);
				case GeneralizedType.Scatter:
					return typeof(ScatterChartPolicy);
				case GeneralizedType.AbsoluteGantt:
					return typeof(SYROREL.Charts.Gantt.AbsoluteGanttChart);
				case GeneralizedType.RelativeGantt:
					return typeof(SYROREL.Charts.Gantt.RelativeGanttChart);
				default:
					return null;
			}
		}

		/// <summary>
		/// Returns null when the target type equals the current type or the user declines. A
		/// same-group conversion maps the existing chart's values across. Other cases, or a mapped
		/// result that fails validation, become a fresh chart after the user confirms. Either way
		/// the new chart takes over the old chart's history, size and fit-test settings.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static IChartPolicy ConvertExistingChart(IChartPolicy chart, GeneralizedType chartSubType, Dictionary<string,object> prm=null)
		{
			try
			{
				IChartPolicy convertedChart = null;

                DebugControl.performanceMonitor.StartWatch("Convert Existing Chart");
				// The wait cursor is reset in the finally block, including on the early return
				// just below.
				Shell.Window.SetMouseCursor(MGCursor.WaitCursor);
				if (chart.GeneralizedType == chartSubType)
					return null;
				bool isConvertChart = CanConvert(chart.GeneralizedType, chartSubType);
				if (isConvertChart)
				{
					WizConverter converter = new WizConverter(Settings.GetChartGroup(chart.GeneralizedType));
					// The converter is built for the source chart's group and maps the object from
					// the source policy class to the target class.
					convertedChart = (IChartPolicy)converter.ConvertObject(chart,
						null,
						ObjectTypeFromGeneralizedType(chart.GeneralizedType),
						ObjectTypeFromGeneralizedType(chartSubType));
                    // PostConversion gets the original chart and the optional parameters so the
                    // new chart can pull over what it needs.
                    convertedChart.PostConversion(chart,prm);

					string msg = "";
					// When the mapped chart fails validation, the user may accept a fresh chart of
					// the target type instead. Cancelling gives null.
					if (!convertedChart.ValidateChartConversion(out msg))
					{
						msg = WizardResourceManager.String("ChartConvertGridMsg") +
													"\n\n" +
													msg +
													"\n\n" +
													WizardResourceManager.String("ChartConvertGridMsg_Part2");
						if (Shell.SysMessage.DisplayUserMessage(msg, MGMessageBoxButtons.OKCancel, MGMessageBoxIcon.Question) == MGDialogResult.OK)
						{
							convertedChart = CreateNewChart(chartSubType);
						    convertedChart.PostConversion(chart,prm);
						    // Cleared only when a spreadsheet is attached.
						    if (Session.SpreadSheet != null)
						    {
						        // Spreadsheet will not accept repeated rows and columns
						        // so it uses the ExcelActiveLabels control as row header
						        // when it refreshes
						        Session.SpreadSheet.ClearAll(true);
						    }
						}
						else
						{
							convertedChart = null;
						}
					}
				}
				else
				{
					if (Shell.SysMessage.DisplayUserMessage(WizardResourceManager.String("ChartConvertMsg"),
																		MGMessageBoxButtons.OKCancel,
																		MGMessageBoxIcon.Question) == MGDialogResult.OK)
					{
						// create a new chart of the new chart subtype
						convertedChart = CreateNewChart(chartSubType);
						convertedChart.PostConversion(chart,prm);
						if (Session.SpreadSheet != null)
						{
							// Spreadsheet will not accept repeated rows and columns
							// so it uses the ExcelActiveLabels control as row header
							// when it refreshes
							Session.SpreadSheet.ClearAll(true);
						}

					}
				}
				DebugControl.performanceMonitor.StopWatchAndLog("Convert Existing Chart");
				if (convertedChart != null)
				{
					// The history entry records the old subtype, the current local time and the
					// new chart's version. It is added after the old chart's own history, so
					// entries stay in order.
					string msg = new System.Text.StringBuilder(chart.ChartType.ToString() + " - " + System.DateTime.Now.ToString() + " - Converted to " + convertedChart.ChartVersion).ToString();
					convertedChart.GetConversionHistory().AddRange(chart.GetConversionHistory());
					convertedChart.GetConversionHistory().Add(msg);
					convertedChart.Size = chart.Size;
					convertedChart.SetFitTestParameters(chart);
					// Margins are copied only when the old layout is not custom. Margin lines are
					// updated only for same-group conversions.
					if (!chart.ChartLayout.CustomLayout)
						convertedChart.SetMarginsLayouts(chart.ChartLayout.MarginsLayout);
					if (isConvertChart)
						convertedChart.UpdateMarginLines(chart.ChartLayout);
					return convertedChart;
				}
				else
				{
					return null;
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// Restores the default cursor on every exit path, including the same-type early
				// return and exceptions.
				Shell.Window.SetMouseCursor(MGCursor.Default);
			}

		}
	}
}
