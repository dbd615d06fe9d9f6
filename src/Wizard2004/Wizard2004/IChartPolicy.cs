using System;
using System.Collections;
using System.Drawing;
using System.Runtime.Serialization;

namespace Wizard2004
{
    /// <summary>
    /// Main contract of a chart type, covering data, layout, labels, mouse input, conversion and
    /// Excel linking; it is serializable and cloneable.
    /// </summary>
    public interface IChartPolicy : IChartPolicyBase, IChartLayout, IDisposable, ISerializable, ICloneable
    {
        /// <summary>
        /// Marks a chart that is being converted from a legacy format.
        /// </summary>
        bool IsLegacyConversion { get; set; }

        /// <summary>
        /// The size of the chart data
        /// </summary>  
        int ChartDataSize { get; }
        /// <summary>
        /// Sets the container for the chart. Typically, this is where the user draws the chart on the spreadsheet or when a new 
        /// chart is inserted into a spreadsheet.
        /// </summary>
        RectangleF ChartContainer { get; set; }
        /// <summary>
        /// Sets the chart data by reading the referenced spreadsheet's current activesheet's currentRegion
        /// </summary>
        void SetChartData();
        /// <summary>
        /// Sets the chart data to the values in the data parameter
        /// </summary>
        /// <param name="data">The values to insert into the chart data</param>
        ///<param name="maxRow">Non-blank region row max</param>
        ///<param name="maxColumn">Non-blank region column max</param>
        void SetChartData(object[,] data, int maxRow, int maxColumn);
        /// <summary>
        /// Sets the chart data to the values in the data parameter
        /// </summary>
        /// <param name="data">The values to insert into the chart data</param>
        void SetChartData(object[,] data);
        /// <summary>
        /// The label manager handles the various types of labels within the chart
        /// </summary>
        ILabelManager LabelManager { get; }
        /// <summary>
        /// There are contextual menus in Wizard, this method merges those menus
        /// </summary>
        void MergeMenus();
        /// <summary>
        /// Updates both the contextual and main menus
        /// </summary>
        void UpdateMenus();
        /// <summary>
        /// The Label manager contains three label collections, this method selections all the labels contained in the 
        /// currently visible collection
        /// </summary>
        void SelectAllVisibleLabels();
        /// <summary>
        /// Labels may be displayed in the back inside or even out, this method sets the new display setting
        /// </summary>
        void SetLabelDisplay();

        /// <summary>
        /// Indicates that the chart is being drawn into a preview window
        /// </summary>
        bool InPreview { get; set; }
        /// <summary>
        /// Sets the label display pattern for the chart 
        /// </summary>
        /// <param name="converterDisplayConst">Includes CenterInside,CenterOutside or RadialOutside values</param>
        void SetLabelDisplay(short converterDisplayConst);
        /// <summary>
        /// Indicates the chart has drawable data
        /// </summary>
        /// <returns></returns>
        bool ChartHasDrawableData();
        /// <summary>
        /// When readFromSpreadsheet is true the data is read from the spreadsheet again before the
        /// policy updates.
        /// </summary>
        void UpdateChartPolicy(bool readFromSpreadsheet);
        /// <summary>
        /// This method is called when the user selects a new range for plotting data. It gives chart policies a chance to 
        /// do some preprocessing.
        /// </summary>
        /// <param name="startRowIndex">The starting row index (zero based) of the user's selecte range</param>
        /// <param name="startColIndex">The starting column index (zero based) of the user's selecte range</param>
        /// <param name="endRowIndex">The end row index (zero based) of the user's selecte range</param>
        /// <param name="endColIndex">The end column index (zero based) of the user's selecte range</param>
        void DataSelectionChanged(int startRowIndex, int startColIndex, int endRowIndex, int endColIndex);
        /// <summary>
        /// Recomputes the chart shown in a preview window; see InPreview.
        /// </summary>
        void RecalculatePreviewChart();
        /// <summary>
        /// Transfers values from the chart data array to the referenced spreadsheet's currentselection
        /// </summary>
        void UpdateSpreadSheet();
        /// <summary>
        /// Returns the chart data as an object array
        /// </summary>
        /// <returns>The chart data values</returns>
        object[,] GetDataArray();
        /// <summary>
        /// Settable lock kept by the implementation.
        /// </summary>
        /// <summary>
        /// Call back from the data provider notifying the chart that it needs to update. Called when data in the spreadsheet changes.
        /// </summary>
        void UpdateChartObjectsFromSpreadSheet();
        /// <summary>
        /// This method should be called to update chart objects, which include bars, segments and series. The object counts may 
        /// have changed due to the users interaction with the spreadsheet.
        /// </summary>
        void UpdateChartObjects();
        /// <summary>
        /// Returns a SpreadSheetValidator, which is used to check the user's selected data range prior to chart conversion
        /// </summary>
        /// <returns>A new spreadsheet validator object</returns>
        SpreadSheetValidator GetDataValidator();
        /// <summary>
        /// Validates the spreadsheet data for all charts , called prior to conversion
        /// </summary>
        /// <param name="message">Contains the error message ,if any, after the validation occurs</param>
        /// <returns>Returns true if validation was successful, false if errors were found</returns>
        bool ValidateSpreadSheetData(out string message);
        /// <summary>
        /// This method checks whether the conversion is comptible with the current chart data before conversion 
        /// occurs.
        /// </summary>
        /// <param name="message">Containes the error message if any found</param>
        /// <returns>True if compatible, false otherwise</returns>
        bool ValidateChartConversion(out string message);
        /// <summary>
        /// Once chart the new chart have been created, this method gets called to handle the copying of various objects
        /// e.g fonts, colors,etc
        /// </summary>
        /// <param name="originalChart">Reference to the original chart</param>
        bool PostConversion(IChartPolicy originalChart, System.Collections.Generic.Dictionary<string, object> prm = null);
        /// <summary>
        /// Mouse handlers take points in chart coordinates; move and hover return what lies under
        /// the cursor.
        /// </summary>
        void ChartMouseDown(PointF pt, MGMouseButtons mouseButton);
        HoverResult ChartMouseMove(PointF pt, MGMouseButtons mouseButton);
        void ChartMouseUp(PointF pt, MGMouseButtons mouseButton);
        HoverResult ChartMouseHover(PointF pt);
        void ChartArrowKeyDown(object sender, Key key);
        void ChartESCKeyUp(object sender, EventArgs e);
        ChartData ChartDataArray { get; set; }
        /// <summary>
        /// Insert and delete calls take a start location and a count, keeping bars and series in
        /// step with the edited data.
        /// </summary>
        void InsertEmptySeries(int location, int count);
        void InsertEmptyBar(int location, int count);
        void DeleteEmptySeries(int location, int count);
        void DeleteEmptyBar(int location, int count);
        void RefreshLabelManagerListView();
        void OnSelectedItemChange();
        void ListViewLabelsDoubleClick();
        void ClearAllSelectedSegments();
        ArrayList SelectedSegments { get; }
        ArrayList SelectedSeries { get; }
        ArrayList SelectedBars { get; }
        void RunBestFitFont();
        void AutoRecalcFitTest();
        /// <summary>
        /// The addToUndo overload chooses whether the fit test result goes on the undo stack.
        /// </summary>
        void AutoRecalcFitTest(bool addToUndo);
        void CheckSpelling(ISpellChecker checkSpeller);
        void SerializeChartData(System.IO.MemoryStream data);
        ColoringMode ColoringMode { get; set; }

        bool IsTopLeftAnchored { get; }

        void RefreshChartLabels();

        /// <summary>
        /// LockLabels and UnlockLabels come in pairs; LabelsLocked reports the state.
        /// </summary>
        void LockLabels();
        void UnlockLabels();

        /// <summary>
        /// recognizeLabelLocation and repositionLabels control whether labels are read at their
        /// current place and moved.
        /// </summary>
        ArrayList CalculateElbows(ArrayList labels, bool recognizeLabelLocation, bool repositionLabels);
        ArrayList CreateAnnotationGroups(ArrayList groups);
        
        /// <summary>
        /// Returns whether the link was updated; HasLinkToExcel reports whether a link exists.
        /// </summary>
        bool UpdateLinkToExcel(IDataLinkProvider linkToExcel);
        bool HasLinkToExcel { get; }
        void UpdateLinkExcelMenuItems();
        void SelectLabelOfParent();
        void ChangeLabelDisplay(string menuItemConstant);

        void IncreaseAnnotationElbows(); 
        void DecreaseAnnotationElbows(); 
        void ShowAnnotationLinesForSelectedLabels(bool show);
        void AlignSelectedItems(AlignTypeEnum align);
        void SpaceSelectedItems(AlignTypeEnum align);

        /// <summary>
        /// Smart place and annotate commands act on the selected labels or on every unplaced label.
        /// </summary>
        void SmartAnnnotateLabels();
        void SmartPlaceSelectedLabels();
        void SmartPlaceAllUnplacedLabels();
        void RemoveSelectedLabelsFromOther();
        void RemoveAllLabelsFromOther();
        void AnnotateSelectedLabels();
        void AnnotateAllUnplacedLabels();
        void PlaceSelectedManualLabels();
        void PlaceAllManualLabels();
        void RestoreSelectedLabels();
        void RestoreAllLabels();
        void SetSelectedLabelsHorizontal();
        void SetSelectedLabelsVertical();
        void SetSelectedLabelsSlanted();
        void SetSelectedLabelsAsianVertical();
        void BoldSelectedLabels(bool add);
        void ItalicSelectedLabels(bool add);
        void UnderlineSelectedLabels(bool add);
        void IncreaseFontSelectedLabels();
        void DecreaseFontSelectedLabels();
        void SetSelectedLabelsAlignment(TextAlignment alignment);
        void UpdateLabelColorAtLocation(PointF location, IWizLabel label);
        object GetSelectedSegmentsStyle();
        object GetSegmentsStyle(ArrayList segments);
        ArrayList GetSelectedSegments();
        /// <summary>
        /// Font calls take label lists so that mixed selections are read and applied together.
        /// </summary>
        FontMultiselect GetFont(System.Collections.Generic.List<IWizLabel> labels);
        void ApplyAsianFont(System.Collections.Generic.List<IWizLabel> labels, FontMultiselect font);
        void ApplyLatinFont(System.Collections.Generic.List<IWizLabel> labels, FontMultiselect font);
        void ApplyFontStyle(System.Collections.Generic.List<IWizLabel> labels, FontMultiselect font);
        void ApplyFontColor(System.Collections.Generic.List<IWizLabel> labels, FontMultiselect font);

        object GetSeriesStyle(ArrayList series);
        object GetSelectedSeriesStyle();
        FontMultiselect GetSeriesFont(ArrayList series);
        FontMultiselect GetSelectedSeriesFont();
        void ApplyFontToSelectedSeries(FontMultiselect font);
        void ApplyFontToSeries(ArrayList series, FontMultiselect font);
        /// <summary>
        /// ApplyStyleOptions limits which parts of the style are applied.
        /// </summary>
        void ApplyStyleToSelectedSeries(SeriesLineStyleMultiselect style, ApplyStyleOptions options);
        void ApplyStyleToSeries(ArrayList series, SeriesLineStyleMultiselect style, ApplyStyleOptions options);

        /// <summary>
        /// Grid layout of the chart data; PredefinedHeaderRows gives the header row count.
        /// </summary>
        GridLayout GridLayout { get; set; } 
        int PredefinedHeaderRows { get; }

        void UpdateLabelsColor(); 
        void ApplyColorsForLabels(); 
        void UpdateCustomColors();
        void SetVerticalAxisTitleOrientation(OrientationEnum orientation);
        /// <summary>
        /// AutoSmartPlaceAllUnplacedReady is a separate flag that can be set apart from the auto
        /// placement setting.
        /// </summary>
        bool AutoSmartPlaceAllUnplaced { get; set; }
        bool AutoSmartPlaceAllUnplacedReady { get; set; }
        /// <summary>
        /// When true, rows and columns of the data are swapped before charting.
        /// </summary>
        bool TransposeData { get; set; }

        /// <summary>
        /// Use the columns with blank header as series bar in the bar charts
        /// </summary>
        bool UseSeriesBarsWithEmptyNames { get; set; }
        /// <summary>
        /// Overridden column widths retrieved from Spreadsheet
        /// </summary>
        System.Collections.Generic.IDictionary<int, double> SheetControlColumnWidths { get; set; }
        /// <summary>
        /// Overridden row heights retrieved from Spreadsheet
        /// </summary>
        System.Collections.Generic.IDictionary<int, double> SheetControlRowHeights { get; set; }
        /// <summary>
        /// Update the chart layout according to the layout in the spreadsheet
        /// </summary>
        void AdjustChartLayoutToLegend();

        WizColor DefaultSegmentBorderColor { get; set; }

        /// <summary>
        /// Whether the colour of the given label may be changed.
        /// </summary>
        bool IsColorChangeEnable(IWizLabel label);

        new ChartLayout ChartLayout { get; }
        bool AcceptOnChildShown { get; set; }
        void Repaint(bool tempRepaint = false);
        WizLineStyle DefaultAxisLineStyle { get; set; }
        void UpdateAxesDefaultStyle(bool resetDefaults = true);
    }
}
