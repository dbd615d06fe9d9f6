/*
 * Reorders the logical text runs of a mixed left-to-right and right-to-left string into display
 * order, measures its lines, draws it, and maps caret keys and mouse points back to logical
 * character indices. Whenever the logical runs change (setup, split, combine, clone),
 * GetDisplayTextRuns cuts them at new-line runs and reorders each line by the paragraph direction.
 * CalculateLinesAndMeasureString fills LineLengths and each run's size, and Draw reads both, so it
 * must run first. In edit mode Draw also records, per line, the x span of every character in
 * lineChars and lineCharsW. The two GetPosition overloads read those maps and ulDrawingPoint, so
 * they only give useful answers after an edit-mode Draw.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Runtime.Serialization;
using System.Collections;
using System.Reflection.Emit;
using System.Xml.Linq;
using System.Runtime.CompilerServices;
using System.Security.Policy;
using SYROREL.Utils;

namespace Wizard2004
{
    [Serializable]
    public partial class WesternDisplayString : DisplayString, ISerializable
    {
        /// <summary>
        /// Runs in visual order, built by GetDisplayTextRuns from the same run objects as the
        /// logical list. Draw builds it when it is null, which is the state after deserialization,
        /// and rebuilds it on every call in edit mode.
        /// </summary>
        internal List<TextRun> displayTextRuns;

        // determines the direction in which the paragraph flows
        private ParagraphDirectionEnum paragraphDirection;

        /// <summary>
        /// Upper-left point passed to the last Draw call. GetPosition(PointF, int) rotates hit
        /// points about it and measures line offsets from its Y.
        /// </summary>
        private PointF ulDrawingPoint;

        /// <summary>
        /// An explicitly set direction wins. Otherwise the first run whose string starts with a
        /// non-blank character decides. For example, runs " " and "abc" give LeftToRight from the
        /// second run. If every run is null, empty or starts with a blank, the first run's
        /// direction is used, and LeftToRight is used when there are no runs.
        /// </summary>
        public ParagraphDirectionEnum ParagraphDirection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                if (paragraphDirection != ParagraphDirectionEnum.NotSet)
                {
                    return paragraphDirection;
                }

                for (int i = 0; i < this.RunsLength; i++)
                {
                    // A null run or a run with no text is skipped rather than decided on.
                    if (this[i] != null &&
                        this[i].str != null &&
                        this[i].str.Length > 0)
                    {
                        // Only the first character is tested, so a run that starts with a blank is
                        // passed over even if it holds letters later on.
                        if (!CharType.IsCharacterBlank(this[i].str[0]))
                        {
                            if (this[i].IsDirectionRTL)
                            {
                                return ParagraphDirectionEnum.RightToLeft;
                            }
                            else
                            {
                                return ParagraphDirectionEnum.LeftToRight;
                            }
                        }
                    }
                }
                
                // Fallback when no run starts with a non-blank character. It indexes this[0]
                // without the null check used above.
                return RunsLength == 0
                    ? ParagraphDirectionEnum.LeftToRight // Default
                    : this[0].IsDirectionRTL
                    ? ParagraphDirectionEnum.RightToLeft
                    : ParagraphDirectionEnum.LeftToRight;
            }
            // Assigning NotSet switches back to the automatic detection in the getter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {paragraphDirection = value;}
        }

        /// <summary>
        /// Scans forward from index i itself and stops at the first run that decides. A leading
        /// digit counts as RTL, and otherwise the run's strong direction decides. Runs of unknown
        /// direction that do not start with a digit are skipped, and false is returned when nothing
        /// decides. Every scanned run must have a non-empty str, because str[0] is read without a
        /// check.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsNextDirectionRTL(List<TextRun> runs, int i)
        {
            for (int j = i; j < runs.Count; j++) 
            {
                if (char.IsDigit(runs[j].str[0]))
                {
                    return true;
                }
                if (runs[j].IsDirectionRTL)
                {
                    return true;
                }
                if (runs[j].IsDirectionLTR)
                {
                    return false;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Scans backward from index i itself and stops at the first run with a strong direction.
        /// Unlike the forward scan, digits get no special treatment. Returns false when no strong
        /// run lies at or before i.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool IsPrevDirectionRTL(List<TextRun> runs, int i)
        {
            for (int j = i; j >= 0; j--)
            {
                if (runs[j].IsDirectionRTL)
                {
                    return true;
                }
                if (runs[j].IsDirectionLTR)
                {
                    return false;
                }
            }
            return false;
        }

        // For LTR, all LTR texts (including those that should be displayed on the
        // Right in terms of RTL and LTR) are in their natural order. All RTL texts
        // are displayed in their reversed (or MIRRORED) order from left to right.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<TextRun> GetDisplayTextRunForLTR(List<TextRun> runs)
        {
            // With zero or one run the same list instance comes back, and no DisplayDirectionRTL
            // flag is set.
            if (runs.Count <= 1)
            {
                return runs;
            }
            List<TextRun> displayTextRun = new List<TextRun>(runs.Count);
            Stack<TextRun> stack = new Stack<TextRun>();
            bool previousRunRTL = false;

            for (int i = 0; i < runs.Count; i++)
            {
                TextRun run = runs[i];
                // A blank run after an RTL group, when the next deciding run is not RTL, closes
                // the group and is placed after it. This branch leaves previousRunRTL and the
                // blank's DisplayDirectionRTL unchanged.
                if (previousRunRTL && run.Blanks && !IsNextDirectionRTL(runs, i))
                {
                    while (stack.Count > 0) {
                        displayTextRun.Add(stack.Pop());
                    }
                    displayTextRun.Add(run);                
                }
                else
                {
                    // An unknown run takes the direction of the run before it, so neutral text
                    // inside an RTL stretch is mirrored with it.
                    if (run.IsDirectionRTL || (run.IsDirectionUnknown && previousRunRTL)) {
                        previousRunRTL = true;
                        run.DisplayDirectionRTL = true;
                        stack.Push(run);
                    }
                    else {
                        // An LTR run, or an unknown run after an LTR run, first flushes any
                        // pending mirrored group so that the group ends up to its left.
                        previousRunRTL = false;
                        run.DisplayDirectionRTL = false;
                        while (stack.Count > 0) {
                            displayTextRun.Add(stack.Pop());
                        }
                        displayTextRun.Add(run);
                    }
                }
            }
            // Flushes an RTL group that reaches the end of the line.
            while (stack.Count > 0) {
                displayTextRun.Add(stack.Pop());
            }
            return displayTextRun;
        }

        // For RTL, all RTL texts are in their natural order. All RTL texts are MIRRORED
        // and displayed from right to left. Again, direction unknown text depends on
        // the text that precedes or follows it. LTR texts will be mirrored.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private List<TextRun> GetDisplayTextRunsForRTL(List<TextRun> runs)
        {
            if (runs.Count <= 1)
            {
                return runs;
            }
            List<TextRun> displayTextRun = new List<TextRun>(runs.Count);
            Stack<TextRun> stack = new Stack<TextRun>();
            // Seeded from the nearest strong run at or before the end, so trailing
            // unknown-direction runs follow the last strong direction in the line.
            bool previousRunRTL = IsPrevDirectionRTL(runs, runs.Count - 1);

            for (int i = runs.Count; i > 0; i--)
            {
                TextRun run = runs[i - 1];
                // A blank met while an LTR group is pending, with an RTL run at or before it
                // logically, flushes the group and is placed after it. As in the LTR pass, the
                // flag and previousRunRTL are left as they were.
                if (!previousRunRTL &&
                    run.Blanks &&
                    IsPrevDirectionRTL(runs, i - 1)) 
                {
                    while (stack.Count > 0)
                    {
                        displayTextRun.Add(stack.Pop());
                    }
                    displayTextRun.Add(run);
                }
                else
                {
                    // An RTL run, or an unknown run logically after one, releases the pending LTR
                    // group in logical order and then takes its own place.
                    if (run.IsDirectionRTL || (run.IsDirectionUnknown && previousRunRTL))
                    {
                        previousRunRTL = true;
                        run.DisplayDirectionRTL = true;
                        while (stack.Count > 0)
                        {
                            displayTextRun.Add(stack.Pop());
                        }
                        displayTextRun.Add(run);
                    }
                    else
                    {
                        // LTR runs wait on the stack until an RTL run or the end of the line.
                        previousRunRTL = false;
                        run.DisplayDirectionRTL = false;
                        stack.Push(run);
                    }
                }
            }
            while (stack.Count > 0) {
                displayTextRun.Add(stack.Pop());
            }
            return displayTextRun;
        }

        /// <summary>
        /// Produces display order for the whole text, line by line, and keeps each new-line run in
        /// place after its line.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal List<TextRun> GetDisplayTextRuns()
        {
            // Both lists are sized to the logical run count, because reordering only permutes the
            // runs and never adds any.
            List<TextRun> displayRuns = new List<TextRun>(logicalTextRuns.Count);
            List<TextRun> buffer = new List<TextRun>(logicalTextRuns.Count);

            // update the textRunIndices value for each TextRun in logicalTextRuns.
            if (this.EditMode)
            {
                // In edit mode, startIndex becomes the running character offset, with a new line
                // counting as one character. For example, "ab", new line, "cde" gives 0, 2 and 3.
                int tempIndex = 0;
                foreach (TextRun logicalTextRun in logicalTextRuns)
                {
                    logicalTextRun.startIndex = tempIndex;
                    if (logicalTextRun.NewLine) { // it is a new line character
                        tempIndex ++;
                    }
                    else {
                        tempIndex += logicalTextRun.String.Length; 
                    } 
                }
            }
            
            foreach (TextRun run in logicalTextRuns)
            {
                if (run.NewLine)
                {
                    // The paragraph direction is re-read for each line, but it is the same value
                    // for every line of the paragraph.
                    if (ParagraphDirection == ParagraphDirectionEnum.RightToLeft)
                    {
                        displayRuns.AddRange(GetDisplayTextRunsForRTL(buffer));
                    }
                    else
                    {
                        displayRuns.AddRange(GetDisplayTextRunForLTR(buffer));
                    }
                    // AddRange has already copied the entries, so clearing the buffer does not
                    // touch the display list.
                    buffer.Clear();
                    displayRuns.Add(run);
                }
                else
                {
                    buffer.Add(run);
                }
            }
            // The last line has no terminating new-line run, so it is reordered here.
            if (buffer.Count > 0)
            {
                if (ParagraphDirection == ParagraphDirectionEnum.RightToLeft)
                {
                    displayRuns.AddRange(GetDisplayTextRunsForRTL(buffer));
                }
                else
                {
                    displayRuns.AddRange(GetDisplayTextRunForLTR(buffer));
                }
            }
            return displayRuns;
        }

        // constructor
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WesternDisplayString() : base() {}

        // deserializer
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected WesternDisplayString(SerializationInfo info, StreamingContext context) : base()
        {
            // All stored state is read by the base class, and displayTextRuns stays null until
            // Draw or an edit rebuilds it.
            base.Deserialize(info, context);
        }

        // serializer
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The "Version" entry is written before the base data.
            info.AddValue("Version", 1);
            base.Serialize(info, context);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool EqualsTo(object obj)
        {
            // The base comparison runs inside an EqLogger scope, and the method returns
            // EqLogger.LastResult, read after the scope is disposed, not the base result directly.
            using (new EqLogger(typeof(WesternDisplayString)))
            {
                EqLogger.BaseResult = base.EqualsTo(obj);
            }
            return EqLogger.LastResult;
        }

        // Draws the display runs line by line. In edit mode the position of every
        // character is recorded per line, and the selection and the caret are rendered.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw(Graphics g, StringAlignment stringAlignment,
            PointF upperLeftDrawingPoint, PointF upperRightDrawingPoint)
        {
            // Starting x of each line, indexed by line number. It is read to place the highlight
            // of a selected new-line character.
            List<float> prevWidthsList = new List<float>();
            // Kept for GetPosition(PointF, int), which undoes rotation about this point.
            ulDrawingPoint = upperLeftDrawingPoint;

            // This format is used only for measuring character widths. The RTL and digit settings
            // applied to it below do not reach the drawing calls, which use sf2.
            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
            sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;

            // the start of the first line depends on the alignment
            float currentX = 0;
            if (stringAlignment == StringAlignment.Near)
            {
                currentX = upperLeftDrawingPoint.X;
            }
            else
            {
                // widthDiff is the gap between the widest line and the first line. For example,
                // with a total width of 200 and a line of 150, Far starts at X + 50 and Center at
                // X + 25.
                float widthDiff = LineLengths.HorizontalTotalSize.Width - LineLengths[0].horizontal.Width;
                if (stringAlignment == StringAlignment.Far)
                {
                    currentX = upperLeftDrawingPoint.X + widthDiff;
                }
                else if (stringAlignment == StringAlignment.Center)
                {
                    currentX = upperLeftDrawingPoint.X + widthDiff / 2f;
                }
            }
            prevWidthsList.Add(currentX);

            GetMultiLingualHeightDifferences(g);
            // The tallest font height, used below as the reference for aligning baselines when
            // languages are not mixed.
            float defaultLineHeight = GetMaxFontHeight(g); // the default line heights
            float currentY = upperLeftDrawingPoint.Y;
            PointF ul = new PointF(currentX, currentY);

            // Display runs may be null after deserialization. In edit mode they are rebuilt every
            // time so that startIndex and order reflect the latest edits.
            if (displayTextRuns == null)
            {
                displayTextRuns = GetDisplayTextRuns();
            }
            if (EditMode)
            {
                displayTextRuns = GetDisplayTextRuns();
            }

            // merge adjacent display runs where possible and keep their logical char indices
            int displayRunCount = displayTextRuns.Count;
            // Adjacent display runs are merged when Merge returns a run, and a null result starts
            // a new group. disrunlist[k] and logicalCharIndicesForDisplayRuns[k] always describe
            // the same merged run. For example, "ab" with [0,1] and "c" with [2] become "abc" with
            // [0,1,2]. displayTextRuns[0] is read unconditionally, so at least one display run
            // must exist.
            List<TextRun> disrunlist = new List<TextRun>(displayRunCount);
            List<List<int>> logicalCharIndicesForDisplayRuns = new List<List<int>>();
            TextRun mergedTextRun = displayTextRuns[0];
            List<int> logicalIndicesForCurrentTextRun = new List<int>();
            logicalIndicesForCurrentTextRun.AddRange(displayTextRuns[0].charIndices);
            for (int displayTextRunIndex = 1; displayTextRunIndex < displayRunCount; displayTextRunIndex++)
            {
                TextRun tmpTextRun = mergedTextRun.Merge(displayTextRuns[displayTextRunIndex]);
                if (tmpTextRun != null)
                {
                    mergedTextRun = tmpTextRun;
                    logicalIndicesForCurrentTextRun.AddRange(displayTextRuns[displayTextRunIndex].charIndices);
                }
                else
                {
                    disrunlist.Add(mergedTextRun);
                    mergedTextRun = displayTextRuns[displayTextRunIndex];
                    logicalCharIndicesForDisplayRuns.Add(logicalIndicesForCurrentTextRun);
                    logicalIndicesForCurrentTextRun = new List<int>();
                    logicalIndicesForCurrentTextRun.AddRange(displayTextRuns[displayTextRunIndex].charIndices);
                }
            }
            disrunlist.Add(mergedTextRun);
            logicalCharIndicesForDisplayRuns.Add(logicalIndicesForCurrentTextRun);

            // stringIndex is the logical index of the current run's first character. It advances
            // by the drawn length and by one more at each new line.
            int currentLine = 0;
            int stringIndex = 0;
            List<CharPos> charPositionList = null;
            // lineChars receives each line's positions with boundaries moved to character
            // midpoints, for hit tests. lineCharsW receives a copy taken before that move, for
            // caret up and down.
            if (EditMode)
            {
                lineChars.Clear();
                lineCharsW.Clear();
                charPositionList = new List<CharPos>();
            }

            int runCount = disrunlist.Count;

            // mixed languages are aligned on the line only if both Asian and non-Asian fonts are present
            bool forMixedLanguages = false;
            // Mixed alignment applies only when the setting is non-zero and at least one run
            // starts with an Asian character and at least one does not. Runs with null or empty
            // text count as non-Asian.
            if (Settings.Current.MixedLanguageTextAlignment != 0)
            {
                Font asianFont = null;
                Font nonAsianFont = null;
                foreach (TextRun run in this)
                {
                    if (run.str != null && run.str.Length > 0 && CharType.IsCharacterAsian(run.str[0]))
                    {
                        asianFont = run.Font;
                    }
                    else
                    {
                        nonAsianFont = run.Font;
                    }
                }
                forMixedLanguages = asianFont != null && nonAsianFont != null;
            }

            for (int runIndex = 0; runIndex < runCount; runIndex++)
            {
                TextRun currentTextRun = disrunlist[runIndex];
                List<int> logicalIndices = logicalCharIndicesForDisplayRuns[runIndex];
                // Character positions of this run, keyed by logical index. Add throws if a logical
                // index appears twice in one run.
                Dictionary<int, CharPos> charsToPositions = new Dictionary<int, CharPos>(currentTextRun.str.Length);
                string drawStr = currentTextRun.str;
                PointF pos = ul;
                // Width of the whole merged run, from CalculateLinesAndMeasureString. It is zero
                // for new-line runs, so x does not advance past them.
                float currentCharWidth = currentTextRun.size.Width;
                bool alignToLine = true;

                if (currentTextRun.NewLine)
                {
                    if (EditMode)
                    {
                        // The unshifted positions are sorted with CharPos's own ordering and
                        // cloned into lineCharsW before the loop below alters them.
                        charPositionList.Sort();
                        lineCharsW.Add(currentLine, Ex.Clone(charPositionList));
                        if (charPositionList.Count == 0)
                        {
                            // An empty line gets one zero-width entry ending at the line start,
                            // so the up/down lookup finds the caret's x on that line.
                            ((List<CharPos>)lineCharsW[currentLine]).Add(new CharPos('\n', stringIndex - 1, ul.X, ul.X, false, currentTextRun.Font));
                        }
                        // Each character's span is moved to run from its own midpoint to the next
                        // character's midpoint, and LTR characters get the index after them. For
                        // example, a at [0,10] and b at [10,20] leave a at [5,15] with index + 1,
                        // so clicking in the right half of a places the caret after it. The last
                        // character keeps its span here.
                        for (int i = 0; i < charPositionList.Count - 1; i++)
                        {
                            CharPos charPos = charPositionList[i];
                            CharPos nextCharPos = charPositionList[i + 1];
                            charPos.Start = charPos.Mid;
                            charPos.End = nextCharPos.Mid;
                            if (!charPos.IsRTL)
                            {
                                charPos.Index++;
                            }
                        }
                        // This list object is still referenced by the loop below. For an empty
                        // line, the entry added at the line's end lands in lineChars too and
                        // covers every x.
                        lineChars.Add(currentLine, charPositionList);
                    }

                    // Clearing drawStr keeps the new line from adding to stringIndex at the shared
                    // update, because the increment at the line end accounts for it.
                    drawStr = "";
                    // On the last measured line, positions are already stored. Nulling the list
                    // keeps the block after the loop from storing the line again, and continue
                    // skips caret, drawing and counters.
                    if (currentLine == LineLengths.NumberLines - 1)
                    {
                        charPositionList = null;
                        continue;
                    }

                    // the start of the next line depends on the alignment
                    if (stringAlignment == StringAlignment.Near)
                    {
                        currentX = upperLeftDrawingPoint.X;
                    }
                    else
                    {
                        // The next line is aligned by its own width, using the same formula as the
                        // first line.
                        float widthDiff = LineLengths.HorizontalTotalSize.Width - LineLengths[currentLine + 1].horizontal.Width;
                        if (stringAlignment == StringAlignment.Far)
                        {
                            currentX = upperLeftDrawingPoint.X + widthDiff;
                        }
                        else if (stringAlignment == StringAlignment.Center)
                        {
                            currentX = upperLeftDrawingPoint.X + widthDiff / 2f;
                        }
                    }
                    // Moves down by the height of the line that just ended.
                    currentY += LineLengths[currentLine].horizontal.Height;
                    prevWidthsList.Add(currentX);

                    // highlight the new line character if it is selected
                    if (selectionLength > 0 &&
                        selectionStart <= stringIndex &&
                        stringIndex < selectionStart + selectionLength)
                    {
                        using (SolidBrush highLightBrush = new SolidBrush(Color.LightSteelBlue))
                        {
                            float highlightY = ul.Y;
                            float highlightHeight = LineLengths[currentLine].horizontal.Height;
                            float highlightX = prevWidthsList[currentLine];
                            if (ParagraphDirection == ParagraphDirectionEnum.RightToLeft)
                            {
                                highlightX -= 50f;
                            }
                            else
                            {
                                highlightX += LineLengths[currentLine].horizontal.Width;
                            }
                            WizDrawingUtilities.FillRectangle(g, highLightBrush,
                                new RectangleF(highlightX, highlightY, 50f, highlightHeight));
                        }
                    }
                }
                else
                {
                    float fontHeight = currentTextRun.Font.GetHeight(g);
                    int lineSpacingForThisFont = currentTextRun.Font.FontFamily.GetLineSpacing(currentTextRun.Font.Style);
                    int cellAscent = currentTextRun.Font.FontFamily.GetCellAscent(currentTextRun.Font.Style);

                    // The run moves down by the difference between line height and run height.
                    // Asian runs with a positive difference are only moved half way and marked as
                    // not line-aligned. For example, with a line of 30 and a run of 20, an Asian
                    // run moves 5 and any other run moves 10.
                    if (forMixedLanguages)
                    {
                        // the amount of height adjust for a language (font)
                        float positionAdjust = lines[currentLine].horizontal.Height - currentTextRun.size.Height;
                        if (currentTextRun.str.Length > 0 &&
                            CharType.IsCharacterAsian(currentTextRun.str[0]) &&
                            positionAdjust > 0)
                        {
                            positionAdjust /= 2f;
                            alignToLine = false;
                        }
                        pos.Y += positionAdjust;
                    }
                    else
                    {
                        // align the base lines of fonts with different heights
                        float lineHeightDiff = defaultLineHeight - fontHeight * cellAscent / lineSpacingForThisFont;
                        if (g.PageUnit == GraphicsUnit.Display)
                        {
                            pos.Y += lineHeightDiff / 0.037795275f;
                        }
                        else
                        {
                            pos.Y += lineHeightDiff;
                        }
                    }

                    // For a run displayed RTL, the drawing point moves right by the run's width,
                    // and the measuring format switches to right-to-left.
                    if (currentTextRun.DisplayDirectionRTL)
                    {
                        sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
                        pos.X += currentCharWidth;
                    }
                    else
                    {
                        sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
                    }

                    // Only runs starting with a digit are affected. Context substitutes
                    // traditional digits for RTL runs only. None moves an RTL digit run back to
                    // its left edge and measures it left to right. NativeNational always
                    // substitutes and keeps the RTL flag for RTL runs.
                    if (currentTextRun.str != null &&
                        currentTextRun.str.Length > 0 &&
                        char.IsDigit(currentTextRun.str[0]))
                    {
                        switch (Settings.Current.SystemDigitSubstitution)
                        {
                            case DigitShapes.Context:
                                if (currentTextRun.DisplayDirectionRTL)
                                {
                                    sf.SetDigitSubstitution(Settings.Current.SystemLanguageId, StringDigitSubstitute.Traditional);
                                    sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
                                }
                                break;
                            case DigitShapes.None:
                                if (currentTextRun.DisplayDirectionRTL)
                                {
                                    pos.X -= currentCharWidth;
                                    sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
                                }
                                break;
                            case DigitShapes.NativeNational:
                                sf.SetDigitSubstitution(Settings.Current.SystemLanguageId, StringDigitSubstitute.Traditional);
                                if (currentTextRun.DisplayDirectionRTL)
                                {
                                    sf.FormatFlags = StringFormatFlags.DirectionRightToLeft | StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;
                                }
                                break;
                        }
                    }

                    // keep underlined blanks visible
                    if (drawStr.Trim().Length == 0 && currentTextRun.Font.Underline)
                    {
                        drawStr = drawStr.Replace(' ', '\u00A0');
                    }

                    if (EditMode)
                    {
                        // widths of the individual chars
                        List<float> charWidths = new List<float>(currentTextRun.str.Length);
                        float prevWidth = 0f;
                        for (int i = 1; i <= currentTextRun.str.Length; i++)
                        {
                            float width = g.MeasureString(currentTextRun.str.Substring(0, i), currentTextRun.Font, 100000, sf).Width;
                            charWidths.Add(width - prevWidth);
                            prevWidth = width;
                        }

                        // LTR characters are placed left to right from ul.X. Each RTL stretch is
                        // filled right to left from its right end, and segmentStart remembers
                        // where the other direction resumes. A run that starts with an RTL
                        // character starts at its full measured right end.
                        bool inRTL = false;
                        float xPos = ul.X;
                        float segmentStart = ul.X;
                        if (drawStr.Length > 0 && CharType.IsRTL(drawStr[0]))
                        {
                            inRTL = true;
                            xPos += g.MeasureString(drawStr, currentTextRun.Font, 100000, sf).Width;
                        }

                        for (int i = 0; i < currentTextRun.str.Length; i++)
                        {
                            float charWidth = charWidths[i];
                            int logicalIndex = logicalIndices[i];
                            char currentChar = Text[logicalIndex];

                            // In a run that begins RTL, RTL characters and blanks go leftwards. At
                            // the first non-RTL character, xPos steps left over that whole non-RTL
                            // stretch, and the stretch is then laid rightwards from that left
                            // edge.
                            if (CharType.IsRTL(drawStr[0]))
                            {
                                if (inRTL)
                                {
                                    if (CharType.IsRTL(currentChar) || CharType.IsBlank(currentChar))
                                    {
                                        charsToPositions.Add(logicalIndex, new CharPos(currentChar, logicalIndex, xPos - charWidth, xPos,
                                            CharType.IsRTL(currentChar), currentTextRun.Font));
                                        xPos -= charWidth;
                                    }
                                    else
                                    {
                                        inRTL = false;
                                        // The stretch length is tested on drawStr, while the
                                        // current character is read from Text at its logical
                                        // index.
                                        for (int k = i; k < currentTextRun.str.Length && !CharType.IsRTL(drawStr[k]); k++)
                                        {
                                            xPos -= charWidths[k];
                                        }
                                        segmentStart = xPos;
                                    }
                                }
                                // Not an else, so a character that just ended the RTL stretch is
                                // placed in this same iteration.
                                if (!inRTL)
                                {
                                    if (!CharType.IsRTL(currentChar))
                                    {
                                        charsToPositions.Add(logicalIndex, new CharPos(currentChar, logicalIndex, xPos, xPos + charWidth,
                                            false, currentTextRun.Font));
                                        xPos += charWidth;
                                    }
                                    else
                                    {
                                        // Back in RTL, the next stretch continues leftwards from
                                        // the left edge of the LTR stretch just placed.
                                        inRTL = true;
                                        xPos = segmentStart;
                                        charsToPositions.Add(logicalIndex, new CharPos(currentChar, logicalIndex, xPos - charWidth, xPos,
                                            true, currentTextRun.Font));
                                        xPos -= charWidth;
                                    }
                                }
                            }
                            else
                            {
                                // In a run that begins LTR, an RTL character makes xPos jump right
                                // past the whole RTL stretch, which is then filled leftwards. For
                                // example, at x = 30 with a stretch of 20 the jump goes to 50, the
                                // characters fill from 50 back to 30, and LTR resumes at 50.
                                if (!inRTL)
                                {
                                    if (!CharType.IsRTL(currentChar))
                                    {
                                        charsToPositions.Add(logicalIndex, new CharPos(currentChar, logicalIndex, xPos, xPos + charWidth,
                                            false, currentTextRun.Font));
                                        xPos += charWidth;
                                    }
                                    else
                                    {
                                        inRTL = true;
                                        for (int k = i; k < currentTextRun.str.Length && CharType.IsRTL(drawStr[k]); k++)
                                        {
                                            xPos += charWidths[k];
                                        }
                                        segmentStart = xPos;
                                    }
                                }
                                if (inRTL)
                                {
                                    if (CharType.IsRTL(currentChar))
                                    {
                                        charsToPositions.Add(logicalIndex, new CharPos(currentChar, logicalIndex, xPos - charWidth, xPos,
                                            true, currentTextRun.Font));
                                        xPos -= charWidth;
                                    }
                                    else
                                    {
                                        inRTL = false;
                                        xPos = segmentStart;
                                        charsToPositions.Add(logicalIndex, new CharPos(currentChar, logicalIndex, xPos, xPos + charWidth,
                                            false, currentTextRun.Font));
                                        xPos += charWidth;
                                    }
                                }
                            }
                        }

                        // The dictionary's value order does not matter, because the line's list is
                        // sorted when the line is closed.
                        charPositionList.AddRange(charsToPositions.Values);
                    }
                }

                // A selectionStart of -1 turns off both the highlight and the caret for this run.
                if (selectionStart != -1)
                {
                    // only render highlight if that part of the string is in the selected range
                    if (selectionLength != 0)
                    {
                        // A negative length selects backwards. For example, start 10 and length -3
                        // give the range [7, 10).
                        int selectionFrom, selectionTo;
                        if (selectionLength > 0)
                        {
                            selectionFrom = selectionStart;
                            selectionTo = selectionStart + selectionLength;
                        }
                        else
                        {
                            selectionFrom = selectionStart + selectionLength;
                            selectionTo = selectionStart;
                        }

                        int runEnd = stringIndex + drawStr.Length;
                        // The overlap test is coarse, and each character is then checked
                        // individually. Only characters with recorded positions are painted, which
                        // happens in edit mode.
                        if (selectionTo > stringIndex && selectionFrom <= runEnd)
                        {
                            Line lineToDraw = LineLengths[currentLine];
                            float highlightHeight = lineToDraw.horizontal.Height;
                            float highlightY = ul.Y;
                            using (SolidBrush highLightBrush = new SolidBrush(Color.LightSteelBlue))
                            {
                                for (int i = 0; i < drawStr.Length; i++)
                                {
                                    int charIndex = logicalIndices[i];
                                    if (charIndex >= selectionFrom &&
                                        charIndex < selectionTo &&
                                        charsToPositions.ContainsKey(charIndex))
                                    {
                                        WizDrawingUtilities.FillRectangle(g, highLightBrush,
                                            new RectangleF(charsToPositions[charIndex].Start, highlightY,
                                                charsToPositions[charIndex].Width, highlightHeight));
                                    }
                                }
                            }
                        }
                    }

                    // if selectionStart and CurPos are the same for RTL we always display the cursor after the
                    // selected text, therefore the code below works for both RTL and LTR cases
                    // This part of code renders Caret's pos in edit mode.
                    bool drawCaret = false;
                    float xOffset = 0;
                    // The caret sits at the moving end of the selection.
                    int curPos = selectionStart + selectionLength;
                    // At the run's first index, the caret goes to the line start on an empty line.
                    // Otherwise it goes to that character's logical start, which is its right edge
                    // when the character is RTL.
                    if (curPos == stringIndex)
                    {
                        if (charPositionList.Count == 0)
                        {
                            xOffset = ul.X;
                            drawCaret = true;
                        }
                        else if (!currentTextRun.NewLine && charsToPositions.ContainsKey(curPos))
                        {
                            xOffset = charsToPositions[curPos].IsRTL
                                ? charsToPositions[curPos].End
                                : charsToPositions[curPos].Start;
                            drawCaret = true;
                        }
                    }
                    else
                    {
                        // Otherwise the caret follows character curPos - 1. It sits at the left
                        // edge for RTL, at the edge that fits the paragraph direction for a blank,
                        // and at the right edge for anything else. Runs that do not hold that
                        // character draw no caret.
                        int previousIndex = curPos - 1;
                        if (charsToPositions.ContainsKey(previousIndex))
                        {
                            if (charsToPositions[previousIndex].IsRTL)
                            {
                                xOffset = charsToPositions[previousIndex].Start;
                            }
                            else if (CharType.IsBlank(Text[previousIndex]))
                            {
                                if (ParagraphDirection == ParagraphDirectionEnum.RightToLeft)
                                {
                                    xOffset = charsToPositions[previousIndex].Start;
                                }
                                else
                                {
                                    xOffset = charsToPositions[previousIndex].End;
                                }
                            }
                            else
                            {
                                xOffset = charsToPositions[previousIndex].End;
                            }
                            drawCaret = true;
                        }
                    }

                    if (drawCaret)
                    {
                        float caretY = ul.Y;
                        Line lineToDraw = LineLengths[currentLine];
                        float caretHeight = lineToDraw.horizontal.Height;
                        using (Pen pen = new Pen(Color.DarkSlateBlue, 10f))
                        {
                            g.DrawLine(pen, new PointF(xOffset, caretY), new PointF(xOffset, caretY + caretHeight));
                        }
                    }
                }

                // The drawing format carries none of the direction or digit settings applied to sf
                // above.
                StringFormat sf2 = new StringFormat(StringFormat.GenericTypographic);
                sf2.FormatFlags = sf2.FormatFlags | StringFormatFlags.NoClip;
                //no clipping in textbox

                using (SolidBrush brush = new SolidBrush(EditMode ? Color.FromKnownColor(KnownColor.WindowText) : currentTextRun.color.Color))
                {
                    if (EditMode)
                    {
                        // In edit mode each character is drawn alone at its computed start, so
                        // what is seen matches the spans used for hit tests. This indexing assumes
                        // the run's logical indices are contiguous from logicalIndices[0].
                        if (currentTextRun.NewLine)
                        {
                            WizDrawingUtilities.DrawString(g, " ", currentTextRun.Font, brush, pos, sf2, false);
                        }
                        else if (logicalIndices.Count > 0)
                        {
                            int startIndex = logicalIndices[0];
                            for (int i = 0; i < currentTextRun.str.Length; i++)
                            {
                                WizDrawingUtilities.DrawString(g, currentTextRun.str[i].ToString(), currentTextRun.Font, brush,
                                    new PointF(charsToPositions[i + startIndex].Start, pos.Y), sf2, false);
                            }
                        }
                    }
                    else
                    {
                        // The final flag asks for line alignment when languages are mixed. It is
                        // set for a line-aligned non-Asian run or a half-shifted Asian run.
                        string textToDraw = currentTextRun.NewLine ? " " : drawStr;
                        WizDrawingUtilities.DrawString(g, textToDraw, currentTextRun.Font, brush, pos, sf2,
                            forMixedLanguages &&
                            ((alignToLine && !CharType.IsCharacterAsian(textToDraw[0])) || (!alignToLine && CharType.IsCharacterAsian(textToDraw[0]))));
                    }
                }

                // Advances by the run's measured width. New-line runs have size zero, so they add
                // nothing here.
                currentX += currentCharWidth;
                ul = new PointF(currentX, currentY);
                stringIndex += drawStr.Length;

                // if we are at the end of a line
                if (currentTextRun.NewLine)
                {
                    if (EditMode)
                    {
                        // An empty line's stored list gets one entry spanning all x values, so any
                        // click on that line returns the new line's own index.
                        if (charPositionList.Count == 0)
                        {
                            charPositionList.Add(new CharPos('\n', stringIndex, float.MinValue, float.MaxValue, false, currentTextRun.Font));
                        }

                        charPositionList = new List<CharPos>();
                    }
                    currentLine++;
                    // Counts the new-line character itself in the logical index.
                    stringIndex++;
                }
            }

            // Closes the final line, the one not ended by a new-line run, with the same midpoint
            // shift.
            if (EditMode && charPositionList != null)
            {
                charPositionList.Sort();
                lineCharsW.Add(currentLine, Ex.Clone(charPositionList));
                CharPos lastCharPos = null;
                for (int i = 0; i < charPositionList.Count - 1; i++)
                {
                    CharPos charPos = charPositionList[i];
                    lastCharPos = charPositionList[i + 1];
                    charPos.Start = charPos.Mid;
                    charPos.End = lastCharPos.Mid;
                    if (!charPos.IsRTL)
                    {
                        charPos.Index++;
                    }
                }
                // The final character also starts at its midpoint and always takes the index after
                // it, whatever its direction, so a click past its middle puts the caret at the
                // end.
                if (lastCharPos != null)
                {
                    lastCharPos.Start = lastCharPos.Mid;
                    lastCharPos.Index++;
                }
                lineChars.Add(currentLine, charPositionList);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetPosition(bool up)
        {
            // Starts from the caret at the moving end of the selection, and returns it unchanged
            // when there is no line to move to.
            int returnPos = selectionStart + selectionLength;
            int currentLine;
            float posX = -1;
            List<CharPos> charChar;
    
            if (lines.NumberLines <= 1) {
                return returnPos;
            }
            currentLine = 0;
            while (currentLine < lines.NumberLines) {
                // Searches the unshifted spans for the caret's x. A character whose index equals
                // the caret gives its start, and the character before the caret gives its end.
                // Because of the posX > 0 test, an x of zero or less counts as not found, and the
                // search goes on.
                charChar = (List<CharPos>)lineCharsW[currentLine];
                int charCharCount = charChar.Count;
                int scan = 0;
                while (scan < charCharCount) {
                    CharPos tmpChar = charChar[scan];
                    if (tmpChar.Index == returnPos) {
                        posX = tmpChar.Start;
                    }
                    else if (tmpChar.Index+1 == returnPos ) {
                        posX = tmpChar.End;
                    }
                    
                    if (posX > 0) {
                        List<CharPos> destList = null;
                        CharPos left = null;
                        CharPos charPos;
                        // get the specified line
                        if (up) {
                            if (currentLine == 0) {
                                return returnPos;
                            }
                            // The target line uses the midpoint-shifted spans, so the nearest
                            // boundary is chosen. Moving up from the first line or down from the
                            // last one keeps the caret.
                            destList = lineChars[currentLine - 1];
                        }
                        else {
                            if (currentLine == lines.NumberLines - 1) {
                                return returnPos;
                            }
                            destList = lineChars[currentLine + 1];
                        }
                        
                        foreach (CharPos pos in destList) {
                            charPos = pos;
                            // For example, with caret x = 42 and target spans [30,45] index 5 and
                            // [45,60] index 6, the result is 5. An x left of a span returns the
                            // neighbouring index, one less for LTR and one more for RTL.
                            if (posX >= charPos.Start && posX <= charPos.End) {
                                return charPos.Index; 
                            }
                            if (posX < charPos.Start) {
                                return charPos.IsRTL
                                    ? charPos.Index + 1
                                    : charPos.Index - 1;
                            }
                            left = charPos;
                        }

                        if(left != null) 
                            // for some reason the line start depends on the direction of it
                        {
                            // Past every span, the caret goes to the end of the last character:
                            // its own index for RTL or the next index for LTR.
                            return left.IsRTL
                                ? left.Index
                                : left.Index + 1;
                        }
                    }
                    scan++;
                }
                currentLine++;
            }
            return returnPos;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetPosition(PointF pt, int rotation)
        {
            // Rotates the point back by the drawing rotation about ulDrawingPoint. For example,
            // with rotation 90, a point 10 below the origin maps to 10 right of it and level with
            // it.
            double angleInRadians = -rotation * Math.PI / 180.0;
            double cos = Math.Cos(angleInRadians);
            double sin = Math.Sin(angleInRadians);
            PointF center = this.ulDrawingPoint;
            PointF end = pt;
            PointF newLoc = new PointF();

            newLoc.X = (float)(cos * (end.X - center.X) - sin * (end.Y - center.Y) + center.X);
            newLoc.Y = (float)(sin * (end.X - center.X) + cos * (end.Y - center.Y) + center.Y);
            // Offset below the first line's top. Points above it are clamped to 0, so they hit the
            // first line.
            float distance = newLoc.Y - this.ulDrawingPoint.Y;
            distance = distance < 0 ? 0 : distance;
            float xPos = newLoc.X;
            float lineStart = 0.0f;

            for(int currentLine = 0; currentLine < lines.NumberLines; currentLine++){
                Line lineToProcess = lines[currentLine];
                float lineHeight = lineToProcess.horizontal.Height;
                if (currentLine == lines.NumberLines - 1) // The last line is always one point short
                {
                    lineHeight *= 2;
                }
                // Lines are stacked by their heights from LineLengths, and the last line's band is
                // doubled.
                if (lineStart <= distance && distance < lineStart + lineHeight)
                {
                    // Returns -1 when an edit-mode Draw has not yet recorded spans for every line.
                    if (lineChars.Count < lines.NumberLines)
                    {
                        return -1;
                    }

                    List<CharPos> pos = lineChars[currentLine];
                    int max = pos.Count;
                    int scan = 0;
                    while (scan < max)
                    {
                        CharPos charPos = pos[scan];
                        // Spans are contiguous after Draw's midpoint shift, so most points fall
                        // inside one span. A point in a gap returns -1 once the remaining lines
                        // fail the height test.
                        if (xPos >= charPos.Start && xPos <= charPos.End)
                        {
                            return charPos.Index;
                        }
                        // Left of the first span: the index before it for LTR, or after it for
                        // RTL.
                        if (scan == 0 && xPos < charPos.Start)
                        {
                            if (!charPos.IsRTL)
                            {
                                return charPos.Index - 1;
                            }
                            else
                            {
                                return charPos.Index + 1;
                            }
                        }
                        // Right of the last span: after it for LTR, or its own index for RTL.
                        if (scan == max - 1 && (xPos > charPos.End))
                        {
                            if (!charPos.IsRTL)
                            {
                                return charPos.Index + 1;
                            }
                            else
                            {
                                return charPos.Index;
                            }
                        }
                        scan++;
                    }
                }
                lineStart += lineHeight;
            }
            return -1;
        }

        // This method measures each TextRun of this particular DisplayString object
        // and calculates the sizes of its lines.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void CalculateLinesAndMeasureString(Graphics g, StringAlignment stringAlign)
        {
            // Uses the same measuring format as Draw, so stored sizes and per-character widths
            // agree.
            StringFormat sf = new StringFormat(StringFormat.GenericTypographic);
            sf.FormatFlags = StringFormatFlags.MeasureTrailingSpaces | StringFormatFlags.NoClip;

            LineLengths = new Lines(5);
            float tmpLeft = 0;
            float tmpHeight = 0;
            bool calcDrawingPoints = true;
            int max = RunsLength;
            // A text made only of blanks in a single run is measured as one space and gives one
            // line.
            if (max == 1 && (this[0].str.Trim().Length == 0 || this[0].str == " "))
            {
                TextRun run = this[0];
                SizeF sizeF = g.MeasureString(" ", run.Font, 100000, sf);
                run.size = sizeF;
                LineLengths.Add(new Line { horizontal = sizeF, vertical = new SizeF(0, 0) });
                return;
            }
            for (int i = 0; i < max; i++)
            {
                TextRun currentTextRun = this[i];
                // An empty run gets zero size and clears the flag. A new line that follows it then
                // records a space-sized line instead of the accumulated width.
                if (currentTextRun.str == "") {
                    calcDrawingPoints = false;
                    currentTextRun.size = new SizeF(0, 0);
                    continue;
                }
                if (currentTextRun.NewLine)
                {
                    // A line with measured text records its summed width and tallest run height. A
                    // line with nothing measured since the last new line still takes one space's
                    // height, and in edit mode a width of 1.
                    if (calcDrawingPoints)
                    {
                        LineLengths.Add(new Line { horizontal = new SizeF(tmpLeft, tmpHeight), vertical = new SizeF(0, 0) });
                    }
                    else
                    {
                        // an empty line still takes the height of its font
                        Line emptyLine = new Line();
                        emptyLine.horizontal = g.MeasureString(" ", currentTextRun.Font, 100000, sf);
                        if (EditMode)
                        {
                            emptyLine.horizontal = new SizeF(1, emptyLine.horizontal.Height);
                        }
                        emptyLine.vertical = new SizeF(0, 0);
                        LineLengths.Add(emptyLine);
                    }
                    tmpLeft = 0;
                    tmpHeight = 0;
                    // New-line runs get zero size, so Draw does not advance x past them.
                    currentTextRun.size = new SizeF(0, 0);
                    calcDrawingPoints = false;
                }
                else
                {
                    // Width accumulates across the line, while height keeps only the tallest run.
                    calcDrawingPoints = true;
                    // Measure the text's size
                    SizeF tmpbounds = g.MeasureString(currentTextRun.str, currentTextRun.Font, 100000, sf);
                    currentTextRun.size = tmpbounds;
                    if (tmpbounds.Height > tmpHeight)
                    {
                        tmpHeight = tmpbounds.Height;
                    }
                    tmpLeft += tmpbounds.Width;
                }
            }
            // Records the last line when the text does not end with a new line.
            if (calcDrawingPoints)
            {
                LineLengths.Add(new Line { horizontal = new SizeF(tmpLeft, tmpHeight), vertical = new SizeF(0, 0) });
            }

            if (max > 0) {
                TextRun lastTextRun = this[max - 1];
                if (lastTextRun.NewLine && EditMode)
                {
                    // this handles the case where the text ends in a new line character
                    // it will put the new line character on a new line rather than at the end
                    // of the previous line
                    LineLengths.Add(new Line { horizontal = g.MeasureString("@", lastTextRun.Font, 100000, sf), vertical = new SizeF(0, 0) });
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetText(String text, String nonCJKVFontFamily, String cjkvFontFamily, float fontSizeInPoints,
            FontStyle style, WizColor color)
        {
            // The two family names arrive in the opposite order to SetupTextRuns's parameters and
            // are passed by meaning, CJKV family first.
            SetupTextRuns(text, color, cjkvFontFamily, nonCJKVFontFamily, fontSizeInPoints, style);
        }

        public override SizeF StringSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Reflects the most recent CalculateLinesAndMeasureString call.
                return LineLengths.HorizontalTotalSize;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void SetupTextRuns(string text, WizColor color, string cjkvFamily, string nonCJKVFamily,
            float fontSizeInPoints, FontStyle style)
        {
            // The base builds the logical runs first, so the automatic paragraph direction is
            // judged from the new text before the brace step and the reordering.
            base.SetupTextRuns(text, color, cjkvFamily, nonCJKVFamily, fontSizeInPoints, style);
            SetDirectionForBraces(ParagraphDirection == ParagraphDirectionEnum.RightToLeft);
            // Display order is rebuilt last, after both earlier steps have changed the runs.
            displayTextRuns = GetDisplayTextRuns();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override Object Clone()
        {
            // Each logical run and the line table are cloned, so the copy shares no runs with the
            // original. Its display order is rebuilt from its own runs.
            WesternDisplayString copy;
            copy = new WesternDisplayString();
            for (int i = 0; i < logicalTextRuns.Count; i++) {
                copy.logicalTextRuns.Add((TextRun)this[i].Clone());
            }
            copy.lines = (Lines)lines.Clone();
            // Copies the raw field, so a copy of an automatically detected string stays automatic.
            copy.paragraphDirection = paragraphDirection;
            copy.displayTextRuns = copy.GetDisplayTextRuns();
            // The selection is copied, but ulDrawingPoint is not, so rotated hit tests on the copy
            // are measured from its default point until it is drawn.
            copy.selectionStart = selectionStart;
            copy.selectionLength = selectionLength;
            return copy;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void SplitTextRun(int index, int internalPos)
        {
            base.SplitTextRun(index, internalPos);
            // displayTextRuns holds run objects in display order, so any change to the logical
            // runs requires this rebuild.
            displayTextRuns = GetDisplayTextRuns();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void CombineSplitTextRuns(int index)
        {
            base.CombineSplitTextRuns(index);
            // As after a split, the display order is rebuilt from the changed logical runs.
            displayTextRuns = GetDisplayTextRuns();
        }
    }

}
