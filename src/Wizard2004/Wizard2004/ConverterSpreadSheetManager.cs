using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows;


namespace Wizard2004
{
    /// <summary>
    /// Height and width pair stored as long values; both default to zero.
    /// </summary>
    public struct SizeL
    {
        public SizeL(long Height,long Width)
        {
            _height = Height;
            _width = Width;
        }
        private long _height;
        public long Height
        {
	        get { return _height; }
	        set { _height = value; }
        }
        private long _width;
        public long Width
        {
	        get { return _width; }
	        set { _width = value; }
        }
    }


    public class PresentationInfoX
    {   
        public string Office;
        public string PresentationType;
        public string PaperSize;
        public int BackgroundRGB;
        public string BackgroundIntensity;
        public float Width;
        public float Height;
        public Int64  LLanguageID;
        public string FullName;
        public string Template;
        public string XmlNumberFormat;

        public PresentationInfoX(string office, string presentationType, string paperSize, int backgroundRGB, string backgroundIntensity,
            float width, float height, long lLanguageID, string fullName, string template, string xmlNumberFormat)
        {
            Office = office;
            PresentationType = presentationType;
            PaperSize = paperSize;
            BackgroundRGB = backgroundRGB;
            BackgroundIntensity = backgroundIntensity;
            Width = width;
            Height = height;
            LLanguageID = lLanguageID;
            FullName = fullName;
            Template = template;
            XmlNumberFormat = xmlNumberFormat;
        }
    }

    /// <summary>
    /// Spreadsheet manager used during conversion with no live sheet behind it. It keeps only the
    /// data range, the chart policy and the updating, modified and activated flags; the other
    /// interface members do nothing or return fixed values.
    /// </summary>
    public class ConverterSpreadSheetManager : ISpreadSheet, IDisposable
    {
        #region Private data
        /// <summary>
        /// The spreadsheet validator for the spreadsheet.  our callers will likely
        /// end up setting this since we don't have this interface in this plugin dll.
        /// </summary>
        private SpreadSheetValidator dataValidator;

        /// <summary>
        /// Our update flag, set between BeginUpdate and EndUpdate.
        /// </summary>
        private bool updating = false;

        /// <summary>
        /// These are the last row and column of the spreadsheet data range.
        /// </summary>
        private int lastRow = -1;
        private int lastColumn = -1;

        /// <summary>
        /// Cache only; RowCount and ColumnCount overwrite these on every read.
        /// </summary>
        private int rowCount = -1;
        private int columnCount = -1;

        /// <summary>
        /// Nothing shown ever sets the first row and column, so they stay 0 and the counts are
        /// measured from there.
        /// </summary>
        private int firstRow = 0;
        private int firstColumn = 0;

        /// <summary>
        /// This is a bool determining whether or not the spreadsheet might be
        /// dirty, used by the callers.
        /// </summary>
        private bool modified = false;

        /// <summary>
        /// This is the cached array of spreadsheet values.
        /// </summary>
        private string[,] excelArray;

        /// <summary>
        /// The chart policy cached by this spreadsheet manager.
        /// </summary>
        private IChartPolicy chartPolicy;


        /// <summary>
        /// Spreadsheet size limits.
        /// </summary>
        private const int MaxExcelRows = 64000;
        private const int MaxExcelColumns = 256;


        /// <summary>
        /// These are the indices of the rows and columns headers.
        /// </summary>
        public const int RowHeaderIndex = 0;
        /// <summary>
        /// Both headers sit at index 0, so the bar header and the series header share the same
        /// index.
        /// </summary>
        public const int ColumnHeaderIndex = 0;


        /// <summary>
        /// Set to true when the spreadsheet has been initialized and is displaying.
        /// </summary>
        private bool activated = false;

        #endregion

        /// <summary>
        /// A manager over the given array of values, lastRow and lastColumn its last used cells.
        /// </summary>
        public ConverterSpreadSheetManager(string[,] excelArray, int lastRow, int lastColumn, IChartPolicy chartPolicy)
        {
            this.excelArray = excelArray;
            this.lastRow = lastRow;
            this.lastColumn = lastColumn;
            this.chartPolicy = chartPolicy;
        }

#region Public Fields
        /// <summary>
        /// The spreadsheet validator for the spreadsheet.  our callers will likely
        /// end up setting this since we don't have this interface in this plugin dll.
        /// </summary>
        public SpreadSheetValidator DataValidator
        {
            set { dataValidator = value; }
        }


        /// <summary>
        /// The row header reference, always row 0.
        /// </summary>
        public int BarHeaderIndex
        {
            get { return ConverterSpreadSheetManager.RowHeaderIndex; }
        }

        /// <summary>
        /// The column header reference, always column 0.
        /// </summary>
        public int SeriesHeaderIndex
        {
            get { return ConverterSpreadSheetManager.ColumnHeaderIndex; }
        }
        
        /// <summary>
        /// This is the last row in the spreadsheet data range.
        /// </summary>
        public int LastRow
        {
            get { return lastRow; }
            set { lastRow = value; }
        }
        /// <summary>
        /// This is an accessor for the row count of the spreadsheet, computed from
        /// the cached data range.
        /// </summary>
        public int RowCount
        {
            get 
            {
                // With firstRow left at 0, lastRow 4 gives 4 - 0 + 1 = 5, and the default
                // lastRow of -1 gives 0.
                rowCount = lastRow - firstRow + 1;
                return rowCount; 
            }
        }
        /// <summary>
        /// This is an accessor for the column count of the spreadsheet, computed from
        /// the cached data range.
        /// </summary>
        public int ColumnCount
        {
            get 
            {
                // Same rule as RowCount: lastColumn 2 with firstColumn 0 gives 3, and the
                // defaults give 0.
                columnCount = lastColumn - firstColumn + 1 ; 
                return columnCount; 
            }
        }

        /// <summary>
        /// This method populates our cached last row and column and clears the modified flag.
        /// </summary>
        public void GetDataRange()
        {
            // Copies the cached fields back onto themselves, so the range is unchanged; the call
            // only resets the modified flag.
            GetDataRange(out lastRow, out lastColumn);
            modified = false;
        }

        /// <summary>
        /// This is the ChartPolicy property accessor.
        /// </summary>
        public IChartPolicy ChartPolicy
        {
            get { return chartPolicy; }
            set { chartPolicy = value; }
        }

        /// <summary>
        /// This routine installs a new chart policy.
        /// </summary>
        /// <param name="ChartPolicy">The chart policy we want to use.</param>
        public void ReplaceChartPolicy(IChartPolicy ChartPolicy, bool dataChange, ChartPolicyChangeReasonEnum ChangeReason)
        {
            // The dataChange and ChangeReason arguments are ignored; the policy is just stored, as
            // the ChartPolicy setter does.
            chartPolicy = ChartPolicy;
        }

        #endregion

#region Private Helpers
        /// <summary>
        /// This is just a convenience method for returning the cached
        /// last row and column as out params. 
        /// </summary>
        /// <param name="a">Receives lastRow.</param>
        /// <param name="b">Receives lastColumn.</param>
        private void GetDataRange(out int a, out int b)
        {
            a = lastRow;
            b = lastColumn;
        }

        /// <summary>
        /// No named ranges exist here, so callers get null rather than an empty list.
        /// </summary>
        public System.Collections.SortedList GetNamedRanges()
        {
            return null;
        }

        public string ColumnLetter(int columnNumber)
        {
            return "";
        }

        public void CreateNamedRange(int rowIndex, int colIndex, string name)
        {
        }

        /// <summary>
        /// Always reports a match, so comparing with this manager never flags a difference.
        /// </summary>
        public bool CompareSpreadSheetWithArray(ChartData chartDataArray)
        {
            return true;
        }

        /// <summary>
        /// Always reports the control as ready, since there is no real control behind it.
        /// </summary>
        public bool checkControlStatus()
        {
            return true;
        }

        public void ClearAll(bool doRecalc)
        {
        }

        /// <summary>
        /// There is no sheet, so there are no column widths or row heights: empty, as a chart without any keeps them.
        /// </summary>
        public Dictionary<int, double> GetColumnWidths()
        {
            return new Dictionary<int, double>();
        }

        public Dictionary<int, double> GetRowHeights()
        {
            return new Dictionary<int, double>();
        }

        public void SaveColumnWidths()
        {
        }

        public bool Modified
        {
            get
            {
                return modified;
            }

            set
            {
                modified = value;
            }
        }

        /// <summary>
        /// The true argument makes any call to this overload a compile error.
        /// </summary>
        [Obsolete("Not in use", true)]
        public void GetDataRange(out int top, out int bottom, out int left, out int right)
        {
            GetDataRange(out lastRow, out lastColumn);
            modified = false;
            // The top and left values always come back as 0, because the first row and column are
            // never set.
            top = firstRow;
            bottom = lastRow;
            left = firstColumn;
            right = lastColumn;
        }

        public bool Activated
        {
            get
            {
                return activated;
            }
            set
            {
                activated = value;
            }
        }

        public void Refresh()
        {
        }

        public bool Updating
        {
            get
            {
                return updating;
            }
            set
            {
                updating = value;
            }
        }

        public void InitializeEventHandlers()
        {
        }

        /// <summary>
        /// BeginUpdate and EndUpdate just set the flag and do not nest: one EndUpdate clears it
        /// however many BeginUpdate calls came before.
        /// </summary>
        public void BeginUpdate()
        {
            updating = true;
        }
        public void EndUpdate()
        {
            updating = false;
        }

        public void SelectArray(ArrayList selectedArray)
        {
        }

        public void UpdateArrayFromSpreadsheet(ref ChartData chartDataArray)
        {
        }

        public void SelectA1Cell()
        {
        }
        /// <summary>
        /// Not in use.
        /// </summary>
        [Obsolete("Not in use", true)]
        public bool GetNamedRangeLocation(string name, out int rowIndex, out int colIndex)
        {
            // Both indices are -1 and the result is false, so every lookup reports the name as not
            // found.
            rowIndex = colIndex = -1;
            return false;
        }
        /// <summary>
        /// Not in use.
        /// </summary>
        [Obsolete("Not in use", true)]
        public void RemoveNamedRange(string name)
        {
        }

 
        /// <summary>
        /// This is a broadcast event used to notify the host that there was a sheet event.
        /// </summary>
        public event SheetChangedEventHandler SheetChanged;
        public void UpdateSpreadSheetFromArray(ChartData chartDataArray)
        {
        }
        public void SetupSpreadsheet(IChartPolicy chartPolicy)
        {
        }

        private struct MethodNamedRange
        {
            public int rowIndex { get; set; }
            public int colIndex { get; set; }
        }
         
        public void EndCellEdit()
        {
        }
        public void EnableSelection(bool enable)
        {
        }
        public void ActivateFocus()
        {
        }
        public void CheckSpelling()
        {
        }
        public void SetSpreadSheetFormat(bool retainLayout)
        {
        }
        public void SetSpreadSheetFormat(SpreadSheetFormatEnum format, bool setHeaderDefaults, bool transpose)
        {
        }
        public void CalculateSpreadsheetFunction()
        {
        }
        public void ValidateData(bool showData)
        {
        }
        public string GetCellFontFamily(int indexRow, int indexColumn)
        {
            // An empty string is returned for every cell, because no sheet data is held.
            return string.Empty;
        }

        public string GetCellText(int indexRow, int indexColumn)
        {
            return string.Empty;
        }

        public void ActivateSpreadSheet()
        {
        }

        /// <summary>
        /// Does nothing, so the wait argument has no effect.
        /// </summary>
        public void CloseExternalExcel(bool wait = true)
        {
        }

        /// <summary>
        /// Holds no resources, so there is nothing to release.
        /// </summary>
        public void Dispose() { }
        #endregion
    }
}
