// Stand-in for the Office core objects a host application hands out: COM add-in list, command bars (the host's docked panes by title), language settings, theme fonts, shape effects, and the change counter the host window repaints on, and how host events reach their handlers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using Microsoft.Office.Core;

namespace OfficeStandIn {
    /// <summary>Counts changes to any in-memory document so a host window knows when to repaint.</summary>
    public static class Revision {
        public static int Value;
        public static void Touch() { System.Threading.Interlocked.Increment(ref Value); }
    }

    /// <summary>Raises a host event as COM does: each handler in turn, a handler's exception goes back to the host, which
    /// ignores it (logged here), and ref arguments (Cancel) are read back from args.</summary>
    public static class HostEvent {
        public static void Raise(Delegate handlers, string name, params object[] args) {
            if (handlers == null) return;
            foreach (Delegate d in handlers.GetInvocationList())
                try { d.DynamicInvoke(args); } catch (System.Reflection.TargetInvocationException e) { Console.Error.WriteLine(name + " handler failed: " + e.InnerException); }
        }
    }

    public class StandInCOMAddIn : COMAddIn {
        public StandInCOMAddIn(string progId, string description, object automationObject) {
            ProgId = progId; Description = description; Object = automationObject; Connect = true;
        }
        public string Description { get; set; }
        public string ProgId { get; }
        public object Object { get; set; }
        public bool Connect { get; set; }
    }

    /// <summary>The add-ins the host has loaded, numbered from 1 or found by ProgId.</summary>
    public class StandInCOMAddIns : COMAddIns {
        public readonly List<COMAddIn> Items = new List<COMAddIn>();
        public int Count { get { return Items.Count; } }
        public COMAddIn Item(ref object Index) {
            if (Index is string) {
                foreach (COMAddIn a in Items) if (string.Equals(a.ProgId, (string)Index, StringComparison.OrdinalIgnoreCase)) return a;
                throw new ArgumentException("No COM add-in " + Index);
            }
            return Items[Convert.ToInt32(Index) - 1];
        }
        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }
    }

    public class StandInCommandBar : CommandBar {
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
    }

    /// <summary>A custom task pane is a command bar named by its title; its geometry is the pane's place on screen, as the host reports it.</summary>
    public class StandInCommandBars : CommandBars {
        public Func<string, Rectangle?> FindBounds;
        public CommandBar this[object Index] {
            get {
                Rectangle? r = FindBounds == null ? null : FindBounds(Convert.ToString(Index));
                if (r == null) throw new ArgumentException("No command bar " + Index);
                return new StandInCommandBar { Left = r.Value.Left, Top = r.Value.Top, Width = r.Value.Width, Height = r.Value.Height };
            }
        }
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
    }

    /// <summary>The user interface language is the culture the host runs in.</summary>
    public class StandInLanguageSettings : LanguageSettings {
        public int this[MsoAppLanguageID Id] { get { return get_LanguageID(Id); } }
        public int get_LanguageID(MsoAppLanguageID Id) {
            return Id == MsoAppLanguageID.msoLanguageIDUI ? CultureInfo.CurrentUICulture.LCID : CultureInfo.CurrentCulture.LCID;
        }
    }

    public class StandInThemeFont : ThemeFont {
        public string Name { get; set; }
    }
    public class StandInThemeFonts : ThemeFonts {
        readonly Dictionary<MsoFontLanguageIndex, StandInThemeFont> fonts = new Dictionary<MsoFontLanguageIndex, StandInThemeFont>();
        public StandInThemeFonts(string latin, string eastAsian, string complex) {
            fonts[MsoFontLanguageIndex.msoThemeLatin] = new StandInThemeFont { Name = latin };
            fonts[MsoFontLanguageIndex.msoThemeEastAsian] = new StandInThemeFont { Name = eastAsian };
            fonts[MsoFontLanguageIndex.msoThemeComplexScript] = new StandInThemeFont { Name = complex };
        }
        public ThemeFont Item(MsoFontLanguageIndex Index) { return fonts[Index]; }
    }
    /// <summary>The default Office theme of a new document: headings and body in the theme's Latin fonts, no East Asian or complex-script font.</summary>
    public class StandInTheme : OfficeTheme, ThemeFontScheme {
        readonly StandInThemeFonts major = new StandInThemeFonts("Calibri Light", "", "");
        readonly StandInThemeFonts minor = new StandInThemeFonts("Calibri", "", "");
        public ThemeFontScheme ThemeFontScheme { get { return this; } }
        public ThemeFonts MajorFont { get { return major; } }
        public ThemeFonts MinorFont { get { return minor; } }
    }

    public class StandInGlow : GlowFormat {
        float radius;
        public float Radius { get { return radius; } set { radius = value; Revision.Touch(); } }
    }
    public class StandInReflection : ReflectionFormat {
        MsoReflectionType type = MsoReflectionType.msoReflectionTypeNone;
        public MsoReflectionType Type { get { return type; } set { type = value; Revision.Touch(); } }
    }
    public class StandInSoftEdge : SoftEdgeFormat {
        MsoSoftEdgeType type = MsoSoftEdgeType.msoSoftEdgeTypeNone;
        public MsoSoftEdgeType Type { get { return type; } set { type = value; Revision.Touch(); } }
    }

    /// <summary>Office colours are BGR ints (red in the low byte).</summary>
    public static class OfficeColor {
        public static Color ToColor(int rgb) { return Color.FromArgb(rgb & 0xFF, (rgb >> 8) & 0xFF, (rgb >> 16) & 0xFF); }
        public static int FromColor(Color c) { return c.R | (c.G << 8) | (c.B << 16); }
        public static bool IsGiven(object o) { return o != null && !(o is System.Reflection.Missing); }
    }
}
