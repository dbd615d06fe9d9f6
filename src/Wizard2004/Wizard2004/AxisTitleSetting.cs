using Wizard2004.Attributes;
using System.Drawing;

namespace Wizard2004
{
    /// <summary>
    /// Represents a structure for specifying axis titles on a chart with various alignment options.
    /// </summary>
    public struct AxisTitleSetting
    {
        /// <summary>
        /// The struct's default has every alignment field at zero, which does not match any of the
        /// Init methods, so callers should run one of them before use.
        /// </summary>
        private TextAlignment _TextAlignment;
        private ContentAlignment _LabelAlignment;

        private OrientationEnum _Orientation;
        private ContentAlignment _HomeRectAlignment;

        /// <summary>
        /// Gets or sets the text alignment of the axis title.
        /// </summary>
        public TextAlignment TextAlignment
        {
            get { return _TextAlignment; }
            set { _TextAlignment = value; }
        }

        /// <summary>
        /// Gets the alignment of the axis title within its home rectangle.
        /// </summary>
        public ContentAlignment HomeRectAlignment
        {
            get { return _HomeRectAlignment; }
        }

        /// <summary>
        /// Gets the alignment of the axis title.
        /// </summary>
        public ContentAlignment LabelAlignment
        {
            get { return _LabelAlignment; }
        }

        /// <summary>
        /// Gets or sets the orientation of the axis title.
        /// </summary>
        /// <remarks>
        /// When set to vertical, a bottom left or bottom right label alignment is moved to the middle left or middle right.
        /// </remarks>
        public OrientationEnum Orientation
        {
            get { return _Orientation; }
            set
            {
                _Orientation = value;
                // Vertical titles never keep a bottom corner label alignment; bottom left becomes
                // middle left and bottom right becomes middle right. Every other alignment is
                // kept, and switching back to horizontal never restores the bottom corner.
                if (_Orientation == OrientationEnum.Vertical)
                {
                    // Both checks run in turn, but a value changed by the first can no longer
                    // match the second, so at most one change happens per set.
                    if (_LabelAlignment == ContentAlignment.BottomLeft)
                        _LabelAlignment = ContentAlignment.MiddleLeft;
                    if (_LabelAlignment == ContentAlignment.BottomRight)
                        _LabelAlignment = ContentAlignment.MiddleRight;
                }
            }
        }

        /// <summary>
        /// Configures the properties of the <see cref="AxisTitleSetting"/> for a Y-axis.
        /// </summary>
        /// <remarks>
        /// This method initializes the <see cref="AxisTitleSetting.Orientation"/>, <see cref="AxisTitleSetting.TextAlignment"/>, 
        /// <see cref="AxisTitleSetting.HomeRectAlignment"/>, and <see cref="AxisTitleSetting.LabelAlignment"/> properties 
        /// for a horizontal title with the label aligned to the bottom left and the home rectangle to the top left.
        /// </remarks>
        public void InitForYAxis()
        {
            // All four fields are written directly here, so the vertical remapping in the
            // Orientation setter is skipped and the bottom left label alignment stays in place.
            _TextAlignment = TextAlignment.Left;
            _LabelAlignment = ContentAlignment.BottomLeft;
            _Orientation = OrientationEnum.Horizontal;
            _HomeRectAlignment = ContentAlignment.TopLeft;
        }

        /// <summary>
        /// Configures the properties of the <see cref="AxisTitleSetting"/> ie the Y2-axis.
        /// </summary>
        /// <remarks>
        /// This method initializes the <see cref="AxisTitleSetting.Orientation"/>, <see cref="AxisTitleSetting.TextAlignment"/>, 
        /// <see cref="AxisTitleSetting.HomeRectAlignment"/>, and <see cref="AxisTitleSetting.LabelAlignment"/> properties 
        /// for a horizontal title with the label aligned to the bottom right and the home rectangle to the top right.
        /// </remarks>
        public void InitForY2Axis()
        {
            // Like the Y-axis setup but mirrored to the right side, so the label and home
            // rectangle line up with the second value axis.
            _TextAlignment = TextAlignment.Right;
            _LabelAlignment = ContentAlignment.BottomRight;
            _Orientation = OrientationEnum.Horizontal;
            _HomeRectAlignment = ContentAlignment.TopRight;
        }

        /// <summary>
        /// Configures the properties of the <see cref="AxisTitleSetting"/> for an X-axis.
        /// </summary>
        /// <remarks>
        /// This method initializes the <see cref="AxisTitleSetting.Orientation"/>, <see cref="AxisTitleSetting.TextAlignment"/>, 
        /// <see cref="AxisTitleSetting.HomeRectAlignment"/>, and <see cref="AxisTitleSetting.LabelAlignment"/> properties 
        /// for an axis titled to the bottom centered
        /// </remarks>
        public void InitForXAxis()
        {
            // The X-axis title is centred both in its text and in its home rectangle, along the
            // bottom edge.
            _TextAlignment = TextAlignment.Center;
            _LabelAlignment = ContentAlignment.BottomCenter;
            _Orientation = OrientationEnum.Horizontal;
            _HomeRectAlignment = ContentAlignment.BottomCenter;
        }

        /// <summary>
        /// Sets the home rectangle alignment based on the provided horizontal and vertical string values.
        /// </summary>
        /// <param name="horizontal">A string representing the horizontal alignment. Accepted values are "Left", "Right", and "Center".</param>
        /// <param name="vertical">A string representing the vertical alignment. Accepted values are "Top", "Bottom", and "Middle".</param>
        /// <remarks>
        /// This method combines the horizontal and vertical parameters to determine the final alignment. Unrecognized combinations leave the alignment unchanged.
        /// </remarks>
        public void SetHomeRectAlignment(string horizontal, string vertical)
        {
            // Matching is exact and case sensitive, so "top" or " Top" is not recognised and
            // leaves the alignment as it was. Because of the early returns, only one assignment
            // ever runs.
            if (vertical == "Top")
            {
                if (horizontal == "Left")
                {
                    _HomeRectAlignment = ContentAlignment.TopLeft;
                    return;
                }
                if (horizontal == "Right")
                {
                    _HomeRectAlignment = ContentAlignment.TopRight;
                    return;
                }
                if (horizontal == "Center")
                {
                    _HomeRectAlignment = ContentAlignment.TopCenter;
                    return;
                }
            }
            else
            {
                // A vertical value other than Top, Bottom or Middle falls through every branch
                // without changing anything.
                if (vertical == "Bottom")
                {
                    if (horizontal == "Left")
                    {
                        _HomeRectAlignment = ContentAlignment.BottomLeft;
                        return;
                    }
                    if (horizontal == "Right")
                    {
                        _HomeRectAlignment = ContentAlignment.BottomRight;
                        return;
                    }
                    if (horizontal == "Center")
                    {
                        _HomeRectAlignment = ContentAlignment.BottomCenter;
                        return;
                    }
                }
                else
                {
                    if (vertical == "Middle")
                    {
                        if (horizontal == "Left")
                        {
                            _HomeRectAlignment = ContentAlignment.MiddleLeft;
                            return;
                        }
                        if (horizontal == "Right")
                        {
                            _HomeRectAlignment = ContentAlignment.MiddleRight;
                            return;
                        }
                        if (horizontal == "Center")
                        {
                            _HomeRectAlignment = ContentAlignment.MiddleCenter;
                            return;
                        }
                    }
                }
            }
        }
    }
}
