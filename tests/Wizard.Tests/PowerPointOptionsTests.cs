using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using Microsoft.Office.Core;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;

namespace Wizard.Tests
{
    [Collection("PowerPoint")]
    public class PowerPointOptionsTests
    {
        readonly PowerPointSession session;

        public PowerPointOptionsTests(PowerPointSession session) { this.session = session; }

        /// <summary>The dark/light background toggle flips the presentation's tags that choose the chart colours.</summary>
        [Fact]
        public void BackgroundIntensityToggleFlipsThePresentationTags()
        {
            var ribbon = session.AddIn.wizRibbon;
            var control = new HostRibbonControl("SetBackIntensity", null, null);
            var tags = session.PowerPoint.ActivePresentation.Tags;
            bool dark = ribbon.IsBackIntencityPressed(control);
            ribbon.SetBackIntensity(control, !dark);
            Assert.Equal(dark ? "LIGHT" : "DARK", tags["BACKGROUNDINTENSITY"]);
            Assert.Equal(dark ? "16777215" : "0", tags["BACKGROUNDCOLOR"]);
            Assert.Equal(!dark, ribbon.IsBackIntencityPressed(control));
        }

        // The theme colour gallery offers the colours of the default theme (the one Palettes\UIThemes.xml names, of the
        // program's themes); a colour picked fills the selected shape, its text set white on a dark colour.
        [Fact]
        public void ThemeColourGalleryFillsTheSelectedShape()
        {
            var ribbon = session.AddIn.wizRibbon;
            var gallery = new HostRibbonControl("galleryStandardColors", null, null);
            string theme = Settings.Current.Themes.DefaultThemeFilePath;
            Assert.Equal(Settings.Current.MGFiles.ApplicationPalettesFolder, Path.GetDirectoryName(theme));
            List<string> palette = XDocument.Load(theme).Root.Element("Palette").Elements("color").Select(c => (string)c.Attribute("xColor_Name")).ToList();
            int count = (int)ribbon.getColorCount(gallery);
            Assert.Equal(palette, Enumerable.Range(0, count).Select(i => ribbon.getColorName(gallery, i)));

            PptSlide slide = Slides.Current(session);
            var shape = (PptShape)slide.Shapes.AddShape(MsoAutoShapeType.msoShapeRectangle, 100, 100, 200, 100);
            try {
                shape.TextFrame.TextRange.Text = "text";
                shape.Select();
                ribbon.ApplyCydafenColor(gallery, "", palette.IndexOf("Dark Blue"));
                Slides.Pump();
                Assert.Equal(0x602000, shape.Fill.ForeColor.RGB);
                Assert.Equal(0xFFFFFF, shape.TextFrame.TextRange.Font.Color.RGB);
                Assert.Equal(Resources.Fill_Color, ((PptPresentation)session.PowerPoint.ActivePresentation).UndoText);
            } finally { shape.Delete(); }
        }

        // The preference manager opens on the settings (its template, the shipped settings, the user's file); a default
        // changed there is saved to the user's settings file and read back from it.
        [Fact]
        public void PreferenceManagerSavesAChangedDefaultAndReadsItBack()
        {
            string file = Settings.Current.MGFiles.UserMGSettingsFile;
            string old = File.Exists(file) ? File.ReadAllText(file) : null;
            var before = new WritableSettings();
            before.Load(true, null);
            bool? shown = null;
            try {
                List<string> dialogs = Slides.Run(() => session.AddIn.wizRibbon.PrefMan(new HostRibbonControl("PrefManBtn", null, null)), f => {
                    var useEmptyNames = (CheckEdit)Dialogs.Find(f, "chbUseEmptyNames");
                    shown = useEmptyNames.Checked;
                    useEmptyNames.Checked = !useEmptyNames.Checked;
                    Dialogs.All(f).OfType<Button>().Single(b => b.Text == Resources.OK).PerformClick();
                });
                Assert.Equal(new[] { "PManager" }, dialogs);
                Assert.Equal(before.UseEmptyNames, shown);
                var after = new WritableSettings();
                after.Load(true, null);
                Assert.Equal(!before.UseEmptyNames, after.UseEmptyNames);
                XElement features = XDocument.Load(file).Descendants("AppStyles").Single().Element("Feature_x0020_Configuration");
                Assert.Equal(!before.UseEmptyNames, bool.Parse((string)features.Attribute("Use_x0020_Empty_x0020_Names")));
            } finally {
                if (old == null) File.Delete(file); else File.WriteAllText(file, old);
                Session.ReloadDefaults();
            }
        }

        // Gantt margins changed on the preference manager's Gantt page (its settings' GanttMargins, as ucPM sets them)
        // are saved to the user's settings file and read back from it.
        [Fact]
        public void PreferenceManagerSavesGanttMarginsAndReadsThemBack()
        {
            string file = Settings.Current.MGFiles.UserMGSettingsFile;
            string old = File.Exists(file) ? File.ReadAllText(file) : null;
            try {
                var before = new WritableSettings();
                before.Load(true, null);
                before.GanttMargins[MarginType.Top] = 0.05;
                before.GanttMargins[MarginType.TaskLevel1] = 0.4;
                before.SaveToFile();
                var after = new WritableSettings();
                after.Load(true, null);
                Assert.Equal(0.05, after.GanttMargins[MarginType.Top]);
                Assert.Equal(0.4, after.GanttMargins[MarginType.TaskLevel1]);
            } finally {
                if (old == null) File.Delete(file); else File.WriteAllText(file, old);
                Session.ReloadDefaults();
            }
        }

        // A theme set as default on the preference manager's themes page is saved to the user's theme list and read
        // back from it: the default theme is still the one chosen, and the colour-style gallery still offers the palette,
        // whose colours (the default theme's draw order) draw each series in a colour of its own.
        [Fact]
        public void ThemesPageSavesTheDefaultThemeAndReadsItBack()
        {
            string settings = Settings.Current.MGFiles.UserMGSettingsFile;
            string old = File.Exists(settings) ? File.ReadAllText(settings) : null;
            string theme = Settings.Current.Themes.DefaultThemeFilePath;
            try {
                List<string> dialogs = Slides.Run(() => session.AddIn.wizRibbon.PrefMan(new HostRibbonControl("PrefManBtn", null, null)), f => {
                    var view = (DevExpress.XtraGrid.Views.Grid.GridView)((DevExpress.XtraGrid.GridControl)Dialogs.Find(f, "gcThemes")).MainView;
                    view.FocusedRowHandle = Enumerable.Range(0, view.RowCount).Single(i => (string)view.GetDataRow(i)["Name"] == Path.GetFileNameWithoutExtension(theme));
                    ((SimpleButton)Dialogs.Find(f, "btnSetAsDefault")).PerformClick();
                    Dialogs.All(f).OfType<Button>().Single(b => b.Text == Resources.OK).PerformClick();
                });
                Assert.Equal(new[] { "PManager" }, dialogs);
                Assert.True(File.Exists(Settings.Current.MGFiles.UserPalettesListFile));
                Assert.Equal(theme, Settings.Current.Themes.DefaultThemeFilePath);
                using (var editor = new Editor(session)) {
                    editor.Data(Editor.Grid);
                    editor.ChooseColourStyle("ShadesPalettes%Freshness");
                    Assert.Equal(3, editor.SeriesColours().Distinct().Count());
                }
            } finally {
                File.Delete(Settings.Current.MGFiles.UserPalettesListFile);
                if (old == null) File.Delete(settings); else File.WriteAllText(settings, old);
                Session.ReloadDefaults();
                Settings.Current.Themes.Load();
            }
        }

        // The older theme list (SYROREL's) of the themes the program installs, with the selection saved beside them
        // naming a default: GetUIPalettes gives the themes the selection shows, and the default theme's path.
        [Fact]
        public void UIPalettesNameTheSavedDefaultTheme()
        {
            string folder = Path.Combine(Settings.Current.InstallationPath, SYROREL.Priravio5.ThemesList.PALETTES_PREINSTALLED_CUSTOM_FOLDER);
            Assert.False(Directory.Exists(folder));
            try {
                Directory.CreateDirectory(folder);
                foreach (string name in new[] { "Blue", "Green", "Grey" })
                    File.WriteAllText(Path.Combine(folder, name + ".xml"), "<Theme/>");
                File.WriteAllText(Path.Combine(folder, "Empty presentation.xml"),
                    "<settings><themef selectname=\"Blue\"/><themef selectname=\"Green\" selectType=\"DEFAULT\"/></settings>");
                Assert.Equal(new[] { "Blue.xml", "Green.xml" }, SYROREL.Priravio5.ThemesList.GetUIPalettes().Select(f => f.Name));
                Assert.Equal(Path.Combine(folder, "Green.xml"), SYROREL.Priravio5.ThemesList.DefaultThemeFilePath);
            } finally {
                Directory.Delete(folder, true);
            }
        }

        // A colour theme file (an Office theme, or a template holding one) gives the palette its scheme colours: Dark 1,
        // a system colour, as well as Accent 1, an RGB colour.
        [Theory]
        [InlineData(".thmx", "theme/theme/theme1.xml")]
        [InlineData(".potx", "ppt/theme/theme1.xml")]
        public void ThemeFileGivesThePaletteItsSchemeColours(string extension, string part)
        {
            string file = Path.Combine(Path.GetTempPath(), "scheme" + extension);
            try {
                using (var zip = new ZipArchive(File.Create(file), ZipArchiveMode.Create)) {
                    using (var w = new StreamWriter(zip.CreateEntry("[Content_Types].xml").Open()))
                        w.Write("<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"xml\" ContentType=\"application/xml\"/></Types>");
                    using (var w = new StreamWriter(zip.CreateEntry(part).Open()))
                        w.Write("<a:theme xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\"><a:themeElements><a:clrScheme>"
                            + "<a:dk1><a:sysClr val=\"windowText\" lastClr=\"000000\"/></a:dk1><a:accent1><a:srgbClr val=\"4F81BD\"/></a:accent1></a:clrScheme></a:themeElements></a:theme>");
                }
                var colors = new WizardColors(0);
                SYROREL.PPColorScheme.LoadColors(file, colors, false);
                Assert.Equal(System.Drawing.Color.FromKnownColor(System.Drawing.KnownColor.WindowText).ToArgb() & 0xFFFFFF, colors.GetByName("Dark 1")?.Color.ToArgb() & 0xFFFFFF);
                Assert.Equal(0x4F81BD, colors.GetByName("Accent 1").Color.ToArgb() & 0xFFFFFF);
            } finally { File.Delete(file); }
        }

        // The settings page's "save to file" writes a file its "load from file" reads back: the negative number
        // format, the value axis title's place and outer-label-only formatting come back as saved.
        [Fact]
        public void SettingsPageReadsBackTheFileItSaves()
        {
            string file = Path.GetTempFileName();
            try {
                var saved = new WritableSettings();
                saved.Load(true, null);
                saved.NegativeNumberFormat = NegativeNumberFormatStyleEnum.DashAfter;
                saved.YAxisTitleOrientation = OrientationEnum.Vertical;
                saved.FormatOuterTicLabelsOnly = true;
                using (var page = new SYROREL.Priravio5.ucSettings()) {
                    page.LoadData(saved);
                    page.SaveSettingsToFile(file);
                }
                var read = new WritableSettings();
                read.Load(true, null);
                read.FormatOuterTicLabelsOnly = false;
                using (var page = new SYROREL.Priravio5.ucSettings()) {
                    page.LoadData(read);
                    Assert.True(page.LoadSettingsFromMG6File(file));
                }
                Assert.Equal(NegativeNumberFormatStyleEnum.DashAfter, read.NegativeNumberFormat);
                Assert.Equal(OrientationEnum.Vertical, read.YAxisTitleOrientation);
                Assert.True(read.FormatOuterTicLabelsOnly);
            } finally {
                File.Delete(file);
            }
        }

        // The colour dialog of the themes page's palette editor: a value field takes any key, and a negative value
        // typed there or an emptied field reads as 0.
        [Fact]
        public void ColourDialogValueFieldReadsNegativeOrEmptyAsZero()
        {
            using (var values = new AColorDialog.ucValue()) {
                values.Color = System.Drawing.Color.FromArgb(200, 100, 50);
                var red = (DomainUpDown)values.Controls.Find("tbRedHue", true).Single();
                red.Text = "-5";
                Assert.Equal(System.Drawing.Color.FromArgb(0, 100, 50).ToArgb(), values.Color.ToArgb());
                red.Text = "";
                Assert.Equal(System.Drawing.Color.FromArgb(0, 100, 50).ToArgb(), values.Color.ToArgb());
            }
        }

        // The colour dialog's current colour shows its caption in black on a light colour and in white on a dark one,
        // whichever colour it was given before.
        [Fact]
        public void ColourDialogCaptionReadsOnTheCurrentColour()
        {
            using (var colour = new AColorDialog.ucColor()) {
                var caption = colour.Controls.Find("pnlCurrent", true).Single().Controls[0];
                colour.Color = System.Drawing.Color.White;
                colour.Color = System.Drawing.Color.Navy;
                Assert.Equal(System.Drawing.Color.White, caption.ForeColor);
                colour.Color = System.Drawing.Color.Yellow;
                Assert.Equal(System.Drawing.Color.Black, caption.ForeColor);
            }
        }

        // The two option toggles set the settings the chart save reads (chart size follows the shape; charts saved as
        // grouped shapes), and show them pressed.
        [Fact]
        public void OptionTogglesSetTheChartSaveSettings()
        {
            var ribbon = session.AddIn.wizRibbon;
            var size = new HostRibbonControl("ChartUseShapeSize", null, null);
            var grouped = new HostRibbonControl("SaveChartMethod", null, null);
            bool sizeBefore = ribbon.GetChartUseShapeSize(size), groupedBefore = ribbon.GetSaveChartMethod(grouped);
            try {
                ribbon.SetChartUseShapeSize(size, !sizeBefore);
                ribbon.SetSaveChartMethod(grouped, !groupedBefore);
                Assert.Equal(!sizeBefore, Settings.Current.ChartSizeSameAsShape);
                Assert.Equal(!groupedBefore, Settings.Current.SaveChartAsGrouped);
                Assert.Equal(!sizeBefore, ribbon.GetChartUseShapeSize(size));
                Assert.Equal(!groupedBefore, ribbon.GetSaveChartMethod(grouped));
            } finally {
                ribbon.SetChartUseShapeSize(size, sizeBefore);
                ribbon.SetSaveChartMethod(grouped, groupedBefore);
            }
        }

        // With ForcedUILanguage 0 (the default) the add-in takes the host's UI language, and the help and sample
        // decks come from the docs folder's subfolder for that language when there is one.
        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void UILanguageFollowsTheHostAndPicksItsDocsFolder(bool translated)
        {
            Assert.Equal(0, Settings.Current.ForcedUILanguage);
            CultureInfo host = Thread.CurrentThread.CurrentUICulture;
            session.AddIn.SetPriravioUICulture();
            string docs = Settings.Current.DocsPath;
            string german = Path.Combine(docs, "de");
            bool made = !Directory.Exists(docs);
            if (translated) Directory.CreateDirectory(german);
            try {
                // PowerPoint's UI is German.
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("de-DE");
                session.AddIn.SetPriravioUICulture();
                Assert.Equal(1031, Thread.CurrentThread.CurrentUICulture.LCID);
                Assert.Equal(translated ? german : docs, Settings.Current.DocsPath);
            } finally {
                Thread.CurrentThread.CurrentUICulture = host;
                session.AddIn.SetPriravioUICulture();
                if (translated) Directory.Delete(german);
                if (made && Directory.Exists(docs)) Directory.Delete(docs);
            }
            Assert.Equal(docs, Settings.Current.DocsPath);
        }

        // A settings file's version number is written with a dot: a file of version 3.5 imported without its colours
        // is taken as one older than version 4 (99).
        [Fact]
        public void ImportReadsTheSettingsFilesDottedVersion()
        {
            string file = Path.GetTempFileName();
            try {
                File.WriteAllText(file, "<PriravioCreator NestingLevel=\"3.5\"/>");
                Assert.Equal(99, new SYROREL.PreferenceData(false).ImportFromFile(file, true));
            } finally {
                File.Delete(file);
            }
        }
    }
}
