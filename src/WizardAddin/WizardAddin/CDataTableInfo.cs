/*
 * Keeps a PowerPoint table's header in one of three forms: a real first table row, a row of
 * rectangles, or a row of chevron shapes placed just above the table body. Settings live in tags
 * on the table's shape, so they persist with the presentation, and the HeaderRowType setter routes
 * each change to the matching conversion method. Header shapes are found only by name, built as
 * the table Name plus "TextBox" or "ValueChain" plus a 1-based column index, and all lookups go
 * through the active window's selected slide range, so that slide must be selected while these
 * members run. The class also toggles zebra shading on the rows and widens or narrows the cell
 * margins along with the header rectangles.
 */
using System;
using SYROREL.Utils.Debugging; using System.Linq;

namespace WizardAddin
{
    /// <summary>
    /// Wraps one table and the shape that holds it; holds no state of its own beyond these two
    /// references and a colour list, and reads every setting back from the shape's tags on each
    /// access.
    /// </summary>
    public class CDataTableInfo
    {
        #region Members

        /// <summary>
        /// Tag keys on the table shape; these three plus "ZebraTag" and "TableStyleIdTag" in
        /// AlterShade are all the tags this class writes.
        /// </summary>
        private const string HEADER_ROW_TYPE = "HeaderRowType";
        private const string TABLE_NAME = "TableName";
        private const string FIRST_COLUMN_IS_A_ROW_HEADER = "FirstColumnIsARowHeader";

        private Microsoft.Office.Interop.PowerPoint.Table m_Table;
        private Microsoft.Office.Interop.PowerPoint.Shape m_TableShape;

        /// <summary>
        /// Five fill colours for chevrons, lightest first, passed to CalculateChainValueRGBColor
        /// together with a column index and the column count.
        /// </summary>
        System.Drawing.Color[] chainValuesRGBColors = new System.Drawing.Color[]{ System.Drawing.Color.FromArgb(204,224,237), 
                                                                                   System.Drawing.Color.FromArgb(153,193,219),
                                                                                   System.Drawing.Color.FromArgb(102,163,200),
                                                                                   System.Drawing.Color.FromArgb(51,132,182),
                                                                                   System.Drawing.Color.FromArgb(0,101,164)};
        #endregion

        #region Properties

        public Microsoft.Office.Interop.PowerPoint.Table PPTTableRef
        {
            get { return m_Table; }
        }
        public Microsoft.Office.Interop.PowerPoint.Shape PPTTableShapeRef
        {
            get { return m_TableShape; }
        }
        /// <summary>
        /// Stored as the text of a bool in a tag; a missing, empty or unparsable tag reads as
        /// false, so a fresh table has no row-header column.
        /// </summary>
        public bool FirstColumnIsARowHeader
        {
            get
            {
                try
                {
                    string varValue = m_TableShape.Tags[FIRST_COLUMN_IS_A_ROW_HEADER];
                    if (string.IsNullOrEmpty(varValue)) { return false; }
                    else { return bool.Parse(varValue); }
                }
                catch { return false; }
            }
            set
            {
                // Returning early when nothing changes avoids rewriting the tag and rebuilding the
                // header shapes.
                if (FirstColumnIsARowHeader == value) { return; }
                // The old tag is deleted before the new value is added, so the shape carries one
                // value under this key.
                m_TableShape.Tags.Delete(FIRST_COLUMN_IS_A_ROW_HEADER);
                m_TableShape.Tags.Add(FIRST_COLUMN_IS_A_ROW_HEADER, value.ToString());
                // Header shapes only exist in the two shape modes; in TableRow mode the flag is
                // stored and used the next time shapes are built.
                if (this.HeaderRowType != HeaderRowTypeEnum.TableRow) { RefreshHeaderRow(false); }
            }
        }
        /// <summary>
        /// A missing, empty or unknown tag value reads as TableRow, which is also the value
        /// returned if the tag lookup throws.
        /// </summary>
        public HeaderRowTypeEnum HeaderRowType
        {
            get
            {
                try
                {
                    string varValue = m_TableShape.Tags[HEADER_ROW_TYPE];

                    if (string.IsNullOrEmpty(varValue)) { return HeaderRowTypeEnum.TableRow; }
                    else { return (HeaderRowTypeEnum)Enum.Parse(typeof(HeaderRowTypeEnum), varValue); }
                }
                catch { return HeaderRowTypeEnum.TableRow; }
            }
            // The conversion runs before the tag is written because SetHeaderRowAsTable and
            // RefreshHeaderRow read HeaderRowType to learn the current form and to build the names
            // of the shapes they must find.
            set
            {
                if (this.HeaderRowType == value) { return; }

                // From TableRow the first row is turned into shapes; from either shape form back
                // to TableRow a row is rebuilt; between the two shape forms each shape is
                // converted in place by RefreshHeaderRow(true).
                if (this.HeaderRowType == HeaderRowTypeEnum.TableRow)
                {
                    if (value == HeaderRowTypeEnum.TextBoxHeader) { this.SetHeaderRowAsTextBox(); }
                    else if (value == HeaderRowTypeEnum.ValueChainHeader) { this.SetHeaderRowAsValueChain(); }
                }
                else if (value == HeaderRowTypeEnum.TableRow) { this.SetHeaderRowAsTable(); }
                else { RefreshHeaderRow(true); }
                // The table's own first-row formatting is switched on only while the header is a
                // real row, since in the shape modes row 1 is already a body row.
                m_Table.FirstRow = value == HeaderRowTypeEnum.TableRow;
                m_TableShape.Tags.Delete(HEADER_ROW_TYPE);
                m_TableShape.Tags.Add(HEADER_ROW_TYPE, value.ToString());
            }
        }
        /// <summary>
        /// The name is the prefix of every header shape name; reading it returns whatever the tag
        /// holds, and a throwing lookup gives an empty string.
        /// </summary>
        public string Name
        {
            get
            {
                try { return m_TableShape.Tags[TABLE_NAME]; }
                catch { return string.Empty; }
            }
            set
            {
                m_TableShape.Tags.Delete(TABLE_NAME);
                m_TableShape.Tags.Add(TABLE_NAME, value);
            }
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Re-lays header shapes over the current first-row cells, for example after columns are
        /// resized; does nothing in TableRow mode.
        /// </summary>
        public void Refresh()
        {
            if (HeaderRowType != HeaderRowTypeEnum.TableRow) { RefreshHeaderRow(false); }
        }
        /// <summary>
        /// table.Parent is the shape hosting the table; the cast throws if Parent is anything else,
        /// so only a table taken from a shape can be wrapped.
        /// </summary>
        public CDataTableInfo(Microsoft.Office.Interop.PowerPoint.Table table)
        {
            m_Table = table;
            m_TableShape = (Microsoft.Office.Interop.PowerPoint.Shape)table.Parent;
        }
        /// <summary>
        /// Only the rectangle form is handled; chevron and TableRow modes ignore the call.
        /// </summary>
        public void ChangeBarGapSize(bool increase) 
        {
            if (this.HeaderRowType == HeaderRowTypeEnum.TextBoxHeader)
            {
                ApplyIncrement(increase);
            }
        }
        /// <summary>
        /// Moves every cell's left and right text margins by 3.6 points and keeps the header
        /// rectangles in step: increase adds 3.6 to each margin, decrease subtracts 3.6 with a
        /// floor of zero.
        /// </summary>
        void ApplyIncrement(bool increase)
        {

            Microsoft.Office.Interop.PowerPoint.Shape txtBox = null;
            string strShapeZed = string.Empty;
            System.Collections.Generic.List<string> refittedNames = new System.Collections.Generic.List<string>();
            // The sign is reversed because the margin is computed as margin minus this value; e.g.
            // margin 7.2 and decrease gives 3.6, then 0, then stays at 0 since -3.6 is clamped.
            float fltIncrement = (increase ? -3.6f : 3.6f);

            for (int intRowCounter = 1, loopTo = m_Table.Rows.Count; intRowCounter <= loopTo; intRowCounter++)
            {
                for (int intCellCounter = 1, loopTo1 = m_Table.Rows[intRowCounter].Cells.Count; intCellCounter <= loopTo1; intCellCounter++)
                {
                    txtBox = m_Table.Rows[intRowCounter].Cells[intCellCounter].Shape;
                    float newMarginLeft = txtBox.TextFrame.MarginLeft - fltIncrement;
                    float newMarginRight = txtBox.TextFrame.MarginRight - fltIncrement;
                    // Clamping means a margin already at zero no longer changes, while the loop at
                    // the end still moves any rectangle not refitted here.
                    txtBox.TextFrame.MarginLeft = newMarginLeft > 0f ? newMarginLeft : 0f;
                    txtBox.TextFrame.MarginRight = newMarginRight > 0f ? newMarginRight : 0f;
                    // Only first-row cells have a header rectangle above them; row 1 here is the
                    // first body row, since the header row was deleted when rectangles were made.
                    if (intRowCounter == 1)
                    {
                        strShapeZed = GenerateTextBoxName(intCellCounter);
                        try
                        {
                            // The indexer throws when no shape has this name, e.g. a merged column
                            // that got no rectangle; the catch skips that column.
                            Microsoft.Office.Interop.PowerPoint.Shape gp = m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[strShapeZed];
                            // Places the rectangle inside the cell's new margins: cell left 100,
                            // width 80, margins 10.8 each gives left 110.8 and width 58.4.
                            gp.Left = txtBox.Left + (float)txtBox.TextFrame.MarginLeft;
                            gp.Width = txtBox.Width - (float)(txtBox.TextFrame.MarginLeft + txtBox.TextFrame.MarginRight);
                            refittedNames.Add(gp.Name);
                        }
                        catch
                        {
                        }
                    }
                }
            }

            // Every shape whose name starts with this prefix and was not placed above is shrunk or
            // grown by twice the step and shifted by one step, which keeps its centre where it
            // was.
            strShapeZed = Name + "TextBox";
            foreach (Microsoft.Office.Interop.PowerPoint.Shape sh in m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes)
            {
                if (sh.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape)
                {
                    // Ordinal prefix match, so "XTextBox" also matches "XTextBox1" and
                    // "XTextBox12"; refittedNames keeps the shapes already placed from being moved
                    // twice.
                    if (sh.Name.StartsWith(strShapeZed, StringComparison.Ordinal) && !refittedNames.Contains(sh.Name))
                    {
                        sh.Width = sh.Width + (2 * fltIncrement);
                        sh.Left = sh.Left - fltIncrement;
                    }                    
                }
            }
        }
        /// <summary>
        /// shadeIt true applies alternating row fills and flips which row parity is dark on each
        /// call; false clears the fills. The parity in effect is kept in the "ZebraTag" tag.
        /// </summary>
        public void AlterShade(bool shadeIt)
        {
            Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex ppForeColourIndex = Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex.ppBackground;
            Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex ppBackColourIndex = Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex.ppTitle;

            bool fill = false;
            string zebraTagValue = string.Empty;

            try
            {
                // A missing tag leaves zebraTagValue empty, which is handled the same as
                // "FirstDark" below.
                zebraTagValue = m_TableShape.Tags["ZebraTag"];
            }
            catch { }

            try
            {
                // The current style id is saved in "TableStyleIdTag" before the fixed style is
                // applied, unless the table already uses that style, so an earlier saved id is not
                // overwritten by it.
                Microsoft.Office.Interop.PowerPoint.TableStyle existingTableStyle = m_Table.Style;

                if (existingTableStyle.Id != "{2D5ABB26-0587-4C30-8999-92F81FD0307C}")
                {
                    try
                    {
                        m_TableShape.Tags.Delete("TableStyleIdTag");
                    }
                    catch { }
                    m_TableShape.Tags.Add("TableStyleIdTag", existingTableStyle.Id);
                }

                // Any failure while reading or applying the style is swallowed, so shading still
                // proceeds on the existing style.
                m_Table.ApplyStyle("{2D5ABB26-0587-4C30-8999-92F81FD0307C}", true);
            }
            catch { }
            
            if (shadeIt)
            {
                // Empty or "FirstDark" switches to "SecondDark" with row 1 left unfilled;
                // otherwise "FirstDark" with row 1 filled. E.g. three rows after "FirstDark": rows
                // 1 and 3 cleared, row 2 filled.
                if ((string.IsNullOrEmpty(zebraTagValue)) || (zebraTagValue == "FirstDark"))
                {
                    zebraTagValue = "SecondDark";
                    fill = false;
                }
                else
                {
                    zebraTagValue = "FirstDark";
                    fill = true;
                }

                for (int rowCounter = 1; rowCounter <= m_Table.Rows.Count; rowCounter++)
                {
                    foreach (Microsoft.Office.Interop.PowerPoint.Cell celly in m_Table.Rows[rowCounter].Cells)
                    {
                        // Filled rows get the background scheme colour as a solid fill; unfilled
                        // rows only have their fill hidden when it is currently solid, so other
                        // fill types are kept.
                        if (fill == true)
                        {
                            celly.Shape.Fill.ForeColor.SchemeColor = ppForeColourIndex;
                            celly.Shape.Fill.Solid();
                        }
                        else if (celly.Shape.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillSolid)
                        {
                            celly.Shape.Fill.ForeColor.SchemeColor = ppBackColourIndex;
                            celly.Shape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
                        }
                    }
                    // Parity flips per row, not per cell, so each row is uniformly filled or not.
                    fill = !fill;
                }
            }
            else
            {
                // Clearing the tag makes the next shadeIt call start with row 1 unfilled.
                zebraTagValue = string.Empty;

                // Then check to see if there are any cells left with a background colour - if so reset them to the BackColour.
                try
                {
                    for (int rowCounter = 1; rowCounter <= m_Table.Rows.Count; rowCounter++)
                    {
                        foreach (Microsoft.Office.Interop.PowerPoint.Cell celly in m_Table.Rows[rowCounter].Cells)
                        {
                            if (celly.Shape.Fill.Type == Microsoft.Office.Core.MsoFillType.msoFillSolid)
                            {
                                celly.Shape.Fill.ForeColor.SchemeColor = ppBackColourIndex;
                            }
                        }
                    }
                }
                catch
                { }
            }
            // The tag is rewritten on every call, including with an empty value when shading is
            // removed.
            m_TableShape.Tags.Delete("ZebraTag");
            m_TableShape.Tags.Add("ZebraTag", zebraTagValue);
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// Rebuilds a real header row from the header shapes and deletes the shapes; does nothing
        /// in TableRow mode. It reads HeaderRowType, so the setter must call it before the tag
        /// changes.
        /// </summary>
        private void SetHeaderRowAsTable()
        {
            float headerHeight = 0;   // height of the header shapes
            float tableTop = 0;       // top of the table body
            Microsoft.Office.Interop.PowerPoint.TextRange headerText = null;
            string headerShapeZed = string.Empty;

            if (this.HeaderRowType != HeaderRowTypeEnum.TableRow)
            {
                // Inserts a new row at position 1, pushing the body down; the new row's cells
                // receive the shapes' text.
                m_Table.Rows.Add(1);
                // The first header-like shape on the slide gives the height, or 50 if none is
                // found.
                headerHeight = GetValueChainHeight();
                tableTop = m_TableShape.Top;
                m_Table.Rows[1].Height = headerHeight;

                // Column n reads the shape named for column n; columns with no shape are skipped
                // by the null check below.
                for (int columnIndex = 1; columnIndex <= m_Table.Rows[1].Cells.Count; columnIndex++)
                {
                    if (this.HeaderRowType == HeaderRowTypeEnum.ValueChainHeader)
                    {
                        headerShapeZed = GenerateValueChainName(columnIndex);
                    }
                    else if (this.HeaderRowType == HeaderRowTypeEnum.TextBoxHeader)
                    {
                        headerShapeZed = GenerateTextBoxName(columnIndex);
                    }
                    try
                    {
                        headerText = m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[headerShapeZed].TextFrame.TextRange;
                    }
                    catch
                    {
                    }
                    if (headerText != null)
                    {
                        CopyTextWithStyle(headerText, m_Table.Rows[1].Cells[columnIndex].Shape.TextFrame);
                    }
                }

                // Shapes are removed only after all their text has been copied into the row.
                if (this.HeaderRowType == HeaderRowTypeEnum.ValueChainHeader)
                {
                    RemoveValueChainShapes();
                }
                else if (this.HeaderRowType == HeaderRowTypeEnum.TextBoxHeader)
                {
                    RemoveTextBoxShapes();
                }
                m_Table.ApplyStyle(m_Table.Style.Id, true);
                // Moving the table up by the new row's height keeps the body where it was, undoing
                // the shift made when the shapes were created.
                m_TableShape.Top = tableTop - headerHeight;
            }
        }

        /// <summary>
        /// Copies text and character formatting from a range into a frame; wrap is forced on and
        /// autosize off on the destination first, even when the source is null.
        /// </summary>
        private void CopyTextWithStyle(Microsoft.Office.Interop.PowerPoint.TextRange srcTr, Microsoft.Office.Interop.PowerPoint.TextFrame dst)
        {
            if (dst.WordWrap != Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                dst.WordWrap = Microsoft.Office.Core.MsoTriState.msoTrue;
            }
            if (dst.AutoSize != Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone)
            {
                dst.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone;
            }
            if (srcTr == null) { return; }
            Microsoft.Office.Interop.PowerPoint.TextRange txtrg = dst.TextRange;
            // Paragraph and character positions in the destination match the source after this,
            // which lets the loops below address both with the same indexes.
            txtrg.Text = srcTr.Text;
            // Empty text has nothing to format, so only wrap and autosize change.
            if (srcTr.Text == "") { return; }
            // Font name, size and colour are taken from the first character only; colour is
            // refined below, the others apply to the whole range.
            txtrg.Font.Name = srcTr.Characters(1, 1).Font.Name;
            txtrg.Font.NameComplexScript = srcTr.Characters(1, 1).Font.NameComplexScript;
            txtrg.Font.NameFarEast = srcTr.Characters(1, 1).Font.NameFarEast;
            txtrg.Font.Color.RGB = srcTr.Characters(1, 1).Font.Color.RGB;
            txtrg.Font.Size = srcTr.Characters(1, 1).Font.Size;

            // Each attribute is copied whole when uniform; when mixed it is copied per paragraph,
            // and per character inside any paragraph that is itself mixed.
            if (srcTr.Font.Bold != Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            {
                txtrg.Font.Bold = srcTr.Font.Bold;
            }
            else
            {
                // Paragraphs(-1, -1) returns the whole range, so its Count is the number of
                // paragraphs.
                for (int rtCounter = 1, loopTo = srcTr.Paragraphs(-1, -1).Count; rtCounter <= loopTo; rtCounter++)
                {
                    Microsoft.Office.Interop.PowerPoint.TextRange tmpRt = srcTr.Paragraphs(rtCounter, 1);
                    if (tmpRt.Font.Bold != Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
                    {
                        txtrg.Paragraphs(rtCounter, 1).Font.Bold = tmpRt.Font.Bold;
                    }
                    else
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange tmpRt2 = txtrg.Paragraphs(rtCounter, 1);
                        for (int rtCounter2 = 1, loopTo1 = tmpRt.Characters(-1, -1).Count; rtCounter2 <= loopTo1; rtCounter2++)
                        {
                            tmpRt2.Characters(rtCounter2, 1).Font.Bold = tmpRt.Characters(rtCounter2, 1).Font.Bold;
                        }
                    }
                }
            }

            if (srcTr.Font.Italic != Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
            {
                txtrg.Font.Italic = srcTr.Font.Italic;
            }
            else
            {
                for (int rtCounter = 1, loopTo2 = srcTr.Paragraphs(-1, -1).Count; rtCounter <= loopTo2; rtCounter++)
                {
                    Microsoft.Office.Interop.PowerPoint.TextRange tmpRt = srcTr.Paragraphs(rtCounter, 1);
                    if (tmpRt.Font.Italic != Microsoft.Office.Core.MsoTriState.msoTriStateMixed)
                    {
                        txtrg.Paragraphs(rtCounter, 1).Font.Italic = tmpRt.Font.Italic;
                    }
                    else
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange tmpRt2 = txtrg.Paragraphs(rtCounter, 1);
                        for (int rtCounter2 = 1, loopTo3 = tmpRt.Characters(-1, -1).Count; rtCounter2 <= loopTo3; rtCounter2++)
                        {
                            tmpRt2.Characters(rtCounter2, 1).Font.Italic = tmpRt.Characters(rtCounter2, 1).Font.Italic;
                        }
                    }
                }
            }

            // Underline is copied only where a run is underlined; runs use the same Start and
            // Length in the destination because the text is identical.
            for (int rtCounter = 1, loopTo4 = srcTr.Runs(-1, -1).Count; rtCounter <= loopTo4; rtCounter++)
            {
                if (srcTr.Runs(rtCounter, 1).Font.Underline == Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    txtrg.Characters((int)srcTr.Runs(rtCounter, 1).Start, (int)srcTr.Runs(rtCounter, 1).Length).Font.Underline = Microsoft.Office.Core.MsoTriState.msoTrue;
                }
            }

            // Overrides the first-character colour set above whenever the source colour is
            // uniform.
            if (srcTr.Font.Color.Type != Microsoft.Office.Core.MsoColorType.msoColorTypeMixed)
            {
                txtrg.Font.Color.RGB = srcTr.Font.Color.RGB;
            }
            else
            {
                for (int rtCounter = 1, loopTo5 = srcTr.Paragraphs(-1, -1).Count; rtCounter <= loopTo5; rtCounter++)
                {
                    Microsoft.Office.Interop.PowerPoint.TextRange tmpRt = srcTr.Paragraphs(rtCounter, 1);
                    if (tmpRt.Font.Color.Type != Microsoft.Office.Core.MsoColorType.msoColorTypeMixed)
                    {
                        txtrg.Paragraphs(rtCounter, 1).Font.Color.RGB = tmpRt.Font.Color.RGB;
                    }
                    else
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange tmpRt2 = txtrg.Paragraphs(rtCounter, 1);
                        for (int rtCounter2 = 1, loopTo6 = tmpRt.Characters(-1, -1).Count; rtCounter2 <= loopTo6; rtCounter2++)
                        {
                            tmpRt2.Characters(rtCounter2, 1).Font.Color.RGB = tmpRt.Characters(rtCounter2, 1).Font.Color.RGB;
                        }
                    }
                }
            }

            // Language is copied with the same whole, paragraph and character fallback as bold and
            // italic.
            if (srcTr.LanguageID != Microsoft.Office.Core.MsoLanguageID.msoLanguageIDMixed)
            {
                txtrg.LanguageID = srcTr.LanguageID;
            }
            else
            {
                for (int rtCounter = 1, loopTo7 = srcTr.Paragraphs(-1, -1).Count; rtCounter <= loopTo7; rtCounter++)
                {
                    Microsoft.Office.Interop.PowerPoint.TextRange tmpRt = srcTr.Paragraphs(rtCounter, 1);
                    if (tmpRt.LanguageID != Microsoft.Office.Core.MsoLanguageID.msoLanguageIDMixed)
                    {
                        txtrg.Paragraphs(rtCounter, 1).LanguageID = tmpRt.LanguageID;
                    }
                    else
                    {
                        Microsoft.Office.Interop.PowerPoint.TextRange tmpRt2 = txtrg.Paragraphs(rtCounter, 1);
                        for (int rtCounter2 = 1, loopTo8 = tmpRt.Characters(-1, -1).Count; rtCounter2 <= loopTo8; rtCounter2++)
                        {
                            tmpRt2.Characters(rtCounter2, 1).LanguageID = tmpRt.Characters(rtCounter2, 1).LanguageID;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Transfers text through the system clipboard, replacing its contents; any failure,
        /// including a source whose parent is not a TextFrame, is swallowed and leaves dst partly
        /// updated.
        /// </summary>
        private void CopyTextRanges(Microsoft.Office.Interop.PowerPoint.TextRange src, Microsoft.Office.Interop.PowerPoint.TextFrame dst)
        {
            try
            {
                if (dst.WordWrap != Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    dst.WordWrap = Microsoft.Office.Core.MsoTriState.msoTrue;
                }
                if (dst.AutoSize != Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone)
                {
                    dst.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone;
                }
                src.Copy();
                dst.TextRange.Paste();
                try
                {
                    dst.VerticalAnchor = ((Microsoft.Office.Interop.PowerPoint.TextFrame)src.Parent).VerticalAnchor;
                }
                catch
                { }
            }
            catch
            { }
        }
        /// <summary>
        /// Same clipboard copy as the two-argument overload, with the same swallowed failures.
        /// </summary>
        private void CopyTextRanges(Microsoft.Office.Interop.PowerPoint.TextRange src, Microsoft.Office.Interop.PowerPoint.TextFrame dst, bool fromTable)
        {
            try
            {
                if (dst.WordWrap != Microsoft.Office.Core.MsoTriState.msoTrue)
                {
                    dst.WordWrap = Microsoft.Office.Core.MsoTriState.msoTrue;
                }
                if (dst.AutoSize != Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone)
                {
                    dst.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone;
                }
                src.Copy();
                dst.TextRange.Paste();
                try
                {
                    dst.VerticalAnchor = ((Microsoft.Office.Interop.PowerPoint.TextFrame)src.Parent).VerticalAnchor;
                }
                catch
                { }
            }
            catch
            { }
        }
        private System.Drawing.Color? CalculateChainValueRGBColor(System.Drawing.Color[] RGBColors, int chainValueIndex, int maxColumns)
        {
            System.Drawing.Color? chainValueRGBColor = null;

            // values below dependant on the max number of columns 
            //(depending on whether they have a row header or not)
            int[][] ChainValueAssignedRGBColorsArrayIndexes = {
                new int[]{0},
                new int[]{0,4},
                new int[]{0,2,4},
                new int[]{0,1,2,3},
                new int[]{0,1,2,3,4}};

            return chainValueRGBColor;
        }
        /// <summary>
        /// Replaces the table's first row with one chevron per distinct header cell, placed where
        /// the row was, then deletes the row. Errors are logged rather than thrown, so a failure
        /// can leave some chevrons created and the row still present.
        /// </summary>
        private void SetHeaderRowAsValueChain()
        {
            try
            {
                float headerHeight = 0; //original row height
                float headerTop = 0;  // original top of row
                float headerLeft = 0; //original left
                float headerWidth = 0; //original Row width

                System.Drawing.Color? _chainValueColor = null;

                // The name must exist before shape names are generated from it.
                InitializeTableNameIfNecessary();

                // Check to see if already value chain, if they are do nothing.
                if (this.HeaderRowType != HeaderRowTypeEnum.ValueChainHeader)
                {
                    headerHeight = m_Table.Rows[1].Height;  // height original row that all the new ValueChain shapes will inherit
                    headerTop = m_TableShape.Top;               // top of original row
                    headerWidth = 0;
                    headerLeft = 0;

                    string valueChainName = string.Empty;
                    // With a row-header column, column 1 gets no chevron and chevrons start at
                    // column 2.
                    int rowHeaderIndex = (this.FirstColumnIsARowHeader == true) ? 2 : 1;

                    for (int chainValueIndex = rowHeaderIndex; chainValueIndex <= m_Table.Rows[1].Cells.Count; chainValueIndex++)
                    {
                        // Take merged cells into account - that combined cell may have already been processed
                        if (headerLeft != m_Table.Rows[1].Cells[chainValueIndex].Shape.Left || headerWidth != m_Table.Rows[1].Cells[chainValueIndex].Shape.Width)
                        {
                            valueChainName = GenerateValueChainName(chainValueIndex);

                            _chainValueColor = CalculateChainValueRGBColor(chainValuesRGBColors, chainValueIndex, m_Table.Rows[1].Cells.Count);

                            // Only the first processed column is marked first, giving it a flat
                            // left side; the chevron takes the cell's text and formatting.
                            AddValueChainShape(valueChainName, chainValueIndex, (chainValueIndex == rowHeaderIndex), (chainValueIndex == m_Table.Rows[1].Cells.Count),
                                m_Table.Rows[1].Cells[chainValueIndex].Shape.Left, headerTop, m_Table.Rows[1].Cells[chainValueIndex].Shape.Width, headerHeight, m_Table.Rows[1].Cells[chainValueIndex].Shape.TextFrame.TextRange, _chainValueColor);
                        }
                        headerLeft = m_Table.Rows[1].Cells[chainValueIndex].Shape.Left;
                        headerWidth = m_Table.Rows[1].Cells[chainValueIndex].Shape.Width;
                    }
                    // The row must be deleted only after every cell's text has been copied.
                    m_Table.Rows[1].Delete();       //delete old row
                    m_TableShape.Top = headerTop + headerHeight;    // Returns Height of new Table Header Added. Top of main body remains constant.
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("SetHeaderRowAsValueChain error: ", ex);
            }
        }
        /// <summary>
        /// Walks the first-row cells, finds or makes each column's header shape, refits it to the
        /// cell and, when flipHeaderType is true, converts it to the other shape form. A second
        /// pass then gives all shapes one height and sits them just above row 1.
        /// </summary>
        private void RefreshHeaderRow(bool flipHeaderType)
        {
            Microsoft.Office.Interop.PowerPoint.Shape newValueShape = null;
            string headerShapeZed = string.Empty;
            long rowHeaderIndex = (FirstColumnIsARowHeader == true) ? 2 : 1;

            System.Drawing.Color? _chainValueColor = null;

            rowHeaderIndex = 1;

            // The tallest shape seen so far sets the common height applied in the second pass.
            float newHeaderHeight = 0;  // All shapes must be the same height - largest wins!
            // Slot 0 is unused; slot n holds the name of column n's shape, or an empty string when
            // it has none.
            string[] ValueChainShapeArray = new string[m_Table.Rows[1].Cells.Count + 1];

            for (int headerShapeCounter = 1, loopTo = m_Table.Rows[1].Cells.Count; headerShapeCounter <= loopTo; headerShapeCounter++)
            {
                // Set false only for a shape created in column 1 during this pass, which keeps
                // that new shape's height out of the common height.
                bool isDuplicateShapeExisting = true;
                // Shape Name depends on what type of shape table header has currently
                if (this.HeaderRowType == HeaderRowTypeEnum.TextBoxHeader)
                {
                    headerShapeZed = GenerateTextBoxName(headerShapeCounter);
                }
                else if (this.HeaderRowType == HeaderRowTypeEnum.ValueChainHeader)
                {
                    headerShapeZed = GenerateValueChainName(headerShapeCounter);
                }
                Microsoft.Office.Interop.PowerPoint.Shape gp = null;

                // Check to see if a shape already exists with this name
                try
                {
                    gp = m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[headerShapeZed];
                }
                catch
                {
                }

                if (gp != null)  // Shape already exists
                {
                    if (headerShapeCounter < rowHeaderIndex)
                    {
                        gp.Delete();
                        gp = null;
                    }
                    else
                    {
                        if ((newHeaderHeight <= gp.Height) && isDuplicateShapeExisting == true)
                        {
                            newHeaderHeight = gp.Height;
                        }
                        _chainValueColor = CalculateChainValueRGBColor(chainValuesRGBColors, headerShapeCounter, m_Table.Rows[1].Cells.Count);
                        // The shape is refitted and converted if asked; it then becomes the
                        // template duplicated for later columns that have no shape.
                        RefreshHeaderShape(ref gp, m_Table.Rows[1].Cells[headerShapeCounter].Shape, (long)headerShapeCounter == rowHeaderIndex, flipHeaderType, _chainValueColor);
                        newValueShape = gp;
                    }
                }
                else   // Not existing running first time around
                {
                    //first time only action. Don't just do this routinely as will delete the Row Header - we don't need one (written to make HeaderRow as a header were missed)
                    if ((long)headerShapeCounter == 1)
                    {
                        if (rowHeaderIndex == 1)
                        {
                            // A chevron is built when the target form is chevrons: rectangles
                            // being flipped, or chevrons being refreshed; otherwise a rectangle
                            // inset by the cell margins.
                            if ((this.HeaderRowType == HeaderRowTypeEnum.TextBoxHeader & flipHeaderType == true) || (this.HeaderRowType == HeaderRowTypeEnum.ValueChainHeader & flipHeaderType == false))
                            {
                                _chainValueColor = CalculateChainValueRGBColor(chainValuesRGBColors, headerShapeCounter, m_Table.Rows[1].Cells.Count);
                                AddValueChainShape(headerShapeZed, 1, true, false, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Left, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Top, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Width, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Height, null, _chainValueColor);
                            }
                            else
                            {
                                AddTextBoxShape(headerShapeZed, headerShapeCounter, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Left + m_Table.Rows[1].Cells[headerShapeCounter].Shape.TextFrame.MarginLeft, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Top, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Width - ((float)(m_Table.Rows[1].Cells[headerShapeCounter].Shape.TextFrame.MarginLeft + m_Table.Rows[1].Cells[headerShapeCounter].Shape.TextFrame.MarginRight)), m_Table.Rows[1].Cells[headerShapeCounter].Shape.Height, null);
                            }
                            // Check shape has been created successfully - if so we need to persist with it.
                            try
                            {
                                // The shape is read back by name; if creation failed the lookup
                                // throws and gp stays null.
                                gp = (Microsoft.Office.Interop.PowerPoint.Shape)m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[headerShapeZed];
                                isDuplicateShapeExisting = false;
                            }
                            catch
                            {
                            }
                        }
                    }
                    else if (newValueShape != null) // if first then newValueShape will be the base shape so duplicate that.
                    {
                        // Copies the latest existing shape refreshed in this pass, so the new
                        // shape already has that shape's form and styling.
                        gp = (Microsoft.Office.Interop.PowerPoint.Shape)newValueShape.Duplicate()[1];
                        if (gp.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle)
                        {
                            // headerShapeZed was built from the form before any flip, so the
                            // suffix is rewritten to match the duplicate's actual shape type.
                            gp.Name = headerShapeZed.Replace("ValueChain", "TextBox");
                        }
                        if (gp.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeChevron)
                        {
                            gp.Name = headerShapeZed.Replace("TextBox", "ValueChain");
                        }
                        if ((newHeaderHeight <= gp.Height) && isDuplicateShapeExisting == true)
                        {
                            newHeaderHeight = gp.Height;
                        }

                        _chainValueColor = CalculateChainValueRGBColor(chainValuesRGBColors, headerShapeCounter, m_Table.Rows[1].Cells.Count);

                        // changeType is false because the template was already converted.
                        RefreshHeaderShape(ref gp, m_Table.Rows[1].Cells[headerShapeCounter].Shape, (long)headerShapeCounter == rowHeaderIndex, false, _chainValueColor);
                    }
                }
                if (gp == null)
                {
                    ValueChainShapeArray[headerShapeCounter] = "";
                }
                else
                {
                    ValueChainShapeArray[headerShapeCounter] = gp.Name;
                    if ((newHeaderHeight <= gp.Height) && isDuplicateShapeExisting == true)
                    {
                        newHeaderHeight = gp.Height;
                    }
                }
            }
            for (int headerShapeCounter = 1, loopTo1 = ValueChainShapeArray.Length; headerShapeCounter <= loopTo1; headerShapeCounter++)
            {
                Microsoft.Office.Interop.PowerPoint.Shape gp = null;
                try
                {
                    if (ValueChainShapeArray[headerShapeCounter] != "")
                    {
                        gp = (Microsoft.Office.Interop.PowerPoint.Shape)m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[ValueChainShapeArray[headerShapeCounter]];
                        // Every shape is lifted so its bottom meets the top of row 1, using the
                        // common height; e.g. cell top 200 and height 40 give top 160.
                        gp.Top = m_Table.Rows[1].Cells[headerShapeCounter].Shape.Top - ((float)newHeaderHeight);
                        gp.Height = newHeaderHeight;
                        // Autosize is turned off first so the height just set is not changed by
                        // the text.
                        gp.TextFrame.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeNone; // else the gp could get messed up
                        // Bringing shapes to the front keeps them above the table.
                        gp.ZOrder(Microsoft.Office.Core.MsoZOrderCmd.msoBringToFront);
                        // Chevrons after the first column get their notch recalculated for the
                        // cell width; the first keeps its flat left side.
                        if ((long)headerShapeCounter > rowHeaderIndex)
                        {
                            if (gp.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeChevron)
                            {
                                this.SetShapeAdjustment(gp, m_Table.Rows[1].Cells[headerShapeCounter].Shape.Width);
                            }
                        }
                    }
                }
                catch
                { }
            }
            // With a row-header column, column 1's shape is deleted and column 2's chevron gets a
            // flat left side; failures, such as fewer than two columns, are swallowed.
            if (FirstColumnIsARowHeader == true)
            {
                try
                {
                    m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[ValueChainShapeArray[1]].Delete();
                    if (m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[ValueChainShapeArray[2]].AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeChevron)
                    {
                        m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes[ValueChainShapeArray[2]].Adjustments[1] = 0;
                    }
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Replaces the first row with one rectangle per distinct header cell, inset by the cell's
        /// text margins, then deletes the row; errors are logged, and nothing happens if the header
        /// is currently chevrons.
        /// </summary>
        private void SetHeaderRowAsTextBox()
        {
            try
            {
                // variables initialisation
                float headerHeight = 0; //original row height
                float headerTop = 0;  // original top of row
                float headerLeft = 0; //original left
                float headerWidth = 0; //original Row width

                InitializeTableNameIfNecessary();

                // Check to see if already value chain, if they are do nothing.
                if (this.HeaderRowType != HeaderRowTypeEnum.ValueChainHeader)
                {
                    headerHeight = m_Table.Rows[1].Height;  // height original row that all the new ValueChain shapes will inherit
                    headerTop = m_TableShape.Top;               // top of original row
                    headerWidth = 0;
                    headerLeft = 0;

                    string valueChainName = string.Empty;
                    int rowHeaderIndex = (this.FirstColumnIsARowHeader == true) ? 2 : 1;
                    // Column 1 is skipped when it is a row header, and merged cells are detected
                    // as in SetHeaderRowAsValueChain.
                    for (int columnIndex = rowHeaderIndex, loopTo = m_Table.Rows[1].Cells.Count; columnIndex <= loopTo; columnIndex++)
                    {
                        // Take merged cells into account - that combined cell may have already been processed
                        if ((headerLeft != m_Table.Rows[1].Cells[columnIndex].Shape.Left) || (headerWidth != m_Table.Rows[1].Cells[columnIndex].Shape.Width))
                        {
                            valueChainName = GenerateTextBoxName(columnIndex);

                            // E.g. cell left 100, width 80, margins 7.2 each gives a rectangle at
                            // left 107.2 with width 65.6.
                            AddTextBoxShape(valueChainName, columnIndex, m_Table.Rows[1].Cells[columnIndex].Shape.Left + (float)m_Table.Rows[1].Cells[columnIndex].Shape.TextFrame.MarginLeft, headerTop, m_Table.Rows[1].Cells[columnIndex].Shape.Width - ((float)(m_Table.Rows[1].Cells[columnIndex].Shape.TextFrame.MarginLeft + m_Table.Rows[1].Cells[columnIndex].Shape.TextFrame.MarginRight)), headerHeight, m_Table.Rows[1].Cells[columnIndex].Shape.TextFrame.TextRange);
                        }
                        headerLeft = m_Table.Rows[1].Cells[columnIndex].Shape.Left;
                        headerWidth = m_Table.Rows[1].Cells[columnIndex].Shape.Width;
                    }
                    m_Table.Rows[1].Delete();       //delete old row
                    // Moving the table down by the row height keeps the body in place under the
                    // rectangles.
                    m_TableShape.Top = headerTop + headerHeight;    // Returns Height of new Table Header Added. Top of main body remains constant.
                }
            }
            catch (Exception ex)
            {
                Logger.LogError("SetHeaderRowAsTextBox error: ", ex);
            }
        }
        /// <summary>
        /// E.g. Name "T" and index 3 give "TValueChain3"; an empty Name leaves just the kind and
        /// index.
        /// </summary>
        private string GenerateValueChainName(int index)
        {
            return Name + "ValueChain" + index.ToString();
        }
        private string GenerateTextBoxName(int index)
        {
            return Name + "TextBox" + index.ToString();
        }
        /// <summary>
        /// Builds a name from the shape id and stores it in the tag, so later shape names stay
        /// stable for this table.
        /// </summary>
        private void InitializeTableNameIfNecessary()
        {
            if (string.IsNullOrEmpty(Name))
            {
                Name = "SYRORELTable" + m_TableShape.Id.ToString();
            }
        }
        /// <summary>
        /// RemoveShape deletes at most one match per call and returns, so the shapes collection is
        /// never enumerated after it has changed; the loop repeats until no match is left.
        /// </summary>
        private void RemoveValueChainShapes()
        {
            try
            {
                bool success = false;
                success = RemoveShape(Name + "ValueChain");
                while (success)
                    success = RemoveShape(Name + "ValueChain");
            }
            catch { }
        }
        private void RemoveTextBoxShapes()
        {
            try
            {
                bool success = false;
                success = RemoveShape(Name + "TextBox");
                while (success)
                    success = RemoveShape(Name + "TextBox");
            }
            catch { }
        }
        /// <summary>
        /// Deletes the first auto shape whose name starts with the given prefix and reports whether
        /// one was found; other shape types are never deleted.
        /// </summary>
        private bool RemoveShape(string name)
        {
            foreach (Microsoft.Office.Interop.PowerPoint.Shape sh in m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes)
            {
                if (sh.Type == Microsoft.Office.Core.MsoShapeType.msoAutoShape)
                {
                    // IndexOf with no comparison argument is culture-sensitive, unlike the ordinal
                    // StartsWith used in ApplyIncrement.
                    if (sh.Name.IndexOf(name) == 0)
                    {
                        sh.Delete();
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the height of the first shape on the slide with "ValueChain" anywhere in its name
        /// or "TextBox" after its first character, whichever table it belongs to; 50 if none
        /// matches.
        /// </summary>
        private float GetValueChainHeight()
        {
            foreach (Microsoft.Office.Interop.PowerPoint.Shape sh in m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes)
            {
                if (sh.Name.Contains("ValueChain") || (sh.Name.Contains("TextBox") && sh.Name.IndexOf("TextBox") > 0))
                {
                    return sh.Height;
                }
            }
            return 50;
        }

        /// <summary>
        /// Converts the shape's form when changeType is set, then refits it to the cell: chevrons
        /// span the cell plus a notch, rectangles sit inside the cell margins. Passed by ref so the
        /// caller keeps this shape after conversion.
        /// </summary>
        private void RefreshHeaderShape(ref Microsoft.Office.Interop.PowerPoint.Shape sh, Microsoft.Office.Interop.PowerPoint.Shape cellShape, bool isFirst, bool changeType, System.Drawing.Color? RGBFillColor)
        {
            if (changeType == true)
            {
                // The form is decided by the name: a "TextBox" name becomes a chevron with a
                // "ValueChain" name, anything else becomes a rectangle with a "TextBox" name.
                if (sh.Name.Contains("TextBox"))
                {
                    sh.AutoShapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeChevron;
                    sh.Name = sh.Name.Replace("TextBox", "ValueChain");
                    if (RGBFillColor.HasValue)
                    {
                        sh.Fill.ForeColor.RGB = System.Drawing.ColorTranslator.ToOle(RGBFillColor.Value);
                        sh.Line.ForeColor.RGB = System.Drawing.Color.White.ToArgb();
                    }
                }
                else
                {
                    sh.AutoShapeType = Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle;
                    sh.Name = sh.Name.Replace("ValueChain", "TextBox");
                    sh.Fill.ForeColor.ObjectThemeColor = Microsoft.Office.Core.MsoThemeColorIndex.msoThemeColorAccent1;
                    sh.Line.ForeColor.RGB = System.Drawing.Color.Black.ToArgb();
                }
            }
            else
            {
                if (sh.Name.Contains("ValueChain") && (RGBFillColor.HasValue))
                {
                    sh.Fill.ForeColor.RGB = System.Drawing.ColorTranslator.ToOle(RGBFillColor.Value);
                    sh.Line.ForeColor.RGB = System.Drawing.Color.White.ToArgb();

                }
            }

            // The type is read after any conversion above, so only one of the two geometry
            // branches applies.
            if (sh.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeChevron)
            {
                sh.Left = cellShape.Left;
                // E.g. cell width 80 gives 10 / 11.44 = 0.874, so the chevron is 91.52 wide and
                // its extra width overlaps the next cell.
                float invisibleWidthPercentage = (this.LongToPoints(cellShape.Width) / (this.LongToPoints(cellShape.Width) + 1.44f));
                sh.Width = cellShape.Width / invisibleWidthPercentage;
                if (isFirst)
                {
                    sh.Adjustments[1] = 0;
                }
                else
                {
                    this.SetShapeAdjustment(sh, cellShape.Width);
                }
            }

            if (sh.AutoShapeType == Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle)
            {
                sh.Left = cellShape.Left + (float)cellShape.TextFrame.MarginLeft;
                sh.Width = cellShape.Width - ((float)(cellShape.TextFrame.MarginLeft + cellShape.TextFrame.MarginRight));
            }
            // Empty text only gets centred; non-empty text is centred and the shape grows to fit
            // it, which can raise the height RefreshHeaderRow reads next.
            if (sh.HasTextFrame == Microsoft.Office.Core.MsoTriState.msoTrue)
            {
                if (sh.TextFrame.TextRange.Text == "")
                {
                    sh.TextFrame.TextRange.ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
                }
                else
                {
                    for (int paracounter = 1, loopTo = sh.TextFrame.TextRange.Paragraphs(-1, -1).Count; paracounter <= loopTo; paracounter++)
                    {
                        sh.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
                    }
                    sh.TextFrame.AutoSize = Microsoft.Office.Interop.PowerPoint.PpAutoSize.ppAutoSizeShapeToFitText;
                }
            }
        }

        /// <summary>
        /// Creates a header rectangle at (1, 1) with the given size, fills it with the theme's
        /// first accent colour and copies the text in, then moves it to its place.
        /// </summary>
        private void AddTextBoxShape(string name, int index, float left, float top, float width, float height, Microsoft.Office.Interop.PowerPoint.TextRange tr)
        {
            Microsoft.Office.Interop.PowerPoint.Shape newshape = m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes.AddShape
                (Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 1, 1, width, height);
            newshape.Name = name;
            newshape.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            newshape.Line.ForeColor.SchemeColor = Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex.ppBackground;
            newshape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Line.ForeColor.RGB = System.Drawing.Color.Black.ToArgb();
            newshape.TextFrame.TextRange.Font.Color.RGB = System.Drawing.Color.Black.ToArgb();

            newshape.Fill.ForeColor.ObjectThemeColor = Microsoft.Office.Core.MsoThemeColorIndex.msoThemeColorAccent1;
            newshape.Fill.Solid();
            newshape.Line.Weight = 1.5f;
            // A null range leaves the rectangle empty; wrap is still turned on and autosize off.
            CopyTextWithStyle(tr, newshape.TextFrame);

            if (newshape.TextFrame.TextRange.Text == "")
            {
                newshape.TextFrame.TextRange.ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
            }
            else
            {
                for (int paracounter = 1, loopTo = newshape.TextFrame.TextRange.Paragraphs(-1, -1).Count; paracounter <= loopTo; paracounter++)
                {
                    newshape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
                }
            }

            newshape.Left = left;
            newshape.Top = top;
            
            // text frame 
            newshape.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorMiddle;
        }
        /// <summary>
        /// Builds a rectangle with a tiled texture taken from the image file under the installation
        /// path, uppercase bold centred text and bottom-anchored text, with no side or top margin.
        /// </summary>
        private void AddHeaderTextBoxShape(string name, int index, float left, float top, float width, float height, Microsoft.Office.Interop.PowerPoint.TextRange tr)
        {
            Microsoft.Office.Interop.PowerPoint.Shape newshape = m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes.AddShape
                (Microsoft.Office.Core.MsoAutoShapeType.msoShapeRectangle, 1, 1, width, height);
            newshape.Name = name;
            newshape.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            newshape.Line.ForeColor.SchemeColor = Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex.ppBackground;
            newshape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            
            newshape.Line.ForeColor.RGB = System.Drawing.Color.White.ToArgb();         
 
            newshape.TextFrame.TextRange.Font.Color.RGB = System.Drawing.Color.Black.ToArgb(); 
            // The image is loaded from the installation folder, so a missing file makes this call
            // fail.
            newshape.Fill.UserTextured(Wizard2004.Settings.Current.InstallationPath + @"\Symbol\rect.gif");
            newshape.Fill.TextureTile = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Fill.TextureAlignment = Microsoft.Office.Core.MsoTextureAlignment.msoTextureBottom;
            newshape.Fill.TextureOffsetY = 0f;

            newshape.TextFrame.MarginBottom = 7.2f;
            newshape.TextFrame.MarginTop = 0f;
            newshape.TextFrame.MarginLeft = 0f;
            newshape.TextFrame.MarginRight = 0f;
            // The 18-point size only remains when there is no source text; CopyTextWithStyle sets
            // the size from the source's first character otherwise.
            newshape.TextFrame.TextRange.Font.Size = 18f;
            newshape.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorBottom;
            CopyTextWithStyle(tr, newshape.TextFrame);

            if (newshape.TextFrame.TextRange.Text == "")
            {
                newshape.TextFrame.TextRange.ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
            }
            else
            {
                newshape.TextFrame.TextRange.ChangeCase(Microsoft.Office.Interop.PowerPoint.PpChangeCase.ppCaseUpper);

                for (int paracounter = 1, loopTo = newshape.TextFrame.TextRange.Paragraphs(-1, -1).Count; paracounter <= loopTo; paracounter++)
                {
                    newshape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
                    newshape.TextFrame.TextRange.Paragraphs(-1, -1).Font.Bold = Microsoft.Office.Core.MsoTriState.msoTrue;
                }
            }

            newshape.Left = left;
            newshape.Top = top;

            // text frame 
            newshape.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorBottom;
        }
        /// <summary>
        /// Creates a chevron whose visible body covers the cell width and whose point reaches past
        /// it; isFirst gives it a flat left edge.
        /// </summary>
        private void AddValueChainShape(string name, int index, bool isFirst, bool isLast, float left, float top, float width, float height, Microsoft.Office.Interop.PowerPoint.TextRange tr, System.Drawing.Color? RGBFillColor)
        {
            // the Height Width ratio of the visible arrow from chevron without adjustment (- xray)
            // this ratio will be used as the visible witdth ratio
            float visibleWidthPercentage = (this.LongToPoints(width) / (this.LongToPoints(width) + 1.44f));

            Microsoft.Office.Interop.PowerPoint.Shape newshape = m_Table.Application.ActiveWindow.Selection.SlideRange.Shapes.AddShape
                (Microsoft.Office.Core.MsoAutoShapeType.msoShapeChevron, 1, 1, width * (1 - visibleWidthPercentage + 1.02f), height);

            // fill la ne color style
            newshape.Name = name;
            newshape.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Fill.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Shadow.Visible = Microsoft.Office.Core.MsoTriState.msoFalse;
            newshape.Line.ForeColor.SchemeColor = Microsoft.Office.Interop.PowerPoint.PpColorSchemeIndex.ppBackground;
            newshape.Line.Visible = Microsoft.Office.Core.MsoTriState.msoTrue;
            newshape.Line.ForeColor.RGB = System.Drawing.Color.Black.ToArgb();
            newshape.Line.Weight = 1.5f;
            newshape.Fill.ForeColor.ObjectThemeColor = Microsoft.Office.Core.MsoThemeColorIndex.msoThemeColorAccent1;
            newshape.TextFrame.TextRange.Font.Color.RGB = System.Drawing.Color.Black.ToArgb();
            // A given colour replaces the theme fill and switches the outline to white.
            if (RGBFillColor.HasValue)
            {
                newshape.Fill.ForeColor.RGB = System.Drawing.ColorTranslator.ToOle(RGBFillColor.Value);
                newshape.Line.ForeColor.RGB = System.Drawing.Color.White.ToArgb();
            }

            newshape.Fill.Solid();

            // text destination's all styling preserved
            CopyTextWithStyle(tr, newshape.TextFrame);

            if (newshape.TextFrame.TextRange.Text == "")
            {
                newshape.TextFrame.TextRange.ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
            }
            else
            {
                for (int paracounter = 1, loopTo = newshape.TextFrame.TextRange.Paragraphs(-1, -1).Count; paracounter <= loopTo; paracounter++)
                {
                    newshape.TextFrame.TextRange.Paragraphs(-1, -1).ParagraphFormat.Alignment = Microsoft.Office.Interop.PowerPoint.PpParagraphAlignment.ppAlignCenter;
                }
            }

            newshape.Left = left;
            newshape.Top = top;
            // The width is set again after the text is copied, at full size for the ratio computed
            // above.
            newshape.Width = width / visibleWidthPercentage;

            newshape.TextFrame.VerticalAnchor = Microsoft.Office.Core.MsoVerticalAnchor.msoAnchorMiddle;

            // Adjustment 1 sets the notch depth; zero flattens the left side of the first chevron.
            if (isFirst)
            {
                newshape.Adjustments[1] = 0f;
            }
            else
            {
                if (width > height)
                {
                    // E.g. width 80, height 30: (91.52 - 80) / 30 = 0.384; when width is no
                    // greater than height, 1 minus the ratio is used instead, 0.126 for width 80.
                    newshape.Adjustments[1] = ((newshape.Width - width) / height);
                }
                else
                {
                    newshape.Adjustments[1] = (1 - visibleWidthPercentage);
                }
            }
        }
        private float LongToPoints(float theLong)
        {
            // Divides by 8, e.g. 80 gives 10; only its use in the width ratio depends on it.
            return theLong / 8;
        }
        /// <summary>
        /// Recomputes a chevron's notch for a cell width with the same rule as AddValueChainShape;
        /// it reads the shape's current width, so the width must be set before calling it.
        /// </summary>
        private void SetShapeAdjustment(Microsoft.Office.Interop.PowerPoint.Shape sh, float CellWidth)
        {
            float visibleWidthPercentage = (this.LongToPoints(CellWidth) / (this.LongToPoints(CellWidth) + 1.44f));

            if (CellWidth > sh.Height)
            {
                sh.Adjustments[1] = ((sh.Width - CellWidth) / sh.Height);
            }
            else
            {
                sh.Adjustments[1] = (1 - visibleWidthPercentage);
            }
        }

        #endregion
    }
}
