/*
 * Converts a legacy wizard spec text file into serialized chart data held in memory. Convert first
 * calls GetPresentationInSpec to get presentation and paper size settings. It then opens the file
 * again and reads a header, the chart options, up to four axes and a stream of cell records, each
 * group in a field sequence chosen by the version string. The values land in the aChart,
 * theSpreadSheet and theInfoSheet fields, which ParseCellContents also fills and which every
 * Convert call allocates anew. After moving the one-based legacy grid to zero-based positions,
 * Convert hands everything to ChartPolicyWorkshop and returns the serialized bytes, or null when
 * the wizard name is rejected or an exception reaches its outer handler.
 */
using System.Linq;
using System;
using System.Text;
using System.IO;


namespace Wizard2004
{
/// <summary>
/// Instances keep per-conversion state in fields. Convert reassigns those fields at its start, and
/// ParseCellContents depends on aChart, theInfoSheet, theCurrencies and theUnits having been
/// assigned by Convert before any cell record is parsed. CreateNew lets a caller get a fresh
/// instance for each conversion.
/// </summary>
public class LegacyConverter : ILegacyConverter
	{
        // File Format Conversion
        // Charts prove a unique set of challenges to the conversion process. The main reasons for this are the stateful nature of Charts (the policy modifies its DataCells based on changes to DataModifications), and the rigidity of legacy data in a flat file.
        // To make this process easier, the conversion process has been broken down into several steps as follows: 

        // 1.	Read the flat file
        //    * The Legacy Converter reads the flat file format into memory

        // 2.	Convert the chart
        //    * The Chart Policy Workshop creates a new Chart based on the legacy Chart Policy Type               
        //    * The Chart Policy Workshop populates the new Chart’s DataModifications           
        //    * The Legacy Converter fixes the new Chart’s frame and spreadsheet:
        //    * Resizes the spreadsheet and frame if necessary     
        //    * Sets text for each DataCell     
        //    * Sets format properties for each DataCell 

        // 3.Set the location of the chart’s Cells
        //    * The new Chart uses the Legacy Converter’s component property values to assign the correct location of each Cell within its spreadsheet

        //The design of the code contains the following major Components:

        //  LegacyConverter
        //Provides an interface that can be referenced by PowerPoint as a component to call for conversion. This class is defined in the file: LegacyConverter.cs

        //  Legacy Component & Structures
        //Component variables and structures used to hold flat file data in memory.
        //  Chart Policy Classes
        //Creates and maintains each of the Chart Policy Classes

        ChartInfo aChart;
		/// <summary>
		/// These legacy tables are each given two slots at the start of every Convert call.
		/// theCurrencies and theUnits are read back by the bounds checks on the TCT and TUT cell
		/// keys in ParseCellContents.
		/// </summary>
		private ColorData[] theColors;
		private CurrencyFormatInfo[] theCurrencies;
		private UnitFormatInfo[] theUnits;
		private MarkerData[] theMarkers;
		private PatternData[] thePatterns;
		private LineStyleData[] theLineStyles;
		/// <summary>
		/// Per-cell attributes parallel to theSpreadSheet and indexed [row, column] the same way.
		/// ParseCellContents writes one entry per attribute record, and Convert later moves each
		/// entry together with the text of its cell when it shifts the grid.
		/// </summary>
		InfoSheetData[,] theInfoSheet;
		/// <summary>
		/// Cell text indexed [row, column], allocated by Convert as 1000 rows by 256 columns. Text
		/// records outside that range are logged and dropped by the read loop.
		/// </summary>
		string[,] theSpreadSheet;

		// Legacy Converter CreateNew method
		public ILegacyConverter CreateNew ()
		{
			// Create new Converter and return on template for converter class
			return new LegacyConverter();
		}

		// Determines a Wizard's presentation and paper size information
		public PresentationInfo GetPresentationInSpec (string specFilePath)
		{
			// Placeholders
			int FileNumber;
			// Reads only the header of the spec file to derive presentation settings. Convert
			// calls this method and then reads the same header again from its own file handle, so
			// both readers must agree on the header layout.
			PresentationInfo thePptInfo;
			string file_type = "";
			string wizard_name = "";
			string wizard_version = "";
			string office_name = "";
			// Defaults are set before the file is opened, so an early return for an unrecognized
			// wizard name, or a failure inside the try, still hands back a complete object:
			// across-the-table type, white background, intensity 1 and Letter paper.
			thePptInfo = new PresentationInfo();
			thePptInfo.Office = "";
			thePptInfo.PresentationType = "ACROSSTHETABLE";
			thePptInfo.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
			thePptInfo.BackgroundIntensity = 1;
			thePptInfo.PaperSize = "Letter";
			// Open the file passed into the function
			try
			{
				// FreeFile gives the next unused number for the legacy file routines, and the file
				// is opened for sequential input. Each Input call reads the next delimited field
				// and converts it to the type of its ref target, so the order of calls must match
				// the order of fields in the file.
				FileNumber = Microsoft.VisualBasic.FileSystem.FreeFile ();
				Microsoft.VisualBasic.FileSystem.FileOpen (FileNumber, specFilePath, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Read, Microsoft.VisualBasic.OpenShare.Default, -1);
				Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref file_type);
				// A file may start with an optional format tag. When the tag is absent the first
				// field is already the wizard name, so both layouts line up from the version field
				// onward.
				if (file_type == "MKOTXT") // First input is an file format identifier
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref wizard_name);
				}
				else
				{
					wizard_name = file_type;
				}
				Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref wizard_version); // Read the Wizard version from the file
				// A name outside the accepted list returns the defaults set above without reading
				// any further fields.
				if (wizard_name != "Cydafen Graphics Wizard" &
				    wizard_name != "Cydafen Graphics Wizard" &
				    wizard_name != "Cydafen Slide Wizard" &
				    wizard_name != "Priravio Graphics")
				{
					return thePptInfo; // File passed in is not a valid Wizard file
				}
				// ConvertNumberToLocal turns version strings into doubles so that "3.04" compares
				// above "3.00" while "2.02" falls into the legacy branch. From 3.00 on, the header
				// stores office, presentation type, background color, intensity and paper size in
				// this order.
				if (ConvertNumberToLocal (wizard_version) >= ConvertNumberToLocal ("3.00"))
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref thePptInfo.Office);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref thePptInfo.PresentationType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref thePptInfo.BackgroundRGB);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref thePptInfo.BackgroundIntensity);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref thePptInfo.PaperSize);
				}
				else
				{
					// For legacy versions of the wizard, the office name was stored
					// with the colors.  Read in the office name and determine the
					// paper size based on the office name.
					if (wizard_version == "2.01" || wizard_version == "2.02")
					{
						// Only 2.01 and 2.02 carry an office name at this point. Other pre-3.00
						// versions leave office_name empty, which the paper size switch below maps
						// to Letter.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref office_name);
					}
					thePptInfo.Office = office_name;
				}
				// The handle is closed once the header is read. Convert reopens the file
				// separately for the full read.
				Microsoft.VisualBasic.FileSystem.FileClose (FileNumber);
				// Determine the paper size
				if (ConvertNumberToLocal (wizard_version) < ConvertNumberToLocal ("3.00"))
				{
					// Pre-3.00 files have no stored paper size, so it is inferred from the office
					// name. The listed offices give A4, and any other name, including an empty
					// one, gives Letter. From 3.00 on, the value read from the file is kept.
					switch (thePptInfo.Office)
					{
						case "Bejing": case "Hong Kong": case "Seoul": 
						case "Singapore": case "Sydney": case "Tokyo": 
						case "Brussels": case "Geneva": case "Johannesburg": 
						case "London": case "Madrid": case "Milan": case "Moscow": 
						case "Munich": case "Paris": case "Stockholm": case "Brazil": 
							thePptInfo.PaperSize = "A4";
							break;
						default: 
							thePptInfo.PaperSize = "Letter";
							break;
					}
				}
			}
			catch (Exception ex)
			{
				// Any failure while opening or reading is written to the console instead of
				// reaching the caller. It shows up in the result as an empty PresentationType with
				// Letter paper.
				Console.WriteLine("{0}", ex);
				thePptInfo.PresentationType = "";
				thePptInfo.PaperSize = "Letter";
			}
			// Return headline info
			return thePptInfo;
		}

		/// <summary>
		/// Maps the stored background intensity to the text passed to the session. 2 gives "DARK",
		/// and 1, 0 or any other value gives "LIGHT".
		/// </summary>
		private string ConvertIntensity (short sBackgroundIntensity)
		{
			switch (sBackgroundIntensity)
			{
				case 1: 
					return "LIGHT";
				case 2: 
					return "DARK";
				default: 
					return "LIGHT";
			}
		}


		/// <summary>
		/// Returns a new zero-length array for any argument, without looking at the chart policy.
		/// </summary>
		public byte[] GenerateWizSpec (object chartPolicy)  // Method for STL to .wizspec conversion.  Zero implementation on Priravio's end
		{
			return new byte[0];
		}


		// Convert the wizard spec file to a new wizard file format
		public byte[] Convert (string specFilePath)
		{
			// local declarations
			int FileNumber;
			// Default width for the five average lines. It is 20, raised to 60 for BOARD and
			// BOARDWHITE presentations in 3.00+ files. Files from 3.03 on overwrite it with the
			// width they store for each line.
			int officeLength;
			PresentationInfo aPptInfo;
			AxisInfo[] theAxes;
			string file_type = "";
			string wizard_name = "";
			string wizard_version = "";
			string holdOffice = "";
			// Chart height as read from the file. Only 2.02 and 3.00+ files store it, and for all
			// other versions it stays 0.
			double chartHeight = 0;
			string holdExcelDataSourceName = "";
			string holdExcelDataSourceRange = "";
			// The hold variables receive fields that have to be read before their target can be
			// built. For example, each currency and unit tuple is collected field by field and
			// only turned into registry objects once the whole group has been read.
			Int16 holdHiddenLabels = 0;
			bool holdCustomPalette = false;
			bool holdDisplayNetLine = false;
			Int16 holdChartTableCurrencyType = 0;
			string holdChartTableUnitSymbol = "";
			bool holdIncludeChartTableCommas = false;
			Int16 holdChartTotalsCurrencyType = 0;
			bool holdIncludeChartTotalsCommas = false;
			string holdChartTotalsUnitSymbol = "";
			Int16 holdChartTableUnitBefore = 0;
			Int16 holdChartTableUnitAfter = 0;
			Int16 holdChartTotalsUnitBefore = 0;
			Int16 holdChartTotalsUnitAfter = 0;
			Int16 holdChartSegmentValuesCurrencyType = 0;
			string holdChartSegmentValuesUnitSymbol = "";
			Int16 holdChartSegmentValuesUnitBefore = 0;
			Int16 holdChartSegmentValuesUnitAfter = 0;
			bool holdIncludeChartSegCommas = false;
			string holdChartTableCurrencySymbol = "";
			string holdChartSegmentValuesCurrencySymbol = "";
			string holdChartTotalsCurrencySymbol = "";
			// Sink for fields that are read only to move past them. Reading them keeps the file
			// position aligned with the layout of the version.
			string holdValue = "";
			// end local declarations

			// Wrapped with a try block so error section can be called if something fails.
			try
			{
				// Read in basic info
	            aPptInfo = GetPresentationInSpec (specFilePath);

				// Initialize pointers to legacy data
				theColors = new ColorData[2];
				// Each table has an upper bound of 1, which limits the TCT and TUT cell keys to
				// the value 1.
				theCurrencies = new CurrencyFormatInfo[2];
				theUnits = new UnitFormatInfo[2];
				theMarkers = new MarkerData[2];
				thePatterns = new PatternData[2];
				theLineStyles = new LineStyleData[2];

				// A fresh ChartInfo is created on each call. ParseCellContents reads its Instance
				// through DefaultSeriesType, so it must exist before the cell records are parsed.
				aChart = new ChartInfo();

				// allocate spreadsheet and info sheet global variables
				theSpreadSheet = new string[1000, 256];
				// Both grids are rebuilt on every call, so no cell text or attributes carry over
				// from an earlier conversion on the same instance.
				theInfoSheet = new InfoSheetData[1000, 256];
				
				// Open the file passed into the function
				FileNumber = Microsoft.VisualBasic.FileSystem.FreeFile ();
				// This is a second handle on the same file. GetPresentationInSpec closed its own
				// handle, so this read starts again at the first field and repeats the header
				// checks.
				Microsoft.VisualBasic.FileSystem.FileOpen (FileNumber, specFilePath, Microsoft.VisualBasic.OpenMode.Input, Microsoft.VisualBasic.OpenAccess.Read, Microsoft.VisualBasic.OpenShare.Default, -1);
				Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref file_type);
				if (file_type == "MKOTXT") // First input is an file format identifier
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref wizard_name);
				}
				else
				{
					wizard_name = file_type;
				}
				Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref wizard_version); // Read the Wizard version from the file
				// Unlike GetPresentationInSpec, an unrecognized name here shows a message and
				// returns null, so callers of Convert must handle a null result.
				if (wizard_name != "Cydafen Graphics Wizard" &
				    wizard_name != "Cydafen Graphics Wizard" &
				    wizard_name != "Cydafen Slide Wizard" &
				    wizard_name != "Priravio Graphics")
				{
				    // File passed in is not a valid Wizard file
				    RuntimeUserMessage.DisplayUserMessage("Not my wizspec");
				    return null;
				}

				// process the wizspec file; begin by reading in presentation section data, if available
				officeLength = 20;
		        // The version string drives every branch below, so logging it ties a failed
		        // conversion to the layout that was used.
		        Shell.Logger.LogInfo("Legacy Chart", "Chart Version: " + wizard_version);
		        // For 3.00+ files the five presentation fields are read again into aPptInfo,
		        // replacing what GetPresentationInSpec returned. This read is also what moves the
		        // file position past those fields.
		        if (ConvertNumberToLocal (wizard_version) >= ConvertNumberToLocal ("3.00"))
				{
					// For new wizard version, new generic conversion occurs at the headline level
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aPptInfo.Office);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aPptInfo.PresentationType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aPptInfo.BackgroundRGB);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aPptInfo.BackgroundIntensity);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aPptInfo.PaperSize);
					// Board presentation types raise the default average-line width from 20 to 60.
					if (aPptInfo.PresentationType == "BOARD" || aPptInfo.PresentationType == "BOARDWHITE")
					{
						officeLength = 60;
					}
				}
				else if (wizard_version == "2.01" || wizard_version == "2.02")
				{
					// In legacy versions of the wizard, the office name
					// was stored with the colors.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdOffice);
				}
				
				// Initialize the average lines
				aChart.theAverageLines = new AverageLineInfo[5];
				// All five average lines get defaults first, since only 3.02 and later files store
				// them. GetUpperBound(0) is 4 here, so indices 0 to 4 are covered.
				for (int ii = 0; ii <= aChart.theAverageLines.GetUpperBound (0); ii++)
				{
					aChart.theAverageLines[ii].Label = "";
					aChart.theAverageLines[ii].yaxis = 1;
					aChart.theAverageLines[ii].Position = 0;
					aChart.theAverageLines[ii].Color = -1;
					aChart.theAverageLines[ii].LineType = 7;
					// Takes officeLength, so the default width depends on the presentation type
					// read above.
					aChart.theAverageLines[ii].LineWidth = officeLength;
				}
				// ZeroDisplay defaults to 2 and keeps that value unless a 3.04+ file supplies its
				// own.
				aChart.ZeroDisplay = 2;
				
				// Chart height only available for newer versions
				if (wizard_version == "2.02" || ConvertNumberToLocal (wizard_version) >= ConvertNumberToLocal ("3.00"))
				{
					// The height field exists only in 2.02 and in 3.00+ files. Reading it in any
					// other version would consume the first chart option instead.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref chartHeight);
				}
				else
				{
					chartHeight = 0;
				}
				
				// Create new chart instance as determined above
				try
				{
					// The height is multiplied by 1000 and truncated through long before becoming
					// a float. For example, 4.5678 becomes 4567.8 and then 4567. The presentation
					// type and paper size are upper-cased before they are passed.
					Session.InitNewChartInfoFromPPT (aPptInfo.Office, aPptInfo.PresentationType.ToUpper (), aPptInfo.PaperSize.ToUpper (), aPptInfo.BackgroundRGB, ConvertIntensity (aPptInfo.BackgroundIntensity), (float) (long) (chartHeight * 1000), 1000, 0, specFilePath, null);
				}
				catch (Exception ex)
				{
					// A failure to set up the session is shown to the user but does not stop the
					// conversion. Reading continues from the same file position.
					Shell.SysMessage.DisplayErrorMessage (ex);
				}

		        // In case of excel chart load excel data source fields.
		        if (ConvertNumberToLocal(wizard_version) >= ConvertNumberToLocal("4.01"))
		        {
			        // The data source name and range exist only from 4.01 on. They are applied to
			        // the chart policy at the end, and only when the name is not empty.
			        Microsoft.VisualBasic.FileSystem.Input(FileNumber, ref holdExcelDataSourceName);
			        Microsoft.VisualBasic.FileSystem.Input(FileNumber, ref holdExcelDataSourceRange);
		        }
                else
                {
			        holdExcelDataSourceName = "";
			        holdExcelDataSourceRange = "";
                }

				// Read chart options
				aChart.BarSort = false;
				// These are defaults for files that do not store bar sorting. BarSort is read from
				// 2.00 on, and BarSortEx only from 4.02 on.
				aChart.BarSortEx = 1;
				holdHiddenLabels = 1;

				// Read Chart Data from file - attributes of chart vary per version
				if (wizard_version == "1.00" || wizard_version == "1.10" || wizard_version == "1.20" || wizard_version == "1.30")
				{
					// Versions 1.00 to 1.30 share one layout of twelve chart fields. Every other
					// chart setting gets a fixed default in this branch.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					aChart.AreSeriesLinked = false;
					aChart.HiddenLabels = 1;
					aChart.IsTotalBar = false;
					aChart.UseLineStyles = false;
					aChart.IsUserReferenceBubble = false;
					// Bar total formatting defaults to computed decimals with a thousands
					// separator, because these versions store only a format code and a suffix.
					aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces = true;
					aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces = 0;
					aChart.BarTotalsNumberFormat.ThousandSeparator = true;
					aChart.NumberofCAGRDecimalPlaces = 1;
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
    				// Convert numeric formatting to NumberFormatInfo struct
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					// ConvertNumberFormatAndSuffix turns the legacy format code and suffix into
					// the newer Format plus currency and unit objects. It leaves the decimal and
					// separator settings assigned above untouched.
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					// Segment values have no stored format in these versions, so format 1 with
					// suffix 0 is passed. That yields the general format with no currency and no
					// unit.
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              1, 0);
				}
				else if (wizard_version == "1.31")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					// 1.31 extends the 1.30 layout with three fields after GrandTotalsSuperscript:
					// series linking, hidden labels and the total bar flag.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					aChart.UseLineStyles = false;
					aChart.IsUserReferenceBubble = false;
					aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces = true;
					aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces = 0;
					aChart.BarTotalsNumberFormat.ThousandSeparator = true;
					aChart.NumberofCAGRDecimalPlaces = 1;
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              1, 0);
				}
				else if (wizard_version == "1.32")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					// 1.32 appends two more flags after IsTotalBar. The remaining defaults are the
					// same as for 1.31.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces = true;
					aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces = 0;
					aChart.BarTotalsNumberFormat.ThousandSeparator = true;
					aChart.NumberofCAGRDecimalPlaces = 1;
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              1, 0);
				}
				else if (wizard_version == "1.4")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					// From 1.4 on, a display flag sits between HiddenLabels and IsTotalBar. It is
					// held here and later mapped to DisplaySegmentValues.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdDisplayNetLine);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					// This trailing field is not used by the conversion. It is read so that the
					// axis section starts at the right position.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
					aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces = true;
					aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces = 0;
					aChart.BarTotalsNumberFormat.ThousandSeparator = true;
					aChart.NumberofCAGRDecimalPlaces = 1;
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              1, 0);
					// The held flag becomes the numeric DisplaySegmentValues: true gives 1 and
					// false gives 0. These versions store no layout data, so the three layout
					// flags are cleared.
					if (holdDisplayNetLine)
					{
						aChart.DisplaySegmentValues = 1;
					}
					else
					{
						aChart.DisplaySegmentValues = 0;
					}
					aChart.IsLayoutUserSpec = false;
					aChart.UseVaryingColumnTableWidths = false;
					aChart.UseVaryingRowTableHeights = false;
				}
				else if (wizard_version == "1.41")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					// From 1.41 on, the decimal settings for bar totals are stored right after the
					// suffix, so the fixed defaults used by older versions are not assigned here.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					// Segment values get their own format code, suffix and decimal settings from
					// 1.41 on. Those stored values replace the fixed 1 and 0 passed for older
					// versions.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdDisplayNetLine);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
					aChart.NumberofCAGRDecimalPlaces = 1;
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					// All three conversions now use the format codes and suffixes read from this
					// file rather than fixed ones.
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              aChart.SegmentValuesFormat,
					                              aChart.SegmentValuesSuffix);
					if (holdDisplayNetLine)
					{
						aChart.DisplaySegmentValues = 1;
					}
					else
					{
						aChart.DisplaySegmentValues = 0;
					}
					aChart.IsLayoutUserSpec = false;
					aChart.UseVaryingColumnTableWidths = false;
					aChart.UseVaryingRowTableHeights = false;
				}
				else if (wizard_version == "1.42")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdDisplayNetLine);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					// 1.42 adds ShowFullFrame and the legend flag just before the trailing field.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ShowFullFrame);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreDataSetLabelsDisplayedAsLegends);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
					aChart.NumberofCAGRDecimalPlaces = 1;
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              aChart.SegmentValuesFormat,
					                              aChart.SegmentValuesSuffix);
					if (holdDisplayNetLine)
					{
						aChart.DisplaySegmentValues = 1;
					}
					else
					{
						aChart.DisplaySegmentValues = 0;
					}
					aChart.IsLayoutUserSpec = false;
					aChart.UseVaryingColumnTableWidths = false;
					aChart.UseVaryingRowTableHeights = false;
				}
				else if (wizard_version == "1.5")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdDisplayNetLine);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ShowFullFrame);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreDataSetLabelsDisplayedAsLegends);
					// From 1.5 on, the CAGR decimal count is read from the file instead of being
					// fixed at 1.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.NumberofCAGRDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					ConvertNumberFormatAndSuffix (ref aChart.BarTotalsNumberFormat,
					                              aChart.BarTotalsFormat,
					                              aChart.BarTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.GrandTotalsNumberFormat,
					                              aChart.GrandTotalsFormat,
					                              aChart.GrandTotalsSuffix);
					ConvertNumberFormatAndSuffix (ref aChart.SegmentValuesNumberFormat,
					                              aChart.SegmentValuesFormat,
					                              aChart.SegmentValuesSuffix);
					if (holdDisplayNetLine)
					{
						aChart.DisplaySegmentValues = 1;
					}
					else
					{
						aChart.DisplaySegmentValues = 0;
					}
					aChart.IsLayoutUserSpec = false;
					aChart.UseVaryingColumnTableWidths = false;
					aChart.UseVaryingRowTableHeights = false;
				}
				else if (wizard_version == "1.6" || wizard_version == "1.61" || wizard_version == "1.63")
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					// From 1.6 on, the new numeric Format is stored directly, so
					// ConvertNumberFormatAndSuffix is not used. Each of the three number formats
					// is followed by a currency tuple and a unit tuple.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.Format);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.ThousandSeparator);
					// The symbol, commas flag and type are held until the group is complete and
					// then combined by AddCurrency. The unit symbol and its two spacing values
					// follow and are passed to AddUnit.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableCurrencySymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdIncludeChartTableCommas);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableCurrencyType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableUnitSymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableUnitBefore);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableUnitAfter);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.Format);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsCurrencySymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdIncludeChartTotalsCommas);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsCurrencyType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsUnitSymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsUnitBefore);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsUnitAfter);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.Format);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesCurrencySymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdIncludeChartSegCommas);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesCurrencyType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesUnitSymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesUnitBefore);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesUnitAfter);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdDisplayNetLine);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ShowFullFrame);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreDataSetLabelsDisplayedAsLegends);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.NumberofCAGRDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.CAGRTotalLabel);
					aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
					aChart.BackgroundIntensity = 1;
					// Version 1.6 files store currency and unit symbols as plain text. Versions
					// 1.61 and 1.63 store them escaped, so those symbols pass through UnEscape
					// first.
					if (wizard_version == "1.6")
					{
						aChart.BarTotalsNumberFormat.CurrencyType = AddCurrency (holdChartTableCurrencySymbol, holdIncludeChartTableCommas, holdChartTableCurrencyType);
						aChart.BarTotalsNumberFormat.UnitType = AddUnit (holdChartTableUnitSymbol, holdChartTableUnitBefore, holdChartTableUnitAfter);
						aChart.GrandTotalsNumberFormat.CurrencyType = AddCurrency (holdChartTotalsCurrencySymbol, holdIncludeChartTotalsCommas, holdChartTotalsCurrencyType);
						aChart.GrandTotalsNumberFormat.UnitType = AddUnit (holdChartTotalsUnitSymbol, holdChartTotalsUnitBefore, holdChartTotalsUnitAfter);
						aChart.SegmentValuesNumberFormat.CurrencyType = AddCurrency (holdChartSegmentValuesCurrencySymbol, holdIncludeChartSegCommas, holdChartSegmentValuesCurrencyType);
						aChart.SegmentValuesNumberFormat.UnitType = AddUnit (holdChartSegmentValuesUnitSymbol, holdChartSegmentValuesUnitBefore, holdChartSegmentValuesUnitAfter);
					}
					else
					{
						aChart.BarTotalsNumberFormat.CurrencyType = AddCurrency (UnEscape (holdChartTableCurrencySymbol), holdIncludeChartTableCommas, holdChartTableCurrencyType);
						aChart.BarTotalsNumberFormat.UnitType = AddUnit (UnEscape (holdChartTableUnitSymbol), holdChartTableUnitBefore, holdChartTableUnitAfter);
						aChart.GrandTotalsNumberFormat.CurrencyType = AddCurrency (UnEscape (holdChartTotalsCurrencySymbol), holdIncludeChartTotalsCommas, holdChartTotalsCurrencyType);
						aChart.GrandTotalsNumberFormat.UnitType = AddUnit (UnEscape (holdChartTotalsUnitSymbol), holdChartTotalsUnitBefore, holdChartTotalsUnitAfter);
						aChart.SegmentValuesNumberFormat.CurrencyType = AddCurrency (UnEscape (holdChartSegmentValuesCurrencySymbol), holdIncludeChartSegCommas, holdChartSegmentValuesCurrencyType);
						aChart.SegmentValuesNumberFormat.UnitType = AddUnit (UnEscape (holdChartSegmentValuesUnitSymbol), holdChartSegmentValuesUnitBefore, holdChartSegmentValuesUnitAfter);
					}
					if (holdDisplayNetLine)
					{
						aChart.DisplaySegmentValues = 1;
					}
					else
					{
						aChart.DisplaySegmentValues = 0;
					}
					aChart.IsLayoutUserSpec = false;
					aChart.UseVaryingColumnTableWidths = false;
					aChart.UseVaryingRowTableHeights = false;
				}
				else if (wizard_version == "2.00" || wizard_version == "2.01" || wizard_version == "2.02" || wizard_version == "3.00" || wizard_version == "3.01" || wizard_version == "3.02" || wizard_version == "3.03" || wizard_version == "3.04" || wizard_version == "4.00" || wizard_version == "4.01" || wizard_version == "4.02" || wizard_version == "4.03" || wizard_version == "4.04")
				{
					// One shared layout covers 2.00 to 4.04. The extra fields of newer versions
					// are read by nested version checks, so the order of these checks mirrors the
					// order of fields in the file.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Class);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Instance);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Shading);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.Sort);
					// BarSort is stored from 2.00 on, and BarSortEx follows it directly only from
					// 4.02 on.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarSort);
					if (wizard_version == "4.02" || wizard_version == "4.03" || wizard_version == "4.04")
					{
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarSortEx);
					}
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.barTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.Format);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableCurrencySymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdIncludeChartTableCommas);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableCurrencyType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableUnitSymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableUnitBefore);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTableUnitAfter);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BarWidthType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotals);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.Format);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsCurrencySymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdIncludeChartTotalsCommas);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsCurrencyType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsUnitSymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsUnitBefore);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartTotalsUnitAfter);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GrandTotalsSuperscript);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.Format);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UseComputedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.UserDefinedDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SegmentValuesNumberFormat.ThousandSeparator);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesCurrencySymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdIncludeChartSegCommas);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesCurrencyType);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesUnitSymbol);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesUnitBefore);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdChartSegmentValuesUnitAfter);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreSeriesLinked);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.HiddenLabels);
			        
                    Shell.Logger.LogDebugMessage("Version is: " + wizard_version);
			        
					// This comparison is numeric. From 3.01 on, the file stores
					// DisplaySegmentValues itself, while 2.00 to 3.00 store the older boolean,
					// which is mapped later to 1 or 0.
					if (ConvertNumberToLocal(wizard_version) > ConvertNumberToLocal("3.00"))
					{
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.DisplaySegmentValues);
					}
					else
					{
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdDisplayNetLine);
					}
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsTotalBar);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseLineStyles);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsUserReferenceBubble);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ShowFullFrame);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.AreDataSetLabelsDisplayedAsLegends);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.NumberofCAGRDecimalPlaces);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.CAGRTotalLabel);
					// 2.x files carry no background or layout data. The background is set to white
					// with intensity 1, and the layout flags are cleared.
					if (wizard_version == "2.00" || wizard_version == "2.01" || wizard_version == "2.02")
					{
						aChart.BackgroundRGB = Microsoft.VisualBasic.Information.RGB (255, 255, 255);
						aChart.BackgroundIntensity = 1;
						if (holdDisplayNetLine)
						{
							aChart.DisplaySegmentValues = 1;
						}
						else
						{
							aChart.DisplaySegmentValues = 0;
						}
						aChart.IsLayoutUserSpec = false;
						aChart.UseVaryingColumnTableWidths = false;
						aChart.UseVaryingRowTableHeights = false;
					}
					else if (wizard_version == "3.00")
					{
						// 3.00 adds background color and intensity but still has no layout
						// fractions.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BackgroundRGB);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BackgroundIntensity);
						if (holdDisplayNetLine)
						{
							aChart.DisplaySegmentValues = 1;
						}
						else
						{
							aChart.DisplaySegmentValues = 0;
						}
						aChart.IsLayoutUserSpec = false;
						aChart.UseVaryingColumnTableWidths = false;
						aChart.UseVaryingRowTableHeights = false;
					}
					else
					{
						// Wizard version 3.01 - 4.04
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BackgroundRGB);
						// From 3.01 on, the file stores the layout. That includes the
						// user-specified flag, chart extents and origins as fractions, table
						// widths and heights, and then the two varying-size flags.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BackgroundIntensity);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.IsLayoutUserSpec);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ChartXExtentFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ChartYExtentFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ChartXOriginFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ChartYOriginFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.LeftColumnTableWidthFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.RightColumnTableWidthFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BottomRowTableHeightFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TopRowTableHeightFraction);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseVaryingColumnTableWidths);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseVaryingRowTableHeights);
						if (wizard_version == "3.02")
						{
							// 3.02 stores five average lines without a width, so each line keeps
							// the officeLength default assigned earlier.
							for (int ii = 0; ii < 5; ii++)
							{
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].Label);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].yaxis);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].Position);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].Color);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].LineType);
							}
						}
						else if (wizard_version == "3.03" || wizard_version == "3.04" ||
						         wizard_version == "4.00" || wizard_version == "4.01" || wizard_version == "4.02" ||
						         wizard_version == "4.03" || wizard_version == "4.04")
						{
							// From 3.03 on, each of the five average lines also carries its width
							// as the sixth field of its entry.
							for (int ii = 0; ii < 5; ii++)
							{
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].Label);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].yaxis);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].Position);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].Color);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].LineType);
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.theAverageLines[ii].LineWidth);
							}
							if (wizard_version == "3.04" || wizard_version == "4.00" || wizard_version == "4.01" ||
							    wizard_version == "4.02" || wizard_version == "4.03" || wizard_version == "4.04")
							{
								// From 3.04 on, the stored ZeroDisplay replaces the default of 2.
								Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.ZeroDisplay);
								if (wizard_version == "4.00" || wizard_version == "4.01" ||
								    wizard_version == "4.02" || wizard_version == "4.03" || wizard_version == "4.04")
								{
									// 4.00+ files append net-line, regression band, angle, slope
									// and Gantt date fields. After those come the summary and
									// basic unit settings and the gridline settings for the stub
									// and timeline areas, all in this fixed order.
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.DisplayNetLineValue);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.NBUserSlope);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.NBUserIntercept);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.NBUserStandardError);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.UseManualAdjustedBands);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.StartAngle);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SlopeFormat);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SlopeNumDecimals);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GanttChartStartDate);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.GanttChartEndDate);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.Units);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.ShowUnitsTics);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.TicStyle);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.UnitsFormat);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.UnitsHorzPlacement);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.UnitsVertPlacement);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.SummaryUnit.UnitsAlignment);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.Units);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.ShowUnitsTics);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.TicStyle);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.UnitsFormat);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.UnitsHorzPlacement);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.UnitsVertPlacement);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.BasicUnit.UnitsAlignment);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.StubDataArea.IsHorizontalGridline);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.StubDataArea.StubGridLine.LineType);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.StubDataArea.StubGridLine.LineWidth);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.StubDataArea.StubGridLine.Color);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.IsHorizontalGridline);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.IsVerticalGridline);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.HorizontalGridline.LineType);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.HorizontalGridline.LineWidth);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.HorizontalGridline.Color);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.VerticalGridline.LineType);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.VerticalGridline.LineWidth);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.VerticalGridline.Color);
									Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TimelineDataArea.IsShading);
									// The three text data areas are given defaults first: column
									// 0, no gridline, a black line with type 7 and width 0. Each
									// area is then overwritten by five fields read in turn.
									aChart.TextDataArea = new TextDataSection[3];
									for (int ii = 0; ii < 3; ii++)
									{
										aChart.TextDataArea[ii].ColumnNumber = 0;
										aChart.TextDataArea[ii].IsHorizontalGridline = false;
										aChart.TextDataArea[ii].StubGridLine.Color = Microsoft.VisualBasic.Information.RGB (0, 0, 0);
										aChart.TextDataArea[ii].StubGridLine.LineType = 7;
										aChart.TextDataArea[ii].StubGridLine.LineWidth = 0;
									}
									for (int ii = 0; ii < 3; ii++)
									{
										Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TextDataArea[ii].ColumnNumber);
										Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TextDataArea[ii].IsHorizontalGridline);
										Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TextDataArea[ii].StubGridLine.LineType);
										Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TextDataArea[ii].StubGridLine.LineWidth);
										Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref aChart.TextDataArea[ii].StubGridLine.Color);
									}

								}
							}
						}
					}
					// For 2.00 and later, every currency and unit symbol passes through UnEscape
					// before reaching AddCurrency or AddUnit.
					aChart.BarTotalsNumberFormat.CurrencyType = AddCurrency (UnEscape (holdChartTableCurrencySymbol), holdIncludeChartTableCommas, holdChartTableCurrencyType);
					aChart.BarTotalsNumberFormat.UnitType = AddUnit (UnEscape (holdChartTableUnitSymbol), holdChartTableUnitBefore, holdChartTableUnitAfter);
					aChart.GrandTotalsNumberFormat.CurrencyType = AddCurrency (UnEscape (holdChartTotalsCurrencySymbol), holdIncludeChartTotalsCommas, holdChartTotalsCurrencyType);
					aChart.GrandTotalsNumberFormat.UnitType = AddUnit (UnEscape (holdChartTotalsUnitSymbol), holdChartTotalsUnitBefore, holdChartTotalsUnitAfter);
					aChart.SegmentValuesNumberFormat.CurrencyType = AddCurrency (UnEscape (holdChartSegmentValuesCurrencySymbol), holdIncludeChartSegCommas, holdChartSegmentValuesCurrencyType);
					aChart.SegmentValuesNumberFormat.UnitType = AddUnit (UnEscape (holdChartSegmentValuesUnitSymbol), holdChartSegmentValuesUnitBefore, holdChartSegmentValuesUnitAfter);
				}
				else
				{
					// An unrecognized version only triggers a message. No chart fields are read,
					// and the conversion continues into the axis section with the file position
					// unchanged.
					RuntimeUserMessage.DisplayUserMessage("Need NewerVersion");
				}
				
				// Read Axis Data from file - attributes of chart vary per version
				theAxes = new AxisInfo[5];
				// Axis entries 1 to 4 are used, and entry 0 is not written here. Version 1.00 has
				// its own layout in the else branch at the end.
				if (wizard_version != "1.00")
				{
					if (wizard_version == "1.10" || wizard_version == "1.20" || wizard_version == "1.30" || wizard_version == "1.31")
					{
						// Versions 1.10 to 1.31 store only axes 1 and 2, with nine fields each.
						// The remaining axis settings get fixed defaults, and axis 3 is built
						// entirely from constants below.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].Dimension);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleFormat);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleSuffix);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleMin);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleMax);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleInterval);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleComputed);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].TitleOrientation);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].Title);
						theAxes[1].DisplayGrowthShareLines = false;
						theAxes[1].GrowthShareLinePosition = 0;
						theAxes[1].DisplayCompetitiveAreaLine = false;
						theAxes[1].CompetitiveAreaLinePosition = 0;
						theAxes[1].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[1].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[1].NumberFormat.ThousandSeparator = true;
						ConvertNumberFormatAndSuffix (ref theAxes[1].NumberFormat,
						                              theAxes[1].ScaleFormat,
						                              theAxes[1].ScaleSuffix);
						theAxes[1].ScaleNumberFormatDisplay = 1;
						theAxes[1].TicMarkLabels = 3;
						theAxes[1].MajorTicMarks = 2;
						theAxes[1].MinorTicMarks = 0;
						theAxes[1].MajorGridlines = false;
						theAxes[1].MinorGridLines = false;
						// No separate minor interval is stored, so the minor interval is set equal
						// to the major interval.
						theAxes[1].MinorScaleInterval = theAxes[1].ScaleInterval;
						theAxes[1].ReverseScale = false;
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].Dimension);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleFormat);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleSuffix);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleMin);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleMax);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleInterval);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleComputed);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].TitleOrientation);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].Title);
						theAxes[2].DisplayGrowthShareLines = false;
						theAxes[2].GrowthShareLinePosition = 0;
						theAxes[2].DisplayCompetitiveAreaLine = false;
						theAxes[2].CompetitiveAreaLinePosition = 0;
						theAxes[2].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[2].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[2].NumberFormat.ThousandSeparator = true;
						ConvertNumberFormatAndSuffix (ref theAxes[2].NumberFormat,
						                              theAxes[2].ScaleFormat,
						                              theAxes[2].ScaleSuffix);
						theAxes[2].ScaleNumberFormatDisplay = 1;
						theAxes[2].TicMarkLabels = 3;
						theAxes[2].MajorTicMarks = 2;
						theAxes[2].MinorTicMarks = 0;
						theAxes[2].MajorGridlines = false;
						theAxes[2].MinorGridLines = false;
						theAxes[2].MinorScaleInterval = theAxes[2].ScaleInterval;
						// The second axis is reversed only for the chart with Class 2 and Instance
						// 106. Every other chart keeps the normal direction.
						if (aChart.Class == 2 && aChart.Instance == 106)
						{
							theAxes[2].ReverseScale = true;
						}
						else
						{
							theAxes[2].ReverseScale = false;
						}
						// Axis 3 has no stored data before 1.32. It is created with a 0 to 1
						// range, interval 0.2, a computed scale and no reference bubble text.
						theAxes[3].Dimension = 3;
						theAxes[3].ScaleFormat = 1;
						theAxes[3].ScaleSuffix = 0;
						theAxes[3].ScaleMin = 0;
						theAxes[3].ScaleMax = 1;
						theAxes[3].ScaleInterval = 0.2;
						theAxes[3].ScaleComputed = true;
						theAxes[3].ScaleType = 1;
						theAxes[3].ReferenceBubbleValue = 0;
						theAxes[3].ReferenceBubbleText = "";
						theAxes[3].IsReferenceBubbleHidden = false;
						theAxes[3].ScaleNumberFormatDisplay = 1;
						ConvertNumberFormatAndSuffix (ref theAxes[3].NumberFormat,
						                              theAxes[3].ScaleFormat,
						                              theAxes[3].ScaleSuffix);
						theAxes[3].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[3].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[3].NumberFormat.ThousandSeparator = true;
					}
					else if (wizard_version == "1.32")
					{
						// 1.32 adds ScaleType and the growth-share line settings to axes 1 and 2.
						// It also stores axis 3 with its reference bubble value, text and hidden
						// flag.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].Dimension);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleFormat);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleSuffix);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleMin);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleMax);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleInterval);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleComputed);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleType);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].TitleOrientation);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].Title);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].DisplayGrowthShareLines);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].GrowthShareLinePosition);
						theAxes[1].DisplayCompetitiveAreaLine = false;
						theAxes[1].CompetitiveAreaLinePosition = 0;
						theAxes[1].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[1].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[1].NumberFormat.ThousandSeparator = true;
						ConvertNumberFormatAndSuffix (ref theAxes[1].NumberFormat,
						                              theAxes[1].ScaleFormat,
						                              theAxes[1].ScaleSuffix);
						theAxes[1].ScaleNumberFormatDisplay = 1;
						theAxes[1].TicMarkLabels = 3;
						theAxes[1].MajorTicMarks = 2;
						theAxes[1].MinorTicMarks = 0;
						theAxes[1].MajorGridlines = false;
						theAxes[1].MinorGridLines = false;
						theAxes[1].MinorScaleInterval = theAxes[1].ScaleInterval;
						theAxes[1].ReverseScale = false;
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].Dimension);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleFormat);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleSuffix);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleMin);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleMax);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleInterval);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleComputed);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleType);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].TitleOrientation);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].Title);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].DisplayGrowthShareLines);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].GrowthShareLinePosition);
						theAxes[2].DisplayCompetitiveAreaLine = false;
						theAxes[2].CompetitiveAreaLinePosition = 0;
						theAxes[2].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[2].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[2].NumberFormat.ThousandSeparator = true;
						ConvertNumberFormatAndSuffix (ref theAxes[2].NumberFormat,
						                              theAxes[2].ScaleFormat,
						                              theAxes[2].ScaleSuffix);
						theAxes[2].ScaleNumberFormatDisplay = 1;
						theAxes[2].TicMarkLabels = 3;
						theAxes[2].MajorTicMarks = 2;
						theAxes[2].MinorTicMarks = 0;
						theAxes[2].MajorGridlines = false;
						theAxes[2].MinorGridLines = false;
						theAxes[2].MinorScaleInterval = theAxes[2].ScaleInterval;
						if (aChart.Class == 2 && aChart.Instance == 106)
						{
							theAxes[2].ReverseScale = true;
						}
						else
						{
							theAxes[2].ReverseScale = false;
						}
						// The third axis is read here instead of being built from constants. Its
						// format code and suffix are converted as for the other two axes.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].Dimension);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleFormat);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleSuffix);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleMin);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleMax);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleInterval);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleComputed);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ScaleType);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ReferenceBubbleValue);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].ReferenceBubbleText);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].IsReferenceBubbleHidden);
						theAxes[3].ScaleNumberFormatDisplay = 1;
						ConvertNumberFormatAndSuffix (ref theAxes[3].NumberFormat,
						                              theAxes[3].ScaleFormat,
						                              theAxes[3].ScaleSuffix);
						theAxes[3].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[3].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[3].NumberFormat.ThousandSeparator = true;
					}
					else if (wizard_version == "1.4")
					{
						// From 1.4 on, each axis is read by a helper. Each helper call is followed
						// by one trailing field per axis, which is skipped through holdValue.
						NumericAxisVersion_1_4 (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						theAxes[1].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[1].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[1].NumberFormat.ThousandSeparator = true;
						ConvertNumberFormatAndSuffix (ref theAxes[1].NumberFormat,
						                              theAxes[1].ScaleFormat,
						                              theAxes[1].ScaleSuffix);
						theAxes[1].ScaleNumberFormatDisplay = 1;
						theAxes[1].TicMarkLabels = 3;
						theAxes[1].MajorTicMarks = 2;
						theAxes[1].MinorTicMarks = 0;
						theAxes[1].MajorGridlines = false;
						theAxes[1].MinorGridLines = false;
						theAxes[1].MinorScaleInterval = theAxes[1].ScaleInterval;
						theAxes[1].ReverseScale = false;
						NumericAxisVersion_1_4 (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						theAxes[2].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[2].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[2].NumberFormat.ThousandSeparator = true;
						ConvertNumberFormatAndSuffix (ref theAxes[2].NumberFormat,
						                              theAxes[2].ScaleFormat,
						                              theAxes[2].ScaleSuffix);
						theAxes[2].ScaleNumberFormatDisplay = 1;
						theAxes[2].TicMarkLabels = 3;
						theAxes[2].MajorTicMarks = 2;
						theAxes[2].MinorTicMarks = 0;
						theAxes[2].MajorGridlines = false;
						theAxes[2].MinorGridLines = false;
						theAxes[2].MinorScaleInterval = theAxes[2].ScaleInterval;
						if (aChart.Class == 2 && aChart.Instance == 106)
						{
							theAxes[2].ReverseScale = true;
						}
						else
						{
							theAxes[2].ReverseScale = false;
						}
						CompBubbleAxisVersion_1_4 (ref theAxes[3], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						theAxes[3].ScaleNumberFormatDisplay = 1;
						ConvertNumberFormatAndSuffix (ref theAxes[3].NumberFormat,
						                              theAxes[3].ScaleFormat,
						                              theAxes[3].ScaleSuffix);
						theAxes[3].NumberFormat.UseComputedDecimalPlaces = true;
						theAxes[3].NumberFormat.UserDefinedDecimalPlaces = 0;
						theAxes[3].NumberFormat.ThousandSeparator = true;
					}
					else if (wizard_version == "1.41" || wizard_version == "1.42" || wizard_version == "1.5")
					{
						// The 1.41 helpers read the decimal places and thousands separator from
						// the file, so the defaults assigned for 1.4 are not repeated here.
						NumericAxisVersion_1_41 (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						ConvertNumberFormatAndSuffix (ref theAxes[1].NumberFormat,
						                              theAxes[1].ScaleFormat,
						                              theAxes[1].ScaleSuffix);
						theAxes[1].ScaleNumberFormatDisplay = 1;
						theAxes[1].TicMarkLabels = 3;
						theAxes[1].MajorTicMarks = 2;
						theAxes[1].MinorTicMarks = 0;
						theAxes[1].MajorGridlines = false;
						theAxes[1].MinorGridLines = false;
						theAxes[1].MinorScaleInterval = theAxes[1].ScaleInterval;
						theAxes[1].ReverseScale = false;
						NumericAxisVersion_1_41 (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						ConvertNumberFormatAndSuffix (ref theAxes[2].NumberFormat,
						                              theAxes[2].ScaleFormat,
						                              theAxes[2].ScaleSuffix);
						theAxes[2].ScaleNumberFormatDisplay = 1;
						theAxes[2].TicMarkLabels = 3;
						theAxes[2].MajorTicMarks = 2;
						theAxes[2].MinorTicMarks = 0;
						theAxes[2].MajorGridlines = false;
						theAxes[2].MinorGridLines = false;
						theAxes[2].MinorScaleInterval = theAxes[2].ScaleInterval;
						if (aChart.Class == 2 && aChart.Instance == 106)
						{
							theAxes[2].ReverseScale = true;
						}
						else
						{
							theAxes[2].ReverseScale = false;
						}
						CompBubbleAxisVersion_1_41 (ref theAxes[3], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						theAxes[3].ScaleNumberFormatDisplay = 1;
						ConvertNumberFormatAndSuffix (ref theAxes[3].NumberFormat,
						                              theAxes[3].ScaleFormat,
						                              theAxes[3].ScaleSuffix);
					}
					else if (wizard_version == "1.6" || wizard_version == "1.61")
					{
						// From 1.6 on, the helpers also read Format, the currency and unit tuples
						// and ScaleNumberFormatDisplay, so ConvertNumberFormatAndSuffix is not
						// called.
						NumericAxisVersion_1_6x (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						// Titles are stored escaped from 1.61 on. A 1.6 title is kept exactly as
						// read.
						if (wizard_version == "1.61")
						{
							theAxes[1].Title = UnEscape (theAxes[1].Title);
						}
						theAxes[1].TicMarkLabels = 3;
						theAxes[1].MajorTicMarks = 2;
						theAxes[1].MinorTicMarks = 0;
						theAxes[1].MajorGridlines = false;
						theAxes[1].MinorGridLines = false;
						theAxes[1].MinorScaleInterval = theAxes[1].ScaleInterval;
						theAxes[1].ReverseScale = false;
						NumericAxisVersion_1_6x (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						if (wizard_version == "1.61")
						{
							theAxes[2].Title = UnEscape (theAxes[2].Title);
						}
						theAxes[2].TicMarkLabels = 3;
						theAxes[2].MajorTicMarks = 2;
						theAxes[2].MinorTicMarks = 0;
						theAxes[2].MajorGridlines = false;
						theAxes[2].MinorGridLines = false;
						theAxes[2].MinorScaleInterval = theAxes[2].ScaleInterval;
						if (aChart.Class == 2 && aChart.Instance == 106)
						{
							theAxes[2].ReverseScale = true;
						}
						else
						{
							theAxes[2].ReverseScale = false;
						}
						CompBubbleAxisVersion_1_6x (ref theAxes[3], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdValue);
						if (wizard_version == "1.61")
						{
							theAxes[3].ReferenceBubbleText = UnEscape (theAxes[3].ReferenceBubbleText);
						}
					}
					else if (wizard_version == "1.63")
					{
						// 1.63 replaces the trailing field with two flags per axis.
						// HideValueLabels sets TicMarkLabels to 0 or 3. The second flag, held in
						// holdCustomPalette, sets HideTickMarks to 2 and MajorTicMarks to 0 when
						// true, and to 0 and 2 when false.
						NumericAxisVersion_1_6x (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						if (theAxes[1].HideValueLabels)
						{
							theAxes[1].TicMarkLabels = 0;
						}
						else
						{
							theAxes[1].TicMarkLabels = 3;
						}
						if (holdCustomPalette)
						{
							theAxes[1].HideTickMarks = 2;
							theAxes[1].MajorTicMarks = 0;
						}
						else
						{
							theAxes[1].HideTickMarks = 0;
							theAxes[1].MajorTicMarks = 2;
						}
						theAxes[1].MinorTicMarks = 0;
						theAxes[1].MajorGridlines = false;
						theAxes[1].MinorGridLines = false;
						theAxes[1].MinorScaleInterval = theAxes[1].ScaleInterval;
						theAxes[1].ReverseScale = false;
						theAxes[1].Title = UnEscape (theAxes[1].Title);
						NumericAxisVersion_1_6x (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						if (theAxes[2].HideValueLabels)
						{
							theAxes[2].TicMarkLabels = 0;
						}
						else
						{
							theAxes[2].TicMarkLabels = 3;
						}
						if (holdCustomPalette)
						{
							theAxes[2].HideTickMarks = 2;
							theAxes[2].MajorTicMarks = 0;
						}
						else
						{
							theAxes[2].HideTickMarks = 0;
							theAxes[2].MajorTicMarks = 2;
						}
						if (aChart.Class == 2 && aChart.Instance == 106)
						{
							theAxes[2].ReverseScale = true;
						}
						else
						{
							theAxes[2].ReverseScale = false;
						}
						theAxes[2].Title = UnEscape (theAxes[2].Title);
						CompBubbleAxisVersion_1_6x (ref theAxes[3], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[3].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						theAxes[3].ReferenceBubbleText = UnEscape (theAxes[3].ReferenceBubbleText);
						if (holdCustomPalette)
						{
							theAxes[3].HideTickMarks = 2;
						}
						else
						{
							theAxes[3].HideTickMarks = 0;
						}
					}
					else if (wizard_version == "2.00" || wizard_version == "2.01" || wizard_version == "2.02")
					{
						// 2.x reads the two 1.63 flags and then the seven tick and gridline fields
						// through NumericAxisVersion_2, so those settings come from the file
						// rather than from defaults.
						NumericAxisVersion_1_6x (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						NumericAxisVersion_2 (ref theAxes[1], FileNumber);
						theAxes[1].Title = UnEscape (theAxes[1].Title);
						if (holdCustomPalette)
						{
							theAxes[1].HideTickMarks = 2;
						}
						else
						{
							theAxes[1].HideTickMarks = 0;
						}
						NumericAxisVersion_1_6x (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						NumericAxisVersion_2 (ref theAxes[2], FileNumber);
						theAxes[2].Title = UnEscape (theAxes[2].Title);
						if (holdCustomPalette)
						{
							theAxes[2].HideTickMarks = 2;
						}
						else
						{
							theAxes[2].HideTickMarks = 0;
						}
						// The 2.x bubble axis stores no color, pattern or border, so these get 1,
						// 0 and 2. The pre-3.00 block further down assigns the same values again.
						CompBubbleAxisVersion_1_6x (ref theAxes[3], FileNumber);
						theAxes[3].ReferenceBubbleColor = 1;
						theAxes[3].ReferenceBubblePattern = 0;
						theAxes[3].ReferenceBubbleBorderType = 2;
						theAxes[3].ReferenceBubbleText = UnEscape (theAxes[3].ReferenceBubbleText);
					}
					else if (wizard_version == "3.00")
					{
						// 3.00 adds the net line and split scale fields to the numeric axes and
						// the reference bubble style to axis 3. It also adds a fourth numeric axis
						// with the same layout as axes 1 and 2.
						NumericAxisVersion_1_6x (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						NumericAxisVersion_2 (ref theAxes[1], FileNumber);
						NumericAxisVersion_3 (ref theAxes[1], FileNumber);
						theAxes[1].Title = UnEscape (theAxes[1].Title);
						theAxes[1].NetLineText = UnEscape (theAxes[1].NetLineText);
						if (holdCustomPalette)
						{
							theAxes[1].HideTickMarks = 2;
						}
						else
						{
							theAxes[1].HideTickMarks = 0;
						}
						NumericAxisVersion_1_6x (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						NumericAxisVersion_2 (ref theAxes[2], FileNumber);
						NumericAxisVersion_3 (ref theAxes[2], FileNumber);
						theAxes[2].Title = UnEscape (theAxes[2].Title);
						theAxes[2].NetLineText = UnEscape (theAxes[2].NetLineText);
						if (holdCustomPalette)
						{
							theAxes[2].HideTickMarks = 2;
						}
						else
						{
							theAxes[2].HideTickMarks = 0;
						}
						CompBubbleAxisVersion_1_6x (ref theAxes[3], FileNumber);
						CompBubbleAxisVersion_3 (ref theAxes[3], FileNumber);
						theAxes[3].ReferenceBubbleText = UnEscape (theAxes[3].ReferenceBubbleText);
						NumericAxisVersion_1_6x (ref theAxes[4], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[4].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdCustomPalette);
						NumericAxisVersion_2 (ref theAxes[4], FileNumber);
						NumericAxisVersion_3 (ref theAxes[4], FileNumber);
						theAxes[4].Title = UnEscape (theAxes[4].Title);
						theAxes[4].NetLineText = UnEscape (theAxes[4].NetLineText);
						if (holdCustomPalette)
						{
							theAxes[4].HideTickMarks = 2;
						}
						else
						{
							theAxes[4].HideTickMarks = 0;
						}
					}
					else
					{
						// Wizard version 3.01 - 4.04
						NumericAxisVersion_1_6x (ref theAxes[1], FileNumber);
						// Every version other than 1.00 that is not matched above reaches this
						// branch and is read with the 3.01 layout. In that layout HideTickMarks is
						// stored directly, and a ZeroLineStyle field follows each numeric axis.
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].HideTickMarks);
						NumericAxisVersion_2 (ref theAxes[1], FileNumber);
						NumericAxisVersion_3 (ref theAxes[1], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ZeroLineStyle);
						theAxes[1].Title = UnEscape (theAxes[1].Title);
						theAxes[1].NetLineText = UnEscape (theAxes[1].NetLineText);
						NumericAxisVersion_1_6x (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].HideTickMarks);
						NumericAxisVersion_2 (ref theAxes[2], FileNumber);
						NumericAxisVersion_3 (ref theAxes[2], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ZeroLineStyle);
						theAxes[2].Title = UnEscape (theAxes[2].Title);
						theAxes[2].NetLineText = UnEscape (theAxes[2].NetLineText);
						CompBubbleAxisVersion_1_6x (ref theAxes[3], FileNumber);
						CompBubbleAxisVersion_3 (ref theAxes[3], FileNumber);
						theAxes[3].ReferenceBubbleText = UnEscape (theAxes[3].ReferenceBubbleText);
						NumericAxisVersion_1_6x (ref theAxes[4], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[4].HideValueLabels);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[4].HideTickMarks);
						NumericAxisVersion_2 (ref theAxes[4], FileNumber);
						NumericAxisVersion_3 (ref theAxes[4], FileNumber);
						Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[4].ZeroLineStyle);
						theAxes[4].Title = UnEscape (theAxes[4].Title);
						theAxes[4].NetLineText = UnEscape (theAxes[4].NetLineText);
					}
				}
				else // wizard version = 1.00
				{
					// 1.00 stores eight fields for each of axes 1 and 2 and has no ScaleComputed
					// flag, so the scale is marked as computed. Axis 3 is built from constants, as
					// for 1.10 to 1.31.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].Dimension);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleMin);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleMax);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].ScaleInterval);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].TitleOrientation);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[1].Title);
					theAxes[1].ScaleComputed = true;
					theAxes[1].ScaleType = 1;
					theAxes[1].DisplayGrowthShareLines = false;
					theAxes[1].GrowthShareLinePosition = 0;
					theAxes[1].DisplayCompetitiveAreaLine = false;
					theAxes[1].CompetitiveAreaLinePosition = 0;
					theAxes[1].NumberFormat.UseComputedDecimalPlaces = true;
					theAxes[1].NumberFormat.UserDefinedDecimalPlaces = 0;
					theAxes[1].NumberFormat.ThousandSeparator = true;
					ConvertNumberFormatAndSuffix (ref theAxes[1].NumberFormat,
					                              theAxes[1].ScaleFormat,
					                              theAxes[1].ScaleSuffix);
					theAxes[1].ScaleNumberFormatDisplay = 1;
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].Dimension);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleFormat);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleSuffix);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleMin);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleMax);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].ScaleInterval);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].TitleOrientation);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref theAxes[2].Title);
					theAxes[2].ScaleComputed = true;
					theAxes[2].ScaleType = 1;
					theAxes[2].DisplayGrowthShareLines = false;
					theAxes[2].GrowthShareLinePosition = 0;
					theAxes[2].DisplayCompetitiveAreaLine = false;
					theAxes[2].CompetitiveAreaLinePosition = 0;
					theAxes[2].NumberFormat.UseComputedDecimalPlaces = true;
					theAxes[2].NumberFormat.UserDefinedDecimalPlaces = 0;
					theAxes[2].NumberFormat.ThousandSeparator = true;
					ConvertNumberFormatAndSuffix (ref theAxes[2].NumberFormat,
					                              theAxes[2].ScaleFormat,
					                              theAxes[2].ScaleSuffix);
					theAxes[2].ScaleNumberFormatDisplay = 1;
					theAxes[3].Dimension = 3;
					theAxes[3].ScaleFormat = 1;
					theAxes[3].ScaleSuffix = 0;
					theAxes[3].ScaleMin = 0;
					theAxes[3].ScaleMax = 1;
					theAxes[3].ScaleInterval = 0.2;
					theAxes[3].ScaleComputed = true;
					theAxes[3].ScaleType = 1;
					theAxes[3].ReferenceBubbleValue = 0;
					theAxes[3].ReferenceBubbleText = "";
					theAxes[3].IsReferenceBubbleHidden = false;
					theAxes[3].NumberFormat.UseComputedDecimalPlaces = true;
					theAxes[3].NumberFormat.UserDefinedDecimalPlaces = 0;
					theAxes[3].NumberFormat.ThousandSeparator = true;
					ConvertNumberFormatAndSuffix (ref theAxes[3].NumberFormat,
					                              theAxes[3].ScaleFormat,
					                              theAxes[3].ScaleSuffix);
					theAxes[3].ScaleNumberFormatDisplay = 1;
				}
				// Files before 3.01 have no zero line style, so axes 1, 2 and 4 are set to 3.
				if (ConvertNumberToLocal (wizard_version) < ConvertNumberToLocal ("3.01"))
				{
					theAxes[2].ZeroLineStyle = 3;
					theAxes[1].ZeroLineStyle = 3;
					theAxes[4].ZeroLineStyle = 3;
				}
				// Files before 3.00 have no net line, split scale, bubble style or fourth axis, so
				// all of these get defaults here after the per-version reads.
				if (ConvertNumberToLocal (wizard_version) < ConvertNumberToLocal ("3.00"))
				{
					theAxes[1].DisplayNetLine = false;
					theAxes[1].NetLinePosition = 0;
					theAxes[1].NetLineText = "";
					theAxes[1].IsScaleSplit = false;
					theAxes[1].SplitScaleMin = 0;
					theAxes[1].SplitScaleMax = 0;
					theAxes[1].SplitScaleInterval = 0;
					theAxes[1].SplitMinorScaleInterval = 0;
					theAxes[2].DisplayNetLine = false;
					theAxes[2].NetLinePosition = 0;
					theAxes[2].NetLineText = "";
					theAxes[2].IsScaleSplit = false;
					theAxes[2].SplitScaleMin = 0;
					theAxes[2].SplitScaleMax = 0;
					theAxes[2].SplitScaleInterval = 0;
					theAxes[2].SplitMinorScaleInterval = 0;
					theAxes[3].ReferenceBubbleColor = 1;
					theAxes[3].ReferenceBubblePattern = 0;
					theAxes[3].ReferenceBubbleBorderType = 2;
					// Axis 4 is built like the unstored axis 3: a 0 to 1 range, interval 0.2,
					// format 1, no currency or unit, computed decimals and a thousands separator.
					theAxes[4].Dimension = 4;
					theAxes[4].ScaleType = 1;
					theAxes[4].ScaleFormat = 1;
					theAxes[4].ScaleSuffix = 0;
					theAxes[4].ScaleMin = 0;
					theAxes[4].ScaleMax = 1;
					theAxes[4].ScaleInterval = 0.2;
					theAxes[4].DataMin = 0;
					theAxes[4].DataMax = 1;
					theAxes[4].ScaleComputed = true;
					theAxes[4].TitleOrientation = 1;
					theAxes[4].Title = "";
					theAxes[4].DisplayGrowthShareLines = false;
					theAxes[4].NumberFormat.ComputedDecimalPlaces = 0;
					theAxes[4].NumberFormat.UseComputedDecimalPlaces = true;
					theAxes[4].NumberFormat.ThousandSeparator = true;
					theAxes[4].NumberFormat.CurrencyType = null;
					theAxes[4].NumberFormat.UnitType = null;
					theAxes[4].NumberFormat.Format = 1;
					theAxes[4].ScaleNumberFormatDisplay = 1;
					theAxes[4].HideValueLabels = false;
					theAxes[4].HideTickMarks = 0;
					theAxes[4].TicMarkLabels = 3;
					theAxes[4].MajorTicMarks = 2;
					theAxes[4].MinorTicMarks = 0;
					theAxes[4].MajorGridlines = false;
					theAxes[4].MinorGridLines = false;
					theAxes[4].MinorScaleInterval = theAxes[4].ScaleInterval;
					theAxes[4].ReverseScale = false;
					theAxes[4].DisplayNetLine = false;
					theAxes[4].NetLinePosition = 0;
					theAxes[4].NetLineText = "";
					theAxes[4].IsScaleSplit = false;
					theAxes[4].SplitScaleMin = 0;
					theAxes[4].SplitScaleMax = 0;
					theAxes[4].SplitScaleInterval = 0;
					theAxes[4].SplitMinorScaleInterval = 0;
				}
				// Chart fields added in 4.00 get defaults for older files, with SlopeFormat set to
				// 2.
				if (ConvertNumberToLocal (wizard_version) < ConvertNumberToLocal ("4.00"))
				{
					aChart.DisplayNetLineValue = false;
					aChart.NBUserSlope = 0;
					aChart.NBUserIntercept = 0;
					aChart.NBUserStandardError = 0;
					aChart.UseManualAdjustedBands = false;
					aChart.StartAngle = 0;
					aChart.SlopeFormat = 2;
					aChart.SlopeNumDecimals = 0;
				}

				// Read the spreadsheet
				// For each spreadsheet record, save its contents in theSpreadSheet(row, column)
				// and create and initialize its matching data (e.g. marker, fill) in theInfoSheet(row, column).
				// 
				int xlRow = 0;
				int xlColumn = 0;
				int mostRows = 0;
				int mostColumns = 0;
				string cellValue = "";
				// The cell section holds two runs of records separated by a record at row 0,
				// column 0. The first run carries cell text and the second carries per-cell
				// attribute strings, and a second 0,0 record ends the section. ignoreCells
				// switches to the attribute run at the first marker.
				bool ignoreCells = false;

				// Process wizspec file and initialize spreadsheet and associated formatting
				while (!Microsoft.VisualBasic.FileSystem.EOF (FileNumber))
				{
					// Read in row and column indices
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref xlRow);
					// Each record is three fields: the row, the column and the value.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref xlColumn);
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref cellValue);

					// Check for "end of file" flag
					if (xlRow == 0 && xlColumn == 0)
					{
						// At the second marker the loop stops before anything is stored. At the
						// first marker only the flag is set, and the marker's own value is still
						// stored at [0, 0] further down.
						if (ignoreCells)
						{
							break; // exit the loop
						}
						ignoreCells = true; // Ignore the cells, but do process the corner cell
					}
					// Un-escape the text
					else if (!ignoreCells && !Microsoft.VisualBasic.Information.IsNumeric (cellValue))
					{
						// Only text from the first run is unescaped, and values that look numeric
						// are left unchanged. Attribute strings reach ParseCellContents raw, and
						// that method unescapes the symbols it needs.
						cellValue = UnEscape (cellValue);
					}

					// Attribute records go to ParseCellContents instead of the grid. An index
					// outside theInfoSheet throws there, and the outer catch then ends the whole
					// conversion.
					if (ignoreCells && !(xlRow == 0 && xlColumn == 0))
					{
						// Parse out the cell contents
						ParseCellContents (cellValue, xlRow, xlColumn);
					}
					// Read from file normally if this code is reached
					else
					{
						try
						{
							// mostRows and mostColumns track the largest indices stored. For
							// example, records at (3, 2) and (5, 1) give 5 and 2. An index outside
							// the 1000 by 256 grid throws, which is logged, and that record is
							// skipped.
							theSpreadSheet[xlRow, xlColumn] = cellValue;
							if (xlRow > mostRows)
							{
								mostRows = xlRow;
							}
							if (xlColumn > mostColumns)
							{
								mostColumns = xlColumn;
							}
						}
						catch (Exception ex)
						{
						    Shell.Logger.LogError("Legacy Converter", ex);
						}
					}
				}
				// Turns the largest row index into a count that includes row 0. For example, a
				// last row index of 10 gives 11.
				mostRows = mostRows + 1; // adding to compensate for zero referencing of row in array

				// Get more chart values - New for slash charts version 3.00
				if (wizard_version == "2.00" || wizard_version == "2.01" || wizard_version == "2.02" || ConvertNumberToLocal (wizard_version) >= ConvertNumberToLocal ("3.00"))
				{
					// In 2.00+ files the hidden labels field follows the cell section, and it has
					// to be read before the trailing values.
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref holdHiddenLabels);
				}

				// Read in charting externals - Excel cell range and name if data sheet loaded into Excel
				int hasNoExcelChart = 0;
				// Reads trailing integers until the first positive one or the end of the file.
				while (!Microsoft.VisualBasic.FileSystem.EOF (FileNumber))
				{
					Microsoft.VisualBasic.FileSystem.Input (FileNumber, ref hasNoExcelChart);
					if (hasNoExcelChart > 0)
					{
						break;
					}
				}

				Microsoft.VisualBasic.FileSystem.FileClose (FileNumber);

				// Check to see if array was contiguous, rows and columns begin at position (1,1)
				int shiftedHeader = 0;
				// This block moves the one-based legacy grid to zero-based columns, and moves rows
				// up by an amount that depends on the chart class.
				if (mostRows > 0)
				{
					for (int ii = 1; ii <= mostColumns; ii++)
					{
						// The header row moves from row 1 to row 0 and one column to the left. For
						// example, [1, 3] goes to [0, 2]. This overwrites the marker value stored
						// at [0, 0].
						theSpreadSheet[0, ii - 1] = theSpreadSheet[1, ii];
						theSpreadSheet[1, ii] = null;
						theInfoSheet[0, ii - 1] = theInfoSheet[1, ii];
					}
					int startingRow;
					// For Class 1 charts, shiftedHeader is 1. With BarWidthType 2, row 2 moves to
					// row 1 in the same way and data starts at row 4. Otherwise data starts at row
					// 3.
					if (aChart.Class == 1)
					{
						if (aChart.BarWidthType == 2)
						{
							// Non-adjacent, unhide header and shift rows up a row
							for (int ii = 1; ii <= mostColumns; ii++)
							{
								theSpreadSheet[1, ii - 1] = theSpreadSheet[2, ii];
								theSpreadSheet[2, ii] = null;
								theInfoSheet[1, ii - 1] = theInfoSheet[2, ii];
							}
							startingRow = 4;
							shiftedHeader = 1;
						}
						else
						{
							// Adjacent Header Data
							startingRow = 3;
							shiftedHeader = 1;
						}
					}
					else
					{
						// All other classes take data from row 2 on and apply no header shift.
						startingRow = 2;
						shiftedHeader = 0;
					}

					int aChartOffset = 0;

					// Each data cell moves one column left and shiftedHeader rows up, together
					// with its info entry. aChartOffset becomes 1 on the first pass, so the target
					// row is ii minus shiftedHeader. For example, row 4 moves to row 3 when
					// shiftedHeader is 1.
					for (int ii = startingRow; ii <= mostRows; ii++)
					{
						for (int jj = 1; jj <= mostColumns; jj++)
						{
							// The stored link targets are rebased too: the column by 1, and the
							// row by shiftedHeader plus 1. For example, a TopLinktoRow of 5
							// becomes 3 when shiftedHeader is 1, and 4 when it is 0.
							theInfoSheet[ii, jj].BottomLinktoColumn = theInfoSheet[ii, jj].BottomLinktoColumn - 1;
							theInfoSheet[ii, jj].BottomLinktoRow = theInfoSheet[ii, jj].BottomLinktoRow - shiftedHeader - 1;
							theInfoSheet[ii, jj].TopLinktoColumn = theInfoSheet[ii, jj].TopLinktoColumn - 1;
							theInfoSheet[ii, jj].TopLinktoRow = theInfoSheet[ii, jj].TopLinktoRow - shiftedHeader - 1;
							if (ii >= startingRow)
							{
								aChartOffset = 1;
							}
							theSpreadSheet[ii - shiftedHeader - 1 + aChartOffset, jj - 1] = theSpreadSheet[ii, jj];
							theInfoSheet[ii - shiftedHeader - 1 + aChartOffset, jj - 1] = theInfoSheet[ii, jj];
						}
					}
				}
				// The row count passed on drops by the header shift. For example, 11 becomes 10
				// for a Class 1 chart.
				mostRows = mostRows - shiftedHeader;

				// Now, create a new SCS from the legacy chart data and convert to a collections based object (not archiver)
				IChartPolicy chartPolicy = ChartPolicyWorkshop.CreateNewChart (aChart.Class, aChart.Instance, theSpreadSheet, mostRows, mostColumns);
				// The workshop builds the chart from Class, Instance and the text grid, and then
				// applies the chart options, cell attributes and axes. Both calls use the same row
				// and column counts.
				ChartPolicyWorkshop.FixNewChart (chartPolicy, aChart, theInfoSheet, theAxes, mostRows, mostColumns);
				
				// Make sure all the labels are up-to-date
				chartPolicy.RefreshChartLabels ();
				// Labels are refreshed from the converted data first and only then locked.
				chartPolicy.LockLabels ();

				// Only edit the FileUtility if a data source is specified
				if (holdExcelDataSourceName != "")
				{
				    // Both values are assigned only when a name was read from a 4.01+ file.
				    // Otherwise the policy keeps its own values.
				    chartPolicy.ExcelDataSourceRange = holdExcelDataSourceRange;
				    chartPolicy.ExcelDataSourceName = holdExcelDataSourceName;
				}
				
				// Document the conversion history
				string theEntry = new StringBuilder ("LegacyChart" + ";" + System.DateTime.Now + ";" + "Unknown").ToString ();
                // The entry is three parts separated by semicolons: a fixed source name, the
                // current local time and the text "Unknown".
                chartPolicy.GetConversionHistory().Add(theEntry);

				// Serialize the chart policy data...
				var outStream = new MemoryStream();
				// The chart is serialized into an in-memory stream, and the stream's contents are
				// returned as a byte array.
				chartPolicy.SerializeChartData(outStream);
				chartPolicy = null;
                return outStream.ToArray();
			}

			// Shows error message
			catch (Exception ex)
			{
			    // Any exception not handled earlier ends the conversion with a logged error and a
			    // null result.
			    Shell.Logger.LogError("Legacy Chart Conversion", ex);			    
			    return null;
			}
		}

		/// <summary>
		/// Reads the fourteen numeric-axis fields of the 1.4 layout straight into the axis passed
		/// by ref. Number format settings are not part of this layout, so the caller assigns them.
		/// </summary>
		private static void NumericAxisVersion_1_4 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Dimension);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleFormat);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleSuffix);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleComputed);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.TitleOrientation);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Title);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayGrowthShareLines);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.GrowthShareLinePosition);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayCompetitiveAreaLine);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.CompetitiveAreaLinePosition);
		}

		/// <summary>
		/// Reads the eleven fields of the 1.4 bubble axis layout, ending with the reference bubble
		/// value, text and hidden flag.
		/// </summary>
		private static void CompBubbleAxisVersion_1_4 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Dimension);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleFormat);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleSuffix);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleComputed);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleValue);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleText);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.IsReferenceBubbleHidden);
		}

		/// <summary>
		/// The 1.41 layout inserts the three decimal and separator settings after the suffix,
		/// giving seventeen fields.
		/// </summary>
		private static void NumericAxisVersion_1_41 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Dimension);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleFormat);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleSuffix);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UseComputedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UserDefinedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.ThousandSeparator);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleComputed);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.TitleOrientation);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Title);
			
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayGrowthShareLines);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.GrowthShareLinePosition);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayCompetitiveAreaLine);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.CompetitiveAreaLinePosition);
		}

		/// <summary>
		/// Same insertion as the 1.41 numeric axis, giving fourteen bubble axis fields.
		/// </summary>
		private static void CompBubbleAxisVersion_1_41 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Dimension);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleFormat);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleSuffix);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UseComputedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UserDefinedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.ThousandSeparator);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleComputed);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleValue);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleText);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.IsReferenceBubbleHidden);
		}

		/// <summary>
		/// Reads the 23 fields of the 1.6 numeric axis layout, including a currency tuple and a
		/// unit tuple that are turned into registry objects at the end. The symbols are used as
		/// read, and the callers unescape only titles and texts.
		/// </summary>
		private static void NumericAxisVersion_1_6x (ref AxisInfo anAxis, int commFileNum)
		{
			string chartAxisCurrencySymbol = "";
			string chartAxisUnitSymbol = "";
			bool chartAxisIncludeCommas = false;
			short chartAxisCurrencyType = 0;
			short chartAxisUnitBefore = 0;
			short chartAxisUnitAfter = 0;
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Dimension);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.Format);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UseComputedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UserDefinedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.ThousandSeparator);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisCurrencySymbol);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisIncludeCommas);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisCurrencyType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisUnitSymbol);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisUnitBefore);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisUnitAfter);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleNumberFormatDisplay);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleComputed);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.TitleOrientation);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Title);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayGrowthShareLines);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.GrowthShareLinePosition);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayCompetitiveAreaLine);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.CompetitiveAreaLinePosition);
			// Both objects are built only after all fields are read, because the currency and unit
			// parts are spread over several fields.
			anAxis.NumberFormat.CurrencyType = AddCurrency (chartAxisCurrencySymbol, chartAxisIncludeCommas, chartAxisCurrencyType);
			anAxis.NumberFormat.UnitType = AddUnit (chartAxisUnitSymbol, chartAxisUnitBefore, chartAxisUnitAfter);
		}

		/// <summary>
		/// Reads the twenty fields of the 1.6 bubble axis layout. Its number format is built the
		/// same way as in NumericAxisVersion_1_6x.
		/// </summary>
		private static void CompBubbleAxisVersion_1_6x (ref AxisInfo anAxis, int commFileNum)
		{
			string chartAxisCurrencySymbol = "";
			string chartAxisUnitSymbol = "";
			bool chartAxisIncludeCommas = false;
			short chartAxisCurrencyType = 0;
			short chartAxisUnitBefore = 0;
			short chartAxisUnitAfter = 0;
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.Dimension);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.Format);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UseComputedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.UserDefinedDecimalPlaces);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NumberFormat.ThousandSeparator);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisCurrencySymbol);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisIncludeCommas);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisCurrencyType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisUnitSymbol);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisUnitBefore);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref chartAxisUnitAfter);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleNumberFormatDisplay);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleComputed);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ScaleType);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleValue);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleText);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.IsReferenceBubbleHidden);
			anAxis.NumberFormat.CurrencyType = AddCurrency (chartAxisCurrencySymbol, chartAxisIncludeCommas, chartAxisCurrencyType);
			anAxis.NumberFormat.UnitType = AddUnit (chartAxisUnitSymbol, chartAxisUnitBefore, chartAxisUnitAfter);
		}

		/// <summary>
		/// Reads the seven tick mark and gridline fields that follow each numeric axis in 2.00+
		/// files.
		/// </summary>
		private static void NumericAxisVersion_2 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.TicMarkLabels);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.MajorTicMarks);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.MinorTicMarks);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.MajorGridlines);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.MinorGridLines);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.MinorScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReverseScale);
		}

		/// <summary>
		/// Reads the eight net line and split scale fields that follow each numeric axis in 3.00+
		/// files.
		/// </summary>
		private static void NumericAxisVersion_3 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.DisplayNetLine);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NetLinePosition);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.NetLineText);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.IsScaleSplit);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.SplitScaleMin);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.SplitScaleMax);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.SplitScaleInterval);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.SplitMinorScaleInterval);
		}

		/// <summary>
		/// Reads the three reference bubble style fields stored for the bubble axis in 3.00+ files.
		/// </summary>
		private static void CompBubbleAxisVersion_3 (ref AxisInfo anAxis, int commFileNum)
		{
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleColor);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubblePattern);
			Microsoft.VisualBasic.FileSystem.Input (commFileNum, ref anAxis.ReferenceBubbleBorderType);
		}

		private static double ConvertNumberToLocal (string theVersion)
		{
			// Turns a version string such as "3.02" into a double for ordered comparisons. The dot
			// is swapped for the separator the current culture uses when formatting.
			string strAlt, locVal;
			int intXdotPos = Microsoft.VisualBasic.Strings.InStr (1, theVersion, ".", Microsoft.VisualBasic.CompareMethod.Text);
			double numericVersion;
			if (intXdotPos != 0)
			{
				// Format(1, "Standard") renders 1 with two decimals in the current culture, so its
				// second character is the decimal separator, for example "." from "1.00".
				strAlt = Microsoft.VisualBasic.Strings.Mid (Microsoft.VisualBasic.Strings.Format (1, "Standard"), 2, 1);
				// The first dot of the version is replaced by that separator. For example, "4.01"
				// gives "4" + "." + "01", which is "4.01" when the separator is a dot.
				locVal = Microsoft.VisualBasic.Strings.Left (theVersion, intXdotPos - 1) + strAlt + Microsoft.VisualBasic.Strings.Right (theVersion, Microsoft.VisualBasic.Strings.Len (theVersion) - intXdotPos);
				// The result is parsed with the invariant culture. With a dot separator, "1.4"
				// gives 1.4 and "1.41" gives 1.41, so 1.41 sorts above 1.4.
				numericVersion = System.Convert.ToDouble(locVal, System.Globalization.CultureInfo.InvariantCulture);
			}
			else
			{
				// A version without a dot, such as "4", is parsed directly.
				numericVersion = System.Convert.ToDouble(theVersion, System.Globalization.CultureInfo.InvariantCulture);
			}
			return numericVersion;
		}

		/// <summary>
		/// Fills aNumberFormat from a legacy format code and suffix. Only Format, CurrencyType and
		/// UnitType are written, and a format code other than 1, 2 or 3 leaves the struct as it
		/// was.
		/// </summary>
		private static void ConvertNumberFormatAndSuffix (ref NumberFormatInfo aNumberFormat, short aFormat, 
		                                                  short aSuffix)
		{
			// Converts a suffix to the new number format concept
			switch (aFormat)
			{
				case (1): // Legacy General format 
					if (aSuffix == 0) // None
					{
						aNumberFormat.Format = 1; // Set to general
						aNumberFormat.CurrencyType = null; // Zero currency
						aNumberFormat.UnitType = null; // Zero unit
					}
					else
					{
						aNumberFormat.Format = 3; // Set to units
						aNumberFormat.CurrencyType = null; // Zero currency
						// Suffixes 3, 2 and 1 map to the units K, MM and B. Any other nonzero
						// suffix leaves UnitType as it was.
						switch (aSuffix)
						{
							case (3):
								aNumberFormat.UnitType = AddUnit ("K", 0, 0);
								break;
							case (2):
								aNumberFormat.UnitType = AddUnit ("MM", 0, 0);
								break;
							case (1):
								aNumberFormat.UnitType = AddUnit ("B", 0, 0);
								break;
						} // End select case suffix
					}
					break;

				// For example, format 2 with suffix 3 gives Format 5 with a "$" currency and a "K"
				// unit.
				case (2): // Legacy Currency format 
					if (aSuffix == 0) // None
					{
						aNumberFormat.Format = 4; // Set to currency
						aNumberFormat.CurrencyType = AddCurrency ("$", true, 0);
						aNumberFormat.UnitType = null; // Zero unit
					}
					else
					{
						aNumberFormat.Format = 5; // Set to Units and currency
						aNumberFormat.CurrencyType = AddCurrency ("$", true, 0);
						switch (aSuffix)
						{
							case (3):
								aNumberFormat.UnitType = AddUnit ("K", 0, 0);
								break;
							case (2):
								aNumberFormat.UnitType = AddUnit ("MM", 0, 0);
								break;
							case (1):
								aNumberFormat.UnitType = AddUnit ("B", 0, 0);
								break;
						} // End select case suffix
					}
					break;

				// The percent format ignores the suffix and clears both currency and unit.
				case (3): // Legacy Percent format
					aNumberFormat.Format = 2;
					aNumberFormat.CurrencyType = null;
					aNumberFormat.UnitType = null;
					break;
			} // End select case aFormat
		}

		/// <summary>
		/// Returns the built-in unit for the symbol. An empty or null symbol gives null. A symbol
		/// that is not built in is registered as a custom unit, and that custom unit is returned.
		/// ArgumentException from the lookup or the registration is logged and gives null.
		/// </summary>
		private static NumberFormat.Unit AddUnit (string symbol, short numberOfSpacesBefore, short numberOfSpacesAfter)
		{
			try
			{
				if (symbol == null || symbol == string.Empty)
				{
					return null;
				}

				// Built-in units are looked up first, so the custom registry only gains symbols it
				// does not already know.
				NumberFormat.Unit unit = NumberFormat.DefaultUnits.GetUnit(symbol);

				if (unit == null)
				{
					// After registering, the unit is fetched back from the custom registry, so the
					// caller receives the object stored there.
					NumberFormat.CustomUnits.AddUnit(numberOfSpacesBefore, numberOfSpacesAfter, symbol);
					unit = NumberFormat.CustomUnits.GetUnit(symbol);
				}
				return unit;
			}
			catch (ArgumentException e)
			{
			    Shell.Logger.LogError("Legacy Error: NumberFormat Unit", e);
			    return null;
			}
		}

		/// <summary>
		/// Same pattern for currencies: a built-in currency for a known symbol, null for an empty
		/// one. An unknown symbol is registered as custom and that custom currency is returned. Only
		/// ArgumentNullException is caught here, so other exceptions reach the caller.
		/// </summary>
		private static NumberFormat.Currency AddCurrency (string symbol, bool isBefore, short numberOfSpaces)
		{
			try
			{
				if (symbol == null || symbol == string.Empty)
				{
					return null;
				}

				// Built-in currencies are checked first, so a known symbol never creates a custom
				// entry.
				NumberFormat.Currency currency = NumberFormat.DefaultCurrencies.GetCurrency(symbol);

				if (currency == null)
				{
					// The new custom currency is read back from the registry, so the stored object
					// is what gets returned.
					NumberFormat.CustomCurrencies.AddCurrency(isBefore, numberOfSpaces, symbol);
					currency = NumberFormat.CustomCurrencies.GetCurrency(symbol);
				}
				return currency;
			}
			catch (ArgumentNullException e)
            {
                Shell.Logger.LogError("Legacy Error: NumberFormat Unit", e);
				return null;
			}
		}

		/// <summary>
		/// Each backslash starts a four-character escape made of the backslash and a three-digit
		/// decimal code. For example, in "ab\002" the characters a and b are copied, code 2 appends
		/// a closing quote, and position 7 ends the loop.
		/// </summary>
		private static string UnEscape (string aText)
		{
			// Purpose: convert from escaped format to normal text
			// Notes: check for number of preceeding slashes: either 1 or 4
			if (Microsoft.VisualBasic.Strings.InStr (1, aText, "\\", Microsoft.VisualBasic.CompareMethod.Text) == 0)
			{
				return aText;
			}
			else
			{
				int IndexPosition;
				string UnEscaped = "";
				IndexPosition = 1;
				// Positions are one-based, to match Mid and Len.
				while (IndexPosition <= Microsoft.VisualBasic.Strings.Len (aText))
				{
					string analyzeChar = Microsoft.VisualBasic.Strings.Mid (aText, IndexPosition, 1);
					if (analyzeChar == "\\") // convert
					{
						// Mid takes the three characters after the backslash. If fewer remain, it
						// takes what is left, and an empty or non-digit result makes
						// Convert.ToInt32 throw to the caller.
						int theCode = System.Convert.ToInt32 (Microsoft.VisualBasic.Strings.Mid (aText, IndexPosition + 1, 3));
						switch (theCode)
						{
							case (128): // Euro symbol
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.ChrW (8364).ToString ();
								break;
							case (129): // Won symbol
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.ChrW (8361).ToString ();
								break;
							case (149): // Bullet Element
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.LTrim ("• ");
								break;
							case (155): // New Bullet Element
								// LTrim strips the four leading spaces, so the appended text is
								// the angle mark and one trailing space.
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.LTrim ("    › ");
								break;
							case (1): // Preceeding Double Quote
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.ChrW (8220).ToString ();
								break;
							case (2): // Following Double Quote
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.ChrW (8221).ToString ();
								break;
							// Any other code is appended as the character with that code, for
							// example \065 gives "A".
							default:
								UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.ChrW (theCode).ToString ();
								break;
						}
						// Moves past the backslash and its three digits.
						IndexPosition = IndexPosition + 4;
					}
					else
					{
						UnEscaped = UnEscaped + Microsoft.VisualBasic.Strings.Mid (aText, IndexPosition, 1);
						IndexPosition = IndexPosition + 1;
					}
				}
				return UnEscaped;
			}
		}

		/// <summary>
		/// Instances 10 and 16 give 3, and every other instance gives 2. ParseCellContents uses
		/// this when a DL key is not "T".
		/// </summary>
		private static short DefaultSeriesType (ChartInfo aChart)
		{
			// Purpose: determines the default series type as a line or bar in a combo chart
			if (aChart.Instance == 10 || aChart.Instance == 16)
			{
				return 3;
			}
			else
			{
				return 2;
			}
		}

		// Sets values of chart data's theInfoSheet() fields
		private void ParseCellContents (string cellContents, int thisRow, int thisColumn)
		{
			// Convert checkbox entries from T/F to 1/0
			int curStrPos, endCategoryPos, curSubStrPos, endValuePos;
			// Parses an attribute string of Key=Value pairs separated by commas. For example,
			// "Ty=D,Hi=T" sets CellType to "D" and IsHidden to true for the cell at thisRow,
			// thisColumn.
			bool lastSubstrProcessed;
			string valueCategory, theValue;
			// Table currency and unit parts arrive under separate keys. They are held here and
			// combined after the loop, so their order within the string does not matter.
			bool holdPruneCurrency = false;
			bool holdPruneUnitType = false;
			string holdPruneUnitSymbol = "";
			string holdPruneCurrencySymbol = "";
			bool holdPruneIncludeCommas = false;
			short holdPruneCurrencyType = 0;
			Int16 holdPruneUnitBefore = 0;
			Int16 holdPruneUnitAfter = 0;
			// An empty string leaves the cell's info entry unchanged.
			if (Microsoft.VisualBasic.Strings.Len (cellContents) == 0)
			{
				return;
			}
			// Process wizard's cell data into routine's coordinate system.
			curStrPos = 1;
			lastSubstrProcessed = false;
			while (lastSubstrProcessed == false)
			{
				// InStr is one-based and returns 0 when nothing is found, so endCategoryPos is -1
				// when no "=" remains and parsing stops. For "Ty=D,Hi=T" the first "=" is at 3, so
				// the key ends at 2.
				endCategoryPos = Microsoft.VisualBasic.Strings.InStr (curStrPos, cellContents, "=", Microsoft.VisualBasic.CompareMethod.Text) - 1;
				if (endCategoryPos == -1)
				{
					break;
				}
				valueCategory = Microsoft.VisualBasic.Strings.Mid (cellContents, curStrPos, endCategoryPos - curStrPos + 1);
				curSubStrPos = endCategoryPos + 2;
				// A value runs to the next comma, or to the end of the text when none remains. A
				// comma inside a value would therefore split it.
				endValuePos = Microsoft.VisualBasic.Strings.InStr (curSubStrPos, cellContents, ",", Microsoft.VisualBasic.CompareMethod.Text) - 1;
				if (endValuePos == -1)
				{
					endValuePos = Microsoft.VisualBasic.Strings.Len (cellContents);
					lastSubstrProcessed = true;
				}
				// Continuing the example, the value starts at 4 and the comma at 5 gives an end of
				// 4, so the value is "D". The next key then starts at 6.
				theValue = Microsoft.VisualBasic.Strings.Mid (cellContents, curSubStrPos, endValuePos - curSubStrPos + 1);
				// check the symbols for the values we are looking for
				switch (valueCategory)
				{
					case "Ty":
						theInfoSheet[thisRow, thisColumn].CellType = theValue;
						break;
					case "Ot":
						// Boolean keys compare with exactly "T", so any other value, including
						// "t", gives false. SGLH and IMAD instead test the first character without
						// regard to case.
						theInfoSheet[thisRow, thisColumn].IsOther = theValue == "T";
						break;
					case "Li":
						theInfoSheet[thisRow, thisColumn].IsLinked = theValue == "T";
						break;
					case "Hi":
						theInfoSheet[thisRow, thisColumn].IsHidden = theValue == "T";
						break;
					case "HPS":
						theInfoSheet[thisRow, thisColumn].IsHighlighted = theValue == "T";
						break;
					case "InO":
						theInfoSheet[thisRow, thisColumn].IsInOther = theValue == "T";
						break;
					case "OIL":
						// Sets the IsOtherIncludeList= to whatever it is in the wizspec
						// convert T and F into a 1 or 0
						theInfoSheet[thisRow, thisColumn].IsOtherIncludeList = theValue == "T";
						break;
					case "PM":
						theInfoSheet[thisRow, thisColumn].IsPartialMember = theValue == "T";
						break;
					case "PLl":
						// Label is a string
						theInfoSheet[thisRow, thisColumn].PartialLabel = theValue;
						break;
					case "PLd":
						theInfoSheet[thisRow, thisColumn].IsPartialLegend = theValue == "T";
						break;
					case "DL":
						// If the Dataset Label should be displayed as a legend, set 
						// st = 1, otherwise set the st to the default series type
						if (theValue == "T")
						{
							theInfoSheet[thisRow, thisColumn].SeriesType = 1;
						}
						else
						{
							// Depends on aChart.Instance, so the chart fields must be read before
							// the cell section is parsed.
							theInfoSheet[thisRow, thisColumn].SeriesType = DefaultSeriesType (aChart);
						}
						break;
					case "ST":
						// Numeric keys use Convert.ToInt16 or ToInt32. A non-numeric value throws
						// out of this method and ends the conversion.
						theInfoSheet[thisRow, thisColumn].SeriesType = System.Convert.ToInt16(theValue);
						break;
					case "HL":
						theInfoSheet[thisRow, thisColumn].IsLabelHidden = theValue == "T";
						break;
					case "ToL":
						theInfoSheet[thisRow, thisColumn].IsTopLinked = theValue == "T";
						break;
					case "BoL":
						theInfoSheet[thisRow, thisColumn].IsBottomLinked = theValue == "T";
						break;
					case "TLT":
						theInfoSheet[thisRow, thisColumn].IsTopLinkedtoTop = theValue == "T";
						break;
					case "BLT":
						theInfoSheet[thisRow, thisColumn].IsBottomLinkedtoTop = theValue == "T";
						break;
					case "TLR":
						// Link targets are stored as read. Convert rebases them after shifting the
						// grid.
						theInfoSheet[thisRow, thisColumn].TopLinktoRow = System.Convert.ToInt16(theValue);
						break;
					case "TLC":
						theInfoSheet[thisRow, thisColumn].TopLinktoColumn = System.Convert.ToInt16(theValue);
						break;
					case "BLR":
						theInfoSheet[thisRow, thisColumn].BottomLinktoRow = System.Convert.ToInt16(theValue);
						break;
					case "BLC":
						theInfoSheet[thisRow, thisColumn].BottomLinktoColumn = System.Convert.ToInt16(theValue);
						break;
					case "CP":
						theInfoSheet[thisRow, thisColumn].CustomPattern = System.Convert.ToInt16(theValue);
						break;
					case "CC":
						theInfoSheet[thisRow, thisColumn].CustomColor = System.Convert.ToInt16(theValue);
						break;
					case "LT":
						theInfoSheet[thisRow, thisColumn].LineType = System.Convert.ToInt16(theValue);
						break;
					case "CGR":
						theInfoSheet[thisRow, thisColumn].IsCAGRBar = theValue == "T";
						break;
					case "NONCGR":
						theInfoSheet[thisRow, thisColumn].IsNonCagrBar = theValue == "T";
						break;
					case "InN":
						theInfoSheet[thisRow, thisColumn].IsInNormative = theValue == "T";
						break;
					case "IO":
						theInfoSheet[thisRow, thisColumn].IsOutlier = theValue == "T";
						break;
					case "RLD":
						theInfoSheet[thisRow, thisColumn].IsRegressionLineDrawn = theValue == "T";
						break;
					case "RLH":
						theInfoSheet[thisRow, thisColumn].IsRegressionLabelHidden = theValue == "T";
						break;
					case "BLH":
						theInfoSheet[thisRow, thisColumn].IsOutsideSegmentBarLabelHidden = theValue == "T";
						break;
					case "CM":
						theInfoSheet[thisRow, thisColumn].CustomMarker = System.Convert.ToInt16(theValue);
						break;
					case "PlH":
						theInfoSheet[thisRow, thisColumn].IsPlaceHolder = theValue == "T";
						break;
					case "CT":
						theInfoSheet[thisRow, thisColumn].IsTotalCascadeBar = theValue == "T";
						break;
					case "LB":
						theInfoSheet[thisRow, thisColumn].LinkBetweenBarType = System.Convert.ToInt16(theValue);
						break;
					case "DS":
						theInfoSheet[thisRow, thisColumn].DisplayStyle = System.Convert.ToInt16(theValue);
						break;
					case "SA":
						theInfoSheet[thisRow, thisColumn].SeriesAxis = System.Convert.ToInt16(theValue);
						break;
					case "SAT":
						theInfoSheet[thisRow, thisColumn].ShowAsTable = System.Convert.ToInt16(theValue);
						break;
					case "RS":
						theInfoSheet[thisRow, thisColumn].RemoveBarFromSort = theValue == "T";
						break;
					case "TCD":
						theInfoSheet[thisRow, thisColumn].TableFormat.ComputedDecimalPlaces = System.Convert.ToInt16(theValue);
						break;
					case "TUC":
						theInfoSheet[thisRow, thisColumn].TableFormat.UseComputedDecimalPlaces = theValue == "T";
						break;
					case "TUD":
						theInfoSheet[thisRow, thisColumn].TableFormat.UserDefinedDecimalPlaces = System.Convert.ToInt16(theValue);
						break;
					case "TTS":
						theInfoSheet[thisRow, thisColumn].TableFormat.ThousandSeparator = theValue == "T";
						break;
					// theCurrencies has length 2, so its upper bound is 1 and only the value 1
					// passes, which clears CurrencyType. Any other value leaves it unchanged. A
					// TCN key in the same string still wins, because that currency is applied
					// after the loop.
					case "TCT":
						// Check for value ranges per VB code and current array size
						if (System.Convert.ToInt16(theValue) > 0 && System.Convert.ToInt16(theValue) <= theCurrencies.GetUpperBound (0))
						{
							theInfoSheet[thisRow, thisColumn].TableFormat.CurrencyType = null;
						}
						break;
					// The same check applies to units: only 1 passes, and a TUN key in the same
					// string is applied afterwards.
					case "TUT":
						// Check for value ranges per VB code and current array size
						if (System.Convert.ToInt16(theValue) > 0 && System.Convert.ToInt16(theValue) <= theUnits.GetUpperBound (0))
						{
							theInfoSheet[thisRow, thisColumn].TableFormat.UnitType = null;
						}
						break;
					case "TFM":
						theInfoSheet[thisRow, thisColumn].TableFormat.Format = System.Convert.ToInt16(theValue);
						break;
					case "CTL":
						// Read as string
						theInfoSheet[thisRow, thisColumn].CAGRTotalLabel = theValue;
						break;
					case "NONCTL":
						// Read as string
						theInfoSheet[thisRow, thisColumn].nonCAGRTotalLabel = theValue;
						break;
					case "MS":
						theInfoSheet[thisRow, thisColumn].MarkerSize = System.Convert.ToInt32(theValue);
						break;
					case "LW":
						theInfoSheet[thisRow, thisColumn].LineWidth = System.Convert.ToInt32(theValue);
						break;
					// The symbol is unescaped here because attribute records are not unescaped in
					// the Convert read loop.
					case "TCN":
						holdPruneCurrency = true;
						holdPruneCurrencySymbol = UnEscape (theValue);
						break;
					case "TCI":
						holdPruneIncludeCommas = theValue == "T";
						break;
					case "TCS":
						holdPruneCurrencyType = System.Convert.ToInt16(theValue);
						break;
					case "TUN":
						holdPruneUnitType = true;
						holdPruneUnitSymbol = UnEscape (theValue);
						break;
					case "TUS":
						holdPruneUnitBefore = System.Convert.ToInt16(theValue);
						break;
					case "TUB":
						holdPruneUnitAfter = System.Convert.ToInt16(theValue);
						break;
					case "SGC":
						theInfoSheet[thisRow, thisColumn].SegmentInfo.Color = System.Convert.ToInt32(theValue);
						break;
					case "SGL":
						theInfoSheet[thisRow, thisColumn].SegmentInfo.Label = theValue;
						break;
					case "SGLH":
						if (Microsoft.VisualBasic.Strings.UCase (Microsoft.VisualBasic.Strings.Left (theValue, 1)) == "T")
						{
							theInfoSheet[thisRow, thisColumn].SegmentInfo.IsLabelHidden = true;
						}
						else
						{
							theInfoSheet[thisRow, thisColumn].SegmentInfo.IsLabelHidden = false;
						}
						break;
					case "SGP":
						theInfoSheet[thisRow, thisColumn].SegmentInfo.segmentPattern = System.Convert.ToInt32(theValue);
						break;
					case "W":
						theInfoSheet[thisRow, thisColumn].Width = System.Convert.ToInt32(theValue);
						break;
					case "H":
						theInfoSheet[thisRow, thisColumn].Height = System.Convert.ToInt32(theValue);
						break;
					case "BT":
						theInfoSheet[thisRow, thisColumn].Bar_Type = System.Convert.ToInt16(theValue);
						break;
					case "IMAD":
						if (Microsoft.VisualBasic.Strings.UCase (Microsoft.VisualBasic.Strings.Left (theValue, 1)) == "T")
						{
							theInfoSheet[thisRow, thisColumn].IsManualAdjustHeight = true;
						}
						else
						{
							theInfoSheet[thisRow, thisColumn].IsManualAdjustHeight = false;
						}
						break;
					case "BLB":
						theInfoSheet[thisRow, thisColumn].BulletLevel = System.Convert.ToInt16(theValue);
						break;
					// An unknown key is reported together with its value, row and column, and
					// parsing continues with the next pair.
					default:
						Shell.SysMessage.DisplayErrorMessage ("Encountered undefined entry with Indicator " + valueCategory + " and value " + theValue + " in row " + System.Convert.ToString (thisRow) + " and column " + System.Convert.ToString (thisColumn));
						break;
				}
				// endValuePos is the last character of the value, so adding 2 skips the comma and
				// lands on the first character of the next key.
				curStrPos = endValuePos + 2;
			}
			// A currency is built only if a TCN key was seen, so TCI or TCS alone change nothing.
			// The same holds for TUN and the unit keys.
			if (holdPruneCurrency)
			{
				theInfoSheet[thisRow, thisColumn].TableFormat.CurrencyType = AddCurrency (holdPruneCurrencySymbol, holdPruneIncludeCommas, holdPruneCurrencyType);
			}
			if (holdPruneUnitType)
			{
				theInfoSheet[thisRow, thisColumn].TableFormat.UnitType = AddUnit (holdPruneUnitSymbol, holdPruneUnitBefore, holdPruneUnitAfter);
			}
		}
	}
}
