// Stand-in for the small DevExpress.XtraEditors.Controls enums (editor buttons, borders, text editing, check styles, popups, calendars).
namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of an editor button; designer resources give 0 (Combo), the drop-down button.</summary>
    public enum ButtonPredefines { Combo, Ellipsis, Glyph, Close, Plus, Minus, Delete, OK, Search, Clear, SpinUp, SpinDown }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    public enum CheckStyles { Standard, Radio, Style16, UserDefined }

    public enum EditValueChangedFiringMode { Default, Buffered }

    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter }

    /// <summary>How weeks are numbered; the first three match System.Globalization.CalendarWeekRule's values.</summary>
    public enum WeekNumberRule { FirstDay, FirstFullWeek, FirstFourDayWeek, Default }

    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }

    public enum PopupBorderStyles { Default, NoBorder, Simple, Flat, Style3D }

    public enum ProgressViewStyle { Solid, Broken }

    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public enum TextCaseMode { Default, System, SentenceCase, UpperCase, LowerCase }

    public enum CalendarInactiveDaysVisibility { Visible, Hidden }
}
