/*
 * These are the PowerPoint ribbon callbacks for tables and related commands. They paste
 * tab-separated clipboard text into a selected table, add or clear alternate shading, size and
 * draw Harvey ball symbols, open the preference manager, toggle background-intensity tags, open
 * presentations from the docs folder and show the update-from-Excel task pane. Several commands
 * are split into a public entry that passes a "Do" method to UndoEntry.ExecuteMethod, and that Do
 * method sets the undo label after its work. GetSelectedTables and GetSelectedCells read the
 * active window's selection and feed the shading, header and symbol-size code. The BallSize field
 * is shared by the size setter and the getPressed callback, and ribbon invalidation keeps the
 * toggle buttons in step with it.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;

using Wizard2004;
using SYROREL.Priravio5;
using Shape = Microsoft.Office.Interop.PowerPoint.Shape;
using TextRange = Microsoft.Office.Interop.PowerPoint.TextRange;
using TextFrame = Microsoft.Office.Interop.PowerPoint.TextFrame;
using View = Microsoft.Office.Interop.PowerPoint.View;
using MsoTriState = Microsoft.Office.Core.MsoTriState;
using Presentation = Microsoft.Office.Interop.PowerPoint.Presentation;
using System.Collections.Generic;

namespace WizardAddin
{
    public partial class WizardRibbon : IRibbonExtensibility
    {
        #region Public Entry Points (via the ribbon)

        /// <summary>
        /// Reads the clipboard as rows split on CRLF and cells split on tab, then finds the first
        /// table in the selection and the selected cell block. It grows the table if needed and
        /// writes the text cell by cell. The outer catch swallows any failure, so the command ends
        /// silently when, for example, no table is selected.
        /// </summary>
        public void PasteExcelDo(IRibbonControl control)
        {
            try
            {
                string strRaw = System.Windows.Forms.Clipboard.GetText();
                char[] charRows = { '\r', '\n' };
                char[] charCols = { '\t' };
                string[] rowStrings = new string[] { "\r\n" };
                // RemoveEmptyEntries drops blank lines, including a trailing CRLF, so
                // "a\tb\r\nc\td\r\n" yields two rows. A line break inside a cell is a lone LF, so
                // it is not split here.
                string[] sData = strRaw.Split(rowStrings, StringSplitOptions.RemoveEmptyEntries);

                if (sData.Length == 0) return;

                // determine sizes
                string[] cells = sData[0].Split('\t');

                // The grid width is fixed by the first row. A later row with more cells is cut off
                // by the c < set_col_count check, and a shorter row leaves null entries. For
                // example, rows "a\tb" and "c\td\te" give a 2x2 grid and "e" is dropped.
                string[,] cell_text = new string[sData.Length, cells.Length];
                int set_col_count;
                int set_row_count;
                set_col_count = cells.Length;
                set_row_count = sData.Length;

                // Copy data
                for (int r = 0; r < sData.Length; r++)
                {
                    cells = sData[r].Split(charCols);
                    for (int c = 0; c < cells.Length && c < set_col_count; c++)
                    {
                        cell_text[r, c] = cells[c];
                        // Only cells that contain a line break are unquoted, because those arrive
                        // wrapped in quotes with inner quotes doubled. For example, "x""q""\ny" in
                        // quotes becomes x"q" followed by a line break and y.
                        if (cell_text[r, c].IndexOf('\n') >= 0)
                        {
                            // clean data if it was a cell copied from Excel
                            if (cell_text[r, c].StartsWith("\"") && cell_text[r, c].Length > 1)
                                cell_text[r, c] = cell_text[r, c].Substring(1);
                            if (cell_text[r, c].EndsWith("\"") && cell_text[r, c].Length > 1)
                                cell_text[r, c] = cell_text[r, c].Substring(0, cell_text[r, c].Length - 1);
                            cell_text[r, c] = cell_text[r, c].Replace("\"\"", "\"");
                        }
                    }
                }

                // find selection of table
                Microsoft.Office.Interop.PowerPoint.Table pTable = null;
                // The first shape whose Table is not null wins. Any other tables in the selection
                // are ignored.
                for (int i = 1; i <= ppt.ActiveWindow.Selection.ShapeRange.Count; i++)
                {
                    pTable = ppt.ActiveWindow.Selection.ShapeRange[i].Table;
                    if (pTable != null) break;
                }

                // find selection rng

                int ar, ac, br, bc;
                ar = 0; ac = 0;
                br = 0; bc = 0;
                int found = 0;
                // Scans every cell in row-major order. ar and ac take the first selected row and
                // column seen, and br and bc take the largest. For example, with cells (2,3),
                // (2,4) and (3,3) selected, the result is ar=2, ac=3, br=3, bc=4 and found=3.
                for (int r = 1; r <= pTable.Rows.Count; r++)
                {
                    for (int c = 1; c <= pTable.Columns.Count; c++)
                    {
                        if (pTable.Cell(r, c).Selected)
                        {
                            found++;
                            if (ar == 0) ar = r; // start row
                            if (br < r) br = r; // end row (guessing rows come out in order)
                            if (ac == 0) ac = c; //start col
                            if (bc < c) bc = c; // end col do this first, just to set
                        }
                    }
                }

                // set selection to single cell if not
                if (found == 0)
                {
                    // With no cell selected, the paste is anchored at cell (1,1) and treated like
                    // a single-cell selection, so the table can grow to fit.
                    found = 1;
                    ac = 1;
                    ar = 1;
                }

                // adjust size if needed (insert only)
                if (found == 1)
                {
                    // With a single anchor cell, the target block is sized to the data. For
                    // example, anchor (2,3) with 3x2 data gives br=4 and bc=4. Rows and columns
                    // are then added one at a time until the table reaches those bounds. With a
                    // multi-cell selection nothing is added, and the copy loop clips to the
                    // selection.
                    br = ar + set_row_count - 1;
                    bc = ac + set_col_count - 1;
                    while (br > pTable.Rows.Count)
                        pTable.Rows.Add(pTable.Rows.Count);
                    while (bc > pTable.Columns.Count)
                        pTable.Columns.Add(pTable.Columns.Count);
                }

                // copy text in
                for (int r = ar, i = 0; r <= br && i < set_row_count; r++, i++)
                {
                    // r and c walk table cells while i and j walk the data, and the loop stops at
                    // whichever runs out first. A selection smaller than the data truncates the
                    // paste, and cells beyond the data are left unchanged.
                    for (int c = ac, j = 0; c <= bc && j < set_col_count; c++, j++)
                    {
                        // A failure on one cell is ignored, so the remaining cells are still
                        // filled.
                        try
                        {
                            pTable.Cell(r, c).Shape.TextFrame.TextRange.Text = cell_text[i, j];
                        }
                        catch
                        {
                            // do nothing
                        }
                    }
                }
            }
            catch
            {
            };
        }

        /// <summary>
        /// Runs the Do method through UndoEntry.ExecuteMethod. The Do method sets the undo label
        /// itself.
        /// </summary>
        public void AlternateShading(IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(AlternateShadingDo, control);
        }
        public void AlternateShadingDo(IRibbonControl control)
        {
            // Acts only in slide or normal view, and only when the presentation has slides.
            if (this.ppt.ActiveWindow.ViewType != PpViewType.ppViewSlide && this.ppt.ActiveWindow.ViewType != PpViewType.ppViewNormal) return;
            if (this.ppt.ActivePresentation.Slides.Count == 0) return;

            // GetSelectedTables returns null when nothing is selected, in which case nothing is
            // shaded.
            List<CDataTableInfo> lPPTable = GetSelectedTables();
            // When shapes are selected but none is a table, the list is empty and the loop does
            // nothing.
            if (lPPTable == null) return;
            foreach (CDataTableInfo pptTable in lPPTable)            
                pptTable.AlterShade(true);

            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }

        public void AlternateShadingClear(IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(AlternateShadingClearDo, control);
        }
        /// <summary>
        /// Mirrors AlternateShadingDo with the same view and selection checks, but passes false to
        /// AlterShade so the shading is removed.
        /// </summary>
        public void AlternateShadingClearDo(IRibbonControl control)
        {
            if (this.ppt.ActiveWindow.ViewType != PpViewType.ppViewSlide && this.ppt.ActiveWindow.ViewType != PpViewType.ppViewNormal) return;
            if (this.ppt.ActivePresentation.Slides.Count == 0) return;
            List<CDataTableInfo> lPPTable = GetSelectedTables();
            if (lPPTable == null) return;
            foreach (CDataTableInfo pptTable in lPPTable)
                pptTable.AlterShade(false);

            UndoEntry.SetUndoString(Wizard2004.Resources.Edit_Table);
        }

        /// <summary>
        /// flip is packed as the single element of an object array because ExecuteMethod forwards
        /// parameters in that form. The overload below unpacks it.
        /// </summary>
        public void SetHarveyBallSize(IRibbonControl control, bool flip)
        {
            // This is presumed to be a onAction callback (not getSize etc.) and thus warrants an undo

            UndoEntry.ExecuteMethod(SetHarveyBallSizeDo, control, new object[] { flip });
        }

        /// <summary>
        /// prms[0] is cast to bool, so the array must carry a bool as its first element. The undo
        /// label is set only after the resize has run.
        /// </summary>
        public void SetHarveyBallSizeDo(IRibbonControl control, object[] prms)
        {
            // not ready to support multiple parameter types
            this.SetHarveyBallSizeDo(control, (bool)prms[0]);

            UndoEntry.SetUndoString(Resources.Edit_Table);
        }

        public void SetHarveyBallSizeDo(IRibbonControl control, bool flip)
        {
            // control.Tag must name a HarveyBallSize member, or Enum.Parse throws.
            HarveyBallSize parsedTag = (HarveyBallSize)Enum.Parse(typeof(HarveyBallSize), control.Tag);
            // Selected symbols are resized only when the chosen size differs from the stored one.
            // The ribbon is invalidated in every case so the toggle buttons redraw.
            if (parsedTag != this.BallSize)
            {
                this.BallSize = parsedTag;
                this.ChangeDataTableSymbolSize(this.BallSize);
            }
            // Refresh the whole bank of toggleButtons
            this.ribbon.Invalidate();
        }

        // This callback is ONLY meant for getPressed callbacks. Don't use this elsewhere.
        public bool getHarveyBallSize(IRibbonControl control)
        {
            // A button reads as pressed only when its tag matches the stored BallSize, so just the
            // current size shows as selected.
            HarveyBallSize parsedTag = (HarveyBallSize)Enum.Parse(typeof(HarveyBallSize), control.Tag);
            return (parsedTag == this.BallSize);
        }

        #endregion //Public Entry Points (via the ribbon)

        #region Public Entry Points from earlier version
        /// <summary>
        /// Returns the largest font size among lines at indent level 1. It starts from the first
        /// line's size whatever that line's indent is. For example, sizes 18 (level 2), 12 (level
        /// 1) and 20 (level 1) give 20. If every level-1 line is smaller than the first line, the
        /// first line's size is returned.
        /// </summary>
        private float GetLargestLineWithIndentOfOne( Microsoft.Office.Interop.PowerPoint.TextRange textRange)
        {
        
            int count = textRange.Lines(-1, -1).Count;
            // Height of first line
            float finSize =  textRange.Lines(1, -1).Font.Size;

            for (int i=1; i <=count; i++)
            {
                if (textRange.Lines(i,-1).IndentLevel == 1)
                {
                    if (textRange.Lines(i, -1).Font.Size > finSize)
                        finSize = textRange.Lines(i, -1).Font.Size;
                }
            }
            return finSize;
        }

        /// <summary>
        /// Does nothing unless an EMF named shapeName exists in the Symbol folder under the
        /// installation path. Otherwise it turns the paragraph into a centred picture bullet using
        /// that file and sets the text size from scaleFactor. Any failure is swallowed.
        /// </summary>
        public void DrawDataTableSymbol(String shapeName, TextRange tr, HarveyBallSize scaleFactor, int alignment)
        {        

                try
                {
                    if (File.Exists(Settings.Current.InstallationPath + @"\Symbol\" + shapeName + ".emf"))
                    {
                        // The first ruler level's left margin is saved before the bullet changes
                        // and written back afterwards, so that margin ends as it was. If the
                        // parent is not a TextFrame, the save and restore fail quietly and left
                        // stays 0.
                        float left = 0;

                        try
                        {
                            TextFrame parentTextFrame = tr.Parent as TextFrame;
                            left = parentTextFrame.Ruler.Levels[1].LeftMargin;
                        }
                        catch
                        {

                        }
                        tr.ParagraphFormat.Alignment = PpParagraphAlignment.ppAlignCenter;                    
                        tr.ParagraphFormat.Bullet.Style = PpNumberedBulletStyle.ppBulletArabicPeriod;
                        tr.ParagraphFormat.Bullet.Type = PpBulletType.ppBulletPicture;
                        tr.ParagraphFormat.Bullet.Picture(Settings.Current.InstallationPath + @"\Symbol\" + shapeName + ".emf");
                        tr.ParagraphFormat.Bullet.RelativeSize = 1.8f;
                        tr.ParagraphFormat.Bullet.UseTextFont = Microsoft.Office.Core.MsoTriState.msoFalse;
                        tr.ParagraphFormat.Bullet.Font.Name = "Verdana";
                        tr.ParagraphFormat.Bullet.Font.BaselineOffset = 0.0f;
                        // Empty text is replaced with a single space so the paragraph has content
                        // for the bullet to appear on.
                        if (tr.Text.Length > 0)
                        {
                            if (tr.Text.Substring(0, 1) == " ")
                                tr.Text = " " + tr.Text.Substring(1);
                        }
                        else
                        {
                            tr.Text = " ";
                        }
                        // The font size of the range scales the picture bullet, whose RelativeSize
                        // is set to 1.8 above.
                        tr.Font.Size = GetDataTableSymbolFontSize(scaleFactor);

                        tr.ParagraphFormat.BaseLineAlignment = PpBaselineAlignment.ppBaselineAlignCenter;
                                      
                        try
                        {
                            TextFrame parentTextFrame = tr.Parent as TextFrame;
                            parentTextFrame.Ruler.Levels[1].LeftMargin = left;
                        }
                        catch
                        {

                        }
                        
                        
                    }
                }
                catch
                {
                    
                }
        }

        /// <summary>
        /// Maps Small to 14, Medium to 18 and Large to 24 points. Any other value falls through to
        /// 32.
        /// </summary>
        public float GetDataTableSymbolFontSize(HarveyBallSize scaleFactor)
        {
            if (scaleFactor == HarveyBallSize.Small)
                return 14.0f;
            if (scaleFactor == HarveyBallSize.Medium)
                return 18.0f;
            if (scaleFactor == HarveyBallSize.Large)
                return 24.0f;

            return 32.0f;
        }

        /// <summary>
        /// Applies the header row type to every selected table. It does nothing when no shape is
        /// selected.
        /// </summary>
        private void SetDataTableHeader(HeaderRowTypeEnum input)
        {
            List<CDataTableInfo> lTable= GetSelectedTables();
            if (lTable == null) return;
            foreach (CDataTableInfo pTable in lTable)            
            {
                pTable.HeaderRowType = input;
            }
        }

        /// <summary>
        /// Returns null when the selection holds no shapes. Otherwise it returns a list, possibly
        /// empty, with a CDataTableInfo for each table shape in selection order. Callers must check
        /// for null before iterating.
        /// </summary>
        private List<CDataTableInfo> GetSelectedTables()
        {
            List<CDataTableInfo> lPPTable=new List<CDataTableInfo>();
            if (this.ppt.ActiveWindow.Selection.ShapeRange.Count == 0)
                return null;
            for (int i = 1; i <= this.ppt.ActiveWindow.Selection.ShapeRange.Count; i++)
            {
                Microsoft.Office.Interop.PowerPoint.Table pTable = this.ppt.ActiveWindow.Selection.ShapeRange[i].Table;
                if (pTable != null)
                {
                    CDataTableInfo pptTable = new CDataTableInfo(pTable);
                    lPPTable.Add(pptTable);
                }
            }
            return lPPTable;
        }

        /// <summary>
        /// Collects the selected cells of all selected tables in row-major order with 1-based
        /// indexes. The row and column counts are derived from the first and last cells collected.
        /// Any exception returns null with both counts set to 0.
        /// </summary>
        private List<CTableCellInfo> GetSelectedCells(ref int rowCount, ref int colCount)
        {
            try
            {
                List<CTableCellInfo> lpInfo = new List<CTableCellInfo>();
                List<CDataTableInfo>lInfo= GetSelectedTables();
                int numberOfRows;
                int numberOfCols;
                int cellCounter = 0;
                if (lInfo == null)
                {
                    return null;
                }
               foreach (CDataTableInfo pInfo in lInfo)
	            {
                    numberOfRows = pInfo.PPTTableRef.Rows.Count;
                    numberOfCols = pInfo.PPTTableRef.Columns.Count;
                    // Loop through the rows and columns of the table
                    for (int rowId = 1; rowId <= numberOfRows; rowId++)
                     {
                         for (int colId = 1; colId <= numberOfCols; colId++)
                         {
                             // Find which cells are selected
                             if (pInfo.PPTTableRef.Rows[rowId].Cells[colId].Selected)
                             {
                                 CTableCellInfo cellInfoLocal = new CTableCellInfo(pInfo.PPTTableRef.Rows[rowId].Cells[colId].Shape.TextFrame.TextRange,
                                     rowId, colId);
                                 lpInfo.Add(cellInfoLocal);
                                 cellCounter++; //increase cell count by 1
                             }

                         }
                     }
	            }

                if (cellCounter == 0)
                {
                    // When no table cell is flagged as selected, the window's selected text range
                    // stands in as one 1x1 entry.
                    CTableCellInfo cellInfoLocal = new CTableCellInfo(this.ppt.ActiveWindow.Selection.TextRange, 1, 1);
                    lpInfo.Add(cellInfoLocal);
                    rowCount = 1;
                    colCount = 1;
                }
                else
                {
                    // For example, a first cell at (2,3) and a last cell at (4,5) give 3 rows and
                    // 3 columns.
                    rowCount = lpInfo[cellCounter - 1].RowIndex - lpInfo[0].RowIndex + 1; ;
                    colCount = lpInfo[cellCounter - 1].ColIndex - lpInfo[0].ColIndex + 1;
                }

                return lpInfo;
            }
            catch
            {
                rowCount = 0;
                colCount = 0;
                return null;
            }
        }

        /// <summary>
        /// Sets the whole text of each collected cell, or of the fallback range, to the mapped
        /// size. The row and column counts are not used here.
        /// </summary>
        private void ChangeDataTableSymbolSize(HarveyBallSize scaleFactor)
        {
            int rowCount = 0;
            int colCount = 0;
            List<CTableCellInfo> lInfo = GetSelectedCells(ref rowCount, ref colCount);   
            if (lInfo == null || lInfo.Count == 0)
                return;

            foreach (CTableCellInfo info in lInfo)
            {
                info.TextRange.Font.Size = GetDataTableSymbolFontSize(scaleFactor);
            }
        }

        #endregion // Public Entry Points from earlier version

        #region ShowTaskPane Functions (From the Wizard)

        /// <summary>
        /// Visibility callbacks like this and the two below return a settings flag, read each time
        /// the ribbon queries.
        /// </summary>
        public bool IsUpdateBordersAllChartsVisible(IRibbonControl control)
        {
            return Settings.Current.EnableUpdateBordersAllCharts;
        }

        public bool IsPMVisible(IRibbonControl control)
        {
            return Settings.Current.EnablePreferenceManager;
        }

        public bool IsImportFromMSGraphVisible(IRibbonControl control)
        {
            return Settings.Current.EnableImportFromMSGraph;
        }
        
        
        /// <summary>
        /// Returns the theme's minor font name for the given script and falls back to the major
        /// font when that name is empty. If any step throws, it returns an empty string.
        /// </summary>
        private string GetPPTFont(MsoFontLanguageIndex lang)
        {
            string s = "";
            try
            {
                ThemeFontScheme fntscheme = MainAddIn.ap.ActivePresentation.SlideMaster.Theme.ThemeFontScheme;
                s = fntscheme.MinorFont.Item(lang).Name;
                if (string.IsNullOrEmpty(s))
                {
                    s = fntscheme.MajorFont.Item(lang).Name;
                }
            }
            catch { }
            return s;
        }
        /// <summary>
        /// Loads themes and passes the theme's Latin and East Asian fonts to the preference
        /// manager. When the dialog reports a reload, the themes are loaded again and the colour
        /// styles, ribbon and open chart form are refreshed. Errors during that refresh are
        /// swallowed.
        /// </summary>
        public void PrefMan(IRibbonControl control)
        {
            bool reload = false;
            Settings.Current.Themes.Load();
            PManager pm = new PManager();
            pm.PPTLatinFont = GetPPTFont(Microsoft.Office.Core.MsoFontLanguageIndex.msoThemeLatin);
            pm.PPTAsianFont = GetPPTFont(Microsoft.Office.Core.MsoFontLanguageIndex.msoThemeEastAsian);
            pm.ShowPM(ref reload);
            if (reload == true)
            {
                try
                {
                    Settings.Current.Themes.Load();
                    SessionUI.SetChartColorStyles(null, null);
                    this.RefreshGroupedColorList();
                    MainAddIn.chartEditor.RefreshPriravioRibbon();
                    if (MainAddIn.chartEditor.PriravioForm != null)
                        MainAddIn.chartEditor.ChartForm.OnUpdatePriravioColors();

                }
                catch
                { }
            }
        }
    

        /// <summary>
        /// Toggles the presentation tags. A stored value of DARK switches to LIGHT, and any other
        /// value, including none, switches to DARK. The BACKGROUNDCOLOR tag is set to match.
        /// isPressed is not consulted because the stored tag decides the toggle. Each tag is
        /// deleted before being added again.
        /// </summary>
        public void SetBackIntensity(IRibbonControl control, bool isPressed)
        {
            if (ppt.ActivePresentation.Tags["BACKGROUNDINTENSITY"] == "DARK")
            {
                ppt.ActivePresentation.Tags.Delete("BACKGROUNDINTENSITY");
                ppt.ActivePresentation.Tags.Add("BACKGROUNDINTENSITY", "LIGHT");
                ppt.ActivePresentation.Tags.Delete("BACKGROUNDCOLOR");
                ppt.ActivePresentation.Tags.Add("BACKGROUNDCOLOR", "16777215");
            }
            else
            {
                ppt.ActivePresentation.Tags.Delete("BACKGROUNDINTENSITY");
                ppt.ActivePresentation.Tags.Add("BACKGROUNDINTENSITY", "DARK");
                ppt.ActivePresentation.Tags.Delete("BACKGROUNDCOLOR");
                ppt.ActivePresentation.Tags.Add("BACKGROUNDCOLOR", "0");
            }
            // Invalidating the control makes the ribbon call IsBackIntencityPressed again so the
            // button shows the new state.
            ribbon.InvalidateControl(control.Id);
        }

        public bool IsBackIntencityPressed(IRibbonControl control)
        {
            try
            {
                // Any exception, such as having no active presentation, reports the button as not
                // pressed.
                return ppt.ActivePresentation.Tags["BACKGROUNDINTENSITY"] == "DARK";
            }
            catch { return false; }
        }

        public void ShowHelp(IRibbonControl control)
        {
            try
            {
                // Opens the help file in the docs folder. Failures are ignored.
                Help.ShowHelp(null, Path.Combine(Settings.Current.DocsPath, HELP_FILE_NAME));
            }
            catch { }
        }

        public void LoadPriravioSample(IRibbonControl control)
        {
            OpenPPTXFromDocsFolder(SAMPLE_SHORT_NAME);
        }

        public void LoadPriravioGettingStarted(IRibbonControl control)
        {
            OpenPPTXFromDocsFolder(GETTINGSTARTED_SHORT_NAME);
        }

        /// <summary>
        /// Matches open presentations by name without regard to case, against shortName both as
        /// given and with a .pptx extension. For example, "Sample" matches "sample.pptx". A match
        /// activates that presentation's first window and returns. Otherwise the file is opened
        /// from the docs folder.
        /// </summary>
        public void OpenPPTXFromDocsFolder(string shortName)
        {
            string fileFullNameWithPPTX = Path.ChangeExtension(shortName, "pptx");

            foreach (Presentation p in ppt.Presentations)
            {
                // if already Opened, just bring it to the foreground
                if (p.Name.ToLower() == shortName.ToLower() || p.Name.ToLower() == fileFullNameWithPPTX.ToLower())
                {
                    p.Windows[1].Activate();
                    return;
                }
            }

            // to workaround a bug in quirk mode of PowerPoint, create a dummy TextBox look if there is one. Then delete it.
            // This fixed opening pptx file, check again when next version of Office is released.
            try
            {
                // This throws and is ignored when there is no active presentation or it has no
                // slides.
                Shape dummy = ppt.ActivePresentation.Slides[1].Shapes.AddTextbox(MsoTextOrientation.msoTextOrientationHorizontal, 0, 0, 0, 0);
                dummy.Visible = MsoTriState.msoFalse;
                dummy.Delete();
            }
            catch { }

            string fileFullName = Path.Combine(Settings.Current.DocsPath, fileFullNameWithPPTX);

            try
            {
                // The three MsoTriState arguments open the file read-only, untitled and with a
                // window. A failure to open is ignored.
                ppt.Presentations.Open(fileFullName, MsoTriState.msoTrue, MsoTriState.msoTrue, MsoTriState.msoTrue);
            }
            catch { }
        }

        public void UpdateSlidesAccordingToExcel(IRibbonControl control)
        {
            UndoEntry.ExecuteMethod(UpdateSlidesAccordingToExcelDo, control);
        }

        /// <summary>
        /// Any open chart editor form is closed through SaveAndClose before the task pane is shown.
        /// </summary>
        public void UpdateSlidesAccordingToExcelDo(IRibbonControl control)
        {
            if (MainAddIn.chartEditor != null && MainAddIn.chartEditor.IsFormOpened())
            {
                MainAddIn.chartEditor.SaveAndClose(false, false);
            }
            Globals.MainAddIn.ShowTaskPane(TaskPaneEnum.UpdateSlidesAccordingToExcel, false);
        }
        #endregion //ShowTaskPane Functions (From the Wizard)


    }
}
