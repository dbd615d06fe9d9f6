/*
 * Declares enumerations of numeric codes and the delegate shapes used to run ribbon commands.
 * ButtonImage mixes explicit values with auto-increment, so each explicit value starts a run and
 * inserting a member mid-run shifts every later code in that run. The three delegate pairs each
 * match an executor to the command signature it receives: a ribbon control, a control plus extra
 * arguments, or no arguments.
 */
using Microsoft.Office.Interop.PowerPoint;
using System.Windows.Forms;
using MSPowerPoint = Microsoft.Office.Interop.PowerPoint;
using Microsoft.Office.Core;

namespace WizardAddin {
    /// <summary>
    /// Numbering starts at 1, so TextBoxHeader is 2, TableRow is 3, and the default value 0 names
    /// no member.
    /// </summary>
    public enum HeaderRowTypeEnum { ValueChainHeader = 1, TextBoxHeader, TableRow }


    public enum ButtonImage {
        _1 = 1, _2 = 2, _3, _4, _5, _6, _7, _8, _9, _10,
        _11, _12, _13, _14, _15, _16, _17, _18, _19, _20,
        _21, _22, _23, _24, _25, _26, _27, _28, _29, _30,
        _31, _32, _33, _34, _35, _36, _37, _38, _39, _40, _41,
        /// <summary>
        /// Continuing from _41, selectOffice is 42, ApplyOfficeTemplate 43, _44 is 44 and _45 is
        /// 45.
        /// </summary>
        selectOffice, ApplyOfficeTemplate, _44, _45,
        /// <summary>
        /// A new run starts at 101: email is 102 and the run ends with UngroupChart at 113.
        /// </summary>
        CommentBox = 101, email, sameWidth, sameHeight, alignTop, alignLeft,
        ExpandSelection, StdFontAlingments, agenda, ExecSumm, GreyScale, SaveSlides, UngroupChart,
        /// <summary>
        /// These values are declared out of numeric order (207, 202, 301, 201, 209), and each
        /// explicit value resets the count for the members after it.
        /// </summary>
        AddNotes = 207,
        refreshchart = 202,
        PasteExcel = 301,
        InsertPriravioChart = 201,
        Priravio_Graphics_Icon = 209,
        /// <summary>
        /// These follow Priravio_Graphics_Icon: Insert_One_Chart is 210.
        /// </summary>
        Insert_One_Chart, Insert_Two_Charts, Insert_Three_Chart, Insert_Four_Charts,
        Insert_Left_Half_Chart, Insert_Right_Half_Chart, Priravio_Graphics_Help_Icon, Priravio_Graphics_Preference_Manager,
        Priravio_Graphics_Update_Charts, Priravio_Graphics__Refresh_Excel_Link, Priravio_Graphics_Export_Charts_To_Excel,
        /// <summary>
        /// Dark_Background at 221 is what the run would give anyway, 222 has no member, and
        /// Insert_Two_Horizontal_Chart follows Sample as 224.
        /// </summary>
        Priravio_Graphics_Dark_Background = 221, Priravio_Graphics_Sample = 223, Insert_Two_Horizontal_Chart,
        /// <summary>
        /// The 1203 to 1206 block is declared after 224 but sits below 1300, since every value here
        /// is explicit.
        /// </summary>
        PriravioChart = 1302, samplePriravio = 1203, prefman = 1204, aboutPriravio = 1205, PriravioHelp = 1206,
        /// <summary>
        /// vTrackers is 1301, and Format_Charts is 1303 because PriravioChart is pinned to 1302.
        /// </summary>
        hTrackers = 1300, vTrackers = 1301, Format_Charts = 1303, Format_Axes = 1304, Format_Bars, Format_Series1,
        Format_Numbers, Editor_Full_Screen, Chart_Data, Label_Manager, Apply_Theme1, Link_to_Excel, Link_File,
        Open_Linked_File, Refresh_Link, Remove_Link, Chart_Properties, Reset_Margins, Show_Margins,
        Chart_Style, Redo, Undo, Average_Lines, Growth_Lines, Tasks, Gridlines, Lock_Fit_Test, Unlock_Fit_Test,
        Modified_Labels, Restore_All_Labels, Run_Fit_Test, Selected_Labels, Bars_Labels, Series_Labels, Check_Mark, Convert_to_MG5,
        Format_Legend_Items, Show_Legend, Numbers, Quadrant_Lines, Regression_Line, _6_06_Growth_Share, _6_07_ROS_ROA_vs_RMS,
        /// <summary>
        /// Remove is pinned to 1348, leaving 1347 without a member.
        /// </summary>
        Email_Support, Visit_Priravio_Graphics, Register_Priravio_Graphics, Remove = 1348, Format_Legend, Show_Totals, Change_Chart_Type,
        Close_Editor, Gantt_Gridlines, Gantt_Headers, Pie_Highlight, Format_Chart, Bar_Comparison_Lines, Ask_an_Expert, Priravio_Ungroup,
        Priravio_Regroup, EmailSelected, Format_Bars_Series, greenFlag, Import_MSChart, excelLinksManager,
        /// <summary>
        /// 1366 matches what the count gives after excelLinksManager at 1365; the run ends with
        /// AxisScale at 1374.
        /// </summary>
        Freeform_94 = 1366,
        CheckSpelling ,
        SegmentLinks,
        SegmentLinks16X16,
        About,
        Segment_Comparison_Lines,
        ChartLayout,
        Vertical_Lines, AxisScale
    };

    /// <summary>
    /// The members cover each integer from 0 to 26 with no gaps or repeats.
    /// </summary>
    public enum HarveyBall { 
        Freeform_93 = 0, Freeform_94 = 1, Freeform_95 = 2, Freeform_96 = 3, Freeform_141 = 4,
        Oval_142 = 5, Oval_143 = 6, Freeform_144 = 7, Freeform_145 = 8, Freeform_146 = 9, Oval_147 = 10,
        Freeform_148 = 11, Freeform_149 = 12, Freeform_150 = 13, Oval_151 = 14, Freeform_152 = 15,
        Freeform_153 = 16, Freeform_154 = 17, Oval_155 = 18, Freeform_156 = 19, Freeform_157 = 20,
        GreenRed = 21, GreenYellow = 22, RedGreen = 23, RedYellow = 24, YellowRed = 25, YellowGreen = 26 };

    public enum HarveyBallSize { Small = 1, Medium, Large, VeryLarge};

    /// <summary>
    /// The executor receives the command method and its control rather than a finished call, so it
    /// decides when the command runs.
    /// </summary>
    public delegate void CommandExecutorDelegate(InvokeCommandDelegate method, IRibbonControl control);
    public delegate void InvokeCommandDelegate(IRibbonControl control);

    /// <summary>
    /// Extra arguments arrive as an array that the executor can forward to the command.
    /// </summary>
    public delegate void CommandExecutorDelegateParams(InvokeCommandDelegateParams method, IRibbonControl control, params object[] prms);
    public delegate void InvokeCommandDelegateParams(IRibbonControl control, params object[] prms);

    public delegate void CommandExecutorDelegateNoParams(InvokeCommandDelegateNoParams method);
    public delegate void InvokeCommandDelegateNoParams();

}
