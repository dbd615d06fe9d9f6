/*
 * Describes one named chart margin: a flag saying whether it is used, and a position kept as a
 * fraction that can also be read or written as a percentage. The name also serves as the key for
 * its localized label, which DisplayName looks up among the resource strings, falling back to the
 * name itself when no label is defined.
 */
using System;
using System.Globalization;
using System.Diagnostics;

namespace Wizard2004
{
    /// <summary>
    /// In the debugger a margin shows as its fraction, quoted name and enable flag, for example
    /// 0.08 'LeftInner' enabled=True.
    /// </summary>
    [DebuggerDisplay("{PercentValue} '{Name}' enabled={Enable}")]
    public class Margin
    {   
        #region Public Static Variables

        /// <summary>
        /// Names that DisplayName compares Name against; BottomLegend, BottomInner, BottomOuter,
        /// RightInner, RightOuter and TopInner have no case there and display unchanged.
        /// </summary>
        public const string MARGIN_BOTTOM_AXIS_TITLE = "BottomAxisTitle";
        public const string MARGIN_BOTTOM_LEGEND = "BottomLegend";
        public const string MARGIN_BOTTOM_INNER = "BottomInner";
        public const string MARGIN_BOTTOM_OUTER = "BottomOuter";

        public const string MARGIN_LEFT_INNER = "LeftInner";
        public const string MARGIN_HALF_CHART_LEFT_INNER = "HalfChartLeftInner";
        public const string MARGIN_LEFT_OUTER = "LeftOuter";

        public const string MARGIN_RIGHT_AXIS_TITLE = "RightAxisTitle";
        public const string MARGIN_RIGHT_INNER = "RightInner";
        public const string MARGIN_RIGHT_OUTER = "RightOuter";

        public const string MARGIN_TOP_INNER = "TopInner";
        public const string MARGIN_TOP_OUTER = "TopOuter";
#endregion
#region Static Variables
        /// <summary>
        /// A second set of names; Header and Right have no case in DisplayName and display as the
        /// raw name.
        /// </summary>
        public const string MARGIN_LEFT = "Left";
        public const string MARGIN_TOP = "Top";
        public const string MARGIN_HEADER = "Header";
        public const string MARGIN_BOTTOM = "Bottom";
        public const string MARGIN_TASK = "Task";
        public const string MARGIN_RIGHT = "Right";
        public const string MARGIN_RESOURCE = "Resource";
#endregion


        private bool enable;

        public bool Enable
        {
            get { return enable; }
            set { enable = value; }
        }

        /// <summary>
        /// Stored as a fraction of one, so 0.08 is 8 percent; PercentValue reads and writes it as
        /// is, while Percent scales it.
        /// </summary>
        private double percentValue;

        public double PercentValue
        {
            get { return Convert.ToDouble(percentValue, CultureInfo.InvariantCulture); }
            set { percentValue = Convert.ToDouble(value, CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Percentage view of the same field: setting 12.5 stores 0.125, and a stored 0.5 reads
        /// back as 50.
        /// </summary>
        public double Percent
        {
            get { return Convert.ToDouble(percentValue * 100.0, CultureInfo.InvariantCulture); }
            set { percentValue = Convert.ToDouble(value / 100.0, CultureInfo.InvariantCulture); }
        }

        public string DisplayName
        {
            // Switches on the raw name; a null name matches no case and comes back as null.
            // LeftOuter has its own case but still returns the name, the same as any name not
            // listed.
            get 
            {
                switch (name)
                {
                    case MARGIN_LEFT: 
                        {
                            return Resources.Left;
                        }
                    case MARGIN_LEFT_INNER:
                        {
                            return Resources.Left_Vertical_Axis_Title;
                        }
                    case MARGIN_LEFT_OUTER:
                        {
                            return name;
                        }
                    case MARGIN_RESOURCE:
                        {
                            return Resources.Data_Column;
                        }
                    case MARGIN_RIGHT_AXIS_TITLE:
                        {
                            return Resources.Right_Vertical_Axis_Title;
                        }
                    case MARGIN_TOP:
                        {
                            return Resources.Top;
                        }
                    case MARGIN_TOP_OUTER:
                        {
                            return Resources.Top_Outer;
                        }
                    case MARGIN_BOTTOM:
                        {
                            return Resources.Bottom;
                        }
                    case MARGIN_TASK:
                        {
                            return Resources.Data_Row;
                        }
                    case MARGIN_BOTTOM_AXIS_TITLE:
                        {
                            return Resources.X_Axis_Title;
                        }
                    case MARGIN_HALF_CHART_LEFT_INNER:
                        {
                            return Resources.Half_Page_Chart_Left_Axis;
                        }
                }
                return name;
            }
        }

        private string name;

        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    }
}
