/*
 * Holds the numeric and text codes used in stored chart settings. ChartPolicyWorkshop reads these
 * codes when translating a stored chart into a chart policy. Codes are grouped by setting, and
 * several distinct names share a value, so a single switch cannot use both names of such a pair as
 * case labels.
 */
using System;

namespace Wizard2004
{
    internal partial class Constants
    {
        #region Application Header
        /// <summary>
        /// Three of these application name constants hold the same text.
        /// </summary>
        public const string WizAppName = "Cydafen Graphics Wizard";
        public const string WizAppNameWizSpec = "Cydafen Graphics Wizard";
        public const string AltWizAppName = "Mekko Graphics";
        public const string WizardName = "Cydafen Graphics Wizard";
        public const string OldWizAppName = "Cydafen Slide Wizard";
        public const string WizAppVersion = "4.04";
        public const string NEWSPECMARKER = "MKOTXT";
        #endregion

        #region Presentation Templates
        /// <summary>
        /// Template and page-size identifiers are plain strings, so they are compared by value.
        /// </summary>
        public const string PT_ACROSSTHETABLE = "ACROSSTHETABLE";
        public const string PT_MANAGEMENT = "MANAGEMENT";
        public const string PT_BOARD = "BOARD";
        public const string PT_BOARDWHITE = "BOARDWHITE";

        public const string PS_LETTER = "Letter";
        public const string PS_A4 = "A4";
        #endregion

        #region Shading Policy
        /// <summary>
        /// FixNewChart maps only SP_COLOR and SP_BW; SP_NONE and SP_SHADING fall to the default
        /// chart style.
        /// </summary>
        public const short SP_NONE = 1;
        public const short SP_COLOR = 2;
        public const short SP_BW = 3;
        public const short SP_SHADING = 4;
        #endregion

        #region Bar Width_Type
        /// <summary>
        /// With BW_USERSPEC, FixNewChart also selects row 1 as the width row.
        /// </summary>
        public const short BW_COMPUTED = 1;
        public const short BW_USERSPEC = 2;
        #endregion

        #region Number Format
        /// <summary>
        /// These number-kind codes are separate from the FM_ format codes below, which are the ones
        /// UpdateNumberFormat compares against.
        /// </summary>
        public const short NF_NUMBER = 1;			// number with no currency type
        public const short NF_CURRENCY = 2;
        public const short NF_PERCENT = 3;			// number as a percentage

        /// <summary>
        /// Suffix codes scale a displayed value; for example, 6.42 with NS_B reads 6.42B.
        /// </summary>
        public const short NS_NONE = 0;            // no text suffix i.e 6.42
        public const short NS_B = 1;               //billions i.e 6.42B
        public const short NS_MM = 2;              //millions i.e 6.42MM
        public const short NS_K = 3;
        #endregion

        #region Currency Type
        public const short CR_NO_CURRENCY = 0; // no currency symbol
        #endregion

        #region Unit Type
        public const short UN_NO_UNIT = 0;        //i.e if unit is not 'tons', it can be 'tonnes', i.e. "Unit of Weight"
        #endregion

        #region Format
        /// <summary>
        /// Only FM_PERCENT makes a converted number format show as a percentage.
        /// </summary>
        public const short FM_NUMBER = 1;
        public const short FM_PERCENT = 2;
        public const short FM_UNITS = 3;              //Unit of Weight i.e tonsm tonnes ...
        public const short FM_CURRENCY = 4;
        public const short FM_UNITS_CURRENCY = 5;
        public const short FM_PERCENT_WITHOUTSIGN = 6;
        #endregion

        #region Axis
        /// <summary>
        /// These values double as indexes into the axes array passed to FixNewChart. Y is 1 and X
        /// is 2, the reverse of the DI_ dimension codes below.
        /// </summary>
        public const short Y_AXIS = 1;
        public const short X_AXIS = 2;
        public const short Z_AXIS = 3;
        public const short Y2_AXIS = 4;
        #endregion

        #region ColorPatterns
        /// <summary>
        /// CP_LIGHT_COLOR_INDEX and CP_WHITE_INDEX share the value 1, and CP_DARK_COLOR_INDEX,
        /// CP_BLACK_INDEX and CP_NO_SYSTEM_COLORS share 2.
        /// </summary>
        public const short CP_NULL_PATTERN = 0;
        public const short CP_NO_COLOR = -1;
        public const short CP_LIGHT_COLOR_INDEX = 1;	/* COLOR = LightColor	 */
        public const short CP_DARK_COLOR_INDEX = 2;	/* COLOR = DarkColor	 */
        public const short CP_WHITE_INDEX = 1;	/* COLOR = White	 */
        public const short CP_BLACK_INDEX = 2;	/* COLOR = Black	 */
        public const short CP_NO_SYSTEM_COLORS = 2;	/* COLOR = No System Colors	 */
        #endregion

        #region Line Type
        /// <summary>
        /// LT_SYSTEM_SOLID and LT_NO_SYSTEM_LINES are both 1, and LT_NOLINE and LT_NO_LINES are
        /// both 7.
        /// </summary>
        public const short LT_SYSTEM_SOLID = 1;			/* LINE TYPE = System Solid Line	 */
        public const short LT_NO_SYSTEM_LINES = 1;			/* LINE TYPE = No System Line Type	 */
        public const short LT_SOLID = 2;					/* LINE TYPE = Non-System Solid Line*/
        public const short LT_DASHED = 3;					/* LINE TYPE = Non-System Dashed Line*/
        public const short LT_DOT = 4;					/* LINE TYPE = Non-System Dot Line	*/
        public const short LT_DASHDOT = 5;					/* LINE TYPE = Non-System Dash Dot Line*/
        public const short LT_DASHDOTDOT = 6;					/* LINE TYPE = Non-System Dash Dot Dot Line*/
        public const short LT_NOLINE = 7;					/* LINE TYPE = No Line	 */
        public const short LT_NO_LINES = 7;					/* LINE TYPE = No Line	 */
        #endregion

        #region Z-Axis
        public const short ZD_PLOTTED = 1;
        public const short ZD_NOT_PLOTTED = 2;
        #endregion

        #region Bar Markers
        public const short SM_NONE = 1;
        public const short SM_BIGONBOTTOM = 2;
        public const short SM_BIGONTOP = 3;
        #endregion

        #region Segments Sorting
        /// <summary>
        /// Declared out of numeric order. ChartPolicyWorkshop uses these codes for both bar and
        /// series sorting: 1 is ascending, 2 is descending and 3 is second series.
        /// </summary>
        public const short SORT_ON_VALUE = 2;
        public const short SORT_ON_ORDER = 1;
        public const short SORT_ON_ROW = 3;
        #endregion

        #region Heat Map Bar Marker
        public const short BM_NONE = 1;
        public const short BM_BIGONLEFT = 2;
        public const short BM_BIGONRIGHT = 3;
        #endregion

        #region View
        public const short VW_DATAENTRY = 1;
        public const short VW_EDITCHART = 2;
        #endregion

        #region Y Axis
        /// <summary>
        /// UpdateSeries puts code 0 on the Y axis and 1 on the Y2 axis.
        /// </summary>
        public const short YA_LEFTAXIS = 0;
        public const short YA_RIGHTAXIS = 1;
        #endregion

        #region DataSet Displays
        /// <summary>
        /// All three connected styles are 1, so a data set is either scatter (0) or connected;
        /// UpdateDataSets tests only for nonzero.
        /// </summary>
        public const short DS_SCATTER = 0;
        public const short DS_CONNECTED_XSORT = 1;
        public const short DS_CONNECTED_YSORT = 1;
        public const short DS_CONNECTED_ROWSORT = 1;
        #endregion

        #region SegmentValue Displays
        /// <summary>
        /// SetSegmentValueDisplay handles codes 1 and 2; every other code shows series labels
        /// without values.
        /// </summary>
        public const short SV_SHOW_NO_VALUE = 0;
        public const short SV_SHOW_VALUE_WITH_LABEL = 1;
        public const short SV_SHOW_VALUE_ONLY = 2;
        public const short SV_SHOW_VALUE_AS_PERCENTAGE = 3;
        public const short SV_SHOW_PIESLICEPERCENTAGE_WITH_LABEL = 4;
        public const short SV_SHOW_VALUE_AND_LEGEND = 5;
        #endregion

        #region DataTable type enum
        /// <summary>
        /// UpdateSeries makes no data-table call for HT_SHOW_ALL, because it acts only on codes
        /// above 0.
        /// </summary>
        public const short HT_SHOW_ALL = 0;
        public const short HT_SHOW_WITH_LABEL_ONLY = 1;
        public const short HT_HIDE_ALL = 2;
        #endregion

        #region Hidden Labels
        /// <summary>
        /// SetLabelDiplay swaps 1 with 5 and 7 with 8 for area and pie charts. It shows the legend
        /// for 4, 7 and 8.
        /// </summary>
        public const short HL_NONE = 1;
        public const short HL_ALL = 2;
        public const short HL_FIRSTBAR = 3;
        public const short HL_LABELSASLEGENDS = 4;
        public const short HL_LABELSINSIDE = 5;
        public const short HL_LASTBAR = 6;
        public const short HL_LABELSANDLEGENDS = 7;
        public const short HL_LABELSINSIDEANDLEGENDS = 8;
        #endregion


        #region Dimension
        /// <summary>
        /// Dimension codes put X at 1 and Y at 2, unlike the axis codes, so the two sets are not
        /// interchangeable.
        /// </summary>
        public const short DI_X = 1;
        public const short DI_Y = 2;
        public const short DI_Z = 3;
        public const short DI_Y2 = 4;
        #endregion

        #region Total Orientation
        public const short TO_VERTICAL = 1;
        public const short TO_HORIZONTAL = 2;
        #endregion

        //
        // Scale Types
        //
        public const short ST_LINEAR = 1;
        /// <summary>
        /// The scale types share the ST_ prefix and the values 1 and 2 with the series line types
        /// further down, which mean something else.
        /// </summary>
        public const short ST_LOG = 2;

        //
        // Ticmarks Visibiliy Types
        //
        public const short FD_ALL = 1;
        public const short FD_FAR_EDGE_ONLY = 2;
        /// <summary>
        /// UpdateLinearAxis and UpdateCategoricalAxis hide ticks only for TP_LOW; TP_HIGH shows
        /// every nth tick on categorical axes.
        /// </summary>
        public const short TP_NONE = 0;
        public const short TP_HIGH = 1;
        public const short TP_LOW = 2;
        public const short TP_NEXTTOAXIS = 3;

        //
        // Ticmarks Types
        //
        public const short TL_NONE = 0;
        /// <summary>
        /// UpdateCategoricalAxis maps these four tick codes; other values leave the position
        /// unchanged.
        /// </summary>
        public const short TL_INSIDE = 1;
        public const short TL_OUTSIDE = 2;
        public const short TL_CROSS = 3;
        //
        // Chart Classes
        //
        public const short CC_MARIMEKKO = 1;
        /// <summary>
        /// Chart class codes; CC_GANTT is declared further down among the instances.
        /// </summary>
        public const short CC_BUBBLE = 2;
        //
        // Chart Instances
        //
        public const short CI_MARIMEKKO = 1;
        /// <summary>
        /// Instance codes 1 to 20 belong to the first chart class and 101 to 115 to the bubble
        /// class. GetChartTypeEnum maps unknown codes to Marimekko.
        /// </summary>
        public const short CI_BARMEKKO = 2;
        public const short CI_STACKEDBARMEKKO = 3;
        public const short CI_CASCADE = 4;
        public const short CI_SIMPLEBAR = 5;
        public const short CI_STDSTACKED = 6;
        public const short CI_100STACKED = 7;

        public const short CI_AREA = 8;
        public const short CI_BARLINE = 9;
        public const short CI_LINE = 10;
        public const short CI_100AREA = 11;

        /// <summary>
        /// Codes 101 through 111 are eleven values, matching NUMBEROFBUBBLEINSTANCES and ending at
        /// LASTCHARTINSTANCEINDEX.
        /// </summary>
        public const short CI_XYLINEAR = 101;
        public const short CI_XLOG = 102;
        public const short CI_YLOG = 103;
        public const short CI_XYLOG = 104;
        public const short CI_GROWTHGROWTH = 105;
        public const short CI_GROWTHSHARE = 106;
        public const short CI_ROSRMSVSROA = 107;

        public const short CI_XYLINEARSCATTER = 108;
        public const short CI_XLOGSCATTER = 109;
        public const short CI_YLOGSCATTER = 110;
        public const short CI_XYLOGSCATTER = 111;

        /// <summary>
        /// These dual-Y and bar-line codes continue the first class at 12 after the bubble block.
        /// </summary>
        public const short CI_SIMPLEBARLINE = 12;
        public const short CI_2YSIMPLEBAR = 13;
        public const short CI_2YBARLINE = 14;
        public const short CI_2YSIMPLEBARLINE = 15;
        public const short CI_2YLINE = 16;

        /// <summary>
        /// These dual-Y scatter codes lie past LASTCHARTINSTANCEINDEX and have no case in
        /// GetChartTypeEnum.
        /// </summary>
        public const short CI_2YXYLINEARSCATTER = 112;
        public const short CI_2YXLOGSCATTER = 113;
        public const short CI_2YYLOGSCATTER = 114;
        public const short CI_2YXYLOGSCATTER = 115;

        public const short CC_GANTT = 3;

        /// <summary>
        /// Codes 1 through 19 are nineteen values, matching NUMBEROFMARIMEKKOINSTANCES; CI_3DPIE at
        /// 20 lies past that count.
        /// </summary>
        public const short CI_HRZSIMPLEBAR = 17;
        public const short CI_HRZSTDSTACKED = 18;
        public const short CI_2DPIE = 19;
        public const short CI_3DPIE = 20;

        public const short NUMBEROFMARIMEKKOINSTANCES = 19;
        public const short NUMBEROFBUBBLEINSTANCES = 11;
        public const short MARIMEKKOINSTANCESTART = 1;
        public const short BUBBLEINSTANCESTART = 101;
        public const short LASTCHARTINSTANCEINDEX = 111;
        //
        // Line Type of Series Charts
        //
        public const short ST_DASHEDLINE = 1;
        /// <summary>
        /// UpdateSeries converts type 3 to a line series and type 1 to a net line, and leaves bars
        /// (2) as they are.
        /// </summary>
        public const short ST_BAR = 2;
        public const short ST_LINE = 3;
        //
        // Curve Fit Types
        //
        public const short CU_NONE = 0;
        //
        // Marker Types 
        //
        public const short MT_NOMARKER = 16;

        /// <summary>
        /// Lookup failures use -1, outside the 0 used for "no currency" and "no unit".
        /// </summary>
        public const short CR_CURRENCY_NOT_FOUND = -1;
        public const short UN_UNIT_NOT_FOUND = -1;

        /// <summary>
        /// A point is 20 twips.
        /// </summary>
        public const short TWIPS_PER_POINT = 20;
    }
}
