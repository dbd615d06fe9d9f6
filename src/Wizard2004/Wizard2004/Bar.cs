using System;
using System.Text;
using System.Reflection;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using System.Collections;

namespace Wizard2004
{
	#region Bar
	/// <summary>
	/// The Bar class represents a column in a spreadsheet. 
	/// It contains a list of segments that correspond to cell values in that column
	/// Related objects:
	/// 		<see cref="Wizard2004.Segment"/>
	/// </summary>
	[Serializable]
	public class Bar : ICloneable, ISerializable, IBar, INamedRange, ICellData, IComparable
	{
		/// <summary>
		/// A visible bar of the given column, with no segments yet.
		/// </summary>
		public Bar(string name, int columnIndex)
			: this()
		{
			this.segmentList = new SortedList();
			this.visibleSegments = new ArrayList();
			this.name = name;
			this.columnIndex = columnIndex;
			this.visible = true;
		}

		public Bar()
		{
		}

        #region Member Variables
        protected string name;
        protected int columnIndex;
        protected bool visible;
        protected SortedList segmentList;
        protected ArrayList visibleSegments;
        protected double total;
        protected double absoluteTotal;
        protected double negativeTotal;
        protected double positiveTotal;
        protected int displayOrder;
        protected int barCount;
        protected bool horizontal;
        protected string namedRange;
        protected bool hasCustomData;
        private double barTotalStack;
        private SortTypeEnum sortType;
        private bool posReversed;

        #endregion

        #region Constructor
		/// <summary>
		/// Initializes a new instance of the Bar class from another bar.
		/// </summary>
		public Bar(IBar b)
		{
            // The empty list is replaced two lines later by a copy of the source bar's SortedList:
            // the copy holds the same segments, and adding or removing segments on either bar
            // leaves the other's list as it is. Visible segments start empty and totals start at
            // zero until RefreshBarData runs.
            this.segmentList = new SortedList();
            this.visibleSegments = new ArrayList();
            this.name = b.Name;
            this.columnIndex = b.ColumnIndex;
            this.segmentList = (SortedList)b.SegmentList.Clone();
            this.visible = b.Visible;
            this.namedRange = b.NamedRange;
            this.hasCustomData = b.HasCustomData;
            this.SegmentSort = b.SegmentSort;
		}

		/// <summary>
		/// A bar read back: its name, column index and visibility, with no segments yet.
		/// </summary>
		protected Bar(SerializationInfo info, StreamingContext content)
		{
			this.segmentList = new SortedList();
			this.visibleSegments = new ArrayList();
			this.name = info.GetString(Resources.name);
			this.columnIndex = info.GetInt32(Resources.ColIndex);
			this.visible = info.GetBoolean(Resources.visible);
		}

		#endregion

		#region ISerializable

		/// <summary>
		/// Writes the bar's version, name, column index and visibility.
		/// </summary>
		/// <param name="info">SerializationInfo</param>
		/// <param name="content">StreamingContext</param>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual void GetObjectData( SerializationInfo info, StreamingContext content )
		{
			try
			{
				// A version value is written first, ahead of the name, column index and
				// visibility.
				info.AddValue( Resources.ver, 0 );
                info.AddValue(Resources.name, name);
                info.AddValue(Resources.ColIndex, columnIndex);
                info.AddValue(Resources.visible, visible);
            }
			catch( SerializationException )
			{
				throw;
			}
		}

		#endregion

		#region Equals
		/// <summary>
		/// Check name, columnIndex and visibility
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual bool EqualsTo( object obj )
		{
			using( new EqLogger( typeof( Bar ) ) )
			{
				// obj is cast with 'as', so a non-Bar or null argument makes bar null and the next
				// line throws NullReferenceException.
				Bar bar = obj as Bar;
                EqLogger.Log(Resources.ver, this.name, bar.name );
                EqLogger.Log( Resources.ColIndex, (object)this.columnIndex, (object)bar.columnIndex );
                EqLogger.Log(Resources.visible, (object)this.visible, (object)bar.visible );
            }
            // The result comes from the EqLogger scope that has just closed, so it reflects the
            // three values logged above.
            return EqLogger.LastResult;
		}
		#endregion

		#region Clone
		/// <summary>
		/// Clone copy constructer implementation
		/// </summary>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual object Clone()
		{
            return new Bar(this);
		}

		#endregion

		#region Horizontal
		/// <summary>
		/// Does this bar display horizontally.
		/// </summary>
		public virtual bool Horizontal 
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.horizontal; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.horizontal = value; }
		}

		#endregion

		#region ObjectKey
		/// <summary>
		/// The Bar's Object Key
		/// </summary>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public string ObjectKey
		{
			// The key is the column index as text, so two bars with the same column index share a
			// key.
			get { return this.columnIndex.ToString( ); }
		}
		#endregion

		#region HasDrawableData Method
		/// <summary>
		/// Returns true if this bar is visible and has visible segments.
		/// </summary>
		/// <returns></returns>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual bool HasDrawableData()
		{
            // VisibleSegments is filled only by RefreshBarData, so this stays false until that has
            // run.
            return this.visible && this.visibleSegments.Count > 0;
		}

		#endregion

		#region CalculateBarTotals
		/// <summary>
		/// This sub-routine calulates Bar Segment totals that are used in all types of charts
		/// </summary>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual void CalculateBarTotals(  )
		{
			// All totals are rebuilt from scratch, so the method can be called repeatedly; with no
			// visible segments every total is zero.
			double totalOrAbsTotal = 0;
            this.total = 0;
            this.absoluteTotal = 0;
            this.positiveTotal = 0;
            this.negativeTotal = 0;
            for (int j = 0; j < visibleSegments.Count; j++)
            {
                ISegment s = (ISegment)visibleSegments[j];
                IBarSegment bs = this.visibleSegments[j] as IBarSegment;
                // A StackedBar counts only IBarSegment entries; other bars count every visible
                // segment.
                if (bs == null && this is StackedBar)
                {
                    continue;
                }
                total += s.Value;
                if (bs != null && bs.IsInOther)
                {
                    totalOrAbsTotal += s.Value;
                }
                else
                {
                    absoluteTotal += Math.Abs(s.Value);
                }
                // Zero is counted in the negative branch but adds nothing, so negativeTotal holds
                // the magnitude of negatives only. Example: values 4, -2, 0 give total 2,
                // positiveTotal 4, negativeTotal 2.
                if (s.Value > 0)
                {
                    positiveTotal += s.Value;
                }
                else
                {
                    negativeTotal += Math.Abs(s.Value);
                }
            }
            // Segments marked IsInOther are summed with their signs and only the magnitude of that
            // sum is added, so "other" values that cancel out contribute little. Example: other
            // segments 5 and -3 add 2, while two ordinary segments 5 and -3 add 8.
            this.absoluteTotal += Math.Abs(totalOrAbsTotal);
		}

		#endregion

		#region ShouldSerialize
		/// <summary>
		/// Check for any changes to this bar that should be serialized
		/// </summary>
		/// <returns></returns>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public bool ShouldSerialize( )
		{
            // Checks run from the least specific type to the most specific; any setting that
            // differs from its default returns true as soon as it is found. A bar that is not a
            // CascadeBar and matches no earlier check returns false.
            if (this.Visible == false) return true;

            DataPointBar dataPointBar = this as DataPointBar;
            if (dataPointBar != null)
            {
                if (dataPointBar.DataTableFormat != DataTableFormatEnum.Hidden) return true;
                if (dataPointBar.IncludeBarLabel == false) return true;
                if (dataPointBar.Label.ShouldSerialize() == true) return true;
            }

            ClusterBar clusterBar = this as ClusterBar;
            if (clusterBar != null)
            {
                if (clusterBar.IsPlaceholderBar == true) return true;
                if (clusterBar.IncludeInSort != true) return true;
            }

            ICustomStyle cstyle = this as ICustomStyle;
            if (cstyle != null)
            {
                if (cstyle.Style.IsColorCustom == true) return true;
                // This cast assumes every ICustomStyle bar exposes an AreaStyle; any other style
                // type throws InvalidCastException.
                if (((AreaStyle)cstyle.Style).IsPatternCustom == true) return true;
            }

            StackedBar sb = this as StackedBar;
            if (sb != null)
            {
                if (sb.IncludePositiveTotalLabel == true && sb.LabelTotal.ShouldSerialize()) return true;
                if (sb.IncludeNegativeTotalLabel == true && sb.LabelNegTotal.ShouldSerialize() == true) return true;
            }

            CascadeBar cascadeBar = this as CascadeBar;
            if (cascadeBar == null) return false;
            if (cascadeBar.IsTotalCascadeBar == true) return true;
            if (cascadeBar.PreviousBar != null) return true;
            return cascadeBar.RemovePreviousBar;
		}

		#endregion

		#region ResetDataTableForBar
		/// <summary>
		/// Resets the data table settings of this bar. Does nothing by default.
		/// </summary>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual void ResetDataTableForBar()
		{
		}

		#endregion

		#region RefreshBarData
		/// <summary>
		/// Packs the Visible segments in this Bar.
		/// </summary>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual void RefreshBarData()
		{
			IEnumerator e = null;
			ISegment s = null;
            // A new list is assigned instead of clearing the old one, so callers still holding the
            // previous VisibleSegments list keep the old contents.
            this.visibleSegments = new ArrayList();
            e = this.segmentList.Values.GetEnumerator();
            try
            {
                while (e.MoveNext())
                {
                    s = (ISegment)e.Current;
                    // Segments whose series is hidden are dropped first; of the rest, only the
                    // Hidden and GraphAndTable data table formats are kept.
                    if (s.Series.Visible == false)
                    {
                        continue;
                    }
                    if (s.Series.DataTableFormat == DataTableFormatEnum.Hidden || s.Series.DataTableFormat == DataTableFormatEnum.GraphAndTable)
                    {
                        this.visibleSegments.Add(s);
                    }
                }
            }
            finally
            {
                IDisposable disposable = e as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
            }
            // Segments are put in ascending row order before totals are computed, so later drawing
            // code sees them in row order regardless of key order in the SortedList.
            this.visibleSegments.Sort(new RowComparer(MGSortOrder.Ascending));
            this.CalculateBarTotals();
		}
		#endregion

		#region ColumnIndex
		/// <summary>
		/// Bar's column index
		/// </summary>
		public int ColumnIndex
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.columnIndex; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.columnIndex = value; }
		}
		#endregion
		#region RowIndex
		/// <summary>
		/// Bar's row index
		/// </summary>
		public int RowIndex
		{
			// A bar spans a whole column, so the row index is always 0 and assignments are
			// ignored.
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return 0; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { }
		}
		#endregion
		#region Visible
		/// <summary>
		/// Visible
		/// </summary>
		public bool Visible
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.visible; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.visible = value; }
		}
		#endregion
		#region Name
		/// <summary>
		/// Name
		/// </summary>
		public string Name
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.name; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.name = value; }
		}
		#endregion
		#region Text
		/// <summary>
		/// Text
		/// </summary>
		public string Text
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.name; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.name = value; }
		}
		#endregion
		#region Description
		/// <summary>
		/// Description
		/// </summary>
		public string Description
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)]
			get
			{
				StringBuilder sb = new StringBuilder( this.name );
				// Spaces in the name are replaced before the column suffix is appended, so the
				// suffix itself is not changed.
				sb.Replace( Resources.space, Resources.plus );
				sb.Replace( Resources.spaceParen, Resources.plusParen );
				sb.Append( string.Format( Resources.barCol, Resources.Col, this.columnIndex ) );
				return sb.ToString();
			}
		}
		#endregion
		#region SegmentList
		/// <summary>
		/// SegmentList
		/// </summary>
		public System.Collections.SortedList SegmentList
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.segmentList; }
		}
		#endregion
		#region VisibleSegments
		/// <summary>
		/// VisibleSegments
		/// </summary>
		public virtual System.Collections.ArrayList VisibleSegments
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.visibleSegments; }
		}
		#endregion
		#region VisibleSegmentsCount
		/// <summary>
		/// Number of visible segments in this bar
		/// </summary>
		public virtual int VisibleSegmentsCount
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)]
			get
			{
				return this.visibleSegments.Count;
			}
		}
		#endregion

		#region ClearSegmentList
		/// <summary>
		/// ClearSegmentList
		/// </summary>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual void ClearSegmentList( )
		{
			// Only the lists are cleared; totals keep their last values until CalculateBarTotals
			// or RefreshBarData runs again.
			this.segmentList.Clear( );
			this.visibleSegments.Clear( );
		}
		#endregion
		#region AddSegmentToBar
		/// <summary>
		/// AddSegmentToBar
		/// </summary>
		/// <param name="sgmt">sgmt</param>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public virtual void AddSegmentToBar( ISegment sgmt )
		{
            // Removing first lets a segment with an existing key replace the old one instead of
            // throwing, as SortedList.Add does on duplicate keys.
            if (this.segmentList.Contains(sgmt.Key) == true)
            {
                segmentList.Remove(sgmt.Key);
            }
            segmentList.Add(sgmt.Key, sgmt);
            // The segment is told its owning bar after insertion, so it always points at the bar
            // whose list holds it.
            sgmt.SetBar(this);
        }

		#endregion

		#region PrevBarsTotals
		/// <summary>
		/// PrevBarsTotals
		/// </summary>
		public double PrevBarsTotals
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.barTotalStack; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.barTotalStack = value; }
		}
		#endregion
		#region SegmentSort
		/// <summary>
		/// SegmentSort
		/// </summary>
		public SortTypeEnum SegmentSort
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.sortType; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.sortType = value; }
		}
		#endregion
		#region PositiveNumbersReversedOrder
		/// <summary>
		/// PositiveNumbersReversedOrder
		/// </summary>
		public bool PositiveNumbersReversedOrder
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.posReversed; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.posReversed = value; }
		}

		#endregion
		#region AbsoluteTotal
		/// <summary>
		/// Total
		/// </summary>
		public double AbsoluteTotal
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.absoluteTotal; }
		}
		#endregion
		#region Total
		/// <summary>
		/// Total
		/// </summary>
		public double Total
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.total; }
		}
		
		#endregion
		#region PositiveSegmentsTotal
		/// <summary>
		/// PositiveSegmentsTotal
		/// </summary>
		public double PositiveSegmentsTotal
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.positiveTotal; }
		}
		
		#endregion
		#region NegativeSegmentsTotal
		/// <summary>
		/// NegativeSegmentsTotal
		/// </summary>
		public double NegativeSegmentsTotal
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.negativeTotal; }
		}
		
		#endregion
		#region DisplayOrder
		/// <summary>
		/// DisplayOrder
		/// </summary>
		public int DisplayOrder
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return displayOrder; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { displayOrder = value; }
		}
		#endregion
		#region BarCount
		/// <summary>
		/// BarCount
		/// </summary>
		public int BarCount
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return barCount; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { barCount = value; }
		}
		#endregion
		#region CompareTo
		/// <summary>
		/// Compare or CompareTo Method.
		/// </summary>
		/// <param name="obj">An object to compare to</param>
		/// <returns>comparison of the column index of this and obj, 
		/// or 0 if obj is not a bar</returns>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public int CompareTo( object obj )
		{
            // Bars are ordered by column index only; any non-IBar object compares as equal.
            if (obj is IBar)
            {
                IBar b = (IBar)obj;
                return columnIndex.CompareTo(b.ColumnIndex);
            }
            return (0);
        }
    #endregion

        #region HasCustomData
        public bool HasCustomData
        {
            [Obfuscation(Exclude = true, ApplyToMembers = false)] get { return this.hasCustomData; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.hasCustomData = value; }
		}

		#endregion
		#region NamedRange
		public string NamedRange
		{
			[Obfuscation(Exclude=true, ApplyToMembers=false)] get { return this.namedRange; }
			[Obfuscation(Exclude=true, ApplyToMembers=false)] set { this.namedRange = value; }
		}
		#endregion

		/// <summary>
		/// String representation of Bar
		/// </summary>
		/// <returns>Bar name and column index</returns>
		[Obfuscation(Exclude=true, ApplyToMembers=false)]
		public override string ToString()
		{
			return Description.ToString( );
        }
    }
    #endregion // Bar Class
}
