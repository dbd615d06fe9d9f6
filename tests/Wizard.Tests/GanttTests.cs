using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.XPath;
using NewGantt;
using NewGantt.WinUI;
using OfficeHost;
using OfficeStandIn.PowerPoint;
using Wizard2004;
using Xunit;
using IntervalType = NewGantt.IntervalType;
using Task = NewGantt.Task;
using PPT = Microsoft.Office.Interop.PowerPoint;

namespace Wizard.Tests
{
    /// <summary>
    /// A new Gantt chart open in its editor, made as the program makes one: the policy as GanttChartXmlConverter.ReadChart2
    /// builds it for a chart on a slide, up to where it reads the chart XML (the sample 7.01 cannot be read here: its names are
    /// hidden strings), and the GanttForm as ChartEditor.OpenChart opens it for chart type 35, with "chart size same as shape"
    /// on (ribbon SetChartUseShapeSize; without a settings tree the calculated size is 0).
    /// </summary>
    sealed class GanttEditor : IDisposable
    {
        public readonly AbsoluteGantChartPolicy_New Chart;
        public readonly GanttForm Form;
        readonly PowerPointSession session;
        readonly bool sizeSameAsShape;

        /// <summary>A new chart in its editor; laidOut gives it the settings' margins (the editor's Reset Margins). Without a
        /// layout its timeline header has no width, and the date under the mouse, which every command computes, divides by
        /// zero: the NaN throws on x86-64 (it gives the range's start on ARM64).</summary>
        public GanttEditor(PowerPointSession session, bool laidOut = true)
        {
            this.session = session;
            Session.InitNewChartInfoFromPPT("", "", "LETTER", 0xFFFFFF, "LIGHT", 25400, 19050, 1033, "gantt.pptx*");
            sizeSameAsShape = Settings.Current.ChartSizeSameAsShape;
            session.AddIn.wizRibbon.SetChartUseShapeSize(new HostRibbonControl("cbUseShapeSize", null, null), true);

            Chart = new AbsoluteGantChartPolicy_New(Settings.Current);
            Session.GanttChartPolicy = Chart;
            Chart.Size = Session.Presentation.CalculateChartSize(25400, 19050);
            Chart.InitializeChartData();
            Session.Presentation.AdjustChartScaleFactor(Chart.Size.Height);
            Chart.RecalculateChart();
            Chart.SetMinimumAndMaximum();

            Form = new GanttForm(true);
            EditorForm = Form;
            SessionUI.MainWindow = Form;
            SessionUI.ChartView.ResizeMode = SessionUI.ResizeMode;
            Session.GanttChartPolicy = Chart;
            Form.OldRectangle = new Rectangle(0, 0, 800, 600);
            Form.Show();
            Application.DoEvents();
            if (laidOut)
                Click("ResetMargins");
        }

        /// <summary>The editor's form as ChartEditor holds it once OpenChart has made it (the host ribbon acts on it).</summary>
        IChartForm EditorForm {
            set { session.AddIn.chartEditor.GetType().GetField("chartForm", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(session.AddIn.chartEditor, value); }
        }

        public Task FirstTask { get { return Chart.TasksListArea.TasksRoot.SubTasks[0]; } }
        public TaskParentedCollection<Task> Tasks { get { return Chart.TasksListArea.TasksRoot.SubTasks; } }

        /// <summary>A ribbon button of the Edit Chart tab (PriravioChartRibbonCommands, the command in its tag).</summary>
        public void Click(string tag) { session.AddIn.wizRibbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_gantt", tag, null)); }

        /// <summary>A ribbon toggle button (PriravioChartRibbonCommandsToggle: "tag%pressed").</summary>
        public void Toggle(string tag, bool pressed) { session.AddIn.wizRibbon.PriravioChartRibbonCommandsToggle(new HostRibbonControl("wmf_gantt", tag, null), pressed); }

        public bool Pressed(string tag) { return session.AddIn.wizRibbon.IsItemPressed(new HostRibbonControl("wmf_gantt", tag, null)); }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            EditorForm = null;
            Session.GanttChartPolicy = null;
            SessionUI.MainWindow = null;
            Settings.Current.ChartSizeSameAsShape = sizeSameAsShape;
        }
    }

    [Collection("PowerPoint")]
    public class GanttTests
    {
        readonly PowerPointSession session;

        public GanttTests(PowerPointSession session) { this.session = session; }

        /// <summary>A new Gantt chart has one task with one timeline row, the shape's size, and opens in the Gantt editor.</summary>
        [Fact]
        public void CreatesANewGanttChartAndOpensItInItsEditor()
        {
            using (var g = new GanttEditor(session)) {
                Assert.Single(g.Tasks);
                Assert.Single(g.FirstTask.TimelineRows);
                Assert.Equal(new SizeF(25400, 19050), g.Chart.Size);
                Assert.Same(g.Chart, Session.Chart);
                Assert.Same(g.Chart, g.Form.ChartView.ChartPolicy);
                Assert.True(g.Form.Visible);
            }
        }

        /// <summary>Applying the preferences (ApplyTheme) lays the new chart out with the margins of the settings.</summary>
        [Fact]
        public void ApplyingThePreferencesLaysTheChartOutWithTheSettingsMargins()
        {
            using (var g = new GanttEditor(session, false)) {
                g.Click("ApplyTheme");
                var margins = Settings.Current.GanttMargins;
                Assert.Equal(margins[MarginType.HeaderHeight], g.Chart.Layout.HeaderHeightLine.Value, 4);
                Assert.Equal(margins[MarginType.TaskColumnRight], g.Chart.Layout.TaskColumnRightLine.Value, 4);
                RectangleF tasks = g.Chart.TasksListArea.Rect, timelines = g.Chart.TimelinesArea.Rect;
                Assert.True(tasks.Width > 0 && timelines.Width > 0);
                Assert.Equal(tasks.Right, timelines.Left, 1);
            }
        }

        /// <summary>Tasks are inserted after and before the selected task, each new task selected.</summary>
        [Fact]
        public void InsertsTasksAfterAndBeforeTheSelectedTask()
        {
            using (var g = new GanttEditor(session)) {
                Task first = g.FirstTask;
                g.Chart.SelectSingleObject(first);
                g.Click("Insert.InsertTaskAfter");
                Task after = g.Tasks[1];
                Assert.Same(after, g.Chart.FirstSelectedObject);
                g.Click("Insert.InsertTaskBefore");
                Assert.Equal(3, g.Tasks.Count);
                Assert.Same(g.Tasks[1], g.Chart.FirstSelectedObject);
                Assert.Same(first, g.Tasks[0]);
                Assert.Same(after, g.Tasks[2]);
                Assert.All(g.Tasks, t => Assert.Equal(1, t.Level));
            }
        }

        /// <summary>A sub-task is added under the selected task, outdented (MoveTaskLeft) and indented again (MoveTaskRight).</summary>
        [Fact]
        public void AddsASubTaskThenOutdentsAndIndentsIt()
        {
            using (var g = new GanttEditor(session)) {
                Task parent = g.FirstTask;
                g.Chart.SelectSingleObject(parent);
                g.Click("Insert.NewSubTask");
                Task sub = Assert.Single(parent.SubTasks);
                Assert.Equal(2, sub.Level);
                Assert.Same(sub, g.Chart.FirstSelectedObject);

                g.Click("MoveTaskLeft");
                Assert.Equal(1, sub.Level);
                Assert.Equal(new[] { parent, sub }, g.Tasks.ToArray());

                g.Click("MoveTaskRight");
                Assert.Equal(2, sub.Level);
                Assert.Same(parent, sub.ParentTask);
                Assert.Single(g.Tasks);
            }
        }

        /// <summary>The selected task is deleted; "new task" with nothing selected changes nothing (the command fails and is logged).</summary>
        [Fact]
        public void DeletesTheSelectedTaskAndAddsNoTaskWithoutASelection()
        {
            using (var g = new GanttEditor(session)) {
                g.Click("Insert.NewTask");
                Assert.Single(g.Tasks);
                Assert.Empty(g.FirstTask.SubTasks);

                g.Chart.SelectSingleObject(g.FirstTask);
                g.Click("Insert.InsertTaskAfter");
                Task added = g.Tasks[1];
                g.Click("Placeholder.DeleteSelected");
                Assert.DoesNotContain(added, g.Tasks);
                Assert.Single(g.Tasks);
            }
        }

        /// <summary>A bar and a milestone go into the selected task's row at the start of the time scale; the bar lasts a week.</summary>
        [Fact]
        public void AddsABarAndAMilestoneToTheSelectedTask()
        {
            using (var g = new GanttEditor(session)) {
                TimelineRow row = g.FirstTask.TimelineRows[0];
                DateTime start = g.Chart.TimelinesHeader.Range.StartDate;
                g.Chart.SelectSingleObject(g.FirstTask);
                g.Click("Ribbon.AddTimeline.Bar");
                Timeline bar = Assert.IsType<Timeline>(g.Chart.FirstSelectedObject);
                Assert.Contains(bar, row.Items);
                Assert.Equal(TimelineStyle.Bar, bar.Style);
                Assert.Equal(start, bar.StartDate);
                Assert.Equal(start.AddDays(7), bar.EndDate);

                g.Chart.SelectSingleObject(g.FirstTask);
                g.Click("Ribbon.AddMilestone");
                Milestone milestone = Assert.IsType<Milestone>(g.Chart.FirstSelectedObject);
                Assert.Contains(milestone, row.Items);
                Assert.Equal(start, milestone.StartDate);
                Assert.True(g.Chart.TimelinesHeader.Range.StartDate <= start && g.Chart.TimelinesHeader.Range.EndDate >= bar.EndDate);
            }
        }

        /// <summary>The selected bar of the laid-out chart (ApplyTheme), dragged with the left mouse button three days to the right,
        /// starts and ends three days later.</summary>
        [Fact]
        public void DraggingTheSelectedBarMovesItsDates()
        {
            using (var g = new GanttEditor(session)) {
                g.Click("ApplyTheme");
                g.Chart.SelectSingleObject(g.FirstTask);
                g.Click("Ribbon.AddTimeline.Bar");
                Timeline bar = (Timeline)g.Chart.FirstSelectedObject;
                DateTime start = bar.StartDate, end = bar.EndDate;
                PointF from = new PointF(bar.Rect.Left + bar.Rect.Width / 2, bar.Rect.Top + bar.Rect.Height / 2);
                PointF to = new PointF(from.X + 3 * g.Chart.TimelinesHeader.DayLength, from.Y);
                IHSelectable clicked = null;
                g.Chart.MouseDown(from, MGMouseButtons.Left, ref clicked);
                g.Chart.MouseMove(to, MGMouseButtons.Left, 0);
                g.Chart.MouseUp(to, MGMouseButtons.Left, false);
                Assert.Equal(start.AddDays(3), bar.StartDate);
                Assert.Equal(end.AddDays(3), bar.EndDate);
            }
        }

        /// <summary>The selected timeline is converted to another kind; a process block and a date line can be added.</summary>
        [Theory]
        [InlineData("Timeline.ConvertToBracket", TimelineStyle.Bracket)]
        [InlineData("Timeline.ConvertToLine", TimelineStyle.Line)]
        [InlineData("Timeline.ConvertToProcess", TimelineStyle.Process)]
        public void ConvertsTheSelectedTimeline(string command, TimelineStyle style)
        {
            using (var g = new GanttEditor(session)) {
                g.Chart.SelectSingleObject(g.FirstTask);
                g.Click("Ribbon.AddTimeline.Bar");
                Timeline bar = (Timeline)g.Chart.FirstSelectedObject;
                g.Click(command);
                Timeline converted = g.FirstTask.TimelineRows[0].Items.OfType<Timeline>().Single();
                Assert.Equal(style, converted.Style);
                Assert.Equal(bar.StartDate, converted.StartDate);
                Assert.Equal(bar.EndDate, converted.EndDate);
            }
        }

        /// <summary>A date line is added at the start of the time scale.</summary>
        [Fact]
        public void AddsADateLine()
        {
            using (var g = new GanttEditor(session)) {
                g.Click("Timeline.DateLine");
                DateLine line = Assert.Single(g.Chart.TimelinesArea.DateLines);
                Assert.Same(line, g.Chart.FirstSelectedObject);
                Assert.Equal(g.Chart.TimelinesHeader.Range.StartDate, line.StartDate);
            }
        }

        /// <summary>The ribbon's calendar, given a new chart range and OK, sets the time scale to that range.</summary>
        [Fact]
        public void TheCalendarSetsTheChartRange()
        {
            using (var g = new GanttEditor(session)) {
                var range = new DateRange(new DateTime(2030, 1, 7), new DateTime(2030, 3, 29));
                using (Slides.Answer<CalendarForm>(f => { f.DateRange = range; f.DialogResult = DialogResult.OK; }))
                    g.Click("GanttCalendar");
                Assert.Equal(range, g.Chart.TimelinesHeader.Range);
            }
        }

        /// <summary>The header rows are shown and hidden from the ribbon toggles (ShowYears...ShowDays), and the toggles read back pressed.</summary>
        [Theory]
        [InlineData("ShowYears", IntervalType.Years)]
        [InlineData("ShowQuarters", IntervalType.Quarters)]
        [InlineData("ShowMonths", IntervalType.Months)]
        [InlineData("ShowWeeks", IntervalType.Weeks)]
        [InlineData("ShowDays", IntervalType.Days)]
        public void ShowsAndHidesAHeaderRow(string tag, IntervalType unit)
        {
            using (var g = new GanttEditor(session)) {
                g.Toggle(tag, true);
                Assert.True(g.Chart.TimelinesHeader[unit].Visible);
                Assert.True(g.Pressed(tag));
                g.Toggle(tag, false);
                Assert.False(g.Chart.TimelinesHeader[unit].Visible);
                Assert.False(g.Pressed(tag));
            }
        }

        /// <summary>Zebra shading, separators of a header row and the weekend highlight toggle.</summary>
        [Fact]
        public void TogglesHeaderZebraSeparatorsAndWeekends()
        {
            using (var g = new GanttEditor(session)) {
                TimelinesHeaderRow months = g.Chart.TimelinesHeader[IntervalType.Months];
                bool zebra = months.ShowZebraShading, separators = months.ShowSeparators, weekends = g.Chart.TimelinesHeader.HightlightWeekends;
                g.Click("Header.Month.ZebraToggle");
                g.Click("Header.Month.VertSeparatorToggle");
                g.Click("Header.WeekendHightlightToggle");
                Assert.Equal(!zebra, months.ShowZebraShading);
                Assert.Equal(!separators, months.ShowSeparators);
                Assert.Equal(!weekends, g.Chart.TimelinesHeader.HightlightWeekends);
            }
        }

        /// <summary>The time-scale format list of the ribbon sets the month row's date format.</summary>
        [Fact]
        public void SetsTheMonthRowFormat()
        {
            using (var g = new GanttEditor(session)) {
                var ribbon = session.AddIn.wizRibbon;
                string[] formats = g.Chart.TimelinesHeader[IntervalType.Months].GetAvailableFormats();
                ribbon.SetTimelineFormat(new HostRibbonControl("wmf_TimelineFormat", "months", null), "", formats.Length - 1);
                Assert.Equal(formats[formats.Length - 1], g.Chart.TimelinesHeader[IntervalType.Months].FormatString);
                Assert.NotEqual(formats[formats.Length - 1], "MMMM/yyyy");
            }
        }

        /// <summary>The quarter and week rows in their default formats show each cell's quarter with its year, and its week number.</summary>
        [Fact]
        public void ShowsTheQuarterAndWeekNumbersInTheDefaultFormats()
        {
            using (var g = new GanttEditor(session)) {
                g.Toggle("ShowQuarters", true);
                g.Toggle("ShowWeeks", true);
                TimelinesHeaderRow quarters = g.Chart.TimelinesHeader[IntervalType.Quarters], weeks = g.Chart.TimelinesHeader[IntervalType.Weeks];
                DateCell quarter = quarters.Cells[0], week = weeks.Cells[0];
                Assert.StartsWith(((quarter.Value.Month - 1) / 3 + 1).ToString(), quarter.Text);
                Assert.EndsWith(" " + quarter.Value.Year, quarter.Text);
                Assert.Matches(@" ([1-9]|[1-4][0-9]|5[0-3])$", week.Text);
            }
        }

        /// <summary>Each quarter row format of the ribbon's list shows the quarter's dates, with no format token left in its text.</summary>
        [Fact]
        public void EachQuarterRowFormatShowsItsDates()
        {
            using (var g = new GanttEditor(session)) {
                g.Toggle("ShowQuarters", true);
                TimelinesHeaderRow quarters = g.Chart.TimelinesHeader[IntervalType.Quarters];
                string[] formats = quarters.GetAvailableFormats();
                for (int i = 0; i < formats.Length - 1; i++) {
                    session.AddIn.wizRibbon.SetTimelineFormat(new HostRibbonControl("wmf_TimelineFormat", "quarters", null), "", i);
                    Assert.DoesNotContain("%", quarters.Cells[0].Text);
                    if (formats[i].EndsWith("%d-%m"))
                        Assert.EndsWith(quarters.Cells[0].Value.ToString("dd-MM"), quarters.Cells[0].Text);
                }
            }
        }

        /// <summary>The task list style, the task columns and the extra columns from the ribbon, read back as pressed.</summary>
        [Fact]
        public void SetsTheTaskListLayout()
        {
            using (var g = new GanttEditor(session)) {
                g.Toggle("StyleBulleted", true);
                Assert.Equal(1, g.Chart.TasksListArea.FirstBulletedLevel);
                Assert.True(g.Pressed("StyleBulleted"));
                g.Toggle("StyleMixed", true);
                Assert.Equal(2, g.Chart.TasksListArea.FirstBulletedLevel);
                Assert.True(g.Pressed("StyleMixed") && !g.Pressed("StyleBulleted"));

                g.Toggle("HeaderNoColumns", true);
                Assert.Equal(TaskColumnHeaderStyle.DoNotShow, g.Chart.TasksHeader.Style);
                g.Toggle("HeaderAllColumns", true);
                Assert.Equal(TaskColumnHeaderStyle.MultiColumn, g.Chart.TasksHeader.Style);

                g.Toggle("ShowColumn1", true);
                Assert.True(g.Chart.Layout.ExtraColumn1Visible);
                Assert.True(g.Pressed("ShowColumn1"));
                g.Toggle("ShowColumnsRight", true);
                Assert.True(g.Chart.Layout.ExtraColumnsOnTheRight);
                g.Toggle("ShowColumnsLeft", true);
                Assert.False(g.Chart.Layout.ExtraColumnsOnTheRight);
                Assert.True(g.Pressed("ShowColumnsLeft"));

                bool zebra = g.Chart.TasksListArea.Levels[1].ShowZebra;
                g.Click("TaskLevel1.ZebraRowToggle");
                Assert.Equal(!zebra, g.Chart.TasksListArea.Levels[1].ShowZebra);
            }
        }

        /// <summary>Of the task column buttons, the one chosen reads back as pressed.</summary>
        [Theory]
        [InlineData("HeaderOneColumn")]
        [InlineData("HeaderAllColumns")]
        public void TheChosenTaskColumnButtonReadsAsPressed(string chosen)
        {
            using (var g = new GanttEditor(session)) {
                g.Toggle(chosen, true);
                foreach (string tag in new[] { "HeaderNoColumns", "HeaderOneColumn", "HeaderAllColumns" })
                    Assert.True(g.Pressed(tag) == (tag == chosen), tag);
            }
        }

        /// <summary>The ribbon's font size sets the task list, time line and header sizes; the selected task's label grows by a point.</summary>
        [Fact]
        public void SetsTheFontSizes()
        {
            using (var g = new GanttEditor(session)) {
                var ribbon = session.AddIn.wizRibbon;
                var control = new HostRibbonControl("wmf_ChartFontSize", null, null);
                int index = Enumerable.Range(0, (int)ribbon.GetFontSizeCount(control)).First(i => ribbon.GetFontSizeLabel(control, i) == "12");
                ribbon.SetChartFontSize(control, "", index);
                StyleController styles = g.Chart.StyleController;
                Assert.Equal(new[] { 12, 12, 12 }, new[] { styles.TasksListFontSize, styles.TimelinesAreaFontSize, styles.HeaderFontSize });

                g.Chart.SelectSingleObject(g.FirstTask);
                float size = g.FirstTask.WLabel.FontSize;
                g.Click("Style.FontIncrease");
                Assert.Equal(size + 1, g.FirstTask.WLabel.FontSize);
            }
        }

        /// <summary>A chart of the old Gantt types (29, 34) is refused when it is opened for editing: a warning, and no editor.</summary>
        [Theory]
        [InlineData("29")]
        [InlineData("34")]
        public void RefusesToEditALegacyGanttChart(string type)
        {
            PptSlide slide = Slides.Current(session);
            try {
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 400, 300);
                chart.Tags.Add("PriravioXML1", "<?xml version=\"1.0\"?><wizard ChartType=\"" + type + "\" />");
                chart.Select();
                string title = null, text = null;
                using (Slides.Answer<Form>(f => {
                    title = f.Text;
                    text = string.Join("|", f.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(x => x.FieldType == typeof(string)).Select(x => x.GetValue(f)));
                    f.Close();
                }))
                {
                    session.AddIn.wizRibbon.StartEditingPriravioChart(new HostRibbonControl("emf_copendEditView", null, null));
                    Slides.Pump();
                }
                Assert.Equal(WizardResourceManager.String(Wizard2004.Resources.Priravio_Graphics), title);
                Assert.Contains(Wizard2004.Resources.Legacy_Gantt_Not_Supported, text);
                Assert.Null(session.AddIn.chartEditor.PriravioForm);
            } finally { Slides.Clear(slide); }
        }

        /// <summary>
        /// A Gantt chart inserted on a slide (its XML in a chart shape's tags, as the insert gallery puts a sample's, then
        /// CreateChart), opened with Edit, edited (tasks, bar, milestone, weeks row, month format) and closed becomes a PNG of the
        /// drawn chart with its XML in the tags; Edit opens that XML again in the Gantt editor. The XML carries the chart's identity,
        /// size and theme, not its tasks or layout (no [Serialize] members on the chart; README).
        /// </summary>
        [Fact]
        public void ClosingTheEditorSavesAPictureAndXmlThatOpenAgain()
        {
            PptSlide slide = Slides.Current(session);
            var editor = session.AddIn.chartEditor;
            var ribbon = session.AddIn.wizRibbon;
            var enforced = typeof(Settings).GetField("enforcedChartSizeSameAsShape", BindingFlags.Instance | BindingFlags.NonPublic);
            try {
                // The chart takes its shape's size (the settings tree that gives the default chart size is empty here, and opening
                // a chart reloads the settings, so the ribbon's toggle would not last).
                Settings.Current.EnforcedChartSizeSameAsShape = true;
                Guid guid;
                var sample = new MemoryStream();
                using (var g = new GanttEditor(session))
                using (var w = XmlWriter.Create(sample, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
                    guid = g.Chart.GUID;
                    GanttChartXmlConverter.WriteChart(g.Chart, w);
                }
                PPT.Shape chart = Slides.AddChart(slide, 100, 100, 400, 300);
                chart.Tags.Add("PriravioXML1", Encoding.UTF8.GetString(sample.ToArray()));
                editor.CreateChart(chart, false).Select();

                Action<string> click = tag => ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_gantt", tag, null));
                Action edit = () => {
                    Assert.Empty(Slides.Run(() => ribbon.StartEditingPriravioChart(new HostRibbonControl("emf_copendEditView", null, null))));
                    // The chart loads on a background worker; the editor is complete once it is the session's window.
                    for (int i = 0; i < 6000 && SessionUI.MainWindow != editor.PriravioForm; i++) { Slides.Pump(); System.Threading.Thread.Sleep(10); }
                    Assert.IsType<GanttForm>(SessionUI.MainWindow);
                };
                edit();
                var gantt = (AbsoluteGantChartPolicy_New)Session.GanttChartPolicy;
                Assert.Equal(guid, gantt.GUID);
                Slides.Run(() => {
                    click("ResetMargins");
                    gantt.SelectSingleObject(gantt.TasksListArea.TasksRoot.SubTasks[0]);
                    click("Insert.InsertTaskAfter");
                    click("Insert.InsertTaskAfter");
                    click("Ribbon.AddTimeline.Bar");
                    gantt.SelectSingleObject(gantt.TasksListArea.TasksRoot.SubTasks[0]);
                    click("Ribbon.AddMilestone");
                    ribbon.PriravioChartRibbonCommandsToggle(new HostRibbonControl("wmf_gantt", "ShowWeeks", null), true);
                    ribbon.SetTimelineFormat(new HostRibbonControl("wmf_TimelineFormat", "months", null), "", 0);
                });
                Assert.Equal(3, gantt.TasksListArea.TasksRoot.SubTasks.Count);
                Assert.True(gantt.TimelinesHeader[IntervalType.Weeks].Visible);

                SizeF size = gantt.Size;
                Slides.Run(() => ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
                Assert.False(editor.IsFormOpened());
                var saved = (PptShape)slide.Shapes.Cast<PPT.Shape>().Single();
                Assert.Equal(".png", saved.Picture.Extension);
                using (var picture = (Bitmap)PptPicture.Load(saved.Picture.Bytes)) {
                    var colours = Enumerable.Range(0, picture.Width / 4).SelectMany(x => Enumerable.Range(0, picture.Height / 4).Select(y => picture.GetPixel(x * 4, y * 4))).Distinct();
                    Assert.True(colours.Count() > 2);
                }
                string xml = SecurityLibrary.Utility.DeryptMessage(saved.Tags["PriravioXML1"]);
                Assert.Contains("ChartType=\"35\"", xml);

                saved.Select();
                edit();
                gantt = (AbsoluteGantChartPolicy_New)Session.GanttChartPolicy;
                Assert.Equal(guid, gantt.GUID);
                Assert.Equal(size, gantt.SavedSize);
                Slides.Run(() => ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
            } finally {
                if (editor.IsFormOpened()) Slides.Run(() => ribbon.PriravioChartRibbonCommands(new HostRibbonControl("wmf_closeEditView", "CloseChartEditor", null)));
                Slides.Clear(slide);
                enforced.SetValue(Settings.Current, null);
            }
        }

        /// <summary>A currency of the number formats (the list a Gantt chart's XML carries, as NumberFormatItem elements of
        /// its chart element) is written with the chart and is in the list again once the chart is read back.</summary>
        [Fact]
        public void ACurrencyIsWrittenWithTheChartAndReadBack()
        {
            NumberFormat.WizardCurrencies currencies = NumberFormat.CustomCurrencies;
            try {
                var xml = new MemoryStream();
                using (var g = new GanttEditor(session))
                using (var w = XmlWriter.Create(xml, new XmlWriterSettings { Encoding = new UTF8Encoding(false) })) {
                    NumberFormat.CustomCurrencies = new NumberFormat.WizardCurrencies();
                    NumberFormat.CustomCurrencies.AddCurrency(new NumberFormat.Currency(true, 1, "CHF"));
                    GanttChartXmlConverter.WriteChart(g.Chart, w);
                }
                NumberFormat.CustomCurrencies = new NumberFormat.WizardCurrencies();
                xml.Position = 0;
                Assert.NotNull(GanttChartXmlConverter.ReadChart(new XPathDocument(xml), null, null, false, null));
                Assert.True(NumberFormat.CustomCurrencies.ContainsKey("CHF"));
                NumberFormat.Currency read = NumberFormat.CustomCurrencies.GetCurrency("CHF");
                Assert.True(read.IsBeforeNumber);
                Assert.Equal(1, read.Spaces);
            } finally {
                NumberFormat.CustomCurrencies = currencies;
            }
        }

        /// <summary>The Gantt chart's format pane opens on the chart, its Misc page showing the chart's date culture; the Gantt
        /// preference page opens.</summary>
        [Fact]
        public void OpensTheGanttSettingsPages()
        {
            using (var g = new GanttEditor(session))
            using (var pane = new Wizard2004.TaskPane.Chart._FormatGanttChart())
            using (new ucPM()) {
                Assert.True(pane.SetChartPolicy(g.Chart, TaskPaneEnum.FORMAT_GANTT_CHART));
                Assert.Equal(g.Chart.StyleController.CultureID, Dialogs.All(pane).OfType<ucDateFormatView>().Single().CultureID);
            }
        }

        /// <summary>The selected bar shows its start and end dates, then nothing.</summary>
        [Fact]
        public void SetsTheTextTheSelectedTimelineShows()
        {
            using (var g = new GanttEditor(session)) {
                g.Chart.SelectSingleObject(g.FirstTask);
                g.Click("Ribbon.AddTimeline.Bar");
                Timeline bar = (Timeline)g.Chart.FirstSelectedObject;
                g.Click("Style.ShowText.StartEndDate");
                Assert.Equal(TextToShow.StartEnd, bar.TextToShow);
                g.Click("Style.ShowText.None");
                Assert.Equal(TextToShow.None, bar.TextToShow);
            }
        }

        /// <summary>The ribbon's Asian font list offers the editor's Asian fonts, and the one picked is the chart's Asian font.</summary>
        [Fact]
        public void TheAsianFontListOffersTheAsianFonts()
        {
            using (var g = new GanttEditor(session)) {
                var ribbon = session.AddIn.wizRibbon;
                var control = new HostRibbonControl("wmf_ChartAsianFont", null, null);
                var labels = Enumerable.Range(0, (int)ribbon.GetAsianFontsCount(control)).Select(i => ribbon.GetAsianFontsLabel(control, i)).ToList();
                Assert.Equal(g.Form.ChartAsianFonts, labels);
                ribbon.SetChartAsianFont(control, "", labels.Count - 1);
                Assert.Equal(labels.Last(), g.Chart.DefaultAsianFontName);
            }
        }
    }
}
