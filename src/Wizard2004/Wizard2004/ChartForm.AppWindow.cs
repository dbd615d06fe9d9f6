/*
 * Implements the IAppWindow surface of the chart form, along with a few helpers. Some members are
 * passed through rather than stored: the chart view comes from chartDisplay, task pane locations
 * from baseForm, and the chart policy from Session. KeysConveter builds readable shortcut text
 * from a Keys value, and NonClientArea_Paint picks a border colour from resource bitmaps according
 * to the Excel link state. The ThemeApplied and ShowTaskPane events use lock-free compare-exchange
 * loops for subscription, and OnThemeApplied raises the first of them.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraGrid;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars.Localization;
using DevExpress.XtraNavBar;
using DevExpress.Skins;
using System.Drawing.Design;
using DevExpress.XtraEditors.Repository;
using DevExpress.LookAndFeel;
using DevExpress.XtraBars.Helpers;
using DevExpress.XtraBars.Ribbon.Customization;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.XtraBars.Ribbon.Internal;
using DevExpress.Data;
using DevExpress.XtraGrid.Views.Grid;
using Wizard2004.Ecosystem;
using DevExpress.XtraSplashScreen;
using Wizard2004.TagReplacer;
using smartAxis.FS.Wizard2004.ResearchForms;
using System.Web.Services;
using DevExpress.XtraEditors.Controls;
using System.Threading;
using System.Xml.Linq;

namespace Wizard2004 {
    public partial class ChartForm : Form, IAppWindow {

        #region IAppWindow Members


        /// <summary>
        /// Returns chartDisplay, the same object that OnInputLanguageChanged locks for updates.
        /// </summary>
        public IChartView ChartView {
            get { return chartDisplay; }
        }


        public Dictionary<TaskPaneEnum, TaskPaneLocation> TaskPanesLocations {
            get {
                // Task pane locations are read from baseForm on each call, not stored on this
                // form.
                return baseForm.TaskPanesLocations;
            }
        }


        #endregion

        public bool AllowClose {
            get {
                return fAllowClose;
            }
            set {
                fAllowClose = value;
            }
        }

        /// <summary>
        /// Wraps fActivating, which is a separate flag from the fActivated field read by
        /// IsActivated.
        /// </summary>
        public bool IsActivating {
            get { return fActivating; }
            set { fActivating = value; }
        }


        public bool FinalizedOpening {
            get { return finalizedOpening; }
        }



        /// <summary>
        /// Converts a key combination into its shortcut display text.
        /// </summary>
        private string KeysConveter(Keys key) {
            // sign records whether Shift was held, so the digit and punctuation cases below can
            // show the shifted symbol resource instead of the plain character.
            bool sign = false;
            string str = "";
            // Modifiers are added in Alt, Ctrl, Shift order, each followed by "+". For example,
            // Control|Shift|D4 gives the Ctrl text, "+", the Shift text, "+", then
            // Resources.NumDollar.
            if ((key & Keys.Alt) == Keys.Alt) {
                str = str + Resources.Alt + "+";
            }
            if ((key & Keys.Control) == Keys.Control) {
                str = str + Resources.Ctrl + "+";
            }
            if ((key & Keys.Shift) == Keys.Shift) {
                str = str + Resources.Shift + "+";
                sign = true;
            }
            KeysConverter x = new KeysConverter();
            // Masking with KeyCode strips the modifier bits, so the switch sees only the base key.
            Keys m = key & Keys.KeyCode;
            switch(m) {
                case Keys.Left:
                    str = str + Resources.ArrowLeft;
                    break;
                case Keys.Up:
                    str = str + Resources.ArrowUp;
                    break;
                case Keys.Right:
                    str = str + Resources.ArrowRight;
                    break;
                case Keys.Down:
                    str = str + Resources.ArrowDown;
                    break;
                case Keys.Return:
                    str = str + Resources.Enter;
                    break;
                case Keys.Delete:
                    str = str + Resources.Delete;
                    break;
                case Keys.Insert:
                    str = str + Resources.Insert;
                    break;
                // Only D3, D4 and D5 have shifted names here; other digits fall through to the
                // KeysConverter default.
                case Keys.D3:
                    str += (sign) ? Resources.NumHash : "3";
                    break;
                case Keys.D4:
                    str += (sign) ? Resources.NumDollar : "4";
                    break;
                case Keys.D5:
                    str += (sign) ? Resources.NumPercent : "5";
                    break;
                // Brackets and the minus key ignore sign, so Shift+OemMinus still ends in "-".
                case Keys.OemCloseBrackets:
                    str += "]";
                    break;
                case Keys.OemOpenBrackets:
                    str += "[";
                    break;
                case Keys.OemPipe:
                    str += (sign) ? Resources.NumBackSlash : @"\";
                    break;
                case Keys.Oemcomma:
                    str += (sign) ? Resources.NumLessThan : ",";
                    break;
                case Keys.OemPeriod:
                    str += (sign) ? Resources.NumGreaterThan : ".";
                    break;
                case Keys.OemQuestion:
                    str += (sign) ? Resources.NumQuestionMark : "?";
                    break;
                case Keys.OemMinus:
                    str = str + '-';
                    break;
                // Any key not listed is named by KeysConverter from the base key alone, after the
                // modifier prefix already built.
                default:
                    str = str + x.ConvertToString(m);
                    break;
            }
            return str;
        }       

        /// <summary>
        /// By default, there is no visual indication when you drag a RibbonForm. This method will
        /// add a different-colored border to the edge of the form depending on the state of the
        /// Excel link.
        /// </summary>
        private void NonClientArea_Paint(object o, InvalidateEventArgs e) {
            if (chartPolicy != null) {
                // The default colour is the pixel at (1,1) of the GripV bitmap; the red and green
                // variants below are sampled the same way.
                Color deactivatedColor = IMGResources.GripV.GetPixel(1, 1);
                Color toUse = System.Drawing.Color.FromArgb(deactivatedColor.ToArgb());
                // The Excel link colours apply only when the upper-cased executable path contains
                // "WIZARD2004" after its first character (IndexOf > 0); otherwise the GripV colour
                // stays.
                if (System.Windows.Forms.Application.ExecutablePath.ToUpper().IndexOf("WIZARD2004") > 0) {
                    if (chartPolicy.HasLinkToExcel) {
                        // Red is used when the linked Excel data is outdated or overwritten, and
                        // green when the link exists and neither flag is set.
                        if (chartPolicy.ExcelDataSourceDataOutdated || chartPolicy.ExcelDataSourceDataOverwritten) {
                            toUse = System.Drawing.Color.FromArgb(
                                IMGResources.GripVRed.GetPixel(1, 1).ToArgb());
                        } else {
                            toUse = System.Drawing.Color.FromArgb(
                                IMGResources.GripVGreen.GetPixel(1, 1).ToArgb());
                        }
                    }
                }
                
                // Redraws only when borderColor has a value that differs from toUse; when
                // borderColor is null, nothing is drawn here. toUse serves only this comparison,
                // since DrawBorder receives just a Graphics created from the form.
                if (borderColor.HasValue && !borderColor.Value.Equals(toUse)) {
                    // Don't bother updating unless it's actually changed.
                    DrawBorder(this.CreateGraphics());
                }
            }
        }

        /// <summary>
        /// Each add reads the current delegate, combines it with the new handler, and swaps it in
        /// with CompareExchange. If another thread replaced the field in the meantime, the returned
        /// value differs and the loop retries from that value, so no subscription is lost without a
        /// lock.
        /// </summary>
        public event EventHandler<ThemeAppliedEventArgs> ThemeApplied {
            add {
                EventHandler<ThemeAppliedEventArgs> theEventObj = themeAppliedHandler;
                EventHandler<ThemeAppliedEventArgs> currentEventObj;
                do {
                    currentEventObj = theEventObj;
                    EventHandler<ThemeAppliedEventArgs> newEventObj = (EventHandler<ThemeAppliedEventArgs>)Delegate.Combine(currentEventObj, value);
                    theEventObj = Interlocked.CompareExchange(ref themeAppliedHandler, newEventObj, currentEventObj);
                } while (theEventObj != currentEventObj);
            }
            // Same retry loop as add, but Delegate.Remove drops the handler; removing one that
            // isn't subscribed leaves the list unchanged.
            remove {
                EventHandler<ThemeAppliedEventArgs> theEventObj = themeAppliedHandler;
                EventHandler<ThemeAppliedEventArgs> currentEventObj;
                do {
                    currentEventObj = theEventObj;
                    EventHandler<ThemeAppliedEventArgs> newEventObj = (EventHandler<ThemeAppliedEventArgs>)Delegate.Remove(currentEventObj, value);
                    theEventObj = Interlocked.CompareExchange(ref themeAppliedHandler, newEventObj, currentEventObj);
                } while (theEventObj != currentEventObj);
            }
        }
        /// <summary>
        /// Uses the same compare-exchange add and remove pattern as ThemeApplied, on
        /// showTaskPaneHandler.
        /// </summary>
        public event EventHandler<ShowTaskPaneEventArgs> ShowTaskPane {
            add {
                EventHandler<ShowTaskPaneEventArgs> theEventObj = showTaskPaneHandler;
                EventHandler<ShowTaskPaneEventArgs> currentEventObj;
                do {
                    currentEventObj = theEventObj;
                    EventHandler<ShowTaskPaneEventArgs> newEventObj = (EventHandler<ShowTaskPaneEventArgs>)Delegate.Combine(currentEventObj, value);
                    theEventObj = Interlocked.CompareExchange(ref showTaskPaneHandler, newEventObj, currentEventObj);
                } while (theEventObj != currentEventObj);
            }
            remove {
                EventHandler<ShowTaskPaneEventArgs> theEventObj = showTaskPaneHandler;
                EventHandler<ShowTaskPaneEventArgs> currentEventObj;
                do {
                    currentEventObj = theEventObj;
                    EventHandler<ShowTaskPaneEventArgs> newEventObj = (EventHandler<ShowTaskPaneEventArgs>)Delegate.Remove(currentEventObj, value);
                    theEventObj = Interlocked.CompareExchange(ref showTaskPaneHandler, newEventObj, currentEventObj);
                } while (theEventObj != currentEventObj);
            }
        }
        /// <summary>
        /// Raises ThemeApplied with this form as sender and the given theme file name; does nothing
        /// when there are no subscribers.
        /// </summary>
        public void OnThemeApplied(string themeFileName) {
            if (themeAppliedHandler != null) {
                themeAppliedHandler(this, new ThemeAppliedEventArgs(themeFileName));
            }
        }  

        #region IAppWindow Members
       

        /// <summary>
        /// Also true while baseForm.isPopupMenuActive is set, even if fActivated is false.
        /// </summary>
        public bool IsActivated {
            get {
                return fActivated || baseForm.isPopupMenuActive;
            }
        }

        /// <summary>
        /// Not cached: each read returns Session.ChartPolicy, so the null check in
        /// NonClientArea_Paint sees the current policy.
        /// </summary>
        public IChartPolicy chartPolicy {
            get {
                return Session.ChartPolicy;
            }
        }


        public bool OpenDataEditor {
            get { return openDataEditor; }
            set { openDataEditor = value; }
        }

        /// <summary>
        /// Hides the format menu items of the ribbon and drops the item shortcuts.
        /// </summary>
        public void DisableFormatMenues() {
            // Captions are matched case-sensitively on the "&Format" prefix, including the
            // mnemonic ampersand; matching items are both disabled and hidden.
            foreach (BarItem btnItems in ribbon.Items) {
                if (btnItems.Caption.StartsWith("&Format")) {
                    btnItems.Enabled = false;
                    btnItems.Visibility = BarItemVisibility.Never;
                }
                // Runs for every ribbon item, not only format items, so all existing item
                // shortcuts are disposed.
                if (btnItems.ItemShortcut.IsExist) {
                    btnItems.ItemShortcut.Dispose();
                }
            }
        }
        #endregion

        /// <summary>
        /// Locks chartDisplay updates before the base handler runs; this step is skipped when
        /// chartDisplay is null.
        /// </summary>
        protected override void OnInputLanguageChanged(System.Windows.Forms.InputLanguageChangedEventArgs e) {
            if (chartDisplay != null)
                chartDisplay.LockUpdate();

            base.OnInputLanguageChanged(e);
        }
    }
}
