/*
 * Serves as the abstract base for a chart series drawn as one data point, with x/y values, a plot
 * location, a label and a selection flag; subclasses supply the shape, region, size and drawing.
 * UpdateLocation stores the values and mirrors them into location, and NaN stands for a missing
 * value, so HasDrawableData and the range checks treat it specially. Label placement runs through
 * GetOutLabelSearchRegion, GetOutSideLabelRect and GetPoint, with NextSearchDirection choosing
 * sides from the occlusion flags in labelPlacementStatus, which ResetLabelInfo clears. Most label
 * members dereference label, so it must be assigned, for example from DefaultLabel, before they
 * are used. Serialization writes the label and its two include flags after the base data.
 */
using System;
using System.Drawing;
using System.Text;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;

namespace Wizard2004
{
  [Serializable()]
  public abstract partial class DataPointSeries:Series,ISeriesLabel,ISeriesPlotData,ILabelParent,IBubbleAnnotationLine,ISelectable
  {
    #region class data

    /// <summary>
    /// Starts as null and is dereferenced by the label members, so it has to be set before they are
    /// called.
    /// </summary>
    protected IWizLabel label = null;

    /// <summary>
    /// These two flags choose which coordinates GetCoordinatesText writes; by default only the y
    /// value is included.
    /// </summary>
    protected bool labelIncludeXValue = false;
    protected bool labelIncludeYValue = true;

    protected bool selected;

    /// <summary>
    /// Holds xValue and yValue as floats after UpdateLocation, but CalculateSeries can overwrite it
    /// without touching the stored values.
    /// </summary>
    protected PointF location = new PointF();
    protected double xValue;
    protected double yValue;
    protected RectangleF defaultLabelRect;
    /// <summary>
    /// Occlusion flags read by NextSearchDirection to skip blocked sides; ResetLabelInfo sets them
    /// back to false.
    /// </summary>
    protected LabelPlacementStatus labelPlacementStatus = new LabelPlacementStatus();
    #endregion class data 

    #region abstract members

    public abstract void UpdateValue(object val);

    public abstract void UpdateGroup(Group gr);

    public abstract Region Region
    {
      get;
    }

    public abstract float Size
    {
      get;
      set;
    }

    public abstract bool Contains(PointF pt);

    public abstract bool Intersects(RectangleF rect);

    public abstract void Draw(Graphics g);

    public abstract void DrawSelectionMarkers(Graphics g);

    public abstract void ResetLabelHomeRect();

    public abstract void EmptyLabelHomeRect();

    public abstract void SetLabelTextColor();

    public abstract GraphicsPath Shape
    {
      get;
    }
    #endregion abstract members

    #region constructor and destructor

    /// <summary>
    /// Creates the default label of the series
    /// </summary>
    protected IWizLabel DefaultLabel()
    {
      // Creates a centered series label whose text is the series name, aligned middle-center.
      return new CenteredWizLabel(LabelTypeEnum.Series_Label, this, name, WizColor.FieldColor, ContentAlignment.MiddleCenter);
    }
    #endregion constructor and destructor 

    #region dataset 
    protected string dataSet;

    public string DataSetKey
    {
      get { return dataSet; }
    }

    public void UpdateDataSet(string val)
    {
      try
      {
        dataSet = val;
      }
      catch
      {
        dataSet = "";
      }
    }
    #endregion

    #region serialization

		public override void GetObjectData(SerializationInfo info, StreamingContext content)
		{
			try
			{
				// Base data is written first, then the four entries of this class under fixed
				// keys, with LABELZ always stored as 1.
				base.GetObjectData(info, content);
        
          info.AddValue("LABELZ", 1);
          info.AddValue("LABEL", label);
          info.AddValue("LABELINCLUDEXVALUE", labelIncludeXValue);
          info.AddValue("LABELINCLUDEYVALUE", labelIncludeYValue);
			}
			catch (SerializationException e)
			{
				throw e;
			}
		}
    #endregion

    #region properties

    public override bool EqualsTo(object obj)
    {
      // Records the base comparison first, then logs the label and both include flags against the
      // other series; the result comes from EqLogger.LastResult.
      EqLogger.BaseResult = base.EqualsTo(obj);

      using (EqLogger logger = new EqLogger(typeof(DataPointSeries)))
      {
          DataPointSeries dataPointSeries = obj as DataPointSeries;

            EqLogger.Log("data Pont Series Label: 1", label, dataPointSeries.label);
            EqLogger.Log("data Pont Series xLabel: true", labelIncludeXValue, dataPointSeries.labelIncludeXValue);

          EqLogger.Log("data Pont Series yLabel: true", labelIncludeYValue, dataPointSeries.labelIncludeYValue);
      }
      return EqLogger.LastResult;
    }
    /// <summary>
    /// Returns the series group object if it is part of a group. Series
    /// always return null because they are not part of a group.
    /// </summary>
    public virtual Group Group
    {
      get
      {
        return null;
      }
    }

    /// <summary>
    /// Set the location
    /// </summary>
    /// <param name="xVal"></param>
    /// <param name="yVal"></param>
    public void UpdateLocation(double xVal, double yVal)
    {
      // Each value is stored as a double and copied into location as a float, with NaN kept as
      // NaN; for example (2.5, NaN) gives location (2.5, NaN).
      xValue = xVal;
      if (double.IsNaN(xValue))
        location.X = float.NaN;
      else
        location.X = (float)xValue;
      yValue = yVal;
      if (double.IsNaN(yValue))
        location.Y = float.NaN;
      else
        location.Y = (float)yValue;
    }

    public bool LabelIncludeXValue
    {
      get { return labelIncludeXValue; }
      set { labelIncludeXValue = value; }
    }

    public bool LabelIncludeYValue
    {
      get { return labelIncludeYValue; }
      set { labelIncludeYValue = value; }
    }
    /// <summary>
    /// Returns true if the items value is valid
    /// </summary>
    public virtual bool ValidValueData()
    {
      return true;
    }

    /// <summary>
    /// Returns true if the items xValue is valid
    /// </summary>
    public virtual bool ValidXValue(double min, double max)
    {
      // A NaN value counts as valid, so a missing value never fails the range test; with min 0 and
      // max 10, an xValue of 12 returns false and 10 returns true.
      if (double.IsNaN(xValue))
        return true;
      return xValue >= min && xValue <= max;
    }
    /// <summary>
    /// Returns true if the items yValue is valid
    /// </summary>
    public virtual bool ValidYValue(double min, double max)
    {
      if (double.IsNaN(yValue))
        return true;
      // Same rule as ValidXValue, with both bounds inclusive.
      return yValue >= min && yValue <= max;
    }

    /// <summary>
    /// Is the label inside the chart
    /// </summary>
    public bool LabelInside
    {
      get { return labelPlacementStatus.LabelInside; }
      set { labelPlacementStatus.LabelInside = value; }
    }

    public virtual void ResetLabelInfo()
    {
      // Resets the home rectangle through the subclass, then clears the inside flag and all four
      // occlusion flags, so the next placement starts with every side available.
      ResetLabelHomeRect();
      LabelInside = false;
      labelPlacementStatus.OccludedFromBottom = false;
      labelPlacementStatus.OccludedFromLeft = false;
      labelPlacementStatus.OccludedFromRight = false;
      labelPlacementStatus.OccludedFromTop = false;
    }

    #endregion properties 

    #region methods
   
   

    #region drawing

    
    /// <summary>
    /// Get a specific snap point of the data point
    /// </summary>
    /// <param name="position"></param>
    /// <returns></returns>
    protected PointF GetPoint(RectPointEnum position)
    {
      // Builds a square of side Size centered on location; with location (10, 20) and Size 4 its
      // corner is (8, 18) and its size 4 by 4, and position picks the snap point on that square.
      float halfSize = Size / 2.0f;
      return ObjectSelectionGraphics.CalculatePoint(new PointF(this.location.X - halfSize, this.location.Y - halfSize), new SizeF(Size, Size), position);         
    }
    #endregion drawing

    #region label

    /// <summary>
    /// Get the area that the label rect must fit in for the given side
    /// </summary>
    public RectangleF GetOutSideLabelRect(SideEnum side, SizeF labelSize, RectangleF boundingRect)
    {
      // The rectangle starts at location with the requested size; AlignRect then anchors it at the
      // matching snap point of the data point within boundingRect, and any side other than Bottom,
      // Left or Right uses the top center.
      RectangleF outsideLabelRect = new RectangleF(location, labelSize);

      switch (side)
      {
        case SideEnum.Bottom:
          return WizDrawingUtilities.AlignRect(outsideLabelRect, GetPoint(RectPointEnum.BottomCenter), RectPointEnum.BottomCenter, boundingRect);
        case SideEnum.Left:
          return WizDrawingUtilities.AlignRect(outsideLabelRect, GetPoint(RectPointEnum.CenterLeft), RectPointEnum.CenterLeft, boundingRect);
        case SideEnum.Right:
          return WizDrawingUtilities.AlignRect(outsideLabelRect, GetPoint(RectPointEnum.CenterRight), RectPointEnum.CenterRight, boundingRect);
        default:
          return WizDrawingUtilities.AlignRect(outsideLabelRect, GetPoint(RectPointEnum.TopCenter), RectPointEnum.TopCenter, boundingRect);
      }
    }

    /// <summary>
    /// Common label search routing
    /// </summary>
    public void SearchInRegion(SideEnum searchDirection, RectangleF labelRect, Region availableRegion)
    {
      bool horiz;
      float searchDelta;

      // Orientation follows the longer side and the step is half the shorter one; a 40 by 10 label
      // gives horizontal with a step of 5.
      if (labelRect.Width > labelRect.Height)
      {
        horiz = true;
        searchDelta = labelRect.Height / 2;
      }
      else
      {
        horiz = false;
        searchDelta = labelRect.Width / 2;
      }
    }

    /// <summary>
    /// Get the area that the label rect must fit in for the given search direction
    /// </summary>
    public RectangleF GetOutLabelSearchRegion(ReduceSideEnum searchDirection, SizeF labelSize, RectangleF boundingRect)
    {
      // Width is the largest of twice Size, 500 and the label width, height the largest of Size,
      // 500 and the label height; with Size 8 and a 120 by 30 label the region is 500 by 500, and
      // with Size 300 it becomes 600 by 500.
      float inSearchDistance = Size * 2.0f;
      float outSearchDistance = this.Size;
      float outSearchHeight = 500.0f;
      float outSearchWidth = 500.0f;
      SideEnum side =  WizDrawingUtilities.GetSideFromSearchDirection(searchDirection);        

      inSearchDistance = Math.Max(inSearchDistance, outSearchWidth);
      outSearchDistance = Math.Max(outSearchDistance, outSearchHeight);
      inSearchDistance = Math.Max(this.label.Size.Width, inSearchDistance);
      outSearchDistance = Math.Max(this.label.Size.Height, outSearchDistance);
      return GetOutSideLabelRect(side, new SizeF(inSearchDistance, outSearchDistance), boundingRect);
    }

    public ReduceSideEnum NextSearchDirection(ReduceSideEnum lastSearchDirection)
    {
      // Sides are tried in the order Top, Left, Right, Bottom, starting after the last one and
      // skipping occluded sides; when every remaining side is occluded a fixed fallback is
      // returned, and after Right, Bottom or any other value the result is Bottom or None.
      switch (lastSearchDirection)
      {
        case ReduceSideEnum.None:
          if (!labelPlacementStatus.OccludedFromTop)
            return ReduceSideEnum.Top;
          if (!labelPlacementStatus.OccludedFromLeft)
            return ReduceSideEnum.Left;
          if (!labelPlacementStatus.OccludedFromRight)
            return ReduceSideEnum.Right;
          if (!labelPlacementStatus.OccludedFromBottom)
            return ReduceSideEnum.Bottom;
          return ReduceSideEnum.Top;

        case ReduceSideEnum.Top:
          if (!labelPlacementStatus.OccludedFromLeft)
            return ReduceSideEnum.Left;
          if (!labelPlacementStatus.OccludedFromRight)
            return ReduceSideEnum.Right;
          if (!labelPlacementStatus.OccludedFromBottom)
            return ReduceSideEnum.Bottom;
          return ReduceSideEnum.Left;

        case ReduceSideEnum.Left:
          if (!labelPlacementStatus.OccludedFromRight)
            return ReduceSideEnum.Right;
          if (!labelPlacementStatus.OccludedFromBottom)
            return ReduceSideEnum.Bottom;
          return ReduceSideEnum.Right;

        case ReduceSideEnum.Right:
          return ReduceSideEnum.Bottom;
      }

      return ReduceSideEnum.None;
    }
    #endregion label 

    #region selection
    public virtual bool Selected
    {
      get { return selected; }
      set { selected = value; }
    }

    public void SetContextMenu()
    {
      // Registers this series with the shell window under the "Series" context menu.
      Shell.Window.SetContextMenuFor(this, "Series");
    }
    /// <summary>
    /// Return true if the item is not hidden and has a value assigned
    /// </summary>
    /// <returns></returns>
    public override bool HasDrawableData()
    {
      // A hidden series or one with either value NaN has nothing to draw.
      if (!visible)
        return false;
      if (double.IsNaN(xValue))
        return false;
      if (double.IsNaN(yValue))
        return false;
      return true;
    }

    /// <summary>
    /// Draw the visible part of a labels
    /// </summary>
    public void DrawLabels(Graphics g, DrawLabelTypeEnum labelsToDraw)
    {
      try
      {
        // Manual labels are drawn only in the DrawManualLabelsOnly pass and other labels only in
        // the DrawAnyLabels pass, so running both passes draws each label once; any other enum
        // value draws nothing.
        if (visible)
        {
            if (labelsToDraw == DrawLabelTypeEnum.DrawManualLabelsOnly)
            {
              if (label.IsManualLabel)
                label.Draw(g);
            }
            else if (labelsToDraw == DrawLabelTypeEnum.DrawAnyLabels)
            {
              if (!label.IsManualLabel)
                label.Draw(g);
            }
        }
      }
      catch (Exception ex)
      {
        // Drawing errors are passed to DrawingError instead of propagating to the caller.
        WizDrawingUtilities.DrawingError(ex);
      }
    }

    public PointF Location
    {
      get { return location; }
    }

    /// <summary>
    /// 
    /// </summary>
    /// <param name="location"></param>
    public virtual void CalculateSeries(PointF location)
    {
      // Only the plot location changes here; XValue and YValue keep the values set by
      // UpdateLocation.
      this.location = location;
    }

    #region hide/show labels

    public void SetLabelSelected(bool selected)
    {
      label.Selected = selected;
    }

    public bool IsVisible()
    {
      return true;
    }

    public void HideShowLabel(bool show)
    {
      // Hiding also locks the label's visibility, and showing unlocks it.
      label.IsVisibilityLocked = !show;
      label.Visible = show;
    }     
        
    #endregion hide/show labels

    #endregion selection

    #region getters 
    public double XValue 
    {
      get{ return xValue;}
    }

    public double YValue 
    {
      get{ return yValue;}
    }

    public IWizLabel Label
    {
      get{ return label; } 
      set{ label = value;} 
    }

    public virtual RectangleF DefaultLabelRect
    {
      get{ return defaultLabelRect;}
    }

    public RectangleF LabelHomeRect
    {
      get{ return label.HomeRect; }
      set{ label.HomeRect = value; }
    }

    public virtual void SetLabelText()
    {
      // Text the user has edited is kept; otherwise the label shows the series name.
      if (!label.IsTextChanged)
        label.Text = name;
    }

    protected string GetCoordinatesText(NumberFormat nfY, NumberFormat nfX)
    {
      string xVal;
      string yVal;

      // Returns empty when outlier coordinates are turned off in the settings.
      if (!Settings.Current.ShowOutlierCoordinates)
        return string.Empty;

      StringBuilder builder = new StringBuilder();
      // Plain ToString text is the default and is replaced by the formatted text when a
      // NumberFormat is given for that axis.
      xVal = xValue.ToString();
      yVal = yValue.ToString();

      if (nfX != null)
        xVal = nfX.FormattedString(xValue, true);
      if (nfY != null)
        yVal = nfY.FormattedString(yValue, true);

      // With only y included, a y value of 2 gives "y = 2"; with neither flag set the result is an
      // empty string.
      if (labelIncludeXValue && labelIncludeYValue)
      {
        builder.Append("(").Append(xVal).Append(",").Append(yVal);
      }
      else if (labelIncludeXValue)
      {
        builder.Append("x = ").Append(xVal);
      }
      else if(labelIncludeYValue)
      {
        builder.Append("y = ").Append(yVal);
      }
      return builder.ToString();
    }

    public PointF Center
    {
      get{ return location;}
    }

    /// <summary>
    /// Returns the graph point collisions radius
    /// </summary>
    public float Radius
    {
      // Half of Size, matching the half-size used by GetPoint; a Size of 6 gives a radius of 3.
      get { return Size / 2.0f; }
    }
    #endregion getters


    #region label placement
    public partial class LabelPlacementStatus : ICloneable
    {
      /// <summary>
      /// Per-label placement flags; Clone is a member-wise copy, and every field is a bool, so the
      /// copy shares no state with the original.
      /// </summary>
      private bool labelInside;
      private bool occludedFromLeft;
      private bool occludedFromRight;
      private bool occludedFromTop;
      private bool occludedFromBottom;

      public object Clone()
      {
        return MemberwiseClone();
      }

      public bool LabelInside
      {
        get{return labelInside;}
        set{labelInside = value;}
      }

      public bool OccludedFromLeft
      {
        get{return occludedFromLeft;}
        set{occludedFromLeft = value;}
      }

      public bool OccludedFromRight
      {
        get{return occludedFromRight;}
        set{occludedFromRight = value;}
      }

      public bool OccludedFromTop
      {
        get{return occludedFromTop;}
        set{occludedFromTop = value;}
      }

      public bool OccludedFromBottom
      {
        get{return occludedFromBottom;}
        set{occludedFromBottom = value;}
      }
    } 
    #endregion label placement

    #endregion methods
  }
}
