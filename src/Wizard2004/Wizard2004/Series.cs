using System;

using System.Drawing;
using System.Xml.Linq;
using System.Runtime.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Text;

namespace Wizard2004
{
	/// <summary>
	/// Base class for any "collection" of segments.
	/// A series is a collection of segment collections.
	/// This class should not be constructed directly, use instead one of its derived classes, in
	/// particular:
	/// - BarChartSeries
	/// - LineSeries
	/// - PieSeries
	/// - StackedBarSeries
	/// </summary>
	[Serializable]
	public class Series : ICloneable, ISerializable, ISeries, INamedRange, IDataTableEntryParent, ICellData
	{
		/// <summary>
		/// A visible series of the given row, included in totals, with no custom font.
		/// </summary>
		public Series(string name, int rowIndex)
			: this()
		{
			this.name = name;
			this.rowIndex = rowIndex;
			this.customFont = new DefaultFontWithAttributes();
		}

		#region Object information related members

		/// <summary>
		/// Basic "copy" constructor used when cloning a series.
		/// </summary>
		/// <param name="ser"></param>
		protected Series(Series ser)
		{
			this.visibleSegments = new ArrayList();
			// Only the containers are new here. Segments are not copied, so a clone starts with no
			// segments and no visible segments until they are added and RefreshSeriesData runs.
			this.segmentList = new SortedList();

			this.rowIndex = ser.rowIndex;
			this.customSortOrder = -1;

			this.segmentList = new SortedList();

			this.dataTableFormat = ser.dataTableFormat;
			this.visible = ser.visible;
			this.name = ser.name;
			this.namedRange = ser.NamedRange;
			this.hasCustomData = ser.hasCustomData;
			this.customSortOrder = ser.customSortOrder;
			this.includeInTotal = ser.includeInTotal;
			// CustomFont is cloned so the two series never share one font object. This line throws
			// if the source series has no CustomFont.
			this.CustomFont = (DefaultFontWithAttributes)ser.CustomFont.Clone();

			if (ser.dataTableEntry != null)
			{
				this.dataTableEntry = (DataTableSeries)ser.dataTableEntry.Clone();
				// The cloned entry would otherwise still point at the source series as its parent.
				this.dataTableEntry.Parent = this;
			}
			else
			{
				// Every series keeps a data-table entry, so other members can read dataTableEntry
				// without a null check.
				this.dataTableEntry = new DataTableSeries(this);
			}
		}

		protected int rowIndex;
		protected String name;
		protected bool visible;
		/// <summary>
		/// The Visible property for a Series.
		/// </summary>
		public virtual bool Visible
		{
			set
			{
				visible = value;
			}
			get
			{
				return visible;
			}
		}

		/// <summary>
		/// The SeriesIsVisible property fore a Series
		/// <remarks>Rational for having both Visible and SeriesIsVisible: In selected derived
		/// classes, like BarChartSeries for example, we need to be able to override the "Visible"
		/// property. For example, a BarChartSeries could be visible (SeriesIsVisible) but no
		/// segments belonging to the series would be visible. That wouldn't return "TRUE" for
		/// the Visible property.
		/// </remarks>
		/// </summary>
		public bool SeriesIsVisible
		{
			// This property sets the same field as Visible, but it is not virtual. It reports the
			// series flag even when a derived class overrides Visible.
			set
			{
				visible = value;
			}
			get
			{
				return visible;
			}
		}

		protected DataTableFormatEnum dataTableFormat;
		protected DataTableSeries dataTableEntry;
		protected bool includeInTotal;

		/// <summary>
		/// The Series constructor.
		/// </summary>
		public Series()
		{
			// By default a new series is visible and included in totals. ShouldSerialize treats
			// these values as the defaults.
			includeInTotal = true;
			visible = true;

			this.visibleSegments = new ArrayList();
			this.segmentList = new SortedList();

			// A row index of -1 means no row has been assigned yet. ObjectKey is then "-1", and
			// Description shows row 0.
			this.rowIndex = -1;
			this.customSortOrder = -1;
            dataTableEntry = new DataTableSeries(this);
			segmentList = new SortedList();
		}

		/// <summary>
		/// A series read back, included in totals, with no segments and no custom font yet: its
		/// name, visibility, data table format and entry, and row.
		/// </summary>
		protected Series(SerializationInfo info, StreamingContext content)
		{
			includeInTotal = true;
			this.customFont = new DefaultFontWithAttributes();
			this.visibleSegments = new ArrayList();
			this.segmentList = new SortedList();
			this.customSortOrder = -1;
			this.name = info.GetString("Name");
			this.visible = info.GetBoolean("Visible");
			this.dataTableFormat = (DataTableFormatEnum)info.GetValue("MainWindowDataTableFormat", typeof(DataTableFormatEnum));
			this.rowIndex = info.GetInt32("RowIndex");
			this.dataTableEntry = (DataTableSeries)info.GetValue("DataTableEntry", typeof(DataTableSeries));
		}

		/// <summary>
		/// ISerializable interface method.  This method is used when saving the file to disk.
		/// </summary>
		/// <param name="info"></param>
		/// <param name="content"></param>
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.Demand,SerializationFormatter=true)]
		public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// The version number is written with the data so readers can tell which fields to
				// expect.
				info.AddValue("Version", 3);
				info.AddValue("Name", name);
				info.AddValue("Visible", visible);
				
                info.AddValue("MainWindowDataTableFormat", dataTableFormat);
				info.AddValue("RowIndex", rowIndex);

                info.AddValue("DataTableEntry", dataTableEntry);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}

		/// <summary>
		/// Basic compare method used to determine whether two Series are equal.
		/// Need to check Series properties as well as the segments.
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public virtual bool EqualsTo(Object obj)
		{
			Series ser;

			ser = obj as Series;


			using ( EqLogger logger = new EqLogger( typeof(Series) ) )
			{
				EqLogger.Log("Series.name", name, ser.name);
				EqLogger.Log("Series.visible", Visible, ser.Visible);
				
				EqLogger.Log("Series.datatableFormat", dataTableFormat, ser.dataTableFormat);
				EqLogger.Log("Series.rowIndex", rowIndex, ser.rowIndex);

				// The data-table entry counts toward equality only when the format shows a table.
				// In ChartOnly mode two series can be equal even if their entries differ.
				if( dataTableFormat == DataTableFormatEnum.GraphAndTable ||
					dataTableFormat == DataTableFormatEnum.Table )
				{
					EqLogger.Log("Series.dataTableEntry", dataTableEntry, ser.dataTableEntry);
				}
			}
			// The result is the outcome recorded by the logger for this comparison.
			return EqLogger.LastResult;
		}

		/// <summary>
		/// ICloneable interface method.  Shallow copies the CObject.  Returns new Series.
		/// </summary>
		/// <returns></returns>
		public virtual Object Clone()
		{
			return new Series(this);
		}

		#endregion

        #region ISeries Members
        /// <summary>
        /// String representation of series index.
        /// </summary>
        public string ObjectKey
        {
            get { return this.rowIndex.ToString(); }
        }

        /// <summary>
        /// DataTableSeries Data Entry
        /// </summary>
        public DataTableSeries DataTableSeriesEntry
        {
            get
            {
                return dataTableEntry;
            }
            set
            {
                dataTableEntry = value;
            }
        }

        #endregion
        public DataTableEntry DataTableEntry { get { return dataTableEntry; } }

		/// <summary>
		/// Returns a string that can be used as a headerText for the DataTableSeries.
		/// </summary>
		/// <returns></returns>
		public string GetDTHeaderText()
		{
			return name;
		}

		/// <summary>
		/// Method that returns the SortedList to be used to add segment headerText for the DataTable.
		/// </summary>
		public SortedList DTSegmentList
		{
			get
			{
				SortedList dtSegmentList = new SortedList();

				for ( int i = 0; i < segmentList.Count; i++ )
				{
					ISegment key = (ISegment)segmentList.GetByIndex(i);

					IDataPointBar d = key.Bar as IDataPointBar;
					// Segments whose bar is not an IDataPointBar, or that have nothing to draw,
					// get no data-table column.
					if (d == null || ! d.HasDrawableData())
						continue;

					DataTableEntry.DataTableValueEntry se = new DataTableEntry.DataTableValueEntry(key.Key,key, d.Location, d.Size,null);
					// SortedList keeps the entries ordered by key and throws if two entries have
					// the same key.
					dtSegmentList.Add(se.Key, se);
				}
				return dtSegmentList;
			}
		}

		/// <summary>
		/// This method should not get run in this base class, however in case a crash occurs we
		/// at least have a good default for it, but it should be overridden in all derived classes
		/// </summary>
		public virtual void RefreshSeriesData()
		{
			// The list is rebuilt from scratch on every call, so segments that were hidden since
			// the last refresh drop out.
			this.visibleSegments = new ArrayList();
			for (int i = 0; i < this.segmentList.Count; i++)
			{
				ISegment kKey = (ISegment)segmentList.GetByIndex(i);
				if ( kKey.Bar != null && kKey.Bar.Visible )
				{
					// A visible data-point bar is kept only when its format draws a chart
					// (GraphAndTable or ChartOnly). A Table-only bar is left out. Visible bars
					// that are not IDataPointBar are always kept.
					if (kKey.Bar is IDataPointBar && ((IDataPointBar)kKey.Bar).DataTableFormat != DataTableFormatEnum.GraphAndTable
                        && ((IDataPointBar)kKey.Bar).DataTableFormat != DataTableFormatEnum.ChartOnly)
						continue;
					this.visibleSegments.Add(kKey);
				}
			}

			//Sort the visible segments by column.
			visibleSegments.Sort(new ColumnComparer(MGSortOrder.Ascending));
		}

		private DefaultFontWithAttributes customFont;

		/// <summary>
		/// Returns whether the series holds any non-default settings that need to be saved.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerialize()
		{
			// The checks return true at the first non-default setting. The defaults are visible,
			// ChartOnly, included in total, no custom font and Y axis. Every other setting is
			// checked only for the derived type that has it.
			if (!Visible)
				return true;
			if (DataTableFormat != DataTableFormatEnum.ChartOnly)
				return true;
			if (!IncludeInTotal)
				return true;

			// This throws if CustomFont is null.
			if (CustomFont.IsSet())
				return true;

			ISeriesLabel seriesWithLabel = this as ISeriesLabel;

			if (seriesWithLabel != null)
			{
				if (seriesWithLabel.Label.ShouldSerialize())
					return true;
			}

			BarChartSeries bSeries = this as BarChartSeries;
			if (bSeries != null)
			{
				if (bSeries.Style.IsColorCustom)
					return true;
				if (bSeries.Style.IsPatternCustom)
					return true;
				if (bSeries.Style.Border.ShouldSerialize())
					return true;
			}

			StackedBarSeries sSeries = this as StackedBarSeries;
			if (sSeries != null)
			{
				if (sSeries.Axis.Dimension != DimensionEnum.Y)
					return true;
				if (sSeries.IncludeInSort == false)
					return true;
				if (sSeries.IsOtherSeries)
					return true;
				if (sSeries.UseAsBarWidths)
					return true;
			}

			LineSeries lSeries = this as LineSeries;
			if (lSeries != null)
			{
				if (lSeries.SeriesStyle.IsColorCustom)
					return true;
				if (lSeries.SeriesStyle.IsLineStyleCustom)
					return true;
				if (lSeries.SeriesStyle.IsMarkerStyleCustom)
					return true;
				if (lSeries.Axis.Type() != AxisType.YAxis)
					return true;
			}

			BubbleSeries bbSeries = this as BubbleSeries;
			if (bbSeries != null)
			{
				if (bbSeries.Outlier == true)
					return true;
				if (bbSeries.IncludeInNormativeBand == false)
					return true;
				if (bbSeries.Style.IsColorCustom)
					return true;
				if (bbSeries.Style.IsPatternCustom)
					return true;
				if (bbSeries.Style.Border.ShouldSerialize())
					return true;
				if (bbSeries.IncludeInSort != true)
					return true;
			}

			PieSeries pSeries = this as PieSeries;
			if (pSeries != null)
			{
				if (pSeries.IsHighlighted)
					return true;
				if (pSeries.Label.ShouldSerialize())
					return true;
			}

			// This covers any series type with an axis, including types not tested above.
			ISeriesAxis sa = this as ISeriesAxis;
			if (sa != null && sa.Axis.Type() != AxisType.YAxis)
				return true;

			return false;
		}

		/// <summary>
		/// The CustomFont property.
		/// </summary>
		public DefaultFontWithAttributes CustomFont
		{
			set
			{
				customFont = value;
			}
			get
			{
				return customFont;
			}
		}

		/// <summary>
		/// The SegmentList property for a Series.
		/// </summary>
		public SortedList SegmentList
		{
			set
			{
				segmentList = value;
			}
			get
			{
				return segmentList;
			}
		}

		/// <summary>
		/// The RowIndex property for a Series.
		/// </summary>
		public virtual int RowIndex
		{
			set
			{
				this.rowIndex = value;
			}
			get
			{
				return this.rowIndex;
			}
		}

		/// <summary>
		/// The ColumnIndex property for a Series.
		/// </summary>
		public int ColumnIndex
		{
            set
            {
            }
			get
			{
                // The column index is always 0, and the setter ignores what it is given.
                return 0;
			}
		}

		/// <summary>
		/// The IncludeInTotal property for a Series.
		/// </summary>
		public bool IncludeInTotal
		{
			set
			{
				includeInTotal = value;
			}
			get
			{
				return includeInTotal;
			}
		}

        /// <summary>
        /// The VisibleSegmentsCount property.
        /// Slight deviation here from the rest of the object code, having a Count property called
        /// VisibleSegmentsCount as opposed to the VISIBLE Segments property.
        /// </summary>
        public virtual int VisibleSegmentsCount
        {
            get
            {
                return visibleSegments.Count;
            }
        }

        /// <summary>
        /// The VisibleSegments property for a Series.
        /// </summary>
        public virtual ArrayList VisibleSegments
        {
            get
            {
                return visibleSegments;
            }
        }

        /// <summary>
		/// Replace this method in the derived classes in order to have custom functionality
		/// for when a class has no visible segments, for example, lines.
		/// </summary>
		public virtual bool HasDrawableData()
		{
			// A Table-only series draws nothing on the chart, even when it has visible segments.
			if ( this.dataTableFormat == DataTableFormatEnum.Table )
				return false;
			// The series needs both the visible flag and at least one refreshed visible segment.
			// It reports false until RefreshSeriesData has run.
			return visible && this.visibleSegments.Count > 0;
		}

		/// <summary>
		/// Some series are never visible as a whole, but like this one, might have individual
		/// segments visible.
		/// </summary>
		public virtual bool HasSegmentsVisibleOnChart()
		{
			return this.HasDrawableData();
		}

        /// <summary>
        /// Property indicating series' custom sort order.
        /// </summary>
        public int CustomSortOrder
        {
            get
            {
                return customSortOrder;
            }
            set
            {
                customSortOrder = value;
            }
        }

		/// <summary>
		/// Description of Series.
		/// </summary>
		public string Name
		{
			set
			{
				this.name = value;
			}
			get
			{
				return this.name;
			}
		}

		/// <summary>
		/// Description of Series.
		/// </summary>
		public string Description
		{
			get
			{
                StringBuilder description = new StringBuilder(name);

                // Line breaks in the name become spaces, so the description stays on one line.
                description.Replace("\r", " ");
                description.Replace("\n", " ");

                // The row is shown 1-based. For example, rowIndex 2 appends Resources.Row followed
                // by 3.
                description.Append(string.Format(" {0} {1}", Resources.Row, rowIndex + 1));
								
				return description.ToString();
			}
		}
		
		/// <summary>
		/// Text of series.
		/// </summary>
		public string Text
		{
			set
			{
				this.name = value;
			}
			get
			{
				return name;
			}
		}

		/// <summary>
		/// Routine to clear segment list using to refresh data.
		/// </summary>
		public void ClearSegmentList()
		{
            segmentList.Clear();
		}

		/// <summary>
		/// Standard routine to add a segment to the series.  This routine is currently also used
		/// by the Absolute values scale.
		/// </summary>
		/// <param name="sgmt"></param>
		public virtual void AddSegmentToSeries(ISegment sgmt)
		{
			// SortedList.Add throws on a duplicate key, so any segment with the same key is
			// removed first. The last segment added for a key wins.
			if (this.segmentList.Contains(sgmt.Key))
				this.segmentList.Remove(sgmt.Key);

			this.segmentList.Add(sgmt.Key, sgmt);
			// The segment gets a back reference to this series, so it always knows its owner.
			sgmt.SetSeries(this);
		}

		/// <summary>
		/// The DataTableFormat property for a Series.
		/// </summary>
		public DataTableFormatEnum DataTableFormat
		{
			set
			{
				dataTableFormat = value;
			}
			get
			{
				return dataTableFormat;
			}
		}

		protected ArrayList visibleSegments;
		protected SortedList segmentList;

        /// <summary>
        /// The HasCustomData property for a Series.
        /// <remarks>this value is used to determine whether a series will be properly exported to the withered format.</remarks>
        /// </summary>
		public bool HasCustomData
		{
			set
			{
				hasCustomData = value;
			}
			get
			{
				return hasCustomData;
			}
		}
		protected string namedRange;
		/// <summary>
		/// The NamedRange property for a Series.
		/// </summary>
		public string NamedRange
		{
			set
			{
				namedRange = value;
			}
			get
			{
				return namedRange;
			}
		}
		protected bool hasCustomData;
		protected int customSortOrder;

		/// <summary>
		/// ToString method.
		/// </summary>
		/// <returns></returns>
		public override string ToString()
		{
			return Description.ToString();
		}

		/// <summary>
		/// Resets the format of the given label.
		/// </summary>
		/// <param name="label"></param>
		public virtual void ResetLabelFormat(IWizLabel label)
		{
		}

		#region ICell Members
		public virtual void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
		{
			Bold = (CustomFont.FontStyle & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold;
			Italic = (CustomFont.FontStyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic;
			Underline = (CustomFont.FontStyle & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline;
			// Strike-out is never taken from the font and is always reported as false.
			StrikeOut = false;
		}

		#endregion
	}
}
