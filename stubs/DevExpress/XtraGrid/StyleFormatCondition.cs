// Stand-in for DevExpress.XtraGrid.StyleFormatCondition: an appearance applied to the cells (or rows) whose column value meets the condition.
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid
{
    public class StyleFormatCondition
    {
        public AppearanceObjectEx Appearance { get; } = new AppearanceObjectEx();
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }

        /// <summary>Whether the row's value of the condition's column meets the condition.</summary>
        internal bool Matches(object value)
        {
            return Condition == FormatConditionEnum.Equal && Equals(value, Value1);
        }
    }
}
