/*
 * Draws and manages a line that joins two bars, or two segments of bars, on a bar, stacked,
 * cascade or line chart, and keeps the label that shows the change between their values.
 * Initialize maps the chart to an AdornmentLineChartTypes value, picks default end bars and
 * segments, then runs SetBoundaryPoints, DoCalculations and CalculateLinePosition in that order;
 * UpdateLine repeats this after the chart's bars change. Dragging works through ghost state:
 * SetMovingState raises one of four mode flags, GhostSelectValidRect and the ghost offset follow
 * the pointer, and RepositionLine commits the move. Drawing, hit testing and label placement all
 * read the same startPoint, endPoint, OffSet and forcedOffset, which shift the line along Y on
 * vertical charts and along X otherwise.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Drawing2D;
// ReSharper disable RedundantIfElseBlock

namespace Wizard2004
{
	[Serializable]
    public abstract partial class WizardAdornmentLine : ICloneable, ISelectable
	{
		#region constants

		/// <summary>
		/// Side length passed to ConvertPointToRect to build the hit box around each drawn end
		/// point, shared by HitSelectionMarkers and OverlapSelectionMarkers so clicking and
		/// rubber-band selection use the same box.
		/// </summary>
		private const float HitMarkerRange = 200f;
		/// <summary>
		/// Amount added on every side of a line-chart point's rectangle before testing the pointer;
		/// RectangleF.Inflate grows each side, so the box gets twice this much wider and twice this
		/// much taller.
		/// </summary>
		private const float LineHitRange = 300f;
		/// <summary>
		/// Size passed to DrawSelectionGhostRect when DrawGhostRect outlines the bar or segment the
		/// pointer is over.
		/// </summary>
		private const float MarkerRange = 10f;
		#endregion

		/// <summary>
		/// Required by ICloneable; each concrete line type supplies its own copy logic.
		/// </summary>
		public abstract object Clone();
		/// <summary>
		/// Called at the end of the base constructor, so a derived override runs before the derived
		/// class's own constructor body and can't rely on fields that body sets.
		/// </summary>
		public abstract void SetContextMenu();
		public abstract void GhostLinePosition(PointF point);
        #region state variables

		/// <summary>
		/// Label drawn by DrawLabel and filled by SetLabelText; SetLabelText and UpdateLinePosition
		/// dereference it without a null check, so it must be assigned before either runs, while
		/// the Title setter skips the refresh when it is null.
		/// </summary>
		protected IWizLabel valueLabel;

		/// <summary>
		/// Starts as string.Empty; GetLabelText prefixes it only when titleInLabelText is set and
		/// it is not empty.
		/// </summary>
		protected string title;

		/// <summary>
		/// When true and the title is not empty, GetLabelText puts the title ahead of the numbers.
		/// </summary>
		protected bool titleInLabelText;

		/// <summary>
		/// When false, GetLabelText returns only the title and ignores both calculation flags.
		/// </summary>
		protected bool valueInLabelText;

		/// <summary>
		/// With showNumberCalculation, chooses which parts GetLabelText appends: both gives number
		/// then percent, one gives just that part, neither gives only the title.
		/// </summary>
		protected bool showPercentCalculation;
		protected bool showNumberCalculation;

		/// <summary>
		/// Starts as Modified from the constructor and becomes Automatic after a successful
		/// Initialize; UpdateLinePosition treats Modified as a line the user has placed by hand.
		/// </summary>
		protected AdornmentLineStatus status;

		/// <summary>
		/// Drives IsVerticalChart, IsStacked and IsLineChart and therefore every cast between
		/// DataPointBar, StackedBar and ClusterBar below; GetChartType refreshes it in Initialize
		/// and UpdateLine.
		/// </summary>
		protected AdornmentLineChartTypes  chartType;
		/// <summary>
		/// Stacked and cascade charts anchor the line on whole bars and read only startBar and
		/// endBar; other chart kinds also need startSegment and endSegment.
		/// </summary>
		protected Bar startBar;
		protected Bar endBar;
		/// <summary>
		/// For line charts SetBoundaryPoints uses the segment's Location directly; for clustered
		/// bars it uses a point on the segment; stacked charts don't read it.
		/// </summary>
		protected DataPointSegment startSegment;
		protected DataPointSegment endSegment;
		protected DataPointSegment endBarSegment;
		protected DataPointSegment startBarSegment;
		/// <summary>
		/// Set true when a line chart picks its defaults; UpdateStartBarAndSegment and
		/// UpdateEndBarAndSegment reset them to whether the segment is not a ClusterBarSegment.
		/// </summary>
		protected bool startSegmentIsLineSeries;
		protected bool endSegmentIsLineSeries;

		/// <summary>
		/// GetLabelText formats the absolute change with this; pctNumFormat is used on every
		/// GetLabelText call, so both must be set before any label text is built.
		/// </summary>
		protected NumberFormat numFormat;
		protected NumberFormat pctNumFormat;

		/// <summary>
		/// Set by CheckIfLineFromBeginToEnd; when true, GetStartBar, GetEndBar and
		/// UpdateBarAndSegments re-pick the first and last valid bars instead of following the old
		/// columns, so the line keeps spanning the whole chart.
		/// </summary>
		protected bool fromBeginToEnd;
		/// <summary>
		/// Both start true in the constructor; only the properties read or write them in this
		/// class.
		/// </summary>
		protected bool defaultNumberFormat;
		protected bool defaultPctNumberFormat;
		
		/// <summary>
		/// Midpoint the user dragged the line to, or PointF.Empty for none; UpdateLinePosition
		/// changes OffSet so the drawn midpoint returns here after the chart moves, and clears it
		/// when an end bar changes.
		/// </summary>
		protected PointF movedMidPoint = PointF.Empty;
		/// <summary>
		/// Extra shift added only in DrawingStartPoint and DrawingEndPoint, on top of OffSet; the
		/// ForcedOffset setter ignores zero, and UpdateLinePosition resets it to 0 whenever it
		/// re-anchors to movedMidPoint.
		/// </summary>
		protected float forcedOffset;

		/// <summary>
		/// The line style.
		/// </summary>
		/// <value>The style.</value>
		public WizLineStyle Style
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set;
		}
		/// <summary>
		/// the offset that is use to draw the line - we need this to recalculate the value by using the drawing coords of the line
		/// </summary>
		protected float OffSet;

		#endregion


		#region drawing state variables

		/// <summary>
		/// Temporary shift used only while dragging the whole line; RepositionLine copies it into
		/// OffSet and then zeroes it.
		/// </summary>
		protected float ghostOffset; 
		protected PointF ghostStartBarPosition = PointF.Empty;
		/// <summary>
		/// Outline of the bar or segment under the pointer during an end-bar drag, set by
		/// GhostSelectValidRect; RectangleF.Empty means none, and DrawGhostRect draws nothing then.
		/// </summary>
		protected RectangleF ghostRect = RectangleF.Empty;
		protected PointF ghostEndBarPosition = PointF.Empty;

		/// <summary>
		/// SetMovingState keeps at most one of the four mode flags true; the vertical and
		/// horizontal modes make drawing and hit testing use the ghost points.
		/// </summary>
		protected bool inVerticalGhostMoveMode;
		protected bool inHorizontalGhostMoveMode;
		protected bool inStartBarGhostMoveMode;
		/// <summary>
		/// RepositionLine commits a drag only while this is true and clears it afterwards, so each
		/// drag commits at most once.
		/// </summary>
		protected bool lineCanBeDrawn;
		protected bool inEndBarGhostMoveMode;
		/// <summary>
		/// Values shown in the label when GetLabelText gets no explicit arguments; the Value and
		/// Percent properties store them here.
		/// </summary>
		protected double numericalValue;
		protected double percentValue;
		protected bool selected;
		protected bool visible;
		/// <summary>
		/// The drag in progress or last started; UpdateLine, UpdateLinePosition,
		/// GhostSelectValidRect and MoveBarAndSegment all branch on it, and InvalidMoveAction
		/// resets it to None.
		/// </summary>
		protected AdornmentLineActions moveAction;
		/// <summary>
		/// True when the line runs from a later bar in display order back to an earlier one; the
		/// default pair searches then swap which match becomes start and which becomes end.
		/// </summary>
		protected bool allowBackward;
		/// <summary>
		/// Anchor points from SetBoundaryPoints before any offset; every drawing point property
		/// adds its offsets to these.
		/// </summary>
		protected PointF startPoint;
		protected PointF endPoint;
		/// <summary>
		/// Bar and segment the pointer is over during an end drag; CalculateValue reads them
		/// through MovingToBar and MovingToSegment to preview the value before it is committed.
		/// </summary>
		protected Bar movingToBar;
		protected Segment movingToSegment;


		/// <summary>
		/// Shifts startPoint by ghostOffset: on a vertical chart startPoint (100, 500) with
		/// ghostOffset 40 gives (100, 460), so a positive offset moves the line up because GDI+ Y
		/// grows downward; otherwise it gives (140, 500).
		/// </summary>
		protected virtual PointF ghostDrawingStartPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsVerticalChart)
					return new PointF(startPoint.X, startPoint.Y - ghostOffset);
				else
					return new PointF(startPoint.X + ghostOffset, startPoint.Y);
			}
		}

		/// <summary>
		/// Same shift as ghostDrawingStartPoint, applied to endPoint, so the ghost line keeps the
		/// length and angle of the committed line.
		/// </summary>
		protected virtual PointF ghostDrawingEndPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsVerticalChart)
					return new PointF(endPoint.X, endPoint.Y - ghostOffset);
				else
					return new PointF(endPoint.X + ghostOffset, endPoint.Y);
			}
		}

		/// <summary>
		/// Applies OffSet but neither forcedOffset nor ghostOffset, giving where the line would sit
		/// with no forced shift.
		/// </summary>
		protected virtual PointF DefaultStartPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsVerticalChart)
					return new PointF(startPoint.X, startPoint.Y - OffSet);
				else
					return new PointF(startPoint.X + OffSet, startPoint.Y);
			}
		}

		protected virtual PointF DefaultEndPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsVerticalChart)
					return new PointF(endPoint.X, endPoint.Y - OffSet);
				else
					return new PointF(endPoint.X + OffSet, endPoint.Y);
			}
		}

		/// <summary>
		/// Point used for drawing, hit testing and markers: startPoint (100, 500) on a vertical
		/// chart with OffSet 30 and forcedOffset 20 gives (100, 450); on a horizontal chart the
		/// same numbers give (150, 500).
		/// </summary>
		public virtual PointF DrawingStartPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsVerticalChart)
					return new PointF(startPoint.X, startPoint.Y - OffSet - forcedOffset);
				else
					return new PointF(startPoint.X + OffSet + forcedOffset, startPoint.Y);
			}
		}
		/// <summary>
		/// Mirror of DrawingStartPoint for endPoint; both apply the same offsets, so the committed
		/// line only moves sideways and never tilts.
		/// </summary>
		public virtual PointF DrawingEndPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsVerticalChart)
					return new PointF(endPoint.X, endPoint.Y - OffSet - forcedOffset);
				else
					return new PointF(endPoint.X + OffSet + forcedOffset, endPoint.Y);
			}
		}

		public NumberFormat ValueNumberFormat
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return numFormat; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { numFormat = value; }
		}

		public NumberFormat PercentNumberFormat
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return pctNumFormat; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { pctNumFormat = value; }
		}

		public bool ShowPercentCalculation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return showPercentCalculation; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { showPercentCalculation = value; }
		}

		public bool ShowNumberCalculation
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return showNumberCalculation; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { showNumberCalculation = value; }
		}

		public bool NumberFormatFollowsDefaults
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return defaultNumberFormat; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { defaultNumberFormat = value; }
		}

		public bool PercentNumberFormatFollowsDefaults
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return defaultPctNumberFormat; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { defaultPctNumberFormat = value; }
		}

		public bool IsInGhostMoveMode
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// True while any of the four drag modes is active.
				if (inHorizontalGhostMoveMode || inVerticalGhostMoveMode || inStartBarGhostMoveMode || inEndBarGhostMoveMode)
					return true;
				return false;

			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Setting true does nothing and setting false clears all four mode flags; entering
				// a mode is done with SetMovingState.
				if (value)
					return;
				inHorizontalGhostMoveMode = value;
				inVerticalGhostMoveMode = value;
				inStartBarGhostMoveMode = value;
				inEndBarGhostMoveMode = value;
			}
		}

		/// <summary>
		/// Base default for derived line types.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TextAlignment DefaultTextAlignment()
		{
			return TextAlignment.Center;
		}

		/// <summary>
		/// DefaultLabel passes this to every new label, so an override changes where new labels
		/// align.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual ContentAlignment DefaultContentAlignment()
		{
			return ContentAlignment.MiddleCenter;
		}

		public bool IsVerticalChart
		{
			// Covers plain, stacked, cluster, line and cascade vertical types; the result picks
			// the axis every offset shifts along, Y when true and X when false.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return (chartType == AdornmentLineChartTypes.Vertical 
				|| chartType == AdornmentLineChartTypes.VerticalStacked
				|| chartType == AdornmentLineChartTypes.VerticalCluster 
				|| chartType == AdornmentLineChartTypes.VerticalLine
				|| chartType == AdornmentLineChartTypes.VerticalCascade); }
		}


		public bool IsStacked
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{ 
				// Cascade charts count as stacked, so they also anchor on whole bars and use the
				// StackedBar paths.
				return (chartType == AdornmentLineChartTypes.VerticalStacked
						|| chartType == AdornmentLineChartTypes.HorizontalStacked
						|| chartType == AdornmentLineChartTypes.VerticalCascade
						|| chartType == AdornmentLineChartTypes.HorizontalCascade);
			}
		}

		public bool IsLineChart
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get 
			{ 
				// Only VerticalLine counts; GetChartType maps both horizontal and vertical line
				// charts to it, so every line chart takes the vertical paths.
				return (chartType == AdornmentLineChartTypes.VerticalLine); 
			}
		}

		public bool LineCanBeDrawn
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return lineCanBeDrawn;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				lineCanBeDrawn = value;
			}
		}

		/// <summary>
		/// Stored result shown by GetLabelText; nothing in this class computes it.
		/// </summary>
		public double Value
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return numericalValue;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				numericalValue = value;
			}
		}
		public double Percent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return percentValue;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				percentValue = value;
			}
		}
		public bool AllowBackward
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return allowBackward;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				allowBackward = value;
			}
		}
		public AdornmentLineActions LineMovingAction
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return moveAction;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				moveAction = value;
			}
		}
		public AdornmentLineStatus LineStatus
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return status;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { status = value; }
		}
		public AdornmentLineChartTypes ChartType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return chartType;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				chartType = value;
			}
		}

		public IWizLabel Label
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return valueLabel;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				valueLabel = value;
			}
		}

		/// <summary>
		/// Read-only view of OffSet, without forcedOffset.
		/// </summary>
		public float PlacementOffset
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return OffSet;
			}
		}

		public float ForcedOffset
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return forcedOffset;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Zero is ignored, so this property can't clear the value; only UpdateLinePosition
				// sets the field back to 0.
				if (value != 0)
					forcedOffset = value;
			}
		}

		public PointF MovedMidPoint
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return movedMidPoint;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Stores a new PointF built from the incoming coordinates.
				movedMidPoint = new PointF(value.X, value.Y);
			}
		}

		public float GhostOffset
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return ghostOffset;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				ghostOffset = value;
			}
		}

		public RectangleF GhostRect
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return ghostRect; }
		}

		public Bar StartBar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return startBar; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { startBar = value; }
		}

		public Bar EndBar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return endBar; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { endBar = value; }
		}

		public DataPointSegment StartSegment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return startSegment; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { startSegment = value; }
		}

		public DataPointSegment EndSegment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return endSegment; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { endSegment = value; }
		}

		public bool LineFromBeginToEnd
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get { return fromBeginToEnd; }
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set { fromBeginToEnd = value; }
		}

		public bool TitleInLabelText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return titleInLabelText;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				titleInLabelText = value;
			}
		}
		public bool ValueInLabelText
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return valueInLabelText;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				valueInLabelText = value;
			}
		}
		public virtual string Title
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return title;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				title = value;
				// An empty title forces value text on, so the label doesn't end up with no text at
				// all.
				if (value == string.Empty && !valueInLabelText)
					valueInLabelText = true;
				// The label may not exist yet during setup; the refresh is skipped in that case.
				if (valueLabel != null)
					this.SetLabelText();
			}

		}

		public Bar MovingToBar
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Returns null outside a drag so a target left from an earlier drag is never
				// reported as current.
				if (IsInGhostMoveMode)
					return movingToBar;
				else
					return null;
			}
		}

		public Segment MovingToSegment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				if (IsInGhostMoveMode)
					return movingToSegment;
				else
					return null;
			}
		}

		public string MovingValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Outside a drag there is no target to preview, so a resource message is returned
				// instead of a number.
				if (!IsInGhostMoveMode)
					return Resources.Invalid_line_value;
				
				// Computes the change and the percentage live against the drag target, which
				// CalculateValue substitutes for the end being moved, and formats them exactly as
				// the label would.
				double val = CalculateValue(false);
				double per = CalculateValue(true);

				return GetLabelText(val, per);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WizardAdornmentLine()
		{
			// Ghost state starts empty and no drag is in progress.
			movedMidPoint = PointF.Empty;
			ghostStartBarPosition = PointF.Empty;
			ghostRect = RectangleF.Empty;
			ghostEndBarPosition = PointF.Empty;
			moveAction = AdornmentLineActions.None;
			
			// Chained assignment sets three flags true while showNumberCalculation stays false, so
			// by default the label shows the title and the percentage only.
			defaultNumberFormat =
			 valueInLabelText = 
			 showPercentCalculation = true;
			 
			// A new line counts as Modified until Initialize succeeds and sets Automatic.
			status = AdornmentLineStatus.Modified;


			defaultNumberFormat = defaultPctNumberFormat = true;
			title = string.Empty;
			titleInLabelText = true;
			// Runs the derived context-menu setup last, after every base field has its default.
			SetContextMenu();
		}

		#region drawing state variables

		public bool Selected
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return selected;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				selected = value;
			}
		}
		public bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return visible;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				visible = value;
			}
		}



		#endregion

		#endregion

		#region contains, draw

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool Contains(PointF point)
		{
			// Returns true if the point lies on the committed line, or on the ghost line during a
			// whole-line drag, counting the pen width; any exception counts as a miss.
			try
			{
				Graphics g = Session.MetafileGraphics.Graphics;
				GraphicsPath rectangle = new GraphicsPath();
				// Only whole-line drags move the drawn line; during an end-bar drag the line stays
				// where it was committed.
				if (inHorizontalGhostMoveMode || inVerticalGhostMoveMode)
					rectangle.AddLine(this.ghostDrawingStartPoint, ghostDrawingEndPoint);
				else
					rectangle.AddLine(this.DrawingStartPoint, DrawingEndPoint);

				// Widening a path with no points is skipped.
				if (!rectangle.IsEmpty())
				{
					// The pen from GetPen is disposed here and in Draw, so every call to GetPen
					// must return a Pen the caller owns.
					using (Pen pen = GetPen())
					{
						// The pen width goes through Conv.ToHiMetrics before widening so the
						// widened band reflects the line's drawn thickness.
						pen.Width = Conv.ToHiMetrics(pen.Width);
						rectangle.Widen(pen);
					}
				}

				using (Pen hitTestPen = WizardPens.HitTestPen)
				{
					// The outline test with the hit-test pen adds tolerance around the widened
					// band, and IsVisible covers its inside.
					return (rectangle.IsOutlineVisible(point, hitTestPen, g) || 
						rectangle.IsVisible(point, g));
				}
			}
			catch
			{
				return false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Draw(Graphics g)
		{
			// Draws the line, its arrow head if the pen has a custom end cap, and the selection
			// markers on top when selected; the pen is disposed in the finally block.
			Pen pen = this.GetPen();
			try
			{
				#region plot

				float capLength = 0;
				float capWidth = 0;
				float capShift = 0;

				// A custom end cap is replaced by an arrow drawn by hand: with WidthScale 3 and a
				// pen width that converts to h himetrics, capLength is 3h*1.5 = 4.5h, capWidth is
				// 3h/1.5 = 2h and capShift is h.
				if (pen.EndCap == LineCap.Custom)
				{
					//store the cap-values in order to draw on our own
					float widthScale = ((System.Drawing.Drawing2D.AdjustableArrowCap)pen.CustomEndCap).WidthScale;
					capLength = widthScale * Conv.PointToHimetrics(pen.Width) * (float) 1.5;

					capWidth = widthScale * Conv.PointToHimetrics(pen.Width) / (float) 1.5;

					capShift = Conv.PointToHimetrics(pen.Width);

					// A flat cap stops GDI+ drawing its own head at the same end as the hand-drawn
					// arrow.
					pen.EndCap = LineCap.Flat;
				}

				// A whole-line drag draws the ghost position; every other case draws the committed
				// position.
				if (inHorizontalGhostMoveMode || inVerticalGhostMoveMode)
				{
					WizDrawingUtilities.DrawLine(g, pen, ghostDrawingStartPoint, ghostDrawingEndPoint, false);
				
					// capLength stays 0 unless a custom cap was found, so plain pens draw no
					// arrow; the arrow is filled with the pen's color.
					if (capLength != 0) //draw cap if they are set
						using (Brush blackBrush = new SolidBrush(pen.Color))
							WizDrawingUtilities.DrawEndArrowCap(g, blackBrush, ghostDrawingStartPoint, ghostDrawingEndPoint, capLength, capWidth, capShift);
				}
				else
				{
					WizDrawingUtilities.DrawLine(g, pen, DrawingStartPoint, DrawingEndPoint, false);
					if (capLength != 0) //draw cap if they are set
						using (Brush blackBrush = new SolidBrush(pen.Color))
							WizDrawingUtilities.DrawEndArrowCap(g, blackBrush, DrawingStartPoint, DrawingEndPoint, capLength, capWidth, capShift);
				}
				#endregion

				#region markup

				// Markers are drawn after the line so they sit on top of it.
				if (selected)
					this.DrawSelectionMarkers(g);
				#endregion
			}
			finally
			{
				if (pen != null)
					pen.Dispose();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void DrawSelectionMarkers(Graphics g)
		{
			try
			{
				// Places the markers at the ends of whatever line Draw is showing, ghost or
				// committed; nothing is drawn when not selected, and failures go to DrawingError
				// instead of propagating.
				if ((inHorizontalGhostMoveMode || inVerticalGhostMoveMode) && selected)
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[]{ghostDrawingStartPoint, ghostDrawingEndPoint});

				else if (!(inHorizontalGhostMoveMode || inVerticalGhostMoveMode) && selected)
					ObjectSelectionGraphics.DrawSelectionGhostPoints(g, new PointF[]{DrawingStartPoint, DrawingEndPoint});
			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}

		}

		#endregion

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool HitSelectionMarkers(PointF point, out AdornmentLineActions action)
		{
			// The start box is tested first, so when the two boxes overlap on a short line, a
			// click in the overlap starts a ChangeStartBar drag; both tests use the committed end
			// points.
			SizeF size = new SizeF(WizardAdornmentLine.HitMarkerRange, WizardAdornmentLine.HitMarkerRange);
			if (ObjectSelectionGraphics.ConvertPointToRect(DrawingStartPoint, size).Contains(point))
			{
				action = AdornmentLineActions.ChangeStartBar;
				return true;
			}
			else if (ObjectSelectionGraphics.ConvertPointToRect(DrawingEndPoint, size).Contains(point))
			{
				action = AdornmentLineActions.ChangeEndBar;
				return true;
			}

			action = AdornmentLineActions.None;
			return false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OverlapSelectionMarkers(RectangleF point)
		{
			// RectangleF.Contains(RectangleF) needs full containment, so this is true only when
			// the given rectangle encloses a whole marker box, not when it merely touches one.
			SizeF size = new SizeF(WizardAdornmentLine.HitMarkerRange, WizardAdornmentLine.HitMarkerRange);
			
			RectangleF startBarRect = ObjectSelectionGraphics.ConvertPointToRect(DrawingStartPoint,size);
			if (point.Contains(startBarRect))
				return true;

			RectangleF endBarRect = ObjectSelectionGraphics.ConvertPointToRect(DrawingEndPoint,size);
			if (point.Contains(endBarRect))
				return true;

			return false;
		}

		#region in place editor

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void DrawLabel(Graphics g, DrawLabelTypeEnum labelsToDraw)
		{
			try
			{
				// The label is hidden while the line is hidden and during any drag; drawing errors
				// go to DrawingError.
				if (!Visible || IsInGhostMoveMode)
					return;

				valueLabel.Draw(g);

			}
			catch (Exception e)
			{
				WizDrawingUtilities.DrawingError(e);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected IWizLabel DefaultLabel(LabelTypeEnum type, string lblText)
		{
			// New labels use the field color and DefaultContentAlignment, and get this line as
			// owner.
			return new CenteredWizLabel(type, this, lblText, WizColor.FieldColor, this.DefaultContentAlignment());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetLabelText()
		{
			// Text the user typed into the label is kept; only labels still showing generated text
			// are refreshed.
			if (!this.valueLabel.IsTextChanged)
			{
				try
				{
					this.valueLabel.Text = this.GetLabelText();
				}
				catch
				{
					// If formatting throws, the label keeps its previous text.
					return;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual string GetLabelText(double value = double.MaxValue, double pctValue = double.MaxValue)
		{
			System.Text.StringBuilder rvalue = new System.Text.StringBuilder();

			// double.MaxValue marks "not passed", so the stored numericalValue and percentValue
			// are used; MovingValue passes live drag values instead.
			double val = (value != double.MaxValue) ? value : this.numericalValue;
			double pct = (pctValue != double.MaxValue) ? pctValue : this.percentValue;

			// this is now to handle +/-0 cases
			string errorInCalc = string.Empty;
			// The percentage comes from CalculateValue: start 0 and end 5 give 5/0, which is
			// +Infinity and selects the zero-base message, while start 0 and end 0 give 0/0, which
			// is NaN and selects the other message.
			if (double.IsInfinity(pct))
				errorInCalc = Resources.Percent_Calculation_Error_0_Base;
			else if (double.IsNaN(pct))
				errorInCalc = Resources.Percent_Calculation_Error_Different_Signs;

			// Formatted up front; the combined branch swaps in the error text, while the
			// percent-only branch builds its own string.
			string pctNumFormatted = pctNumFormat.FormattedString(pct, true);

			if (valueInLabelText)
			{
				// Title comes first, and only when enabled and not empty.
				if (titleInLabelText && title != string.Empty)
					rvalue.Append(title);

				// With both parts and neither format set to NewLine, a title T gives T, two
				// spaces, the number, a newline, then the percentage; a NewLine format skips its
				// separator.
				if (showNumberCalculation && showPercentCalculation)
				{
					if (!string.IsNullOrEmpty(errorInCalc))
						pctNumFormatted = errorInCalc;
					if (rvalue.Length > 0 && !numFormat.NewLine)
						rvalue.Append("  ");
					rvalue.Append(this.numFormat.FormattedString(val, true));
					if (rvalue.Length > 0 && !pctNumFormat.NewLine)
						rvalue.Append("\n");

					rvalue.Append(pctNumFormatted);

				}
				else if (showNumberCalculation)
				{
					// Number only: two spaces separate it from a preceding title unless
					// numFormat.NewLine is set.
					if (rvalue.Length > 0 && !numFormat.NewLine)
						rvalue.Append("  ");
					rvalue.Append(this.numFormat.FormattedString(val, true));
				}
				else if (showPercentCalculation)
				{
					// Percent only: on a calculation error the error text replaces the percentage.
					if (rvalue.Length > 0 && !pctNumFormat.NewLine)
						rvalue.Append("\n");
					if (!string.IsNullOrEmpty(errorInCalc))
						rvalue.Append(errorInCalc);
					else
					{
						// A clone is changed so switching off brackets here doesn't alter the
						// shared pctNumFormat used elsewhere.
						NumberFormat pctFormat = (NumberFormat) pctNumFormat.Clone();
						pctFormat.ShowBrackets = false;
						rvalue.Append(pctFormat.FormattedString(pct, true));
					}
				}

			}
			else
				rvalue.Append(title);

			// A single leading newline is dropped so the label doesn't open with a blank line.
			if (rvalue.Length > 0 && rvalue[0] == '\n')
				rvalue.Remove(0, 1);

			return rvalue.ToString();
		}

		/// <summary>
		/// Hook for derived lines; the base does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void RefreshLabel()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void GetLabelRect(out ContentAlignment contentAlignment, out TextAlignment textAlignment, out RectangleF homeRect)
		{
			// Base defaults: centered alignment and an empty home rectangle, which
			// UpdateLinePosition passes straight to the label.
			contentAlignment = ContentAlignment.MiddleCenter;
			textAlignment = TextAlignment.Center;
			homeRect = RectangleF.Empty;
		}

        #endregion

		#region xxxFromModel

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void DefaultLineAppearance(ChartLineStyle defaultStyle)
		{
			// Takes the chart's default style with dark colors substituted, and shows the title
			// and the percentage but not the absolute change.
			this.Style = defaultStyle.GetDarkColorSubstituteWizLineStyle();
			defaultNumberFormat = true;
			showPercentCalculation = true;
			showNumberCalculation = false;
			titleInLabelText = true;
			valueInLabelText = true;
		}

		/// <summary>
		/// Hook that derived lines override; the base leaves the appearance unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DefaultLineAppearance(IChartPolicy chart)
		{
		}

		/// <summary>
		/// Hook for rebuilding state from the chart; the base does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Restore(IChartPolicy chart)
		{
		}
        #endregion

		/// <summary>
		/// Sets the adornment line status that lets the adornment methods know if the
		/// adornment does not need to be repositioned.  This method should be called
		/// in the event handling for the refresh event handler of the Graph Adornment 
		/// Manager.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetStatus(AdornmentLineStatus lineStatus)
		{}

		/// <summary>
		/// Base has no higher line to report and returns null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual WizardAdornmentLine GetHigherLine(ArrayList grwLines)
		{
			return null;
		}

		/// <summary>
		/// RepositionLine calls this after an end-bar change with the chart's growth lines; the
		/// base applies no forced offset.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void CalculateForcedOffset(ArrayList grwList)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool FromStartToEnd(ArrayList bars)
		{

			#region starting definitions to keep the function easy
			int firstColIndex;
			int lastColIndex;
			int startIndex;
			int endIndex;
			int startSegIndex;
			int endSegIndex;
			#endregion
	
			// On stacked charts the line spans the chart when its bars are the first and last
			// valid bars, in either direction; segments aren't compared.
			if (IsStacked)
			{
				firstColIndex = GetFirstValidBar(bars, true).ColumnIndex;
				lastColIndex = GetLastValidBar(bars, true).ColumnIndex;

				if ((startBar.ColumnIndex == firstColIndex && endBar.ColumnIndex == lastColIndex) ||
					(startBar.ColumnIndex == lastColIndex && endBar.ColumnIndex == firstColIndex))
					
					return true;
				else
					return false;
			}
			
			// Other charts compare against the pair the default search would choose, first by bar
			// column in either direction and then by segment index.
			this.CheckDefaultBarsAndSegments(bars, out startIndex, out endIndex, out 
				            startSegIndex, out endSegIndex);

			bool sameBars = (startBar.ColumnIndex == ((Bar) bars[startIndex]).ColumnIndex 
					&& endBar.ColumnIndex == ((Bar) bars[endIndex]).ColumnIndex)
				|| (startBar.ColumnIndex == ((Bar) bars[endIndex]).ColumnIndex 
					&& endBar.ColumnIndex == ((Bar) bars[startIndex]).ColumnIndex);

			if (!sameBars)
				return false;

			if (IsLineChart) 
			{
				// Line charts index VisibleSegments and bar charts VisibleBarSegments; both the
				// start and end indexes must match the default pair.
				if (((DataPointBar) startBar).VisibleSegments.IndexOf(startSegment) == startSegIndex)
					return (((DataPointBar) endBar).VisibleSegments.IndexOf(endSegment) == endSegIndex);
				else
					return false;
			}
			else
			{
				if (((ClusterBar) startBar).VisibleBarSegments.IndexOf(startSegment) == startSegIndex)
					return (((ClusterBar) endBar).VisibleBarSegments.IndexOf(endSegment) == endSegIndex);
				else 
					return false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CheckIfLineFromBeginToEnd(ArrayList bars, bool isInitializing)
		{
			// A line being initialized always counts as spanning the chart, since it starts on the
			// default pair.
			fromBeginToEnd = isInitializing || this.FromStartToEnd(bars);

			if (fromBeginToEnd)
			{
				// Backward only when spanning the chart and the start bar comes later in display
				// order: start DisplayOrder 4 and end 0 give true, 0 and 4 give false.
				if (this.StartBar.DisplayOrder > this.EndBar.DisplayOrder)
					allowBackward = true;
				else
					allowBackward = false;
			}
			else
				allowBackward = false;		

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void SetBoundaryPoints()
		{
			// Line charts anchor on the data point locations; bar charts anchor on the top center
			// of vertical bars and the center right of horizontal ones, using the whole bar when
			// stacked and the chosen segment otherwise.
			if (this.IsLineChart)
			{
				startPoint = startSegment.Location;
				endPoint = endSegment.Location;
			}
			else
			{
				if (this.IsVerticalChart)
				{
					if (this.IsStacked)
					{
						startPoint = GetBarPoint(this.StartBar, RectPointEnum.TopCenter);
						endPoint = GetBarPoint(this.EndBar, RectPointEnum.TopCenter);
					}
					else
					{
						startPoint = GetSegmentPoint((BarSegment) startSegment, RectPointEnum.TopCenter);
						endPoint = GetSegmentPoint((BarSegment) endSegment, RectPointEnum.TopCenter);
					}
				}
				else
				{
					if (this.IsStacked)
					{
						startPoint = GetBarPoint(this.StartBar, RectPointEnum.CenterRight);
						endPoint = GetBarPoint(this.EndBar, RectPointEnum.CenterRight);
					}
					else
					{
						startPoint = GetSegmentPoint((BarSegment) startSegment, RectPointEnum.CenterRight);
						endPoint = GetSegmentPoint((BarSegment) endSegment, RectPointEnum.CenterRight);
					}
				}
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual PointF GetBarPoint(Bar bar, RectPointEnum rectPointEnum)
		{
			// Finds the extreme corner across a bar's visible IBarSegment segments; a null bar, or
			// one without such segments, returns (0, 0), and an unlisted corner returns
			// PointF.Empty.
			PointF barPoint = new PointF();
			float maxY;
			float maxX;
			float minY;
			float minX;
			PointF segmentPoint;
			if (bar != null)
			{
				switch (rectPointEnum)
				{
					// Horizontal bars take the right-most TopRight corner and vertical bars the
					// top-most one; the strict comparison lets the first segment win ties.
					case RectPointEnum.TopRight:
						if (!this.IsVerticalChart)
						{
							maxX = float.MinValue;
							for (int resrow = 0; resrow <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; resrow ++)
							{
								if (((ClusterBar)bar).VisibleBarSegments[resrow] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[resrow]).CalculatePoint(RectPointEnum.TopRight);
									if (segmentPoint.X > maxX)
									{
										maxX = segmentPoint.X;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						else
						{
							minY = float.MaxValue;
							for (int i = 0; i <= ((ClusterBar)bar).VisibleBarSegments.Count - 1; i ++)
							{
								if (((ClusterBar)bar).VisibleBarSegments[i] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar)bar).VisibleBarSegments[i]).CalculatePoint(RectPointEnum.TopRight);
									if (segmentPoint.Y < minY)
									{
										minY = segmentPoint.Y;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						break;
					// Top-most TopCenter corner for either orientation, which is the top of the
					// whole stack.
					case RectPointEnum.TopCenter:
						minY = float.MaxValue;
						for (int row = 0 ; row <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; row ++)
						{
							if (((ClusterBar) bar).VisibleBarSegments[row] is IBarSegment)
							{
								segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[row]).CalculatePoint(RectPointEnum.TopCenter);
								if (segmentPoint.Y < minY)
								{
									minY = segmentPoint.Y;
									barPoint.X = segmentPoint.X;
									barPoint.Y = segmentPoint.Y;
								}
							}
						}
						break;
					// All three cases ask each segment for its TopLeft corner: vertical bars keep
					// the top-most one and horizontal bars the left-most one.
					case RectPointEnum.TopLeft:
					case RectPointEnum.CenterLeft:
					case RectPointEnum.MiddleCenter:
						if (this.IsVerticalChart)
						{
							minY = float.MaxValue;
							for (int resrow = 0; resrow <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; resrow ++)
							{
								if (((ClusterBar) bar).VisibleBarSegments[resrow] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[resrow]).CalculatePoint(RectPointEnum.TopLeft);
									if (segmentPoint.Y < minY)
									{
										minY = segmentPoint.Y;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						else
						{
							minX = float.MaxValue;
							for (int resrow = 0; resrow <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; resrow ++)
							{
								if (((ClusterBar) bar).VisibleBarSegments[resrow] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[resrow]).CalculatePoint(RectPointEnum.TopLeft);
									if (segmentPoint.X < minX)
									{
										minX = segmentPoint.X;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						break;
					// Right-most CenterRight corner, which is the end of a horizontal stack.
					case RectPointEnum.CenterRight:
						maxX = float.MinValue;
						for (int i = 0; i <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; i ++)
						{
							if (((ClusterBar) bar).VisibleBarSegments[i] is IBarSegment)
							{
								segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[i]).CalculatePoint(RectPointEnum.CenterRight);
								if (segmentPoint.X > maxX)
								{
									maxX = segmentPoint.X;
									barPoint.X = segmentPoint.X;
									barPoint.Y = segmentPoint.Y;
								}
							}
						}
						break;
					// Vertical bars keep the lowest BottomRight corner (largest Y) and horizontal
					// bars the right-most one.
					case RectPointEnum.BottomRight:
						if (this.IsVerticalChart)
						{
							maxY = float.MinValue;
							for (int resrow = 0; resrow <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; resrow ++)
							{
								if (((ClusterBar) bar).VisibleBarSegments[resrow] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[resrow]).CalculatePoint(RectPointEnum.BottomRight);
									if (segmentPoint.Y > maxY)
									{
										maxY = segmentPoint.Y;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						else
						{
							maxX = float.MinValue;
							for (int row = 0; row <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; row ++)
							{
								if (((ClusterBar) bar).VisibleBarSegments[row] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[row]).CalculatePoint(RectPointEnum.BottomRight);
									if (segmentPoint.X > maxX)
									{
										maxX = segmentPoint.X;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						break;
					// Both cases use each segment's BottomLeft corner: vertical bars keep the
					// lowest one and horizontal bars the left-most one.
					case RectPointEnum.BottomLeft:
					case RectPointEnum.BottomCenter:
						if (this.IsVerticalChart)
						{
							maxY = float.MinValue;
							for (int row = 0; row <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; row ++)
							{
								if (((ClusterBar) bar).VisibleBarSegments[row] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[row]).CalculatePoint(RectPointEnum.BottomLeft);
									if (segmentPoint.Y > maxY)
									{
										maxY = segmentPoint.Y;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						else
						{
							minX = float.MaxValue;
							for (int resrow = 0; resrow <= ((ClusterBar) bar).VisibleBarSegments.Count - 1; resrow ++)
							{
								if (((ClusterBar) bar).VisibleBarSegments[resrow] is IBarSegment)
								{
									segmentPoint = ((IBarSegment)((ClusterBar) bar).VisibleBarSegments[resrow]).CalculatePoint(RectPointEnum.BottomLeft);
									if (segmentPoint.X < minX)
									{
										minX = segmentPoint.X;
										barPoint.X = segmentPoint.X;
										barPoint.Y = segmentPoint.Y;
									}
								}
							}
						}
						break;
					default:
						return PointF.Empty;
				}
			}

			return barPoint;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual PointF GetSegmentPoint(BarSegment barSegment, RectPointEnum rectPointEnum)
		{
			PointF segmentPoint;
			// Forwards the corner to the segment's CalculatePoint; a null segment or an unlisted
			// corner gives PointF.Empty.
			if (barSegment != null)
			{
				switch (rectPointEnum)
				{
					case RectPointEnum.TopLeft:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.TopLeft);
						break;
					case RectPointEnum.TopRight:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.TopRight);
						break;
					case RectPointEnum.TopCenter:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.TopCenter);
						break;
					case RectPointEnum.CenterLeft:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.CenterLeft);
						break;
					case RectPointEnum.CenterRight:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.CenterRight);
						break;
					case RectPointEnum.BottomRight:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.BottomRight);
						break;
					case RectPointEnum.BottomLeft:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.BottomLeft);
						break;
					case RectPointEnum.BottomCenter:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.BottomCenter);
						break;
					case RectPointEnum.MiddleCenter:
						segmentPoint = barSegment.CalculatePoint(RectPointEnum.MiddleCenter);
						break;
					default:
						segmentPoint = PointF.Empty;
						break;
				}
			}
			else
				segmentPoint = PointF.Empty;
			return segmentPoint;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void CheckDefaultBarsAndSegments(ArrayList bars, out int StartIndex, out int EndIndex,
			out int StartSegIndex, out int EndSegIndex)
		{
			// Runs the same search as SetDefaultBarsAndSegments but only reports indexes, leaving
			// the line's bars and segments untouched so FromStartToEnd can compare against them.
			int barIndex, i, segmentCounter;

			StartIndex = 0;
			StartSegIndex = 0;
			EndIndex = 0;
			EndSegIndex = 0;
			
			if (IsLineChart)
			{
				// Bars are walked left to right, and for each visible segment of the first valid
				// bar the bars are walked from the last one back; the first later segment of the
				// same Series ends the search, giving the farthest-apart pair of that series.
				for (barIndex = 0; barIndex < bars.Count; barIndex++)
				{
					if (bars[barIndex] is DataPointBar && this.ValidBar((DataPointBar) bars[barIndex]))
					{
						for (segmentCounter = 0; segmentCounter < ((DataPointBar) bars[barIndex]).VisibleSegments.Count; segmentCounter++)
						{
							// In line charts the backward scan reaches the same bar (i >=
							// barIndex), while the bar-chart branches below stop before it (i >
							// barIndex).
							for (i = bars.Count - 1; i >= barIndex; i--)
							{
								if (bars[i] is DataPointBar && this.ValidBar((DataPointBar) bars[i]))
								{
									foreach (DataPointSegment segment in ((DataPointBar) bars[i]).VisibleSegments)
									{
										if (((DataPointBar) bars[barIndex]).VisibleSegments[segmentCounter] != segment && 
											((DataPointSegment) ((DataPointBar) bars[barIndex]).VisibleSegments[segmentCounter]).Series.Equals(segment.Series))
										{
											// Backward lines swap roles: the later bar found
											// becomes the start and the earlier one the end.
											if (allowBackward)
											{
												StartIndex = i;
												StartSegIndex = ((DataPointBar) bars[i]).VisibleSegments.IndexOf(segment);
												EndIndex = barIndex;
												EndSegIndex = segmentCounter;
											}
											else
											{
												EndIndex = i;
												EndSegIndex = ((DataPointBar) bars[i]).VisibleSegments.IndexOf(segment);
												StartIndex = barIndex;
												StartSegIndex = segmentCounter;
											}
											return;
										}
									}
								}
							}
						}
					}
				}
			}
			else 
			{
				if (IsStacked)
				{
					for (barIndex = 0; barIndex < bars.Count; barIndex++)
					{
						if (bars[barIndex] is StackedBar && this.ValidBar((StackedBar)bars[barIndex]))
						{
							// Stacked bars are searched from their last visible segment down,
							// unlike the other branches.
							for (segmentCounter = ((StackedBar)bars[barIndex]).VisibleBarSegments.Count - 1; 
								segmentCounter >= 0; segmentCounter--)
								for (i = bars.Count - 1; i > barIndex; i--)
								{
									if (bars[i] is StackedBar && this.ValidBar((StackedBar) bars[i]))
										foreach (BarSegment segment in ((StackedBar)bars[i]).VisibleBarSegments)
										{
											if (((StackedBar)bars[barIndex]).VisibleBarSegments[segmentCounter] != segment && 
												((BarSegment) ((StackedBar)bars[barIndex]).VisibleBarSegments[segmentCounter]).Series.Equals(segment.Series))
											{
												if (allowBackward)
												{
													StartIndex = i;
													StartSegIndex = ((StackedBar)bars[i]).VisibleBarSegments.IndexOf(segment);
													EndIndex = barIndex;
													EndSegIndex = segmentCounter;

												}
												else
												{
													EndIndex = i;
													EndSegIndex = ((StackedBar)bars[i]).VisibleBarSegments.IndexOf(segment);
													StartIndex = barIndex;
													StartSegIndex = segmentCounter;
												}
												return;
											}
										}
								}
						}
					}
				}
				else 
				{
					for (barIndex = 0; barIndex < bars.Count; barIndex++)
					{
						if (bars[barIndex] is ClusterBar && this.ValidBar((ClusterBar) bars[barIndex]))
						{
							for (segmentCounter = 0; 
								segmentCounter < ((ClusterBar)bars[barIndex]).VisibleBarSegments.Count; segmentCounter++)
								for (i = bars.Count - 1; i > barIndex; i--) 
								{
									if (bars[i] is ClusterBar && this.ValidBar((ClusterBar) bars[i]))
									{
										foreach (ClusterBarSegment segment in ((ClusterBar)bars[i]).VisibleBarSegments)
										{
											if (((ClusterBar)bars[barIndex]).VisibleBarSegments[segmentCounter] != segment && 
												((ClusterBarSegment) ((ClusterBar)bars[barIndex]).VisibleBarSegments[segmentCounter]).Series.Equals(segment.Series))
											{
												if (allowBackward)
												{
													StartIndex = i;
													StartSegIndex = ((ClusterBar)bars[i]).VisibleBarSegments.IndexOf(segment);
													EndIndex = barIndex;
													EndSegIndex = segmentCounter;
												}
												else
												{
													EndIndex = i;
													EndSegIndex = ((ClusterBar)bars[i]).VisibleBarSegments.IndexOf(segment);
													StartIndex = barIndex;
													StartSegIndex = segmentCounter;
												}
												return;
											}
										}
									}
								}
						}
					}
				}
			}

			// When no same-series pair exists, the first and last bars are used; with only one bar
			// the end segment index is the last segment, e.g. 3 segments give end index 2 and
			// start index 0.
			if (bars.Count > 0)
			{
				StartIndex = 0;
				EndIndex = bars.Count - 1;
				if (IsLineChart)
				{
					// The segment counts checked here come from the line's current startBar and
					// endBar, not from the first and last entries of bars.
					if (((DataPointBar) endBar).VisibleSegments.Count > 0 && ((DataPointBar) startBar).VisibleSegments.Count > 0)
					{
						EndSegIndex = (bars.Count == 1) ? ((DataPointBar) endBar).VisibleSegments.Count - 1 : 0;
						StartSegIndex = 0;
					}
				}
				else if (((ClusterBar)endBar).VisibleBarSegments.Count > 0 && ((ClusterBar)startBar).VisibleBarSegments.Count > 0)
				{
					EndSegIndex = (bars.Count == 1) ? ((ClusterBar)endBar).VisibleBarSegments.Count - 1 : 0;
					StartSegIndex = 0;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void CalculateLinePosition(IChartPolicy cp, Bar bar, Bar secondBar, ArrayList stackedBars)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool ValidBar(Bar bar)
		{
			// A line-chart bar is valid when it has visible segments.
			if (IsLineChart)
				return (bar as DataPointBar).VisibleSegmentsCount > 0;

			// Other bars must be of the expected kind, StackedBar or ClusterBar, and not
			// placeholders, and need visible segments either directly or on their Other bar.
			ClusterBar clusterBar;
			if (IsStacked)
				clusterBar = bar as StackedBar;
			else
				clusterBar = bar as ClusterBar;

			if (clusterBar == null || clusterBar.IsPlaceholderBar)
				return false;
			if (clusterBar.VisibleBarSegmentsCount > 0)
				return true;
			if (clusterBar.Other == null)
				return false;
			return clusterBar.Other.VisibleSegmentsCount > 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Bar GetBar(int colIndex, ArrayList bars)
		{
			// Returns the first valid bar in the given column, or null; foreach casts every entry
			// to the loop type, so all entries must be of the kind the chart type implies.
			if (IsLineChart)
			{
				foreach (DataPointBar bar in bars)
				{
					if (colIndex == bar.ColumnIndex && this.ValidBar(bar))
						return bar;
				}
			}
			else if (IsStacked)
			{
				foreach (StackedBar bar in bars)
				{
					if (colIndex == bar.ColumnIndex && this.ValidBar(bar))
						return bar;
				}
			}
			else
			{
				foreach (ClusterBar bar in bars)
				{
					if (colIndex == bar.ColumnIndex && this.ValidBar(bar))
						return bar;
				}
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public BarSegment GetFirstValidSegment(Bar bar)
		{
			try
			{
				// Returns the first non-null visible segment of a valid ClusterBar; any other bar,
				// or any exception, gives null.
				if (bar != null && bar is ClusterBar && this.ValidBar(bar))
				{
					foreach (BarSegment segment in (bar as ClusterBar).VisibleBarSegments)
					{
						if (segment != null)
							return segment;
					}
				}
			}
			catch
			{
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Initialize(IChartPolicy chart)
		{
			try
			{
				// Unsupported chart kinds hide the line and stop before touching bars; the chart
				// must implement IBarChartPolicy for every supported kind.
				chartType = GetChartType(chart);
				if (chartType == AdornmentLineChartTypes.NotSupported)
				{
					visible = false;
					return;
				}

				ArrayList bars = ((IBarChartPolicy) chart).BarsDisplayOrder;
				if (IsStacked)
				{
					// Stacked lines span the first and last valid bars, and stay hidden unless
					// both exist and have visible segments.
					startBar = GetFirstValidBar(bars, true);
					endBar = GetLastValidBar(bars, true);
					visible = false;
					if (startBar == null || endBar == null)
						return;
					CheckIfLineFromBeginToEnd(bars, true);
					if (startBar.VisibleSegments.Count <= 0 || endBar.VisibleSegments.Count <= 0)
						return;
					visible = true;
				}
				else
				{
					// Other charts use the default same-series pair and stay hidden when none is
					// found.
					visible = SetDefaultBarsAndSegments(bars);
					if (!visible)
						return;
					CheckIfLineFromBeginToEnd(bars, true);
				}

				// Order matters: boundary points feed DoCalculations and CalculateLinePosition,
				// which position the line from them; only after all three succeed is the status
				// Automatic.
				SetBoundaryPoints();
				DoCalculations(chart);
				CalculateLinePosition(chart, startBar, endBar, bars);
				LineStatus = AdornmentLineStatus.Automatic;
			}
			catch (Exception ex)
			{
				// Any failure is logged and hides the line.
				Shell.Logger.LogError("Problem initializing line", ex.Message);
				visible = false;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool UpdateLine(IChartPolicy chart, ArrayList bars, bool InsOrDelEmptyBar)
		{
			bool result = false;
			try
			{
				// Hidden until the refresh succeeds; the return value is the final visibility.
				visible = false;
				chartType = GetChartType(chart);
				if (IsStacked)
				{
					// The end the user just dragged keeps its column through GetBar, while the
					// other end follows GetStartBar or GetEndBar.
					switch (moveAction)
					{
						case AdornmentLineActions.ChangeStartBar:
							startBar = GetBar(startBar.ColumnIndex, bars);
							endBar = GetEndBar(bars, InsOrDelEmptyBar);
							break;
						case AdornmentLineActions.ChangeEndBar:
							startBar = GetStartBar(bars, InsOrDelEmptyBar);
							endBar = GetBar(endBar.ColumnIndex, bars);
							break;
						default:
							startBar = GetStartBar(bars, InsOrDelEmptyBar);
							endBar = GetEndBar(bars, InsOrDelEmptyBar);
							break;
					}

					if (startBar != null && endBar != null)
					{
						// Recomputes fromBeginToEnd and allowBackward before the points are set,
						// because they only change later picks; the line shows only when both bars
						// have visible segments.
						CheckIfLineFromBeginToEnd(bars, false);
						if (startBar.VisibleSegments.Count > 0 && endBar.VisibleSegments.Count > 0)
						{
							visible = true;
							SetBoundaryPoints();
							DoCalculations(chart);
							// Label text is refreshed after DoCalculations so it shows the new
							// values, and UpdateLinePosition runs last because it reads the final
							// drawing points.
							SetLabelText();
							CalculateLinePosition(chart, startBar, endBar, bars);
							UpdateLinePosition();
						}
					}
				}
				else
				{
					// Non-stacked lines become visible once both segments are found again.
					UpdateBarAndSegments(bars, InsOrDelEmptyBar);
					if (startSegment != null && endSegment != null)
					{
						visible = true;
						CheckIfLineFromBeginToEnd(bars, false);
						SetBoundaryPoints();
						DoCalculations(chart);
						SetLabelText();
						CalculateLinePosition(chart, startBar, endBar, bars);
						UpdateLinePosition();
					}
				}
				result = visible;
			}
			catch (Exception ex)
			{
				Shell.Logger.LogError("Problem updating line", ex.Message);
				visible = false;
				result = false;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual Bar GetFirstValidBar(ArrayList bars, bool ReadOnly = true)
		{
			// Returns the first bar of the kind the chart type expects that passes ValidBar, or
			// null.
			if (IsLineChart)
			{
				for (int i = 0; i < bars.Count; i++)
				{
					if (bars[i] is DataPointBar && this.ValidBar((DataPointBar) bars[i]))
						return (Bar) bars[i];
				}
			}
			else if (IsStacked)
			{
				for (int i = 0; i < bars.Count; i++)
				{
					if (bars[i] is StackedBar && this.ValidBar((StackedBar) bars[i]))
						return (Bar) bars[i];
				}
			}
			else
			{
				for (int i = 0; i < bars.Count; i++)
				{
					if (bars[i] is ClusterBar && this.ValidBar((ClusterBar) bars[i]))
						return (Bar) bars[i];
				}
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual Bar GetLastValidBar(ArrayList bars, bool ReadOnly = true)
		{
			// Mirror of GetFirstValidBar, scanning from the end.
			if (IsLineChart)
			{
				for (int i = bars.Count - 1; i >= 0; i--)
				{
					if (bars[i] is DataPointBar && this.ValidBar((DataPointBar) bars[i]))
						return (Bar) bars[i];
				}
			}
			else if (IsStacked)
			{
				for (int i = bars.Count - 1; i >= 0; i--)
				{
					if (bars[i] is StackedBar && this.ValidBar((StackedBar) bars[i]))
						return (Bar) bars[i];
				}
			}
			else
			{
				for (int i = bars.Count - 1; i >= 0; i--)
				{
					if (bars[i] is ClusterBar && this.ValidBar((ClusterBar) bars[i]))
						return (Bar) bars[i];
				}
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IBarSegment GetTopBarSegment(Bar bar)
		{
			// Picks the visible IBarSegment with the smallest TopCenter Y; the strict comparison
			// keeps the first one on ties, and null or no match gives null.
			IBarSegment topSegment = null;
			float minY = float.MaxValue;
			if (bar != null)
			{
				for (int i = 0; i <= bar.VisibleSegments.Count - 1; i++)
				{
					if (bar.VisibleSegments[i] is IBarSegment)
					{
						float y = ((IBarSegment) bar.VisibleSegments[i]).CalculatePoint(RectPointEnum.TopCenter).Y;
						if (y < minY)
						{
							minY = y;
							topSegment = (IBarSegment) bar.VisibleSegments[i];
						}
					}
				}
			}
			return topSegment;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private IBarSegment GetBottomBarSegment(Bar bar)
		{
			// Picks the segment with the largest BottomCenter Y; the >= comparison keeps the last
			// one on ties.
			IBarSegment bottomSegment = null;
			float maxY = float.MinValue;
			if (bar != null)
			{
				for (int i = 0; i <= bar.VisibleSegments.Count - 1; i++)
				{
					if (bar.VisibleSegments[i] is IBarSegment)
					{
						float y = ((IBarSegment) bar.VisibleSegments[i]).CalculatePoint(RectPointEnum.BottomCenter).Y;
						if (y >= maxY)
						{
							maxY = y;
							bottomSegment = (IBarSegment) bar.VisibleSegments[i];
						}
					}
				}
			}
			return bottomSegment;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Bar GetEndBar(ArrayList bars, bool InsOrDelEmptyBar)
		{
			// A missing end bar stays missing.
			if (endBar == null)
				return null;

			// After an empty bar is inserted or deleted, the bar now at the old display order is
			// used if valid.
			if (InsOrDelEmptyBar && this.ValidBar((Bar) bars[endBar.DisplayOrder]))
				return (Bar) bars[endBar.DisplayOrder];

			// A chart-spanning line re-snaps its end to the last valid bar, or to the first when
			// backward; otherwise the end stays on the same column, or null if that column has no
			// valid bar.
			if (fromBeginToEnd)
			{
				if (allowBackward)
					return GetFirstValidBar(bars, false);
				else
					return GetLastValidBar(bars, false);
			}
			return GetBar(endBar.ColumnIndex, bars);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private Bar GetStartBar(ArrayList bars, bool InsOrDelEmptyBar)
		{
			// Mirror of GetEndBar: a chart-spanning line re-snaps its start to the first valid
			// bar, or the last when backward.
			if (startBar == null)
				return null;

			if (InsOrDelEmptyBar && this.ValidBar((Bar) bars[startBar.DisplayOrder]))
				return (Bar) bars[startBar.DisplayOrder];

			if (fromBeginToEnd)
			{
				if (allowBackward)
					return GetLastValidBar(bars, false);
				else
					return GetFirstValidBar(bars, false);
			}
			return GetBar(startBar.ColumnIndex, bars);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual bool SetDefaultBarsAndSegments(ArrayList bars)
		{
			int barIndex, i, segmentCounter;

			// Sets the line's bars and segments to the farthest-apart same-series pair found by
			// the search described in CheckDefaultBarsAndSegments, and returns true when a usable
			// pair exists.
			if (IsLineChart)
			{
				for (barIndex = 0; barIndex < bars.Count; barIndex++)
				{
					if (bars[barIndex] is DataPointBar && this.ValidBar((DataPointBar) bars[barIndex]))
					{
						for (segmentCounter = 0; segmentCounter < ((DataPointBar) bars[barIndex]).VisibleSegments.Count; segmentCounter++)
						{
							for (i = bars.Count - 1; i >= barIndex; i--)
							{
								if (bars[i] is DataPointBar && this.ValidBar((DataPointBar) bars[i]))
								{
									foreach (DataPointSegment segment in ((DataPointBar) bars[i]).VisibleSegments)
									{
										if (((DataPointBar) bars[barIndex]).VisibleSegments[segmentCounter] != segment && 
											((DataPointSegment) ((DataPointBar) bars[barIndex]).VisibleSegments[segmentCounter]).Series.Equals(segment.Series))
										{
											// Backward lines take the later bar as start and the
											// earlier one as end.
											if (allowBackward)
											{
												endBar = (Bar) bars[barIndex];
												startBar = (Bar) bars[i];
												endSegment = (DataPointSegment) ((DataPointBar) bars[barIndex]).VisibleSegments[segmentCounter];
												startSegment = segment;
											}
											else
											{
												startBar = (Bar) bars[barIndex];
												endBar = (Bar) bars[i];
												startSegment = (DataPointSegment) ((DataPointBar) bars[barIndex]).VisibleSegments[segmentCounter];
												endSegment = segment;
											}
											startSegmentIsLineSeries = true;
											endSegmentIsLineSeries = true;
											return true;
										}
									}
								}
							}
						}
					}
				}
			}
			else 
			{
				for (barIndex = 0; barIndex < bars.Count; barIndex++)
				{
					if (bars[barIndex] is ClusterBar && this.ValidBar((ClusterBar) bars[barIndex]))
					{
						for (segmentCounter = 0; 
							segmentCounter < ((ClusterBar)bars[barIndex]).VisibleBarSegments.Count; segmentCounter++)
							for (i = bars.Count - 1; i >= barIndex; i--) 
							{
								if (bars[i] is ClusterBar && this.ValidBar((ClusterBar) bars[i]))
								{
									foreach (ClusterBarSegment segment in ((ClusterBar)bars[i]).VisibleBarSegments)
									{
										if (((ClusterBar)bars[barIndex]).VisibleBarSegments[segmentCounter] != segment && 
											((ClusterBarSegment) ((ClusterBar)bars[barIndex]).VisibleBarSegments[segmentCounter]).Series.Equals(segment.Series))
										{
											if (allowBackward)
											{
												EndBar = (Bar) bars[barIndex];
												StartBar = (Bar) bars[i];
												EndSegment = (ClusterBarSegment) ((ClusterBar)bars[barIndex]).VisibleBarSegments[segmentCounter];
												StartSegment = segment;
											}
											else
											{
												StartBar = (Bar) bars[barIndex];
												EndBar = (Bar) bars[i];
												StartSegment = (ClusterBarSegment) ((ClusterBar)bars[barIndex]).VisibleBarSegments[segmentCounter];
												EndSegment = segment;
											}
											return true;
										}
									}
								}
							}
					}
				}
			}

			// No pair found: fall back to the first and last bars, using the first segment of
			// each, or with one bar its first and last segments.
			if (bars.Count > 0)
			{
				endBar = (Bar) bars[bars.Count - 1];
				startBar = (Bar) bars[0];
				if (IsLineChart)
				{
					if (((DataPointBar) endBar).VisibleSegments.Count > 0 && ((DataPointBar) startBar).VisibleSegments.Count > 0)
					{
						if (bars.Count == 1)
						{
							// A single bar with fewer than two visible segments can't form a line.
							if ( ((DataPointBar) startBar).VisibleSegments.Count < 2) return false;
							endSegment = (DataPointSegment) ((DataPointBar) endBar).VisibleSegments[((DataPointBar) endBar).VisibleSegments.Count - 1];
						}
						else												 
							endSegment = (DataPointSegment) ((DataPointBar) endBar).VisibleSegments[0];
						startSegment = (DataPointSegment) ((DataPointBar) startBar).VisibleSegments[0];
						startSegmentIsLineSeries = true;
						endSegmentIsLineSeries = true;
					}
					
				}
				else if (((ClusterBar)endBar).VisibleBarSegments.Count > 0 && ((ClusterBar)startBar).VisibleBarSegments.Count > 0)
				{
					if (bars.Count == 1)
					{
						if (((ClusterBar)startBar).VisibleBarSegments.Count < 2) return false;
						endSegment = (BarSegment) ((ClusterBar)endBar).VisibleBarSegments[((ClusterBar)endBar).VisibleBarSegments.Count - 1];
					}
					else
						endSegment = (BarSegment) ((ClusterBar)endBar).VisibleBarSegments[0];
					startSegment = (BarSegment) ((ClusterBar)startBar).VisibleBarSegments[0];
				}
			}

			// Fails when any of the four ends is still missing.
			if (startBar == null || endBar == null || startSegment == null)
				return false;
			return endSegment != null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void UpdateStartBarAndSegment(ArrayList bars)
		{
			if (IsLineChart)
			{
				((DataPointBar) startBar).RefreshBarData();

				// Finds the start segment's position in the refreshed bar, then takes the segment
				// at that position from the bar with the same column in the new list.
				int startSegmentIndex = ((DataPointBar) startBar).VisibleSegments.IndexOf(startSegment);

				if (startSegmentIndex != -1)
				{
					foreach (DataPointBar bar in bars)
					{
						if (startBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
						{
							startBar = bar;
							startSegment = (DataPointSegment) ((DataPointBar) startBar).VisibleSegments[startSegmentIndex];
							// Line-chart bars can hold ClusterBarSegment entries, so the flag
							// records whether the chosen one is a line point.
							startSegmentIsLineSeries = !(startSegment is ClusterBarSegment);
							return;
						}
					}
				}
			}
			else
			{
				((ClusterBar) startBar).GetBarSegmentsForDisplay();

				// Bar charts match the old segment by RowIndex through GetBestSegmentMatch rather
				// than by reference.
				int startseg = ((ClusterBar)startBar).VisibleBarSegments.IndexOf(((ClusterBar)startBar).GetBestSegmentMatch(StartSegment.RowIndex, false));
				if (startseg != -1)
				{
					foreach (ClusterBar bar in bars)
					{
						if (startBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
						{
							startBar = bar;
							startSegment = (ClusterBarSegment)((ClusterBar)startBar).VisibleBarSegments[startseg];
							return;
						}

					}				
				}
			}

			// No match in the new bars clears both fields, which UpdateLine treats as a hidden
			// line.
			startBar = null;
			startSegment = null;
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void UpdateEndBarAndSegment(ArrayList bars)
		{
			int endSegmentIndex;

			if (IsLineChart)
			{
				((DataPointBar) endBar).RefreshBarData();

				// Mirror of the start-segment lookup; VisibleSegments is cast to ArrayList here,
				// so it must be one.
				endSegmentIndex = ((DataPointBar) endBar).VisibleSegments.IndexOf(endSegment);

				if (endSegmentIndex != -1)
				{
					foreach (DataPointBar bar in bars)
					{
						if (endBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
						{
							endBar = bar;
							endSegment = (DataPointSegment) ((ArrayList) ((DataPointBar) endBar).VisibleSegments)[endSegmentIndex];
							endSegmentIsLineSeries = !(endSegment is ClusterBarSegment);
							return;
						}
					}
				}
			}
			else
			{
				((ClusterBar) endBar).GetBarSegmentsForDisplay(); 
				int endseg = ((ClusterBar) endBar).VisibleBarSegments.IndexOf(((ClusterBar) endBar).GetBestSegmentMatch(EndSegment.RowIndex, false));

				if (endseg != -1)
				{
					foreach (ClusterBar bar in bars)
					{
						if (endBar.ColumnIndex == bar.ColumnIndex && this.ValidBar(bar))
						{
							endBar = bar;
							endSegment = (ClusterBarSegment) ((ClusterBar) endBar).VisibleBarSegments[endseg];
							return;
						}
					}
				}
			}

			// No match clears both end fields.
			endBar = null;
			endSegment = null;
			return;

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void UpdateBarAndSegments(ArrayList bars, bool InsOrDelEmptyBar)
		{
			// A line between chosen bars follows its segments into the new bar list; a
			// chart-spanning line, or any update after an empty bar was inserted or deleted,
			// re-picks the defaults.
			if (!fromBeginToEnd && !InsOrDelEmptyBar)
			{
				this.UpdateStartBarAndSegment(bars);
				this.UpdateEndBarAndSegment(bars);
			}
			else
				this.SetDefaultBarsAndSegments(bars);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void UpdateLinePosition()
		{	
			PointF tempMidPoint;
			// A hand-placed line keeps its midpoint: the first pass records the current midpoint,
			// an end-bar change drops it, and otherwise OffSet shifts by the gap, e.g. on a
			// vertical chart a recorded Y of 400 and a drawn Y of 460 add 60 to OffSet, bringing
			// the drawn midpoint back to 400.
			if (LineStatus == AdornmentLineStatus.Modified)
			{
				if (movedMidPoint.Equals(PointF.Empty))
					movedMidPoint = new PointF((DrawingEndPoint.X + DrawingStartPoint.X) / 2, (DrawingEndPoint.Y + DrawingStartPoint.Y )/ 2);
				if (moveAction == AdornmentLineActions.ChangeEndBar || moveAction == AdornmentLineActions.ChangeStartBar)
					movedMidPoint = PointF.Empty;
				else
				{
					// forcedOffset is zeroed before the midpoint is measured, so the shift is
					// computed from OffSet alone.
					forcedOffset = 0;
					tempMidPoint = new PointF((DrawingEndPoint.X + DrawingStartPoint.X) / 2, 
						(DrawingEndPoint.Y + DrawingStartPoint.Y) / 2);
					if (IsVerticalChart)
						OffSet += (tempMidPoint.Y - movedMidPoint.Y);
					else OffSet += (movedMidPoint.X - tempMidPoint.X);
				}
			}
			else if (moveAction == AdornmentLineActions.ChangeEndBar || moveAction == AdornmentLineActions.ChangeStartBar)
				movedMidPoint = PointF.Empty;
			else if (!movedMidPoint.Equals(PointF.Empty))
			{
				// An automatic line with a recorded midpoint is re-anchored using startPoint,
				// endPoint and OffSet only, then forcedOffset is cleared.
				if (IsVerticalChart)
				{
					tempMidPoint = new PointF((endPoint.X + startPoint.X) / 2, (endPoint.Y + startPoint.Y )/ 2 - OffSet);
					this.OffSet += (tempMidPoint.Y - movedMidPoint.Y);
				}
				else
				{
					tempMidPoint = new PointF((endPoint.X + startPoint.X) / 2 + OffSet, (endPoint.Y + startPoint.Y )/ 2);
					this.OffSet += (movedMidPoint.X - tempMidPoint.X);
				}

				forcedOffset = 0;
			}

			// A label the user moved stays put; otherwise it is recalculated and repositioned at
			// the home rectangle from GetLabelRect.
			if (valueLabel.Status != LabelStatusEnum.Moved)
			{
				RectangleF homeRect = RectangleF.Empty;
				ContentAlignment contentAlignment;
				TextAlignment textAlignment;
				this.GetLabelRect(out contentAlignment, out textAlignment, out homeRect);
				// The line alignment is applied only when the user has changed neither the label's
				// alignment nor its text.
				if ((!valueLabel.IsAlignmentChanged) && (!valueLabel.IsTextChanged))
					valueLabel.LineAlignment = textAlignment;
				valueLabel.Recalculate(homeRect, contentAlignment);

				valueLabel.Reposition(homeRect.Location);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void InvalidMoveAction()
		{
			// Cancels any drag by clearing all mode flags and the pending action.
			this.SetMovingState(AdornmentLineActions.None);
			moveAction = AdornmentLineActions.None;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool ValidMovingArea(PointF point, IChartPolicy chartPolicy)
		{
			// Whole-line drags only need the pointer inside the chart along the drag axis; end-bar
			// drags also keep the cross axis inside the inner margins, e.g. with margins 50 and
			// 900 on a vertical chart, X 30 is rejected; any other action is rejected.
			switch (moveAction)
			{
				case AdornmentLineActions.MoveUpDown:
					if (point.Y < 0|| point.Y > chartPolicy.Size.Height)
						return false;
					break;
				case AdornmentLineActions.MoveLeftRight:
					if (point.X < 0 || point.X > chartPolicy.Size.Width)
						return false;
					break;
				case AdornmentLineActions.ChangeStartBar:
				case AdornmentLineActions.ChangeEndBar:
					if (this.IsVerticalChart)
					{
						if (point.X < chartPolicy.LeftInnerMarginChartValue || point.X > chartPolicy.RightInnerMarginChartValue || point.Y <0
							|| point.Y > chartPolicy.Size.Height)
							return false;
					}
					else if (point.X < 0 || point.X > chartPolicy.Size.Width || point.Y < chartPolicy.TopInnerMarginChartValue
						|| point.Y > chartPolicy.BottomInnerMarginChartValue)
						return false;
					break;
				default:
					return false;
			}

			return true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void GhostSelectValidRect(PointF point, IChartPolicy chartPolicy, ArrayList bars)
		{
			// Searches from the first to the last valid bar for the bar or segment under the
			// pointer during an end-bar drag, storing it as the drag target and its outline; with
			// no hit, all three are cleared.
			int Startindex = bars.IndexOf(this.GetFirstValidBar(bars));
			int Endindex = bars.IndexOf(this.GetLastValidBar(bars));
			DataPointSegment segment = null;
			float offset;
			PointF start;
			PointF end;
			RectangleF barSpace;
			switch(chartType)
			{
				case AdornmentLineChartTypes.VerticalStacked:
				case AdornmentLineChartTypes.VerticalCascade:
					#region VerticalStacked
					for (int k = Startindex; k <= Endindex; k++)
					{
						Bar stackbar = (Bar) bars[k];
						// Stacked: the bar holding the other end is skipped, and only end-bar
						// drags can match at all.
						if (((moveAction == AdornmentLineActions.ChangeEndBar && k != bars.IndexOf(this.startBar))
							|| (moveAction == AdornmentLineActions.ChangeStartBar && k != bars.IndexOf(this.endBar)))
							&& stackbar != null && !((StackedBar) stackbar).IsPlaceholderBar)
						{
							start = this.GetBarPoint(stackbar, RectPointEnum.TopLeft);
							end = this.GetBarPoint(stackbar, RectPointEnum.TopRight);
							offset = 0;
							// The column is widened by half the inter-bar spacing on each side so
							// gaps count, unless bars are clustered by more than one: start X 100,
							// end X 140 and spacing 20 give a band from X 90 to 150.
							if (chartPolicy is IBarGaps && (chartPolicy as ICategoricalXAxis).XAxis != null)
								offset = (chartPolicy as ICategoricalXAxis).XAxis.InterBarSpacing((chartPolicy as IBarChartPolicy).BarsDisplayOrder.Count) / 2;

							if ((chartPolicy is IStackedClusterBarGaps) && ((IStackedClusterBarGaps) chartPolicy).ClusterByCount > 1)
								barSpace = new RectangleF(start.X, 0, end.X - start.X, chartPolicy.Size.Height);
							else
								barSpace = new RectangleF(start.X - offset, 0, offset * 2 + (end.X - start.X), chartPolicy.Size.Height);

							if (barSpace.Contains(point))
							{
								ghostRect = new RectangleF(((StackedBar) stackbar).Location,
									((StackedBar) stackbar).Size);
								movingToBar = stackbar;
								return;
							}
						}
					}
					break;
#endregion
				case AdornmentLineChartTypes.VerticalCluster:
					#region VerticalCluster
					// The segment holding the other end of the line can't be picked as the target.
					if (moveAction == AdornmentLineActions.ChangeEndBar)
						segment = this.startSegment;
					else
						segment = this.endSegment;
					for (int i = Startindex; i <= Endindex; i ++)
					{
						ClusterBar bar = (ClusterBar) bars[i];
						if (bar != null && !bar.IsPlaceholderBar)
						{
							for (int j = 0; j < bar.VisibleBarSegments.Count; j++)
							{
								if (segment != bar.VisibleBarSegments[j])
								{
									PointF topLeft = this.GetSegmentPoint((BarSegment)bar.VisibleBarSegments[j], RectPointEnum.TopLeft);
									PointF topRight = this.GetSegmentPoint((BarSegment)bar.VisibleBarSegments[j], 
										RectPointEnum.TopRight);
									// A hit anywhere in the full-height column under the segment
									// counts.
									RectangleF verticalSegmentExtent = new RectangleF(topLeft.X, 0, topRight.X - topLeft.X, chartPolicy.Size.Height);
									if (verticalSegmentExtent.Contains(point))
									{
										ghostRect = new RectangleF(((BarSegment) bar.VisibleBarSegments[j]).Location, 
											((BarSegment) bar.VisibleBarSegments[j]).Size);
										movingToBar = bar;
										movingToSegment = (Segment) bar.VisibleBarSegments[j];
										return;
									}
								}
							}
						}
					}

					break;
#endregion
				case AdornmentLineChartTypes.HorizontalCluster:
					#region HorizontalCluster
					if (moveAction == AdornmentLineActions.ChangeEndBar)
						segment = this.startSegment;
					else
						segment = this.endSegment;
					for (int i = Startindex; i <= Endindex; i ++)
					{
						ClusterBar bar = (ClusterBar) bars[i];
						if (bar != null && !bar.IsPlaceholderBar)
						{
							for (int j = 0; j < bar.VisibleBarSegments.Count; j++)
							{
								if (segment != bar.VisibleBarSegments[j])
								{
									PointF topLeft = this.GetSegmentPoint((BarSegment)bar.VisibleBarSegments[j], RectPointEnum.TopLeft);
									PointF bottomLeft = this.GetSegmentPoint((BarSegment)bar.VisibleBarSegments[j], 
										RectPointEnum.BottomLeft);
									// Horizontal clusters test a full-width band across the
									// segment's height.
									RectangleF horizontalSegmentExtent = new RectangleF(0, topLeft.Y, chartPolicy.Size.Width, bottomLeft.Y - topLeft.Y);
									if (horizontalSegmentExtent.Contains(point))
									{
										ghostRect = new RectangleF(((BarSegment) bar.VisibleBarSegments[j]).Location, 
											((BarSegment) bar.VisibleBarSegments[j]).Size);
										movingToBar = bar;
										movingToSegment = (Segment) bar.VisibleBarSegments[j];
										return;
									}
								}
							}
						}
					}

					break;
#endregion
				case AdornmentLineChartTypes.HorizontalStacked:
				case AdornmentLineChartTypes.HorizontalCascade:		
					#region HorizontalStacked
					for (int k = Startindex; k <= Endindex; k++)
					{
						Bar stackbar = (Bar) bars[k];
						if (((moveAction == AdornmentLineActions.ChangeEndBar && k != bars.IndexOf(this.startBar))
							|| (moveAction == AdornmentLineActions.ChangeStartBar && k != bars.IndexOf(this.endBar)))
							&& stackbar != null && !((StackedBar) stackbar).IsPlaceholderBar)
						{
							start = this.GetBarPoint(stackbar, RectPointEnum.TopLeft);
							end = this.GetBarPoint(stackbar, RectPointEnum.BottomLeft);
							offset = 0;
							if (chartPolicy is IBarGaps && (chartPolicy as ICategoricalXAxis).XAxis != null)
								offset = (chartPolicy as ICategoricalXAxis).XAxis.InterBarSpacing((chartPolicy as IBarChartPolicy).BarsDisplayOrder.Count) / 2;

							// Same gap widening as the vertical case, applied along Y.
							if ((chartPolicy is IStackedClusterBarGaps) && ((IStackedClusterBarGaps) chartPolicy).ClusterByCount > 1)
								barSpace = new RectangleF(0, start.Y, chartPolicy.Size.Width, end.Y - start.Y);
							else
								barSpace = new RectangleF(0, start.Y - offset, chartPolicy.Size.Width, offset * 2 + (end.Y - start.Y));

							if (barSpace.Contains(point))
							{
								ghostRect = new RectangleF(((StackedBar) stackbar).Location,
									((StackedBar) stackbar).Size);
								movingToBar = stackbar;
								return;
							}
						}
					}
					break;
#endregion
				case AdornmentLineChartTypes.VerticalLine:
					#region Line
					if (moveAction == AdornmentLineActions.ChangeEndBar)
						segment = this.startSegment;
					else
						segment = this.endSegment;
					for (int k = Startindex; k <= Endindex; k ++)
					{
						RectangleF rect;
						DataPointBar bar = (DataPointBar) bars[k];
						if (bar != null)
						{
							for (int j = 0; j < bar.VisibleSegments.Count; j++)
							{
								if (segment != bar.VisibleSegments[j])
								{
									rect = new RectangleF(((DataPointSegment) bar.VisibleSegments[j]).Location,
										((DataPointSegment) bar.VisibleSegments[j]).Size);
									// Line points are small, so their rectangle is grown by
									// LineHitRange before testing, and the grown rectangle becomes
									// the outline.
									rect.Inflate(LineHitRange, LineHitRange);
									if (rect.Contains(point))
									{
										this.ghostRect = rect;
										movingToBar = bar;
										movingToSegment = (Segment) bar.VisibleSegments[j];
										return;
									}
								}
							}
						}
					}

					break;
#endregion
				default:
					break;
			}

			// Nothing matched: clear the outline and both targets.
			this.ghostRect = RectangleF.Empty;
			movingToBar = null;
			movingToSegment = null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void RepositionLine(PointF point, IChartPolicy chartPolicy, ArrayList bars)
		{
			// Ends the drag by clearing its mode flag, and applies the result only when
			// lineCanBeDrawn is set.
			switch (moveAction)
			{
				case AdornmentLineActions.MoveUpDown:
					this.inVerticalGhostMoveMode = false;
					if (lineCanBeDrawn)
					{
						// The ghost line's midpoint becomes movedMidPoint, and ghostOffset
						// replaces OffSet rather than adding to it, so ghostOffset must hold the
						// full offset from startPoint.
						this.MovedMidPoint = new PointF((this.ghostDrawingEndPoint.X + this.ghostDrawingStartPoint.X) / 2, (this.ghostDrawingEndPoint.Y + this.ghostDrawingStartPoint.Y) / 2);
						this.OffSet = this.ghostOffset;
						this.ghostOffset = 0;
						this.lineCanBeDrawn = false;
						this.SetStatus(AdornmentLineStatus.Modified);
					}
					break;
				case AdornmentLineActions.MoveLeftRight:
					this.inHorizontalGhostMoveMode = false;
					if (lineCanBeDrawn)
					{
						this.MovedMidPoint = new PointF((this.ghostDrawingEndPoint.X + this.ghostDrawingStartPoint.X) / 2, (this.ghostDrawingEndPoint.Y + this.ghostDrawingStartPoint.Y) / 2);
						this.OffSet = this.ghostOffset;
						this.ghostOffset = 0;
						this.lineCanBeDrawn = false;
						SetStatus(AdornmentLineStatus.Modified);
					}
					break;
				case AdornmentLineActions.ChangeStartBar:
					this.inStartBarGhostMoveMode = false;
					if (lineCanBeDrawn)
					{
						// Stacked lines take the bar under the pointer, and other charts take the
						// bar and segment; the line is then rechecked, rebuilt by UpdateLine
						// (which keeps this end because moveAction is still ChangeStartBar) and
						// given forced offsets, so the chart must implement IGrowthLines.
						if (IsStacked)
							StartBar = this.MoveBar(point, chartPolicy, bars);
						else
							this.MoveBarAndSegment(point, chartPolicy, bars);
						this.CheckIfLineFromBeginToEnd(bars, false);
						UpdateLine(chartPolicy, bars, false);
						this.CalculateForcedOffset((chartPolicy as IGrowthLines).GrowthLines);
						this.lineCanBeDrawn = false;
					}
					break;
				case AdornmentLineActions.ChangeEndBar:
					this.inEndBarGhostMoveMode = false;
					if (lineCanBeDrawn)
					{
						// Mirror of the start-bar case for the end.
						if (IsStacked)
							EndBar = this.MoveBar(point, chartPolicy, bars);
						else
							this.MoveBarAndSegment(point, chartPolicy, bars);
						this.CheckIfLineFromBeginToEnd(bars, false);
						UpdateLine(chartPolicy, bars, false);
						this.CalculateForcedOffset((chartPolicy as IGrowthLines).GrowthLines);
						this.lineCanBeDrawn = false;
					}
					break;
				default:
					this.lineCanBeDrawn = false;
					break;
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void SetMovingState(AdornmentLineActions action)
		{
			// Each flag becomes true only for its own action, so at most one is set and None
			// clears them all.
			inVerticalGhostMoveMode = (action == AdornmentLineActions.MoveUpDown);

			inHorizontalGhostMoveMode = (action == AdornmentLineActions.MoveLeftRight);

			inStartBarGhostMoveMode = (action == AdornmentLineActions.ChangeStartBar);

			inEndBarGhostMoveMode = (action == AdornmentLineActions.ChangeEndBar);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected Bar MoveBar(PointF point, IChartPolicy chartPolicy, ArrayList bars)
		{
			// Returns the valid bar whose column band contains the point, skipping the bar at the
			// other end; with no hit it returns a new Bar built from startBar.
			int firstIndex = bars.IndexOf(this.GetFirstValidBar(bars));
			int lastIndex = bars.IndexOf(this.GetLastValidBar(bars ));
			Bar bar_Chosen;

			bar_Chosen = new Bar((IBar) this.startBar);
			RectangleF rect_Border = RectangleF.Empty;
			PointF start;
			PointF end;
			Bar tempBar;
			for (int i = firstIndex; i <= lastIndex; i++)
			{
				tempBar = (Bar) bars[i];
				if ((this.moveAction == AdornmentLineActions.ChangeEndBar && i != bars.IndexOf(this.startBar))
					|| (this.moveAction == AdornmentLineActions.ChangeStartBar && i != bars.IndexOf(this.endBar)
						&& tempBar != null && this.ValidBar(tempBar)))
				{
					if (IsVerticalChart)
					{
						start = this.GetBarPoint(tempBar, RectPointEnum.TopLeft);
						end = this.GetBarPoint(tempBar, RectPointEnum.TopRight);
						float offset = 0;
						if (chartPolicy is IBarGaps && (chartPolicy as ICategoricalXAxis).XAxis != null)
							offset = (chartPolicy as ICategoricalXAxis).XAxis.InterBarSpacing(
								(chartPolicy as IBarChartPolicy).BarsDisplayOrder.Count) / 2;

						// Same gap rule as GhostSelectValidRect: unless bars are clustered by more
						// than one, the band is widened by half the inter-bar spacing on each
						// side.
						if (!((chartPolicy is IStackedClusterBarGaps)) || ((IStackedClusterBarGaps) chartPolicy).ClusterByCount <= 1)
							rect_Border = new RectangleF(start.X - offset, 0, offset * 2 + (end.X - start.X), chartPolicy.Size.Height);
						else
							rect_Border = new RectangleF(start.X, 0, end.X - start.X, chartPolicy.Size.Height);
					}
					else
					{
						start = this.GetBarPoint(tempBar, RectPointEnum.TopLeft);
						end = this.GetBarPoint(tempBar, RectPointEnum.BottomLeft);
						float offset = 0;
						if (chartPolicy is IBarGaps && (chartPolicy as ICategoricalXAxis).XAxis != null)
							offset = (chartPolicy as ICategoricalXAxis).XAxis.InterBarSpacing((chartPolicy as IBarChartPolicy).BarsDisplayOrder.Count) / 2;

						if (!((chartPolicy is IStackedClusterBarGaps) && ((IStackedClusterBarGaps) chartPolicy).ClusterByCount > 1))
							rect_Border = new RectangleF(0, start.Y - offset, chartPolicy.Size.Width, offset * 2 + (end.Y - start.Y));
						else
							rect_Border = new RectangleF(0, start.Y, chartPolicy.Size.Width, end.Y - start.Y);

					}
					if (rect_Border.Contains(point))
					{
						bar_Chosen = tempBar;
						break;
					}
				}
			}
			return bar_Chosen;
			
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void MoveBarAndSegment(PointF point, IChartPolicy chartPolicy, ArrayList bars)
		{
			
			int firstBarIndex = bars.IndexOf(this.GetFirstValidBar(bars));
			int lastBarIndex = bars.IndexOf(this.GetLastValidBar(bars));

			DataPointBar bar;
			RectangleF segSpace;
			PointF start;
			PointF end;
			ClusterBar clbar;
			DataPointSegment refSegment;
			// The end being dragged is rebound; its current segment is skipped, and any action
			// other than an end-bar change returns without a change.
			bool movingEnd = this.moveAction == AdornmentLineActions.ChangeEndBar;

			if (movingEnd)
				refSegment = this.endSegment;
			else if (this.moveAction == AdornmentLineActions.ChangeStartBar)
				refSegment = this.startSegment;
			else
				return;

			//we are dealing with a Lines chart
			if (IsLineChart)
			{ 
				#region Line
				for (int i = firstBarIndex; i <= lastBarIndex; i++) 
				{
					bar = (DataPointBar) bars[i];

					if (bar != null)
					{
						for (int j = 0; j < bar.VisibleSegments.Count; j++)
						{
							if (refSegment != bar.VisibleSegments[j])
							{
								segSpace = new RectangleF(((DataPointSegment) bar.VisibleSegments[j]).Location,
									((DataPointSegment) bar.VisibleSegments[j]).Size);
								// Line points are inflated by LineHitRange, while
								// ClusterBarSegment entries in the same bar are tested at their
								// own size.
								if ( !(bar.VisibleSegments[j] is ClusterBarSegment))
									segSpace.Inflate(LineHitRange, LineHitRange);

								if (segSpace.Contains(point))
								{
									DataPointSegment hitSegment = (bar.VisibleSegments[j] is ClusterBarSegment) ? (ClusterBarSegment) bar.VisibleSegments[j] : (DataPointSegment) bar.VisibleSegments[j];
									if (movingEnd)
									{
										this.endSegment = hitSegment;
										this.endBar = (Bar) bars[i];
									}
									else
									{
										this.startSegment = hitSegment;
										this.startBar = (Bar) bars[i];
									}
									return;
								}
							}
						}
					}
				}

				return;
				#endregion
			}

			for (int i = firstBarIndex; i <= lastBarIndex; i++) 
			{
				clbar = (ClusterBar) bars[i];
				if (clbar != null && !clbar.IsPlaceholderBar)
					for (int j = 0; j < clbar.VisibleBarSegments.Count; j++)
						if (refSegment != clbar.VisibleBarSegments[j])
						{
							// Cluster segments are hit-tested with a full-height column on
							// vertical charts and a full-width band otherwise, as in
							// GhostSelectValidRect; no hit leaves the line unchanged.
							if (this.IsVerticalChart)
							{
								start = this.GetSegmentPoint((BarSegment) clbar.VisibleBarSegments[j], RectPointEnum.TopLeft);
								end = this.GetSegmentPoint((BarSegment) clbar.VisibleBarSegments[j], RectPointEnum.TopRight);
								segSpace = new RectangleF(start.X, 0, end.X - start.X, chartPolicy.Size.Height);
							}
							else
							{
								start = this.GetSegmentPoint((BarSegment) clbar.VisibleBarSegments[j], RectPointEnum.TopLeft);
								end = this.GetSegmentPoint((BarSegment) clbar.VisibleBarSegments[j], RectPointEnum.BottomLeft);
								segSpace = new RectangleF(0, start.Y, chartPolicy.Size.Width, end.Y - start.Y);
							}
							if (segSpace.Contains(point))
							{
								if (movingEnd)
								{
									endSegment = (ClusterBarSegment) clbar.VisibleBarSegments[j];
									endBar = (Bar) bars[i];
								}
								else
								{
									startSegment = (ClusterBarSegment) clbar.VisibleBarSegments[j];
									startBar = (Bar) bars[i];
								}
								return;
							}
						}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DrawPreview(Graphics g, RectangleF rect, Pen p)
		{
			// Draws a sample of the line with the given pen across the middle of rect,
			// anti-aliased; the old smoothing mode is restored on both the normal and the error
			// path.
			SmoothingMode oldSmooth = g.SmoothingMode;
			try
			{
				g.SmoothingMode = SmoothingMode.AntiAlias;

				PointF start = new PointF(rect.Location.X, rect.Location.Y + rect.Height/2);
				PointF end = new PointF(rect.Location.X + rect.Width, start.Y);

				WizDrawingUtilities.DrawLine(g,p,start,end, false);

				g.SmoothingMode = oldSmooth;
			}
			catch (Exception e)
			{
				g.SmoothingMode = oldSmooth;
				WizDrawingUtilities.DrawingError(e);
			}
		}





		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual Pen GetPen()
		{ 
			// Style must be set before any drawing; Draw and Contains dispose the returned pen.
			return Style.GetPen();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual Pen GetGhostPen()
		{
			// A new dashed pen in the field color that the caller owns and must dispose.
			return new Pen(WizColor.FieldColor.Color) {DashStyle = DashStyle.Dash};
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual MGCursor GetMovingCursor(AdornmentLineActions action)
		{
			switch (action)
			{
				case AdornmentLineActions.MoveUpDown:
					return MGCursor.SizeAll;
				case AdornmentLineActions.MoveLeftRight:
					return MGCursor.SizeAll;
				case AdornmentLineActions.ChangeStartBar:
				case AdornmentLineActions.ChangeEndBar:
					// End-bar drags move along the bar axis: left-right on vertical charts and
					// up-down otherwise.
					if (IsVerticalChart)
						return MGCursor.SizeWE;
					else return MGCursor.SizeNS;
				case AdornmentLineActions.InvalidAction:
					return MGCursor.No;
				default:
					return MGCursor.Default;
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual MGCursor CursorCheck(PointF pt)
		{
			// Base default; derived lines supply cursors for their own hot spots.
			return MGCursor.Default;			
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DrawGhostRect(Graphics g)
		{
			//draw the ghostRect if it is set
			if (!ghostRect.Equals(RectangleF.Empty) )
				ObjectSelectionGraphics.DrawSelectionGhostRect(g, ghostRect, MarkerRange, false);
		}




		#region getting endpoint info

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AdornmentLineChartTypes GetChartType(IChartPolicy chartP)
		{
			ChartSubTypeEnum chartType;
			// A null policy is treated as VerticalStacked.
			if (chartP != null)
			
				chartType = chartP.ChartType;
				
			else 
				return AdornmentLineChartTypes.VerticalStacked;

			switch(chartType)
			{
				case ChartSubTypeEnum.ThreeDHorizontalBarChartWizard:  
				case ChartSubTypeEnum.HorizontalBarChartWizard:
				case ChartSubTypeEnum.ThreeDVerticalBarChartWizard:
				case ChartSubTypeEnum.VerticalBarChartWizard:
				case ChartSubTypeEnum.ThreeDFloatingHorizontalBarChartWizard:
				case ChartSubTypeEnum.ThreeDFloatingHorizontalRangeBarChartWizard:
				case ChartSubTypeEnum.ThreeDFloatingVerticalBarChartWizard:
				case ChartSubTypeEnum.ThreeDFloatingVerticalRangeBarChartWizard:
				case ChartSubTypeEnum.ThreeDFloatingHorizontalBarChartWizard2dPlane:
				case ChartSubTypeEnum.ThreeDFloatingHorizontalRangeBarChartWizard2dPlane:
				case ChartSubTypeEnum.ThreeDFloatingVerticalBarChartWizard2dPlane:
				case ChartSubTypeEnum.ThreeDFloatingVerticalRangeBarChartWizard2dPlane:
				case ChartSubTypeEnum.HorizontalBarChartWizardWithTickMarks:
				case ChartSubTypeEnum.VerticalBarChartWizardWithTickMarks:
				case ChartSubTypeEnum.HorizontalOverlappingBarChartWizard:
				case ChartSubTypeEnum.VerticalOverlappingBarChartWizard:
					// Every plain bar kind maps to Vertical, whichever way its bars run, so these
					// lines always shift along Y.
					return AdornmentLineChartTypes.Vertical;
					

				case ChartSubTypeEnum.HorizontalLinesWizard:
				case ChartSubTypeEnum.VerticalLinesWizard:
					return AdornmentLineChartTypes.VerticalLine;
					
				case ChartSubTypeEnum.ThreeDHorizontalClustered2DWizard:
				case ChartSubTypeEnum.Horizontal2DClusteredWizard:
				case ChartSubTypeEnum.ThreeDVertical2DClusteredWizard:
				case ChartSubTypeEnum.Vertical2DClusteredWizard:
				case ChartSubTypeEnum.HorizontalRangeBarChartWizard:
					// Cluster, stacked and waterfall kinds use ChartOrientation to pick the
					// horizontal or vertical variant.
					if (chartP.ChartOrientation != ChartOrientation.Vertical)
						return AdornmentLineChartTypes.HorizontalCluster;
					else return AdornmentLineChartTypes.VerticalCluster; 

                case ChartSubTypeEnum.Threed2dPlaneStacked:
                case ChartSubTypeEnum.Threed2dPlane:
				case ChartSubTypeEnum.ThreeDHorizontalStacked:
				case ChartSubTypeEnum.HorizontalStacked:
				case ChartSubTypeEnum.ThreeDVerticalStacked:
				case ChartSubTypeEnum.VerticalStacked:
				case ChartSubTypeEnum.HorizontalRangeStackedBarChartWizard:
					if (chartP.ChartOrientation != ChartOrientation.Vertical)
						return AdornmentLineChartTypes.HorizontalStacked;
					else return AdornmentLineChartTypes.VerticalStacked;
							
				case ChartSubTypeEnum.ThreedWaterFallDeprecated:
				case ChartSubTypeEnum.WaterFall2DVertical:
				case ChartSubTypeEnum.WaterFall3dFlat2dAxesVertical:
				case ChartSubTypeEnum.WaterFall3dFlat3dAxesVertical:
				case ChartSubTypeEnum.WaterFall3dTerraced3dAxesVertical:
				case ChartSubTypeEnum.WaterFall3dTerraced3dAxesVerticalDeprecated:
					if (chartP.ChartOrientation != ChartOrientation.Vertical)
						return AdornmentLineChartTypes.HorizontalCascade;
					else return AdornmentLineChartTypes.VerticalCascade;

				// Any other kind is NotSupported, which Initialize turns into a hidden line.
				default:
					return AdornmentLineChartTypes.NotSupported;
			}
						
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual double CalculateValue(bool forcePercentCalculation)
		{
			double inval;
			double outval;
			// Stacked lines compare whole bars; during an end-bar drag the target bar replaces the
			// end being moved.
			if (IsStacked)
			{
				StackedBar inSBar = this.startBar as StackedBar;
				StackedBar outSBar = this.endBar as StackedBar;
				if (inEndBarGhostMoveMode)
					outSBar = this.MovingToBar as StackedBar;
				else if (inStartBarGhostMoveMode)
					inSBar = this.MovingToBar as StackedBar;

				if (this.chartType == AdornmentLineChartTypes.VerticalCascade || this.chartType == AdornmentLineChartTypes.HorizontalCascade)
				{
					// Cascade bars use PostiveStackedBarSegmentsTotal minus NegativeSegmentsTotal,
					// and other stacked bars use Total.
					inval = (inSBar.PostiveStackedBarSegmentsTotal - inSBar.NegativeSegmentsTotal);
					outval = (outSBar.PostiveStackedBarSegmentsTotal - outSBar.NegativeSegmentsTotal);
				}
				else
				{
					inval = inSBar.Total;
					outval = outSBar.Total;
				}
			}
			else
			{
				// Other charts compare the two segments' values, with the drag target standing in
				// for the moving end.
				Segment inSegment = this.startSegment;
				Segment outSegment = this.endSegment;
				if (inEndBarGhostMoveMode)
					outSegment = MovingToSegment;
				else if (inStartBarGhostMoveMode)
					inSegment = this.MovingToSegment;
				inval = inSegment.Value;
				outval = outSegment.Value;
			}


			// Returns the change out minus in, or that change divided by the absolute start: in 80
			// and out 100 give 20 or 0.25, and in -50 and out -25 give 25 or 0.5, so the sign
			// follows the direction of change.
			if (forcePercentCalculation)
				return (outval - inval) / System.Math.Abs(inval);
			else
				return (outval - inval);
		}
		#endregion

		/// <summary>
		/// Hook run by Initialize and UpdateLine after SetBoundaryPoints and before the label is
		/// refreshed; the base computes nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void DoCalculations(IChartPolicy chart)
		{

		}
	}
}
