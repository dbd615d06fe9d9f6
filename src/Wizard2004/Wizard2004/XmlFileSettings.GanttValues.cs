/*
 * Loads the Gantt chart's drawing and date settings into the properties of XmlFileSettings. Each
 * value is read with GetSetting from a section path, a value name and a default. Enum values are
 * stored as member names and turned back with Enum.Parse, and colour names are checked against
 * KnownColor before Color.FromName is used. Custom date patterns and bullets come from registry
 * subkeys opened through Settings.WizardPath.WizardOpenSubKey. Most reads stand alone, but a few
 * depend on earlier ones: the week numbering rule needs WeekFirstDay, and the DateFormatString
 * default needs the resolved culture.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Data;
using System.Globalization;
using Microsoft.Win32;
using NewGantt;
using TasksAreaStyle = NewGantt.TasksAreaStyle;
using TaskColumnHeaderStyle = NewGantt.TaskColumnHeaderStyle;

namespace Wizard2004
{
    public partial class XmlFileSettings : Settings
    {
        /// <summary>
        /// Assigns the properties in source order. The casts after GetSetting are unboxing or
        /// reference casts, so each stored object must have exactly the type of its default; a
        /// float value returned as a double, for example, throws InvalidCastException. An exception
        /// from any cast or Enum.Parse stops the method, and properties after that point keep their
        /// earlier values.
        /// </summary>
        void LoadValues()
        {
            // Root section for most values in this method; the second root string is written out
            // inline at each place it is used.
            string path = "0ArYE1FmeCIggU0plMYm";

            // Task Process
            BarHeight = (float)GetSetting(path + "\\Process", "BarHeight", 1f);
            BarShowStartTip = (bool)GetSetting(path + "\\Process", "BarShowStartTip", false);
            BarShowEndTip = (bool)GetSetting(path + "\\Process", "BarShowEndTip", false);
            BarTipWidth = (float)GetSetting(path + "\\Process", "BarTipWidth", 5f);

            // Enum.Parse is case-sensitive here and throws ArgumentException for a stored name
            // that is not a NewGantt.BorderDashStyle member; with no stored value, the default
            // name "Solid" parses back to Solid.
            string borderDashStyle = (string)GetSetting(path + "\\Process", "BarBorderStyle", BorderDashStyle.Solid.ToString());
            BarBorderStyle = (NewGantt.BorderDashStyle)Enum.Parse(typeof(NewGantt.BorderDashStyle), borderDashStyle);
            BarBorderWidth = (float)GetSetting(path + "\\Process", "BarBorderWidth", 0.03f);

            // The Process values are read from the "\\ProcessAlt" section, the same section as the
            // ProcessAlt values; only the value names keep the two sets apart.
            ProcessHeight = (float)GetSetting(path + "\\ProcessAlt", "ProcessHeight", 1f);
            ProcessShowStartTip = (bool)GetSetting(path + "\\ProcessAlt", "ProcessShowStartTip", false);
            ProcessShowEndTip = (bool)GetSetting(path + "\\ProcessAlt", "ProcessShowEndTip", true);
            ProcessTipWidth = (float)GetSetting(path + "\\ProcessAlt", "ProcessTipWidth", 5f);

            borderDashStyle = (string)GetSetting(path + "\\ProcessAlt", "ProcessBorderStyle", BorderDashStyle.Solid.ToString());
            ProcessBorderStyle = (NewGantt.BorderDashStyle)Enum.Parse(typeof(NewGantt.BorderDashStyle), borderDashStyle);
            ProcessBorderWidth = (float)GetSetting(path + "\\ProcessAlt", "ProcessBorderWidth", 0.03f);

            ProcessAltHeight = (float)GetSetting(path + "\\ProcessAlt", "ProcessAltHeight", 1f);
            ProcessAltShowStartTip = (bool)GetSetting(path + "\\ProcessAlt", "ProcessAltShowStartTip", false);
            ProcessAltShowEndTip = (bool)GetSetting(path + "\\ProcessAlt", "ProcessAltShowEndTip", true);
            ProcessAltTipWidth = (float)GetSetting(path + "\\ProcessAlt", "ProcessAltTipWidth", 5f);

            borderDashStyle = (string)GetSetting(path + "\\ProcessAlt", "ProcessAltBorderStyle", BorderDashStyle.Solid.ToString());
            ProcessAltBorderStyle = (NewGantt.BorderDashStyle)Enum.Parse(typeof(NewGantt.BorderDashStyle), borderDashStyle);
            ProcessAltBorderWidth = (float)GetSetting(path + "\\ProcessAlt", "ProcessAltBorderWidth", 0.03f);

            BarAltHeight = (float)GetSetting(path + "\\BarAlt", "BarAltHeight", 1f);
            BarAltShowStartTip = (bool)GetSetting(path + "\\BarAlt", "BarAltShowStartTip", false);
            BarAltShowEndTip = (bool)GetSetting(path + "\\BarAlt", "BarAltShowEndTip", false);
            BarAltTipWidth = (float)GetSetting(path + "\\BarAlt", "BarAltTipWidth", 5f);

            borderDashStyle = (string)GetSetting(path + "\\BarAlt", "BarAltBorderStyle", BorderDashStyle.Solid.ToString());
            BarAltBorderStyle = (NewGantt.BorderDashStyle)Enum.Parse(typeof(NewGantt.BorderDashStyle), borderDashStyle);
            BarAltBorderWidth = (float)GetSetting(path + "\\BarAlt", "BarAltBorderWidth", 0.03f);

            // Marker shapes are stored as MarkerStyleEnum member names, so a stored name must
            // match a member exactly for Enum.Parse to succeed.
            MilestoneMarkerSize = (float)GetSetting(path + "\\Milestone", "MilestoneMarkerSize", 5f);
            string markerStyle = (string)GetSetting(path + "\\Milestone", "MilestoneMarker", MarkerStyleEnum.Diamond.ToString());
            MilestoneMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);

            MilestoneAltMarkerSize = (float)GetSetting(path + "\\Milestone", "MilestoneAltMarkerSize", 5f);
            markerStyle = (string)GetSetting(path + "\\Milestone", "MilestoneAltMarker", MarkerStyleEnum.Diamond.ToString());
            MilestoneAltMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);

            DatelineMarkerSize = (float)GetSetting(path + "\\Dateline", "DatelineMarkerSize", 7f);
            markerStyle = (string)GetSetting(path + "\\Dateline", "DatelineTopMarker", MarkerStyleEnum.TriangleUp.ToString());
            DatelineTopMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);
            markerStyle = (string)GetSetting(path + "\\Dateline", "DatelineBottomMarker", MarkerStyleEnum.TriangleDown.ToString());
            DatelineBottomMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);

            // colorValue only receives the TryParse result; it is used to check that colorName
            // names a KnownColor member before Color.FromName is called with that name.
            System.Drawing.KnownColor colorValue;
            string colorName;
            string dashStyle;
            // If the stored name is not a KnownColor member, this colour falls back to Red, not to
            // the MediumBlue default name; the generic TryParse without ignoreCase is
            // case-sensitive.
            colorName = (string)GetSetting("0ExXAYdVNWVKKqkdZOxd", "EmptyAutoRangeColor", DrawColorEnum.MediumBlue.ToString());
            if (Enum.TryParse(colorName, out colorValue))
                EmptyAutoRangeColor = System.Drawing.Color.FromName(colorName);
            else
                EmptyAutoRangeColor = System.Drawing.Color.Red;

            GanttFontSize = (int)GetSetting(path, "GanttFontSize", 12);
            GanttBorderWidth = (float)GetSetting(path, "GanttBorderWidth", 1f);

            // If the selection colour name is not recognised, it falls back to DodgerBlue, the
            // same colour as its default name.
            colorName = (string)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Select", "SelectionColor", DrawColorEnum.DodgerBlue.ToString());
            if (Enum.TryParse(colorName, out colorValue))
                SelectionColor = System.Drawing.Color.FromName(colorName);
            else
                SelectionColor = System.Drawing.Color.FromName(DrawColorEnum.DodgerBlue.ToString());

            // This value name and default are read again later for HighlightPathInflate, so both
            // properties get the same number.
            TaskHighlightPathInflate = (float)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Highlight", "HighlightPathInflate", 2f);
            TaskSelectionPathInflate = (float)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Select", "SelectionPathInflate", 2f);
            PaddingWidth = (float)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Padding", "PaddingWidth", 2f);
            PaddingOpacity = (int)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Padding", "PaddingOpacity", 180);
            colorName = (string)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Padding", "PaddingColor", DrawColorEnum.Cornsilk.ToString());
            // Cornsilk is set first and is only replaced when the stored name parses as a
            // KnownColor member, so an unknown name leaves Cornsilk.
            PaddingColor = System.Drawing.Color.Cornsilk;
            if (Enum.TryParse(colorName, out colorValue))
                PaddingColor = System.Drawing.Color.FromName(colorName);

            TipsDistance = (float)GetSetting(path, "TipsDistance", 2f);
            // Unlike the other enums, GanttDefaultTimeline is unboxed directly instead of being
            // parsed from a name, so GetSetting must return a boxed TimelineStyle (or a boxed
            // value of its underlying type) for this cast to work.
            GanttDefaultTimeline = (NewGantt.TimelineStyle)GetSetting(
                "0ExXAYdVNWVKKqkdZOxd", "GanttDefaultTimeline", NewGantt.TimelineStyle.Process);
            colorName = (string)GetSetting("0ExXAYdVNWVKKqkdZOxd", "TimeMarkerColor", DrawColorEnum.FireBrick.ToString());
            // The default name from DrawColorEnum.FireBrick is "FireBrick". The case-sensitive
            // TryParse does not match KnownColor.Firebrick with it, so the preset Color.Firebrick
            // stays in place, which gives the same colour.
            TimeMarkerColor = System.Drawing.Color.Firebrick;
            if (Enum.TryParse(colorName, out colorValue))
                TimeMarkerColor = System.Drawing.Color.FromName(colorName);

            OutsideMarkerSize = (float)GetSetting(path + "\\ExtraInfo", "OutsideMarkerSize", 7f);
            markerStyle = (string)GetSetting(path + "\\ExtraInfo", "OutsideLeftMarker", MarkerStyleEnum.Rectangle.ToString());
            OutsideLeftMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);
            markerStyle = (string)GetSetting(path + "\\ExtraInfo", "OutsideRightMarker", MarkerStyleEnum.Rectangle.ToString());
            OutsideRightMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);

            ShowExtraColumn1 = (bool)GetSetting(path + "\\ExtraInfo", "ShowExtraColumn1", false);
            ShowExtraColumn2 = (bool)GetSetting(path + "\\ExtraInfo", "ShowExtraColumn2", false);
            ShowExtraColumnsOnTheRight = (bool)GetSetting(path + "\\ExtraInfo", "ShowExtraColumnsOnTheRight", true);

            UseSystemWeekFirstDay = (bool)GetSetting(path + "\\SystemSettings", "UseSystemWeekFirstDay", true);
            // Enum.Parse also accepts numeric strings, so the default "2" becomes the DayOfWeek
            // with underlying value 2; a stored day name such as "Monday" works too.
            string weekFirstDay = (string)GetSetting(path + "\\SystemSettings", "WeekFirstDay", "2");
            WeekFirstDay = (DayOfWeek)Enum.Parse(typeof(DayOfWeek), weekFirstDay);
            // Weekend days are stored as a ';'-separated list of day names, for example "Saturday;Sunday".
            WeekendDays = (string)GetSetting(path + "\\SystemSettings", "WeekendDays", "Saturday;Sunday");

            CalculateWeekNumberingRule = (bool)GetSetting(path + "\\SystemSettings", "CalculateWeekNumberingRule", true);
            // The derived rule uses the WeekFirstDay read just above. For example, Sunday gives
            // CalendarWeekRule.FirstDay, and Monday or any other day gives FirstFourDayWeek.
            if (CalculateWeekNumberingRule)
                WeekNumberingRule = WeekFirstDay == DayOfWeek.Sunday ? CalendarWeekRule.FirstDay : CalendarWeekRule.FirstFourDayWeek;
            else
            {
                string weekRuleString = (string)GetSetting(path + "\\SystemSettings", "WeekNumberingRule", CalendarWeekRule.FirstDay.ToString());
                WeekNumberingRule = (CalendarWeekRule)Enum.Parse(typeof(CalendarWeekRule), weekRuleString);
            }

            UseSystemDateSettings = (bool)GetSetting(path + "\\SystemSettings", "UseSystemDateSettings", false);
            string dateFormatPattern = (string)GetSetting(path + "\\SystemSettings", "DateFormatPattern", DatePatternEnum.LocalFormatPattern.ToString());
            DateFormatPattern = (DatePatternEnum)Enum.Parse(typeof(DatePatternEnum), dateFormatPattern);
            // GetCultureInfo throws for an ID it does not know. The catch then sets DateCultureID
            // to 1033 before retrying, so the property always holds the ID of the culture actually
            // resolved.
            DateCultureID = (int)GetSetting(path + "\\SystemSettings", "DateCultureID", 127);
            CultureInfo info = null;
            try
            {
                info = System.Globalization.CultureInfo.GetCultureInfo(DateCultureID);
            }
            catch
            {
                DateCultureID = 1033;
                info = System.Globalization.CultureInfo.GetCultureInfo(DateCultureID);
            }

            // With no stored value, the default is the resolved culture's ShortDatePattern, which
            // is why the culture has to be resolved before this read.
            DateFormatString = (string)GetSetting(path + "\\SystemSettings", "DateFormatString",
                DateFormatPattern == DatePatternEnum.LocalFormatPattern ?
                    info.DateTimeFormat.ShortDatePattern :
                    info.DateTimeFormat.ShortDatePattern);


            // A null key means the DatePatterns section is missing. In that case
            // customDatePatterns is not assigned and keeps whatever it held before.
            RegistryKey datePatternsKey = Settings.WizardPath.WizardOpenSubKey(path + "\\DatePatterns", false, false);
            if (datePatternsKey != null)
            {
                string[] subDateKeys = datePatternsKey.GetSubKeyNames();
                // The array is sized to the subkey count, and slot i matches the i-th name from
                // GetSubKeyNames.
                customDatePatterns = new string[subDateKeys.Length];
                for (int i = 0; i < subDateKeys.Length; i++)
                {
                    RegistryKey key = Settings.WizardPath.WizardOpenSubKey(path + "\\DatePatterns\\" + subDateKeys[i], false, false);
                    // bool.Parse accepts only "True" or "False" text in any case. The default true
                    // means a missing BuildByProperties value takes the FormatPattern branch.
                    if (bool.Parse(key.GetValue("BuildByProperties", true).ToString()))
                    {
                        // Lowercase "mm" means minutes in .NET format strings, so a month written
                        // as "mmm" is changed to "MMM"; for example "dd-mmm-yy" becomes
                        // "dd-MMM-yy".
                        customDatePatterns[i] = key.GetValue("FormatPattern", null).ToString().Replace("mmm", "MMM");
                        continue;
                    }

                    // When BuildByProperties is false, the full pattern is used exactly as stored.
                    customDatePatterns[i] = key.GetValue("FullFormatPattern", null).ToString();
                }
            }
            // This reads the same value name as TaskSelectionPathInflate but with a default of 0
            // instead of 2, so when the value is absent the two properties differ.
            SelectionPathInflate = (float)GetSetting("0ExXAYdVNWVKKqkdZOxd\\Select", "SelectionPathInflate", 0f);
            SelectionOpacity = (int)GetSetting("0ExXAYdVNWVKKqkdZOxd\\Select", "SelectionOpacity", 230);

            // The line values have two separate sections, "\\Line" and "\\LineAlt", each with its
            // own width, marker size, dash style and start and end markers.
            LineWidth = (float)GetSetting(path + "\\Line", "LineWidth", 2f);
            LineMarkerSize = (float)GetSetting(path + "\\Line", "LineMarkerSize", 5f);

            // Line dash styles use System.Drawing.Drawing2D.DashStyle rather than
            // NewGantt.BorderDashStyle, so the stored name must be a GDI+ dash style member.
            dashStyle = (string)GetSetting(path + "\\Line", "LineDashStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            LineDashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), dashStyle);

            markerStyle = (string)GetSetting(path + "\\Line", "LineStartMarker", MarkerStyleEnum.None.ToString());
            LineStartMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);
            markerStyle = (string)GetSetting(path + "\\Line", "LineEndMarker", MarkerStyleEnum.None.ToString());
            LineEndMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);

            LineAltWidth = (float)GetSetting(path + "\\LineAlt", "LineAltWidth", 2f);
            LineAltMarkerSize = (float)GetSetting(path + "\\LineAlt", "LineAltMarkerSize", 5f);

            dashStyle = (string)GetSetting(path + "\\LineAlt", "LineAltDashStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            LineAltDashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), dashStyle);

            markerStyle = (string)GetSetting(path + "\\LineAlt", "LineAltStartMarker", MarkerStyleEnum.None.ToString());
            LineAltStartMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);
            markerStyle = (string)GetSetting(path + "\\LineAlt", "LineAltEndMarker", MarkerStyleEnum.None.ToString());
            LineAltEndMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);

            // Both dateshading sets, the main one and the Alt one, share the "\\Shading" section
            // and differ only by value name.
            DateshadingBorderWidth = (float)GetSetting(path + "\\Shading", "DateshadingBorderWidth", 2f);
            DateshadingTransparency = (float)GetSetting(path + "\\Shading", "DateshadingTransparency", .3f);

            string bulletsKeyPath = path + "\\Bullets";
            // As with date patterns, a missing Bullets section leaves bullets unassigned, keeping
            // its previous value.
            RegistryKey bulletsKey = Settings.WizardPath.WizardOpenSubKey(bulletsKeyPath, false, false);
            if (bulletsKey != null)
            {
                string[] bulletNames = bulletsKey.GetSubKeyNames();
                bullets = new Bullet[bulletNames.Length];
                for (int i2 = 0; i2 < bulletNames.Length; i2++)
                {
                    RegistryKey key;
                    key = Settings.WizardPath.WizardOpenSubKey(path + "\\Bullets\\" + bulletNames[i2], false, false);
                    // Each subkey yields one Bullet, built from its Symbol value first and its
                    // Name value second, in GetSubKeyNames order.
                    bullets[i2] = new Bullet(key.GetValue("Symbol", null).ToString(), key.GetValue("Name", null).ToString());
                }
            }
            // The bullet indents are read from the root section itself, not from "\\Bullets".
            BulletsLevelIndent = (float)GetSetting(path, "BulletsLevelIndent", 4f);
            BulletsTextIndent = (float)GetSetting(path, "BulletsTextIndent", 6f);

            // Reads the same value as TaskHighlightPathInflate earlier in this method, with the
            // same default of 2.
            HighlightPathInflate = (float)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Highlight", "HighlightPathInflate", 2f);
            colorName = (string)GetSetting("0ExXAYdVNWVKKqkdZOxd" + "\\Highlight", "HighlightColor", DrawColorEnum.Moccasin.ToString());
            // As with the padding colour, Moccasin is preset and is only replaced by a valid
            // KnownColor name.
            HighlightColor = System.Drawing.Color.Moccasin;
            if (Enum.TryParse(colorName, out colorValue))
                HighlightColor = System.Drawing.Color.FromName(colorName);

            TextIndentInBoxes = (int)GetSetting(path, "TextIndentInBoxes", 2);
            // Tasks area and column header styles are stored as names under the root section and
            // parsed back into NewGantt enums.
            string tasksStyle = (string)GetSetting(path, "TasksStyle", NewGantt.TasksAreaStyle.Process.ToString());
            TasksStyle = (NewGantt.TasksAreaStyle)Enum.Parse(typeof(NewGantt.TasksAreaStyle), tasksStyle);
            // A property here has the same name as the NewGantt.TaskColumnHeaderStyle type. C#
            // resolves TaskColumnHeaderStyle.OnePartOnly to the enum member through the
            // using-alias at the top.
            string taskColumnHeaderStyle = (string)GetSetting(path, "TaskColumnHeaderStyle", TaskColumnHeaderStyle.OnePartOnly.ToString());
            TaskColumnHeaderStyle = (NewGantt.TaskColumnHeaderStyle)Enum.Parse(typeof(NewGantt.TaskColumnHeaderStyle), taskColumnHeaderStyle);

            // Dateline dash styles are GDI+ DashStyle values, while their marker shapes are
            // MarkerStyleEnum names read from the same "\\Dateline" section.
            string datelineDashStyle = (string)GetSetting(path + "\\Dateline", "DatelineDashStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            DatelineDashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), datelineDashStyle);

            DatelineWidth = (float)GetSetting(path + "\\Dateline", "DatelineWidth", 1.5f);

            // The Alt dateline repeats the main dateline's defaults: marker size 7, up and down
            // triangles, a solid line and a width of 1.5.
            DatelineAltMarkerSize = (float)GetSetting(path + "\\Dateline", "DatelineAltMarkerSize", 7f);
            markerStyle = (string)GetSetting(path + "\\Dateline", "DatelineAltTopMarker", MarkerStyleEnum.TriangleUp.ToString());
            DatelineAltTopMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);
            markerStyle = (string)GetSetting(path + "\\Dateline", "DatelineAltBottomMarker", MarkerStyleEnum.TriangleDown.ToString());
            DatelineAltBottomMarker = (MarkerStyleEnum)Enum.Parse(typeof(MarkerStyleEnum), markerStyle);
            datelineDashStyle = (string)GetSetting(path + "\\Dateline", "DatelineAltDashStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            DatelineAltDashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), datelineDashStyle);
            DatelineAltWidth = (float)GetSetting(path + "\\Dateline", "DatelineAltWidth", 1.5f);

            BracketLineWidth = (float)GetSetting(path + "\\Bracket", "BracketLineWidth", 2f);
            BracketMarkerSize = (float)GetSetting(path + "\\Bracket", "BracketMarkerSize", 5f);
            // The datelineDashStyle variable is reused here to hold the bracket's dash style name.
            datelineDashStyle = (string)GetSetting(path + "\\Bracket", "BracketDashStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            BracketDashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), datelineDashStyle);
            // Bracket orientation is a plain bool, false by default, read from the same section as
            // the bracket's width and markers.
            BracketIsUp = (bool)GetSetting(path + "\\Bracket", "BracketIsUp", false);

            // The Alt bracket has its own "\\BracketAlt" section with the same defaults as the
            // main bracket.
            BracketAltLineWidth = (float)GetSetting(path + "\\BracketAlt", "BracketAltLineWidth", 2f);
            BracketAltMarkerSize = (float)GetSetting(path + "\\BracketAlt", "BracketAltMarkerSize", 5f);
            datelineDashStyle = (string)GetSetting(path + "\\BracketAlt", "BracketAltDashStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            BracketAltDashStyle = (System.Drawing.Drawing2D.DashStyle)Enum.Parse(typeof(System.Drawing.Drawing2D.DashStyle), datelineDashStyle);
            BracketAltIsUp = (bool)GetSetting(path + "\\BracketAlt", "BracketAltIsUp", false);

            // The default is DashStyle.Solid's name, but it is parsed into
            // NewGantt.BorderDashStyle. This works only because that enum also has a member named
            // Solid, and any other stored name must exist in NewGantt.BorderDashStyle.
            string dateshadingDashStyle = (string)GetSetting(path + "\\Shading", "DateshadingBorderStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            DateshadingBorderStyle = (NewGantt.BorderDashStyle)Enum.Parse(typeof(NewGantt.BorderDashStyle), dateshadingDashStyle);
            // The ShowOnFront flags for both shading sets default to false.
            DateshadingShowOnFront = (bool)GetSetting(path + "\\Shading", "DateshadingShowOnFront", false);
            DateshadingAltBorderWidth = (float)GetSetting(path + "\\Shading", "DateshadingAltBorderWidth", 2f);
            DateshadingAltTransparency = (float)GetSetting(path + "\\Shading", "DateshadingAltTransparency", .3f);
            dateshadingDashStyle = (string)GetSetting(path + "\\Shading", "DateshadingAltBorderStyle", System.Drawing.Drawing2D.DashStyle.Solid.ToString());
            DateshadingAltBorderStyle = (NewGantt.BorderDashStyle)Enum.Parse(typeof(NewGantt.BorderDashStyle), dateshadingDashStyle);
            DateshadingAltShowOnFront = (bool)GetSetting(path + "\\Shading", "DateshadingAltShowOnFront", false);

        }
    }
}
