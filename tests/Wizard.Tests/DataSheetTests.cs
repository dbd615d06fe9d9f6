using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using NPOI.SS.Util;
using Wizard2004;
using Xunit;
using Xunit.Abstractions;

namespace Wizard.Tests
{
    /// <summary>
    /// A data sheet plug-in joined to a new chart as the program joins them: ChartEditor makes the chart the session's
    /// (Session.ChartPolicy) with the chart window as SessionUI.MainWindow, the chart form asks for the sheet
    /// (DataEditorLoader.Load, as MainAddIn.ShowDataEditorPane does) and MainFormBase.OpenDataEditor hands it the chart.
    /// </summary>
    internal sealed class DataSheet : IDisposable
    {
        public readonly ChartFormBBS Window;
        public readonly Form Pane = new Form { Size = new Size(700, 400) };
        public ISheetControl Control;
        public readonly ChartPolicy Chart;
        public readonly List<UndoOperationEnum> Changes = new List<UndoOperationEnum>();

        /// <summary>The category names in the first row, each series in a row below with its name first (as ChartEditor fills a new chart).</summary>
        public static readonly object[,] Sample = {
            { null, "2020", "2021", "2022" },
            { "North", 100.0, 121.0, 5.0 },
            { "South", 110.0, 100.0, 10.0 },
            { "West", 1.0, 3.0, 2.0 },
        };

        public DataSheet(string id, GeneralizedType type = GeneralizedType.BarPriravio)
        {
            var data = Sample;
            SessionUI.InitializeSession();
            Session.InitNewChartInfoFromPPT("", "", "LETTER", 0xFFFFFF, "LIGHT", 10000, 7000, 1033, "test.pptx*");
            Chart = (ChartPolicy)ChartPolicyFactory.CreateNewChart(type);
            Chart.Size = new SizeF(10000, 7000);
            Chart.InitializeChartData();
            var cells = new DataCell[data.GetLength(0), data.GetLength(1)];
            for (int r = 0; r < cells.GetLength(0); r++)
                for (int c = 0; c < cells.GetLength(1); c++) cells[r, c] = new DataCell(r, c, string.Empty, data[r, c]);
            Chart.ChartDataArray.Data = cells;
            Chart.UpdateChartObjects();
            Chart.RecalculateChart();
            // ChartEditor.OpenChart: the chart form becomes the main window and the chart the session's.
            Window = new ChartFormBBS(true);
            SessionUI.MainWindow = Window;
            Session.ChartPolicy = Chart;
            Window.Show();
            // MainAddIn.ShowDataEditorPane: the plug-in's sheet, docked in a pane.
            Window.OpenDataEditorPanel += mode => {
                Control = DataEditorLoader.Load(id);
                SessionUI.InitStatusBar(Control.StatusBarPanel);
                var editor = (Control)Control;
                editor.Dock = DockStyle.Fill;
                Pane.Controls.Add(editor);
                Pane.Show();
                Application.DoEvents();
                return Control;
            };
            Session.UndoStack.Add(Chart, UndoOperationEnum.NoOp, null);
            Session.UndoStackChanged += Recorded;
            Window.ActivateDataEditor();
            Application.DoEvents();
            Assert.NotNull(Control);
            Assert.Same(Control.SpreadSheetManager, SessionUI.SpreadSheet);
            Changes.Clear();
        }

        void Recorded(object sender, EventArgs e) { Changes.Add(Session.UndoStack.UndoOp); }

        public SheetGrid.GridControl Grid
        {
            get {
                var sg = Control as SheetControl;
                if (sg != null) return sg.WorkbookView;
                return ((SheetControl2)Control).wview;
            }
        }

        /// <summary>A person selects the cell and types the text into it.</summary>
        public void Type(int row, int column, string text)
        {
            Grid.Select(new CellRangeAddress(row, row, column, column));
            Grid.BeginEdit(text);
            Grid.EndEdit();
            Application.DoEvents();
        }

        public void Select(int row1, int column1, int row2, int column2)
        {
            Grid.Select(new CellRangeAddress(row1, row2, column1, column2));
            Application.DoEvents();
        }

        public string Text(int row, int column) { return SessionUI.SpreadSheet.GetCellText(row, column); }

        public object Value(int row, int column) { return Chart.ChartDataArray[row, column]?.Value; }

        /// <summary>Runs a command handler of the sheet control (a menu item's click) or of its manager.</summary>
        public object Command(string handler, params object[] args)
        {
            foreach (object target in new object[] { Control, Control.SpreadSheetManager, Window, Window.GetType().GetField("baseForm", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Window) }) {
                MethodInfo m = target.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (m == null) continue;
                object result = m.Invoke(target, args.Length == 0 && m.GetParameters().Length == 2 ? new object[] { null, null } : args);
                Application.DoEvents();
                return result;
            }
            throw new MissingMethodException(handler);
        }

        /// <summary>Runs the job; each message box it shows is read and closed as a person would; their texts (another dialog's type name).</summary>
        public static List<string> Messages(Action job)
        {
            var decliner = (Timer)typeof(OfficeHost.Program).GetField("decliner", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            decliner.Stop();
            var texts = new List<string>();
            var seen = new HashSet<Form>();
            var timer = new Timer { Interval = 20 };
            timer.Tick += (s, e) => {
                foreach (Form f in Application.OpenForms.OfType<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList()) {
                    texts.Add(f.GetType().Name == "MessageBoxForm" ? Dialogs.MessageText(f) : f.GetType().Name);
                    Dialogs.Cancel(f);
                }
            };
            timer.Start();
            try { job(); } finally { timer.Stop(); timer.Dispose(); decliner.Start(); }
            return texts;
        }

        public void Dispose()
        {
            Session.UndoStackChanged -= Recorded;
            // MainAddIn.CloseDataEditorPane: the sheet's manager is disposed with its pane.
            SessionUI.SpreadSheet.Dispose();
            SessionUI.SpreadSheet = null;
            Pane.Close();
            Pane.Dispose();
            Window.Close();
            Window.Dispose();
            // ChartEditor.CleanChartEditor
            Session.AppWindow = null;
            Session.ChartPolicy = null;
            SessionUI.MainWindow = null;
        }
    }

    [Collection("PowerPoint")]
    public class DataSheetTests
    {
        readonly ITestOutputHelper output;

        public DataSheetTests(PowerPointSession session, ITestOutputHelper output) { this.output = output; }

        void Log(string s) { output.WriteLine(s); }

        /// <summary>The plug-in's sheet shows the chart's data, takes typed values and the five custom functions, and the chart's data follows.</summary>
        [Theory]
        [InlineData("SG", typeof(SheetControl), "App.ExcelBridge.ChartSeriesEditor")]
        [InlineData("DX", typeof(SheetControl2), "Wizard2004.DevExSheetManager")]
        public void ShowsTheChartDataAndTheChartFollowsTypedValuesAndFormulas(string id, Type control, string manager)
        {
            using (var sheet = new DataSheet(id)) {
                Assert.IsType(control, sheet.Control);
                Assert.Equal(manager, sheet.Control.SpreadSheetManager.GetType().FullName);
                Assert.Equal(new[] { "2020", "North", "121", "10" }, new[] { sheet.Text(0, 1), sheet.Text(1, 0), sheet.Text(1, 2), sheet.Text(2, 3) });

                sheet.Type(1, 1, "42");
                Assert.Equal(42.0, sheet.Value(1, 1));
                Assert.Single(sheet.Changes);

                sheet.Type(1, 3, "=CAGR(100,121,2)");
                sheet.Type(2, 3, "=PERCENT_CHANGE(110,100)");
                sheet.Type(3, 3, "=RMS(5,{5,10,2})");
                sheet.Type(3, 2, "=WEIGHTED_AVG({1,3},{1,1})");
                sheet.Type(3, 1, "=INFLATION(100,1960,1960)");
                Assert.Equal(new object[] { 0.1, 0.1, 0.5, 2.0, 100.0 },
                    new[] { sheet.Value(1, 3), sheet.Value(2, 3), sheet.Value(3, 3), sheet.Value(3, 2), sheet.Value(3, 1) }.Select(v => (object)Math.Round((double)v, 10)));
                Assert.Equal("=CAGR(100,121,2)", sheet.Chart.ChartDataArray[1, 3].Formula);
                Assert.Equal(6, sheet.Changes.Count);
            }
        }

        /// <summary>What a person sees of the sheet: its grid fills the room its bars leave, none of them over it, and
        /// shows every cell of the chart's grid.</summary>
        [Theory]
        [InlineData("SG")]
        [InlineData("DX")]
        public void TheSheetShowsTheChartsCells(string id)
        {
            using (var sheet = new DataSheet(id)) {
                SheetGrid.GridControl grid = sheet.Grid;
                foreach (Control bar in grid.Parent.Controls.Cast<Control>().Where(c => c != grid && c.Visible))
                    Assert.False(bar.Bounds.IntersectsWith(grid.Bounds), bar.GetType().Name + " over the grid");
                for (int r = 0; r < DataSheet.Sample.GetLength(0); r++)
                    for (int c = 0; c < DataSheet.Sample.GetLength(1); c++) {
                        Rectangle cell = grid.CellBounds(r, c);
                        Assert.True(!cell.IsEmpty && grid.ClientRectangle.Contains(cell), "cell " + r + "," + c + " not shown");
                    }
            }
        }

        /// <summary>The chart follows the sheet: a row typed under the data becomes a series of the chart with the values
        /// typed, and a changed value moves its segment (UpdateChartObjectsFromSpreadSheet rebuilds the chart's series).</summary>
        [Theory]
        [InlineData("SG")]
        [InlineData("DX")]
        public void ARowTypedIntoTheSheetBecomesASeries(string id)
        {
            using (var sheet = new DataSheet(id)) {
                sheet.Type(4, 0, "East");
                sheet.Type(4, 1, "7");
                sheet.Type(4, 2, "8");
                sheet.Type(1, 3, "50");
                var series = ((BarBubbleScatterChartPolicy)sheet.Chart).Series.Values.Cast<ISeries>()
                    .ToDictionary(s => s.Name, s => s.SegmentList.Values.Cast<ISegment>().Select(g => g.Value).ToArray());
                Assert.Equal(new[] { "East", "North", "South", "West" }, series.Keys.OrderBy(n => n));
                Assert.Equal(new[] { 7.0, 8.0 }, series["East"]);
                Assert.Equal(new[] { 100.0, 121.0, 50.0 }, series["North"]);
            }
        }

        /// <summary>Copy a block of cells and paste it elsewhere; the chart's data takes the pasted cells.</summary>
        [Theory]
        [InlineData("SG", "CopyCommandClick", "PasteCommandClick")]
        [InlineData("DX", "menu2Copy_Click", "menu2Paste_Click")]
        public void CopiesAndPastesCells(string id, string copy, string paste)
        {
            using (var sheet = new DataSheet(id)) {
                sheet.Select(1, 1, 2, 2);
                sheet.Command(copy);
                sheet.Select(1, 4, 1, 4);
                sheet.Command(paste);
                Assert.Equal(new[] { "100", "121", "110", "100" }, new[] { sheet.Text(1, 4), sheet.Text(1, 5), sheet.Text(2, 4), sheet.Text(2, 5) });
                Assert.Equal(new object[] { 100.0, 121.0, 110.0, 100.0 }, new[] { sheet.Value(1, 4), sheet.Value(1, 5), sheet.Value(2, 4), sheet.Value(2, 5) });
                Assert.Single(sheet.Changes);
            }
        }

        /// <summary>Paste values takes the copied cells' results, not their formulas; cut and paste empties the cut cells.</summary>
        [Fact]
        public void PastesValuesWithoutFormulasAndCutEmptiesTheSource()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Type(1, 3, "=CAGR(B2,C2,2)");
                sheet.Select(1, 3, 1, 3);
                sheet.Command("Copy");
                sheet.Select(2, 3, 2, 3);
                sheet.Command("PasteValue");
                Assert.Equal(0.1, Math.Round((double)sheet.Value(2, 3), 10));
                Assert.Equal("", sheet.Chart.ChartDataArray[2, 3].Formula ?? "");
                sheet.Select(1, 3, 1, 3);
                sheet.Command("Cut");
                sheet.Select(3, 3, 3, 3);
                sheet.Command("Paste");
                Assert.Equal("=CAGR(B2,C2,2)", sheet.Chart.ChartDataArray[3, 3].Formula);
                Assert.Equal("", sheet.Text(1, 3));
            }
        }

        /// <summary>Copy down fills the selection with its first row; insert today puts today's date in the cell.</summary>
        [Fact]
        public void FillsDownAndInsertsToday()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Select(1, 1, 3, 1);
                sheet.Command("CopyDownClick");
                Assert.Equal(new object[] { 100.0, 100.0, 100.0 }, new[] { sheet.Value(1, 1), sheet.Value(2, 1), sheet.Value(3, 1) });
                sheet.Select(2, 2, 2, 2);
                sheet.Command("InsertTodayClick");
                Assert.Equal(DateTime.Today, sheet.Value(2, 2) is DateTime ? (DateTime)sheet.Value(2, 2) : DateTime.FromOADate(Convert.ToDouble(sheet.Value(2, 2))));
            }
        }

        /// <summary>Inserting a row adds a series to the chart's data, deleting it takes it away again.</summary>
        [Theory]
        [InlineData("SG", "InsertRowClick", "DeleteRowsClick")]
        [InlineData("DX", "mnuInsertSheetRows_ItemClick", "mnuDeleteSheetRows_ItemClick")]
        public void InsertsAndDeletesRows(string id, string insert, string delete)
        {
            using (var sheet = new DataSheet(id)) {
                sheet.Select(2, 0, 2, 0);
                sheet.Command(insert);
                int rows = sheet.Chart.ChartDataArray.RowCount;
                Assert.Equal(new object[] { "North", null, "South" }, new[] { sheet.Value(1, 0), sheet.Value(2, 0), sheet.Value(3, 0) });
                sheet.Select(2, 0, 2, 0);
                sheet.Command(delete);
                Assert.Equal(new object[] { "North", "South" }, new[] { sheet.Value(1, 0), sheet.Value(2, 0) });
                Assert.Equal(rows - 1, sheet.Chart.ChartDataArray.RowCount);
            }
        }

        /// <summary>Sort ascending or descending orders the selected rows by their first column; the chart's data follows.</summary>
        [Theory]
        [InlineData("SG", "SortAscendingClick", "SortDescendingClick")]
        [InlineData("DX", "menuSortAsc_Click", "menuSortDesc_Click")]
        public void SortsTheSelectedRows(string id, string ascending, string descending)
        {
            using (var sheet = new DataSheet(id)) {
                sheet.Select(1, 0, 3, 3);
                sheet.Command(ascending);
                Assert.Equal(new[] { "North", "South", "West" }, new[] { sheet.Text(1, 0), sheet.Text(2, 0), sheet.Text(3, 0) });
                sheet.Command(descending);
                Assert.Equal(new[] { "West", "South", "North" }, new[] { sheet.Text(1, 0), sheet.Text(2, 0), sheet.Text(3, 0) });
                Assert.Equal(new object[] { "West", 1.0 }, new[] { sheet.Value(1, 0), sheet.Value(1, 1) });
            }
        }

        /// <summary>In the Sort dialog a person ticks Case sensitive and confirms: "b" then comes before "B".</summary>
        [Theory]
        [InlineData("SG", "SortClick")]
        [InlineData("DX", "mnuSort_ItemClick")]
        public void SortsCaseSensitivelyWhenAsked(string id, string sort)
        {
            using (var sheet = new DataSheet(id)) {
                sheet.Type(1, 0, "B");
                sheet.Type(2, 0, "b");
                sheet.Select(1, 0, 3, 3);
                using (Slides.Answer<Form>(f => {
                    Dialogs.All(f).OfType<CheckBox>().Single(c => c.Text.ToLower() == "case sensitive").Checked = true;
                    Dialogs.All(f).OfType<Button>().Single(b => b.DialogResult == DialogResult.OK).PerformClick();
                }))
                    sheet.Command(sort);
                Assert.Equal(new[] { "b", "B", "West" }, new[] { sheet.Text(1, 0), sheet.Text(2, 0), sheet.Text(3, 0) });
            }
        }

        /// <summary>The ribbon's Sort item, through the ribbon's shared handler, opens the sort dialog and nothing after it.</summary>
        [Fact]
        public void TheRibbonsSortItemOpensOnlyTheSortDialog()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Select(1, 0, 3, 3);
                // The handler tells the item by its name: its hidden text's placeholder here.
                var item = new DevExpress.XtraBars.BarButtonItem { Name = "h23968" };
                var shown = DataSheet.Messages(() => sheet.Command("HandleRibbonCommand", null, new DevExpress.XtraBars.ItemClickEventArgs(item, null)));
                Assert.Equal(new[] { "SortDlg" }, shown);
            }
        }

        /// <summary>The text format marks the selected cells as text, and the change is recorded as a data format change.</summary>
        [Fact]
        public void FormatsCellsAsText()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Select(1, 1, 2, 1);
                sheet.Command("NumberFormatClick");
                Assert.Equal("@", ((SheetControl)sheet.Control).ActiveWorksheet.Cells[2, 1].NumberFormat);
                Assert.Equal(UndoOperationEnum.ChartDataFormat, sheet.Changes.Last());
                sheet.Type(1, 1, "007");
                Assert.Equal("007", sheet.Value(1, 1));
            }
        }

        /// <summary>A value typed after the decimals button was clicked on a text cell (which it leaves alone) is recorded as a data change.</summary>
        [Fact]
        public void DecimalsOnATextCellLeaveLaterEditsDataChanges()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Select(1, 1, 1, 1);
                sheet.Command("NumberFormatClick");
                sheet.Command("IncreaseDecimalClick");
                sheet.Type(2, 1, "7");
                Assert.Equal(UndoOperationEnum.ChartData, sheet.Changes.Last());
            }
        }

        /// <summary>A category name selected in the sheet selects the label of its bar in the chart.</summary>
        [Fact]
        public void SelectingACategoryCellSelectsItsBarLabel()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Select(0, 1, 0, 1);
                Assert.True(((IBarLabel)((BarChartPolicy)sheet.Chart).Bars[1]).Label.Selected);
            }
        }

        /// <summary>Transposing the chart from the sheet swaps its rows and columns; transposing again gives the grid back.</summary>
        [Fact]
        public void TransposesTheChart()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Command("OnTransposeChartClicked");
                Assert.Equal(new[] { "North", "2020", "121" }, new[] { sheet.Text(0, 1), sheet.Text(1, 0), sheet.Text(2, 1) });
                Assert.True(sheet.Chart.TransposeData);
                sheet.Command("OnTransposeChartClicked");
                Assert.Equal(new[] { "2020", "North", "121" }, new[] { sheet.Text(0, 1), sheet.Text(1, 0), sheet.Text(1, 2) });
                Assert.False(sheet.Chart.TransposeData);
            }
        }

        /// <summary>Transpose data only swaps the sheet's rows and columns, every cell kept, and the chart's data follows.</summary>
        [Theory]
        [InlineData("SG", "OnTransposeDataClicked")]
        [InlineData("DX", "mnuTransposeDataOnly_ItemClick_1")]
        public void TransposesTheDataOnly(string id, string transpose)
        {
            using (var sheet = new DataSheet(id)) {
                sheet.Command(transpose);
                var cells = Enumerable.Range(0, 16);
                var transposed = cells.Select(i => Convert.ToString(DataSheet.Sample[i % 4, i / 4]));
                Assert.Equal(transposed, cells.Select(i => sheet.Text(i / 4, i % 4)));
                Assert.Equal(transposed, cells.Select(i => Convert.ToString(sheet.Value(i / 4, i % 4))));
            }
        }

        /// <summary>The selected row's series is plotted on the second Y axis of a line chart, and back on the first.</summary>
        [Fact]
        public void PlotsTheSelectedSeriesOnTheSecondAxis()
        {
            using (var sheet = new DataSheet("SG", GeneralizedType.Line)) {
                sheet.Select(2, 0, 2, 3);
                Func<DimensionEnum> axis = () => ((ISeriesAxis)((ISeriesChart)sheet.Chart).SeriesList.Cast<ISeries>().Single(s => s.RowIndex == 2)).Axis.Dimension;
                sheet.Command("TogglePlotOn2YAxis");
                Assert.Equal(DimensionEnum.Y2, axis());
                sheet.Command("TogglePlotOn2YAxis");
                Assert.Equal(DimensionEnum.Y, axis());
            }
        }

        /// <summary>The bar widths item switched on with no series selected (the header; the item kept its state from the
        /// last selection) leaves the widths series of a Marimekko as it was.</summary>
        [Theory]
        [InlineData("SG", "OnBarWidthsMenuClicked")]
        [InlineData("DX", "menuSetAsBarWidth_Click")]
        public void BarWidthsWithNoSeriesSelectedChangeNothing(string id, string toggle)
        {
            using (var sheet = new DataSheet(id, GeneralizedType.Marimekko)) {
                var widths = (IBarUserWidths)sheet.Chart;
                sheet.Select(2, 0, 2, 3);
                sheet.Command(toggle);
                Assert.Equal(2, widths.BarWidthRowIndex);
                sheet.Select(1, 0, 1, 3);
                sheet.Select(0, 1, 0, 1);
                sheet.Command(toggle);
                Assert.Equal(2, widths.BarWidthRowIndex);
            }
        }

        /// <summary>The status bar shows the sum, average, count, max or min of the selected cells, as the function menu picks.</summary>
        [Theory]
        [InlineData("SG")]
        [InlineData("DX")]
        public void ShowsQuickFunctionsOfTheSelection(string id)
        {
            using (var sheet = new DataSheet(id)) {
                var panel = sheet.Control.StatusBarPanel;
                Func<string> status = () => (string)panel.GetType().GetProperty(panel is ToolStripItem ? "Text" : "Caption").GetValue(panel);
                sheet.Select(1, 1, 3, 1);
                var seen = new List<string>();
                foreach (string key in new[] { "menuFuncSum", "menuFuncAverage", "menuFuncCount", "menuFuncMax", "menuFuncMin" }) {
                    sheet.Command("UpdateSpreadsheetFunction", key);
                    seen.Add(status());
                }
                Log(string.Join(" / ", seen));
                Assert.Equal(new[] { "Sum211", "Average" + (211 / 3.0), "Count3", "Max110", "Min1" }, seen);
            }
        }

        /// <summary>Replace all in the sheet replaces every match, tells how many, and the chart's data takes the new text.</summary>
        [Fact]
        public void ReplacesAllMatches()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Type(3, 0, "North West");
                sheet.Select(0, 0, 0, 0);
                sheet.Command("ReplaceClick");
                var dialog = (Form)typeof(SheetControl).GetField("findReplace", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet.Control);
                ((Control)dialog.GetType().GetField("mruFind", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = "North";
                ((Control)dialog.GetType().GetField("mruReplace", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = "East";
                var told = DataSheet.Messages(() => dialog.GetType().GetMethod("buttonReplaceAll_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null }));
                Log("told " + string.Join(" | ", told));
                dialog.Close();
                Assert.Equal(new[] { "East", "East West" }, new[] { sheet.Text(1, 0), sheet.Text(3, 0) });
                Assert.Equal(new object[] { "East", "East West" }, new[] { sheet.Value(1, 0), sheet.Value(3, 0) });
                Assert.Contains(told, t => t.Contains("2"));
            }
        }

        /// <summary>With the search kept to a selection, Replace changes the match picked in the results list.</summary>
        [Fact]
        public void ReplaceChangesTheMatchPickedInTheList()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Select(1, 0, 3, 0);
                sheet.Command("ReplaceClick");
                var dialog = (Form)typeof(SheetControl).GetField("findReplace", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet.Control);
                Func<string, object> field = name => dialog.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                ((Control)field("mruFind")).Text = "th";
                ((Control)field("mruReplace")).Text = "x";
                dialog.GetType().GetMethod("buttonFindAll_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null });
                // A person clicks South's row of the results.
                var table = (System.Data.DataTable)field("dataTable");
                var results = (DataGridView)field("gridResults");
                results.CurrentCell = results[0, table.Rows.IndexOf(table.Select("Address='$A$3'").Single())];
                Application.DoEvents();
                dialog.GetType().GetMethod("buttonReplace_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null });
                dialog.Close();
                Assert.Equal(new[] { "North", "Soux" }, new[] { sheet.Text(1, 0), sheet.Text(2, 0) });
            }
        }

        /// <summary>Replace all in the DevExpress sheet matches without regard to case and replaces in a formula's text,
        /// keeping the formula.</summary>
        [Fact]
        public void ReplacesAllMatchesInTheDevExpressSheet()
        {
            using (var sheet = new DataSheet("DX")) {
                sheet.Type(1, 3, "=B2*2");
                sheet.Select(0, 0, 0, 0);
                sheet.Command("menuReplace_Click");
                var dialog = (FindReplace2)typeof(SheetControl2).GetField("dlgFindAndReplace", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(sheet.Control);
                Func<string, Control> field = name => (Control)typeof(FindReplace2).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                Action<string, string> replaceAll = (find, with) => {
                    field("txtFindWhat").Text = find;
                    field("txtReplaceWith").Text = with;
                    DataSheet.Messages(() => typeof(FindReplace2).GetMethod("btnReplaceAll_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, null }));
                };
                replaceAll("north", "East");
                replaceAll("b2", "C2");
                dialog.Close();
                Assert.Equal("East", sheet.Value(1, 0));
                Assert.Equal("=C2*2", sheet.Chart.ChartDataArray[1, 3].Formula);
                Assert.Equal(242.0, sheet.Value(1, 3));
            }
        }

        /// <summary>The corner cell A1 keeps what a person types into it when the chart reads the sheet.</summary>
        [Fact]
        public void TheDevExpressSheetKeepsTheCornerCell()
        {
            using (var sheet = new DataSheet("DX")) {
                sheet.Type(0, 0, "Region");
                sheet.Type(1, 1, "42");
                Assert.Equal("Region", sheet.Text(0, 0));
                Assert.Equal(42.0, sheet.Value(1, 1));
            }
        }

        /// <summary>Two cells on a white fill shaded red by a condition (value over 50): each keeps its red in the chart's data.</summary>
        [Fact]
        public void EachConditionallyShadedCellKeepsItsColour()
        {
            using (var sheet = new DataSheet("SG")) {
                SpreadsheetGear.IRange cells = ((SheetControl)sheet.Control).ActiveWorksheet.Range["B2:C2"];
                cells.Interior.Color = Color.White;
                cells.FormatConditions.Add(SpreadsheetGear.FormatConditionType.CellValue, SpreadsheetGear.FormatConditionOperator.Greater, "=50", null).Interior.Color = Color.Red;
                sheet.Type(3, 1, "7");
                Assert.Equal(new int?[] { Color.Red.ToArgb(), Color.Red.ToArgb() }, new[] { 1, 2 }.Select(c => sheet.Chart.ChartDataArray[1, c].BackColor?.Color.ToArgb()));
            }
        }

        /// <summary>Copy up over areas of the same columns spreads the last row of the bottom area into the areas above.</summary>
        [Fact]
        public void CopiesUpFromTheBottomArea()
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Type(4, 1, "7");
                sheet.Grid.Select(new List<CellRangeAddress> { new CellRangeAddress(1, 2, 1, 1), new CellRangeAddress(3, 4, 1, 1) }, 3, 1);
                Application.DoEvents();
                sheet.Command("OnCopyUpClicked");
                Assert.Equal(new object[] { 7.0, 7.0, 7.0, 7.0 }, new[] { sheet.Value(1, 1), sheet.Value(2, 1), sheet.Value(3, 1), sheet.Value(4, 1) });
            }
        }

        /// <summary>An id without a plug-in of its own falls back to the DevExpress sheet.</summary>
        [Fact]
        public void AnUnknownDataEditorFallsBackToTheDevExpressSheet()
        {
            using (var sheet = new DataSheet("XX"))
                Assert.IsType<SheetControl2>(sheet.Control);
        }

        /// <summary>The custom functions answer #VALUE! for a wrong number of arguments or impossible inputs.</summary>
        [Theory]
        [InlineData("=CAGR(100,121)")]
        [InlineData("=CAGR(0,121,2)")]
        [InlineData("=RMS(5)")]
        [InlineData("=PERCENT_CHANGE(110)")]
        public void CustomFunctionsAnswerErrorsForBadArguments(string formula)
        {
            using (var sheet = new DataSheet("SG")) {
                sheet.Type(1, 1, formula);
                Assert.Equal("#VALUE!", sheet.Text(1, 1));
            }
        }

        /// <summary>A protected sheet refuses row deletion with a message and keeps its rows.</summary>
        [Fact]
        public void AProtectedSheetKeepsItsRows()
        {
            using (var sheet = new DataSheet("SG")) {
                var ws = ((SheetControl)sheet.Control).ActiveWorksheet;
                ws.ProtectContents = true;
                sheet.Select(2, 0, 2, 0);
                var told = DataSheet.Messages(() => sheet.Command("DeleteRowsClick"));
                Assert.Equal(new[] { Wizard2004.Resources.ProtectedSpreadsheet }, told);
                Assert.Equal("South", sheet.Text(2, 0));
                Assert.Empty(sheet.Changes);
            }
        }

        /// <summary>The chart data opens in Excel (the stand-in, registered as Excel's installer registers it); edits there
        /// reach the chart as one merged undo entry, and closing Excel brings them back into the sheet.</summary>
        [Fact]
        public void EditsTheChartDataInExcel()
        {
            bool installed;
            using (var curVer = Microsoft.Win32.Registry.ClassesRoot.OpenSubKey("Excel.Application\\CurVer")) installed = curVer != null;
            if (!installed)
                using (var key = Microsoft.Win32.Registry.ClassesRoot.CreateSubKey("Excel.Application\\CurVer")) key.SetValue("", "Excel.Application.16");
            try {
                using (var sheet = new DataSheet("SG")) {
                    sheet.Command("OpenExternalExcel");
                    object host = sheet.Control.SpreadSheetManager.GetType().GetField("ExcelHost").GetValue(sheet.Control.SpreadSheetManager);
                    var excel = (Microsoft.Office.Interop.Excel.Application)host.GetType().GetField("excelApp", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(host);
                    var cells = ((Microsoft.Office.Interop.Excel.Worksheet)excel.ActiveSheet).Cells;
                    Func<int, int, Microsoft.Office.Interop.Excel.Range> cell = (r, c) => (Microsoft.Office.Interop.Excel.Range)cells[r, c];
                    Assert.Equal(new object[] { "North", 100.0 }, new[] { cell(2, 1).Value2, cell(2, 2).Value2 });
                    var entries = typeof(UndoStack).GetField("entryCount", BindingFlags.Instance | BindingFlags.NonPublic);
                    int before = (int)entries.GetValue(Session.UndoStack);
                    cell(2, 2).Value2 = 55.0;
                    cell(3, 2).Value2 = 66.0;
                    Application.DoEvents();
                    Assert.Equal(new object[] { 55.0, 66.0 }, new[] { sheet.Value(1, 1), sheet.Value(2, 1) });
                    Assert.Equal(before + 1, (int)entries.GetValue(Session.UndoStack));
                    SessionUI.SpreadSheet.CloseExternalExcel(true);
                    Application.DoEvents();
                    Assert.Equal(new[] { "55", "66" }, new[] { sheet.Text(1, 1), sheet.Text(2, 1) });
                }
            } finally {
                if (!installed) Microsoft.Win32.Registry.ClassesRoot.DeleteSubKeyTree("Excel.Application");
            }
        }
    }
}
