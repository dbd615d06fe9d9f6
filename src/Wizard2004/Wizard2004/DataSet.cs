/*
 * Groups chart series into named data sets and keeps the drawing state of each set. Refresh
 * rebuilds the keyed list of sets from a series list, reusing any set whose key is still in use.
 * SortDataSets then refreshes the visible series of each set and puts the sets in row order. For
 * each set, Calculate turns its drawable scatter series into points, fits the regression line and
 * orders the connection-line points; Draw then paints the regression line, the connection line and
 * the series. Style, colour, marker, font and area settings made on a set are passed down to
 * member series that carry no custom values. The outer collection also exposes its list through
 * IDictionary and serializes the list together with the connection type.
 */
using System;
using System.Data;
using System.Collections;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Wizard2004;

namespace Wizard2004
{
  /// <summary>
  /// Summary description for DataSets.
  /// </summary>
  [ Serializable ]
  public partial class DataSets : IDictionary, IWizardCollection, ISerializable
  {

    /// <summary>
    /// Sets keyed by name; SortedList keeps them in key order, which is the order GetDataSet(int),
    /// Keys, Values and the enumerators see, not spreadsheet order.
    /// </summary>
    protected SortedList dataSetList = null;
    /// <summary>
    /// Passed to each set's Calculate by callers; only LeftToRight makes a set re-sort its
    /// connection points by X.
    /// </summary>
    protected DataSetLineEnum connectionType;

    /// <summary>
    /// "PUBLIC VOID Constructor"
    /// </summary>
    public DataSets()
    {
      ConnectionType = DataSetLineEnum.LeftToRightSort;
      // A new collection holds no sets yet (and none in spreadsheet order); Refresh builds them
      // from the series.
      dataSetList = new SortedList();
      SortDataSets();
    }

    protected DataSets( SerializationInfo info, StreamingContext content )
    {
      try
      {
        // Only version 0 is written, but any non-negative version reads the list; the connection
        // type is read whatever the version. orderedList is not restored here, so SpreadSheetOrder
        // stays null until SortDataSets or Refresh runs.
        int version = info.GetInt32( "DataSetsVersion" );
        if ( version >= 0 )
        {
          dataSetList = (SortedList) info.GetValue( "DataSetsList", typeof(SortedList) );
        }
        connectionType = (DataSetLineEnum) info.GetValue( "ConnectionType", typeof(DataSetLineEnum) );
      }
      catch ( SerializationException e )
      {
        throw e;
      }
    }

    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public virtual void GetObjectData( SerializationInfo info, StreamingContext content )
    {
      try
      {
        // The keys written here must match the ones the serialization constructor reads.
        info.AddValue( "DataSetsVersion", 0 );
        if (true)
        {
          info.AddValue( "DataSetsList", dataSetList );
        }
        info.AddValue( "ConnectionType", this.ConnectionType );
      }
      catch ( SerializationException e )
      {
        throw e;
      }
    }

    /// <summary>
    ///   special version of EqualsTo() for data sets to handle connectiontype
    ///   space for all things that have to be checked for equality
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public bool EqualsTo( object obj )
    {
      DataSets rhs = null;
      using ( EqLogger eql = new EqLogger( typeof(DataSets) ) )
      {
        // The comparison result is not returned directly: each Log call records into EqLogger, and
        // LastResult is read once the logging scope has been disposed.
        rhs = obj as DataSets;
        EqLogger.Log( "dataSetList", dataSetList, rhs.dataSetList );
        EqLogger.Log( "connectionType", connectionType, ((DataSets) rhs).connectionType );
      }
      return EqLogger.LastResult;
    }

    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public virtual object Clone()
    {
      return new DataSets( this );
    }

    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void DrawRegressionLabels( Graphics g, DrawLabelTypeEnum labelsToDraw )
    {
      // Asks every set's regression line to draw the requested label kinds, in key order.
      IEnumerator ie = dataSetList.Values.GetEnumerator();
      while (ie.MoveNext())
      {
        ((DataSet) ie.Current).RegressionLine.DrawRegressionLabels( g, labelsToDraw );
      }
    }

    /// <summary>
    /// Turns the visibility of the Slope Labels to <c>show</c>.
    /// </summary>
    /// <param name="show"><c>true</c> shows the label(s).  <c>false</c> hides them.</param>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void ShowSlopeLabel( bool show )
    {
      // Only sets whose regression labels are switched on are touched; the slope label of a set
      // with labels off keeps its current visibility. The three methods below follow the same rule
      // for their own label.
      foreach (DataSet data in dataSetList.Values)
      {
        if (data.RegressionLine.ShowLabels)
        {
          data.RegressionLine.LabelSlope.Visible = show;
        }
      }
    }

    /// <summary>
    /// Turns the visibility of the Intercept Labels to <c>show</c>.
    /// </summary>
    /// <param name="show"><c>true</c> shows the label(s).  <c>false</c> hides them.</param>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void ShowInterceptLabel( bool show )
    {
      foreach (DataSet data in dataSetList.Values)
      {
        if (data.RegressionLine.ShowLabels)
        {
          data.RegressionLine.LabelIntercept.Visible = show;
        }
      }
    }

    /// <summary>
    /// Turns the visibility of the Number Of Observations Labels to <c>show</c>.
    /// </summary>
    /// <param name="show"><c>true</c> shows the label(s).  <c>false</c> hides them.</param>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void ShowNumOfObsLabel( bool show )
    {
      foreach (DataSet data in dataSetList.Values)
      {
        if (data.RegressionLine.ShowLabels)
        {
          data.RegressionLine.LabelNumOfObs.Visible = show;
        }
      }
    }

    /// <summary>
    /// Turns the visibility of the R2 Labels to <c>show</c>.
    /// </summary>
    /// <param name="show"><c>true</c> shows the label(s).  <c>false</c> hides them.</param>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void ShowR2Label( bool show )
    {
      foreach (DataSet data in dataSetList.Values)
      {
        if (data.RegressionLine.ShowLabels)
        {
          data.RegressionLine.LabelR2.Visible = show;
        }
      }
    }

    public DataSetLineEnum ConnectionType
    {
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      get
      {
        return connectionType;
      }
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      set
      {
        connectionType = value;
      }
    }

    /// <summary>
    /// Data sets ordered by their lowest row index, rebuilt by SortDataSets (which a new
    /// collection runs on its empty list).
    /// </summary>
    protected DataSet[] orderedList;

    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void SortDataSets()
    {
      // Each set rebuilds its visible-series list and row-ordered array first, because
      // DataSet.CompareTo reads Index, which comes from that array.
      foreach (DataSet data in dataSetList.Values)
      {
        data.RefreshSeriesList();
      }
      orderedList = new DataSet[dataSetList.Count];
      dataSetList.Values.CopyTo( orderedList, 0 );
      // Sorts through DataSet.CompareTo, which compares the Index values. Example: a set holding
      // rows 3 and 5 (Index 3) and a set holding row 1 (Index 1) come out as [row-1 set, row-3
      // set]. A set with no series has Index -1 and sorts first.
      Array.Sort( orderedList );
    }

    public DataSet[] SpreadSheetOrder
    {
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      get
      {
        // Returns the array built by the last SortDataSets call; after Clear, Add or Remove it
        // still holds the old sets until sorting runs again.
        return orderedList;
      }
    }

    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public DataSet GetDataSet( int index )
    {
      try
      {
        // Position in key order, not spreadsheet order; an out-of-range index raises inside
        // GetByIndex and is turned into null by the catch.
        return (DataSet) dataSetList.GetByIndex( index );
      }
      catch
      {
        return null;
      }
    }

    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public DataSet GetDataSet( string dataSetKey )
    {
      try
      {
        // A missing key gives null from the SortedList indexer; any exception the lookup raises,
        // such as for a null key, is also turned into null by the catch.
        return (DataSet) dataSetList[dataSetKey];
      }
      catch
      {
        return null;
      }
    }

    /// <summary>
    /// Rebuilds the DataSet list from the given series and sorts it.
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void Refresh( SortedList seriesList )
    {
      // Old sets are emptied first, so a reused set ends up holding only the series handed in now.
      // A set whose key no longer appears on any series is dropped along with its settings.
      SortedList newList = new SortedList();
      foreach (DataSet data in dataSetList.Values)
      {
        data.ClearSeriesList();
      }

      foreach (DataPointSeries s in seriesList.Values)
      {
        // Series with an empty DataSetKey belong to no set and are skipped.
        if (s.DataSetKey.Equals( "" ))
        {
          continue;
        }
        // The key has already been seen during this pass, so the series joins the set created or
        // reused for it.
        if (newList.ContainsKey( s.DataSetKey ))
        {
          ((DataSet) newList[s.DataSetKey]).AddSeries( s );
          continue;
        }
        // The key existed before, so the same DataSet object is kept and its styles, font and
        // regression settings carry over. Example: old sets {A, B} and series s1(A), s2(C), s3(A)
        // give A reused with s1 and s3, a new C with s2, and B dropped.
        if (dataSetList.ContainsKey( s.DataSetKey ))
        {
          DataSet data = (DataSet) dataSetList[s.DataSetKey];
          data.AddSeries( s );
          // newList is keyed by the set's Name; for a new set that is the series' DataSetKey,
          // which the ContainsKey test above relies on.
          newList.Add( data.Name, data );
        }
        else
        {
          DataSet data = new DataSet( s.DataSetKey );
          data.AddSeries( s );
          newList.Add( data.Name, data );
        }
      }
      dataSetList = newList;
      // Sorting rebuilds visibleSeries and the ordered arrays, which Calculate, Draw and Index all
      // need.
      SortDataSets();
    }

    /// <summary>
    /// "PUBLIC VOID Clear"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void Clear()
    {
      // Only the keyed list is emptied; SpreadSheetOrder keeps its old sets until SortDataSets
      // runs again.
      dataSetList.Clear();
    }

    public ICollection Data { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.Values; } }

    /// <summary>
    /// "PUBLIC BOOL Get IsSynchronized"
    /// </summary>
    public bool IsSynchronized { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.IsSynchronized; } }

    /// <summary>
    /// "PUBLIC INT32 Get Count"
    /// </summary>
    public int Count { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.Count; } }

    /// <summary>
    /// "PUBLIC VOID CopyTo(array,index)"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void CopyTo( Array array, int index )
    {
      dataSetList.Values.CopyTo( array, index );
    }

    /// <summary>
    /// "PUBLIC OBJECT Get SyncRoot"
    /// </summary>
    public object SyncRoot { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.SyncRoot; } }

    #region IEnumerable
    /// <summary>
    /// "PUBLIC OBJECT IEnumerable.GetEnumerator()"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    IEnumerator IEnumerable.GetEnumerator()
    {
      return dataSetList.Values.GetEnumerator();
    }
    #endregion

    #region IDictionary Members

    /// <summary>
    /// "PUBLIC VOID Add(key,value)"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void Add( object key, object value )
    {
      // SortedList.Add throws when the key is already present; the indexer setter below replaces
      // the entry instead.
      dataSetList.Add( key, value );
    }

    /// <summary>
    /// "PUBLIC BOOL Contains(value)"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public bool Contains( object value )
    {
      // Looks up values (DataSet objects), not keys; use Keys or the indexer to test for a name.
      return dataSetList.ContainsValue( value );
    }

    /// <summary>
    /// "PUBLIC IDictionaryEnumerator IDictionary.GetEnumerator()"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    IDictionaryEnumerator IDictionary.GetEnumerator()
    {
      // Enumerates key/value pairs, whereas IEnumerable.GetEnumerator above yields only the
      // DataSet values.
      return (IDictionaryEnumerator) dataSetList.GetEnumerator();
    }

    /// <summary>
    /// "PUBLIC BOOL Get IsFixedSize"
    /// </summary>
    public bool IsFixedSize { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.IsFixedSize; } }

    /// <summary>
    /// "PUBLIC BOOL Get IsReadOnly"
    /// </summary>
    public bool IsReadOnly { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.IsReadOnly; } }

    /// <summary>
    /// "PUBLIC VOID Remove(key)"
    /// </summary>
    [ MethodImpl( MethodImplOptions.NoInlining ) ]
    public void Remove( object key )
    {
      dataSetList.Remove( key );
    }

    /// <summary>
    /// "PUBLIC ICOLLECTION Get Keys"
    /// </summary>
    public ICollection Keys { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.Keys; } }

    /// <summary>
    /// "PUBLIC ICOLLECTION Get Values"
    /// </summary>
    public ICollection Values { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList.Values; } }

    /// <summary>
    /// "PUBLIC OBJECT Get Item()"
    /// </summary>
    public object this[ object key ]
    {
      [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return dataSetList[key]; }
      [ MethodImpl( MethodImplOptions.NoInlining ) ] set { dataSetList[key] = value; }
    }
    #endregion

    #region IDataSet Members
    [ Serializable ]
    public partial class DataSet : IDataSet, ISelectable, ISerializable, IComparable, IMultiselectable, ILegendItemStyle, ISeriesLineStyle, IStyle
    {
      /// <summary>
      /// Member series are keyed by RowIndex in seriesList; visibleSeries holds only those with
      /// drawable data; orderedList holds all members sorted by row; dataPoints is filled by
      /// Calculate. The last three stay null until RefreshSeriesList and Calculate run, so Draw,
      /// Index and Visible need those calls first.
      /// </summary>
      public const bool DefaultShowConnectionLine = false;

      protected SortedList seriesList = null;
      protected bool showConnectionLine = false;
      protected string name = null;
      protected SeriesLineStyle style = null;
      protected AreaStyle areaStyle = null;
      protected RegressionLine regressionLine = null;
      protected DataPointSeries[] orderedList;
      protected ArrayList visibleSeries;
      protected PointF[] dataPoints;
      protected bool selected = false;

      public DataSet( string name )
      {
        this.name = name;
        style = new SeriesLineStyle();
        areaStyle = new AreaStyle();
        seriesList = new SortedList();
        regressionLine = new RegressionLine();
        // A new set starts with an automatic regression line style that follows the set's own
        // colour and dash style through UpdateRegressionLineStyle.
        regressionLine.LineStyleInfo.SetToAutoStyle();
        // The automatic font (no names, no colour) that ResetDataSets gives every set; the set
        // passes it on to its new series.
        font = new DefaultFontWithAttributes((string)null, (string)null, FontStyle.Regular, (WizColor)null);
      }

      /// <summary>
      /// Keys must match GetObjectData. The area style, font and series are not read here; the set starts with no series.
      /// </summary>
      protected DataSet( SerializationInfo info, StreamingContext content )
      {
        try
        {
          // Reads the same keys GetObjectData writes; showConnectionLine and the regression line
          // are read whatever the version. An empty series list is created so AddSeries can be
          // called afterwards.
          int version = info.GetInt32( "DataSetVersion" );
          if ( version >= 0 )
          {
            name = (string) info.GetValue( "Name", typeof(string) );
            style = (SeriesLineStyle) info.GetValue( "SeriesLineStyle", typeof(SeriesLineStyle) );
          }
          showConnectionLine = info.GetBoolean( "ShowConnectionLine" );
          regressionLine = (RegressionLine) info.GetValue( "RegressionLine", typeof(RegressionLine) );
          seriesList = new SortedList();
        }
        catch ( SerializationException e )
        {
          throw e;
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public virtual void GetObjectData( SerializationInfo info, StreamingContext content )
      {
        try
        {
          // The series are not written; after loading, a set gets its members again through
          // Refresh.
          info.AddValue( "DataSetVersion", 0 );
          if (true)
          {
            info.AddValue( "Name", name );
            info.AddValue( "SeriesLineStyle", style );
          }
          info.AddValue( "ShowConnectionLine", showConnectionLine );
          info.AddValue( "RegressionLine", regressionLine );
        }
        catch ( SerializationException e )
        {
          throw e;
        }
      }

      /// <summary>
      ///   special version of EqualsTo() for data sets to handle some odd fields
      ///   space for all things that have to be checked for equality
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public bool EqualsTo( object obj )
      {
        DataSet rhs = null;
        using ( EqLogger eql = new EqLogger( typeof(DataSet) ) )
        {
          rhs = obj as DataSet;
          // Only name, series line style, connection-line flag and regression line take part;
          // member series, area style and font are not compared.
          EqLogger.Log( "Name", name, rhs.name );
          EqLogger.Log( "style", style, rhs.style );
          EqLogger.Log( "showConnectionLine", showConnectionLine, rhs.showConnectionLine );
          EqLogger.Log( "regressionLine", regressionLine, rhs.regressionLine );
        }
        return EqLogger.LastResult;
      }

      /// <summary>
      /// Returns a copy of this data set.
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public virtual object Clone()
      {
        return new DataSet( this );
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public bool ShouldSerialize()
      {
        // Returns true as soon as any setting differs from the automatic defaults: connection line
        // on, a regression line that wants saving, a custom colour, line or marker, or a custom
        // area colour, pattern or border. Otherwise it falls through to the font check below.
        if (ShowConnectionLine)
        {
          return true;
        }
        if (this.RegressionLine.ShouldSerialize())
        {
          return true;
        }
        if (style.IsColorCustom || style.IsLineStyleCustom || style.IsMarkerStyleCustom)
        {
          return true;
        }
        if (areaStyle.IsColorCustom || areaStyle.IsPatternCustom || areaStyle.Border.IsCustom)
        {
          return true;
        }
        // CustomFont may be null, so it is tested before use.
        if (CustomFont != null && CustomFont.IsSet())
        {
          return true;
        }
        return false;
      }

      public bool ShowRegressionLineLabels
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return regressionLine.ShowLabels; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set { regressionLine.ShowLabels = value; }
      }

      public string ObjectKey { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return name; } }

      /// <summary>
      /// "PUBLIC VOID RefreshSeriesList( seriesList )"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void RefreshSeriesList()
      {
        // A fresh list is built on every call, so series that gained or lost drawable data since
        // the last refresh are picked up.
        visibleSeries = new ArrayList();
        foreach (ISeries series in seriesList.Values)
        {
          if (series.HasDrawableData())
          {
            visibleSeries.Add( series );
          }
        }
        SortSeriesList();
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      private void SortSeriesList()
      {
        // Sorts every member, not only the visible ones; Calculate filters drawable data itself
        // while walking this array.
        orderedList = new DataPointSeries[seriesList.Count];
        if (seriesList.Count > 0)
        {
          seriesList.Values.CopyTo( orderedList, 0 );
          Array.Sort( orderedList, new RowComparer( MGSortOrder.Ascending ) );
        }
      }

      /// <summary>
      /// "PUBLIC FONT Get Font"
      /// </summary>
      public DefaultFontWithAttributes CustomFont
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return font; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set { font = value; }
      }
      private DefaultFontWithAttributes font;

      /// <summary>
      /// ""INT32 Index"
      /// </summary>
      public int Index
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return orderedList.Length != 0 ? orderedList[0].RowIndex : -1; }
      }

      /// <summary>
      /// "OBJECT ToString()"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public override string ToString()
      {
        return name;
      }

      /// <summary>
      /// "PUBLIC STRING Get Name"
      /// </summary>
      public string Name { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return name; } }

      /// <summary>
      /// "PUBLIC VOID AddSeries(s)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void AddSeries( ISeries s )
      {
        // One series per row: adding a series whose row is already present replaces the existing
        // entry.
        if (seriesList.ContainsKey( s.RowIndex ))
        {
          seriesList[s.RowIndex] = s;
        }
        else
        {
          seriesList.Add( s.RowIndex, s );
        }
        // A DataPointSeries label receives the set's font as its default font and attributes,
        // provided the set has a font.
        if ( s is DataPointSeries && CustomFont != null)
          ((DataPointSeries)s).Label.SetDefaultFontAndAttributes(CustomFont);
        if (s is BubbleSeries)
        {
          // A bubble series supplies the area border only while the set's border is still
          // automatic; the border is cloned so the set and the series do not share one border
          // object.
          if (!this.AreaStyle.Border.IsCustom)
          {
            this.AreaStyle.Border = (WizBorder)((BubbleSeries)s).Style.Border.Clone();
          }
        }
        // Reapplies the set's font to every member label that is neither manual nor recoloured, so
        // the newly added series gets the same font as the others.
        UpdateCustomFontForNewSeries();
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void ClearSeriesList()
      {
        seriesList.Clear();
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void RemoveSeries( DataPointSeries s )
      {
        // Removes by the series' row, so any series on that row is taken out, not only this
        // instance.
        if (seriesList.ContainsKey( s.RowIndex ))
        {
          seriesList.Remove( s.RowIndex );
        }
      }

      /// <summary>
      /// "PUBLIC VOID Draw(g)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void Draw( Graphics g )
      {
        // Painted in this order: regression line, then connection line, then the series, so
        // markers sit on top of both lines. dataPoints must already have been filled by Calculate.
        regressionLine.Draw( g );
        // At least two points are needed to form a line; with one point or none only the series
        // are drawn.
        if (showConnectionLine && dataPoints.Length > 1)
        {
          using ( Pen pen = style.GetPen() )
          {
            WizDrawingUtilities.DrawLines( g, pen, dataPoints, false );
          }
        }
        for (int i = 0; i < visibleSeries.Count; i++)
        {
          ((ISeriesPlotData) visibleSeries[i]).Draw( g );
        }
      }

      /// <summary>
      /// "PUBLIC REGRESSIONLINE Get RegressionLine()"
      /// </summary>
      public RegressionLine RegressionLine { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return regressionLine; } }

      /// <summary>
      /// "PUBLIC VOID CalculateRegressionLine(axis)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void CalculateRegressionLine( Axis xAxis, Axis yAxis )
      {
        // A fit needs a visible regression line and at least two visible series; otherwise the
        // line is flagged invalid and the previous min, max and sum values are left unchanged.
        if (regressionLine.Visible == false || visibleSeries.Count < 2)
        {
          regressionLine.InvalidRegressionLine = true;
          return;
        }

        regressionLine.InvalidRegressionLine = false;
        // Min and max start at the opposite extremes so the first scatter point sets both. If no
        // visible series is a ScatterSeries they stay that way, and the test after the loop treats
        // this as a degenerate fit.
        regressionLine.MaxX = Single.MinValue;
        regressionLine.MaxY = Single.MinValue;
        regressionLine.MinX = Single.MaxValue;
        regressionLine.MinY = Single.MaxValue;

        double sumX = 0;
        double sumXSq = 0;
        double sumY = 0;
        double sumYSq = 0;
        double sumXY = 0;

        double x = 0;
        double y = 0;
        foreach (ISeries series in visibleSeries)
        {
          // Only scatter series carry X and Y values; other series types add nothing to the sums.
          if (!(series is ScatterSeries))
          {
            continue;
          }
          ScatterSeries s = series as ScatterSeries;
          // The min and max bounds are kept in raw data units, while the sums below use log10
          // values on a log axis.
          if (s.XValue > regressionLine.MaxX)
          {
            regressionLine.MaxX = s.XValue;
          }
          if (s.XValue < regressionLine.MinX)
          {
            regressionLine.MinX = s.XValue;
          }
          if (s.YValue > regressionLine.MaxY)
          {
            regressionLine.MaxY = s.YValue;
          }
          if (s.YValue < regressionLine.MinY)
          {
            regressionLine.MinY = s.YValue;
          }
          x = s.XValue;
          if (xAxis is LogAxis)
          {
            // On a log axis the fit is done in log10 space; for example X values 10 and 100 enter
            // the sums as 1 and 2.
            x = Math.Log10( x );
          }
          y = s.YValue;
          if (yAxis is LogAxis)
          {
            y = Math.Log10( y );
          }
          sumX += x;
          sumXSq += Math.Pow( x, 2 );
          sumY += y;
          sumYSq += Math.Pow( y, 2 );
          sumXY += x * y;
        }

        // All points sharing one X or one Y give no line to draw, so both end points are set to
        // NaN and no slope is calculated.
        if (regressionLine.MaxY <= regressionLine.MinY || regressionLine.MaxX <= regressionLine.MinX)
        {
          regressionLine.SetPoints( new PointF( float.NaN, float.NaN ), new PointF( float.NaN, float.NaN ) );
          return;
        }

        // This compares n times the sum of x squared with the square of the sum of x, the two
        // terms of the slope denominator. Example: x values 1, 2, 3 give 3*14 = 42 against 36, so
        // the fit goes on; equal values mean zero spread in X, so a message is shown and the line
        // is marked invalid.
        if (visibleSeries.Count * sumXSq == Math.Pow( sumX, 2 ))
        {
          Shell.SysMessage.DisplayInformationMessage( Resources.Invalid_Regression_Line, null );
          regressionLine.InvalidRegressionLine = true;
          return;
        }

        // When both axes are logarithmic, CalculateBainSlope handles the fit; otherwise Calculate
        // receives the same count and sums.
        if (xAxis is LogAxis && yAxis is LogAxis)
        {
          regressionLine.CalculateBainSlope(
            visibleSeries.Count,
            sumX,
            sumXSq,
            sumY,
            sumYSq,
            sumXY
            );
        }
        else
        {
          regressionLine.Calculate(
            visibleSeries.Count,
            sumX,
            sumXSq,
            sumY,
            sumYSq,
            sumXY
            );
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void Calculate( DataSetLineEnum connectionType, Axis xAxis, Axis yAxis )
      {
        DataPointSeries series = null;
        // Points are added in row order from orderedList, and only drawable scatter series supply
        // one; count tracks how many slots have been written.
        dataPoints = new PointF[visibleSeries.Count];
        int count = 0;
        for (int i = 0; i < orderedList.Length; i++)
        {
          series = orderedList[i];
          if (!series.HasDrawableData() || !(series is ScatterSeries))
          {
            continue;
          }
          dataPoints[count++] = ((ScatterSeries) series).Location;
        }
        // CalculateRegressionLine checks Visible again and then marks the line invalid, so an
        // invisible line keeps the flags from its last calculation.
        if (regressionLine.Visible)
        {
          CalculateRegressionLine( xAxis, yAxis );
        }
        if (showConnectionLine)
        {
          // Orders the points just collected; the connection line is drawn through them in that
          // order.
          CalculateConnectionLines( connectionType );
        }
      }

      /// <summary>
      /// "PROTECTED VOID CalculateConnectionLines"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      protected void CalculateConnectionLines( DataSetLineEnum connectionType )
      {
        // Only LeftToRight re-sorts the points by X; for any other connection type they stay in
        // row order.
        if (connectionType == DataSetLineEnum.LeftToRight)
          Array.Sort( dataPoints, new WizDrawingUtilities.XComparer() );
      }

      /// <summary>
      /// "PUBLIC IWIZLABEL Get RegressionLabelSlope()"
      /// </summary>
      public IWizLabel RegressionLabelSlope { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return regressionLine.LabelSlope; } }

      /// <summary>
      /// "PUBLIC IWIZLABEL Get RegressionLabelIntercept()"
      /// </summary>
      public IWizLabel RegressionLabelIntercept { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return regressionLine.LabelIntercept; } }

      /// <summary>
      /// "PUBLIC IWIZLABEL Get RegressionLabelR2()"
      /// </summary>
      public IWizLabel RegressionLabelR2 { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return regressionLine.LabelR2; } }

      /// <summary>
      /// "PUBLIC IWIZLABEL Get RegressionLabelNumOfObs()"
      /// </summary>
      public IWizLabel RegressionLabelNumOfObs { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return regressionLine.LabelNumOfObs; } }

      /// <summary>
      /// "PUBLIC VOID SetLabelText(SlopeNumberFormat,InterceptNumberFormat)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetLabelText( NumberFormat slopeNumberFormat, NumberFormat interceptNumberFormat, bool useBainSlope )
      {
        regressionLine.SetLabelText( slopeNumberFormat, interceptNumberFormat, useBainSlope );
      }

      /// <summary>
      /// "PUBLIC AREASTYLE Get AreaStyle()"
      /// </summary>
      public AreaStyle AreaStyle
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return areaStyle; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set { areaStyle = value; }
      }

      /// <summary>
      /// "PUBLIC SORTEDLIST Get DataSetItemsList()"
      /// </summary>
      public SortedList DataSetItemsList { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return seriesList; } }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public bool HasDrawableData()
      {
        // Checks every member, not only visibleSeries, so the answer is current even before
        // RefreshSeriesList runs.
        for (int i = 0; i < seriesList.Count; i++)
        {
          if (((ISeries) seriesList.GetByIndex( i )).HasDrawableData())
          {
            return true;
          }
        }
        return false;
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void UpdateStyleSettings( WizColor color, LineStyle lineStyle, MarkerStyleEnum markerType )
      {
        // The set's style is updated first, and its resulting colour and marker are then pushed to
        // every scatter member as automatic settings (isCustom false).
        style.UpdateStyleSettings( color, lineStyle, markerType );
        foreach (ISeries series in seriesList.Values)
        {
          if (series is ScatterSeries)
          {
            ((ScatterSeries) series).SetColor( style.Color );
            ((ScatterSeries) series).Marker.SetMarker( style.MarkerType, style.MarkerSize, false );
          }
        }
        UpdateRegressionLineStyle();
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void UpdateCustomFontForSeries( DefaultFontWithAttributes font )
      {
        foreach (ISeries series in seriesList.Values)
        {
          // The set's font is passed down only to data-point series whose label is neither manual
          // nor recoloured; other labels keep their own font.
          if (!(series is DataPointSeries))
            continue;
          DataPointSeries s = series as DataPointSeries;

          if (s.Label.IsManualLabel == true)
            continue;

          if (!s.Label.IsColorChanged)
          {
            s.CustomFont = font;
          }
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void UpdateCustomFontForNewSeries()
      {
        // Same filter as UpdateCustomFontForSeries, but uses the set's own CustomFont; AddSeries
        // calls this after each addition.
        foreach (ISeries series in seriesList.Values)
        {
          if (!(series is DataPointSeries))
            continue;
          DataPointSeries s = series as DataPointSeries;

          if (s.Label.IsManualLabel == true)
            continue;

          if (s.Label.IsColorChanged)
          {
            continue;
          }
          s.CustomFont = CustomFont;
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public string GetNameForDisplay()
      {
        // With exactly one series the display name is the Row resource followed by the row number
        // counted from one: RowIndex 4 is shown as 5. Otherwise the set's Name is used.
        if (seriesList.Count == 1)
        {
          foreach (ISeries series in seriesList.Values)
          {
            return string.Format( "{0} {1}", Resources.Row, (series.RowIndex + 1) );
          }
        }
        return Name;
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void UpdateAreaStyleSettings( WizColor color, PatternStyle pattern )
      {
        // The new colour and pattern reach only bubble series whose own colour, pattern or border
        // is still automatic.
        areaStyle.UpdateStyleSettings( color, pattern );
        foreach (ISeries series in seriesList.Values)
        {
          if (!(series is BubbleSeries))
          {
            continue;
          }
          BubbleSeries bs = series as BubbleSeries;
          if (bs.Style.IsColorCustom == false)
            bs.SetColor( areaStyle.Color, false );
          if (bs.Style.IsPatternCustom == false)
            bs.SetPattern( areaStyle.Pattern, false );
          if (bs.Style.Border.IsCustom == false)
          {
            // Each bubble gets its own clone of the border, then marked automatic so that later
            // area changes keep reaching it.
            bs.Style.Border = (WizBorder) areaStyle.Border.Clone();
            bs.Style.Border.IsCustom = false;
          }
        }
      }

      /// <summary>
      /// "PUBLIC SERIESLINESTYLE Get Style"
      /// </summary>
      public SeriesLineStyle SeriesStyle
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return style; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set
        {
          // Replacing the style object also pushes its colour and marker to each scatter member
          // and its automatic colour and dash settings to the regression line, all as non-custom
          // values.
          style = value;
          foreach (ISeries series in seriesList.Values)
          {
            if (series is ScatterSeries)
            {
              ((ScatterSeries) series).SetColor( style.Color );
              ((ScatterSeries) series).Marker.SetMarker( style.MarkerType, style.MarkerSize, false );
            }
          }
          regressionLine.LineStyleInfo.SetColor( style.AutoColor, false );
          regressionLine.LineStyleInfo.SetLine( style.LineDashStyle, style.LineWidth, false );
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetColor( WizColor color, bool isCustom )
      {
        // Scatter members follow the resulting style colour, and UpdateRegressionLineStyle brings
        // the regression line in line with it.
        style.SetColor( color, isCustom );
        foreach (ISeries series in seriesList.Values)
        {
          if (series is ScatterSeries)
          {
            ((ScatterSeries) series).SetColor( style.Color );
          }
        }
        UpdateRegressionLineStyle();
      }

      /// <summary>
      /// "PUBLIC VOID SetMarker(markerType,size,isCustom)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetMarker( MarkerStyleEnum markerType, float size, bool isCustom )
      {
        // Unlike UpdateStyleSettings, the caller's isCustom flag is passed through to the members'
        // markers.
        style.SetMarker( markerType, size, isCustom );
        foreach (ISeries series in seriesList.Values)
        {
          if (series is ScatterSeries)
          {
            ((ScatterSeries) series).Marker.SetMarker( markerType, size, isCustom );
          }
        }
      }

      /// <summary>
      /// "PUBLIC VOID SetLine(dashStyle,width,isCustom)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetLine( DashStyle dashStyle, float width, bool isCustom )
      {
        // Series have no line of their own here; the dash style only reaches the set's style and
        // its regression line.
        style.SetLine( dashStyle, width, isCustom );
        UpdateRegressionLineStyle();
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      private void UpdateRegressionLineStyle()
      {
        // The dash style is mapped to the matching entry of LineStyle.WizardLines so the
        // regression line uses the same line style and colour as the set.
        LineStyle ls = LineStyle.WizardLines.GetByDashStyle( style.LineDashStyle );
        regressionLine.LineStyleInfo.UpdateStyleSettings( style.Color, ls );
      }

      /// <summary>
      /// "PUBLIC VOID SetAutoMarker"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public virtual void SetAutoMarker()
      {
        // Resets the set's marker and hands the resulting automatic marker type and size to each
        // scatter member.
        style.SetAutoMarker();
        foreach (ISeries series in seriesList.Values)
        {
          if (series is ScatterSeries)
          {
            ((ScatterSeries) series).Marker.SetMarker( style.MarkerType, style.MarkerSize, false );
          }
        }
      }

      /// <summary>
      /// "PUBLIC VOID SetAutoLine"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public virtual void SetAutoLine()
      {
        // The regression line picks up the reset dash style through UpdateRegressionLineStyle.
        style.SetAutoLine();
        UpdateRegressionLineStyle();
      }

      /// <summary>
      /// "PUBLIC VOID SetAutoColor"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public virtual void SetAutoColor()
      {
        style.SetAutoColor();
        foreach (ISeries series in seriesList.Values)
        {
          if (series is ScatterSeries)
          {
            ((ScatterSeries) series).SetColor( style.Color );
          }
        }
        UpdateRegressionLineStyle();
      }

      /// <summary>
      /// "PUBLIC VOID SetToAutoStyle"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetToAutoStyle()
      {
        // The three set-level resets run first, then every scatter member resets its own style,
        // and the regression line is synced once more at the end.
        SetAutoColor();
        SetAutoLine();
        SetAutoMarker();
        foreach (ISeries series in seriesList.Values)
        {
          if (!(series is ScatterSeries))
          {
            continue;
          }
          ((ScatterSeries) series).SetAutoStyle();
        }
        UpdateRegressionLineStyle();
      }

      /// <summary>
      /// "PUBLIC VOID SetToCustomStyle"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetToCustomStyle()
      {
        // Only the flags change; no values are pushed to the members, and ShouldSerialize will now
        // report that the set needs saving.
        style.IsColorCustom = true;
        style.IsLineStyleCustom = true;
        style.IsMarkerStyleCustom = true;
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void DrawPreviewInHimetrics( Graphics g, RectangleF rect )
      {
        // When the first visible series is a bubble, the preview is an ellipse filled with that
        // bubble's brush and, if it has a border, outlined in its border colour with a new pen.
        // Otherwise the series line style draws the preview.
        if (visibleSeries != null && visibleSeries.Count > 0 && visibleSeries[0] is BubbleSeries)
        {
          BubbleSeries bubble = visibleSeries[0] as BubbleSeries;
          using ( Brush b = bubble.Style.GetFillBrush() )
          {
            WizDrawingUtilities.FillEllipse( g, b, rect );
          }
          if (bubble.isBubbleHasBorder())
          {
            using ( Pen pen = new Pen( bubble.Style.GetBorderPen().Color ) )
            {
              WizDrawingUtilities.DrawEllipse( g, pen, rect, false );
            }
          }
        }
        else
        {
          style.DrawPreviewInHimetrics( g, rect );
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void DrawPreviewInHimetrics( Graphics g, RectangleF rect, bool useCustomPen )
      {
        // Same as the overload above, except that useCustomPen is handed to the style preview when
        // no bubble is shown.
        if (visibleSeries != null && visibleSeries.Count > 0 && visibleSeries[0] is BubbleSeries)
        {
          BubbleSeries bubble = visibleSeries[0] as BubbleSeries;
          using ( Brush b = bubble.Style.GetFillBrush() )
          {
            WizDrawingUtilities.FillEllipse( g, b, rect );
          }
          if (bubble.isBubbleHasBorder())
          {
            using ( Pen pen = new Pen( bubble.Style.GetBorderPen().Color ) )
            {
              WizDrawingUtilities.DrawEllipse( g, pen, rect, false );
            }
          }
        }
        else
        {
          style.DrawPreviewInHimetrics( g, rect, useCustomPen );
        }
      }

      string ILegendItemStyle.Name
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get
        {
          // A set whose name starts with the DataSet resource and that holds exactly one series is
          // listed in the legend under that series' name.
          if (Name.StartsWith( Resources.DataSet ) && seriesList.Count == 1)
          {
            return ((ISeries) seriesList.GetByIndex( 0 )).Name;
          }
          return Name;
        }
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public int CompareTo( object obj )
      {
        // Any object that is not a DataSet compares as equal (0); otherwise the two Index values
        // are compared, and Index is -1 for an empty set.
        if (obj is DataSets.DataSet)
        {
          DataSets.DataSet ds = (DataSets.DataSet) obj;
          int row = this.Index;
          return row.CompareTo( ds.Index );
        }
        return 0;
      }

      /// <summary>
      /// "PUBLIC BOOL Get Selected()/Set Selected()"
      /// </summary>
      public bool Selected
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return selected; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set { selected = value; }
      }

      /// <summary>
      /// "PUBLIC BOOL Get Visible()"
      /// </summary>
      public bool Visible { [ MethodImpl( MethodImplOptions.NoInlining ) ] get { return visibleSeries.Count > 0; } }

      /// <summary>
      /// "PUBLIC BOOL Contains(pt)"
      /// </summary>
      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public bool Contains( PointF pt )
      {
        // A hidden set never reports a hit, and a hit on any visible series is enough on its own.
        if (Visible)
        {
          foreach (ISelectable s in visibleSeries)
          {
            if (s.Contains( pt ))
            {
              return true;
            }
          }
        }
        else
        {
          return false;
        }

        if (showConnectionLine)
        {
          GraphicsPath path = new GraphicsPath();
          // With fewer than two points there is no connection line to hit, so the test stops here
          // and returns false.
          if (dataPoints.Length >= 2)
          {
            path.AddLines( dataPoints );
          }
          else
          {
            return false;
          }
          if (!path.IsEmpty())
          {
            using ( Pen p = style.GetPen() )
            {
              // The path is widened by the set's own pen so the hit area matches the drawn line
              // thickness before the outline test.
              path.Widen( p );
            }
          }
          Pen hitTestPen = WizardPens.HitTestPen;
          try
          {
            // Tests whether the point lies on the outline using the hit-test pen, measured on the
            // session's metafile graphics.
            return path.IsOutlineVisible( pt, hitTestPen, Session.MetafileGraphics.Graphics );
          }
          finally
          {
            if (hitTestPen != null)
            {
              hitTestPen.Dispose();
            }
          }
        }
        return false;
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void SetContextMenu()
      {
        // Attaches the context menu registered under "DataSetMenu" to this set.
        Shell.Window.SetContextMenuFor( this, "DataSetMenu" );
      }

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public void DrawSelectionMarkers( Graphics g )
      {
        try
        {
          // The regression markers are drawn first; ghost points at dataPoints are added only
          // while the set is selected. Any exception goes to DrawingError so the rest of the
          // drawing can go on.
          regressionLine.DrawSelectionMarkers( g );
          if (selected)
          {
            ObjectSelectionGraphics.DrawSelectionGhostPoints( g, dataPoints );
          }
        }
        catch ( Exception e )
        {
          WizDrawingUtilities.DrawingError( e );
        }
      }

      #region ISelectable
      /// <summary>
      /// "PUBLIC BOOL Get ShowRegressionLine()"
      /// </summary>
      public bool ShowRegressionLine
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return regressionLine.Visible; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set
        {
          regressionLine.Visible = value;
          // Each time the flag is set, the regression line goes back to the automatic style, even
          // when it is being shown.
          regressionLine.LineStyleInfo.SetToAutoStyle();
        }
      }

      /// <summary>
      /// "PUBLIC DATALINESTYLE Get RegressionLineStyle()"
      /// </summary>
      public DataLineStyle RegressionLineStyle
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return regressionLine.LineStyleInfo; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set { regressionLine.LineStyleInfo = value; }
      }

      /// <summary>
      /// "PUBLIC BOOL Get/Set ShowConnectionLine()"
      /// </summary>
      public bool ShowConnectionLine
      {
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        get { return showConnectionLine; }
        [ MethodImpl( MethodImplOptions.NoInlining ) ]
        set
        {
          showConnectionLine = value;
          // The flag is copied into the style too. Turning the line off resets it to the automatic
          // line, which also resets the regression line style.
          style.ShowLine = showConnectionLine;
          if (showConnectionLine == false)
          {
            SetAutoLine();
          }
        }
      }
      #endregion

      [ MethodImpl( MethodImplOptions.NoInlining ) ]
      public IMultiselectableStyle GetMultiselectableStyle()
      {
        // A snapshot of five current settings used for multi-selection editing; later changes to
        // the set do not update it.
        return new DataSetStyleMultiselect( this.SeriesStyle, this.RegressionLineStyle, this.ShowConnectionLine, this.ShowRegressionLine, this.ShowRegressionLineLabels );
      }
    }
    #endregion
  }
}
