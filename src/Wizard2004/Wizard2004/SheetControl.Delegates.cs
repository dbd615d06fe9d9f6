/*
 * Declares the delegate types nested in the partial SheetControl class. One handler receives a
 * count of format changes, one an enable or disable flag, one a show or hide flag with no sender,
 * and one a cell edit mode flag. Only the signatures are declared here, so any method with a
 * matching parameter list can be attached wherever these types are used.
 */
using System.Drawing.Printing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout.Customization;
using DevExpress.XtraLayout.Helpers;
using SpreadsheetGear;
using SpreadsheetGear.Printing;
using Wizard2004.Printing;
using Wizard2004.Search;
using Wizard2004.Search.model;
using WizardAPI;
using WizardResourceManager;
using SpreadsheetGear.Windows.Forms;
using ExportImportLib;
using DevExpress.XtraEditors.Popup;
using WizardAPI.Localization;
using Wizard2004.Helpers;
using DevExpress.XtraBars.Ribbon;
using SpreadsheetGear.Drawing;
using DevExpress.LookAndFeel;
using ExportImportLib.Helpers;
using RenreTra.EngineAdmin;
using RenreTra.Export;
using RenreTra.Import.Validations;
using WizardAPI.Enums;

namespace Wizard2004 {
    /// <summary>
    /// Spreadsheet visualization & user interaction 
    /// </summary>
    public partial class SheetControl : UserControl {
        #region Delegates and Events Declarations

        /// <summary>
        /// Passes the number of format changes to the handler as a plain int, next to the sender.
        /// </summary>
        public delegate void FormatChangesCompletedHandler(
            object sender,
            int FormatChangesCount);

        /// <summary>
        /// Hadler that has to disable the control
        /// </summary>
        public delegate void EnableDisable(object sender, bool isEnable);

        /// <summary>
        /// Show Hide tabs delegate
        /// </summary>
        public delegate void ShowHideDelegate(bool show);

        /// <summary>
        /// OnEditChnaged 
        /// </summary>
        public delegate void CellEditModeChangedHandler(
            object sender,
            bool EditMode);

        #endregion

    }
}
