using System.Windows;



using System.Drawing.Drawing2D;


namespace Wizard2004
{
    /// <summary>
    /// Chart Data validator.
    /// </summary>
    public class SpreadSheetValidator
    {
        /// <summary>
        /// All flags start false, so a new validator checks nothing and shows nothing until each is
        /// set.
        /// </summary>
        private bool validatorOn = false;
        private bool displayInvalidDataRed = false;
        private bool showWarningsInStatusBar = false;
        private bool displayNegativesRed = false;
        /// <summary>
        /// Set from outside through CurrentDataInvalid; no method shown here sets it.
        /// </summary>
        private bool currentDataInvalid = false;
        private bool displayMessageBox = false;

        /// <summary>
        /// Static and public, so the warning texts are shared by every validator and any caller can
        /// replace them.
        /// </summary>
        public static string NegativeValuesWarning;
        public static string ZeroValusWarning;

        #region Properties
        /// <summary>
        /// If true will check the Pareto and Sorted Pareto spreadsheets as they
        /// are loaded from Excel for valid and Negative chart data.
        /// </summary>
        public bool ValidatorOn
        {
            get { return validatorOn; }
            set { validatorOn = value; }
        }

        /// <summary>
        /// True if the Chart Data loaded in the current Excel spreadsheet contains invalid data.
        /// </summary>
        public bool CurrentDataInvalid
        {
            get { return currentDataInvalid; }
            set { currentDataInvalid = value; }
        }

        /// <summary>
        /// True if the Spreadsheet is to display negative values in red.
        /// </summary>
        public bool DisplayNegativesRed
        {
            get { return displayNegativesRed; }
            set { displayNegativesRed = value; }
        }

        /// <summary>
        /// True if the Spreadsheet is to display invalid data values in red
        /// .This should only be turned on for charts that support 0s and
        /// negative values.
        /// </summary>
        public bool DisplayInvalidDataRed
        {
            // Write-only property: the value can be set but this class offers no way to read it
            // back.
            set { displayInvalidDataRed = value; }
        }

        /// <summary>
        /// True if invalid data warnings are to be displayed in the Status Bar.
        /// </summary>
        public bool ShowWarningsInStatusBar
        {
            // Write-only like DisplayInvalidDataRed; callers cannot query the current setting.
            set { showWarningsInStatusBar = value; }
        }

        /// <summary>
        /// True if invalid data warnings are to be displayed in a Message Box.
        /// </summary>
        public bool ShowMessageBox
        {
            // ShowMessageBox reads and writes displayMessageBox, so the property and field names
            // differ.
            get{return displayMessageBox;}
            set{displayMessageBox = value;}
        }
        #endregion

        /// <summary>
        /// Load the warning texts.
        /// </summary>
        static SpreadSheetValidator()
        {
            // The static constructor runs once, before first use of the type, so both texts are
            // loaded before any instance exists.
            NegativeValuesWarning = Resources.This_chart_does_not_support_ne;
            ZeroValusWarning = Resources.This_chart_does_not_support_ze;
        }

        /// <summary>
        /// Initialise the Validator.
        /// </summary>
        public SpreadSheetValidator()
        {
        }
    }
}
