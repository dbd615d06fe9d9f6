/*
 * Builds one-line labels for series and bars: the name with line breaks turned into spaces, plus a
 * row or column tag whose label and numbering switch when transpose is set.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Text;

namespace Wizard2004.TaskPane {
    public static class Extention {
        public static string GetDescription(this ISeries s, bool transpose) {

            StringBuilder str = new StringBuilder(s.Name);
            // Each break character is replaced on its own, so a name "A\r\nB" becomes "A  B" with
            // two spaces.
            str.Replace("\n", " ");
            str.Replace("\r", " ");
            // Untransposed, RowIndex 0 shows as 1 with the Resources.Row label. Transposed, the
            // raw index is shown with the Resources.Col label.
            if (!transpose)
                str.Append(string.Format(" ({0}: {1})", Resources.Row, s.RowIndex + 1));
            else
                str.Append(string.Format(" ({0}: {1})", Resources.Col, s.RowIndex));
            return str.ToString();
        }

        public static string GetDescription(this IBar b, bool transpose) {
            StringBuilder str = new StringBuilder(b.Name);
            str.Replace("\n", " ");
            str.Replace("\r", " ");
            // Bars number the other way round: the raw ColumnIndex when untransposed, and
            // ColumnIndex + 1 when transposed. This text also ends with a trailing space.
            if (!transpose)
                str.Append(string.Format(" ({0}: {1}) ", Resources.Col, b.ColumnIndex));
            else
                str.Append(string.Format(" ({0}: {1}) ", Resources.Row, b.ColumnIndex + 1));
            return str.ToString();
        }
    }
}
