/*
 * Groups the nineteen appearance objects that style the parts of a gantt chart: the chart area,
 * the header, the zebra stripes, the task rows and the timeline items, each item with an Alt
 * counterpart. Construction either creates every member fresh against one StyleController, or
 * builds each member from the matching member of another instance through that member's Clone,
 * bound either to a new StyleController or to a new parent appearance. LoadFrom then fills every
 * member from a Settings object and, for the chart background, from Session.Presentation when one
 * exists. ChartLinesWidth and the two Reset methods fan one call out to several or all members, so
 * all members must be non-null before any of them runs.
 */
using System.Reflection;
using System.Drawing.Drawing2D;
using Wizard2004;

namespace NewGantt
{
  /// <summary>
  /// Class that handles appearance setup of the default plan's bars
  /// </summary>
  public partial class ChartAppearances
  {
    /// <summary>
    /// Creates every member bound to the same controller. The concrete types chosen here matter
    /// later: DateShading and DateShadingAlt are typed Appearance but hold TimelineAppearance
    /// objects, and LoadFrom reaches them through an 'as' cast. If either became a plain
    /// Appearance, that cast would give null and the first assignment after it would throw
    /// NullReferenceException.
    /// </summary>
    public ChartAppearances(StyleController styleController)
    {
        chart = new Appearance(styleController);
        header = new Appearance(styleController);
        periodZebra = new Appearance(styleController);
        taskZebra = new Appearance(styleController);
        task = new Appearance(styleController);
        dateShading = new TimelineAppearance(styleController);
        dateShadingAlt = new TimelineAppearance(styleController);
        milestone = new MilestoneAppearance(styleController);
        milestoneAlt = new MilestoneAppearance(styleController);
        process = new TimelineAppearance(styleController);
        processAlt = new TimelineAppearance(styleController);
        bar = new TimelineAppearance(styleController);
        barAlt = new TimelineAppearance(styleController);
        line = new TimelineAppearance(styleController);
        lineAlt = new TimelineAppearance(styleController);
        bracket = new TimelineAppearance(styleController);
        bracketAlt = new TimelineAppearance(styleController);
        dateLine = new DatelineAppearance(styleController);
        dateLineAlt = new DatelineAppearance(styleController);
    }

    /// <summary>
    /// A copy bound to another style controller.
    /// </summary>
    public ChartAppearances(ChartAppearances src, StyleController styleController)
    {
        // Each member is rebuilt with its own Clone(StyleController). The casts on the typed
        // members assume Clone returns an object of the same runtime type as the source member;
        // otherwise they throw InvalidCastException. A null member in src throws
        // NullReferenceException here. Adding a member means adding a line to this constructor, to
        // the parent-based one, to the default one and to both Reset methods.
        chart = src.chart.Clone(styleController);
        header = src.header.Clone(styleController);
        periodZebra = src.periodZebra.Clone(styleController);
        taskZebra = src.taskZebra.Clone(styleController);
        task = src.task.Clone(styleController);
        dateShading = src.dateShading.Clone(styleController);
        dateShadingAlt = src.dateShadingAlt.Clone(styleController);
        milestone = (MilestoneAppearance)src.milestone.Clone(styleController);
        milestoneAlt = (MilestoneAppearance)src.milestoneAlt.Clone(styleController);
        process = (TimelineAppearance)src.process.Clone(styleController);
        processAlt = (TimelineAppearance)src.processAlt.Clone(styleController);
        bar = (TimelineAppearance)src.bar.Clone(styleController);
        barAlt = (TimelineAppearance)src.barAlt.Clone(styleController);
        line = (TimelineAppearance)src.line.Clone(styleController);
        lineAlt = (TimelineAppearance)src.lineAlt.Clone(styleController);
        bracket = (TimelineAppearance)src.bracket.Clone(styleController);
        bracketAlt = (TimelineAppearance)src.bracketAlt.Clone(styleController);
        dateLine = (DatelineAppearance)src.dateLine.Clone(styleController);
        dateLineAlt = (DatelineAppearance)src.dateLineAlt.Clone(styleController);
    }

    /// <summary>
    /// A copy whose appearances inherit what they leave unset from the matching appearances of
    /// newParents.
    /// </summary>
    public ChartAppearances(ChartAppearances src, ChartAppearances newParents)
    {
        // Pairs members by position in the chart, so src.bar takes newParents.bar as its parent,
        // and so on for all nineteen. newParents must be fully built, because any null member of
        // it, or of src, stops construction with an exception. The same cast assumption as in the
        // StyleController copy applies.
        chart = src.chart.Clone(newParents.chart);
        header = src.header.Clone(newParents.header);
        periodZebra = src.periodZebra.Clone(newParents.periodZebra);
        taskZebra = src.taskZebra.Clone(newParents.taskZebra);
        task = src.task.Clone(newParents.task);
        dateShading = src.dateShading.Clone(newParents.dateShading);
        dateShadingAlt = src.dateShadingAlt.Clone(newParents.dateShadingAlt);
        milestone = (MilestoneAppearance)src.milestone.Clone(newParents.milestone);
        milestoneAlt = (MilestoneAppearance)src.milestoneAlt.Clone(newParents.milestoneAlt);
        process = (TimelineAppearance)src.process.Clone(newParents.process);
        processAlt = (TimelineAppearance)src.processAlt.Clone(newParents.processAlt);
        bar = (TimelineAppearance)src.bar.Clone(newParents.bar);
        barAlt = (TimelineAppearance)src.barAlt.Clone(newParents.barAlt);
        line = (TimelineAppearance)src.line.Clone(newParents.line);
        lineAlt = (TimelineAppearance)src.lineAlt.Clone(newParents.lineAlt);
        bracket = (TimelineAppearance)src.bracket.Clone(newParents.bracket);
        bracketAlt = (TimelineAppearance)src.bracketAlt.Clone(newParents.bracketAlt);
        dateLine = (DatelineAppearance)src.dateLine.Clone(newParents.dateLine);
        dateLineAlt = (DatelineAppearance)src.dateLineAlt.Clone(newParents.dateLineAlt);
    }

    //~~~~~ public properties
    
    /// <summary>
    /// Width of the gantt area border and internal lines
    /// </summary>
    public float ChartLinesWidth
      {
      // The getter reads only Chart, while the setter writes three members. Setting 2 makes Chart,
      // PeriodZebra and TaskZebra all 2. Task and Header keep their own widths, so Task matches
      // this width only after LoadFrom has copied Chart.BorderWidth into it.
      get { return Chart.BorderWidth; }
      set
        {
        Chart.BorderWidth = value;
        PeriodZebra.BorderWidth = value;
        TaskZebra.BorderWidth = value;
        }
      
      }
    
    //~~~~~~~~~~~~~~~~~~~ fields
    private Appearance chart; /// <summary>
                                 /// Gantt area appearance
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance Chart { get { return chart; } protected set { chart = value; } }

    /// <summary>
    /// Header gets only a background color in LoadFrom; its border settings are left as they are.
    /// </summary>
    private Appearance header; /// <summary>
                                 /// Header section appearance
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance Header { get { return header; } protected set { header = value; } }

    /// <summary>
    /// Its border width follows Chart's, both in the ChartLinesWidth setter and in LoadFrom.
    /// </summary>
    private Appearance periodZebra; /// <summary>
                                 /// Period zebra appearance
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance PeriodZebra { get { return periodZebra; } protected set { periodZebra = value; } }

    /// <summary>
    /// Like PeriodZebra, its border width is kept equal to Chart's by ChartLinesWidth and LoadFrom.
    /// </summary>
    private Appearance taskZebra; /// <summary>
                                 /// Task zebra appearance
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance TaskZebra { get { return taskZebra; } protected set { taskZebra = value; } }

    /// <summary>
    /// Unlike the zebras, Task is not updated by ChartLinesWidth; it picks up Chart's border width
    /// only in LoadFrom.
    /// </summary>
    private Appearance task; /// <summary>
                                 /// Task appearance
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance Task { get { return task; } protected set { task = value; } }

    /// <summary>
    /// Declared as Appearance, but the constructors store a TimelineAppearance here, and LoadFrom
    /// depends on that to set Transparency and Layer.
    /// </summary>
    private Appearance dateShading; /// <summary>
                                 /// Date shading
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance DateShading { get { return dateShading; } protected set { dateShading = value; } }

    /// <summary>
    /// Holds a TimelineAppearance like DateShading, with its own transparency, layer and border
    /// settings taken from the Alt settings in LoadFrom.
    /// </summary>
    private Appearance dateShadingAlt; /// <summary>
                                 /// Alternate date shading for Isolated periods
                                 /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public Appearance DateShadingAlt { get { return dateShadingAlt; } protected set { dateShadingAlt = value; } }

    /// <summary>
    /// LoadFrom sets only its background color and marker style and size.
    /// </summary>
    private MilestoneAppearance milestone; /// <summary>
                                          /// Milestone appearance
                                          /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public MilestoneAppearance Milestone { get { return milestone; } protected set { milestone = value; } }

    private MilestoneAppearance milestoneAlt; /// <summary>
                                          /// Milestone appearance for Isolated periods
                                          /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public MilestoneAppearance MilestoneAlt { get { return milestoneAlt; } protected set { milestoneAlt = value; } }

    /// <summary>
    /// Its tip distance comes from the single TipsDistance setting that ProcessAlt, Bar and BarAlt
    /// also use.
    /// </summary>
    private TimelineAppearance process; /// <summary>
                                         /// Process appearance
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance Process { get { return process; } protected set { process = value; } }

    private TimelineAppearance processAlt; /// <summary>
                                         /// Process appearance for Isolated periods
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance ProcessAlt { get { return processAlt; } protected set { processAlt = value; } }

    /// <summary>
    /// Loaded the same way as Process, with the Bar-prefixed settings.
    /// </summary>
    private TimelineAppearance bar; /// <summary>
                                         /// Bar appearance
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance Bar {get {return bar;} protected set{bar=value;}}

    private TimelineAppearance barAlt; /// <summary>
                                         /// Bar appearance for isolated periods
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance BarAlt { get { return barAlt; } protected set { barAlt = value; } }

    /// <summary>
    /// Drawn through its Line and its start and end markers; LoadFrom sets no border color or
    /// border width on it.
    /// </summary>
    private TimelineAppearance line; /// <summary>
                                         /// Line appearance
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance Line { get { return line; } protected set { line = value; } }

    private TimelineAppearance lineAlt; /// <summary>
                                         /// Line appearance for isolated periods
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance LineAlt { get { return lineAlt; } protected set { lineAlt = value; } }

    /// <summary>
    /// LoadFrom sets marker weights but no marker styles, and chooses the bracket direction from
    /// BracketIsUp.
    /// </summary>
    private TimelineAppearance bracket; /// <summary>
                                         /// Bracket appearance
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance Bracket { get { return bracket; } protected set { bracket = value; } }

    private TimelineAppearance bracketAlt; /// <summary>
                                         /// Bracket appearance for isolated periods
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public TimelineAppearance BracketAlt { get { return bracketAlt; } protected set { bracketAlt = value; } }

    /// <summary>
    /// Uses top and bottom markers, which share one marker size in LoadFrom.
    /// </summary>
    private DatelineAppearance dateLine; /// <summary>
                                         /// Dateline appearance
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public DatelineAppearance DateLine { get { return dateLine; } protected set { dateLine = value; } }

    private DatelineAppearance dateLineAlt; /// <summary>
                                         /// Dateline appearance for isolated periods
                                         /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public DatelineAppearance DateLineAlt { get { return dateLineAlt; } protected set { dateLineAlt = value; } }

    
    //~~~~~~~~~~~~~~~~~~~ public methods
    /// <summary>
    /// Create new ChartAppearaence from this
    /// </summary>
    /// <param name="newStyleController"></param>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public ChartAppearances Clone(StyleController newStyleController)
      {
      // Produces a new set through the StyleController copy constructor, leaving this instance
      // unchanged.
      return new ChartAppearances(this, newStyleController);
      
      }
    /// <summary>
    /// Create new duplicate of this
    /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public ChartAppearances Clone(ChartAppearances newParents)
      {
      // Produces a new set through the parent-based copy constructor, so each new member inherits
      // unset values from the matching member of newParents.
      return new ChartAppearances(this, newParents);
      
      }
    /// <summary>
    /// Set colors to default values. 
    /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public void LoadFrom(Settings settings)
      {
      // The chart background comes from the current presentation when there is one, else from a
      // clone of the default light color. This branch assigns the presentation color without the
      // Clone call used everywhere else in this method.
      if(Session.Presentation != null)
        {
        Chart.BackColor = Session.Presentation.WizardBackgroundColor;
        }
      else
        {
        Chart.BackColor = (WizColor)WizColor.WizLightColor.Clone();
        }

      // Most colors below follow the same pattern: take the settings color, map it through
      // GetDarkColorSubstitute, clone it, and cast the clone back to WizColor.
      Chart.BorderColor       = (WizColor)settings.ChartAppearance.GanttBorderAndLinesColor.GetDarkColorSubstitute().Clone();
      // This must run before the Period zebra, Task zebra and Task regions, because they copy
      // Chart.BorderWidth rather than reading settings.GanttBorderWidth again.
      Chart.BorderWidth = settings.GanttBorderWidth;
      Chart.BorderDashStyle = BorderDashStyle.Solid;


      #region Header
      // Only the header background is taken from settings.
      Header.BackColor = (WizColor)settings.ChartAppearance.Gantt.Header.BackColor.
        GetDarkColorSubstitute().Clone();
        #endregion
      #region Period zebra
      PeriodZebra.BackColor = (WizColor)settings.ChartAppearance.Gantt.PeriodZebra.BackColor.
        GetDarkColorSubstitute().Clone();
      // The stripe border color is set here, but its width is copied from Chart two lines below.
      PeriodZebra.BorderColor = (WizColor)settings.ChartAppearance.Gantt.PeriodZebra.BorderColor.
        GetDarkColorSubstitute().Clone();
      PeriodZebra.BorderWidth = Chart.BorderWidth;
      #endregion
      #region Task zebra
      // The task stripes get a background and border color from settings and the chart's border
      // width, just like the period stripes.
      TaskZebra.BackColor = (WizColor)settings.ChartAppearance.Gantt.TaskZebra.BackColor.GetDarkColorSubstitute().Clone();
      TaskZebra.BorderColor = (WizColor)settings.ChartAppearance.Gantt.TaskZebra.BorderColor.GetDarkColorSubstitute().Clone();
      TaskZebra.BorderWidth = Chart.BorderWidth;
      #endregion
      #region Task
      // This is the only color in LoadFrom that is mapped through GetLightColorSubstitute; the
      // border on the next line uses the dark substitute as usual.
      Task.BackColor = (WizColor)settings.ChartAppearance.Gantt.Task.BackColor.GetLightColorSubstitute().Clone();
      Task.BorderColor = (WizColor)settings.ChartAppearance.Gantt.Task.BorderColor.GetDarkColorSubstitute().Clone();
      Task.BorderWidth = Chart.BorderWidth;
      #endregion
      #region Date shading
      // The 'as' cast needs DateShading to hold a TimelineAppearance, which all three constructors
      // provide. A plain Appearance here would make 'at' null and the next line would throw.
      TimelineAppearance at = DateShading as TimelineAppearance;
      at.BackColor = (WizColor)settings.ChartAppearance.Gantt.DateShading.BackColor.GetDarkColorSubstitute().Clone();
      at.Transparency = settings.DateshadingTransparency;
      // Showing the shading in front picks layer 0, otherwise layer 1. For example,
      // DateshadingShowOnFront = true gives Layer 0.
      at.Layer = settings.DateshadingShowOnFront ? 0 : 1;
      at.BorderWidth = settings.DateshadingBorderWidth;
      at.BorderDashStyle = settings.DateshadingBorderStyle;
      at.BorderColor = (WizColor)settings.ChartAppearance.Gantt.DateShading.BorderColor.
        GetDarkColorSubstitute().Clone();
      #endregion
      #region Date shading alt
      // The local 'at' is reused for the Alt shading; every property set for DateShading is set
      // again here from the Alt settings.
      at = DateShadingAlt as TimelineAppearance;
      at.BackColor = (WizColor)settings.ChartAppearance.Gantt.DateShadingAlt.BackColor.
        GetDarkColorSubstitute().Clone();
      at.Transparency = settings.DateshadingAltTransparency;
      at.Layer = settings.DateshadingAltShowOnFront ? 0 : 1;
      at.BorderWidth = settings.DateshadingAltBorderWidth;
      at.BorderDashStyle = settings.DateshadingAltBorderStyle;
      at.BorderColor = (WizColor)settings.ChartAppearance.Gantt.DateShadingAlt.BorderColor.
        GetDarkColorSubstitute().Clone();
      #endregion
      #region Process
      {
      // The braces limit each local to its block, which lets later blocks reuse short names such
      // as 'ba' for both BarAlt and BracketAlt.
      TimelineAppearance p = Process;
      p.BackColor = (WizColor)settings.ChartAppearance.Gantt.Process.BackColor.
        GetDarkColorSubstitute().Clone();
      p.BorderColor = (WizColor)settings.ChartAppearance.Gantt.Process.BorderColor.GetDarkColorSubstitute().Clone();
      p.BorderDashStyle = settings.ProcessBorderStyle;
      p.BorderWidth = settings.ProcessBorderWidth;
      // StartTip and EndTip are switched on separately from the settings, and TipWidth applies to
      // whichever tips are shown.
      p.StartTip = settings.ProcessShowStartTip;
      p.EndTip = settings.ProcessShowEndTip;
      p.Height = settings.ProcessHeight;
      p.TipWidth = settings.ProcessTipWidth;
      // TipsDistance is one shared setting. Process, ProcessAlt, Bar and BarAlt all get the same
      // tip distance, while height and tip width stay separate for each.
      p.TipDistance = settings.TipsDistance;
      }
      #endregion Process
      #region ProcessAlt
      {
      // ProcessAlt is filled the same way as Process, but from the ProcessAlt-prefixed settings;
      // only the tip distance is shared.
      TimelineAppearance pa = ProcessAlt;
      pa.BackColor = (WizColor)settings.ChartAppearance.Gantt.ProcessAlt.BackColor.GetDarkColorSubstitute().Clone();
      pa.BorderColor = (WizColor)settings.ChartAppearance.Gantt.ProcessAlt.BorderColor.
        GetDarkColorSubstitute().Clone();
      pa.BorderDashStyle = settings.ProcessAltBorderStyle;
      pa.BorderWidth = settings.ProcessAltBorderWidth;
      pa.StartTip = settings.ProcessAltShowStartTip;
      pa.EndTip = settings.ProcessAltShowEndTip;
      pa.Height = settings.ProcessAltHeight;
      pa.TipWidth = settings.ProcessAltTipWidth;
      pa.TipDistance = settings.TipsDistance;
      }
      #endregion ProcessAlt
      #region Bar
      {
      // Bar takes its colors, border, tips and height from the Bar-prefixed settings.
      TimelineAppearance b = Bar;
      b.BackColor = (WizColor)settings.ChartAppearance.Gantt.Bar.BackColor.GetDarkColorSubstitute().Clone();
      b.BorderColor = (WizColor)settings.ChartAppearance.Gantt.Bar.BorderColor.GetDarkColorSubstitute().Clone();
      b.BorderDashStyle = settings.BarBorderStyle;
      b.BorderWidth = settings.BarBorderWidth;
      b.StartTip = settings.BarShowStartTip;
      b.EndTip = settings.BarShowEndTip;
      b.Height = settings.BarHeight;
      b.TipWidth = settings.BarTipWidth;
      b.TipDistance = settings.TipsDistance;
      }
      #endregion Bar
      #region BarAlt
      {
      // BarAlt takes the BarAlt-prefixed settings, except for the shared tip distance.
      TimelineAppearance ba = BarAlt;
      ba.BackColor = (WizColor)settings.ChartAppearance.Gantt.BarAlt.BackColor.
        GetDarkColorSubstitute().Clone();
      ba.BorderColor = (WizColor)settings.ChartAppearance.Gantt.BarAlt.BorderColor.GetDarkColorSubstitute().Clone();
      ba.BorderDashStyle = settings.BarAltBorderStyle;
      ba.BorderWidth = settings.BarAltBorderWidth;
      ba.StartTip = settings.BarAltShowStartTip;
      ba.EndTip = settings.BarAltShowEndTip;
      ba.Height = settings.BarAltHeight;
      ba.TipWidth = settings.BarAltTipWidth;
      ba.TipDistance = settings.TipsDistance;
      }
      #endregion BarAlt
      #region Line
      {
      // Line items are styled through their Line and marker objects rather than through border
      // color or width. Both markers use the single LineMarkerSize, so start and end differ only
      // in marker style.
      TimelineAppearance l = this.Line;
      l.BackColor = (WizColor)settings.ChartAppearance.Gantt.Line.BackColor.GetDarkColorSubstitute().Clone();
      l.Line.DashStyle = settings.LineDashStyle;
      l.Line.Width = settings.LineWidth;
      l.StartMarker.Style = settings.LineStartMarker;
      l.StartMarker.Weight = settings.LineMarkerSize;
      l.EndMarker.Style = settings.LineEndMarker;
      l.EndMarker.Weight = settings.LineMarkerSize;
      }
      #endregion Line
      #region LineAlt
      {
      // LineAlt mirrors Line with the LineAlt-prefixed settings, again with one marker size for
      // both ends.
      TimelineAppearance la = LineAlt;
      la.BackColor = (WizColor)settings.ChartAppearance.Gantt.LineAlt.BackColor.
        GetDarkColorSubstitute().Clone();
      la.Line.DashStyle = settings.LineAltDashStyle;
      la.Line.Width = settings.LineAltWidth;
      la.StartMarker.Style = settings.LineAltStartMarker;
      la.StartMarker.Weight = settings.LineAltMarkerSize;
      la.EndMarker.Style = settings.LineAltEndMarker;
      la.EndMarker.Weight = settings.LineAltMarkerSize;
      }
      #endregion LineAlt
      #region Bracket
      {
      // Bracket sets marker weights but leaves marker styles as they are; both ends share
      // BracketMarkerSize, and BracketIsUp picks the orientation.
      TimelineAppearance br = Bracket;
      br.BackColor = (WizColor)settings.ChartAppearance.Gantt.Bracket.BackColor.GetDarkColorSubstitute().Clone();
      br.Line.Width = settings.BracketLineWidth;
      br.StartMarker.Weight = settings.BracketMarkerSize;
      br.EndMarker.Weight = settings.BracketMarkerSize;
      br.Line.DashStyle = settings.BracketDashStyle;
      br.BracketUp = settings.BracketIsUp;
      }
      #endregion Bracket
      #region BracketAlt
      {
      // The name 'ba' was already used in the BarAlt block. That is allowed because the earlier
      // block's scope has ended, and this 'ba' refers to BracketAlt.
      TimelineAppearance ba = BracketAlt;
      ba.BackColor = (WizColor)settings.ChartAppearance.Gantt.BracketAlt.BackColor.GetDarkColorSubstitute().Clone();
      ba.Line.Width = settings.BracketAltLineWidth;
      ba.StartMarker.Weight = settings.BracketAltMarkerSize;
      ba.EndMarker.Weight = settings.BracketAltMarkerSize;
      ba.Line.DashStyle = settings.BracketAltDashStyle;
      ba.BracketUp = settings.BracketAltIsUp;
      }
      #endregion BracketAlt
      #region Milestone
      {
      // A milestone is a single marker, so only its color, marker style and marker weight come
      // from settings.
      MilestoneAppearance m = this.Milestone;
      m.BackColor = (WizColor)settings.ChartAppearance.Gantt.Milestone.BackColor.GetDarkColorSubstitute().Clone();
      m.Marker.Style = settings.MilestoneMarker;
      m.Marker.Weight = settings.MilestoneMarkerSize;
      }
      #endregion Milestone
      #region MilestoneAlt
      {
      // MilestoneAlt uses the MilestoneAlt-prefixed marker style and size.
      MilestoneAppearance ma = MilestoneAlt;
      ma.BackColor = (WizColor)settings.ChartAppearance.Gantt.MilestoneAlt.BackColor.GetDarkColorSubstitute().Clone();
      ma.Marker.Style = settings.MilestoneAltMarker;
      ma.Marker.Weight = settings.MilestoneAltMarkerSize;
      }
      #endregion MilestoneAlt
      #region DateLine
      {
      // The date line has top and bottom markers with separate styles but one shared size from
      // DatelineMarkerSize.
      DatelineAppearance d = DateLine;
      d.BackColor = (WizColor)settings.ChartAppearance.Gantt.DateLine.BackColor.GetDarkColorSubstitute().Clone();
      d.Line.DashStyle = settings.DatelineDashStyle;
      d.Line.Width = settings.DatelineWidth;
      d.TopMarker.Style = settings.DatelineTopMarker;
      d.TopMarker.Weight = settings.DatelineMarkerSize;
      d.BottomMarker.Style = settings.DatelineBottomMarker;
      d.BottomMarker.Weight = settings.DatelineMarkerSize;
      }
      #endregion DateLine
      #region DateLineAlt
      {
      // DateLineAlt mirrors DateLine with the DatelineAlt-prefixed settings.
      DatelineAppearance da = DateLineAlt;
      da.BackColor = (WizColor)settings.ChartAppearance.Gantt.DateLineAlt.BackColor.GetDarkColorSubstitute().Clone();
      da.Line.DashStyle = settings.DatelineAltDashStyle;
      da.Line.Width = settings.DatelineAltWidth;
      da.TopMarker.Style = settings.DatelineAltTopMarker;
      da.TopMarker.Weight = settings.DatelineAltMarkerSize;
      da.BottomMarker.Style = settings.DatelineAltBottomMarker;
      da.BottomMarker.Weight = settings.DatelineAltMarkerSize;
      }
      #endregion DateLineAlt
      }

    /// <summary>
    /// Clear custom colors from all properties
    /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public void ResetCustomColors()
      {
      // Calls ResetCustomColors once on each of the nineteen members. A null member here throws
      // before the members after it are reset.
      Chart.ResetCustomColors();
      Header.ResetCustomColors();
      Task.ResetCustomColors();
      
      TaskZebra.ResetCustomColors();
      PeriodZebra.ResetCustomColors();
      DateShading.ResetCustomColors();
      DateShadingAlt.ResetCustomColors();

      Milestone.ResetCustomColors();
      MilestoneAlt.ResetCustomColors();
      Process.ResetCustomColors();
      
      ProcessAlt.ResetCustomColors();
      Bar.ResetCustomColors();
      BarAlt.ResetCustomColors();
      Line.ResetCustomColors();
      
      LineAlt.ResetCustomColors();
      Bracket.ResetCustomColors();
      BracketAlt.ResetCustomColors();
      DateLine.ResetCustomColors();
      
      DateLineAlt.ResetCustomColors();
      
      }

    /// <summary>
    /// Clear custom style settings from all properties
    /// </summary>
    [Obfuscation (Exclude=false, ApplyToMembers=true)]
    public void ResetCustomStyle()
      {
      // Calls ResetCustomStyle on the same nineteen members, in the same order as
      // ResetCustomColors; a member added to the class must be added to both lists.
      Chart.ResetCustomStyle();
      Header.ResetCustomStyle();
      Task.ResetCustomStyle();
      
      TaskZebra.ResetCustomStyle();
      PeriodZebra.ResetCustomStyle();
      DateShading.ResetCustomStyle();
      DateShadingAlt.ResetCustomStyle();

      Milestone.ResetCustomStyle();
      MilestoneAlt.ResetCustomStyle();
      Process.ResetCustomStyle();
      
      ProcessAlt.ResetCustomStyle();
      Bar.ResetCustomStyle();
      BarAlt.ResetCustomStyle();
      Line.ResetCustomStyle();
      
      LineAlt.ResetCustomStyle();
      Bracket.ResetCustomStyle();
      BracketAlt.ResetCustomStyle();
      DateLine.ResetCustomStyle();
      
      DateLineAlt.ResetCustomStyle();
      
      }
      }
  }
