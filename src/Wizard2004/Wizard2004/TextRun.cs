/*
 * Holds a run of text with its start position, font, color, measured size and a flag that sets the
 * direction of brace characters. The direction properties classify a run by its first character
 * only. Merge joins runs with matching formatting into a new run, and leaves both inputs
 * unchanged. A blank run is marked as a line break by putting "\n" in front of it and can be
 * restored later; NewLine detects that prefix. Line is a serializable struct that holds horizontal
 * and vertical sizes, plus a start offset that is never serialized.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Permissions;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;

namespace Wizard2004
{
    //*******************************
    // TextRun
    //*******************************

    [Serializable, DebuggerDisplay("{str} {}")]
    public partial class TextRun : ICloneable, ISerializable
    {
        /// <summary>
        /// Position of the run's first character; charIndices counts up from it.
        /// </summary>
        internal int startIndex;
        internal string str;
        internal WizColor color;
        internal SizeF size;
        internal string fontFamily;
        private Font font;
        /// <summary>
        /// Only consulted when the first character is a brace, by IsDirectionRTL and
        /// IsDirectionLTR.
        /// </summary>
        private bool displayDirectionRTL;

        /// <summary>
        /// Yields one consecutive index per character, e.g. startIndex 5 and str "abc" give 5, 6,
        /// 7. A newline run yields only startIndex whatever its length, so "\n " at 5 gives just 5.
        /// </summary>
        internal List<int> charIndices
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                List<int> content = new List<int>(NewLine ? 1 : str.Length);
                for (int i = 0; i < (NewLine ? 1 : str.Length); i++)
                    content.Add(startIndex + i);
                return content;
            }
        }

        internal bool DisplayDirectionRTL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return displayDirectionRTL; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { displayDirectionRTL = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("version", 0);
            info.AddValue("str", str);
            info.AddValue("fontFamily", fontFamily);
            info.AddValue("fontSize", font.SizeInPoints);
            info.AddValue("fontStyle", font.Style);
            info.AddValue("color", color);
            info.AddValue("size", size);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            TextRun tr = obj as TextRun;
            using (EqLogger l = new EqLogger(this.GetType()))
            {
                EqLogger.Log("str", str, tr.str);
                EqLogger.Log("fontSize", font.SizeInPoints, tr.font.SizeInPoints);
                EqLogger.Log("fontStyle", font.Style, tr.font.Style);
                EqLogger.Log("color", color, tr.color);
                EqLogger.Log("fontFamily", fontFamily, tr.fontFamily);
                return EqLogger.LastResult;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(TextRun tr, bool isLabelWordWrapped)
        {
            bool textEqual;
            if (str == tr.str)
                textEqual = true;
            else if (Blanks && tr.Blanks && (tr.str == " " || str == " "))
                textEqual = true;
            else if (isLabelWordWrapped)
            {
                string s1 = str;
                if (s1.StartsWith(" "))
                    s1 = s1.Substring(1);
                if (s1.EndsWith(" "))
                    s1 = s1.Substring(0, s1.Length - 1);
                string s2 = tr.str;
                if (s2.StartsWith(" "))
                    s2 = s2.Substring(1);
                if (s2.EndsWith(" "))
                    s2 = s2.Substring(0, s2.Length - 1);

                textEqual = s1 == s2;
            }
            else
                textEqual = false;

            if (!textEqual)
                return false;

            // Colors are compared by their string form, not by reference.
            if (fontFamily == tr.fontFamily && font.SizeInPoints == tr.font.SizeInPoints 
                && font.Style == tr.font.Style && color.ToString() == tr.color.ToString())
                return true;
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object Clone()
        {
            return new TextRun(
                (WizColor)(color.Clone()),
                font,
                (string)(this.str.Clone()),
                fontFamily)
            {
                size = size,
                displayDirectionRTL = displayDirectionRTL
            };
        }

        internal bool SustitutedFont
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True when the font's actual family name differs from the requested one.
                if (font.FontFamily.Name != fontFamily)
                    return true;
                return false;

            }
        }

        public Font Font
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return font; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                font = value;
                if (font != null)
                    fontFamily = font.FontFamily.Name;
                else
                    fontFamily = "";
            }
        }

        public WizColor Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return color;
            }
        }

        public string String
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return str;
            }
        }

        /// <summary>
        /// Judged by the first character alone; an empty string counts as not blank.
        /// </summary>
        public bool Blanks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (str.Length == 0)
                    return false;
                return SYROREL.Utils.CharType.IsCharacterBlank(str[0]);
            }
        }

        /// <summary>
        /// A brace takes its direction from displayDirectionRTL; any other first character uses its
        /// own right-to-left class.
        /// </summary>
        internal bool IsDirectionRTL
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (str.Length == 0)
                    return false;

                if (SYROREL.Utils.CharType.IsCharacterBrace(str[0]))
                {
                    return displayDirectionRTL;
                }
                return SYROREL.Utils.CharType.IsCharacterRTL(str[0]);
            }
        }

        // Actually unknown or neutral

        internal bool IsDirectionUnknown
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (str.Length == 0)
                    return false;
                return (Blanks || Char.IsControl(str[0])
                    || Char.IsDigit(str[0]) || Char.IsPunctuation(str[0]) || Char.IsSymbol(str[0])) && !SYROREL.Utils.CharType.IsCharacterBrace(str[0]);
            }
        }

        /// <summary>
        /// For a brace this is the inverse of the flag, so a brace is always exactly one of LTR or
        /// RTL. Other characters count as LTR only if they are letters.
        /// </summary>
        internal bool IsDirectionLTR
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                if (str.Length == 0)
                    return false;

                if (SYROREL.Utils.CharType.IsCharacterBrace(str[0]))
                    return !displayDirectionRTL;
                else
                    return Char.IsLetter(str[0]);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MakeNewLine()
        {
            if (!this.Blanks)
                throw new WizardUnrecoverableException("this tr is not blanks only");
            str = "\n" + str;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RevertFromNewLine()
        {
            if (str[0] != '\n')
                throw new WizardUnrecoverableException("this tr doesn't start with newline");
            if (str.Length > 1)
                str = str.Substring(1);
            else
                throw new WizardUnrecoverableException("this tr isn't newline");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RevertIfFittedNewLine()
        {
            if (str.Length != 1 && str[0] == '\n')
                str = str.Substring(1);
        }

        public bool NewLine
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return (str.Length > 0 && str[0] == '\n') ? true : false; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TextRun Merge(TextRun nextTr)
        {
            if (nextTr.NewLine)
                return null;
            else if (!NewLine
                && nextTr.Color.ToString() == this.Color.ToString() && nextTr.fontFamily == this.fontFamily && this.Font.Style == nextTr.Font.Style && this.Font.SizeInPoints == nextTr.Font.SizeInPoints)
            {
                TextRun tr = (TextRun)Clone();
                tr.str += nextTr.str;
                tr.size.Width += nextTr.size.Width;
                if (tr.size.Height < nextTr.size.Height)
                    tr.size.Height = nextTr.size.Height;
                return tr;
            }
            else
                return null;
        }
    }

    //**********************
    // Line
    //**********************

    [Serializable]
    [SuppressMessage("Microsoft.Maintainability", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification = "CodeAnalysis")]
    internal struct Line : ISerializable
    {
        public SizeF horizontal;                // including max descent height over the baseline (not incl. line spacing)
        public SizeF vertical;                  // if word vertical
        /// <summary>
        /// Not serialized; deserialization resets it to 0.
        /// </summary>
        public float start;

        [MethodImpl(MethodImplOptions.NoInlining)]
        private Line(SerializationInfo info, StreamingContext context)
        {
            horizontal = (SizeF)info.GetValue("horizontal", typeof(SizeF));
            vertical = (SizeF)info.GetValue("vertical", typeof(SizeF));
            start = 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("version", 0);
            info.AddValue("horizontal", horizontal);
            info.AddValue("vertical", vertical);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool EqualsTo(object obj)
        {
            Line newLine = (Line)obj;
            using (EqLogger l = new EqLogger(this.GetType()))
            {
                EqLogger.Log("horizontal", horizontal, newLine.horizontal);
                EqLogger.Log("vertical", vertical, newLine.vertical);
                return EqLogger.LastResult;
            }
        }

    }

}
