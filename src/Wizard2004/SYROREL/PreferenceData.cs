/*
 * Holds the user's chart preferences in memory: the color palette, draw orders, gantt and chart
 * line colors, no-shading colors, regional number and font settings, fit test parameters, margins
 * and chart style. Values come from the DataAccess store through LoadColorData and LoadSettings,
 * or from an XML settings file or theme file. _xpathDoc records the last loaded settings document,
 * and while it is set the Get* refresh methods read from it instead of the store. Edits change
 * only the in-memory state until SaveColors or one of the SaveSettings overloads writes it back.
 * The int overload writes only the groups flagged in a status bit mask and reports which of them
 * were saved.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using System.Resources;
using Wizard2004;

namespace SYROREL
{
	public partial class PreferenceData
	{
		private bool _allowExportTheme;
		private SortedList _fitTestParameters;
		private string _defaultFont;
		private string _defaultFarEastFont;
		private bool _showAllYAxisUnit;
		private string _yAxisTitleOrientation = "";
		private WizardColors _colors;
		private SortedList _drawOrder;
		private SortedList _drawOrderLines;
		private SortedList _drawOrderBW;
		/// <summary>
		/// Every read from and write to the settings store and XML documents goes through this one
		/// instance.
		/// </summary>
		private DataAccess _dal = new DataAccess();
		private string _defaultOffice = "";
		private SortedList _numberFormat;
		/// <summary>
		/// The most recently imported or loaded settings document; SaveSettings(int) hands it to
		/// SaveImportedData and clears it afterwards.
		/// </summary>
		private XmlDocument _backupXmlDocument;
		/// <summary>
		/// When not null, the Get* refresh methods read regional values from this document instead
		/// of the store; SaveSettings(int) sets it back to null once imported data is saved.
		/// </summary>
		private XPathDocument _xpathDoc;
		private Margins _chartMarginsList = new Margins();
		private int[] _customColors = new int[] { 0x00ffffff, 0x00efefef, 0x00dfdfdf, 0x00cfcfcf, 0x00bfbfbf, 0x00afafaf, 0x009f9f9f, 0x008f8f8f, 0x007f7f7f, 0x006f6f6f, 0x005f5f5f, 0x004f4f4f, 0x003f3f3f, 0x002f2f2f, 0x001f1f1f, 0x000f0f0f };
		private Dictionary<ChartLineType, string> _chartsLineColors;
		private Dictionary<GanttColorsEnum, string> _ganttColors;
		private string _segmentBorderColor;
		private string _axesLinesColor;
		private string _adornmentLinesColor;
		private string _netLinesColor;
		private string _chartBorderColor;
		private string _bubblesScattersBackgroundColor;
		/// <summary>
		/// Replaces NoShadingColor and NoShadingLinesColor when the color they name is removed.
		/// </summary>
		private string _noneColorName = "";
		/// <summary>
		/// Color names that IsROnlyName protects from removal, together with any name used in the
		/// black-and-white draw order.
		/// </summary>
		private static List<string> _readonlyNames = new List<string>(new string[] { "", "" });
		public static readonly ValueDescriptionPair[] NegativeFormats = new ValueDescriptionPair[]
		{
			new ValueDescriptionPair("", Wizard2004.Resources.Parentheses),
			new ValueDescriptionPair("", Wizard2004.Resources.Dash_Before),
			new ValueDescriptionPair("", Wizard2004.Resources.Dash_Before_with_Space),
			new ValueDescriptionPair("", Wizard2004.Resources.Dash_After),
			new ValueDescriptionPair("", Wizard2004.Resources.Dash_After_with_Space)
		};
		/// <summary>
		/// Each office code here matches a case in the DefaultOffice property mapping.
		/// </summary>
		public static readonly ValueDescriptionPair[] DefaultOffices = new ValueDescriptionPair[]
		{
			new ValueDescriptionPair("CHN", Wizard2004.Resources.China),
			new ValueDescriptionPair("KOR", Wizard2004.Resources.Korea),
			new ValueDescriptionPair("JPN", Wizard2004.Resources.Japan),
			new ValueDescriptionPair("JPN-Transliteration", Wizard2004.Resources.Japan_English),
			new ValueDescriptionPair("EUR", Wizard2004.Resources.Europe),
			new ValueDescriptionPair("NA", Wizard2004.Resources.North_America)
		};

		/// <summary>
		/// Set to true by SaveSettings(int) once the color group has been written.
		/// </summary>
		public bool refreshColors { get; set; }
		public SortedList DrawOrder
		{
			get { return _drawOrder; }
		}
		public SortedList DrawOrderLines
		{
			get { return _drawOrderLines; }
		}
		public SortedList DrawOrderBW
		{
			get { return _drawOrderBW; }
		}
		public WizardColors Colors
		{
			get { return _colors; }
		}
		public string DefaultOffice
		{
			// Maps the stored localized office name back to its code by comparing it with each
			// resource string; any text that matches none of them, Europe included, ends up as
			// "EUR".
			get
			{
				var ov = default(string);
				if (_defaultOffice == Resources.China)
				{
					ov = "CHN";
				}
				else if (_defaultOffice == Resources.Korea)
				{
					ov = "KOR";
				}
				else if (_defaultOffice == Resources.Japan)
				{
					ov = "JPN";
				}
				else if (_defaultOffice == Resources.Japan_English)
				{
					ov = "JPN-Transliteration";
				}
				else if (_defaultOffice == Resources.North_America)
				{
					ov = "NA";
				}
				else
				{
					ov = "EUR";
				}

				return ov;
			}

			// Stores the localized display name rather than the code; an unknown code is treated
			// as "EUR" and stored as the Europe name.
			set
			{
				var ov = default(string);
				switch (value)
				{
					case "CHN":
					ov = Resources.China;
					break;
					case "KOR":
					ov = Resources.Korea;
					break;
					case "JPN":
					ov = Resources.Japan;
					break;
					case "JPN-Transliteration":
					ov = Resources.Japan_English;
					break;
					case "NA":
					ov = Resources.North_America;
					break;
					default:
					ov = Resources.Europe;
					break;
				}

				_defaultOffice = ov;
			}
		}
		public Margins ChartMarginsList
		{
			get { return _chartMarginsList; }
			set { _chartMarginsList = value; }
		}
		public bool NFDefault
		{
			// The flag is kept as the text "True" or "False" in the number format list; a missing
			// "Default" key makes ToString throw on the null that SortedList returns.
			get
			{
				return _numberFormat["Default"].ToString() == "True";
			}

			set { _numberFormat["Default"] = value ? "True" : "False"; }
		}
		public string NFNegative
		{
			get { return _numberFormat["Negative"].ToString(); }
			set { _numberFormat["Negative"] = value; }
		}
		public string NFDecimal
		{
			get { return _numberFormat["Decimal"].ToString(); }
			set { _numberFormat["Decimal"] = value; }
		}
		public string NFThousand
		{
			get { return _numberFormat["Thousand"].ToString(); }
			set { _numberFormat["Thousand"] = value; }
		}
		public bool AllowExportTheme
		{
			get { return _allowExportTheme; }
		}
		public string DefaultFont
		{
			get { return _defaultFont; }
			set { _defaultFont = value; }
		}
		public string DefaultFarEastFont
		{
			get
			{
				// The stored value may be "localized;ansi", and only the part before the first
				// semicolon is localized and returned.
				string[] names = _defaultFarEastFont.Split(new char[] { ';' });
				return Localization.GetLocalizedFontName(names[0]);
			}
			set
			{
				// Keeps both names only when they differ. For example, a font whose localized and
				// ANSI names are L and A is stored as "L;A", while a font with a single name is
				// stored as that name alone.
				string localizedname = default(string), ansiname = default(string);
				localizedname = Localization.GetLocalizedFontName(value);
				ansiname = Localization.GetAnsiFontName(value);
				if (localizedname == ansiname)
				{
					_defaultFarEastFont = ansiname;
				}
				else
				{
					_defaultFarEastFont = string.Format("{0};{1}", localizedname, ansiname);
				}
			}
		}
		public int FTMaxSize
		{
			// The setter stores a boxed int but the loaded value may be text, so the getter goes
			// through ToString and int.Parse to handle both; a missing key throws.
			get { return int.Parse(_fitTestParameters["FTMaxSize"].ToString()); }
			set { _fitTestParameters["FTMaxSize"] = value; }
		}
		public int FTMinSize
		{
			get { return int.Parse(_fitTestParameters["FTMinSize"].ToString()); }
			set { _fitTestParameters["FTMinSize"] = value; }
		}
		public int FTSPSize
		{
			get { return int.Parse(_fitTestParameters["SealPressure"].ToString()); }
			set { _fitTestParameters["SealPressure"] = value; }
		}
		public int FTSRSize
		{
			get { return int.Parse(_fitTestParameters["SealRatio"].ToString()); }
			set { _fitTestParameters["SealRatio"] = value; }
		}
		public string ShowYAxisUnit
		{
			get
			{
				// Returns "TopOnly" when the unit is shown only on the top axis, and an empty
				// string when it is shown on every Y axis.
				var ov = default(string);
				if (!_showAllYAxisUnit)
				{
					ov = "TopOnly";
				}
				else
				{
					ov = "";
				}

				return ov;
			}

			// Only the exact text "TopOnly" turns the flag off; any other value, null included,
			// shows the unit on all axes.
			set { _showAllYAxisUnit = value == "TopOnly" ? false : true; }
		}
		public string YAxisTitleOrientation
		{
			get { return _yAxisTitleOrientation; }
			set { _yAxisTitleOrientation = value; }
		}
		public int[] CustomColors
		{
			get { return _customColors; }
			set { _customColors = value; }
		}
		public Dictionary<ChartLineType, string> ChartLinesColors
		{
			get { return _chartsLineColors; }
		}
		public Dictionary<GanttColorsEnum, string> GanttColors { get { return _ganttColors; } }
		public string SegmentBorderColor
		{
			get { return _segmentBorderColor; }
			set { _segmentBorderColor = value; }
		}
		public string AxesLinesColor
		{
			get { return _axesLinesColor; }
			set { _axesLinesColor = value; }
		}
		public string AdornmentLinesColor
		{
			get { return _adornmentLinesColor; }
			set { _adornmentLinesColor = value; }
		}
		public string NetLinesColor
		{
			get { return _netLinesColor; }
			set { _netLinesColor = value; }
		}
		public string ChartBorderColor
		{
			get { return _chartBorderColor; }
			set { _chartBorderColor = value; }
		}
		public string BubblesScattersBackgroundColor
		{
			get { return _bubblesScattersBackgroundColor; }
			set { _bubblesScattersBackgroundColor = value; }
		}
		public string NoShadingColor
		{
			get;
			set;
		}
		public string NoShadingLinesColor
		{
			get;
			set;
		}
		public string NoShadingBubblesColor
		{
			get;
			set;
		}
		public string NoShadingScattersColor
		{
			get;
			set;
		}
		public bool ShowOffice { get; set; }
		public bool ShowFileName { get; set; }
		public FormatChartStyleEnum DefaultChartStyle { get; set; }
		public PatternAlgorithmEnum PatternAlgorithm { get; set; }
		/// <summary>
		/// The color table is read first, because the three draw order reads take it as input.
		/// </summary>
		public void LoadColorData()
		{
			_colors = _dal.GetRegistryColorData();
			_drawOrder = _dal.GetRegistryDrawOrder(_colors);
			_drawOrderLines = _dal.GetRegistryDrawOrderLines(_colors);
			_drawOrderBW = _dal.GetRegistryDrawOrderBW(_colors);
			// A null draw order from the store is replaced by an empty list, so later
			// IndexOfValue, Count and Add calls do not hit null.
			if (_drawOrder == null)
			{
				_drawOrder = new SortedList();
			}

			if (_drawOrderLines == null)
			{
				_drawOrderLines = new SortedList();
			}

			if (_drawOrderBW == null)
			{
				_drawOrderBW = new SortedList();
			}

			NoShadingColor = _dal.GetNoShadingColor();
			NoShadingLinesColor = _dal.GetNoShadingLinesColor(_colors);
			_ganttColors = _dal.GetGantColors();
			_chartsLineColors = _dal.GetChartLinesColors();
		}
		/// <summary>
		/// The office is read first because the number format, fonts and Y axis settings are looked
		/// up per office.
		/// </summary>
		public void LoadSettings()
		{
			_defaultOffice = _dal.GetRegistryDefaultOffice();
			_numberFormat = _dal.GetRegistryNumberFormat(_defaultOffice);
			_defaultFont = _dal.GetRegistryOutputFont(_defaultOffice);
			_defaultFarEastFont = _dal.GetRegistryAsianOutputFont(_defaultOffice);
			_fitTestParameters = _dal.GetRegistryFitTestParameters();
			_showAllYAxisUnit = _dal.GetRegistryShowAllYAxisUnit(_defaultOffice);
			SegmentBorderColor = _dal.GetSegmentBorderColor();
			_yAxisTitleOrientation = _dal.GetRegistryYAxisTitleOrientation(_defaultOffice);
			DefaultChartStyle = _dal.GetDefaultChartStyle();
			PatternAlgorithm = _dal.GetPatternAlgorithm();
			ChartMarginsList = _dal.GetRegistryMargins();
			// These two flags are not read from the store; they are always switched on here.
			ShowOffice = true;
			ShowFileName = true;
		}
		/// <summary>
		/// Copies another instance so that edits can be made and later discarded. Collections are
		/// rebuilt and filled from the source, so adding or removing entries does not affect the
		/// source, while the values inside them are shared.
		/// </summary>
		public PreferenceData(PreferenceData pd)
		{
			_ganttColors = new Dictionary<GanttColorsEnum, string>(pd._ganttColors);
			_chartsLineColors = new Dictionary<ChartLineType, string>(pd.ChartLinesColors);
			_defaultOffice = pd._defaultOffice;
			_numberFormat = new SortedList();
			MergeSortedList(pd._numberFormat, _numberFormat);
			_defaultFont = pd._defaultFont;
			_defaultFarEastFont = pd._defaultFarEastFont;
			_fitTestParameters = new SortedList();
			MergeSortedList(pd._fitTestParameters, _fitTestParameters);
			_showAllYAxisUnit = pd._showAllYAxisUnit;
			_yAxisTitleOrientation = pd._yAxisTitleOrientation;
			DefaultChartStyle = pd.DefaultChartStyle;
			PatternAlgorithm = pd.PatternAlgorithm;
			ChartMarginsList = new Margins(pd.ChartMarginsList);
			SegmentBorderColor = pd.SegmentBorderColor;
			AxesLinesColor = pd.AxesLinesColor;
			AdornmentLinesColor = pd.AdornmentLinesColor;
			NetLinesColor = pd.NetLinesColor;
			ChartBorderColor = pd.ChartBorderColor;
			BubblesScattersBackgroundColor = pd.BubblesScattersBackgroundColor;
			// The backup document is filled from this instance's own fresh DataAccess through
			// ExportToFile, not from pd.
			_backupXmlDocument = new XmlDocument();
			_dal.ExportToFile(_backupXmlDocument, false);
			_colors = new WizardColors(pd._colors);
			_drawOrder = new SortedList();
			MergeSortedList(pd._drawOrder, _drawOrder);
			_drawOrderLines = new SortedList();
			MergeSortedList(pd._drawOrderLines, _drawOrderLines);
			_drawOrderBW = new SortedList();
			MergeSortedList(pd._drawOrderBW, _drawOrderBW);
			NoShadingColor = pd.NoShadingColor;
			NoShadingLinesColor = pd.NoShadingLinesColor;
			NoShadingBubblesColor = pd.NoShadingBubblesColor;
			NoShadingScattersColor = pd.NoShadingScattersColor;
		}
		/// <summary>
		/// Read-only names are skipped without any error. Otherwise the name is first cleared from
		/// the draw orders and color references and then dropped from the palette.
		/// </summary>
		public void RemoveColor(string name)
		{
			if (!IsROnlyName(name))
			{
				RemoveColorInternal(name);
				RemoveFromColors(name);
			}
		}
		/// <summary>
		/// Iterates over the array taken before the loop, so removals do not disturb the iteration;
		/// read-only colors stay in place.
		/// </summary>
		public void RemoveAllColors()
		{
			WizColor[] items = Colors.SortedItemList;
			for (int c = 0; c < items.Length; c++)
			{
				WizColor f = items[c];
				RemoveColor(f.Name);
			}
		}
		public bool IsROnlyName(string name)
		{
			// A color is protected if its name is listed in _readonlyNames or if any entry of the
			// black-and-white draw order uses it.
			return _readonlyNames.Contains(name) || DrawOrderBW.ContainsValue(name);
		}
		public void RemoveFromColors(string colorName)
		{
			Colors.Remove(colorName);
		}
		/// <summary>
		/// The removed name is filtered out of all three draw orders, and the colors that referred
		/// to it are redirected. The no-shading colors are reset first, so chart lines that used
		/// the removed color receive the updated NoShadingColor.
		/// </summary>
		private bool RemoveColorInternal(string name)
		{
			bool ok_0 = FilterColor(name, _drawOrder);
			bool ok_1 = FilterColor(name, _drawOrderBW);
			bool ok_2 = FilterColor(name, _drawOrderLines);
			if (NoShadingColor == name)
			{
				NoShadingColor = _noneColorName;
			}

			if (NoShadingLinesColor == name)
			{
				NoShadingLinesColor = _noneColorName;
			}

			// Changes are gathered in a separate dictionary and applied after the loop, because
			// changing the dictionary while its Keys are being enumerated can throw.
			var newChartLines = new Dictionary<ChartLineType, string>();
			foreach (ChartLineType line in ChartLinesColors.Keys)
			{
				if (_chartsLineColors[line] == name)
				{
					newChartLines[line] = NoShadingColor;
				}
			}

			foreach (ChartLineType line in newChartLines.Keys)
			{
				_chartsLineColors[line] = newChartLines[line];
			}

			var newBarsColors = new Dictionary<GanttColorsEnum, string>();
			var readonlyNames = new List<string> { "", "", "" };
			foreach (GanttColorsEnum ganttColor in GanttColors.Keys)
			{
				if (GanttColors[ganttColor] == name)
				{
					// A gantt entry whose lowercased enum name contains any of the readonlyNames
					// strings falls back to NoShadingColor; all other affected entries are set to
					// an empty string.
					newBarsColors[ganttColor] = readonlyNames.Any(s => ganttColor.ToString().ToLower().Contains(s)) ? NoShadingColor : "";
				}
			}

			foreach (GanttColorsEnum key in newBarsColors.Keys)
			{
				GanttColors[key] = newBarsColors[key];
			}

			return ok_0 & ok_1 & ok_2;
		}
		/// <summary>
		/// A name that is not present counts as success; otherwise the first entry holding that
		/// name is removed by position.
		/// </summary>
		private bool FilterColor(string name, SortedList drawOrder)
		{
			int index = drawOrder.IndexOfValue(name);
			if (index == -1)
			{
				return true;
			}

			return RemoveFromDrawOrder(index, drawOrder);
		}
		public bool RemoveFromDrawOrder(int Index)
		{
			return RemoveFromDrawOrder(Index, _drawOrder);
		}
		public bool RemoveFromDrawOrderLines(int Index)
		{
			return RemoveFromDrawOrder(Index, _drawOrderLines);
		}
		/// <summary>
		/// Index is a position, while the loop reads and writes by integer key and then removes the
		/// last position. With keys 1 to 4 holding A, B, C, D and Index 1 (B), key 2 receives C and
		/// key 3 receives D, then key 4 is removed, leaving A, C, D. An Index at or past Count, or
		/// any exception, returns false.
		/// </summary>
		public bool RemoveFromDrawOrder(int Index, SortedList drawOrder)
		{
			var ok = default(bool);
			try
			{
				if (Index < drawOrder.Count)
				{
					for (int i = Index + 1; i < drawOrder.Count; i++)
					{
						drawOrder[i] = drawOrder[i + 1];
					}

					drawOrder.RemoveAt(drawOrder.Count - 1);
					ok = true;
				}
				else
				{
					ok = false;
				}
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		public void AddToDrawOrder(int index, string name)
		{
			// SortedList.Add throws if the key already exists, so index has to be a key that is
			// not yet in use.
			_drawOrder.Add(index, name);
		}
		/// <summary>
		/// Swaps the values at two positions and keeps the keys. A position out of range throws
		/// inside the try, and the exception is ignored, so the list is left unchanged.
		/// </summary>
		public void SwitchDrawOrder(int selected, int target)
		{
			try
			{
				string tmpColor = _drawOrder.GetByIndex(selected).ToString();
				string targetColor = _drawOrder.GetByIndex(target).ToString();
				_drawOrder.SetByIndex(selected, targetColor);
				_drawOrder.SetByIndex(target, tmpColor);
			}
			catch
			{
			}
		}
		/// <summary>
		/// Swaps two palette entries and renumbers them to their new 1-based display positions. For
		/// example, with selected 0 and target 2, the first color gets DisplayOrderUI 3 and the
		/// other gets 1.
		/// </summary>
		public void SwitchColors(int selected, int target)
		{
			WizColor tmpWizColor = Colors.SortedItemList[selected];
			WizColor targetWizColor = Colors.SortedItemList[target];
			tmpWizColor.DisplayOrderUI = target + 1;
			targetWizColor.DisplayOrderUI = selected + 1;
			Colors.SortedItemList.SetValue(tmpWizColor, target);
			Colors.SortedItemList.SetValue(targetWizColor, selected);
		}
		public bool LoadColorPalette(string PaletteName)
		{
			var ok = default(bool);
			try
			{
				// An empty name leaves everything unchanged and still returns true.
				if (PaletteName != "")
				{
					// The palette is cleared before the file is read, so if the read fails the
					// palette stays empty and the method returns false.
					_colors = new WizardColors(0);
					if (!Path.HasExtension(PaletteName))
					{
						// A bare name is resolved to an .xml file inside the palette folder; a
						// name that has an extension is used as a path unchanged.
						PaletteName = DataAccess.ColorPaletteFolder + "\\" + PaletteName + ".xml";
					}

					var xDoc = new XPathDocument(PaletteName);
					_colors = new WizardColors(_dal.GetXMLColorData(xDoc));
					// Only the main draw order is reloaded; the lines and black-and-white draw
					// orders keep their current values.
					_drawOrder = _dal.GetXMLDrawOrder(xDoc, _colors);
					_ganttColors = _dal.GetGantColors(xDoc);
					_chartsLineColors = _dal.GetChartLinesColors(xDoc);
					NoShadingColor = _dal.GetNoShadingColor(xDoc);
					NoShadingLinesColor = _dal.GetNoShadingLinesColor(xDoc);
				}

				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Returns every palette name and reports, through selectedPalette, the first palette whose
		/// colors and draw order match the current state, or an empty string when none matches.
		/// </summary>
		public ArrayList GetColorPalettes(out string selectedPalette)
		{
			selectedPalette = "";
			ArrayList pals = _dal.GetPaletteNames();
			if (pals == null)
			{
				return new ArrayList();
			}

			foreach (string palette in pals)
			{
				// A palette file that cannot be read or parsed is skipped instead of stopping the
				// search.
				try
				{
					var xDoc = new XPathDocument(DataAccess.ColorPaletteFolder + "\\" + palette + ".xml");
					WizardColors colors = _dal.GetXMLColorData(xDoc);
					if (!_colors.Equals(colors))
					{
						continue;
					}

					SortedList drawOrder = _dal.GetXMLDrawOrder(xDoc, _colors);
					if (!IsSameDrawOrder(_drawOrder, drawOrder))
					{
						continue;
					}

					selectedPalette = palette;
					return pals;
				}
				catch
				{
				}
			}

			return pals;
		}
		public void UpdateColors(WizardColors colors)
		{
			_colors = null;
			_colors = new WizardColors(colors);
		}
		public void UpdateDrawOrder(string oldName, string newName)
		{
			UpdateDrawOrderForList(oldName, newName, _drawOrder);
			UpdateDrawOrderForList(oldName, newName, _drawOrderLines);
			UpdateDrawOrderForList(oldName, newName, _drawOrderBW);
		}
		/// <summary>
		/// The equality guard is required, because with equal names the loop would keep finding the
		/// value it has just written and never end. Otherwise every occurrence of oldName is
		/// replaced.
		/// </summary>
		private void UpdateDrawOrderForList(string oldName, string newName, SortedList list)
		{
			if (oldName == newName)
			{
				return;
			}

			int loc = list.IndexOfValue(oldName);
			while (loc >= 0)
			{
				list.SetByIndex(loc, newName);
				loc = list.IndexOfValue(oldName);
			}
		}
		/// <summary>
		/// Compares the values position by position, as text, and ignores the keys. A different
		/// count returns false, and a null value throws and is reported as false.
		/// </summary>
		private bool IsSameDrawOrder(SortedList ls1, SortedList ls2)
		{
			var ok = default(bool);
			try
			{
				if (ls1.Count != ls2.Count)
				{
					return false;
				}

				ok = true;
				for (int i = 0; i < ls1.Count; i++)
				{
					if (ls1.GetByIndex(i).ToString() != ls2.GetByIndex(i).ToString())
					{
						ok = false;
						break;
					}
				}
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Clears the destination and copies every key and value from the source. The values
		/// themselves are shared, not cloned, and a null source is reported as false.
		/// </summary>
		private bool MergeSortedList(SortedList listToMerge, SortedList destinationList)
		{
			var ok = default(bool);
			try
			{
				if (destinationList.Count != 0)
				{
					destinationList.Clear();
				}

				for (int i = 0; i < listToMerge.Count; i++)
				{
					destinationList.Add(listToMerge.GetKey(i), listToMerge.GetByIndex(i));
				}

				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// The export document is built by DataAccess and then written to filePath; noColors is
		/// passed through so the color data can be left out.
		/// </summary>
		public void ExportToFile(string filePath, bool noColors = false)
		{
			_backupXmlDocument = new XmlDocument();
			_dal.ExportToFile(_backupXmlDocument, noColors);
			_backupXmlDocument.Save(filePath);
		}
		/// <summary>
		/// The shades option and the file are passed to PPColorScheme, which fills the current
		/// palette object.
		/// </summary>
		public void ImportColors(string filePath, bool createShades)
		{
			PPColorScheme.LoadColors(filePath, _colors, createShades);
		}
		/// <summary>
		/// Builds a theme object from the current palette, draw orders, gantt colors and chart line
		/// colors, then writes it to XML; IncludeFonts is passed through to the writer.
		/// </summary>
		public void ExportToThemeFile(string filePath, bool IncludeFonts)
		{
			var xTheme = new ChartFactory.xTheme();
			xTheme.FontName = _defaultFont;
			xTheme.FarEastFontName = _defaultFarEastFont;
			xTheme.SegmentBorderColor = SegmentBorderColor;
			WizColor[] wizColors = _colors.SortedItemList;
			for (var i = 0; i < wizColors.Length; i++)
			{
				WizColor c = wizColors[i];
				var color = new ChartFactory.xColor(c.Name, c.DisplayOrderUI, c.Color, (ChartFactory.xColor.ColorIntensityEnum)c.Intensity, c.IsHighlightColor, c.GroupID, c.SubPatternBW == null ? null : c.SubPatternBW.Name, c.SubBackgroundColorBW == null ? null : c.SubBackgroundColorBW.Name, c.SubForegroundColorBW == null ? null : c.SubForegroundColorBW.Name, c.SubLineColorBW == null ? null : c.SubLineColorBW.Name, c.SubLineStyleBW == null ? null : c.SubLineStyleBW.Name, c.SubLineWidthBW);
				xTheme.Palette[color.Name] = color;
			}

			// Bars and bubbles share the main draw order with the data set markers, and both line
			// styles share the lines draw order. The black-and-white variants are cleared just
			// below.
			xTheme.BarsAndBubbles.Color = xTheme.DataSetMarkers.Color = ChartFactory.xTheme.ConvertColorRefs(DrawOrder);
			xTheme.LinesStyleOn.Color = xTheme.LinesStyleOff.Color = ChartFactory.xTheme.ConvertColorRefs(DrawOrderLines);
			xTheme.BarsAndBubbles.BW = null;
			xTheme.LinesStyleOff.BW = null;
			xTheme.DataSetMarkers.BW = xTheme.LinesStyleOn.BW = null;
			foreach (ChartLineType line in _chartsLineColors.Keys)
			{
				xTheme.ChartLines[line.ToString()] = _chartsLineColors[line];
			}

			foreach (GanttColorsEnum gantt in GanttColors.Keys)
			{
				xTheme.Gantt[gantt.ToString()] = GanttColors[gantt];
			}

			// Optional colors are copied only when they are set, so a null leaves the theme's own
			// value. The order of these steps matters: NoShadingScattersColor overwrites the
			// marker value set from NoShadingColor, and NetLinesColor overwrites the net line
			// value set from NoShadingLinesColor.
			if (NoShadingColor != null)
			{
				xTheme.BarsAndBubbles.NoShading = xTheme.DataSetMarkers.NoShading = NoShadingColor;
			}

			if (NoShadingLinesColor != null)
			{
				xTheme.NetLineColor = xTheme.LinesStyleOff.NoShading = xTheme.LinesStyleOn.NoShading = NoShadingLinesColor;
			}

			if (NoShadingBubblesColor != null)
			{
				xTheme.BarsAndBubbles.BubblesNoShading = NoShadingBubblesColor;
			}

			if (NoShadingScattersColor != null)
			{
				xTheme.DataSetMarkers.NoShading = NoShadingScattersColor;
			}

			if (AxesLinesColor != null)
			{
				xTheme.AxesLinesColor = AxesLinesColor;
			}

			if (AdornmentLinesColor != null)
			{
				xTheme.AdornmentLinesColor = AdornmentLinesColor;
			}

			if (NetLinesColor != null)
			{
				xTheme.NetLineColor = NetLinesColor;
			}

			if (BubblesScattersBackgroundColor != null)
			{
				xTheme.BubblesScattersBackgroundColor = BubblesScattersBackgroundColor;
			}

			if (ChartBorderColor != null)
			{
				xTheme.ChartBorderColor = ChartBorderColor;
			}

			xTheme.Settings.ShowOfficeCode = ShowOffice;
			xTheme.Settings.ShowFileName = ShowFileName;
			xTheme.ToXmlFile(filePath, IncludeFonts);
		}
		/// <summary>
		/// Reads a theme file back in; fonts, segment border and the optional line colors are taken
		/// only when they are not empty. Any exception returns false, and fields already assigned
		/// before the failure keep their new values.
		/// </summary>
		public bool ImportFromThemeFile(string filePath, bool OnlyAppendPalette = false)
		{
			bool ok;
			try
			{
				var xt = ChartFactory.xTheme.FromXmlFile(filePath);
				if (xt == null)
				{
					return false;
				}

				if (!string.IsNullOrEmpty(xt.FontName))
				{
					_defaultFont = xt.FontName;
				}

				if (!string.IsNullOrEmpty(xt.FarEastFontName))
				{
					_defaultFarEastFont = xt.FarEastFontName;
				}

				if (!string.IsNullOrEmpty(xt.SegmentBorderColor))
				{
					SegmentBorderColor = xt.SegmentBorderColor;
				}

				// Append mode adds the theme palette to the existing palette and returns at once,
				// so draw orders, gantt and line colors stay untouched.
				if (OnlyAppendPalette)
				{
					foreach (var xColor in xt.Palette.Values)
					{
						var importColor = (WizColor)xColor;
						if (importColor == null)
						{
							continue;
						}

						string newName = importColor.Name;
						int newIndex = 1;
						// Renames a clashing color with a counter starting at 2. For example, if
						// "Red" and "Red_2" both exist, the imported color becomes "Red_3".
						while (_colors.GetByName(importColor.Name) != null)
						{
							importColor.Name = newName + "_" + ++newIndex;
						}

						// A clashing display position is moved to the end of the current palette.
						if (_colors.Contains(importColor.DisplayOrderUI))
						{
							importColor.DisplayOrderUI = _colors.Count + 1;
						}

						_colors.Add(importColor);
					}

					return true;
				}

				_colors = new WizardColors(xt.Palette.Count);
				foreach (var xColor in xt.Palette.Values)
				{
					var importColor = (WizColor)xColor;
					if (importColor != null)
					{
						_colors.Add(importColor);
					}
				}

				// Draw order keys carry a "Color" prefix that is stripped to get the numeric key;
				// for example, "Color3" becomes key 3. Keys that are not numeric after stripping
				// are skipped.
				_drawOrder = new SortedList(xt.BarsAndBubbles.Color.Count);
				foreach (string key in xt.BarsAndBubbles.Color.Keys)
				{
					string tmpKey = key.Replace("Color", "");
					int valueInt = 0;
					if (int.TryParse(tmpKey, out valueInt))
					{
						_drawOrder.Add(valueInt, xt.BarsAndBubbles.Color[key]);
					}
				}

				// The lines draw order is read from the LinesStyleOff section; export writes the
				// same list to both line styles.
				_drawOrderLines = new SortedList(xt.LinesStyleOff.Color.Count);
				foreach (string item in xt.LinesStyleOff.Color.Keys)
				{
					string colorKey = item.Replace("Color", "");
					int index_0 = 0;
					if (int.TryParse(colorKey, out index_0))
					{
						_drawOrderLines.Add(index_0, xt.LinesStyleOff.Color[item]);
					}
				}

				// Gantt and chart line entries are merged into the existing dictionaries. Names
				// that do not parse as an enum member are ignored, and keys missing from the theme
				// keep their values.
				foreach (string item in xt.Gantt.Keys)
				{
					GanttColorsEnum de;
					if (Enum.TryParse<GanttColorsEnum>(item, out de))
					{
						_ganttColors[de] = xt.Gantt[item];
					}
				}

				foreach (string item in xt.ChartLines.Keys)
				{
					ChartLineType chartLineKey;
					if (Enum.TryParse<ChartLineType>(item, out chartLineKey))
					{
						ChartLinesColors[chartLineKey] = xt.ChartLines[item];
					}
				}

				// Unlike the optional line colors below, the no-shading values are always
				// replaced, even when the theme leaves them null.
				NoShadingColor = xt.BarsAndBubbles.NoShading;
				NoShadingBubblesColor = xt.BarsAndBubbles.BubblesNoShading;
				NoShadingScattersColor = xt.DataSetMarkers.NoShading;
				NoShadingLinesColor = xt.LinesStyleOn.NoShading;
				if (!string.IsNullOrEmpty(xt.AxesLinesColor))
				{
					AxesLinesColor = xt.AxesLinesColor;
				}

				if (!string.IsNullOrEmpty(xt.AdornmentLinesColor))
				{
					AdornmentLinesColor = xt.AdornmentLinesColor;
				}

				if (!string.IsNullOrEmpty(xt.NetLineColor))
				{
					NetLinesColor = xt.NetLineColor;
				}

				if (!string.IsNullOrEmpty(xt.BubblesScattersBackgroundColor))
				{
					BubblesScattersBackgroundColor = xt.BubblesScattersBackgroundColor;
				}

				if (!string.IsNullOrEmpty(xt.ChartBorderColor))
				{
					ChartBorderColor = xt.ChartBorderColor;
				}

				ShowOffice = xt.Settings.ShowOfficeCode;
				ShowFileName = xt.Settings.ShowFileName;
				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Returns a result code. 0 means the import failed. 1 means a full import from a version 5
		/// or newer file. 2 means colors and fit test data from a 4.x file, or data found in an
		/// older file. 3 means an older file held no colors or draw order. 99 means an older file
		/// was opened while colors were excluded.
		/// </summary>
		public int ImportFromFile(string filePath, bool NoColors = false)
		{
			var ok = default(int);
			try
			{
				_backupXmlDocument = new XmlDocument();
				_backupXmlDocument.Load(filePath);
				_xpathDoc = new XPathDocument(filePath);
				_colors = null;
				var documentVersion = _dal.GetSettingVersion(_xpathDoc);
				// For example, a version of 3.2 takes this branch, 4.5 takes the next one and 5.0
				// the last. Only the oldest branch reports through the result code that nothing
				// was taken when colors are excluded.
				if (documentVersion < 4.0)
				{
					if (NoColors)
					{
						ok = 99;
					}
					else
					{
						_colors = new WizardColors(_dal.GetXMLColorData(_xpathDoc));
						_drawOrder = _dal.GetXMLDrawOrder(_xpathDoc, _colors);
						ok = _colors.Count > 0 || _drawOrder.Count > 0 ? 2 : 3;
					}
				}
				else if (documentVersion < 5.0)
				{
					if (!NoColors)
					{
						_colors = new WizardColors(_dal.GetXMLColorData(_xpathDoc));
						_drawOrder = _dal.GetXMLDrawOrder(_xpathDoc, _colors);
						// A 4.x file holds a single no-shading color, so it is used for scatters
						// and bubbles as well.
						NoShadingColor = NoShadingScattersColor = NoShadingBubblesColor = _dal.GetNoShadingColor(_xpathDoc);
						NoShadingLinesColor = _dal.GetNoShadingLinesColor(_xpathDoc);
						_ganttColors = _dal.GetGantColors(_xpathDoc);
						_chartsLineColors = _dal.GetChartLinesColors(_xpathDoc);
					}

					_fitTestParameters = _dal.GetXMLFitTestParameters(_xpathDoc);
					ok = 2;
				}
				else
				{
					if (!NoColors)
					{
						_colors = new WizardColors(_dal.GetXMLColorData(_xpathDoc));
						_drawOrder = _dal.GetXMLDrawOrder(_xpathDoc, _colors);
						NoShadingColor = _dal.GetNoShadingColor(_xpathDoc);
						NoShadingLinesColor = _dal.GetNoShadingLinesColor(_xpathDoc);
						_ganttColors = _dal.GetGantColors(_xpathDoc);
						_chartsLineColors = _dal.GetChartLinesColors(_xpathDoc);
					}

					// The office is read first because the number format, fonts and Y axis values
					// that follow are looked up per office.
					_defaultOffice = _dal.GetXMLDefaultOffice(_xpathDoc);
					_numberFormat = _dal.GetXMLNumberFormat(_defaultOffice, _xpathDoc);
					_defaultFont = _dal.GetXMLInputFont(_defaultOffice, _xpathDoc);
					_defaultFarEastFont = _dal.GetXMLFarEastInputFont(_defaultOffice, _xpathDoc);
					_fitTestParameters = _dal.GetXMLFitTestParameters(_xpathDoc);
					_showAllYAxisUnit = _dal.GetXMLShowAllYAxisUnit(_defaultOffice, _xpathDoc);
					_yAxisTitleOrientation = _dal.GetXMLYAxisTitleOrientation(_defaultOffice, _xpathDoc);
					DefaultChartStyle = _dal.GetXMLDefaultChartStyle(_xpathDoc);
					PatternAlgorithm = _dal.GetXMLPatternAlgorithm(_xpathDoc);
					_chartMarginsList = _dal.GetXMLMargins(_xpathDoc);
					ok = 1;
				}
			}
			catch
			{
				ok = 0;
			}

			return ok;
		}
		/// <summary>
		/// Reloads from a document under the installation path through LoadLegacyFile; OnlySettings
		/// keeps the current colors.
		/// </summary>
		public bool ResetSettings(bool OnlySettings = false)
		{
			string filePath = Wizard2004.Settings.Current.InstallationPath + "";
			return LoadLegacyFile(filePath, OnlySettings);
		}
		/// <summary>
		/// Loads a settings document and keeps it as _xpathDoc, so the later Get* refresh methods
		/// read from this file.
		/// </summary>
		public bool LoadLegacyFile(string filePath, bool OnlySettings)
		{
			var ok = default(bool);
			try
			{
				_backupXmlDocument = new XmlDocument();
				_backupXmlDocument.Load(filePath);
				_xpathDoc = new XPathDocument(filePath);
				// When OnlySettings is true, the palette, draw order, gantt, chart line and
				// no-shading colors are left unchanged.
				if (!OnlySettings)
				{
					_colors = null;
					_colors = new WizardColors(_dal.GetXMLColorData(_xpathDoc));
					_drawOrder = _dal.GetXMLDrawOrder(_xpathDoc, _colors);
					_ganttColors = _dal.GetGantColors(_xpathDoc);
					_chartsLineColors = _dal.GetChartLinesColors(_xpathDoc);
					NoShadingColor = _dal.GetNoShadingColor(_xpathDoc);
					NoShadingLinesColor = _dal.GetNoShadingLinesColor(_xpathDoc);
				}

				_defaultOffice = _dal.GetXMLDefaultOffice(_xpathDoc);
				_numberFormat = _dal.GetXMLNumberFormat(_defaultOffice, _xpathDoc);
				_defaultFont = _dal.GetXMLInputFont(_defaultOffice, _xpathDoc);
				_defaultFarEastFont = _dal.GetXMLFarEastInputFont(_defaultOffice, _xpathDoc);
				_fitTestParameters = _dal.GetXMLFitTestParameters(_xpathDoc);
				_showAllYAxisUnit = _dal.GetXMLShowAllYAxisUnit(_defaultOffice, _xpathDoc);
				_yAxisTitleOrientation = _dal.GetXMLYAxisTitleOrientation(_defaultOffice, _xpathDoc);
				DefaultChartStyle = _dal.GetXMLDefaultChartStyle(_xpathDoc);
				PatternAlgorithm = _dal.GetXMLPatternAlgorithm(_xpathDoc);
				_chartMarginsList = _dal.GetXMLMargins(_xpathDoc);
				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Restores only the regional and format settings from the bundled factory defaults file;
		/// colors are not touched. The file also becomes _xpathDoc.
		/// </summary>
		public bool LoadFactoryDefaultSettings()
		{
			var ok = default(bool);
			try
			{
				var filePath = Wizard2004.Settings.Current.InstallationPath + "\\Data\\MIMCdefaults.syrorel";
				_backupXmlDocument = new XmlDocument();
				_backupXmlDocument.Load(filePath);
				_xpathDoc = new XPathDocument(filePath);
				_defaultOffice = _dal.GetXMLDefaultOffice(_xpathDoc);
				_numberFormat = _dal.GetXMLNumberFormat(_defaultOffice, _xpathDoc);
				_defaultFont = _dal.GetXMLInputFont(_defaultOffice, _xpathDoc);
				_defaultFarEastFont = _dal.GetXMLFarEastInputFont(_defaultOffice, _xpathDoc);
				_fitTestParameters = _dal.GetXMLFitTestParameters(_xpathDoc);
				_showAllYAxisUnit = _dal.GetXMLShowAllYAxisUnit(_defaultOffice, _xpathDoc);
				_yAxisTitleOrientation = _dal.GetXMLYAxisTitleOrientation(_defaultOffice, _xpathDoc);
				DefaultChartStyle = _dal.GetXMLDefaultChartStyle(_xpathDoc);
				PatternAlgorithm = _dal.GetXMLPatternAlgorithm(_xpathDoc);
				_chartMarginsList = _dal.GetXMLMargins(_xpathDoc);
				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Reloads the default number format and the main font for the current office, from the
		/// store if no settings document is loaded and otherwise from that document.
		/// </summary>
		public bool GetDefaultFontAndNumberFormats()
		{
			var ok = default(bool);
			try
			{
				if (_xpathDoc == null)
				{
					_numberFormat = _dal.GetRegistryDefaultNumberFormat(_defaultOffice);
					_defaultFont = _dal.GetRegistryOutputFont(_defaultOffice);
				}
				else
				{
					_numberFormat = _dal.GetXMLDefaultNumberFormat(_defaultOffice, _xpathDoc);
					_defaultFont = _dal.GetXMLInputFont(_defaultOffice, _xpathDoc);
				}

				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		public bool GetNumberFormats()
		{
			var ok = default(bool);
			try
			{
				if (_xpathDoc == null)
				{
					_numberFormat = _dal.GetRegistryNumberFormat(_defaultOffice);
				}
				else
				{
					_numberFormat = _dal.GetXMLNumberFormat(_defaultOffice, _xpathDoc);
				}

				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		public bool GetDefaultFont()
		{
			var ok = default(bool);
			try
			{
				// The far east font is refreshed only from the store. The document branch updates
				// only the main font.
				if (_xpathDoc == null)
				{
					_defaultFont = _dal.GetRegistryOutputFont(_defaultOffice);
					_defaultFarEastFont = _dal.GetRegistryAsianOutputFont(_defaultOffice);
				}
				else
				{
					_defaultFont = _dal.GetXMLInputFont(_defaultOffice, _xpathDoc);
				}

				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		public bool GetYAxisSettings()
		{
			var ok = default(bool);
			try
			{
				if (_xpathDoc == null)
				{
					_showAllYAxisUnit = _dal.GetRegistryShowAllYAxisUnit(_defaultOffice);
					_yAxisTitleOrientation = _dal.GetRegistryYAxisTitleOrientation(_defaultOffice);
				}
				else
				{
					_showAllYAxisUnit = _dal.GetXMLShowAllYAxisUnit(_defaultOffice, _xpathDoc);
					_yAxisTitleOrientation = _dal.GetXMLYAxisTitleOrientation(_defaultOffice, _xpathDoc);
				}

				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Fit test values are read from default.syrorel in the installation folder, and _xpathDoc
		/// is left unchanged.
		/// </summary>
		public bool RestoreFitTestParameters()
		{
			var ok = default(bool);
			try
			{
				XPathDocument xpathDoc = new XPathDocument(Wizard2004.Settings.Current.InstallationPath + "\\default.syrorel");
				_fitTestParameters = _dal.GetXMLFitTestParameters(xpathDoc);
				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Returns true only when the font actually changed. The switch uses office codes, so an
		/// office with no case here, such as "NA", keeps the empty starting name.
		/// </summary>
		public bool RestoreDefaultFont()
		{
			var ok = default(bool);
			try
			{
				var tmpFont = "";
				switch (_defaultOffice)
				{
					case "JPN":
					tmpFont = "MS Mincho";
					break;
					case "JPN-Transliteration":
					tmpFont = "Times New Roman";
					break;
					case "EUR":
					tmpFont = "Arial";
					break;
					case "CHN":
					tmpFont = "MS Song";
					break;
					case "KOR":
					tmpFont = "바탕체";
					break;
				}

				if (_defaultFont != tmpFont)
				{
					_defaultFont = tmpFont;
					ok = true;
				}
				else
				{
					ok = false;
				}
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Resets number format, main font and Y axis settings for the current office from
		/// default.syrorel; the office itself and the far east font stay as they are.
		/// </summary>
		public bool RestoreDefaultRegionSettings()
		{
			var ok = default(bool);
			try
			{
				var tmpXpathDoc = new XPathDocument(Wizard2004.Settings.Current.InstallationPath + "\\default.syrorel");
				_numberFormat = _dal.GetXMLNumberFormat(_defaultOffice, tmpXpathDoc);
				_defaultFont = _dal.GetXMLInputFont(_defaultOffice, tmpXpathDoc);
				_showAllYAxisUnit = _dal.GetXMLShowAllYAxisUnit(_defaultOffice, tmpXpathDoc);
				_yAxisTitleOrientation = _dal.GetXMLYAxisTitleOrientation(_defaultOffice, tmpXpathDoc);
				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		public bool RestoreChartMargins()
		{
			var ok = default(bool);
			try
			{
				var tmpXpathDoc = new XPathDocument(Wizard2004.Settings.Current.InstallationPath + "\\default.syrorel");
				_chartMarginsList = _dal.GetXMLMargins(tmpXpathDoc);
				ok = true;
			}
			catch
			{
				ok = false;
			}

			return ok;
		}
		/// <summary>
		/// Sets the flag bit; for example, a status of 1 combined with a flag of 4 gives 5.
		/// </summary>
		public int AddStatus(int oldStatus, StatusEnum se)
		{
			return oldStatus | (int)se;
		}
		/// <summary>
		/// Clears the flag when it is set; for example, a status of 5 with a flag of 4 gives 1.
		/// When oldStatus is zero or the flag is not set, the result is 0 instead of oldStatus.
		/// </summary>
		public int DeleteStatus(int oldStatus, StatusEnum se)
		{
			if (oldStatus != 0 && HasStatus(oldStatus, se))
			{
				return oldStatus ^ (int)se;
			}

			return 0;
		}
		public bool HasStatus(int oldStatus, StatusEnum se)
		{
			return (oldStatus & (int)se) > 0;
		}
		/// <summary>
		/// Writes every color group without checking the results. Chart line colors are not part of
		/// this write.
		/// </summary>
		public void SaveColors()
		{
			_dal.SaveColorData(_colors);
			_dal.SaveDrawOrder(_drawOrder);
			_dal.SaveDrawOrderLines(_drawOrderLines);
			_dal.SaveDrawOrderBW(_drawOrderBW);
			_dal.SaveNoShading(NoShadingColor);
			_dal.SaveNoShadingLines(NoShadingLinesColor);
			_dal.SaveGanttColors(_ganttColors);
		}
		/// <summary>
		/// The first save copies the base settings file to the user file and reloads the key files,
		/// so the writes below go to the user copy. All groups are written, and SaveToFile then
		/// commits them.
		/// </summary>
		public void SaveSettings()
		{
			if (!System.IO.File.Exists(Wizard2004.Settings.Current.MGFiles.UserMGSettingsFile))
			{
				System.IO.File.Copy(Wizard2004.Settings.Current.MGFiles.MGSettingsFile, Wizard2004.Settings.Current.MGFiles.UserMGSettingsFile);
				Wizard2004.Registry.ReloadRegistryKeyFiles();
			}

			_dal.SaveFitTestParameters(_fitTestParameters);
			_dal.SavePatternAlgorithm(PatternAlgorithm);
			_dal.SaveDefaultChartStyle(DefaultChartStyle);
			_dal.SaveRegistryMargins(_chartMarginsList);
			_dal.SaveDefaultFarEastFont(_defaultOffice, _defaultFarEastFont);
			_dal.SaveDefaultFont(_defaultOffice, _defaultFont);
			_dal.SaveDefaultOffice(_defaultOffice);
			_dal.SaveNumberFormat(_defaultOffice, _numberFormat);
			_dal.SaveShowAllYAxisUnit(_defaultOffice, _showAllYAxisUnit);
			_dal.SaveYAxisTitleOrientation(_defaultOffice, _yAxisTitleOrientation);
			_dal.SaveSegmentBorderColor(SegmentBorderColor);
			_dal.SaveToFile();
		}
		/// <summary>
		/// Each group is written only if its changed flag is set in Status. Because &amp;&amp;
		/// stops at the first failing save, the remaining saves in that group are skipped and its
		/// saved flag is not added. The result is Status with the saved flags added.
		/// </summary>
		public int SaveSettings(int Status)
		{
			int ok = Status;
			if (HasStatus(Status, StatusEnum.ImportedData) && _dal.SaveImportedData(_backupXmlDocument))
			{
				// After the imported document has been saved, the refresh methods go back to
				// reading from the store.
				_xpathDoc = null;
				_backupXmlDocument = null;
				ok = AddStatus(ok, StatusEnum.ImportedDataSaved);
			}

			if (HasStatus(Status, StatusEnum.ColorChanged) && _dal.SaveColorData(_colors) && _dal.SaveDrawOrder(_drawOrder) && _dal.SaveDrawOrderLines(_drawOrderLines) && _dal.SaveDrawOrderBW(_drawOrderBW) && _dal.SaveNoShading(NoShadingColor) && _dal.SaveNoShadingLines(NoShadingLinesColor) && _dal.SaveGanttColors(_ganttColors))
			{
				ok = AddStatus(ok, StatusEnum.ColorSaved);
				refreshColors = true;
			}

			if (HasStatus(Status, StatusEnum.FormatChanged) && _dal.SaveFitTestParameters(_fitTestParameters) && _dal.SavePatternAlgorithm(PatternAlgorithm) && _dal.SaveDefaultChartStyle(DefaultChartStyle) && _dal.SaveRegistryMargins(_chartMarginsList))
			{
				ok = AddStatus(ok, StatusEnum.FormatSaved);
			}

			if (HasStatus(Status, StatusEnum.RegionChanged) && _dal.SaveDefaultFarEastFont(_defaultOffice, _defaultFarEastFont) && _dal.SaveDefaultFont(_defaultOffice, _defaultFont) && _dal.SaveDefaultOffice(_defaultOffice) && _dal.SaveNumberFormat(_defaultOffice, _numberFormat) && _dal.SaveShowAllYAxisUnit(_defaultOffice, _showAllYAxisUnit) && _dal.SaveYAxisTitleOrientation(_defaultOffice, _yAxisTitleOrientation))
			{
				ok = AddStatus(ok, StatusEnum.RegionSaved);
			}

			return ok;
		}
	}
}
