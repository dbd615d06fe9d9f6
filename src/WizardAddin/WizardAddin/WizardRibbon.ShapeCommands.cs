/*
 * Ribbon callbacks for a PowerPoint add-in that recolor, resize and annotate selected shapes,
 * tables and charts, plus helpers that read Microsoft Graph axes and turn a picture into a grouped
 * chart shape. Most commands come in pairs: the public callback hands its worker, the method with
 * the Do suffix, to UndoEntry.ExecuteMethod. Most workers first check for slide or normal view and
 * at least one slide, then act on ppt.ActiveWindow.Selection and label the step with
 * UndoEntry.SetUndoString. The color gallery shares the cached colorlist field: getColorCount
 * rebuilds it from the active presentation's template theme, and getColorIcon, getColorName and
 * ApplyCydafenColorDo map a flat gallery index into it through GetColorFromGroupedList. Errors are
 * mostly caught and then logged or swallowed, so callers get null, zero or empty values instead of
 * exceptions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;
using Wizard2004;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using Microsoft.Office.Tools.Ribbon;
using Office = Microsoft.Office.Core;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace WizardAddin
{
    public partial class WizardRibbon : Office.IRibbonExtensibility
    {
        #region Colors

        /// <summary>
        /// Normalizes a value read from a chart. Null stays null. A value whose text parses as a
        /// number comes back as a boxed double passed through Conv.Round with 6 digits;
        /// NumberStyles.Any lets thousands separators, signs and exponents through. Any other value
        /// comes back as its string, so "1,234.5" yields the double 1234.5 while "n/a" yields the
        /// string "n/a".
        /// </summary>
        object GetValue(object value)
        {
            if (value == null)
            {
                return null;
            }
            double dblValue;
            // InvariantCulture makes parsing independent of the user's locale, so "0.5" is read
            // the same on systems that use a comma as decimal separator.
            if (double.TryParse(value.ToString(), System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dblValue))
            {
                dblValue = Wizard2004.Conv.Round(dblValue, 6);
                return dblValue;
            }
            return value.ToString();
        }

        /// <summary>
        /// Copies the display settings of a Microsoft Graph axis into a new AxisInfo. Categorical
        /// axes skip the scale fields (maximum, minimum, major unit, auto and logarithmic flags),
        /// which keep their AxisInfo defaults. The empty catch swallows any COM error, which ends
        /// the copy early, and the partly filled object is still returned.
        /// </summary>
        AxisInfo GetAxisProperties(Microsoft.Office.Interop.Graph.Axis axis, bool isCategoricalAxis = false)
        {
            var axisInfo = new AxisInfo();
            try
            {
                if (!isCategoricalAxis)
                {
                    axisInfo.MaxScale = axis.MaximumScale;
                    axisInfo.MinScale = axis.MinimumScale;
                    axisInfo.MajorScaleInterval = axis.MajorUnit;
                    // The scale counts as automatic if either end is automatic, so a fixed maximum
                    // with an automatic minimum still reports true.
                    axisInfo.ScaleIsAuto = axis.MaximumScaleIsAuto || axis.MinimumScaleIsAuto;
                    axisInfo.ScaleIsLogarithmic = axis.ScaleType == Microsoft.Office.Interop.Graph.XlScaleType.xlScaleLogarithmic;
                }
                axisInfo.ShowTickMarks = axis.MajorTickMark != Microsoft.Office.Interop.Graph.XlTickMark.xlTickMarkNone;
                // Labels are reported as shown whenever tick marks are shown, even if the label
                // position is none; without tick marks they depend on the label position alone.
                axisInfo.ShowTickMarksLabels = axisInfo.ShowTickMarks || axis.TickLabelPosition != Microsoft.Office.Interop.Graph.XlTickLabelPosition.xlTickLabelPositionNone;
                axisInfo.IsTitleVisible = axis.HasTitle;
                // AxisTitle is read only when HasTitle is true; without a title, Title keeps its
                // default.
                if (axisInfo.IsTitleVisible)
                {
                    axisInfo.Title = axis.AxisTitle.Text;
                }
                // Visibility is taken from the border line: a missing border, or one whose
                // LineStyle equals xlNone, counts as hidden.
                axisInfo.Visible = (axis.Border != null) && (axis.Border.LineStyle != xlNone);
            }
            catch { }
            return axisInfo;
        }

        /// <summary>
        /// Places the chart image file from settings on the slide at the rectangle in chartInfo and
        /// groups it with a transparent frame. It tags the group as a Priravio chart and hands it
        /// to chartEditor.CreateChart, whose returned shape replaces the group and is what the
        /// caller receives.
        /// </summary>
        private PPT.Shape CreateChartShapeFromData(PPT.Slide slide, MSGrapInfo chartInfo)
        {
            string fileName = Settings.Current.ChartImageFileName;
            PPT.Shape chartShape = ChartEditor.AddPicture(slide, fileName, chartInfo.ChartLeft, chartInfo.ChartTop, chartInfo.ChartWidth, chartInfo.ChartHeight);
            chartShape.BlackWhiteMode = Office.MsoBlackWhiteMode.msoBlackWhiteBlackTextAndLine;
            // PriravioChartImage = Yes marks the picture shape itself; the group gets its own tags
            // below.
            chartShape.Tags.Add("PriravioChartImage", "Yes");
            // "Frame the chart"
            // For some reason we need to add a small invisible shape with a fill to be able to group the picture
            var frame = slide.Shapes.AddShape(Office.MsoAutoShapeType.msoShapeRectangle,
                                                        chartShape.Left - 0.1f,
                                                        chartShape.Top - 0.1f,
                                                        chartShape.Width + 0.2f,
                                                        chartShape.Height + 0.2f);
            // The frame extends 0.1 points past the picture on every side, so width and height
            // grow by 0.2. A solid fill and a line, both at transparency 1, leave it invisible
            // while it still has a fill.
            frame.Fill.Solid();
            frame.Fill.Transparency = 1f;
            frame.Line.Transparency = 1f;

            // Shapes.Range is given names here, so the two shapes are grouped by their Name
            // values, frame first and picture second.
            string[] ids = new string[2] { frame.Name, chartShape.Name };
            PPT.Shape group = slide.Shapes.Range(ids).Group();
            // PriravioShape records the picture's name inside the group; PriravioXMLTags is set to
            // 1 with PriravioXML1 left empty.
            group.Tags.Add("PriravioXMLTags", "1");
            group.Tags.Add("PriravioXML1", "");
            group.Tags.Add("Priravio", "PriravioChart");
            group.Tags.Add("PriravioShape", chartShape.Name);
            group = this.MainAddIn.chartEditor.CreateChart(group, chartInfo, true);
            return group;
        }

        /// <summary>
        /// Converts every embedded Microsoft Graph chart on the slide with MGFromMSGraph. Only if
        /// at least one conversion returns a shape does it delete the shapes whose tag names
        /// matched the lowercase substring test below. A null slide is ignored, and any exception
        /// is logged, which can leave the slide part-way converted.
        /// </summary>
        void ImportAllMsGraphFromSlide(PPT.Slide slide)
        {
            if (slide == null)
            {
                return;
            }
            try
            {
                List<PPT.Shape> thinkCellShapes = new List<PPT.Shape>();
                List<PPT.Shape> msgraphShapes = new List<PPT.Shape>();
                bool importedPriravioChart = false;
                // This loop only gathers shapes; imports and deletions happen afterwards, so
                // slide.Shapes is not changed while it is being enumerated.
                foreach (PPT.Shape shape in slide.Shapes)
                {
                    // An embedded OLE object whose ProgID contains MSGraph.Chart is queued for
                    // import and skips the tag check, so no shape lands in both lists.
                    if (shape.Type == Office.MsoShapeType.msoEmbeddedOLEObject && shape.OLEFormat.ProgID.Contains("MSGraph.Chart"))
                    {
                        msgraphShapes.Add(shape);
                        continue;
                    }
                    PPT.Tags tags = shape.Tags;
                    // Tag collections are 1-based. The name is lowercased so the substring match
                    // ignores case, and the first matching tag is enough.
                    for (int i = 1; i <= tags.Count; i++)
                    {
                        if (tags.Name(i).ToLower().Contains("thinkcell"))
                        {
                            thinkCellShapes.Add(shape);
                            break;
                        }
                    }
                }
                foreach (PPT.Shape shape in msgraphShapes)
                {
                    // A null result from MGFromMSGraph counts as a failed import; a single success
                    // for any chart sets the flag.
                    if (MGFromMSGraph(shape) != null)
                    {
                        importedPriravioChart = true;
                    }
                }
                if (importedPriravioChart)
                {
                    // should only delete TC Charts if the import finished succesfully.
                    foreach (PPT.Shape shape in thinkCellShapes)
                    {
                        // All collected tagged shapes are deleted together, whichever charts were
                        // converted.
                        shape.Delete();
                    }
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Import MSGraph from Slide", ex);
            }
        }
        #endregion

        #region Resize Shape
        /// <summary>
        /// Ribbon button handler; runs ResizeChartDo through UndoEntry.ExecuteMethod, the wrapper
        /// the commands in this class share.
        /// </summary>
        public void ResizeChart(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(ResizeChartDo), control);
        }

        /// <summary>
        /// Moves and resizes the single selected Priravio chart to a preset rectangle from
        /// Settings, chosen by the control's Tag. "1" is A4 half page, "2" A4 full, "3" Letter
        /// half, "5" widescreen half and "6" widescreen full. "4" or any other tag gives Letter
        /// full page.
        /// </summary>
        public void ResizeChartDo(Office.IRibbonControl control)
        {
            try
            {
                float top = 0f;
                float height = 0f;
                float width = 0f;
                float left = 0f;

                string tagValue = control.Tag;
                // All three must hold: exactly one selected shape, its Priravio tag equal to
                // PriravioChart, and MainAddIn.PriravioChartSelected true. Otherwise a warning box
                // is shown and nothing changes.
                if (ppt.ActiveWindow.Selection.ShapeRange.Count == 1 &&
                    ppt.ActiveWindow.Selection.ShapeRange[1].Tags["Priravio"] == "PriravioChart" &&
                    MainAddIn.PriravioChartSelected == Office.MsoTriState.msoTrue)
                {
                    switch (tagValue)
                    {
                        case "1":
                            top = Settings.Current.A4HalfPageTop;
                            left = Settings.Current.A4HalfPageLeft;
                            width = Settings.Current.A4HalfPageWidth;
                            height = Settings.Current.A4HalfPageHeight;
                            break;
                        case "2":
                            top = Settings.Current.A4FullPageTop;
                            left = Settings.Current.A4FullPageLeft;
                            width = Settings.Current.A4FullPageWidth;
                            height = Settings.Current.A4FullPageHeight;
                            break;
                        case "3":
                            top = Settings.Current.LetterHalfPageTop;
                            left = Settings.Current.LetterHalfPageLeft;
                            width = Settings.Current.LetterHalfPageWidth;
                            height = Settings.Current.LetterHalfPageHeight;
                            break;
                        case "4":
                        // Because default shares this block with "4", an empty or unknown tag also
                        // yields the Letter full-page rectangle.
                        default:
                            top = Settings.Current.LetterFullPageTop;
                            left = Settings.Current.LetterFullPageLeft;
                            width = Settings.Current.LetterFullPageWidth;
                            height = Settings.Current.LetterFullPageHeight;
                            break;
                        case "5":
                            top = Settings.Current.WidescreenHalfPageTop;
                            left = Settings.Current.WidescreenHalfPageLeft;
                            width = Settings.Current.WidescreenHalfPageWidth;
                            height = Settings.Current.WidescreenHalfPageHeight;
                            break;
                        case "6":
                            top = Settings.Current.WidescreenFullPageTop;
                            left = Settings.Current.WidescreenFullPageLeft;
                            width = Settings.Current.WidescreenFullPageWidth;
                            height = Settings.Current.WidescreenFullPageHeight;
                            break;
                    }
                    // The aspect ratio is unlocked first because, while it is locked, setting the
                    // width rescales the height and the preset height would not hold. It is locked
                    // again once all four values are in place.
                    ppt.ActiveWindow.Selection.ShapeRange[1].LockAspectRatio = Office.MsoTriState.msoFalse;
                    ppt.ActiveWindow.Selection.ShapeRange[1].Left = left;
                    ppt.ActiveWindow.Selection.ShapeRange[1].Top = top;
                    ppt.ActiveWindow.Selection.ShapeRange[1].Width = width;
                    ppt.ActiveWindow.Selection.ShapeRange[1].Height = height;
                    ppt.ActiveWindow.Selection.ShapeRange[1].LockAspectRatio = Office.MsoTriState.msoTrue;
                    // The undo label is set only on the successful resize path.
                    UndoEntry.SetUndoString(Wizard2004.Resources.Resize_Priravio_Chart);
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show(Wizard2004.Resources.You_must_only_have_a_single_ch, Wizard2004.WizardResourceManager.String("MessageBoxCaption"), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Resize Chart", ex);
            }
        }

        #endregion

        #region Cydafen Color

        /// <summary>
        /// Gallery selection handler; selectedId and selectedIndex travel with the control through
        /// UndoEntry.ExecuteMethod and arrive as the prms array of the overload below.
        /// </summary>
        public void ApplyCydafenColor(Office.IRibbonControl control, string selectedId, int selectedIndex)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(ApplyCydafenColorDo), control, selectedId, selectedIndex);
        }

        /// <summary>
        /// prms[0] must be the string id and prms[1] the boxed int index; any other type makes the
        /// cast throw before any color is applied.
        /// </summary>
        public void ApplyCydafenColorDo(Office.IRibbonControl control, object[] prms)
        {
            string selectedId = (string)prms[0];
            int selectedIndex = (int)prms[1];
            ApplyCydafenColorDo(control, selectedId, selectedIndex);
            UndoEntry.SetUndoString(Wizard2004.Resources.Fill_Color);
        }
        /// <summary>
        /// Colors the selected shapes with the gallery color at selectedIndex. Lines get a line
        /// color, and the selected cells of tables get a solid fill. Auto shapes, freeforms and
        /// text boxes get a solid fill, falling back to the outline, and other shape types are left
        /// alone. Text is set to white or black against the fill.
        /// </summary>
        public void ApplyCydafenColorDo(Office.IRibbonControl control, string selectedId, int selectedIndex)
        {
            try
            {
                if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                    ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
                {
                    return;
                }
                if (ppt.ActivePresentation.Slides.Count == 0)
                {
                    return;
                }
                PPT.Selection sel = ppt.ActiveWindow.Selection;
                // If selectedIndex lies beyond all grouped colors this is null, so the Intensity
                // read throws and is logged and nothing is colored.
                WizColor wizColor = GetColorFromGroupedList(selectedIndex);
                // High-intensity colors get text of 16777215 (0xFFFFFF, every channel 255, white);
                // all others get 0, black.
                int txtRGB = wizColor.Intensity == ColorIntensityEnum.High ? 16777215 : 0;
                foreach (PPT.Shape shape in ppt.ActiveWindow.Selection.ShapeRange)
                {
                    switch (shape.Type)
                    {
                        case Office.MsoShapeType.msoLine:
                            // PowerPoint RGB keeps red in the low byte, so the channels are packed
                            // blue, green, red from high to low: red 255, green 128, blue 0 gives
                            // 128 << 8 | 255 = 33023.
                            shape.Line.ForeColor.RGB = wizColor.Blue << 16 | wizColor.Green << 8 | wizColor.Red;
                            break;
                        case Office.MsoShapeType.msoTable:
                        case Office.MsoShapeType.msoPlaceholder:
                            // Placeholders fall into this case too, but only those holding a table
                            // are changed.
                            if (shape.HasTable == Office.MsoTriState.msoTrue)
                            {
                                PPT.Table table = shape.Table;
                                for (int i = 1; i <= table.Rows.Count; i++)
                                {
                                    for (int j = 1; j <= table.Columns.Count; j++)
                                    {
                                        PPT.Cell cell = table.Cell(i, j);
                                        // Only selected cells are filled; a table with no selected
                                        // cell is left unchanged.
                                        if (cell.Selected)
                                        {
                                            // The fill is made visible and opaque before Solid and
                                            // the color, so a previously hidden or transparent
                                            // cell fill shows the new color.
                                            cell.Shape.Fill.Visible = Office.MsoTriState.msoTrue;
                                            cell.Shape.Fill.Transparency = 0.0f;
                                            cell.Shape.Fill.Solid();
                                            cell.Shape.Fill.ForeColor.RGB = wizColor.Blue << 16 | wizColor.Green << 8 | wizColor.Red;
                                            if (cell.Shape.HasTextFrame == Office.MsoTriState.msoTrue)
                                            {
                                                cell.Shape.TextFrame.TextRange.Font.Color.RGB = txtRGB;
                                                // Bullet characters get the same contrast color as
                                                // the cell text.
                                                cell.Shape.TextFrame.TextRange.ParagraphFormat.Bullet.Font.Color.RGB = txtRGB;
                                            }
                                        }
                                    }
                                }
                            }
                            break;
                        case Office.MsoShapeType.msoAutoShape:
                        case Office.MsoShapeType.msoFreeform:
                        case Office.MsoShapeType.msoTextBox:
                            // A shape that cannot take a fill throws here and gets the color on
                            // its outline instead. If that also fails, the shape keeps its colors
                            // and the loop continues.
                            try
                            {
                                shape.Fill.Solid();
                                shape.Fill.ForeColor.RGB = wizColor.Blue << 16 | wizColor.Green << 8 | wizColor.Red;
                                shape.Fill.Visible = Office.MsoTriState.msoTrue;
                                shape.Fill.Transparency = 0.0f;
                            }
                            catch
                            {
                                try
                                {
                                    shape.Line.ForeColor.RGB = wizColor.Blue << 16 | wizColor.Green << 8 | wizColor.Red;
                                }
                                catch
                                { }
                            }
                            // The text color is applied whichever branch above succeeded.
                            if (shape.HasTextFrame == Office.MsoTriState.msoTrue)
                            {
                                shape.TextFrame.TextRange.Font.Color.RGB = txtRGB;
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Apply Cydafen Color", ex);
            }
        }

        /// <summary>
        /// Draws the 20 by 20 gallery swatch for itemIndex: every pixel in the item's color, then a
        /// one-pixel black border. On any error, including an index with no color, it returns the
        /// bitmap drawn so far, or null if creation failed.
        /// </summary>
        public Bitmap getColorIcon(Office.IRibbonControl control, int itemIndex)
        {
            Bitmap b = null;
            try
            {
                b = new Bitmap(20, 20);
                for (int x = 0; x < b.Width; x++)
                {
                    for (int y = 0; y < b.Height; y++)
                    {
                        b.SetPixel(x, y, GetColorFromGroupedList(itemIndex).Color);
                    }
                }
                // Stepping by Width - 1 makes x take only 0 and 19 (the next value, 38, ends the
                // loop), giving the left and right edges; the row loop below does the same for top
                // and bottom.
                for (int x = 0; x < b.Width; x += b.Width - 1)
                {
                    for (int y = 0; y < b.Height; y++)
                    {
                        b.SetPixel(x, y, Color.Black);
                    }
                }
                for (int y = 0; y < b.Height; y += b.Height - 1)
                {
                    for (int x = 0; x < b.Width; x++)
                    {
                        b.SetPixel(x, y, Color.Black);
                    }
                }
            }
            catch { }
            return b;
        }

        /// <summary>
        /// Gallery item count. It rebuilds the color list first, so each time the gallery asks for
        /// its size the colors follow the active presentation's template. The sum of all group
        /// sizes is the range of flat indexes GetColorFromGroupedList resolves; any error gives 0.
        /// </summary>
        public long getColorCount(Office.IRibbonControl control)
        {
            try
            {
                RefreshGroupedColorList();
                int cnt = 0;
                foreach (int key in Colorlist.Keys)
                {
                    cnt += Colorlist[key].Count;
                }
                return cnt;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Label for a gallery item; an index with no color makes the Name read fail on null, which
        /// yields an empty string.
        /// </summary>
        public string getColorName(Office.IRibbonControl control, int itemIndex)
        {
            try
            {
                return GetColorFromGroupedList(itemIndex).Name;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Built on first read; later reads return the cached colorlist until
        /// RefreshGroupedColorList replaces it. Outer keys are group ids in ascending order, with
        /// highlight colors under -1, and inner keys are display positions.
        /// </summary>
        SortedList<int, SortedList<int, WizColor>> Colorlist
        {
            get
            {
                if (colorlist == null)
                {
                    RefreshGroupedColorList();
                }
                return colorlist;
            }
        }

        /// <summary>
        /// Passes the active presentation's TemplateName when one exists and is non-empty,
        /// otherwise null, which leads GetGroupedColorList to the default theme.
        /// </summary>
        public void RefreshGroupedColorList()
        {
            string formulaString = null;
            if (this.MainAddIn.ap.ActivePresentation != null && !string.IsNullOrEmpty(this.MainAddIn.ap.ActivePresentation.TemplateName))
            {
                formulaString = this.MainAddIn.ap.ActivePresentation.TemplateName;
            }
            colorlist = GetGroupedColorList(formulaString);
        }

        /// <summary>
        /// Builds the grouped color list from a theme file. A non-null template name has its
        /// extension changed to .xml and is resolved through Themes.GetFilePath. If importing that
        /// file fails, or no name was given, the default theme file is imported when one is
        /// configured. Exceptions are swallowed and whatever was built so far is returned.
        /// </summary>
        static SortedList<int, SortedList<int, WizColor>> GetGroupedColorList(string templateName)
        {
            SortedList<int, SortedList<int, WizColor>> cl = new SortedList<int, SortedList<int, WizColor>>();
            try
            {
                SYROREL.PreferenceData prefData = new SYROREL.PreferenceData(false);
                if (templateName != null)
                {
                    // A template named Corporate.potx, for example, is looked up as Corporate.xml.
                    templateName = Wizard2004.Settings.Current.Themes.GetFilePath(System.IO.Path.ChangeExtension(templateName, "xml"));
                    if (!prefData.ImportFromThemeFile(templateName, false))
                    {
                        templateName = null;
                    }
                }
                if (templateName == null)
                {
                    if (!string.IsNullOrEmpty(Wizard2004.Settings.Current.Themes.DefaultThemeFilePath))
                    {
                        prefData.ImportFromThemeFile(Wizard2004.Settings.Current.Themes.DefaultThemeFilePath, false);
                    }
                }

                foreach (WizColor wizColor in prefData.Colors.SortedItemList)
                {
                    int groupId = wizColor.GroupID;
                    if (wizColor.IsHighlightColor)
                    {
                        // Highlight colors leave their own group for -1, which sorts before any
                        // non-negative group id and so comes first in the gallery.
                        groupId = -1;
                    }
                    if (!cl.ContainsKey(groupId))
                    {
                        cl.Add(groupId, new SortedList<int, WizColor>());
                    }
                    SortedList<int, WizColor> list = cl[groupId];
                    int displayOrder = wizColor.DisplayOrderUI;
                    // Group 2 is ordered by red channel instead of DisplayOrderUI: the key is the
                    // negated red value, so red 200 (key -200) comes before red 50 (key -50).
                    if (groupId == 2)
                    {
                        displayOrder = 0 - wizColor.Red;
                    }
                    // The gallery holds this new WizColor built from the ARGB value with the theme
                    // entry's Name copied over; Intensity and Color are later read from it.
                    var cc = new WizColor(wizColor.Color.ToArgb())
                    {
                        Name = wizColor.Name
                    };
                    // The indexer assignment means two colors with the same key in one group do
                    // not throw; the later one replaces the earlier.
                    list[displayOrder] = cc;
                }
            }
            catch
            {
            }
            return cl;
        }

        /// <summary>
        /// Maps a flat gallery index onto the groups in key order. With groups of 2, 5 and 3
        /// colors, index 6 gives pos 7: the first group is skipped, leaving pos 5, and the fifth
        /// color of the second group is returned. An index past the total returns null.
        /// </summary>
        WizColor GetColorFromGroupedList(int itemIndex)
        {
            WizColor wizColor = null;
            int pos = itemIndex + 1;
            foreach (int key in Colorlist.Keys)
            {
                int listCount = Colorlist[key].Count;
                if (pos <= listCount)
                {
                    wizColor = Colorlist[key].Values[pos - 1];
                    break;
                }
                else
                {
                    pos -= listCount;
                }
            }
            return wizColor;
        }
        #endregion
        #region Insert Cydafen Item

        /// <summary>
        /// If the current pane is not a slide pane, activates the first pane whose view type is
        /// slide. If no slide pane ends up active, the exception thrown is caught and logged right
        /// here, so the caller continues with no signal.
        /// </summary>
        private void ActivateWindowPane()
        {
            try
            {
                if (ppt.ActiveWindow.ActivePane.ViewType != PPT.PpViewType.ppViewSlide)
                {
                    foreach (PPT.Pane pane in ppt.ActiveWindow.Panes)
                    {
                        if (pane.ViewType == PPT.PpViewType.ppViewSlide)
                        {
                            pane.Activate();
                            break;
                        }
                    }
                }
                if (ppt.ActiveWindow.ActivePane.ViewType != PPT.PpViewType.ppViewSlide)
                {
                    throw new Exception("No Slide Pane ");
                }
            }
            catch (Exception ex)
            {
                SYROREL.Utils.Debugging.Logger.LogError("Insert Cydafen Item", ex);
            }
        }

        /// <summary>
        /// Gallery image for itemIndex: the number is parsed as a HarveyBall value, and the
        /// member's name is the key into the add-in's resource images. Any failure leaves null.
        /// </summary>
        public Bitmap getHarveyBallImage(Office.IRibbonControl control, int itemIndex)
        {
            Bitmap b = null;
            try
            {
                // Enum.Parse on a numeric string accepts the underlying value, so item 0 maps to
                // whichever member has value 0.
                HarveyBall ball = (HarveyBall)Enum.Parse(typeof(HarveyBall), itemIndex.ToString());
                b = (Bitmap)global::WizardAddin.Properties.Resources.ResourceManager.GetObject(ball.ToString());
            }
            catch { }
            return b;
        }

        /// <summary>
        /// Gallery item id: the HarveyBall member name for the index, or an empty string on error.
        /// InsertHarveyBallDo receives this name as selectedId.
        /// </summary>
        public string getHarveyBallID(Office.IRibbonControl control, int index)
        {
            string itemID = string.Empty;
            try
            {
                HarveyBall ball = (HarveyBall)Enum.Parse(typeof(HarveyBall), index.ToString());
                itemID = ball.ToString();
            }
            catch { }
            return itemID;
        }
        /// <summary>
        /// One gallery item per HarveyBall member name.
        /// </summary>
        public long getHarveyBallCount(Office.IRibbonControl control)
        {
            try
            {
                return Enum.GetNames(typeof(HarveyBall)).Count();
            }
            catch { return 0; }
        }

        /// <summary>
        /// Gallery selection handler that runs InsertHarveyBallDo under UndoEntry.ExecuteMethod
        /// with the id and index packed as parameters.
        /// </summary>
        public void InsertHarveyBall(Office.IRibbonControl control, string selectedId, int selectedIndex)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegateParams(InsertHarveyBallDo), control, selectedId, selectedIndex);
        }
        /// <summary>
        /// Unpacks prms[0] as the id and prms[1] as the index, inserts, then labels the undo step.
        /// </summary>
        public void InsertHarveyBallDo(Office.IRibbonControl control, object[] prms)
        {
            InsertHarveyBallDo(control, (string)prms[0], (int)prms[1]);
            UndoEntry.SetUndoString(Wizard2004.Resources.Insert_Harvey_Ball);
        }
        /// <summary>
        /// Puts the chosen symbol into the selected table cells, either as a picture bullet loaded
        /// from an .emf file or through DrawDataTableSymbol. It returns early outside slide or
        /// normal view, with no slides, or when GetSelectedCells gives null.
        /// </summary>
        public void InsertHarveyBallDo(Office.IRibbonControl control, string selectedId, int selectedIndex)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            PPT.Selection sel = ppt.ActiveWindow.Selection;
            int topRow = 0;
            int leftCol = 0;
            List<CTableCellInfo> cellInfoList = GetSelectedCells(ref topRow, ref leftCol);
            if (cellInfoList == null) return;
            string symbolName = string.Empty;
            // Underscores in the id become spaces to form the symbol file name: an id X_Y loads
            // InstallationPath\Symbol\X Y.emf.
            symbolName = selectedId.Replace("_", " ");
            int symbolReLevel = 1;

            if (cellInfoList.Count == 1)
            {
                CTableCellInfo cellInfo = cellInfoList[0];
                // && binds tighter than ||, so a picture bullet is used when the cell already has
                // one, or when the cell has any bullet and the selection's bullet is a picture.
                if (cellInfo.TextRange.ParagraphFormat.Bullet.Type == PPT.PpBulletType.ppBulletPicture ||
                    cellInfo.TextRange.ParagraphFormat.Bullet.Type != PPT.PpBulletType.ppBulletNone &&
                    sel.TextRange.ParagraphFormat.Bullet.Type == PPT.PpBulletType.ppBulletPicture)
                {
                    // In the single-cell case the picture and its 1.8 relative size go on the
                    // selection's text range rather than on cellInfo.TextRange.
                    sel.TextRange.ParagraphFormat.Bullet.Picture(Wizard2004.Settings.Current.InstallationPath + @"\Symbol\" + symbolName + ".emf");
                    sel.TextRange.ParagraphFormat.Bullet.RelativeSize = 1.8f;
                    return;
                }

                // Otherwise the symbol is drawn with the class's BallSize at level 1.
                DrawDataTableSymbol(symbolName, cellInfo.TextRange, BallSize, symbolReLevel);
                return;
            }
            else
            {
                foreach (CTableCellInfo cellInfo in cellInfoList)
                {
                    // For several cells the second condition asks for a mixed cell bullet rather
                    // than any bullet, and the picture goes on each cell's own range with no
                    // change to relative size.
                    if (cellInfo.TextRange.ParagraphFormat.Bullet.Type == PPT.PpBulletType.ppBulletPicture ||
                        cellInfo.TextRange.ParagraphFormat.Bullet.Type == PPT.PpBulletType.ppBulletMixed &&
                        sel.TextRange.ParagraphFormat.Bullet.Type == PPT.PpBulletType.ppBulletPicture)
                    {
                        cellInfo.TextRange.ParagraphFormat.Bullet.Picture(Wizard2004.Settings.Current.InstallationPath + @"\Symbol\" + symbolName + ".emf");
                    }
                    else
                    {
                        DrawDataTableSymbol(symbolName, cellInfo.TextRange, BallSize, symbolReLevel);
                    }
                }
            }
        }

        #endregion

        #region Table Properties

        /// <summary>
        /// Header-row command; runs SetDTHeaderDo through UndoEntry.ExecuteMethod.
        /// </summary>
        public void SetDTHeader(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(SetDTHeaderDo), control);
        }

        /// <summary>
        /// The control's Tag names a HeaderRowTypeEnum member, which SetDataTableHeader applies. An
        /// empty tag skips that call but still sets the undo label. A tag that is no member name
        /// makes Enum.Parse throw, and this method does not catch it.
        /// </summary>
        public void SetDTHeaderDo(Office.IRibbonControl control)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                          ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            if (!string.IsNullOrEmpty(control.Tag))
            {
                HeaderRowTypeEnum prop = (HeaderRowTypeEnum)Enum.Parse(typeof(HeaderRowTypeEnum), control.Tag);
                SetDataTableHeader(prop);
            }
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }

        /// <summary>
        /// Runs RefreshDataTableHeaderDo through UndoEntry.ExecuteMethod.
        /// </summary>
        public void RefreshDataTableHeader(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(RefreshDataTableHeaderDo), control);
        }

        public void RefreshDataTableHeaderDo(Office.IRibbonControl control)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                              ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            // GetSelectedTables may return null; the ?? substitutes an empty list, so the loop
            // does nothing and only the undo label is set.
            foreach (CDataTableInfo bd in GetSelectedTables() ?? new List<CDataTableInfo>())
            {
                bd.Refresh();
            }
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }


        public void IncreaseTextBoxGaps(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(IncreaseTextBoxGapsDo), control);
        }

        public void IncreaseTextBoxGapsDo(Office.IRibbonControl control)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                          ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            foreach (CDataTableInfo bd in GetSelectedTables() ?? new List<CDataTableInfo>())
            {
                // ChangeBarGapSize gets true here and false in DecreaseTextBoxGapsDo; the two
                // commands differ only in that argument.
                bd.ChangeBarGapSize(true);
            }
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }

        public void DecreaseTextBoxGaps(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(DecreaseTextBoxGapsDo), control);
        }

        public void DecreaseTextBoxGapsDo(Office.IRibbonControl control)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                          ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            foreach (CDataTableInfo bd in GetSelectedTables() ?? new List<CDataTableInfo>())
            {
                bd.ChangeBarGapSize(false);
            }
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }


        public void SetFirstColumnAsARowHeader(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(SetFirstColumnAsARowHeaderDo), control);
        }

        public void SetFirstColumnAsARowHeaderDo(Office.IRibbonControl control)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                          ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            foreach (CDataTableInfo bd in GetSelectedTables() ?? new List<CDataTableInfo>())
            {
                // Sets the flag on every selected data table; RemoveFirstColumnAsARowHeaderDo runs
                // the same loop with false.
                bd.FirstColumnIsARowHeader = true;
            }
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }
        
        public void RemoveFirstColumnAsARowHeader(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(RemoveFirstColumnAsARowHeaderDo), control);
        }
        
        public void RemoveFirstColumnAsARowHeaderDo(Office.IRibbonControl control)
        {
            if (ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewSlide &&
                          ppt.ActiveWindow.ViewType != PPT.PpViewType.ppViewNormal)
            {
                return;
            }
            if (ppt.ActivePresentation.Slides.Count == 0)
            {
                return;
            }
            foreach (CDataTableInfo bd in GetSelectedTables() ?? new List<CDataTableInfo>())
            {
                bd.FirstColumnIsARowHeader = false;
            }
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }

        #endregion

        /// <summary>
        /// Paste command; runs PasteExcelDo through UndoEntry.ExecuteMethod like the other
        /// commands.
        /// </summary>
        public void PasteExcel(Office.IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(new InvokeCommandDelegate(PasteExcelDo), control);
        }

    }

}
