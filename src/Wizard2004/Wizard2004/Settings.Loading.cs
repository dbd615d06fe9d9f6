/*
 * Builds the wizard's default chart settings and publishes most of them into static catalogs
 * shared by the whole process. InitializeUsing creates the path object and the current Settings
 * instance by reflection, then calls the virtual LoadSettingsFor. LoadSettingsFor fills the axis
 * title preferences, replaces the static color, pattern, line and marker lists, and builds
 * draw-order tables that look colors up by name in the color list it has just published. It
 * finally adds number format units and currencies and copies the field color into the chart border
 * color. The catalogs sit on static members of WizColor, PatternStyle, LineStyle and MarkerStyle,
 * so each load replaces them for every Settings instance at once.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
namespace Wizard2004
{
    public partial class Settings 
    {
        /// <summary>
        /// Force all the cells in a particular sheet to have one single number format (usually percent).
        /// </summary>
        public bool ForceNumberFormat
        {
            // The setter is protected, so only this class and its subclasses can switch the forced
            // number format.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.forceNumberFormat; }                 
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this.forceNumberFormat = value; }
        }


        /// <summary>
        /// Application App Version Info
        /// </summary>
        public static WizardPath WizardPath
        {
            // There is no setter; the shared path object is assigned only inside InitializeUsing,
            // so it holds its default value until that has run.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Settings.wizardPath; }   
        }
      
        /// <summary>
        /// Path where the files are to be installed.
        /// </summary>
        public static string LoadingLocation
        {
            // Static and publicly settable, so one value is shared by every Settings instance and
            // any caller may change it.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return Settings.loadingLocation; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { Settings.loadingLocation = value; }
        }
        #region Constructors (2) 
        /// <summary>
        /// Constructor
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void InitializeUsing<T, U>() where T : Settings where U : WizardPath
        { 
            // GetConstructor with an empty type array finds only a public parameterless
            // constructor and returns null if there is none, so U and T must each have one or
            // Invoke fails with a NullReferenceException.
            Settings.wizardPath = (U)typeof(U).GetConstructor(new Type[] { }).Invoke(new object[] { });
            // The path object is created first, so Settings.WizardPath is already available when
            // the T constructor runs.
            Settings.current = (T)typeof(T).GetConstructor(new Type[] { }).Invoke(new object[] { });
            // LoadSettingsFor is virtual, so a subclass override runs here, and it receives null
            // for all three arguments.
            Settings.current.LoadSettingsFor(null, null, null);
        }
        #endregion Constructors 
        #region Methods (1) 
        /// <summary>
        /// Clone Constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Settings Clone()
        {
            // Returns a new base Settings built by its default constructor and copies no state
            // from this instance, whatever its runtime type.
            return new Settings();
        }
        /// <summary>
        /// Virtual method that will set new Chart appearance settings based on the presentation type chosen.
        /// </summary>
        /// <param name="presentationType">
        /// Green screen, Blue Screen, Projection, Overhead, etc.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void LoadSettingsFor(string presentationType, string chartOffice, string xmlPriravioFormats)
        {
            // Clearing first stops the Dictionary.Add calls below from throwing on a duplicate key
            // when settings are loaded more than once.
            this.AxisTitlePreferences.Clear();

            // INITIALIZE AXIS TITLE SETTINGS
            AxisTitleSetting axisYtitleSetting = new AxisTitleSetting();
            // Each title setting is initialised by its own axis-specific method before it is
            // stored, so the orientation checks below read the initialised values.
            axisYtitleSetting.InitForYAxis();
            // The dictionary key is the axis dimension, so each of Y, Y2 and X holds exactly one
            // title setting after a load.
            this.AxisTitlePreferences.Add(DimensionEnum.Y, axisYtitleSetting);
            
            AxisTitleSetting axisY2titleSetting = new AxisTitleSetting();
            axisY2titleSetting.InitForY2Axis();
            this.AxisTitlePreferences.Add(DimensionEnum.Y2, axisY2titleSetting);

            AxisTitleSetting axisXtitleSetting = new AxisTitleSetting();
            axisXtitleSetting.InitForXAxis();
            this.AxisTitlePreferences.Add(DimensionEnum.X, axisXtitleSetting);

            // The left and right title margins are shown only when the matching Y or Y2 title is
            // vertical; any other orientation turns that margin off.
            this.showLeftTitleMargin = (axisYtitleSetting.Orientation == OrientationEnum.Vertical);
            this.showRightTitleMargin = (axisY2titleSetting.Orientation == OrientationEnum.Vertical);


            //---------------
            // Color Domain
            //---------------
            var colors = new WizardColors(21);
            // Each entry takes a number, a name string, an intensity and three byte values; the
            // first three entries are flagged as highlight colors and all later ones are not.
            WizColor inp1 = new WizColor(1, 0, "FE42ABCE2BCC11D4A13B00D00024F4E5", ColorIntensityEnum.Light, 0x99, 0xcc, 0xff) { IsHighlightColor = true };
            colors.Add(inp1);
            // Built in two steps, setting IsHighlightColor after construction, which has the same
            // effect as the object initializer used on the other entries.
            WizColor inp2 = new WizColor(2, 0, "B80D0F077FAB11D482340008C73EBA06", ColorIntensityEnum.Light, 0xff, 0xe4, 0x33);
            inp2.IsHighlightColor = true;
            colors.Add(inp2);
            colors.Add(new WizColor(3, 0, "2BFC76A6A1F211D48AEE00008646CADC", ColorIntensityEnum.Dark, 0xff, 0x66, 0x37) { IsHighlightColor = true });
            colors.Add(new WizColor(4, 0, "37D14CC6D9AD11D496BB00008646CADC", ColorIntensityEnum.Dark, 0x00, 0x66, 0xcc) { IsHighlightColor = false });
            colors.Add(new WizColor(5, 0, "3F8445284CBD11D48B7E0008C73EBA06", ColorIntensityEnum.Dark, 0xcc, 0x66, 0x66) { IsHighlightColor = false });
            colors.Add(new WizColor(6, 0, "F67170C431E811D49B5F0008C73EBA06", ColorIntensityEnum.Dark, 0x80, 0x80, 0x80) { IsHighlightColor = false });
            colors.Add(new WizColor(7, 0, "D9A4B3D4BBC211D4A1710008C73EBA06", ColorIntensityEnum.Dark, 0x33, 0x99, 0x66) { IsHighlightColor = false });
            colors.Add(new WizColor(8, 0, "056E33D8D15C11E68A960600B03E33D9", ColorIntensityEnum.Light, 0xcc, 0xcc, 0x99) { IsHighlightColor = false });
            colors.Add(new WizColor(9, 0, "6F6F0841C3E511D3B2A20000E878A8D0", ColorIntensityEnum.Dark, 0x33, 0x33, 0x99) { IsHighlightColor = false });
            colors.Add(new WizColor(10, 0, "E23EBCED185311D487F90008C73EBA06", ColorIntensityEnum.Light, 0xbe, 0xbe, 0xbe) { IsHighlightColor = false });
            colors.Add(new WizColor(11, 0, "A51D7D1C8E6211D4A179000102E260C2", ColorIntensityEnum.Dark, 0x99, 0x99, 0x66) { IsHighlightColor = false });
            colors.Add(new WizColor(12, 0, "58EA5AD1C36311D396CA0008C707EBA1", ColorIntensityEnum.Dark, 0x99, 0x66, 0xff) { IsHighlightColor = false });
            colors.Add(new WizColor(13, 0, "460967A81F4311D3A2E8000102E260C2", ColorIntensityEnum.Dark, 0x33, 0x66, 0x33) { IsHighlightColor = false });
            colors.Add(new WizColor(14, 0, "9CF029F81BCC11D39E30000102E260C2", ColorIntensityEnum.Dark, 0x99, 0x66, 0x00) { IsHighlightColor = false });
            WizColor inp15 = new WizColor(15, 0, "647CF94A30BC11D3A2D50008C73693A4", ColorIntensityEnum.Light, 0x99, 0xcc, 0x99);
            inp15.IsHighlightColor = false;
            colors.Add(inp15);
            colors.Add(new WizColor(16, 0, "E1EAECE831A211D4AA9000805F92B22B", ColorIntensityEnum.Light, 0xff, 0x99, 0x99) { IsHighlightColor = false });
            WizColor inp17 = new WizColor(17, 0, "61DB2D52A19E11D3BFAD000502130152", ColorIntensityEnum.Light, 0xff, 0xff, 0xff);
            inp17.IsHighlightColor = false;
            colors.Add(inp17);
            colors.Add(new WizColor(18, 0, "E2A395F06AD011D2BF43080020BE9EFF", ColorIntensityEnum.Dark, 0x00, 0x00, 0x00) { IsHighlightColor = false });

            // These four entries share one name string and differ only in number and byte values,
            // so looking a color up by that name cannot tell them apart.
            colors.Add(new WizColor(19, 0, "4A3EC7214C5D11D39E2E0008909D91E4", ColorIntensityEnum.Light, 0xdd, 0xdd, 0xdd) { IsHighlightColor = false });
            colors.Add(new WizColor(20, 0, "4A3EC7214C5D11D39E2E0008909D91E4", ColorIntensityEnum.Light, 0xb2, 0xb2, 0xb2) { IsHighlightColor = false });
            colors.Add(new WizColor(21, 0, "4A3EC7214C5D11D39E2E0008909D91E4", ColorIntensityEnum.Dark, 0x80, 0x80, 0x80) { IsHighlightColor = false });
			colors.Add(new WizColor(22, 0, "4A3EC7214C5D11D39E2E0008909D91E4", ColorIntensityEnum.Dark, 0x29, 0x29, 0x29) { IsHighlightColor = false });
            
            // Publishing the list here must happen before the draw-order builders run, because
            // they look up colors by name in WizColor.WizardColors.
            WizColor.WizardColors = colors;

            //------------------
            // WIZARD PATTERNS
            //------------------
            WizardPatterns patterns = new WizardPatterns();
            // Each pattern takes a name, either a resource string or a literal name string, two
            // integers and a flag; only the three Inverse patterns pass true.
            patterns.Add(new PatternStyle("1F09D16285A411D58DF60008909D91E4", 8, false, 9));
            patterns.Add(new PatternStyle("226F99D288B311D58DF60008909D91E4", 21, false, 22));
            patterns.Add(new PatternStyle(Resources.Dark_Eastward, 5, false, 4));
            patterns.Add(new PatternStyle(Resources.Dark_Horizontal, 22, false, 23));
            patterns.Add(new PatternStyle(Resources.Dark_Southward, 20, false, 21));
            patterns.Add(new PatternStyle(Resources.Dashed_Downward_Diagonal, 11, false, 12));
            patterns.Add(new PatternStyle(Resources.Dashed_Horizontal, 16, false, 17));
            patterns.Add(new PatternStyle(Resources.Dashed_Upward_Diagonal, 14, false, 15));
            patterns.Add(new PatternStyle(Resources.Dashed_Vertical, 18, false, 19));
            patterns.Add(new PatternStyle(Resources.Diagonal_Cross, 6, false, 5));
            patterns.Add(new PatternStyle(Resources.Diagonal_Cross_Inverse, 26, true, 27));
            patterns.Add(new PatternStyle(Resources.Dotted_Diamond, 17, false, 18));
            patterns.Add(new PatternStyle(Resources.Dotted_Grid, 15, false, 16));
            patterns.Add(new PatternStyle(Resources.Horizontal, 7, false, 0));
            patterns.Add(new PatternStyle("218A341296CD11D5B6000001029DAAB1", 2, false, 2));
            patterns.Add(new PatternStyle(Resources.Light_Downward_Diagonal, 9, false, 10));
            patterns.Add(new PatternStyle(Resources.Light_Horizontal, 13, false, 14));
            patterns.Add(new PatternStyle(Resources.Light_Upward_Diagonal, 12, false, 13));
            patterns.Add(new PatternStyle(Resources.Light_Vertical, 10, false, 11));
            patterns.Add(new PatternStyle("36A65AA6BAE611D5B607000102DDAAB1", 3, false, 3));
            patterns.Add(new PatternStyle(Resources.Solid, 1, false, 8));
            patterns.Add(new PatternStyle(Resources.Vertical, 4, false, 1));
            patterns.Add(new PatternStyle(Resources.Wide_Downward_Diagonal, 19, false, 20));
            patterns.Add(new PatternStyle(Resources.Wide_Downward_Diagonal_Inverse, 24, true, 25));
            patterns.Add(new PatternStyle("B561BFDAA00411D489A00008909D91E4", 23, false, 24));
            patterns.Add(new PatternStyle(Resources.Wide_Upward_Diagonal_Inverse, 25, true, 26));
            // Replaces the shared pattern catalog as a whole, so patterns added by an earlier load
            // are gone after this assignment.
            PatternStyle.WizardPatterns = patterns;

            //------------
            // LINES
            //------------
            LineStyle.WizardLines = new WizardLines(2);
            // The line catalog is rebuilt with a single default LineStyle on each load.
            LineStyle.WizardLines.Add(new LineStyle());

            //-----------------------------
            // Create shapes draw orders
            //-----------------------------
            this.shapesRegistryDrawOrders = new SortedList();
            // Each key gets its own newly built draw-order object; SortedList keeps the entries
            // ordered by the enum value of the key.
            this.shapesRegistryDrawOrders.Add(RegistryDrawOrderEnum.ShapeColor, ShapesRegistryDrawOrder(RegistryDrawOrderEnum.ShapeColor));
            this.shapesRegistryDrawOrders.Add(RegistryDrawOrderEnum.ShapeBW, ShapesRegistryDrawOrder(RegistryDrawOrderEnum.ShapeBW));
            //-----------------------
            // Create markers draw orders
            //-----------------------
            this.markersRegistryDrawOrders = new SortedList();
            // Entries are added MarkerBW first, but the SortedList stores them by key order, not
            // by the order of these calls.
            this.markersRegistryDrawOrders.Add(RegistryDrawOrderEnum.MarkerBW, MarkersRegistryDrawOrder(RegistryDrawOrderEnum.MarkerBW));
            this.markersRegistryDrawOrders.Add(RegistryDrawOrderEnum.MarkerColor, MarkersRegistryDrawOrder(RegistryDrawOrderEnum.MarkerColor));
            //--------------------
            // Create line draw orders
            //--------------------
            this.linesRegistryDrawOrders = new SortedList();
            // Six line draw orders are registered, one per combination of shading mode (BW, Color,
            // NoShading) and style on or off.
            this.linesRegistryDrawOrders.Add(RegistryDrawOrderEnum.LinesBW_StyleOff, LinesRegistryDrawOrder(RegistryDrawOrderEnum.LinesBW_StyleOff));
            this.linesRegistryDrawOrders.Add(RegistryDrawOrderEnum.LinesBW_StyleOn, LinesRegistryDrawOrder(RegistryDrawOrderEnum.LinesBW_StyleOn));
            this.linesRegistryDrawOrders.Add(RegistryDrawOrderEnum.LinesColor_StyleOff, LinesRegistryDrawOrder(RegistryDrawOrderEnum.LinesColor_StyleOff));
            this.linesRegistryDrawOrders.Add(RegistryDrawOrderEnum.LinesColor_StyleOn, LinesRegistryDrawOrder(RegistryDrawOrderEnum.LinesColor_StyleOn));
            this.linesRegistryDrawOrders.Add(RegistryDrawOrderEnum.LinesNoShading_StyleOff, LinesRegistryDrawOrder(RegistryDrawOrderEnum.LinesNoShading_StyleOff));
            this.linesRegistryDrawOrders.Add(RegistryDrawOrderEnum.LinesNoShading_StyleOn, LinesRegistryDrawOrder(RegistryDrawOrderEnum.LinesNoShading_StyleOn));

            //------------
            // Markers
            //------------
            MarkerStyle.WizardMarkers = new WizardMarkers();
            // The first marker is built from MarkerStyle.NoneMarker with index 0 and comes before
            // the MarkerStyleEnum.None entry, so the catalog holds 17 markers in this fixed order.
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyle.NoneMarker, 0));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.None));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.SmallSolidSquare));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.SmallSolidCircle));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.SmallOpenCircle));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.CrossX));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.SolidSquare));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.SolidDiamond));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.Star));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.OpenSquare));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.OpenDiamond));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.Cross));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.X));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.Triangle));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.DownTriangle));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.LeftTriangle));
            MarkerStyle.WizardMarkers.Add(new MarkerStyle(MarkerStyleEnum.RightTriangle));

            //------------------
            // Number format units
            //------------------
            List<NumberFormat.Unit> units = new List<NumberFormat.Unit>()
            {
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, ""),
                new NumberFormat.Unit(0, 1, "")
            };
            // Each of the twelve units is passed to the shared default unit list in list order.
            foreach (NumberFormat.Unit unit in units)
            {
                NumberFormat.DefaultUnits.AddUnit(unit);
            }

            //------------------
            // Number format currencies
            //------------------
            List<NumberFormat.Currency> currencies = new List<NumberFormat.Currency>()
            {
                new NumberFormat.Currency(true, 0, ""),
                new NumberFormat.Currency(true, 0, ""),
                new NumberFormat.Currency(true, 1, ""),
                new NumberFormat.Currency(true, 0, ""),
                new NumberFormat.Currency(true, 1, ""),
                new NumberFormat.Currency(true, 0, ""),
                new NumberFormat.Currency(true, 0, ""),
                new NumberFormat.Currency(false, 1, "")
            };
            // Eight currencies are added in list order; only the last passes false as its first
            // argument.
            foreach (NumberFormat.Currency currency in currencies)
            {
                NumberFormat.DefaultCurrencies.AddCurrency(currency);
            }

            // Runs last, so the border takes whatever field color is current once the color
            // catalog above has been published.
            WizColor.ChartBorderColor = WizColor.FieldColor;
        }

        /// <summary>
        /// Creates the shapes draw order.
        /// </summary>
        /// <param name="rdoEnum">The rdo enum.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private ShapesRegistryDrawOrder ShapesRegistryDrawOrder(RegistryDrawOrderEnum rdoEnum)
        {
            // Returns a new object on each call, holding two colors under the keys "3" and "4" and
            // one pattern under "3".
            ShapesRegistryDrawOrder rdo = new ShapesRegistryDrawOrder();
            //register colors
            rdo.Colors = new SortedList();
            rdo.Patterns = new SortedList();
            // GetByName searches the catalog published in LoadSettingsFor, so this method must be
            // called only after WizColor.WizardColors has been assigned.
            rdo.Colors.Add("3", WizColor.WizardColors.GetByName("37D14CC6D9AD11D496BB00008646CADC"));
            rdo.Colors.Add("4", WizColor.WizardColors.GetByName("3F8445284CBD11D48B7E0008C73EBA06"));
            //register patterns 
            rdo.Patterns.Add("3", new PatternStyle("Solid"));
            return rdo;
        }
        /// <summary>
        /// Creates the markers draw order.
        /// </summary>
        /// <param name="rdoEnum">The rdo enum.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private MarkersRegistryDrawOrder MarkersRegistryDrawOrder(RegistryDrawOrderEnum rdoEnum)
        {
            // Builds a new object with the same two colors as the shapes order under keys "3" and
            // "4", paired with an X marker and an open diamond marker under the same keys.
            MarkersRegistryDrawOrder rdo = new MarkersRegistryDrawOrder();
            //register colors
            rdo.Colors = new SortedList();
            rdo.Colors.Add("3", WizColor.WizardColors.GetByName("37D14CC6D9AD11D496BB00008646CADC"));
            rdo.Colors.Add("4", WizColor.WizardColors.GetByName("3F8445284CBD11D48B7E0008C73EBA06"));
            //register markers 
            rdo.Markers = new SortedList();
            // The markers are new instances, not the entries in MarkerStyle.WizardMarkers, so
            // later changes to the catalog do not affect them.
            rdo.Markers.Add("3", new MarkerStyle(MarkerStyleEnum.X));
            rdo.Markers.Add("4", new MarkerStyle(MarkerStyleEnum.OpenDiamond));
            return rdo;
        }
        /// <summary>
        /// Creates the lines draw order.
        /// </summary>
        /// <param name="rdoEnum">The rdo enum.</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private LinesRegistryDrawOrder LinesRegistryDrawOrder(RegistryDrawOrderEnum rdoEnum)
        {
            // Combines the colors and markers of the markers order with one line style, keyed "5",
            // that is named after the Solid resource and has display order and index 0.
            LinesRegistryDrawOrder rdo = new LinesRegistryDrawOrder();

            // Colors and markers are keyed by string, so SortedList sorts them by text: "3" sorts
            // before "4", and a key "10" would sort before "3".
            rdo.Colors = new SortedList();
            rdo.Colors.Add("3", WizColor.WizardColors.GetByName("37D14CC6D9AD11D496BB00008646CADC"));
            rdo.Colors.Add("4", WizColor.WizardColors.GetByName("3F8445284CBD11D48B7E0008C73EBA06"));

            rdo.Markers = new SortedList();
            rdo.Markers.Add("3", new MarkerStyle(MarkerStyleEnum.X));
            rdo.Markers.Add("4", new MarkerStyle(MarkerStyleEnum.OpenDiamond));

            rdo.Lines = new SortedList();

            // The line's name, display order and index are set through an object initializer on a
            // new LineStyle, not read from LineStyle.WizardLines.
            rdo.Lines.Add("5", new LineStyle() { Name = Resources.Solid, DisplayOrderUI = 0, Index = 0 });

              // Each call returns a new object, so the six line draw orders in LoadSettingsFor
              // share no instances.
              return rdo;
        }
 
        #endregion Methods 
        #region Properties (15) 
        /// <summary>
        /// Keyed by axis dimension; LoadSettingsFor clears it and refills it with Y, Y2 and X
        /// entries, and only subclasses can replace the dictionary itself.
        /// </summary>
        public Dictionary<DimensionEnum, AxisTitleSetting> AxisTitlePreferences
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.axisTitlePreferences; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this.axisTitlePreferences = value; }
        }

        /// <summary>
        /// Holds whether a far-east font is defined; setting it also updates the vertical CJK style
        /// flag on FeaturesList.
        /// </summary>
        public bool FarEastFontDefined
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.farEastFontDefined; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // The backing field is written before FeaturesList is touched, so the field
                // already holds the new value if the FeaturesList access fails.
                this.farEastFontDefined = value;
                this.FeaturesList.VerticalCJKStyle = value;                
            }     
        }
        /// <summary>
        /// Has no field of its own: reads and writes go to ChartAppearance, so the assignments in
        /// LoadSettingsFor store the tables there.
        /// </summary>
        protected SortedList shapesRegistryDrawOrders     { [MethodImpl(MethodImplOptions.NoInlining)] get { return ChartAppearance.ShapesRegistryDrawOrders; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.ChartAppearance.ShapesRegistryDrawOrders = value; } }
        /// <summary>
        /// Forwards to ChartAppearance in the same way, so replacing the list here replaces the
        /// list that ChartAppearance holds.
        /// </summary>
        protected SortedList markersRegistryDrawOrders    { [MethodImpl(MethodImplOptions.NoInlining)] get { return this.ChartAppearance.MarkersRegistryDrawOrders; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.ChartAppearance.MarkersRegistryDrawOrders = value; } }
        /// <summary>
        /// Likewise stored on ChartAppearance, so any code reading
        /// ChartAppearance.LinesRegistryDrawOrders sees the six tables built during loading.
        /// </summary>
        protected SortedList linesRegistryDrawOrders      { [MethodImpl(MethodImplOptions.NoInlining)] get { return ChartAppearance.LinesRegistryDrawOrders; } [MethodImpl(MethodImplOptions.NoInlining)] set { this.ChartAppearance.LinesRegistryDrawOrders = value; } }



        /// <summary>
        /// Maximum number of Shape objects able to fit in an excel sheet.
        /// </summary>
        public int MaxExcelShapesPerWorkSheet
        {
            // Only this class and its subclasses can change the limit; this file never sets it, so
            // it keeps its field's value until a subclass assigns one.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.maxExcelShapesPerWorkSheet; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this.maxExcelShapesPerWorkSheet = value; }
        }

        /// <summary>
        /// Maximum number of Name collection objects able to fit in an excel sheet.
        /// </summary>
        public int MaxExcelNames
        {
            // Same pattern as the shape limit: public read, protected write, and no value assigned
            // in this file.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.maxExcelNames; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set { this.maxExcelNames = value; }
        }

        /// <summary>
        /// For building the legacy editor or not.
        /// </summary>
        public bool EnableLegacyEditor
        {
            // A plain public flag with a public setter, stored in its own field and read and
            // written with no other side effects.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return this.enableLegacyEditor; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { this.enableLegacyEditor = value; }
        }

        #endregion Properties 

    }
}
