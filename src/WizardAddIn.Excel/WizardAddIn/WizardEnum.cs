/*
 * Declares the delegate shapes the add-in uses to run ribbon commands and undo entries, the
 * numeric ids of button images, and the modes for refreshing linked ranges. Command delegates come
 * in three forms: one takes a ribbon control, one takes no arguments, and one takes a control with
 * extra arguments. Each executor delegate receives one such command together with the arguments to
 * pass to it. ButtonImage values are explicit and grouped by range, while RefreshRangeMode values
 * are implicit and start at zero.
 */
using System;

namespace WizardAddin
{
    public delegate bool StartUndoEntryDelegate();

    public delegate void InvokeCommandDelegate(Microsoft.Office.Core.IRibbonControl control);
    public delegate void InvokeCommandDelegateNoParams();
    /// <summary>
    /// Because of params, callers can pass the extra arguments as a list or as an object array;
    /// with none given, prms is an empty array rather than null.
    /// </summary>
    public delegate void InvokeCommandDelegateParams(Microsoft.Office.Core.IRibbonControl control, params Object[] prms);
    /// <summary>
    /// Used for commands that act on one Excel shape rather than on a ribbon control.
    /// </summary>
    public delegate void InvokeCommandDelegateRecalculate(Microsoft.Office.Interop.Excel.Shape shape);

    /// <summary>
    /// The executor gets the command and its control separately and decides when to invoke
    /// method(control).
    /// </summary>
    public delegate void CommandExecutorDelegate(InvokeCommandDelegate method, Microsoft.Office.Core.IRibbonControl control);
    public delegate void CommandExecutorDelegateParams(InvokeCommandDelegateParams method, Microsoft.Office.Core.IRibbonControl control, params Object[] prms);
    public delegate void CommandExecutorDelegateNoParams(InvokeCommandDelegateNoParams method);

    /// <summary>
    /// Each member names an image id. Because the values are explicit, moving or adding members
    /// leaves existing ids unchanged, but editing a value changes that id. Names begin with an
    /// underscore where they would otherwise start with a digit, which C# identifiers cannot do.
    /// </summary>
    public enum ButtonImage
    {
        /// <summary>
        /// _1 to _45 cover the values 1 to 45, with 42 and 43 given descriptive names instead.
        /// </summary>
        _1 = 1,
        _2 = 2,
        _3 = 3,
        _4 = 4,
        _5 = 5,
        _6 = 6,
        _7 = 7,
        _8 = 8,
        _9 = 9,
        _10 = 10,
        _11 = 11,
        _12 = 12,
        _13 = 13,
        _14 = 14,
        _15 = 15,
        _16 = 16,
        _17 = 17,
        _18 = 18,
        _19 = 19,
        _20 = 20,
        _21 = 21,
        _22 = 22,
        _23 = 23,
        _24 = 24,
        _25 = 25,
        _26 = 26,
        _27 = 27,
        _28 = 28,
        _29 = 29,
        _30 = 30,
        _31 = 31,
        _32 = 32,
        _33 = 33,
        _34 = 34,
        _35 = 35,
        _36 = 36,
        _37 = 37,
        _38 = 38,
        _39 = 39,
        _40 = 40,
        _41 = 41,

        selectOffice = 42,
        InsertChartIntoPPT = 43,
        _44 = 44,
        _45 = 45,
        /// <summary>
        /// From here the ids leave gaps: 101 to 113, then the 200s, 301, 1203 to 1206, and 1300
        /// upward. Casting an int that falls in a gap, such as 114, gives a ButtonImage with no
        /// name, and Enum.IsDefined returns false for it.
        /// </summary>
        CommentBox = 101,
        email = 102,
        sameWidth = 103,
        sameHeight = 104,
        alignTop = 105,
        alignLeft = 106,
        ExpandSelection = 107,
        StdFontAlingments = 108,
        agenda = 109,
        ExecSumm = 110,
        GreyScale = 111,
        SaveSlides = 112,
        UngroupChart = 113,
        /// <summary>
        /// Declaration order does not follow value order here: AddNotes is 207 and refreshchart is
        /// 202.
        /// </summary>
        AddNotes = 207,
        refreshchart = 202,
        InsertChartIntoExcel = 301,

        InsertPriravioChart = 201,
        Priravio_Graphics_Icon = 209,

        Insert_One_Chart = 210,
        Insert_Two_Charts = 211,
        Insert_Three_Chart = 212,
        Insert_Four_Charts = 213,
        Insert_Left_Half_Chart = 214,
        Insert_Right_Half_Chart = 215,
        Priravio_Graphics_Help_Icon = 216,
        Priravio_Graphics_Preference_Manager = 217,
        Priravio_Graphics_Update_Charts = 218,
        Priravio_Graphics__Refresh_Excel_Link = 219,
        Priravio_Graphics_Export_Charts_To_Excel = 220,
        Priravio_Graphics_Dark_Background = 221,
        /// <summary>
        /// No member uses 222, so Priravio_Graphics_Sample at 223 follows 221 directly.
        /// </summary>
        Priravio_Graphics_Sample = 223,
        Insert_Two_Horizontal_Chart = 224,
        /// <summary>
        /// PriravioChart is 1302, so by value it sits between vTrackers at 1301 and Format_Charts
        /// at 1303, even though it is declared among the 1200s.
        /// </summary>
        PriravioChart = 1302,
        samplePriravio = 1203,
        prefman = 1204,
        aboutPriravio = 1205,
        PriravioHelp = 1206,


        hTrackers = 1300,
        vTrackers = 1301,
        Format_Charts = 1303,
        Format_Axes = 1304,
        Format_Bars = 1305,
        Format_Series1 = 1306,
        Format_Numbers = 1307,
        Editor_Full_Screen = 1308,
        Chart_Data = 1309,
        Label_Manager = 1310,
        Apply_Theme1 = 1311,
        Link_to_Excel = 1312,
        Link_File = 1313,
        Open_Linked_File = 1314,
        Refresh_Link = 1315,
        Remove_Link = 1316,
        Chart_Properties = 1317,
        Reset_Margins = 1318,
        Show_Margins = 1319,
        Chart_Style = 1320,
        Redo = 1321,
        Undo = 1322,
        Average_Lines = 1323,
        Growth_Lines = 1324,
        Tasks = 1325,
        Gridlines = 1326,
        Lock_Fit_Test = 1327,
        Unlock_Fit_Test = 1328,
        Modified_Labels = 1329,
        Restore_All_Labels = 1330,
        Run_Fit_Test = 1331,
        Selected_Labels = 1332,
        Bars_Labels = 1333,
        Series_Labels = 1334,
        
        Check_Mark = 1335,
        Convert_to_MG5 = 1336,
        Format_Legend_Items = 1337,
        Show_Legend = 1338,
        Numbers = 1339,
        Quadrant_Lines = 1340,
        Regression_Line = 1341,
        /// <summary>
        /// The leading underscore lets a name that begins with a digit compile; ToString returns
        /// the name with the underscore included.
        /// </summary>
        _6_06_Growth_Share = 1342,
        _6_07_ROS_ROA_vs_RMS = 1343,
        Email_Support = 1344,
        Visit_Priravio_Graphics = 1345,
        Register_Priravio_Graphics = 1346,
        /// <summary>
        /// No member uses 1347, so Remove at 1348 follows Register_Priravio_Graphics at 1346.
        /// </summary>
        Remove = 1348,
        Format_Legend = 1349,
        Show_Totals= 1350,
        Change_Chart_Type = 1351,
        Close_Editor = 1352,
        Gantt_Gridlines = 1353,
        Gantt_Headers = 1354,
        Pie_Highlight = 1355,
        Format_Chart = 1356,
        Bar_Comparison_Lines = 1357,
        Ask_an_Expert = 1358,
        Priravio_Ungroup = 1359,
        Priravio_Regroup = 1360,
        EmailSelected = 1361,
        Format_Bars_Series = 1362,
        greenFlag =1363,
        Import_MSChart =1364,
        excelLinksManager=1365,
        Freeform_94=1366,
        CheckSpelling = 1367,
        SegmentLinks = 1368,
        SegmentLinks16X16 = 1369,
        About = 1370,
        Segment_Comparison_Lines = 1371,  
        ChartLayout = 1372,
        Vertical_Lines = 1373,
        AxisScale = 1374,
        /// <summary>
        /// Invert_Axis at 1375 is the highest id, and no two members share a value.
        /// </summary>
        Invert_Axis = 1375,
    }

    /// <summary>
    /// Values are implicit, starting at 0 for checkNamesAndLocation, which is also the value of an
    /// unassigned field. Inserting a member anywhere but the end renumbers every member after it.
    /// </summary>
    public enum RefreshRangeMode
    {
        checkNamesAndLocation,
        checkValues,
        checkWorkbookName,
        getAllWorkbookRanges,
        CheckExactRange
    }
}
