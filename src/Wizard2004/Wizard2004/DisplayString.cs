using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;
using SYROREL.Utils;

namespace Wizard2004
{
    /// <summary>
    /// Base for styled label text. Runs are kept in logical order in logicalTextRuns, and each run
    /// carries one colour, one font and the family name it was built with. The lines field holds
    /// the measured layout, so it is stale until CalculateLinesAndMeasureString runs again after
    /// the runs change.
    /// </summary>
    [System.Serializable]
    public abstract class DisplayString : IDisplayString, System.ICloneable, IEnumerable
    {
        /// <summary>
        /// Per-line character positions, keyed by line index. GetLine reads keys 0 to Count-1, so
        /// the keys must be contiguous from zero.
        /// </summary>
        protected System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CharPos>> lineChars = new Dictionary<int, List<CharPos>>();
        protected System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<CharPos>> lineCharsW = new Dictionary<int, List<CharPos>>();

        internal ArrayList logicalTextRuns;
        internal Lines lines;

        /// <summary>
        /// A value of -1 means no selection, and EditMode reports false in that state.
        /// </summary>
        protected int selectionStart = -1;
        protected int selectionLength;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected DisplayString()
        {
            logicalTextRuns = new ArrayList();
        }

        public abstract object Clone();

        /// <summary>
        /// Measures the display string with the font associated with it and calculates the lines and their lengths.
        /// Memeber function FontSizeInPoints, memeber function SetText or set function FontSizeInPoints must called before calling this function.
        /// Measurement unit PageUnit of the Graphics Object g (g.PageUnit) must be Point, and the default page unit is Display.
        /// </summary>
        /// <param name="g">The Graphics Object g where the string will be drawn.</param>
        /// <param name="stringAlign">String Alignment inside the Display String.</param>
        public abstract void CalculateLinesAndMeasureString(Graphics g, StringAlignment stringAlign);

        public abstract void Draw(Graphics g, StringAlignment stringAlignment, PointF upperLeftDrawingPoint, PointF upperRightDrawingPoint);

        /// <summary>
        /// Gets the measured size of the display string.
        /// </summary>
        public abstract SizeF StringSize
        {
            get;
        }

        /// <summary>
        /// Gets the character position at the given point.
        /// </summary>
        public abstract int GetPosition(PointF pt, int rotation);

        /// <summary>
        /// Gets the character position one line up or down.
        /// </summary>
        public abstract int GetPosition(bool up);

        /// <summary>
        /// Rebuilds the runs from plain text. Each character gets the Asian font or the Western
        /// font according to CharType.IsCharacterAsian. Any earlier runs are discarded, not merged.
        /// </summary>
        internal virtual void SetupTextRuns(string text, WizColor color, string cjkvFamily, 
            string nonCJKVFamily, float fontSizeInPoints, FontStyle style)
        {
            logicalTextRuns = new ArrayList();

            Font fontNonComplex = Settings.Current.GetFont(nonCJKVFamily, fontSizeInPoints, style);
            Font fontComplex = Settings.Current.GetFontAsian(cjkvFamily, fontSizeInPoints, style);

            #region Updating Display String
            TextRun tr = null;
            // Empty text still yields one empty run, so RunsLength is never zero after this path
            // when a Western font is found. If that font lookup returns null, the list stays empty
            // and the loop below does nothing.
            if (text.Length == 0 && fontNonComplex != null) //support word equations which have empty text
            {
                tr = new TextRun(color, fontNonComplex, "", fontNonComplex.FontFamily.Name);
                logicalTextRuns.Add(tr);
                return;
            }

            string s = text;

            // The run under construction is passed by ref, so AddCharToDisplayString can close it
            // and start a new one at breaks, braces and attribute changes.
            for (int i = 0; i < s.Length; i++)
            {
                char c = s[i];
                Font font;
                if (CharType.IsCharacterAsian(c))
                    font = fontComplex;
                else
                    font = fontNonComplex;
                // This throws if the chosen font lookup returned null while the text holds a
                // character needing that font.
                AddCharToDisplayString(ref tr, c, font, color, font.FontFamily.Name);
            }
            #endregion
        }

        /// <summary>
        /// Splits the text run at the given index into the text before the position, a separator run and the text after it.
        /// </summary>
        /// <param name="i">Index of the text run to split.</param>
        /// <param name="internalPos">Character position inside the run where it is split.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void SplitTextRun(int i, int internalPos)
        {
            // Replaces run i with three runs: the text before internalPos, a fixed separator run,
            // and the text after it. All three copy the original colour, font and family.
            // RunsLength grows by two, so indices of later runs shift by two. internalPos must be
            // between 0 and the run length, and either side may end up empty. For example,
            // splitting "Hello" at 2 gives "He", the separator, and "llo".
            TextRun tr = this[i];
            int length = tr.str.Length;
            string before = tr.str.Substring(0, internalPos);
            string after = tr.str.Substring(internalPos, length - internalPos);

            TextRun beforeRun = new TextRun(tr.color, tr.Font, before, tr.fontFamily);
            TextRun separatorRun = new TextRun(tr.color, tr.Font, "SPLIT_PLACEHOLDER", tr.fontFamily);
            TextRun afterRun = new TextRun(tr.color, tr.Font, after, tr.fontFamily);

            logicalTextRuns.RemoveAt(i);
            logicalTextRuns.Insert(i, beforeRun);
            logicalTextRuns.Insert(i + 1, separatorRun);
            logicalTextRuns.Insert(i + 2, afterRun);
        }

        /// <summary>
        /// Combines the runs created by SplitTextRun back into one run.
        /// </summary>
        /// <param name="i">Index of the first of the three split runs.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal virtual void CombineSplitTextRuns(int i)
        {
            // Expects runs i, i+1 and i+2 to be a triple produced by SplitTextRun. The middle run
            // is dropped, the outer two are joined, and the attributes of the first are kept.
            // RunsLength shrinks by two.
            TextRun first = this[i];
            TextRun last = this[i + 2];
            string combined = first.str + last.str;
            TextRun tr = new TextRun(first.color, first.Font, combined, first.fontFamily);

            // Each RemoveAt(i) shifts the next run down into slot i, so three removals at the same
            // index delete the whole triple.
            logicalTextRuns.RemoveAt(i);
            logicalTextRuns.RemoveAt(i);
            logicalTextRuns.RemoveAt(i);
            logicalTextRuns.Insert(i, tr);
        }

        /// <summary>
        /// Only runs whose first character is a brace are touched. AddCharToDisplayString gives
        /// each brace its own run, so this reaches every brace.
        /// </summary>
        internal void SetDirectionForBraces(bool displayDirectionRTL)
        {
            // Set the directions of all braces in the display textrun for the logical textrun.
            foreach (TextRun displayTextRun in logicalTextRuns)
                if (displayTextRun.str != null && displayTextRun.str.Length > 0 &&
                    CharType.IsCharacterBrace(displayTextRun.str[0]))
                    displayTextRun.DisplayDirectionRTL = displayDirectionRTL;
        }
        /// <summary>
        /// Check equality of Logical text runs, attributes are checked.
        /// </summary>
        /// <param name="obj">Object to check for equality.</param>
        /// <returns>Returns true if objects are same.</returns>
        public override bool Equals(object obj)
        {
            // Compares runs pairwise by colour, font and text. Font has no == overload, so the
            // font test compares references: equal-looking fonts that are separate instances count
            // as different. Lines are not compared here.
            DisplayString ds;
            if (obj == null)
                return false;
            if (!(obj is DisplayString))
                return false;
            ds = (DisplayString)obj;

            if (RunsLength != ds.RunsLength)
                return false;

            for (int i = 0; i < RunsLength; i++)
            {
                if (this[i].color != ds[i].color)
                    return false;
                if (this[i].Font != ds[i].Font)
                    return false;
                if (this[i].str != ds[i].str)
                    return false;
            }
            return true;
        }
        // override GetHashCode to remain consistent with the Equals method - which we have overridden
        /// <summary>
        /// Generates a hashcode for the DisplayString. Consistent with the equals function.
        /// </summary>
        /// <returns>Hashcode as an int.</returns>
        public override int GetHashCode()
        {
            //All the information needed for a draw is stored in the LogicalTextRun and the Lines objects
            return logicalTextRuns.GetHashCode();
        }

        /// <summary>
        /// IEnumerable interface
        /// Returns the enumerator over all Logical text run Objects.
        /// </summary>
        /// <returns>Returns the enumerator. Loop over it to enumerate.</returns>
        public IEnumerator GetEnumerator()
        {
            return new DisplayStringEnumerator(this);
        }

        /// <summary>
        /// Sets the Logical text run to the text run specified. Must specify fontSizeInPoints, and fontFamily.
        /// </summary>
        /// <param name="text">String of character structure.</param>
        /// <param name="nonCJKVFontFamily">FontFamilyString.</param>
        /// <param name="cjkvFontFamily">FontFamilyString.</param>
        /// <param name="fontSizeInPoints">Value representing FontSize.</param>
        /// <param name="style">FontStyle enumerator controlling font properties.</param>
        /// <param name="color">Controls font Color for Logical run.</param>
        public abstract void SetText(string text, string nonCJKVFontFamily, string cjkvFontFamily, float fontSizeInPoints, FontStyle style, WizColor color);

        // SERIALIZE / DE-SERIALIZE

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void Serialize(SerializationInfo info, StreamingContext context)
        {
            // Writes a format version of 1 along with the runs and lines. Deserialize reads only
            // the runs and lines by these key names, so renaming a key breaks loading of stored
            // data.
            info.AddValue("FORMATVERSION", 1);
            info.AddValue("LogicalTextRun", logicalTextRuns);
            info.AddValue("Lines", lines);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void Deserialize(SerializationInfo info, StreamingContext context)
        {
            // lineChars and lineCharsW are not serialized and come back empty, so they must be
            // rebuilt by measuring before anything reads them.
            logicalTextRuns = (ArrayList)info.GetValue("LogicalTextRun", typeof(ArrayList));
            lines = (Lines)info.GetValue("Lines", typeof(Lines));
        }
        /// <summary>
        /// Check equality of logical text runs and lines.
        /// </summary>
        /// <param name="obj">Object to check for equality.</param>
        /// <returns>Returns true if objects are same.</returns>
        public virtual bool EqualsTo(object obj)
        {
            // If obj is not a DisplayString, ds is null and the field access below throws.
            DisplayString ds = obj as DisplayString;

            EqLogger eqLogger = new EqLogger(typeof(DisplayString));
            try
            {
                EqLogger.Log("logicalTextRuns", logicalTextRuns, ds.logicalTextRuns);
                EqLogger.Log("lines", lines, ds.lines);
            }
            finally
            {
                if (eqLogger != null)
                    ((IDisposable)eqLogger).Dispose();
            }
            // The result is whatever the logger recorded last, after both fields were logged.
            return EqLogger.LastResult;
        }

        /// <summary>
        /// Check equality of the text, or else of each logical text run.
        /// </summary>
        /// <param name="ds">DisplayString to compare with.</param>
        /// <param name="isLabelWordWrapped">True if the label is word wrapped.</param>
        /// <returns>Returns true if the display strings are the same.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool EqualsTo(DisplayString ds, bool isLabelWordWrapped)
        {
            // Identical concatenated text counts as equal even when formatting differs. Only when
            // the text differs are the runs compared one by one, including the word-wrap rule of
            // TextRun.EqualsTo.
            if (ds.Text == Text)
                return true;

            if (ds.logicalTextRuns.Count != logicalTextRuns.Count)
                return false;

            for (int i = 0; i < logicalTextRuns.Count; i++)
            {
                TextRun lTextRun = this[i];
                TextRun otherTextRun = ds[i];
                if (!lTextRun.EqualsTo(otherTextRun, isLabelWordWrapped))
                    return false;
            }
            return true;
        }

        public Dictionary<int, List<CharPos>> LineChars
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return lineChars; }
        }
        public Dictionary<int, List<CharPos>> LineCharsW
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return lineCharsW; }
        }

        /// <summary>
        /// Updates a Display Line vector with the Char Positions
        /// Check variable name for more detail on which display line 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public List<CharPos> GetLine()
        {
            // Flattens all lines into one list and drops the stored '\n' characters. After each
            // line except the last, it adds a '\n' entry cloned from that line's last character,
            // so the break takes that position. For example, lines "ab" and "c" give a, b, '\n',
            // c.
            List<CharPos> charPos = new List<CharPos>();
            int len = LineChars.Count;
            for (int i = 0; i < len; i++)
            {
                for (int j = 0; j < LineChars[i].Count; j++)
                {
                    if (LineChars[i][j].Char != '\n')
                        charPos.Add(LineChars[i][j]);
                }
                if (i < len - 1)
                {
                    // An empty line that is not the last one makes this index -1, which throws.
                    CharPos cp = (CharPos)LineChars[i][LineChars[i].Count - 1].Clone();
                    cp.Char = '\n';
                    charPos.Add(cp);
                }
            }
            return charPos;
        }
        // END SERIALIZE / DE-SERIALIZE

        #region Public Methods
        /// <summary>
        /// Checks object equality.
        /// </summary>
        /// <param name="a">String.</param>
        /// <param name="b">String.</param>
        /// <returns>Returns true if equal.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool Equals(object a, object b)
        {
            // Throws InvalidCastException if a is not a DisplayString. A null b reaches Equals and
            // returns false.
            if (a == null)
                return false;
            return ((DisplayString)a).Equals(b);
        }

        /// <summary>
        /// Find the color in the parameter specified palette which has the r,g,b values of the color parameter.
        /// </summary>
        /// <param name="clr">A color whose r,g,b values will be found in the specified palette</param>
        /// <param name="palette">A palette as WizardColors object which will searched for r,g,b values specified</param>
        /// <returns>Returns the Wizardcolor object which corresponds to the color in the palette</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected static WizColor FindColorInPalette(System.Drawing.Color clr, WizardColors palette)
        {
            // The match is by RGB value only. A colour missing from the palette raises an
            // exception, never a null return.
            WizColor c = palette.GetByRGB(clr);
            if (c != null)
                return c;
            else throw new System.ApplicationException("Palette does not contain color " + clr.Name);
        }

        /// <summary>
        /// Gets the logical text run at the given index.
        /// </summary>
        /// <param name="index">Index of the text run.</param>
        public TextRun this[int index]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return (TextRun)logicalTextRuns[index]; }
        }

        /// <summary>
        /// Get the DisplayString Runs length.
        /// </summary>
        public int RunsLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return logicalTextRuns.Count; }
        }

        /// <summary>
        /// Get the character count of the logical textrun array.
        /// </summary>
        public int CharacterLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                int numChars = 0;
                foreach (TextRun lTextRun in this)
                    numChars += lTextRun.str.Length;
                return numChars;
            }
        }

        /// <summary>
        /// Returns the concatenated values of the Logical text runs strings.
        /// </summary>
        public string Text
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                System.Text.StringBuilder res = new System.Text.StringBuilder();
                foreach (TextRun lTextRun in this)
                {
                    res.Append(lTextRun.str);
                }
                return res.ToString();
            }
        }

        /// <summary>
        /// Gets the font size of the logical text run.
        /// </summary>
        public float FontSizeInPoints
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // With no runs this reports 10. It returns NaN when runs differ in size, so
                // callers must test with float.IsNaN, because NaN never equals itself.
                if (RunsLength == 0)
                    return 10;
                else
                {
                    float fontSize = this[0].Font.SizeInPoints;
                    for (int i = 1; i < RunsLength; ++i)
                    {
                        if (this[i].Font.SizeInPoints != fontSize)
                            return Single.NaN;
                    }
                    return fontSize;
                }
            }
        }

        /// <summary>
        /// Returns if the object is in edit mode.
        /// </summary>
        public bool EditMode
        {
            // Any selectionStart other than -1, including other negative values, counts as edit
            // mode.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return !(selectionStart == -1); }
        }

        /// <summary>
        /// Set the a starting position for the selection.
        /// </summary>
        public int SelectionStart
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { selectionStart = value; }
        }

        /// <summary>
        /// Sets the character length of the selection.
        /// </summary>
        public int SelectionLength
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { selectionLength = value; }
        }

        /// <summary>
        /// Sets the color of all logical string to the specified color.
        /// </summary>
        /// <param name="color">A color to set the logical textrun specified</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetColor(WizColor color)
        {
            foreach (TextRun lTextRun in this)
            {
                lTextRun.color = color;
            }
        }

        /// <summary>
        /// Sets the font size of the logical text run.
        /// </summary>
        /// <param name="fontSizeInPoints">Size of font in points.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetFontSize(float fontSizeInPoints)
        {
            foreach (TextRun lTextRun in this)
            {
                Font oldFont = lTextRun.Font;
                // Each run keeps its family name and style. Only the size changes, through
                // FontCache.
                lTextRun.Font = FontCache.GetFont(oldFont.Name, fontSizeInPoints, oldFont.Style);
            }
        }

        /// <summary>
        /// Enlarge the font attribute of logical textRun by a specified fontSizeInPoints
        /// </summary>
        /// <param name="fontSizeInPoints">increase the font size of a Logical text run by this integer value passed.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void IncreaseFontSize(int fontSizeInPoints)
        {
            foreach (TextRun lTextRun in this)
            {
                Font oldFont = lTextRun.Font;
                // Adds points to each run's size. For example, 10 pt with an increase of 2 gives
                // 12 pt. A negative value shrinks the text.
                lTextRun.Font = FontCache.GetFont(oldFont.Name, oldFont.SizeInPoints + fontSizeInPoints, oldFont.Style);
            }
        }

        /// <summary>
        /// Enlarge the font attribute of logical textRun by a specified fontSizeInPoints
        /// </summary>
        /// <param name="fontSizeInPoints">increase the font size of a Logical text run by this integer value passed.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void IncreaseFontSize(float fontSizeInPoints)
        {
            foreach (TextRun lTextRun in this)
            {
                Font oldFont = lTextRun.Font;
                // Despite the name, this multiplies the size and truncates the result to a whole
                // point. For example, 11 pt × 1.5 = 16.5, which becomes 16 pt. A factor below 1
                // shrinks the text.
                lTextRun.Font = FontCache.GetFont(oldFont.Name, (int)(oldFont.SizeInPoints * fontSizeInPoints), oldFont.Style);
            }
        }

        /// <summary>
        /// Sets the noncomplex font family of the text run contained in the DisplayString.
        /// </summary>
        /// <param name="nonCJKVFontFamily">Non CJKV Font Family of the run.</param>
        /// <returns>True if the font family is successfully replaced.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetNonCJKVFontFamily(string nonCJKVFontFamily)
        {
            string newFontFamilyString;

            // get non CJKV font family name
            if (FontFamilySubstitution.IsFontFamilyInstalled(nonCJKVFontFamily))
                newFontFamilyString = nonCJKVFontFamily;
            else
                newFontFamilyString = FontFamilySubstitution.GetSubstituteFont(nonCJKVFontFamily);

            // check that non CJVK font family can do needed font style values
            try
            {
                // If every non-Asian run's style is available, the check passes. Any exception
                // from FontFamily or IsStyleAvailable is swallowed, and the code goes on to apply
                // the family anyway.
                System.Drawing.FontFamily fontFamily = new FontFamily(newFontFamilyString);
                foreach (TextRun lTextRun in this)
                    if ((lTextRun.str.Length > 0) && !CharType.IsCharacterAsian(lTextRun.str[0]))
                        if (!fontFamily.IsStyleAvailable(lTextRun.Font.Style))
                            return false;
            }
            catch { } // Not available, try default

            #region Replace the Non-CJKV letters with the Non CJKV font family passed in
            // make the substitution so that if not able to set one here will throw
            foreach (TextRun lTextRun in this)
            {
                // Empty runs are skipped here. Unlike the CJKV version, a null str would throw at
                // this point.
                if ((lTextRun.str.Length > 0) && !CharType.IsCharacterAsian(lTextRun.str[0]))
                {
                    Font oldFont = lTextRun.Font;
                    lTextRun.Font = FontCache.GetFont(newFontFamilyString, oldFont.SizeInPoints, oldFont.Style);
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Sets the complex font family of the text run contained in the DisplayString.
        /// </summary>
        /// <param name="cjkvFontFamily">CJKV Font Family of the run.</param>
        /// <returns>True if the font is successfully replaced.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetCJKVFontFamily(string cjkvFontFamily)
        {
            string newFontFamilyString;

            // get CJKV font family name
            if (FontFamilySubstitution.IsFontFamilyInstalled(cjkvFontFamily))
                newFontFamilyString = cjkvFontFamily;
            else
                newFontFamilyString = FontFamilySubstitution.GetSubstituteFont(cjkvFontFamily);

            // check that CJVK font family can do needed font style values
            try
            {
                // This mirrors SetNonCJKVFontFamily but touches only runs that start with an Asian
                // character, and it also guards against null strings.
                System.Drawing.FontFamily fontFamily = new FontFamily(newFontFamilyString);
                foreach (TextRun lTextRun in this)
                    if ((lTextRun.str != null) && (lTextRun.str.Length > 0) && CharType.IsCharacterAsian(lTextRun.str[0]))
                        if (!fontFamily.IsStyleAvailable(lTextRun.Font.Style))
                            return false;
            }
            catch { } // Not available, try default

            #region Replace the Asian letters with the CJKV font family passed in
            // make the substitution so that if not able to set one here will throw
            Font oldFont = null;
            foreach (TextRun lTextRun in this)
            {
                if ((lTextRun.str != null) && (lTextRun.str.Length > 0) && CharType.IsCharacterAsian(lTextRun.str[0]))
                {
                    oldFont = lTextRun.Font;
                    lTextRun.Font = FontCache.GetFont(newFontFamilyString, oldFont.SizeInPoints, oldFont.Style);
                }
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Get the font family name of the first run.
        /// </summary>
        public string IsAllSameFontFamily
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Null means either no text or mixed families. The value comes from the fontFamily
                // string stored on each run, not from Font.FontFamily.
                if (Text == "" || RunsLength == 0)
                    return null;

                string fontFamily = this[0].fontFamily;
                foreach (TextRun lTextRun in this)
                {
                    if (String.Compare(lTextRun.fontFamily, fontFamily) != 0)
                        return null;
                }

                return fontFamily;
            }
        }

        /// <summary>
        /// Get the Asian font family of the first run.
        /// </summary>
        public string IsAllSameAsianFontFamily
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the Asian family shared by all Asian runs, null if they differ, and an
                // empty string when there are no Asian runs at all.
                if ((string.IsNullOrEmpty(Text)) || (RunsLength == 0))
                    return null;

                string fontFamily = "";

                foreach (TextRun lTextRun in this)
                {
                    // An empty run makes str[0] throw. This is reached only when other runs supply
                    // non-empty text.
                    if (CharType.IsCharacterAsian(lTextRun.str[0]))
                    {
                        if (fontFamily != "" && String.Compare(lTextRun.fontFamily, fontFamily) != 0)
                            return null;
                        if (fontFamily == "")
                            fontFamily = lTextRun.fontFamily;
                    }
                }
                return fontFamily;
            }
        }


        /// <summary>
        /// Gets if the Asian characters exist in the logical text run.
        /// </summary>
        public bool HasAsianCharacters
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                foreach (TextRun lTextRun in this)
                {
                    // Empty runs are skipped, so an empty-text string reports false.
                    if (lTextRun.str.Length > 0 && CharType.IsCharacterAsian(lTextRun.str[0]))
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Get the Western or the Noncomplex font family of the first run.
        /// </summary>
        public string IsAllSameWesternFontFamily
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (string.IsNullOrEmpty(Text) || RunsLength == 0)
                    return null;

                // Asian runs are skipped. The first non-Asian run fixes the family, and any later
                // non-Asian run with another family gives null. If every run is Asian, the result
                // is an empty string.
                string fontFamily = "";
                foreach (TextRun lTextRun in this)
                {
                    if (fontFamily == "" && !CharType.IsCharacterAsian(lTextRun.str[0]))
                        fontFamily = lTextRun.fontFamily;

                    // Until a Western run has been seen, fontFamily is empty, so a leading Asian
                    // run passes through continue.
                    if (CharType.IsCharacterAsian(lTextRun.str[0]) || String.Compare(lTextRun.fontFamily, fontFamily) == 0)
                        continue;
                    else
                        return null;
                }
                return fontFamily;
            }
        }

        /// <summary>
        /// Checks to see if any character in the DisplayString is labeled with
        /// the given fonts.
        /// </summary>
        /// <param name="NonCJKFontFamily">Western font family to test</param>
        /// <param name="CJKFontFamily">Complex font family to test</param>
        /// <returns>True if the given fonts match any of the characters, else
        /// false.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool IsFontFamilySameOrFromLabel(string NonCJKFontFamily, string CJKFontFamily)
        {
            string fontFamily;
            // No runs counts as a match. Otherwise every run's family must be the first run's,
            // NonCJKFontFamily or CJKFontFamily. Once a run differs from the first, the first
            // run's family must also be one of the two given ones.
            if (RunsLength == 0)
                return true;
            else
            {
                fontFamily = this[0].fontFamily;
                foreach (TextRun lTextRun in this)
                {
                    string lrtFontFamily = lTextRun.fontFamily;

                    // a run with neither the first run's nor the western font family must use the complex font family
                    if (String.Compare(lrtFontFamily, fontFamily) != 0 && String.Compare(lrtFontFamily, NonCJKFontFamily) != 0)
                    {
                        if (String.Compare(lrtFontFamily, CJKFontFamily) != 0)
                            return false;
                    }

                    if (String.Compare(lrtFontFamily, fontFamily) == 0)
                        continue;

                    // the runs differ, so the first run's font family must be one of the given ones
                    if (String.Compare(fontFamily, NonCJKFontFamily) != 0 && String.Compare(fontFamily, CJKFontFamily) != 0)
                        return false;
                }
                return true;
            }
        }

        /// <summary>
        /// Null when there are no runs or when runs disagree. Otherwise it is the shared Bold flag.
        /// The same pattern applies to Italic, Underline and Strikeout below.
        /// </summary>
        public bool? IsAllSameBold
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (RunsLength == 0)
                    return null;

                bool? res = this[0].Font.Bold;

                foreach (TextRun lTextRun in this)
                {
                    bool flag = lTextRun.Font.Bold;
                    // res is never null inside the loop, because it is set from the first run and
                    // the method returns as soon as it would become null. The comparison therefore
                    // reduces to flag != res.
                    if (flag != res.GetValueOrDefault() || !res.HasValue)
                    {
                        //not all of them are the same
                        res = null;
                        return res;
                    }
                }

                return res;
            }
        }

        public bool? IsAllSameItalic
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (RunsLength == 0)
                    return null;

                bool? res = this[0].Font.Italic;

                foreach (TextRun lTextRun in this)
                {
                    bool flag = lTextRun.Font.Italic;
                    if (flag != res.GetValueOrDefault() || !res.HasValue)
                    {
                        //not all of them are the same
                        res = null;
                        return res;
                    }
                }

                return res;
            }
        }

        public bool? IsAllSameUnderline
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (RunsLength == 0)
                    return null;

                bool? res = this[0].Font.Underline;
                foreach (TextRun lTextRun in this)
                {
                    bool flag = lTextRun.Font.Underline;
                    if (flag != res.GetValueOrDefault() || !res.HasValue)
                    {
                        //not all of them are the same
                        res = null;
                        return res;
                    }
                }

                return res;
            }
        }

        public bool? IsAllSameStrikeout
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                if (RunsLength == 0)
                    return null;

                bool? res = this[0].Font.Strikeout;

                foreach (TextRun lTextRun in this)
                {
                    bool flag = lTextRun.Font.Strikeout;
                    if (flag != res.GetValueOrDefault() || !res.HasValue)
                    {
                        //not all of them are the same
                        res = null;
                        return res;
                    }
                }

                return res;
            }
        }

        /// <summary>
        /// Sets the font style for the text run contained in the DisplayString.
        /// Style can be any one of the following:
        /// Bold, Italic, Underline, Strikeout, Regular, BoldItalic, BoldUnderline,
        /// ItalicUnderline, ItalicStrikeout, BoldStrikeout, BoldItalicUnderline,
        /// BoldItalicStrikeout, ItalicUnderlineStrikeout, and BoldItalicUnderlineStrikeout
        /// </summary>
        /// <param name="style">string containing comma delimited values of the enumerations
        /// (Bold, Italic, Underline, Strikeout, Regular, BoldItalic, BoldUnderline,
        /// ItalicUnderline, ItalicStrikeout, BoldStrikeout, BoldItalicUnderline,
        /// BoldItalicStrikeout, ItalicUnderlineStrikeout, and BoldItalicUnderlineStrikeout)
        /// These values come from the System.Drawing.FontStyle</param>
        /// <returns>returns true if successfully able to set the style throughout any of the text runs in DisplayString.
        /// returns false if can't set the font style even for one of the text run contained.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool SetFontStyle(FontStyle style)
        {
            // All runs are checked before any change is made, so a false return leaves every run
            // as it was.
            if (CheckFontStyleReplacement(style) == false)
                return false;

            foreach (TextRun lTextRun in this)
            {
                Font oldFont = lTextRun.Font;
                // The style is replaced outright, not merged. Size and family name are kept.
                lTextRun.Font = FontCache.GetFont(oldFont.Name, oldFont.SizeInPoints, style);
            }
            return true;
        }

        /// <summary>
        /// Adds the font style for the text run contained in the DisplayString.
        /// </summary>
        /// <param name="style">FontStyle to add to any text run contained in the DisplayString</param>
        /// <returns>returns true if successfully able to add style throughout all the text runs in DisplayString.
        /// returns false if can't set the font style or the styles are already contained.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool AddFontStyle(System.Drawing.FontStyle style)
        {
            if (!CheckFontStyleAddition(style))
                return false;

            foreach (TextRun lTextRun in this)
            {
                Font oldFont = lTextRun.Font;
                // The style is merged with OR into each run's existing style.
                // CheckFontStyleAddition verified each merged combination first.
                FontStyle fs = (oldFont.Style | style);
                lTextRun.Font = FontCache.GetFont(oldFont.Name, oldFont.SizeInPoints, fs);
            }
            return true;
        }

        /// <summary>
        /// Removes the font style for the text run contained in the DisplayString.
        /// </summary>
        /// <param name="style">FontStyle to remove from any text run contained in the DisplayString</param>
        /// <returns>returns true if successfully able to remove style throughout all the text runs in DisplayString.
        /// returns false if can't set the font style.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool RemoveFontStyle(System.Drawing.FontStyle style)
        {
            if (!CheckFontStyleRemoval(style))
                return false;

            // negate style to keep all attributes except passed in style
            FontStyle fsRem = (FontStyle)(~(long)style);

            foreach (TextRun lTextRun in this)
            {
                Font oldFont = lTextRun.Font;
                FontStyle fs = (oldFont.Style & fsRem);
                // This uses FontFamily.Name, while the other setters use Font.Name.
                lTextRun.Font = FontCache.GetFont(oldFont.FontFamily.Name, oldFont.SizeInPoints, fs);
            }
            return true;
        }

        public WizColor WizColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Returns the colour shared by all runs, or null if any run's colour differs by
                // Equals. It is also null when there are no runs.
                WizColor c = null;
                foreach (TextRun lTextRun in this)
                {
                    if (c == null)
                    {
                        c = (WizColor)lTextRun.color;
                        continue;
                    }
                    if (!c.Equals(lTextRun.color))
                        return null;
                }
                return c;
            }
        }

        public WizColor InitialCharWizColor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Reads run 0 directly, so an empty run list throws.
                return ((TextRun)logicalTextRuns[0]).color;
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveCarriageReturn()
        {
            // Runs to remove are collected first, because removing from logicalTextRuns while
            // enumerating it would invalidate the enumerator.
            List<TextRun> carriageReturnRuns = new List<TextRun>();

            foreach (TextRun lTextRun in logicalTextRuns)
            {
                // This matches only runs that are exactly "\r", which is how
                // AddCharToDisplayString stores line breaks. A run containing "\r" among other
                // characters stays.
                if (lTextRun.String.Equals("\r"))
                    carriageReturnRuns.Add(lTextRun);
            }
            foreach (TextRun tr in carriageReturnRuns)
                logicalTextRuns.Remove(tr);
        }

        //Used to copy the attributes to the surrounding logical text runs.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void GetLastRunAttributes(out Font font, out WizColor color)
        {
            // Requires at least one run. The colour is cloned so callers can change it without
            // affecting the last run, but the Font instance is shared.
            int i = RunsLength - 1;
            TextRun tr = this[i];

            font = tr.Font;

            color = (WizColor)tr.color.Clone();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected void AddCharToDisplayString(ref TextRun tr, char c, Font font, WizColor color, string fontFamily)
        {
            bool fflag;

            // A line break is stored as its own "\r" run and never joins a neighbour. tr is reset
            // so the next character starts a fresh run.
            if (c == '\n')
            {
                //Special case of line break since a line break does not use a font
                tr = new TextRun(color, font, "\r", fontFamily);
                logicalTextRuns.Add(tr);
                tr = null;
                return;
            }
            //update the braces
            if (CharType.IsCharacterBrace(c))
            {
                tr = new TextRun(color, font, c.ToString(), fontFamily);
                logicalTextRuns.Add(tr);
                tr = null;
                return;
            }
            //Create a text run if new
            if (tr == null)
            {
                tr = new TextRun(color, font, c.ToString(), fontFamily);
                logicalTextRuns.Add(tr);
            }
            else if (CharType.IsCharacterBlank(c))
            {
                //new code because of MSWord style bold and italic spaces
                if (tr.Blanks)
                {
                    fflag = tr.Font.Equals(font);
                    if (fflag)
                        tr.str += c.ToString();
                    else
                    {
                        tr = new TextRun(color, font, c.ToString(), fontFamily);
                        logicalTextRuns.Add(tr);
                    }
                }
                else
                {
                    tr = new TextRun(color, font, c.ToString(), fontFamily);
                    logicalTextRuns.Add(tr);
                }
            }
            else if (tr.Blanks)
            {
                tr = new TextRun(color, font, c.ToString(), fontFamily);
                logicalTextRuns.Add(tr);
            }
            else
            {
                //append to the current run only if color and font are equal and the char is not Asian
                fflag = tr.color.Equals(color);
                // Asian characters never extend a run, so each Asian character becomes its own
                // run. This is why the Asian and Western checks elsewhere look only at str[0].
                if ((fflag == true) && (tr.Font.Equals(font)) && !CharType.IsCharacterAsian(c))
                    tr.str += c.ToString();
                else
                {
                    tr = new TextRun(color, font, c.ToString(), fontFamily);
                    logicalTextRuns.Add(tr);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddChar(char c, WizColor wizColor, string fontFamily, FontStyle fontStyle, float fontSize)
        {
            TextRun tr = null;
            // Appending continues the last run, so a character with matching attributes extends it
            // instead of adding a run.
            if (logicalTextRuns.Count > 0)
                tr = logicalTextRuns[logicalTextRuns.Count - 1] as TextRun; //continue the last run
            // A "\r" run marks a line break and must not be extended. Dropping tr forces a new run
            // after it.
            if (tr != null && tr.str == "\r")
                tr = null;
            AddCharToDisplayString(ref tr, c, FontCache.GetFont(fontFamily, fontSize, fontStyle), wizColor, fontFamily);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetLineCount()
        {
            // lines is null until measured or deserialized, so calling this earlier throws.
            return lines.NumberLines;
        }

        /// <summary>
        /// Gets the height of the first line of the display string
        /// </summary>
        /// <returns>Height in pixals</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float GetLineHeight()
        {
            // Requires measured lines with at least one entry. Only the horizontal height of the
            // first line is returned.
            Lines l = this.LineLengths;
            Line line = l[0];
            return line.horizontal.Height;
        }

        /// <summary>
        /// Gets the max line height of the display text
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public float GetMaxLineHeight()
        {
            return this.LineLengths.GetMaxHeight();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetTextRuns(ArrayList arr)
        {
            // The list is taken by reference, not copied, so later changes by the caller show up
            // in this string.
            logicalTextRuns = arr;
        }
        #endregion

        #region Protected Methods
        /// <summary>
        /// Gets or sets the calculated lines of the display string.
        /// </summary>
        protected Lines LineLengths
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return lines; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set { lines = value; }
        }

        /// <summary>
        /// Check to see if the the FontStyle has one that cannot have its values replaced.
        /// This is when any of the current font family cannot respond to the font style being replaced.
        /// Other approach would be to go into Action phase and catch an exception to determine this.
        /// </summary>
        /// <param name="style"> : FontStyle Enum</param>
        /// <returns>True if the font can replace the styles.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckFontStyleReplacement(FontStyle style)
        {
            foreach (TextRun lTextRun in this)
            {
                // IsStyleAvailable is tested with the full requested style on each run's own
                // family. One failure vetoes the whole change.
                if (!lTextRun.Font.FontFamily.IsStyleAvailable(style))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Check to see if the the FontStyle has all the styles in it capable in any font
        /// used as part of the DisplayString
        /// </summary>
        /// <param name="style"> : FontStyle Enum</param>
        /// <returns>False if any of the fonts does not have the font style requested</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckFontStyleAddition(FontStyle style)
        {
            foreach (TextRun lTextRun in this)
            {
                // The combined old-plus-new style is checked, because that is the style
                // AddFontStyle will request.
                if (!lTextRun.Font.FontFamily.IsStyleAvailable(lTextRun.Font.Style | style))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Check to see if the the FontStyle has all the styles in it capable in any font
        /// used as part of the DisplayString
        /// </summary>
        /// <param name="style"> : FontStyle Enum</param>
        /// <returns>False if any of the fonts does not have the font style requested</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private bool CheckFontStyleRemoval(FontStyle style)
        {
            // negate style to keep all attributes except passed in style
            FontStyle fsRem = (FontStyle)(~(long)style);

            foreach (TextRun lTextRun in this)
            {
                // The style left after removal is checked. Some families offer no Regular face, so
                // removing the last style can fail.
                if (!lTextRun.Font.FontFamily.IsStyleAvailable(lTextRun.Font.Style & fsRem))
                    return false;
            }
            return true;
        }

        internal float GetMultiLingualHeightDifferences(Graphics g)
        {
            Font asianFont;
            Font nonAsianFont;
            float heightDiff;

            asianFont = null;
            nonAsianFont = null;
            heightDiff = 0;
            // Only the last Asian run and the last non-Asian run count. Empty or null-text runs
            // fall into the non-Asian side.
            foreach (TextRun lTextRun in this)
            {
                // Remember the last Asian and the last non Asian font
                if ((lTextRun.str != null) && (lTextRun.str.Length > 0) && CharType.IsCharacterAsian(lTextRun.str[0]))
                    asianFont = lTextRun.Font;
                else
                    nonAsianFont = lTextRun.Font;
            }

            if ((asianFont != null) && (nonAsianFont != null))
            {
                float asianFontBaseLineHeight;
                float nonAsianFontBaseLineHeight;

                asianFontBaseLineHeight = GetBaseLineHeight(asianFont, g);
                nonAsianFontBaseLineHeight = GetBaseLineHeight(nonAsianFont, g);

                // Half the gap between the two baselines. For example, baselines of 16 and 12 give
                // (16 − 12) / 2 = 2. The result is 0 unless both kinds of run are present, and it
                // is negative when the Asian baseline is the taller one.
                heightDiff = (nonAsianFontBaseLineHeight - asianFontBaseLineHeight) / 2;
            }
            return heightDiff;
        }

        internal float GetBaseLineHeight(Font font, Graphics g)
        {
            float fontHeight;
            int FontHeightInDesignUnits;
            int CellAscentInDesignUnits;
            float baseLineHeight;

            fontHeight = font.GetHeight(g);
            FontHeightInDesignUnits = font.FontFamily.GetLineSpacing(font.Style);
            CellAscentInDesignUnits = font.FontFamily.GetCellAscent(font.Style);
            // Scales the line height by the share of ascent in the line spacing, both in design
            // units. For example, a height of 20 with ascent 1600 and spacing 2000 gives 20 × 1600
            // / 2000 = 16. The result is in the units of g's PageUnit.
            baseLineHeight = fontHeight * CellAscentInDesignUnits / FontHeightInDesignUnits;

            return baseLineHeight;
        }

        /// <summary>
        /// For Words editor.  Need to set the line height okay when the font size is different.
        /// The Word editor by default does some line height calculations to make things look okay.
        /// Here we take the max font.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal float GetMaxFontHeight(Graphics g)
        {
            float maxHeight = 0.0f;
            float height;
            int ascent;
            int cellHeight;

            // Uses the same ascent-based formula as GetBaseLineHeight, so despite the name it
            // returns the largest baseline height, not the full line height. With no runs the
            // result is 0.
            foreach (TextRun lTextRun in this)
            {
                height = lTextRun.Font.GetHeight(g);
                cellHeight = lTextRun.Font.FontFamily.GetLineSpacing(lTextRun.Font.Style);
                ascent = lTextRun.Font.FontFamily.GetCellAscent(lTextRun.Font.Style);
                height = height * ascent / cellHeight;

                if (height > maxHeight)
                    maxHeight = height;
            }

            return maxHeight;
        }
        #endregion
    }
}
