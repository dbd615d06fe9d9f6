namespace Wizard2004
{
    public partial class AverageLine
    {
        /// <summary>
        /// A line at the given value with the given title and width in points, on the given axis
        /// (a legacy chart's average line).
        /// </summary>
        public AverageLine(double value, string title, float widthInPoints, DimensionEnum yAxis)
            : this(null, false)
        {
            this.yAxis = yAxis;
            Value = value;
            Title = title;
            Style.Width.Value = widthInPoints * WizDrawingUtilities.HimetricsPerPoint;
        }

        /// <summary>
        /// Key of the image shown for the line.
        /// </summary>
        public string ImageKey { get; set; }

        /// <summary>
        /// Whether the value shown in the label is the one on the line.
        /// </summary>
        public bool ValueOnLine { get; set; }

        /// <summary>
        /// Whether the line's title label is selected.
        /// </summary>
        public bool TitleSelected
        {
            get { return valueLabel != null && valueLabel.Selected; }
            set { if (valueLabel != null) valueLabel.Selected = value; }
        }

        /// <summary>
        /// The line follows the pointer: it is moved across its axis until the next mouse up.
        /// </summary>
        public void SetAsMovingValue()
        {
            moveAction = IsVerticalChart ? AdornmentLineActions.MoveUpDown : AdornmentLineActions.MoveLeftRight;
            SetMovingState(moveAction);
        }
    }
}
