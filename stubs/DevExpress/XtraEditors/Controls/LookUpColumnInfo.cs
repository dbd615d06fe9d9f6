// Stand-in for DevExpress.XtraEditors.Controls.LookUpColumnInfo: a column of a lookup editor's drop-down.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20) { }

        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption, width) { }

        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType = FormatType.None,
            string formatString = "", bool visible = true, HorzAlignment alignment = HorzAlignment.Default)
        {
            FieldName = fieldName;
            Caption = caption;
            Width = width;
            FormatType = formatType;
            FormatString = formatString;
            Visible = visible;
            Alignment = alignment;
        }

        internal string FieldName { get; }
        internal string Caption { get; }
        internal int Width { get; }
        internal FormatType FormatType { get; }
        internal string FormatString { get; }
        internal bool Visible { get; }
        internal HorzAlignment Alignment { get; }
    }
}
