using System;
using System.Collections;
using System.Drawing;
using System.IO;

namespace Wizard2004
{
    /// <summary>
    /// Base chart settings: fonts, palette, versions, size, Excel data source and drawing.
    /// </summary>
    public interface IChartPolicyBase: IFitTestParameters
    {
        string PaletteName { get; set; }

        bool RotateAndFlipAsianCharacters { get; set; }

        bool EnableAsianFont { get; set; }

        string DefaultFontName { get; set; }
        string DefaultAsianFontName { get; set; }

        bool FontIsCustom { get; set; }
        bool AsianFontIsCustom { get; set; }
        string Name { get; }
        string CreatedVersion { get; }

        /// <summary>
        /// Unlike CreatedVersion, this one can be set.
        /// </summary>
        string ModifiedVersion { get; set; }
        string ChartVersion { get; }

        string Description { get; }

        Guid GUID { get; }
        SizeF Size { get; set; }
        /// <summary>
        /// Read only, since it follows from Size.
        /// </summary>
        float AspectRatio { get; }
        double BackgroundTransparency {get;set;}

        string OutputFormat { get; set; }
        NumberFormatSettings NumberFormatSettings { get; }

        void DeselectAll();
        void Invalidate();
        void RecalculateChart();
        /// <summary>
        /// thumbnail selects drawing at thumbnail size.
        /// </summary>
        void Draw(Graphics g, bool thumbnail);

        string ExcelDataSourceName { get; set; }
        string ExcelDataSourceRange { get; set; }
        string ExcelDataSourceRangeGUID { get; set; }
        string ExcelDataSourceRangeTime { get; set; } 
        string ExcelDataSourceRangeAddress { get; set; }
        bool ExcelDataSourceAutoUpdate { get; set; }
        /// <summary>
        /// Flags recording whether linked Excel data was overwritten or is outdated.
        /// </summary>
        bool ExcelDataSourceDataOverwritten { get; set; }
        bool ExcelDataSourceDataOutdated { get; set; }

        bool ExcelMultiAreaRange { get; set; }

        FormatChartStyleEnum ChartStyle { get; set; }
        bool LabelsLocked { get; }
        bool FormatOuterTicLabelsOnly { get; set; }
        OrientationEnum VerticalAxisTitleOrientation { get; set; }
        ChartOrientation ChartOrientation { get; set; }

        /// <summary>
        /// Only called once. Sets the inital chart data.
        /// </summary>
        void InitializeChartData();
        
        /// <summary>
        /// Previously called "QuickConvert" Can be called multiple times. Chart bars/series added when extra data is added on the end of the
        ///     Data in the connected excel file.
        /// </summary>
        void UpdateChartPolicy();
        
        /// <summary>
        /// Method to reset colors to default values when applying a chart style. Default values include Look of the Chart as well as
        /// default colors for bars, segments, series, labels, and borders.
        /// Will NOT update the SpreadSheet.
        /// Will NOT reset NumberFormat (such as currency). Data should be the same after resetting.
        /// </summary>
        void ResetCustomColors();

        /// <summary>
        /// List of conversions the chart has gone through.
        /// </summary>
        ArrayList GetConversionHistory();
        /// <summary>
        /// Returns false when the data could not be saved.
        /// </summary>
        bool SaveChartData(MemoryStream outStream);

        bool IsExcelProcess { get; }

        bool LockVerginState { get; set; }
        PatternAlgorithmEnum PatternAlgorithm { get; set; }
        WizBorder ChartBorder { get; set; }
        bool UseBackgroundColor { get; set; }
        WizColor ChartBackgroundColor { get; }
        WizColor SegmentBorderColor { get; set; }
        ChartLayout ChartLayout { get; }
        bool FitTestUserFontIsLarger { get; }
    }
}
