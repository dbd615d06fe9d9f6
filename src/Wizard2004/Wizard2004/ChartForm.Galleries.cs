/*
 * Builds and refreshes the ribbon galleries for chart colour styles and chart types, and routes
 * chart, popup and gallery events to baseForm. InitColorStyleGallery and InitChartTypesGallery
 * each clear and refill a drop-down gallery, checking the item that matches the current
 * chartPolicy. Three mapping methods turn each MekkoChartNames value into a GeneralizedType, a
 * tooltip title and an image. Two flags, fActivating and fAllowClose, are shared across handlers:
 * the colour and pattern popups set them on opening, and ucColor_ColorChanged clears them once a
 * colour is picked. Undo events refresh the ribbon only for operations that change settings it
 * shows.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Wizard2004.Dialogs;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using SYROREL.Utils.Extensions;
using SYROREL.Utils.Environment.Interop.ManagedCode;
using Wizard2004;
using DevExpress.XtraBars.Ribbon;
using Wizard2004.Resources;
using DevExpress.XtraBars.Ribbon.Gallery;
using DevExpress.Utils;

namespace Wizard2004
{
    public partial class ChartForm : System.Windows.Forms.Form, IAppWindow
    {
        /// <summary>
        /// Closes any open task panes first, then leaves the type change itself to
        /// baseForm.SelectChartType.
        /// </summary>
        protected void ChangeChartType(GeneralizedType newType)
        {
            CloseTaskPanes();

            baseForm.SelectChartType(newType);
        }

        /// <summary>
        /// Read-only pass-through to baseForm's display name of the current palette.
        /// InitColorStyleGallery uses it to match the standard palette when PaletteName does not
        /// hold the palette's file name.
        /// </summary>
        public string paletteForDisplay
        {
            get { return baseForm.getPaletteNameForDisplay(); }
        }

        /// <summary>
        /// Logs the full exception under the "ChartForm" source, but shows the user only msg, over
        /// SessionUI.MainWindow.
        /// </summary>
        internal void ErrorHandler(Exception e, string msg)
        {
            SYROREL.Utils.Debugging.Logger.LogError("ChartForm", e);
            RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, msg);
        }

        /// <summary>
        /// Refills the colour-style gallery with one item per chartColorStyles entry and checks the
        /// entry that matches chartPolicy. If chartDisplay is null, it returns without touching the
        /// gallery.
        /// </summary>
        public void InitColorStyleGallery()
        {
            if (chartDisplay == null)
                return;

            // EndUpdate sits in the finally block, so the gallery resumes painting even when
            // building an item throws. Any such exception is swallowed, and only the items added
            // before it stay in the list.
            gddChartColorStyle.Gallery.BeginUpdate();
            try
            {
                // Clearing first lets the method run again without duplicating items.
                gddChartColorStyle.Gallery.Groups[0].Items.Clear();

                gddChartColorStyle.Gallery.DrawImageBackground = false;
                gddChartColorStyle.Gallery.ImageSize = new System.Drawing.Size(89, 14);

                gddChartColorStyle.Gallery.ItemImageLocation =  DevExpress.Utils.Locations.Left;
                gddChartColorStyle.Gallery.ItemImagePadding = new DevExpress.Skins.SkinPaddingEdges(0);
                gddChartColorStyle.Gallery.ItemTextPadding = new DevExpress.Skins.SkinPaddingEdges(0);
                // One column per style puts every style in its own column, so five styles give
                // five columns.
                gddChartColorStyle.Gallery.ColumnCount = chartColorStyles.Count;
                gddChartColorStyle.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Show;

                for (int i = 0; i < chartColorStyles.Count; i++)
                {
                    GalleryItem item = new GalleryItem();

                    // Each key is read as "<category>%<name>", so "Standard%Classic" splits into
                    // ["Standard", "Classic"]. The category picks the check rule and the name
                    // becomes the caption. A key with no '%' makes nameDisplay[1] throw, and the
                    // outer catch then ends the loop.
                    string[] nameDisplay = chartColorStyles[i].Keys[0].Split('%');
                    item.Caption = nameDisplay[1];
                    // Only the first key and value of each entry are used. A value that is not a
                    // Bitmap throws InvalidCastException, which also ends the loop through the
                    // catch.
                    item.Image = (Bitmap)chartColorStyles[i].Values[0];
                    // The Tag keeps the full, unsplit key with its category prefix, unlike the
                    // caption.
                    item.Tag = chartColorStyles[i].Keys[0];

                    switch (nameDisplay[0])
                    {
                        // Only "Evolution" and "Classic" are compared by name. Any other Standard
                        // name is checked against Mono.
                        case "Standard": //These are the 3 standard chart styles
                            if (nameDisplay[1] == "Evolution")
                                item.Checked = (chartPolicy.ChartStyle == FormatChartStyleEnum.Evolution);
                            else if (nameDisplay[1] == "Classic")
                                item.Checked = (chartPolicy.ChartStyle == FormatChartStyleEnum.Classic);
                            else
                                item.Checked = (chartPolicy.ChartStyle == FormatChartStyleEnum.Mono);

                            break;

                        case "Palette": //This is not a standard chart style, but a standard palette. When this is what is checked, it needs to be in a special mode.
                            // A palette item can be checked only while the chart style is Palette.
                            // Otherwise every palette item is unchecked.
                            if (chartPolicy.ChartStyle == FormatChartStyleEnum.Palette)
                            {
                                if (nameDisplay[1] == "<palette name>") //Because of the way this has been coded, the chartPolicy.PaletteName with be the file name of the palette, not the name of the palette as presented to the user.
                                    item.Checked = ((chartPolicy.PaletteName == "CYDEVEX Std Palette.pal") || (paletteForDisplay == "CYDEVEX Std Palette"));
                                else
                                    item.Checked = (chartPolicy.PaletteName == nameDisplay[1]);
                            }
                            else
                                item.Checked = false;

                            break;

                        // Items in any other category are listed but never checked.
                        default:
                            item.Checked = false;
                            break;
                    }

                    gddChartColorStyle.Gallery.Groups[0].Items.Add(item);
                }
            }
            catch
            {
            }
            finally
            {
                gddChartColorStyle.Gallery.EndUpdate();
            }
        }

        /// <summary>
        /// Refills the chart-type gallery with one item per MekkoChartNames value, in the order
        /// Enum.GetValues returns them. Each item gets an image, a tag and a tooltip. If
        /// chartPolicy is null, it returns without touching the gallery.
        /// </summary>
        public void InitChartTypesGallery()
        {
            if (chartPolicy == null)
                return;

            gddChartTypes.Gallery.BeginUpdate();
            try
            {
                gddChartTypes.Gallery.Groups[0].Items.Clear();//Removing ALL items.

                gddChartTypes.Gallery.DrawImageBackground = false;
                gddChartTypes.Gallery.ImageSize = new System.Drawing.Size(24, 24);

                gddChartTypes.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Left;
                gddChartTypes.Gallery.ItemImageLayout =  DevExpress.Utils.Drawing.ImageLayoutMode.Stretch; // This puts rectangle image inside 24 x 24 sq pixel area.
                gddChartTypes.Gallery.ItemImagePadding = new DevExpress.Skins.SkinPaddingEdges(0);

                // The grid shows 4 rows by 5 columns, so 20 cells at once. With more enum values
                // than cells, the vertical scroll bar set next reaches the rest.
                gddChartTypes.Gallery.RowCount = 4;
                gddChartTypes.Gallery.ColumnCount = 5;
                gddChartTypes.Gallery.ShowScrollBar = DevExpress.XtraBars.Ribbon.Gallery.ShowScrollBar.Show;
                gddChartTypes.Gallery.SizeMode =  DevExpress.XtraBars.Ribbon.GallerySizeMode.Vertical;
                
                foreach (MekkoChartNames b in (MekkoChartNames[])Enum.GetValues(typeof(MekkoChartNames)))
                {
                    GalleryItem item = new GalleryItem();
                    item.Image = GetGalleryButtonImage(b);
                    // The right operand is a string, so + concatenates rather than adding
                    // character codes. The result is '%' followed by the GeneralizedType's integer
                    // value, which matches the "%"-separated shape of the colour-style keys.
                    item.Tag = '%' + ((int)GetChartTypefromChartNames(b)).ToString();

                   // Both sides are compared as integers. Any enum value without a mapping
                   // resolves to Marimekko, so it shows as checked whenever the chart is a
                   // Marimekko.
                   item.Checked = ((int)chartPolicy.GeneralizedType == (int)GetChartTypefromChartNames(b));

                   SuperToolTip superToolTip = new SuperToolTip();
                   SuperToolTipSetupArgs args = new SuperToolTipSetupArgs();

                   args.Title.Text = GetGalleryButtonText(b);
                   superToolTip.Setup(args);
                   item.SuperTip = superToolTip;

                   gddChartTypes.Gallery.Groups[0].Items.Add(item);
                }
            }
            catch
            {
            }
            finally
            {
                gddChartTypes.Gallery.EndUpdate();
            }
        }

        /// <summary>
        /// Maps a gallery entry to the chart type that SelectChartType expects. Marimekko is
        /// preset, so any value not listed in the switch returns Marimekko.
        /// </summary>
        private GeneralizedType GetChartTypefromChartNames(MekkoChartNames b)
        {
            GeneralizedType newType = GeneralizedType.Marimekko;

            try
            {

                switch (b)
                {
                    case MekkoChartNames.Bar_Mekko:
                        {
                            newType = GeneralizedType.Bar;
                            break;
                        }
                    case MekkoChartNames.Cascade:
                        {
                            newType = GeneralizedType.Cascade;
                            break;
                        }
                    case MekkoChartNames.Gantt:
                        {
                            newType = GeneralizedType.Gantt;
                            break;
                        }
                    case MekkoChartNames.Line:
                        {
                            newType = GeneralizedType.Line;
                            break;
                        }
                    case MekkoChartNames.Marimekko:
                        {
                            newType = GeneralizedType.Marimekko;
                            break;
                        }
                    case MekkoChartNames.OBP_Mekko:
                        {
                            newType = GeneralizedType.ObpMekko;
                            break;
                        }
                    case MekkoChartNames.Pie:
                        {
                            newType = GeneralizedType.Pie;
                            break;
                        }
                    case MekkoChartNames.Relative_Gantt:
                        {
                            newType = GeneralizedType.RelativeGantt;
                            break;
                        }
                    case MekkoChartNames.ROS:
                        {
                            newType = GeneralizedType.ROS;
                            break;
                        }
                    case MekkoChartNames.Share:
                        {
                            newType = GeneralizedType.Share;
                            break;
                        }
                    case MekkoChartNames.Stacked_Bar:
                        {
                            newType = GeneralizedType.StackedBar;
                            break;
                        }
                    case MekkoChartNames.Value:
                        {
                            newType = GeneralizedType.Value;
                            break;
                        }
                    case MekkoChartNames.XY:
                        {
                            newType = GeneralizedType.XY;
                            break;
                        }
                    case MekkoChartNames.XY_Linear_Bubble:
                        {
                            newType = GeneralizedType.LinearBubble;
                            break;
                        }
                    case MekkoChartNames.Area:
                        {
                            newType = GeneralizedType.Area;
                            break;
                        }
                    case MekkoChartNames._100Pct_Area:
                        {
                            newType = GeneralizedType._100PctArea;
                            break;
                        }
                    case MekkoChartNames._100pct_Stacked_bar:
                        {
                            newType = GeneralizedType._100PctStackedBar;
                            break;
                        }
                }
            }
            catch
            {
            }
            return newType;
        }

        /// <summary>
        /// Supplies the tooltip title from WizardResourceManager. Area reads the
        /// "chartSubTypeAreaName" key rather than a hover key, and any unlisted value falls back to
        /// the "ChartForm_100Bar_Hover" key.
        /// </summary>
        private string GetGalleryButtonText(MekkoChartNames b)
        {
            switch (b)
            {
                case MekkoChartNames.Bar_Mekko:
                    return WizardResourceManager.String("ChartForm_BarMekko_Hover");
                case MekkoChartNames.Cascade:
                    return WizardResourceManager.String("ChartForm_Cascade_Hover");
                case MekkoChartNames.Gantt:
                    return WizardResourceManager.String("ChartForm_Gantt_Hover");
                case MekkoChartNames.Line:
                    return WizardResourceManager.String("ChartForm_Line_Hover");
               
                case MekkoChartNames.Marimekko:
                    return WizardResourceManager.String("ChartForm_Marimekko_Hover");
                case MekkoChartNames.OBP_Mekko:
                    return WizardResourceManager.String("ChartForm_OBPMekko_Hover");
                case MekkoChartNames.Pie:
                    return WizardResourceManager.String("ChartForm_Pie_Hover");
                case MekkoChartNames.Relative_Gantt:
                    return WizardResourceManager.String("ChartForm_RelativeGantt_Hover");
                case MekkoChartNames.ROS:
                    return WizardResourceManager.String("ChartForm_ROS_Hover");
                case MekkoChartNames.Share:
                    return WizardResourceManager.String("ChartForm_Share_Hover");
                case MekkoChartNames.Stacked_Bar:
                    return WizardResourceManager.String("ChartForm_StackedBar_Hover");
                case MekkoChartNames.Value:
                    return WizardResourceManager.String("ChartForm_Value_Hover");
                case MekkoChartNames.XY:
                    return WizardResourceManager.String("ChartForm_XY_Hover");
                case MekkoChartNames.XY_Linear_Bubble:
                    return WizardResourceManager.String("ChartForm_XYLinearBubble_Hover");
                case MekkoChartNames._100Pct_Area:
                    return WizardResourceManager.String("ChartForm_100PercentArea_Hover");
                case MekkoChartNames._100pct_Stacked_bar:
                    return WizardResourceManager.String("ChartForm_100Stacked_Hover");
                case MekkoChartNames.Area:
                    return WizardResourceManager.String("chartSubTypeAreaName");
                default:
                    return WizardResourceManager.String("ChartForm_100Bar_Hover"); 
            }
        }

        /// <summary>
        /// Picks each gallery entry's icon. XY and XY_Linear_Bubble share one image, and any
        /// unlisted value shows the Marimekko image.
        /// </summary>
        private Image GetGalleryButtonImage(MekkoChartNames b)
        {
            switch (b)
            {
                case MekkoChartNames.Bar_Mekko:
                    return IMGResources.Bar_Mekko;
                case MekkoChartNames.Cascade:
                    return IMGResources.Cascade;
                case MekkoChartNames.Gantt:
                    return IMGResources.Gantt;
                case MekkoChartNames.Line:
                    return IMGResources.Line;
                case MekkoChartNames.Marimekko:
                    return IMGResources.Marimekko;
                case MekkoChartNames.OBP_Mekko:
                    return IMGResources.OBP_Mekko;
                case MekkoChartNames.Pie:
                    return IMGResources.Pie;
                case MekkoChartNames.Relative_Gantt:
                    return IMGResources.Relative_Gantt;
                case MekkoChartNames.ROS:
                    return IMGResources.ROS_ROA_vs_RMS;
                case MekkoChartNames.Share:
                    return IMGResources.Growth_Share;
                case MekkoChartNames.Stacked_Bar:
                    return IMGResources.Stacked_Bar;
                case MekkoChartNames.Value:
                    return IMGResources.Growth_Growth;
                case MekkoChartNames.XY:
                    return IMGResources.XY_Linear_Bubble;
                case MekkoChartNames.XY_Linear_Bubble:
                    return IMGResources.XY_Linear_Bubble;
                case MekkoChartNames.Area:
                    return IMGResources.Area;
                case MekkoChartNames._100Pct_Area:
                    return IMGResources._100Pct_Area;
                case MekkoChartNames._100pct_Stacked_bar:
                    return IMGResources._100pct_Stacked_bar;
                default:
                    return IMGResources.Marimekko;
            }
        }

        /// <summary>
        /// Hides baseForm's mini toolbar before handling the undone operation, so the toolbar is
        /// closed before the ribbon may be rebuilt.
        /// </summary>
        private void chartDisplay_Undo(object sender, ChartPolicyEventArgs e)
        {
            baseForm.HideRibbonMiniToolbar();
            ChartForm_Undo(e.Operation);
        }

        /// <summary>
        /// Refreshes the ribbon only for the listed operations, so its controls show the restored
        /// values. Any other operation leaves the ribbon untouched. A newly undoable setting that
        /// appears on the ribbon needs its own case here.
        /// </summary>
        private void ChartForm_Undo(UndoOperationEnum op)
        {
            switch (op)
            {
                case UndoOperationEnum.AddTitle:
                case UndoOperationEnum.ChangeChartStyle:
                case UndoOperationEnum.ChangePaletteName:
                case UndoOperationEnum.ChangeChartType:
                case UndoOperationEnum.ChangeGanttPeriod:
                case UndoOperationEnum.ChangeActNumbers: //effects More tab
                case UndoOperationEnum.ChangeLabelFonts:
                case UndoOperationEnum.ChangeInitialZoom:
                case UndoOperationEnum.ChangeLabelFormat:
                case UndoOperationEnum.ChangeLabelSetting:
                case UndoOperationEnum.ChangeLabelBackground:
                case UndoOperationEnum.ChangeExternalMarginPercentage: //Percent _Free area
                case UndoOperationEnum.ChangeExternalMarginSize://Size _Free area
                case UndoOperationEnum.ChangeSpaceBetweenBars:
                case UndoOperationEnum.ChangeShowDataSeriesMode: //_Apply properties to
                case UndoOperationEnum.Paste:
                case UndoOperationEnum.Clear:
                case UndoOperationEnum.Auto_Height:
                    RefreshMekkoAddInRibbon();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Public entry point that simply forwards to RefreshMekkoRibbon.
        /// </summary>
        public void RefreshMekkoAddInRibbon()
       {
            RefreshMekkoRibbon();
       }
           

        /// <summary>
        /// This hides the ribbon toolbar of the PopupMenu when the user picks something.
        /// </summary>
        private void MiniToolbarPopup_ItemClick(object sender, ItemClickEventArgs e)
        {
            PopupMenu p;
            // Clicks whose link does not point to a PopupMenu are ignored, and so are menus with
            // no RibbonToolbar.
            if (e.Link.LinkedObject is PopupMenu)
            {
                p = (PopupMenu)e.Link.LinkedObject;
                if (p.RibbonToolbar != null) //then its not a PopupMenu for a Gallery drop-down
                    p.RibbonToolbar.Hide(); //this closes the context menu when clicked.
            }
        }

        /// <summary>
        /// baseForm applies the colour first. The flags are then reset, reversing what
        /// popColor_Popup and popPattern_Popup set when the popup opened.
        /// </summary>
        private void ucColor_ColorChanged(BarButtonItem sender, ColorPopup.ColorChangedEventArgs e)
        {
            baseForm.ucColor_ColorChanged(sender, e);

            fActivating = false;
            fAllowClose = true;
        }

        #region ColorStyles

        /// <summary>
        /// ModifierKeys must equal exactly Control or Alt. Ctrl+Shift or any other combination
        /// falls through to ShowLastFormatForm, like a plain double-click.
        /// </summary>
        private void ChartDisplay_DoubleClick(object sender)
        {
            if (ModifierKeys == Keys.Control)
            {
                ShowColorForm();
            }
            else if (ModifierKeys == Keys.Alt)
            {
                baseForm.OpenChartFormatDialog(FormatChartTabs.ColorAndStyle);
                return;
            }
            else
            {
                ShowLastFormatForm();
            }
        }

        /// <summary>
        /// Ignores modifier keys, so a mouse double-click opens the last format form in every case.
        /// </summary>
        public void ChartForm_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            ShowLastFormatForm();
        }

        /// <summary>
        /// Forwards a colour-style gallery click to baseForm.ItemClick. A failure is shown to the
        /// user and logged.
        /// </summary>
        internal void gddChartColorStyle_ItemClick(object sender, ItemClickEventArgs e)
        {
            try
            {
                // The flags are set before the delegated click and swapped back after it, so the
                // call runs with fActivating set. If the call throws, the catch leaves them in that
                // state.
                fAllowClose = false;// to be safe
                fActivating = true;
                
                baseForm.ItemClick(sender, e);

                fAllowClose = true;
                fActivating = false;
            }
            catch (Exception ex)
            {
                RuntimeUserMessage.DisplayErrorMessage(SessionUI.MainWindow, ex);
                // The log entry names the clicked item, so the failing gallery entry can be
                // identified.
                SYROREL.Utils.Debugging.Logger.LogError("gddChartColorStyle_ItemClick problem: " + e.Item.Name, ex);
            }
        }

        #endregion

        #region Pattern colors

        /// <summary>
        /// Opening the colour popup clears fAllowClose and sets fActivating. They stay that way
        /// until ucColor_ColorChanged or a completed gallery click resets them.
        /// </summary>
        private void popColor_Popup(object sender, EventArgs e)
        {
            fAllowClose = false;
            fActivating = true;

            // popColor receives focus first, then ucColor, so the colour control holds focus when
            // baseForm's popup handler runs.
            this.popColor.Focus();
            this.ucColor.Focus();
            baseForm.popColor_Popup(sender, e);
        }
        #endregion

        #region Fills

        /// <summary>
        /// Sets the same flags as popColor_Popup, but calls Select on popColor instead of Focus.
        /// Focus then moves to ucColor before baseForm handles the pattern popup.
        /// </summary>
        private void popPattern_Popup(object sender, EventArgs e)
        {
            fAllowClose = false;
            fActivating = true;

            popColor.Select();
            ucColor.Focus();
            baseForm.popPattern_Popup(sender, e); 
        }

        #endregion
    }
}
