// Stand-in for the PowerPoint slide pane and the Excel sheet pane: draw the in-memory document (each shape's picture or outline at its place, cells), select what is clicked, and (sheet) take typed cell entries.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Office.Core;
using OfficeStandIn;
using OfficeStandIn.Excel;
using OfficeStandIn.PowerPoint;

namespace OfficeHost {
    public abstract class DocumentPane : UserControl {
        int seen = -1;
        readonly Timer timer = new Timer { Interval = 200 };
        protected DocumentPane() {
            DoubleBuffered = true;
            BackColor = Color.FromArgb(0xE6, 0xE6, 0xE6);
            timer.Tick += (s, e) => { if (seen != Revision.Value) { seen = Revision.Value; Changed(); Invalidate(); } };
            timer.Start();
        }
        protected virtual void Changed() { }
        /// <summary>Document points to screen pixels, as the window's PointsToScreenPixels reports them.</summary>
        public abstract Point PointsToScreen(float x, float y);
        protected override void Dispose(bool disposing) { if (disposing) timer.Dispose(); base.Dispose(disposing); }
    }

    public class SlidePane : DocumentPane {
        readonly PowerPointApplication app;
        readonly ListBox slides = new ListBox { Dock = DockStyle.Left, Width = 120, IntegralHeight = false };
        readonly Panel canvas = new Panel();
        public SlidePane(PowerPointApplication app) {
            this.app = app;
            var drawing = new DrawingPanel { Dock = DockStyle.Fill };
            drawing.Paint += (s, e) => PaintSlide(e.Graphics, drawing.ClientSize);
            drawing.MouseDown += (s, e) => Click(e.Location, drawing.ClientSize);
            Controls.Add(drawing);
            Controls.Add(slides);
            canvas = drawing;
            slides.SelectedIndexChanged += (s, e) => {
                PptWindow w = Window;
                if (w != null && slides.SelectedIndex >= 0 && slides.SelectedIndex < w.Presentation.Slides.Count && w.CurrentSlide.SlideIndex != slides.SelectedIndex + 1) w.View.GotoSlide(slides.SelectedIndex + 1);
            };
        }
        class DrawingPanel : Panel { public DrawingPanel() { DoubleBuffered = true; } }
        PptWindow Window { get { return (PptWindow)app.ActiveWindow; } }
        protected override void Changed() {
            PptWindow w = Window;
            if (w == null) return;
            int n = w.Presentation.Slides.Count;
            if (slides.Items.Count != n) { slides.Items.Clear(); for (int i = 1; i <= n; i++) slides.Items.Add("Slide " + i); }
            int cur = w.CurrentSlide == null ? -1 : w.CurrentSlide.SlideIndex - 1;
            if (slides.SelectedIndex != cur) slides.SelectedIndex = cur;
            canvas.Invalidate();
        }
        RectangleF SlideRect(Size area) {
            var p = (PptPresentation)Window.Presentation;
            float scale = Math.Min((area.Width - 20) / p.SlideWidth, (area.Height - 20) / p.SlideHeight);
            float w = p.SlideWidth * scale, h = p.SlideHeight * scale;
            return new RectangleF((area.Width - w) / 2, (area.Height - h) / 2, w, h);
        }
        float Scale(Size area) { return SlideRect(area).Width / ((PptPresentation)Window.Presentation).SlideWidth; }
        void PaintSlide(Graphics g, Size area) {
            PptWindow w = Window;
            if (w == null || w.CurrentSlide == null) return;
            RectangleF r = SlideRect(area);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.FillRectangle(Brushes.White, r);
            g.DrawRectangle(Pens.Gray, r.X, r.Y, r.Width, r.Height);
            GraphicsState st = g.Save();
            g.TranslateTransform(r.X, r.Y);
            g.ScaleTransform(Scale(area), Scale(area));
            g.SetClip(new RectangleF(0, 0, ((PptPresentation)w.Presentation).SlideWidth, ((PptPresentation)w.Presentation).SlideHeight));
            foreach (PptShape s in w.CurrentSlide.Shapes) PptRender.DrawShape(g, s);
            using (var sel = new Pen(Color.DodgerBlue, 1.5f / Scale(area)) { DashStyle = DashStyle.Dash })
                foreach (PptShape s in w.CurrentSelection.Shapes) g.DrawRectangle(sel, s.Left, s.Top, s.Width, s.Height);
            g.Restore(st);
        }
        void Click(Point at, Size area) {
            PptWindow w = Window;
            if (w == null || w.CurrentSlide == null) return;
            RectangleF r = SlideRect(area);
            float k = Scale(area);
            PptShape hit = PptRender.HitTest(w.CurrentSlide, new PointF((at.X - r.X) / k, (at.Y - r.Y) / k));
            if (hit != null) hit.Select(MsoTriState.msoTrue);
            else w.Selection.Unselect();
        }
        public override Point PointsToScreen(float x, float y) {
            RectangleF r = SlideRect(canvas.ClientSize);
            float k = Scale(canvas.ClientSize);
            return canvas.PointToScreen(new Point((int)(r.X + x * k), (int)(r.Y + y * k)));
        }
    }

    /// <summary>The active sheet as a grid (column letters, row numbers, cell text) with its shapes on top; a click selects a shape or a cell,
    /// a right click raises the sheet's BeforeRightClick; typing (or a double click) edits the active cell.</summary>
    public class SheetPane : DocumentPane {
        readonly ExcelApplication app;
        readonly ComboBox sheets = new ComboBox { Dock = DockStyle.Bottom, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly Panel canvas;
        readonly TextBox editor = new TextBox { Visible = false, BorderStyle = BorderStyle.FixedSingle };
        XlRange edited;
        const float Head = 30, Cw = 64, Rh = 20;
        public SheetPane(ExcelApplication app) {
            this.app = app;
            var drawing = new GridPanel { Dock = DockStyle.Fill };
            drawing.Paint += (s, e) => PaintSheet(e.Graphics, drawing.ClientSize);
            drawing.MouseDown += (s, e) => { EndEdit(true); drawing.Focus(); Click(e.Location, e.Button == MouseButtons.Right); };
            drawing.DoubleClick += (s, e) => StartEdit(null);
            drawing.KeyPress += (s, e) => { if (!char.IsControl(e.KeyChar)) { StartEdit(e.KeyChar.ToString()); e.Handled = true; } };
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape) { EndEdit(e.KeyCode == Keys.Enter); e.SuppressKeyPress = true; } };
            editor.Leave += (s, e) => EndEdit(true);
            drawing.Controls.Add(editor);
            canvas = drawing;
            Controls.Add(drawing);
            Controls.Add(sheets);
            sheets.SelectedIndexChanged += (s, e) => { var b = (XlWorkbook)app.ActiveWorkbook; if (b != null && sheets.SelectedIndex >= 0) ((XlWorksheet)b.Worksheets[sheets.SelectedIndex + 1]).Activate(); };
        }
        class GridPanel : Panel { public GridPanel() { DoubleBuffered = true; BackColor = Color.White; SetStyle(ControlStyles.Selectable, true); TabStop = true; } }
        XlWorksheet Sheet { get { return app.ActiveWorkbook == null ? null : (XlWorksheet)app.ActiveSheet; } }
        protected override void Changed() {
            var b = (XlWorkbook)app.ActiveWorkbook;
            if (b == null) return;
            string[] names = Enumerable.Range(1, b.Worksheets.Count).Select(i => (string)((XlWorksheet)b.Worksheets[i]).Name).ToArray();
            if (!names.SequenceEqual(sheets.Items.Cast<string>())) { sheets.Items.Clear(); sheets.Items.AddRange(names); }
            int cur = Sheet.Index - 1;
            if (sheets.SelectedIndex != cur) sheets.SelectedIndex = cur;
            canvas.Invalidate();
        }
        // Sheet points (0.75 pt per pixel) to pane pixels: fixed cell boxes of Cw x Rh pixels after the headers.
        static float PtToPx(float p) { return p / 0.75f; }
        void PaintSheet(Graphics g, Size area) {
            XlWorksheet s = Sheet;
            if (s == null) return;
            int cols = (int)((area.Width - Head) / Cw) + 1, rows = (int)((area.Height - Rh) / Rh) + 1;
            using (var font = new Font("Arial", 8)) {
                for (int c = 1; c <= cols; c++) { g.FillRectangle(Brushes.Gainsboro, Head + (c - 1) * Cw, 0, Cw, Rh); g.DrawString(XlRef.ColName(c), font, Brushes.Black, Head + (c - 1) * Cw + 24, 4); }
                for (int r = 1; r <= rows; r++) { g.FillRectangle(Brushes.Gainsboro, 0, r * Rh, Head, Rh); g.DrawString(r.ToString(), font, Brushes.Black, 3, r * Rh + 4); }
                var sel = s.CurrentSelection as XlRange;
                for (int r = 1; r <= rows; r++)
                    for (int c = 1; c <= cols; c++) {
                        var cell = new RectangleF(Head + (c - 1) * Cw, r * Rh, Cw, Rh);
                        var range = (XlRange)s.Cells[r, c];
                        int fill = (int)(double)range.DisplayFormat.Interior.Color;
                        if (fill != 0xFFFFFF) using (var b = new SolidBrush(OfficeColor.ToColor(fill))) g.FillRectangle(b, cell);
                        g.DrawRectangle(Pens.LightGray, cell.X, cell.Y, cell.Width, cell.Height);
                        string text = range.Text;
                        if (!string.IsNullOrEmpty(text)) g.DrawString(text, font, Brushes.Black, new RectangleF(cell.X + 2, cell.Y + 4, cell.Width - 3, cell.Height - 4));
                    }
                if (sel != null) {
                    XlArea a = sel.AreaList[0];
                    g.DrawRectangle(new Pen(Color.DarkGreen, 2), Head + (a.C1 - 1) * Cw, a.R1 * Rh, Math.Min(a.Cols, cols + 1) * Cw, Math.Min(a.Rows, rows + 1) * Rh);
                }
            }
            GraphicsState st = g.Save();
            g.TranslateTransform(Head, Rh);
            g.ScaleTransform(1 / 0.75f * (Cw / 64f), 1 / 0.75f * (Rh / 20f));
            foreach (XlShapeModel sh in s.ShapeList.List) DrawShape(g, sh);
            var drawn = s.CurrentSelection as DrawingSelection;
            if (drawn != null) using (var pen = new Pen(Color.DodgerBlue, 1.5f) { DashStyle = DashStyle.Dash }) foreach (XlShapeModel sh in drawn.Shapes) g.DrawRectangle(pen, sh.Left, sh.Top, sh.Width, sh.Height);
            g.Restore(st);
        }
        static void DrawShape(Graphics g, XlShapeModel s) {
            if (s.Visible == MsoTriState.msoFalse) return;
            var rect = new RectangleF(s.Left, s.Top, Math.Max(0.1f, s.Width), Math.Max(0.1f, s.Height));
            if (s.Children.Count > 0) { foreach (XlShapeModel c in s.Children) DrawShape(g, c); return; }
            if (s.Picture != null) {
                using (Image img = PptPicture.Load(s.Picture.Bytes)) if (img != null) { g.DrawImage(img, rect); return; }
            }
            if (s.Points != null && s.Points.Count > 1) { using (var p = new Pen(OfficeColor.ToColor(s.LineModel.ForeColor.RGB), Math.Max(0.5f, s.LineModel.Weight))) g.DrawLines(p, s.Points.ToArray()); return; }
            if (s.FillModel.Visible != MsoTriState.msoFalse) using (var b = new SolidBrush(Color.FromArgb((int)(255 * (1 - Math.Min(1, Math.Max(0, s.FillModel.Transparency)))), OfficeColor.ToColor(s.FillModel.ForeColor.RGB)))) {
                if (s.AutoShapeType == MsoAutoShapeType.msoShapeOval) g.FillEllipse(b, rect); else g.FillRectangle(b, rect);
            }
            if (s.LineModel.Visible != MsoTriState.msoFalse) using (var p = new Pen(OfficeColor.ToColor(s.LineModel.ForeColor.RGB), Math.Max(0.5f, s.LineModel.Weight))) {
                if (s.AutoShapeType == MsoAutoShapeType.msoShapeOval) g.DrawEllipse(p, rect); else g.DrawRectangle(p, rect.X, rect.Y, rect.Width, rect.Height);
            }
        }
        /// <summary>Edits the first cell of the selection in a box over it, starting from what was typed or from its formula.</summary>
        void StartEdit(string typed) {
            var sel = Sheet == null ? null : Sheet.CurrentSelection as XlRange;
            if (sel == null) return;
            XlArea a = sel.AreaList[0];
            edited = (XlRange)Sheet.Cells[a.R1, a.C1];
            editor.Bounds = new Rectangle((int)(Head + (a.C1 - 1) * Cw), (int)(a.R1 * Rh), (int)Cw, (int)Rh);
            editor.Text = typed ?? Convert.ToString(edited.Formula);
            editor.Visible = true;
            editor.Focus();
            editor.SelectionStart = editor.Text.Length;
        }
        /// <summary>Enter (or leaving the box) writes the entry through the range's Formula, as a person's entry in Excel; Escape drops it.</summary>
        void EndEdit(bool keep) {
            XlRange r = edited;
            if (r == null) return;
            edited = null;
            editor.Visible = false;
            if (!keep) return;
            try { r.Formula = editor.Text; } catch (Exception ex) { MessageBox.Show(ex.Message, "Microsoft Excel"); }
        }
        void Click(Point at, bool right) {
            XlWorksheet s = Sheet;
            if (s == null) return;
            var pt = new PointF((at.X - Head) * 0.75f, (at.Y - Rh) * 0.75f);
            XlShapeModel hit = s.ShapeList.List.LastOrDefault(x => x.Visible != MsoTriState.msoFalse && new RectangleF(x.Left, x.Top, x.Width, x.Height).Contains(pt));
            if (hit != null) { hit.Select(true); return; }
            int c = (int)((at.X - Head) / Cw) + 1, r = (int)(at.Y / Rh);
            if (c < 1 || r < 1) return;
            // A right click inside the selection keeps it, as in Excel.
            var sel = s.CurrentSelection as XlRange;
            if (!right || sel == null || !sel.AreaList.Any(a => a.R1 <= r && r <= a.R2 && a.C1 <= c && c <= a.C2)) ((XlRange)s.Cells[r, c]).Select();
            if (right) s.RightClick();
        }
        public override Point PointsToScreen(float x, float y) { return canvas.PointToScreen(new Point((int)(Head + PtToPx(x)), (int)(Rh + PtToPx(y)))); }
    }
}
