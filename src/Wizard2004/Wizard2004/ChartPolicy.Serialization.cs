/*
 * Serializes, compares and queries a chart policy's stored settings and its current selection.
 * GetObjectData writes the fit-test font settings, layout, number-format separators, data array
 * and version strings under fixed keys, and EqualsTo compares many of the same fields one by one
 * through EqLogger. Selection flows from the selectedSegments list and the label manager's
 * selected labels into cell coordinates via GetSelectedCells, and UpdateSpreadsheetSelection
 * pushes those to the session's spreadsheet. UpdateChartObjectsFromSpreadSheet runs the other way,
 * pulling data and sheet sizes into the chart before rebuilding chart objects. The remaining
 * members are accessors over backing fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Reflection;

namespace Wizard2004
{
    /// <summary>
    /// Serializable parent class for chart policies.
    /// </summary>
    public abstract partial class ChartPolicy : IFitTestParameters, IChartPolicyBase, IChartPolicy, IDisposable, IChartLayout, System.Runtime.Serialization.ISerializable, ICloneable
    {
        /// <summary>
        /// Gets a value indicating whether [custom fitTest include bar total labels].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [custom fitTest include bar total labels]; otherwise, <c>false</c>.
        /// </value>
        public Boolean FitTestIncludeBarTotalLabels
        {
            // MethodImpl NoInlining stops the JIT from inlining this accessor, so each call stays
            // a real call with its own stack frame; every accessor and method here carries the
            // same attribute. Only a getter exists for this flag, so it cannot be set through this
            // property.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fitTestIncludeBarTotalLabels; }
        }
        /// <summary>
        /// Gets or sets the maximum size of the font.
        /// </summary>
        /// <value>The maximum size of the font.</value>
        public Int32 MaximumFontPoint
        {
            // Any Int32 is accepted with no range check; the value is written under
            // "maximumFontPoint" and compared in EqualsTo.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return maximumFontPoint; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { maximumFontPoint = value; }
        }
        /// <summary>
        /// Gets the current chart version.
        /// </summary>
        /// <value>
        /// The chart version.
        /// </value>
        public String ChartVersion
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Joins the localized text stored under the resource key "V_ersion" with the
                // version of the assembly that defines the runtime type, which for a subclass from
                // another assembly is that assembly's version, not this one's.
                String version = new StringBuilder(
                  WizardResourceManager.String("V_ersion")).
                  Append(
                    System.Reflection.Assembly.GetAssembly(this.GetType()).GetName().Version.ToString()).ToString();
                return (version.Length > 1) ? version.Substring(new StringBuilder("Version").ToString().Length) : version;
            }
        }
        /// <summary>
        /// Gets or sets the created version.
        /// </summary>
        /// <value>The created version.</value>
        public String CreatedVersion
        {
            // Stored as given; GetObjectData writes this field under "createdVersion", while the
            // "chartVersion" key gets the computed ChartVersion rather than a field.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return createdVersion; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { createdVersion = value; }
        }
        /// <summary>
        /// Gets or sets the modified version.
        /// </summary>
        /// <value>The modified version.</value>
        public String ModifiedVersion
        {
            // GetObjectData and EqualsTo do not read modifiedVersion, so this value is neither
            // written there nor compared.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return modifiedVersion; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { modifiedVersion = value; }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources for this chart policy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            ((Wizard2004.LabelManager)labelManager).DisposeX();
        }

        #region ISerializable Members

        /// <summary>
        /// Populates a <see cref="T:System.Runtime.Serialization.SerializationInfo"/> with the data needed to serialize the target object.
        /// </summary>
        /// <param name="info">The <see cref="T:System.Runtime.Serialization.SerializationInfo"/> to populate with data.</param>
        /// <param name="context">The destination for this serialization.</param>
        /// <exception cref="T:System.Security.SecurityException">The caller does not have the required permission. </exception>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Each value is stored under a fixed string key, and those keys are the names a reader
            // of the SerializationInfo must use to get the values back, so renaming a key changes
            // the stored format.
            info.AddValue("excelDataSourceName", excelDataSourceName);
            info.AddValue("excelDataSourceRange", excelDataSourceRange);
            // The entry written under "fitTestParameters" is a new, empty SortedList created on
            // every call, so no instance data goes under that key.
            SortedList fitTestParameters = new SortedList();
            info.AddValue("fitTestParameters", fitTestParameters);
            info.AddValue("fitTestFontSizeDecrement", fitTestFontSizeDecrement);
            info.AddValue("fitTestFontSizeSpread", fitTestFontSizeSpread);
            info.AddValue("fitTestMaximumFontSize", fitTestMaximumFontSize);
            info.AddValue("fitTestMinimumFontSize", fitTestMinimumFontSize);
            info.AddValue("fitTestQuotient", fitTestQuotient);
            info.AddValue("fitTestSmartPlaceMinimumFontSize", fitTestSmartPlaceMinimumFontSize);
            info.AddValue("maximumFontPoint", maximumFontPoint);
            // smartPlaceMinimumFontPoint is always written as the constant 8, whatever the
            // instance holds.
            info.AddValue("smartPlaceMinimumFontPoint", 8);
            info.AddValue("chartStyle", chartStyle);
            info.AddValue("backgroundTransparency", backgroundTransparency);
            info.AddValue("defaultAsianFontName", defaultAsianFontName);
            info.AddValue("defaultFontName", defaultFontName);
            info.AddValue("labelsLocked", labelsLocked);
            info.AddValue("chartLayout", chartLayout);
            // Both separator flags are always written, but each separator value only when its flag
            // is true; a reader must check the flag first, because SerializationInfo.GetValue
            // throws SerializationException for a key that was never added.
            info.AddValue("numberFormatCustomDecimalSeparator", NumberFormat.CustomDecimalSeparator);
            info.AddValue("numberFormatCustomThousandSeparator", NumberFormat.CustomThousandSeparator);
            if (NumberFormat.CustomDecimalSeparator)
            {
                info.AddValue("numberFormatDecimalSeparator", NumberFormat.DecimalSeparator);
            }
            if (NumberFormat.CustomThousandSeparator)
            {
                info.AddValue("numberFormatThousandSeparator", NumberFormat.ThousandSeparator);
            }
            info.AddValue("customFitTestParameters", customFitTestParameters);
            
            // The data array goes in under "chartData", not under its field name chartDataArray.
            info.AddValue("chartData", chartDataArray);
            info.AddValue("conversionHistory", conversionHistory);
            info.AddValue("createdVersion", createdVersion);
            // The version written is computed from the running assembly at save time, so saving a
            // chart made earlier records the current version here while createdVersion keeps its
            // stored value.
            info.AddValue("chartVersion", ChartVersion);
        }

        #endregion

        /// <summary>
        /// Nottes if Equals to.
        /// </summary>
        /// <param name="obj">The object.</param>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual Boolean EqualsTo(Object obj)
        {
            // obj must be a ChartPolicy; for null or any other type the as-cast yields null and
            // the first p field access throws NullReferenceException.
            ChartPolicy p = obj as ChartPolicy;

            // The logger is created and disposed around the comparisons; each static Log call
            // passes a label plus this and the other instance's value, and the result is read from
            // EqLogger.LastResult after the using block has ended.
            using(EqLogger logger = new EqLogger(typeof(ChartPolicy)))
            {
            // The number-format separators, customFitTestParameters and the smart-place point
            // written by GetObjectData are not among the fields compared here.
            EqLogger.Log("chartStyle", chartStyle, p.chartStyle);
            EqLogger.Log("excelDataSourceName", excelDataSourceName, p.excelDataSourceName);
            EqLogger.Log("excelDataSourceRange", excelDataSourceRange, p.excelDataSourceRange);
            EqLogger.Log("fitTestFontSizeDecrement", fitTestFontSizeDecrement, p.fitTestFontSizeDecrement);
            EqLogger.Log("fitTestFontSizeSpread", fitTestFontSizeSpread, p.fitTestFontSizeSpread);
            EqLogger.Log("fitTestMaximumFontSize", fitTestMaximumFontSize, p.fitTestMaximumFontSize);
            EqLogger.Log("fitTestMinimumFontSize", fitTestMinimumFontSize, p.fitTestMinimumFontSize);
            EqLogger.Log("fitTestQuotient", fitTestQuotient, p.fitTestQuotient);
            EqLogger.Log("fitTestSmartPlaceMinimumFontSize", fitTestSmartPlaceMinimumFontSize, p.fitTestSmartPlaceMinimumFontSize);
            EqLogger.Log("maximumFontPoint", maximumFontPoint, p.maximumFontPoint);
            EqLogger.Log("labelsLocked", labelsLocked, p.labelsLocked);
            // chartLayout is logged under the label "layoutStyle", which differs from its
            // serialization key "chartLayout".
            EqLogger.Log("layoutStyle", chartLayout, p.chartLayout);
            EqLogger.Log("chartDataArray", chartDataArray, p.chartDataArray);
            EqLogger.Log("conversionHistory", conversionHistory, p.conversionHistory);
            EqLogger.Log("createdVersion", createdVersion, p.createdVersion);
            // ChartVersion is computed from each object's own runtime type, so two instances whose
            // classes live in different assemblies can differ here even when their stored data
            // matches.
            EqLogger.Log("chartVersion", ChartVersion, p.ChartVersion);
            EqLogger.Log("backgroundTransparency", backgroundTransparency, p.backgroundTransparency);
            EqLogger.Log("defaultAsianFontName", defaultAsianFontName, p.defaultAsianFontName);
            EqLogger.Log("defaultFontName", defaultFontName, p.defaultFontName);
            }
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Gets the conversion history.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArrayList GetConversionHistory()
        {
            // Creates the list on first use, so this method never returns null; the caller gets
            // the live list, and anything added to it changes this policy and what GetObjectData
            // writes.
            if (conversionHistory == null)
            {
                conversionHistory = new ArrayList();
            }
            return conversionHistory;
        }

        /// <summary>
        /// Sets the conversion history.
        /// </summary>
        /// <param name="inConversionHistory">The in conversion history.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetConversionHistory(ArrayList inConversionHistory)
        {
            // A null argument is ignored and the existing history stays; a non-null list is stored
            // by reference, so the caller and this policy share the same list afterwards.
            if (inConversionHistory != null)
            {
                conversionHistory = inConversionHistory;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to lock the virgin state
        /// of the chart.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if lock virgin state; otherwise, <c>false</c>.
        /// </value>
        public bool LockVerginState
        {
            // Plain flag over lockVerginState; GetObjectData and EqualsTo do not read it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return lockVerginState; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { lockVerginState = value; }
        }
        /// <summary>
        /// Flags selected LabelOf parent
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]        
        public void SelectLabelOfParent()
        {
            // Every entry in selectedSegments must implement ILabelParent; otherwise the as-cast
            // gives null and the call throws NullReferenceException.
            for (int i = 0; i < selectedSegments.Count; i++)
            {
                (selectedSegments[i] as ILabelParent).SetLabelSelected(true);
            }

            // Order matters: label flags are set first so the spreadsheet sync sees them, then
            // listeners are told through the session event, and Invalidate last asks for a
            // repaint.
            UpdateSpreadsheetSelection();

            Session.RaiseLabelSelectionChanged(this);
            Invalidate();
        }
        /// <summary>
        /// Updates the spreadsheet selection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateSpreadsheetSelection()
        {
            // Without a session spreadsheet this does nothing and GetSelectedCells is not called.
            if (Session.SpreadSheet != null)
            {
                Session.SpreadSheet.SelectArray(GetSelectedCells());
            }
        }
        /// <summary>
        /// Gets the selected cells.
        /// </summary>
        /// <returns></returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ArrayList GetSelectedCells()
        {
            // Builds one DataCell per selected chart element, chart row index first unless
            // TransposeData swaps the pair; the same cell can appear twice when a segment and its
            // label are both selected, and elements that are neither ISegment nor ISeries add
            // nothing.
            ArrayList dataNodes = new ArrayList();

            // get selected
            for (int i = 0; i < selectedSegments.Count; i++)
            {
                if (selectedSegments[i] is ISegment)
                {
                    ISegment s = (ISegment)selectedSegments[i];

                    // With TransposeData the chart's rows are spreadsheet columns, so the indices
                    // swap: a segment at row 2, column 5 becomes DataCell(5, 2) instead of
                    // DataCell(2, 5).
                    if (this.TransposeData)
                    {
                        dataNodes.Add(new DataCell(s.ColumnIndex, s.RowIndex, null, null));
                    }
                    else
                    {
                        dataNodes.Add(new DataCell(s.RowIndex, s.ColumnIndex, null, null));
                    }
                }
                else if (SelectedSegments[i] is ISeries)
                {
                    // A selected series is mapped exactly like a segment, using its own row and
                    // column index and the same transpose swap.
                    ISeries s = (ISeries)SelectedSegments[i];
                    if (this.TransposeData)
                    {
                        dataNodes.Add(new DataCell(s.ColumnIndex, s.RowIndex, null, null));
                    }
                    else
                    {
                        dataNodes.Add(new DataCell(s.RowIndex, s.ColumnIndex, null, null));
                    }
                }
            }

            // get selected label owners
            if (Wizard2004.LabelManager.SelectedLabels.Count > 0)
            {
                // SelectedLabels is read through the LabelManager type itself, not through this
                // policy's labelManager field, and each entry is cast to IWizLabel, which throws
                // for any other type.
                for (int j = 0; j < Wizard2004.LabelManager.SelectedLabels.Count; j++)
                {
                    IWizLabel l = (IWizLabel)Wizard2004.LabelManager.SelectedLabels[j];
                    // The bar branch is tested first and needs both an IBarLabel parent and the
                    // Bar_Label type; a label of another type on such a parent falls through to
                    // the ISegment and ISeriesLabel checks.
                    if ((l.Parent is IBarLabel) && l.LabelType == LabelTypeEnum.Bar_Label)
                    {
                        IBarLabel b = (IBarLabel)l.Parent;
                        if (this.TransposeData)
                        {
                            // A bar label maps to index 0 on the other axis of its column: column
                            // 3 gives DataCell(3, 0) when transposed, or DataCell(0, 3) otherwise.
                            dataNodes.Add(new DataCell(b.ColumnIndex, 0, null, null));
                        }
                        else
                        {
                            dataNodes.Add(new DataCell(0, b.ColumnIndex, null, null));
                        }
                    }
                    else if (l.Parent is ISegment)
                    {
                        // A label owned by a segment selects that segment's own cell, with the
                        // same swap as a directly selected segment.
                        ISegment s = (ISegment)l.Parent;
                        if (this.TransposeData)
                        {
                            dataNodes.Add(new DataCell(s.ColumnIndex, s.RowIndex, null, null));
                        }
                        else
                        {
                            dataNodes.Add(new DataCell(s.RowIndex, s.ColumnIndex, null, null));
                        }
                    }
                    else if (l.Parent is ISeriesLabel)
                    {
                        // A series label maps to column 0 of its row: row 4 gives DataCell(4, 0),
                        // or DataCell(0, 4) when transposed.
                        ISeriesLabel s = (ISeriesLabel)l.Parent;
                        if (this.TransposeData)
                        {
                            dataNodes.Add(new DataCell(0, s.RowIndex, null, null));
                        }
                        else
                        {
                            dataNodes.Add(new DataCell(s.RowIndex, 0, null, null));
                        }
                    }
                }
            }
            return dataNodes;
        }
        /// <summary>
        /// Clears all selection trackers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void ClearAllSelectionTrackers()
        {
            // foreach casts each element to ISelectable, so every entry must implement it; the
            // Selected flags are reset before Clear so no element stays marked once it leaves the
            // list.
            foreach (ISelectable selectable in selectedSegments)
            {
                selectable.Selected = false;
            }
            selectedSegments.Clear();
        }
        /// <summary>
        /// Converts the label display.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected virtual void ConvertLabelDisplay(LabelDisplayFormatEnum display)
        {
            // no default implementation
        }
        /// <summary>
        /// Updates the chart objects from the spreadsheet.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void UpdateChartObjectsFromSpreadSheet()
        {
            // inUpdateChartObjectsFromSpreadSheet blocks re-entry: a nested call made while the
            // pull is running skips the pull but still reaches UpdateChartObjects below.
            if (!inUpdateChartObjectsFromSpreadSheet)
            {
                inUpdateChartObjectsFromSpreadSheet = true;
                try
                {
                    if (Session.SpreadSheet != null)
                    {
                        // chartDataArray is passed by ref, so the spreadsheet may replace the
                        // array object, not just its contents; column widths and row heights are
                        // read only after the data.
                        Session.SpreadSheet.UpdateArrayFromSpreadsheet(ref chartDataArray);
                        this.SheetControlColumnWidths = Session.SpreadSheet.GetColumnWidths();
                        this.SheetControlRowHeights = Session.SpreadSheet.GetRowHeights();
                    }
                    else
                    {
                        // Without a spreadsheet only a verbose log entry is written, and it reads
                        // chartDataArray.Data.Length, so chartDataArray must be non-null on this
                        // path.
                        Shell.Logger.LogVerbose("ChartPolicy", "Array[] 'dataNodes'=null (SpreadSheet==null) - number of data values in array [" +
                            this.chartDataArray.Data.Length.ToString());
                    }
                }
                catch (Exception exc)
                {
                    // Any exception from the pull is logged and swallowed, leaving the data array
                    // and sheet sizes as they were when it was thrown; the chart is still rebuilt
                    // below.
                    Shell.Logger.LogError("UpdateChartObjectsFromSpreadSheet>>SheetControl.GetRangeArrays>>SheetControl.GetRangeArraysCommon>>SheetControl.NameOrReferenceToRectangleArray", exc);
                }
                // The catch handles every Exception, so control reaches this reset whether or not
                // the pull failed, and later calls can pull again.
                inUpdateChartObjectsFromSpreadSheet = false;
            }
            // UpdateChartObjects runs on every call, guarded or not, after any refresh of the data
            // above.
            this.UpdateChartObjects();
        }
        /// <summary>
        /// Excel data source range.
        /// </summary>
        public string ExcelDataSourceRange
        {
            // Written under "excelDataSourceRange" and compared in EqualsTo; together with the
            // source name it decides HasLinkToExcel.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceRange; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceRange = value; }
        }
        /// <summary>
        /// Excel data source range GUID.
        /// </summary>
        public string ExcelDataSourceRangeGUID
        {
            // Plain accessor; GetObjectData does not write this GUID string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceRangeGUID; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceRangeGUID = value; }
        }
        /// <summary>
        /// Gets or sets the excel data source range time.
        /// </summary>
        /// <value>The excel data source range time.</value>
        public string ExcelDataSourceRangeTime
        {
            // Plain accessor over a string; it is neither written by GetObjectData nor compared in
            // EqualsTo.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceRangeTime; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceRangeTime = value; }
        }

        /// <summary>
        /// Excel data source name.
        /// </summary>
        public string ExcelDataSourceName
        {
            // Written under "excelDataSourceName" and compared in EqualsTo; an empty name makes
            // HasLinkToExcel false.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceName; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceName = value; }
        }

        /// <summary>
        /// Excel data source address.
        /// </summary>
        public string ExcelDataSourceRangeAddress
        {
            // Plain accessor; the address is stored separately from the range and is not
            // serialized or compared here.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceRangeAddress; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceRangeAddress = value; }
        }

        /// <summary>
        /// Excel data source auto update.
        /// </summary>
        public bool ExcelDataSourceAutoUpdate
        {
            // Plain flag; GetObjectData and EqualsTo do not read it.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceAutoUpdate; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceAutoUpdate = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to save data in the file for the excel datasource overwritten.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [excel data source data overwritten]; otherwise, <c>false</c>.
        /// </value>
        public bool ExcelDataSourceDataOverwritten
        {
            // Plain flag with no side effects on set; it is not written by GetObjectData.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceDataOverwritten; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceDataOverwritten = value; }
        }
        /// <summary>
        /// Gets or sets a value indicating whether to save data in the file for the excel datasource outdated.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [excel data source data outdated]; otherwise, <c>false</c>.
        /// </value>
        public bool ExcelDataSourceDataOutdated
        {
            // Plain flag with no side effects on set; it is not written by GetObjectData.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceDataOutdated; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelDataSourceDataOutdated = value; }
        }

        /// <summary>
        /// Gets a value indicating whether this has link to excel.
        /// </summary>
        /// <value><c>true</c> if this has link to excel; otherwise, <c>false</c>.</value>
        public bool HasLinkToExcel
        {
            // A link needs both a non-empty source name and a non-empty range; an empty string in
            // either gives false, and a null in either field throws NullReferenceException.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelDataSourceName.Length > 0 && excelDataSourceRange.Length > 0; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [excel multi area range].
        /// </summary>
        /// <value><c>true</c> if [excel multi area range]; otherwise, <c>false</c>.</value>
        public bool ExcelMultiAreaRange
        {
            // Plain flag; nothing here checks it against the range string.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return excelMultiAreaRange; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { excelMultiAreaRange = value; }
        }
        /// <summary>
        /// Custom minimum font size
        /// </summary>
        public Int32 FitTestMinimumFontSize
        {
            // Written under "fitTestMinimumFontSize" and compared in EqualsTo; no check ties it to
            // fitTestMaximumFontSize, so a minimum above the maximum is accepted.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fitTestMinimumFontSize; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fitTestMinimumFontSize = value; }
        }
        /// <summary>
        /// Custom font spread
        /// </summary>
        public Int32 FitTestFontSizeSpread
        {
            // Any Int32 is accepted; written under "fitTestFontSizeSpread" and compared in
            // EqualsTo.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fitTestFontSizeSpread; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fitTestFontSizeSpread = value; }
        }
        /// <summary>
        /// Custom decrement
        /// </summary>
        public Int32 FitTestFontSizeDecrement
        {
            // Any Int32, including zero or a negative value, is accepted; written under
            // "fitTestFontSizeDecrement" and compared in EqualsTo.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fitTestFontSizeDecrement; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fitTestFontSizeDecrement = value; }
        }
        /// <summary>
        /// Custom smart place minimum font size
        /// </summary>
        public Int32 FitTestSmartPlaceMinimumFontSize
        {
            // Written under "fitTestSmartPlaceMinimumFontSize", separately from the
            // "smartPlaceMinimumFontPoint" key, which always gets 8.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fitTestSmartPlaceMinimumFontSize; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fitTestSmartPlaceMinimumFontSize = value; }
        }
        /// <summary>
        /// Custom quotient
        /// </summary>
        public Double FitTestQuotient
        {
            // Any Double, including NaN, is accepted; written under "fitTestQuotient" and compared
            // in EqualsTo.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return fitTestQuotient; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { fitTestQuotient = value; }
        }
    }
}
