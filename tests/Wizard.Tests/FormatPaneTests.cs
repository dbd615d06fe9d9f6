using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Wizard2004;
using Wizard2004.TaskPane.Chart;
using Xunit;

namespace Wizard.Tests
{
    /// <summary>
    /// The formatting panes of the chart open in the editor: each opens from the host's Edit Chart tab and
    /// from the editor's menus, on the page its name says, and a change made in it reaches the chart. The Format Chart,
    /// Axes, Numbers and Legend commands open their pane only while Shift is held (the editor's ShowTaskPane asks for it),
    /// so these tests hold Shift as a person does.
    /// </summary>
    [Collection("PowerPoint")]
    public class FormatPaneTests
    {
        readonly PowerPointSession session;

        public FormatPaneTests(PowerPointSession session)
        {
            this.session = session;
            session.AddIn.CloseAllTaskPanes(null);
        }

        /// <summary>The pane shown whose control is a T.</summary>
        T Pane<T>() where T : Control
        {
            return session.AddIn.CustomTaskPanes.Cast<Microsoft.Office.Tools.CustomTaskPane>().Where(p => p.Visible).Select(p => p.Control).OfType<T>().FirstOrDefault();
        }

        /// <summary>The page the Format pane shows; it fills the pane's page area.</summary>
        Control Page()
        {
            _Format format = Pane<_Format>();
            Assert.NotNull(format);
            var panel = (Control)typeof(_Format).GetField("panel", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(format);
            Control page = panel.Controls.Cast<Control>().Single(c => c.Visible);
            Assert.Equal(panel.ClientRectangle, page.Bounds);
            Assert.Equal(format.ClientSize.Width, panel.Width);
            return page;
        }

        /// <summary>Holds Shift down while the action runs (the keyboard state the program reads).</summary>
        static void WithShift(Action action)
        {
            Type x11 = typeof(Control).Assembly.GetType("System.Windows.Forms.XplatUIX11");
            object keyboard = x11.GetField("Keyboard", BindingFlags.Static | BindingFlags.NonPublic).GetValue(null);
            var keys = (byte[])keyboard.GetType().GetField("key_state_table", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(keyboard);
            keys[(int)Keys.ShiftKey] = 0x80;
            try { action(); } finally { keys[(int)Keys.ShiftKey] = 0; }
        }

        /// <summary>Opens one of the editor's context menus and clicks its item, as a right click on the chart does.</summary>
        static void Menu(Editor editor, string menu, string item)
        {
            var popup = (PopupMenuBase)typeof(ChartFormBBS).GetField(menu, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(editor.Form);
            popup.ShowPopup(editor.Form.PointToScreen(new Point(50, 50)));
            var strip = (ContextMenuStrip)typeof(PopupMenuBase).GetField("strip", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(popup);
            strip.Items.Cast<ToolStripItem>().Single(i => i.Tag is BarItemLink && ((BarItemLink)i.Tag).Item.Name == item).PerformClick();
            Slides.Pump();
        }

        /// <summary>The whole chart as it draws itself now (the editor's display shows the part that fits it).</summary>
        static string Picture(Editor editor)
        {
            using (var bmp = new Bitmap(1600, 1200))
            using (Graphics g = Graphics.FromImage(bmp)) {
                g.Clear(Color.White);
                editor.Chart.Draw(g, false);
                BitmapData data = bmp.LockBits(new Rectangle(Point.Empty, bmp.Size), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
                var pixels = new int[data.Width * data.Height];
                Marshal.Copy(data.Scan0, pixels, 0, pixels.Length);
                bmp.UnlockBits(data);
                Assert.True(pixels.Distinct().Count() > 1, "the chart draws nothing");
                var bytes = new byte[pixels.Length * 4];
                Buffer.BlockCopy(pixels, 0, bytes, 0, bytes.Length);
                return Convert.ToBase64String(System.Security.Cryptography.MD5.Create().ComputeHash(bytes));
            }
        }

        /// <summary>Types a value into an editor (on its tab page, brought to the front first) and presses Enter.</summary>
        static void Type(BaseEdit edit, string text)
        {
            Reveal(edit);
            edit.Focus();
            Dialogs.All(edit).OfType<TextBox>().Single().Text = text;
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(edit, new object[] { new KeyEventArgs(Keys.Enter) });
            Slides.Pump();
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            return Dialogs.All(parent).OfType<T>().Single(c => c.Name == name);
        }

        /// <summary>Brings the tab pages holding the control to the front, as a person clicks their tabs.</summary>
        static void Reveal(Control control)
        {
            for (Control c = control; c != null; c = c.Parent) {
                var tab = c as DevExpress.XtraTab.XtraTabPage;
                if (tab != null)
                    ((DevExpress.XtraTab.XtraTabControl)tab.Parent).SelectedTabPage = tab;
            }
            Assert.True(control.Visible && control.Enabled);
        }

        /// <summary>The selected tab of a page's tab control.</summary>
        static string Tab(Control page)
        {
            return Dialogs.All(page).OfType<DevExpress.XtraTab.XtraTabControl>().First().SelectedTabPage.Name;
        }

        /// <summary>The chart pane opens from the chart's menu and from the tab (Format Chart, Format Numbers) on
        /// its chart page, at the pane's full size.</summary>
        [Theory]
        [InlineData(ChartSubTypeEnum.stbCol)]
        [InlineData(ChartSubTypeEnum.stbPie)]
        [InlineData(ChartSubTypeEnum.stbBubble)]
        public void ChartPaneOpensFromTheMenuAndTheTab(ChartSubTypeEnum type)
        {
            using (var editor = new Editor(session, type)) {
                editor.Data(Editor.Grid);
                WithShift(() => Menu(editor, "pMenuChart", "menuFormatChart"));
                Assert.IsType<_FormatChart>(Page());
                session.AddIn.CloseAllTaskPanes(null);
                Assert.Null(Pane<_Format>());

                WithShift(() => editor.Command("FormatChart"));
                Assert.IsType<_FormatChart>(Page());
                session.AddIn.CloseAllTaskPanes(null);
                WithShift(() => editor.Command("FormatNumbers"));
                Assert.IsType<_FormatChart>(Page());
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>The axes pane opens from the axis menu and from the tab; a maximum typed for the value axis makes
        /// its scale manual and is drawn; Hide Ticks hides the axis's ticks (an undo step each); Undo gives back the ticks and keeps
        /// the maximum.</summary>
        [Theory]
        [InlineData(ChartSubTypeEnum.stbCol)]
        [InlineData(ChartSubTypeEnum.stbBubble)]
        public void AxesPaneSetsTheScale(ChartSubTypeEnum type)
        {
            using (var editor = new Editor(session, type)) {
                editor.Data(Editor.Grid);
                WithShift(() => Menu(editor, "pMenuAxis", "menuFormatAxes"));
                Assert.IsType<Wizard2004.TaskPane.Axes._FormatAxes>(Page());
                session.AddIn.CloseAllTaskPanes(null);

                WithShift(() => editor.Command("FormatAxes"));
                var axis = Dialogs.All(Assert.IsType<Wizard2004.TaskPane.Axes._FormatAxes>(Page())).OfType<Wizard2004.TaskPane.Axes.LinearAxisControl>().First();
                LinearAxis yAxis = ((ILinearYAxis)editor.Chart).YAxis;
                string before = Picture(editor);
                double max = yAxis.ScaleMaxValue;
                Assert.True(yAxis.IsScaleComputed);
                Type(Find<SpinEdit>(axis, "textBoxMax"), (max * 2).ToString());
                Assert.False(yAxis.IsScaleComputed);
                Assert.Equal(max * 2, yAxis.ScaleMaxValue);
                Assert.Equal(UndoOperationEnum.FormatAxes, Session.UndoStack.UndoOp);
                string scaled = Picture(editor);
                Assert.NotEqual(before, scaled);

                CheckEdit hideTicks = Find<CheckEdit>(axis, "checkBoxHideTicks");
                Reveal(hideTicks);
                hideTicks.Toggle();
                Slides.Pump();
                Assert.True(yAxis.AreTickMarksHidden);
                Assert.Equal(UndoOperationEnum.FormatAxes, Session.UndoStack.UndoOp);
                session.AddIn.CloseAllTaskPanes(null);
                // Undo takes the data back from the data sheet, which the COM API's data does not reach until it is shown.
                editor.Command("EditChartData");
                editor.Command("Undo");
                Assert.False(((ILinearYAxis)editor.Chart).YAxis.AreTickMarksHidden);
                Assert.Equal(max * 2, ((ILinearYAxis)editor.Chart).YAxis.ScaleMaxValue);
            }
        }

        /// <summary>Format Bars opens the bars and series pane on its bars page; a gap typed there is the chart's
        /// and is drawn.</summary>
        [Fact]
        public void BarsPageSetsTheGap()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Command("FormatBars");
                var pane = Pane<Wizard2004.TaskPane.BarsSeries.FormatBarsSeries>();
                Assert.NotNull(pane);
                Assert.Equal("tabBars", Tab(pane));
                var gaps = (IBarGaps)editor.Chart;
                string before = Picture(editor);
                Type(Find<SpinEdit>(pane, "numericUpDownGapWidth"), "250");
                Assert.Equal(BarWidthTypeEnum.Percentage, gaps.BarGapType);
                Assert.Equal(2.5f, gaps.BarGapValue);
                Assert.NotEqual(before, Picture(editor));
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>The thousands separator ticked in the bar totals' number format box is the chart's bar totals
        /// format.</summary>
        [Fact]
        public void BarTotalsBoxSetsTheThousandsSeparator()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Command("FormatBars");
                var pane = Pane<Wizard2004.TaskPane.BarsSeries.FormatBarsSeries>();
                bool before = ((IBarTotals)editor.Chart).BarTotalsNumberFormat.UseThousandSeparator;
                CheckEdit separator = Find<CheckEdit>(Dialogs.All(pane).OfType<Wizard2004.TaskPane.Bars.BarTotalsControl>().Single(), "uxSeparator");
                separator.Checked = !separator.Checked;
                Slides.Pump();
                Assert.NotEqual(before, ((IBarTotals)editor.Chart).BarTotalsNumberFormat.UseThousandSeparator);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>Format Series opens the bars and series pane on its series page; a palette colour clicked there
        /// colours the series selected in its list (drawn in the colour chart styles; the new chart's no-shading style
        /// draws series in black); Undo gives back the colours it had, Redo the colour.</summary>
        [Theory]
        [InlineData(ChartSubTypeEnum.stbCol)]
        [InlineData(ChartSubTypeEnum.stbPie)]
        [InlineData(ChartSubTypeEnum.stbBubble)]
        public void SeriesPageSetsASeriesColour(ChartSubTypeEnum type)
        {
            using (var editor = new Editor(session, type)) {
                editor.Data(Editor.Grid);
                editor.Command("FormatSeries");
                var pane = Pane<Wizard2004.TaskPane.BarsSeries.FormatBarsSeries>();
                Assert.NotNull(pane);
                var style = Dialogs.All(pane).OfType<Wizard2004.TaskPane.Series.SeriesStyleControl>().Single();
                Reveal(style);
                var colours = ((ISeriesChart)editor.Chart).SeriesList.Cast<ICustomStyle>().Select(c => c.Style.Color.Color.ToArgb()).ToList();
                xPanel swatch = Dialogs.All(style).OfType<xPanel>().First(p => p.WizColor != null && !colours.Contains(p.WizColor.Color.ToArgb()));
                typeof(Control).GetMethod("OnMouseClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(swatch, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0) });
                Slides.Pump();
                var coloured = ((ISeriesChart)editor.Chart).SeriesList.Cast<ICustomStyle>().Single(c => c.Style.IsColorCustom);
                Assert.Equal(swatch.WizColor.Color.ToArgb(), coloured.Style.Color.Color.ToArgb());
                Assert.Equal(UndoOperationEnum.SeriesBarsChange, Session.UndoStack.UndoOp);
                session.AddIn.CloseAllTaskPanes(null);
                // Undo takes the data back from the data sheet, which the COM API's data does not reach until it is shown.
                editor.Command("EditChartData");
                editor.Command("Undo");
                Assert.Equal(colours, ((ISeriesChart)editor.Chart).SeriesList.Cast<ICustomStyle>().Select(c => c.Style.Color.Color.ToArgb()));
                editor.Command("Redo");
                coloured = ((ISeriesChart)editor.Chart).SeriesList.Cast<ICustomStyle>().Single(c => c.Style.IsColorCustom);
                Assert.Equal(swatch.WizColor.Color.ToArgb(), coloured.Style.Color.Color.ToArgb());
            }
        }

        /// <summary>The legend shows an item per series; its pane opens from the legend's menu and from the tab (its
        /// border and place are set there), and the legend menu's positions and reset place it (an undo step each), its
        /// items shown.</summary>
        [Theory]
        [InlineData(ChartSubTypeEnum.stbCol)]
        [InlineData(ChartSubTypeEnum.stbPie)]
        [InlineData(ChartSubTypeEnum.stbBubble)]
        public void LegendPaneAndMenuPlaceTheLegend(ChartSubTypeEnum type)
        {
            using (var editor = new Editor(session, type)) {
                editor.Data(Editor.Grid);
                Legend legend = ((ILegend)editor.Chart).Legend;
                if (!legend.Visible)
                    editor.Command("ShowHideLegend");
                Assert.True(legend.Visible);
                Assert.Equal(((ISeriesChart)editor.Chart).SeriesList.Count, legend.GetAllLabels(false).Count);

                WithShift(() => Menu(editor, "pMenuLegend", "menuFormatLegendPopup"));
                Assert.IsType<Wizard2004.TaskPane.Legend.FormatLegend>(Page());
                session.AddIn.CloseAllTaskPanes(null);
                WithShift(() => editor.Command("FormatLegend"));
                Control page = Assert.IsType<Wizard2004.TaskPane.Legend.FormatLegend>(Page());
                CheckEdit border = Find<CheckEdit>(page, "checkBorder");
                bool hadBorder = legend.HasBorder;
                Reveal(border);
                border.Toggle();
                Slides.Pump();
                Assert.NotEqual(hadBorder, legend.HasBorder);
                var position = Find<ComboBoxEdit>(page, "cmbPosition");
                Reveal(position);
                position.SelectedItem = position.Properties.Items.Cast<object>().OfType<EnumForDevXDropdown>().Single(i => (LegendDefaultPositionEnum)i.GetEnumValue() == LegendDefaultPositionEnum.Right);
                Slides.Pump();
                Assert.Equal(LegendDefaultPositionEnum.Right, legend.DefaultPosition);
                ShowsItsItems(editor, legend, "Format Legend: Right");
                session.AddIn.CloseAllTaskPanes(null);

                var positions = new[] {
                    new { Item = "menuLegendBottom", Position = LegendDefaultPositionEnum.Bottom },
                    new { Item = "menuLegendLowerLeft", Position = LegendDefaultPositionEnum.Left },
                    new { Item = "menuLegendUpperRight", Position = LegendDefaultPositionEnum.Right1 },
                    new { Item = "menuLegendSpreadRight", Position = LegendDefaultPositionEnum.Right2 },
                    new { Item = "menuLegendLowerRight", Position = LegendDefaultPositionEnum.Right },
                    new { Item = "menuLegendTop", Position = LegendDefaultPositionEnum.Top },
                };
                foreach (var p in positions) {
                    Menu(editor, "pMenuLegend", p.Item);
                    Assert.Equal(p.Position, legend.DefaultPosition);
                    Assert.Equal(UndoOperationEnum.Reset_Legend, Session.UndoStack.UndoOp);
                    if (p.Position != LegendDefaultPositionEnum.Top && p.Position != LegendDefaultPositionEnum.Left)
                        ShowsItsItems(editor, legend, p.Item);
                }
                Menu(editor, "pMenuLegend", "menuLegendLowerLeft");
                Menu(editor, "pMenuLegend", "menuLegendReset");
                Assert.Equal((LegendDefaultPositionEnum)Enum.Parse(typeof(LegendDefaultPositionEnum), Settings.Current.DefaultLegendPoisition), legend.DefaultPosition);
            }
        }

        /// <summary>A legend keeps the Middle alignment of the Above place when it is moved to another place (the pane
        /// offers Middle only at Above); a display order chosen there is the legend's, its alignment kept.</summary>
        [Fact]
        public void LegendPaneSetsTheOrderOfAMiddleAlignedLegend()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                Legend legend = ((ILegend)editor.Chart).Legend;
                if (!legend.Visible)
                    editor.Command("ShowHideLegend");
                legend.LegendItemsVAlignment = LegendItemsVAlignment.Middle;
                WithShift(() => editor.Command("FormatLegend"));
                Control page = Assert.IsType<Wizard2004.TaskPane.Legend.FormatLegend>(Page());
                var order = Find<ComboBoxEdit>(page, "cmbDisplayOrder");
                Reveal(order);
                var other = order.Properties.Items.Cast<object>().OfType<EnumForDevXDropdown>().First(i => (LegendDisplayOrder)i.GetEnumValue() != legend.DisplayOrder);
                order.SelectedItem = other;
                Slides.Pump();
                Assert.Equal((LegendDisplayOrder)other.GetEnumValue(), legend.DisplayOrder);
                Assert.Equal(LegendItemsVAlignment.Middle, legend.LegendItemsVAlignment);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>A legend placed by hand shows Manual in its pane's position list; a place picked there moves it, and
        /// Manual picked again leaves it there.</summary>
        [Fact]
        public void LegendPaneTakesManualPickedAgain()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                Legend legend = ((ILegend)editor.Chart).Legend;
                if (!legend.Visible)
                    editor.Command("ShowHideLegend");
                legend.AutomaticPosition = false;
                WithShift(() => editor.Command("FormatLegend"));
                Control page = Assert.IsType<Wizard2004.TaskPane.Legend.FormatLegend>(Page());
                var position = Find<ComboBoxEdit>(page, "cmbPosition");
                Reveal(position);
                object manual = Assert.IsType<string>(position.SelectedItem);
                position.SelectedItem = position.Properties.Items.Cast<object>().OfType<EnumForDevXDropdown>().Single(i => (LegendDefaultPositionEnum)i.GetEnumValue() == LegendDefaultPositionEnum.Right);
                Slides.Pump();
                Assert.Equal(LegendDefaultPositionEnum.Right, legend.DefaultPosition);
                position.SelectedItem = manual;
                Slides.Pump();
                Assert.Equal(LegendDefaultPositionEnum.Right, legend.DefaultPosition);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>Every legend item is placed, at a place of its own, and its key is drawn there on the chart's picture.
        /// (At the top and the left the fit test hides items: README.)</summary>
        static void ShowsItsItems(Editor editor, Legend legend, string what)
        {
            var items = legend.GetLegendItems().Cast<Legend.LegendItem>().ToList();
            Assert.All(items, i => Assert.True(i.Label.IsPlaced && !i.AutoFitTestHide, what + ": " + i.Text + " is not placed"));
            Assert.Equal(items.Count, items.Select(i => i.GetKeyRect().Location).Distinct().Count());
            using (Bitmap picture = ChartEngineTests.Picture(editor.Chart))
                foreach (Legend.LegendItem item in items) {
                    RectangleF key = item.GetKeyRect();
                    PointF at = Conv.HimetricsToPixel(new PointF(key.X + key.Width / 2, key.Y + key.Height / 2));
                    Assert.True(picture.GetPixel((int)at.X, (int)at.Y).A > 0, what + ": " + item.Text + "'s key is not drawn");
                }
        }

        /// <summary>The label manager lists the chart's labels: its first list holds the series' and the categories'
        /// labels.</summary>
        [Fact]
        public void LabelManagerListsTheChartsLabels()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Command("OpenLabelManager");
                LabelManagerCtrl2 manager = Pane<LabelManagerCtrl2>();
                Assert.NotNull(manager);
                var all = Find<Wizard2004.Controls.LabelsView>(manager, "labelsView");
                var texts = all.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(i => i.Text).ToList();
                foreach (string name in new[] { "North", "South", "East", "2021", "2022", "2023" })
                    Assert.Contains(name, texts);
                Assert.Equal(all.Items.Count, all.AllLabels.Length);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>Insert Average Line on the tab adds a selected average line to the value axis, which is drawn; the
        /// line's menu opens the Format pane on its average line page.</summary>
        [Fact]
        public void AverageLineIsInsertedAndFormatted()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                string before = Picture(editor);
                editor.Command("InsertAverageLine");
                AverageLine line = Assert.Single(((ILinearYAxis)editor.Chart).YAxis.AverageLines.Cast<AverageLine>());
                Assert.Same(line, ((IAverageLines)editor.Chart).selectedAverageLine);
                Assert.NotEqual(before, Picture(editor));

                Menu(editor, "pMenuAverageLine", "menuEditAverageLine");
                Assert.IsType<Wizard2004.TaskPane._FormatAdornmentLinesContainer>(Page());
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>A value typed for an average line in its pane is the line's; an emptied value box is refused (it shows
        /// the line's value again) and the line keeps its value.</summary>
        [Fact]
        public void AverageLineTakesATypedValueAndRefusesAnEmptyOne()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Command("InsertAverageLine");
                AverageLine line = Assert.Single(((ILinearYAxis)editor.Chart).YAxis.AverageLines.Cast<AverageLine>());
                Menu(editor, "pMenuAverageLine", "menuEditAverageLine");
                Control page = Page();
                var calculated = Find<RadioGroup>(page, "uxAverageCalculation");
                Reveal(calculated);
                calculated.EditValue = false;
                Slides.Pump();
                TextEdit value = Find<TextEdit>(page, "uxAverageValue");
                Type(value, "12");
                Assert.Equal(12, line.Value);
                Type(value, "");
                Assert.Equal(12, line.Value);
                Assert.Equal("12", value.Text);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>An option changed on the Format Chart pane's options page of a stacked column chart is the
        /// chart's; the chart stays out of segment-link mode, as its box (Disable links connectors, checked) shows.</summary>
        [Fact]
        public void ChartOptionLeavesTheLinkModeAsItIs()
        {
            using (var editor = new Editor(session, ChartSubTypeEnum.stbCol2dStacked)) {
                editor.Data(Editor.Grid);
                var links = Assert.IsAssignableFrom<ISegmentLinks>(editor.Chart);
                Assert.False(links.InLinkSegmentMode);
                WithShift(() => editor.Command("FormatChart"));
                var options = Dialogs.All(Assert.IsType<_FormatChart>(Page())).OfType<ChartOptionsControl>().Single();
                Assert.True(Find<CheckEdit>(options, "uxDisableLinksConnectors").Checked);
                CheckEdit smartPlace = Find<CheckEdit>(options, "uxAutoSmartPlace");
                bool placed = editor.Chart.AutoSmartPlaceAllUnplaced;
                Reveal(smartPlace);
                smartPlace.Toggle();
                Slides.Pump();
                Assert.NotEqual(placed, editor.Chart.AutoSmartPlaceAllUnplaced);
                Assert.False(links.InLinkSegmentMode);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }

        /// <summary>A calculated average line (as a chart file keeps one), presented for its pane once a series is on the
        /// second axis, moved to the second axis (where it cannot be calculated) and back is calculated again.</summary>
        [Fact]
        public void AverageLineMovedToTheSecondAxisAndBackIsCalculatedAgain()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Command("InsertAverageLine");
                AverageLine line = Assert.Single(((ILinearYAxis)editor.Chart).YAxis.AverageLines.Cast<AverageLine>());
                line.LineStatus = AdornmentLineStatus.Automatic;
                ((ILinearY2Axis)editor.Chart).SetSeriesAxis(3, DimensionEnum.Y2);
                editor.Chart.RecalculateChart();
                var model = new AdornmentLinesPresentation();
                model.Initialize(editor.Chart, line, ((IBarChartPolicy)editor.Chart).BarsDisplayOrder);
                Assert.True(model.GroupAxisVisible && model.AverageValueIsCalculated);
                model.OnAxisDimensionChanged(DimensionEnum.Y2);
                Assert.Equal(AdornmentLineStatus.Modified, line.LineStatus);
                model.OnAxisDimensionChanged(DimensionEnum.Y);
                Assert.Equal(AdornmentLineStatus.Automatic, line.LineStatus);
            }
        }

        /// <summary>Vertical picked for the value axis title in the axes pane of a horizontal 100% chart (which has no second
        /// axis) is turned horizontal, as on the other horizontal charts; the setting for new charts stays as it was.</summary>
        [Fact]
        public void AxesPaneKeepsTheValueAxisTitleOfAHorizontalChartHorizontal()
        {
            using (var editor = new Editor(session)) {
                editor.Data(Editor.Grid);
                editor.Agree();
                editor.Gallery(GeneralizedType.Stacked100);
                editor.Answer = null;
                Assert.IsNotAssignableFrom<ILinearY2Axis>(editor.Chart);
                Assert.True(CP.Controller.Execute("menuChartAxesOrientationHorizontal"));
                OrientationEnum setting = Settings.Current.VerticalAxisTitleOrientation;
                WithShift(() => editor.Command("FormatAxes"));
                var axis = Dialogs.All(Assert.IsType<Wizard2004.TaskPane.Axes._FormatAxes>(Page())).OfType<Wizard2004.TaskPane.Axes.LinearAxisControl>().First();
                var orientation = Find<ImageComboBoxEdit>(axis, "uxTitleOrientation");
                Reveal(orientation);
                Dialogs.All(orientation).OfType<ComboBox>().Single().SelectedIndex = 2;
                Slides.Pump();
                Assert.Equal(OrientationEnum.Horizontal, editor.Chart.VerticalAxisTitleOrientation);
                Assert.Equal(setting, Settings.Current.VerticalAxisTitleOrientation);
                session.AddIn.CloseAllTaskPanes(null);
            }
        }
    }
}
