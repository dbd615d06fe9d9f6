namespace Wizard2004
{
    /// <summary>
    /// Names of the label's XML attributes.
    /// </summary>
    public static class SerializationTags
    {
        public const string XmlSerializeAsianVertical = "XmlSerializeAsianVertical";
        public const string XmlStatus = "XmlStatus";
        public const string XmlIsFontSizeChanged = "XmlIsFontSizeChanged";
        public const string XmlFontSize = "XmlFontSize";
        public const string XmlLocation = "XmlLocation";
        public const string XmlText = "XmlText";
        public const string XmlFontFamily = "XmlFontFamily";
        public const string XmlCJKVFontFamily = "XmlCJKVFontFamily";
        public const string XmlBoldStyle = "XmlBoldStyle";
        public const string XmlItalicStyle = "XmlItalicStyle";
        public const string XmlUnderlineStyle = "XmlUnderlineStyle";
        public const string XmlStrikeoutStyle = "XmlStrikeoutStyle";
        public const string XmlSerializeRotation = "XmlSerializeRotation";
        public const string XmlSerializeContentAlignment = "XmlSerializeContentAlignment";
        public const string XmlSerializeLineAlignment = "XmlSerializeLineAlignment";
        public const string XmlSerializeWordWrap = "XmlSerializeWordWrap";
        public const string XmlSerializeWordWrapManual = "XmlSerializeWordWrapManual";
        public const string XmlSerializeOpaque = "XmlSerializeOpaque";
        public const string XmlParameterSeparator = "XmlParameterSeparator";
        public const string XmlTextRun = "XmlTextRun";
        public const string XmlTextRunLength = "XmlTextRunLength";
        public const string XmlTextRunText = "XmlTextRunText";
        public const string XmlTextRunFontFamily = "XmlTextRunFontFamily";
        public const string XmlTextRunFontSize = "XmlTextRunFontSize";
        public const string XmlTextRunIsBold = "XmlTextRunIsBold";
        public const string XmlTextRunIsItalic = "XmlTextRunIsItalic";
        public const string XmlTextRunIsUnderline = "XmlTextRunIsUnderline";
        public const string XmlTextRunIsStrikeout = "XmlTextRunIsStrikeout";
        public const string XmlManualLayout = "XmlManualLayout";
        public const string XmlLableIndentationAmt = "XmlLableIndentationAmt";
        public const string XmlLableBulletFontFamily = "XmlLableBulletFontFamily";
        public const string XmlLableBulletText = "XmlLableBulletText";
        public const string XmlLabelType = "XmlLabelType";
        public const string XmlLabelTextRunNodes = "XmlLabelTextRunNodes";
    }
}
