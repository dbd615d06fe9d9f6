namespace SYROREL
{
    /// <summary>
    /// Names of the Office applications, registry parts and axis-label orientations the data
    /// access code stores settings under.
    /// </summary>
    public static class Source
    {
        public const string OFFICE_WORD = "Word";
        public const string OFFICE_EXCEL = "Excel";
        public const string OFFICE_POWERPOINT = "PowerPoint";
        public const string OFFICE_OUTLOOK = "Outlook";
        public const string OFFICE_OUTLOOK_BODY = "OutlookBody";
        public const string OFFICE_2003 = "2003";
        public const string PRIRAVIO = @"\Priravio\";
        public const string PRIRAVIO_OUTLOOK_BODY_REG = @"\Body";
        public const string SHOW_ALL_UNIT_KEY = "ShowAllUnit";
        public const string YSUT_SHOW_ALL_Y_AXIS_UNIT = "ShowAllYAxisUnit";
        public const string YSUT_SHOW_ONLY_TOP_UNIT = "ShowOnlyTopUnit";
        public const string XL_ROTATION_DEGREE = "Degree";
        public const string XL_ROTATION_VERTICAL = "Vertical";
        public const string TD180 = "TD180";
        public const string TD90 = "TD90";
        public const string TD90_VERTICAL_NORMAL = "TD90VerticalNormal";
        public const string HORIZONTAL = "Horizontal";
    }
}
