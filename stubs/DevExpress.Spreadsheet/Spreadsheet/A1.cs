// Stand-in helper for DevExpress.Spreadsheet references: reads and writes A1 references ("A1", "$B$2:C3", "A:C", "2:4", "Sheet1!A1", "A1,C3").
using System;
using System.Collections.Generic;
using System.Text;

namespace DevExpress.Spreadsheet
{
    /// <summary>A rectangle of cells, zero-based and inclusive.</summary>
    struct Area
    {
        public int Top, Left, Bottom, Right;
        public Area(int top, int left, int bottom, int right) { Top = top; Left = left; Bottom = bottom; Right = right; }
        public bool Contains(int row, int col) { return row >= Top && row <= Bottom && col >= Left && col <= Right; }
        public bool Intersects(Area o) { return o.Top <= Bottom && o.Bottom >= Top && o.Left <= Right && o.Right >= Left; }
        public Area Intersect(Area o) { return new Area(Math.Max(Top, o.Top), Math.Max(Left, o.Left), Math.Min(Bottom, o.Bottom), Math.Min(Right, o.Right)); }
        public long CellCount { get { return (long)(Bottom - Top + 1) * (Right - Left + 1); } }
        public bool IsEntireColumns { get { return Top == 0 && Bottom == A1.MaxRow; } }
        public bool IsEntireRows { get { return Left == 0 && Right == A1.MaxColumn; } }
    }

    static class A1
    {
        public const int MaxRow = 1048575, MaxColumn = 16383;

        public static string ColumnName(int col)
        {
            string s = "";
            for (col++; col > 0; col = (col - 1) / 26) s = (char)('A' + (col - 1) % 26) + s;
            return s;
        }

        public static string Format(Area a)
        {
            if (a.IsEntireColumns && !a.IsEntireRows) return "$" + ColumnName(a.Left) + ":$" + ColumnName(a.Right);
            if (a.IsEntireRows) return "$" + (a.Top + 1) + ":$" + (a.Bottom + 1);
            string first = "$" + ColumnName(a.Left) + "$" + (a.Top + 1);
            if (a.Top == a.Bottom && a.Left == a.Right) return first;
            return first + ":$" + ColumnName(a.Right) + "$" + (a.Bottom + 1);
        }

        public static string Format(IList<Area> areas)
        {
            var sb = new StringBuilder();
            foreach (Area a in areas) {
                if (sb.Length > 0) sb.Append(',');
                sb.Append(Format(a));
            }
            return sb.ToString();
        }

        /// <summary>Areas of a reference; a sheet name before '!' is returned in sheet (null when none).</summary>
        public static List<Area> Parse(string text, out string sheet)
        {
            sheet = null;
            var list = new List<Area>();
            foreach (string part0 in text.Trim().TrimStart('=').Split(',')) {
                string part = part0.Trim();
                int bang = part.LastIndexOf('!');
                if (bang >= 0) {
                    sheet = part.Substring(0, bang).Trim('\'');
                    part = part.Substring(bang + 1);
                }
                string[] ends = part.Split(':');
                if (ends.Length > 2 || ends[0].Length == 0) throw new ArgumentException("Invalid reference: " + text);
                int r1, c1, r2, c2;
                ParsePoint(ends[0], out r1, out c1);
                if (ends.Length == 2) ParsePoint(ends[1], out r2, out c2); else { r2 = r1; c2 = c1; }
                if (r1 < 0 != r2 < 0 || c1 < 0 != c2 < 0 || ends.Length == 1 && (r1 < 0 || c1 < 0))
                    throw new ArgumentException("Invalid reference: " + text);
                if (r1 < 0) { r1 = 0; r2 = MaxRow; }
                if (c1 < 0) { c1 = 0; c2 = MaxColumn; }
                list.Add(new Area(Math.Min(r1, r2), Math.Min(c1, c2), Math.Max(r1, r2), Math.Max(c1, c2)));
            }
            return list;
        }

        /// <summary>"$B$3" gives (2, 1); "B" gives (-1, 1); "3" gives (2, -1).</summary>
        static void ParsePoint(string s, out int row, out int col)
        {
            s = s.Replace("$", "").Trim().ToUpperInvariant();
            int i = 0;
            col = 0;
            while (i < s.Length && s[i] >= 'A' && s[i] <= 'Z') col = col * 26 + (s[i++] - 'A' + 1);
            col--;
            row = -1;
            if (i < s.Length) {
                int n;
                if (!int.TryParse(s.Substring(i), out n) || n < 1) throw new ArgumentException("Invalid reference: " + s);
                row = n - 1;
            }
            if (i == 0 && row < 0 || row > MaxRow || col > MaxColumn) throw new ArgumentException("Invalid reference: " + s);
        }
    }
}
