namespace Wizard2004
{
    /// <summary>
    /// Names of the label font and colour XML attributes.
    /// </summary>
    public static class XMLStrings
    {
        public const string COLORNAME = "COLORNAME";
        public const string COLORINDEX = "COLORINDEX";
        public const string FONTFAMILY = "FONTFAMILY";
        public const string SIZE = "SIZE";
        public const string BOLD = "BOLD";
        public const string ITALIC = "ITALIC";
        public const string UNDERLINE = "UNDERLINE";
        public const string STRIKEOUT = "STRIKEOUT";
        public const string BLANK = "BLANK";
        public const string TEXT = "TEXT";
        public const string DISPLAYORDER = "DISPLAYORDER";
        public const string COLORARGB = "COLORARGB";
        public const string NONDATADREAM = "NONDATADREAM";
        public const string ORIGINALNAME = "ORIGINALNAME";
        public const string COLORDISPLAYORDER = "COLORDISPLAYORDER";
        public const string MYCUSTOMCOLOR = "MYCUSTOMCOLOR";
    }
}
