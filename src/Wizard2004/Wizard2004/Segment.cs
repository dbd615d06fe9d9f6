using System;
using System.Text;
using System.Runtime.Serialization;

namespace Wizard2004
{
   /// <summary>
   /// This base class is used throughout our charting system to refer
   /// to a generic data element within a <see cref="ISeries"/> object.
   /// </summary>
   [Serializable]
   public partial class Segment : System.ICloneable, System.Runtime.Serialization.ISerializable, ISegment, INamedRange, ICellData, IDataValue
   {
      // Holds the value of this segment before scaling.  This is used for correcting
      //  percent stacked bar charts.  An unscaled value is simply the value of the segment
      // before it was scaled to be within the range +/-100 on a percent stacked bar chart.
      // This field is not serialized because it has a temporary lifespan.
      private double mp;

      public double UnscaledValue
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            // Holds the value before percent scaling; it is not serialized, so it has to be set
            // again after loading.
            return mp;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.mp = value;
         }
      }
      protected double numericalValue;
      protected string text;
      protected int rowIndex;
      protected int columnIndex;
      protected ISeries series;
      protected IBar bar;
      protected string namedRange;
      protected bool hasCustomData;
      protected bool outOfRange;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Segment()
      {
      }



      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public bool ShouldSerialize()
      {
         // Each subtype check below returns true as soon as one non-default setting is found; a
         // segment with all default settings is not written.
         DataPointSegment dps;
         // Is it a DataPointSegment?
         dps = this as DataPointSegment;
         if (dps != null) // Yes
         {
            if (dps.Label.ShouldSerialize())     // Does it's label need serialization?
               return true; // Yes! It's settings are not default.
            // no! It's settings are default.
         }

         // Is it a ClusterBarSegment?
         ClusterBarSegment cbs = this as ClusterBarSegment;
         if (cbs != null) // Yes
         {  // Does it's label need serialization?
            if (cbs.TotalLabel.ShouldSerialize())
               return true;// Yes! It's settings are not default.
            // no! It's settings are default.
         }

         // Make sure that the InOther preference is not lost
         BarSegment bs = this as BarSegment; // Get a Bar Segment
         if (bs != null)	// Is it a BarSegment?
         {
            // Membership in the "other" group has to be kept, or it would be lost when the segment
            // is skipped.
            if (bs.IsInOther)	// Only preserve for barsegments
               return true;
            if (bs.Style.IsColorCustom)
               return true;
            if (bs.Style.IsPatternCustom)
               return true;
            if (bs.Style.Border.ShouldSerialize())
               return true;
         }

         return false; // Do NOT serialize this SetSegment.
      }
      #region ISerializable

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void GetObjectData(SerializationInfo info, StreamingContext content)
      {
         try
         {
            // The first entry is always written as 0, followed by the value, text, column and row.
            info.AddValue(@"P4t6tklo7PDLGsPrXr9", 0);
            info.AddValue(@"68Omt6lo7PDLGsPrXr9", this.numericalValue);
            info.AddValue(@"27bmt8lo7PDLGsPrXr9", this.text);
            info.AddValue(@"X58nt8lo7PDLGsPrXr9", this.columnIndex);
            info.AddValue(@"IxMntclo7PDLGsPrXr9", this.rowIndex);
         }
         catch (System.Runtime.Serialization.SerializationException e)
         {
            throw e;
         }
      }
      #endregion
      #region IEqualsTo

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual bool EqualsTo(object obj)
      {
         Segment segment;
         segment = obj as Segment;

         using (EqLogger log = new EqLogger(typeof(Segment)))
         {
            // Value, text, column and row are the only fields compared; series, bar, named range
            // and flags are left out. A null or non-Segment obj makes segment null, and the field
            // access would then throw.
            EqLogger.Log(@"m0z09lmo7PDLGsPrXr9", (object)this.numericalValue, (object)segment.numericalValue);
            EqLogger.Log(@"m0z09lmo7PDLGsPrXr9", this.text, segment.text);
            EqLogger.Log(@"m0z09lmo7PDLGsPrXr9", (object)this.columnIndex, (object)segment.columnIndex);
            EqLogger.Log(@"m0z09lmo7PDLGsPrXr9", (object)this.rowIndex, (object)segment.rowIndex);

            return EqLogger.LastResult;
         }
      }
      #endregion
      #region ICloneable

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object Clone()
      {
         return (object)new Segment(this);
      }
      #endregion
      #region ISegment
      public bool OutOfRange
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return outOfRange;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.outOfRange = value;
         }
      }

      #endregion
      #region ICellData

      /// <summary>
      /// Returns the key of the current segment.
      /// </summary>
      public string ObjectKey
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return this.Key;
         }

      }
      /// <summary>
      /// Has this segment had its value set?  Some custom editors update the cell model but do not
      /// make changes to the underlying series. 
      /// </summary>
      public bool HasCustomData
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return hasCustomData;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.hasCustomData = value;
         }
      }
      #endregion
      #region INamedRange

      /// <summary>
      /// The named range of this row.
      /// </summary>
      public string NamedRange
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return namedRange;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.namedRange = value;
         }
      }
      #endregion
      #region Static Helpers

      /// <summary>
      /// This creates a unique segment key specific to segments
      /// in the encompassing chart.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static string CreateSegmentKey(int rowIndex, int columnIndex)
      {
         StringBuilder builder = new StringBuilder();
         (builder.Append(rowIndex)).Append(@"_");
         builder.Append(columnIndex);
         return builder.ToString();
      }

      /// <summary>
      /// Returns the row number from a given segment key.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static string SegmentKeyRow(string key)
      {
         // Splits on a comma, so this only works on keys that contain one; with no comma the whole
         // key comes back, and SegmentKeyColumn then fails with an index error.
         string[] array = key.Split(new char[] { ',' });
         return array[0];
      }

      /// <summary>
      /// Returns the column number from a given segment key.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static string SegmentKeyColumn(string key)
      {
         string[] array = key.Split(new char[] { ',' });
         return array[1];
      }

      #endregion

      /// <summary>
      /// The scaled value of the <see cref="Segment"/>.
      /// </summary>
      public virtual double Value
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return numericalValue;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.numericalValue = value;
         }
      }

      /// <summary>
      /// The absolute value of the <see cref="Segment"/>.
      /// </summary>
      public double AbsValue
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            // For example, a value of -42.5 gives 42.5.
            return Math.Abs(numericalValue);
         }

      }

      /// <summary>
      /// The value of the <see cref="Series"/> object that owns this Segment.
      /// </summary>
      public ISeries Series
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return series;
         }

      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual void SetSeries(ISeries series)
      {
         this.series = series;
      }

      /// <summary>
      /// The value of the <see cref="Bar"/> object that owns this Segment.
      /// </summary>
      public IBar Bar
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return bar;
         }

      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void SetBar(IBar bar)
      {
         this.bar = bar;
      }

      /// <summary>
      /// The format text of the <see cref="Segment"/>.
      /// </summary>
      public string Text
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return text;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.text = value;
         }
      }

      /// <summary>
      /// Row index.
      /// </summary>
      public int RowIndex
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return rowIndex;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.rowIndex = value;
         }
      }

      /// <summary>
      /// Column index.
      /// </summary>
      public int ColumnIndex
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            return columnIndex;
         }
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         set
         {
            this.columnIndex = value;
         }
      }

      /// <summary>
      /// Unique key for this segment.
      /// </summary>
      public string Key
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            StringBuilder builder = new StringBuilder();
            (builder.Append(rowIndex)).Append(@"_");
            builder.Append(columnIndex);
            return builder.ToString();
         }

      }

      /// <summary>
      /// Is this segment visible?
      /// </summary>
      public virtual bool Visible
      {
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         get
         {
            // A segment counts as visible only when it has both a series and a bar and both are
            // visible; an unattached segment is hidden.
            if (series == null)
               return false;
            if (bar == null)
               return false;
            if (!series.Visible)
               return false;
            return ((IBar)bar).Visible;
         }
      }
      #region INETCHART
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void ResetLabelFormat(IWizLabel label)
      {
      }

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public void GetLabelDefaultFontAttributes(out bool Bold, out bool Italic, out bool Underline, out bool StrikeOut)
      {
         // Each flag tests its own bit in the series font style, so they combine freely;
         // strike-out always reports false. Needs a series to be set.
         Bold = (this.Series.CustomFont.FontStyle & System.Drawing.FontStyle.Bold) == System.Drawing.FontStyle.Bold;
         Italic = (this.Series.CustomFont.FontStyle & System.Drawing.FontStyle.Italic) == System.Drawing.FontStyle.Italic;
         Underline = (this.Series.CustomFont.FontStyle & System.Drawing.FontStyle.Underline) == System.Drawing.FontStyle.Underline;
         StrikeOut = false;
      }
      #endregion

      /// <summary>
      /// Compares segments by their value in the configured sort order.
      /// </summary>
      public class ValueComparer : System.Collections.IComparer
      {
         private MGSortOrder sortOrder;

         public ValueComparer(MGSortOrder sortOrder)
         {
            this.sortOrder = sortOrder;
         }

         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         public int Compare(object obj1, object obj2)
         {
            int result;
            // Anything that is not an ISegment compares as equal, so mixed lists sort without
            // throwing.
            if (!(obj1 is ISegment) || !(obj2 is ISegment))
               return 0;

            ISegment first = (ISegment)obj1;
            ISegment second = (ISegment)obj2;
            result = first.Value.CompareTo(second.Value);
            // Descending order just flips the sign of the ascending result. sortOrder keeps the
            // enum's default value unless it is passed to the constructor.
            if (sortOrder == MGSortOrder.Descending)
               result *= -1;
            return result;
         }
      }
   }
}
