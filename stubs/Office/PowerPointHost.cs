// Stand-in for the PowerPoint application: an in-memory presentation (slides, shapes with geometry, z-order, tags, text, groups, pictures, tables), its window, view and selection, saved as a plain XML listing with the pictures beside it; the application events raised as things happen.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using Microsoft.Office.Core;
using Microsoft.Office.Interop.PowerPoint;
using Font = Microsoft.Office.Interop.PowerPoint.Font;

namespace OfficeStandIn.PowerPoint {
    public class PowerPointApplication : Application {
        public event EApplication_WindowSelectionChangeEventHandler WindowSelectionChange;
        public event EApplication_PresentationCloseEventHandler PresentationClose;
        public event EApplication_WindowActivateEventHandler WindowActivate;
        public event EApplication_PresentationPrintEventHandler PresentationPrint;
        public event EApplication_SlideSelectionChangedEventHandler SlideSelectionChanged;
        public event EApplication_PresentationBeforeSaveEventHandler PresentationBeforeSave;
        public event EApplication_AfterPresentationOpenEventHandler AfterPresentationOpen;
        internal readonly PptPresentations presentations;
        internal PptWindow activeWindow;
        internal int nextId = 256;
        public readonly StandInCOMAddIns ComAddIns = new StandInCOMAddIns();
        public readonly StandInCommandBars Bars = new StandInCommandBars();
        /// <summary>Set by the host: its window handle, and how slide points map to screen pixels in its slide pane.</summary>
        public IntPtr WindowHandle;
        public IntPtr SlidePaneHandle;
        public Func<float, float, Point> PointsToScreen;

        public PowerPointApplication() { presentations = new PptPresentations(this); }

        public Presentations Presentations { get { return presentations; } }
        public DocumentWindow ActiveWindow { get { return activeWindow; } }
        public Presentation ActivePresentation { get { return activeWindow == null ? null : activeWindow.pres; } }
        public CommandBars CommandBars { get { return Bars; } }
        public string Name { get { return "Microsoft PowerPoint"; } }
        public string Build { get { return "0"; } }
        public string Version { get { return "16.0"; } }
        public AddIns AddIns { get { return new PptAddIns(); } }
        public float Left { get; set; }
        public float Top { get; set; }
        public float Width { get; set; } = 1024;
        public int HWND { get { return WindowHandle.ToInt32(); } }
        public void Activate() { }
        public COMAddIns COMAddIns { get { return ComAddIns; } }
        public LanguageSettings LanguageSettings { get { return new StandInLanguageSettings(); } }
        public MsoTriState Visible { get; set; } = MsoTriState.msoTrue;
        internal int NewId() { return nextId++; }
        /// <summary>A command starts a new undo step (late-bound by the add-in); the step has no name until SetUndoText names it.</summary>
        public void StartNewUndoEntry() { if (ActivePresentation != null) ((PptPresentation)ActivePresentation).UndoText = null; }

        // ---- events, raised where the change happens ----
        internal void SetActive(PptWindow w) {
            if (activeWindow == w) return;
            activeWindow = w;
            Revision.Touch();
            WindowActivated();
        }
        /// <summary>The host's window came to the front (at start): the active document window is reported activated.</summary>
        public void WindowActivated() { if (activeWindow != null) HostEvent.Raise(WindowActivate, "WindowActivate", activeWindow.pres, activeWindow); }
        internal void OnSelectionChange(PptSelection sel) { HostEvent.Raise(WindowSelectionChange, "WindowSelectionChange", sel); }
        internal void OnSlideChange(PptSlide s) { HostEvent.Raise(SlideSelectionChanged, "SlideSelectionChanged", new PptSlideRange(new[] { s })); }
        /// <summary>True when a handler cancelled the save.</summary>
        internal bool OnBeforeSave(PptPresentation p) { var a = new object[] { p, false }; HostEvent.Raise(PresentationBeforeSave, "PresentationBeforeSave", a); return (bool)a[1]; }
        internal void OnAfterOpen(PptPresentation p) { HostEvent.Raise(AfterPresentationOpen, "AfterPresentationOpen", p); }
        internal void OnClose(PptPresentation p) { HostEvent.Raise(PresentationClose, "PresentationClose", p); }
    }

    public class PptAddIns : AddIns {
        public IEnumerator GetEnumerator() { return new object[0].GetEnumerator(); }
        public int Count { get { return 0; } }
    }

    public class PptPresentations : Presentations {
        readonly PowerPointApplication app;
        internal readonly List<PptPresentation> items = new List<PptPresentation>();
        internal PptPresentations(PowerPointApplication app) { this.app = app; }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public int Count { get { return items.Count; } }
        /// <summary>A new, empty presentation with one blank slide, shown in the active window.</summary>
        public PptPresentation Add() {
            var p = new PptPresentation(app, "Presentation" + (items.Count + 1));
            items.Add(p);
            p.slides.Add();
            app.SetActive(p.window);
            return p;
        }
        public Presentation Open(string FileName, MsoTriState ReadOnly = MsoTriState.msoFalse, MsoTriState Untitled = MsoTriState.msoFalse, MsoTriState WithWindow = MsoTriState.msoTrue) {
            PptPresentation p = PptListing.Read(app, FileName);
            items.Add(p);
            if (WithWindow != MsoTriState.msoFalse) app.SetActive(p.window);
            Revision.Touch();
            app.OnAfterOpen(p);
            return p;
        }
    }

    public class PptPresentation : Presentation {
        internal readonly PowerPointApplication app;
        internal readonly PptSlides slides;
        internal readonly PptMaster master;
        internal readonly PptWindow window;
        readonly PptTags tags = new PptTags();
        string name, path = "";

        internal PptPresentation(PowerPointApplication app, string name) {
            this.app = app; this.name = name;
            master = new PptMaster(app);
            slides = new PptSlides(this);
            window = new PptWindow(this);
        }
        public Application Application { get { return app; } }
        public Master SlideMaster { get { return master; } }
        public string TemplateName { get { return ""; } }
        public Slides Slides { get { return slides; } }
        public DocumentWindows Windows { get { return new PptWindows(window); } }
        public Tags Tags { get { return tags; } }
        public string FullName { get { return path.Length == 0 ? name : System.IO.Path.Combine(path, name); } }
        public string Name { get { return name; } }
        public string Path { get { return path; } }
        public MsoLanguageID DefaultLanguageID { get; set; } = (MsoLanguageID)CultureInfo.CurrentCulture.LCID;
        public float SlideWidth { get { return master.Width; } }
        public float SlideHeight { get { return master.Height; } }
        internal PptTags TagStore { get { return tags; } }
        /// <summary>The name of the last undo step, as the undo button shows it.</summary>
        public string UndoText { get; internal set; }
        public void SetUndoText(string text) { UndoText = text; }

        /// <summary>Saves to the file it came from; a presentation never saved goes to the current folder under its name.</summary>
        public void Save() {
            if (app.OnBeforeSave(this)) return;
            if (path.Length == 0) {
                path = Directory.GetCurrentDirectory();
                if (!name.EndsWith(".xml", StringComparison.OrdinalIgnoreCase)) name += ".xml";
            }
            PptListing.Write(this, FullName);
        }
        public void SaveAs(string FileName) {
            if (app.OnBeforeSave(this)) return;
            PptListing.Write(this, FileName);
            path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(FileName));
            name = System.IO.Path.GetFileName(FileName);
        }
        public void SaveCopyAs(string FileName, PpSaveAsFileType FileFormat = PpSaveAsFileType.ppSaveAsDefault, MsoTriState EmbedTrueTypeFonts = MsoTriState.msoTriStateMixed) {
            PptListing.Write(this, FileName);
        }
        public void Close() {
            app.OnClose(this);
            app.presentations.items.Remove(this);
            if (app.activeWindow == window) app.SetActive(app.presentations.items.Count > 0 ? app.presentations.items[app.presentations.items.Count - 1].window : null);
            Revision.Touch();
        }
        internal void SetLocation(string file) { path = System.IO.Path.GetDirectoryName(System.IO.Path.GetFullPath(file)); name = System.IO.Path.GetFileName(file); }
    }

    public class PptMaster : Master, Design {
        internal readonly PptShapes shapes;
        readonly StandInTheme theme = new StandInTheme();
        internal PptMaster(PowerPointApplication app) {
            shapes = new PptShapes(app, this);
            PptShape title = shapes.AddShapeOfType(MsoShapeType.msoPlaceholder, MsoAutoShapeType.msoShapeRectangle, 66, 29, 828, 105);
            title.placeholder = PpPlaceholderType.ppPlaceholderTitle; title.name = "Title Placeholder 1";
            title.Frame.SetDefaultFont("Calibri Light", 44);
            PptShape body = shapes.AddShapeOfType(MsoShapeType.msoPlaceholder, MsoAutoShapeType.msoShapeRectangle, 66, 144, 828, 343);
            body.placeholder = PpPlaceholderType.ppPlaceholderBody; body.name = "Text Placeholder 2";
            body.Frame.SetDefaultFont("Calibri", 28);
        }
        public Shapes Shapes { get { return shapes; } }
        public float Width { get; set; } = 960;
        public float Height { get; set; } = 540;
        public OfficeTheme Theme { get { return theme; } }
        public Master SlideMaster { get { return this; } }
    }

    public class PptSlides : Slides {
        readonly PptPresentation pres;
        internal readonly List<PptSlide> items = new List<PptSlide>();
        internal PptSlides(PptPresentation pres) { this.pres = pres; }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
        public int Count { get { return items.Count; } }
        public Slide this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }
        public PptSlide Add() {
            var s = new PptSlide(pres, pres.app.NewId());
            items.Add(s);
            Revision.Touch();
            return s;
        }
    }

    public class PptSlide : Slide {
        internal readonly PptPresentation pres;
        internal readonly PptShapes shapes;
        readonly PptTags tags = new PptTags();
        readonly int id;
        string name;
        internal PptSlide(PptPresentation pres, int id) {
            this.pres = pres; this.id = id; name = "Slide" + id;
            shapes = new PptShapes(pres.app, this);
        }
        public Shapes Shapes { get { return shapes; } }
        public Tags Tags { get { return tags; } }
        public Design Design { get { return pres.master; } }
        public Master Master { get { return pres.master; } }
        public int SlideIndex { get { return pres.slides.items.IndexOf(this) + 1; } }
        public int SlideNumber { get { return SlideIndex; } }
        public int SlideID { get { return id; } }
        public string Name { get { return name; } set { name = value; } }
        public object Parent { get { return pres; } }
        internal PptTags TagStore { get { return tags; } }
        public void Select() {
            pres.window.ShowSlide(this);
            pres.window.selection.SelectSlide(this);
        }
        public void Delete() {
            bool shown = pres.window.CurrentSlide == this;
            pres.slides.items.Remove(this);
            if (shown) pres.window.ShowSlide(pres.slides.items.FirstOrDefault());
            pres.window.selection.Forget(this);
            Revision.Touch();
        }
    }

    public class PptSlideRange : SlideRange {
        readonly List<PptSlide> items;
        internal PptSlideRange(IEnumerable<PptSlide> slides) { items = slides.ToList(); }
        public Slide this[object Index] { get { return items[Convert.ToInt32(Index) - 1]; } }
        public int Count { get { return items.Count; } }
        public object Parent { get { return items.Count > 0 ? items[0].pres : null; } }
        public Shapes Shapes { get { return items[0].shapes; } }
        public string Name { get { return items[0].Name; } }
        public int SlideIndex { get { return items[0].SlideIndex; } }
        public void Select() { if (items.Count > 0) items[0].Select(); }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    public class PptWindows : DocumentWindows {
        readonly PptWindow window;
        internal PptWindows(PptWindow window) { this.window = window; }
        public DocumentWindow this[int Index] { get { if (Index != 1) throw new ArgumentOutOfRangeException("Index"); return window; } }
        public int Count { get { return 1; } }
        public IEnumerator GetEnumerator() { return new[] { window }.GetEnumerator(); }
    }

    public class PptWindow : DocumentWindow {
        internal readonly PptPresentation pres;
        internal readonly PptView view;
        internal readonly PptSelection selection;
        readonly PptPanes panes;
        internal PptWindow(PptPresentation pres) {
            this.pres = pres;
            view = new PptView(this);
            selection = new PptSelection(this);
            panes = new PptPanes(this);
        }
        public Selection Selection { get { return selection; } }
        public View View { get { return view; } }
        public PpViewType ViewType { get; set; } = PpViewType.ppViewNormal;
        public Panes Panes { get { return panes; } }
        public Pane ActivePane { get { return panes.active; } }
        public int HWND { get { return pres.app.SlidePaneHandle.ToInt32(); } }
        public Presentation Presentation { get { return pres; } }
        public MsoTriState Active { get { return pres.app.activeWindow == this ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public int PointsToScreenPixelsX(float Points) { return pres.app.PointsToScreen == null ? (int)(Points * 96 / 72) : pres.app.PointsToScreen(Points, 0).X; }
        public int PointsToScreenPixelsY(float Points) { return pres.app.PointsToScreen == null ? (int)(Points * 96 / 72) : pres.app.PointsToScreen(0, Points).Y; }
        public void Activate() { pres.app.SetActive(this); }
        /// <summary>The slide the window shows (the first slide until another is chosen).</summary>
        public PptSlide CurrentSlide { get { if (view.slide == null || !pres.slides.items.Contains(view.slide)) view.slide = pres.slides.items.FirstOrDefault(); return view.slide; } }
        public PptSelection CurrentSelection { get { return selection; } }
        /// <summary>Shows another slide; SlideSelectionChanged when the slide shown changes (a new window shows its first slide).</summary>
        internal void ShowSlide(PptSlide s) {
            PptSlide before = view.slide ?? pres.slides.items.FirstOrDefault();
            view.slide = s;
            Revision.Touch();
            if (s != null && s != before) pres.app.OnSlideChange(s);
        }
    }

    public class PptView : View {
        readonly PptWindow window;
        internal PptSlide slide;
        internal PptView(PptWindow window) { this.window = window; }
        public PpViewType Type { get { return window.ViewType; } }
        public object Slide { get { return window.CurrentSlide; } set { window.ShowSlide((PptSlide)value); } }
        /// <summary>Going to the slide shown changes nothing (the selection stays).</summary>
        public void GotoSlide(int Index, MsoTriState ResetSlide = MsoTriState.msoTrue) { PptSlide s = window.pres.slides.items[Index - 1]; if (s == window.CurrentSlide) return; window.ShowSlide(s); window.selection.Unselect(); }
    }

    /// <summary>Normal view: outline pane, slide pane, notes pane; the slide pane is active.</summary>
    public class PptPanes : Panes {
        readonly List<PptPane> items = new List<PptPane>();
        internal PptPane active;
        internal PptPanes(PptWindow window) {
            items.Add(new PptPane(this, PpViewType.ppViewOutline));
            items.Add(active = new PptPane(this, PpViewType.ppViewSlide));
            items.Add(new PptPane(this, PpViewType.ppViewNotesPage));
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public int Count { get { return items.Count; } }
        public Pane this[int Index] { get { return items[Index - 1]; } }
        public class PptPane : Pane {
            readonly PptPanes owner;
            internal PptPane(PptPanes owner, PpViewType type) { this.owner = owner; ViewType = type; }
            public void Activate() { owner.active = this; }
            public PpViewType ViewType { get; }
        }
    }

    public class PptSelection : Selection {
        readonly PptWindow window;
        readonly List<PptShape> shapes = new List<PptShape>();
        readonly List<PptSlide> slides = new List<PptSlide>();
        /// <summary>The selected cells (their cell shapes) of the selected table.</summary>
        internal readonly List<PptShape> cells = new List<PptShape>();
        internal PptTextRange text;
        internal PptSelection(PptWindow window) { this.window = window; }
        public PpSelectionType Type {
            get {
                if (text != null) return PpSelectionType.ppSelectionText;
                if (shapes.Count > 0) return PpSelectionType.ppSelectionShapes;
                return slides.Count > 0 ? PpSelectionType.ppSelectionSlides : PpSelectionType.ppSelectionNone;
            }
        }
        public SlideRange SlideRange {
            get {
                if (shapes.Count > 0) return new PptSlideRange(new[] { shapes[0].Slide }.Where(s => s != null));
                if (slides.Count > 0) return new PptSlideRange(slides);
                return window.CurrentSlide == null ? null : new PptSlideRange(new[] { window.CurrentSlide });
            }
        }
        public ShapeRange ShapeRange {
            get {
                if (shapes.Count == 0) throw new System.Runtime.InteropServices.COMException("Nothing appropriate is currently selected.");
                return new PptShapeRange(shapes);
            }
        }
        public TextRange TextRange {
            get {
                if (text == null) throw new System.Runtime.InteropServices.COMException("Nothing appropriate is currently selected.");
                return text;
            }
        }
        /// <summary>What is selected, to tell whether a change changed it.</summary>
        object[] State { get { return shapes.Cast<object>().Concat(new object[] { text }).Concat(slides).Concat(cells).ToArray(); } }
        void Changed(object[] before) { Revision.Touch(); if (!State.SequenceEqual(before)) window.pres.app.OnSelectionChange(this); }
        public void Unselect() { object[] before = State; shapes.Clear(); cells.Clear(); text = null; Changed(before); }
        public IList<PptShape> Shapes { get { return shapes; } }
        public void SelectShape(PptShape s, bool replace) {
            object[] before = State;
            if (replace) { shapes.Clear(); cells.Clear(); text = null; }
            if (!shapes.Contains(s)) shapes.Add(s);
            slides.Clear();
            PptSlide slide = s.Slide;
            if (slide != null) window.ShowSlide(slide);
            Changed(before);
        }
        internal void SelectSlide(PptSlide s) { object[] before = State; shapes.Clear(); cells.Clear(); text = null; slides.Clear(); slides.Add(s); Changed(before); }
        internal void Forget(object o) {
            object[] before = State;
            shapes.Remove(o as PptShape); slides.Remove(o as PptSlide); if (!shapes.Any(x => x.table != null)) cells.Clear(); if (text != null && text.frame.shape == o) text = null;
            Changed(before);
        }
    }

    /// <summary>Tag names are kept in upper case, as PowerPoint keeps them; a missing tag reads as "".</summary>
    public class PptTags : Tags {
        internal readonly List<KeyValuePair<string, string>> items = new List<KeyValuePair<string, string>>();
        public int Count { get { return items.Count; } }
        public string this[string Name] {
            get { int i = Find(Name); return i < 0 ? "" : items[i].Value; }
        }
        public void Add(string Name, string Value) {
            string key = Name.ToUpperInvariant();
            int i = Find(key);
            if (i < 0) items.Add(new KeyValuePair<string, string>(key, Value ?? ""));
            else items[i] = new KeyValuePair<string, string>(key, Value ?? "");
            Revision.Touch();
        }
        public void Delete(string Name) { int i = Find(Name); if (i >= 0) items.RemoveAt(i); Revision.Touch(); }
        public string Name(int Index) { return items[Index - 1].Key; }
        public string Value(int Index) { return items[Index - 1].Value; }
        int Find(string name) { return items.FindIndex(kv => string.Equals(kv.Key, name, StringComparison.OrdinalIgnoreCase)); }
        internal void CopyTo(PptTags other) { other.items.Clear(); other.items.AddRange(items); }
    }

    /// <summary>The shapes of a slide, master or group, bottom to top.</summary>
    public class PptShapes : Shapes, Placeholders, GroupShapes {
        internal readonly PowerPointApplication app;
        internal readonly object owner;
        internal readonly List<PptShape> items = new List<PptShape>();
        internal PptShapes(PowerPointApplication app, object owner) { this.app = app; this.owner = owner; }

        public Shape this[object Index] { get { return Get(Index); } }
        internal PptShape Get(object index) {
            if (index is string) {
                PptShape s = items.FirstOrDefault(x => x.name == (string)index);
                if (s == null) throw new ArgumentException("The item with the specified name wasn't found.");
                return s;
            }
            int i = Convert.ToInt32(index);
            if (i < 1 || i > items.Count) throw new ArgumentException("The index into the specified collection is out of bounds.");
            return items[i - 1];
        }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.ToList().GetEnumerator(); }
        public Placeholders Placeholders { get { var p = new PptShapes(app, owner); p.items.AddRange(items.Where(s => s.placeholder != null)); return p; } }

        internal PptShape AddShapeOfType(MsoShapeType type, MsoAutoShapeType auto, float left, float top, float width, float height) {
            var s = new PptShape(app, this, type, auto, left, top, width, height);
            items.Add(s);
            Revision.Touch();
            return s;
        }
        static string BaseName(MsoShapeType t, MsoAutoShapeType a) {
            switch (t) {
                case MsoShapeType.msoTextBox: return "TextBox";
                case MsoShapeType.msoPicture: return "Picture";
                case MsoShapeType.msoLine: return "Straight Connector";
                case MsoShapeType.msoFreeform: return "Freeform";
                case MsoShapeType.msoTable: return "Table";
                case MsoShapeType.msoGroup: return "Group";
                case MsoShapeType.msoEmbeddedOLEObject: return "Object";
            }
            return a == MsoAutoShapeType.msoShapeOval ? "Oval" : a == MsoAutoShapeType.msoShapeChevron ? "Chevron" : "Rectangle";
        }
        internal PptShape AddNamed(MsoShapeType type, MsoAutoShapeType auto, float left, float top, float width, float height) {
            PptShape s = AddShapeOfType(type, auto, left, top, width, height);
            s.name = BaseName(type, auto) + " " + s.id;
            return s;
        }
        public Shape AddShape(MsoAutoShapeType Type, float Left, float Top, float Width, float Height) {
            return AddNamed(MsoShapeType.msoAutoShape, Type, Left, Top, Width, Height);
        }
        public Shape AddTextbox(MsoTextOrientation Orientation, float Left, float Top, float Width, float Height) {
            PptShape s = AddNamed(MsoShapeType.msoTextBox, MsoAutoShapeType.msoShapeRectangle, Left, Top, Width, Height);
            s.fill.visible = MsoTriState.msoFalse; s.line.visible = MsoTriState.msoFalse;
            s.Frame.autoSize = PpAutoSize.ppAutoSizeShapeToFitText; s.Frame.wordWrap = MsoTriState.msoTrue;
            return s;
        }
        /// <summary>Keeps the picture file's bytes; a width or height of -1 takes the picture's own size (at 96 dpi).</summary>
        public Shape AddPicture(string FileName, MsoTriState LinkToFile, MsoTriState SaveWithDocument, float Left, float Top, float Width = -1, float Height = -1) {
            byte[] bytes = File.ReadAllBytes(FileName);
            if (Width < 0 || Height < 0) {
                using (Image img = PptPicture.Load(bytes)) {
                    float w = img == null ? 100 : img.Width * 72f / 96f, h = img == null ? 100 : img.Height * 72f / 96f;
                    if (Width < 0) Width = w;
                    if (Height < 0) Height = h;
                }
            }
            PptShape s = AddNamed(MsoShapeType.msoPicture, MsoAutoShapeType.msoShapeRectangle, Left, Top, Width, Height);
            s.picture = new PptPicture(bytes, System.IO.Path.GetExtension(FileName));
            s.fill.visible = MsoTriState.msoFalse; s.line.visible = MsoTriState.msoFalse;
            return s;
        }
        public Shape AddLine(float BeginX, float BeginY, float EndX, float EndY) {
            PptShape s = AddNamed(MsoShapeType.msoLine, MsoAutoShapeType.msoShapeMixed, Math.Min(BeginX, EndX), Math.Min(BeginY, EndY), Math.Abs(EndX - BeginX), Math.Abs(EndY - BeginY));
            s.points = new List<PointF> { new PointF(BeginX, BeginY), new PointF(EndX, EndY) };
            s.fill.visible = MsoTriState.msoFalse;
            return s;
        }
        PptShape AddPoints(object safeArrayOfPoints, bool curve) {
            var a = (Array)safeArrayOfPoints;
            var pts = new List<PointF>();
            int r0 = a.GetLowerBound(0), c0 = a.GetLowerBound(1);
            for (int i = r0; i <= a.GetUpperBound(0); i++) pts.Add(new PointF(Convert.ToSingle(a.GetValue(i, c0)), Convert.ToSingle(a.GetValue(i, c0 + 1))));
            return AddFreeform(pts, curve);
        }
        internal PptShape AddFreeform(List<PointF> pts, bool curve) {
            float l = pts.Min(p => p.X), t = pts.Min(p => p.Y);
            PptShape s = AddNamed(MsoShapeType.msoFreeform, MsoAutoShapeType.msoShapeMixed, l, t, pts.Max(p => p.X) - l, pts.Max(p => p.Y) - t);
            s.points = pts; s.curve = curve;
            if (pts.Count < 3 || pts[0] != pts[pts.Count - 1]) s.fill.visible = MsoTriState.msoFalse;
            return s;
        }
        public Shape AddPolyline(object SafeArrayOfPoints) { return AddPoints(SafeArrayOfPoints, false); }
        public Shape AddCurve(object SafeArrayOfPoints) { return AddPoints(SafeArrayOfPoints, true); }
        public Shape AddTable(int NumRows, int NumColumns, float Left = -1, float Top = -1, float Width = -1, float Height = -1) {
            if (Left < 0) Left = 48; if (Top < 0) Top = 120;
            if (Width < 0) Width = 100 * NumColumns; if (Height < 0) Height = 30 * NumRows;
            PptShape s = AddNamed(MsoShapeType.msoTable, MsoAutoShapeType.msoShapeMixed, Left, Top, Width, Height);
            s.table = new PptTable(s, NumRows, NumColumns);
            s.fill.visible = MsoTriState.msoFalse; s.line.visible = MsoTriState.msoFalse;
            return s;
        }
        /// <summary>A new embedded object of the program that ClassName names, as that program starts one; MS Graph is the one served here.</summary>
        public Shape AddOLEObject(float Left, float Top, float Width, float Height, string ClassName) {
            if (!ClassName.StartsWith("MSGraph.Chart", StringComparison.Ordinal)) throw new System.Runtime.InteropServices.COMException("The server application, source file, or item cannot be found.");
            PptShape s = AddNamed(MsoShapeType.msoEmbeddedOLEObject, MsoAutoShapeType.msoShapeMixed, Left, Top, Width, Height);
            s.ole = new PptOLEFormat(ClassName, OfficeStandIn.Graph.GraphChart.New());
            s.fill.visible = MsoTriState.msoFalse;
            return s;
        }
        public FreeformBuilder BuildFreeform(MsoEditingType EditingType, float X1, float Y1) { return new PptFreeformBuilder(this, X1, Y1); }
        /// <summary>The shapes named (string), numbered (int, from 1) or listed (array of either); all shapes without an argument.</summary>
        public ShapeRange Range(object Index = null) {
            if (!OfficeColor.IsGiven(Index)) return new PptShapeRange(items);
            var list = new List<PptShape>();
            if (Index is Array && !(Index is string)) foreach (object o in (Array)Index) list.Add(Get(o));
            else list.Add(Get(Index));
            return new PptShapeRange(list);
        }
        public void SelectAll() { foreach (PptShape s in items) s.Select(MsoTriState.msoFalse); }
        internal PptSlide Slide { get { return owner as PptSlide ?? (owner as PptShape)?.Slide; } }
    }

    public class PptFreeformBuilder : FreeformBuilder {
        readonly PptShapes shapes;
        readonly List<PointF> pts = new List<PointF>();
        bool curve;
        internal PptFreeformBuilder(PptShapes shapes, float x, float y) { this.shapes = shapes; pts.Add(new PointF(x, y)); }
        public void AddNodes(MsoSegmentType SegmentType, MsoEditingType EditingType, float X1, float Y1, float X2 = 0, float Y2 = 0, float X3 = 0, float Y3 = 0) {
            if (SegmentType == MsoSegmentType.msoSegmentCurve && EditingType == MsoEditingType.msoEditingCorner) {
                curve = true; pts.Add(new PointF(X1, Y1)); pts.Add(new PointF(X2, Y2)); pts.Add(new PointF(X3, Y3));
            } else {
                if (SegmentType == MsoSegmentType.msoSegmentCurve) curve = true;
                pts.Add(new PointF(X1, Y1));
            }
        }
        public Shape ConvertToShape() { return shapes.AddFreeform(pts, curve); }
    }

    public class PptShapeRange : ShapeRange {
        internal readonly List<PptShape> items;
        internal PptShapeRange(IEnumerable<PptShape> shapes) { items = shapes.ToList(); }
        public Shape this[object Index] {
            get {
                if (Index is string) return items.First(s => s.name == (string)Index);
                return items[Convert.ToInt32(Index) - 1];
            }
        }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public int Count { get { return items.Count; } }
        /// <summary>Moves the shapes into a new group shape placed where the topmost of them was.</summary>
        public Shape Group() {
            if (items.Count < 2) throw new System.Runtime.InteropServices.COMException("This member can only be accessed for a group.");
            PptShapes owner = items[0].owner;
            int at = items.Max(s => owner.items.IndexOf(s));
            float l = items.Min(s => s.left), t = items.Min(s => s.top);
            float r = items.Max(s => s.left + s.width), b = items.Max(s => s.top + s.height);
            var g = new PptShape(owner.app, owner, MsoShapeType.msoGroup, MsoAutoShapeType.msoShapeMixed, l, t, r - l, b - t);
            g.name = "Group " + g.id;
            g.children = new PptShapes(owner.app, g);
            foreach (PptShape s in owner.items.Where(items.Contains).ToList()) {
                owner.items.Remove(s);
                s.owner = g.children;
                g.children.items.Add(s);
            }
            owner.items.Insert(Math.Min(at - items.Count + 1, owner.items.Count), g);
            Revision.Touch();
            return g;
        }
    }

    /// <summary>The OLE object of an embedded shape: the id of the program that serves it, and the object it serves.</summary>
    public class PptOLEFormat : OLEFormat {
        internal PptOLEFormat(string progId, object obj) { ProgID = progId; Object = obj; }
        public string ProgID { get; }
        public object Object { get; }
        public void DoVerb(int Index = 0) { throw new System.Runtime.InteropServices.COMException("The stand-in opens no program for an embedded object."); }
    }

    public class PptPicture {
        public readonly byte[] Bytes;
        public readonly string Extension;
        public PptPicture(byte[] bytes, string extension) { Bytes = bytes; Extension = string.IsNullOrEmpty(extension) ? ".png" : extension.ToLowerInvariant(); }
        /// <summary>The picture as an image, or null when this machine's GDI+ cannot read it.</summary>
        public static Image Load(byte[] bytes) {
            try { return Image.FromStream(new MemoryStream(bytes)); } catch { return null; }
        }
    }

    public class PptAdjustments : Adjustments {
        readonly Dictionary<int, float> values = new Dictionary<int, float>();
        public float this[int Index] {
            get { float v; return values.TryGetValue(Index, out v) ? v : 0f; }
            set { values[Index] = value; Revision.Touch(); }
        }
        internal IEnumerable<KeyValuePair<int, float>> All { get { return values.OrderBy(kv => kv.Key); } }
    }

    public class PptPlaceholderFormat : PlaceholderFormat {
        internal PptPlaceholderFormat(PpPlaceholderType t) { Type = t; }
        public PpPlaceholderType Type { get; }
    }

    public class PptShape : Shape {
        internal readonly PowerPointApplication app;
        internal PptShapes owner;
        internal readonly int id;
        internal string name, altText = "";
        internal MsoShapeType type;
        internal MsoAutoShapeType autoShape;
        internal float left, top, width, height, rotation;
        internal MsoTriState hflip = MsoTriState.msoFalse, vflip = MsoTriState.msoFalse, visible = MsoTriState.msoTrue, lockAspect = MsoTriState.msoFalse;
        internal MsoBlackWhiteMode bw = MsoBlackWhiteMode.msoBlackWhiteAutomatic;
        internal readonly PptFill fill = new PptFill();
        internal readonly PptLine line = new PptLine();
        internal readonly PptOnOff shadow = new PptOnOff(), threeD = new PptOnOff();
        internal readonly StandInGlow glow = new StandInGlow();
        internal readonly StandInReflection reflection = new StandInReflection();
        internal readonly StandInSoftEdge softEdge = new StandInSoftEdge();
        internal readonly PptTags tags = new PptTags();
        internal readonly PptAdjustments adjustments = new PptAdjustments();
        internal PptTextFrame frame;
        internal PptShapes children;
        internal PptTable table;
        internal PptPicture picture;
        internal PptOLEFormat ole;
        internal List<PointF> points;
        internal bool curve;
        internal PpPlaceholderType? placeholder;

        internal PptShape(PowerPointApplication app, PptShapes owner, MsoShapeType type, MsoAutoShapeType auto, float left, float top, float width, float height) {
            this.app = app; this.owner = owner; this.type = type; autoShape = auto;
            this.left = left; this.top = top; this.width = width; this.height = height;
            id = app.NewId();
            name = "Shape " + id;
        }

        internal PptTextFrame Frame { get { return frame ?? (frame = new PptTextFrame(this)); } }
        internal bool CanHoldText { get { return type == MsoShapeType.msoAutoShape || type == MsoShapeType.msoTextBox || type == MsoShapeType.msoPlaceholder; } }
        public PptSlide Slide { get { return owner.Slide; } }
        public IList<PptShape> Children { get { return children == null ? (IList<PptShape>)new PptShape[0] : children.items; } }
        public PptPicture Picture { get { return picture; } }
        public IList<PointF> Points { get { return points; } }
        public PptTable TableModel { get { return table; } }
        public string PlainText { get { return frame == null ? "" : frame.text.ToString(); } }

        /// <summary>The slide (or master) the shape is on, also for a member of a group.</summary>
        public object Parent { get { return owner.owner is PptShape ? (object)owner.Slide ?? ((PptShape)owner.owner).Parent : owner.owner; } }
        /// <summary>A deleted shape is gone: reading its name fails, as PowerPoint's does.</summary>
        public string Name { get { if (!owner.items.Contains(this)) throw new System.Runtime.InteropServices.COMException("The object does not exist."); return name; } set { name = value; Revision.Touch(); } }
        public int Id { get { return id; } }
        public MsoShapeType Type { get { return type; } }
        public MsoAutoShapeType AutoShapeType { get { return autoShape; } set { autoShape = value; Revision.Touch(); } }
        public float Left { get { return left; } set { Move(value - left, 0); } }
        public float Top { get { return top; } set { Move(0, value - top); } }
        public float Width { get { return width; } set { Scale(value, height, false); } }
        public float Height { get { return height; } set { Scale(width, value, false); } }
        public float Rotation { get { return rotation; } set { rotation = value; Revision.Touch(); } }
        public MsoTriState HorizontalFlip { get { return hflip; } }
        public MsoTriState VerticalFlip { get { return vflip; } }
        public MsoTriState Visible { get { return visible; } set { visible = value; Revision.Touch(); } }
        public MsoTriState LockAspectRatio { get { return lockAspect; } set { lockAspect = value; } }
        public MsoBlackWhiteMode BlackWhiteMode { get { return bw; } set { bw = value; } }
        public string AlternativeText { get { return altText; } set { altText = value ?? ""; Revision.Touch(); } }
        public int ZOrderPosition { get { return owner.items.IndexOf(this) + 1; } }
        public Adjustments Adjustments { get { return adjustments; } }
        public FillFormat Fill { get { return fill; } }
        public LineFormat Line { get { return line; } }
        public ShadowFormat Shadow { get { return shadow; } }
        public ThreeDFormat ThreeD { get { return threeD; } }
        public GlowFormat Glow { get { return glow; } }
        public ReflectionFormat Reflection { get { return reflection; } }
        public SoftEdgeFormat SoftEdge { get { return softEdge; } }
        public Tags Tags { get { return tags; } }
        public MsoTriState HasTextFrame { get { return CanHoldText ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public TextFrame TextFrame {
            get {
                if (!CanHoldText) throw new System.Runtime.InteropServices.COMException("This type of shape has no text frame.");
                return Frame;
            }
        }
        public MsoTriState HasTable { get { return table != null ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public Table Table {
            get {
                if (table == null) throw new System.Runtime.InteropServices.COMException("This shape does not have a table.");
                return table;
            }
        }
        public GroupShapes GroupItems {
            get {
                if (children == null) throw new System.Runtime.InteropServices.COMException("This member can only be accessed for a group.");
                return children;
            }
        }
        public OLEFormat OLEFormat {
            get {
                if (ole == null) throw new System.Runtime.InteropServices.COMException("This member can only be accessed for an OLE object.");
                return ole;
            }
        }
        public PlaceholderFormat PlaceholderFormat {
            get {
                if (placeholder == null) throw new System.Runtime.InteropServices.COMException("This shape is not a placeholder.");
                return new PptPlaceholderFormat(placeholder.Value);
            }
        }

        internal void Move(float dx, float dy) {
            left += dx; top += dy;
            if (points != null) for (int i = 0; i < points.Count; i++) points[i] = new PointF(points[i].X + dx, points[i].Y + dy);
            if (children != null) foreach (PptShape c in children.items) c.Move(dx, dy);
            if (table != null) table.Layout();
            Revision.Touch();
        }
        /// <summary>Resizes from the top-left corner; a group scales its members with it.</summary>
        internal void Scale(float newWidth, float newHeight, bool keepAspect) {
            if (lockAspect == MsoTriState.msoTrue || keepAspect) {
                if (newWidth != width && width > 0) newHeight = height * newWidth / width;
                else if (newHeight != height && height > 0) newWidth = width * newHeight / height;
            }
            float fx = width == 0 ? 1 : newWidth / width, fy = height == 0 ? 1 : newHeight / height;
            if (points != null) for (int i = 0; i < points.Count; i++) points[i] = new PointF(left + (points[i].X - left) * fx, top + (points[i].Y - top) * fy);
            if (children != null) foreach (PptShape c in children.items) {
                c.Move(left + (c.left - left) * fx - c.left, top + (c.top - top) * fy - c.top);
                c.Scale(c.width * fx, c.height * fy, false);
            }
            width = newWidth; height = newHeight;
            Revision.Touch();
        }
        public void ScaleHeight(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft) {
            float h = (RelativeToOriginalSize == MsoTriState.msoTrue && picture != null ? OriginalSize().Height : height) * Factor;
            float dy = fScale == MsoScaleFrom.msoScaleFromMiddle ? (height - h) / 2 : fScale == MsoScaleFrom.msoScaleFromBottomRight ? height - h : 0;
            Scale(width, h, false); Move(0, dy);
        }
        public void ScaleWidth(float Factor, MsoTriState RelativeToOriginalSize, MsoScaleFrom fScale = MsoScaleFrom.msoScaleFromTopLeft) {
            float w = (RelativeToOriginalSize == MsoTriState.msoTrue && picture != null ? OriginalSize().Width : width) * Factor;
            float dx = fScale == MsoScaleFrom.msoScaleFromMiddle ? (width - w) / 2 : fScale == MsoScaleFrom.msoScaleFromBottomRight ? width - w : 0;
            Scale(w, height, false); Move(dx, 0);
        }
        SizeF OriginalSize() {
            using (Image img = PptPicture.Load(picture.Bytes)) return img == null ? new SizeF(width, height) : new SizeF(img.Width * 72f / 96f, img.Height * 72f / 96f);
        }
        public void Flip(MsoFlipCmd FlipCmd) {
            if (FlipCmd == MsoFlipCmd.msoFlipHorizontal) hflip = hflip == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
            else vflip = vflip == MsoTriState.msoTrue ? MsoTriState.msoFalse : MsoTriState.msoTrue;
            Revision.Touch();
        }
        public void ZOrder(MsoZOrderCmd ZOrderCmd) {
            List<PptShape> list = owner.items;
            int i = list.IndexOf(this);
            list.RemoveAt(i);
            switch (ZOrderCmd) {
                case MsoZOrderCmd.msoBringToFront: list.Add(this); break;
                case MsoZOrderCmd.msoSendToBack: list.Insert(0, this); break;
                case MsoZOrderCmd.msoBringForward: list.Insert(Math.Min(i + 1, list.Count), this); break;
                case MsoZOrderCmd.msoSendBackward: list.Insert(Math.Max(i - 1, 0), this); break;
                default: list.Insert(i, this); break;
            }
            Revision.Touch();
        }
        public void Delete() {
            owner.items.Remove(this);
            PptSlide slide = owner.Slide;
            if (slide != null) slide.pres.window.selection.Forget(this);
            Revision.Touch();
        }
        public void Select(MsoTriState Replace = MsoTriState.msoTrue) {
            PptSlide slide = Slide;
            if (slide == null) throw new System.Runtime.InteropServices.COMException("The shape is not on a slide.");
            slide.pres.window.selection.SelectShape(this, Replace != MsoTriState.msoFalse);
        }
        /// <summary>A copy of the shape (tags, text, format, children), placed 10 points lower right, on top.</summary>
        public ShapeRange Duplicate() {
            PptShape copy = CloneInto(owner);
            copy.Move(10, 10);
            return new PptShapeRange(new[] { copy });
        }
        internal PptShape CloneInto(PptShapes target) {
            var c = new PptShape(app, target, type, autoShape, left, top, width, height);
            c.name = (BaseNameOf(name) + " " + c.id); c.altText = altText; c.rotation = rotation; c.hflip = hflip; c.vflip = vflip;
            c.visible = visible; c.lockAspect = lockAspect; c.bw = bw; c.picture = picture; c.curve = curve; c.placeholder = placeholder;
            c.points = points == null ? null : new List<PointF>(points);
            fill.CopyTo(c.fill); line.CopyTo(c.line); tags.CopyTo(c.tags);
            foreach (var kv in adjustments.All) c.adjustments[kv.Key] = kv.Value;
            if (frame != null) frame.CopyTo(c.Frame);
            if (table != null) c.table = table.CloneFor(c);
            if (children != null) {
                c.children = new PptShapes(app, c);
                foreach (PptShape ch in children.items) ch.CloneInto(c.children);
            }
            target.items.Add(c);
            Revision.Touch();
            return c;
        }
        static string BaseNameOf(string n) { int i = n.LastIndexOf(' '); int d; return i > 0 && int.TryParse(n.Substring(i + 1), out d) ? n.Substring(0, i) : n; }
        /// <summary>Moves the group's members back onto the slide, in the group's place in the z-order.</summary>
        public ShapeRange Ungroup() {
            if (children == null) throw new System.Runtime.InteropServices.COMException("This member can only be accessed for a group.");
            int at = owner.items.IndexOf(this);
            owner.items.RemoveAt(at);
            foreach (PptShape c in children.items) { c.owner = owner; owner.items.Insert(at++, c); }
            var result = new PptShapeRange(children.items);
            children.items.Clear();
            Revision.Touch();
            return result;
        }

        static PptShape clipboard, painter;
        public void Copy() { clipboard = this; }
        public void Cut() { clipboard = CloneInto(new PptShapes(app, null)); Delete(); }
        public static PptShape Clipboard { get { return clipboard; } }
        public void PickUp() { painter = this; }
        public void Apply() {
            if (painter == null) return;
            painter.fill.CopyTo(fill); painter.line.CopyTo(line);
            if (painter.frame != null && frame != null) frame.ApplyFontOf(painter.frame);
            Revision.Touch();
        }

        /// <summary>Writes the shape as an image: a picture's own bytes when the format matches, else a drawing of the shape (PNG encoding for metafile formats, which this machine's GDI+ cannot write).</summary>
        public void Export(string PathName, PpShapeFormat Filter, int ScaleWidth = 0, int ScaleHeight = 0, PpExportMode ExportMode = PpExportMode.ppRelativeToSlide) {
            if (picture != null && ScaleWidth == 0 && ScaleHeight == 0 && SameFormat(picture.Extension, Filter)) { File.WriteAllBytes(PathName, picture.Bytes); return; }
            int w = ScaleWidth > 0 ? ScaleWidth : Math.Max(1, (int)Math.Round(width * 96 / 72)), h = ScaleHeight > 0 ? ScaleHeight : Math.Max(1, (int)Math.Round(height * 96 / 72));
            using (var bmp = new Bitmap(w, h))
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.ScaleTransform(width == 0 ? 1 : w / width, height == 0 ? 1 : h / height);
                g.TranslateTransform(-left, -top);
                PptRender.DrawShape(g, this);
                bmp.Save(PathName, Filter == PpShapeFormat.ppShapeFormatJPG ? ImageFormat.Jpeg : Filter == PpShapeFormat.ppShapeFormatBMP ? ImageFormat.Bmp
                    : Filter == PpShapeFormat.ppShapeFormatGIF ? ImageFormat.Gif : ImageFormat.Png);
            }
        }
        static bool SameFormat(string ext, PpShapeFormat f) {
            switch (f) {
                case PpShapeFormat.ppShapeFormatPNG: return ext == ".png";
                case PpShapeFormat.ppShapeFormatJPG: return ext == ".jpg" || ext == ".jpeg";
                case PpShapeFormat.ppShapeFormatBMP: return ext == ".bmp";
                case PpShapeFormat.ppShapeFormatGIF: return ext == ".gif";
                case PpShapeFormat.ppShapeFormatEMF: return ext == ".emf";
                case PpShapeFormat.ppShapeFormatWMF: return ext == ".wmf";
            }
            return false;
        }
    }

    public class PptOnOff : ShadowFormat, ThreeDFormat {
        MsoTriState visible = MsoTriState.msoFalse;
        public MsoTriState Visible { get { return visible; } set { visible = value; Revision.Touch(); } }
    }

    public class PptColor : ColorFormat {
        int rgb;
        public PptColor(int rgb) { this.rgb = rgb; }
        public int RGB { get { return rgb; } set { rgb = value; Type = MsoColorType.msoColorTypeRGB; Revision.Touch(); } }
        public MsoColorType Type { get; private set; } = MsoColorType.msoColorTypeRGB;
        PpColorSchemeIndex scheme = PpColorSchemeIndex.ppForeground;
        MsoThemeColorIndex theme = MsoThemeColorIndex.msoNotThemeColor;
        /// <summary>Scheme and theme colours of the default design: background white, text and lines black, titles black, accent 1 blue.</summary>
        public PpColorSchemeIndex SchemeColor {
            get { return scheme; }
            set { scheme = value; rgb = value == PpColorSchemeIndex.ppBackground ? 0xFFFFFF : 0; Type = MsoColorType.msoColorTypeScheme; Revision.Touch(); }
        }
        public MsoThemeColorIndex ObjectThemeColor {
            get { return theme; }
            set { theme = value; rgb = value == MsoThemeColorIndex.msoThemeColorAccent1 ? 0xC47244 : 0; Type = MsoColorType.msoColorTypeScheme; Revision.Touch(); }
        }
        internal void CopyTo(PptColor o) { o.rgb = rgb; o.Type = Type; o.scheme = scheme; o.theme = theme; }
    }

    public class PptFill : FillFormat, Microsoft.Office.Interop.Excel.FillFormat {
        internal PptColor fore = new PptColor(0xC47244), back = new PptColor(0xFFFFFF);
        internal MsoTriState visible = MsoTriState.msoTrue;
        internal MsoFillType type = MsoFillType.msoFillSolid;
        internal float transparency;
        internal MsoPatternType pattern;
        internal string pictureFile;
        public ColorFormat BackColor { get { return back; } set { ((PptColor)value).CopyTo(back); } }
        public ColorFormat ForeColor { get { return fore; } set { ((PptColor)value).CopyTo(fore); } }
        public float Transparency { get { return transparency; } set { transparency = value; Revision.Touch(); } }
        public MsoFillType Type { get { return type; } }
        public MsoTriState Visible { get { return visible; } set { visible = value; Revision.Touch(); } }
        public float TextureOffsetY { get; set; }
        public MsoTextureAlignment TextureAlignment { get; set; }
        public MsoTriState TextureTile { get; set; } = MsoTriState.msoFalse;
        public void Patterned(MsoPatternType Pattern) { type = MsoFillType.msoFillPatterned; pattern = Pattern; visible = MsoTriState.msoTrue; Revision.Touch(); }
        public void Solid() { type = MsoFillType.msoFillSolid; visible = MsoTriState.msoTrue; Revision.Touch(); }
        public void UserPicture(string PictureFile) { type = MsoFillType.msoFillPicture; pictureFile = PictureFile; visible = MsoTriState.msoTrue; Revision.Touch(); }
        public void UserTextured(string TextureFile) { type = MsoFillType.msoFillTextured; pictureFile = TextureFile; visible = MsoTriState.msoTrue; Revision.Touch(); }
        Microsoft.Office.Interop.Excel.ColorFormat Microsoft.Office.Interop.Excel.FillFormat.ForeColor { get { return new XlColor(fore); } }
        Microsoft.Office.Interop.Excel.ColorFormat Microsoft.Office.Interop.Excel.FillFormat.BackColor { get { return new XlColor(back); } }
        void Microsoft.Office.Interop.Excel.FillFormat.UserPicture(object PictureFile) { UserPicture(Convert.ToString(PictureFile)); }
        internal void CopyTo(PptFill o) {
            fore.CopyTo(o.fore); back.CopyTo(o.back);
            o.visible = visible; o.type = type; o.transparency = transparency; o.pattern = pattern; o.pictureFile = pictureFile;
        }
        internal string Describe() { return visible == MsoTriState.msoFalse ? "none" : type + " #" + fore.RGB.ToString("X6") + (transparency > 0 ? " transparency " + transparency.ToString(CultureInfo.InvariantCulture) : ""); }
    }

    /// <summary>The Excel view of an Office colour.</summary>
    public class XlColor : Microsoft.Office.Interop.Excel.ColorFormat {
        readonly PptColor color;
        internal XlColor(PptColor color) { this.color = color; }
        public int RGB { get { return color.RGB; } set { color.RGB = value; } }
    }

    public class PptLine : LineFormat, Microsoft.Office.Interop.Excel.LineFormat {
        internal PptColor fore = new PptColor(0x2F528F);
        internal MsoTriState visible = MsoTriState.msoTrue;
        internal float weight = 0.75f, transparency;
        internal MsoLineDashStyle dash = MsoLineDashStyle.msoLineSolid;
        public MsoArrowheadLength BeginArrowheadLength { get; set; } = MsoArrowheadLength.msoArrowheadLengthMedium;
        public MsoArrowheadStyle BeginArrowheadStyle { get; set; } = MsoArrowheadStyle.msoArrowheadNone;
        public MsoArrowheadWidth BeginArrowheadWidth { get; set; } = MsoArrowheadWidth.msoArrowheadWidthMedium;
        public MsoArrowheadLength EndArrowheadLength { get; set; } = MsoArrowheadLength.msoArrowheadLengthMedium;
        public MsoArrowheadStyle EndArrowheadStyle { get; set; } = MsoArrowheadStyle.msoArrowheadNone;
        public MsoArrowheadWidth EndArrowheadWidth { get; set; } = MsoArrowheadWidth.msoArrowheadWidthMedium;
        public MsoLineDashStyle DashStyle { get { return dash; } set { dash = value; Revision.Touch(); } }
        public ColorFormat ForeColor { get { return fore; } set { ((PptColor)value).CopyTo(fore); } }
        public MsoLineStyle Style { get; set; } = MsoLineStyle.msoLineSingle;
        public float Transparency { get { return transparency; } set { transparency = value; Revision.Touch(); } }
        public MsoTriState Visible { get { return visible; } set { visible = value; Revision.Touch(); } }
        public float Weight { get { return weight; } set { weight = value; Revision.Touch(); } }
        Microsoft.Office.Interop.Excel.ColorFormat Microsoft.Office.Interop.Excel.LineFormat.ForeColor { get { return new XlColor(fore); } }
        internal void CopyTo(PptLine o) {
            fore.CopyTo(o.fore); o.visible = visible; o.weight = weight; o.transparency = transparency; o.dash = dash; o.Style = Style;
            o.BeginArrowheadLength = BeginArrowheadLength; o.BeginArrowheadStyle = BeginArrowheadStyle; o.BeginArrowheadWidth = BeginArrowheadWidth;
            o.EndArrowheadLength = EndArrowheadLength; o.EndArrowheadStyle = EndArrowheadStyle; o.EndArrowheadWidth = EndArrowheadWidth;
        }
        internal string Describe() { return visible == MsoTriState.msoFalse ? "none" : "#" + fore.RGB.ToString("X6") + " " + weight.ToString(CultureInfo.InvariantCulture) + "pt " + dash; }
    }

    /// <summary>The character format of one run of text.</summary>
    public class PptCharFormat {
        public string Name = "Calibri", NameFarEast = "", NameComplexScript = "";
        public float Size = 18, BaselineOffset;
        public MsoTriState Bold = MsoTriState.msoFalse, Italic = MsoTriState.msoFalse, Underline = MsoTriState.msoFalse;
        public int Color;
        public PptCharFormat Clone() { return (PptCharFormat)MemberwiseClone(); }
        public bool SameAs(PptCharFormat o) {
            return Name == o.Name && NameFarEast == o.NameFarEast && NameComplexScript == o.NameComplexScript && Size == o.Size && BaselineOffset == o.BaselineOffset
                && Bold == o.Bold && Italic == o.Italic && Underline == o.Underline && Color == o.Color;
        }
    }

    /// <summary>Text with a character format per character; paragraphs end with "\r".</summary>
    public class PptTextFrame : TextFrame {
        internal readonly PptShape shape;
        internal readonly StringBuilder text = new StringBuilder();
        internal readonly List<PptCharFormat> formats = new List<PptCharFormat>();
        internal PptCharFormat insertFormat = new PptCharFormat();
        internal readonly PptParagraphFormat paragraph = new PptParagraphFormat();
        internal readonly PptRuler ruler = new PptRuler();
        internal PpAutoSize autoSize = PpAutoSize.ppAutoSizeNone;
        internal MsoTriState wordWrap = MsoTriState.msoTrue;
        internal MsoLanguageID language = (MsoLanguageID)CultureInfo.CurrentCulture.LCID;
        internal int indentLevel = 1;
        internal PptTextFrame(PptShape shape) { this.shape = shape; }
        internal void SetDefaultFont(string name, float size) { insertFormat.Name = name; insertFormat.Size = size; }

        public TextRange TextRange { get { return new PptTextRange(this, 0, text.Length, PptTextRange.Unit.Whole); } }
        public Ruler Ruler { get { return ruler; } }
        public PpAutoSize AutoSize { get { return autoSize; } set { autoSize = value; Revision.Touch(); } }
        public MsoTriState WordWrap { get { return wordWrap; } set { wordWrap = value; Revision.Touch(); } }
        public MsoTriState HasText { get { return text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }
        public MsoHorizontalAnchor HorizontalAnchor { get; set; } = MsoHorizontalAnchor.msoAnchorNone;
        public MsoVerticalAnchor VerticalAnchor { get; set; } = MsoVerticalAnchor.msoAnchorTop;
        public float MarginLeft { get; set; } = 7.2f;
        public float MarginRight { get; set; } = 7.2f;
        public float MarginTop { get; set; } = 3.6f;
        public float MarginBottom { get; set; } = 3.6f;
        public object Parent { get { return shape; } }

        internal void Replace(int start, int length, string s) {
            PptCharFormat f = length > 0 ? formats[start] : start > 0 ? formats[start - 1] : formats.Count > 0 ? formats[0] : insertFormat;
            text.Remove(start, length).Insert(start, s);
            formats.RemoveRange(start, length);
            formats.InsertRange(start, Enumerable.Range(0, s.Length).Select(i => f));
            Revision.Touch();
        }
        internal void CopyTo(PptTextFrame o) {
            o.text.Clear().Append(text); o.formats.Clear(); o.formats.AddRange(formats.Select(f => f.Clone()));
            o.insertFormat = insertFormat.Clone(); paragraph.CopyTo(o.paragraph);
            o.autoSize = autoSize; o.wordWrap = wordWrap; o.language = language; o.indentLevel = indentLevel;
            o.HorizontalAnchor = HorizontalAnchor; o.VerticalAnchor = VerticalAnchor;
            o.MarginLeft = MarginLeft; o.MarginRight = MarginRight; o.MarginTop = MarginTop; o.MarginBottom = MarginBottom;
        }
        internal void ApplyFontOf(PptTextFrame o) {
            PptCharFormat f = o.formats.Count > 0 ? o.formats[0] : o.insertFormat;
            for (int i = 0; i < formats.Count; i++) formats[i] = f.Clone();
            insertFormat = f.Clone();
        }
        internal PptCharFormat FormatAt(int i) { return i < formats.Count ? formats[i] : insertFormat; }
    }

    public class PptTextRange : TextRange {
        public enum Unit { Whole, Character, Paragraph, Line, Run }
        internal readonly PptTextFrame frame;
        readonly int start, length;
        readonly Unit unit;
        internal PptTextRange(PptTextFrame frame, int start, int length, Unit unit) { this.frame = frame; this.start = start; this.length = length; this.unit = unit; }

        public string Text {
            get { return frame.text.ToString(start, Math.Min(length, frame.text.Length - start)); }
            set { frame.Replace(start, Math.Min(length, frame.text.Length - start), (value ?? "").Replace("\r\n", "\r").Replace('\n', '\r')); }
        }
        public int Start { get { return start + 1; } }
        public int Length { get { return length; } }
        public int Count { get { return unit == Unit.Whole ? 1 : unit == Unit.Character ? length : Spans(unit).Count; } }
        public int IndentLevel { get { return frame.indentLevel; } set { frame.indentLevel = value; } }
        public MsoLanguageID LanguageID { get { return frame.language; } set { frame.language = value; } }
        public Font Font { get { return new PptFont(frame, start, length); } }
        public ParagraphFormat ParagraphFormat { get { return frame.paragraph; } }
        public object Parent { get { return frame; } }

        /// <summary>The spans of paragraphs (lines count as paragraphs: no line layout here) or runs of one format, within this range.</summary>
        List<KeyValuePair<int, int>> Spans(Unit u) {
            var spans = new List<KeyValuePair<int, int>>();
            string t = frame.text.ToString();
            int end = Math.Min(start + length, t.Length), s = start;
            if (u == Unit.Run) {
                for (int i = start; i <= end; i++)
                    if (i == end || (i > s && !frame.formats[i].SameAs(frame.formats[i - 1]))) { if (i > s) spans.Add(new KeyValuePair<int, int>(s, i - s)); s = i; }
                return spans;
            }
            while (s < end || (s == end && spans.Count == 0)) {
                int r = t.IndexOf('\r', s);
                int e = r < 0 || r >= end ? end : r + 1;
                spans.Add(new KeyValuePair<int, int>(s, e - s));
                if (e == s) break;
                s = e;
            }
            return spans;
        }
        TextRange Pick(Unit u, int Start, int Length) {
            List<KeyValuePair<int, int>> spans = Spans(u);
            if (Start == -1) return new PptTextRange(frame, start, length, u);
            int first = Start - 1, last = Math.Min(spans.Count, first + Math.Max(Length, 1)) - 1;
            if (first >= spans.Count) return new PptTextRange(frame, start + length, 0, u);
            int b = spans[first].Key, e = spans[last].Key + spans[last].Value;
            return new PptTextRange(frame, b, e - b, u);
        }
        public TextRange Characters(int Start = -1, int Length = -1) {
            if (Start == -1) return new PptTextRange(frame, start, length, Unit.Character);
            int b = Math.Min(start + Start - 1, start + length);
            int l = Length == -1 ? 1 : Length;
            return new PptTextRange(frame, b, Math.Max(0, Math.Min(l, start + length - b)), Unit.Character);
        }
        public TextRange Paragraphs(int Start = -1, int Length = -1) { return Pick(Unit.Paragraph, Start, Length); }
        public TextRange Lines(int Start = -1, int Length = -1) { return Pick(Unit.Line, Start, Length); }
        public TextRange Runs(int Start = -1, int Length = -1) { return Pick(Unit.Run, Start, Length); }
        public TextRange ChangeCase(PpChangeCase Type) {
            string t = Text;
            TextInfo ti = CultureInfo.CurrentCulture.TextInfo;
            switch (Type) {
                case PpChangeCase.ppCaseUpper: t = ti.ToUpper(t); break;
                case PpChangeCase.ppCaseLower: t = ti.ToLower(t); break;
                case PpChangeCase.ppCaseTitle: t = ti.ToTitleCase(ti.ToLower(t)); break;
                case PpChangeCase.ppCaseToggle: t = new string(t.Select(c => char.IsUpper(c) ? char.ToLower(c) : char.ToUpper(c)).ToArray()); break;
                case PpChangeCase.ppCaseSentence: t = t.Length == 0 ? t : ti.ToUpper(t.Substring(0, 1)) + ti.ToLower(t.Substring(1)); break;
            }
            for (int i = 0; i < t.Length; i++) frame.text[start + i] = t[i];
            Revision.Touch();
            return this;
        }
        static string copiedText;
        static List<PptCharFormat> copiedFormats;
        public void Copy() {
            copiedText = Text;
            copiedFormats = frame.formats.Skip(start).Take(copiedText.Length).Select(f => f.Clone()).ToList();
        }
        public TextRange Paste() {
            if (copiedText == null) return this;
            frame.Replace(start, length, copiedText);
            for (int i = 0; i < copiedText.Length; i++) frame.formats[start + i] = copiedFormats[i].Clone();
            return new PptTextRange(frame, start, copiedText.Length, unit);
        }
        public IEnumerator GetEnumerator() { return Spans(unit == Unit.Whole ? Unit.Paragraph : unit).Select(s => new PptTextRange(frame, s.Key, s.Value, unit)).GetEnumerator(); }
    }

    /// <summary>The font of a text range: reads give the common value (mixed when the characters differ), writes change every character of the range.</summary>
    public class PptFont : Font {
        readonly PptTextFrame frame;
        readonly int start, length;
        internal PptFont(PptTextFrame frame, int start, int length) { this.frame = frame; this.start = start; this.length = length; }
        IEnumerable<PptCharFormat> Chars { get { return length == 0 ? new[] { frame.FormatAt(start) } : frame.formats.Skip(start).Take(length); } }
        T Common<T>(Func<PptCharFormat, T> get, T mixed) { var v = Chars.Select(get).Distinct().ToList(); return v.Count == 1 ? v[0] : mixed; }
        void Set(Action<PptCharFormat> set) {
            if (length == 0 && start >= frame.formats.Count) { frame.insertFormat = frame.insertFormat.Clone(); set(frame.insertFormat); }
            for (int i = start; i < start + length && i < frame.formats.Count; i++) { PptCharFormat f = frame.formats[i].Clone(); set(f); frame.formats[i] = f; }
            if (start == 0 && length >= frame.formats.Count) { frame.insertFormat = frame.insertFormat.Clone(); set(frame.insertFormat); }
            Revision.Touch();
        }
        public ColorFormat Color { get { return new PptFontColor(this); } }
        internal int Rgb { get { return Common(f => f.Color, 0); } set { Set(f => f.Color = value); } }
        public MsoTriState Bold { get { return Common(f => f.Bold, MsoTriState.msoTriStateMixed); } set { Set(f => f.Bold = value); } }
        public MsoTriState Italic { get { return Common(f => f.Italic, MsoTriState.msoTriStateMixed); } set { Set(f => f.Italic = value); } }
        public MsoTriState Underline { get { return Common(f => f.Underline, MsoTriState.msoTriStateMixed); } set { Set(f => f.Underline = value); } }
        public float BaselineOffset { get { return Common(f => f.BaselineOffset, 0f); } set { Set(f => f.BaselineOffset = value); } }
        public float Size { get { return Common(f => f.Size, 0f); } set { Set(f => f.Size = value); } }
        public string Name { get { return Common(f => f.Name, ""); } set { Set(f => f.Name = value); } }
        public string NameFarEast { get { return Common(f => f.NameFarEast, ""); } set { Set(f => f.NameFarEast = value); } }
        public string NameComplexScript { get { return Common(f => f.NameComplexScript, ""); } set { Set(f => f.NameComplexScript = value); } }
        class PptFontColor : ColorFormat {
            readonly PptFont font;
            internal PptFontColor(PptFont font) { this.font = font; }
            public int RGB { get { return font.Rgb; } set { font.Rgb = value; } }
            public MsoColorType Type { get { return MsoColorType.msoColorTypeRGB; } }
            public PpColorSchemeIndex SchemeColor { get { return PpColorSchemeIndex.ppForeground; } set { font.Rgb = value == PpColorSchemeIndex.ppBackground ? 0xFFFFFF : 0; } }
            public MsoThemeColorIndex ObjectThemeColor { get { return MsoThemeColorIndex.msoNotThemeColor; } set { font.Rgb = value == MsoThemeColorIndex.msoThemeColorAccent1 ? 0xC47244 : 0; } }
        }
    }

    public class PptParagraphFormat : ParagraphFormat {
        internal readonly PptBullet bullet = new PptBullet();
        public PpParagraphAlignment Alignment { get; set; } = PpParagraphAlignment.ppAlignLeft;
        public BulletFormat Bullet { get { return bullet; } }
        public PpBaselineAlignment BaseLineAlignment { get; set; } = PpBaselineAlignment.ppBaselineAlignAuto;
        internal void CopyTo(PptParagraphFormat o) { o.Alignment = Alignment; o.BaseLineAlignment = BaseLineAlignment; bullet.CopyTo(o.bullet); }
    }

    public class PptBullet : BulletFormat {
        PptTextFrame font;
        public MsoTriState Visible { get; set; } = MsoTriState.msoFalse;
        public float RelativeSize { get; set; } = 1;
        public MsoTriState UseTextFont { get; set; } = MsoTriState.msoTrue;
        public Font Font { get { return new PptFont(font ?? (font = new PptTextFrame(null)), 0, 0); } }
        public PpBulletType Type { get; set; } = PpBulletType.ppBulletNone;
        public PpNumberedBulletStyle Style { get; set; } = PpNumberedBulletStyle.ppBulletArabicPeriod;
        public string PictureFile { get; private set; }
        public void Picture(string Picture) { PictureFile = Picture; Type = PpBulletType.ppBulletPicture; Visible = MsoTriState.msoTrue; Revision.Touch(); }
        internal void CopyTo(PptBullet o) { o.Visible = Visible; o.RelativeSize = RelativeSize; o.UseTextFont = UseTextFont; o.Type = Type; o.Style = Style; o.PictureFile = PictureFile; }
    }

    public class PptRuler : Ruler, RulerLevels {
        readonly PptRulerLevel[] levels = Enumerable.Range(0, 5).Select(i => new PptRulerLevel()).ToArray();
        public RulerLevels Levels { get { return this; } }
        public RulerLevel this[int Index] { get { return levels[Index - 1]; } }
        public int Count { get { return levels.Length; } }
        public IEnumerator GetEnumerator() { return levels.GetEnumerator(); }
        public class PptRulerLevel : RulerLevel { public float LeftMargin { get; set; } }
    }

    public class PptTableStyle : TableStyle {
        internal PptTableStyle(string id) { Id = id; }
        public string Id { get; }
        public string Name { get { return Id; } }
    }

    /// <summary>A table: rows and columns of cells, each cell a text shape laid out in the table's area.</summary>
    public class PptTable : Table {
        internal readonly PptShape shape;
        internal readonly List<List<PptShape>> cells = new List<List<PptShape>>();
        internal readonly List<float> rowHeights = new List<float>(), colWidths = new List<float>();
        internal string styleId = "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}";
        internal PptTable(PptShape shape, int rows, int cols) {
            this.shape = shape;
            for (int c = 0; c < cols; c++) colWidths.Add(shape.width / cols);
            for (int r = 0; r < rows; r++) InsertRow(r, shape.height / rows);
        }
        PptShape NewCell() { var s = new PptShape(shape.app, new PptShapes(shape.app, shape), MsoShapeType.msoAutoShape, MsoAutoShapeType.msoShapeRectangle, 0, 0, 0, 0); s.owner.items.Add(s); return s; }
        void InsertRow(int at, float h) { rowHeights.Insert(at, h); cells.Insert(at, colWidths.Select(w => NewCell()).ToList()); Layout(); }
        internal void Layout() {
            float y = shape.top;
            for (int r = 0; r < cells.Count; r++) {
                float x = shape.left;
                for (int c = 0; c < cells[r].Count; c++) { PptShape s = cells[r][c]; s.left = x; s.top = y; s.width = colWidths[c]; s.height = rowHeights[r]; x += colWidths[c]; }
                y += rowHeights[r];
            }
            shape.width = colWidths.Sum(); shape.height = rowHeights.Sum();
            Revision.Touch();
        }
        internal PptTable CloneFor(PptShape s) {
            var t = new PptTable(s, 0, 0);
            t.colWidths.AddRange(colWidths); t.rowHeights.AddRange(rowHeights); t.styleId = styleId; t.FirstRow = FirstRow;
            foreach (var row in cells) t.cells.Add(row.Select(c => { PptShape n = t.NewCell(); c.frame?.CopyTo(n.Frame); c.fill.CopyTo(n.fill); c.line.CopyTo(n.line); return n; }).ToList());
            t.Layout();
            return t;
        }
        public Rows Rows { get { return new PptRows(this); } }
        public Columns Columns { get { return new PptColumns(this); } }
        public Cell Cell(int Row, int Column) { return new PptCell(this, Row - 1, Column - 1); }
        public TableStyle Style { get { return new PptTableStyle(styleId); } }
        public bool FirstRow { get; set; } = true;
        public object Parent { get { return shape; } }
        public Application Application { get { return shape.app; } }
        /// <summary>The style id is a GUID in braces, as TableStyle.Id gives it, whether or not the caller wrote the braces.</summary>
        public void ApplyStyle(string StyleID = "", bool SaveFormatting = false) { if (!string.IsNullOrEmpty(StyleID)) styleId = "{" + StyleID.Trim('{', '}') + "}"; Revision.Touch(); }
        internal Row AddRow(int BeforeRow) {
            int at = BeforeRow < 1 ? cells.Count : BeforeRow - 1;
            InsertRow(at, rowHeights.Count > 0 ? rowHeights[Math.Max(0, at - 1)] : 30);
            return new PptRow(this, at);
        }
        internal Column AddColumn(int BeforeColumn) {
            int at = BeforeColumn < 1 ? colWidths.Count : BeforeColumn - 1;
            colWidths.Insert(at, colWidths.Count > 0 ? colWidths[Math.Max(0, at - 1)] : 100);
            foreach (var row in cells) row.Insert(at, NewCell());
            Layout();
            return new PptColumn(this, at);
        }
        public IList<IList<PptShape>> CellShapes { get { return cells.Select(r => (IList<PptShape>)r).ToList(); } }
    }

    public class PptRows : Rows {
        readonly PptTable t;
        internal PptRows(PptTable t) { this.t = t; }
        public int Count { get { return t.cells.Count; } }
        public Row this[int Index] { get { return new PptRow(t, Index - 1); } }
        public Row Add(int BeforeRow = -1) { return t.AddRow(BeforeRow); }
        public IEnumerator GetEnumerator() { return Enumerable.Range(0, t.cells.Count).Select(r => new PptRow(t, r)).GetEnumerator(); }
    }

    public class PptColumns : Columns {
        readonly PptTable t;
        internal PptColumns(PptTable t) { this.t = t; }
        public int Count { get { return t.colWidths.Count; } }
        public Column Add(int BeforeColumn = -1) { return t.AddColumn(BeforeColumn); }
        public IEnumerator GetEnumerator() { return Enumerable.Range(0, t.colWidths.Count).Select(c => new PptColumn(t, c)).GetEnumerator(); }
    }

    public class PptRow : Row {
        readonly PptTable t; readonly int r;
        internal PptRow(PptTable t, int r) { this.t = t; this.r = r; }
        public CellRange Cells { get { return new PptCellRange(Enumerable.Range(0, t.colWidths.Count).Select(c => new PptCell(t, r, c))); } }
        public void Delete() { t.cells.RemoveAt(r); t.rowHeights.RemoveAt(r); t.Layout(); }
        public float Height { get { return t.rowHeights[r]; } set { t.rowHeights[r] = value; t.Layout(); } }
    }

    public class PptColumn : Column {
        readonly PptTable t; readonly int c;
        internal PptColumn(PptTable t, int c) { this.t = t; this.c = c; }
        public CellRange Cells { get { return new PptCellRange(Enumerable.Range(0, t.cells.Count).Select(r => new PptCell(t, r, c))); } }
        public float Width { get { return t.colWidths[c]; } set { t.colWidths[c] = value; t.Layout(); } }
        public void Delete() { t.colWidths.RemoveAt(c); foreach (var row in t.cells) row.RemoveAt(c); t.Layout(); }
    }

    public class PptCell : Cell {
        readonly PptTable t; readonly int r, c;
        internal PptCell(PptTable t, int r, int c) { this.t = t; this.r = r; this.c = c; }
        public Shape Shape { get { return t.cells[r][c]; } }
        PptSelection Selection { get { return t.shape.Slide == null ? null : t.shape.Slide.pres.window.selection; } }
        public bool Selected { get { return Selection != null && Selection.cells.Contains(t.cells[r][c]); } }
        /// <summary>Selects the table and adds this cell to the cells selected in it.</summary>
        public void Select() {
            PptSelection sel = Selection;
            if (sel.Shapes.Count != 1 || sel.Shapes[0] != t.shape) t.shape.Select();
            if (!sel.cells.Contains(t.cells[r][c])) sel.cells.Add(t.cells[r][c]);
            Revision.Touch();
        }
    }

    public class PptCellRange : CellRange {
        readonly List<PptCell> items;
        internal PptCellRange(IEnumerable<PptCell> cells) { items = cells.ToList(); }
        public Cell this[int Index] { get { return items[Index - 1]; } }
        public int Count { get { return items.Count; } }
        public IEnumerator GetEnumerator() { return items.GetEnumerator(); }
    }

    /// <summary>Draws shapes in slide points: pictures, outlines of autoshapes, lines and freeforms, text, tables and groups.</summary>
    public static class PptRender {
        public static void DrawSlide(Graphics g, PptSlide slide) {
            foreach (PptShape s in slide.shapes.items) DrawShape(g, s);
        }
        public static void DrawShape(Graphics g, PptShape s) {
            if (s.visible == MsoTriState.msoFalse) return;
            GraphicsState state = g.Save();
            if (s.rotation != 0) {
                g.TranslateTransform(s.left + s.width / 2, s.top + s.height / 2);
                g.RotateTransform(s.rotation);
                g.TranslateTransform(-(s.left + s.width / 2), -(s.top + s.height / 2));
            }
            var rect = new RectangleF(s.left, s.top, Math.Max(s.width, 0.1f), Math.Max(s.height, 0.1f));
            if (s.children != null) foreach (PptShape c in s.children.items) DrawShape(g, c);
            else if (s.table != null) foreach (var row in s.table.cells) foreach (PptShape c in row) { DrawShape(g, c); using (var p = new Pen(Color.Gray, 0.5f)) g.DrawRectangle(p, c.left, c.top, c.width, c.height); }
            else if (s.picture != null) {
                using (Image img = PptPicture.Load(s.picture.Bytes)) {
                    if (img != null) g.DrawImage(img, rect);
                    else using (var p = new Pen(Color.DarkGray, 1)) { g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height); g.DrawLine(p, rect.Left, rect.Top, rect.Right, rect.Bottom); }
                }
            } else {
                using (var path = new GraphicsPath()) {
                    if (s.points != null && s.points.Count > 1) {
                        if (s.curve && (s.points.Count - 1) % 3 == 0) path.AddBeziers(s.points.ToArray()); else path.AddLines(s.points.ToArray());
                    } else if (s.autoShape == MsoAutoShapeType.msoShapeOval) path.AddEllipse(rect);
                    else if (s.autoShape == MsoAutoShapeType.msoShapeChevron) {
                        float d = Math.Min(rect.Height / 2, rect.Width);
                        path.AddPolygon(new[] { new PointF(rect.Left, rect.Top), new PointF(rect.Right - d, rect.Top), new PointF(rect.Right, rect.Top + rect.Height / 2),
                            new PointF(rect.Right - d, rect.Bottom), new PointF(rect.Left, rect.Bottom), new PointF(rect.Left + d, rect.Top + rect.Height / 2) });
                    } else path.AddRectangle(rect);
                    if (s.fill.visible != MsoTriState.msoFalse && s.points == null || (s.points != null && s.fill.visible != MsoTriState.msoFalse && s.points.Count > 2))
                        using (var b = new SolidBrush(Color.FromArgb((int)(255 * (1 - Math.Min(1, Math.Max(0, s.fill.transparency)))), OfficeColor.ToColor(s.fill.fore.RGB)))) g.FillPath(b, path);
                    if (s.line.visible != MsoTriState.msoFalse && s.line.transparency < 1)
                        using (var p = new Pen(OfficeColor.ToColor(s.line.fore.RGB), Math.Max(0.25f, s.line.weight))) {
                            if (s.line.dash != MsoLineDashStyle.msoLineSolid) p.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                            g.DrawPath(p, path);
                        }
                }
                if (s.frame != null && s.frame.text.Length > 0) DrawText(g, s, rect);
            }
            g.Restore(state);
        }
        static void DrawText(Graphics g, PptShape s, RectangleF rect) {
            PptTextFrame f = s.frame;
            PptCharFormat cf = f.FormatAt(0);
            var style = (cf.Bold == MsoTriState.msoTrue ? FontStyle.Bold : 0) | (cf.Italic == MsoTriState.msoTrue ? FontStyle.Italic : 0) | (cf.Underline == MsoTriState.msoTrue ? FontStyle.Underline : 0);
            var inner = new RectangleF(rect.X + f.MarginLeft, rect.Y + f.MarginTop, Math.Max(1, rect.Width - f.MarginLeft - f.MarginRight), Math.Max(1, rect.Height - f.MarginTop - f.MarginBottom));
            using (var font = new System.Drawing.Font(cf.Name, Math.Max(1, cf.Size), style, GraphicsUnit.Point))
            using (var brush = new SolidBrush(OfficeColor.ToColor(cf.Color)))
            using (var sf = new StringFormat()) {
                sf.Alignment = f.paragraph.Alignment == PpParagraphAlignment.ppAlignCenter ? StringAlignment.Center : f.paragraph.Alignment == PpParagraphAlignment.ppAlignRight ? StringAlignment.Far : StringAlignment.Near;
                sf.LineAlignment = f.VerticalAnchor == MsoVerticalAnchor.msoAnchorMiddle ? StringAlignment.Center : f.VerticalAnchor == MsoVerticalAnchor.msoAnchorBottom ? StringAlignment.Far : StringAlignment.Near;
                if (f.wordWrap == MsoTriState.msoFalse) sf.FormatFlags |= StringFormatFlags.NoWrap;
                GraphicsUnit old = g.PageUnit;
                g.DrawString(f.text.ToString().Replace('\r', '\n'), font, brush, inner, sf);
            }
        }
        /// <summary>The topmost shape of the slide under a point (in slide points); group members select their group.</summary>
        public static PptShape HitTest(PptSlide slide, PointF p) {
            for (int i = slide.shapes.items.Count - 1; i >= 0; i--) {
                PptShape s = slide.shapes.items[i];
                if (s.visible != MsoTriState.msoFalse && new RectangleF(s.left - 2, s.top - 2, s.width + 4, s.height + 4).Contains(p)) return s;
            }
            return null;
        }
    }

    /// <summary>Writes and reads the plain XML listing of a presentation: slides, shapes (geometry, z-order, tags, text, format), pictures in a folder beside the file.</summary>
    public static class PptListing {
        static string F(float v) { return v.ToString("0.###", CultureInfo.InvariantCulture); }
        public static void Write(PptPresentation p, string file) {
            file = Path.GetFullPath(file);
            string picDir = Path.Combine(Path.GetDirectoryName(file), Path.GetFileNameWithoutExtension(file) + "_files");
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(file, settings)) {
                w.WriteStartElement("presentation");
                w.WriteAttributeString("name", p.Name);
                w.WriteAttributeString("slideWidth", F(p.master.Width));
                w.WriteAttributeString("slideHeight", F(p.master.Height));
                WriteTags(w, p.TagStore);
                foreach (PptSlide s in p.slides.items) {
                    w.WriteStartElement("slide");
                    w.WriteAttributeString("index", s.SlideIndex.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("id", s.SlideID.ToString(CultureInfo.InvariantCulture));
                    w.WriteAttributeString("name", s.Name);
                    WriteTags(w, s.TagStore);
                    foreach (PptShape sh in s.shapes.items) WriteShape(w, sh, picDir);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }
        static void WriteTags(XmlWriter w, PptTags tags) {
            foreach (var kv in tags.items) { w.WriteStartElement("tag"); w.WriteAttributeString("name", kv.Key); w.WriteAttributeString("value", kv.Value); w.WriteEndElement(); }
        }
        static void WriteShape(XmlWriter w, PptShape s, string picDir) {
            w.WriteStartElement("shape");
            w.WriteAttributeString("name", s.name);
            w.WriteAttributeString("id", s.id.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("type", s.type.ToString());
            if (s.type == MsoShapeType.msoAutoShape) w.WriteAttributeString("autoShape", s.autoShape.ToString());
            w.WriteAttributeString("z", s.ZOrderPosition.ToString(CultureInfo.InvariantCulture));
            w.WriteAttributeString("left", F(s.left)); w.WriteAttributeString("top", F(s.top));
            w.WriteAttributeString("width", F(s.width)); w.WriteAttributeString("height", F(s.height));
            if (s.rotation != 0) w.WriteAttributeString("rotation", F(s.rotation));
            if (s.hflip == MsoTriState.msoTrue) w.WriteAttributeString("flipH", "true");
            if (s.vflip == MsoTriState.msoTrue) w.WriteAttributeString("flipV", "true");
            if (s.visible == MsoTriState.msoFalse) w.WriteAttributeString("visible", "false");
            if (s.altText.Length > 0) w.WriteAttributeString("altText", s.altText);
            if (s.picture == null && s.children == null) { w.WriteAttributeString("fill", s.fill.Describe()); w.WriteAttributeString("line", s.line.Describe()); }
            WriteTags(w, s.tags);
            if (s.points != null) w.WriteElementString("points", string.Join(" ", s.points.Select(pt => F(pt.X) + "," + F(pt.Y))));
            if (s.frame != null && s.frame.text.Length > 0) {
                w.WriteStartElement("text");
                PptCharFormat f = s.frame.FormatAt(0);
                w.WriteAttributeString("font", f.Name + " " + F(f.Size) + (f.Bold == MsoTriState.msoTrue ? " bold" : "") + (f.Italic == MsoTriState.msoTrue ? " italic" : ""));
                w.WriteString(s.frame.text.ToString().Replace('\r', '\n'));
                w.WriteEndElement();
            }
            if (s.picture != null) {
                Directory.CreateDirectory(picDir);
                string pic = Path.Combine(picDir, "shape" + s.id + s.picture.Extension);
                File.WriteAllBytes(pic, s.picture.Bytes);
                w.WriteStartElement("picture"); w.WriteAttributeString("file", Path.GetFileName(picDir) + "/" + Path.GetFileName(pic)); w.WriteEndElement();
            }
            if (s.ole != null) {
                w.WriteStartElement("oleObject");
                w.WriteAttributeString("progId", s.ole.ProgID);
                ((OfficeStandIn.Graph.GraphChart)s.ole.Object).WriteTo(w);
                w.WriteEndElement();
            }
            if (s.table != null) {
                w.WriteStartElement("table");
                w.WriteAttributeString("rows", s.table.cells.Count.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("columns", s.table.colWidths.Count.ToString(CultureInfo.InvariantCulture));
                w.WriteAttributeString("style", s.table.styleId);
                for (int r = 0; r < s.table.cells.Count; r++)
                    for (int c = 0; c < s.table.cells[r].Count; c++) {
                        w.WriteStartElement("cell");
                        w.WriteAttributeString("row", (r + 1).ToString(CultureInfo.InvariantCulture));
                        w.WriteAttributeString("column", (c + 1).ToString(CultureInfo.InvariantCulture));
                        w.WriteString(s.table.cells[r][c].PlainText.Replace('\r', '\n'));
                        w.WriteEndElement();
                    }
                w.WriteEndElement();
            }
            if (s.children != null) foreach (PptShape c in s.children.items) WriteShape(w, c, picDir);
            w.WriteEndElement();
        }

        /// <summary>Reads a listing written by Write back into a presentation (shapes, geometry, tags, text, pictures, tables).</summary>
        public static PptPresentation Read(PowerPointApplication app, string file) {
            var doc = new XmlDocument();
            doc.Load(file);
            var p = new PptPresentation(app, Path.GetFileName(file));
            p.SetLocation(file);
            XmlElement root = doc.DocumentElement;
            p.master.Width = Num(root, "slideWidth", 960); p.master.Height = Num(root, "slideHeight", 540);
            ReadTags(root, p.TagStore);
            foreach (XmlElement se in root.SelectNodes("slide")) {
                PptSlide s = p.slides.Add();
                s.Name = se.GetAttribute("name");
                ReadTags(se, s.TagStore);
                foreach (XmlElement he in se.SelectNodes("shape")) ReadShape(he, s.shapes, Path.GetDirectoryName(Path.GetFullPath(file)));
            }
            if (p.slides.items.Count == 0) p.slides.Add();
            return p;
        }
        static float Num(XmlElement e, string name, float dflt) { float v; return float.TryParse(e.GetAttribute(name), NumberStyles.Float, CultureInfo.InvariantCulture, out v) ? v : dflt; }
        static void ReadTags(XmlElement e, PptTags tags) { foreach (XmlElement t in e.SelectNodes("tag")) tags.Add(t.GetAttribute("name"), t.GetAttribute("value")); }
        static void ReadShape(XmlElement e, PptShapes owner, string dir) {
            MsoShapeType type; MsoAutoShapeType auto;
            Enum.TryParse(e.GetAttribute("type"), out type);
            if (!Enum.TryParse(e.GetAttribute("autoShape"), out auto)) auto = MsoAutoShapeType.msoShapeRectangle;
            PptShape s = owner.AddShapeOfType(type, auto, Num(e, "left", 0), Num(e, "top", 0), Num(e, "width", 0), Num(e, "height", 0));
            s.name = e.GetAttribute("name"); s.rotation = Num(e, "rotation", 0); s.altText = e.GetAttribute("altText");
            if (e.GetAttribute("visible") == "false") s.visible = MsoTriState.msoFalse;
            ReadTags(e, s.tags);
            XmlElement pts = e["points"];
            if (pts != null) s.points = pts.InnerText.Split(' ').Select(x => x.Split(',')).Select(a => new PointF(float.Parse(a[0], CultureInfo.InvariantCulture), float.Parse(a[1], CultureInfo.InvariantCulture))).ToList();
            XmlElement text = e["text"];
            if (text != null) s.Frame.Replace(0, 0, text.InnerText.Replace('\n', '\r'));
            XmlElement pic = e["picture"];
            if (pic != null) { string f = Path.Combine(dir, pic.GetAttribute("file")); s.picture = new PptPicture(File.ReadAllBytes(f), Path.GetExtension(f)); }
            XmlElement ole = e["oleObject"];
            if (ole != null) s.ole = new PptOLEFormat(ole.GetAttribute("progId"), OfficeStandIn.Graph.GraphChart.ReadFrom(ole));
            XmlElement table = e["table"];
            if (table != null) {
                s.table = new PptTable(s, (int)Num(table, "rows", 1), (int)Num(table, "columns", 1));
                foreach (XmlElement c in table.SelectNodes("cell")) s.table.cells[(int)Num(c, "row", 1) - 1][(int)Num(c, "column", 1) - 1].Frame.Replace(0, 0, c.InnerText.Replace('\n', '\r'));
            }
            if (type == MsoShapeType.msoGroup) {
                s.children = new PptShapes(owner.app, s);
                foreach (XmlElement c in e.SelectNodes("shape")) ReadShape(c, s.children, dir);
            }
        }
    }
}
