using System.Xml.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Values are persisted, so they are fixed by number, not by order: Tasks_Title_Label is 27 and
    /// Time_Period_Label is 26.
    /// </summary>
    public enum LabelTypeEnum
    {
        Segment_Label = 0,
        Bar_Label = 1,
        Bar_Total_Label = 2,
        Legend_Item_Label = 3,
        Grand_Total_Label = 4,
        Y_Axis_Title_Label = 5,
        X_Axis_Title_Label = 6,
        Y2_Axis_Title_Label = 7,
        X_Axis_Tick_Mark_Label = 8,
        Y_Axis_Tick_Mark_Label = 9,
        Y2_Axis_Tick_Mark_Label = 10,
        Series_Label = 11,
        Reference_Bubble_Label = 12,
        Average_Line_Label = 13,
        Data_Row_Label = 14,
        Data_Column_Label = 15,
        Regression_Line_Label = 16,
        Spider_Axis_Title_Label = 17,
        Spider_Axis_Tick_Label = 18,
        Task_Label = 19,
        Start_Date = 20,
        End_Date = 21,
        TimeLine_Label = 22,
        Milestone_Label = 23,
        Milestone_Date = 24,
        Duration_Label = 25,
        /// <summary>
        /// Declared before Time_Period_Label but numbered after it; keep both numbers.
        /// </summary>
        Tasks_Title_Label = 27,
        Time_Period_Label = 26,
        Resource_Title_Label = 28,
        Resource_Label = 29,
        Bullet_Label = 30,
        Growth_Line_Label = 31,
        Bar_Comparison_Line_Label = 32,
        Segment_Comparison_Line_Label = 33,
        Vertical_Line_Label = 34,
        Time_Shading_Label = 35,
        Date_Line_Label = 36
    }
}
