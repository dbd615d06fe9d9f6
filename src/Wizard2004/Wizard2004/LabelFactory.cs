/*
 * Builds chart label objects and supplies default settings for each label type (font families,
 * rotation, line alignment, word wrap), and provides two comparers that order labels or bar
 * segments by one edge of their rectangle. Font defaults come from the chart policy if one is set
 * and has a value, and from Settings.Current otherwise. The policy is Session.Chart when it is
 * present, else a static fallback. GetLabelDefaults gathers the per-type values through the other
 * Get methods, and its asianVertical, font, rotation and line-alignment outputs match
 * CreateLabel's parameters. Both comparers sort in descending order of the chosen edge.
 */
namespace Wizard2004
{
	using System;
	using System.Collections;
	using System.Drawing;
	// ************************************************************
	#region Label Factory 
	/// <summary>
	/// Summary description for LabelFactory
	/// </summary>
    public static class LabelFactory
	{
        /// <summary>
        /// Session.Chart always wins when it is non-null, so assigning this property only changes
        /// the result while no session chart exists.
        /// </summary>
        public static IChartPolicyBase ChartPolicy
        {
            get
            {
                if (Session.Chart == null)
                    return m_staticLabelChartPolicy;
                return Session.Chart;
            }

            set
            {
                m_staticLabelChartPolicy = value;
            }
        }

        /// <summary>
        /// Starts null, so with no session chart ChartPolicy is null and both font properties fall
        /// back to Settings.Current.
        /// </summary>
        private static IChartPolicyBase m_staticLabelChartPolicy = null;

        public static string DefaultFontName
        {
            get
            {
                //this is use as an off-switch to the chart policy.
                if(ChartPolicy == null)
                    return Settings.Current.OutputFontName;
                    
                //this if the chart policy has no value set...
                if(String.IsNullOrEmpty(ChartPolicy.DefaultFontName) )
                    return Settings.Current.OutputFontName;

                return (ChartPolicy as IChartPolicyBase).DefaultFontName;

            }

        }

        /// <summary>
        /// Uses the same fallback rule as DefaultFontName: a null policy, or a null or empty Asian
        /// name on it, yields Settings.Current.DefaultFarEastOutputFontName.
        /// </summary>
        public static string DefaultAsianFontName
        {
            get
            {
                //this is use as an off-switch to the chart policy.
                if(ChartPolicy == null || String.IsNullOrEmpty(ChartPolicy.DefaultAsianFontName) )
                    return Settings.Current.DefaultFarEastOutputFontName;

                return ChartPolicy.DefaultAsianFontName;
            }
        }


        /// <summary>
        /// An Asian vertical label ignores rotation entirely. Otherwise a Western centered label
        /// receives the rotation as given, for any angle, because this overload has no rotation
        /// point for placing the label.
        /// </summary>
        public static Label CreateLabel(string text, WizColor color, string nonCJKVFamily, string cjkvFamily, RectangleF rect, ContentAlignment labelAlignment, int rotation, TextAlignment lineAlignment, bool visible, bool asianVertical)
		{
            if (asianVertical)
            {
                return new AsianVerticalCenteredAutomaticLabel(
                    text,
                    color,
                    nonCJKVFamily,
                    cjkvFamily,
                    WizLabel.DefaultFontSize,
                    WizLabel.DefaultFontStyle,
                    rect,
                    labelAlignment,
                    lineAlignment,
                    visible);
            }
            else
            {
                return new WesternCenteredAutomaticLabel(
                    text,
                    color,
                    nonCJKVFamily,
                    cjkvFamily,
                    WizLabel.DefaultFontSize,
                    WizLabel.DefaultFontStyle,
                    rect,
                    labelAlignment,
                    rotation,
                    lineAlignment,
                    visible);
            }
		}

		// ------------------------------------------------------------
        public static Label CreateLabel(string text, WizColor color, string nonCJKVFamily, string cjkvFamily, RectangleF rect, ContentAlignment labelAlignment, PlacedLabelAlignment rotationAlignment, PointF rotationPoint, int rotation, TextAlignment lineAlignment, bool visible, bool asianVertical)
		{
			// Vertical Asian text takes precedence over any rotation. Rotations of 0 and -90 give
			// a centered label, and any other angle, e.g. -45, gives a placed label turned about
			// rotationPoint. rotationAlignment and rotationPoint are only used in that last
			// branch.
			if (asianVertical)
			{
                return new AsianVerticalCenteredAutomaticLabel(
                    text,
                    color,
                    nonCJKVFamily,
                    cjkvFamily,
                    WizLabel.DefaultFontSize,
                    WizLabel.DefaultFontStyle,
                    rect,
                    labelAlignment,
                    lineAlignment,
                    visible);
			}
			else if (rotation == 0)
			{
				return new WesternCenteredAutomaticLabel(
				    text, 
					color, 
					nonCJKVFamily,
					cjkvFamily,
					WizLabel.DefaultFontSize, 
					WizLabel.DefaultFontStyle,
					rect, 
					labelAlignment,
					rotation,
					lineAlignment, 
					visible);
			}
			else if (rotation == -90)
			{
				return new WesternCenteredAutomaticLabel(
					text, 
					color, 
					nonCJKVFamily,
					cjkvFamily,
					WizLabel.DefaultFontSize, 
					WizLabel.DefaultFontStyle,
					rect, 
					labelAlignment,
					rotation,
					lineAlignment, 
					visible);
			}
			else
			{
                return new WesternPlacedAutomaticLabel(
					text, 
					color, 
					nonCJKVFamily,
					cjkvFamily,
					WizLabel.DefaultFontSize, 
					WizLabel.DefaultFontStyle,
					rect, 
					rotationAlignment, 
					rotationPoint, 
                    rotation,
					lineAlignment, 
					visible);
			}
		}
		

		public static void GetLabelDefaults(
												LabelTypeEnum type,   
												out bool asianVertical,
                                                out string cjkvFontFamily,
												out string nonCJKVFontFamily,
												out int rotation,   
												out TextAlignment lineAlignment,
												out bool wordWrap)

		{        
			string name;
			// Replace removes every "Label" in the enum name, not just a suffix:
			// Y_Axis_Title_Label becomes "Y_Axis_Title_", and that string is the key looked up in
			// DisplayCJKVerticalLabels.
			name = type.ToString().Replace("Label", "");
			// A type with no entry is not vertical. A stored value that isn't a bool makes the
			// unboxing cast throw.
			if (Settings.Current.FeaturesList.DisplayCJKVerticalLabels.ContainsKey(name))
				asianVertical = (bool)Settings.Current.FeaturesList.DisplayCJKVerticalLabels[name];
			else
				asianVertical = false;

            // Both families go through the policy-then-Settings fallback of the font properties
            // above.
            cjkvFontFamily = DefaultAsianFontName;
            nonCJKVFontFamily = DefaultFontName;
			rotation = GetDefaultRotation(type);
			lineAlignment = GetDefaultTextAlignment(type);
			wordWrap = GetDefaultWordWrap(type);
		}
		

        /// <summary>
        /// Most types map to a fixed alignment. Axis titles return the user's AxisTitlePreferences
        /// entry for their own dimension, and tick marks, the cases listed last and any unlisted
        /// type get TextAlignment.None.
        /// </summary>
        public static TextAlignment GetDefaultTextAlignment(LabelTypeEnum type)      
		{
			AxisTitleSetting axisTitleSetting;

			switch (type) 
			{			
				case LabelTypeEnum.Legend_Item_Label:
				case LabelTypeEnum.Grand_Total_Label:
				case LabelTypeEnum.Average_Line_Label:
				case LabelTypeEnum.Regression_Line_Label:
					return TextAlignment.Left;

				case LabelTypeEnum.Segment_Label:
				case LabelTypeEnum.Bar_Total_Label:
				case LabelTypeEnum.Series_Label:
				case LabelTypeEnum.Reference_Bubble_Label:
				case LabelTypeEnum.Data_Row_Label:
				case LabelTypeEnum.Data_Column_Label:
				case LabelTypeEnum.Growth_Line_Label:
				case LabelTypeEnum.Bar_Comparison_Line_Label:
				case LabelTypeEnum.Vertical_Line_Label:
					return TextAlignment.Center;

				case LabelTypeEnum.Bar_Label:
					return TextAlignment.Center;
				
				case LabelTypeEnum.Bullet_Label:
					return TextAlignment.Right;

				case LabelTypeEnum.TimeLine_Label:
				case LabelTypeEnum.Milestone_Label:
				case LabelTypeEnum.Milestone_Date:
				case LabelTypeEnum.Duration_Label:
				case LabelTypeEnum.Time_Period_Label:
				case LabelTypeEnum.Tasks_Title_Label:
				case LabelTypeEnum.Resource_Title_Label:
				case LabelTypeEnum.Resource_Label:
					return TextAlignment.Center;

				case LabelTypeEnum.End_Date:
					return TextAlignment.Right;

				case LabelTypeEnum.Y_Axis_Title_Label:
					axisTitleSetting = (Settings.Current.AxisTitlePreferences[DimensionEnum.Y]);
					return axisTitleSetting.TextAlignment;
				
				case LabelTypeEnum.X_Axis_Title_Label:
					axisTitleSetting = (Settings.Current.AxisTitlePreferences[DimensionEnum.X]);
					return axisTitleSetting.TextAlignment;

				case LabelTypeEnum.Y2_Axis_Title_Label:
					axisTitleSetting = (Settings.Current.AxisTitlePreferences[DimensionEnum.Y2]);
					return axisTitleSetting.TextAlignment;


				// These explicit cases return the same None as the fall-through after the switch.
				case LabelTypeEnum.X_Axis_Tick_Mark_Label:
				case LabelTypeEnum.Y_Axis_Tick_Mark_Label:
				case LabelTypeEnum.Y2_Axis_Tick_Mark_Label:
				case LabelTypeEnum.Spider_Axis_Title_Label:
				case LabelTypeEnum.Spider_Axis_Tick_Label:
				case LabelTypeEnum.Task_Label:
				case LabelTypeEnum.Start_Date:
                case LabelTypeEnum.Segment_Comparison_Line_Label:
                    return TextAlignment.None;
			}

			return TextAlignment.None;
		}



        /// <summary>
        /// Returns degrees, with -90 for vertical text and 0 for horizontal. Only the axis titles
        /// and Time_Shading_Label can differ from 0.
        /// </summary>
        public static int GetDefaultRotation(LabelTypeEnum type)      
		{
			AxisTitleSetting axisTitleSetting;

			switch (type) 
			{		
          
				case LabelTypeEnum.Y_Axis_Title_Label:
				    // On a Horizontal or HorizontalFlipped chart, Y titles are forced to 0 before
				    // preferences are read. With a null policy this check is skipped and the Y
				    // preference alone decides. The X title gets no such check.
				    if (ChartPolicy != null && (ChartPolicy.ChartOrientation == ChartOrientation.Horizontal
                        || ChartPolicy.ChartOrientation == ChartOrientation.HorizontalFlipped))
                        return 0;
					axisTitleSetting = (Settings.Current.AxisTitlePreferences[DimensionEnum.Y]);
					if (axisTitleSetting.Orientation == OrientationEnum.Vertical)
						return -90;
					else
						return 0;
				
				case LabelTypeEnum.X_Axis_Title_Label:
					axisTitleSetting = (Settings.Current.AxisTitlePreferences[DimensionEnum.X]);
					if (axisTitleSetting.Orientation == OrientationEnum.Vertical)
						return -90;
					else
						return 0;

				case LabelTypeEnum.Y2_Axis_Title_Label:
				    if (ChartPolicy != null && (ChartPolicy.ChartOrientation == ChartOrientation.Horizontal
                        || ChartPolicy.ChartOrientation == ChartOrientation.HorizontalFlipped))
                        return 0;
					axisTitleSetting = (Settings.Current.AxisTitlePreferences[DimensionEnum.Y2]);
					if (axisTitleSetting.Orientation == OrientationEnum.Vertical)
						return -90;
					else
						return 0;
			
				case LabelTypeEnum.Time_Shading_Label:
					return -90;
			}
			return 0;
		}


		/// <summary>
		/// Wrapping is on by default and turned off only for tick-mark labels and the few other
		/// listed types.
		/// </summary>
		public static bool GetDefaultWordWrap(LabelTypeEnum type)      
		{
			switch (type) 
			{			
				case LabelTypeEnum.X_Axis_Tick_Mark_Label:
				case LabelTypeEnum.Y_Axis_Tick_Mark_Label:
				case LabelTypeEnum.Y2_Axis_Tick_Mark_Label:
				case LabelTypeEnum.Data_Column_Label:
				case LabelTypeEnum.Regression_Line_Label:
				case LabelTypeEnum.Milestone_Label:
				case LabelTypeEnum.Date_Line_Label:
					return false;
			}
			return true;
		}

		
        /// <summary>
        /// For Y and Y2 titles, wrapping holds only while the rotation equals the type's default.
        /// E.g. on a horizontal chart the default is 0, so a caller passing -90 gets false. This
        /// check runs before the -45 test, so the -45 rule applies only to other types, which
        /// otherwise fall back to the one-argument overload.
        /// </summary>
        public static bool GetDefaultWordWrap(LabelTypeEnum type, int rotation)      
		{
			switch (type) 
			{		
				case LabelTypeEnum.Y_Axis_Title_Label:
				case LabelTypeEnum.Y2_Axis_Title_Label:
					int defaultRotation = GetDefaultRotation(type);
					return (rotation == defaultRotation);
			}
			if (rotation == -45)
				return false;
			return GetDefaultWordWrap(type);
		}

	}
	#endregion //Label Factory
	// ************************************************************

	// ************************************************************
	#region LabelPositionComparer
	// ------------------------------------------------------------

    public class LabelPositionComparer : IComparer
	{
		/// <summary>
		/// Set once in the constructor. It chooses which edge of LabelRect is compared.
		/// </summary>
		CompareTypeEnum	compareType;

		public LabelPositionComparer(CompareTypeEnum compareType)
		{
			this.compareType = compareType;
		}

		/// <summary>
		/// Arguments that are null, not IWizLabel, or have an empty LabelRect compare as equal (0).
		/// A compareType not handled by the switch leaves both values 0, so every pair compares
		/// equal.
		/// </summary>
		public int Compare(Object obj1, Object obj2)
		{
			IWizLabel	label1,
				label2;

			float	val1,
				val2;

			label1 = obj1 as IWizLabel;
			label2 = obj2 as IWizLabel;
			
			if (label1 == null || label2 == null)			
				return 0; 

			if (label1.LabelRect.IsEmpty || label2.LabelRect.IsEmpty)
				return 0; 

			val1 = 0;
			val2 = 0;

			switch (compareType)
			{
				case CompareTypeEnum.HorizontalCompare:
					val1	=	label1.LabelRect.Left;
					val2	=	label2.LabelRect.Left;
					break;

				case CompareTypeEnum.HorizontalRightCompare:
					val1	=	label1.LabelRect.Right;
					val2	=	label2.LabelRect.Right;
					break;

				case CompareTypeEnum.VerticalCompare:
					val1	=	label1.LabelRect.Top;
					val2	=	label2.LabelRect.Top;
					break;

				case CompareTypeEnum.VerticalBottomCompare:
					val1	=	label1.LabelRect.Bottom;
					val2	=	label2.LabelRect.Bottom;
					break;
			}
			// Arguments are swapped to sort descending: Left 10 versus Left 30 gives
			// 30.CompareTo(10) = 1, so the label at 30 sorts first.
			return val2.CompareTo(val1);
		}
	}
	#endregion
	// ------------------------------------------------------------

	// ************************************************************
	#region SegmentPositionComparer
	public class SegmentPositionComparer : IComparer
	{
		public SegmentPositionComparer(CompareTypeEnum compareType)
		{
			this.compareType = compareType;
		}

		CompareTypeEnum	compareType;

		public int Compare(Object obj1, Object obj2)
		{
			RectangleF	segment1,
				segment2;

			float	val1,
				val2;

			// Arguments are cast directly to BarSegment, so a null or non-BarSegment argument
			// throws instead of comparing as equal as the label comparer does.
			segment1 = new RectangleF(((BarSegment)obj1).Location, ((BarSegment)obj1).Size);
			segment2 = new RectangleF(((BarSegment)obj2).Location, ((BarSegment)obj2).Size);

			// RectangleF.IsEmpty is true when width or height is zero or negative, so such
			// segments compare equal to everything.
			if (segment1.IsEmpty || segment2.IsEmpty)
				return 0; 

			val1 = 0;
			val2 = 0;

			switch (compareType)
			{
				case CompareTypeEnum.VerticalCompare:
					val1	=	segment1.Top;
					val2	=	segment2.Top;
					break;

				case CompareTypeEnum.VerticalBottomCompare:
					val1	=	segment1.Bottom;
					val2	=	segment2.Bottom;
					break;

				case CompareTypeEnum.HorizontalCompare:
					val1	=	segment1.Left;
					val2	=	segment2.Left;
					break;

				case CompareTypeEnum.HorizontalRightCompare:
					val1	=	segment1.Right;
					val2	=	segment2.Right;
					break;
			}

			// Reversed operands give descending order, as in LabelPositionComparer. E.g. Bottoms
			// 50 and 80 put the segment at 80 first.
			return val2.CompareTo(val1);
		}
	}
	#endregion
	// ************************************************************
}
