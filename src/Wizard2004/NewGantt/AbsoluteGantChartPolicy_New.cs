/*
 * Holds the whole state of one Gantt chart: its style controller, layout, column headers, task
 * list and timeline areas, selection, font, fit-test and data-source settings, and drag and hover
 * state. The settings constructor builds a fresh chart by loading styles from the settings and
 * then building every header and area with that one style controller. The copy constructor copies
 * the scalar fields, clones the style controller, and passes that clone to each part's Clone. In
 * both constructors the timelines area comes last because it is built from the timelines header
 * and the task list area. ResetCustomColors walks the same parts to clear custom colors.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using Wizard2004;

namespace NewGantt
{
	public partial class AbsoluteGantChartPolicy_New : IFitTestParameters, IChartPolicyBase, IStyleController, ICloneable, IFitTestParametersLabelsChanged
	{
		/// <summary>
		/// A new Gantt chart with the defaults of settings: one task with one timeline row.
		/// </summary>
		public AbsoluteGantChartPolicy_New(Settings settings)
		{
			// A new chart gets a fresh identity here, while the copy constructor keeps the
			// source's GUID, so a copy and its source report the same GUID.
			guid = Guid.NewGuid();
			StyleController = new StyleController();
			StyleController.Load(settings);
			// Appends a clone of each default bullet rather than the default objects themselves,
			// and adds them after whatever Load already put in Bullets.
			StyleController.Bullets.AddRange(StyleController.DefaultBullets.ConvertAll(bullet => bullet.Clone()));
			// List style gives 1, Mixed gives 2, and any other TaskAreaStyle falls through to 4;
			// for example, Mixed sets FirstBulletedLevel to 2.
			StyleController.FirstBulletedLevel = StyleController.TaskAreaStyle == TasksAreaStyle.List ? 1 : StyleController.TaskAreaStyle == TasksAreaStyle.Mixed ? 2 : 4;
			Layout = new GanttChartLayout();
			TasksHeader = new TasksColumnHeaderFull(StyleController);
			// A null caption from the style controller becomes an empty header text, so Text is
			// never null after construction.
			ExtraColumn1Header = new ExtraColumnHeader(StyleController) { Text = StyleController.ExtraColumn1Caption ?? "" };
			ExtraColumn2Header = new ExtraColumnHeader(StyleController) { Text = StyleController.ExtraColumn2Caption ?? "" };
			TimelinesHeader = new TimelinesHeader(StyleController);
			TasksListArea = new TasksListArea(StyleController);
			// Must follow the TimelinesHeader and TasksListArea assignments; if it ran earlier,
			// both arguments would still be null.
			TimelinesArea = new TimelinesArea(StyleController, TimelinesHeader, TasksListArea);
			// Replaces the list from the field initializer, so a new chart starts with nothing
			// selected.
			SelectedObjects = new List<IHSelectable>();
			// Four column widths, all starting at zero; the copy constructor copies these values
			// instead of sharing the list.
			TasksColumnsWidths = new List<float> { 0, 0, 0, 0 };
			NumberFormatSettings = new NumberFormatSettings();
		}

		/// <summary>
		/// A copy of src with copies of all its parts and its own style controller; nothing is selected
		/// in the copy.
		/// </summary>
		public AbsoluteGantChartPolicy_New(AbsoluteGantChartPolicy_New src)
		{
			// Unlike the settings constructor, this keeps the source's GUID rather than generating
			// one.
			guid = src.guid;
			chartStyle = src.chartStyle;
			defaultFontName = src.defaultFontName;
			defaultAsianFontName = src.defaultAsianFontName;
			fontIsCustom = src.fontIsCustom;
			asianFontIsCustom = src.asianFontIsCustom;
			rotateAndFlipAsianCharacters = src.rotateAndFlipAsianCharacters;
			enableAsianFont = src.enableAsianFont;
			zoomPercentage = src.zoomPercentage;
			formatOuterTicLabelsOnly = src.formatOuterTicLabelsOnly;
			verticalAxisTitleOrientation = src.verticalAxisTitleOrientation;
			chartOrientation = src.chartOrientation;
			labelsLocked = src.labelsLocked;
			outputFormat = src.outputFormat;
			// Assigns the source's NumberFormatSettings as is; it is not cloned like the parts
			// below.
			numberFormatSettings = src.numberFormatSettings;
			createdVersion = src.createdVersion;
			modifiedVersion = src.modifiedVersion;
			paletteName = src.paletteName;
			size = src.size;
			savedSize = src.savedSize;
			chartContainer = src.chartContainer;
			excelDataSourceRange = src.excelDataSourceRange;
			excelDataSourceRangeGUID = src.excelDataSourceRangeGUID;
			excelDataSourceRangeTime = src.excelDataSourceRangeTime;
			excelDataSourceName = src.excelDataSourceName;
			excelDataSourceRangeAddress = src.excelDataSourceRangeAddress;
			excelDataSourceAutoUpdate = src.excelDataSourceAutoUpdate;
			excelDataSourceDataOverwritten = src.excelDataSourceDataOverwritten;
			excelDataSourceDataOutdated = src.excelDataSourceDataOutdated;
			excelMultiAreaRange = src.excelMultiAreaRange;
			customFitTestParameters = src.customFitTestParameters;
			fitTestMaximumFontSize = src.fitTestMaximumFontSize;
			fitTestMinimumFontSize = src.fitTestMinimumFontSize;
			fitTestFontSizeSpread = src.fitTestFontSizeSpread;
			fitTestFontSizeDecrement = src.fitTestFontSizeDecrement;
			fitTestSmartPlaceMinimumFontSize = src.fitTestSmartPlaceMinimumFontSize;
			fitTestQuotient = src.fitTestQuotient;
			fitTestIncludeBarTotalLabels = src.fitTestIncludeBarTotalLabels;
			maximumFontPoint = src.maximumFontPoint;
			// Cloned before any part, because each header and area below is cloned against this
			// new controller rather than the source's.
			StyleController = src.StyleController.Clone();
			// The layout is the only part here cloned without a style controller.
			Layout = src.Layout.Clone();
			TasksHeader = src.TasksHeader.Clone(StyleController);
			ExtraColumn1Header = src.ExtraColumn1Header.Clone(StyleController);
			ExtraColumn2Header = src.ExtraColumn2Header.Clone(StyleController);
			TimelinesHeader = src.TimelinesHeader.Clone(StyleController);
			TasksListArea = src.TasksListArea.Clone(StyleController);
			// Receives the copy's own timelines header and task list area, which is why those two
			// are cloned first.
			TimelinesArea = src.TimelinesArea.Clone(StyleController, TimelinesHeader, TasksListArea);
			// The selection is never carried over; the copy starts with an empty list.
			SelectedObjects = new List<IHSelectable>();
			// A new list holding the same float values, so changing a width on the copy leaves src
			// unchanged.
			TasksColumnsWidths = new List<float>(src.TasksColumnsWidths);
		}

		/// <summary>
		/// Four entries after either constructor: set to zeros for a new chart, copied from the
		/// source for a clone.
		/// </summary>
		protected List<float> TasksColumnsWidths;

		private FormatChartStyleEnum chartStyle;

		private string defaultFontName;

		private string defaultAsianFontName;

		private bool fontIsCustom = false;

		private bool asianFontIsCustom = false;

		protected bool rotateAndFlipAsianCharacters = true;

		private bool enableAsianFont = true;

		/// <summary>
		/// Starts at 1.0; the setter accepts any double without checking its range.
		/// </summary>
		private double zoomPercentage = 1.0;

		private bool formatOuterTicLabelsOnly;

		private OrientationEnum verticalAxisTitleOrientation;

		private ChartOrientation chartOrientation;

		protected bool labelsLocked;

		private Guid guid;

		private string outputFormat;

		private NumberFormatSettings numberFormatSettings;

		#region Version numbers last used to create and last used to modify the chart.
		protected string createdVersion;

		protected string modifiedVersion;
		#endregion

		protected string paletteName;

		protected SizeF size;

		protected SizeF savedSize;

		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Looked up from ChartType each time instead of being stored, so it follows
				// ChartType.
				return WizardResourceManager.ChartName(ChartType);
			}
		}

		public string PaletteName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return paletteName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { paletteName = value; }
		}

		public string CreatedVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return createdVersion; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { createdVersion = value; }
		}

		public string ModifiedVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return modifiedVersion; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { modifiedVersion = value; }
		}

		public string ChartVersion
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Joins a looked-up resource string with the assembly version of the runtime type;
				// because it uses GetType, a derived class reports its own assembly's version.
				string chartVersion = new StringBuilder(WizardResourceManager.String(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(393458))).Append(Assembly.GetAssembly(this.GetType()).GetName().Version.ToString()).ToString();
				// When the joined text is longer than one character, a leading run is cut off;
				// only the length of the second looked-up string decides how many characters are
				// dropped.
				if (chartVersion.Length > 1)
				{
					return chartVersion.Substring(new StringBuilder(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(393508)).ToString().Length);
				}
				// Text of zero or one character is returned as built.
				return chartVersion;
			}
		}

		#region Chart Container
		protected RectangleF chartContainer;

		public RectangleF ChartContainer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return chartContainer;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				chartContainer = new RectangleF(value.Location, value.Size);
			}
		}

		#endregion
		#region Excel Data Source Properties
		/// <summary>
		/// These data-source fields are plain stored values; the copy constructor copies each one,
		/// and no property here checks or changes what it stores.
		/// </summary>
		private string excelDataSourceRange;

		public string ExcelDataSourceRange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceRange; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceRange = value; }
		}

		private string excelDataSourceRangeGUID;

		public string ExcelDataSourceRangeGUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceRangeGUID; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceRangeGUID = value; }
		}

		private string excelDataSourceRangeTime;

		public string ExcelDataSourceRangeTime
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceRangeTime; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceRangeTime = value; }
		}

		private string excelDataSourceName;

		public string ExcelDataSourceName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceName = value; }
		}

		private string excelDataSourceRangeAddress;

		public string ExcelDataSourceRangeAddress
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceRangeAddress; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceRangeAddress = value; }
		}

		private bool excelDataSourceAutoUpdate;

		public bool ExcelDataSourceAutoUpdate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceAutoUpdate; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceAutoUpdate = value; }
		}

		private bool excelDataSourceDataOverwritten;

		public bool ExcelDataSourceDataOverwritten
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceDataOverwritten; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceDataOverwritten = value; }
		}

		private bool excelDataSourceDataOutdated;

		public bool ExcelDataSourceDataOutdated
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelDataSourceDataOutdated; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelDataSourceDataOutdated = value; }
		}

		private bool excelMultiAreaRange = false;

		public bool ExcelMultiAreaRange
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return excelMultiAreaRange; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { excelMultiAreaRange = value; }
		}
		#endregion
		#region Style Controller and everything else

		/// <summary>
		/// Both constructors set this before building any header or area, since each of those is
		/// created or cloned with it.
		/// </summary>
		private StyleController _styleController;

		public StyleController StyleController
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _styleController; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { _styleController = value; }
		}

		private GanttChartLayout _layout;

		public GanttChartLayout Layout
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _layout; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { _layout = value; }
		}

		private TasksColumnHeaderFull taskssHeader1;

		public TasksColumnHeaderFull TasksHeader
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return taskssHeader1; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { taskssHeader1 = value; }
		}

		private ExtraColumnHeader extraColumn1;

		public ExtraColumnHeader ExtraColumn1Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return extraColumn1; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { extraColumn1 = value; }
		}

		private ExtraColumnHeader extraColumn2;

		public ExtraColumnHeader ExtraColumn2Header
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return extraColumn2; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { extraColumn2 = value; }
		}

		private TimelinesHeader timelinesHeader;

		public TimelinesHeader TimelinesHeader
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return timelinesHeader; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { timelinesHeader = value; }
		}

		private TasksListArea tasksListArea;

		public TasksListArea TasksListArea
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return tasksListArea; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { tasksListArea = value; }
		}

		private TimelinesArea timelinesArea;

		public TimelinesArea TimelinesArea
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return timelinesArea; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { timelinesArea = value; }
		}

		/// <summary>
		/// The initializer's list is replaced in both constructors.
		/// </summary>
		private List<IHSelectable> _selectedObjects = new List<IHSelectable>();

		public List<IHSelectable> SelectedObjects
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return _selectedObjects; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { _selectedObjects = value; }
		}

		/// <summary>
		/// Neither constructor assigns this, so it is null on a new or copied chart until something
		/// sets it.
		/// </summary>
		private List<Task> allTasks;

		public List<Task> AllTasks
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return allTasks; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { allTasks = value; }
		}

		private IHSelectable hoverObject;

		private SizeF dragSize;
		#endregion
		#region Fit test members

		/// <summary>
		/// Static, so one dictionary is shared by every chart instance; no code here assigns it, so
		/// it stays null unless set elsewhere.
		/// </summary>
		protected static Dictionary<Type, string> map;

		/// <summary>
		/// All fit-test fields below are copied by the copy constructor; on a new chart they keep
		/// their defaults until InitializeChartData passes this chart to Session.SetDefaultFitTest.
		/// </summary>
		protected bool customFitTestParameters = false;

		protected int fitTestMaximumFontSize;

		protected int fitTestMinimumFontSize;

		protected int fitTestFontSizeSpread;

		protected int fitTestFontSizeDecrement;

		protected int fitTestSmartPlaceMinimumFontSize;

		protected double fitTestQuotient;

		protected bool fitTestIncludeBarTotalLabels;

		protected int maximumFontPoint;

		public string OutputFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return outputFormat; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { outputFormat = value; }
		}

		public NumberFormatSettings NumberFormatSettings
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return numberFormatSettings; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected set { numberFormatSettings = value; }
		}

		public FormatChartStyleEnum ChartStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return chartStyle; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { chartStyle = value; }
		}

		#region Dragging and cursoring state
		/// <summary>
		/// None of the drag and hover fields are copied by the copy constructor, so a copy starts
		/// with the defaults given here.
		/// </summary>
		protected TimelineRow tlRowStart, tlRowCurrent;
		/// <summary>
		/// All four coordinates start at float.MinValue, which keeps this line apart from a real
		/// zero-length line at the origin.
		/// </summary>
		protected LineF cursorLine = new LineF(float.MinValue, float.MinValue, float.MinValue, float.MinValue);
		/// <summary>
		/// No drag is active until a drag mode is set.
		/// </summary>
		protected DragMode dragMode = DragMode.DragNone;
		protected PointF dragStartPoint = PointF.Empty;
		protected RectangleF dragRect = RectangleF.Empty;
		protected IDraggable dragObject;
		protected int dayOffset = 0;
		protected int rowOffset = 0;
		protected int verticalOffset = 0;
		protected DateTime objStartDate, objEndDate;
		private const int kDragTextSpacing = 400;
		protected RectangleF dragLineLeft, dragLineRight;
		private DateTime dragDate;
		private LineF hoverLine;
		private Task hoverTask;
		private bool hoverActive;
		#endregion Dragging and cursoring state

		public string DefaultFontName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return defaultFontName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { defaultFontName = value; }
		}

		public string DefaultAsianFontName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return defaultAsianFontName; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { defaultAsianFontName = value; }
		}

		/// <summary>
		/// Neither constructor sets these, so both start as null on a new or copied chart.
		/// </summary>
		protected string oldDefaultFontName, oldDefaultAsianFontName;

		public bool FontIsCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return fontIsCustom; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { fontIsCustom = value; }
		}

		public bool AsianFontIsCustom
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return asianFontIsCustom; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { asianFontIsCustom = value; }
		}

		public bool RotateAndFlipAsianCharacters
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return rotateAndFlipAsianCharacters; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { rotateAndFlipAsianCharacters = value; }
		}

		public bool EnableAsianFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return enableAsianFont; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { enableAsianFont = value; }
		}

		public bool IsExcelProcess
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// Upper-cases the current process name and tests whether the looked-up string
				// appears anywhere in it, so a match inside a longer name also counts; the process
				// is queried again on each read.
				return Process.GetCurrentProcess().ProcessName.ToUpper().IndexOf(T1lOwXlHuRR11jTfyp.ITpv27QdmAUDu1tg0i.aKSnnkD6RI(393444)) >= 0;
			}
		}

		public string Description
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return WizardResourceManager.ChartDescription(ChartType); }
		}

		public double ZoomPercentage
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return zoomPercentage; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { zoomPercentage = value; }
		}

		public bool FormatOuterTicLabelsOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return formatOuterTicLabelsOnly; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { formatOuterTicLabelsOnly = value; }
		}

		public OrientationEnum VerticalAxisTitleOrientation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return verticalAxisTitleOrientation; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { verticalAxisTitleOrientation = value; }
		}

		public ChartOrientation ChartOrientation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return chartOrientation; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { chartOrientation = value; }
		}

		public bool LabelsLocked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return labelsLocked; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { labelsLocked = value; }
		}

		/// <summary>
		/// Has no field of its own and reads and writes the style controller's value.
		/// </summary>
		public double BackgroundTransparency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return StyleController.BackgroundTransparency; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.StyleController.BackgroundTransparency = value;
				// Calls UpdateBackgroundTransparency right after storing the value; assigning
				// StyleController.BackgroundTransparency directly skips this call.
				this.StyleController.UpdateBackgroundTransparency();
			}
		}

		public Guid GUID
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return guid; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { guid = value; }
		}
		#endregion

		#region def. IChartPolicyBase
		/// <summary>
		/// Loads the chart data from the chart information and layout information.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void InitializeChartData()
		{
			// Virtual; the base version only passes this chart, as its IFitTestParameters, to
			// Session.SetDefaultFitTest.
			Session.SetDefaultFitTest(this);
		}

		/// <summary>
		/// Saves the chart data.
		/// </summary>
		/// <param name="data">The data.</param>
		/// <returns></returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool SaveChartData(MemoryStream data)
		{
			// Returns true without reading from or writing to data.
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateChartPolicy() { }
		#endregion

		/// <summary>
		/// Clears custom colors on the style appearances, the task tree root, every timeline item,
		/// the timelines header's appearance and each of its rows, the three task columns, and both
		/// extra column headers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ResetCustomColors()
		{
			this.StyleController.Appearances.ResetCustomColors();
			this.TasksListArea.TasksRoot.ResetCustomColors();
			// Every entry in OrderedItems must be a SelectableRectWithLabel; any other item type
			// throws InvalidCastException partway through the loop.
			this.TimelinesArea.OrderedItems.ForEach(item => ((SelectableRectWithLabel)item).ResetCustomColors());
			this.TimelinesHeader.Appearance.ResetCustomColors();
			// Each timeline header row is reset on its own, apart from the header's shared
			// appearance cleared just above.
			this.TimelinesHeader.Rows.ForEach(row => row.ResetCustomColors());
			this.TasksHeader.Column1.ResetCustomColors();
			this.TasksHeader.Column2.ResetCustomColors();
			this.TasksHeader.Column3.ResetCustomColors();
			this.ExtraColumn1Header.ResetCustomColors();
			this.ExtraColumn2Header.ResetCustomColors();
		}
	}
}
