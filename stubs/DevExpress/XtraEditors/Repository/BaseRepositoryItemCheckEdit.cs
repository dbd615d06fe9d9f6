// Stand-in for DevExpress.XtraEditors.Repository.BaseRepositoryItemCheckEdit: a check editor's caption and glyph placement.
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class BaseRepositoryItemCheckEdit : RepositoryItem
    {
        string caption = string.Empty;
        HorzAlignment glyphAlignment;

        public string Caption { get { return caption; } set { caption = value ?? string.Empty; OnPropertiesChanged(); } }

        /// <summary>Where the check box sits: Near/Default (before the caption), Far (after it) or Center (alone).</summary>
        public HorzAlignment GlyphAlignment { get { return glyphAlignment; } set { glyphAlignment = value; OnPropertiesChanged(); } }
    }
}
