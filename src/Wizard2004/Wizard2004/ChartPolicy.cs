/*
 * Holds the state common to charts: size, Excel data-source links, fit-test font limits, fonts,
 * colours, layout, label manager and chart data, with abstract members that concrete charts fill
 * in. The parameterless constructor sets defaults. The copy constructor duplicates another chart,
 * cloning most mutable parts but sharing the named-range list. The serialization constructor runs
 * the defaults first and then overwrites fields from stored entries. Several setters reach past
 * this object, writing into Settings.Current, refreshing labels or recalculating the chart, so
 * setting them has side effects beyond the field.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.Runtime.Serialization;
using System.Windows;
using System.Windows.Media;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using MyList = System.Collections.Generic.List<Wizard2004.Segment>;


namespace Wizard2004
{
	[Serializable]
	public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase, IChartPolicy, IDisposable, IChartLayout, ISerializable, ICloneable
	{
		#region Fields

		/// <summary>
		/// Changing this through UseSeriesBarsWithEmptyNames triggers RecalculateChart; writing the
		/// field directly does not.
		/// </summary>
		private bool useSeriesBarsWithEmptyNames;
		/// <summary>
		/// Starts equal to DefaultSegmentBorderColor in the default constructor; the copy
		/// constructor gives each copy its own clone.
		/// </summary>
		private WizColor segmentBorderColor;
		/// <summary>
		/// The property setter also mirrors this value into Settings.Current.FeaturesList, so the
		/// last chart set decides the global feature flag.
		/// </summary>
		private bool formatOuterTicLabelsOnly;
		/// <summary>
		/// Public, so it can be written without the VerticalAxisTitleOrientation setter's axis
		/// refresh, settings update and horizontal clamp; SetVerticalAxisTitleOrientation does
		/// exactly that.
		/// </summary>
		public OrientationEnum verticalAxisTitleOrientation;
		protected FormatChartStyleEnum chartStyle;
		protected PatternAlgorithmEnum patternAlgorithm;
		protected LabelDisplayFormatEnum labelDisplayFormat;
		protected string excelDataSourceName;
		protected string excelDataSourceRange;
		protected string excelDataSourceRangeAddress;
		protected string excelDataSourceRangeGUID;
		/// <summary>
		/// Defaults to DateTime.MinValue formatted as a short date, so the stored text depends on
		/// the current culture's date format.
		/// </summary>
		protected string excelDataSourceRangeTime;
		protected bool excelDataSourceAutoUpdate;
		protected bool excelDataSourceDataOverwritten;
		protected bool excelDataSourceDataOutdated;
		protected bool excelMultiAreaRange;
		protected double zoomPercentage;
		public ChartLayout chartLayout;
		protected bool customFitTestParameters;
		protected int fitTestMaximumFontSize;
		protected int fitTestMinimumFontSize;
		protected int fitTestFontSizeSpread;
		protected int fitTestFontSizeDecrement;
		protected int fitTestSmartPlaceMinimumFontSize;
		protected double fitTestQuotient;
		protected bool fitTestIncludeBarTotalLabels;
		protected int maximumFontPoint;
		protected bool labelsLocked;
		protected ChartData chartDataArray;
		protected ArrayList conversionHistory;
		protected string createdVersion;
		protected string modifiedVersion;
		protected string paletteName;
		protected double backgroundTransparency;
		protected WizBorder chartBorder;
		private WizColor defaultCharBorderColor;
		/// <summary>
		/// Defaults to DefaultWidth by DefaultHeight; SizeF is a struct, so the copy constructor's
		/// assignment gives an independent value.
		/// </summary>
		protected SizeF size;
		protected SizeF savedSize;
		protected RectangleF chartContainer;
		protected bool inPreview;
		protected ILabelManager labelManager;
		protected IWizLabel editLabel;
		protected bool mouseDown;
		protected bool capture;
		protected int moveCount;
		protected int moveLegendCount;
		protected const int MoveCountThreshold = 10;
		protected PointF startPoint;
		protected bool lasso;
		protected RectangleF lassoRect;
		protected PointF lassoStart;
		protected ArrayList selectedSegments;
		protected PerformanceMonitor performanceMonitor;
		protected bool inUpdateChartFunction;
		protected bool suspendEvents;
		private SortedList namedRanges;
		protected bool lockVerginState;
		protected bool legacyConversion;
		protected string defaultFontName;
		protected string defaultAsianFontName;
		protected bool rotateAndFlipAsianCharacters;
		public const float DefaultWidth = 25797f;
		public const float DefaultHeight = 16034f;
		public const bool DefaultViewChartLayout = false;
		private GridLayout gridLayout;
		private bool inUpdateChartObjectsFromSpreadSheet;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Struct fields such as size and chartContainer are copied by value. GridLayout,
		/// ChartAppearance, chartLayout, labelManager, chart data and the border colours are
		/// cloned. NumberFormatSettings and the sheet dictionaries are rebuilt from the source.
		/// namedRanges is shared by reference. This constructor does not chain to the parameterless
		/// one, so fields it never assigns keep their language defaults.
		/// </summary>
		[SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods" )]
		[MethodImpl( MethodImplOptions.NoInlining )]
		public ChartPolicy( ChartPolicy cp )
		{
			GUID = cp.GUID;
			size = cp.size;
			chartContainer = cp.chartContainer;
			backgroundTransparency = cp.backgroundTransparency;
			labelsLocked = cp.labelsLocked;
			inPreview = cp.inPreview;
			chartStyle = cp.chartStyle;
			patternAlgorithm = cp.patternAlgorithm;
			this.ColoringMode = cp.ColoringMode;

			// The same SortedList instance is shared, so named ranges added to either chart are
			// seen by both.
			this.namedRanges = cp.namedRanges;

			this.excelDataSourceAutoUpdate = cp.excelDataSourceAutoUpdate;
			this.excelDataSourceDataOverwritten = cp.excelDataSourceDataOverwritten;

			this.excelMultiAreaRange = cp.excelMultiAreaRange;

			this.zoomPercentage = cp.zoomPercentage;

			this.customFitTestParameters = cp.customFitTestParameters;
			fitTestFontSizeDecrement = cp.fitTestFontSizeDecrement;
			fitTestFontSizeSpread = cp.fitTestFontSizeSpread;
			fitTestMaximumFontSize = cp.fitTestMaximumFontSize;
			fitTestMinimumFontSize = cp.fitTestMinimumFontSize;
			fitTestQuotient = cp.fitTestQuotient;

			// Outside test mode the copy starts with an empty history; a non-null source history
			// replaces it further down. In test mode with a null source history it stays null.
			if( TestModes.IsInTestMode == false )
			{
				this.conversionHistory = new ArrayList();
			}
			this.createdVersion = cp.createdVersion;
			this.modifiedVersion = cp.modifiedVersion;

			this.defaultFontName = cp.defaultFontName;
			this.defaultAsianFontName = cp.defaultAsianFontName;

			this.GridLayout = cp.GridLayout.Clone();

			this.paletteName = cp.PaletteName;

			// Builds a separate settings object and copies values in, so later format edits on the
			// copy leave the source untouched.
			this.NumberFormatSettings = new NumberFormatSettings();
			this.NumberFormatSettings.UpdateFrom( cp.NumberFormatSettings );

			this.rotateAndFlipAsianCharacters = cp.rotateAndFlipAsianCharacters;

			this.EnableAsianFont = cp.EnableAsianFont;

			this.formatOuterTicLabelsOnly = cp.formatOuterTicLabelsOnly;

			this.verticalAxisTitleOrientation = cp.verticalAxisTitleOrientation;

			// Cloned so that recolouring one chart's borders does not recolour the other. The
			// second line reads the source's backing field rather than its property.
			this.DefaultSegmentBorderColor = (WizColor)cp.DefaultSegmentBorderColor.Clone();
			this.SegmentBorderColor        = (WizColor)cp.segmentBorderColor.Clone();

			this.AutoSmartPlaceAllUnplaced = cp.AutoSmartPlaceAllUnplaced;

			this.lockVerginState = cp.LockVerginState;

			// ArrayList.Clone is shallow: the list is new but its entries are the same objects as
			// the source's.
			if( cp.conversionHistory != null )
			{
				this.conversionHistory = (ArrayList)cp.conversionHistory.Clone();
			}
			this.PreviousOrientation = cp.PreviousOrientation;
			this.PreviousCategoricalIsReversed = cp.PreviousCategoricalIsReversed;

			// New dictionaries copy the entries, so column widths and row heights edited on the
			// copy do not leak back.
			this.SheetControlColumnWidths = new Dictionary<int, double>( cp.SheetControlColumnWidths );
			this.SheetControlRowHeights = new Dictionary<int, double>( cp.SheetControlRowHeights );

			this.TransposeData = cp.TransposeData;

			this.FontIsCustom = cp.FontIsCustom;
			this.AsianFontIsCustom = cp.AsianFontIsCustom;

			this.useSeriesBarsWithEmptyNames = cp.useSeriesBarsWithEmptyNames;

			this.ChartAppearance = cp.ChartAppearance.Clone();

			// In test mode the label display format, chart layout and Excel source strings are not
			// copied.
			if( TestModes.IsInTestMode == false )
			{
				labelDisplayFormat = cp.labelDisplayFormat;
				chartLayout = (ChartLayout)cp.chartLayout.Clone();
				excelDataSourceName = cp.excelDataSourceName;
				excelDataSourceRange = cp.excelDataSourceRange;
				excelDataSourceRangeGUID = cp.excelDataSourceRangeGUID;
				excelDataSourceRangeTime = cp.excelDataSourceRangeTime;
				excelDataSourceRangeAddress = cp.excelDataSourceRangeAddress;
			}

			fitTestSmartPlaceMinimumFontSize = cp.fitTestSmartPlaceMinimumFontSize;
			fitTestIncludeBarTotalLabels = cp.fitTestIncludeBarTotalLabels;
			maximumFontPoint = cp.maximumFontPoint;

			// The cloned label manager is re-pointed at this chart so that label operations act on
			// the copy rather than on the source chart.
			labelManager = (ILabelManager)cp.labelManager.Clone();
			labelManager.ChartPolicy = this;

			this.chartDataArray = (ChartData)cp.chartDataArray.Clone();
		}

		///<summary>This constructor defines a chartPolicy using default values</summary>
		public ChartPolicy()
		{
			// Every field set here is also the fallback for the serialization constructor, which
			// chains to this one and then overwrites only the entries it reads.
			performanceMonitor = new PerformanceMonitor();
			defaultFontName = "";
			defaultAsianFontName = "";

			this.gridLayout = new GridLayout();
			this.ColoringMode = Settings.Current.ColoringMode;

			this.ChartAppearance = new ChartAppearance();
			// Takes the object held by NumberFormat.NumberFormatSettings as is, whereas the copy
			// constructor builds its own and copies values into it.
			this.NumberFormatSettings = NumberFormat.NumberFormatSettings;
			// The default border colour is chosen from WizColor.FieldColor (see
			// GetDefaultBorderColor), and the working segment colour starts out equal to it.
			this.DefaultSegmentBorderColor = GetDefaultBorderColor();
			this.segmentBorderColor = this.DefaultSegmentBorderColor;
			// Side effect on construction: LabelFactory.ChartPolicy is pointed at this newly
			// created chart.
			LabelFactory.ChartPolicy = this;

			// Stores the upper-cased name of DefaultOutputFormat.Image using invariant casing, so
			// the result does not vary with the current culture.
			this.OutputFormat = DefaultOutputFormat.Image.ToString().ToUpperInvariant();

			excelDataSourceName = "";
			excelDataSourceRange = "";
			excelDataSourceRangeAddress = "";

			excelDataSourceRangeGUID = "";
			excelDataSourceRangeTime = DateTime.MinValue.ToShortDateString();
			zoomPercentage = 1.0;
			chartLayout = new ChartLayout();
			maximumFontPoint = -1;
			chartDataArray = new ChartData();
			createdVersion = VersionData.FormalVersion;
			modifiedVersion = VersionData.FormalVersion;

			paletteName = "";
			backgroundTransparency = 1.0;

			size = new SizeF( DefaultWidth, DefaultHeight );

			selectedSegments = new ArrayList();
		}

		/// <summary>
		/// A chart read back: its Excel source, fit test parameters, style, fonts, layout, number
		/// separators, data, conversion history and the version it was created with.
		/// </summary>
		protected ChartPolicy( SerializationInfo info, StreamingContext context )
			: this()
		{
			excelDataSourceName = info.GetString( "excelDataSourceName" );
			excelDataSourceRange = info.GetString( "excelDataSourceRange" );
			fitTestFontSizeDecrement = info.GetInt32( "fitTestFontSizeDecrement" );
			fitTestFontSizeSpread = info.GetInt32( "fitTestFontSizeSpread" );
			fitTestMaximumFontSize = info.GetInt32( "fitTestMaximumFontSize" );
			fitTestMinimumFontSize = info.GetInt32( "fitTestMinimumFontSize" );
			fitTestQuotient = info.GetDouble( "fitTestQuotient" );
			fitTestSmartPlaceMinimumFontSize = info.GetInt32( "fitTestSmartPlaceMinimumFontSize" );
			maximumFontPoint = info.GetInt32( "maximumFontPoint" );
			chartStyle = (FormatChartStyleEnum) info.GetValue( "chartStyle", typeof( FormatChartStyleEnum ) );
			backgroundTransparency = info.GetDouble( "backgroundTransparency" );
			defaultAsianFontName = info.GetString( "defaultAsianFontName" );
			defaultFontName = info.GetString( "defaultFontName" );
			labelsLocked = info.GetBoolean( "labelsLocked" );
			chartLayout = (ChartLayout) info.GetValue( "chartLayout", typeof( ChartLayout ) );
			// The separator flags and strings go into NumberFormat rather than into this chart's
			// NumberFormatSettings.
			NumberFormat.CustomDecimalSeparator = info.GetBoolean( "numberFormatCustomDecimalSeparator" );
			NumberFormat.CustomThousandSeparator = info.GetBoolean( "numberFormatCustomThousandSeparator" );
			if( NumberFormat.CustomDecimalSeparator )
			{
				NumberFormat.DecimalSeparator = info.GetString( "numberFormatDecimalSeparator" );
			}
			if( NumberFormat.CustomThousandSeparator )
			{
				NumberFormat.ThousandSeparator = info.GetString( "numberFormatThousandSeparator" );
			}
			customFitTestParameters = info.GetBoolean( "customFitTestParameters" );
			chartDataArray = (ChartData) info.GetValue( "chartData", typeof( ChartData ) );
			conversionHistory = (ArrayList) info.GetValue( "conversionHistory", typeof( ArrayList ) );
			createdVersion = info.GetString( "createdVersion" );
		}

		#endregion Constructors

		/// <summary>
		/// Stores the orientation with none of the property setter's logic: no axis label refresh,
		/// no Settings.Current update and no forcing to Horizontal on horizontal charts.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public void SetVerticalAxisTitleOrientation( OrientationEnum orientation )
		{
			this.verticalAxisTitleOrientation = orientation;
		}

		public OrientationEnum VerticalAxisTitleOrientation
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return this.verticalAxisTitleOrientation;
			}

			// Outside test mode the setter does nothing when the value is unchanged. Otherwise it
			// refreshes the Y and Y2 axis labels the chart has, then either pushes the value into
			// Settings.Current or forces Horizontal. In test mode it only stores the value.
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				if( TestModes.IsInTestMode == false )
				{
					//If the new orientation is same as old, do nothing
					if( this.verticalAxisTitleOrientation == value )
						return;

					ILinearYAxis linearAxis = this as ILinearYAxis;
					if( linearAxis != null )
					{
						// Zero means "not resized". A user-resized font size is saved here and
						// re-applied after UpdateAxisLabelSettings, which would otherwise replace
						// it.
						float lastFontSize = 0.0f;
						if( linearAxis.YAxis.Label.IsResized )
						{
							lastFontSize = linearAxis.YAxis.Label.FontSize;
						}

						// Rotation is reset to the label type's default only when the user has not
						// edited the label text.
						if( !linearAxis.YAxis.Label.IsTextChanged )
						{
							linearAxis.YAxis.AxisLabelRotation = LabelFactory.GetDefaultRotation( linearAxis.YAxis.Label.LabelType );
						}
						linearAxis.YAxis.UpdateAxisLabelSettings( this );

						if( lastFontSize > 0.0f )
						{
							linearAxis.YAxis.Label.SetFontSize( lastFontSize );
						}
					}

					ILinearY2Axis secondLinearAxis = this as ILinearY2Axis;
					if( secondLinearAxis != null )
					{
						float lastFontSize2 = 0.0f;
						if( secondLinearAxis.Y2Axis.Label.IsResized )
						{
							lastFontSize2 = secondLinearAxis.Y2Axis.Label.FontSize;
						}

						if( !secondLinearAxis.Y2Axis.Label.IsTextChanged )
						{
							secondLinearAxis.Y2Axis.AxisLabelRotation = LabelFactory.GetDefaultRotation( secondLinearAxis.Y2Axis.Label.LabelType );
						}
						secondLinearAxis.Y2Axis.UpdateAxisLabelSettings( this );

						if( lastFontSize2 > 0.0f )
						{
							secondLinearAxis.Y2Axis.Label.SetFontSize( lastFontSize2 );
						}
					}

					// The orientation clamp and the settings update apply to every chart, with
					// or without a second Y axis.
					if( this.ChartOrientation != ChartOrientation.Horizontal )
					{
						if( Settings.Current.VerticalAxisTitleOrientation != value )
						{
							Settings.Current.VerticalAxisTitleOrientation = value;

							this.ChartLayout.ValidateMargins();
						}
					}
					else
					{
						if( value != OrientationEnum.Horizontal )
						{
							value = OrientationEnum.Horizontal;
						}
					}
				}	// if( TestModes.IsInTestMode == false )

				this.verticalAxisTitleOrientation = value;
			}
		}

		/// <summary>
		/// The copy constructor replaces both with new dictionaries holding the source's entries.
		/// </summary>
		public IDictionary<int, double> SheetControlColumnWidths { get; set; } = new Dictionary<int, double>();
		public IDictionary<int, double> SheetControlRowHeights { get; set; } = new Dictionary<int, double>();

		/// <summary>
		/// Concrete chart types supply drawing, recalculation, colouring, cloning and series or
		/// segment creation through these abstract members.
		/// </summary>
		public abstract bool ChartHasDrawableData();
		public abstract ChartSubTypeEnum ChartType { get; }
		public abstract void RecalculatePreviewChart();
		public abstract void RecalculateChart();
		public abstract void UpdateCustomColors();
		public abstract void ResetCustomColors();
		public abstract object Clone();
		protected abstract void DrawLabels( Graphics g, DrawLabelTypeEnum labelsToDraw );

		public abstract void UpdateChartObjects();
		public abstract System.Collections.ArrayList GetNamedRamgedObjects();
		public abstract void UpdateLabelDisplay( bool refresh );
		public abstract ISeries CreateSeries( string name, int rowIndex );


		public abstract ISegment CreateSegment( int rowIndex, int columnIndex, string text, double val );

		public WizColor DefaultCharBorderColor
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return this.defaultCharBorderColor;
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				this.defaultCharBorderColor = value;
			}
		}

		/// <summary>
		/// Read from Settings.Current on every call, so it follows later changes to the global
		/// setting.
		/// </summary>
		public static FormatChartStyleEnum DefaultChartStyle
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return Settings.Current.DefaultChartStyle;
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public WizColor GetDefaultBorderColor()
		{
			// If the field colour is anything but black, a clone of it is returned. For a black
			// field the shared WizColor.SegmentBorderColor is returned without cloning.
			if( WizColor.FieldColor.CompareToSystemColor( System.Drawing.Color.Black ) == false )
				return (WizColor)WizColor.FieldColor.Clone();
			return WizColor.SegmentBorderColor;
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public WizColor GetDefaultChartBorderColor()
		{
			// Comparing ARGB values rather than the Color structs matters because Color equality
			// also compares the name and known-colour state. A light-gray field gives
			// ChartBorderColor; any other gives WizLightColor.
			if( WizColor.FieldColor.Color.ToArgb() == System.Drawing.Color.LightGray.ToArgb() )
				return WizColor.ChartBorderColor;
			return WizColor.WizLightColor;
		}

		public ChartAppearance ChartAppearance
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public virtual GeneralizedType GeneralizedType
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				// Base value for charts that do not override it.
				return GeneralizedType.CategoricalCRD;
			}
		}

		public string OutputFormat
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public Guid GUID
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public bool IsExcelProcess
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				// Case-insensitive substring test on the current process name, so any process
				// whose name contains "EXCEL" counts. The process is looked up on every call.
				return System.Diagnostics.Process.GetCurrentProcess().ProcessName.ToUpper().IndexOf( "EXCEL" ) >= 0;
			}
		}

		public GridLayout GridLayout
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return this.gridLayout;
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				this.gridLayout = value;
			}
		}

		public bool FontIsCustom
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public bool AsianFontIsCustom
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public bool AutoSmartPlaceAllUnplaced
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public bool AutoSmartPlaceAllUnplacedReady
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public virtual bool TransposeData
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public bool UseSeriesBarsWithEmptyNames
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return useSeriesBarsWithEmptyNames;
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				// Recalculates only on an actual change, so setting the same value twice costs
				// nothing.
				if( this.useSeriesBarsWithEmptyNames != value )
				{
					this.useSeriesBarsWithEmptyNames = value;

					this.RecalculateChart();
				}
			}
		}

		///<summary>This is the color for segment borders(outlines)</summary>
		public WizColor SegmentBorderColor
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return this.segmentBorderColor;
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				this.segmentBorderColor = value;
			}
		}

		public WizColor DefaultSegmentBorderColor
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public NumberFormatSettings NumberFormatSettings
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			protected set;
		}

		public bool FormatOuterTicLabelsOnly
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return formatOuterTicLabelsOnly;
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				this.formatOuterTicLabelsOnly = value;

				// Writes through to the global features list, so every later reader of
				// Settings.Current sees this chart's choice.
				Wizard2004.Settings.Current.FeaturesList.FormatOuterTicLabelsOnly = formatOuterTicLabelsOnly;
			}
		}


		public bool RotateAndFlipAsianCharacters
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return rotateAndFlipAsianCharacters;
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				rotateAndFlipAsianCharacters = value;
			}
		}

		public bool IsLegacyConversion
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return legacyConversion;
			}
			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				legacyConversion = value;
			}
		}

		public bool EnableAsianFont
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get;
			[MethodImpl( MethodImplOptions.NoInlining )]
			set;
		}

		public string DefaultFontName
		{
			[MethodImpl( MethodImplOptions.NoInlining )]
			get
			{
				return defaultFontName;
			}

			[MethodImpl( MethodImplOptions.NoInlining )]
			set
			{
				// Null, empty or unchanged names are ignored. The label collection is refreshed
				// first, and SetDefaultFontFamily receives the old name before the field is
				// overwritten. The legend font is updated only for BarBubbleScatterChartPolicy
				// charts that have a legend.
				if( value != null && value != "" && value != defaultFontName )
				{
					if( this.LabelManager != null )
					{
						this.LabelManager.RefreshAllLabelsCollection();
						this.LabelManager.SetDefaultFontFamily( value, defaultFontName );
					}

					defaultFontName = value;
					if( this is BarBubbleScatterChartPolicy == true && ( this as BarBubbleScatterChartPolicy ).Legend != null )
					{
						( this as BarBubbleScatterChartPolicy ).Legend.FontFamily = value;
					}
				}
			}
		}

		[MethodImpl( MethodImplOptions.NoInlining )]
		public virtual bool PostConversion(IChartPolicy originalChart, Dictionary<string, object> prm = null)
        {
            return true;
        }

		/// <summary>
		/// Base implementation is a no-op; the menu constant is ignored here.
		/// </summary>
		[MethodImpl( MethodImplOptions.NoInlining )]
		public virtual void ChangeLabelDisplay( string menuItemConstant )
		{
		}
	}
}
